/*
 * Edits a table of quantity tiers with a WinForms control. Each row is keyed by minimum order
 * quantity and holds a unit price split into vir and got parts, plus a discount given as a percent
 * and as an amount that is also split into vir and got. InitEmpty or InitData must run first,
 * because until then cijene and the grid binding are null. btnSC_Click validates the text boxes
 * and then inserts or replaces a row. Selecting a grid row copies its values back into the boxes,
 * and btnIzbaci removes that row. Every change sets the izmjene flags and notifies the optional
 * IDetectChange.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using ELVIVEX.Prijevodi;

namespace ELVIVEX.Kontrole
{
    public class PriceRange : UserControl
    {
        /// <summary>
        /// Either the caller's own table (InitData) or an empty schema copy (InitEmpty). Rows.Find
        /// on it needs a primary key on minimalna_kolicina.
        /// </summary>
        public DataTable cijene; //je referencirano
        public bool izmjene; //indikator izmjena
        /// <summary>
        /// Can be null; every notification below checks for that first.
        /// </summary>
        private IDetectChange changed; //sučelje pomoću kojeg signaliziram promjene kasnijem vlasniku dataset-a

        private IContainer components;
        private Button btnSC;
        private Button btnNC;
        internal elvivexTextBoxNumber tbRabVir;
        private Label label31;
        internal elvivexTextBoxNumber tbRabGot;
        private Label label32;
        internal elvivexTextBoxNumber tbRabatFiks;
        private Label label30;
        internal elvivexTextBoxNumber tbRabatPost;
        private Label label29;
        internal elvivexTextBoxNumber tbMinNarKol;
        private Label label28;
        internal elvivexTextBoxNumber tbCijKVir;
        private Label label26;
        internal elvivexTextBoxNumber tbJedCjK;
        private Label label27;
        internal elvivexTextBoxNumber tbCijKGot;
        private Label label25;
        internal elvivexDataGridViewSerializable dgvCijene;
        private Button btnIzbaci;
        private DataGridViewTextBoxColumn minimalna_kolicina;
        private DataGridViewTextBoxColumn jed_cijena_kol;
        private DataGridViewTextBoxColumn jed_cijena_kol_vir;
        private DataGridViewTextBoxColumn jed_cijena_kol_got;
        private DataGridViewTextBoxColumn rabat_posto;
        private DataGridViewTextBoxColumn rabat_iznos;
        private DataGridViewTextBoxColumn rabat_iznos_got;
        private DataGridViewTextBoxColumn rabat_iznos_vir;
        private elvivexGroupBox gbCijena;
        private elvivexGroupBox gbPopust;

        public PriceRange()
        {
            InitializeComponent();

            // Only the designer columns are shown, so extra columns in the bound table stay
            // hidden.
            this.dgvCijene.AutoGenerateColumns = false;
        }

        /// <summary>Prazni podaci u dataset-tabeli</summary>
        /// <param name="referenca">ref na originalni dataset-tablu</param>
        public void InitEmpty(DataTable referenca, IDetectChange ici)
        {
            // Clone copies columns and constraints, including the primary key, but no rows, so
            // edits never reach the caller's table.
            this.cijene = referenca.Clone();

            Init(ici);
        }

        /// <summary>Inicijalizuje s podacima iz originalne dataset-table</summary>
        /// <param name="referenca">ref na originalni dataset-tablu</param>
        public void InitData(DataTable referenca, IDetectChange ici)
        {
            // Same instance, so every add and remove is immediately visible to the caller.
            this.cijene = referenca;

            Init(ici);
        }

        private void Init(IDetectChange ici)
        {
            this.changed = ici;

            // Pairs each total box with its two part boxes; btnSC_Click still rechecks total ==
            // vir + got on its own.
            BazenObjekata.RegistirajTriTextBoxaSuma(tbJedCjK, tbCijKVir, tbCijKGot);
            BazenObjekata.RegistirajTriTextBoxaSuma(tbRabatFiks, tbRabVir, tbRabGot);

            this.dgvCijene.SetValue(cijene);

            // Cleared after binding so that loading the data is not counted as a change.
            izmjene = false;
        }

        /// <summary>
        /// Validates quantity, then the price trio, then the discount trio, then the percent. The
        /// first failure shows a message and returns before the table is touched.
        /// </summary>
        private void btnSC_Click(object sender, EventArgs e)
        {
            try
            {
                decimal article = -1;
                // Zero is accepted; only unparsable or negative quantities are rejected.
                if (!BazenObjekata.TryParseDecimal(tbMinNarKol.Text, 3, out article) || article < 0)
                {
                    BazenObjekata.MessageBoxShow(this, Resource.iznosNaruNijeDob, Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tbMinNarKol.SelectAll();
                    tbMinNarKol.Focus();
                    return;
                }

                decimal total1 = -1;
                decimal vir = -1;
                decimal got = -1;

                // Each later check runs only while the message is still empty, so the first bad
                // box's message is the one shown.
                string otpad = BazenObjekata.ProvjeriCijenu(tbJedCjK, out total1);
                if (otpad.Length == 0) otpad = BazenObjekata.ProvjeriCijenu(tbCijKVir, out vir);
                if (otpad.Length == 0) otpad = BazenObjekata.ProvjeriCijenu(tbCijKGot, out got);

                if (otpad.Length > 0)
                {
                    BazenObjekata.MessageBoxShow(this, otpad, Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Exact decimal comparison: total 10.00 with vir 6.00 and got 4.00 passes, but
                // 10.00 with 6.00 and 3.99 fails and puts focus on the total box.
                if (total1 != vir + got)
                {
                    BazenObjekata.MessageBoxShow(this, Resource.cijenaNijeIspravna, Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tbJedCjK.SelectAll();
                    tbJedCjK.Focus();
                    return;
                }

                decimal posto = -1;
                decimal total2 = -1;
                decimal vir2 = -1;
                decimal got2 = -1;

                otpad = BazenObjekata.ProvjeriRabat(tbRabatPost, out posto);
                if (otpad.Length == 0) otpad = BazenObjekata.ProvjeriRabat(tbRabatFiks, out total2);
                if (otpad.Length == 0) otpad = BazenObjekata.ProvjeriRabat(tbRabVir, out vir2);
                if (otpad.Length == 0) otpad = BazenObjekata.ProvjeriRabat(tbRabGot, out got2);

                if (otpad.Length > 0)
                {
                    BazenObjekata.MessageBoxShow(this, otpad, Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (total2 != vir2 + got2)
                {
                    BazenObjekata.MessageBoxShow(this, Resource.rabatNijeDob, Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tbRabatFiks.SelectAll();
                    tbRabatFiks.Focus();
                    return;
                }

                // Only the upper bound is tested here, and it reuses the discount message.
                if (posto > 100)
                {
                    BazenObjekata.MessageBoxShow(this, Resource.rabatNijeDob, Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tbRabatPost.SelectAll();
                    tbRabatPost.Focus();
                    return;
                }


                // A detached row with the table's schema; it joins the table only at Rows.Add.
                DataRow cijena = cijene.NewRow();
                cijena["minimalna_kolicina"] = article;
                cijena["jed_cijena_kol"] = total1;
                cijena["jed_cijena_kol_got"] = got;
                cijena["jed_cijena_kol_vir"] = vir;
                cijena["rabat_posto"] = posto;
                cijena["rabat_iznos"] = total2;
                cijena["rabat_iznos_got"] = got2;
                cijena["rabat_iznos_vir"] = vir2;

                //ako već ima takva reda obriši prije inserta
                if (cijene.Rows.Find(article) != null) cijene.Rows.Remove(cijene.Rows.Find(article));

                // Because any row with the same minimum quantity was removed first, saving an
                // existing tier replaces it instead of breaking the key constraint.
                cijene.Rows.Add(cijena);

                for (int i = 0; i < dgvCijene.RowCount; i++)
                {
                    // The cast assumes the column holds decimals. Selecting the row raises
                    // SelectionChanged, which refills the boxes from the stored values.
                    if ((decimal)dgvCijene.Rows[i].Cells["minimalna_kolicina"].Value == article)
                    {
                        dgvCijene.Rows[i].Selected = true;
                        break;
                    }
                }

                izmjene = true;
                dgvCijene.izmjena = true;

                if (changed != null) changed.DataChanged();
            }
            catch (Exception Ex)
            {
                // Any exception is only logged, so the user gets no message.
                SQL.LogExceptions(Ex);
            }
        }

        private void btnNC_Click(object sender, EventArgs e)
        {
            try
            {
                // With MultiSelect off there is at most one selected row. Deselecting it raises
                // SelectionChanged with no rows, which hides btnIzbaci before the boxes are reset
                // for a new tier.
                for (int i = this.dgvCijene.SelectedRows.Count - 1; i >= 0; i--) this.dgvCijene.SelectedRows[i].Selected = false;

                tbCijKGot.Text = tbCijKVir.Text = tbJedCjK.Text = tbMinNarKol.Text = tbRabatFiks.Text = tbRabatPost.Text = tbRabGot.Text = tbRabVir.Text = "0";
            }
            catch (Exception Ex)
            {
                SQL.LogExceptions(Ex);
            }
        }

        private void btnIzbaci_Click(object sender, EventArgs e)
        {
            try
            {
                // Looks the row up by its key value. SelectedRows[0] throws when nothing is
                // selected, but the button is hidden in that state and the catch below logs it
                // anyway.
                cijene.Rows.Remove(cijene.Rows.Find(dgvCijene.SelectedRows[0].Cells["minimalna_kolicina"].Value));
                izmjene = true;
                dgvCijene.izmjena = true;

                if (changed != null) changed.DataChanged();
            }
            catch (Exception Ex)
            {
                SQL.LogExceptions(Ex);
            }
        }

        private void dgvCijene_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // No selection means nothing to remove, so the button is hidden.
                if (dgvCijene.SelectedRows.Count == 0) btnIzbaci.Visible = false;
                else
                {
                    btnIzbaci.Visible = true;
                    // Uses the same column-to-box mapping as btnSC_Click in reverse, so selecting
                    // a row and saving it again reproduces the same values.
                    tbMinNarKol.Text = dgvCijene.SelectedRows[0].Cells["minimalna_kolicina"].Value.ToString();
                    tbJedCjK.Text = dgvCijene.SelectedRows[0].Cells["jed_cijena_kol"].Value.ToString();
                    tbCijKGot.Text = dgvCijene.SelectedRows[0].Cells["jed_cijena_kol_got"].Value.ToString();
                    tbCijKVir.Text = dgvCijene.SelectedRows[0].Cells["jed_cijena_kol_vir"].Value.ToString();
                    tbRabatPost.Text = dgvCijene.SelectedRows[0].Cells["rabat_posto"].Value.ToString();
                    tbRabatFiks.Text = dgvCijene.SelectedRows[0].Cells["rabat_iznos"].Value.ToString();
                    tbRabGot.Text = dgvCijene.SelectedRows[0].Cells["rabat_iznos_got"].Value.ToString();
                    tbRabVir.Text = dgvCijene.SelectedRows[0].Cells["rabat_iznos_vir"].Value.ToString();
                }
            }
            catch (Exception Ex)
            {
                SQL.LogExceptions(Ex);
            }
        }

        /// <summary>
        /// The components container is disposed only on an explicit dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is read-only with single full-row selection, so rows change only through the
        /// buttons. Its SQLWriteObjects lists six columns mapped to field names, and jed_cijena_kol
        /// and rabat_iznos are not among them.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PriceRange));
            SerializableDgvObject dgvMinKol = new SerializableDgvObject();
            SerializableDgvObject dgvCijenaGot = new SerializableDgvObject();
            SerializableDgvObject dgvCijenaVir = new SerializableDgvObject();
            SerializableDgvObject dgvPopustPosto = new SerializableDgvObject();
            SerializableDgvObject dgvPopustGot = new SerializableDgvObject();
            SerializableDgvObject dgvPopustVir = new SerializableDgvObject();
            this.btnSC = new Button();
            this.btnNC = new Button();
            this.label28 = new Label();
            this.btnIzbaci = new Button();
            this.gbPopust = new elvivexGroupBox();
            this.tbRabVir = new elvivexTextBoxNumber();
            this.label31 = new Label();
            this.tbRabGot = new elvivexTextBoxNumber();
            this.label32 = new Label();
            this.tbRabatFiks = new elvivexTextBoxNumber();
            this.label30 = new Label();
            this.tbRabatPost = new elvivexTextBoxNumber();
            this.label29 = new Label();
            this.gbCijena = new elvivexGroupBox();
            this.tbCijKVir = new elvivexTextBoxNumber();
            this.label26 = new Label();
            this.tbJedCjK = new elvivexTextBoxNumber();
            this.label27 = new Label();
            this.tbCijKGot = new elvivexTextBoxNumber();
            this.label25 = new Label();
            this.dgvCijene = new elvivexDataGridViewSerializable();
            this.minimalna_kolicina = new DataGridViewTextBoxColumn();
            this.jed_cijena_kol = new DataGridViewTextBoxColumn();
            this.jed_cijena_kol_vir = new DataGridViewTextBoxColumn();
            this.jed_cijena_kol_got = new DataGridViewTextBoxColumn();
            this.rabat_posto = new DataGridViewTextBoxColumn();
            this.rabat_iznos = new DataGridViewTextBoxColumn();
            this.rabat_iznos_got = new DataGridViewTextBoxColumn();
            this.rabat_iznos_vir = new DataGridViewTextBoxColumn();
            this.tbMinNarKol = new elvivexTextBoxNumber();
            ((ISupportInitialize)(this.gbPopust)).BeginInit();
            this.gbPopust.SuspendLayout();
            ((ISupportInitialize)(this.gbCijena)).BeginInit();
            this.gbCijena.SuspendLayout();
            ((ISupportInitialize)(this.dgvCijene)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSC
            // 
            resources.ApplyResources(this.btnSC, "btnSC");
            this.btnSC.Name = "btnSC";
            this.btnSC.UseVisualStyleBackColor = true;
            this.btnSC.Click += new EventHandler(this.btnSC_Click);
            // 
            // btnNC
            // 
            resources.ApplyResources(this.btnNC, "btnNC");
            this.btnNC.Name = "btnNC";
            this.btnNC.UseVisualStyleBackColor = true;
            this.btnNC.Click += new EventHandler(this.btnNC_Click);
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // btnIzbaci
            // 
            resources.ApplyResources(this.btnIzbaci, "btnIzbaci");
            this.btnIzbaci.Name = "btnIzbaci";
            this.btnIzbaci.UseVisualStyleBackColor = true;
            this.btnIzbaci.Click += new EventHandler(this.btnIzbaci_Click);
            // 
            // gbPopust
            // 
            resources.ApplyResources(this.gbPopust, "gbPopust");
            this.gbPopust.BorderColor = SystemColors.WindowText;
            this.gbPopust.Controls.Add(this.tbRabVir);
            this.gbPopust.Controls.Add(this.label31);
            this.gbPopust.Controls.Add(this.tbRabGot);
            this.gbPopust.Controls.Add(this.label32);
            this.gbPopust.Controls.Add(this.tbRabatFiks);
            this.gbPopust.Controls.Add(this.label30);
            this.gbPopust.Controls.Add(this.tbRabatPost);
            this.gbPopust.Controls.Add(this.label29);
            this.gbPopust.DefaultColor = SystemColors.Control;
            this.gbPopust.MiddleActiveColor = SystemColors.ControlDark;
            this.gbPopust.MiddleInactiveColor = SystemColors.Control;
            this.gbPopust.Name = "gbPopust";
            this.gbPopust.TabStop = false;
            // 
            // tbRabVir
            // 
            this.tbRabVir.FocusedColor = Color.Yellow;
            resources.ApplyResources(this.tbRabVir, "tbRabVir");
            this.tbRabVir.Name = "tbRabVir";
            this.tbRabVir.NormalColor = SystemColors.Window;
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.BackColor = Color.Transparent;
            this.label31.Name = "label31";
            // 
            // tbRabGot
            // 
            resources.ApplyResources(this.tbRabGot, "tbRabGot");
            this.tbRabGot.FocusedColor = Color.Yellow;
            this.tbRabGot.Name = "tbRabGot";
            this.tbRabGot.NormalColor = SystemColors.Window;
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.BackColor = Color.Transparent;
            this.label32.Name = "label32";
            // 
            // tbRabatFiks
            // 
            this.tbRabatFiks.FocusedColor = Color.Yellow;
            resources.ApplyResources(this.tbRabatFiks, "tbRabatFiks");
            this.tbRabatFiks.Name = "tbRabatFiks";
            this.tbRabatFiks.NormalColor = SystemColors.Window;
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.BackColor = Color.Transparent;
            this.label30.Name = "label30";
            // 
            // tbRabatPost
            // 
            this.tbRabatPost.FocusedColor = Color.Yellow;
            resources.ApplyResources(this.tbRabatPost, "tbRabatPost");
            this.tbRabatPost.Name = "tbRabatPost";
            this.tbRabatPost.NormalColor = SystemColors.Window;
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.BackColor = Color.Transparent;
            this.label29.Name = "label29";
            // 
            // gbCijena
            // 
            resources.ApplyResources(this.gbCijena, "gbCijena");
            this.gbCijena.BorderColor = SystemColors.WindowText;
            this.gbCijena.Controls.Add(this.tbCijKVir);
            this.gbCijena.Controls.Add(this.label26);
            this.gbCijena.Controls.Add(this.tbJedCjK);
            this.gbCijena.Controls.Add(this.label27);
            this.gbCijena.Controls.Add(this.tbCijKGot);
            this.gbCijena.Controls.Add(this.label25);
            this.gbCijena.DefaultColor = SystemColors.Control;
            this.gbCijena.MiddleActiveColor = SystemColors.ControlDark;
            this.gbCijena.MiddleInactiveColor = SystemColors.Control;
            this.gbCijena.Name = "gbCijena";
            this.gbCijena.TabStop = false;
            // 
            // tbCijKVir
            // 
            this.tbCijKVir.FocusedColor = Color.Yellow;
            resources.ApplyResources(this.tbCijKVir, "tbCijKVir");
            this.tbCijKVir.Name = "tbCijKVir";
            this.tbCijKVir.NormalColor = SystemColors.Window;
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.BackColor = Color.Transparent;
            this.label26.Name = "label26";
            // 
            // tbJedCjK
            // 
            this.tbJedCjK.FocusedColor = Color.Yellow;
            resources.ApplyResources(this.tbJedCjK, "tbJedCjK");
            this.tbJedCjK.Name = "tbJedCjK";
            this.tbJedCjK.NormalColor = SystemColors.Window;
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.BackColor = Color.Transparent;
            this.label27.Name = "label27";
            // 
            // tbCijKGot
            // 
            resources.ApplyResources(this.tbCijKGot, "tbCijKGot");
            this.tbCijKGot.FocusedColor = Color.Yellow;
            this.tbCijKGot.Name = "tbCijKGot";
            this.tbCijKGot.NormalColor = SystemColors.Window;
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.BackColor = Color.Transparent;
            this.label25.Name = "label25";
            // 
            // dgvCijene
            // 
            this.dgvCijene.AllowUserToAddRows = false;
            this.dgvCijene.AllowUserToDeleteRows = false;
            this.dgvCijene.AllowUserToOrderColumns = true;
            this.dgvCijene.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgvCijene, "dgvCijene");
            this.dgvCijene.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCijene.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCijene.Columns.AddRange(new DataGridViewColumn[] {
                this.minimalna_kolicina,
                this.jed_cijena_kol,
                this.jed_cijena_kol_vir,
                this.jed_cijena_kol_got,
                this.rabat_posto,
                this.rabat_iznos,
                this.rabat_iznos_got,
                this.rabat_iznos_vir});
            this.dgvCijene.MultiSelect = false;
            this.dgvCijene.Name = "dgvCijene";
            this.dgvCijene.ReadOnly = true;
            this.dgvCijene.RowHeadersVisible = false;
            this.dgvCijene.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvCijene.SQLReadObject = null;
            this.dgvCijene.SQLWriteObjectChanged = "nove_cijene";
            this.dgvCijene.SQLWriteObjectLength = "broj_cijena";
            dgvMinKol.Column = "minimalna_kolicina";
            dgvMinKol.Field = "min_cijene";
            dgvMinKol.Type = (NpgsqlTypes.NpgsqlDbType)32;
            dgvCijenaGot.Column = "jed_cijena_kol_got";
            dgvCijenaGot.Field = "cijena_got";
            dgvCijenaGot.Type = (NpgsqlTypes.NpgsqlDbType)32;
            dgvCijenaVir.Column = "jed_cijena_kol_vir";
            dgvCijenaVir.Field = "cijena_vir";
            dgvCijenaVir.Type = (NpgsqlTypes.NpgsqlDbType)32;
            dgvPopustPosto.Column = "rabat_posto";
            dgvPopustPosto.Field = "popust_posto";
            dgvPopustPosto.Type = (NpgsqlTypes.NpgsqlDbType)32;
            dgvPopustGot.Column = "rabat_iznos_got";
            dgvPopustGot.Field = "popust_got";
            dgvPopustGot.Type = (NpgsqlTypes.NpgsqlDbType)32;
            dgvPopustVir.Column = "rabat_iznos_vir";
            dgvPopustVir.Field = "popust_vir";
            dgvPopustVir.Type = (NpgsqlTypes.NpgsqlDbType)32;
            this.dgvCijene.SQLWriteObjects = new SerializableDgvObject[] {
                dgvMinKol,
                dgvCijenaGot,
                dgvCijenaVir,
                dgvPopustPosto,
                dgvPopustGot,
                dgvPopustVir};
            this.dgvCijene.SelectionChanged += new EventHandler(this.dgvCijene_SelectionChanged);
            // 
            // minimalna_kolicina
            // 
            this.minimalna_kolicina.DataPropertyName = "minimalna_kolicina";
            this.minimalna_kolicina.FillWeight = 133.3333F;
            resources.ApplyResources(this.minimalna_kolicina, "minimalna_kolicina");
            this.minimalna_kolicina.MaxInputLength = 80;
            this.minimalna_kolicina.Name = "minimalna_kolicina";
            this.minimalna_kolicina.ReadOnly = true;
            // 
            // jed_cijena_kol
            // 
            this.jed_cijena_kol.DataPropertyName = "jed_cijena_kol";
            this.jed_cijena_kol.FillWeight = 121.9117F;
            resources.ApplyResources(this.jed_cijena_kol, "jed_cijena_kol");
            this.jed_cijena_kol.Name = "jed_cijena_kol";
            this.jed_cijena_kol.ReadOnly = true;
            // 
            // jed_cijena_kol_vir
            // 
            this.jed_cijena_kol_vir.DataPropertyName = "jed_cijena_kol_vir";
            this.jed_cijena_kol_vir.FillWeight = 66.96584F;
            resources.ApplyResources(this.jed_cijena_kol_vir, "jed_cijena_kol_vir");
            this.jed_cijena_kol_vir.Name = "jed_cijena_kol_vir";
            this.jed_cijena_kol_vir.ReadOnly = true;
            // 
            // jed_cijena_kol_got
            // 
            this.jed_cijena_kol_got.DataPropertyName = "jed_cijena_kol_got";
            this.jed_cijena_kol_got.FillWeight = 71.63891F;
            resources.ApplyResources(this.jed_cijena_kol_got, "jed_cijena_kol_got");
            this.jed_cijena_kol_got.Name = "jed_cijena_kol_got";
            this.jed_cijena_kol_got.ReadOnly = true;
            // 
            // rabat_posto
            // 
            this.rabat_posto.DataPropertyName = "rabat_posto";
            this.rabat_posto.FillWeight = 93.23013F;
            resources.ApplyResources(this.rabat_posto, "rabat_posto");
            this.rabat_posto.Name = "rabat_posto";
            this.rabat_posto.ReadOnly = true;
            // 
            // rabat_iznos
            // 
            this.rabat_iznos.DataPropertyName = "rabat_iznos";
            this.rabat_iznos.FillWeight = 112.9201F;
            resources.ApplyResources(this.rabat_iznos, "rabat_iznos");
            this.rabat_iznos.Name = "rabat_iznos";
            this.rabat_iznos.ReadOnly = true;
            // 
            // rabat_iznos_got
            // 
            this.rabat_iznos_got.DataPropertyName = "rabat_iznos_got";
            resources.ApplyResources(this.rabat_iznos_got, "rabat_iznos_got");
            this.rabat_iznos_got.Name = "rabat_iznos_got";
            this.rabat_iznos_got.ReadOnly = true;
            // 
            // rabat_iznos_vir
            // 
            this.rabat_iznos_vir.DataPropertyName = "rabat_iznos_vir";
            resources.ApplyResources(this.rabat_iznos_vir, "rabat_iznos_vir");
            this.rabat_iznos_vir.Name = "rabat_iznos_vir";
            this.rabat_iznos_vir.ReadOnly = true;
            // 
            // tbMinNarKol
            // 
            this.tbMinNarKol.FocusedColor = Color.Yellow;
            resources.ApplyResources(this.tbMinNarKol, "tbMinNarKol");
            this.tbMinNarKol.Name = "tbMinNarKol";
            this.tbMinNarKol.NormalColor = SystemColors.Window;
            // 
            // PriceRange
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gbPopust);
            this.Controls.Add(this.gbCijena);
            this.Controls.Add(this.btnIzbaci);
            this.Controls.Add(this.dgvCijene);
            this.Controls.Add(this.btnSC);
            this.Controls.Add(this.btnNC);
            this.Controls.Add(this.tbMinNarKol);
            this.Controls.Add(this.label28);
            this.Name = "PriceRange";
            ((ISupportInitialize)(this.gbPopust)).EndInit();
            this.gbPopust.ResumeLayout(false);
            this.gbPopust.PerformLayout();
            ((ISupportInitialize)(this.gbCijena)).EndInit();
            this.gbCijena.ResumeLayout(false);
            this.gbCijena.PerformLayout();
            ((ISupportInitialize)(this.dgvCijene)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
