using ELVIVEX.Kontrole;

namespace ELVIVEX
{
  partial class frmZaprimiMaterijal
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmZaprimiMaterijal));
      this.btnClose = new System.Windows.Forms.Button();
      this.tbNazivNar = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.lblNazivStavke = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.tbKolicina = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
      this.label28 = new System.Windows.Forms.Label();
      this.tbUkIznosGot = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
      this.tbUkIznosVir = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
      this.lblVirIz = new System.Windows.Forms.Label();
      this.lblGotIz = new System.Windows.Forms.Label();
      this.tbUkIznos = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
      this.label23 = new System.Windows.Forms.Label();
      this.tbPorez = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
      this.label17 = new System.Windows.Forms.Label();
      this.rbPorezUkljucen = new System.Windows.Forms.RadioButton();
      this.rbPorezDodaje = new System.Windows.Forms.RadioButton();
      this.btnOk = new System.Windows.Forms.Button();
      this.tbJM = new System.Windows.Forms.TextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.tbMatBr = new System.Windows.Forms.TextBox();
      this.label9 = new System.Windows.Forms.Label();
      this.lblSkladiste = new System.Windows.Forms.Label();
      this.tbGotovina = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
      this.tbVirman = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
      this.lblVirJC = new System.Windows.Forms.Label();
      this.lblGotJC = new System.Windows.Forms.Label();
      this.tbCijena = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
      this.label7 = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.dtpDatum = new ELVIVEX.Kontrole.elvivexDate();
      this.tbGotovinaSkl = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
      this.tbVirmanSkl = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
      this.lblVirSkl = new System.Windows.Forms.Label();
      this.lblGotSkl = new System.Windows.Forms.Label();
      this.tbIznosSkl = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
      this.label11 = new System.Windows.Forms.Label();
      this.tbRabat = new System.Windows.Forms.TextBox();
      this.label12 = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.tbNazivMat = new ELVIVEX.Kontrole.elvivexAutoCompleteTextBox();
      this.tbOznakaMat = new ELVIVEX.Kontrole.elvivexAutoCompleteTextBox();
      this.tbValuta = new ELVIVEX.Kontrole.elvivexAutoCompleteTextBox();
      this.tbSkladiste = new ELVIVEX.Kontrole.elvivexAutoCompleteTextBox();
      this.tbNazivDob = new ELVIVEX.Kontrole.elvivexAutoCompleteTextBox();
      ((System.ComponentModel.ISupportInitialize)(this.dtpDatum)).BeginInit();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tbNazivMat)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbOznakaMat)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbValuta)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbSkladiste)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbNazivDob)).BeginInit();
      this.SuspendLayout();
      // 
      // btnClose
      // 
      resources.ApplyResources(this.btnClose, "btnClose");
      this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnClose.Name = "btnClose";
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // tbNazivNar
      // 
      resources.ApplyResources(this.tbNazivNar, "tbNazivNar");
      this.tbNazivNar.Name = "tbNazivNar";
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // lblNazivStavke
      // 
      resources.ApplyResources(this.lblNazivStavke, "lblNazivStavke");
      this.lblNazivStavke.Name = "lblNazivStavke";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // tbKolicina
      // 
      this.tbKolicina.DecimalPlaces = 3;
      this.tbKolicina.FocusedColor = System.Drawing.Color.Yellow;
      resources.ApplyResources(this.tbKolicina, "tbKolicina");
      this.tbKolicina.Name = "tbKolicina";
      this.tbKolicina.NormalColor = System.Drawing.SystemColors.Window;
      this.tbKolicina.NumberType = NumberType.Quantity;
      this.tbKolicina.TextChanged += new System.EventHandler(this.tbKolicina_TextChanged);
      // 
      // label28
      // 
      resources.ApplyResources(this.label28, "label28");
      this.label28.Name = "label28";
      // 
      // tbUkIznosGot
      // 
      this.tbUkIznosGot.DecimalPlaces = 2;
      this.tbUkIznosGot.FocusedColor = System.Drawing.Color.Yellow;
      resources.ApplyResources(this.tbUkIznosGot, "tbUkIznosGot");
      this.tbUkIznosGot.Name = "tbUkIznosGot";
      this.tbUkIznosGot.NormalColor = System.Drawing.SystemColors.Window;
      this.tbUkIznosGot.NumberType = NumberType.Money;
      // 
      // tbUkIznosVir
      // 
      this.tbUkIznosVir.DecimalPlaces = 2;
      this.tbUkIznosVir.FocusedColor = System.Drawing.Color.Yellow;
      resources.ApplyResources(this.tbUkIznosVir, "tbUkIznosVir");
      this.tbUkIznosVir.Name = "tbUkIznosVir";
      this.tbUkIznosVir.NormalColor = System.Drawing.SystemColors.Window;
      this.tbUkIznosVir.NumberType = NumberType.Money;
      // 
      // lblVirIz
      // 
      resources.ApplyResources(this.lblVirIz, "lblVirIz");
      this.lblVirIz.Name = "lblVirIz";
      // 
      // lblGotIz
      // 
      resources.ApplyResources(this.lblGotIz, "lblGotIz");
      this.lblGotIz.Name = "lblGotIz";
      // 
      // tbUkIznos
      // 
      this.tbUkIznos.DecimalPlaces = 2;
      this.tbUkIznos.FocusedColor = System.Drawing.Color.Yellow;
      resources.ApplyResources(this.tbUkIznos, "tbUkIznos");
      this.tbUkIznos.Name = "tbUkIznos";
      this.tbUkIznos.NormalColor = System.Drawing.SystemColors.Window;
      this.tbUkIznos.NumberType = NumberType.Money;
      // 
      // label23
      // 
      resources.ApplyResources(this.label23, "label23");
      this.label23.Name = "label23";
      // 
      // tbPorez
      // 
      this.tbPorez.DecimalPlaces = 2;
      this.tbPorez.FocusedColor = System.Drawing.Color.Yellow;
      resources.ApplyResources(this.tbPorez, "tbPorez");
      this.tbPorez.Name = "tbPorez";
      this.tbPorez.NormalColor = System.Drawing.SystemColors.Window;
      this.tbPorez.NumberType = NumberType.Money;
      this.tbPorez.TextChanged += new System.EventHandler(this.tbPorez_TextChanged);
      // 
      // label17
      // 
      resources.ApplyResources(this.label17, "label17");
      this.label17.Name = "label17";
      // 
      // rbPorezUkljucen
      // 
      resources.ApplyResources(this.rbPorezUkljucen, "rbPorezUkljucen");
      this.rbPorezUkljucen.Name = "rbPorezUkljucen";
      this.rbPorezUkljucen.UseVisualStyleBackColor = true;
      this.rbPorezUkljucen.CheckedChanged += new System.EventHandler(this.rbPorezUkljucen_CheckedChanged);
      // 
      // rbPorezDodaje
      // 
      resources.ApplyResources(this.rbPorezDodaje, "rbPorezDodaje");
      this.rbPorezDodaje.Checked = true;
      this.rbPorezDodaje.Name = "rbPorezDodaje";
      this.rbPorezDodaje.TabStop = true;
      this.rbPorezDodaje.UseVisualStyleBackColor = true;
      // 
      // btnOk
      // 
      resources.ApplyResources(this.btnOk, "btnOk");
      this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOk.Name = "btnOk";
      this.btnOk.UseVisualStyleBackColor = true;
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // tbJM
      // 
      resources.ApplyResources(this.tbJM, "tbJM");
      this.tbJM.Name = "tbJM";
      this.tbJM.ReadOnly = true;
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      // 
      // tbMatBr
      // 
      resources.ApplyResources(this.tbMatBr, "tbMatBr");
      this.tbMatBr.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.tbMatBr.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
      this.tbMatBr.Name = "tbMatBr";
      this.tbMatBr.ReadOnly = true;
      // 
      // label9
      // 
      resources.ApplyResources(this.label9, "label9");
      this.label9.Name = "label9";
      // 
      // lblSkladiste
      // 
      resources.ApplyResources(this.lblSkladiste, "lblSkladiste");
      this.lblSkladiste.Name = "lblSkladiste";
      // 
      // tbGotovina
      // 
      this.tbGotovina.DecimalPlaces = 2;
      this.tbGotovina.FocusedColor = System.Drawing.Color.Yellow;
      resources.ApplyResources(this.tbGotovina, "tbGotovina");
      this.tbGotovina.Name = "tbGotovina";
      this.tbGotovina.NormalColor = System.Drawing.SystemColors.Window;
      this.tbGotovina.NumberType = NumberType.Money;
      // 
      // tbVirman
      // 
      this.tbVirman.DecimalPlaces = 2;
      this.tbVirman.FocusedColor = System.Drawing.Color.Yellow;
      resources.ApplyResources(this.tbVirman, "tbVirman");
      this.tbVirman.Name = "tbVirman";
      this.tbVirman.NormalColor = System.Drawing.SystemColors.Window;
      this.tbVirman.NumberType = NumberType.Money;
      // 
      // lblVirJC
      // 
      resources.ApplyResources(this.lblVirJC, "lblVirJC");
      this.lblVirJC.Name = "lblVirJC";
      // 
      // lblGotJC
      // 
      resources.ApplyResources(this.lblGotJC, "lblGotJC");
      this.lblGotJC.Name = "lblGotJC";
      // 
      // tbCijena
      // 
      this.tbCijena.DecimalPlaces = 2;
      this.tbCijena.FocusedColor = System.Drawing.Color.Yellow;
      resources.ApplyResources(this.tbCijena, "tbCijena");
      this.tbCijena.Name = "tbCijena";
      this.tbCijena.NormalColor = System.Drawing.SystemColors.Window;
      this.tbCijena.NumberType = NumberType.Money;
      // 
      // label7
      // 
      resources.ApplyResources(this.label7, "label7");
      this.label7.Name = "label7";
      // 
      // label8
      // 
      resources.ApplyResources(this.label8, "label8");
      this.label8.Name = "label8";
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // label5
      // 
      resources.ApplyResources(this.label5, "label5");
      this.label5.Name = "label5";
      // 
      // dtpDatum
      // 
      resources.ApplyResources(this.dtpDatum, "dtpDatum");
      this.dtpDatum.Name = "dtpDatum";
      this.dtpDatum.Value = new System.DateTime(2007, 4, 15, 0, 0, 0, 0);
      // 
      // tbGotovinaSkl
      // 
      this.tbGotovinaSkl.FocusedColor = System.Drawing.Color.Yellow;
      resources.ApplyResources(this.tbGotovinaSkl, "tbGotovinaSkl");
      this.tbGotovinaSkl.Name = "tbGotovinaSkl";
      this.tbGotovinaSkl.NormalColor = System.Drawing.SystemColors.Window;
      this.tbGotovinaSkl.ReadOnly = true;
      // 
      // tbVirmanSkl
      // 
      this.tbVirmanSkl.FocusedColor = System.Drawing.Color.Yellow;
      resources.ApplyResources(this.tbVirmanSkl, "tbVirmanSkl");
      this.tbVirmanSkl.Name = "tbVirmanSkl";
      this.tbVirmanSkl.NormalColor = System.Drawing.SystemColors.Window;
      this.tbVirmanSkl.ReadOnly = true;
      // 
      // lblVirSkl
      // 
      resources.ApplyResources(this.lblVirSkl, "lblVirSkl");
      this.lblVirSkl.Name = "lblVirSkl";
      // 
      // lblGotSkl
      // 
      resources.ApplyResources(this.lblGotSkl, "lblGotSkl");
      this.lblGotSkl.Name = "lblGotSkl";
      // 
      // tbIznosSkl
      // 
      this.tbIznosSkl.FocusedColor = System.Drawing.Color.Yellow;
      resources.ApplyResources(this.tbIznosSkl, "tbIznosSkl");
      this.tbIznosSkl.Name = "tbIznosSkl";
      this.tbIznosSkl.NormalColor = System.Drawing.SystemColors.Window;
      this.tbIznosSkl.ReadOnly = true;
      // 
      // label11
      // 
      resources.ApplyResources(this.label11, "label11");
      this.label11.Name = "label11";
      // 
      // tbRabat
      // 
      this.tbRabat.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.tbRabat.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
      resources.ApplyResources(this.tbRabat, "tbRabat");
      this.tbRabat.Name = "tbRabat";
      this.tbRabat.TextChanged += new System.EventHandler(this.tbRabat_TextChanged);
      // 
      // label12
      // 
      resources.ApplyResources(this.label12, "label12");
      this.label12.Name = "label12";
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.tbNazivMat);
      this.panel1.Controls.Add(this.tbOznakaMat);
      this.panel1.Controls.Add(this.tbValuta);
      this.panel1.Controls.Add(this.tbSkladiste);
      this.panel1.Controls.Add(this.tbNazivDob);
      this.panel1.Controls.Add(this.tbRabat);
      this.panel1.Controls.Add(this.label12);
      this.panel1.Controls.Add(this.tbGotovinaSkl);
      this.panel1.Controls.Add(this.tbVirmanSkl);
      this.panel1.Controls.Add(this.lblVirSkl);
      this.panel1.Controls.Add(this.lblGotSkl);
      this.panel1.Controls.Add(this.tbIznosSkl);
      this.panel1.Controls.Add(this.label11);
      this.panel1.Controls.Add(this.dtpDatum);
      this.panel1.Controls.Add(this.label5);
      this.panel1.Controls.Add(this.label1);
      this.panel1.Controls.Add(this.label8);
      this.panel1.Controls.Add(this.tbGotovina);
      this.panel1.Controls.Add(this.tbVirman);
      this.panel1.Controls.Add(this.lblVirJC);
      this.panel1.Controls.Add(this.lblGotJC);
      this.panel1.Controls.Add(this.tbCijena);
      this.panel1.Controls.Add(this.label7);
      this.panel1.Controls.Add(this.tbMatBr);
      this.panel1.Controls.Add(this.label9);
      this.panel1.Controls.Add(this.tbJM);
      this.panel1.Controls.Add(this.label4);
      this.panel1.Controls.Add(this.btnOk);
      this.panel1.Controls.Add(this.lblSkladiste);
      this.panel1.Controls.Add(this.tbUkIznosGot);
      this.panel1.Controls.Add(this.tbUkIznosVir);
      this.panel1.Controls.Add(this.lblVirIz);
      this.panel1.Controls.Add(this.lblGotIz);
      this.panel1.Controls.Add(this.tbUkIznos);
      this.panel1.Controls.Add(this.label23);
      this.panel1.Controls.Add(this.tbPorez);
      this.panel1.Controls.Add(this.label17);
      this.panel1.Controls.Add(this.rbPorezUkljucen);
      this.panel1.Controls.Add(this.rbPorezDodaje);
      this.panel1.Controls.Add(this.tbKolicina);
      this.panel1.Controls.Add(this.label28);
      this.panel1.Controls.Add(this.label2);
      this.panel1.Controls.Add(this.tbNazivNar);
      this.panel1.Controls.Add(this.label3);
      this.panel1.Controls.Add(this.btnClose);
      this.panel1.Controls.Add(this.lblNazivStavke);
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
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
      // 
      // tbValuta
      // 
      this.tbValuta.bazaId = null;
      this.tbValuta.bazaKolona = null;
      this.tbValuta.bazaOpis = null;
      this.tbValuta.bazaShema = null;
      this.tbValuta.bazaTipPodatka = "valuta";
      this.tbValuta.bazaUvjet = null;
      resources.ApplyResources(this.tbValuta, "tbValuta");
      this.tbValuta.Name = "tbValuta";
      this.tbValuta.TextChanged += new System.EventHandler(this.tbValuta_TextChanged);
      // 
      // tbSkladiste
      // 
      resources.ApplyResources(this.tbSkladiste, "tbSkladiste");
      this.tbSkladiste.bazaId = null;
      this.tbSkladiste.bazaKolona = null;
      this.tbSkladiste.bazaOpis = null;
      this.tbSkladiste.bazaShema = null;
      this.tbSkladiste.bazaTipPodatka = "skladiste";
      this.tbSkladiste.bazaUvjet = null;
      this.tbSkladiste.Name = "tbSkladiste";
      this.tbSkladiste.TextChanged += new System.EventHandler(this.tbSkladiste_TextChanged);
      // 
      // tbNazivDob
      // 
      resources.ApplyResources(this.tbNazivDob, "tbNazivDob");
      this.tbNazivDob.bazaId = null;
      this.tbNazivDob.bazaKolona = null;
      this.tbNazivDob.bazaOpis = null;
      this.tbNazivDob.bazaShema = null;
      this.tbNazivDob.bazaTipPodatka = "dobavljac";
      this.tbNazivDob.bazaUvjet = null;
      this.tbNazivDob.Name = "tbNazivDob";
      this.tbNazivDob.TextChanged += new System.EventHandler(this.tbNazivDob_TextChanged);
      // 
      // frmZaprimiMaterijal
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panel1);
      this.Name = "frmZaprimiMaterijal";
      this.Load += new System.EventHandler(this.frmZaprimiMaterijal_Load);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmZaprimiNarudzbu_FormClosing);
      ((System.ComponentModel.ISupportInitialize)(this.dtpDatum)).EndInit();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tbNazivMat)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbOznakaMat)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbValuta)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbSkladiste)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbNazivDob)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Button btnClose;
    internal System.Windows.Forms.TextBox tbNazivNar;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label lblNazivStavke;
    private System.Windows.Forms.Label label2;
    internal ELVIVEX.Kontrole.elvivexTextBoxNumber tbKolicina;
    private System.Windows.Forms.Label label28;
    internal ELVIVEX.Kontrole.elvivexTextBoxNumber tbUkIznosGot;
    internal ELVIVEX.Kontrole.elvivexTextBoxNumber tbUkIznosVir;
    private System.Windows.Forms.Label lblVirIz;
    private System.Windows.Forms.Label lblGotIz;
    internal ELVIVEX.Kontrole.elvivexTextBoxNumber tbUkIznos;
    private System.Windows.Forms.Label label23;
    internal ELVIVEX.Kontrole.elvivexTextBoxNumber tbPorez;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.RadioButton rbPorezUkljucen;
    private System.Windows.Forms.RadioButton rbPorezDodaje;
    private System.Windows.Forms.Button btnOk;
    internal System.Windows.Forms.TextBox tbJM;
    private System.Windows.Forms.Label label4;
    internal System.Windows.Forms.TextBox tbMatBr;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label lblSkladiste;
    internal ELVIVEX.Kontrole.elvivexTextBoxNumber tbGotovina;
    internal ELVIVEX.Kontrole.elvivexTextBoxNumber tbVirman;
    private System.Windows.Forms.Label lblVirJC;
    private System.Windows.Forms.Label lblGotJC;
    internal ELVIVEX.Kontrole.elvivexTextBoxNumber tbCijena;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label5;
    private ELVIVEX.Kontrole.elvivexDate dtpDatum;
    internal ELVIVEX.Kontrole.elvivexTextBoxNumber tbGotovinaSkl;
    internal ELVIVEX.Kontrole.elvivexTextBoxNumber tbVirmanSkl;
    private System.Windows.Forms.Label lblVirSkl;
    private System.Windows.Forms.Label lblGotSkl;
    internal ELVIVEX.Kontrole.elvivexTextBoxNumber tbIznosSkl;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Panel panel1;
    internal ELVIVEX.Kontrole.elvivexAutoCompleteTextBox tbNazivDob;
    internal ELVIVEX.Kontrole.elvivexAutoCompleteTextBox tbSkladiste;
    internal ELVIVEX.Kontrole.elvivexAutoCompleteTextBox tbNazivMat;
    internal ELVIVEX.Kontrole.elvivexAutoCompleteTextBox tbOznakaMat;
    internal ELVIVEX.Kontrole.elvivexAutoCompleteTextBox tbValuta;
    internal System.Windows.Forms.TextBox tbRabat;
  }
}
