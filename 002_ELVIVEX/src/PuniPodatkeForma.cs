/*
 * Copies one database row describing a work order into the work order form's controls and fields,
 * running the updates on the form's UI thread, then passes the same row to the form's last-change
 * tracker.
 */
using System;
using System.Windows.Forms;

namespace ELVIVEX
{
    internal static class PuniPodatkeForma
    {
        public static void ProcitajPodatkeInfoRadnogNaloga(frmRadniNalog rn, System.Data.DataRow dr, object obId)
        {
            // Invoke blocks the calling thread until the UI thread has applied every assignment
            // below.
            rn.Invoke(new MethodInvoker(() =>
            {
                rn.tbTereti.Text = SQL.NazivAdresar(dr["id_placa"].ToString());
                rn.tbKomentar.Text = dr["komentar"].ToString();
                rn.tbRadnik.Text = SQL.Radnik(dr["id_radnik"].ToString());
                rn.cbAutNRN.Visible = false;
                // Moves the name text box into the combo box's spot, so it takes the hidden
                // combo's place.
                rn.tbNazivRN.Location = rn.cbAutNRN.Location;
                rn.tbNazivRN.Visible = true;
                rn.tbTelefon.Text = dr["kontakt_telefon"].ToString();
                rn.tbNazivRN.Text = dr["naziv_rn"].ToString();
                rn.id_datoteka = dr["dokument_radnog_naloga"].ToString();

                rn.cbRokIzNP.Checked = !(dr["rok_izrade"] is DBNull);
                // The date picker is left unchanged when the deadline is null.
                if (dr["rok_izrade"] != DBNull.Value)
                    rn.dtpRokIzNP.Value = (DateTime)dr["rok_izrade"];
                // Appends to the existing title, so each call adds another suffix.
                rn.Text += " - " + rn.tbNazivRN.Text;
                rn.zadnja_izmjena = (DateTime)dr["vrijemezp"];
                // A finished work order disables saving.
                rn.btnSave.Enabled = !(bool)dr["zavrsen_rn"];
                rn.updateInvoiceToolStripMenuItem.Visible = !(dr["id_racun"] is DBNull);
                rn.dtpDatum.Value = (DateTime)dr["datum_radnog_naloga"];
            }));
            // Runs on the calling thread after the invoked block has completed.
            rn.lastChange.SetLastChange(dr);
        }
    }
}
