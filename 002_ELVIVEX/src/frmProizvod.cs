/*
 * Edits one row of the proizvodi table: its name, description, active flag, currency, group
 * membership, a unit price split into two parts, quantity price ranges, and per-customer agreed
 * prices with discounts. dbObject, set up in InitializeComponent, reads the main row and two
 * sub-tables and raises AfterBind. dbObject_AfterBind keys those tables, stores them in cijene and
 * cijenekupac, and fills the controls. On the agreed-price tab, selecting a grid row copies its
 * values into edit boxes, btnSprCijDob validates them and writes one keyed row into cijenekupac,
 * and btnIzbDob deletes the selected row. Every edit ends in DataChanged, and saving goes through
 * SpremiSve(true), with ValidateValutu and ValidateCijenu attached as validators.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ELVIVEX.Kontrole;
using NpgsqlTypes;

namespace ELVIVEX
{
    internal class frmProizvod : ELVIVEX.Forme.elvivexStandardForm, IOtvaranjeForme
    {
        /// <summary>
        /// Price-range table from pom[0], keyed by minimalna_kolicina alone, so it holds one row
        /// per minimum quantity; prProizvod receives it in AfterBind.
        /// </summary>
        internal DataTable cijene;
        /// <summary>
        /// Agreed-price table from pom[1], keyed by (id_kupac, minimalna_kolicina) in that order;
        /// Rows.Find in the save and remove handlers depends on that key, and the grid is bound to
        /// this table.
        /// </summary>
        internal DataTable cijenekupac;

        private IContainer components;
        private TabControl tcProizvod;
        private TabPage tpPRC;
        private MenuStrip msPrz;
        private ToolStripMenuItem krajnjiProizvodToolStripMenuItem;
        private ToolStripMenuItem spremiVrijednostiToolStripMenuItem;
        private TabPage tpPCOD;
        private Button btnSprCijDob;
        private Button btnNovCijDob;
        internal elvivexTextBoxNumber tbRabVirPC;
        private Label label11;
        internal elvivexTextBoxNumber tbRabGotPC;
        private Label label12;
        internal elvivexTextBoxNumber tbRabIznPC;
        private Label label15;
        internal elvivexTextBoxNumber tbRabPstPC;
        private Label label16;
        internal elvivexTextBoxNumber tbMinNarPC;
        private Label label17;
        internal elvivexTextBoxNumber tbCijVirPC;
        private Label label18;
        internal elvivexTextBoxNumber tbJedCijPC;
        private Label label19;
        internal elvivexTextBoxNumber tbCijGotPC;
        private Label label20;
        private Button btnIzbDob;
        internal elvivexDataGridViewSerializable dgvCijeneKup;
        private Label label21;
        private Label label40;
        private TabPage tpOP;
        private Label label3;
        internal TextBox tbNazivProizvoda;
        private Label label1;
        internal TextBox tbOznaka;
        private Label label2;
        internal TextBox tbNaziv;
        internal elvivexTextBoxNumber tbGotovina;
        private Label label7;
        internal elvivexTextBoxNumber tbVirman;
        private Label label4;
        private Label label6;
        private Label label5;
        internal elvivexTextBoxNumber tbCijena;
        internal TextBox tbOpis;
        private Label label8;
        private Button btnIzbGrp;
        private Button btnDodGrp;
        internal elvivexDataGridViewLinkedTable dgvGrupe;
        internal PriceRange prProizvod;
        private DataGridViewTextBoxColumn naziv_kupca;
        private DataGridViewTextBoxColumn idkup;
        private DataGridViewTextBoxColumn min_kol_kup;
        private DataGridViewTextBoxColumn jed_cijena_kolpc;
        private DataGridViewTextBoxColumn jed_cijena_kol_virpc;
        private DataGridViewTextBoxColumn jed_cijena_kol_gotpc;
        private DataGridViewTextBoxColumn rabat_postopc;
        private DataGridViewTextBoxColumn rabat_iznospc;
        private DataGridViewTextBoxColumn rabat_iznos_gotpc;
        private DataGridViewTextBoxColumn rabat_iznos_virpc;
        internal LastChange lastChange;
        private elvivexButton btnSave;
        internal elvivexAutoCompleteTextBox tbValuta;
        internal elvivexAutoCompleteTextBox tbDodGrp;
        internal elvivexCheckBox cbAktivan;
        internal elvivexAutoCompleteTextBox tbNazKupPC;
        private elvivexGroupBox gbCijena;
        private elvivexGroupBox gbDiscount;
        private elvivexGroupBox gbJedinicnaCijena;
        private elvivexGroupBox gbGroup;
        private elvivexGroupBox gbInfo;

        /// <summary>
        /// AutoGenerateColumns is off, so the grid shows only the ten designer columns; the
        /// handlers read cells by those column names (idkup, min_kol_kup, jed_cijena_kolpc and so
        /// on).
        /// </summary>
        internal frmProizvod()
        {
            InitializeComponent();
            dbObject.AfterBind += new ELVIVEX.Components.SerializeDatabaseIO.CustomBindingEventHandler(dbObject_AfterBind);
            dgvCijeneKup.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Receives the main row r and the sub-tables in pom. When r is null, the currency is set
        /// from SQL.LokalnaValuta and the product name from the material row. Otherwise tbGotovina
        /// is computed as jed_cijena minus jed_cijena_vir, because tbGotovina has no SQLReadObject
        /// of its own; for example 100.00 - 60.00 gives 40.00.
        /// </summary>
        private void dbObject_AfterBind(DataRow r, DataTable[] pom)
        {
            cijene = pom[0];
            cijenekupac = pom[1];
            // Keys must be set before any Rows.Find call; without them Find throws on these
            // tables.
            cijene.PrimaryKey = new DataColumn[] { cijene.Columns["minimalna_kolicina"] };
            cijenekupac.PrimaryKey = new DataColumn[] { cijenekupac.Columns["id_kupac"], cijenekupac.Columns["minimalna_kolicina"] };
            StrukturaTable.DopisiNazivKupca(cijenekupac);
            DataRow mat = SQL.MaterijalRow(id);
            string valuta = string.Empty;
            if (r == null)
            {
                // Database lookups run here, outside the invoked block; only control writes go
                // inside it.
                valuta = SQL.Valuta(SQL.LokalnaValuta);
            }
            // All control writes are wrapped in one MethodInvoker and passed to
            // BazenObjekata.ProvjeraInvoke together with this form.
            BazenObjekata.ProvjeraInvoke(this, new MethodInvoker(() =>
            {
                if (r == null)
                {
                    tbValuta.Text = valuta;
                    tbNazivProizvoda.Text = mat["naziv_mat"].ToString();
                }
                else
                    tbGotovina.SetValue((decimal)r["jed_cijena"] - (decimal)r["jed_cijena_vir"]);
                // These two read-only boxes are filled on both paths, but tbNazivProizvoda is
                // filled only when r is null.
                tbNaziv.Text = mat["naziv_mat"].ToString();
                tbOznaka.Text = mat["oznaka_mat"].ToString();
                prProizvod.InitData(cijene, this);
                dgvCijeneKup.SetValue(cijenekupac);
                lastChange.SetLastChange(r);
            }));
        }

        /// <summary>
        /// Links each total box to its two part boxes, matching the rule total = transfer part +
        /// cash part that ValidateCijenu and btnSprCijDob_Click enforce. Registration happens
        /// before base.FillData runs.
        /// </summary>
        public override void FillData()
        {
            BazenObjekata.RegistirajTriTextBoxaSuma(tbCijena, tbVirman, tbGotovina);
            BazenObjekata.RegistirajTriTextBoxaSuma(tbJedCijPC, tbCijVirPC, tbCijGotPC);
            BazenObjekata.RegistirajTriTextBoxaSuma(tbRabIznPC, tbRabVirPC, tbRabGotPC);
            base.FillData();
        }

        /// <summary>
        /// The menu item and btnSave share one save path.
        /// </summary>
        private void spremiVrijednostiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnSave_Click(null, null);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SpremiSve(true);
        }

        /// <summary>
        /// Clears the old error first, so a corrected value removes the icon. DBNull from GetValue
        /// means no currency was chosen; the box then gets an error and focus, and validation
        /// fails.
        /// </summary>
        private bool ValidateValutu(object o)
        {
            error.SetError(tbValuta, string.Empty);
            if (tbValuta.GetValue() == DBNull.Value)
            {
                error.SetError(tbValuta, Prijevodi.Resource.valutaNijeOdabrana);
                tbValuta.Fokusiraj();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Unlike btnSprCijDob_Click, this checks all three boxes before returning, so each invalid
        /// box gets its own error icon. The sum rule runs only once all three parse.
        /// </summary>
        private bool ValidateCijenu(object o)
        {
            bool greska = false;
            error.SetError(tbCijena, string.Empty);
            error.SetError(tbGotovina, string.Empty);
            error.SetError(tbVirman, string.Empty);
            decimal cijena = -1;
            decimal virman = -1;
            decimal gotovina = -1;
            string poruka = BazenObjekata.ProvjeriCijenu(tbCijena, out cijena);
            greska = poruka.Length > 0;
            if (poruka.Length > 0)
            {
                error.SetError(tbCijena, poruka);
            }
            poruka = BazenObjekata.ProvjeriCijenu(tbGotovina, out gotovina);
            greska = greska || poruka.Length > 0;
            if (poruka.Length > 0)
            {
                error.SetError(tbGotovina, poruka);
            }
            poruka = BazenObjekata.ProvjeriCijenu(tbVirman, out virman);
            greska = greska || poruka.Length > 0;
            if (poruka.Length > 0)
            {
                error.SetError(tbVirman, poruka);
            }
            if (greska)
            {
                return false;
            }
            // The comparison is exact decimal equality. 100.00 = 60.00 + 40.00 passes; 100.00
            // against 60.00 + 30.00 fails, and the error goes on tbCijena.
            if (cijena != virman + gotovina)
            {
                error.SetError(tbCijena, Prijevodi.Resource.cijenaNijeIspravna);
                tbCijena.Fokusiraj();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Prepares the side panel for a new agreed price. Deselecting raises
        /// dgvCijeneKup_SelectionChanged, which hides btnIzbDob when nothing is selected. The boxes
        /// are then reset to "0" and the customer to empty.
        /// </summary>
        private void btnNovCijDob_Click(object sender, EventArgs e)
        {
            try
            {
                // MultiSelect is off, so at most one row is deselected here. The loop runs
                // backward because each deselected row leaves SelectedRows.
                for (int n = dgvCijeneKup.SelectedRows.Count - 1; n >= 0; n--)
                {
                    dgvCijeneKup.SelectedRows[n].Selected = false;
                }
                tbJedCijPC.Text = tbCijGotPC.Text = tbCijVirPC.Text = tbMinNarPC.Text = tbRabIznPC.Text = tbRabPstPC.Text = tbRabGotPC.Text = tbRabVirPC.Text = "0";
                tbNazKupPC.Text = string.Empty;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so a failing click does nothing visible.
                SQL.LogExceptions(ex);
            }
        }

        /// <summary>
        /// Builds the key from the selected row's idkup and min_kol_kup cells, in the same order as
        /// cijenekupac.PrimaryKey. With no selection, SelectedRows[0] throws and the error is only
        /// logged, but the button is hidden in that state.
        /// </summary>
        private void btnIzbDob_Click(object sender, EventArgs e)
        {
            try
            {
                cijenekupac.Rows.Remove(cijenekupac.Rows.Find(new object[] { dgvCijeneKup.SelectedRows[0].Cells["idkup"].Value, dgvCijeneKup.SelectedRows[0].Cells["min_kol_kup"].Value }));
                // The same flag-then-DataChanged pair as in the save handler marks the form as
                // changed.
                dgvCijeneKup.izmjena = true;
                DataChanged();
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
        }

        /// <summary>
        /// Runs a chain of checks. The first failing check shows a message, focuses the offending
        /// box, and returns before cijenekupac is touched.
        /// </summary>
        private void btnSprCijDob_Click(object sender, EventArgs e)
        {
            try
            {
                // The typed customer name is resolved to an id; an empty string means no match.
                string idKupca = SQL.IdAdresar(tbNazKupPC.Text);
                if (idKupca.Length == 0)
                {
                    BazenObjekata.MessageBoxShow(this, Prijevodi.Resource.kupNijePrep, Prijevodi.Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    tbNazKupPC.SelectAll();
                    tbNazKupPC.Focus();
                    return;
                }
                decimal minKolicina = -1;
                // Parsed with 3 decimal places. Zero is accepted and only negative values are
                // rejected.
                if (!BazenObjekata.TryParseDecimal(tbMinNarPC.Text, 3, out minKolicina) || minKolicina < 0)
                {
                    BazenObjekata.MessageBoxShow(this, Prijevodi.Resource.iznosNaruNijeDob, Prijevodi.Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    tbMinNarPC.SelectAll();
                    tbMinNarPC.Focus();
                    return;
                }
                decimal cijena = -1;
                decimal cijenaVirman = -1;
                decimal cijenaGotovina = -1;
                // Price boxes are checked in order and the chain stops at the first message, so
                // only one problem is reported per click.
                string poruka = BazenObjekata.ProvjeriCijenu(tbJedCijPC, out cijena);
                if (poruka.Length == 0)
                {
                    poruka = BazenObjekata.ProvjeriCijenu(tbCijVirPC, out cijenaVirman);
                }
                if (poruka.Length == 0)
                {
                    poruka = BazenObjekata.ProvjeriCijenu(tbCijGotPC, out cijenaGotovina);
                }
                if (poruka.Length > 0)
                {
                    BazenObjekata.MessageBoxShow(this, poruka, Prijevodi.Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Same exact-sum rule as ValidateCijenu: 50.00 must equal the transfer part plus
                // the cash part, for example 20.00 + 30.00.
                if (cijena != cijenaVirman + cijenaGotovina)
                {
                    BazenObjekata.MessageBoxShow(this, Prijevodi.Resource.cijenaNijeIspravna, Prijevodi.Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    tbJedCijPC.SelectAll();
                    tbJedCijPC.Focus();
                    return;
                }
                decimal rabatPosto = -1;
                decimal rabatIznos = -1;
                decimal rabatVirman = -1;
                decimal rabatGotovina = -1;
                poruka = BazenObjekata.ProvjeriRabat(tbRabPstPC, out rabatPosto);
                if (poruka.Length == 0)
                {
                    poruka = BazenObjekata.ProvjeriRabat(tbRabIznPC, out rabatIznos);
                }
                if (poruka.Length == 0)
                {
                    poruka = BazenObjekata.ProvjeriRabat(tbRabVirPC, out rabatVirman);
                }
                if (poruka.Length == 0)
                {
                    poruka = BazenObjekata.ProvjeriRabat(tbRabGotPC, out rabatGotovina);
                }
                if (poruka.Length > 0)
                {
                    BazenObjekata.MessageBoxShow(this, poruka, Prijevodi.Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // The discount amount must also equal its two parts exactly; for example 10.00 =
                // 4.00 + 6.00 passes, while 4.00 + 5.00 fails.
                if (rabatIznos != rabatVirman + rabatGotovina)
                {
                    BazenObjekata.MessageBoxShow(this, Prijevodi.Resource.rabatNijeDob, Prijevodi.Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    tbRabIznPC.SelectAll();
                    tbRabIznPC.Focus();
                    return;
                }
                // The percentage must lie in 0 to 100 inclusive.
                if (rabatPosto > 100 || rabatPosto < 0)
                {
                    BazenObjekata.MessageBoxShow(this, Prijevodi.Resource.rabatNijeDob, Prijevodi.Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    tbRabPstPC.SelectAll();
                    tbRabPstPC.Focus();
                    return;
                }
                DataRow red = cijenekupac.NewRow();
                red["id_kupac"] = idKupca;
                red["minimalna_kolicina"] = minKolicina;
                red["jed_cijena_kol"] = cijena;
                red["jed_cijena_kol_got"] = cijenaGotovina;
                red["jed_cijena_kol_vir"] = cijenaVirman;
                red["rabat_posto"] = rabatPosto;
                red["rabat_iznos"] = rabatIznos;
                red["rabat_iznos_got"] = rabatGotovina;
                red["rabat_iznos_vir"] = rabatVirman;
                // The display name is copied from the cached adresar table, so the grid shows it
                // without a reload.
                red["naziv_kupca"] = SQL.podaciDS.Tables["adresar"].Rows.Find(idKupca)["naziv_adr"];
                // Saving the same customer with the same minimum quantity replaces the old row,
                // and a different minimum quantity adds another tier. The old row is removed
                // before Add because adding a duplicate primary key throws ConstraintException.
                object[] kljuc = new object[] { idKupca, minKolicina };
                if (cijenekupac.Rows.Find(kljuc) != null)
                {
                    cijenekupac.Rows.Remove(cijenekupac.Rows.Find(kljuc));
                }
                cijenekupac.Rows.Add(red);
                // Finds the new row in the grid and selects it, which raises SelectionChanged and
                // refills the boxes from that row. The cast assumes min_kol_kup holds a decimal.
                for (int n = 0; n < dgvCijeneKup.RowCount; n++)
                {
                    if ((decimal)dgvCijeneKup.Rows[n].Cells["min_kol_kup"].Value == minKolicina && dgvCijeneKup.Rows[n].Cells["idkup"].Value.ToString() == idKupca)
                    {
                        dgvCijeneKup.Rows[n].Selected = true;
                        break;
                    }
                }
                dgvCijeneKup.izmjena = true;
                DataChanged();
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
        }

        /// <summary>
        /// Shows btnIzbDob only while a row is selected, then copies nine cells into the edit
        /// boxes. The customer's name, not its id, goes into tbNazKupPC; btnSprCijDob_Click
        /// resolves it back through SQL.IdAdresar.
        /// </summary>
        private void dgvCijeneKup_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (dgvCijeneKup.SelectedRows.Count == 0)
                {
                    btnIzbDob.Visible = false;
                }
                else
                {
                    btnIzbDob.Visible = true;
                    tbNazKupPC.Text = dgvCijeneKup.SelectedRows[0].Cells["naziv_kupca"].Value.ToString();
                    tbMinNarPC.Text = dgvCijeneKup.SelectedRows[0].Cells["min_kol_kup"].Value.ToString();
                    tbJedCijPC.Text = dgvCijeneKup.SelectedRows[0].Cells["jed_cijena_kolpc"].Value.ToString();
                    tbCijGotPC.Text = dgvCijeneKup.SelectedRows[0].Cells["jed_cijena_kol_gotpc"].Value.ToString();
                    tbCijVirPC.Text = dgvCijeneKup.SelectedRows[0].Cells["jed_cijena_kol_virpc"].Value.ToString();
                    tbRabPstPC.Text = dgvCijeneKup.SelectedRows[0].Cells["rabat_postopc"].Value.ToString();
                    tbRabIznPC.Text = dgvCijeneKup.SelectedRows[0].Cells["rabat_iznospc"].Value.ToString();
                    tbRabGotPC.Text = dgvCijeneKup.SelectedRows[0].Cells["rabat_iznos_gotpc"].Value.ToString();
                    tbRabVirPC.Text = dgvCijeneKup.SelectedRows[0].Cells["rabat_iznos_virpc"].Value.ToString();
                }
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
        }

        /// <summary>
        /// Shared handler for TextChanged on tbNazivProizvoda, tbGotovina, tbVirman, tbCijena and
        /// tbOpis, and for CheckedChanged on cbAktivan.
        /// </summary>
        private void IzmjenaChanged(object sender, EventArgs e)
        {
            DataChanged();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Configures dbObject with a main read command and two sub-read commands. Their order
        /// matches the order dbObject_AfterBind expects in pom: price ranges first, agreed prices
        /// second. The grid's SQLWriteObjects map seven cijenekupac columns to write fields.
        /// dgvGrupe receives tbDodGrp, btnDodGrp and btnIzbGrp directly, so this form has no group
        /// handlers of its own.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmProizvod));
            SerializableDgvObject serializableDgvObject1 = new SerializableDgvObject();
            SerializableDgvObject serializableDgvObject2 = new SerializableDgvObject();
            SerializableDgvObject serializableDgvObject3 = new SerializableDgvObject();
            SerializableDgvObject serializableDgvObject4 = new SerializableDgvObject();
            SerializableDgvObject serializableDgvObject5 = new SerializableDgvObject();
            SerializableDgvObject serializableDgvObject6 = new SerializableDgvObject();
            SerializableDgvObject serializableDgvObject7 = new SerializableDgvObject();
            tcProizvod = new TabControl();
            tpOP = new TabPage();
            gbInfo = new elvivexGroupBox();
            label3 = new Label();
            tbNazivProizvoda = new TextBox();
            label1 = new Label();
            tbOznaka = new TextBox();
            label2 = new Label();
            tbNaziv = new TextBox();
            gbJedinicnaCijena = new elvivexGroupBox();
            tbValuta = new elvivexAutoCompleteTextBox();
            tbGotovina = new elvivexTextBoxNumber();
            label7 = new Label();
            tbVirman = new elvivexTextBoxNumber();
            label4 = new Label();
            label6 = new Label();
            label5 = new Label();
            tbCijena = new elvivexTextBoxNumber();
            gbGroup = new elvivexGroupBox();
            tbDodGrp = new elvivexAutoCompleteTextBox();
            btnDodGrp = new Button();
            btnIzbGrp = new Button();
            dgvGrupe = new elvivexDataGridViewLinkedTable();
            cbAktivan = new elvivexCheckBox();
            btnSave = new elvivexButton();
            lastChange = new LastChange();
            tbOpis = new TextBox();
            label8 = new Label();
            tpPRC = new TabPage();
            prProizvod = new PriceRange();
            tpPCOD = new TabPage();
            gbCijena = new elvivexGroupBox();
            label20 = new Label();
            tbCijGotPC = new elvivexTextBoxNumber();
            label19 = new Label();
            tbJedCijPC = new elvivexTextBoxNumber();
            label18 = new Label();
            tbCijVirPC = new elvivexTextBoxNumber();
            gbDiscount = new elvivexGroupBox();
            tbRabVirPC = new elvivexTextBoxNumber();
            label11 = new Label();
            tbRabGotPC = new elvivexTextBoxNumber();
            label12 = new Label();
            tbRabIznPC = new elvivexTextBoxNumber();
            label15 = new Label();
            tbRabPstPC = new elvivexTextBoxNumber();
            label16 = new Label();
            tbNazKupPC = new elvivexAutoCompleteTextBox();
            btnIzbDob = new Button();
            dgvCijeneKup = new elvivexDataGridViewSerializable();
            naziv_kupca = new DataGridViewTextBoxColumn();
            idkup = new DataGridViewTextBoxColumn();
            min_kol_kup = new DataGridViewTextBoxColumn();
            jed_cijena_kolpc = new DataGridViewTextBoxColumn();
            jed_cijena_kol_virpc = new DataGridViewTextBoxColumn();
            jed_cijena_kol_gotpc = new DataGridViewTextBoxColumn();
            rabat_postopc = new DataGridViewTextBoxColumn();
            rabat_iznospc = new DataGridViewTextBoxColumn();
            rabat_iznos_gotpc = new DataGridViewTextBoxColumn();
            rabat_iznos_virpc = new DataGridViewTextBoxColumn();
            label21 = new Label();
            btnSprCijDob = new Button();
            btnNovCijDob = new Button();
            label17 = new Label();
            tbMinNarPC = new elvivexTextBoxNumber();
            msPrz = new MenuStrip();
            krajnjiProizvodToolStripMenuItem = new ToolStripMenuItem();
            spremiVrijednostiToolStripMenuItem = new ToolStripMenuItem();
            label40 = new Label();
            mainPanel.SuspendLayout();
            ((ISupportInitialize)dbObject).BeginInit();
            ((ISupportInitialize)error).BeginInit();
            tcProizvod.SuspendLayout();
            tpOP.SuspendLayout();
            ((ISupportInitialize)gbInfo).BeginInit();
            gbInfo.SuspendLayout();
            ((ISupportInitialize)gbJedinicnaCijena).BeginInit();
            gbJedinicnaCijena.SuspendLayout();
            ((ISupportInitialize)tbValuta).BeginInit();
            ((ISupportInitialize)gbGroup).BeginInit();
            gbGroup.SuspendLayout();
            ((ISupportInitialize)tbDodGrp).BeginInit();
            ((ISupportInitialize)dgvGrupe).BeginInit();
            ((ISupportInitialize)btnSave).BeginInit();
            tpPRC.SuspendLayout();
            tpPCOD.SuspendLayout();
            ((ISupportInitialize)gbCijena).BeginInit();
            gbCijena.SuspendLayout();
            ((ISupportInitialize)gbDiscount).BeginInit();
            gbDiscount.SuspendLayout();
            ((ISupportInitialize)tbNazKupPC).BeginInit();
            ((ISupportInitialize)dgvCijeneKup).BeginInit();
            msPrz.SuspendLayout();
            SuspendLayout();
            // 
            // mainPanel
            // 
            mainPanel.AccessibleDescription = null;
            mainPanel.AccessibleName = null;
            resources.ApplyResources(mainPanel, "mainPanel");
            mainPanel.BackgroundImage = null;
            mainPanel.Controls.Add(tcProizvod);
            error.SetError(mainPanel, resources.GetString("mainPanel.Error"));
            mainPanel.Font = null;
            error.SetIconAlignment(mainPanel, (ErrorIconAlignment)resources.GetObject("mainPanel.IconAlignment"));
            error.SetIconPadding(mainPanel, (int)resources.GetObject("mainPanel.IconPadding"));
            // 
            // dbObject
            // 
            dbObject.CacheMainTable = "info_proizvoda";
            dbObject.CacheSubTables = new string[] { "cijene_proizvoda", "dogovorene_cijene_proizvoda" };
            dbObject.MainTable = "proizvodi";
            resources.ApplyResources(dbObject, "dbObject");
            dbObject.ParentForm = this;
            dbObject.PrimaryKey = "id_proizvod";
            dbObject.ReadCommand = "public.dohvati_info_proizvoda(@id)";
            dbObject.RealTableName = "public.proizvodi";
            dbObject.SubPrimaryKey = "id_proizvod";
            dbObject.SubReadCommands = new string[] { "public.dohvati_cijene_proizvoda(@id)", "public.dohvati_dogovorene_cijene_proizvoda(@id)" };
            dbObject.SubTables = new string[] { "cijene_proizvoda", "dogovorene_cijene_proizvoda" };
            dbObject.WriteCommand = resources.GetString("dbObject.WriteCommand");
            // 
            // error
            // 
            resources.ApplyResources(error, "error");
            // 
            // tcProizvod
            // 
            tcProizvod.AccessibleDescription = null;
            tcProizvod.AccessibleName = null;
            resources.ApplyResources(tcProizvod, "tcProizvod");
            tcProizvod.BackgroundImage = null;
            tcProizvod.Controls.Add(tpOP);
            tcProizvod.Controls.Add(tpPRC);
            tcProizvod.Controls.Add(tpPCOD);
            error.SetError(tcProizvod, resources.GetString("tcProizvod.Error"));
            tcProizvod.Font = null;
            error.SetIconAlignment(tcProizvod, (ErrorIconAlignment)resources.GetObject("tcProizvod.IconAlignment"));
            error.SetIconPadding(tcProizvod, (int)resources.GetObject("tcProizvod.IconPadding"));
            tcProizvod.Name = "tcProizvod";
            tcProizvod.SelectedIndex = 0;
            // 
            // tpOP
            // 
            tpOP.AccessibleDescription = null;
            tpOP.AccessibleName = null;
            resources.ApplyResources(tpOP, "tpOP");
            tpOP.BackgroundImage = null;
            tpOP.Controls.Add(gbInfo);
            tpOP.Controls.Add(gbJedinicnaCijena);
            tpOP.Controls.Add(gbGroup);
            tpOP.Controls.Add(cbAktivan);
            tpOP.Controls.Add(btnSave);
            tpOP.Controls.Add(lastChange);
            tpOP.Controls.Add(tbOpis);
            tpOP.Controls.Add(label8);
            tpOP.Font = null;
            tpOP.Name = "tpOP";
            tpOP.UseVisualStyleBackColor = true;
            // 
            // gbInfo
            // 
            gbInfo.AccessibleDescription = null;
            gbInfo.AccessibleName = null;
            resources.ApplyResources(gbInfo, "gbInfo");
            gbInfo.BackgroundImage = null;
            gbInfo.BorderColor = SystemColors.WindowText;
            gbInfo.Controls.Add(label3);
            gbInfo.Controls.Add(tbNazivProizvoda);
            gbInfo.Controls.Add(label1);
            gbInfo.Controls.Add(tbOznaka);
            gbInfo.Controls.Add(label2);
            gbInfo.Controls.Add(tbNaziv);
            gbInfo.DefaultColor = SystemColors.Control;
            error.SetError(gbInfo, resources.GetString("gbInfo.Error"));
            gbInfo.Font = null;
            error.SetIconAlignment(gbInfo, (ErrorIconAlignment)resources.GetObject("gbInfo.IconAlignment"));
            error.SetIconPadding(gbInfo, (int)resources.GetObject("gbInfo.IconPadding"));
            gbInfo.MiddleActiveColor = SystemColors.ControlDark;
            gbInfo.MiddleInactiveColor = SystemColors.Control;
            gbInfo.Name = "gbInfo";
            gbInfo.TabStop = false;
            // 
            // label3
            // 
            label3.AccessibleDescription = null;
            label3.AccessibleName = null;
            resources.ApplyResources(label3, "label3");
            label3.BackColor = Color.Transparent;
            error.SetError(label3, resources.GetString("label3.Error"));
            label3.Font = null;
            error.SetIconAlignment(label3, (ErrorIconAlignment)resources.GetObject("label3.IconAlignment"));
            error.SetIconPadding(label3, (int)resources.GetObject("label3.IconPadding"));
            label3.Name = "label3";
            // 
            // tbNazivProizvoda
            // 
            tbNazivProizvoda.AccessibleDescription = null;
            tbNazivProizvoda.AccessibleName = null;
            resources.ApplyResources(tbNazivProizvoda, "tbNazivProizvoda");
            tbNazivProizvoda.BackgroundImage = null;
            error.SetError(tbNazivProizvoda, resources.GetString("tbNazivProizvoda.Error"));
            tbNazivProizvoda.Font = null;
            error.SetIconAlignment(tbNazivProizvoda, (ErrorIconAlignment)resources.GetObject("tbNazivProizvoda.IconAlignment"));
            error.SetIconPadding(tbNazivProizvoda, (int)resources.GetObject("tbNazivProizvoda.IconPadding"));
            tbNazivProizvoda.Name = "tbNazivProizvoda";
            dbExtender.SetDbType(tbNazivProizvoda, NpgsqlDbType.Varchar);
            dbExtender.SetReadObject(tbNazivProizvoda, "naziv_proizvoda");
            dbExtender.SetWriteObject(tbNazivProizvoda, "naziv");
            tbNazivProizvoda.TextChanged += new EventHandler(IzmjenaChanged);
            // 
            // label1
            // 
            label1.AccessibleDescription = null;
            label1.AccessibleName = null;
            resources.ApplyResources(label1, "label1");
            label1.BackColor = Color.Transparent;
            error.SetError(label1, resources.GetString("label1.Error"));
            label1.Font = null;
            error.SetIconAlignment(label1, (ErrorIconAlignment)resources.GetObject("label1.IconAlignment"));
            error.SetIconPadding(label1, (int)resources.GetObject("label1.IconPadding"));
            label1.Name = "label1";
            // 
            // tbOznaka
            // 
            tbOznaka.AccessibleDescription = null;
            tbOznaka.AccessibleName = null;
            resources.ApplyResources(tbOznaka, "tbOznaka");
            tbOznaka.BackgroundImage = null;
            error.SetError(tbOznaka, resources.GetString("tbOznaka.Error"));
            tbOznaka.Font = null;
            error.SetIconAlignment(tbOznaka, (ErrorIconAlignment)resources.GetObject("tbOznaka.IconAlignment"));
            error.SetIconPadding(tbOznaka, (int)resources.GetObject("tbOznaka.IconPadding"));
            tbOznaka.Name = "tbOznaka";
            tbOznaka.ReadOnly = true;
            tbOznaka.TabStop = false;
            // 
            // label2
            // 
            label2.AccessibleDescription = null;
            label2.AccessibleName = null;
            resources.ApplyResources(label2, "label2");
            label2.BackColor = Color.Transparent;
            error.SetError(label2, resources.GetString("label2.Error"));
            label2.Font = null;
            error.SetIconAlignment(label2, (ErrorIconAlignment)resources.GetObject("label2.IconAlignment"));
            error.SetIconPadding(label2, (int)resources.GetObject("label2.IconPadding"));
            label2.Name = "label2";
            // 
            // tbNaziv
            // 
            tbNaziv.AccessibleDescription = null;
            tbNaziv.AccessibleName = null;
            resources.ApplyResources(tbNaziv, "tbNaziv");
            tbNaziv.BackgroundImage = null;
            error.SetError(tbNaziv, resources.GetString("tbNaziv.Error"));
            tbNaziv.Font = null;
            error.SetIconAlignment(tbNaziv, (ErrorIconAlignment)resources.GetObject("tbNaziv.IconAlignment"));
            error.SetIconPadding(tbNaziv, (int)resources.GetObject("tbNaziv.IconPadding"));
            tbNaziv.Name = "tbNaziv";
            tbNaziv.ReadOnly = true;
            tbNaziv.TabStop = false;
            // 
            // gbJedinicnaCijena
            // 
            gbJedinicnaCijena.AccessibleDescription = null;
            gbJedinicnaCijena.AccessibleName = null;
            resources.ApplyResources(gbJedinicnaCijena, "gbJedinicnaCijena");
            gbJedinicnaCijena.BackgroundImage = null;
            gbJedinicnaCijena.BorderColor = SystemColors.WindowText;
            gbJedinicnaCijena.Controls.Add(tbValuta);
            gbJedinicnaCijena.Controls.Add(tbGotovina);
            gbJedinicnaCijena.Controls.Add(label7);
            gbJedinicnaCijena.Controls.Add(tbVirman);
            gbJedinicnaCijena.Controls.Add(label4);
            gbJedinicnaCijena.Controls.Add(label6);
            gbJedinicnaCijena.Controls.Add(label5);
            gbJedinicnaCijena.Controls.Add(tbCijena);
            gbJedinicnaCijena.DefaultColor = SystemColors.Control;
            error.SetError(gbJedinicnaCijena, resources.GetString("gbJedinicnaCijena.Error"));
            gbJedinicnaCijena.Font = null;
            error.SetIconAlignment(gbJedinicnaCijena, (ErrorIconAlignment)resources.GetObject("gbJedinicnaCijena.IconAlignment"));
            error.SetIconPadding(gbJedinicnaCijena, (int)resources.GetObject("gbJedinicnaCijena.IconPadding"));
            gbJedinicnaCijena.MiddleActiveColor = SystemColors.ControlDark;
            gbJedinicnaCijena.MiddleInactiveColor = SystemColors.Control;
            gbJedinicnaCijena.Name = "gbJedinicnaCijena";
            gbJedinicnaCijena.TabStop = false;
            // 
            // tbValuta
            // 
            tbValuta.AccessibleDescription = null;
            tbValuta.AccessibleName = null;
            resources.ApplyResources(tbValuta, "tbValuta");
            tbValuta.BackgroundImage = null;
            tbValuta.bazaId = null;
            tbValuta.bazaKolona = null;
            tbValuta.bazaOpis = null;
            tbValuta.bazaShema = null;
            tbValuta.bazaTipPodatka = "valuta";
            tbValuta.bazaUvjet = null;
            error.SetError(tbValuta, resources.GetString("tbValuta.Error"));
            tbValuta.Font = null;
            error.SetIconAlignment(tbValuta, (ErrorIconAlignment)resources.GetObject("tbValuta.IconAlignment"));
            error.SetIconPadding(tbValuta, (int)resources.GetObject("tbValuta.IconPadding"));
            tbValuta.Name = "tbValuta";
            tbValuta.SQLDbWriteType = NpgsqlDbType.Integer;
            tbValuta.SQLReadObject = "id_valuta";
            tbValuta.SQLWriteObject = "val";
            tbValuta.ValidateObject += new SerializeDatabaseObject.ObjectValidation(ValidateValutu);
            // 
            // tbGotovina
            // 
            tbGotovina.AccessibleDescription = null;
            tbGotovina.AccessibleName = null;
            resources.ApplyResources(tbGotovina, "tbGotovina");
            tbGotovina.BackgroundImage = null;
            tbGotovina.DecimalPlaces = 2;
            error.SetError(tbGotovina, resources.GetString("tbGotovina.Error"));
            tbGotovina.FocusedColor = Color.Yellow;
            tbGotovina.Font = null;
            error.SetIconAlignment(tbGotovina, (ErrorIconAlignment)resources.GetObject("tbGotovina.IconAlignment"));
            error.SetIconPadding(tbGotovina, (int)resources.GetObject("tbGotovina.IconPadding"));
            tbGotovina.Name = "tbGotovina";
            tbGotovina.NormalColor = SystemColors.Window;
            tbGotovina.NumberType = NumberType.Money;
            tbGotovina.TextChanged += new EventHandler(IzmjenaChanged);
            // 
            // label7
            // 
            label7.AccessibleDescription = null;
            label7.AccessibleName = null;
            resources.ApplyResources(label7, "label7");
            label7.BackColor = Color.Transparent;
            error.SetError(label7, resources.GetString("label7.Error"));
            label7.Font = null;
            error.SetIconAlignment(label7, (ErrorIconAlignment)resources.GetObject("label7.IconAlignment"));
            error.SetIconPadding(label7, (int)resources.GetObject("label7.IconPadding"));
            label7.Name = "label7";
            // 
            // tbVirman
            // 
            tbVirman.AccessibleDescription = null;
            tbVirman.AccessibleName = null;
            resources.ApplyResources(tbVirman, "tbVirman");
            tbVirman.BackgroundImage = null;
            tbVirman.DecimalPlaces = 2;
            error.SetError(tbVirman, resources.GetString("tbVirman.Error"));
            tbVirman.FocusedColor = Color.Yellow;
            tbVirman.Font = null;
            error.SetIconAlignment(tbVirman, (ErrorIconAlignment)resources.GetObject("tbVirman.IconAlignment"));
            error.SetIconPadding(tbVirman, (int)resources.GetObject("tbVirman.IconPadding"));
            tbVirman.Name = "tbVirman";
            tbVirman.NormalColor = SystemColors.Window;
            tbVirman.NumberType = NumberType.Money;
            tbVirman.SQLDbType = NpgsqlDbType.Numeric;
            tbVirman.SQLReadObject = "jed_cijena_vir";
            tbVirman.SQLWriteObject = "virman";
            tbVirman.TextChanged += new EventHandler(IzmjenaChanged);
            // 
            // label4
            // 
            label4.AccessibleDescription = null;
            label4.AccessibleName = null;
            resources.ApplyResources(label4, "label4");
            label4.BackColor = Color.Transparent;
            error.SetError(label4, resources.GetString("label4.Error"));
            label4.Font = null;
            error.SetIconAlignment(label4, (ErrorIconAlignment)resources.GetObject("label4.IconAlignment"));
            error.SetIconPadding(label4, (int)resources.GetObject("label4.IconPadding"));
            label4.Name = "label4";
            // 
            // label6
            // 
            label6.AccessibleDescription = null;
            label6.AccessibleName = null;
            resources.ApplyResources(label6, "label6");
            label6.BackColor = Color.Transparent;
            error.SetError(label6, resources.GetString("label6.Error"));
            label6.Font = null;
            error.SetIconAlignment(label6, (ErrorIconAlignment)resources.GetObject("label6.IconAlignment"));
            error.SetIconPadding(label6, (int)resources.GetObject("label6.IconPadding"));
            label6.Name = "label6";
            // 
            // label5
            // 
            label5.AccessibleDescription = null;
            label5.AccessibleName = null;
            resources.ApplyResources(label5, "label5");
            label5.BackColor = Color.Transparent;
            error.SetError(label5, resources.GetString("label5.Error"));
            label5.Font = null;
            error.SetIconAlignment(label5, (ErrorIconAlignment)resources.GetObject("label5.IconAlignment"));
            error.SetIconPadding(label5, (int)resources.GetObject("label5.IconPadding"));
            label5.Name = "label5";
            // 
            // tbCijena
            // 
            tbCijena.AccessibleDescription = null;
            tbCijena.AccessibleName = null;
            resources.ApplyResources(tbCijena, "tbCijena");
            tbCijena.BackgroundImage = null;
            tbCijena.DecimalPlaces = 2;
            error.SetError(tbCijena, resources.GetString("tbCijena.Error"));
            tbCijena.FocusedColor = Color.Yellow;
            tbCijena.Font = null;
            error.SetIconAlignment(tbCijena, (ErrorIconAlignment)resources.GetObject("tbCijena.IconAlignment"));
            error.SetIconPadding(tbCijena, (int)resources.GetObject("tbCijena.IconPadding"));
            tbCijena.Name = "tbCijena";
            tbCijena.NormalColor = SystemColors.Window;
            tbCijena.NumberType = NumberType.Money;
            tbCijena.SQLDbType = NpgsqlDbType.Numeric;
            tbCijena.SQLReadObject = "jed_cijena";
            tbCijena.SQLWriteObject = "cijena";
            tbCijena.ValidateObject += new SerializeDatabaseObject.ObjectValidation(ValidateCijenu);
            tbCijena.TextChanged += new EventHandler(IzmjenaChanged);
            // 
            // gbGroup
            // 
            gbGroup.AccessibleDescription = null;
            gbGroup.AccessibleName = null;
            resources.ApplyResources(gbGroup, "gbGroup");
            gbGroup.BackgroundImage = null;
            gbGroup.BorderColor = SystemColors.WindowText;
            gbGroup.Controls.Add(tbDodGrp);
            gbGroup.Controls.Add(btnDodGrp);
            gbGroup.Controls.Add(btnIzbGrp);
            gbGroup.Controls.Add(dgvGrupe);
            gbGroup.DefaultColor = SystemColors.Control;
            error.SetError(gbGroup, resources.GetString("gbGroup.Error"));
            gbGroup.Font = null;
            error.SetIconAlignment(gbGroup, (ErrorIconAlignment)resources.GetObject("gbGroup.IconAlignment"));
            error.SetIconPadding(gbGroup, (int)resources.GetObject("gbGroup.IconPadding"));
            gbGroup.MiddleActiveColor = SystemColors.ControlDark;
            gbGroup.MiddleInactiveColor = SystemColors.Control;
            gbGroup.Name = "gbGroup";
            gbGroup.TabStop = false;
            // 
            // tbDodGrp
            // 
            tbDodGrp.AccessibleDescription = null;
            tbDodGrp.AccessibleName = null;
            resources.ApplyResources(tbDodGrp, "tbDodGrp");
            tbDodGrp.BackgroundImage = null;
            tbDodGrp.bazaId = null;
            tbDodGrp.bazaKolona = null;
            tbDodGrp.bazaOpis = null;
            tbDodGrp.bazaShema = null;
            tbDodGrp.bazaTipPodatka = "grupa_proizvoda";
            tbDodGrp.bazaUvjet = null;
            error.SetError(tbDodGrp, resources.GetString("tbDodGrp.Error"));
            tbDodGrp.Font = null;
            error.SetIconAlignment(tbDodGrp, (ErrorIconAlignment)resources.GetObject("tbDodGrp.IconAlignment"));
            error.SetIconPadding(tbDodGrp, (int)resources.GetObject("tbDodGrp.IconPadding"));
            tbDodGrp.Name = "tbDodGrp";
            // 
            // btnDodGrp
            // 
            btnDodGrp.AccessibleDescription = null;
            btnDodGrp.AccessibleName = null;
            resources.ApplyResources(btnDodGrp, "btnDodGrp");
            btnDodGrp.BackColor = Color.Transparent;
            btnDodGrp.BackgroundImage = null;
            error.SetError(btnDodGrp, resources.GetString("btnDodGrp.Error"));
            btnDodGrp.Font = null;
            error.SetIconAlignment(btnDodGrp, (ErrorIconAlignment)resources.GetObject("btnDodGrp.IconAlignment"));
            error.SetIconPadding(btnDodGrp, (int)resources.GetObject("btnDodGrp.IconPadding"));
            btnDodGrp.Name = "btnDodGrp";
            btnDodGrp.UseVisualStyleBackColor = false;
            // 
            // btnIzbGrp
            // 
            btnIzbGrp.AccessibleDescription = null;
            btnIzbGrp.AccessibleName = null;
            resources.ApplyResources(btnIzbGrp, "btnIzbGrp");
            btnIzbGrp.BackColor = Color.Transparent;
            btnIzbGrp.BackgroundImage = null;
            error.SetError(btnIzbGrp, resources.GetString("btnIzbGrp.Error"));
            btnIzbGrp.Font = null;
            error.SetIconAlignment(btnIzbGrp, (ErrorIconAlignment)resources.GetObject("btnIzbGrp.IconAlignment"));
            error.SetIconPadding(btnIzbGrp, (int)resources.GetObject("btnIzbGrp.IconPadding"));
            btnIzbGrp.Name = "btnIzbGrp";
            btnIzbGrp.UseVisualStyleBackColor = false;
            // 
            // dgvGrupe
            // 
            dgvGrupe.AccessibleDescription = null;
            dgvGrupe.AccessibleName = null;
            dgvGrupe.AddToGroup = btnDodGrp;
            resources.ApplyResources(dgvGrupe, "dgvGrupe");
            dgvGrupe.BackgroundImage = null;
            error.SetError(dgvGrupe, resources.GetString("dgvGrupe.Error"));
            dgvGrupe.Font = null;
            dgvGrupe.GroupTextBox = tbDodGrp;
            error.SetIconAlignment(dgvGrupe, (ErrorIconAlignment)resources.GetObject("dgvGrupe.IconAlignment"));
            error.SetIconPadding(dgvGrupe, (int)resources.GetObject("dgvGrupe.IconPadding"));
            dgvGrupe.Name = "dgvGrupe";
            dgvGrupe.RemoveFromGroup = btnIzbGrp;
            dgvGrupe.SQLReadObject = "id_proizvod";
            dgvGrupe.SQLWriteObjectChanged = "nove_grupe";
            dgvGrupe.SQLWriteObjectData = "grupe";
            dgvGrupe.SQLWriteObjectLength = "broj_grupa";
            dgvGrupe.TablicaOsnovna = "proizvodi";
            dgvGrupe.TablicaOsnovnaKolonaID = "proizvod_id";
            dgvGrupe.TablicaPripadnosti = "pripadnost_proizvoda";
            dgvGrupe.TablicaVezna = "grupe_proizvoda";
            dgvGrupe.TablicaVeznaKolonaID = "grupa_proizvoda_id";
            dgvGrupe.TablicaVeznaKolonaNaziv = "naziv_grupe_proizvoda";
            // 
            // cbAktivan
            // 
            cbAktivan.AccessibleDescription = null;
            cbAktivan.AccessibleName = null;
            resources.ApplyResources(cbAktivan, "cbAktivan");
            cbAktivan.BackgroundImage = null;
            cbAktivan.Checked = true;
            cbAktivan.CheckedTS = true;
            cbAktivan.CheckState = CheckState.Checked;
            error.SetError(cbAktivan, resources.GetString("cbAktivan.Error"));
            cbAktivan.Font = null;
            error.SetIconAlignment(cbAktivan, (ErrorIconAlignment)resources.GetObject("cbAktivan.IconAlignment"));
            error.SetIconPadding(cbAktivan, (int)resources.GetObject("cbAktivan.IconPadding"));
            cbAktivan.Name = "cbAktivan";
            cbAktivan.SQLDbType = NpgsqlDbType.Boolean;
            cbAktivan.SQLReadObject = "aktivan_row";
            cbAktivan.SQLWriteObject = "aktivan";
            cbAktivan.UseVisualStyleBackColor = true;
            cbAktivan.CheckedChanged += new EventHandler(IzmjenaChanged);
            // 
            // btnSave
            // 
            btnSave.AccessibleDescription = null;
            btnSave.AccessibleName = null;
            resources.ApplyResources(btnSave, "btnSave");
            btnSave.BackColor = Color.LightGray;
            btnSave.BackgroundImage = null;
            error.SetError(btnSave, resources.GetString("btnSave.Error"));
            btnSave.Font = null;
            error.SetIconAlignment(btnSave, (ErrorIconAlignment)resources.GetObject("btnSave.IconAlignment"));
            error.SetIconPadding(btnSave, (int)resources.GetObject("btnSave.IconPadding"));
            btnSave.Name = "btnSave";
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // lastChange
            // 
            lastChange.AccessibleDescription = null;
            lastChange.AccessibleName = null;
            resources.ApplyResources(lastChange, "lastChange");
            lastChange.BackgroundImage = null;
            error.SetError(lastChange, resources.GetString("lastChange.Error"));
            lastChange.Font = null;
            error.SetIconAlignment(lastChange, (ErrorIconAlignment)resources.GetObject("lastChange.IconAlignment"));
            error.SetIconPadding(lastChange, (int)resources.GetObject("lastChange.IconPadding"));
            lastChange.Name = "lastChange";
            lastChange.TabStop = false;
            // 
            // tbOpis
            // 
            tbOpis.AcceptsReturn = true;
            tbOpis.AccessibleDescription = null;
            tbOpis.AccessibleName = null;
            resources.ApplyResources(tbOpis, "tbOpis");
            tbOpis.BackgroundImage = null;
            error.SetError(tbOpis, resources.GetString("tbOpis.Error"));
            tbOpis.Font = null;
            error.SetIconAlignment(tbOpis, (ErrorIconAlignment)resources.GetObject("tbOpis.IconAlignment"));
            error.SetIconPadding(tbOpis, (int)resources.GetObject("tbOpis.IconPadding"));
            tbOpis.Name = "tbOpis";
            dbExtender.SetDbType(tbOpis, NpgsqlDbType.Varchar);
            dbExtender.SetReadObject(tbOpis, "opis_proizvoda");
            dbExtender.SetWriteObject(tbOpis, "opis");
            tbOpis.TextChanged += new EventHandler(IzmjenaChanged);
            // 
            // label8
            // 
            label8.AccessibleDescription = null;
            label8.AccessibleName = null;
            resources.ApplyResources(label8, "label8");
            error.SetError(label8, resources.GetString("label8.Error"));
            label8.Font = null;
            error.SetIconAlignment(label8, (ErrorIconAlignment)resources.GetObject("label8.IconAlignment"));
            error.SetIconPadding(label8, (int)resources.GetObject("label8.IconPadding"));
            label8.Name = "label8";
            // 
            // tpPRC
            // 
            tpPRC.AccessibleDescription = null;
            tpPRC.AccessibleName = null;
            resources.ApplyResources(tpPRC, "tpPRC");
            tpPRC.BackgroundImage = null;
            tpPRC.Controls.Add(prProizvod);
            tpPRC.Font = null;
            tpPRC.Name = "tpPRC";
            tpPRC.UseVisualStyleBackColor = true;
            // 
            // prProizvod
            // 
            prProizvod.AccessibleDescription = null;
            prProizvod.AccessibleName = null;
            resources.ApplyResources(prProizvod, "prProizvod");
            prProizvod.BackgroundImage = null;
            error.SetError(prProizvod, resources.GetString("prProizvod.Error"));
            prProizvod.Font = null;
            error.SetIconAlignment(prProizvod, (ErrorIconAlignment)resources.GetObject("prProizvod.IconAlignment"));
            error.SetIconPadding(prProizvod, (int)resources.GetObject("prProizvod.IconPadding"));
            prProizvod.Name = "prProizvod";
            // 
            // tpPCOD
            // 
            tpPCOD.AccessibleDescription = null;
            tpPCOD.AccessibleName = null;
            resources.ApplyResources(tpPCOD, "tpPCOD");
            tpPCOD.BackgroundImage = null;
            tpPCOD.Controls.Add(gbCijena);
            tpPCOD.Controls.Add(gbDiscount);
            tpPCOD.Controls.Add(tbNazKupPC);
            tpPCOD.Controls.Add(btnIzbDob);
            tpPCOD.Controls.Add(dgvCijeneKup);
            tpPCOD.Controls.Add(label21);
            tpPCOD.Controls.Add(btnSprCijDob);
            tpPCOD.Controls.Add(btnNovCijDob);
            tpPCOD.Controls.Add(label17);
            tpPCOD.Controls.Add(tbMinNarPC);
            tpPCOD.Font = null;
            tpPCOD.Name = "tpPCOD";
            tpPCOD.UseVisualStyleBackColor = true;
            // 
            // gbCijena
            // 
            gbCijena.AccessibleDescription = null;
            gbCijena.AccessibleName = null;
            resources.ApplyResources(gbCijena, "gbCijena");
            gbCijena.BackgroundImage = null;
            gbCijena.BorderColor = SystemColors.WindowText;
            gbCijena.Controls.Add(label20);
            gbCijena.Controls.Add(tbCijGotPC);
            gbCijena.Controls.Add(label19);
            gbCijena.Controls.Add(tbJedCijPC);
            gbCijena.Controls.Add(label18);
            gbCijena.Controls.Add(tbCijVirPC);
            gbCijena.DefaultColor = SystemColors.Control;
            error.SetError(gbCijena, resources.GetString("gbCijena.Error"));
            gbCijena.Font = null;
            error.SetIconAlignment(gbCijena, (ErrorIconAlignment)resources.GetObject("gbCijena.IconAlignment"));
            error.SetIconPadding(gbCijena, (int)resources.GetObject("gbCijena.IconPadding"));
            gbCijena.MiddleActiveColor = SystemColors.ControlDark;
            gbCijena.MiddleInactiveColor = SystemColors.Control;
            gbCijena.Name = "gbCijena";
            gbCijena.TabStop = false;
            // 
            // label20
            // 
            label20.AccessibleDescription = null;
            label20.AccessibleName = null;
            resources.ApplyResources(label20, "label20");
            label20.BackColor = Color.Transparent;
            error.SetError(label20, resources.GetString("label20.Error"));
            label20.Font = null;
            error.SetIconAlignment(label20, (ErrorIconAlignment)resources.GetObject("label20.IconAlignment"));
            error.SetIconPadding(label20, (int)resources.GetObject("label20.IconPadding"));
            label20.Name = "label20";
            // 
            // tbCijGotPC
            // 
            tbCijGotPC.AccessibleDescription = null;
            tbCijGotPC.AccessibleName = null;
            resources.ApplyResources(tbCijGotPC, "tbCijGotPC");
            tbCijGotPC.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            tbCijGotPC.AutoCompleteSource = AutoCompleteSource.CustomSource;
            tbCijGotPC.BackgroundImage = null;
            tbCijGotPC.DecimalPlaces = 2;
            error.SetError(tbCijGotPC, resources.GetString("tbCijGotPC.Error"));
            tbCijGotPC.FocusedColor = Color.Yellow;
            tbCijGotPC.Font = null;
            error.SetIconAlignment(tbCijGotPC, (ErrorIconAlignment)resources.GetObject("tbCijGotPC.IconAlignment"));
            error.SetIconPadding(tbCijGotPC, (int)resources.GetObject("tbCijGotPC.IconPadding"));
            tbCijGotPC.Name = "tbCijGotPC";
            tbCijGotPC.NormalColor = SystemColors.Window;
            tbCijGotPC.NumberType = NumberType.Money;
            // 
            // label19
            // 
            label19.AccessibleDescription = null;
            label19.AccessibleName = null;
            resources.ApplyResources(label19, "label19");
            label19.BackColor = Color.Transparent;
            error.SetError(label19, resources.GetString("label19.Error"));
            label19.Font = null;
            error.SetIconAlignment(label19, (ErrorIconAlignment)resources.GetObject("label19.IconAlignment"));
            error.SetIconPadding(label19, (int)resources.GetObject("label19.IconPadding"));
            label19.Name = "label19";
            // 
            // tbJedCijPC
            // 
            tbJedCijPC.AccessibleDescription = null;
            tbJedCijPC.AccessibleName = null;
            resources.ApplyResources(tbJedCijPC, "tbJedCijPC");
            tbJedCijPC.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            tbJedCijPC.AutoCompleteSource = AutoCompleteSource.CustomSource;
            tbJedCijPC.BackgroundImage = null;
            tbJedCijPC.DecimalPlaces = 2;
            error.SetError(tbJedCijPC, resources.GetString("tbJedCijPC.Error"));
            tbJedCijPC.FocusedColor = Color.Yellow;
            tbJedCijPC.Font = null;
            error.SetIconAlignment(tbJedCijPC, (ErrorIconAlignment)resources.GetObject("tbJedCijPC.IconAlignment"));
            error.SetIconPadding(tbJedCijPC, (int)resources.GetObject("tbJedCijPC.IconPadding"));
            tbJedCijPC.Name = "tbJedCijPC";
            tbJedCijPC.NormalColor = SystemColors.Window;
            tbJedCijPC.NumberType = NumberType.Money;
            // 
            // label18
            // 
            label18.AccessibleDescription = null;
            label18.AccessibleName = null;
            resources.ApplyResources(label18, "label18");
            label18.BackColor = Color.Transparent;
            error.SetError(label18, resources.GetString("label18.Error"));
            label18.Font = null;
            error.SetIconAlignment(label18, (ErrorIconAlignment)resources.GetObject("label18.IconAlignment"));
            error.SetIconPadding(label18, (int)resources.GetObject("label18.IconPadding"));
            label18.Name = "label18";
            // 
            // tbCijVirPC
            // 
            tbCijVirPC.AccessibleDescription = null;
            tbCijVirPC.AccessibleName = null;
            resources.ApplyResources(tbCijVirPC, "tbCijVirPC");
            tbCijVirPC.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            tbCijVirPC.AutoCompleteSource = AutoCompleteSource.CustomSource;
            tbCijVirPC.BackgroundImage = null;
            tbCijVirPC.DecimalPlaces = 2;
            error.SetError(tbCijVirPC, resources.GetString("tbCijVirPC.Error"));
            tbCijVirPC.FocusedColor = Color.Yellow;
            tbCijVirPC.Font = null;
            error.SetIconAlignment(tbCijVirPC, (ErrorIconAlignment)resources.GetObject("tbCijVirPC.IconAlignment"));
            error.SetIconPadding(tbCijVirPC, (int)resources.GetObject("tbCijVirPC.IconPadding"));
            tbCijVirPC.Name = "tbCijVirPC";
            tbCijVirPC.NormalColor = SystemColors.Window;
            tbCijVirPC.NumberType = NumberType.Money;
            // 
            // gbDiscount
            // 
            gbDiscount.AccessibleDescription = null;
            gbDiscount.AccessibleName = null;
            resources.ApplyResources(gbDiscount, "gbDiscount");
            gbDiscount.BackgroundImage = null;
            gbDiscount.BorderColor = SystemColors.WindowText;
            gbDiscount.Controls.Add(tbRabVirPC);
            gbDiscount.Controls.Add(label11);
            gbDiscount.Controls.Add(tbRabGotPC);
            gbDiscount.Controls.Add(label12);
            gbDiscount.Controls.Add(tbRabIznPC);
            gbDiscount.Controls.Add(label15);
            gbDiscount.Controls.Add(tbRabPstPC);
            gbDiscount.Controls.Add(label16);
            gbDiscount.DefaultColor = SystemColors.Control;
            error.SetError(gbDiscount, resources.GetString("gbDiscount.Error"));
            gbDiscount.Font = null;
            error.SetIconAlignment(gbDiscount, (ErrorIconAlignment)resources.GetObject("gbDiscount.IconAlignment"));
            error.SetIconPadding(gbDiscount, (int)resources.GetObject("gbDiscount.IconPadding"));
            gbDiscount.MiddleActiveColor = SystemColors.ControlDark;
            gbDiscount.MiddleInactiveColor = SystemColors.Control;
            gbDiscount.Name = "gbDiscount";
            gbDiscount.TabStop = false;
            // 
            // tbRabVirPC
            // 
            tbRabVirPC.AccessibleDescription = null;
            tbRabVirPC.AccessibleName = null;
            resources.ApplyResources(tbRabVirPC, "tbRabVirPC");
            tbRabVirPC.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            tbRabVirPC.AutoCompleteSource = AutoCompleteSource.CustomSource;
            tbRabVirPC.BackgroundImage = null;
            tbRabVirPC.DecimalPlaces = 2;
            error.SetError(tbRabVirPC, resources.GetString("tbRabVirPC.Error"));
            tbRabVirPC.FocusedColor = Color.Yellow;
            tbRabVirPC.Font = null;
            error.SetIconAlignment(tbRabVirPC, (ErrorIconAlignment)resources.GetObject("tbRabVirPC.IconAlignment"));
            error.SetIconPadding(tbRabVirPC, (int)resources.GetObject("tbRabVirPC.IconPadding"));
            tbRabVirPC.Name = "tbRabVirPC";
            tbRabVirPC.NormalColor = SystemColors.Window;
            tbRabVirPC.NumberType = NumberType.Money;
            // 
            // label11
            // 
            label11.AccessibleDescription = null;
            label11.AccessibleName = null;
            resources.ApplyResources(label11, "label11");
            label11.BackColor = Color.Transparent;
            error.SetError(label11, resources.GetString("label11.Error"));
            label11.Font = null;
            error.SetIconAlignment(label11, (ErrorIconAlignment)resources.GetObject("label11.IconAlignment"));
            error.SetIconPadding(label11, (int)resources.GetObject("label11.IconPadding"));
            label11.Name = "label11";
            // 
            // tbRabGotPC
            // 
            tbRabGotPC.AccessibleDescription = null;
            tbRabGotPC.AccessibleName = null;
            resources.ApplyResources(tbRabGotPC, "tbRabGotPC");
            tbRabGotPC.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            tbRabGotPC.AutoCompleteSource = AutoCompleteSource.CustomSource;
            tbRabGotPC.BackgroundImage = null;
            tbRabGotPC.DecimalPlaces = 2;
            error.SetError(tbRabGotPC, resources.GetString("tbRabGotPC.Error"));
            tbRabGotPC.FocusedColor = Color.Yellow;
            tbRabGotPC.Font = null;
            error.SetIconAlignment(tbRabGotPC, (ErrorIconAlignment)resources.GetObject("tbRabGotPC.IconAlignment"));
            error.SetIconPadding(tbRabGotPC, (int)resources.GetObject("tbRabGotPC.IconPadding"));
            tbRabGotPC.Name = "tbRabGotPC";
            tbRabGotPC.NormalColor = SystemColors.Window;
            tbRabGotPC.NumberType = NumberType.Money;
            // 
            // label12
            // 
            label12.AccessibleDescription = null;
            label12.AccessibleName = null;
            resources.ApplyResources(label12, "label12");
            label12.BackColor = Color.Transparent;
            error.SetError(label12, resources.GetString("label12.Error"));
            label12.Font = null;
            error.SetIconAlignment(label12, (ErrorIconAlignment)resources.GetObject("label12.IconAlignment"));
            error.SetIconPadding(label12, (int)resources.GetObject("label12.IconPadding"));
            label12.Name = "label12";
            // 
            // tbRabIznPC
            // 
            tbRabIznPC.AccessibleDescription = null;
            tbRabIznPC.AccessibleName = null;
            resources.ApplyResources(tbRabIznPC, "tbRabIznPC");
            tbRabIznPC.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            tbRabIznPC.AutoCompleteSource = AutoCompleteSource.CustomSource;
            tbRabIznPC.BackgroundImage = null;
            tbRabIznPC.DecimalPlaces = 2;
            error.SetError(tbRabIznPC, resources.GetString("tbRabIznPC.Error"));
            tbRabIznPC.FocusedColor = Color.Yellow;
            tbRabIznPC.Font = null;
            error.SetIconAlignment(tbRabIznPC, (ErrorIconAlignment)resources.GetObject("tbRabIznPC.IconAlignment"));
            error.SetIconPadding(tbRabIznPC, (int)resources.GetObject("tbRabIznPC.IconPadding"));
            tbRabIznPC.Name = "tbRabIznPC";
            tbRabIznPC.NormalColor = SystemColors.Window;
            tbRabIznPC.NumberType = NumberType.Money;
            // 
            // label15
            // 
            label15.AccessibleDescription = null;
            label15.AccessibleName = null;
            resources.ApplyResources(label15, "label15");
            label15.BackColor = Color.Transparent;
            error.SetError(label15, resources.GetString("label15.Error"));
            label15.Font = null;
            error.SetIconAlignment(label15, (ErrorIconAlignment)resources.GetObject("label15.IconAlignment"));
            error.SetIconPadding(label15, (int)resources.GetObject("label15.IconPadding"));
            label15.Name = "label15";
            // 
            // tbRabPstPC
            // 
            tbRabPstPC.AccessibleDescription = null;
            tbRabPstPC.AccessibleName = null;
            resources.ApplyResources(tbRabPstPC, "tbRabPstPC");
            tbRabPstPC.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            tbRabPstPC.AutoCompleteSource = AutoCompleteSource.CustomSource;
            tbRabPstPC.BackgroundImage = null;
            tbRabPstPC.DecimalPlaces = 3;
            error.SetError(tbRabPstPC, resources.GetString("tbRabPstPC.Error"));
            tbRabPstPC.FocusedColor = Color.Yellow;
            tbRabPstPC.Font = null;
            error.SetIconAlignment(tbRabPstPC, (ErrorIconAlignment)resources.GetObject("tbRabPstPC.IconAlignment"));
            error.SetIconPadding(tbRabPstPC, (int)resources.GetObject("tbRabPstPC.IconPadding"));
            tbRabPstPC.Name = "tbRabPstPC";
            tbRabPstPC.NormalColor = SystemColors.Window;
            tbRabPstPC.NumberType = NumberType.Percent;
            // 
            // label16
            // 
            label16.AccessibleDescription = null;
            label16.AccessibleName = null;
            resources.ApplyResources(label16, "label16");
            label16.BackColor = Color.Transparent;
            error.SetError(label16, resources.GetString("label16.Error"));
            label16.Font = null;
            error.SetIconAlignment(label16, (ErrorIconAlignment)resources.GetObject("label16.IconAlignment"));
            error.SetIconPadding(label16, (int)resources.GetObject("label16.IconPadding"));
            label16.Name = "label16";
            // 
            // tbNazKupPC
            // 
            tbNazKupPC.AccessibleDescription = null;
            tbNazKupPC.AccessibleName = null;
            resources.ApplyResources(tbNazKupPC, "tbNazKupPC");
            tbNazKupPC.BackgroundImage = null;
            tbNazKupPC.bazaId = null;
            tbNazKupPC.bazaKolona = null;
            tbNazKupPC.bazaOpis = null;
            tbNazKupPC.bazaShema = null;
            tbNazKupPC.bazaTipPodatka = "kupac";
            tbNazKupPC.bazaUvjet = null;
            error.SetError(tbNazKupPC, resources.GetString("tbNazKupPC.Error"));
            tbNazKupPC.Font = null;
            error.SetIconAlignment(tbNazKupPC, (ErrorIconAlignment)resources.GetObject("tbNazKupPC.IconAlignment"));
            error.SetIconPadding(tbNazKupPC, (int)resources.GetObject("tbNazKupPC.IconPadding"));
            tbNazKupPC.Name = "tbNazKupPC";
            // 
            // btnIzbDob
            // 
            btnIzbDob.AccessibleDescription = null;
            btnIzbDob.AccessibleName = null;
            resources.ApplyResources(btnIzbDob, "btnIzbDob");
            btnIzbDob.BackgroundImage = null;
            error.SetError(btnIzbDob, resources.GetString("btnIzbDob.Error"));
            btnIzbDob.Font = null;
            error.SetIconAlignment(btnIzbDob, (ErrorIconAlignment)resources.GetObject("btnIzbDob.IconAlignment"));
            error.SetIconPadding(btnIzbDob, (int)resources.GetObject("btnIzbDob.IconPadding"));
            btnIzbDob.Name = "btnIzbDob";
            btnIzbDob.UseVisualStyleBackColor = true;
            btnIzbDob.Click += new EventHandler(btnIzbDob_Click);
            // 
            // dgvCijeneKup
            // 
            dgvCijeneKup.AccessibleDescription = null;
            dgvCijeneKup.AccessibleName = null;
            dgvCijeneKup.AllowUserToAddRows = false;
            dgvCijeneKup.AllowUserToDeleteRows = false;
            dgvCijeneKup.AllowUserToOrderColumns = true;
            dgvCijeneKup.AllowUserToResizeRows = false;
            resources.ApplyResources(dgvCijeneKup, "dgvCijeneKup");
            dgvCijeneKup.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvCijeneKup.BackgroundImage = null;
            dgvCijeneKup.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvCijeneKup.Columns.AddRange(new DataGridViewColumn[] { naziv_kupca, idkup, min_kol_kup, jed_cijena_kolpc, jed_cijena_kol_virpc, jed_cijena_kol_gotpc, rabat_postopc, rabat_iznospc, rabat_iznos_gotpc, rabat_iznos_virpc });
            error.SetError(dgvCijeneKup, resources.GetString("dgvCijeneKup.Error"));
            dgvCijeneKup.Font = null;
            error.SetIconAlignment(dgvCijeneKup, (ErrorIconAlignment)resources.GetObject("dgvCijeneKup.IconAlignment"));
            error.SetIconPadding(dgvCijeneKup, (int)resources.GetObject("dgvCijeneKup.IconPadding"));
            dgvCijeneKup.MultiSelect = false;
            dgvCijeneKup.Name = "dgvCijeneKup";
            dgvCijeneKup.ReadOnly = true;
            dgvCijeneKup.RowHeadersVisible = false;
            dgvCijeneKup.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvCijeneKup.SQLReadObject = null;
            dgvCijeneKup.SQLWriteObjectChanged = "nove_dog_cijene";
            dgvCijeneKup.SQLWriteObjectLength = "broj_dog_cijena";
            serializableDgvObject1.Column = "id_kupac";
            serializableDgvObject1.Field = "kupci";
            serializableDgvObject1.Type = NpgsqlDbType.Xml;
            serializableDgvObject2.Column = "minimalna_kolicina";
            serializableDgvObject2.Field = "min_dog_cijene";
            serializableDgvObject2.Type = NpgsqlDbType.Name;
            serializableDgvObject3.Column = "jed_cijena_kol_got";
            serializableDgvObject3.Field = "dog_cijena_got";
            serializableDgvObject3.Type = NpgsqlDbType.Name;
            serializableDgvObject4.Column = "jed_cijena_kol_vir";
            serializableDgvObject4.Field = "dog_cijena_vir";
            serializableDgvObject4.Type = NpgsqlDbType.Name;
            serializableDgvObject5.Column = "rabat_posto";
            serializableDgvObject5.Field = "dog_popust_posto";
            serializableDgvObject5.Type = NpgsqlDbType.Name;
            serializableDgvObject6.Column = "rabat_iznos_got";
            serializableDgvObject6.Field = "dog_popust_got";
            serializableDgvObject6.Type = NpgsqlDbType.Name;
            serializableDgvObject7.Column = "rabat_iznos_vir";
            serializableDgvObject7.Field = "dog_popust_vir";
            serializableDgvObject7.Type = NpgsqlDbType.Name;
            dgvCijeneKup.SQLWriteObjects = new SerializableDgvObject[] { serializableDgvObject1, serializableDgvObject2, serializableDgvObject3, serializableDgvObject4, serializableDgvObject5, serializableDgvObject6, serializableDgvObject7 };
            dgvCijeneKup.SelectionChanged += new EventHandler(dgvCijeneKup_SelectionChanged);
            // 
            // naziv_kupca
            // 
            naziv_kupca.DataPropertyName = "naziv_kupca";
            naziv_kupca.FillWeight = 160.9195f;
            resources.ApplyResources(naziv_kupca, "naziv_kupca");
            naziv_kupca.Name = "naziv_kupca";
            naziv_kupca.ReadOnly = true;
            // 
            // idkup
            // 
            idkup.DataPropertyName = "id_kupac";
            resources.ApplyResources(idkup, "idkup");
            idkup.Name = "idkup";
            idkup.ReadOnly = true;
            // 
            // min_kol_kup
            // 
            min_kol_kup.DataPropertyName = "minimalna_kolicina";
            min_kol_kup.FillWeight = 108.5618f;
            resources.ApplyResources(min_kol_kup, "min_kol_kup");
            min_kol_kup.MaxInputLength = 80;
            min_kol_kup.Name = "min_kol_kup";
            min_kol_kup.ReadOnly = true;
            // 
            // jed_cijena_kolpc
            // 
            jed_cijena_kolpc.DataPropertyName = "jed_cijena_kol";
            jed_cijena_kolpc.FillWeight = 105.3261f;
            resources.ApplyResources(jed_cijena_kolpc, "jed_cijena_kolpc");
            jed_cijena_kolpc.Name = "jed_cijena_kolpc";
            jed_cijena_kolpc.ReadOnly = true;
            // 
            // jed_cijena_kol_virpc
            // 
            jed_cijena_kol_virpc.DataPropertyName = "jed_cijena_kol_vir";
            jed_cijena_kol_virpc.FillWeight = 58.53923f;
            resources.ApplyResources(jed_cijena_kol_virpc, "jed_cijena_kol_virpc");
            jed_cijena_kol_virpc.Name = "jed_cijena_kol_virpc";
            jed_cijena_kol_virpc.ReadOnly = true;
            // 
            // jed_cijena_kol_gotpc
            // 
            jed_cijena_kol_gotpc.DataPropertyName = "jed_cijena_kol_got";
            jed_cijena_kol_gotpc.FillWeight = 63.66121f;
            resources.ApplyResources(jed_cijena_kol_gotpc, "jed_cijena_kol_gotpc");
            jed_cijena_kol_gotpc.Name = "jed_cijena_kol_gotpc";
            jed_cijena_kol_gotpc.ReadOnly = true;
            // 
            // rabat_postopc
            // 
            rabat_postopc.DataPropertyName = "rabat_posto";
            rabat_postopc.FillWeight = 91.12218f;
            resources.ApplyResources(rabat_postopc, "rabat_postopc");
            rabat_postopc.Name = "rabat_postopc";
            rabat_postopc.ReadOnly = true;
            // 
            // rabat_iznospc
            // 
            rabat_iznospc.DataPropertyName = "rabat_iznos";
            rabat_iznospc.FillWeight = 111.87f;
            resources.ApplyResources(rabat_iznospc, "rabat_iznospc");
            rabat_iznospc.Name = "rabat_iznospc";
            rabat_iznospc.ReadOnly = true;
            // 
            // rabat_iznos_gotpc
            // 
            rabat_iznos_gotpc.DataPropertyName = "rabat_iznos_got";
            resources.ApplyResources(rabat_iznos_gotpc, "rabat_iznos_gotpc");
            rabat_iznos_gotpc.Name = "rabat_iznos_gotpc";
            rabat_iznos_gotpc.ReadOnly = true;
            // 
            // rabat_iznos_virpc
            // 
            rabat_iznos_virpc.DataPropertyName = "rabat_iznos_vir";
            resources.ApplyResources(rabat_iznos_virpc, "rabat_iznos_virpc");
            rabat_iznos_virpc.Name = "rabat_iznos_virpc";
            rabat_iznos_virpc.ReadOnly = true;
            // 
            // label21
            // 
            label21.AccessibleDescription = null;
            label21.AccessibleName = null;
            resources.ApplyResources(label21, "label21");
            error.SetError(label21, resources.GetString("label21.Error"));
            label21.Font = null;
            error.SetIconAlignment(label21, (ErrorIconAlignment)resources.GetObject("label21.IconAlignment"));
            error.SetIconPadding(label21, (int)resources.GetObject("label21.IconPadding"));
            label21.Name = "label21";
            // 
            // btnSprCijDob
            // 
            btnSprCijDob.AccessibleDescription = null;
            btnSprCijDob.AccessibleName = null;
            resources.ApplyResources(btnSprCijDob, "btnSprCijDob");
            btnSprCijDob.BackgroundImage = null;
            error.SetError(btnSprCijDob, resources.GetString("btnSprCijDob.Error"));
            btnSprCijDob.Font = null;
            error.SetIconAlignment(btnSprCijDob, (ErrorIconAlignment)resources.GetObject("btnSprCijDob.IconAlignment"));
            error.SetIconPadding(btnSprCijDob, (int)resources.GetObject("btnSprCijDob.IconPadding"));
            btnSprCijDob.Name = "btnSprCijDob";
            btnSprCijDob.UseVisualStyleBackColor = true;
            btnSprCijDob.Click += new EventHandler(btnSprCijDob_Click);
            // 
            // btnNovCijDob
            // 
            btnNovCijDob.AccessibleDescription = null;
            btnNovCijDob.AccessibleName = null;
            resources.ApplyResources(btnNovCijDob, "btnNovCijDob");
            btnNovCijDob.BackgroundImage = null;
            error.SetError(btnNovCijDob, resources.GetString("btnNovCijDob.Error"));
            btnNovCijDob.Font = null;
            error.SetIconAlignment(btnNovCijDob, (ErrorIconAlignment)resources.GetObject("btnNovCijDob.IconAlignment"));
            error.SetIconPadding(btnNovCijDob, (int)resources.GetObject("btnNovCijDob.IconPadding"));
            btnNovCijDob.Name = "btnNovCijDob";
            btnNovCijDob.UseVisualStyleBackColor = true;
            btnNovCijDob.Click += new EventHandler(btnNovCijDob_Click);
            // 
            // label17
            // 
            label17.AccessibleDescription = null;
            label17.AccessibleName = null;
            resources.ApplyResources(label17, "label17");
            error.SetError(label17, resources.GetString("label17.Error"));
            label17.Font = null;
            error.SetIconAlignment(label17, (ErrorIconAlignment)resources.GetObject("label17.IconAlignment"));
            error.SetIconPadding(label17, (int)resources.GetObject("label17.IconPadding"));
            label17.Name = "label17";
            // 
            // tbMinNarPC
            // 
            tbMinNarPC.AccessibleDescription = null;
            tbMinNarPC.AccessibleName = null;
            resources.ApplyResources(tbMinNarPC, "tbMinNarPC");
            tbMinNarPC.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            tbMinNarPC.AutoCompleteSource = AutoCompleteSource.CustomSource;
            tbMinNarPC.BackgroundImage = null;
            tbMinNarPC.DecimalPlaces = 3;
            error.SetError(tbMinNarPC, resources.GetString("tbMinNarPC.Error"));
            tbMinNarPC.FocusedColor = Color.Yellow;
            tbMinNarPC.Font = null;
            error.SetIconAlignment(tbMinNarPC, (ErrorIconAlignment)resources.GetObject("tbMinNarPC.IconAlignment"));
            error.SetIconPadding(tbMinNarPC, (int)resources.GetObject("tbMinNarPC.IconPadding"));
            tbMinNarPC.Name = "tbMinNarPC";
            tbMinNarPC.NormalColor = SystemColors.Window;
            tbMinNarPC.NumberType = NumberType.Quantity;
            // 
            // msPrz
            // 
            msPrz.AccessibleDescription = null;
            msPrz.AccessibleName = null;
            resources.ApplyResources(msPrz, "msPrz");
            msPrz.BackgroundImage = null;
            error.SetError(msPrz, resources.GetString("msPrz.Error"));
            msPrz.Font = null;
            error.SetIconAlignment(msPrz, (ErrorIconAlignment)resources.GetObject("msPrz.IconAlignment"));
            error.SetIconPadding(msPrz, (int)resources.GetObject("msPrz.IconPadding"));
            msPrz.Items.AddRange(new ToolStripItem[] { krajnjiProizvodToolStripMenuItem });
            msPrz.Name = "msPrz";
            // 
            // krajnjiProizvodToolStripMenuItem
            // 
            krajnjiProizvodToolStripMenuItem.AccessibleDescription = null;
            krajnjiProizvodToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(krajnjiProizvodToolStripMenuItem, "krajnjiProizvodToolStripMenuItem");
            krajnjiProizvodToolStripMenuItem.BackgroundImage = null;
            krajnjiProizvodToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { spremiVrijednostiToolStripMenuItem });
            krajnjiProizvodToolStripMenuItem.Name = "krajnjiProizvodToolStripMenuItem";
            krajnjiProizvodToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // spremiVrijednostiToolStripMenuItem
            // 
            spremiVrijednostiToolStripMenuItem.AccessibleDescription = null;
            spremiVrijednostiToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(spremiVrijednostiToolStripMenuItem, "spremiVrijednostiToolStripMenuItem");
            spremiVrijednostiToolStripMenuItem.BackgroundImage = null;
            spremiVrijednostiToolStripMenuItem.Name = "spremiVrijednostiToolStripMenuItem";
            spremiVrijednostiToolStripMenuItem.ShortcutKeyDisplayString = null;
            spremiVrijednostiToolStripMenuItem.Click += new EventHandler(spremiVrijednostiToolStripMenuItem_Click);
            // 
            // label40
            // 
            label40.AccessibleDescription = null;
            label40.AccessibleName = null;
            resources.ApplyResources(label40, "label40");
            error.SetError(label40, resources.GetString("label40.Error"));
            label40.Font = null;
            error.SetIconAlignment(label40, (ErrorIconAlignment)resources.GetObject("label40.IconAlignment"));
            error.SetIconPadding(label40, (int)resources.GetObject("label40.IconPadding"));
            label40.Name = "label40";
            // 
            // frmProizvod
            // 
            AccessibleDescription = null;
            AccessibleName = null;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = null;
            Controls.Add(msPrz);
            Font = null;
            MainMenuStrip = msPrz;
            MultiFormControl = tcProizvod;
            MultiFormName = "proizvod_sfi";
            Name = "frmProizvod";
            SystemIcon = "proizvod_ico";
            Controls.SetChildIndex(msPrz, 0);
            Controls.SetChildIndex(mainPanel, 0);
            mainPanel.ResumeLayout(false);
            ((ISupportInitialize)dbObject).EndInit();
            ((ISupportInitialize)error).EndInit();
            tcProizvod.ResumeLayout(false);
            tpOP.ResumeLayout(false);
            tpOP.PerformLayout();
            ((ISupportInitialize)gbInfo).EndInit();
            gbInfo.ResumeLayout(false);
            gbInfo.PerformLayout();
            ((ISupportInitialize)gbJedinicnaCijena).EndInit();
            gbJedinicnaCijena.ResumeLayout(false);
            gbJedinicnaCijena.PerformLayout();
            ((ISupportInitialize)tbValuta).EndInit();
            ((ISupportInitialize)gbGroup).EndInit();
            gbGroup.ResumeLayout(false);
            gbGroup.PerformLayout();
            ((ISupportInitialize)tbDodGrp).EndInit();
            ((ISupportInitialize)dgvGrupe).EndInit();
            ((ISupportInitialize)btnSave).EndInit();
            tpPRC.ResumeLayout(false);
            tpPCOD.ResumeLayout(false);
            tpPCOD.PerformLayout();
            ((ISupportInitialize)gbCijena).EndInit();
            gbCijena.ResumeLayout(false);
            gbCijena.PerformLayout();
            ((ISupportInitialize)gbDiscount).EndInit();
            gbDiscount.ResumeLayout(false);
            gbDiscount.PerformLayout();
            ((ISupportInitialize)tbNazKupPC).EndInit();
            ((ISupportInitialize)dgvCijeneKup).EndInit();
            msPrz.ResumeLayout(false);
            msPrz.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
