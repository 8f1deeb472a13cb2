/*
 * Loads a work order and its items from the database, lets the user adjust those items, and on
 * save closes the order through SQL.ZatvoriRadniNalog and generates the resulting documents
 * through SQL.StvoriDatoteku. LoadUpData must run before the form loads, because Load calls Init
 * and then FillData, and FillData reads the order id it stores. The raw rows live in stavke;
 * PrikaziStavke rebuilds the displayed table stvarne_stavke from them, and PrikaziIznos derives
 * the totals. Adding, editing (through the frmStavkaRacuna callback DodajStavku) and deleting
 * change stavke together with the per-type running sums, then call both methods again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;

using ELVIVEX.Kontrole;
using ELVIVEX;
using ELVIVEX.Prijevodi;

namespace ELVIVEX
{
    public partial class frmZatvoriRadniNalog : Form, IOtvaranjeForme, IStavkeRacuna
    {
        #region Deklaracije

        /// <summary>
        /// Raw item rows of the work order; deletes and edits change these rows, never the grid
        /// rows directly.
        /// </summary>
        DataTable stavke = BazenObjekata.NewDataTable();
        /// <summary>
        /// Rows bound to dgvStavke, rebuilt from stavke on each refresh; the grid columns find
        /// their values through DataPropertyName.
        /// </summary>
        DataTable stvarne_stavke = BazenObjekata.NewDataTable();
        internal string id_kupac;
        /// <summary>
        /// Customer id as loaded; when empty, StvoriRacun picks the "maloprodajni_racun" document
        /// kind.
        /// </summary>
        string stvarni_kupac = String.Empty; 
        string id_radnog_naloga;
        /// <summary>
        /// Running sums per item type (2 into cijena_rad, 1 into cijena_prz, any other type into
        /// cijena_mat); every add, edit and delete adjusts them so that ukupna_cijena can be
        /// recomputed as their sum. rabat is a percent.
        /// </summary>
        decimal cijena_mat, cijena_rad, cijena_prz, ukupna_cijena, rabat, porez, cijena_slanja;
        bool mat_rez;
        /// <summary>
        /// Set by LoadUpData from the optional second part of its argument; stays true when only an
        /// id is passed.
        /// </summary>
        internal bool zatvori_radni_nalog = true;

        /// <summary>
        /// Single item editor, reused while open and recreated once disposed.
        /// </summary>
        frmStavkaRacuna frm_stavka;
        internal DateTime zadnja_izmjena;
        /// <summary>
        /// Id of an invoice already linked to the order; when non-empty, FillData shows that
        /// invoice's stored data.
        /// </summary>
        string id_racuna;
        /// <summary>
        /// Passed by ref to SQL.ZatvoriRadniNalog, which may replace it before documents are
        /// generated.
        /// </summary>
        string poslovnica_id;
        #endregion

        #region inicijalizacija
        public frmZatvoriRadniNalog()
        {
            InitializeComponent();
            // Assigned after InitializeComponent, which sets Icon to null.
            this.Icon = ELVIVEX.SQL.LoadSystemIcon("invoice_ico");
        }
        /// <summary>
        /// Parses "id" or "id;flag", e.g. "42;0" gives order "42" with zatvori_radni_nalog false,
        /// while "42" keeps the default true.
        /// </summary>
        public void LoadUpData(string ajdi)
        {
            string[] lista = ajdi.Split(';');
            id_radnog_naloga = lista[0];
            if (lista.Length > 1)
                zatvori_radni_nalog = (lista[1] == "1");
        }
        private void Init()
        {
            BazenObjekata.FormatirajProzor(this);
        }

        private void FillData()
        {
            //ispuna podataka
            DataTable radninalog = BazenObjekata.NewDataTable();
            // Today is the default date; overwritten with datum_racuna when an invoice already
            // exists.
            dtpDatum.Value = DateTime.Today;

            #region Fill
            SQL.DohvatiDetaljeRadnogNalogaZaRacun(id_radnog_naloga, radninalog, stavke);

            // The displayed table gets its columns before binding, so the grid columns map onto
            // them.
            StrukturaTable.DefinirajJednostavneStavkeRacuna(stvarne_stavke);
            #endregion

            dgvStavke.DataSource = stvarne_stavke;
            #region obrada

            // Assumes the header query returned at least one row; the direct casts below throw if
            // a column holds DBNull.
            DataRow data = radninalog.Rows[0];
            stvarni_kupac = id_kupac = data["id_kupac"].ToString();
            tbKupac.Text = SQL.NazivAdresar(data["id_kupac"].ToString());
            tbNazivRN.Text = data["naziv_radnog_naloga"].ToString();
            this.Text += " - " + data["naziv_radnog_naloga"].ToString();


            mat_rez = (bool)data["materijal_rezerviran"];

            cijena_mat = (decimal)data["iznos_materijala"];
            cijena_rad = (decimal)data["iznos_rada"];
            cijena_prz = (decimal)data["iznos_proizvoda"];
            // For example work 100, material 50 and products 0 give 150.
            ukupna_cijena = cijena_rad + cijena_mat + cijena_prz;
            zadnja_izmjena = (DateTime)data["zadnja_izmjena"];

            rabat = new decimal(0);

            #region PrikaziStavke()
            // Must run before PrikaziIznos, because tax is computed from the rows of
            // stvarne_stavke.
            PrikaziStavke();
            #endregion

            PrikaziIznos();


            //ako je nemanje materijala onda randi 
            if (!mat_rez && SQL.RucniUpisMaterijala != 1)
            {
                lblUpozorenje.Visible = true;
            }

            id_racuna = data["id_racun"].ToString();
            poslovnica_id = data["poslovnica_id"].ToString();

            // For an existing invoice, SaveWindowProperty is cleared on four check boxes before
            // they are set from the stored data, and tbRacun takes the hidden check box's place to
            // show the invoice name.
            if (!string.IsNullOrEmpty(id_racuna))
            {
                cbNarudzba.SaveWindowProperty = cbAutOtp.SaveWindowProperty = cbKoristiOtp.SaveWindowProperty = cbRacun.SaveWindowProperty = false;
                cbRacun.Visible = false;
                cbRacun.Checked = false;
                tbRacun.Location = cbRacun.Location;
                tbRacun.Text = data["naziv_racuna"].ToString();
                dtpDatum.Value = (DateTime)data["datum_racuna"];
                // With a delivery note id present, the check box is hidden but checked, so
                // cbKoristiOtp_CheckedChanged shows the delivery group and the stored note name
                // replaces the automatic option.
                cbKoristiOtp.Visible = data["id_otpremnice"] == DBNull.Value;
                cbKoristiOtp.Checked = !cbKoristiOtp.Visible;
                if (cbKoristiOtp.Checked)
                {
                    cbAutOtp.Checked = cbAutOtp.Visible = false;
                    tbOtpremnica.Text = data["naziv_otpremnice"].ToString();
                    tbOtpremnica.Location = cbAutOtp.Location;
                }
                tbNarudzba.Text = data["broj_narudzbe"].ToString();
                // datum_narudzbe is read only when an order number exists.
                cbNarudzba.Checked = tbNarudzba.Text.Length > 0;
                if (cbNarudzba.Checked)
                {
                    dtpNarudzba.Value = (DateTime)data["datum_narudzbe"];
                }

            }
            #endregion
        }

        /// <summary>
        /// Type 1 rows always pass the filter, type 2 only with cbRadovi and type 3 only with
        /// cbMaterijali checked; each unchecked type with a positive sum collapses into one summary
        /// row typed 20 or 30 holding that sum.
        /// </summary>
        private void PrikaziStavke()
        {
            stvarne_stavke.Rows.Clear();
            dgvStavke.SuspendLayout();
            // Ordinal of each displayed row; IndeksStavke repeats the same filter and numbering to
            // map a grid row back to stavke.
            int i = 1;
            for ( int j = 0; j < stavke.Rows.Count; j++)
            {
                DataRow dataStavka = stavke.Rows[j];
                decimal kolicina = (decimal)dataStavka["kolicina"];
                // A non-positive quantity counts as 1, so the unit-price division never divides by
                // zero: quantity 0 with amount 12.50 shows price 12.50.
                if (kolicina <= decimal.Zero)
                    kolicina = decimal.One;
                kolicina = decimal.Round(kolicina, 3);
                // Values are passed in the column order of the displayed table; unit price is
                // amount over quantity rounded to 2 places, e.g. 10 / 3 gives 3.33.
                if ((cbRadovi.Checked && dataStavka["tip_stavke"].ToString() == "2" ||
                    (cbMaterijali.Checked && dataStavka["tip_stavke"].ToString() == "3" || dataStavka["tip_stavke"].ToString() == "1")))
                    stvarne_stavke.Rows.Add(i++, dataStavka["id_stavke"], 
                        dataStavka["sifra_stavke"], dataStavka["naziv_stavke"], 
                        kolicina, kolicina.ToString()+" "+ SQL.OznakaJediniceMjere(dataStavka["jm"].ToString()),
                        dataStavka["jm"],
                        decimal.Round(((decimal)dataStavka["iznos"] / kolicina), 2),
                         decimal.Round((decimal)dataStavka["iznos"], 2), dataStavka["porezna_stopa"], dataStavka["tip_stavke"]);
            }
            // Summary rows use the configured uniform tax rate, or 0 when none is set.
            decimal porezna_stopa = new decimal(0);
            if (SQL.JedinstvenaPoreznaStopa.Length > 0)
                porezna_stopa = BazenObjekata.ParseDecimal(SQL.JedinstvenaPoreznaStopa);
            if (!cbRadovi.Checked && cijena_rad > 0)
                stvarne_stavke.Rows.Add(i++, null, SQL.OsnovniNazivRada, SQL.OsnovniNazivRada,
                    new decimal(1), "1", SQL.OsnovnaJedinicaMjere, decimal.Round(cijena_rad,2), decimal.Round(cijena_rad, 2),
                    porezna_stopa, 20);
            if (!cbMaterijali.Checked && cijena_mat > 0)
                stvarne_stavke.Rows.Add(i, null, SQL.OsnovniNazivMaterijala, SQL.OsnovniNazivMaterijala,
                    new decimal(1), "1", SQL.OsnovnaJedinicaMjere, decimal.Round(cijena_mat, 2), decimal.Round(cijena_mat, 2),
                    porezna_stopa, 30);
            
            // Save stays disabled with no rows, and SpremiSve returns early in that state.
            btnSave.Enabled = stvarne_stavke.Rows.Count > 0;
            dgvStavke.ResumeLayout();
        }

        #endregion

        private void zatvoriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item goes through the same save path as the button.
            btnSave_Click(null, null);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SpremiSve(true);
        }
        /// <summary>
        /// A positive result from SQL.ZatvoriRadniNalog generates the documents and closes the
        /// form; 0 asks whether to open the order again through a link and then closes; any other
        /// value only shows an error. Exceptions are logged and the form stays open.
        /// </summary>
        public void SpremiSve(bool prompt)
        {
            if (!btnSave.Enabled) 
                return;

            try
            {

             // Copied so the ref call can return a new invoice id without changing id_racuna.
             string idracun = id_racuna;
                 int zatvoriNalog = SQL.ZatvoriRadniNalog(id_radnog_naloga, ref idracun,ref poslovnica_id,this);

                 if (zatvoriNalog > 0)
                {
                    StvoriRacun(idracun, poslovnica_id, cbPrintRac.Checked); 
                    if (cbKoristiOtp.Checked)
                    {
                        string idotp = string.Empty;
                        NpgsqlParameter parId = new NpgsqlParameter("@id", NpgsqlDbType.Bigint);
                        // long.Parse and int.Parse throw on non-numeric ids; the catch below logs
                        // that.
                        parId.Value = long.Parse(idracun);
                        NpgsqlParameter parPid = new NpgsqlParameter("@pid", NpgsqlDbType.Integer);
                        parPid.Value = int.Parse(poslovnica_id);
                        // Looks up the delivery note of the new invoice; a null result leaves
                        // idotp empty and skips that document.
                        object obj = SQL.LoadObjectFromDatabase("SELECT otpremnica_id from racuni.dohvati_podatke_izlaznog_racuna_otpremnice(@id,@pid)",
                            new NpgsqlParameter[] { parId, parPid });
                         if (obj != null)
                             idotp = obj.ToString();

                        if (idotp.Length > 0) StvoriOtpremnicu(idotp, poslovnica_id, cbPrintOtp.Checked);
                    }
                    if (cbKoristiOtp.Checked) StvoriRacunOtpremnicu(idracun, poslovnica_id, cbPrintRacOtp.Checked);
                    this.Close();
                        
                }
                else if (zatvoriNalog == 0)
                {
                    DialogResult result= BazenObjekata.MessageBoxShow(this, Resource.podaciNisuUpToDate, Resource.naslovRadniNalog,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        LinkoviPrograma.OtvoriLink("zatvori_jednostavni_radni_nalog", BazenObjekata.GetMainForm(this), id_radnog_naloga);
                    }
                    this.Close(); 
                }
                else
                    BazenObjekata.MessageBoxShow(this, Resource.greskaPromjenaParmetara, Resource.parametriNaslov, 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            };
        }

        /// <summary>
        /// The count argument is 1 when printing and 3 otherwise; the document kind depends on
        /// whether a customer exists and which type radio button is checked.
        /// </summary>
        private void StvoriRacun(string idracun, string poslovnica, bool print)
        {
            int broj=1;
            if (!print)
                broj = 3;

            if (stvarni_kupac.Length == 0)
                SQL.StvoriDatoteku(this, idracun + ";" + poslovnica, "maloprodajni_racun", string.Empty,broj,SQL.postavkePrograma.invoicePrintoutCount);
            else
            {
                if (rbPredracun.Checked)
                    SQL.StvoriDatoteku(this, idracun + ";" + poslovnica, "predracun", string.Empty, broj, SQL.postavkePrograma.invoicePrintoutCount);
                else
                    SQL.StvoriDatoteku(this, idracun + ";" + poslovnica, "racun", string.Empty, broj, SQL.postavkePrograma.invoicePrintoutCount);
            }
        }
        private void StvoriOtpremnicu(string idracun, string poslovnica, bool print)
        {
            int broj = 1;
            if (!print)
                broj = 3;

            SQL.StvoriDatoteku(this, idracun + ";" + poslovnica, "otpremnica", string.Empty, broj);
        }
        private void StvoriRacunOtpremnicu(string idracun, string poslovnica, bool print)
        {
            int broj = 1;
            if (!print)
                broj = 3;

            SQL.StvoriDatoteku(this, idracun + ";" + poslovnica, "racun_otpremnica", string.Empty, broj);
        }
        private void frmZatvoriRadniNalog_Load(object sender, EventArgs e)
        {
            // Init before FillData, so the window is formatted before the data is filled in.
            this.Init();
            this.FillData();
        }

        private void btnOpcije_Click(object sender, EventArgs e)
        {

            // Super users see every option; others need the "stvaranje_racuna" right. Edit and
            // delete also need exactly one selected row, since their handlers read
            // SelectedRows[0].
            bool dodaj_stavke = SQL.pravaPristupa.Contains("stvaranje_racuna");

            dodajNovuStavkuToolStripMenuItem.Visible = SQL.SuperUser ? true : dodaj_stavke;
            editirajOdabranuStavkuToolStripMenuItem.Visible = (dgvStavke.SelectedRows.Count == 1) && (SQL.SuperUser ? true : dodaj_stavke);
            obrisiOdabranuStavkuToolStripMenuItem.Visible = (dgvStavke.SelectedRows.Count == 1) && (SQL.SuperUser ? true : dodaj_stavke);

            cmsOpcije.Show(this.btnOpcije, new System.Drawing.Point(0, 0), ToolStripDropDownDirection.BelowRight);
        }
        private void cbRacun_CheckedChanged(object sender, EventArgs e)
        {
            tbRacun.Visible = !cbRacun.Checked;
        }
        

        private void dodajNovuStavkuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Handlers are attached only when the editor is created, so reopening adds no
                // duplicates; while it is visible the grid, options and save are disabled.
                if (frm_stavka == null || frm_stavka.IsDisposed)
                {
                    frm_stavka = new frmStavkaRacuna();
                    frm_stavka.Owner = this;
                    frm_stavka.Init(this);
                    frm_stavka.VisibleChanged += delegate(object o, EventArgs e1)
                    {
                        btnOpcije.Enabled = !frm_stavka.Visible;
                        dgvStavke.Enabled = btnSave.Enabled = !frm_stavka.Visible;
                    };
                    frm_stavka.FormClosed += delegate(object o,FormClosedEventArgs e1)
                    {
                        btnOpcije.Enabled = true;
                        dgvStavke.Enabled = btnSave.Enabled = true;
                    };
                }
                else
                    frm_stavka.Activate();
                frm_stavka.Show();
                // NovaStavka runs on every open, including for edits, where UcitajStavku then
                // overwrites the fields.
                frm_stavka.NovaStavka();
            }
            catch (Exception ex) { SQL.LogExceptions(ex); }
        }
        private void editirajOdabranuStavkuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                dodajNovuStavkuToolStripMenuItem_Click(null, null);
                DataGridViewRow r = dgvStavke.SelectedRows[0];
                // Cells are read by column Name; tip_stavke is cast to int, so the cell must hold
                // an int.
                frm_stavka.UcitajStavku(r.Cells["redni_br_stavke"].Value.ToString(),
                    r.Cells["id_stavke"].Value.ToString(),
                    r.Cells["sifra_stavke"].Value.ToString(), r.Cells["naziv_stavke"].Value.ToString(),
                    ELVIVEX.BazenObjekata.FormatBroj(r.Cells["stvarna_kolicina"].Value), r.Cells["id_jm"].Value.ToString(),
                    ELVIVEX.BazenObjekata.FormatBroj(r.Cells["jedinicna_cijena"].Value), ELVIVEX.BazenObjekata.FormatBroj(r.Cells["iznos_stavke"].Value), (int)r.Cells["tip_stavke"].Value,
                    r.Cells["porezna_stopa"].Value.ToString());
            }
            catch (Exception ex) { SQL.LogExceptions(ex); }
        }

        /// <summary>
        /// The displayed type decides the action: ordinary rows are mapped by ordinal and removed
        /// with their amount subtracted from the matching sum; a 30 summary row removes every type
        /// 3 row, and the final branch handles a 20 summary row by removing every type 2 row.
        /// </summary>
        private void obrisiOdabranuStavkuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridViewRow r = dgvStavke.SelectedRows[0];
            if (r.Cells["tip_stavke"].Value.ToString() == "2" && cbRadovi.Checked)
            {
                DataRow dr = stavke.Rows[IndeksStavke((int)r.Cells[0].Value, 0)];
                cijena_rad -= (decimal)dr["iznos"];
                stavke.Rows.Remove(dr);
            }
            else if (r.Cells["tip_stavke"].Value.ToString() == "3" && cbMaterijali.Checked)
            {
                DataRow dr = stavke.Rows[IndeksStavke((int)r.Cells[0].Value, 0)];
                cijena_mat -= (decimal)dr["iznos"];
                stavke.Rows.Remove(dr);
            }
            else if (r.Cells["tip_stavke"].Value.ToString() == "1")
            {
                DataRow dr = stavke.Rows[IndeksStavke((int)r.Cells[0].Value, 0)];
                cijena_prz -= (decimal)dr["iznos"];
                stavke.Rows.Remove(dr);
            }
            else if (r.Cells["tip_stavke"].Value.ToString() == "30")
            {
                // Loops run backwards so removing a row does not shift rows still to be visited.
                for (int i = stavke.Rows.Count; i > 0;i--)
                    if ((int)stavke.Rows[i - 1]["tip_stavke"] == 3)
                    {
                        DataRow dr = stavke.Rows[i - 1];
                        cijena_mat -= (decimal)dr["iznos"];
                        stavke.Rows.Remove(dr);
                    }
            }
            else
                for (int i = stavke.Rows.Count; i > 0;i-- )
                    if ((int)stavke.Rows[i-1]["tip_stavke"] == 2)
                    {
                        DataRow dr = stavke.Rows[i - 1];
                        cijena_rad -= (decimal)dr["iznos"];
                        stavke.Rows.Remove(dr);
                    }
            // Total and display are recomputed after every delete.
            ukupna_cijena = cijena_rad + cijena_mat + cijena_prz;
            PrikaziStavke();
            PrikaziIznos();

        }

        /// <summary>
        /// With tip 20 or 30 returns the last stavke row of type tip/10 (e.g. 30 looks for "3"),
        /// because nadjen keeps being overwritten. Otherwise counts rows passing the PrikaziStavke
        /// filter and returns the one whose ordinal equals redni; with types [2,3,1], cbRadovi
        /// checked and cbMaterijali unchecked, redni 2 returns index 2. Returns -1 when nothing
        /// matches.
        /// </summary>
        private int IndeksStavke(int redni, int tip)
        {
            int i = 1, nadjen = -1;
            for (int j = 0; j < stavke.Rows.Count; j++)
            {
                string t = stavke.Rows[j]["tip_stavke"].ToString();
                if (tip == 20 || tip == 30)
                {
                    if (t == (tip / 10).ToString())
                        nadjen = j;
                }
                else if ((cbRadovi.Checked && t == "2" || (cbMaterijali.Checked && t == "3" || t == "1")) && i++ == redni)
                    return j;
            }
            return nadjen;
        }

        private void cbMaterijali_CheckedChanged(object sender, EventArgs e)
        {
            PrikaziStavke();
        }
        private void cbRadovi_CheckedChanged(object sender, EventArgs e)
        {
            PrikaziStavke();
        }

        private void PrikaziIznos()
        {

            // An unparsable discount counts as 0.
            if (!BazenObjekata.TryParseDecimal(tbRabat.Text, 2, out rabat))
            {
                rabat = new decimal(0);
            }
            // Net amount after the percent discount, e.g. 150 with rabat 10 gives 135.00.
            decimal iznos = decimal.Round((ukupna_cijena * (100 - rabat)) / 100, 2);
            tbUkIznos.Text = BazenObjekata.FormatNovac(iznos);

           porez= BazenObjekata.IzracunajPorez(stvarne_stavke,"iznos_stavke_def", rabat);
            tbPorez.Text = BazenObjekata.FormatNovac(porez);
            // Setting this text fires tbSlanjeIznos_TextChanged, which parses cijena_slanja from
            // it.
            tbSlanjeIznos.Text = BazenObjekata.FormatNovac(cijena_slanja);
            decimal iznos_sveukupno = iznos + porez + cijena_slanja;
            tbSveUkIznos.Text = BazenObjekata.FormatNovac(iznos_sveukupno);
        }

        /// <summary>
        /// Lets a typed tax value replace the computed one; unparsable text counts as 0.
        /// </summary>
        private void tbPorez_TextChanged(object sender, EventArgs e)
        {
            if (!BazenObjekata.TryParseDecimal(tbPorez.Text, 2, out porez))
            {
                    porez = new decimal(0);
            }
            decimal iznos = decimal.Round((ukupna_cijena * (100 - rabat)) / 100, 2);
            tbUkIznos.Text = BazenObjekata.FormatNovac(iznos);
            decimal iznos_sveukupno = iznos + porez;
            tbSveUkIznos.Text = BazenObjekata.FormatNovac(iznos_sveukupno);
        }

        private void tbRabat_TextChanged(object sender, EventArgs e)
        {
            PrikaziIznos();
        }

        #region IStavkeRacuna Members


        /// <summary>
        /// Callback from the item editor. With update false a new row is appended; with update true
        /// the row behind the selected grid row is overwritten, after first taking its old amount
        /// off the sum of its old type and then adding the new amount to the sum of the new type.
        /// Always returns true.
        /// </summary>
        public bool DodajStavku(bool update, string id, string oznaka, string naziv, decimal kolicinaSt,string jm, decimal cijena, decimal iznos, int tipSt,string stopa)
        {
            //dodajemo stavku
            if (update)
            {
                #region update stavke
                // The displayed type is passed, so summary rows (20, 30) use IndeksStavke's
                // last-of-type mode and ordinary rows its ordinal mode.
                int red = IndeksStavke((int)dgvStavke.SelectedRows[0].Cells[0].Value, (int)dgvStavke.SelectedRows[0].Cells["tip_stavke"].Value);
                DataRow newdr = stavke.Rows[red];

                bool posebno = false;
                if ((int)dgvStavke.SelectedRows[0].Cells["tip_stavke"].Value == 20)
                {
                    tipSt = 2;
                    posebno = true;
                }
                else if ((int)dgvStavke.SelectedRows[0].Cells["tip_stavke"].Value == 30)
                {
                    tipSt = 3;
                    posebno = true;
                }

                newdr["id_stavke"] = id.Length <= 0 ? System.DBNull.Value : (object)id;
                newdr["sifra_stavke"] = oznaka;
                newdr["naziv_stavke"] = naziv;
                newdr["kolicina"] = kolicinaSt;
                newdr["jm"] = jm;
                if ((int)newdr["tip_stavke"] == 2 || (int)newdr["tip_stavke"] == 20)
                    cijena_rad -= (decimal)newdr["iznos"];
                else if ((int)newdr["tip_stavke"] == 1)
                    cijena_prz -= (decimal)newdr["iznos"];
                else
                    cijena_mat -= (decimal)newdr["iznos"];
                newdr["iznos"] = iznos;
                newdr["tip_stavke"] = tipSt;
                newdr["porezna_stopa"] = stopa.Length == 0 ? System.DBNull.Value : (object)BazenObjekata.ParseDecimal(stopa);
                if (tipSt == 2)
                    cijena_rad += iznos;
                else if (tipSt == 1)
                    cijena_prz += iznos;
                else
                    cijena_mat += iznos;

                // Editing a summary row keeps one row of that type: e.g. rows of type 2 with 10,
                // 20 and 30 (sum 60) edited to 50 keep the last row at 50, remove the others, and
                // set cijena_rad to 50.
                if(posebno)
                {
                    // Going backwards is safe because red is the last row of its type, so no
                    // removed row lies above it and its index stays valid.
                    for (int i = stavke.Rows.Count; i > 0; i--)
                        if ((int)stavke.Rows[i - 1]["tip_stavke"] == tipSt)
                        {
                            if (i - 1 != red)
                            {
                                DataRow dr = stavke.Rows[i - 1];
                                stavke.Rows.Remove(dr);
                            }
                        }
                    if (tipSt == 2)
                        cijena_rad = iznos;
                    else
                        cijena_mat = iznos;
                }
                #endregion
            }
            else
            {
                #region add stavke

                DataRow dr = stavke.NewRow();
                dr["id_stavke"] = id.Length <= 0 ? System.DBNull.Value : (object)id;
                dr["sifra_stavke"] = oznaka;
                dr["naziv_stavke"] = naziv;
                dr["kolicina"] = kolicinaSt;
                dr["jm"] = jm;
                dr["iznos"] = iznos;
                dr["tip_stavke"] = tipSt;
                dr["porezna_stopa"] = stopa.Length == 0 ? System.DBNull.Value : (object)BazenObjekata.ParseDecimal(stopa);
                if (tipSt == 2)
                    cijena_rad += iznos;
                else if (tipSt == 1)
                    cijena_prz += iznos;
                else
                    cijena_mat += iznos;
                stavke.Rows.Add(dr);
                #endregion
            }
            #region za sve
            // Shared by both branches: the total is recomputed from the three sums and the grid
            // and amounts are refreshed.
            ukupna_cijena = cijena_mat + cijena_rad + cijena_prz;
            PrikaziStavke();
            PrikaziIznos();
            #endregion
            return true;
        }

        #endregion

        private void frmZatvoriRadniNalog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes the item editor first so it does not outlive this form.
            if (frm_stavka != null && !frm_stavka.IsDisposed)
                frm_stavka.Close();
            BazenObjekata.OslobodiResurse(this);
        }

        private void cbKoristiOtp_CheckedChanged(object sender, EventArgs e)
        {
            gbOtpremnica.Visible = cbKoristiOtp.Checked;
            // Shipping becomes editable only while delivery notes are used.
            tbSlanjeIznos.ReadOnly = !cbKoristiOtp.Checked;
        }

        private void cbAutOtp_CheckedChanged(object sender, EventArgs e)
        {
            tbOtpremnica.Visible = !cbAutOtp.Checked;
        }

        private void tbSlanjeIznos_TextChanged(object sender, EventArgs e)
        {
            // An unparsable shipping amount counts as 0; the grand total reuses the current porez,
            // e.g. 135 + 33.75 + 10 gives 178.75.
            if (!BazenObjekata.TryParseDecimal(tbSlanjeIznos.Text, 2, out cijena_slanja))
            {
                cijena_slanja = new decimal(0);
            }
            decimal iznos = decimal.Round((ukupna_cijena * (100 - rabat)) / 100, 2);
            decimal iznos_sveukupno = iznos + porez + cijena_slanja;
            tbSveUkIznos.Text = BazenObjekata.FormatNovac(iznos_sveukupno);
        }

        private void cbNarudzba_CheckedChanged(object sender, EventArgs e)
        {
            gbNarudzba.Visible = cbNarudzba.Checked;
        }

    }
}
