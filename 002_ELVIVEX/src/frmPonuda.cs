/*
 * Edits one quote: header fields, a table of items with a computed amount column, and totals.
 * LoadUpData stores the id before the form loads. On Load, FillData builds the item table and, for
 * an existing id, fills the controls and items from the database. Items are added or changed in a
 * reused frmStavkaRacuna window, which calls back into DodajStavku; every item or amount change
 * reruns PrikaziIznos. Most handlers set the shared izmjena flag. FillData and a successful
 * SpremiSve clear it, and FormClosing reads it to decide whether to prompt.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ELVIVEX.Prijevodi;

namespace ELVIVEX
{
    /// <summary>
    /// Unos i izmjena ponude. Otvara se funkcijom unos_ponude: LoadUpData dobiva prazan id za novu
    /// ponudu, inače id ponude. Sprema se kroz SQL.SpremiPonudu, koji čita kontrole i polja ove
    /// forme; stavke se unose u prozoru frmStavkaRacuna.
    /// </summary>
    public partial class frmPonuda : Form, IOtvaranjeForme, ISpremiPromjene, IStavkeRacuna
    {
        #region varijable

        /// <summary>
        /// Empty or null means a new quote. It is read once by FillData during Load and by
        /// SpremiSve.
        /// </summary>
        string id_ponuda;

        /// <summary>
        /// Stavke ponude sa stupcima koje čita SQL.SpremiPonudu; jm i iznos_stavke su samo za prikaz.
        /// </summary>
        internal DataTable stavke = BazenObjekata.NewDataTable();

        /// <summary>
        /// Id kupca, DBNull kad upisani naziv nije kupac iz adresara.
        /// </summary>
        internal object id_kupac = DBNull.Value;

        /// <summary>
        /// Vrijeme zadnje izmjene učitane ponude; DBNull za novu ponudu.
        /// </summary>
        internal object zadnja_izmjena = DBNull.Value;

        /// <summary>
        /// Created on first use and recreated only after it has been disposed; otherwise the same
        /// window is shown again.
        /// </summary>
        frmStavkaRacuna frm_stavka;

        /// <summary>
        /// Nespremljene promjene; provjerava se pri zatvaranju.
        /// </summary>
        bool izmjena;

        #endregion

        public frmPonuda()
        {
            InitializeComponent();
            this.Icon = SQL.LoadSystemIcon("invoice_ico");
        }

        /// <summary>
        /// Must be called before the form is shown, because FillData reads id_ponuda only once,
        /// from the Load handler.
        /// </summary>
        public void LoadUpData(string ajdi)
        {
            id_ponuda = ajdi;
        }

        private void frmPonuda_Load(object sender, EventArgs e)
        {
            // Both dates start at today. For a stored quote, FillData overwrites the quote date,
            // but it overwrites the delivery date only when one is stored.
            dtpDatPon.Value = dtpRokIsporuke.Value = DateTime.Today;
            SQL.RefreshAdresar(RefreshTableType.Whenever);
            BazenObjekata.FormatirajProzor(this);
            FillData();
        }

        void FillData()
        {
            // Columns are added on every call, so FillData may run only once per form; a second
            // call would throw on duplicate column names.
            stavke.Columns.Add("tip_stavke", typeof(int));
            stavke.Columns.Add("id_stavke", typeof(int));
            stavke.Columns.Add("sifra_stavke", typeof(string));
            stavke.Columns.Add("naziv_stavke", typeof(string));
            stavke.Columns.Add("jm_id", typeof(int));
            stavke.Columns.Add("kolicina_stavke", typeof(decimal));
            stavke.Columns.Add("jedinicna_cijena", typeof(decimal));
            stavke.Columns.Add("porezna_stopa", typeof(decimal));
            stavke.Columns.Add("jm", typeof(string));
            // Expression column computed by the DataTable, e.g. 2.5 × 4.00 = 10.00. It is
            // read-only and is never assigned by DodajStavku.
            stavke.Columns.Add("iznos_stavke", typeof(decimal), "kolicina_stavke * jedinicna_cijena");

            if (!string.IsNullOrEmpty(id_ponuda))
            {
                DataTable podaci = BazenObjekata.NewDataTable();
                SQL.DohvatiDetaljePonude(id_ponuda, podaci, stavke);
                // Assumes the id matches a stored quote; otherwise Rows[0] throws out of the Load
                // handler.
                DataRow r = podaci.Rows[0];

                // Setting the text fires tbKupac_TextChanged, so id_kupac is derived again from
                // the name rather than copied from r["id_kupac"].
                tbKupac.Text = SQL.NazivAdresar(r["id_kupac"].ToString());
                // postojeća ponuda zadržava svoj broj
                cbAutomatskiBP.Checked = cbAutomatskiBP.Visible = false;
                tbBrojPon.Text = r["naziv_ponude"].ToString();
                this.Text += " - " + tbBrojPon.Text;
                dtpDatPon.Value = (DateTime)r["datum_ponude"];
                // With no stored deadline the box stays unchecked and the hidden deadline picker
                // keeps today's date.
                cbRokIsporuke.Checked = r["rok_isporuke"] != DBNull.Value;
                if (cbRokIsporuke.Checked)
                    dtpRokIsporuke.Value = (DateTime)r["rok_isporuke"];
                tbBrojNarudzbe.Text = r["broj_narudzbe"].ToString();
                tbNacinPlacanja.Text = SQL.NacinPlacanja(r["id_nacin_placanja"].ToString());
                tbNacinIsporuke.Text = SQL.NacinIsporuke(r["id_nacin_isporuke"].ToString());
                tbRabatPosto.Text = BazenObjekata.FormatBroj(r["rabat_posto"]);
                tbSlanjeIznos.Text = BazenObjekata.FormatBroj(r["iznos_slanja"]);
                tbKomentar.Text = r["komentar_ponude"].ToString();
                zadnja_izmjena = r["vrijemezp"];

                // zatvorena ili otkazana ponuda se samo pregledava
                btnSave.Enabled = btnOpcije.Enabled = (StatusPonude)Convert.ToInt32(r["status"]) == StatusPonude.Active;

                // The unit label is looked up once per row from jm_id.
                foreach (DataRow stavka in stavke.Rows)
                    stavka["jm"] = SQL.OznakaJediniceMjere(stavka["jm_id"].ToString());
            }

            dgvStavke.DataSource = stavke;
            PrikaziIznos();

            // punjenje kontrola iznad je okinulo TextChanged događaje
            izmjena = false;
        }

        /// <summary>
        /// Porez po stopama stavki na iznos umanjen za rabat; ukupno = stavke - rabat + porez + slanje.
        /// </summary>
        void PrikaziIznos()
        {
            // Unparsable discount or shipping text counts as 0. Example: items 100 + 50 give 150;
            // a 10 % discount gives 150 × 90 / 100 = 135.00; tax from IzracunajPorez and shipping
            // 5 are then added.
            decimal rabat, slanje, ukupno = 0;
            if (!BazenObjekata.TryParseDecimal(tbRabatPosto.Text, 2, out rabat))
                rabat = 0;
            if (!BazenObjekata.TryParseDecimal(tbSlanjeIznos.Text, 2, out slanje))
                slanje = 0;
            foreach (DataRow r in stavke.Rows)
                ukupno += (decimal)r["iznos_stavke"];

            decimal porez = BazenObjekata.IzracunajPorez(stavke, "iznos_stavke", rabat);
            tbPorez.Text = BazenObjekata.FormatNovac(porez);
            // The discounted subtotal is rounded to 2 decimals before tax and shipping are added.
            tbSveukupnaCijena.Text = BazenObjekata.FormatNovac(decimal.Round(ukupno * (100 - rabat) / 100, 2) + porez + slanje);
        }

        #region spremanje

        private void btnSave_Click(object sender, EventArgs e)
        {
            SpremiSve(true);
        }

        public void SpremiSve(bool prompt)
        {
            // A disabled Save button (a closed or cancelled quote) blocks saving, including calls
            // through ISpremiPromjene.
            if (!btnSave.Enabled)
                return;

            try
            {
                // A missing date focuses its control and aborts silently. The deadline is required
                // only when its box is checked.
                if (!dtpDatPon.Value.HasValue) { dtpDatPon.Fokusiraj(); return; }
                if (cbRokIsporuke.Checked && !dtpRokIsporuke.Value.HasValue) { dtpRokIsporuke.Fokusiraj(); return; }

                // id_kupac is DBNull when the typed name does not match the address book. Such a
                // save is refused unless the program setting allows it.
                if (id_kupac == DBNull.Value && !SQL.DozvolaIzradeRacunaKrajnjimKupcima)
                {
                    BazenObjekata.MessageBoxShow(this, Resource.kupNijePrep, Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tbKupac.Fokusiraj();
                    return;
                }

                bool nova = string.IsNullOrEmpty(id_ponuda);
                // The confirmation is asked only when the caller wants a prompt and the setting
                // for new or updated quotes is on; any answer other than Yes cancels.
                if (prompt && (nova ? SQL.postavkePrograma.potNew : SQL.postavkePrograma.potUpdt)
                    && BazenObjekata.MessageBoxShow(this, nova ? Resource.dodajPonudu : Resource.updatePonudu, Resource.naslovPonuda, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                // Neprepoznat način plaćanja ili isporuke SpremiPonudu upisuje kao novi.
                string idnp = SQL.IdNacinPlacanja(tbNacinPlacanja.Text);
                string idni = SQL.IdNacinIsporuke(tbNacinIsporuke.Text);
                // Works on a copy so id_ponuda is left unchanged; SpremiPonudu receives it by ref.
                string id = id_ponuda;

                // 0: ponudu je u međuvremenu promijenio drugi korisnik; korisnik može spremiti svoju
                int ret = SQL.SpremiPonudu(ref id, this, idnp, idni, false);
                // On 0 the user can overwrite; the second call passes true.
                if (ret == 0)
                {
                    if (BazenObjekata.MessageBoxShow(this, Resource.izmjenaOdDrugog, Resource.naslovPonuda, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return;
                    ret = SQL.SpremiPonudu(ref id, this, idnp, idni, true);
                }

                // izmjena is cleared before Close so FormClosing does not ask about unsaved
                // changes. Negative results show an error and keep the form open.
                if (ret > 0)
                {
                    izmjena = false;
                    this.Close();
                }
                else
                {
                    BazenObjekata.MessageBoxShow(this, Resource.greskaPromjenaParmetara, Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and the form stays open with its data.
                SQL.LogExceptions(ex);
            }
        }

        #endregion

        #region stavke

        private void btnOpcije_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so the count is 0 or 1; edit and delete appear only with a
            // selected row.
            editirajStavkuToolStripMenuItem.Visible = obrisiStavkuToolStripMenuItem.Visible = dgvStavke.SelectedRows.Count == 1;
            // Opens the menu from the button's top-left corner, dropping below and to the right.
            cmsOpcije.Show(btnOpcije, new System.Drawing.Point(0, 0), ToolStripDropDownDirection.BelowRight);
        }

        /// <summary>
        /// Jedan prozor stavke se koristi ponovno; dok je vidljiv, popis stavki se ne može mijenjati.
        /// </summary>
        private void dodajStavkuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (frm_stavka == null || frm_stavka.IsDisposed)
                {
                    frm_stavka = new frmStavkaRacuna();
                    frm_stavka.Owner = this;
                    frm_stavka.Init(this);
                    frm_stavka.VisibleChanged += delegate(object o, EventArgs e1)
                    {
                        // While the item window is visible the grid and Options are disabled,
                        // which keeps the selected row fixed for an update in DodajStavku.
                        dgvStavke.Enabled = btnOpcije.Enabled = !frm_stavka.Visible;
                    };
                    frm_stavka.FormClosed += delegate(object o, FormClosedEventArgs e1)
                    {
                        // Closing the window re-enables them; VisibleChanged alone would not cover
                        // disposal.
                        dgvStavke.Enabled = btnOpcije.Enabled = true;
                    };
                }
                else
                    frm_stavka.Activate();
                frm_stavka.Show();
                // Shown first, then reset to a blank item.
                frm_stavka.NovaStavka();
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
        }

        private void editirajStavkuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Reuses the add handler to create or show the window, then overwrites the blank
                // item with the selected row; the position sent is the grid index plus one.
                dodajStavkuToolStripMenuItem_Click(null, null);
                DataGridViewRow red = dgvStavke.SelectedRows[0];
                DataRow r = ((DataRowView)red.DataBoundItem).Row;
                frm_stavka.UcitajStavku((red.Index + 1).ToString(), r["id_stavke"].ToString(), r["sifra_stavke"].ToString(), r["naziv_stavke"].ToString(),
                    BazenObjekata.FormatBroj(r["kolicina_stavke"]), r["jm_id"].ToString(), BazenObjekata.FormatBroj(r["jedinicna_cijena"]),
                    BazenObjekata.FormatBroj(r["iznos_stavke"]), (int)r["tip_stavke"], r["porezna_stopa"].ToString());
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
        }

        private void obrisiStavkuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Removes immediately, without confirmation, then recomputes the totals.
            stavke.Rows.Remove(((DataRowView)dgvStavke.SelectedRows[0].DataBoundItem).Row);
            PrikaziIznos();
            izmjena = true;
        }

        /// <summary>
        /// Stavka iz frmStavkaRacuna; update mijenja odabrani red. Ponuda pamti količinu i
        /// jediničnu cijenu, iznos stavke je njihov umnožak.
        /// </summary>
        public bool DodajStavku(bool update, string id, string oznaka, string naziv, decimal kolicinaSt, string jm, decimal cijena, decimal iznos, int tipSt, string stopa)
        {
            // An update edits the selected row in place. A new row is detached until it is added
            // below.
            DataRow row = update ? ((DataRowView)dgvStavke.SelectedRows[0].DataBoundItem).Row : stavke.NewRow();
            // An empty unit falls back to the base unit.
            if (jm.Length == 0)
                jm = SQL.OsnovnaJedinicaMjere;
            row["tip_stavke"] = tipSt;
            row["id_stavke"] = BazenObjekata.VrijednostKontroleInteger(id);
            row["sifra_stavke"] = oznaka;
            row["naziv_stavke"] = naziv;
            row["jm_id"] = BazenObjekata.VrijednostKontroleInteger(jm);
            row["jm"] = SQL.OznakaJediniceMjere(jm);
            row["kolicina_stavke"] = kolicinaSt;
            row["jedinicna_cijena"] = cijena;
            // An empty tax rate is stored as 0.
            row["porezna_stopa"] = stopa.Length == 0 ? 0 : BazenObjekata.ParseDecimal(stopa);
            if (!update)
                stavke.Rows.Add(row);

            // Clearing the selection hides edit and delete until the user selects a row again.
            dgvStavke.ClearSelection();
            PrikaziIznos();
            izmjena = true;
            return true;
        }

        #endregion

        #region kontrole

        private void tbKupac_TextChanged(object sender, EventArgs e)
        {
            // Recomputed on every keystroke, so id_kupac always follows the current text.
            id_kupac = BazenObjekata.VrijednostKontroleInteger(SQL.IdAdresar(tbKupac.Text));
            izmjena = true;
        }

        private void cbAutomatskiBP_CheckedChanged(object sender, EventArgs e)
        {
            // Automatic numbering hides the manual number box.
            tbBrojPon.Visible = !cbAutomatskiBP.Checked;
            izmjena = true;
        }

        private void cbRokIsporuke_CheckedChanged(object sender, EventArgs e)
        {
            // The deadline picker is shown only while its box is checked.
            dtpRokIsporuke.Visible = cbRokIsporuke.Checked;
            izmjena = true;
        }

        private void IznosChanged(object sender, EventArgs e)
        {
            PrikaziIznos();
            izmjena = true;
        }

        private void IzmjenaChanged(object sender, EventArgs e)
        {
            izmjena = true;
        }

        private void frmPonuda_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Kad korisnik odustane od zatvaranja ili sprema, prozor ostaje otvoren.
            if (izmjena && btnSave.Enabled && BazenObjekata.PromptZaUgasitiProzor(this, e))
                return;

            // The item window is closed together with this form.
            if (frm_stavka != null && !frm_stavka.IsDisposed)
                frm_stavka.Close();

            BazenObjekata.OslobodiResurse(this);
        }

        #endregion
    }
}
