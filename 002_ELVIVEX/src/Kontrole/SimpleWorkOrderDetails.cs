/*
 * Edits the detail lines of a simple work order on two tabs: processing steps and materials. Each
 * tab shows a read-only grid bound to a DataTable, with edit boxes beneath it. The owner must call
 * Init with existing tables, or InitEmpty, before any handler runs, because every handler reads
 * obrade, materijali and interfejs. Typing a process name or time, or a material code or quantity,
 * resolves ids and prices through SQL and refills the price boxes. The save buttons copy the boxes
 * into the selected row or a new one, and every save or delete calls interfejs.DataChanged and
 * recomputes that tab's total from the whole table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using ELVIVEX.Prijevodi;
using System.Data.SQLite;
using System.Globalization;

namespace ELVIVEX.Kontrole
{
    /// <summary>
    /// A selected grid row puts the editor in edit mode for that row. With no selection, the save
    /// buttons append a new row, so the new-entry buttons only need to clear the selection and move
    /// focus.
    /// </summary>
    public class SimpleWorkOrderDetails : UserControl
    {
        /// <summary>
        /// Processing-step rows, found by redni_br_obr with Rows.Find. After Init with tables, this
        /// is the caller's own table, so edits land in it directly.
        /// </summary>
        public DataTable obrade;
        /// <summary>
        /// Material rows, found by id_materijal with Rows.Find, which searches by primary key.
        /// </summary>
        public DataTable materijali;
        public DataTable dokumenti;
        /// <summary>
        /// Owner that is told through DataChanged after every save or delete. It stays null until
        /// one of the Init overloads runs.
        /// </summary>
        private IDetectChange interfejs;
        #region DataTables
        private DataTable stanje_skladista;
        #endregion
        #region Svojstva
        /// <summary>
        /// Id returned by SQL.IdObrada for the text in tbNazObr. Empty means the name matched no
        /// process, which blocks saving and clears the process prices.
        /// </summary>
        private string idobr = string.Empty;
        /// <summary>
        /// Vrijeme izrade obrade
        /// </summary>
        private decimal kol_int_obr = 1;
        /// <summary>
        /// Količina materijala
        /// </summary>
        private decimal kol_mat = -1;
        /// <summary>
        /// Id-ovi obrade i materijala
        /// </summary>
        private string idmat = string.Empty;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnNoviMat;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnSpremiMat;
        internal System.Windows.Forms.DataGridView dgvMaterijali;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_materijal;
        private System.Windows.Forms.DataGridViewTextBoxColumn oznaka_mat;
        private System.Windows.Forms.DataGridViewTextBoxColumn naziv_mat;
        private System.Windows.Forms.DataGridViewTextBoxColumn kolicina_mat;
        private System.Windows.Forms.DataGridViewTextBoxColumn cijena_mat;
        private System.Windows.Forms.DataGridViewTextBoxColumn iznos_mat;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private elvivexTextBoxNumber tbIznosMat;
        private elvivexTextBoxNumber tbKolicinaMat;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabControl tcWO;
        public System.Windows.Forms.TabPage tpMaterijal;
        public System.Windows.Forms.TabPage tpObrade;
        private System.Windows.Forms.Label lblPrisKolMat;
        private elvivexTextBoxNumber tbPrisutnaKolMat;
        private System.Windows.Forms.TextBox tbJM;
        private System.Windows.Forms.Label label9;
        internal System.Windows.Forms.TextBox tbOpisObr;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label17;
        private elvivexTextBoxNumber tbJedCijIntObr;
        private elvivexTextBoxNumber tbIznosIntObr;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label14;
        internal System.Windows.Forms.DataGridView dgvObrade;
        private elvivexTextBoxNumber tbUkupnoObrade;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button btnNovaObr;
        private System.Windows.Forms.Button btnSpremiObr;
        private System.Windows.Forms.Button btnObrisiObr;
        private System.Windows.Forms.Button btnObrisiMat;
        private System.Windows.Forms.DataGridViewTextBoxColumn redni_br_obr;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_obrada;
        private System.Windows.Forms.DataGridViewTextBoxColumn naziv_obr;
        private System.Windows.Forms.DataGridViewTextBoxColumn vrijeme_izr;
        private System.Windows.Forms.DataGridViewTextBoxColumn opis_rada;
        private System.Windows.Forms.DataGridViewTextBoxColumn jed_cijena_obrade;
        private System.Windows.Forms.DataGridViewTextBoxColumn iznos_obrade;
        private System.Windows.Forms.TextBox tbJMObr;
        private System.Windows.Forms.Label label5;
        internal elvivexAutoCompleteTextBox tbNazivMat;
        internal elvivexAutoCompleteTextBox tbOznakaMat;
        internal elvivexAutoCompleteTextBox tbNazObr;
        private elvivexTextBoxNumber tbJedCijMat;
        private elvivexTextBoxNumber tbUkupnoMat;
        public elvivexTextBoxNumber tbVrIzH;
        #endregion
        #region Konstruktori
        /// <summary>
        /// With AutoGenerateColumns off, binding a DataView shows only the designer columns, which
        /// are matched by DataPropertyName. Extra table columns stay hidden.
        /// </summary>
        public SimpleWorkOrderDetails()
        {
            InitializeComponent();
            dgvObrade.AutoGenerateColumns = false;
            dgvMaterijali.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Postavlja kontrolu kroz kontrakt prenijetih podataka
        /// </summary>
        /// <param name="tabMaterijal">Šifra materijala</param>
        /// <param name="tabOobrade">Šifra obrade</param>
        /// <param name="rni">Radni nalog koji sadrži ovaj sadržaj</param>
        public void Init(DataTable tabOobrade, DataTable tabMaterijal, IDetectChange rni)
        {
            // Setup shared with InitEmpty: a new documents table, the material picker wiring and
            // the manual-entry layout.
            Init();
            this.interfejs = rni;
            obrade = tabOobrade;
            materijali = tabMaterijal;
            DataView dvMaterijali = new DataView(materijali);
            DataView dvObrade = new DataView(obrade);
            // Sorting the view by sequence number keeps the grid in step order whatever the row
            // insertion order, for example after a delete renumbers rows.
            dvObrade.Sort = "redni_br_obr ASC";
            dgvObrade.DataSource = dvObrade;
            dgvMaterijali.DataSource = dvMaterijali;
            // Totals are computed here from the passed tables, because rows loaded with the order
            // never pass through the save handlers that otherwise update them.
            ProracunajUkupnuCijenuMaterijala();
            ProracunajUkupnuCijenuObrada();
            BazenObjekata.PostaviDragDropDGV(dgvMaterijali, true, -1, null);
            BazenObjekata.PostaviDragDropDGV(dgvObrade, true, 0, null);
        }



        /// <summary>
        /// Postavlja kontrolu kroz kontrakt prenijetih podataka
        /// </summary>
        public void InitEmpty(IDetectChange rni)
        {
            Init();
            this.interfejs = rni;
            // The new tables get their column layout from StrukturaTable before binding. No totals
            // are computed because both tables start empty.
            obrade = BazenObjekata.NewDataTable();
            materijali = BazenObjekata.NewDataTable();
            StrukturaTable.DefinirajDetaljeJednostavnogRadnogNaloga(obrade, materijali);
            DataView dvMaterijali = new DataView(materijali);
            DataView dvObrade = new DataView(obrade);
            dvObrade.Sort = "redni_br_obr ASC";
            dgvObrade.DataSource = dvObrade;
            dgvMaterijali.DataSource = dvMaterijali;
        }
        #endregion



        /// <summary>
        /// Common setup for both public Init overloads. It does not touch obrade or materijali.
        /// </summary>
        private void Init()
        {
           
            #region Konstruiraj privremene tablice
           
            dokumenti = BazenObjekata.NewDataTable();

            #endregion
            #region Prilagodi polja za unos

            // Hands the material code, name and unit-of-measure boxes to the shared material
            // picker setup.
            BazenObjekata.PostaviOdabirMaterijala(tbOznakaMat, tbNazivMat, tbJM, null);
            // In manual material entry mode (RucniUpisMaterijala == 1), the designer's read-only
            // price and amount boxes become editable and the stock quantity label and box are
            // hidden.
            if (SQL.RucniUpisMaterijala == 1)
            {
                this.tbIznosMat.ReadOnly = this.tbJedCijMat.ReadOnly = false;
                lblPrisKolMat.Visible = tbPrisutnaKolMat.Visible = false;
            }
            #endregion

            // The material and process lookup tables are refreshed with RefreshTableType.Later,
            // not immediately.
            SQL.RefreshMaterijale(RefreshTableType.Later);
            SQL.RefreshObrade(RefreshTableType.Later);
        }

        private void PomakniObradu(object o)
        {

        }

        private void DohvatiStanjeSkladista()
        {
            SQL.RefreshStanjeSkladista(RefreshTableType.NowIfNotInMemoryElseWhenever);
            stanje_skladista = SQL.podaciDS.Tables["stanje_skladista"];
        }

        private void ProracunajCijenuMaterijala()
        {
            if (SQL.RucniUpisMaterijala == 1)
            {
                // ne provjeravamo trenutačno stanje u skladištu ako je 
                // roba unesena ručno
                return;
            }
            DohvatiStanjeSkladista();
            if (this.stanje_skladista == null)
            {
                return;
            }
            decimal suma = 0;
            for (int i = 0; i < materijali.Rows.Count; i++)
            {
                DataRow rowMat = materijali.Rows[i];
                decimal kol = (decimal)rowMat["kolicina"];
                DataRow rowStanskl = stanje_skladista.Rows.Find(rowMat["id_materijal"]);
                if (rowStanskl != null)
                {
                    decimal iznosMat = 0;
                    if (kol == (decimal)rowStanskl["prisutna_kolicina"])
                    {
                        // stvar je indiferentna za cijenu (bez ovog bi bilo precizno)
                        iznosMat = (decimal)rowStanskl["ukupna_cijena_def"];
                    }
                    else
                    {
                        iznosMat = kol * (decimal)rowStanskl["jedinicna_cijena_def"];
                    }
                    suma += iznosMat;
                    iznosMat = decimal.Round(iznosMat, 2);
                    rowMat["cijena"] = decimal.Round(iznosMat / kol, 2);
                    rowMat["iznos"] = iznosMat;
                }
            }
            suma = decimal.Round(suma, 2);
            if (tbUkupnoMat.InvokeRequired)
            {
                tbUkupnoMat.Invoke((MethodInvoker)delegate
                {
                    tbUkupnoMat.Text = BazenObjekata.FormatNovac(suma);
                });
            }
            else
            {
                tbUkupnoMat.Text = BazenObjekata.FormatNovac(suma);
            }
        }

        private string OdrediCijenuMaterijala(object idmat1)
        {
            if (this.stanje_skladista != null)
            {
                DataRow rowdata = stanje_skladista.Rows.Find(idmat1);
                if (rowdata != null)
                {
                    return BazenObjekata.FormatBroj(rowdata["jedinicna_cijena_def"]);
                }
            }
            return "0";
        }

        /// <summary>
        /// Runs on every change to the process name, including when a grid selection fills the box.
        /// It resolves the name to idobr, shows that process's unit of measure or clears it, then
        /// recalculates prices.
        /// </summary>
        private void tbNazObr_TextChanged(object sender, EventArgs e)
        {
            idobr = SQL.IdObrada(tbNazObr.Text);
            if (idobr.Length > 0)
            {
                DataRow rowSifObr = SQL.ObradaRow(idobr);
                // prikažimo JM odabrane šifre unutarnje obrade
                tbJMObr.Text = SQL.JedinicaMjere(rowSifObr["id_jm"].ToString());
            }
            else
            {
                tbJMObr.Text = string.Empty;
            }
            IzracunajCijene();
        }

        /// <summary>
        /// Fills the process unit price and amount from SQL.OdrediCijenuInterneObrade for idobr and
        /// the time in kol_int_obr. The helper is not called for a negative time, and both boxes
        /// are cleared when there is no id, no usable time or the lookup returns false.
        /// </summary>
        private void IzracunajCijene()
        {
            if (idobr.Length > 0)
            {
                // izračunaj cijene za internu šifru
                decimal cinterne = -1, ciznosinterne = -1;
                if (kol_int_obr >= 0 && SQL.OdrediCijenuInterneObrade(idobr, kol_int_obr, ref cinterne, ref ciznosinterne))
                {
                    tbJedCijIntObr.Text = BazenObjekata.FormatNovac(cinterne);
                    tbIznosIntObr.Text = BazenObjekata.FormatNovac(ciznosinterne);
                }
                else
                {
                    PrazniCijeneIntObr();
                }
            }
            else
            {
                PrazniCijeneIntObr();
            }
        }

        private void PrazniCijeneIntObr()
        {
            this.tbJedCijIntObr.Text = this.tbIznosIntObr.Text = string.Empty;
        }



        /// <summary>
        /// kol_int_obr is preset to -1, the value the save handler treats as "no valid time". It is
        /// then set from TryParseDecimal with three decimals, matching the box's DecimalPlaces.
        /// </summary>
        private void tbVrIzH_TextChanged(object sender, EventArgs e)
        {
            kol_int_obr = -1;
            BazenObjekata.TryParseDecimal(tbVrIzH.Text, 3, out kol_int_obr);
            IzracunajCijene();
        }

        /// <summary>
        /// Validates the editor, then writes the boxes into the selected process row or a new one.
        /// Exceptions are only logged.
        /// </summary>
        private void btnSpremiObr_Click(object sender, EventArgs e)
        {
            try
            {
                #region Provjere
                // With no resolved process id, show an error and select the name for retyping.
                if (idobr.Length == 0)
                {
                    BazenObjekata.MessageBoxShow(this, Resource.obrNijePrep, Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tbNazObr.SelectAll();
                    tbNazObr.Focus();
                    return;
                }

                // A time of -1 aborts the save, and only moves focus to the time box, without a
                // message.
                if (kol_int_obr == -1)
                {
                    tbVrIzH.Focus();
                    tbVrIzH.SelectAll();
                    return;
                }
                #endregion
                #region Odredi redni broj obrade
                string redniBrojObr = string.Empty;
                // A selected row means edit mode. Its sequence number is read from the grid and
                // used with Rows.Find to reach the bound table row.
                if (dgvObrade.SelectedRows.Count > 0)
                {
                    redniBrojObr = dgvObrade.SelectedRows[0].Cells["redni_br_obr"].Value.ToString();
                }
                DataRow rowObr = null;
                if (redniBrojObr.Length == 0)
                {
                    rowObr = obrade.NewRow();
                }
                else
                {
                    rowObr = obrade.Rows.Find(dgvObrade.SelectedRows[0].Cells["redni_br_obr"].Value);
                }
                #endregion
                // idobr is parsed with the invariant culture, so the stored id does not depend on
                // the user's regional settings.
                rowObr["id_obrada"] = int.Parse(idobr, CultureInfo.InvariantCulture);
                #region Runutarnja obrada
                rowObr["naziv_obr"] = this.tbNazObr.Text;
                rowObr["opis_rada"] = this.tbOpisObr.Text;
                // The stored values are re-read from the box text through
                // VrijednostKontroleDecimal, not taken from kol_int_obr, so the row holds what the
                // boxes show.
                rowObr["vrijeme_izr"] = BazenObjekata.VrijednostKontroleDecimal(this.tbVrIzH.Text);
                rowObr["jed_cijena_obrade"] = BazenObjekata.VrijednostKontroleDecimal(this.tbJedCijIntObr.Text);
                rowObr["iznos_obrade"] = BazenObjekata.VrijednostKontroleDecimal(this.tbIznosIntObr.Text);
                #endregion
                // dodaj obradu u popis
                if (redniBrojObr.Length == 0)
                {
                    // novi broj obrade
                    rowObr["redni_br_obr"] = dgvObrade.RowCount + 1;
                    // A new row got RowCount + 1 as its sequence number; with steps 1-3, the next
                    // is 4. This stays unique only because deleting renumbers the later rows to
                    // keep the numbers 1..n contiguous.
                    obrade.Rows.Add(rowObr);
                }
                // deselektiraj u donjem popisu obrada
                if (this.dgvObrade.SelectedRows.Count > 0)
                {
                    // Clearing the selection returns the editor to add mode, so the next save
                    // appends instead of overwriting this row.
                    this.dgvObrade.SelectedRows[0].Selected = false;
                }
                interfejs.DataChanged();

                // The total is recomputed from the whole table rather than adjusted by this row's
                // amount.
                ProracunajUkupnuCijenuObrada();
                #region Postavi fokus
                tbNazObr.Focus();
                tbNazObr.SelectAll();
                #endregion
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
        }

        /// <summary>
        /// Clears the selection so the next save appends a row, and focuses the name box. The boxes
        /// keep their current text.
        /// </summary>
        private void btnNovaObr_Click(object sender, EventArgs e)
        {
            #region Pozicioniraj se za novi unos
            if (dgvObrade.SelectedRows.Count > 0)
            {
                dgvObrade.SelectedRows[0].Selected = false;
            }
            tbNazObr.Focus();
            tbNazObr.SelectAll();
            #endregion
        }

        /// <summary>
        /// The delete button is visible only while a row is selected, which lets the delete handler
        /// read SelectedRows[0] directly.
        /// </summary>
        private void dgvObrade_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                btnObrisiObr.Visible = dgvObrade.SelectedRows.Count > 0;
                if (dgvObrade.SelectedRows.Count > 0)
                {
                    // prenesi podatke iz tablice u formu za editiranje
                    DataGridViewRow dgvrow = dgvObrade.SelectedRows[0];

                    // Setting the name and time boxes fires their TextChanged handlers, which
                    // resolve idobr and recompute prices from the database. The stored unit price
                    // and amount are written afterwards, so they overwrite the recomputed values.
                    this.tbNazObr.Text = dgvrow.Cells["naziv_obr"].Value.ToString();
                    this.tbVrIzH.Text = dgvrow.Cells["vrijeme_izr"].Value.ToString();
                    this.tbOpisObr.Text = dgvrow.Cells["opis_rada"].Value.ToString();
                    this.tbJedCijIntObr.Text = BazenObjekata.FormatBroj(dgvrow.Cells["jed_cijena_obrade"].Value);
                    this.tbIznosIntObr.Text = BazenObjekata.FormatBroj(dgvrow.Cells["iznos_obrade"].Value);
                }
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }

        }

        /// <summary>
        /// Resolves the typed material code to idmat, then refreshes the stock quantity and prices.
        /// </summary>
        private void tbOznaka_TextChanged(object sender, EventArgs e)
        {
            this.idmat = SQL.IdMaterijal(tbOznakaMat.Text);
            IzracunajCijeneMaterijala();
        }


        /// <summary>
        /// Parses the quantity into kol_mat with three decimals and refreshes the prices for that
        /// quantity.
        /// </summary>
        private void tbKolicina_TextChanged(object sender, EventArgs e)
        {
            BazenObjekata.TryParseDecimal(tbKolicinaMat.Text, 3, out kol_mat);
            IzracunajCijeneMaterijala();
        }

        /// <summary>
        /// Same flow as the process save: validate, then copy the boxes into the selected material
        /// row or a new one.
        /// </summary>
        private void btnSpremiMat_Click(object sender, EventArgs e)
        {
            try
            {
                #region Provjere
                // With no resolved material id, show an error and return focus to the material
                // picker boxes.
                if (idmat.Length == 0)
                {
                    BazenObjekata.MessageBoxShow(this, Resource.matProzNijePrep, Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    BazenObjekata.FokusirajMaterijal(tbOznakaMat, tbNazivMat);
                    return;
                }

                // kol_mat starts at -1, so until a quantity change has set it, saving only focuses
                // the quantity box.
                if (kol_mat == -1)
                {
                    tbKolicinaMat.Focus();
                    tbKolicinaMat.SelectAll();
                    return;
                }
                #endregion
                #region Odredi redni broj materijala
                string id_materijal = string.Empty;
                // A selected row means edit mode. Its id_materijal value is the key passed to
                // Rows.Find.
                if (dgvMaterijali.SelectedRows.Count > 0)
                {
                    id_materijal = dgvMaterijali.SelectedRows[0].Cells["id_materijal"].Value.ToString();
                }
                DataRow rowMat = null;
                if (id_materijal.Length == 0)
                {
                    rowMat = materijali.NewRow();
                }
                else
                {
                    rowMat = materijali.Rows.Find(dgvMaterijali.SelectedRows[0].Cells["id_materijal"].Value);
                }
                #endregion
                // In edit mode this replaces the row's id with the currently resolved material, so
                // choosing another code changes the material in place.
                rowMat["id_materijal"] = int.Parse(idmat,CultureInfo.InvariantCulture);
                rowMat["oznaka_mat"] = tbOznakaMat.Text;
                rowMat["naziv_mat"] = tbNazivMat.Text;
                rowMat["kolicina_mat"] = BazenObjekata.VrijednostKontroleDecimal(this.tbKolicinaMat.Text);
                rowMat["cijena_mat"] = BazenObjekata.VrijednostKontroleDecimal(this.tbJedCijMat.Text);
                rowMat["iznos_mat"] = BazenObjekata.VrijednostKontroleDecimal(this.tbIznosMat.Text);
                // dodaj materijal u popis
                if (id_materijal.Length == 0)
                {
                    materijali.Rows.Add(rowMat);
                }
                // deselektiraj popis materijala
                if (dgvMaterijali.SelectedRows.Count > 0)
                {
                    dgvMaterijali.SelectedRows[0].Selected = false;
                }
                interfejs.DataChanged();

                ProracunajUkupnuCijenuMaterijala();
                BazenObjekata.FokusirajMaterijal(tbOznakaMat, tbNazivMat);
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
        }

        /// <summary>
        /// Clears the selection so the next save appends a row, then focuses the material picker.
        /// </summary>
        private void btnNoviMat_Click(object sender, EventArgs e)
        {
            #region Pozicioniraj se za novi unos
            if (dgvMaterijali.SelectedRows.Count > 0)
            {
                dgvMaterijali.SelectedRows[0].Selected = false;
            }
            BazenObjekata.FokusirajMaterijal(tbOznakaMat, tbNazivMat);
            #endregion
        }

        /// <summary>
        /// Setting the code and quantity boxes triggers the idmat lookup and price recalculation.
        /// In manual entry mode, the stored price and amount are written last, so they replace the
        /// recalculated values.
        /// </summary>
        private void dgvMaterijali_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                btnObrisiMat.Visible = dgvMaterijali.SelectedRows.Count > 0;
                if (dgvMaterijali.SelectedRows.Count > 0)
                {
                    // prenesi podatke iz tablice u formu za editiranje
                    DataGridViewRow dgvrow = dgvMaterijali.SelectedRows[0];
                    this.tbNazivMat.Text = dgvrow.Cells["naziv_mat"].Value.ToString();
                    this.tbOznakaMat.Text = dgvrow.Cells["oznaka_mat"].Value.ToString();
                    this.tbKolicinaMat.Text = BazenObjekata.FormatBroj(dgvrow.Cells["kolicina_mat"].Value);
                    if (SQL.RucniUpisMaterijala == 1)
                    {
                        tbJedCijMat.Text = BazenObjekata.FormatBroj(dgvrow.Cells["cijena_mat"].Value);
                        tbIznosMat.Text = BazenObjekata.FormatBroj(dgvrow.Cells["iznos_mat"].Value);
                    }
                }
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
        }

        /// <summary>
        /// Removes the selected step and closes the gap in the numbering. Deleting step 2 of 1-4
        /// leaves 1, 3, 4, and the loop shifts these to 1, 2, 3. The unboxing casts need
        /// redni_br_obr to hold int values.
        /// </summary>
        private void btnObrisiObr_Click(object sender, EventArgs e)
        {
            try
            {
                // pomakni sve obrade koje slijede na mjesto
                int indObr = (int)dgvObrade.SelectedRows[0].Cells["redni_br_obr"].Value;
                obrade.Rows.Remove(obrade.Rows.Find(indObr));
                for (int i = 0; i < obrade.Rows.Count; i++)
                {
                    int indObr1 = (int)obrade.Rows[i]["redni_br_obr"];
                    if (indObr1 > indObr)
                    {
                        obrade.Rows[i]["redni_br_obr"] = indObr1 - 1;
                    }
                }
                interfejs.DataChanged();
                ProracunajUkupnuCijenuObrada();
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
        }

        /// <summary>
        /// Removes the selected material by its id. The button is only visible while a material row
        /// is selected.
        /// </summary>
        private void btnObrisiMat_Click(object sender, EventArgs e)
        {
            try
            {
                materijali.Rows.Remove(materijali.Rows.Find(dgvMaterijali.SelectedRows[0].Cells["id_materijal"].Value));
                interfejs.DataChanged();
                ProracunajUkupnuCijenuMaterijala();
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
        }

        /// <summary>
        /// Shows stock quantity and prices for idmat and kol_mat. The current price and amount box
        /// contents are parsed first and passed by ref to SQL.OdrediCijenuMaterijala.
        /// </summary>
        private void IzracunajCijeneMaterijala()
        {
            if (idmat.Length > 0)
            {
                decimal pkol = 0;
                // Present stock is shown as plain decimal text when the lookup succeeds, and blank
                // otherwise.
                if (SQL.KolicinaPrisutnogMaterijala(idmat, ref pkol))
                {
                    tbPrisutnaKolMat.Text = pkol.ToString();
                }
                else
                {
                    tbPrisutnaKolMat.Text = string.Empty;
                }
                // cijena izračunata u skladu s količinom
                decimal cjed = -1;
                decimal ciznos = -1;
                BazenObjekata.TryParseDecimal(tbJedCijMat.Text,2,out cjed);
                BazenObjekata.TryParseDecimal(tbIznosMat.Text, 2, out ciznos);
                // A negative quantity, including the initial -1, clears both price boxes.
                if (kol_mat >= 0)
                {
                    if (SQL.OdrediCijenuMaterijala(idmat, kol_mat, ref cjed, ref ciznos))
                    {
                        decimal cmjedOld = -1;
                        decimal cmiznosOld = -1;
                        BazenObjekata.TryParseDecimal(tbIznosMat.Text, 2, out cmiznosOld);
                        BazenObjekata.TryParseDecimal(tbJedCijMat.Text, 2, out cmjedOld);
                        // Each box is rewritten only when the new value differs from what parses
                        // out of it, or when it is empty. If 12.50 is shown and the lookup returns
                        // 12.50, the text is left as it is.
                        if (ciznos != cmiznosOld || string.IsNullOrEmpty(tbIznosMat.Text))
                        {
                            tbIznosMat.Text = BazenObjekata.FormatNovac(ciznos);
                        }
                        if (cjed != cmjedOld || string.IsNullOrEmpty(tbJedCijMat.Text))
                        {
                            tbJedCijMat.Text = BazenObjekata.FormatNovac(cjed);
                        }
                        // On success, the stock quantity is reformatted with FormatBroj, replacing
                        // the plain ToString text set above.
                        tbPrisutnaKolMat.Text = BazenObjekata.FormatBroj(pkol);
                    }
                    else
                    {
                        this.tbJedCijMat.Text = this.tbIznosMat.Text = string.Empty;
                    }
                }
                else
                {
                    this.tbJedCijMat.Text = this.tbIznosMat.Text = string.Empty;
                }
            }
            else
            {
                this.tbPrisutnaKolMat.Text = this.tbJedCijMat.Text = this.tbIznosMat.Text = string.Empty;
            }
        }

        /// <summary>
        /// Sums iznos_obrade over all rows, so an empty table gives 0. Any failure, such as a
        /// DBNull amount failing the decimal cast, blanks the total instead of throwing.
        /// </summary>
        private void ProracunajUkupnuCijenuObrada()
        {
            try
            {
                decimal uk = 0;
                for (int i = 0; i < obrade.Rows.Count; i++)
                {
                    uk += (decimal)obrade.Rows[i]["iznos_obrade"];
                }
                tbUkupnoObrade.Text = BazenObjekata.FormatNovac(uk);
            }
            catch
            {
                tbUkupnoObrade.Text = string.Empty;
            }
        }

        /// <summary>
        /// Same as the processing total, summed over iznos_mat into tbUkupnoMat.
        /// </summary>
        private void ProracunajUkupnuCijenuMaterijala()
        {
            try
            {
                decimal uk = 0;
                for (int i = 0; i < materijali.Rows.Count; i++)
                {
                    uk += (decimal)materijali.Rows[i]["iznos_mat"];
                }
                tbUkupnoMat.Text = BazenObjekata.FormatNovac(uk);
            }
            catch
            {
                tbUkupnoMat.Text = string.Empty;
            }
        }



        /// <summary>
        /// Disposes the designer's components container when disposing, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer layout: creates the controls, applies localized resources, binds grid columns
        /// to table columns by DataPropertyName, and hooks the TextChanged, Click and
        /// SelectionChanged handlers above. The price, amount and total boxes start read-only, and
        /// Init may unlock the material price boxes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleWorkOrderDetails));
            this.label8 = new System.Windows.Forms.Label();
            this.tbJedCijMat = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
            this.label6 = new System.Windows.Forms.Label();
            this.btnNoviMat = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSpremiMat = new System.Windows.Forms.Button();
            this.tbUkupnoMat = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
            this.dgvMaterijali = new System.Windows.Forms.DataGridView();
            this.id_materijal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.oznaka_mat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.naziv_mat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kolicina_mat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cijena_mat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iznos_mat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbIznosMat = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
            this.tbKolicinaMat = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
            this.label2 = new System.Windows.Forms.Label();
            this.tcWO = new System.Windows.Forms.TabControl();
            this.tpObrade = new System.Windows.Forms.TabPage();
            this.tbNazObr = new ELVIVEX.Kontrole.elvivexAutoCompleteTextBox();
            this.tbJMObr = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbJedCijIntObr = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
            this.tbIznosIntObr = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
            this.label11 = new System.Windows.Forms.Label();
            this.btnObrisiObr = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.btnNovaObr = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.tbVrIzH = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
            this.btnSpremiObr = new System.Windows.Forms.Button();
            this.tbOpisObr = new System.Windows.Forms.TextBox();
            this.tbUkupnoObrade = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
            this.label13 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.dgvObrade = new System.Windows.Forms.DataGridView();
            this.redni_br_obr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id_obrada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.naziv_obr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vrijeme_izr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.opis_rada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jed_cijena_obrade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iznos_obrade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label12 = new System.Windows.Forms.Label();
            this.tpMaterijal = new System.Windows.Forms.TabPage();
            this.tbNazivMat = new ELVIVEX.Kontrole.elvivexAutoCompleteTextBox();
            this.tbOznakaMat = new ELVIVEX.Kontrole.elvivexAutoCompleteTextBox();
            this.btnObrisiMat = new System.Windows.Forms.Button();
            this.lblPrisKolMat = new System.Windows.Forms.Label();
            this.tbPrisutnaKolMat = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
            this.tbJM = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterijali)).BeginInit();
            this.tcWO.SuspendLayout();
            this.tpObrade.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbNazObr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvObrade)).BeginInit();
            this.tpMaterijal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbNazivMat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOznakaMat)).BeginInit();
            this.SuspendLayout();
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // tbJedCijMat
            // 
            this.tbJedCijMat.DecimalPlaces = 2;
            this.tbJedCijMat.FocusedColor = System.Drawing.Color.Yellow;
            resources.ApplyResources(this.tbJedCijMat, "tbJedCijMat");
            this.tbJedCijMat.Name = "tbJedCijMat";
            this.tbJedCijMat.NormalColor = System.Drawing.SystemColors.Window;
            this.tbJedCijMat.NumberType = ELVIVEX.NumberType.Money;
            this.tbJedCijMat.ReadOnly = true;
            this.tbJedCijMat.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // btnNoviMat
            // 
            resources.ApplyResources(this.btnNoviMat, "btnNoviMat");
            this.btnNoviMat.Name = "btnNoviMat";
            this.btnNoviMat.UseVisualStyleBackColor = true;
            this.btnNoviMat.Click += new System.EventHandler(this.btnNoviMat_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // btnSpremiMat
            // 
            resources.ApplyResources(this.btnSpremiMat, "btnSpremiMat");
            this.btnSpremiMat.Name = "btnSpremiMat";
            this.btnSpremiMat.UseVisualStyleBackColor = true;
            this.btnSpremiMat.Click += new System.EventHandler(this.btnSpremiMat_Click);
            // 
            // tbUkupnoMat
            // 
            resources.ApplyResources(this.tbUkupnoMat, "tbUkupnoMat");
            this.tbUkupnoMat.DecimalPlaces = 2;
            this.tbUkupnoMat.FocusedColor = System.Drawing.Color.Yellow;
            this.tbUkupnoMat.Name = "tbUkupnoMat";
            this.tbUkupnoMat.NormalColor = System.Drawing.SystemColors.Window;
            this.tbUkupnoMat.NumberType = ELVIVEX.NumberType.Money;
            this.tbUkupnoMat.ReadOnly = true;
            this.tbUkupnoMat.TabStop = false;
            // 
            // dgvMaterijali
            // 
            this.dgvMaterijali.AllowUserToAddRows = false;
            this.dgvMaterijali.AllowUserToDeleteRows = false;
            this.dgvMaterijali.AllowUserToOrderColumns = true;
            this.dgvMaterijali.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgvMaterijali, "dgvMaterijali");
            this.dgvMaterijali.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMaterijali.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id_materijal,
            this.oznaka_mat,
            this.naziv_mat,
            this.kolicina_mat,
            this.cijena_mat,
            this.iznos_mat});
            this.dgvMaterijali.MultiSelect = false;
            this.dgvMaterijali.Name = "dgvMaterijali";
            this.dgvMaterijali.ReadOnly = true;
            this.dgvMaterijali.RowHeadersVisible = false;
            this.dgvMaterijali.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMaterijali.SelectionChanged += new System.EventHandler(this.dgvMaterijali_SelectionChanged);
            // 
            // id_materijal
            // 
            this.id_materijal.DataPropertyName = "id_materijal";
            this.id_materijal.FillWeight = 121.9117F;
            resources.ApplyResources(this.id_materijal, "id_materijal");
            this.id_materijal.Name = "id_materijal";
            this.id_materijal.ReadOnly = true;
            // 
            // oznaka_mat
            // 
            this.oznaka_mat.DataPropertyName = "oznaka_mat";
            resources.ApplyResources(this.oznaka_mat, "oznaka_mat");
            this.oznaka_mat.Name = "oznaka_mat";
            this.oznaka_mat.ReadOnly = true;
            // 
            // naziv_mat
            // 
            this.naziv_mat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.naziv_mat.DataPropertyName = "naziv_mat";
            this.naziv_mat.FillWeight = 162.1342F;
            resources.ApplyResources(this.naziv_mat, "naziv_mat");
            this.naziv_mat.Name = "naziv_mat";
            this.naziv_mat.ReadOnly = true;
            // 
            // kolicina_mat
            // 
            this.kolicina_mat.DataPropertyName = "kolicina_mat";
            this.kolicina_mat.FillWeight = 1.742961F;
            resources.ApplyResources(this.kolicina_mat, "kolicina_mat");
            this.kolicina_mat.Name = "kolicina_mat";
            this.kolicina_mat.ReadOnly = true;
            // 
            // cijena_mat
            // 
            this.cijena_mat.DataPropertyName = "cijena_mat";
            this.cijena_mat.FillWeight = 57.71666F;
            resources.ApplyResources(this.cijena_mat, "cijena_mat");
            this.cijena_mat.Name = "cijena_mat";
            this.cijena_mat.ReadOnly = true;
            // 
            // iznos_mat
            // 
            this.iznos_mat.DataPropertyName = "iznos_mat";
            this.iznos_mat.FillWeight = 75.37205F;
            resources.ApplyResources(this.iznos_mat, "iznos_mat");
            this.iznos_mat.Name = "iznos_mat";
            this.iznos_mat.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tbIznosMat
            // 
            resources.ApplyResources(this.tbIznosMat, "tbIznosMat");
            this.tbIznosMat.DecimalPlaces = 2;
            this.tbIznosMat.FocusedColor = System.Drawing.Color.Yellow;
            this.tbIznosMat.Name = "tbIznosMat";
            this.tbIznosMat.NormalColor = System.Drawing.SystemColors.Window;
            this.tbIznosMat.NumberType = ELVIVEX.NumberType.Money;
            this.tbIznosMat.ReadOnly = true;
            this.tbIznosMat.TabStop = false;
            // 
            // tbKolicinaMat
            // 
            this.tbKolicinaMat.DecimalPlaces = 3;
            this.tbKolicinaMat.FocusedColor = System.Drawing.Color.Yellow;
            resources.ApplyResources(this.tbKolicinaMat, "tbKolicinaMat");
            this.tbKolicinaMat.Name = "tbKolicinaMat";
            this.tbKolicinaMat.NormalColor = System.Drawing.SystemColors.Window;
            this.tbKolicinaMat.NumberType = ELVIVEX.NumberType.Quantity;
            this.tbKolicinaMat.TextChanged += new System.EventHandler(this.tbKolicina_TextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tcWO
            // 
            resources.ApplyResources(this.tcWO, "tcWO");
            this.tcWO.Controls.Add(this.tpObrade);
            this.tcWO.Controls.Add(this.tpMaterijal);
            this.tcWO.Name = "tcWO";
            this.tcWO.SelectedIndex = 0;
            this.tcWO.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            // 
            // tpObrade
            // 
            this.tpObrade.BackColor = System.Drawing.Color.Transparent;
            this.tpObrade.Controls.Add(this.tbNazObr);
            this.tpObrade.Controls.Add(this.tbJMObr);
            this.tpObrade.Controls.Add(this.label5);
            this.tpObrade.Controls.Add(this.tbJedCijIntObr);
            this.tpObrade.Controls.Add(this.tbIznosIntObr);
            this.tpObrade.Controls.Add(this.label11);
            this.tpObrade.Controls.Add(this.btnObrisiObr);
            this.tpObrade.Controls.Add(this.label14);
            this.tpObrade.Controls.Add(this.btnNovaObr);
            this.tpObrade.Controls.Add(this.label17);
            this.tpObrade.Controls.Add(this.tbVrIzH);
            this.tpObrade.Controls.Add(this.btnSpremiObr);
            this.tpObrade.Controls.Add(this.tbOpisObr);
            this.tpObrade.Controls.Add(this.tbUkupnoObrade);
            this.tpObrade.Controls.Add(this.label13);
            this.tpObrade.Controls.Add(this.label19);
            this.tpObrade.Controls.Add(this.dgvObrade);
            this.tpObrade.Controls.Add(this.label12);
            resources.ApplyResources(this.tpObrade, "tpObrade");
            this.tpObrade.Name = "tpObrade";
            this.tpObrade.UseVisualStyleBackColor = true;
            // 
            // tbNazObr
            // 
            resources.ApplyResources(this.tbNazObr, "tbNazObr");
            this.tbNazObr.bazaId = null;
            this.tbNazObr.bazaKolona = null;
            this.tbNazObr.bazaOpis = null;
            this.tbNazObr.bazaShema = null;
            this.tbNazObr.bazaTipPodatka = "obrada";
            this.tbNazObr.bazaUvjet = null;
            this.tbNazObr.Name = "tbNazObr";
            this.tbNazObr.TextChanged += new System.EventHandler(this.tbNazObr_TextChanged);
            // 
            // tbJMObr
            // 
            resources.ApplyResources(this.tbJMObr, "tbJMObr");
            this.tbJMObr.Name = "tbJMObr";
            this.tbJMObr.ReadOnly = true;
            this.tbJMObr.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tbJedCijIntObr
            // 
            this.tbJedCijIntObr.DecimalPlaces = 2;
            this.tbJedCijIntObr.FocusedColor = System.Drawing.Color.Yellow;
            resources.ApplyResources(this.tbJedCijIntObr, "tbJedCijIntObr");
            this.tbJedCijIntObr.Name = "tbJedCijIntObr";
            this.tbJedCijIntObr.NormalColor = System.Drawing.SystemColors.Window;
            this.tbJedCijIntObr.NumberType = ELVIVEX.NumberType.Money;
            this.tbJedCijIntObr.ReadOnly = true;
            this.tbJedCijIntObr.TabStop = false;
            // 
            // tbIznosIntObr
            // 
            resources.ApplyResources(this.tbIznosIntObr, "tbIznosIntObr");
            this.tbIznosIntObr.DecimalPlaces = 2;
            this.tbIznosIntObr.FocusedColor = System.Drawing.Color.Yellow;
            this.tbIznosIntObr.Name = "tbIznosIntObr";
            this.tbIznosIntObr.NormalColor = System.Drawing.SystemColors.Window;
            this.tbIznosIntObr.NumberType = ELVIVEX.NumberType.Money;
            this.tbIznosIntObr.ReadOnly = true;
            this.tbIznosIntObr.TabStop = false;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // btnObrisiObr
            // 
            resources.ApplyResources(this.btnObrisiObr, "btnObrisiObr");
            this.btnObrisiObr.Name = "btnObrisiObr";
            this.btnObrisiObr.UseVisualStyleBackColor = true;
            this.btnObrisiObr.Click += new System.EventHandler(this.btnObrisiObr_Click);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // btnNovaObr
            // 
            resources.ApplyResources(this.btnNovaObr, "btnNovaObr");
            this.btnNovaObr.Name = "btnNovaObr";
            this.btnNovaObr.UseVisualStyleBackColor = true;
            this.btnNovaObr.Click += new System.EventHandler(this.btnNovaObr_Click);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // tbVrIzH
            // 
            this.tbVrIzH.DecimalPlaces = 3;
            this.tbVrIzH.FocusedColor = System.Drawing.Color.Yellow;
            resources.ApplyResources(this.tbVrIzH, "tbVrIzH");
            this.tbVrIzH.Name = "tbVrIzH";
            this.tbVrIzH.NormalColor = System.Drawing.SystemColors.Window;
            this.tbVrIzH.NumberType = ELVIVEX.NumberType.Quantity;
            this.tbVrIzH.TextChanged += new System.EventHandler(this.tbVrIzH_TextChanged);
            // 
            // btnSpremiObr
            // 
            resources.ApplyResources(this.btnSpremiObr, "btnSpremiObr");
            this.btnSpremiObr.Name = "btnSpremiObr";
            this.btnSpremiObr.UseVisualStyleBackColor = true;
            this.btnSpremiObr.Click += new System.EventHandler(this.btnSpremiObr_Click);
            // 
            // tbOpisObr
            // 
            resources.ApplyResources(this.tbOpisObr, "tbOpisObr");
            this.tbOpisObr.Name = "tbOpisObr";
            // 
            // tbUkupnoObrade
            // 
            resources.ApplyResources(this.tbUkupnoObrade, "tbUkupnoObrade");
            this.tbUkupnoObrade.DecimalPlaces = 2;
            this.tbUkupnoObrade.FocusedColor = System.Drawing.Color.Yellow;
            this.tbUkupnoObrade.Name = "tbUkupnoObrade";
            this.tbUkupnoObrade.NormalColor = System.Drawing.SystemColors.Window;
            this.tbUkupnoObrade.NumberType = ELVIVEX.NumberType.Money;
            this.tbUkupnoObrade.ReadOnly = true;
            this.tbUkupnoObrade.TabStop = false;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // dgvObrade
            // 
            this.dgvObrade.AllowUserToAddRows = false;
            this.dgvObrade.AllowUserToDeleteRows = false;
            this.dgvObrade.AllowUserToOrderColumns = true;
            this.dgvObrade.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgvObrade, "dgvObrade");
            this.dgvObrade.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvObrade.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.redni_br_obr,
            this.id_obrada,
            this.naziv_obr,
            this.vrijeme_izr,
            this.opis_rada,
            this.jed_cijena_obrade,
            this.iznos_obrade});
            this.dgvObrade.MultiSelect = false;
            this.dgvObrade.Name = "dgvObrade";
            this.dgvObrade.ReadOnly = true;
            this.dgvObrade.RowHeadersVisible = false;
            this.dgvObrade.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvObrade.SelectionChanged += new System.EventHandler(this.dgvObrade_SelectionChanged);
            // 
            // redni_br_obr
            // 
            this.redni_br_obr.DataPropertyName = "redni_br_obr";
            this.redni_br_obr.FillWeight = 39.77579F;
            resources.ApplyResources(this.redni_br_obr, "redni_br_obr");
            this.redni_br_obr.Name = "redni_br_obr";
            this.redni_br_obr.ReadOnly = true;
            // 
            // id_obrada
            // 
            this.id_obrada.DataPropertyName = "id_obrada";
            resources.ApplyResources(this.id_obrada, "id_obrada");
            this.id_obrada.MaxInputLength = 80;
            this.id_obrada.Name = "id_obrada";
            this.id_obrada.ReadOnly = true;
            // 
            // naziv_obr
            // 
            this.naziv_obr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.naziv_obr.DataPropertyName = "naziv_obr";
            this.naziv_obr.FillWeight = 191.6963F;
            resources.ApplyResources(this.naziv_obr, "naziv_obr");
            this.naziv_obr.Name = "naziv_obr";
            this.naziv_obr.ReadOnly = true;
            // 
            // vrijeme_izr
            // 
            this.vrijeme_izr.DataPropertyName = "vrijeme_izr";
            resources.ApplyResources(this.vrijeme_izr, "vrijeme_izr");
            this.vrijeme_izr.Name = "vrijeme_izr";
            this.vrijeme_izr.ReadOnly = true;
            // 
            // opis_rada
            // 
            this.opis_rada.DataPropertyName = "opis_rada";
            resources.ApplyResources(this.opis_rada, "opis_rada");
            this.opis_rada.Name = "opis_rada";
            this.opis_rada.ReadOnly = true;
            // 
            // jed_cijena_obrade
            // 
            this.jed_cijena_obrade.DataPropertyName = "jed_cijena_obrade";
            resources.ApplyResources(this.jed_cijena_obrade, "jed_cijena_obrade");
            this.jed_cijena_obrade.Name = "jed_cijena_obrade";
            this.jed_cijena_obrade.ReadOnly = true;
            // 
            // iznos_obrade
            // 
            this.iznos_obrade.DataPropertyName = "iznos_obrade";
            resources.ApplyResources(this.iznos_obrade, "iznos_obrade");
            this.iznos_obrade.Name = "iznos_obrade";
            this.iznos_obrade.ReadOnly = true;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // tpMaterijal
            // 
            this.tpMaterijal.BackColor = System.Drawing.Color.Transparent;
            this.tpMaterijal.Controls.Add(this.tbNazivMat);
            this.tpMaterijal.Controls.Add(this.tbOznakaMat);
            this.tpMaterijal.Controls.Add(this.btnObrisiMat);
            this.tpMaterijal.Controls.Add(this.lblPrisKolMat);
            this.tpMaterijal.Controls.Add(this.tbPrisutnaKolMat);
            this.tpMaterijal.Controls.Add(this.tbJM);
            this.tpMaterijal.Controls.Add(this.label9);
            this.tpMaterijal.Controls.Add(this.label8);
            this.tpMaterijal.Controls.Add(this.label2);
            this.tpMaterijal.Controls.Add(this.tbKolicinaMat);
            this.tpMaterijal.Controls.Add(this.tbJedCijMat);
            this.tpMaterijal.Controls.Add(this.tbIznosMat);
            this.tpMaterijal.Controls.Add(this.label1);
            this.tpMaterijal.Controls.Add(this.label3);
            this.tpMaterijal.Controls.Add(this.label6);
            this.tpMaterijal.Controls.Add(this.dgvMaterijali);
            this.tpMaterijal.Controls.Add(this.btnNoviMat);
            this.tpMaterijal.Controls.Add(this.tbUkupnoMat);
            this.tpMaterijal.Controls.Add(this.btnSpremiMat);
            this.tpMaterijal.Controls.Add(this.label4);
            resources.ApplyResources(this.tpMaterijal, "tpMaterijal");
            this.tpMaterijal.Name = "tpMaterijal";
            this.tpMaterijal.UseVisualStyleBackColor = true;
            // 
            // tbNazivMat
            // 
            resources.ApplyResources(this.tbNazivMat, "tbNazivMat");
            this.tbNazivMat.bazaId = null;
            this.tbNazivMat.bazaKolona = null;
            this.tbNazivMat.bazaOpis = null;
            this.tbNazivMat.bazaShema = null;
            this.tbNazivMat.bazaTipPodatka = "naziv_materijala";
            this.tbNazivMat.bazaUvjet = null;
            this.tbNazivMat.Name = "tbNazivMat";
            // 
            // tbOznakaMat
            // 
            resources.ApplyResources(this.tbOznakaMat, "tbOznakaMat");
            this.tbOznakaMat.bazaId = null;
            this.tbOznakaMat.bazaKolona = null;
            this.tbOznakaMat.bazaOpis = null;
            this.tbOznakaMat.bazaShema = null;
            this.tbOznakaMat.bazaTipPodatka = "oznaka_materijala";
            this.tbOznakaMat.bazaUvjet = null;
            this.tbOznakaMat.Name = "tbOznakaMat";
            this.tbOznakaMat.TextChanged += new System.EventHandler(this.tbOznaka_TextChanged);
            // 
            // btnObrisiMat
            // 
            resources.ApplyResources(this.btnObrisiMat, "btnObrisiMat");
            this.btnObrisiMat.Name = "btnObrisiMat";
            this.btnObrisiMat.UseVisualStyleBackColor = true;
            this.btnObrisiMat.Click += new System.EventHandler(this.btnObrisiMat_Click);
            // 
            // lblPrisKolMat
            // 
            resources.ApplyResources(this.lblPrisKolMat, "lblPrisKolMat");
            this.lblPrisKolMat.Name = "lblPrisKolMat";
            // 
            // tbPrisutnaKolMat
            // 
            this.tbPrisutnaKolMat.DecimalPlaces = 3;
            this.tbPrisutnaKolMat.FocusedColor = System.Drawing.Color.Yellow;
            resources.ApplyResources(this.tbPrisutnaKolMat, "tbPrisutnaKolMat");
            this.tbPrisutnaKolMat.Name = "tbPrisutnaKolMat";
            this.tbPrisutnaKolMat.NormalColor = System.Drawing.SystemColors.Window;
            this.tbPrisutnaKolMat.NumberType = ELVIVEX.NumberType.Quantity;
            this.tbPrisutnaKolMat.ReadOnly = true;
            this.tbPrisutnaKolMat.TabStop = false;
            // 
            // tbJM
            // 
            resources.ApplyResources(this.tbJM, "tbJM");
            this.tbJM.Name = "tbJM";
            this.tbJM.ReadOnly = true;
            this.tbJM.TabStop = false;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // SimpleWorkOrderDetails
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcWO);
            this.Name = "SimpleWorkOrderDetails";
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterijali)).EndInit();
            this.tcWO.ResumeLayout(false);
            this.tpObrade.ResumeLayout(false);
            this.tpObrade.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbNazObr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvObrade)).EndInit();
            this.tpMaterijal.ResumeLayout(false);
            this.tpMaterijal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbNazivMat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOznakaMat)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
