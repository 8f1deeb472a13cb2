namespace ELVIVEX
{
    partial class frmMain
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
            this.components = new System.ComponentModel.Container();
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.tsmiSifrarnici = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPopisAdresara = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAdresar = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMaterijal = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPopisObrada = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiObrada = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPopisRadnika = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRadnik = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOdjeli = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRadnaMjesta = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSkladista = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNacinDostave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNacinIsporuke = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNacinPlacanja = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiProdaja = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiIzlazniRacun = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPretragaRacuna = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPonuda = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPretragaPonuda = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiProizvodnja = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRadniNalog = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPretragaRadnihNaloga = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSkladiste = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZaprimiMaterijal = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPretragaPrimki = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPregledSkladista = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPretragaSkladista = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiIzvjestaji = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiIspisIzvjestaja = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPredlosciIzvjestaja = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAdministracija = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPostavkeKorisnika = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPostavkeServera = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOdrzavanjeSustava = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZatvoriPoslovnuGodinu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEkstenzije = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOcijeniProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNadogradnja = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbAdresar = new System.Windows.Forms.ToolStripButton();
            this.tsbIzlazniRacun = new System.Windows.Forms.ToolStripButton();
            this.tsbRadniNalog = new System.Windows.Forms.ToolStripButton();
            this.tsbPonuda = new System.Windows.Forms.ToolStripButton();
            this.tsbZaprimiMaterijal = new System.Windows.Forms.ToolStripButton();
            this.tscTop = new System.Windows.Forms.ToolStripContainer();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.ssMain = new System.Windows.Forms.StatusStrip();
            this.tsslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslKorisnik = new System.Windows.Forms.ToolStripStatusLabel();
            this.tspbNapredak = new System.Windows.Forms.ToolStripProgressBar();
            this.niMain = new System.Windows.Forms.NotifyIcon(this.components);
            this.msMain.SuspendLayout();
            this.tscTop.TopToolStripPanel.SuspendLayout();
            this.tscTop.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.ssMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // msMain
            // 
            this.msMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(1000, 24);
            this.msMain.TabIndex = 0;
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmiSifrarnici, this.tsmiProdaja, this.tsmiProizvodnja, this.tsmiSkladiste, this.tsmiIzvjestaji, this.tsmiAdministracija });
            // 
            // tsmiSifrarnici
            // 
            this.tsmiSifrarnici.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmiPopisAdresara, this.tsmiAdresar, this.tsmiMaterijal, this.tsmiPopisObrada, this.tsmiObrada, this.tsmiPopisRadnika, this.tsmiRadnik, this.tsmiOdjeli, this.tsmiRadnaMjesta, this.tsmiSkladista, this.tsmiNacinDostave, this.tsmiNacinIsporuke, this.tsmiNacinPlacanja });
            this.tsmiSifrarnici.Name = "tsmiSifrarnici";
            this.tsmiSifrarnici.Text = "Code lists";
            this.tsmiPopisAdresara.Name = "tsmiPopisAdresara";
            this.tsmiPopisAdresara.Text = "Address book";
            this.tsmiAdresar.Name = "tsmiAdresar";
            this.tsmiAdresar.Text = ELVIVEX.Prijevodi.Resource.naslovAdresar;
            this.tsmiMaterijal.Name = "tsmiMaterijal";
            this.tsmiMaterijal.Text = ELVIVEX.Prijevodi.Resource.naslovMaterijal;
            this.tsmiPopisObrada.Name = "tsmiPopisObrada";
            this.tsmiPopisObrada.Text = "Operations";
            this.tsmiObrada.Name = "tsmiObrada";
            this.tsmiObrada.Text = ELVIVEX.Prijevodi.Resource.naslovObrade;
            this.tsmiPopisRadnika.Name = "tsmiPopisRadnika";
            this.tsmiPopisRadnika.Text = "Workers";
            this.tsmiRadnik.Name = "tsmiRadnik";
            this.tsmiRadnik.Text = ELVIVEX.Prijevodi.Resource.naslovRadnik;
            this.tsmiOdjeli.Name = "tsmiOdjeli";
            this.tsmiOdjeli.Text = ELVIVEX.Prijevodi.Resource.naslovOdjel;
            this.tsmiRadnaMjesta.Name = "tsmiRadnaMjesta";
            this.tsmiRadnaMjesta.Text = ELVIVEX.Prijevodi.Resource.naslovRadnoMjesto;
            this.tsmiSkladista.Name = "tsmiSkladista";
            this.tsmiSkladista.Text = "Warehouses";
            this.tsmiNacinDostave.Name = "tsmiNacinDostave";
            this.tsmiNacinDostave.Text = ELVIVEX.Prijevodi.Resource.naslovNacinDst;
            this.tsmiNacinIsporuke.Name = "tsmiNacinIsporuke";
            this.tsmiNacinIsporuke.Text = ELVIVEX.Prijevodi.Resource.naslovNacinIsp;
            this.tsmiNacinPlacanja.Name = "tsmiNacinPlacanja";
            this.tsmiNacinPlacanja.Text = ELVIVEX.Prijevodi.Resource.naslovNacinPl;
            // 
            // tsmiProdaja
            // 
            this.tsmiProdaja.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmiIzlazniRacun, this.tsmiPretragaRacuna, this.tsmiPonuda, this.tsmiPretragaPonuda });
            this.tsmiProdaja.Name = "tsmiProdaja";
            this.tsmiProdaja.Text = "Sales";
            this.tsmiIzlazniRacun.Name = "tsmiIzlazniRacun";
            this.tsmiIzlazniRacun.Text = ELVIVEX.Prijevodi.Resource.naslovRacun;
            this.tsmiPretragaRacuna.Name = "tsmiPretragaRacuna";
            this.tsmiPretragaRacuna.Text = "Search bills";
            this.tsmiPonuda.Name = "tsmiPonuda";
            this.tsmiPonuda.Text = ELVIVEX.Prijevodi.Resource.naslovPonuda;
            this.tsmiPretragaPonuda.Name = "tsmiPretragaPonuda";
            this.tsmiPretragaPonuda.Text = "Search tenders";
            // 
            // tsmiProizvodnja
            // 
            this.tsmiProizvodnja.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmiRadniNalog, this.tsmiPretragaRadnihNaloga });
            this.tsmiProizvodnja.Name = "tsmiProizvodnja";
            this.tsmiProizvodnja.Text = "Production";
            this.tsmiRadniNalog.Name = "tsmiRadniNalog";
            this.tsmiRadniNalog.Text = ELVIVEX.Prijevodi.Resource.naslovRadniNalog;
            this.tsmiPretragaRadnihNaloga.Name = "tsmiPretragaRadnihNaloga";
            this.tsmiPretragaRadnihNaloga.Text = "Search technical records";
            // 
            // tsmiSkladiste
            // 
            this.tsmiSkladiste.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmiZaprimiMaterijal, this.tsmiPretragaPrimki, this.tsmiPregledSkladista, this.tsmiPretragaSkladista });
            this.tsmiSkladiste.Name = "tsmiSkladiste";
            this.tsmiSkladiste.Text = ELVIVEX.Prijevodi.Resource.naslovSkladiste;
            this.tsmiZaprimiMaterijal.Name = "tsmiZaprimiMaterijal";
            this.tsmiZaprimiMaterijal.Text = "Receive material";
            this.tsmiPretragaPrimki.Name = "tsmiPretragaPrimki";
            this.tsmiPretragaPrimki.Text = "Search receipts";
            this.tsmiPregledSkladista.Name = "tsmiPregledSkladista";
            this.tsmiPregledSkladista.Text = "Stock overview";
            this.tsmiPretragaSkladista.Name = "tsmiPretragaSkladista";
            this.tsmiPretragaSkladista.Text = "Search warehouses";
            // 
            // tsmiIzvjestaji
            // 
            this.tsmiIzvjestaji.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmiIspisIzvjestaja, this.tsmiPredlosciIzvjestaja });
            this.tsmiIzvjestaji.Name = "tsmiIzvjestaji";
            this.tsmiIzvjestaji.Text = "Reports";
            this.tsmiIspisIzvjestaja.Name = "tsmiIspisIzvjestaja";
            this.tsmiIspisIzvjestaja.Text = "Print report";
            this.tsmiPredlosciIzvjestaja.Name = "tsmiPredlosciIzvjestaja";
            this.tsmiPredlosciIzvjestaja.Text = "Report templates";
            // 
            // tsmiAdministracija
            // 
            this.tsmiAdministracija.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmiPostavkeKorisnika, this.tsmiPostavkeServera, this.tsmiOdrzavanjeSustava, this.tsmiZatvoriPoslovnuGodinu, this.tsmiEkstenzije, this.tsmiOcijeniProgram, this.tsmiNadogradnja });
            this.tsmiAdministracija.Name = "tsmiAdministracija";
            this.tsmiAdministracija.Text = "Administration";
            this.tsmiPostavkeKorisnika.Name = "tsmiPostavkeKorisnika";
            this.tsmiPostavkeKorisnika.Text = "User settings";
            this.tsmiPostavkeServera.Name = "tsmiPostavkeServera";
            this.tsmiPostavkeServera.Text = "Server settings";
            this.tsmiOdrzavanjeSustava.Name = "tsmiOdrzavanjeSustava";
            this.tsmiOdrzavanjeSustava.Text = ELVIVEX.Prijevodi.Resource.naslovOdrzavanje;
            this.tsmiZatvoriPoslovnuGodinu.Name = "tsmiZatvoriPoslovnuGodinu";
            this.tsmiZatvoriPoslovnuGodinu.Text = "Close business year";
            this.tsmiEkstenzije.Name = "tsmiEkstenzije";
            this.tsmiEkstenzije.Text = ELVIVEX.Prijevodi.Resource.naslovEkstenzije;
            this.tsmiOcijeniProgram.Name = "tsmiOcijeniProgram";
            this.tsmiOcijeniProgram.Text = "Rate the program";
            this.tsmiNadogradnja.Name = "tsmiNadogradnja";
            this.tsmiNadogradnja.Text = "Check for updates";
            this.tsmiNadogradnja.Click += new System.EventHandler(this.tsmiNadogradnja_Click);
            // 
            // tscTop
            // 
            this.tscTop.BottomToolStripPanelVisible = false;
            this.tscTop.ContentPanel.Size = new System.Drawing.Size(1000, 0);
            this.tscTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.tscTop.LeftToolStripPanelVisible = false;
            this.tscTop.Location = new System.Drawing.Point(0, 24);
            this.tscTop.Name = "tscTop";
            this.tscTop.RightToolStripPanelVisible = false;
            this.tscTop.Size = new System.Drawing.Size(1000, 25);
            this.tscTop.TabIndex = 1;
            this.tscTop.TopToolStripPanel.Controls.Add(this.tsMain);
            this.tscTop.TopToolStripPanel.SizeChanged += new System.EventHandler(this.tscTop_TopToolStripPanel_SizeChanged);
            // 
            // tsMain
            // 
            this.tsMain.Dock = System.Windows.Forms.DockStyle.None;
            this.tsMain.Location = new System.Drawing.Point(3, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(400, 25);
            this.tsMain.TabIndex = 0;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsbAdresar, this.tsbIzlazniRacun, this.tsbRadniNalog, this.tsbPonuda, this.tsbZaprimiMaterijal });
            this.tsbAdresar.Name = "tsbAdresar";
            this.tsbAdresar.Text = "Address book";
            this.tsbIzlazniRacun.Name = "tsbIzlazniRacun";
            this.tsbIzlazniRacun.Text = ELVIVEX.Prijevodi.Resource.naslovRacun;
            this.tsbRadniNalog.Name = "tsbRadniNalog";
            this.tsbRadniNalog.Text = ELVIVEX.Prijevodi.Resource.naslovRadniNalog;
            this.tsbPonuda.Name = "tsbPonuda";
            this.tsbPonuda.Text = ELVIVEX.Prijevodi.Resource.naslovPonuda;
            this.tsbZaprimiMaterijal.Name = "tsbZaprimiMaterijal";
            this.tsbZaprimiMaterijal.Text = "Receive material";
            // 
            // ssMain
            // 
            this.ssMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsslStatus, this.tsslKorisnik, this.tspbNapredak });
            this.ssMain.Location = new System.Drawing.Point(0, 678);
            this.ssMain.Name = "ssMain";
            this.ssMain.Size = new System.Drawing.Size(1000, 22);
            this.ssMain.TabIndex = 2;
            // 
            // tsslStatus
            // 
            this.tsslStatus.Name = "tsslStatus";
            this.tsslStatus.Spring = true;
            this.tsslStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsslStatus.Click += new System.EventHandler(this.tsslStatus_Click);
            // 
            // tsslKorisnik
            // 
            this.tsslKorisnik.Name = "tsslKorisnik";
            // 
            // tspbNapredak
            // 
            this.tspbNapredak.Name = "tspbNapredak";
            this.tspbNapredak.Size = new System.Drawing.Size(150, 16);
            // 
            // niMain
            // 
            this.niMain.Text = "ELVIVEX";
            this.niMain.BalloonTipClicked += new System.EventHandler(this.niMain_BalloonTipClicked);
            // 
            // frmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.IsMdiContainer = true;
            this.Controls.Add(this.tscTop);
            this.Controls.Add(this.ssMain);
            this.Controls.Add(this.msMain);
            this.MainMenuStrip = this.msMain;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ELVIVEX";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.tscTop.TopToolStripPanel.ResumeLayout(false);
            this.tscTop.TopToolStripPanel.PerformLayout();
            this.tscTop.ResumeLayout(false);
            this.tscTop.PerformLayout();
            this.ssMain.ResumeLayout(false);
            this.ssMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip msMain;
        internal System.Windows.Forms.ToolStripContainer tscTop;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.StatusStrip ssMain;
        private System.Windows.Forms.ToolStripStatusLabel tsslStatus;
        private System.Windows.Forms.ToolStripStatusLabel tsslKorisnik;
        private System.Windows.Forms.ToolStripProgressBar tspbNapredak;
        private System.Windows.Forms.NotifyIcon niMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiSifrarnici;
        private System.Windows.Forms.ToolStripMenuItem tsmiPopisAdresara;
        private System.Windows.Forms.ToolStripMenuItem tsmiAdresar;
        private System.Windows.Forms.ToolStripMenuItem tsmiMaterijal;
        private System.Windows.Forms.ToolStripMenuItem tsmiPopisObrada;
        private System.Windows.Forms.ToolStripMenuItem tsmiObrada;
        private System.Windows.Forms.ToolStripMenuItem tsmiPopisRadnika;
        private System.Windows.Forms.ToolStripMenuItem tsmiRadnik;
        private System.Windows.Forms.ToolStripMenuItem tsmiOdjeli;
        private System.Windows.Forms.ToolStripMenuItem tsmiRadnaMjesta;
        private System.Windows.Forms.ToolStripMenuItem tsmiSkladista;
        private System.Windows.Forms.ToolStripMenuItem tsmiNacinDostave;
        private System.Windows.Forms.ToolStripMenuItem tsmiNacinIsporuke;
        private System.Windows.Forms.ToolStripMenuItem tsmiNacinPlacanja;
        private System.Windows.Forms.ToolStripMenuItem tsmiProdaja;
        private System.Windows.Forms.ToolStripMenuItem tsmiIzlazniRacun;
        private System.Windows.Forms.ToolStripMenuItem tsmiPretragaRacuna;
        private System.Windows.Forms.ToolStripMenuItem tsmiPonuda;
        private System.Windows.Forms.ToolStripMenuItem tsmiPretragaPonuda;
        private System.Windows.Forms.ToolStripMenuItem tsmiProizvodnja;
        private System.Windows.Forms.ToolStripMenuItem tsmiRadniNalog;
        private System.Windows.Forms.ToolStripMenuItem tsmiPretragaRadnihNaloga;
        private System.Windows.Forms.ToolStripMenuItem tsmiSkladiste;
        private System.Windows.Forms.ToolStripMenuItem tsmiZaprimiMaterijal;
        private System.Windows.Forms.ToolStripMenuItem tsmiPretragaPrimki;
        private System.Windows.Forms.ToolStripMenuItem tsmiPregledSkladista;
        private System.Windows.Forms.ToolStripMenuItem tsmiPretragaSkladista;
        private System.Windows.Forms.ToolStripMenuItem tsmiIzvjestaji;
        private System.Windows.Forms.ToolStripMenuItem tsmiIspisIzvjestaja;
        private System.Windows.Forms.ToolStripMenuItem tsmiPredlosciIzvjestaja;
        private System.Windows.Forms.ToolStripMenuItem tsmiAdministracija;
        private System.Windows.Forms.ToolStripMenuItem tsmiPostavkeKorisnika;
        private System.Windows.Forms.ToolStripMenuItem tsmiPostavkeServera;
        private System.Windows.Forms.ToolStripMenuItem tsmiOdrzavanjeSustava;
        private System.Windows.Forms.ToolStripMenuItem tsmiZatvoriPoslovnuGodinu;
        private System.Windows.Forms.ToolStripMenuItem tsmiEkstenzije;
        private System.Windows.Forms.ToolStripMenuItem tsmiOcijeniProgram;
        private System.Windows.Forms.ToolStripMenuItem tsmiNadogradnja;
        private System.Windows.Forms.ToolStripButton tsbAdresar;
        private System.Windows.Forms.ToolStripButton tsbIzlazniRacun;
        private System.Windows.Forms.ToolStripButton tsbRadniNalog;
        private System.Windows.Forms.ToolStripButton tsbPonuda;
        private System.Windows.Forms.ToolStripButton tsbZaprimiMaterijal;
    }
}
