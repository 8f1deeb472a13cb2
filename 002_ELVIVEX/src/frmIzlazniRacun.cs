/*
 * Lets the user create or edit one outgoing invoice. The form loads its header and lines from the
 * database, takes new lines through the code, name, quantity and price boxes or a separate
 * line-editing form, and keeps the totals current. It saves through SQL.SpremiRacun and asks the
 * user before overwriting another user's change, then creates or prints the invoice and delivery
 * note documents. The flow is LoadUpData (which sets id_racun), then the Load event, which runs
 * Init and then FillData. After that, control and text-change handlers share the running sums
 * (ukupna_cijena, rabat, porez, cijena_slanja), the resolved item ids, the automatska_izmjena
 * re-entry guard and the izmjena unsaved-changes flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using ELVIVEX.Prijevodi;

namespace ELVIVEX {
     public partial class frmIzlazniRacun : Form, IOtvaranjeForme, ISpremiPromjene, IStavkeRacuna {
        
          /// <summary>
          /// Only builds the controls and sets the icon; nothing is read from the database until
          /// the Load event.
          /// </summary>
          public frmIzlazniRacun() {


               InitializeComponent();

               this.Icon = SQL.LoadSystemIcon("invoice_ico");


          }

          #region varijable

          /// <summary>
          /// Invoice lines bound to dgvStavke. Column 0 holds the line number, which FillData makes
          /// the primary key for Rows.Find when deleting.
          /// </summary>
          DataTable stavke = BazenObjekata.NewDataTable();
          /// <summary>
          /// An empty id means a new invoice. A successful first save in SpremiSve writes the new
          /// key here through the ref argument.
          /// </summary>
          string id_racun;
          internal string id_kupac = string.Empty;
          internal string id_prz = string.Empty, id_mat = string.Empty, id_obr = string.Empty;
          /// <summary>
          /// poslovnica_id is the branch part of the invoice key. otpremnica_id is the delivery
          /// note id, empty when the invoice has none yet.
          /// </summary>
          string poslovnica_id, otpremnica_id;

          /// <summary>
          /// Sum of iznos_stavke_def over all lines, before discount. DodajStavku and line deletion
          /// change it step by step, and FillData recomputes it from scratch.
          /// </summary>
          decimal ukupna_cijena;
          /// <summary>
          /// Discount percent parsed from tbRabat. Zero when the text does not parse.
          /// </summary>
          decimal rabat;
          /// <summary>
          /// Tax amount, either computed by PrikaziIznos or typed into tbPorez.
          /// </summary>
          decimal porez;
          /// <summary>
          /// Shipping amount. It is added to the grand total after discount and tax.
          /// </summary>
          decimal cijena_slanja;

          /// <summary>
          /// Kind of the item in the editor boxes, as set by the lookups: 1 product, 2 processing,
          /// 3 material, 10 free text not found in any list.
          /// </summary>
          int tip_odabrane_stavke = 1;

          /// <summary>
          /// The line-editing form is created once and reused until it is disposed. FormClosing
          /// closes it together with this form.
          /// </summary>
          frmStavkaRacuna frm_stavka;

          /// <summary>
          /// Customer id as of the last load or save attempt. StvoriRacun picks the retail template
          /// when it is empty, even if tbKupac now names someone.
          /// </summary>
          string stvarni_kupac = string.Empty;

          /// <summary>
          /// Change timestamp read from vrijemezp. It is passed to SQL.Datoteka when deciding
          /// whether a stored print file can be reused.
          /// </summary>
          internal DateTime zadnja_izmjena;
          internal string id_datoteka_racun, datoteka_otpremnice;

          /// <summary>
          /// Set by every edit handler and cleared after loading or a successful save. FormClosing
          /// prompts only while it is true.
          /// </summary>
          bool izmjena;
          /// <summary>
          /// Guard that stops the code and name boxes from re-running each other's lookups when
          /// code fills them.
          /// </summary>
          bool automatska_izmjena;
          /// <summary>
          /// A closed invoice keeps btnSave disabled, which in turn blocks both save paths and the
          /// close prompt.
          /// </summary>
          bool zatvoren_racun;

          /// <summary>
          /// Quantity parsed from tbKolicina with 3 decimals. It feeds the price lookups and the
          /// saved line.
          /// </summary>
          decimal kolicina_stavke;

          /// <summary>
          /// The delegates are kept in fields so FormClosing can unsubscribe the same instances
          /// from SQL.alarm.
          /// </summary>
          Alarm.AlarmTableChangedEventHandler obrade_changed;
          Alarm.AlarmTableChangedEventHandler materijal_changed;
          Alarm.AlarmTableChangedEventHandler proizvodi_changed;

          #endregion

          #region Constructor

          /// <summary>
          /// Argument is "id" or "id;branch", so "42;3" gives invoice 42 in branch 3. An empty
          /// string gives an empty id_racun, which means a new invoice. SpremiSve reads
          /// id_racun.Length, so this must run before any save.
          /// </summary>
          public void LoadUpData(string ajdi) {
               string[] s = ajdi.Split(';');
               this.id_racun = s[0];
               if (s.Length > 1) {
                    this.poslovnica_id = s[1];
               } else {
                    this.poslovnica_id = SQL.OsnovnaPoslovnica;
               }
               // Only the designer columns are shown; each one is bound to a table column through
               // its DataPropertyName.
               dgvStavke.AutoGenerateColumns = false;
          }

          /// <summary>
          /// One-time setup run from the Load event before FillData.
          /// </summary>
          void Init() {

               this.PostaviStavke();


               // Ties quantity, unit price and amount together through
               // BazenObjekata.DefinirajOdnosCijenaIznos.
               BazenObjekata.DefinirajOdnosCijenaIznos(tbKolicina, tbCijena, tbIznos);

               // Each change notice rebuilds both autocomplete lists, so newly added items become
               // selectable while the form is open.
               this.proizvodi_changed = delegate() {
                    PostaviStavke();
               };

               this.materijal_changed = delegate() {
                    PostaviStavke();
               };

               this.obrade_changed = delegate() {
                    PostaviStavke();
               };

               SQL.alarm.ProizvodiChanged += proizvodi_changed;
               SQL.alarm.ObradeChanged += obrade_changed;
               SQL.alarm.MaterijaliChanged += materijal_changed;

               // Asks the SQL layer to refresh the product, processing, material and address-book
               // tables that the lookups below read.
               SQL.RefreshProizvode(RefreshTableType.Whenever);
               SQL.RefreshObrade(RefreshTableType.Whenever);
               SQL.RefreshMaterijale(RefreshTableType.Whenever);
               SQL.RefreshAdresar(RefreshTableType.Whenever);

               BazenObjekata.FormatirajProzor(this);
               BazenObjekata.PostaviDragDropDGV(dgvStavke, true);

          }

          /// <summary>
          /// The code box suggests product codes, processing names and material codes. The name box
          /// suggests product names, processing display names and material names. In each group the
          /// Popuni call comes before the two Dodaj calls.
          /// </summary>
          void PostaviStavke() {
               AlarmHandler.PopuniAutoCompleteTextBoxKP(tbSifraStavke, "proizvodi;oznaka_proizvoda");
               AlarmHandler.DodajAutoCompleteTextBoxKP(tbSifraStavke, "obrade;naziv_obr");
               AlarmHandler.DodajAutoCompleteTextBoxKP(tbSifraStavke, "materijali;oznaka_mat");

               AlarmHandler.PopuniAutoCompleteTextBoxKP(tbNazivStavke, "proizvodi;naziv_proizvoda");
               AlarmHandler.DodajAutoCompleteTextBoxKP(tbNazivStavke, "dodatni_podaci_obrade;stvarni_naziv_obrade");
               AlarmHandler.DodajAutoCompleteTextBoxKP(tbNazivStavke, "materijali;naziv_mat");
          }

          /// <summary>
          /// Fills the form from the database for an existing invoice, then binds the lines and
          /// computes the totals. A new invoice skips the header block and starts with an empty
          /// line table.
          /// </summary>
          void FillData() {

               DataTable tmp = BazenObjekata.NewDataTable();
               // The structure is defined in both cases, so a new invoice still gets a table with
               // all the columns the grid and DodajStavku use.
               StrukturaTable.DefinirajJednostavneStavkeRacuna(stavke);

               if (!String.IsNullOrEmpty(this.id_racun)) {

                    SQL.DohvatiDetaljeRacuna(this.id_racun, this.poslovnica_id, tmp, stavke);

                    // The header query is expected to return at least one row; only the first is
                    // used.
                    DataRow r = tmp.Rows[0];

                    // Makes the line number the key, which
                    // obrisiOdabranuStavkuToolStripMenuItem_Click relies on in Rows.Find.
                    stavke.PrimaryKey = new DataColumn[] { this.stavke.Columns[0] };

                    // stvarni_kupac starts equal to the loaded customer so reprints use the same
                    // template as the stored invoice.
                    stvarni_kupac = this.id_kupac = r["id_kupac"].ToString();
                    this.poslovnica_id = r["poslovnica_id"].ToString();
                    this.otpremnica_id = r["otpremnica_id"].ToString();
                    this.tbKupac.Text = SQL.NazivAdresar(r["id_kupac"].ToString());
                    this.tbRacun.Text = r["naziv_racuna"].ToString();
                    this.Text += " - " + r["naziv_racuna"].ToString();
                    this.tbRabat.Text = r["rabat_posto"].ToString();
                    this.cijena_slanja = (decimal)r["iznos_slanja_def"];
                    rabat = (decimal)r["rabat_posto"];
                    porez = (decimal)r["iznos_poreza_def"];
                    this.dtpDatum.Value = (DateTime)r["datum_racuna"];

                    ukupna_cijena -= porez;

                    this.id_datoteka_racun = r["id_datoteka_racuna"].ToString();

                    // An existing invoice already has a name, so the auto-number checkbox is
                    // replaced by the name box at the same position.
                    cbRacun.Visible = false;
                    tbRacun.Location = cbRacun.Location;
                    tbRacun.Visible = true;

                    // For a closed invoice only viewing and printing remain available.
                    zatvoren_racun = (bool)r["zatvoren_racun"];
                    this.btnSave.Enabled = !zatvoren_racun;

                    cbNarudzba.Checked = (bool)r["racun_prema_narudzbi"];
                    this.tbNarudzba.Text = r["broj_narudzbe"].ToString();

                    // Type 1 selects invoice and 2 pro forma. Any other value selects storno and
                    // hides the other two choices, so a storno cannot be switched back.
                    short tip = (short)r["tip_racuna"];
                    if (tip == 1) rbRacun.Checked = true; else if (tip == 2) rbPredracun.Checked = true; else { this.rbRacun.Checked = this.rbPredracun.Checked = false; this.rbStorno.Checked = true; this.rbRacun.Visible = this.rbPredracun.Visible = false; this.rbStorno.Visible = true; }

                    // A missing order date falls back to today.
                    if (r["datum_narudzbe"] != DBNull.Value) {
                         this.dtpNarudzba.Value = (DateTime)r["datum_narudzbe"];
                    } else {
                         this.dtpNarudzba.Value = DateTime.Today;
                    }

                    // SetLastChange shows the change information from the same header row.
                    zadnja_izmjena = (DateTime)r["vrijemezp"];
                    this.lastChange.SetLastChange(r);


                    // The delivery note checkbox is shown only while the invoice has no delivery
                    // note. With one, the note's name, date and file id are shown in place of the
                    // auto-number box.
                    bool t2 = cbKoristiOtp.Visible = r["otpremnica_id"] == DBNull.Value;

                    if (!t2) {
                         cbKoristiOtp.Checked = true;

                         cbAutOtp.Visible = false;
                         tbOtpremnica.Location = cbAutOtp.Location;
                         tbOtpremnica.Visible = true;

                         tbOtpremnica.Text = r["naziv_otpremnice"].ToString();
                         dtpDatumOtp.Value = (DateTime)r["datum_otpremnice"];
                         datoteka_otpremnice = r["datoteka_otpremnice_id"].ToString();
                    } else {
                         cbKoristiOtp.Checked = false;
                    }



                    // The designer turns SaveWindowProperty on for these checkboxes; for a loaded
                    // invoice it is switched off on these four, whose states now come from the
                    // invoice.
                    cbRacun.SaveWindowProperty = cbKoristiOtp.SaveWindowProperty = cbAutOtp.SaveWindowProperty = cbNarudzba.SaveWindowProperty = false;


               }


               // Binding happens after the header block so dgvStavke.Rows.Count reflects the
               // loaded lines.
               dgvStavke.DataSource = this.stavke;
               // Saving stays disabled when the invoice is closed or has no lines. The options
               // button follows the same state.
               this.btnSave.Enabled = btnSave.Enabled && dgvStavke.Rows.Count > 0;
               this.btnOpcije.Enabled = btnSave.Enabled;

               ukupna_cijena = 0;

               for (int i = 0; i < stavke.Rows.Count; i++) {
                    ukupna_cijena += (decimal)stavke.Rows[i]["iznos_stavke_def"];
               }

               // PrikaziIznos writes the tax and shipping boxes, whose change handlers set
               // izmjena.
               PrikaziIznos();

               // Resolves whatever is in the code box so the unit box and item kind start
               // consistent.
               OdrediIDStavke();

               // Cleared last because the text assignments above fire handlers that set izmjena to
               // true.
               izmjena = false;

          }




          #endregion

          #region mainMenu

          /// <summary>
          /// Saves the invoice, marks it closed through SQL.ZatvoriRacun, prints the selected
          /// documents and closes the form. Nothing happens while saving is disabled.
          /// </summary>
          private void zatvoriToolStripMenuItem_Click(object sender, EventArgs e) {

               // A closed invoice, or one without lines, cannot be closed again from here.
               if (!btnSave.Enabled) {
                    return;
               }

               // A local copy is passed by ref so a failed save, which empties it, cannot change
               // this.id_racun.
               string id_racun = this.id_racun;

               // A positive result means saved, 0 means another user changed the invoice since it
               // was loaded, and a negative result is an error. The last argument true forces the
               // overwrite after the user agrees.
               int ret = SQL.SpremiRacun(ref id_racun, ref poslovnica_id, this, false);

               bool spremljeno = false;

               if (ret > 0) {

                    spremljeno = true;

               } else if (ret == 0) {

                    // Only the Yes answer retries with overwrite; No leaves the invoice unsaved
                    // and the form open.
                    DialogResult dr = BazenObjekata.MessageBoxShow(this, Resource.izmjenaOdDrugog, Resource.naslovRacun, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (dr == DialogResult.Yes) {

                         if ((ret = SQL.SpremiRacun(ref id_racun, ref poslovnica_id, this, true)) > 0) {

                              spremljeno = true;

                         } else {

                              BazenObjekata.MessageBoxShow(this, Resource.greskaPromjenaParmetara, Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Error);

                         }


                    }

               } else {

                    BazenObjekata.MessageBoxShow(this, Resource.greskaPromjenaParmetara, Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Error);

               }

               // A new invoice keeps the key it was saved under, so closing it and a repeated
               // close use that invoice instead of inserting another.
               if (spremljeno) this.id_racun = id_racun;

               // The invoice is closed only after a successful save, and printing and closing the
               // form happen only if ZatvoriRacun succeeds.
               if (spremljeno && SQL.ZatvoriRacun(this.id_racun, this.poslovnica_id)) {

                    if (cbPrintRac.Checked) {
                         
                         StvoriRacun(this.id_racun, poslovnica_id, 1);
                    }

                    if (cbPrintOtp.Checked) {
                         // The delivery note has its own id, read back as this save may have made it.
                         object otpremnica_id = SQL.LoadObjectFromDatabase("SELECT otpremnica_id from racuni.dohvati_podatke_izlaznog_racuna_otpremnice(@id,@pid)",
                                   new Npgsql.NpgsqlParameter("@id", NpgsqlTypes.NpgsqlDbType.Bigint) { Value = long.Parse(this.id_racun) },
                                   new Npgsql.NpgsqlParameter("@pid", NpgsqlTypes.NpgsqlDbType.Integer) { Value = int.Parse(this.poslovnica_id) });
                         if (otpremnica_id != null && otpremnica_id.ToString().Length > 0) StvoriOtpremnicu(otpremnica_id.ToString(), poslovnica_id, 1);
                    }

               
                    // Cleared before Close so FormClosing does not ask about unsaved changes.
                    izmjena = false;
                    this.Close();
               }
          }

          private void btnSave_Click(object sender, EventArgs e) {
               SpremiSve(true);
          }

          /// <summary>
          /// Validates the form, saves (with confirmation prompts when prompt is true and enabled
          /// in the program settings), prints the selected documents and closes the form on
          /// success. Exceptions are logged rather than shown.
          /// </summary>
          public void SpremiSve(bool prompt) {
               if (!btnSave.Enabled) {
                    return;
               }

               try {


                    bool spremljeno = false;

                    // A missing invoice date moves focus to the date control and stops the save.
                    if (!dtpDatum.Value.HasValue) { dtpDatum.Fokusiraj(); return; }

                    // A customer is required unless the settings allow invoices to end customers
                    // without one.
                    if (String.IsNullOrEmpty(this.id_kupac) && !SQL.DozvolaIzradeRacunaKrajnjimKupcima) {
                         BazenObjekata.MessageBoxShow(this, Resource.kupNijePrep, Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Error);
                         tbKupac.Focus();
                         tbKupac.SelectAll();
                         return;
                    }

                    // Existing invoice: same save result handling as the close menu item,
                    // including the overwrite question.
                    if (this.id_racun.Length > 0) {
                         if (prompt && SQL.postavkePrograma.potUpdt) {
                              DialogResult dr2 = BazenObjekata.MessageBoxShow(this, Resource.updateRacun, Resource.naslovRacun, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                              if (dr2 != DialogResult.Yes) return;
                         }

                         string id_racun = this.id_racun;
                         // The local copy is passed by ref, so this.id_racun stays unchanged
                         // whatever SpremiRacun does with its argument.
                         int ret = SQL.SpremiRacun(ref id_racun, ref poslovnica_id, this, false);

                         if (ret == 0) {
                              DialogResult dr = BazenObjekata.MessageBoxShow(this, Resource.izmjenaOdDrugog, Resource.naslovRacun, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                              if (dr == DialogResult.Yes) {

                                   if ((ret = SQL.SpremiRacun(ref id_racun, ref poslovnica_id, this, true)) > 0) {

                                        spremljeno = true;

                                   } else {

                                        BazenObjekata.MessageBoxShow(this, Resource.greskaPromjenaParmetara, Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Error);

                                   }


                              }

                         } else if (ret > 0) {

                              spremljeno = true; 

                         } else {

                              BazenObjekata.MessageBoxShow(this, Resource.greskaPromjenaParmetara, Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Error);

                         }




                    } else {
                         // New invoice: no concurrency check is possible, so any non-positive
                         // result is reported as an error.
                         if (prompt && SQL.postavkePrograma.potNew) {
                              DialogResult dr2 = BazenObjekata.MessageBoxShow(this, Resource.dodajRacun, Resource.naslovRacun, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                              if (dr2 != DialogResult.Yes) return;
                         }

                         // The field itself is passed by ref so the key of the newly inserted
                         // invoice is stored for printing and later saves.
                         if (SQL.SpremiRacun(ref this.id_racun, ref poslovnica_id, this, false) > 0) {
                              spremljeno = true;
                         } else {
                              BazenObjekata.MessageBoxShow(this, Resource.greskaPromjenaParmetara, Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Error);
                         }

                    }
                    // Runs whether or not the save succeeded, so the print template follows the
                    // customer last sent to SpremiRacun.
                    this.stvarni_kupac = this.id_kupac;

                    if (spremljeno) {
                         // Cleared before printing and Close so the closing prompt is skipped.
                         izmjena = false;

                         if (cbPrintRac.Checked) {
                              StvoriRacun(this.id_racun, poslovnica_id, 1);
                         }

                         if (cbPrintOtp.Checked) {

                              // A hidden cbKoristiOtp means the invoice already had a delivery
                              // note when loaded, so the note is printed in that case too.
                              if (this.cbKoristiOtp.Checked || !this.cbKoristiOtp.Visible) {
                                   // A note made by this save is not yet known to the form, so its
                                   // id is read back once and remembered.
                                   if (string.IsNullOrEmpty(this.otpremnica_id)) {
                                        object otpremnica_id = SQL.LoadObjectFromDatabase("SELECT otpremnica_id from racuni.dohvati_podatke_izlaznog_racuna_otpremnice(@id,@pid)",
                                                  new Npgsql.NpgsqlParameter("@id", NpgsqlTypes.NpgsqlDbType.Bigint) { Value = long.Parse(this.id_racun) },
                                                  new Npgsql.NpgsqlParameter("@pid", NpgsqlTypes.NpgsqlDbType.Integer) { Value = int.Parse(this.poslovnica_id) });

                                        if (otpremnica_id != null) this.otpremnica_id = otpremnica_id.ToString();
                                   }

                                   if (!string.IsNullOrEmpty(this.otpremnica_id)) {
                                        StvoriOtpremnicu(this.otpremnica_id, this.poslovnica_id, 1);
                                        
                                   }
                              }
                         }

                         // The combined invoice-and-delivery-note document follows the same
                         // delivery note condition.
                         if (cbPrintRacOtp.Checked) {
                              if (this.cbKoristiOtp.Checked || !this.cbKoristiOtp.Visible) {
                                   StvoriRacunOtpremnicu(this.id_racun, this.poslovnica_id, 1);
                              }
                         }

                         this.Close();
                    }

               } catch (Exception ex) {
                    // Errors from validation, saving or printing end up here; the form stays open.
                    SQL.LogExceptions(ex);
               } 
          }

          /// <summary>
          /// Picks the document template. No customer gives maloprodajni_racun; otherwise the
          /// selected type radio button gives racun, predracun or storno_racun (storno whenever
          /// neither of the first two is checked). The document key is "id;branch".
          /// </summary>
          void StvoriRacun(string idracun, string poslovnica, int print) {

               if (this.stvarni_kupac.Length == 0) {

                    SQL.StvoriDatoteku(this, idracun + ";" + poslovnica, "maloprodajni_racun", string.Empty, print, SQL.postavkePrograma.invoicePrintoutCount);

               } else {
                    if (rbRacun.Checked) {

                         SQL.StvoriDatoteku(this, idracun + ";" + poslovnica, "racun", string.Empty, print, SQL.postavkePrograma.invoicePrintoutCount);

                    } else if (rbPredracun.Checked) {

                         SQL.StvoriDatoteku(this, idracun + ";" + poslovnica, "predracun", string.Empty, print, SQL.postavkePrograma.invoicePrintoutCount);

                    } else {

                         SQL.StvoriDatoteku(this, idracun + ";" + poslovnica, "storno_racun", string.Empty, print, SQL.postavkePrograma.invoicePrintoutCount);

                    }

               }


          }

          /// <summary>
          /// Prints the stored invoice file when it can be reused; otherwise it creates the
          /// document again with print mode 4.
          /// </summary>
          void PrintajRacun(string idracun, string poslovnica) {
               if (!string.IsNullOrEmpty(this.id_datoteka_racun)) {

                    int generisati;

                    string dat = SQL.Datoteka(this.id_datoteka_racun, this.zadnja_izmjena, out generisati);

                    // The file is regenerated when SQL.Datoteka returns only the directory (no
                    // file name), when the file does not exist, or when generisati is negative.
                    if (dat == SQL.direktorij || !System.IO.File.Exists(SQL.direktorij + dat) || generisati < 0) {
                         this.StvoriRacun(idracun, poslovnica, 4);
                         return;
                    } else {
                         SQL.PrintajDatoteku(this, dat);
                    }
               } else {
                    if (!string.IsNullOrEmpty(idracun)) {
                         StvoriRacun(idracun, poslovnica, 4);
                    }
               }
          }

          /// <summary>
          /// Delivery note document, keyed "delivery note id;branch". No copy count is passed,
          /// unlike the invoice.
          /// </summary>
          void StvoriOtpremnicu(string idotpremnica, string poslovnica, int print) {
               SQL.StvoriDatoteku(this, idotpremnica + ";" + poslovnica, "otpremnica", string.Empty, print);
          }

          /// <summary>
          /// Combined document keyed by the invoice id rather than the delivery note id.
          /// </summary>
          void StvoriRacunOtpremnicu(string idracun, string poslovnica, int print) {
               SQL.StvoriDatoteku(this, idracun + ";" + poslovnica, "racun_otpremnica", string.Empty, print);
          }

          /// <summary>
          /// Same reuse-or-regenerate decision as PrintajRacun, based on the delivery note's file
          /// id. With no file id and no note id, nothing is printed.
          /// </summary>
          void PrintajOtpremnicu(string idotpremnica, string poslovnica) {
               if (!string.IsNullOrEmpty(this.datoteka_otpremnice)) {

                    int generisati;

                    string dat = SQL.Datoteka(datoteka_otpremnice, this.zadnja_izmjena, out generisati);

                    if (dat == SQL.direktorij || !System.IO.File.Exists(SQL.direktorij + dat) || generisati < 0) {
                         this.StvoriOtpremnicu(idotpremnica, poslovnica, 4);
                         return;
                    } else {
                         SQL.PrintajDatoteku(this, dat);
                    }
               } else {
                    if (!string.IsNullOrEmpty(idotpremnica)) {
                         StvoriOtpremnicu(idotpremnica, poslovnica, 4);
                    }
               }
          }

          /// <summary>
          /// Follows the same decision as PrintajOtpremnicu, based on the delivery note file id and
          /// this form's timestamp.
          /// </summary>
          void PrintajRacunOtpremnicu(string idracun, string poslovnica) {
               if (!string.IsNullOrEmpty(this.datoteka_otpremnice)) {

                    int generisati;

                    string dat = SQL.Datoteka(datoteka_otpremnice, this.zadnja_izmjena, out generisati);

                    if (dat == SQL.direktorij || !System.IO.File.Exists(SQL.direktorij + dat) || generisati < 0) {
                         this.StvoriOtpremnicu(idracun, poslovnica, 4);
                         return;
                    } else {
                         SQL.PrintajDatoteku(this, dat);
                    }
               } else {
                    if (!string.IsNullOrEmpty(idracun)) {
                         StvoriOtpremnicu(idracun, poslovnica, 4);
                    }
               }
          }

          
         
          #endregion


        

          #region Load

          /// <summary>
          /// Runs the setup in a fixed order: dates, Init, FillData, then new-invoice handling and
          /// field settings.
          /// </summary>
          private void frmRacun_Load(object sender, EventArgs e) {

               // All three dates default to today; FillData overwrites them for an existing
               // invoice.
               dtpNarudzba.Value = dtpDatumOtp.Value = dtpDatum.Value = DateTime.Today;

               // Init runs first so the alarm subscriptions and autocomplete lists are in place
               // before FillData fills the controls.
               Init();
               FillData();


               // For a new invoice, FillData has left the options button disabled because there
               // are no lines. It is enabled here only when invoices without work orders are
               // allowed; otherwise the user only gets a warning and cannot add lines.
               if (String.IsNullOrEmpty(this.id_racun)) {
                    poslovnica_id = SQL.OsnovnaPoslovnica;
                    if (!SQL.DozvolaRacunaBezRadnihNaloga) {
                         BazenObjekata.MessageBoxShow(this, Resource.racunBezRNNijeDozvoljen, Resource.naslovRacun, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    } else {
                         btnOpcije.Enabled = true;
                    }
               }

               // The line amount can be typed only when the settings allow setting the cost;
               // otherwise it is read-only and skipped by Tab.
               this.tbIznos.ReadOnly = !SQL.postavkePrograma.allowSettingCost;
               this.tbIznos.TabStop = SQL.postavkePrograma.allowSettingCost;

               // Unless the settings skip the price fields, price and amount get tab positions 24
               // and 25 so Tab reaches them after the quantity.
               if (!SQL.postavkePrograma.skipPriceFields) {
                    this.tbCijena.TabIndex = 24;
                    this.tbIznos.TabIndex = 25;
               }


          }

          #endregion

          #region controls

          #region options

          /// <summary>
          /// Adding is always offered. Edit and delete appear only when exactly one row is
          /// selected, since both act on SelectedRows[0].
          /// </summary>
          private void btnOpcije_Click(object sender, EventArgs e) {
               Boolean v = true;
               dodajNovuStavkuToolStripMenuItem.Visible = v;
               addnewdetaildTSMI.Visible = v;
               editItemToolStripMenuItem.Visible = dgvStavke.SelectedRows.Count == 1 && v;
               obrisiOdabranuStavkuToolStripMenuItem.Visible = dgvStavke.SelectedRows.Count == 1 && v;
               cmsOpcije.Show(btnOpcije, new System.Drawing.Point(0, 0), ToolStripDropDownDirection.BelowRight);
          }

          /// <summary>
          /// When checked, the invoice number is assigned automatically and the name box is hidden;
          /// unchecking lets the user type it.
          /// </summary>
          private void cbRacun_CheckedChanged(object sender, EventArgs e) {
               tbRacun.Visible = !cbRacun.Checked;
               izmjena = true;
          }

          /// <summary>
          /// Clearing the selection matters because btnSpremi_Click treats a selected row as an
          /// update of that row rather than a new line.
          /// </summary>
          private void dodajNovuStavkuToolStripMenuItem_Click(object sender, EventArgs e) {
               try {

                    if (dgvStavke.SelectedRows.Count > 0) {
                         dgvStavke.SelectedRows[0].Selected = false;
                    }

                    this.tbSifraStavke.Focus();
                    this.tbSifraStavke.SelectAll();


               } catch (Exception ex) {
                    SQL.LogExceptions(ex);
               }
          }

          /// <summary>
          /// Deletes the selected line, subtracts its amount from the sum and closes the gap in the
          /// numbering.
          /// </summary>
          private void obrisiOdabranuStavkuToolStripMenuItem_Click(object sender, EventArgs e) {

               DataGridViewRow dr = dgvStavke.SelectedRows[0];

               // Cell 0 is the line number, which is also the table key used by Find.
               int red = (int)dr.Cells[0].Value;

               DataRow t = stavke.Rows.Find(red);
               ukupna_cijena -= (decimal)t["iznos_stavke_def"];
               stavke.Rows.Remove(t);

               int i;
               for (i = 0; i < stavke.Rows.Count; i++) {
                    if ((int)stavke.Rows[i]["redni_broj_stavke"] > red) {
                         stavke.Rows[i]["redni_broj_stavke"] = (int)stavke.Rows[i]["redni_broj_stavke"] - 1;
                    }
               }

               this.PrikaziIznos();
          }

          /// <summary>
          /// Recomputes every total from ukupna_cijena, the discount text and the lines, and
          /// refreshes the save button state.
          /// </summary>
          void PrikaziIznos() {

               if (!BazenObjekata.TryParseDecimal(tbRabat.Text, 2, out rabat)) {
                    rabat = 0;
               }

               // Discount is applied to the sum and rounded to 2 places: 150.50 with 10 percent
               // gives 150.50 × 90 / 100 = 135.45.
               decimal iznos = decimal.Round(ukupna_cijena * (100 - rabat) / 100, 2);
               tbUkIznos.Text = BazenObjekata.FormatNovac(iznos);

               // Tax comes from the individual lines with the discount applied, not from the
               // rounded net amount. Writing tbPorez fires tbPorez_TextChanged, which re-reads it
               // and sets izmjena.
               porez = BazenObjekata.IzracunajPorez(stavke, "iznos_stavke_def", rabat);
               tbPorez.Text = BazenObjekata.FormatNovac(porez);

               this.tbSlanjeIznos.Text = BazenObjekata.FormatNovac(cijena_slanja);


               decimal ukupno = iznos + porez + cijena_slanja;
               tbSveUkIznos.Text = BazenObjekata.FormatNovac(ukupno);



               // Save is possible only for an open invoice with at least one line.
               this.btnSave.Enabled = !(zatvoren_racun || dgvStavke.Rows.Count == 0);

          }

          /// <summary>
          /// Lets a typed tax amount replace the computed one: the grand total is rebuilt from it
          /// without recomputing the tax, and text that does not parse counts as 0.
          /// </summary>
          private void tbPorez_TextChanged(object sender, EventArgs e) {

               if (!BazenObjekata.TryParseDecimal(tbPorez.Text, 2, out porez)) {
                    porez = 0;
               } 

               decimal iznos = decimal.Round(ukupna_cijena * (100 - rabat) / 100, 2);
               tbUkIznos.Text = BazenObjekata.FormatNovac(iznos);


               decimal ukupno = iznos + porez + cijena_slanja;
               tbSveUkIznos.Text = BazenObjekata.FormatNovac(ukupno);

               izmjena = true;
          }

          /// <summary>
          /// A discount change recomputes everything, including the tax, which depends on the
          /// discount.
          /// </summary>
          private void tbRabat_TextChanged(object sender, EventArgs e) {

               PrikaziIznos();

               izmjena = true;
          }



          /// <summary>
          /// Adds a line, or with update true overwrites the selected one, and keeps ukupna_cijena
          /// in step. The quantity column shows the quantity with the unit mark, while id_jm stores
          /// the unit mark itself. An empty tax rate is stored as 0. It always returns true.
          /// </summary>
          public bool DodajStavku(bool update, string id, string oznaka, string naziv, decimal kolicinaSt, string jm, decimal cijena, decimal iznos, int tipSt, string stopa) {
               if (update) {

                    // The row is found by position: selected line number 3 maps to stavke.Rows[2].
                    // This relies on line numbers running 1..n in table order.
                    DataRow row = stavke.Rows[((int)dgvStavke.SelectedRows[0].Cells[0].Value) - 1];

                    row["id_stavke"] = BazenObjekata.VrijednostKontroleInteger(id);
                    row["naziv_stavke"] = naziv;
                    row["sifra_stavke"] = oznaka;
                    row["kolicina_stavke"] = kolicinaSt;
                    // Uses the current culture, so 2.5 kg shows as "2,5 kg" under a comma-decimal
                    // culture.
                    row["kolicina"] = kolicinaSt.ToString(CultureInfo.CurrentCulture) + " " + SQL.OznakaJediniceMjere(jm);
                    row["id_jm"] = SQL.OznakaJediniceMjere(jm);
                    row["jedinicna_cijena_def"] = cijena;

                    // The old amount is taken out before the new one is stored; replacing 40.00
                    // with 55.00 raises the sum by 15.00.
                    ukupna_cijena -= (decimal)row["iznos_stavke_def"];
                    row["iznos_stavke_def"] = iznos;
                    row["porezna_stopa"] = (stopa.Length == 0 ? 0 : BazenObjekata.ParseDecimal(stopa));
                    row["tip_stavke"] = tipSt;

                    ukupna_cijena += iznos;

               } else {
                    DataRow row = stavke.NewRow();
                    // New lines get the next number after the current row count, continuing the
                    // 1..n sequence.
                    row["redni_broj_stavke"] = stavke.Rows.Count + 1;
                    row["id_stavke"] = BazenObjekata.VrijednostKontroleInteger(id);
                    row["sifra_stavke"] = oznaka;
                    row["naziv_stavke"] = naziv;
                    row["kolicina_stavke"] = kolicinaSt;
                    row["kolicina"] = kolicinaSt.ToString(CultureInfo.CurrentCulture) + " " + SQL.OznakaJediniceMjere(jm);
                    row["id_jm"] = SQL.OznakaJediniceMjere(jm);
                    row["jedinicna_cijena_def"] = cijena;
                    row["iznos_stavke_def"] = iznos;
                    row["porezna_stopa"] = (stopa.Length == 0 ? 0 : BazenObjekata.ParseDecimal(stopa));
                    row["tip_stavke"] = tipSt;

                    ukupna_cijena += iznos;

                    stavke.Rows.Add(row);
               }

               PrikaziIznos();

               // Deselecting makes the next entry in the editor boxes a new line rather than
               // another update.
               if (dgvStavke.SelectedRows.Count > 0) dgvStavke.SelectedRows[0].Selected = false;

               izmjena = true;
               return true;
          }



          /// <summary>
          /// Resolves the customer id from the typed name. The registration number is shown when a
          /// match exists and cleared when none does.
          /// </summary>
          private void tbKupac_TextChanged(object sender, EventArgs e) {
               id_kupac = SQL.IdAdresar(tbKupac.Text);
               if (id_kupac.Length > 0) {
                    this.tbMatBroj.Text = SQL.AdresarRow(id_kupac)["mat_broj_adr"].ToString();
               } else {
                    tbMatBroj.Text = string.Empty;
               }

               izmjena = true;
          }

          /// <summary>
          /// Shared handler that only marks the invoice as changed.
          /// </summary>
          void IzmjenaChanged(object sender, EventArgs e) {
               izmjena = true;
          }


          /// <summary>
          /// Asks about unsaved changes only when saving is possible. When PromptZaUgasitiProzor
          /// returns true, the handler stops before the cleanup below; otherwise it closes the line
          /// form, drops the alarm subscriptions and releases resources.
          /// </summary>
          private void frmRacun_FormClosing(object sender, FormClosingEventArgs e) {

               if (izmjena && btnSave.Enabled && BazenObjekata.PromptZaUgasitiProzor(this, e)) {
                    return;
               }

               if (frm_stavka != null && !frm_stavka.IsDisposed) {
                    frm_stavka.Close();
               }

               // Unsubscribing the stored delegates stops SQL.alarm from calling PostaviStavke on
               // this form after it has closed.
               SQL.alarm.ProizvodiChanged -= proizvodi_changed;
               SQL.alarm.ObradeChanged -= obrade_changed;
               SQL.alarm.MaterijaliChanged -= materijal_changed;

               BazenObjekata.OslobodiResurse(this);

          }


          private void saveToolStripMenuItem_Click(object sender, EventArgs e) {
               btnSave_Click(null, null);
          }

          /// <summary>
          /// Nothing to print until the invoice has an id.
          /// </summary>
          private void ispisRacunaToolStripMenuItem_Click(object sender, EventArgs e) {
               if (!string.IsNullOrEmpty(id_racun)) {
                    PrintajRacun(id_racun, poslovnica_id);
               }
          }

          /// <summary>
          /// Uses the remembered delivery note id, which can be empty; PrintajOtpremnicu then
          /// prints only when a stored note file exists.
          /// </summary>
          private void ispisOtpremniceToolStripMenuItem_Click(object sender, EventArgs e) {
               if (!string.IsNullOrEmpty(id_racun)) {
                    PrintajOtpremnicu(otpremnica_id, poslovnica_id);
               }
          }

          /// <summary>
          /// Copies the selected line into the editor boxes. The order of assignments decides which
          /// values end up in them.
          /// </summary>
          private void dgvStavke_SelectionChanged(object sender, EventArgs e) {

               try {

                    if (dgvStavke.SelectedRows.Count > 0) {
                         DataGridViewRow row = dgvStavke.SelectedRows[0];
                         // Set before the guard, so tbSifraStavke_TextChanged runs fully: it
                         // resolves the item ids and unit and fills price and amount from the
                         // lists.
                         tbSifraStavke.Text = row.Cells["sifra_stavke"].Value.ToString();

                         // With the guard on, the name box does not start its own lookup.
                         automatska_izmjena = true;
                         tbNazivStavke.Text = row.Cells["naziv_stavke"].Value.ToString();
                         // The quantity change recomputes the price; price and amount are written
                         // after it so the values stored on the line win.
                         tbKolicina.Text = BazenObjekata.FormatBroj(row.Cells["stvarna_kolicina"].Value);
                         tbCijena.Text = BazenObjekata.FormatBroj(row.Cells["jedinicna_cijena"].Value);
                         tbIznos.Text = BazenObjekata.FormatBroj(row.Cells["iznos_stavke"].Value);

                         // Restores the kind stored on the line, overriding whatever the code
                         // lookup chose.
                         tip_odabrane_stavke = (int)row.Cells["tip_stavke"].Value;

                         if (row.Cells["id_jm"].Value != DBNull.Value && row.Cells["id_jm"].Value.ToString().Length > 0) {
                              string idjm = SQL.IdJedinicaMjerePrekoOznake(row.Cells["id_jm"].Value.ToString());
                              if (idjm.Length > 0) this.tbMjera.Text = SQL.JedinicaMjere(idjm);
                         }
                    }

               } catch (Exception ex) {
                    SQL.LogExceptions(ex);
               }

               // Reset after the catch so an exception cannot leave the lookups disabled.
               this.automatska_izmjena = false;
          }

          /// <summary>
          /// Shipping can be entered only when a delivery note is used.
          /// </summary>
          private void cbKoristiOtp_CheckedChanged(object sender, EventArgs e) {
               this.gbOtpremnica.Visible = cbKoristiOtp.Checked;
               this.tbSlanjeIznos.ReadOnly = !this.cbKoristiOtp.Checked;
          }

          /// <summary>
          /// When checked, the delivery note number is automatic and its name box is hidden.
          /// </summary>
          private void cbAutOtp_CheckedChanged(object sender, EventArgs e) {
               this.tbOtpremnica.Visible = !cbAutOtp.Checked;
          }






          #endregion

          #region automatika

          /// <summary>
          /// Builds a line from the editor boxes and passes it to DodajStavku. It updates the
          /// selected row if there is one and otherwise appends, then returns focus to the code box
          /// for the next entry.
          /// </summary>
          private void btnSpremi_Click(object sender, EventArgs e) {

               try {

                    string naziv = tbNazivStavke.Text;
                    // Processing lines take their display name from the database rather than the
                    // typed text.
                    if (id_obr.Length > 0) {
                         naziv = SQL.StvarniNazivObrade(id_obr);
                    }

                    // The tax rate comes from the processing or material/product record when one
                    // is resolved, else the single program-wide rate.
                    string id_jm = SQL.IdJedinicaMjere(tbMjera.Text), stopa = SQL.JedinstvenaPoreznaStopa;
                    if (id_obr.Length > 0) stopa = SQL.PoreznaStopaObrade(id_obr).ToString();
                    else if (id_mat.Length > 0 || id_prz.Length > 0) stopa = SQL.PoreznaStopaMaterijala(id_mat + id_prz).ToString();
                    else stopa = SQL.JedinstvenaPoreznaStopa;


                    // The lookups leave at most one of id_prz, id_obr and id_mat non-empty, so
                    // their concatenation is that one id, or empty for free text.
                    DodajStavku(dgvStavke.SelectedRows.Count > 0, id_prz + id_obr + id_mat, tbSifraStavke.Text, naziv, kolicina_stavke, id_jm, BazenObjekata.ParseDecimal(tbCijena.Text), BazenObjekata.ParseDecimal(tbIznos.Text), tip_odabrane_stavke, stopa);

                    this.tbSifraStavke.Focus();
                    this.tbSifraStavke.SelectAll();

               } catch (Exception ex) {
                    SQL.LogExceptions(ex);
               }



          }


          /// <summary>
          /// Fills the name box's menu from products, processing and materials. Opening is
          /// cancelled when nothing was added, so no empty menu appears.
          /// </summary>
          private void cmsStavka_Opening(object sender, CancelEventArgs e) {
               BazenObjekata.PopuniCMS(cmsStavka, tbNazivStavke, "proizvodi", "naziv_proizvoda");
               BazenObjekata.DodajCMS(cmsStavka, tbNazivStavke, "proizvodnja", "dodatni_podaci_obrade", "stvarni_naziv_obrade");
               BazenObjekata.DodajCMS(cmsStavka, tbNazivStavke, "public", "materijali", "naziv_mat");

               // With no items the menu is not shown.
               e.Cancel = cmsStavka.Items.Count == 0;
          }

          /// <summary>
          /// Resolves a typed name in the order product, processing, material, otherwise free text
          /// (kind 10), then sets the code, unit and price. The guard is set first so writing the
          /// code box does not trigger the reverse lookup.
          /// </summary>
          private void tbNazivStavke_TextChanged(object sender, EventArgs e) {

               if (automatska_izmjena) {
                    return;
               }

               automatska_izmjena = true;

               // All three ids are cleared first so only the match found below remains set.
               id_mat = id_prz = id_obr = string.Empty;

               id_prz = SQL.IdProizvodPrekoNaziva(tbNazivStavke.Text);

               string jm = string.Empty;

               bool aktivan = true;
               // An inactive product is ignored, and the name is then tried as processing or
               // material.
               if (id_prz.Length > 0) {
                    DataRow r = SQL.ProizvodiRow(id_prz);
                    aktivan = (bool)r["aktivan_row"];
                    if (!aktivan) id_prz = string.Empty;
               }

               // For a product, unit and code come from a material row with the same id when one
               // exists; otherwise the base unit is used.
               if (id_prz.Length > 0 && aktivan != false) {
                    tip_odabrane_stavke = 1;
                    DataRow r;
                    r = SQL.MaterijalRow(id_prz);
                    if (r != null) {
                         jm = r["id_jm"].ToString();
                         tbSifraStavke.Text = r["oznaka_mat"].ToString();
                    } else {
                         jm = SQL.OsnovnaJedinicaMjere;
                    }

               } else {

                    // Processing falls back to the base time unit when its row is missing.
                    id_obr = SQL.IdObradaPrekoNaziva(tbNazivStavke.Text);

                    if (id_obr.Length > 0) {
                         tip_odabrane_stavke = 2;
                         DataRow r;
                         r = SQL.ObradaRow(id_obr);
                         if (r != null) {
                              jm = r["id_jm"].ToString();
                              tbSifraStavke.Text = r["naziv_obr"].ToString();
                         } else {
                              jm = SQL.OsnovnaJedinicaVremena;
                         }

                    } else {

                         id_mat = SQL.IdMaterijalPrekoNaziva(tbNazivStavke.Text);

                         if (id_mat.Length > 0) {

                              tip_odabrane_stavke = 3;

                              DataRow r;
                              r = SQL.MaterijalRow(id_mat);
                              if (r != null) {
                                   jm = r["id_jm"].ToString();
                                   tbSifraStavke.Text = r["oznaka_mat"].ToString();
                              }
                         } else {
                              // A name matching nothing is kept as free text, and the price boxes
                              // are cleared below.
                              tip_odabrane_stavke = 10;
                         }

                    }

               }

               // Whatever path was taken, an empty unit falls back to the base unit before being
               // displayed.
               if (jm.Length == 0) jm = SQL.OsnovnaJedinicaMjere;



               tbMjera.Text = SQL.JedinicaMjere(jm);

               // brisi is true so a free-text item does not keep the previous item's price.
               this.OdrediCijenuStavke(true);

               automatska_izmjena = false;
          }

          /// <summary>
          /// Fills price and amount for the resolved item. Product prices depend on customer and
          /// quantity; processing and material prices depend on quantity. For free text the boxes
          /// are cleared only when brisi is true.
          /// </summary>
          private void OdrediCijenuStavke(bool brisi) {
               if (id_prz.Length > 0) {


                    decimal cijena = 0, bruto = 0, neto = 0;

                    // Unit price and gross amount are returned through ref; the net value is not
                    // used here.
                    SQL.DohvatiCijenuProizvoda(id_prz, id_kupac, kolicina_stavke, ref cijena, ref bruto, ref neto);


                    this.tbCijena.Text = BazenObjekata.FormatNovac(cijena);
                    this.tbIznos.Text = BazenObjekata.FormatNovac(bruto);

               } else if (id_obr.Length > 0) {

                    decimal cijena = 0, bruto = 0;

                    SQL.OdrediCijenuInterneObrade(id_obr, kolicina_stavke, ref cijena, ref bruto);

                    this.tbCijena.Text = BazenObjekata.FormatNovac(cijena);
                    this.tbIznos.Text = BazenObjekata.FormatNovac(bruto);

               } else if (id_mat.Length > 0) {


                    decimal cijena = 0, bruto = 0;

                    SQL.OdrediCijenuMaterijala(id_mat, kolicina_stavke, ref cijena, ref bruto);

                    this.tbCijena.Text = BazenObjekata.FormatNovac(cijena);
                    this.tbIznos.Text = BazenObjekata.FormatNovac(bruto);
               
               } else if (brisi) {
                    // Clears both boxes only when an item name or code has just changed, not on a
                    // quantity change.
                    tbCijena.Text = tbIznos.Text = string.Empty;
               }
          }

          /// <summary>
          /// Re-prices the current item for the new quantity while keeping a manually typed price
          /// for free text.
          /// </summary>
          private void tbKolicina_TextChanged(object sender, EventArgs e) {
               BazenObjekata.TryParseDecimal(this.tbKolicina.Text, 3, out kolicina_stavke);
               this.OdrediCijenuStavke(false);
          }

          /// <summary>
          /// The order number and date are shown only for invoices made from an order.
          /// </summary>
          private void cbNarudzba_CheckedChanged(object sender, EventArgs e) {
               this.gbNarudzba.Visible = cbNarudzba.Checked;
          }

          /// <summary>
          /// The code-side mirror of tbNazivStavke_TextChanged, guarded the same way so the name it
          /// fills does not start the name lookup.
          /// </summary>
          private void tbSifraStavke_TextChanged(object sender, EventArgs e) {

               if (automatska_izmjena) {
                    return;
               }

               automatska_izmjena = true;

               this.OdrediIDStavke();

               this.OdrediCijenuStavke(true);





               automatska_izmjena = false;
          }

          /// <summary>
          /// Resolves the code box in the order product code, processing, material, else free text
          /// (kind 10), and fills the name and unit.
          /// </summary>
          private void OdrediIDStavke() {
               id_mat = id_prz = id_obr = string.Empty;

               // The ids are cleared first, so at most one is set afterwards.
               id_prz = SQL.IdProizvodPrekoOznake(tbSifraStavke.Text);

               string jm = string.Empty;

               bool aktivan = true;
               if (id_prz.Length > 0) {
                    DataRow r = SQL.ProizvodiRow(id_prz);
                    aktivan = (bool)r["aktivan_row"];
                    if (!aktivan) id_prz = string.Empty; /* u slučaju da je odabran neaktivan proizvod */
               }

               if (id_prz.Length > 0) {
                    tip_odabrane_stavke = 1;
                    DataRow r;
                    r = SQL.MaterijalRow(id_prz);
                    if (r != null) {
                         jm = r["id_jm"].ToString();
                    } else {
                         jm = SQL.OsnovnaJedinicaMjere;
                    }

                    // The product row is read a second time for the display name.
                    r = SQL.ProizvodiRow(id_prz);
                    tbNazivStavke.Text = r["naziv_proizvoda"].ToString();

               } else {

                    // Processing is matched through SQL.IdObrada on the code text.
                    id_obr = SQL.IdObrada(tbSifraStavke.Text);
                    if (id_obr.Length > 0) {
                         tip_odabrane_stavke = 2;
                         DataRow r;
                         r = SQL.ObradaRow(id_obr);
                         if (r != null) {
                              jm = r["id_jm"].ToString();
                              // The name shown is the processing's display name looked up from its
                              // id.
                              tbNazivStavke.Text = SQL.StvarniNazivObrade(r["id_obrada"]);
                         } else {
                              jm = SQL.OsnovnaJedinicaVremena;
                         }

                    } else {

                         id_mat = SQL.IdMaterijal(tbSifraStavke.Text);
                         if (id_mat.Length > 0) {
                              tip_odabrane_stavke = 3;
                              DataRow r;
                              r = SQL.MaterijalRow(id_mat);
                              if (r != null) {
                                   jm = r["id_jm"].ToString();
                                   tbNazivStavke.Text = r["naziv_mat"].ToString();
                              }
                         } else {
                              tip_odabrane_stavke = 10;
                         }

                    }

               }
               if (jm.Length == 0) jm = SQL.OsnovnaJedinicaMjere;



               tbMjera.Text = SQL.JedinicaMjere(jm);
          }

          /// <summary>
          /// Fills the code box's menu from product codes, processing names and material codes, and
          /// cancels opening when it stays empty.
          /// </summary>
          private void cmsOznaka_Opening(object sender, CancelEventArgs e) {
               BazenObjekata.PopuniCMS(cmsOznaka, tbSifraStavke, "proizvodi", "oznaka_proizvoda");
               BazenObjekata.DodajCMS(cmsOznaka, tbSifraStavke, "public", "obrade", "naziv_obr");
               BazenObjekata.DodajCMS(cmsOznaka, tbSifraStavke, "public", "materijali", "oznaka_mat");

               e.Cancel = cmsOznaka.Items.Count == 0;
          }

          /// <summary>
          /// Opens the line-editing form, creating it on first use or after it was disposed and
          /// activating it otherwise. Both the detailed add item and the edit item use this
          /// handler.
          /// </summary>
          private void editItemToolStripMenuItem_Click(object sender, EventArgs e) {
               try {
                    // Event handlers are attached only when the form is created, so reuse does not
                    // attach them twice.
                    if (frm_stavka == null || frm_stavka.IsDisposed) {
                         frm_stavka = new frmStavkaRacuna();
                         frm_stavka.Owner = this;
                         frm_stavka.Init(this);
                         // While the line form is visible, the grid and options are disabled so
                         // the selected row cannot change under it, and the save state is
                         // refreshed.
                         frm_stavka.VisibleChanged += delegate(object o, EventArgs e1) {
                              btnOpcije.Enabled = !frm_stavka.Visible;
                              dgvStavke.Enabled = !frm_stavka.Visible;
                              this.btnSave.Enabled = !(zatvoren_racun || dgvStavke.Rows.Count == 0);
                         };
                         // Closing the line form re-enables the grid and options.
                         frm_stavka.FormClosed += delegate(object o, FormClosedEventArgs e1) {
                              btnOpcije.Enabled = true;
                              dgvStavke.Enabled = true;
                              this.btnSave.Enabled = !(zatvoren_racun || dgvStavke.Rows.Count == 0);
                         };
                    } else {
                         frm_stavka.Activate();
                    }
                    frm_stavka.Show();

                    // A selected row is loaded into the line form even when opened through the add
                    // item.
                    if (dgvStavke.SelectedRows.Count > 0) {

                         DataGridViewRow r = dgvStavke.SelectedRows[0];

                         // The grid stores the unit mark, so it is turned back into a unit id for
                         // the line form.
                         string jm = SQL.IdJedinicaMjerePrekoOznake(r.Cells["id_jm"].Value.ToString());

                         frm_stavka.UcitajStavku(r.Cells["redni_br_stavke"].Value.ToString(), r.Cells["id_stavke"].Value.ToString(), r.Cells["sifra_stavke"].Value.ToString(),
                             r.Cells["naziv_stavke"].Value.ToString(), BazenObjekata.FormatBroj(r.Cells["stvarna_kolicina"].Value), jm, BazenObjekata.FormatBroj(r.Cells["jedinicna_cijena"].Value),
                             BazenObjekata.FormatBroj(r.Cells["iznos_stavke"].Value), (int)r.Cells["tip_stavke"].Value, r.Cells["porezna_stopa"].Value.ToString());
                    }
                    frm_stavka.Fokusiraj();
               } catch (Exception ex) {
                    SQL.LogExceptions(ex);
               }


          }

          /// <summary>
          /// Rebuilds the grand total from the typed shipping amount (0 when it does not parse),
          /// keeping the stored tax.
          /// </summary>
          private void tbSlanjeIznos_TextChanged(object sender, EventArgs e) {


               if (!BazenObjekata.TryParseDecimal(tbSlanjeIznos.Text, 2, out cijena_slanja)) {
                    cijena_slanja = 0;
               }

               // Net amount is recomputed the same way as in PrikaziIznos: 150.50 at 10 percent
               // discount gives 135.45.
               decimal iznos = decimal.Round(ukupna_cijena * (100 - rabat) / 100, 2);
               

              decimal ukupno = iznos + porez + cijena_slanja;
               tbSveUkIznos.Text = BazenObjekata.FormatNovac(ukupno);

               izmjena = true;
          }
          #endregion

          #endregion
     }
}
