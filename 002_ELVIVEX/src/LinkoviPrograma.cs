using System;
using System.Collections.Generic;
using System.IO;

using System.Windows.Forms;
using System.Reflection;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;


namespace ELVIVEX
{
    /// <summary>
    /// Static class za upravljanje linkovima forme main.
    /// </summary>
    public static class LinkoviPrograma
    {
        /// <summary>
        /// Function entries gathered from extensions. OtvoriLink and ProvjeriPotrebnaPrava scan it
        /// in order and the last entry whose programFunction matches wins. Entries are added by
        /// LoadDataFromExtension and LoadExtension, and RemoveExtension takes them out using the
        /// objects from a new call to the extension's GetFunctionCollection.
        /// </summary>
        private static Collection<ProgramFunctions> sve_funkcije = new Collection<ProgramFunctions>();
        /// <summary>
        /// Menu entries gathered from extensions. DohvatiExterneLinkove turns them into menu items
        /// only when the server setting for external programs is 0.
        /// </summary>
        private static Collection<AvailablePrograms> svi_programi = new Collection<AvailablePrograms>();
        /// <summary>
        /// Guards the cache refresh and ext_counter. DohvatiNovePodatkeOEkstenzijama takes it again
        /// while its callers already hold it, which works because C# lock is re-entrant on the same
        /// thread.
        /// </summary>
        private static object sync = new object();

        /// <summary>
        /// Per-user application-data folder ending in a separator, so an extension's folder name
        /// can be appended directly. Each extension lives in a subfolder named after its "naziv"
        /// column.
        /// </summary>
        internal static string extensionDirektorij =
            Application.UserAppDataPath + Path.DirectorySeparatorChar + "extensions" + Path.DirectorySeparatorChar;

        /// <summary>
        /// Starts true so the first access loads the cache. LoadExtension and RemoveExtension set
        /// it again, and DohvatiNovePodatkeOEkstenzijama clears it before it starts, so a refresh
        /// that fails is not retried until something sets the flag once more.
        /// </summary>
        private static bool potrebna_provjera_ekstenzija = true;

        /// <summary>
        /// Names of every installed extension. Index i matches index i of asemblijiEkstenzija,
        /// which is what DohvatiAssembly relies on.
        /// </summary>
        private static string[] instalirane_ekstenzije = new string[0];

        /// <summary>
        /// Subset of the installed names whose row has "aktivna" true. Only
        /// CheckIfExtensionIsAvailable reads it.
        /// </summary>
        private static string[] aktivne_ekstenzije = new string[0];

        //counter kojeg koristimo da templates nazivi u temp direktoriju uvijek budu jedinstvni
        private static int ext_counter;

        /// <summary>
        /// Loaded assemblies, parallel to instalirane_ekstenzije. The whole array is replaced on
        /// refresh, never changed in place.
        /// </summary>
        internal static Assembly[] asemblijiEkstenzija = new Assembly[0];

        /// <summary>
        /// Metoda koja initializira i dohvaca linkove forme main.
        /// </summary>
        /// <param name="form">Pointer na formu main.</param>
        /// <param name="ms">Main menu strip.</param>
        /// <param name="ts">Toolstrip by wich to handle main menu meniji.</param>
        /// <param name="btnPanel">ToolStripPanel sa buttonima.</param>
        internal static void DohvatiLinkove(frmMain form, MenuStrip ms, ToolStrip ts, ToolStripPanel btnPanel)
        {
            // A single try covers all four steps, so a failure in one step skips the steps after
            // it. For example, if an extension menu parent is missing, neither the internal links
            // nor the internal buttons are set up.
            try
            {
                // Has to come first, because ProvjeriPotrebnaPrava and OtvoriLink, which the later
                // steps call, look up rows in the table this loads.
                DohvatiDozvoljenePrograme();

                // Extension items are already in the menu when internal links are processed, so
                // ObradiDjecu also walks them. Items whose names have no row in interni_linkovi
                // are left as they are.
                DohvatiExterneLinkove(form, ms, btnPanel);

                DohvatiInterneLinkove(form, ms);

                DohvatiInterneButtone(form, ts);
            }
            catch (Exception ex)
            {
                // Logged and not rethrown, so the caller cannot tell a partial setup from a
                // complete one.
                SQL.LogExceptions(ex);
            }
        }

        /// <summary>
        /// Metoda za dohvat dopustenih programa za korisnika.
        /// </summary>
        private static void DohvatiDozvoljenePrograme()
        {

            // Fills the "dozvoljeni_programi" table in SQL.podaciDS. Later lookups call Rows.Find
            // on it by program name, which needs the table to have a primary key.
            SQL.ProcitajPodatkeSQL("SELECT * FROM postavke.dohvati_dozvoljeni_programi()", "dozvoljeni_programi", null, true);
        }

        /// <summary>
        /// Metoda za dohvat eksternih linkova.
        /// </summary>
        /// <param name="form">Pointer na formu main.</param>
        /// <param name="ms">Meni strip formea main.</param>
        /// <param name="btnPanel">ToolStripPanel sa buttonima.</param>
        private static void DohvatiExterneLinkove(frmMain form, MenuStrip ms, ToolStripPanel btnPanel)
        {
            // Extension data is loaded only when external programs are allowed. The menu branches
            // below still run either way, based on the server setting.
            if (SQL.DozvolaEksternihPrograma)
            {
                // Refills SQL.ekstenzije. Rows are used only when the call returns 1.
                int uneseno = Ekstenzije.ProcitajEkstenzije(SQL.ekstenzije);

                if (uneseno == 1)
                {
                    for (int i = 0; i < SQL.ekstenzije.Rows.Count; i++)
                    {
                        DataRow row = SQL.ekstenzije.Rows[i];
                        string naziv = row["naziv"].ToString();

                        // Only active extensions contribute. The first LoadDataFromExtension call
                        // goes through DohvatiAssembly with update true, so it triggers the cache
                        // refresh, which reads the extension table once more.
                        if ((bool)row["aktivna"])
                        {
                            LoadDataFromExtension(naziv);                       
                        }
                    }

                }
            }
            
            // Setting 1 builds the extension menu from the server table externi_linkovi. Setting 0
            // builds it from svi_programi and also adds the extension button strips. Any other
            // value adds neither menu items nor buttons.
            if (SQL.ServerskePostavkeEksternihPrograma == 1)
            {
                //PREUZIMA KOMPLETNI INSTALIRANI SUSTAV OD svih instaliranih plugina
                SQL.DohvatiTablu("postavke", "externi_linkovi", SQL.mintajm);
                DataTable dataTable = SQL.podaciDS.Tables["externi_linkovi"];
            
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    DataRow row = dataTable.Rows[i];
                    // The menu text comes from naziv_ms and the Name from naziv_ext_link, so later
                    // rows can find this item as their parent through Find.
                    ToolStripMenuItem mi = new ToolStripMenuItem(row["naziv_ms"].ToString());
                    mi.Name = row["naziv_ext_link"].ToString();
                    // A DBNull parent makes a top-level item. Otherwise the parent must already be
                    // in the menu, so parent rows have to come before their children. If it is
                    // missing, the [0] indexer throws and DohvatiLinkove's sequence stops.
                    if (row["parent_object"] == DBNull.Value)
                    {
                        // Control.Invoke runs the add on the thread that owns the strip and waits
                        // for it, so the next row's Find already sees this item.
                        ms.Invoke(new MethodInvoker(
	                        delegate()
	                        {
                                ms.Items.Add(mi);
	                        }));
                    }
                    else
                    {
                        // Search includes all nested drop-downs, so the parent can sit at any
                        // depth.
                        ToolStripMenuItem tsmi = (ToolStripMenuItem)ms.Items.Find(row["parent_object"].ToString(), true)[0];
                        ms.Invoke(new MethodInvoker(
                    	delegate()
                    	{
                            tsmi.DropDownItems.Add(mi);
                    	}));
                    }
                }
            }
            else if (SQL.ServerskePostavkeEksternihPrograma == 0)
            {
                //izvuci listiu stavku svih instaliranih eksternih programa sukablajenih na buttone
                for (int i = 0; i < svi_programi.Count; i++)
                {
                    AvailablePrograms prg = svi_programi[i];
                    // The text "-" marks a separator instead of a menu entry.
                    ToolStripItem mi = new ToolStripMenuItem(prg.programMsText);

                    if (prg.programMsText == "-")
                    {
                        // The menu item built just above is discarded. Because the as-cast below
                        // then gives null, a separator gets no shortcut.
                        mi = new ToolStripSeparator();
                    }

                    mi.Name = prg.programName;
                    ToolStripMenuItem tsmi1 = mi as ToolStripMenuItem;
                    if (tsmi1 != null)
                    {
                        try
                        {
                            // If the shortcut text cannot be parsed, the exception is logged and
                            // the item is kept without a shortcut.
                            tsmi1.ShortcutKeys = BazenObjekata.ParseShortcutKeys
                                                                        (prg.programFunkcija, prg.shortcutLink);
                        }
                        catch (Exception ex)
                        {
                            SQL.LogExceptions(ex);
                        }
                    }
                    
                    // imageLink and programMsParent must be non-null strings. An empty value means
                    // no image or no parent.
                    if (prg.imageLink.Length > 0)
                    {
                        Image img = SQL.LoadSystemImage(prg.imageLink);

                        if (img != null)
                        {
                            mi.Image = img;
                        }
                    }

                    if (prg.programMsParent.Length == 0)
                    {
                        // Top-level entries get neither a rights check nor a click handler here.
                        // They act only as containers for child items.
                        ms.Invoke(new MethodInvoker(
	                        delegate()
	                        {
                                // Top-level items are matched by Name. A second
                                // program with the same top-level name is not added twice.
                                ToolStripItem[] tsi = ms.Items.Find(prg.programName, false);
                                if(tsi.Length==0)
                                {
                                    ms.Items.Add(mi);
                                }
	                        }));
                        
                    }
                    else
                    {
                        // The parent lookup and the insert both run inside one Invoke, so the
                        // duplicate check and the insert happen together on the UI thread.
                        ms.Invoke(new MethodInvoker(
                            delegate()
                            {
                                // The parent must already exist somewhere in the menu. If it does
                                // not, [0] throws inside Invoke.
                                ToolStripMenuItem tsmi = (ToolStripMenuItem)ms.Items.Find(prg.programMsParent, true)[0];
                                ToolStripItem[] tsi1 = tsmi.DropDownItems.Find(prg.programName, true);
                                // Tag on a shared child acts as a count of providers beyond the
                                // first. For example, two programs with the same name under the
                                // same parent: the first is inserted with Tag null and the second
                                // sets Tag to 1. RemoveExtension then lowers Tag to null on the
                                // first removal and deletes the item on the second. Two or more
                                // existing matches change nothing.
                                if (tsi1.Length == 1)
                                {
                                    ToolStripItem tsi2 = tsi1[0];
                                    if (tsi2.Tag == null)
                                    {
                                        tsi2.Tag = 1;
                                    }
                                }
                                else if (tsi1.Length == 0)
                                {
                                    // Inserting at Count places the item last, the same as Add.
                                    int ind = tsmi.DropDownItems.Count;
                                    // The item is hidden, not left out, when the user lacks the
                                    // rights for its function.
                                    mi.Visible = ProvjeriPotrebnaPrava(prg.programFunkcija);
                                    // prg is declared inside the loop body, so each handler keeps
                                    // its own program.
                                    mi.Click += (object o, EventArgs ea) => { OtvoriLink(prg.programFunkcija, form, string.Empty); };
                                    tsmi.DropDownItems.Insert(ind, mi);
                                }
                            }));
                    }
                }

                //za svaki instalrani eksterni program postavlja buttone u toolstrip
                for (int i = 0; i < SQL.ekstenzije.Rows.Count; i++)
                {
                    DataRow row = SQL.ekstenzije.Rows[i];
                    string naziv = row["naziv"].ToString();

                    if ((bool)row["aktivna"])
                    {
                        LoadButtonFromExtension(form, btnPanel, naziv);
                    }
                }
            }
        }

        /// <summary>
        /// Funkcija koja se poziva kada se loadira nova ekstenzija.
        /// </summary>
        /// <param name="naziv">Naziv ekstenzije.</param>
        internal static void LoadDataFromExtension(string naziv)
        {
            // Both try blocks only log. Programs and functions added before a failure stay in the
            // shared collections, for example when MemoryTableObjects.LoadExtendedTables throws.
            try
            {
                try
                {

                    // Returns null when the name is not among the installed extensions. The next
                    // call then throws on the null assembly, the catch logs it, and nothing is
                    // added.
                    Assembly asm = DohvatiAssembly(naziv, true);

                    // Each getter is a public static method of "<naziv>.InitializeApplication"
                    // called with no arguments. A missing type or method, or a result of another
                    // type, gives null through the as-cast.
                    Collection<AvailablePrograms> progs =
                        InvokeMethodIfExists(asm, naziv + ".InitializeApplication", "GetProgramCollection") as Collection<AvailablePrograms>;
                    Collection<ProgramFunctions> funcs =
                        InvokeMethodIfExists(asm, naziv + ".InitializeApplication", "GetFunctionCollection") as Collection<ProgramFunctions>;
                    Collection<ExtendedTableLoaders> table_loaders =
                        InvokeMethodIfExists(asm, naziv + ".InitializeApplication", "GetTableLoaderCollection") as Collection<ExtendedTableLoaders>;

                    // The null check is part of the loop condition, so a missing collection just
                    // adds nothing.
                    for (int i = 0; progs != null && i < progs.Count; i++)
                    {
                        svi_programi.Add(progs[i]);
                    }

                    for (int i = 0; funcs != null && i < funcs.Count; i++)
                    {
                        sve_funkcije.Add(funcs[i]);
                    }

                    if (table_loaders != null)
                    {
                        MemoryTableObjects.LoadExtendedTables(table_loaders);
                    }
                }
                catch (Exception ex)
                {
                    SQL.LogExceptions(ex);
                }

            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
        }

        /// <summary>
        /// Funkcija koja se poziva kada se loadira nova ekstenzija.
        /// </summary>
        /// <param name="main">Pointer na formu main.</param>
        /// <param name="btn_panel">ToolStripPanel za buttone.</param>
        /// <param name="naziv">Naziv ekstenzije.</param>
        internal static void LoadButtonFromExtension(frmMain main, ToolStripPanel btn_panel, string naziv)
        {
            try
            {
                try
                {
                    // Same cached assembly lookup as LoadDataFromExtension. It refreshes the cache
                    // if the flag is set.
                    Assembly asm = DohvatiAssembly(naziv, true);
                    Collection<AvailableButtons> btns =
                        InvokeMethodIfExists(asm, naziv + ".InitializeApplication", "GetButtonCollection") as Collection<AvailableButtons>;

                    if (btns != null && btns.Count > 0)
                    {
                        // One strip per extension, named after the extension, so RemoveExtension
                        // can find it again with Controls.Find(naziv).
                        ToolStrip ts_btn = new ToolStrip();
                        ts_btn.Dock = DockStyle.Left;
                        ts_btn.Name = naziv;
                        // Images are scaled to 24×24 inside 28×28 items.
                        ts_btn.ImageScalingSize = new System.Drawing.Size(24, 24);
                        bool add = false;

                        for (int i = 0; i < btns.Count; i++)
                        {
                            AvailableButtons btn = btns[i];
                            ToolStripItem tsb = new ToolStripMenuItem(btn.buttonText);

                            if (btn.buttonText == "-")
                            {
                                tsb = new ToolStripSeparator();
                            }
                            
                            tsb.Name = btn.buttonName;
                            tsb.ToolTipText = btn.buttonText;
                            // Unlike menu items, buttons the user has no rights for are not added
                            // at all.
                            bool visible = ProvjeriPotrebnaPrava(btn.buttonFunkcija);

                            if (visible)
                            {

                                tsb.Size = new System.Drawing.Size(28, 28);
                                tsb.DisplayStyle = ToolStripItemDisplayStyle.Image;

                                if (btn.imageLink.Length > 0)
                                {
                                    Image img = SQL.LoadSystemImage(btn.imageLink);

                                    if (img != null)
                                    {
                                        tsb.Image = img;
                                    }
                                }

                                ts_btn.Items.Add(tsb);
                                // The strip is attached to the panel only if at least one button
                                // was visible. Otherwise it is dropped.
                                add = true;
                                // btn is declared inside the loop, so each handler opens its own
                                // button's function.
                                tsb.Click += (object o, EventArgs ea) => { OtvoriLink(btn.buttonFunkcija, main, string.Empty); };
                            }

                        }

                        if (add)
                        {
                            btn_panel.Invoke(new MethodInvoker(
							    delegate()
							    {
								    // Join places the strip in row 0 of the panel. LoadExtension
								    // instead uses Controls.Add and sets no Dock.
								    btn_panel.Join(ts_btn,0);
							    }));
                        }
                    }
                }
                catch (Exception ex)
                {
                    SQL.LogExceptions(ex);
                }
                
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
        }

        /// <summary>
        /// Funkcija koja se poziva kada se loadira nova ekstenzija.
        /// </summary>
        /// <param name="main">Pointer na formu main.</param>
        /// <param name="ms">Main menu strip.</param>
        /// <param name="btn_panel">ToolStripPanel za buttone.</param>
        /// <param name="program">Tip ekstenzije.</param>
        /// <param name="naziv">Naziv ekstenzije.</param>
        internal static bool LoadExtension(frmMain main, MenuStrip ms, ToolStripPanel btn_panel, string program, string naziv)
        {
            main.ClearFormCache();

            // Setting the flag makes DohvatiAssembly(naziv, true) below rebuild the cache, so the
            // newly installed extension's assembly is loaded and can be found.
            potrebna_provjera_ekstenzija = true;

            try
            {
                // Becomes false only when the inner catch runs. Menu items, buttons and collection
                // entries added before the failure are not rolled back.
                bool successfull = true;

                try
                {

                    Assembly asm = DohvatiAssembly(naziv, true);
                    Collection<AvailablePrograms> progs =
                        InvokeMethodIfExists(asm, naziv + ".InitializeApplication", "GetProgramCollection") as Collection<AvailablePrograms>;
                    Collection<AvailableButtons> btns =
                        InvokeMethodIfExists(asm, naziv + ".InitializeApplication", "GetButtonCollection") as Collection<AvailableButtons>;
                    Collection<ProgramFunctions> funcs =
                        InvokeMethodIfExists(asm, naziv + ".InitializeApplication", "GetFunctionCollection") as Collection<ProgramFunctions>;
                    Collection<ExtendedTableLoaders> table_loaders =
                        InvokeMethodIfExists(asm, naziv + ".InitializeApplication", "GetTableLoaderCollection") as Collection<ExtendedTableLoaders>;

                    for (int i = 0; progs != null && i < progs.Count; i++)
                    {
                        svi_programi.Add(progs[i]);
                    }

                    for (int i = 0; funcs != null && i < funcs.Count; i++)
                    {
                        sve_funkcije.Add(funcs[i]);
                    }


                    // Builds menu items directly from this extension's programs, whatever the
                    // server setting for external programs is. Every item, top-level ones
                    // included, gets its visibility from the rights check.
                    for (int i = 0; progs != null && i < progs.Count; i++)
                    {
                        AvailablePrograms prg = progs[i];
                        ToolStripItem mi = new ToolStripMenuItem(prg.programMsText);

                        if (prg.programMsText == "-")
                        {
                            mi = new ToolStripSeparator();
                        }

                        mi.Name = prg.programName;
                        mi.Visible = ProvjeriPotrebnaPrava(prg.programFunkcija);
                        ToolStripMenuItem tsmi1 = mi as ToolStripMenuItem;
                        if (tsmi1 != null)
                        {

                            try
                            {
                                tsmi1.ShortcutKeys = BazenObjekata.ParseShortcutKeys
                                                                            (prg.programFunkcija, prg.shortcutLink);
                            }
                            catch (Exception ex)
                            {
                                SQL.LogExceptions(ex);
                            }
                        }
                        
                        if (prg.imageLink.Length > 0)
                        {
                            Image img = SQL.LoadSystemImage(prg.imageLink);
                            if (img != null)
                            {
                                mi.Image = img;
                            }
                        }

                        if (prg.programMsParent.Length == 0)
                        {
                            // Matched on the item's Name, as during startup. An existing top-level
                            // entry is reused and this item is dropped.
                            ToolStripItem[] tsi = ms.Items.Find(prg.programName, false);
                            if(tsi.Length==0)
                            {
                                ms.Items.Add(mi);
                            }
                        }
                        else
                        {
                            // The parent is looked up outside Invoke and must already exist. A
                            // missing parent throws, and the method returns false.
                            ToolStripMenuItem tsmi = (ToolStripMenuItem)ms.Items.Find(prg.programMsParent, true)[0];

                            ms.Invoke(new MethodInvoker(
							    delegate()
							    {
								    ToolStripItem[] tsi = tsmi.DropDownItems.Find(prg.programName, true);
                                    int ind = tsmi.DropDownItems.Count;

                                    // An item with the same name already under this parent is
                                    // reused and its Tag is raised. For example, a third extension
                                    // providing the same item finds Tag 1 and sets it to 2.
                                    // RemoveExtension then needs three removals before the item
                                    // goes: 2→1, 1→null, then delete.
                                    if (tsi.Length > 0)
                                    {
                                        if (tsi[0].Tag == null)
                                        {
                                            tsi[0].Tag = 1;
                                        }
                                        else
                                        {
                                            tsi[0].Tag = (int)tsi[0].Tag + 1;
                                        }
                                    }
                                    else
                                    {
                                        tsmi.DropDownItems.Insert(ind, mi);
                                        // Only new items get a handler. A reused item keeps its
                                        // first handler, which resolves the function name through
                                        // OtvoriLink at click time.
                                        mi.Click += (object o, EventArgs ea) => { OtvoriLink(prg.programFunkcija, main, string.Empty); };
                                    }
                                                                           
							    })); 
                        }
                    }
                    
                    // Same button-building rules as LoadButtonFromExtension, but this strip gets
                    // no Dock setting and is added with Controls.Add.
                    if (btns != null && btns.Count > 0)
                    {
                        ToolStrip ts_btn = new ToolStrip();

                        ts_btn.Name = naziv;
                        ts_btn.ImageScalingSize = new System.Drawing.Size(24, 24);
                        bool add = false;

                        for (int i = 0; i < btns.Count; i++)
                        {
                            AvailableButtons btn = btns[i];
                            ToolStripItem tsb = new ToolStripMenuItem(btn.buttonText);

                            if (btn.buttonText == "-")
                            {
                                tsb = new ToolStripSeparator();
                            }

                            tsb.Name = btn.buttonName;
                            tsb.ToolTipText = btn.buttonText;
                            bool visible = ProvjeriPotrebnaPrava(btn.buttonFunkcija);
                            if (visible)
                            {

                                tsb.Size = new System.Drawing.Size(28, 28);
                                tsb.DisplayStyle = ToolStripItemDisplayStyle.Image;

                                if (btn.imageLink.Length > 0)
                                {
                                    Image img = SQL.LoadSystemImage(btn.imageLink);

                                    if (img != null)
                                    {
                                        tsb.Image = img;
                                    }
                                }

                                ts_btn.Items.Add(tsb);
                                add = true;
                                tsb.Click += (object o, EventArgs ea) => { OtvoriLink(btn.buttonFunkcija, main, string.Empty); };
                            }

                        }

                        if (add)
                        {
                            btn_panel.Invoke(new MethodInvoker(
							    delegate()
							    {
								    btn_panel.Controls.Add(ts_btn);
							    }));
                        }
                    }

                    if (table_loaders != null)
                    {
                        MemoryTableObjects.LoadExtendedTables(table_loaders);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is logged and reported as false. Partial changes stay in place.
                    SQL.LogExceptions(ex);
                    successfull = false;
                }

                return successfull;
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
                return false;
            }
        }

        /// <summary>
        /// Funkcija koja se poziva prilikom brisanja ekstenzije.
        /// </summary>
        /// <param name="main">Pointer na formu main.</param>
        /// <param name="btn_panel">ToolStripPanel za buttone.</param>
        /// <param name="naziv">Naziv ekstenzije.</param>
        internal static bool RemoveExtension(frmMain main, ToolStripPanel btn_panel, string naziv)
        {
            main.ClearFormCache();

            // Item removal works on the form's MainMenuStrip, not on a strip passed in by the
            // caller.
            MenuStrip ms = main.MainMenuStrip;

            // The flag is set before the lookup below, which uses update false. The lookup
            // therefore still finds the cached assembly of the extension being removed, and the
            // next refreshing access rebuilds the lists.
            potrebna_provjera_ekstenzija = true;

            try
            {
                bool successfull = true;

                try
                {

                    // Refresh is skipped on purpose. After a refresh, an extension that is no
                    // longer installed would not be found and null would be returned.
                    Assembly asm = DohvatiAssembly(naziv, false);
                    Collection<AvailablePrograms> progs =
                        InvokeMethodIfExists(asm, naziv + ".InitializeApplication", "GetProgramCollection") as Collection<AvailablePrograms>;
                    Collection<ProgramFunctions> funcs =
                        InvokeMethodIfExists(asm, naziv + ".InitializeApplication", "GetFunctionCollection") as Collection<ProgramFunctions>;
                    // The extension's getters are called again, and the returned objects are
                    // removed from the shared collections. Collection.Remove takes out the first
                    // element equal to each one.
                    for (int i = 0; progs != null && i < progs.Count; i++)
                    {
                        svi_programi.Remove(progs[i]);
                    }

                    for (int i = 0; funcs != null && i < funcs.Count; i++)
                    {
                        sve_funkcije.Remove(funcs[i]);
                    }
                    if (progs != null)
                    {
                        // First pass handles child items only, so top-level containers can be
                        // checked for emptiness in the second pass.
                        for (int i = progs.Count - 1; i >= 0; i--)
                        {
                            AvailablePrograms prg = progs[i];
                            if (prg.programMsParent.Length > 0)
                            {
                                ToolStripMenuItem tsmi = 
                                    (ToolStripMenuItem)ms.Items.Find(prg.programMsParent, true)[0];
                                
                        ms.Invoke(new MethodInvoker(
							    delegate()
							    {
								    ToolStripItem[] tsi = tsmi.DropDownItems.Find(prg.programName, true);
                                    // Acts only when exactly one item matches. Tag null means this
                                    // was the last provider and the item is removed. Otherwise the
                                    // count is lowered, and a count of 1 goes back to null.
                                    if (tsi.Length == 1)
                                    {
                                        if (tsi[0].Tag == null)
                                        {
                                            tsmi.DropDownItems.Remove(tsi[0]);
                                        }
                                        else
                                        {
                                            int poziv_count = (int)tsi[0].Tag;
                                            if (poziv_count > 1)
                                            {
                                                tsi[0].Tag = poziv_count - 1;
                                            }
                                            else
                                            {
                                                tsi[0].Tag = null;
                                            } 
                                        }
                                        
                                    }
							    }));
                            }
                        }
                    }

                    // Second pass removes a top-level entry only when it has no child items left,
                    // so a container shared with other items stays.
                    if (progs != null)
                    {
                        for (int i = progs.Count - 1; i >= 0; i--)
                        {
                            AvailablePrograms prg = progs[i];
                            if (prg.programMsParent.Length == 0)
                            {
                                ToolStripItem[] tsi = ms.Items.Find(prg.programName, true);

                                if (tsi != null && tsi.Length == 1)
                                {
                                    ToolStripMenuItem parent_tsmi =
                                        tsi[0] as ToolStripMenuItem;

                                    // An entry that is not a ToolStripMenuItem, such as a
                                    // separator, fails the cast and is kept.
                                    if (parent_tsmi != null && parent_tsmi.DropDownItems.Count == 0)
                                    {
                                        ms.Invoke(new MethodInvoker(
                                            delegate()
                                            {
                                                ms.Items.Remove(parent_tsmi);
                                            }));

                                    }
                                }
                            }
                                                        
                        }
                    }
                    

                    // Finds the extension's button strip by its Name, searching nested controls.
                    // It is removed only if exactly one match exists.
                    Control[] buttoni = btn_panel.Controls.Find(naziv, true);
                    if (buttoni.Length == 1)
                    {
                        btn_panel.Controls.Remove(buttoni[0]);
                    }
                }
                catch (Exception ex)
                {
                    SQL.LogExceptions(ex);
                    successfull = false;
                }

                return successfull;
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
                return false;
            }
        }

        /// <summary>
        /// Metoda za dohvat internih buttona iz baze.
        /// </summary>
        /// <param name="form">Pointer na formu main.</param>
        /// <param name="ts">Toolstrip na kome se nalazi i button objects.</param>
        private static void DohvatiInterneButtone(frmMain form, ToolStrip ts)
        {
            // Loads the internal button settings. Rows are matched to the existing toolbar items
            // by item Name through Rows.Find, which needs a primary key.
            SQL.ProcitajPodatkeSQL("SELECT * FROM postavke.interni_buttoni", "interni_buttoni", null, true);

            DataTable dataTable = SQL.podaciDS.Tables["interni_buttoni"];

            // Walks the toolbar items that already exist. Rows with no matching item are ignored,
            // and items with no row are left untouched.
            for (int i = 0; i < ts.Items.Count; i++)
            {
                ToolStripItem tsi = ts.Items[i];
                DataRow row = dataTable.Rows.Find(tsi.Name);

                if (row != null)
                {
                    string funkcija = row["funkcija_btn"].ToString();
                    Image img = null; 
                    // The image is loaded only for enabled buttons that have an image value.
                    if ((bool)row["ukljuceno"] && row["image_btn"] != DBNull.Value)
                    {
                        img = SQL.LoadSystemImage(row["image_btn"]);
                    }
                    
                    form.Invoke(new MethodInvoker(
						delegate()
						{

                            // A button is visible only when it is enabled in the table and the
                            // user has rights for its function.
                            tsi.Visible = (bool)row["ukljuceno"] && ProvjeriPotrebnaPrava(funkcija);

                            if (img != null)
                            {
                                tsi.Image = img;
                            }

                            // The toolbar is shown as soon as any of its items has a row.
                            ts.Visible = true;
						}));

                    // An empty function name attaches no handler, so the button does nothing when
                    // clicked.
                    if (funkcija.Length > 0)
                    {
                        tsi.Click += (object o, EventArgs ea) => { OtvoriLink(funkcija, form, string.Empty); };
                    }
                }
            }
        }

        /// <summary>
        /// Metoda za dohvat internih linkova iz baze.
        /// </summary>
        /// <param name="form">Pointer na formu main.</param>
        /// <param name="ms">Meni strip formea main.</param>
        private static void DohvatiInterneLinkove(frmMain form, MenuStrip ms)
        {
            // Loads the internal menu link settings. They are matched to menu items by Name.
            SQL.ProcitajPodatkeSQL("SELECT * FROM postavke.interni_linkovi", "interni_linkovi", null, true);

            DataTable dataTable = SQL.podaciDS.Tables["interni_linkovi"];

            // Top-level items only get Visible from "ukljuceno", an image and a shortcut. They get
            // no rights check and no click handler.
            for (int i = 0; i < ms.Items.Count; i++)
            {
                ToolStripMenuItem mi = ms.Items[i] as ToolStripMenuItem;
                DataRow row = dataTable.Rows.Find(mi.Name);

                if (row != null)
                {
                    string funkcija = row["funkcija_link"].ToString();
                    Image img = null;

                    if ((bool)row["ukljuceno"] && row["image_link"] != DBNull.Value)
                    {
                        img = SQL.LoadSystemImage(row["image_link"]);
                    }

                    form.Invoke(new MethodInvoker(
						delegate()
						{
                            mi.Visible = (bool)row["ukljuceno"];

                            if (img != null)
                            {
                                mi.Image = img;
                            }

                            try
                            {
                                mi.ShortcutKeys = BazenObjekata.ParseShortcutKeys
                                                                            (funkcija, row["shortcut_link"].ToString());
                            }
                            catch(Exception ex)
                            {
                                SQL.LogExceptions(ex);
                            }
                            
                            
						}));
                }

                // Recurses for every top-level item, even one without a row, so nested items are
                // always processed.
                ObradiDjecu(mi.DropDownItems, dataTable, form);
            }
        }

        /// <summary>
        /// Pomocna metoda za rad sa potomcima liste ms itema.
        /// </summary>
        /// <param name="items">Items od parent itema.</param>
        /// <param name="tabla">Lokalna tabla sa informacijama o linkovima.</param>
        /// <param name="form">Pointer na formu main.</param>
        private static void ObradiDjecu(ToolStripItemCollection items, System.Data.DataTable tabla, frmMain form)
        {
            // Items that are not ToolStripMenuItem, such as separators, are skipped and not
            // searched further.
            for (int j = 0; j < items.Count; j++)
            {
                ToolStripMenuItem mi = items[j] as ToolStripMenuItem;
                if (mi != null)
                {
                    DataRow row = tabla.Rows.Find(mi.Name);
                    string funkcija = string.Empty;

                    if (row != null)
                    {
                        funkcija = row["funkcija_link"].ToString();
                    }

                    // A missing or disabled row leaves the item as it was designed. A disabled row
                    // does not hide it.
                    if (row != null && (bool)row["ukljuceno"])
                    {
                        Image img = null;

                        if (row["image_link"] != DBNull.Value)
                        {
                            img = SQL.LoadSystemImage(row["image_link"]);
                        }
                        
                        string shortcut = row["shortcut_link"].ToString();


                        form.Invoke(new MethodInvoker(
                            delegate()
                            {
                                // For child items, visibility comes from the rights check only.
                                mi.Visible = ProvjeriPotrebnaPrava(funkcija);

                                if (img != null)
                                {
                                    mi.Image = img;
                                }

                                try
                                {
                                    mi.ShortcutKeys = BazenObjekata.ParseShortcutKeys
                                                                            (funkcija, row["shortcut_link"].ToString());
                                }
                                catch(Exception ex)
                                {
                                    SQL.LogExceptions(ex);
                                }


                            }));

                        // A later sibling with the same Name as an earlier one is hidden, so the
                        // first occurrence wins. For example, with siblings [A, B, A], the item at
                        // index 2 finds A at index 0 and is hidden.
                        bool found = false;
                        for (int i = 0; i < j; i++)
                        {
                            if (items[i].Name == mi.Name)
                            {
                                found = true;
                            }
                        }

                        if (found)
                        {
                            form.Invoke(new MethodInvoker(
                            delegate()
                            {
                                mi.Visible = false;
                            }));
                        }

                        // Items without a function name get no handler.
                        if (funkcija.Length > 0)
                        {
                            mi.Click += (object o, EventArgs ea) => { OtvoriLink(funkcija, form, string.Empty); };
                        }
                    }
                    // Recurses into every menu item's children, whether or not it had a row.
                    ObradiDjecu(mi.DropDownItems, tabla, form);
                }
            }



        }

        /// <summary>
        /// Metoda koju glavna form puni programom koji je idalje na red za pokretanje.(pozivanje se odvija iz zonske funkcije)
        /// </summary>
        /// <param name="naziv">Naziv programaiz tabele programi.</param>
        /// <param name="form">Pointer na formu main.</param>
        /// <param name="id">Optional primarni kljuc</param>
        public static void OtvoriLink(string naziv, frmMain form, string id)
        {
            // Reads the table filled by DohvatiDozvoljenePrograme. That call must have run first.
            DataTable dataTable = SQL.podaciDS.Tables["dozvoljeni_programi"];

            DataRow row = dataTable.Rows.Find(naziv);

            string novi_link = string.Empty; ;
            string[] prava_novog_programa = new string[0];

            if (row != null)
            {
                novi_link = row["forma_programa"].ToString();
                // The required rights are stored as one ';'-separated string. For example, "r1;r2"
                // becomes ["r1","r2"].
                prava_novog_programa = row["potrebna_prava"].ToString().Split(';');
            }

            // Extension functions override the table row, and the last match in sve_funkcije wins.
            for (int i = 0; i < sve_funkcije.Count; i++)
            {
                if (naziv == sve_funkcije[i].programFunction)
                {
                    novi_link = sve_funkcije[i].programForm;
                    prava_novog_programa = sve_funkcije[i].programPrava;
                }
            }

            // If neither source resolves a form, the call does nothing and reports nothing.
            if (novi_link.Length > 0)
            {
                // Opening goes through BazenObjekata.ProvjeraInvoke with the form. The id is empty
                // for clicks from menus and buttons.
                BazenObjekata.ProvjeraInvoke(form, new MethodInvoker(
						delegate()
						{
                            form.PozoviOtvaranjeForme(novi_link, prava_novog_programa, id);
						}));          
            }
        }

        /// <summary>
        /// Metoda za proveru prava prikaza linka.
        /// </summary>
        /// <param name="naziv">Ime linka ciji se prikaz odobrava.</param>
        /// <returns>True ukoliko je dopusten prikaz.</returns>
        public static bool ProvjeriPotrebnaPrava(string naziv)
        {
            
            // A superuser sees everything. An empty or null function name is always allowed, so
            // items without a function stay visible.
            if (SQL.SuperUser || string.IsNullOrEmpty(naziv))
            {
                return true;
            }

            // Resolves the form and rights the same way as OtvoriLink, with extension entries
            // taking precedence.
            DataTable dataTable = SQL.podaciDS.Tables["dozvoljeni_programi"];

            DataRow row = dataTable.Rows.Find(naziv);

            string novi_link = string.Empty; ;
            string[] prava_novog_programa = new string[0];

            if (row != null)
            {
                novi_link = row["forma_programa"].ToString();
                prava_novog_programa = row["potrebna_prava"].ToString().Split(';');
            }

            for (int i = 0; i < sve_funkcije.Count; i++)
            {
                if (naziv == sve_funkcije[i].programFunction)
                {
                    novi_link = sve_funkcije[i].programForm;
                    prava_novog_programa = sve_funkcije[i].programPrava;
                }
            }

            // True only when a form was resolved and at least one required right is in
            // SQL.pravaPristupa. For example, with rights ["r1","r2"] and a user holding only r2,
            // the loop stops at the second entry with true. Null rights from an extension give
            // false.
            bool visible = false;
            if (novi_link.Length > 0)
            {
                if (prava_novog_programa != null)
                {
                    for (int i = 0; visible == false && i < prava_novog_programa.Length; i++)
                    {
                        visible = SQL.pravaPristupa.Contains(prava_novog_programa[i]);
                    }
                }
            }

            return visible;
        }

        /// <summary>
        /// Refreshes if flagged, under the lock. It returns the cached array itself, which a later
        /// refresh replaces rather than changes.
        /// </summary>
        internal static string[] AllInstalledExtensions()
        {
            lock (sync)
            {
                if (potrebna_provjera_ekstenzija)
                {
                    DohvatiNovePodatkeOEkstenzijama();
                }
                return instalirane_ekstenzije;
            }
        }

        /// <summary>
        /// Finds an assembly by exact, case-sensitive name at the same index as
        /// instalirane_ekstenzije. With update false a pending refresh is skipped. Null means not
        /// installed.
        /// </summary>
        internal static Assembly DohvatiAssembly(string ime, bool update)
        {
            lock (sync)
            {
                if (potrebna_provjera_ekstenzija)
                {
                    if (update)
                    {
                        DohvatiNovePodatkeOEkstenzijama();
                    }
                }
                for (int i = 0; i < instalirane_ekstenzije.Length; i++)
                {
                    if(instalirane_ekstenzije[i].Equals(ime))
                    {
                        return asemblijiEkstenzija[i];
                    }
                }
                return null;
            }
            
        }

        /// <summary>
        /// Default binding looks for a public static method and invokes it.
        /// </summary>
        private static object InvokeMethodIfExists(Assembly asm, string namespaceName, string methodName)
        {
            return InvokeMethodIfExists(asm, namespaceName, methodName, BindingFlags.InvokeMethod | BindingFlags.Static | BindingFlags.Public);
        }

        /// <summary>
        /// namespaceName is the full type name passed to Assembly.GetType. A missing type or method
        /// gives null. The method is invoked with no target, no arguments and SQL.userUICulture.
        /// asm must not be null.
        /// </summary>
        private static object InvokeMethodIfExists(Assembly asm, string namespaceName, string methodName, BindingFlags flags)
        {
            Type t = asm.GetType(namespaceName);
            if (t == null)
            {
                return null;
            }
            else
            {
                MemberInfo[] mInfos = t.FindMembers(MemberTypes.Method, flags, Type.FilterName, methodName);
                if (mInfos == null || mInfos.Length == 0)
                {
                    return null;
                }
                else
                {
                    return t.InvokeMember(methodName, flags, null, null, null, SQL.userUICulture);
                }
            }
        }

        /// <summary>
        /// Funkcija koja se poziva nakon zatvaranja apliakacije i sluzi kako bi se ocistio prostor.
        /// </summary>
        internal static void BrisiZaostaleDirektorije()
        {
            // Removes the whole temporary tree that holds every copy made by
            // DohvatiNovePodatkeOEkstenzijama and ProcitajVerzijuAssemblija. If deletion fails,
            // the exception is logged and the folder stays.
            string temp_dir = Path.GetTempPath() + "ELVIVEX";
            try
            {
                if (Directory.Exists(temp_dir))
                {
                    Directory.Delete(temp_dir, true);
                }
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
        }

        private static bool DohvatiNovePodatkeOEkstenzijama()
        {
            // Cleared first, so even a failed refresh is not repeated on the next access. Callers
            // hold the sync lock while this runs.
            potrebna_provjera_ekstenzija = false;
            // New lists are built and swapped in only at the end. If anything fails, the previous
            // arrays stay as they were.
            List<string> new_instalirane_ekstenzije = new List<string>();
            List<string> new_aktivne_ekstenzije = new List<string>();
            List<Assembly> new_asemblijiEkstenzija = new List<Assembly>();

            try
            {
                int populirano = Ekstenzije.ProcitajEkstenzije(SQL.ekstenzije);

                if (populirano == 1)
                {

                    for (int i = 0; i < SQL.ekstenzije.Rows.Count; i++)
                    {
                        DataRow row = SQL.ekstenzije.Rows[i];
                        // "ekstenzija" is the assembly file path inside the folder. "naziv" is
                        // both the folder name and the key used everywhere else.
                        string asm_name = row["ekstenzija"].ToString();
                        string folder = row["naziv"].ToString();

                        // Every name added here also gets an assembly below, from the copy or from
                        // the fallback. That keeps the two lists aligned index by index.
                        new_instalirane_ekstenzije.Add(folder);

                        if ((bool)row["aktivna"])
                        {
                            new_aktivne_ekstenzije.Add(folder);
                        }

                        try
                        {
                            string temp_specific_dir;
                            lock (sync)
                            {
                                // A unique folder per copy, made from the thread id and the
                                // counter. Example: thread 7, counter 3 → "<temp>ELVIVEX\7\3\". A
                                // later reload never overwrites files already loaded.
                                temp_specific_dir = Path.GetTempPath() + "ELVIVEX" +
                                    Path.DirectorySeparatorChar +
                                    System.Threading.Thread.CurrentThread.ManagedThreadId +
                                    Path.DirectorySeparatorChar + ext_counter++ + Path.DirectorySeparatorChar;
                            }

                            // Offset that cuts the source folder and its separator off each file
                            // path. For example, a 20-character folder path gives offset 21, so
                            // "<folder>\lib\a.dll" becomes "lib\a.dll" under the temporary folder.
                            int indeks_string = (extensionDirektorij + folder).Length + 1;

                            // Copies every file in the extension folder, subfolders included, so
                            // the assembly's dependencies sit next to it.
                            string[] paths = Directory.GetFiles(
                                extensionDirektorij + folder,
                                "*", System.IO.SearchOption.AllDirectories);

                            foreach (string path in paths)
                            {
                                string new_path = temp_specific_dir + path.Substring(indeks_string);

                                // Recreates the subfolder layout before copying into it.
                                if (!Directory.Exists(Path.GetDirectoryName(new_path)))
                                {
                                    Directory.CreateDirectory(Path.GetDirectoryName(new_path));
                                }

                                File.Copy(path, new_path, true);
                            }

                            // The assembly is loaded from the temporary copy, not from the
                            // extensions folder.
                            Assembly ass = Assembly.LoadFrom(temp_specific_dir + asm_name);

                            new_asemblijiEkstenzija.Add(ass);
                                                        
                        }
                        catch(Exception ex)
                        {
                            SQL.LogExceptions(ex);
                            // If copying or loading fails, the assembly is loaded straight from
                            // the extensions folder. If that fails too, the outer catch returns
                            // false and the old arrays are kept.
                            new_asemblijiEkstenzija.Add(Assembly.LoadFrom(extensionDirektorij + folder + Path.DirectorySeparatorChar + asm_name));
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
                return false;
            }

            // All three arrays are replaced together after the loop completes.
            instalirane_ekstenzije = new_instalirane_ekstenzije.ToArray();
            asemblijiEkstenzija = new_asemblijiEkstenzija.ToArray();
            aktivne_ekstenzije = new_aktivne_ekstenzije.ToArray();

            return true;
        }

        /// <summary>
        /// Checks installation without the lock and without loading assemblies. When a refresh is
        /// pending, it reads the table fresh but leaves the cache and the flag unchanged.
        /// </summary>
        public static bool CheckIfExtensionIsInstalled(string naziv)
        {
            string[] installedExts = instalirane_ekstenzije;

            if (potrebna_provjera_ekstenzija)
            {
                List<string> reloadedInstalledExts = new List<string>();
                int populirano = Ekstenzije.ProcitajEkstenzije(SQL.ekstenzije);

                // If the table read does not return 1, the reloaded list is empty and every name
                // is reported as not installed.
                if (populirano == 1)
                {

                    for (int i = 0; i < SQL.ekstenzije.Rows.Count; i++)
                    {
                        DataRow row = SQL.ekstenzije.Rows[i];
                        reloadedInstalledExts.Add(row["naziv"].ToString());                       
                    }
                }

                installedExts = reloadedInstalledExts.ToArray();

            }

            for (int i = 0; i < installedExts.Length; i++)
            {
                if (installedExts[i] == naziv)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Refreshes if flagged, then reports whether the extension is installed and active.
        /// </summary>
        public static bool CheckIfExtensionIsAvailable(string naziv)
        {
            lock (sync)
            {
                if (potrebna_provjera_ekstenzija)
                {
                    DohvatiNovePodatkeOEkstenzijama();
                }

                for (int i = 0; i < aktivne_ekstenzije.Length; i++)
                {
                    if (aktivne_ekstenzije[i] == naziv)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Reads an assembly file's version. program names the extension folder and naziv the file
        /// inside it. Any failure gives an empty string.
        /// </summary>
        internal static string ProcitajVerzijuAssemblija(string program, string naziv)
        {
            string verzija = string.Empty;
            try
            {
                string origin_host_dir = extensionDirektorij + program + Path.DirectorySeparatorChar;

                string temp_host_dir;
                lock (sync)
                {
                    // Each call gets its own folder through the thread id and counter, so the copy
                    // never collides with one already loaded.
                    temp_host_dir = Path.GetTempPath() + "ELVIVEX" +
                        Path.DirectorySeparatorChar +
                        System.Threading.Thread.CurrentThread.ManagedThreadId +
                        Path.DirectorySeparatorChar + ext_counter++ + Path.DirectorySeparatorChar;
                }

                if (!Directory.Exists(temp_host_dir))
                {
                    Directory.CreateDirectory(temp_host_dir);
                }

                File.Copy(origin_host_dir + naziv, temp_host_dir + naziv, true);
           
                Assembly asm = Assembly.LoadFile(temp_host_dir + naziv);
                verzija = asm.GetName().Version.ToString();
            }
            catch(Exception)
            {
            }
        
            return verzija;
        }
    }

}
