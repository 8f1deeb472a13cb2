/*
 * Turns the filter controls into SQL conditions on the adresar columns each time TraziEvent fires,
 * adding them to filter2. Search reruns whenever a filter input changes. Each yes/no filter counts
 * only while its checkbox is ticked, and ticking it also enables its radio pair.
 */
using System;
using System.Windows.Forms;

namespace ELVIVEX {
  /// <summary>
  /// Standardni prozor za pregled i pretraživanje šifarnika grupa i šifarnika
  /// </summary>
  internal partial class frmPopisAdresar : Forme.elvivexStandardSearch {
    /// <summary>
    /// Konstruktor
    /// </summary>
    internal frmPopisAdresar() {
      InitializeComponent();

      TraziEvent += new Forme.elvivexStandardSearch.TraziEventHandler(frmPopisAdresar_TraziEvent);
    }
    private void frmPopisAdresar_TraziEvent() {
      // This branch assigns filter2; every later branch appends with +=.
      if (tbNaziv.Text.Length > 0) {
        filter2 = " AND naziv_adr LIKE " + LikeLiteral(tbNaziv.Text);
      }

      if (cbKupac.Checked) {
        // A bool concatenates as True or False, so a ticked filter with Da selected adds " AND
        // kupac_adr=True".
        filter2 += " AND kupac_adr=" + rbKupDa.Checked;
      }

      if (cbDobava.Checked) {
        filter2 += " AND dobavljac_adr=" + rbDobDa.Checked;
      }

      if (cbAktivan.Checked) {
        filter2 += " AND aktivan_row=" + rbASDa.Checked;
      }

      if (tbMatBr.Text.Length > 0) {
        filter2 += " AND mat_broj_adr LIKE " + LikeLiteral(tbMatBr.Text);
      }
    }

    private static string LikeLiteral(string text) {
      // Doubles backslashes and quotes for the E'' escape-string form, e.g. ab'c becomes
      // E'%ab''c%'.
      return "E'%" + text.Replace("\\", "\\\\").Replace("'", "''") + "%'";
    }

    private void cbKupac_CheckedChanged(object sender, EventArgs e) {
      rbKupDa.Enabled = rbKupNe.Enabled = cbKupac.Checked;
      Search_Changed(null, null);
    }

    private void cbDobava_CheckedChanged(object sender, EventArgs e) {
      rbDobDa.Enabled = rbDobNe.Enabled = cbDobava.Checked;
      Search_Changed(null, null);
    }

    private void cbAktivan_CheckedChanged(object sender, EventArgs e) {
      rbASDa.Enabled = rbASNe.Enabled = cbAktivan.Checked;
      Search_Changed(null, null);
    }

    /// <summary>
    /// Ignores its arguments, which is why the checkbox handlers pass null.
    /// </summary>
    private void Search_Changed(object sender, EventArgs e) {
      Search();
    }

  }
}
