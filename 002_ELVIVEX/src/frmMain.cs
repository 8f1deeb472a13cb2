using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ELVIVEX.Prijevodi;

namespace ELVIVEX
{
    /// <summary>
    /// Glavni MDI prozor: ucitava postavke i prava prijavljenog korisnika i servera, gradi menije i
    /// toolbar (LinkoviPrograma), otvara programe, prikazuje status i napredak SQL poziva i pokrece
    /// pracenje promjena (Alarm).
    /// </summary>
    public partial class frmMain : Form, IProgressBarChange, IStatusDisplay
    {
        /// <summary>
        /// Postavlja BazenObjekata.NovaVerzijaPrograma kada ClickOnce javi noviju verziju.
        /// </summary>
        internal static bool novaVerzijaDostupna = false;

        private frmWait waitForm;

        /// <summary>
        /// Otvorene forme po tipu i id-u (postavka korisnika cache_forms): ponovno otvaranje istog
        /// programa aktivira vec otvoreni prozor. Zakljucano jer ga ekstenzije prazne iz drugih niti.
        /// </summary>
        private readonly Dictionary<string, Form> cacheFormi = new Dictionary<string, Form>();

        // Akcija koju pokrece klik na balon (PrikaziBalon).
        private object akcijaBalona;

        internal frmMain(ref frmWait waitForm)
        {
            InitializeComponent();
            Icon = Properties.Resources.elvivexIcon;
            niMain.Icon = Properties.Resources.elvivexIcon;
            // Glavni prozor preuzima prozor cekanja i zatvara ga kad ucita podatke.
            this.waitForm = waitForm;
            waitForm = null;
            SQL.SetStatus(this);
        }

        #region Ucitavanje sesije
        private void frmMain_Load(object sender, EventArgs e)
        {
            msMain.Enabled = false;
            tsMain.Enabled = false;
            // LinkoviPrograma mijenja menije kroz Invoke, pa se podaci ucitavaju u drugoj niti dok
            // prozor cekanja stoji.
            ThreadPoolELVIVEX.QueueUserWorkItem(UcitajSesiju);
        }

        private void UcitajSesiju(object o)
        {
            try
            {
                LinkoviPrograma.BrisiZaostaleDirektorije();
                SQL.DohvatiPostavke();
                DohvatiPodatkeSaBaze();
                // noviUpdate (DefinirajTableVremena) mora postojati prije svakog ProcitajPodatkeSQL.
                bool ok = SQL.DefinirajTableVremena();
                ok = SQL.DohvatiOsnovnePodatkeDjelatnika() && ok;
                ok = SQL.DohvatiOsnovnePodatkeServera() && ok;
                ok = SQL.ProcitajPostavke() && ok;
                SQL.StvoriPrazneTable();
                if (ok) UspjesnoDohvacanje(); else NeuspjesnoDohvacanje();

                LinkoviPrograma.DohvatiLinkove(this, msMain, tsMain, tscTop.TopToolStripPanel);

                if (SQL.postavkePrograma.refData > 0)
                    SQL.alarm.TimeOut = SQL.postavkePrograma.refData;
                SQL.alarm.Tick += alarm_Tick;
                SQL.alarm.NewError += alarm_NewError;
                SQL.alarm.Start();

                Registracija.ProvjeraOfflineVerzije();
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
                NeuspjesnoDohvacanje();
            }
            try
            {
                BazenObjekata.ProvjeraInvoke(this, new MethodInvoker(ZavrsiUcitavanje));
            }
            catch (Exception ex)
            {
                // Prozor je zatvoren prije kraja ucitavanja.
                SQL.LogExceptions(ex);
                return;
            }
            ProvjeriNadogradnje(false);
        }

        private void ZavrsiUcitavanje()
        {
            PostaviToolbar(SQL.postavkePrograma.showToolBar ? SQL.postavkePrograma.programsToolBar : ToolBarLocation.None);
            if (SQL.postavkePrograma.MaxWnd)
                WindowState = FormWindowState.Maximized;
            tsslKorisnik.Text = SQL.nazivKorisnika;
            msMain.Enabled = true;
            tsMain.Enabled = true;
            if (waitForm != null)
            {
                waitForm.Close();
                waitForm = null;
            }
            Activate();
        }

        // Mjesto toolbara programa prema postavci toolbar_place.
        private void PostaviToolbar(ToolBarLocation mjesto)
        {
            if (mjesto == ToolBarLocation.Top)
                return;
            tscTop.TopToolStripPanel.Controls.Remove(tsMain);
            if (mjesto != ToolBarLocation.None)
            {
                tsMain.Dock = mjesto == ToolBarLocation.Bottom ? DockStyle.Bottom : mjesto == ToolBarLocation.Left ? DockStyle.Left : DockStyle.Right;
                Controls.Add(tsMain);
                // Odmah iznad MDI podrucja (indeks 0), ispod menija i statusne trake.
                Controls.SetChildIndex(tsMain, 1);
            }
            tscTop_TopToolStripPanel_SizeChanged(this, EventArgs.Empty);
        }

        // tscTop je visok koliko i njegov gornji panel (toolbar programa i ekstenzija); prazan
        // panel pod Monom zadrzava visinu praznog reda, pa se tada skuplja na 0.
        private void tscTop_TopToolStripPanel_SizeChanged(object sender, EventArgs e)
        {
            tscTop.Height = tscTop.TopToolStripPanel.Controls.Count > 0 ? tscTop.TopToolStripPanel.Height : 0;
        }

        // Nadogradnja programa (ClickOnce) i baze, ako su dostupne; kad korisnik sam pita
        // (javiAkoNema), program javlja i da novije verzije nema.
        private void ProvjeriNadogradnje(bool javiAkoNema)
        {
            bool nema = true;
            try
            {
                if (SQL.CheckForClientUpdate())
                {
                    nema = false;
                    PrikaziBalon(10, Resource.nadogradnjaNaslov, Resource.novaVerzijaDostupna, ToolTipIcon.Info, new MethodInvoker(NadogradiProgram));
                }
            }
            catch (Exception ex)
            {
                nema = false;
                SQL.LogExceptions(ex);
            }
            try
            {
                if (SQL.DatabaseUpdatePossible() && SQL.CheckForDatabaseServerUpdate(this))
                {
                    nema = false;
                    string poruka;
                    bool uspjeh = SQL.UpdateDatabaseServer(out poruka);
                    BazenObjekata.ProvjeraBeginInvoke(this, new MethodInvoker(() =>
                        MessageBox.Show(this, uspjeh ? Resource.serverUspjesnoNadogradjen : Resource.serverNijeUspjesnoNadogradjen,
                            Resource.nadogradnjaNaslov, MessageBoxButtons.OK, uspjeh ? MessageBoxIcon.Information : MessageBoxIcon.Warning)));
                }
            }
            catch (Exception ex)
            {
                nema = false;
                SQL.LogExceptions(ex);
            }
            if (nema && javiAkoNema)
                BazenObjekata.ProvjeraBeginInvoke(this, new MethodInvoker(() =>
                    MessageBox.Show(this, Resource.nemaNadogradnje, Resource.nadogradnjaNaslov, MessageBoxButtons.OK, MessageBoxIcon.Information)));
        }

        private void tsmiNadogradnja_Click(object sender, EventArgs e)
        {
            ThreadPoolELVIVEX.QueueUserWorkItem(o => ProvjeriNadogradnje(true));
        }

        private void NadogradiProgram()
        {
            Cursor = Cursors.WaitCursor;
            bool skinuto = BazenObjekata.NovaVerzijaPrograma(true);
            Cursor = Cursors.Default;
            if (!skinuto)
                MessageBox.Show(this, Resource.podaciNisuDohvaceni, Resource.nadogradnjaNaslov, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else if (MessageBox.Show(this, Resource.podaciDohvaceni, Resource.nadogradnjaNaslov, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                Application.Restart();
        }

        // Pracenje promjena tablica na serveru (postavka check_for_changes); Tick dolazi iz niti alarma.
        private void alarm_Tick()
        {
            try
            {
                if (SQL.postavkePrograma.registrirajTable)
                    SQL.DohvatiNovaVremena();
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
        }

        // Zapisana greska (SQL.LogExceptions); uz postavku servera automatska_prijava_nepoznatih_gresaka
        // odmah se prijavljuje proizvodjacu.
        private void alarm_NewError(string greska)
        {
            CustomPoruka(Resource.novaPogreska, Properties.Resources.iksic, null);
            if (SQL.DohvatiServerskuPostavku("automatska_prijava_nepoznatih_gresaka") == "1")
                ThreadPoolELVIVEX.QueueUserWorkItem(o =>
                {
                    string odgovor;
                    if (SQL.ReportError(this, greska, out odgovor))
                        CustomPoruka(Resource.nepoznataPogreskaPrijaviti, Properties.Resources.iksic, null);
                });
        }
        #endregion

        #region Zatvaranje
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.Cancel || e.CloseReason != CloseReason.UserClosing || !SQL.postavkePrograma.askEnd)
                return;
            e.Cancel = MessageBox.Show(this, "Do you want to close the program?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes;
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (SQL.alarm != null)
            {
                SQL.alarm.Tick -= alarm_Tick;
                SQL.alarm.NewError -= alarm_NewError;
            }
            niMain.Visible = false;
            SQL.SetEnd();
        }
        #endregion

        #region Otvaranje programa
        /// <summary>
        /// Otvara formu zadanu imenom tipa (iz ovog asemblija ili iz ekstenzije) kao MDI dijete
        /// (postavka use_mdi, inace s ovim prozorom kao vlasnikom) i predaje joj id kroz
        /// IOtvaranjeForme.LoadUpData prije prikaza. Treba barem jedno od navedenih prava.
        /// </summary>
        public void PozoviOtvaranjeForme(string forma, string[] prava, string id)
        {
            if (!ImaPrava(prava))
            {
                MessageBox.Show(this, Resource.nemasPravoPristupa, Resource.naslovPravoPristupa, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string kljuc = forma + "|" + id;
            Form f = null;
            if (SQL.postavkePrograma.cacheForms)
                lock (cacheFormi)
                    cacheFormi.TryGetValue(kljuc, out f);
            try
            {
                if (f != null && !f.IsDisposed)
                {
                    if (f.WindowState == FormWindowState.Minimized)
                        f.WindowState = FormWindowState.Normal;
                    f.Activate();
                    return;
                }
                Type tip = PronadjiTipForme(forma);
                if (tip == null)
                {
                    SQL.LogExceptions(new TypeLoadException(forma));
                    CustomPoruka(Resource.statusDefaultError, Properties.Resources.iksic, null);
                    return;
                }
                f = (Form)Activator.CreateInstance(tip, true);
                if (SQL.postavkePrograma.parentWindow)
                    f.MdiParent = this;
                else
                    f.Owner = this;
                // Mono paints an MDI child's title bar anew when the window changes, not when its
                // text does (frmAdresar names the record it has read in its title).
                f.TextChanged += delegate
                {
                    if (f.IsMdiChild && f.Visible && f.WindowState == FormWindowState.Normal)
                    {
                        f.Width++;
                        f.Width--;
                    }
                };
                IOtvaranjeForme otvaranje = f as IOtvaranjeForme;
                if (otvaranje != null)
                    otvaranje.LoadUpData(id);
                if (SQL.postavkePrograma.cacheForms)
                {
                    Form otvorena = f;
                    lock (cacheFormi)
                        cacheFormi[kljuc] = otvorena;
                    otvorena.FormClosed += (s, e) =>
                    {
                        lock (cacheFormi)
                        {
                            Form u;
                            if (cacheFormi.TryGetValue(kljuc, out u) && u == otvorena)
                                cacheFormi.Remove(kljuc);
                        }
                    };
                }
                f.Show();
                CustomPoruka(Resource.statusFormOpened, Properties.Resources.lightOut, null);
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
                CustomPoruka(Resource.statusDefaultError, Properties.Resources.iksic, null);
            }
        }

        // Isto pravilo kao LinkoviPrograma.ProvjeriPotrebnaPrava: super user ili barem jedno pravo.
        private static bool ImaPrava(string[] prava)
        {
            if (SQL.SuperUser)
                return true;
            if (prava != null)
                foreach (string pravo in prava)
                    if (SQL.pravaPristupa.Contains(pravo))
                        return true;
            return false;
        }

        private static Type PronadjiTipForme(string forma)
        {
            Type tip = typeof(frmMain).Assembly.GetType(forma);
            Assembly[] ekstenzije = LinkoviPrograma.asemblijiEkstenzija;
            for (int i = 0; tip == null && i < ekstenzije.Length; i++)
                tip = ekstenzije[i].GetType(forma);
            if (tip == null)
                tip = Type.GetType(forma);
            return tip != null && typeof(Form).IsAssignableFrom(tip) ? tip : null;
        }

        /// <summary>
        /// Ekstenzija je ucitana ili uklonjena: sljedece otvaranje stvara nove forme.
        /// </summary>
        public void ClearFormCache()
        {
            lock (cacheFormi)
                cacheFormi.Clear();
        }
        #endregion

        #region Status, napredak, balon
        public void ChangeProgressBarValue(int newValue)
        {
            int vrijednost = Math.Max(0, Math.Min(100, newValue));
            UI(() => tspbNapredak.Value = vrijednost);
        }

        /// <summary>
        /// Poruka u statusnoj traci; akcija (npr. WaitCallback) se izvrsava nakon prikaza poruke.
        /// </summary>
        public void CustomPoruka(string poruka, Image slika, Delegate akcija)
        {
            UI(() =>
            {
                tsslStatus.Text = poruka;
                tsslStatus.Image = slika;
                if (akcija is WaitCallback)
                    ((WaitCallback)akcija)(null);
                else if (akcija != null)
                    akcija.DynamicInvoke();
            });
        }

        public void SpojiNaBazu() { CustomPoruka(Resource.spajamNaBazu, Properties.Resources.lightOn, null); }
        public void UspjesnoSpajanje() { CustomPoruka(Resource.operacijaUspjela, Properties.Resources.lightOut, null); }
        public void NeuspjesnoSpajanje() { CustomPoruka(Resource.problemiSpajanje, Properties.Resources.iksic, null); }
        public void DohvatiPodatkeSaBaze() { CustomPoruka(Resource.dohvatPodataka, Properties.Resources.lightOn, null); }
        public void UspjesnoDohvacanje() { CustomPoruka(Resource.operacijaUspjela, Properties.Resources.lightOut, null); }
        public void NeuspjesnoDohvacanje() { CustomPoruka(Resource.operacijeNeuspjela, Properties.Resources.iksic, null); }
        public void SnimamDatoteku() { CustomPoruka(string.Format(Resource.statusSnimamDatoteku, string.Empty), Properties.Resources.lightOn, null); }
        public void DatotekaSnimljena() { CustomPoruka(Resource.operacijaUspjela, Properties.Resources.ockej, null); }
        public void SkidamDatoteku() { CustomPoruka(Resource.statusSkidamDatoteku, Properties.Resources.lightOn, null); }
        public void DatotekaSkinuta() { CustomPoruka(Resource.statusDatotkaSkinuta, Properties.Resources.ockej, null); }

        private void tsslStatus_Click(object sender, EventArgs e)
        {
            tsslStatus.Text = string.Empty;
            tsslStatus.Image = null;
        }

        /// <summary>
        /// Balon ikone programa na traci sustava; trajanje je u sekundama, a akcija (delegat) se
        /// izvrsava klikom na balon.
        /// </summary>
        public void PrikaziBalon(int trajanje, string naslov, string tekst, ToolTipIcon ikona, object akcija)
        {
            UI(() =>
            {
                akcijaBalona = akcija;
                niMain.Visible = true;
                niMain.ShowBalloonTip(trajanje * 1000, naslov, tekst, ikona);
            });
        }

        private void niMain_BalloonTipClicked(object sender, EventArgs e)
        {
            Delegate akcija = akcijaBalona as Delegate;
            akcijaBalona = null;
            if (akcija != null)
                akcija.DynamicInvoke();
        }

        // Status i napredak stizu iz radnih niti: izvrsava se na niti prozora, bez cekanja. Kao i
        // pozivatelji u SQL-u, prikaz statusa nikad ne smije srusiti posao koji ga javlja; greska se
        // ne logira jer bi LogExceptions kroz NewError opet javio status.
        private void UI(MethodInvoker mi)
        {
            if (IsDisposed || !IsHandleCreated)
                return;
            try
            {
                BazenObjekata.ProvjeraBeginInvoke(this, new MethodInvoker(() =>
                {
                    try { mi(); }
                    catch (Exception) { }
                }));
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
