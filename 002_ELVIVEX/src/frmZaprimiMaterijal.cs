/*
 * Runs the dialog for receiving material into a warehouse, or for editing one already received
 * line. LoadUpData sets up the field links, the tax rate and, from an id of the form
 * "document;line", the line to edit; it must run before the Load event, because Init loads that
 * line only when stavka already has two parts. Unit price, bank-transfer and cash fields and their
 * totals are recomputed from each other through the quantity, and discount and tax then give the
 * stock value in the read-only fields. OK checks the inputs in a fixed order, then either updates
 * the edited line or saves a new receipt.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using ELVIVEX.Prijevodi;
using ELVIVEX.Kontrole;
using OfficeSupport;
using Npgsql;
using NpgsqlTypes;

namespace ELVIVEX
{
  public partial class frmZaprimiMaterijal : Form, IOtvaranjeForme, IPromjeneTextBoxova
  {
    /// <summary>
    /// Kept in step with tbSkladiste by tbSkladiste_TextChanged; empty means the text matched no
    /// warehouse, and OK refuses to save then.
    /// </summary>
    internal string id_skladiste = string.Empty;
    /// <summary>
    /// Kept in step with tbValuta by tbValuta_TextChanged; empty blocks saving in the same way.
    /// </summary>
    internal string idValuta = string.Empty;
    // The received line being edited, "document;line" split (izmjena_zaprimljenog_materijala),
    // and the time it was read; a new receipt has no line.
    private string[] stavka = new string[0];
    /// <summary>
    /// Read from "vrijemezp" in UcitajStavku and passed back on update; a result of 0 from
    /// PromijeniZaprimljenuStavku shows the izmjenaOdDrugog message.
    /// </summary>
    private DateTime vrijemeStavke;

    public frmZaprimiMaterijal()
    {
      InitializeComponent();
      Icon = SQL.LoadSystemIcon("zaprimi_mat_ico");
    }

    #region IOtvaranjeForme Members

    /// <summary>
    /// A null id, or one without ';', leaves stavka empty, so the form saves a new receipt; "15;3"
    /// gives two parts and switches to editing. An id with three parts is also treated as new,
    /// since both Init and btnOk_Click test for exactly two.
    /// </summary>
    public void LoadUpData(string ajdi)
    {
      // Registers the unit triplet and the total triplet with this form as the IPromjeneTextBoxova
      // handler; PozoviInterfejsTextBoxa tells the unit fields from the totals.
      BazenObjekata.RegistirajTriTextBoxaSumaSInterfejsom(tbCijena, tbVirman,
        tbGotovina, this);
      BazenObjekata.RegistirajTriTextBoxaSumaSInterfejsom(tbUkIznos, tbUkIznosVir,
        tbUkIznosGot, this);

      // Every cash/transfer split field, on unit, total and stock level, is shown or hidden
      // together by one setting.
      lblGotIz.Visible = lblGotJC.Visible = lblVirIz.Visible = lblVirJC.Visible =
        tbGotovina.Visible = tbVirman.Visible = tbUkIznosGot.Visible =
        tbUkIznosVir.Visible = lblVirSkl.Visible = lblGotSkl.Visible =
        tbVirmanSkl.Visible = tbGotovinaSkl.Visible = SQL.KoristiPoljaGotovine;
      BazenObjekata.PostaviOdabirMaterijala(tbOznakaMat, tbNazivMat, tbJM,
        tbSkladiste);
      // The rate is parsed only when one tax rate is configured; otherwise it stays 0 and
      // IzracunajPorez never writes tbPorez.
      if (SQL.JedinstvenaPoreznaStopa.Length > 0)
      {
        iznosPorezneStope = BazenObjekata.ParseDecimal(SQL.JedinstvenaPoreznaStopa);
      }
      dtpDatum.Value = DateTime.Today;
      if (ajdi != null && ajdi.Contains(";"))
        stavka = ajdi.Split(';');
    }

    #endregion

    #region GUI metode
    private void btnClose_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Each check that fails shows its message, focuses the field and returns without saving, so
    /// the first bad field stops the rest.
    /// </summary>
    private void btnOk_Click(object sender, EventArgs e)
    {
      try
      {
        if (!dtpDatum.Value.HasValue)
        {
          dtpDatum.Fokusiraj();
          return;
        }

        decimal kolicina = -1;
        if (tbNazivNar.Text.Length == 0)
        {
          BazenObjekata.MessageBoxShow(this, Resource.nazivNarudzbeNijeUnesen,
            Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          tbNazivNar.SelectAll(); tbNazivNar.Focus(); return;
        }

        bool ok;
        string id_dobavljac = SQL.IdAdresar(tbNazivDob.Text);
        if (id_dobavljac.Length == 0)
        {
          BazenObjekata.MessageBoxShow(this, Resource.dobNijePrep,
            Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          tbNazivDob.SelectAll(); tbNazivDob.Focus(); return;
        }

        string id_materijal = SQL.IdMaterijal(tbOznakaMat.Text);
        if (id_materijal.Length == 0)
        {
          BazenObjekata.MessageBoxShow(this, Resource.matProzNijePrep,
            Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          tbNazivMat.SelectAll(); tbNazivMat.Focus(); return;
        }

        if (idValuta.Length == 0)
        {
          BazenObjekata.MessageBoxShow(this, Resource.valutaNijeOdabrana,
            Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          tbValuta.SelectAll(); tbValuta.Focus(); return;
        }

        // Quantity is parsed to three decimals, matching tbKolicina's DecimalPlaces.
        ok = BazenObjekata.TryParseDecimal(tbKolicina.Text, 3, out kolicina);
        if (!ok)
        {
          BazenObjekata.MessageBoxShow(this, Resource.kolNijeDobra,
            Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          tbKolicina.SelectAll(); tbKolicina.Focus(); return;
        }
        decimal cijena = -1;
        decimal gotovina = -1;
        decimal virman = -1;
        string errDec;

        // Unit prices are checked only when a price is typed, and must add up exactly: 10.00 =
        // 6.00 + 4.00 passes, 10.00 against 6.00 + 3.99 is refused.
        if (tbCijena.Text.Length > 0)
        {
          errDec = BazenObjekata.ProvjeriCijenu(tbCijena, out cijena);
          if (errDec.Length == 0)
            errDec = BazenObjekata.ProvjeriCijenu(tbVirman, out virman);
          if (errDec.Length == 0)
            errDec = BazenObjekata.ProvjeriCijenu(tbGotovina, out gotovina);
          if (errDec.Length > 0)
          {
            BazenObjekata.MessageBoxShow(this, errDec, Resource.parametriNaslov,
              MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
          }
          if (cijena != virman + gotovina)
          {
            BazenObjekata.MessageBoxShow(this, Resource.cijenaNijeIspravna,
              Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
          }
        }

        // The totals are always checked, with the same exact rule of total = cash + transfer.
        decimal ukupnoAll = -1;
        decimal ukupnoVirman = -1;
        decimal ukupnoGotovina = -1;
        
        errDec = BazenObjekata.ProvjeriCijenu(tbUkIznos, out ukupnoAll);
        if (errDec.Length == 0)
          errDec = BazenObjekata.ProvjeriCijenu(tbUkIznosGot, out ukupnoGotovina);
        if (errDec.Length == 0)
          errDec = BazenObjekata.ProvjeriCijenu(tbUkIznosVir, out ukupnoVirman);

        if (errDec.Length > 0)
        {
          BazenObjekata.MessageBoxShow(this, errDec, Resource.parametriNaslov,
            MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }
        if (ukupnoAll != ukupnoGotovina + ukupnoVirman)
        {
          BazenObjekata.MessageBoxShow(this, Resource.cijenaNijeIspravna,
            Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }
        
        // An empty tax field counts as 0.
        decimal iznosPoreza = 0;
        if (tbPorez.Text.Length > 0)
        {
          errDec = BazenObjekata.ProvjeriVrijednost(tbPorez, out iznosPoreza);
          if (errDec.Length > 0)
          {
            BazenObjekata.MessageBoxShow(this, errDec, Resource.parametriNaslov,
              MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
          }
        }

        // Codes 1 for tax included and 2 for tax added; UcitajStavku reads code 1 back as
        // included.
        int vrstaPoreza = 1;
        if (rbPorezDodaje.Checked)
          vrstaPoreza = 2;

        if (id_skladiste.Length == 0)
        {
          BazenObjekata.MessageBoxShow(this, Resource.skladisteNijeOdabrano,
            Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          tbSkladiste.SelectAll(); tbSkladiste.Focus(); return;
        }

        // Editing path: a positive result closes the form, 0 and negative results show different
        // error messages. Stock amounts come from the read-only fields
        // IzracunajVrijednostSkladiste filled.
        if (stavka.Length == 2)
        {
          int res = SQL.PromijeniZaprimljenuStavku(stavka[0], stavka[1], tbNazivNar.Text,
            dtpDatum.Value.Value, id_materijal, tbNazivMat.Text, id_dobavljac, kolicina, id_skladiste,
            idValuta, vrstaPoreza, iznosPoreza, BazenObjekata.ParseDecimal(tbIznosSkl.Text),
            BazenObjekata.ParseDecimal(tbVirmanSkl.Text), vrijemeStavke);
          if (res > 0)
            Close();
          else
            BazenObjekata.MessageBoxShow(this, res == 0 ? Resource.izmjenaOdDrugog : Resource.greskaPromjenaParmetara,
              Resource.greskaNaslov, MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }

        // On success only price, quantity and material are cleared, so order name, supplier, date,
        // warehouse and currency carry over to the next item.
        if (SQL.ZaprimiStavkuNaSkladiste(tbNazivNar.Text, dtpDatum.Value.Value,
          id_materijal, tbNazivMat.Text, id_dobavljac, kolicina, id_skladiste,
          idValuta, vrstaPoreza, iznosPoreza, BazenObjekata.ParseDecimal(tbIznosSkl.Text),
          BazenObjekata.ParseDecimal(tbVirmanSkl.Text)))
        {
          tbCijena.Text = "0";
          tbKolicina.Text = tbNazivMat.Text = tbOznakaMat.Text = string.Empty;
          BazenObjekata.FokusirajMaterijal(tbOznakaMat, tbNazivMat);
        }
        else
        {
          BazenObjekata.MessageBoxShow(this, Resource.greskaPromjenaParmetara,
            Resource.greskaNaslov, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
      catch (Exception ex)
      {
        // Any exception is only logged; the user sees no message.
        SQL.LogExceptions(ex);
      }
    }

    private void tbSkladiste_TextChanged(object sender, EventArgs e)
    {
      id_skladiste = SQL.IdSkladista(tbSkladiste.Text);
    }

    private void frmZaprimiNarudzbu_FormClosing(object sender, FormClosingEventArgs e)
    {
    }
    private void tbValuta_TextChanged(object sender, EventArgs e)
    {
      idValuta = SQL.IdValuta(tbValuta.Text);
    }
    
    #endregion

    private void frmZaprimiMaterijal_Load(object sender, EventArgs e)
    {
      Init();
    }

    /// <summary>
    /// Lookup tables are refreshed before any name-to-id lookup runs. Local currency is set first,
    /// so an edited line overwrites it in UcitajStavku.
    /// </summary>
    private void Init()
    {
      SQL.RefreshAdresar(RefreshTableType.Whenever);
      SQL.RefreshMaterijale(RefreshTableType.Whenever);
      SQL.RefreshSkladista(RefreshTableType.Whenever);
      tbValuta.Text = SQL.Valuta(SQL.LokalnaValuta);
      if (stavka.Length == 2)
        UcitajStavku();
      BazenObjekata.FormatirajProzor(this);
    }

    /// <summary>
    /// Fills the form with the received line. Its totals are given back with an included tax,
    /// so that the stock value works out as it was saved.
    /// </summary>
    private void UcitajStavku()
    {
      // A part of stavka that is not a number makes long.Parse or int.Parse throw before the query
      // runs.
      DataTable dt = BazenObjekata.NewDataTable();
      SQL.LoadDataFromQuery("SELECT * FROM narudzbe.dohvati_zaprimljeni_materijal(@nar,@stavka)", dt,
        new NpgsqlParameter[] {
          new NpgsqlParameter("@nar", NpgsqlDbType.Bigint) { Value = long.Parse(stavka[0]) },
          new NpgsqlParameter("@stavka", NpgsqlDbType.Integer) { Value = int.Parse(stavka[1]) } });
      // No row leaves the form with its defaults.
      if (dt.Rows.Count == 0)
        return;
      DataRow r = dt.Rows[0];
      vrijemeStavke = (DateTime)r["vrijemezp"];
      tbNazivNar.Text = r["naziv_narudzbe"].ToString();
      dtpDatum.Value = (DateTime)r["datum_narudzbe"];
      tbNazivDob.Text = SQL.NazivAdresar(r["id_dobavljac"].ToString());
      tbOznakaMat.Text = SQL.OznakaMat(r["id_materijal"].ToString());
      tbSkladiste.Text = SQL.Skladiste(r["id_skladiste"].ToString());
      tbValuta.Text = SQL.Valuta(r["id_valuta"].ToString());
      tbKolicina.Text = BazenObjekata.FormatBroj(r["kolicina"]);
      tbPorez.Text = BazenObjekata.FormatNovac((decimal)r["iznos_poreza"]);
      rbPorezUkljucen.Checked = Convert.ToInt32(r["tip_poreza"]) == 1;
      // Example: iznos_stavke 100, transfer part 80 and included tax 25 give totals 125, transfer
      // 105 and cash 20; with tax added, the 25 is not added back.
      decimal porez = rbPorezUkljucen.Checked ? (decimal)r["iznos_poreza"] : 0;
      decimal ukupno = (decimal)r["iznos_stavke"] + porez;
      decimal virman = (decimal)r["iznos_stavke_vir"] + porez;
      tbUkIznos.Text = BazenObjekata.FormatNovac(ukupno);
      tbUkIznosVir.Text = BazenObjekata.FormatNovac(virman);
      tbUkIznosGot.Text = BazenObjekata.FormatNovac(ukupno - virman);
      // Unit prices are then derived from the restored totals.
      ProracunajPremaDolje();
    }

    #region IPromjeneTextBoxova Members

    /// <summary>
    /// Changes to a unit field recompute the totals; a change to any other registered field
    /// recomputes the unit prices.
    /// </summary>
    public void PozoviInterfejsTextBoxa(TextBoxBase t)
    {
      if (t == tbCijena || t == tbGotovina || t == tbVirman)
        ProracunajPremaGore();
      else
        ProracunajPremaDolje();
    }

    /// <summary>
    /// Runs only for a non-zero quantity and non-zero total and transfer. Example: total 100,
    /// transfer 60, quantity 3 give price 33.33 and transfer 20.00. A total paid fully in cash
    /// leaves the unit fields as they are.
    /// </summary>
    private void ProracunajPremaDolje()
    {
      decimal kol = 0;
      if (BazenObjekata.TryParseDecimal(tbKolicina.Text, 2, out kol) && kol != 0)
      {
        decimal ukupno = 0;
        decimal vir = 0;
        bool ok = BazenObjekata.TryParseDecimal(tbUkIznos.Text, 2, out ukupno) &&
          BazenObjekata.TryParseDecimal(tbUkIznosVir.Text, 2, out vir);
        if (ok && ukupno != 0 && vir != 0)
        {
          ukupno = decimal.Round(ukupno, 2);
          vir = decimal.Round(vir, 2);
          decimal cijena = decimal.Round(ukupno / kol, 2);
          decimal virman = decimal.Round(vir / kol, 2);  //Račun da se dobije
          if (cijena.ToString() != tbCijena.Text)                      //zaokružena vrijednost
            tbCijena.Text = cijena.ToString();
          if (virman.ToString() != tbVirman.Text)
            tbVirman.Text = virman.ToString();
          IzracunajPorez();
        }
      }
      IzracunajVrijednostSkladiste();
    }

    /// <summary>
    /// Example: price 33.33 and transfer 20.00 at quantity 3 give totals 99.99 and 60.00. Fields
    /// are assigned only when their formatted text differs; the stock value is recomputed even when
    /// the quantity fails to parse.
    /// </summary>
    private void ProracunajPremaGore()
    {
      decimal kol = 0;
      if (BazenObjekata.TryParseDecimal(tbKolicina.Text, 3, out kol))
      {
        decimal cijena = 0;
        decimal virman = 0;
        bool ok = BazenObjekata.TryParseDecimal(tbCijena.Text, 2, out cijena) &&
          BazenObjekata.TryParseDecimal(tbVirman.Text, 2, out virman);
        decimal ukupno = cijena * kol;
        decimal vir_ukupno = virman * kol;
        if (ok)
        {
          ukupno = decimal.Round(ukupno, 2);
          vir_ukupno = decimal.Round(vir_ukupno, 2);
          if (BazenObjekata.FormatNovac(ukupno) != tbUkIznos.Text)
            tbUkIznos.Text = BazenObjekata.FormatNovac(ukupno);
          if (BazenObjekata.FormatNovac(vir_ukupno) != tbUkIznosVir.Text)
            tbUkIznosVir.Text = BazenObjekata.FormatNovac(vir_ukupno);
          IzracunajPorez();
        }
      }
      IzracunajVrijednostSkladiste();
    }

    /// <summary>
    /// The discount percent, parsed from tbRabat.
    /// </summary>
    private decimal popust;
    /// <summary>
    /// Discounted totals written by IzracunajPorez and read by IzracunajVrijednostSkladiste, which
    /// therefore shows the values of the last IzracunajPorez call.
    /// </summary>
    decimal ukupno_popust;
    decimal virman_popust;
    private decimal iznosPorezneStope;

    /// <summary>
    /// Applies the discount to both totals, then taxes only the discounted transfer part. Example:
    /// transfer 200, discount 10 gives 180; at 25 % added tax is 45.00, included tax is 180 − 144 =
    /// 36.00.
    /// </summary>
    private void IzracunajPorez()
    {
      try
      {
        BazenObjekata.TryParseDecimal(tbUkIznos.Text, 2, out ukupno_popust);
        BazenObjekata.TryParseDecimal(tbUkIznosVir.Text, 2, out virman_popust);

        ukupno_popust = decimal.Round(ukupno_popust * (100 - popust) / 100, 2);
        virman_popust = decimal.Round(virman_popust * (100 - popust) / 100, 2);
      }
      catch
      {
        return;  //vjerojatno jedan od tb pretvorbi je nemoguć
      }
      
      // With no single configured rate the typed tax stays as the user entered it.
      if (SQL.JedinstvenaPoreznaStopa.Length > 0)
      {
        decimal porez = 0;
        decimal osnovica = virman_popust;
        if (rbPorezDodaje.Checked)
          porez = osnovica * iznosPorezneStope / 100;
        else
        {
          decimal bezPor = osnovica / (iznosPorezneStope / 100 + 1);
          porez = osnovica - bezPor;
        }
        porez = decimal.Round(porez, 2);
        tbPorez.Text = BazenObjekata.FormatNovac(porez);
      }
    }

    #endregion

    private void tbKolicina_TextChanged(object sender, EventArgs e)
    {
      ProracunajPremaGore();
    }

    /// <summary>
    /// CheckedChanged fires when the option is cleared as well as set, so switching either radio
    /// button lands here; tab stops on both are then turned off.
    /// </summary>
    private void rbPorezUkljucen_CheckedChanged(object sender, EventArgs e)
    {
      IzracunajPorez();
      IzracunajVrijednostSkladiste();
      tbPorez.Focus();
      tbPorez.SelectAll();            //da čisti cursor koji je ostao crn
      rbPorezDodaje.TabStop = rbPorezUkljucen.TabStop = false;
    }

    /// <summary>
    /// The registration number is cleared first, so a supplier name with no match leaves it empty.
    /// </summary>
    private void tbNazivDob_TextChanged(object sender, EventArgs e)
    {
      tbMatBr.Text = string.Empty;
      string id = SQL.IdAdresar(tbNazivDob.Text);
      if (id.Length > 0)
      {
        DataRow r = SQL.AdresarRow(id);
        tbMatBr.Text = r["mat_broj_adr"].ToString();
      }
    }

    /// <summary>
    /// The discount feeds IzracunajPorez through the upward recalculation.
    /// </summary>
    private void tbRabat_TextChanged(object sender, EventArgs e)
    {
      BazenObjekata.TryParseDecimal(tbRabat.Text, 2, out popust);
      ProracunajPremaGore();
    }

    /// <summary>
    /// Price and total turn red when quantity × price differs from the total, e.g. 3 × 33.33 =
    /// 99.99 against 100.
    /// </summary>
    private void IzracunajVrijednostSkladiste()
    {
      decimal kolicina = 0;
      decimal cijena = 0;
      decimal ukupnoBefPopust = 0;
      BazenObjekata.TryParseDecimal(tbKolicina.Text, out kolicina);
      BazenObjekata.TryParseDecimal(tbCijena.Text, out cijena);
      BazenObjekata.TryParseDecimal(tbUkIznos.Text, out ukupnoBefPopust);
      if (kolicina * cijena == ukupnoBefPopust)
        tbCijena.ForeColor = tbUkIznos.ForeColor = tbKolicina.ForeColor;
      else
        tbCijena.ForeColor = tbUkIznos.ForeColor = Color.Red;
      
      // Cleared first so the stock fields stay empty when any input below fails to parse. An
      // empty tax counts as 0.
      tbIznosSkl.Text = tbVirmanSkl.Text = tbGotovinaSkl.Text = string.Empty;
      decimal ukupno, ukupnoVir, porez, vrijednostZaEvidenAll,vVirman,vGotovina;
      try
      {
        ukupno = 0;
        ukupnoVir = 0;
        porez = 0;
        // Any unparsable total or non-empty tax returns with the stock fields left blank.
        if (!BazenObjekata.TryParseDecimal(tbUkIznos.Text, 2, out ukupno) ||
          !BazenObjekata.TryParseDecimal(tbUkIznosVir.Text, 2, out ukupnoVir) ||
          (tbPorez.Text.Length > 0 && !BazenObjekata.TryParseDecimal(tbPorez.Text, 2, out porez)))
        {
          return;
        }

        //s popustom :: s porezom
        vrijednostZaEvidenAll = ukupno_popust;
        vVirman = virman_popust;
        // An included tax is taken out of both the whole and the transfer value; an added tax is
        // not counted in stock value. Example: 180 with 36 included gives 144.
        if (rbPorezUkljucen.Checked)
        {
          vrijednostZaEvidenAll -= porez;
          vVirman -= porez;
        }

        // Cash stock value is whatever of the whole is not transfer.
        vGotovina = vrijednostZaEvidenAll  - vVirman;
        tbIznosSkl.Text = BazenObjekata.FormatNovac(vrijednostZaEvidenAll);
        tbVirmanSkl.Text = BazenObjekata.FormatNovac(vVirman);
        tbGotovinaSkl.Text = BazenObjekata.FormatNovac(vGotovina);
      }
      catch (Exception)
      { }
    }

    /// <summary>
    /// Editing tax updates only the stock value; totals and unit prices stay unchanged.
    /// </summary>
    private void tbPorez_TextChanged(object sender, EventArgs e)
    {
      IzracunajVrijednostSkladiste();
    }
  }


}
