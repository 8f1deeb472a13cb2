/*
 * A Windows Forms user control for entering one line item: the user picks a kind (Proizvod,
 * Obrada, Materijal, or not defined), then types a code or a name, and the control looks up the
 * item in the shared SQL data. From the match it fills in the other box, the unit of measure and
 * the tax rate, then prices the item for the entered quantity. The radio handlers set tipStavke
 * and rebind autocomplete through PopuniCMSe. The code and name handlers share the
 * automatska_izmjena guard, so a box filled by one handler does not start the other. PostaviStavku
 * loads an existing item into the boxes, and the caller reads the result from the public fields.
 */
using System.Windows.Forms;
using System;

namespace ELVIVEX.Kontrole
{
    public class OdabirStavke : UserControl
    {
        /// <summary>
        /// Item kind used by every branch: 1 Proizvod, 2 Obrada, 3 Materijal, 10 not defined. It
        /// starts at 1 to match rbProizvod, which the designer checks by default.
        /// </summary>
        public int tipStavke = 1;
        public string idStavka = string.Empty;
        /// <summary>
        /// Parsed from tbKolicina. It is set to -1 when the text does not parse, so the "&gt; 0"
        /// tests in OdrediCijenuStavke skip pricing.
        /// </summary>
        public decimal kolicinaStavke = 0;
        /// <summary>
        /// Used only for product pricing, where it is passed to SQL.DohvatiCijenuProizvoda together
        /// with the id and the quantity.
        /// </summary>
        public string idKupac = string.Empty;
        /// <summary>
        /// Unit id kept in step with tbJM by tbJM_TextChanged. The not-defined branches use it as
        /// the unit before falling back to the base unit.
        /// </summary>
        public string idJm = string.Empty;
        /// <summary>
        /// Re-entry guard. While it is true, the code and name TextChanged handlers return at once,
        /// so text they set programmatically does not trigger a second lookup.
        /// </summary>
        private bool automatska_izmjena;

        private System.ComponentModel.IContainer components;
        internal elvivexTextBoxNumber tbPoreznaStopa;
        private Label label12;
        private Label label11;
        private RadioButton rbMaterijal;
        private RadioButton rbObrada;
        private RadioButton rbProizvod;
        private Label label17;
        internal elvivexTextBoxNumber tbIznos;
        private Label label15;
        private Label label14;
        private Label label27;
        internal elvivexTextBoxNumber tbCijena;
        internal elvivexTextBoxNumber tbKolicina;
        private Label label28;
        private RadioButton rbNijeDefinirano;
        internal elvivexAutoCompleteTextBox tbNazivStavke;
        internal elvivexAutoCompleteTextBox tbSifraStavke;
        internal elvivexAutoCompleteTextBox tbJM;

        public OdabirStavke()
        {
            //
            // This call is required by the Windows.Forms Designer.
            //
            InitializeComponent();
            // InitializeComponent leaves rbProizvod with TabStop = true, so the radio buttons are
            // taken out of the tab order before the control is first shown.
            MakniTabStop();

            //Postavke iznosa
            tbIznos.ReadOnly = !SQL.postavkePrograma.allowSettingCost;
            // The amount box can only be typed in and tabbed to when the program settings allow
            // setting the cost; otherwise it only shows computed values.
            tbIznos.TabStop = SQL.postavkePrograma.allowSettingCost;
            BazenObjekata.DefinirajOdnosCijenaIznos(tbKolicina, tbCijena, tbIznos);
        }

        private void MakniTabStop()
        {
            rbMaterijal.TabStop = rbNijeDefinirano.TabStop = rbProizvod.TabStop = rbObrada.TabStop = false;
        }

        #region GUI

        #region Tip stavke
        #region Proizvod        
        /// <summary>
        /// CheckedChanged fires on both the button being unchecked and the one being checked. Only
        /// the checked one changes tipStavke, but both rebind autocomplete and move focus.
        /// </summary>
        private void rbProizvod_CheckedChanged(object sender, EventArgs e)
        {
            if(rbProizvod.Checked)
            {
                tipStavke = 1;                              
            }
            PopuniCMSe();
            tbSifraStavke.Focus();
            tbSifraStavke.SelectAll();
            MakniTabStop();
        }
        #endregion

        #region Obrada
        private void rbObrada_CheckedChanged(object sender, EventArgs e)
        {
            if(rbObrada.Checked)
            {
                tipStavke = 2;                              
            }
            PopuniCMSe();
            tbSifraStavke.Focus();
            tbSifraStavke.SelectAll();
            MakniTabStop();
        }
        #endregion

        #region Materijal
        private void rbMaterijal_CheckedChanged(object sender, EventArgs e)
        {
            if(rbMaterijal.Checked)
            {       
                tipStavke = 3;                     
            }
            PopuniCMSe();
            // Materijal hands focusing to BazenObjekata.FokusirajMaterijal, unlike the other
            // kinds, which focus and select the code box directly.
            BazenObjekata.FokusirajMaterijal(tbSifraStavke, tbNazivStavke);
            MakniTabStop();
        }
        #endregion
        #endregion

        /// <summary>
        /// Rebinds the code and name autocomplete to the current kind. Each needed table is loaded
        /// into SQL.podaciDS only when it is not there yet, so switching back and forth does not
        /// reload it.
        /// </summary>
        private void PopuniCMSe()
        {            
            if(tipStavke == 1)//Proizvod
            {
                if(!SQL.podaciDS.Tables.Contains("proizvodi"))
                {
                    SQL.RefreshProizvode(RefreshTableType.Whenever);
                }
                Autocomplete.PostaviOdabirOznakeProizvodaTB(tbSifraStavke, true);
                Autocomplete.PostaviOdabirNazivaProizvodaTB(tbNazivStavke, true); 
            }
            else if(tipStavke == 2)//Obrada
            {
                if(!SQL.podaciDS.Tables.Contains("obrade"))
                {
                    SQL.RefreshObrade(RefreshTableType.Whenever);
                }
                if(!SQL.podaciDS.Tables.Contains("dodatni_podaci_obrade"))
                {
                    SQL.DohvatiDodatnePodatkeObrada();
                }
                Autocomplete.PostaviOdabirOznakeObradeTB(tbSifraStavke, true);
                Autocomplete.PostaviOdabirNazivaObradeTB(tbNazivStavke, true); 
            }
            else if(tipStavke == 3)//Materijal
            {
                if(!SQL.podaciDS.Tables.Contains("materijali"))
                {
                    SQL.RefreshMaterijale(RefreshTableType.Whenever);
                }
                Autocomplete.PostaviOdabirOznakeMaterijalaTB(tbSifraStavke, true);
                Autocomplete.PostaviOdabirNazivaMaterijalaTB(tbNazivStavke, true);
            }
            else
            {
                // Any kind other than 1, 2 or 3 (such as 10) gets no autocomplete source, because
                // the item is typed freely.
                Autocomplete.OcistiAutocompleteTB(tbSifraStavke);
                Autocomplete.OcistiAutocompleteTB(tbNazivStavke);                
            }
            // Re-runs the code lookup so the id, name, unit and price follow the new kind. Inside
            // PostaviStavku the guard is set, so this call returns without doing anything.
            tbSifraStavke_TextChanged(null, null);
        }
        #endregion

        #region Naziv i oznaka
        /// <summary>
        /// Resolves the typed code to an id for the current kind and fills in the name, tax rate
        /// and unit, then prices the item. It starts by clearing idStavka, so an unmatched code
        /// leaves the id empty and the price boxes untouched.
        /// </summary>
        private void tbSifraStavke_TextChanged(object sender, EventArgs e)
        {
            if(automatska_izmjena == true)
            {
                return;
            }
            // Setting tbNazivStavke.Text below raises tbNazivStavke_TextChanged. This flag makes
            // that handler return, which stops the two boxes from updating each other endlessly.
            automatska_izmjena = true;
            idStavka = string.Empty;
            string id_jm = string.Empty;
            if(tipStavke == 1)//Proizvod
            {
                idStavka = SQL.IdProizvodPrekoOznake(tbSifraStavke.Text);
                if(idStavka.Length > 0)
                {
                    System.Data.DataRow drMat = SQL.MaterijalRow(idStavka);
                    if(drMat != null)
                    {
                        id_jm = drMat["id_jm"].ToString();
                        System.Data.DataRow row = SQL.ProizvodiRow(idStavka);
                        if(row != null)
                        {
                            tbNazivStavke.Text = row["naziv_proizvoda"].ToString();
                        }
                        tbPoreznaStopa.Text = SQL.PoreznaStopaMaterijala(idStavka).ToString();
                    }
                    else
                    {
                        // The id matched but no row was found, so the default unit for
                        // material-type items is used instead. Obrada falls back to a time unit in
                        // the same way.
                        id_jm = SQL.OsnovnaJedinicaMjere;
                    }                    
                }
            }
            else if(tipStavke == 2)//Obrada
            {
                idStavka = SQL.IdObrada(tbSifraStavke.Text);
                if(idStavka.Length > 0)
                {
                    System.Data.DataRow row = SQL.ObradaRow(idStavka);
                    if(row != null)
                    {
                        id_jm = row["id_jm"].ToString();
                        tbNazivStavke.Text = SQL.StvarniNazivObrade(row["id_obrada"]);
                        tbPoreznaStopa.Text = SQL.PoreznaStopaObrade(idStavka).ToString();
                    }
                    else
                    {
                        id_jm = SQL.OsnovnaJedinicaVremena;
                    }                    
                }
            }
            else if(tipStavke == 3)//Materijal
            {
                idStavka = SQL.IdMaterijal(tbSifraStavke.Text);                
                if(idStavka.Length > 0)
                {
                    System.Data.DataRow row = SQL.MaterijalRow(idStavka);
                    if(row != null)
                    {
                        id_jm = row["id_jm"].ToString();
                        tbNazivStavke.Text = row["naziv_mat"].ToString();
                        tbPoreznaStopa.Text = SQL.PoreznaStopaMaterijala(idStavka).ToString();
                    }
                    else
                    {
                        id_jm = SQL.OsnovnaJedinicaMjere;
                    }
                }
            }
            else
            {
                // Free-typed item: there is no id. The unit comes from whatever tbJM last resolved
                // to, or from the base unit when tbJM resolved to nothing.
                idStavka = string.Empty;
                if(idJm.Length == 0)
                {
                    id_jm = SQL.OsnovnaJedinicaMjere;
                }
                else
                {
                    id_jm = idJm;
                }
                // A tax rate is filled in only when the box is empty, so a rate the user typed for
                // a free item survives later edits to the code.
                if(tbPoreznaStopa.Text.Length == 0)
                {
                    tbPoreznaStopa.Text = SQL.JedinstvenaPoreznaStopa;
                }
            }            
            // Setting tbJM.Text also runs tbJM_TextChanged, which updates idJm from the displayed
            // unit name.
            if(id_jm.Length > 0)
            {
                tbJM.Text = SQL.JedinicaMjere(id_jm);
            }
            else
            {
                tbJM.Text = string.Empty;
            }
            OdrediCijenuStavke();
            // The guard is lowered only after pricing, so price updates inside this handler cannot
            // start another lookup.
            automatska_izmjena = false;
        }

        /// <summary>
        /// Mirror of tbSifraStavke_TextChanged, driven by the name. It fills the code box and the
        /// unit but leaves the tax rate as it is. For free items it does not default the tax rate
        /// either.
        /// </summary>
        private void tbNazivStavke_TextChanged(object sender, EventArgs e)
        {
            if(automatska_izmjena == true)
            {
                return;
            }
            automatska_izmjena = true;
            idStavka = string.Empty;
            string id_jm = string.Empty;
            if(tipStavke == 1)//Proizvod
            {
                idStavka = SQL.IdProizvodPrekoNaziva(tbNazivStavke.Text);
                if(idStavka.Length > 0)
                {
                    System.Data.DataRow row = SQL.MaterijalRow(idStavka);
                    if(row != null)
                    {
                        id_jm = row["id_jm"].ToString();
                        tbSifraStavke.Text = row["oznaka_mat"].ToString();
                    }
                    else
                    {
                        id_jm = SQL.OsnovnaJedinicaMjere;
                    }                    
                }
            }
            else if(tipStavke == 2)//Obrada
            {
                idStavka = SQL.IdObradaPrekoNaziva(tbNazivStavke.Text);
                if(idStavka.Length > 0)
                {
                    System.Data.DataRow row = SQL.ObradaRow(idStavka);
                    if(row != null)
                    {
                        id_jm = row["id_jm"].ToString();
                        tbSifraStavke.Text = row["naziv_obr"].ToString();
                    }
                    else
                    {
                        id_jm = SQL.OsnovnaJedinicaVremena;
                    }                    
                }
            }
            else if(tipStavke == 3)//Materijal
            {
                idStavka = SQL.IdMaterijalPrekoNaziva(tbNazivStavke.Text);                
                if(idStavka.Length > 0)
                {
                    System.Data.DataRow row = SQL.MaterijalRow(idStavka);
                    if(row != null)
                    {
                        id_jm = row["id_jm"].ToString();
                        tbSifraStavke.Text = row["oznaka_mat"].ToString();
                    }
                    else
                    {
                        id_jm = SQL.OsnovnaJedinicaMjere;
                    }
                }
            }
            else
            {
                idStavka = string.Empty;
                if(idJm.Length == 0)
                {
                    id_jm = SQL.OsnovnaJedinicaMjere;
                }
                else
                {
                    id_jm = idJm;
                }
            }
            if(id_jm.Length > 0)
            {
                tbJM.Text = SQL.JedinicaMjere(id_jm);
            }
            else
            {
                tbJM.Text = string.Empty;
            }
            OdrediCijenuStavke();
            automatska_izmjena = false;
        }

        /// <summary>
        /// Asks SQL for a unit price (iCal) and a total (sCal) for the current id and quantity, and
        /// writes both as money text. Nothing is written when the id is empty or the quantity is
        /// not positive, so the old values remain. The last branch covers every kind other than 1
        /// and 2 that has an id.
        /// </summary>
        private void OdrediCijenuStavke()
        {            
            if(tipStavke == 1 && idStavka.Length > 0 && kolicinaStavke > 0)
            {
                decimal iCal = 0;
                decimal sCal = 0;
                decimal pbv = 0;                
                // Only product pricing passes the customer id. The pbv out value is fetched but
                // not shown.
                SQL.DohvatiCijenuProizvoda(idStavka, idKupac, kolicinaStavke, ref iCal, ref sCal, ref pbv);
                tbCijena.Text = BazenObjekata.FormatNovac(iCal);
                tbIznos.Text = BazenObjekata.FormatNovac(sCal);
            }
            else if(tipStavke == 2 && idStavka.Length > 0 && kolicinaStavke > 0)
            {
                decimal iCal = 0;
                decimal sCal = 0;
                SQL.OdrediCijenuInterneObrade(idStavka, kolicinaStavke, ref iCal, ref sCal);
                tbCijena.Text = BazenObjekata.FormatNovac(iCal);
                tbIznos.Text = BazenObjekata.FormatNovac(sCal);
            }
            else if(idStavka.Length > 0 && kolicinaStavke > 0)
            {
                decimal iCal = 0;
                decimal sCal = 0;
                SQL.OdrediCijenuMaterijala(idStavka, kolicinaStavke, ref iCal, ref sCal);
                tbCijena.Text = BazenObjekata.FormatNovac(iCal);
                tbIznos.Text = BazenObjekata.FormatNovac(sCal);
            }
        }

        private void tbKolicina_TextChanged(object sender, EventArgs e)
        {
            // This handler has no guard, so quantity changes reprice the item even while
            // PostaviStavku is filling the boxes.
            PopraviCijenu();
        }

        private void PopraviCijenu()
        {
            // Parses with 3 decimal places, matching tbKolicina.DecimalPlaces. For example, "abc"
            // gives -1 and pricing is skipped.
            if(!BazenObjekata.TryParseDecimal(tbKolicina.Text, 3, out kolicinaStavke))
            {
                kolicinaStavke = -1;
            }            
            OdrediCijenuStavke();
        }

        private void OcistiCijene()
        {
            tbCijena.Text = tbIznos.Text = "0";
        }

        #endregion

        /// <summary>
        /// Loads an existing item into the control without running lookups. With the guard set,
        /// checking a radio button still runs its handler, but the code lookup inside PopuniCMSe
        /// returns at once.
        /// </summary>
        public void PostaviStavku(int tip, string id, string oznaka, string naziv, string kolicina, string jm, string cijena, string iznos, string stopa)
        {
            automatska_izmjena = true;
            if(tip == 1)
            {
                // The other buttons are cleared first and the target is checked last, so the
                // target's CheckedChanged runs after the others.
                rbMaterijal.Checked = rbObrada.Checked = rbNijeDefinirano.Checked = false;
                rbProizvod.Checked = true;
            }
            else if(tip == 2 || tip == 20)
            {
                rbMaterijal.Checked = rbProizvod.Checked = rbNijeDefinirano.Checked = false;
                rbObrada.Checked = true;
            }
            else if(tip == 3 || tip == 30)
            {
                rbProizvod.Checked = rbObrada.Checked = rbNijeDefinirano.Checked = false;
                rbMaterijal.Checked = true;
            }
            else
            {
                rbMaterijal.Checked = rbObrada.Checked = rbProizvod.Checked = false;
                rbNijeDefinirano.Checked = true;
            }
            // The caller's tip is stored as given, overwriting the value the radio handler just
            // set. For example, 20 stays 20 rather than 2.
            tipStavke = tip;
            tbNazivStavke.Text = naziv;
            tbSifraStavke.Text = oznaka;
            idStavka = id;
            // With no unit supplied, the guard is briefly lowered so the full code lookup can work
            // out the id, name, unit, tax rate and price. That lookup replaces the idStavka
            // assigned just above.
            if(jm.Length == 0)
            {                
                automatska_izmjena = false;
                tbSifraStavke_TextChanged(null, null);
                automatska_izmjena = true;
            }
            else
            {
                tbJM.Text = SQL.JedinicaMjere(jm);
            }
            // The quantity is set before the price and amount. Its unguarded handler may reprice
            // the item, but the caller's cijena and iznos are written afterwards and take
            // precedence.
            tbKolicina.Text = kolicina;
            tbCijena.Text = cijena;
            tbIznos.Text = iznos;
            tbPoreznaStopa.Text = stopa;
            automatska_izmjena = false;
        }

        public void OcistiSve()
        {
            // The chained assignment clears boxes from right to left. Clearing tbSifraStavke runs
            // its lookup, which may refill tbJM after it has been cleared. tbPoreznaStopa is not
            // cleared.
            tbNazivStavke.Text = tbSifraStavke.Text = tbKolicina.Text = tbJM.Text = tbCijena.Text = tbIznos.Text = string.Empty;
        }

        /// <summary>
        /// Kind 10: the unit box is editable and tabbable only in this mode, because the unit
        /// cannot come from a catalogue row.
        /// </summary>
        private void rbNijeDefinirano_CheckedChanged(object sender, EventArgs e)
        {
            if(rbNijeDefinirano.Checked)
            {
                tipStavke = 10;
            }
            tbJM.ReadOnly = !rbNijeDefinirano.Checked;
            tbJM.TabStop = rbNijeDefinirano.Checked;
            PopuniCMSe();
            tbSifraStavke.Focus();
            tbSifraStavke.SelectAll();
            MakniTabStop();
        }

        private void tbJM_TextChanged(object sender, EventArgs e)
        {
            // Keeps idJm matching the unit text, whether the user typed it or a lookup set it.
            idJm = SQL.IdJedinicaMjere(tbJM.Text);
        }

        /// <summary>
        /// Disposes designer-created components, then lets the base class dispose the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. rbProizvod.Checked is set before its CheckedChanged handler is
        /// attached, so no handler runs during construction. The code and name boxes start bound to
        /// the product table.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OdabirStavke));
            this.tbPoreznaStopa = new elvivexTextBoxNumber();
            this.label12 = new Label();
            this.label11 = new Label();
            this.rbMaterijal = new RadioButton();
            this.rbObrada = new RadioButton();
            this.rbProizvod = new RadioButton();
            this.label17 = new Label();
            this.tbIznos = new elvivexTextBoxNumber();
            this.label15 = new Label();
            this.label14 = new Label();
            this.label27 = new Label();
            this.tbCijena = new elvivexTextBoxNumber();
            this.tbKolicina = new elvivexTextBoxNumber();
            this.label28 = new Label();
            this.rbNijeDefinirano = new RadioButton();
            this.tbJM = new elvivexAutoCompleteTextBox();
            this.tbNazivStavke = new elvivexAutoCompleteTextBox();
            this.tbSifraStavke = new elvivexAutoCompleteTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.tbJM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNazivStavke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSifraStavke)).BeginInit();
            this.SuspendLayout();
            // 
            // tbPoreznaStopa
            // 
            this.tbPoreznaStopa.FocusedColor = System.Drawing.Color.Yellow;
            resources.ApplyResources(this.tbPoreznaStopa, "tbPoreznaStopa");
            this.tbPoreznaStopa.Name = "tbPoreznaStopa";
            this.tbPoreznaStopa.NormalColor = System.Drawing.SystemColors.Window;
            this.tbPoreznaStopa.TabStop = false;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // rbMaterijal
            // 
            resources.ApplyResources(this.rbMaterijal, "rbMaterijal");
            this.rbMaterijal.Name = "rbMaterijal";
            this.rbMaterijal.UseVisualStyleBackColor = true;
            this.rbMaterijal.CheckedChanged += new EventHandler(this.rbMaterijal_CheckedChanged);
            // 
            // rbObrada
            // 
            resources.ApplyResources(this.rbObrada, "rbObrada");
            this.rbObrada.Name = "rbObrada";
            this.rbObrada.UseVisualStyleBackColor = true;
            this.rbObrada.CheckedChanged += new EventHandler(this.rbObrada_CheckedChanged);
            // 
            // rbProizvod
            // 
            resources.ApplyResources(this.rbProizvod, "rbProizvod");
            this.rbProizvod.Checked = true;
            this.rbProizvod.Name = "rbProizvod";
            this.rbProizvod.TabStop = true;
            this.rbProizvod.UseVisualStyleBackColor = true;
            this.rbProizvod.CheckedChanged += new EventHandler(this.rbProizvod_CheckedChanged);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // tbIznos
            // 
            resources.ApplyResources(this.tbIznos, "tbIznos");
            this.tbIznos.DecimalPlaces = 2;
            this.tbIznos.FocusedColor = System.Drawing.Color.Yellow;
            this.tbIznos.Name = "tbIznos";
            this.tbIznos.NormalColor = System.Drawing.SystemColors.Window;
            this.tbIznos.NumberType = NumberType.Money;
            this.tbIznos.ReadOnly = true;
            this.tbIznos.TabStop = false;
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // tbCijena
            // 
            resources.ApplyResources(this.tbCijena, "tbCijena");
            this.tbCijena.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.tbCijena.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.tbCijena.DecimalPlaces = 2;
            this.tbCijena.FocusedColor = System.Drawing.Color.Yellow;
            this.tbCijena.Name = "tbCijena";
            this.tbCijena.NormalColor = System.Drawing.SystemColors.Window;
            this.tbCijena.NumberType = NumberType.Money;
            // 
            // tbKolicina
            // 
            this.tbKolicina.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.tbKolicina.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.tbKolicina.DecimalPlaces = 3;
            this.tbKolicina.FocusedColor = System.Drawing.Color.Yellow;
            resources.ApplyResources(this.tbKolicina, "tbKolicina");
            this.tbKolicina.Name = "tbKolicina";
            this.tbKolicina.NormalColor = System.Drawing.SystemColors.Window;
            this.tbKolicina.NumberType = NumberType.Quantity;
            this.tbKolicina.TextChanged += new EventHandler(this.tbKolicina_TextChanged);
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // rbNijeDefinirano
            // 
            resources.ApplyResources(this.rbNijeDefinirano, "rbNijeDefinirano");
            this.rbNijeDefinirano.Name = "rbNijeDefinirano";
            this.rbNijeDefinirano.UseVisualStyleBackColor = true;
            this.rbNijeDefinirano.CheckedChanged += new EventHandler(this.rbNijeDefinirano_CheckedChanged);
            // 
            // tbJM
            // 
            resources.ApplyResources(this.tbJM, "tbJM");
            this.tbJM.bazaId = null;
            this.tbJM.bazaKolona = null;
            this.tbJM.bazaOpis = null;
            this.tbJM.bazaShema = null;
            this.tbJM.bazaTipPodatka = "jedinica_mjere";
            this.tbJM.bazaUvjet = null;
            this.tbJM.Name = "tbJM";
            this.tbJM.ReadOnly = true;
            this.tbJM.TabStop = false;
            this.tbJM.TextChanged += new EventHandler(this.tbJM_TextChanged);
            // 
            // tbNazivStavke
            // 
            resources.ApplyResources(this.tbNazivStavke, "tbNazivStavke");
            this.tbNazivStavke.bazaId = "id_proizvod";
            this.tbNazivStavke.bazaKolona = "naziv_proizvoda";
            this.tbNazivStavke.bazaOpis = "opis_proizvoda";
            this.tbNazivStavke.bazaShema = "public";
            this.tbNazivStavke.bazaTablica = "proizvodi";
            this.tbNazivStavke.bazaUvjet = null;
            this.tbNazivStavke.Name = "tbNazivStavke";
            this.tbNazivStavke.TextChanged += new EventHandler(this.tbNazivStavke_TextChanged);
            // 
            // tbSifraStavke
            // 
            resources.ApplyResources(this.tbSifraStavke, "tbSifraStavke");
            this.tbSifraStavke.bazaId = "id_proizvod";
            this.tbSifraStavke.bazaKolona = "oznaka_proizvoda";
            this.tbSifraStavke.bazaOpis = "opis_proizvoda";
            this.tbSifraStavke.bazaShema = "public";
            this.tbSifraStavke.bazaTablica = "proizvodi";
            this.tbSifraStavke.bazaUvjet = null;
            this.tbSifraStavke.Name = "tbSifraStavke";
            this.tbSifraStavke.TextChanged += new EventHandler(this.tbSifraStavke_TextChanged);
            // 
            // OdabirStavke
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tbJM);
            this.Controls.Add(this.tbNazivStavke);
            this.Controls.Add(this.tbSifraStavke);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tbPoreznaStopa);
            this.Controls.Add(this.rbProizvod);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.rbMaterijal);
            this.Controls.Add(this.rbObrada);
            this.Controls.Add(this.tbIznos);
            this.Controls.Add(this.rbNijeDefinirano);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.tbCijena);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.tbKolicina);
            this.Name = "OdabirStavke";
            ((System.ComponentModel.ISupportInitialize)(this.tbJM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNazivStavke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSifraStavke)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
