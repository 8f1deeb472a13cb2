/*
 * Helpers for a WinForms client, grouped in one static class: they fill ToolStrip suggestion lists
 * from tables cached in SQL.podaciDS, tie text boxes together through TextChanged handlers (a
 * total split into two parts, price times quantity), validate numeric input and send focus back to
 * bad fields, and wire keyboard navigation and focus colours into whole forms. Most lookups read
 * SQL.podaciDS and fetch a missing table on first use, so later calls see the same shared rows.
 * Parsing helpers accept either ',' or '.' as the decimal point. Other members copy files from
 * disk, HTTP or FTP, query ClickOnce deployment state, move DataGridView rows by drag and drop,
 * and show a wait indicator while work runs on a pool thread. FormatirajProzor and the
 * Registriraj/Definiraj/Postavi methods only add event handlers, so each should run once per form
 * or control set, or every handler fires several times.
 */
namespace ELVIVEX
{
    using System;
    using System.Text;
    using System.Data;
    using System.Drawing;
    using System.Threading;
    using System.Data.SQLite;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Net;
    using System.IO;
    using System.Deployment.Application;
    using Npgsql;
    using ELVIVEX.Kontrole;
    using ELVIVEX.Prijevodi;
    using System.Diagnostics;

    /// <summary>
    /// Besides the cached date format in outputSDLZ, all state comes from the arguments,
    /// SQL.podaciDS and SQL.postavkePrograma, so the effect of each call depends on what those
    /// shared objects hold at that moment.
    /// </summary>
    public static class BazenObjekata
    {
        #region Metode
        public static bool PopuniCMS(ToolStrip cms, System.Windows.Forms.TextBox tb, string tabla, string ime)
        {
            // Shorthand that looks the table up in the "public" schema.
            return PopuniCMS(cms, tb, "public", tabla, ime);
        }

        public static bool PopuniCMS(ToolStrip cms, System.Windows.Forms.TextBox tb, string schema, string tabla, string ime)
        {
            // Builds the suggestion list from the text to the left of the caret: rows of column
            // ime whose lower-cased value starts with that prefix become menu items, and clicking
            // one writes the value into tb. The result is true when the menu ends up empty, so
            // callers can tell whether there is anything to show.
            try
            {
                // A table not yet in the shared dataset is fetched on first use, so later calls
                // reuse the cached rows and do not query again.
                if (!SQL.podaciDS.Tables.Contains(tabla))
                {
                    SQL.StvoriKopijuKonekcijeIOsvjeziTablicu(schema, tabla);
                }

                DataTable query = SQL.podaciDS.Tables[tabla];
                // Tables with an aktivan_row column hand off to the filtered version, so rows
                // whose aktivan_row is false never appear as suggestions.
                if (query.Columns.Contains("aktivan_row"))
                {
                    return PopuniCMSUvjet(cms, tb, schema, tabla, ime, "aktivan_row", true);
                }

                List<ToolStripItem> tlCollection = new List<ToolStripItem>();

                // With the caret at position 0 the prefix is empty, and since every string starts
                // with "" all rows match until the limit stops the loop. Example: text "Abc" with
                // the caret after "Ab" gives the prefix "ab".
                string tekst = (tb.Text.Substring(0, tb.SelectionStart)).ToLower(CultureInfo.CurrentCulture);
                for (int i = 0; i < query.Rows.Count; i++)
                {
                    if (query.Rows[i][ime].ToString().ToLower(CultureInfo.CurrentCulture).StartsWith(tekst))
                    {
                        // The value is copied into a variable declared inside the loop so each
                        // click handler captures its own row's text rather than a shared one.
                        string localPrac = query.Rows[i][ime].ToString();
                        ToolStripItem tsi = new ToolStripMenuItem(localPrac);
                        tsi.Click += new EventHandler((o1, e1) =>
                            {
                                tb.Text = localPrac;
                            }
                        );

                        tlCollection.Add(tsi);
                        // The test is "greater than", so the list holds one more item than
                        // dropDownItemsLimit; with a limit of 10, 11 items are shown.
                        if (tlCollection.Count > SQL.postavkePrograma.dropDownItemsLimit)
                        {
                            break;
                        }
                    }
                }
                // Clearing first replaces any earlier suggestions; if an exception is thrown
                // above, this is never reached and the old items stay in the menu.
                cms.Items.Clear();
                cms.Items.AddRange(tlCollection.ToArray());
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }

            // After an exception the count still reflects whatever the menu held before, so the
            // return value describes those leftover items.
            return cms.Items.Count == 0;
        }

        public static bool DodajCMS(ToolStrip cms, System.Windows.Forms.TextBox tb, string schema, string tabla, string ime)
        {
            // Starts at 0 so that, if the table fetch throws before the count is taken, the result
            // compares against zero items.
            int brzap = 0;
            try
            {
                if (!SQL.podaciDS.Tables.Contains(tabla))
                {
                    SQL.StvoriKopijuKonekcijeIOsvjeziTablicu(schema, tabla);
                }
                DataTable query = SQL.podaciDS.Tables[tabla];

                // As in PopuniCMS, aktivan_row tables are routed to the filtered variant, here the
                // appending one.
                if (query.Columns.Contains("aktivan_row"))
                {
                    return DodajCMSUvjet(cms, tb, schema, tabla, ime, "aktivan_row");
                }

                // The count before appending is remembered so the result can report whether this
                // call added anything.
                brzap = cms.Items.Count;
                List<ToolStripItem> lista = new List<ToolStripItem>();
                string tekst = (tb.Text.Substring(0, tb.SelectionStart)).ToLower(CultureInfo.CurrentCulture);
                for (int i = 0; i < query.Rows.Count; i++)
                {
                    if (query.Rows[i][ime].ToString().ToLower(CultureInfo.CurrentCulture).StartsWith(tekst))
                    {
                        string localPrac = query.Rows[i][ime].ToString();
                        ToolStripItem tsi = new ToolStripMenuItem(localPrac);
                        tsi.Click += new EventHandler((o1, e1) =>
                            {
                                tb.Text = localPrac;
                            }
                        );
                        lista.Add(tsi);
                        if (lista.Count > SQL.postavkePrograma.dropDownItemsLimit)
                        {
                            break;
                        }
                    }
                }
                // Items are appended to those already present rather than replacing them, which
                // lets several tables feed one menu.
                cms.Items.AddRange(lista.ToArray());
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
            // True when nothing was added by this call, regardless of how many items the menu held
            // before.
            return cms.Items.Count == brzap;
        }

        public static bool PopuniCMSUvjet(ToolStrip cms, System.Windows.Forms.TextBox tb, string tabla, string ime, string uvjet)
        {
            // Shorthand for the "public" schema that keeps only rows whose uvjet column is true.
            return PopuniCMSUvjet(cms, tb, "public", tabla, ime, uvjet, true);
        }

        public static bool PopuniCMSUvjet(ToolStrip cms, System.Windows.Forms.TextBox tb, string schema, string tabla, string ime, string uvjet, bool kakav)
        {
            // Filters rows twice: the boolean column uvjet must equal kakav and column ime must
            // start with the prefix before the caret. The cast to bool throws on a DBNull cell;
            // the exception is logged and the menu keeps its previous items because the clear
            // comes later.
            try
            {
                if (!SQL.podaciDS.Tables.Contains(tabla))
                {
                    SQL.StvoriKopijuKonekcijeIOsvjeziTablicu(schema, tabla);
                }
                List<ToolStripItem> tl = new List<ToolStripItem>();

                string tekst = (tb.Text.Substring(0, tb.SelectionStart)).ToLower(CultureInfo.CurrentCulture);
                // The table is looked up by name on every access instead of through a local
                // variable; the rows read are the same shared SQL.podaciDS rows.
                for (int i = 0; i < SQL.podaciDS.Tables[tabla].Rows.Count; i++)
                {
                    // Both conditions must hold; with kakav false this lists rows whose flag is
                    // off.
                    if (((System.Boolean)SQL.podaciDS.Tables[tabla].Rows[i][uvjet] == kakav) && (SQL.podaciDS.Tables[tabla].Rows[i][ime].ToString().ToLower(CultureInfo.CurrentCulture).StartsWith(tekst)))
                    {
                        string localPrac = SQL.podaciDS.Tables[tabla].Rows[i][ime].ToString();
                        ToolStripItem tsi = new ToolStripMenuItem(localPrac);
                        tsi.Click += new EventHandler((o1, e1) =>
                            {
                                tb.Text = localPrac;
                            });

                        tl.Add(tsi);
                        if (tl.Count > SQL.postavkePrograma.dropDownItemsLimit)
                        {
                            break;
                        }
                    }
                }
                // Replaces the menu contents only after the whole loop has succeeded.
                cms.Items.Clear();
                cms.Items.AddRange(tl.ToArray());
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
            // True when no row passed both filters.
            return cms.Items.Count == 0;
        }

        public static bool DodajCMSUvjet(ToolStrip cms, System.Windows.Forms.TextBox tb, string schema, string tabla, string ime, string uvjet)
        {
            // Appending counterpart of PopuniCMSUvjet that keeps only rows whose uvjet column is
            // true; there is no parameter for the wanted value.
            int brzap = 0;
            try
            {
                if (!SQL.podaciDS.Tables.Contains(tabla))
                {
                    SQL.StvoriKopijuKonekcijeIOsvjeziTablicu(schema, tabla);
                }
                // Count taken before appending; the result is true when no item was added.
                brzap = cms.Items.Count;
                List<ToolStripItem> lista = new List<ToolStripItem>();
                string tekst = (tb.Text.Substring(0, tb.SelectionStart)).ToLower(CultureInfo.CurrentCulture);

                for (int i = 0; i < SQL.podaciDS.Tables[tabla].Rows.Count; i++)
                {
                    // The uvjet cell is cast to bool directly, so the column must hold booleans
                    // without DBNull.
                    if (((System.Boolean)SQL.podaciDS.Tables[tabla].Rows[i][uvjet]) && (SQL.podaciDS.Tables[tabla].Rows[i][ime].ToString().ToLower(CultureInfo.CurrentCulture).StartsWith(tekst)))
                    {
                        string localPrac = SQL.podaciDS.Tables[tabla].Rows[i][ime].ToString();
                        ToolStripItem tsi = new ToolStripMenuItem(localPrac);
                        tsi.Click += new EventHandler((o1, e1) =>
                            {
                                tb.Text = localPrac;
                            });
                        lista.Add(tsi);
                        if (lista.Count > SQL.postavkePrograma.dropDownItemsLimit)
                        {
                            break;
                        }
                    }
                }
                cms.Items.AddRange(lista.ToArray());
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
            return cms.Items.Count == brzap;
        }

        public static bool PopuniCMSSlozeniUvjet(ToolStrip cms, System.Windows.Forms.TextBox tb, string schema, string tabla, string ime, string uvjet, object vrijednost)
        {
            // Like PopuniCMSUvjet, but the uvjet column is compared with an arbitrary value
            // through object.Equals.
            try
            {
                if (!SQL.podaciDS.Tables.Contains(tabla))
                {
                    SQL.StvoriKopijuKonekcijeIOsvjeziTablicu(schema, tabla);
                }
                List<ToolStripItem> tl = new List<ToolStripItem>();

                string tekst = (tb.Text.Substring(0, tb.SelectionStart)).ToLower(CultureInfo.CurrentCulture);
                for (int i = 0; i < SQL.podaciDS.Tables[tabla].Rows.Count; i++)
                {
                    // Equals on boxed values also compares types, so a cell holding the int 5 does
                    // not equal a vrijednost of 5L or 5m; the caller must pass the column's own
                    // type.
                    if ((SQL.podaciDS.Tables[tabla].Rows[i][uvjet].Equals(vrijednost)) && (SQL.podaciDS.Tables[tabla].Rows[i][ime].ToString().ToLower(CultureInfo.CurrentCulture).StartsWith(tekst)))
                    {
                        string localPrac = SQL.podaciDS.Tables[tabla].Rows[i][ime].ToString();
                        ToolStripItem tsi = new ToolStripMenuItem(localPrac);
                        tsi.Click += new EventHandler((o1, e1) =>
                            {
                                tb.Text = localPrac;
                            });

                        tl.Add(tsi);
                        if (tl.Count > SQL.postavkePrograma.dropDownItemsLimit)
                        {
                            break;
                        }
                    }
                }
                cms.Items.Clear();
                cms.Items.AddRange(tl.ToArray());
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
            return cms.Items.Count == 0;
        }

        public static bool PopuniCMSTablica(ToolStrip cms, System.Windows.Forms.TextBox tb, string[] nazivi)
        {
            // Fills the menu from a fixed array instead of a table, with no filtering by the typed
            // text; only the item limit applies.
            List<ToolStripItem> tl = new List<ToolStripItem>();
            for (int i = 0; i < nazivi.Length; i++)
            {
                ToolStripItem tsi = new ToolStripMenuItem(nazivi[i]);
                // tsi is declared inside the loop, so each handler reads the Text of its own item
                // when clicked.
                tsi.Click += new EventHandler((o1, e1) =>
                    {
                        tb.Text = tsi.Text;
                    });
                tl.Add(tsi);
                if (tl.Count > SQL.postavkePrograma.dropDownItemsLimit)
                {
                    break;
                }
            }
            cms.Items.Clear();
            cms.Items.AddRange(tl.ToArray());
            // True when nazivi was empty.
            return cms.Items.Count == 0;
        }

        public static void RegistirajTriTextBoxaSuma(TextBoxBase t1, TextBoxBase t2, TextBoxBase t3)
        {
            // Keeps t2 = t1 − t3, where t1 is the total and t2 and t3 are its two parts. Editing
            // t1 recomputes t2 from t3; editing t2 recomputes t3 and editing t3 recomputes t2.
            // Example: t1 100 and the user types 30 into t3, so t2 becomes 70.
            t1.TextChanged += new EventHandler((o, ea) =>
                {
                    // An empty or "0" total zeroes both parts without parsing anything.
                    if (t1.Text.Length == 0 || t1.Text == "0")
                    {
                        t2.Text = "0";
                        t3.Text = "0";
                        return;
                    }

                    // The -1 values are only starting points; each TryParseDecimal call overwrites
                    // its out variable.
                    decimal t1d = -1, t2d = -1, t3d = -1;
                    // An unparsable total leaves both parts unchanged, so typing an intermediate
                    // value such as "-" does nothing.
                    if (!TryParseDecimal(t1.Text, 2, out t1d))
                    {
                        return;
                    }
                    // A bad or negative t3 is reset to "0"; that assignment raises t3's own
                    // handler, which returns at once unless t3 has focus.
                    if (!TryParseDecimal(t3.Text, 2, out t3d) || t3d < 0)
                    {
                        t3.Text = "0";
                        return;
                    }
                    // A part larger than the total gives a negative difference, which is shown as
                    // "0": t1 100 and t3 120 give −20, so t2 is "0".
                    t2d = t1d - t3d;
                    if (t2d > 0)
                    {
                        t2.Text = FormatBroj(t2d);
                    }
                    else
                    {
                        t2.Text = "0";
                    }
                }
            );
            t2.TextChanged += new EventHandler((o, ea) =>
                {
                    // Only user edits go further; when t1's or t3's handler writes t2, t2 is not
                    // focused and this returns, which stops the handlers from feeding each other.
                    if (t2.Focused == false)
                    {
                        return;
                    }

                    decimal t1d = -1, t2d = -1, t3d = -1;
                    if (!TryParseDecimal(t1.Text, 2, out t1d))
                    {
                        return;
                    }
                    if (!TryParseDecimal(t2.Text, 2, out t2d))
                    {
                        return;
                    }
                    // A negative part is cleared instead of being used, so the other part stays as
                    // it was.
                    if (t2d < 0)
                    {
                        t2.Text = string.Empty;
                        return;
                    }
                    // Example: t1 50 and the user types 20 into t2, so t3 becomes 30.
                    t3d = t1d - t2d;
                    if (t3d > 0)
                    {
                        // Writing only when the formatted text differs avoids raising t3's
                        // TextChanged again for the same value.
                        if (FormatBroj(t3d) != t3.Text)
                        {
                            t3.Text = FormatBroj(t3d);
                        }
                    }
                    else
                    {
                        t3.Text = "0";
                    }
                }
            );
            t3.TextChanged += new EventHandler((o, ea) =>
            {
                // Same focus guard as t2: t3's logic runs only while the user types in t3.
                if (t3.Focused == false)
                {
                    return;
                }

                decimal t1d = -1, t2d = -1, t3d = -1;
                if (!TryParseDecimal(t1.Text, 2, out t1d))
                {
                    return;
                }
                if (!TryParseDecimal(t3.Text, 2, out t3d))
                {
                    return;
                }
                if (t3d < 0)
                {
                    t3.Text = string.Empty;
                    return;
                }
                // Mirror of the t2 handler: t2 is recomputed as the total minus the typed t3.
                t2d = t1d - t3d;
                if (t2d > 0)
                {
                    // Skips the assignment when t2 already shows the same formatted number.
                    if (FormatBroj(t2d) != t2.Text)
                    {
                        t2.Text = FormatBroj(t2d);
                    }
                }
                else
                {
                    t2.Text = "0";
                }
            }
            );
        }

        public static void RegistirajTriTextBoxaSumaSInterfejsom(TextBoxBase t1, TextBoxBase t2, TextBoxBase t3, IPromjeneTextBoxova interfejs)
        {
            // Same arithmetic as RegistirajTriTextBoxaSuma, written with nested ifs instead of
            // early returns so that each handler can end by calling
            // interfejs.PozoviInterfejsTextBoxa with the changed box.
            t1.TextChanged += new EventHandler((o,ea)=>
                {
                    // An empty or "0" total still zeroes both parts here, and the notification
                    // below can still run.
                    if (t1.Text.Length == 0 || t1.Text == "0")
                    {
                        t2.Text = "0";
                        t3.Text = "0";
                    }
                    else
                    {
                        decimal t1d = -1, t2d = -1, t3d = -1;
                        if (TryParseDecimal(t1.Text, 2, out t1d))
                        {
                            if (!TryParseDecimal(t3.Text, 2, out t3d) || t3d < 0)
                            {
                                t3.Text = "0";
                            }
                            else
                            {
                                t2d = t1d - t3d;
                                if (t2d > 0)
                                {
                                    t2.Text = FormatBroj(t2d);
                                }
                                else
                                {
                                    t2.Text = "0";
                                }
                            }
                        }
                    }
                    // The owner is notified about t1 only when the user is typing there, so
                    // programmatic changes to t1 stay silent.
                    if (t1.Focused && t1.Text.Length > 0) interfejs.PozoviInterfejsTextBoxa(t1);
                }
            );
            t2.TextChanged += new EventHandler((o, ea) =>
            {
                // Both the recomputation and the notification for t2 are skipped when t2 lacks
                // focus, because this return comes first.
                if (t2.Focused == false)
                {
                    return;
                }
                
                decimal t1d = -1, t2d = -1, t3d = -1;
                if (TryParseDecimal(t1.Text, 2, out t1d))
                {
                    if (TryParseDecimal(t2.Text, 2, out t2d))
                    {
                        if (t2d < 0)
                        {
                            // After a negative entry is cleared the text is empty, so the
                            // notification below is not sent for it.
                            t2.Text = string.Empty;
                        }
                        else
                        {
                            t3d = t1d - t2d;
                            if (t3d > 0)
                            {
                                if (FormatBroj(t3d) != t3.Text)
                                {
                                    t3.Text = FormatBroj(t3d);
                                }
                            }
                            else
                            {
                                t3.Text = "0";
                            }
                        }
                    }
                }
                // The notification runs even when t1 or t2 could not be parsed, as long as t2
                // holds some text.
                if (t2.Text.Length > 0) interfejs.PozoviInterfejsTextBoxa(t2);
            }
            );
            t3.TextChanged += new EventHandler((o, ea) =>
            {
                // Focus guard for t3, mirroring t2's handler.
                if (t3.Focused == false)
                {
                    return;
                }

                decimal t1d = -1, t2d = -1, t3d = -1;
                if (TryParseDecimal(t1.Text, 2, out t1d))
                {
                    if (TryParseDecimal(t3.Text, 2, out t3d))
                    {
                        if (t3d < 0)
                        {
                            t3.Text = string.Empty;
                        }
                        else
                        {
                            t2d = t1d - t3d;
                            if (t2d > 0)
                            {
                                if (FormatBroj(t2d) != t2.Text)
                                {
                                    t2.Text = FormatBroj(t2d);
                                }
                            }
                            else
                            {
                                t2.Text = "0";
                            }
                        }
                    }
                }
                // t3 is reported whenever it is focused and non-empty, after any recomputation of
                // t2.
                if (t3.Text.Length > 0) interfejs.PozoviInterfejsTextBoxa(t3);
            }
            );
        }

        public static string ProvjeriKolicinu(TextBoxBase t, out decimal kolicina)
        {
            // Returns an empty string on success and a translated message on failure. A null box
            // counts as success, and kolicina then stays at -1.
            kolicina = -1;
            if (t == null)
            {
                return string.Empty;
            }
            // Parsing already rounds to three places; negative quantities are rejected along with
            // unparsable text.
            if (!TryParseDecimal(t.Text, 3, out kolicina) || kolicina < 0)
            {
                // Only a TabPage that is the box's direct parent is brought forward; a box inside
                // a panel on a tab does not switch the tab.
                TabPage tp = t.Parent as TabPage;
                if (tp != null)
                {
                    TabControl tc = tp.Parent as TabControl;
                    if (tc != null)
                    {
                        tc.SelectedTab = tp;
                    }
                }
                // Selecting the text before focusing lets the user overwrite the bad value at
                // once.
                t.SelectAll();
                t.Focus();
                return Prijevodi.Resource.kolNijeDobra;
            }
            // Keeps three decimals; decimal.Round rounds half to even, so 1.2345 becomes 1.234.
            kolicina = decimal.Round(kolicina, 3);
            return string.Empty;
        }

        public static string ProvjeriCijenu(TextBoxBase t, out decimal iznos)
        {
            // Same flow as ProvjeriKolicinu with two decimals and the price message.
            iznos = -1;
            if (t == null)
            {
                return string.Empty;
            }
            // Example: "12,345" has its comma turned into a point and is rounded half to even,
            // giving 12.34; "-1" fails and focuses the box.
            if (!TryParseDecimal(t.Text, 2, out iznos) || iznos < 0)
            {
                TabPage tp = t.Parent as TabPage;
                if (tp != null)
                {
                    TabControl tc = tp.Parent as TabControl;
                    if (tc != null)
                    {
                        tc.SelectedTab = tp;
                    }
                }
                t.SelectAll();
                t.Focus();
                return Prijevodi.Resource.cijenaNijeIspravna;
            }
            // Keeps two decimals, matching FormatNovac.
            iznos = decimal.Round(iznos, 2);
            return string.Empty;
        }

        public static string ProvjeriRabat(TextBoxBase t, out decimal iznos)
        {
            // Same check as ProvjeriCijenu with its own message; the value comes back already
            // rounded to two places by TryParseDecimal.
            iznos = -1;
            if (t == null)
            {
                return string.Empty;
            }
            if (!TryParseDecimal(t.Text, 2, out iznos) || iznos < 0)
            {
                TabPage tp = t.Parent as TabPage;
                if (tp != null)
                {
                    TabControl tc = tp.Parent as TabControl;
                    if (tc != null)
                    {
                        tc.SelectedTab = tp;
                    }
                }
                t.SelectAll();
                t.Focus();
                return Prijevodi.Resource.rabatNijeDob;
            }
            return string.Empty;
        }

        public static string ProvjeriVrijednost(TextBoxBase t, out decimal broj)
        {
            // Uses the unrounded TryParseDecimal, so every decimal place typed is kept; broj is 0
            // on a null box or on failure.
            broj = 0;
            if (t == null)
            {
                return string.Empty;
            }
            if (!TryParseDecimal(t.Text, out broj) || broj < 0)
            {
                TabPage tp = t.Parent as TabPage;
                if (tp != null)
                {
                    TabControl tc = tp.Parent as TabControl;
                    if (tc != null)
                    {
                        tc.SelectedTab = tp;
                    }
                }
                t.SelectAll();
                t.Focus();
                return Prijevodi.Resource.vrijednostNijeDobra;
            }
            return string.Empty;
        }

        public static string ProvjeriVrijednost(TextBoxBase t, out int broj)
        {
            // Int32.TryParse uses the current culture, so "1.5" or "1,5" fail; negatives are
            // rejected too.
            broj = 0;
            if (t == null)
            {
                return string.Empty;
            }
            if (!Int32.TryParse(t.Text, out broj) || broj < 0)
            {
                TabPage tp = t.Parent as TabPage;
                if (tp != null)
                {
                    TabControl tc = tp.Parent as TabControl;
                    if (tc != null)
                    {
                        tc.SelectedTab = tp;
                    }
                }
                t.SelectAll();
                t.Focus();
                return Prijevodi.Resource.vrijednostNijeDobra;
            }
            return string.Empty;
        }

        public static int OdrediIndexDatoteke(string ext, ImageList imageList)
        {
            // Returns the index of the first image whose tip_datoteke row at the same position has
            // a filter containing ext, so row order must match image order and the table needs at
            // least as many rows as the list has images.
            if (imageList == null)
            {
                return -1;
            }

            DataTable tipDatoteke = SQL.podaciDS.Tables["tip_datoteke"];
            for (int i = 0; i < imageList.Images.Count; i++)
            {
                // Contains is a substring test, so ext "doc" also matches a filter that lists
                // "docx".
                if (tipDatoteke.Rows[i]["filter"].ToString().Contains(ext))
                {
                    return i;
                }
            }
            // With no match the last image is used as the fallback icon.
            return imageList.Images.Count - 1;
        }

        public static string OdrediOsnovniDirektorijTipaDatoteke(string datoteka)
        {
            // The extension is whatever follows the last '.': "a.b.pdf" gives "pdf". A name
            // without a dot yields the whole name, because Split always returns at least one part.
            string[] dijelovi = datoteka.Split(new char[] { '.' });
            string ext = string.Empty;
            if (dijelovi.Length > 0)
            {
                ext = dijelovi[dijelovi.Length - 1];
            }

            // The first tip_datoteke row whose filter contains the extension supplies the
            // directory, converted from '/' to the local separator.
            DataTable tipDatoteke = SQL.podaciDS.Tables["tip_datoteke"];
            for (int i = 0; i < tipDatoteke.Rows.Count; i++)
            {
                if (tipDatoteke.Rows[i]["filter"].ToString().Contains(ext))
                {
                    return ChangeFromUniversalFS(tipDatoteke.Rows[i]["direktorij"].ToString());
                }
            }
            // Empty when no filter matches.
            return string.Empty;
        }

        public static void DopuniPodatkeStavkeRN(DataTable data)
        {
            // Adds display columns to work-order item rows: product name and code from materijali,
            // and a translated state in stanje.
            if (data == null)
            {
                return;
            }
            for (int i = 0; i < data.Rows.Count; ++i)
            {
                DataRow row = data.Rows[i];
                if (row["id_proizvod"] != DBNull.Value)
                {
                    // Rows.Find needs a primary key on materijali; the lookup uses id_proizvod as
                    // that key.
                    DataRow nadjenRow = SQL.podaciDS.Tables["materijali"].Rows.Find(row["id_proizvod"]);
                    if (nadjenRow == null)
                    {
                        // A miss triggers an immediate reload of materijali and a second lookup,
                        // whose result is used without a null check, so the product must exist
                        // after the reload.
                        SQL.RefreshMaterijale(RefreshTableType.Now);
                        nadjenRow = SQL.podaciDS.Tables["materijali"].Rows.Find(row["id_proizvod"]);
                        row["naziv_prz"] = nadjenRow["naziv_mat"];
                        row["oznaka_prz"] = nadjenRow["oznaka_mat"];
                    }
                    else
                    {
                        row["naziv_prz"] = nadjenRow["naziv_mat"];
                        row["oznaka_prz"] = nadjenRow["oznaka_mat"];
                    }
                }
                // Checked in order, so a row flagged both zavrsena_stavka and pauzirana_stavka
                // shows the zavrseno state; both columns must hold booleans, not DBNull.
                if ((bool)row["zavrsena_stavka"])
                {
                    row["stanje"] = Resource.zavrsenoStanje;
                }
                else if ((bool)row["pauzirana_stavka"])
                {
                    row["stanje"] = Resource.pauziranoStanje;
                }
                else
                {
                    row["stanje"] = Resource.aktivnoStanje;
                }
            }
        }

        public static void DopuniPodatkeGrupeObradaRN(DataTable data)
        {
            if (data == null)
            {
                return;
            }
            for (int i = 0; i < data.Rows.Count; ++i)
            {
                DataRow row = data.Rows[i];
                // The name comes from SQL.GrupaObrada with the group id as text.
                row["naziv_gob"] = SQL.GrupaObrada(row["id_grupa_obr"].ToString());
                // Precedence is aktivna_gob, then otkazana_gob, then pauzirana_gob; a row with
                // none of these flags gets Resource.stanjeNijeZapoceto.
                if ((bool)row["aktivna_gob"])
                {
                    row["stanje_gob"] = Resource.aktivnoStanje;
                }
                else if ((bool)row["otkazana_gob"])
                {
                    row["stanje_gob"] = Resource.otkazanoStanje;
                }
                else if ((bool)row["pauzirana_gob"])
                {
                    row["stanje_gob"] = Resource.pauziranoStanje;
                }
                else
                {
                    row["stanje_gob"] = Resource.stanjeNijeZapoceto;
                }
            }
        }

        public static void DopuniPodatkeMaterijala(DataTable data)
        {
            if (data == null)
            {
                return;
            }
            for (int i = 0; i < data.Rows.Count; ++i)
            {
                DataRow row = data.Rows[i];
                // Rows whose id_materijal is not found keep their current oznaka_mat and
                // naziv_mat.
                DataRow mat = SQL.MaterijalRow(row["id_materijal"]);
                if (mat != null)
                {
                    row["oznaka_mat"] = mat["oznaka_mat"];
                    row["naziv_mat"] = mat["naziv_mat"];
                }
            }
        }

        public static void DopuniPodatkeObradaRN(DataTable data)
        {
            if (data == null)
            {
                return;
            }
            for (int i = 0; i < data.Rows.Count; ++i)
            {
                DataRow row = data.Rows[i];
                // Only the first character of stanje is read and the column is overwritten with
                // translated text. Example: "P…" becomes Resource.obradaPauzirana. A second call
                // on the same table reads that translated text by its first letter instead of the
                // original code.
                row["naziv_obr"] = SQL.Obrada(row["id_obrada"].ToString());
                string stanje = row["stanje"].ToString();
                if (stanje.Length > 0)
                {
                    // Codes A, R, T, P, F and C each map to one resource string; any other first
                    // letter, or an empty value, gives Resource.obradaNemaUvjeta.
                    switch (stanje[0])
                    {
                        case 'A':
                            row["stanje"] = Resource.obradaAktivna;
                            break;
                        case 'R':
                            row["stanje"] = Resource.obradaNastavak;
                            break;
                        case 'T':
                            row["stanje"] = Resource.obradaTrenutnoAktivna;
                            break;
                        case 'P':
                            row["stanje"] = Resource.obradaPauzirana;
                            break;
                        case 'F':
                            row["stanje"] = Resource.obradaZavrsena;
                            break;
                        case 'C':
                            row["stanje"] = Resource.obradaOtkazana;
                            break;
                        case 'D':
                            row["stanje"] = Resource.obradaProvjera;
                            break;
                        default:
                            row["stanje"] = Resource.obradaNemaUvjeta;
                            break;
                    }
                }
                else
                {
                    row["stanje"] = Resource.obradaNemaUvjeta;
                }
                // vanjska_obrada_mat must be a non-null boolean; it selects which resource string
                // fills vrsta_obrade.
                if ((bool)row["vanjska_obrada_mat"])
                {
                    row["vrsta_obrade"] = Resource.vanjskaObrada;
                }
                else
                {
                    row["vrsta_obrade"] = Resource.internaObrada;
                }
            }
        }

        /// <summary>
        /// Provjerava da li se forma treba zatvoriti ili to može napraviti user
        /// </summary>
        /// <param name="frm">Forma na kojoj se radi promjena ISpremiPromjene</param>
        /// <param name="e">Formcolsingevents</param>
        public static bool PromptZaUgasitiProzor(Form frm, FormClosingEventArgs e)
        {
            // A minimized form is restored and activated so the question appears over a visible
            // window.
            if (frm.WindowState == FormWindowState.Minimized)
            {
                frm.WindowState = FormWindowState.Normal;
            }
            frm.Activate();
            frm.Focus();
            // During a Windows shutdown the dialog offers only Yes and No, since the close cannot
            // be cancelled; otherwise Cancel is offered as well. No is the default button in both
            // cases.
            DialogResult dr = System.Windows.Forms.DialogResult.No;
            if (e.CloseReason == CloseReason.WindowsShutDown)
            {
                dr = System.Windows.Forms.MessageBox.Show(frm, Prijevodi.Resource.snimitiPromjenu, Resource.promjenaNaslov, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            }
            else
            {
                dr = System.Windows.Forms.MessageBox.Show(frm, Prijevodi.Resource.snimitiPromjenu, Resource.promjenaNaslov, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            }
            if (dr == DialogResult.Yes)
            {
                // Yes on a form without ISpremiPromjene saves nothing and falls through to return
                // false, letting the close go ahead.
                ISpremiPromjene spremiPromjene = frm as ISpremiPromjene;
                if (spremiPromjene != null)
                {
                    spremiPromjene.SpremiSve(false);
                    // After saving, the close is cancelled unless Windows is shutting down; the
                    // returned value equals e.Cancel, so true always means the form stays open.
                    e.Cancel = e.CloseReason != CloseReason.WindowsShutDown;
                    return e.Cancel;
                }
            }
            else if (dr == DialogResult.Cancel)
            {
                // Cancel keeps the form open; answering No returns false and the form closes
                // without saving.
                e.Cancel = true;
                return true;
            }
            return false;
        }

        public static void OslobodiResurse(Form frm)
        {
            if (frm == null)
            {
                return;
            }
            // Hands the form's controls to SvojstvaKontrola.SpremiKontrole; a null form is
            // ignored.
            SvojstvaKontrola.SpremiKontrole(frm.Controls);
        }

        /// <summary>
        /// Funkcija za dodavanje dokumenta na listview datoteka na formi frmRadniNalog
        /// </summary>
        /// <param name="lvDatoteke">Listvie na kojem će se novi zapis dodati</param>
        /// <param name="nazivDokumenta">Naziv dokumenta koji će se dodati</param>
        /// <param name="nazivDatoteke">Naziv datoteke na disku koji će se dodati</param>
        /// <param name="idTip">Id tipa dokumenta iz tablice tip_datoteke</param>
        public static void DodajDokumentNaLV(ListView lvDatoteke,  string nazivDokumenta, string nazivDatoteke, int idTip)
        {
            // The icon index is the position of the tip_datoteke row whose id_tip_datoteke equals
            // idTip, so the ListView image list must follow table order. With no match index 0 is
            // used, and if several rows match the last one wins.
            int ikona = 0;
            DataTable tipDatoteke = SQL.podaciDS.Tables["tip_datoteke"];
            for (int i = 0; i < tipDatoteke.Rows.Count; i++)
            {
                // The cast requires id_tip_datoteke to be stored as int.
                if ((int)tipDatoteke.Rows[i]["id_tip_datoteke"] == idTip)
                {
                    ikona = i;
                }
            }
            ListViewItem novaDatoteka = new ListViewItem(nazivDokumenta);
            novaDatoteka.SubItems.Add(nazivDatoteke);
            novaDatoteka.ImageIndex = ikona;
            lvDatoteke.Items.Add(novaDatoteka);
        }

        internal static void DodajNoviRed(DataRow ulaz, DataTable tabla, bool useCache, string cacheTabla, object pk)
        {
            // Inserts or updates the row with key pk in tabla by copying every column of tabla
            // from ulaz by name, so ulaz must contain all of those columns. When useCache is set
            // the same row also goes to the SQLite cache table.
            if (ulaz == null)
            {
                return;
            }
            bool noviRed = false;
            try
            {
                // Find needs a primary key on tabla; a miss means a new row is built.
                DataRow red = tabla.Rows.Find(pk);
                if (red == null)
                {
                    noviRed = true;
                    red = tabla.NewRow();
                }
                for (int i = 0; i < tabla.Columns.Count; i++)
                {
                    // If a copy throws, the exception is logged and an existing row is left partly
                    // updated, while a new row is never added.
                    red[tabla.Columns[i].ColumnName] = ulaz[tabla.Columns[i].ColumnName];
                }
                if (noviRed)
                {
                    // The new row is added only after all columns are set, so constraints are
                    // checked against the complete row.
                    tabla.Rows.Add(red);
                }
                if (useCache)
                {
                    SQLiteCache.DodajPodatakUTablicu(ulaz, cacheTabla);
                }
            }
            catch (Exception err)
            {
                SQL.LogExceptions(err);
            }
        }

        internal static void PopuniNacinParsiranja(DataTable nacPars, ComboBox cb)
        {
        }

        internal static string TrenutnaVerzijaPrograma()
        {
            string vratiVerziju = string.Empty;
            try
            {
                // CurrentDeployment throws when the program was not installed through ClickOnce;
                // the catch then falls back to the assembly's product version.
                vratiVerziju = ApplicationDeployment.CurrentDeployment.CurrentVersion.ToString();
            }
            catch
            {
                vratiVerziju = Application.ProductVersion;
            }
            return vratiVerziju;
        }

        public static object VrijednostKontrole(string ime, Control.ControlCollection kontrole)
        {
            // The search is recursive through child controls, and the first control found with
            // that name is used.
            Control[] kontrola = kontrole.Find(ime, true);
            if (kontrola.Length == 0)
            {
                return DBNull.Value;
            }

            Control ctr = kontrola[0];
            // The autocomplete box is checked before TextBoxBase so it returns its own value
            // instead of plain Text.
            if (ctr is elvivexAutoCompleteTextBox)
            {
                return (ctr as elvivexAutoCompleteTextBox).VrijednostKontrole();
            }
            if (ctr is TextBoxBase)
            {
                return ctr.Text;
            }
            if (ctr is CheckBox)
            {
                return ((CheckBox)ctr).Checked;
            }
            if (ctr is RadioButton)
            {
                return ((RadioButton)ctr).Checked;
            }
            if (ctr is DateTimePicker)
            {
                return ((DateTimePicker)ctr).Value;
            }
            // Unknown control types, like missing names, yield DBNull.Value, which suits a
            // database parameter.
            return DBNull.Value;
        }

        public static DateTime ParseVrijeme(string text)
        {
            // Builds a time of today by adding parsed hours, minutes, seconds and milliseconds in
            // that order; parts are split on ':', '.', '/' or '-'. Example: "8:30" gives today at
            // 08:30, and "25" gives 01:00 the next day, because AddHours simply carries over.
            DateTime val = DateTime.Today;
            if (string.IsNullOrEmpty(text))
            {
                return val;
            }
            string[] pojedinacniBrojevi = text.Split(new char[4] { ':', '.', '/', '-' });
            if (pojedinacniBrojevi.Length > 0)
            {
                // The first part is parsed even when empty, so ":30" throws FormatException, while
                // empty later parts are skipped.
                val = val.AddHours(Int32.Parse(pojedinacniBrojevi[0], CultureInfo.CurrentCulture));
            }
            if (pojedinacniBrojevi.Length > 1 && pojedinacniBrojevi[1].Length > 0)
            {
                val = val.AddMinutes(Int32.Parse(pojedinacniBrojevi[1], CultureInfo.CurrentCulture));
            }
            if (pojedinacniBrojevi.Length > 2 && pojedinacniBrojevi[2].Length > 0)
            {
                val = val.AddSeconds(Int32.Parse(pojedinacniBrojevi[2], CultureInfo.CurrentCulture));
            }
            if (pojedinacniBrojevi.Length > 3 && pojedinacniBrojevi[3].Length > 0)
            {
                val = val.AddMilliseconds(Int32.Parse(pojedinacniBrojevi[3], CultureInfo.CurrentCulture));
            }
            return val;
        }

        public static TimeSpan ParseInterval(string text)
        {
            // Same splitting as ParseVrijeme. The TimeSpan constructor adds the parts as given, so
            // overflowing minutes carry over: "1:90" is 2 hours 30 minutes. An empty or null text
            // is zero.
            int sat = 0, min = 0, sec = 0, ms = 0;
            if (string.IsNullOrEmpty(text))
            {
                return TimeSpan.Zero;
            }
            string[] pojedinacniBrojevi = text.Split(new char[4] { ':', '.', '/', '-' });
            if (pojedinacniBrojevi.Length > 0)
            {
                // An empty first part throws here as in ParseVrijeme; the caller receives the
                // FormatException.
                sat = Int32.Parse(pojedinacniBrojevi[0], CultureInfo.CurrentCulture);
            }
            if (pojedinacniBrojevi.Length > 1 && pojedinacniBrojevi[1].Length > 0)
            {
                min = Int32.Parse(pojedinacniBrojevi[1], CultureInfo.CurrentCulture);
            }
            if (pojedinacniBrojevi.Length > 2 && pojedinacniBrojevi[2].Length > 0)
            {
                sec = Int32.Parse(pojedinacniBrojevi[2], CultureInfo.CurrentCulture);
            }
            if (pojedinacniBrojevi.Length > 3 && pojedinacniBrojevi[3].Length > 0)
            {
                ms = Int32.Parse(pojedinacniBrojevi[3], CultureInfo.CurrentCulture);
            }
            return new TimeSpan(0, sat, min, sec, ms);
        }

        public static DateTime ParseVrijeme(DateTime pocetak, string text)
        {
            // Same as ParseVrijeme, but the parts are added to pocetak instead of today's
            // midnight. Example: a start at 06:00 and text "2:15" gives 08:15 on the same day.
            DateTime val = pocetak;
            if (string.IsNullOrEmpty(text))
            {
                return val;
            }
            string[] pojedinacniBrojevi = text.Split(new char[4] { ':', '.', '/', '-' });
            if (pojedinacniBrojevi.Length > 0)
            {
                val = val.AddHours(Int32.Parse(pojedinacniBrojevi[0], CultureInfo.CurrentCulture));
            }
            if (pojedinacniBrojevi.Length > 1 && pojedinacniBrojevi[1].Length > 0)
            {
                val = val.AddMinutes(Int32.Parse(pojedinacniBrojevi[1], CultureInfo.CurrentCulture));
            }
            if (pojedinacniBrojevi.Length > 2 && pojedinacniBrojevi[2].Length > 0)
            {
                val = val.AddSeconds(Int32.Parse(pojedinacniBrojevi[2], CultureInfo.CurrentCulture));
            }
            if (pojedinacniBrojevi.Length > 3 && pojedinacniBrojevi[3].Length > 0)
            {
                val = val.AddMilliseconds(Int32.Parse(pojedinacniBrojevi[3], CultureInfo.CurrentCulture));
            }
            return val;
        }

        public static object VrijednostKontroleDecimal(string val)
        {
            // Empty or unparsable text maps to DBNull.Value, so the result can go straight into a
            // database parameter.
            if (string.IsNullOrEmpty(val))
            {
                return DBNull.Value;
            }
            decimal broj = 0;
            if (TryParseDecimal(val, out broj))
            {
                return broj;
            }
            return DBNull.Value;
        }

        public static object VrijednostKontroleInterval(string val)
        {
            // Empty text becomes DBNull.Value; otherwise ParseInterval runs and any
            // FormatException from it reaches the caller.
            if (string.IsNullOrEmpty(val))
            {
                return DBNull.Value;
            }
            return ParseInterval(val);
        }

        public static object VrijednostKontroleVrijeme(string val)
        {
            // Empty text becomes DBNull.Value; other text becomes a time of today through
            // ParseVrijeme.
            if (string.IsNullOrEmpty(val))
            {
                return DBNull.Value;
            }
            return ParseVrijeme(val);
        }

        public static object VrijednostKontroleInteger(string val)
        {
            // Parsed with the current culture; empty or invalid text becomes DBNull.Value.
            if (string.IsNullOrEmpty(val))
            {
                return DBNull.Value;
            }
            int broj = 0;
            if (Int32.TryParse(val, out broj))
            {
                return broj;
            }
            return DBNull.Value;
        }

        public static object VrijednostKontroleParseInteger(string ime, Control.ControlCollection kontrole)
        {
            // Reads the Text of the first control with that name, whatever its type.
            Control[] kontrola = kontrole.Find(ime, true);
            if (kontrola.Length == 0)
            {
                return DBNull.Value;
            }
            return VrijednostKontroleInteger(kontrola[0].Text);
        }

        public static object VrijednostKontroleParseVrijeme(string ime, Control.ControlCollection kontrole)
        {
            Control[] kontrola = kontrole.Find(ime, true);
            if (kontrola.Length == 0)
            {
                return DBNull.Value;
            }

            Control ctr = kontrola[0];
            // Only text boxes are parsed; any other control type, or an empty box, gives
            // DBNull.Value.
            if (ctr is TextBoxBase)
            {
                if (ctr.Text.Length > 0)
                {
                    return ParseVrijeme(ctr.Text);
                }
            }
            return DBNull.Value;
        }

        public static object VrijednostKontroleParseInterval(string ime, Control.ControlCollection kontrole)
        {
            Control[] kontrola = kontrole.Find(ime, true);
            if (kontrola.Length == 0)
            {
                return DBNull.Value;
            }
            return VrijednostKontroleInterval(kontrola[0].Text);
        }

        public static Color Boja(string rgb)
        {
            // Expects "R,G,B" with decimal bytes, for example "255,128,0". Null, empty or a part
            // count other than three gives Color.Blue; a value above 255 or a non-number throws
            // from Byte.Parse.
            if (string.IsNullOrEmpty(rgb))
            {
                return Color.Blue;
            }
            string[] dijelovi = rgb.Split(new char[] { ',' });
            if (dijelovi.Length == 3)
            {
                // The invariant culture is used so stored colours read the same under any locale;
                // surrounding spaces such as "0, 128, 255" are accepted.
                int r = Byte.Parse(dijelovi[0], CultureInfo.InvariantCulture);
                int g = Byte.Parse(dijelovi[1], CultureInfo.InvariantCulture);
                int b = Byte.Parse(dijelovi[2], CultureInfo.InvariantCulture);
                Color moja = Color.FromArgb(r, g, b);
                return moja;
            }
            return Color.Blue;
        }

        public static string Boja(Color rgb)
        {
            // Writes the "R,G,B" form read back by Boja(string); alpha is dropped.
            return rgb.R.ToString(CultureInfo.InvariantCulture) + "," + rgb.G.ToString(CultureInfo.InvariantCulture) + "," + rgb.B.ToString(CultureInfo.InvariantCulture);
        }

        public static int BojaInteger(Color rgb)
        {
            // The integer holds alpha as well as red, green and blue.
            return rgb.ToArgb();
        }

        public static Color BojaRadnika(object id)
        {
            // Worker colours come from dodatni_podaci_radnici in the raspored schema, fetched once
            // if the table is not yet in memory.
            DataTable worker = SQL.podaciDS.Tables["dodatni_podaci_radnici"];
            if (worker == null)
            {
                SQL.DohvatiTablu("raspored", "dodatni_podaci_radnici", SQL.mintajm);
                worker = SQL.podaciDS.Tables["dodatni_podaci_radnici"];
            }
            // Find needs a primary key on the table; an unknown id gives Color.Blue.
            DataRow r = worker.Rows.Find(id);
            if (r != null)
            {
                return Boja(r["boja_radnika"].ToString());
            }
            return Color.Blue;
        }

        internal static bool KopirajDatoteku(string from, string to, IProgressBarChange pbc)
        {
            try
            {
                // The prefix test is case-insensitive, and "https" and "ftps" also start with
                // "http" and "ftp"; every other source is treated as a file path.
                string fromlow = from.ToLower(CultureInfo.InvariantCulture);
                if (fromlow.StartsWith("http"))
                {
                    KopirajHTTP(from, to, pbc);
                }
                else if (fromlow.StartsWith("ftp"))
                {
                    KopirajFTP(from, to, pbc);
                }
                else
                {
                    // The target directory is created first so File.Copy can write into a new
                    // path; an existing target is overwritten.
                    if (!Directory.Exists(Path.GetDirectoryName(to)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(to));
                    }
                    File.Copy(from, to, true);
                }
                // True only when no exception was thrown; every failure is logged and reported as
                // false.
                return true;
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
                return false;
            }
        }

        private static void KopirajHTTP(string from, string to, IProgressBarChange pbc)
        {
            // Downloads the URL with a GET and streams the response into the target file.
            HttpWebRequest req = (HttpWebRequest)HttpWebRequest.CreateDefault(new Uri(from));
            req.Method = "GET";
            KopirajWebResponse(req.GetResponse(), to, pbc);
        }

        private static void KopirajFTP(string from, string to, IProgressBarChange pbc)
        {
            // RETR is the FTP download command; the response is written out in the same way as
            // HTTP.
            FtpWebRequest req = (FtpWebRequest)FtpWebRequest.CreateDefault(new Uri(from));
            req.Method = "RETR";
            KopirajWebResponse(req.GetResponse(), to, pbc);
        }

        private static void KopirajWebResponse(WebResponse wr, string to, IProgressBarChange pbc)
        {
            // pbc must not be null; the bar starts at 0 and ends at 100.
            pbc.ChangeProgressBarValue(0);
            byte[] status = new byte[4096];
            Stream str = wr.GetResponseStream();
            if (!Directory.Exists(Path.GetDirectoryName(to)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(to));
            }
            FileStream fstr = File.Create(to);
            int read = 0;
            // Used as the expected size only when the stream cannot report its length; it grows to
            // the byte count once that is passed, which keeps the percentage at or below 100.
            long maxlength = 120000;
            long counter = 0;
            int bucnt = 0;
            if (str.CanSeek)
            {
                maxlength = str.Length;
            }
            do
            {
                // Reads in 4096-byte chunks until Read returns 0; the final zero-length write does
                // nothing.
                read = str.Read(status, 0, status.Length);
                fstr.Write(status, 0, read);
                counter += read;
                bucnt++;
                // The bar is updated every 10 reads, roughly every 40 KB. Example with an unknown
                // length: after 10 reads, 40960 / 120000 shows 34%; after 30 reads, 122880 exceeds
                // 120000, so maxlength becomes 122880 and the bar shows 100.
                if (bucnt == 10)
                {
                    bucnt = 0;
                    if (counter > maxlength)
                    {
                        maxlength = counter;
                    }
                    pbc.ChangeProgressBarValue((int)(counter * 100 / maxlength));
                }
            }
            while (read > 0);
            pbc.ChangeProgressBarValue(100);
            // The streams are closed only on success; an exception during copying leaves them to
            // be collected.
            fstr.Close();
            str.Close();
        }

        public static string[] PopraviTablicu(string tablica, string naziv)
        {
            // Returns the ime column as strings, limited to rows whose aktivan_row is true when
            // that column exists. A table that is not loaded gives an empty array, with no fetch
            // attempted.
            DataTable tabla = SQL.podaciDS.Tables[tablica];

            if (tabla == null)
            {
                return new string[0];
            }

            List<string> ret = new List<string>();
            if (tabla.Columns.Contains("aktivan_row"))
            {
                for (int i = 0; i < tabla.Rows.Count; i++)
                {
                    if ((bool)tabla.Rows[i]["aktivan_row"])
                    {
                        ret.Add(tabla.Rows[i][naziv].ToString());
                    }
                }
            }
            else
            {
                for (int i = 0; i < tabla.Rows.Count; i++)
                {
                    ret.Add(tabla.Rows[i][naziv].ToString());
                }
            }
            return ret.ToArray();
        }

        /// <summary>
        /// Vraća cijelu tablicu osim aktivan_row parametra
        /// </summary>
        public static string[] PopraviCijeluTablicu(string tablica, string naziv)
        {
            DataTable tabla = SQL.podaciDS.Tables[tablica];

            if (tabla == null)
            {
                return new string[0];
            }
            // Every row is included, whether or not aktivan_row is set.
            string[] ret = new string[tabla.Rows.Count];
            for (int i = 0; i < tabla.Rows.Count; i++)
            {
                ret[i] = tabla.Rows[i][naziv].ToString();
            }
            return ret;
        }

        public static string[] PopraviTablicuUzUvjet(string tablica, string naziv, string uvjet, bool kakav)
        {
            // There is no null check, so the table must already be in SQL.podaciDS; uvjet must be
            // a non-null boolean column.
            DataTable tabla = SQL.podaciDS.Tables[tablica];
            List<string> ret = new List<string>();
            if (tabla.Columns.Contains("aktivan_row"))
            {
                for (int i = 0; i < tabla.Rows.Count; i++)
                {
                    // With an aktivan_row column a row needs that flag true and uvjet equal to
                    // kakav.
                    if ((bool)(tabla.Rows[i]["aktivan_row"]) && (bool)tabla.Rows[i][uvjet] == kakav)
                    {
                        ret.Add(tabla.Rows[i][naziv].ToString());
                    }
                }
            }
            else
            {
                for (int i = 0; i < tabla.Rows.Count; i++)
                {
                    if ((bool)tabla.Rows[i][uvjet] == kakav)
                    {
                        ret.Add(tabla.Rows[i][naziv].ToString());
                    }
                }
            }
            return ret.ToArray();
        }

        public static string[] PopraviTablicu(DataTable tabla, string naziv)
        {
            // Same as PopraviCijeluTablicu for a table passed directly.
            if (tabla == null)
            {
                return new string[0];
            }
            string[] ret = new string[tabla.Rows.Count];
            for (int i = 0; i < tabla.Rows.Count; i++)
            {
                ret[i] = tabla.Rows[i][naziv].ToString();
            }
            return ret;
        }

        public static void FormatirajProzor(Form forma)
        {
            // Walks the whole control tree once: each control gets its keyboard and focus
            // handlers, and the focusable control with the lowest TabIndex is chosen to receive
            // focus. It then adds an Escape button, a delete menu entry for superusers, F-key tab
            // shortcuts and a Shown handler. Every part adds handlers, so a second call on the
            // same form doubles them.
            if (forma == null)
            {
                return;
            }
            Control prva=null;
            FormatirajProzor(forma, forma.Controls, ref prva);
            // The first control's highlight is set by hand because its Enter event may not fire
            // for the initial focus.
            if (prva != null && SQL.postavkePrograma.useFocus == true)
            {
                if (prva is TextBoxBase && SQL.postavkePrograma.useFocus == true)
                {
                    prva.BackColor = SQL.postavkePrograma.focusBojaText;
                }
                else if ((prva is CheckBox || prva is RadioButton) && SQL.postavkePrograma.useFocus == true)
                {
                    prva.ForeColor = SQL.postavkePrograma.focusBojaCbRb;
                }
                if (!prva.Focused)
                {
                    prva.Focus();
                }
                // Before the form is shown the control cannot take focus, so the attempt is
                // repeated from the Shown event.
                if (!prva.Focused)
                {
                    forma.Shown += new EventHandler((o, e) =>
                    {
                        prva.Focus();
                    });
                }
            }

            // A zero-size button that cannot be tabbed to becomes the CancelButton, so pressing
            // Escape runs its Click and closes the form.
            Button dummy = new Button();
            dummy.Location = new Point(0, 0);
            dummy.Size = new Size(0, 0);
            dummy.TabStop = false;
            dummy.Click += new EventHandler((o, e) =>
            {
                forma.Close();
            }
            );

            forma.Controls.Add(dummy);
            forma.CancelButton = dummy;

            if (forma is ISupportDelete || forma is INGSForm)
            {
                // The delete entry is added only for superusers and only when the main menu has
                // exactly one top-level item, which receives a separator and the entry.
                if (SQL.SuperUser == true)
                {
                    ISupportDelete isd = forma as ISupportDelete;

                    MenuStrip ms = forma.MainMenuStrip;
                    if (ms != null)
                    {
                        ToolStripMenuItem miKlik = null;
                        if (ms.Items.Count == 1)
                        {
                            miKlik = ms.Items[0] as ToolStripMenuItem;
                        }

                        if (miKlik != null)
                        {
                            miKlik.DropDownItems.Add(new ToolStripSeparator());
                            miKlik.DropDownItems.Add(new ToolStripMenuItem(Resource.deleteMS, SQL.LoadSystemImage("delete_btn"), (o, e) =>
                                {
                                    // Calls DeleteSelected on the form's ISupportDelete
                                    // implementation.
                                    isd.DeleteSelected();
                                }));
                        }
                    }
                }
            }
            /*
             * F1...F12 za tabove
             */
            if (SQL.postavkePrograma.useTabNavigation == true)
            {
                // Numbering starts at 1, so the first TabPage found is labelled "(F1)" and F1 maps
                // to index 0. More than twelve tabs still get labels, but only the first twelve
                // have keys.
                int rbr = 1;
                List<Control> tabovi = new List<Control>();
                FormatirajTabove(forma.Controls, ref rbr, ref tabovi);
                // KeyPreview lets the form see function keys before the focused control handles
                // them.
                forma.KeyPreview = true;
                forma.KeyDown += new KeyEventHandler((o, kea) =>
                {
                    if (kea.KeyCode == Keys.F1)
                    {
                        FocusToParent(tabovi, forma, 0);
                        return;
                    }
                    if (kea.KeyCode == Keys.F2)
                    {
                        FocusToParent(tabovi, forma, 1);
                        return;
                    }
                    if (kea.KeyCode == Keys.F3)
                    {
                        FocusToParent(tabovi, forma, 2);
                        return;
                    }
                    if (kea.KeyCode == Keys.F4)
                    {
                        FocusToParent(tabovi, forma, 3);
                        return;
                    }
                    if (kea.KeyCode == Keys.F5)
                    {
                        FocusToParent(tabovi, forma, 4);
                        return;
                    }
                    if (kea.KeyCode == Keys.F6)
                    {
                        FocusToParent(tabovi, forma, 5);
                        return;
                    }
                    if (kea.KeyCode == Keys.F7)
                    {
                        FocusToParent(tabovi, forma, 6);
                        return;
                    }
                    if (kea.KeyCode == Keys.F8)
                    {
                        FocusToParent(tabovi, forma, 7);
                        return;
                    }
                    if (kea.KeyCode == Keys.F9)
                    {
                        FocusToParent(tabovi, forma, 8);
                        return;
                    }
                    if (kea.KeyCode == Keys.F10)
                    {
                        FocusToParent(tabovi, forma, 9);
                        return;
                    }
                    if (kea.KeyCode == Keys.F11)
                    {
                        FocusToParent(tabovi, forma, 10);
                        return;
                    }
                    if (kea.KeyCode == Keys.F12)
                    {
                        FocusToParent(tabovi, forma, 11);
                        return;
                    }
                });
            }

            forma.Shown += new EventHandler((o, ea) =>
            {
                forma.Show();//prvo forma pa onda ostalo da se neda snimiti stanje prije nego se forma otvori
                // Runs after the first display so autocomplete boxes refresh their data and
                // IObjectProperty controls load their stored values.
                ObradiSvePotrebneKontrole(forma.Controls);
            }
            );

        }

        private static void ObradiSvePotrebneKontrole(Control.ControlCollection kontrole)
        {
            // Depth-first over every control: autocomplete boxes refresh their data when needed
            // and IObjectProperty controls load their property; children are visited after their
            // parent.
            for (int i = 0; i < kontrole.Count; i++)
            {
                Control ctr = kontrole[i];
                elvivexAutoCompleteTextBox elvivexAutoText = ctr as elvivexAutoCompleteTextBox;
                if (elvivexAutoText != null)
                {
                    elvivexAutoText.RefreshDataIfRequired();
                }
                IObjectProperty iop = ctr as IObjectProperty;
                if (iop != null)
                {
                    iop.LoadProperty();
                }

                //rekurzivno za sve kontrole koje postoje u controlu
                if (ctr.Controls.Count > 0)
                {
                    ObradiSvePotrebneKontrole(ctr.Controls);
                }
            }
        }

        /// <summary>
        /// Fokusira se na prvu kontrolu u parentu, recimo tabpage-u koji se treba fokysirati!
        /// </summary>
        /// <param name="kontrole">Popis tabova po rednom broju</param>
        /// <param name="parent">Forma na kojoj se nalaze tabovi</param>
        /// <param name="rbr">Redni broj taba</param>
        private static void FocusToParent(List<Control> kontrole, Form parent, int rbr)
        {
            // An index past the list end is ignored, so a function key with no matching tab does
            // nothing.
            if (kontrole.Count > rbr)
            {
                Control kontrola = kontrole[rbr];
                List<Control> lista = new List<Control>();
                // The chain runs from the TabPage up to, but not including, the form; lista[0] is
                // the TabPage itself.
                RecursiveFocus(kontrola, parent, ref lista);
                // Walking from the outermost ancestor inward selects outer tabs first, so a tab
                // nested inside another tab page becomes visible.
                for (int i = lista.Count - 1; i >= 0; i--)
                {
                    TabPage tp = lista[i] as TabPage;
                    if (tp != null)
                    {
                        TabControl tc = tp.Parent as TabControl;
                        if (tc != null)
                        {
                            tc.SelectedTab = tp;
                        }
                    }
                }
                if (lista.Count > 0)
                {
                    // Moves focus to the first tabbable control after the TabPage, which is its
                    // first child in tab order.
                    parent.SelectNextControl(lista[0], true, true, true, true);
                }
            }
        }

        private static void RecursiveFocus(Control ctr, Control parent, ref List<Control> lista)
        {
            // ctr must sit under parent; if it does not, the walk reaches a null Parent and throws
            // on the next call.
            if (ctr == parent)
            {
                return;
            }
            lista.Add(ctr);
            RecursiveFocus(ctr.Parent, parent, ref lista);
        }

        private static void FormatirajProzor(Form forma, Control.ControlCollection ctrs, ref Control prva)
        {
            // Picks prva among visible controls with TabStop of the listed types by comparing
            // TabIndex across all containers, so the lowest number anywhere wins and ties keep the
            // control found first.
            for (int i = 0; i < ctrs.Count; i++)
            {
                Control ctr = ctrs[i];
                if (ctr.TabStop && ctr.Visible)
                {
                    if (ctr is Button || ctr is DateTimePicker || ctr is CheckBox || ctr is RadioButton || ctr is TextBoxBase)
                    {
                        // A read-only text box is never chosen as the first control.
                        if((ctr is TextBoxBase && ((TextBoxBase)ctr).ReadOnly))
                        {
                            //readonly textbox se preskače
                        }
                        else if (prva == null || ctr.TabIndex < prva.TabIndex)
                        {
                            prva = ctr;
                        }
                    }
                }

                // Every control is formatted, including those that are hidden or not tab stops,
                // before its children are visited.
                FormatirajKontrolu(forma, ctr);

                if (ctr.Controls.Count > 0)
                {
                    FormatirajProzor(forma, ctr.Controls, ref prva);
                }
            }
        }

        public static void FormatirajKontrolu(Form forma, Control ct)
        {
            if (ct == null)
            {
                return;
            }
            // Only these control types get the KeyDown handler: key value 13 and Down move to the
            // next control, Up moves to the previous one, and the control that receives focus then
            // has its text selected or its button clicked.
            if (ct is TextBoxBase || ct is DateTimePicker || ct is CheckBox || ct is RadioButton || ct is TabControl || ct is Button)
            {
                ct.KeyDown += new KeyEventHandler((o, k) =>
                {
                    // A TabControl reacts only when it is itself the form's active control, not
                    // when one of its children has focus.
                    if (ct is TabControl && forma.ActiveControl != ct)
                    {
                        return;
                    }
                    if (k.KeyValue == 13 || k.KeyCode == Keys.Down || k.KeyCode == Keys.Up)
                    {
                        TextBoxBase txt = (ct as TextBoxBase);
                        // A multi-line box keeps key value 13 for itself, and keeps arrow keys
                        // while the caret is not on its first or last line.
                        if (txt != null && txt.Multiline)
                        {
                            if (k.KeyValue == 13)
                            {
                                return;
                            }
                            else if (txt.Text.Length > 0)
                            {
                                char delimiter = '\n';
                                string[] encod = txt.Text.Split(new char[] { delimiter });
                                if (encod.Length > 1)
                                {
                                    // Example: text "ab\ncd" with the caret at 4 lies past the
                                    // newline at 2, so Up moves within the box; Down with the
                                    // caret at 1 (≤ 2) also stays inside.
                                    if (k.KeyCode == Keys.Up && txt.SelectionStart > txt.Text.IndexOf(delimiter))
                                    {
                                        //ako to nije prva linija nemoj se pomicati u prethodni control nego u tekstualnom polju
                                        return;
                                    }
                                    else if (k.KeyCode == Keys.Down && txt.SelectionStart <= txt.Text.LastIndexOf(delimiter))
                                    {
                                        //ako to nije zadnja linija nemoj se pomicati u netsledeci control nego u tekstualnom polju
                                        return;
                                    }
                                }
                            }
                        }
                        // A focused button handles key value 13 itself, so the form does not move
                        // focus.
                        if (ct is ButtonBase && k.KeyValue == 13)
                        {
                            //ne želim Next control nego inicirati Click ako je Button!
                            return;
                        }
                        if (k.KeyValue == 13)
                        {
                            forma.SelectNextControl(ct, true, true, true, false);
                        }
                        else if (k.KeyCode == Keys.Down)
                        {
                            forma.SelectNextControl(ct, true, true, true, false);
                        }
                        else if (k.KeyCode == Keys.Up)
                        {
                            forma.SelectNextControl(ct, false, true, true, false);
                        }
                        else
                        {
                            return;
                        }
                        // Marking the key handled and suppressed keeps it from reaching the
                        // control, so no newline or beep follows the move.
                        k.Handled = true;
                        k.SuppressKeyPress = true;
                        // If focus landed on a container whose own active control is still ct, the
                        // move is repeated from the container so focus leaves it.
                        Control kontrola = forma.ActiveControl;
                        IContainerControl containCtr = kontrola as IContainerControl;
                        if (containCtr != null)
                        {
                            Control temp = kontrola;
                            kontrola = containCtr.ActiveControl;
                            if (kontrola == ct)
                            {
                                if (k.KeyValue == 13)
                                {
                                    forma.SelectNextControl(temp, true, true, true, false);
                                }
                                else if (k.KeyCode == Keys.Down)
                                {
                                    forma.SelectNextControl(temp, true, true, true, false);
                                }
                                else if (k.KeyCode == Keys.Up)
                                {
                                    forma.SelectNextControl(temp, false, true, true, false);
                                }
                                kontrola = forma.ActiveControl;
                            }
                        }
                        // For a UserControl the inner active control decides whether to select
                        // text or click a button.
                        if (kontrola is UserControl)
                        {
                            kontrola = (kontrola as UserControl).ActiveControl;
                        }
                        // Text is selected so typing replaces it; a button reached with key value
                        // 13 is clicked at once.
                        if (kontrola is TextBoxBase)
                        {
                            (kontrola as TextBoxBase).SelectAll();
                        }
                        else if (kontrola is Button && k.KeyValue == 13)
                        {
                            (kontrola as Button).PerformClick();
                        }
                    }
                }
                );
                // Focus colours are set through Enter and Leave; read-only text boxes keep their
                // colour. Autocomplete boxes use focusedAC, other text boxes focusBojaText, and
                // check and radio boxes change their text colour.
                if (SQL.postavkePrograma.useFocus == true)
                {
                    if (ct is elvivexAutoCompleteTextBox)
                    {
                        ct.Enter += new EventHandler((o, e) =>
                        {
                            if ((ct as TextBoxBase).ReadOnly)
                            {
                                return;
                            }
                            ct.BackColor = SQL.postavkePrograma.focusedAC;
                        }
                        );
                        ct.Leave += new EventHandler((o, e) =>
                        {
                            if ((ct as TextBoxBase).ReadOnly)
                            {
                                return;
                            }
                            ct.BackColor = SystemColors.Window;
                        }
                        );
                    }
                    else if (ct is TextBoxBase)
                    {
                        ct.Enter += new EventHandler((o, e) =>
                        {
                            if ((ct as TextBoxBase).ReadOnly)
                            {
                                return;
                            }
                            ct.BackColor = SQL.postavkePrograma.focusBojaText;
                        }
                        );
                        ct.Leave += new EventHandler((o, e) =>
                        {
                            if ((ct as TextBoxBase).ReadOnly)
                            {
                                return;
                            }
                            ct.BackColor = SystemColors.Window;
                        }
                        );
                    }
                    else if (ct is CheckBox || ct is RadioButton)
                    {
                        ct.Enter += new EventHandler((o, e) =>
                        {
                            ct.ForeColor = SQL.postavkePrograma.focusBojaCbRb;
                        }
                        );
                        ct.Leave += new EventHandler((o, e) =>
                        {
                            ct.ForeColor = SystemColors.ControlText;
                        }
                        );
                    }
                    // Masked boxes also flash: red when a keystroke is rejected, red or light
                    // green after type validation, each for 200 ms before going back to the focus
                    // or window colour.
                    if (ct is MaskedTextBox)
                    {
                        MaskedTextBox mtb = ct as MaskedTextBox;
                        mtb.MaskInputRejected += new MaskInputRejectedEventHandler(delegate(object o,MaskInputRejectedEventArgs e)
                        {
                            if (mtb.ReadOnly)
                            {
                                return;
                            }
                            // Refresh repaints at once, because the UI thread does not get back to
                            // painting before the flash ends.
                            ct.BackColor = Color.Red;
                            ct.Refresh();
                            // The 200 ms wait runs off the UI thread, and Invoke brings the colour
                            // reset back to it; exceptions, such as the control being gone
                            // meanwhile, are ignored.
                            Thread t = new Thread(new ThreadStart(delegate()
                            {
                                System.Threading.Thread.Sleep(200);
                                try
                                {
                                    ct.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                                    {
                                        if (ct.Focused)
                                        {
                                            ct.BackColor = SQL.postavkePrograma.focusBojaText;
                                        }
                                        else
                                        {
                                            ct.BackColor = SystemColors.Window;
                                        }
                                    }));
                                }
                                catch (Exception ex)
                                {
                                }
                            }));
                            t.Start();
                        }
                        );
                        mtb.TypeValidationCompleted += new TypeValidationEventHandler(delegate(object o, TypeValidationEventArgs e)
                        {
                            if (mtb.ReadOnly)
                            {
                                return;
                            }
                            // Invalid input flashes red and returns early; valid input flashes
                            // light green below.
                            if (!e.IsValidInput)
                            {
                                ct.BackColor = Color.Red;
                                ct.Refresh();
                                ThreadPoolELVIVEX.QueueUserWorkItem(new WaitCallback(delegate(object o1)
                                {
                                    System.Threading.Thread.Sleep(200);
                                    try
                                    {
                                        ct.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                                        {
                                            if (ct.Focused)
                                            {
                                                ct.BackColor = SQL.postavkePrograma.focusBojaText;
                                            }
                                            else
                                            {
                                                ct.BackColor = SystemColors.Window;
                                            }
                                        }));
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }));
                                return;
                            }
                            ct.BackColor = Color.LightGreen;
                            ct.Refresh();
                            // The reset after a valid value uses the same pooled 200 ms delay as
                            // the invalid branch.
                            ThreadPoolELVIVEX.QueueUserWorkItem(new WaitCallback(delegate(object o1)
                            {
                                System.Threading.Thread.Sleep(200);
                                try
                                {
                                    ct.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                                    {
                                        if (ct.Focused)
                                        {
                                            ct.BackColor = SQL.postavkePrograma.focusBojaText;
                                        }
                                        else
                                        {
                                            ct.BackColor = SystemColors.Window;
                                        }
                                    }));
                                }
                                catch (Exception ex)
                                {
                                }
                            }));
                        }
                        );
                    }
                }
            }
        }

        /// <summary>
        /// Za formatiranje svih tabpage-ova koji poslje klika u prozoru (gumb) prebac focus na njih!
        /// </summary>
        /// <param name="kontrole">Kontrole u kojima se traže tabovi</param>
        /// <param name="redniBroj">Sljedeći redni broj funkcijske tipke</param>
        /// <param name="tabovi">Popis pronađenih tabova</param>
        private static void FormatirajTabove(Control.ControlCollection kontrole, ref int redniBroj, ref List<Control> tabovi)
        {
            // Depth-first over the tree, so tabs are numbered in Controls order with parents
            // before their nested tabs. The label is appended to the existing text, so a second
            // call adds another "(Fn)".
            for (int i = 0; i < kontrole.Count; i++)
            {
                Control ctr = kontrole[i];
                if (ctr is TabPage)
                {
                    TabPage tbPage = ctr as TabPage;
                    // The post-increment gives this tab the current number and the next tab the
                    // following one.
                    tbPage.Text = tbPage.Text + " (F" + redniBroj++.ToString() + ")";
                    tabovi.Add(ctr);
                }
                // Recurses into every control, not just TabPages, to find tabs nested anywhere.
                FormatirajTabove(ctr.Controls, ref redniBroj, ref tabovi);
            }
        }

        public static string ToShortDateLeadingZero(DateTime datum)
        {
            // The pattern is worked out once and cached in outputSDLZ, so a later change of
            // culture is not noticed. The year 3, month 2, day 1 date tells the order: a short
            // date beginning with "2" or "02" puts the month first.
            if (outputSDLZ.Length == 0)
            {
                outputSDLZ = "ddMMyyyy";
                DateTime dt = new DateTime(3, 2, 1);
                string ss = dt.ToShortDateString();
                if (ss.StartsWith("2") || ss.StartsWith("02"))
                {
                    outputSDLZ = "MMddyyyy";
                }
            }
            // There are no separators: day 5 of month 3 gives "0503" followed by the four-digit
            // year in a day-first culture.
            return datum.ToString(outputSDLZ);
        }

        public static DataRow[] DohvatiPripadnost(string shema, string tablica, string uvjet)
        {
            // The data source follows tableConnections: in memory uvjet is a DataTable filter
            // expression; in the cache or the database it becomes an SQL WHERE clause, so it must
            // be valid for the store in use.
            if (SQL.postavkePrograma.tableConnections == DataLocation.Memory)
            {
                return SQL.podaciDS.Tables[tablica].Select(uvjet);
            }
            if (SQL.postavkePrograma.tableConnections == DataLocation.Cache)
            {
                DataTable sqLiteDt = BazenObjekata.NewDataTable();
                SQLiteCache.LoadDataFromCache("SELECT * FROM " + tablica + " WHERE " + uvjet, sqLiteDt);
                return sqLiteDt.Select();
            }
            DataTable dt = BazenObjekata.NewDataTable();
            // In the database the rows come from the function shema.dohvati_<tablica>() with the
            // condition applied to its result.
            SQL.LoadDataFromQuery("SELECT * FROM " + shema + ".dohvati_" + tablica + "() WHERE " + uvjet, dt);
            return dt.Select();
        }

        public static string VratiFilterGrupa(object id, string shema, string tablica, string pk1, string pk2)
        {
            // Returns the pk2 values of every row where pk1 equals id, joined by commas: rows with
            // pk2 3 and 7 give "3,7". A null id or no rows gives an empty string.
            if (id == null)
            {
                return string.Empty;
            }
            DataRow[] rows = DohvatiPripadnost(shema, tablica, pk1 + "=" + id.ToString());
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < rows.Length; i++)
            {
                sb.AppendFormat("{0},", rows[i][pk2]);
            }
            if (sb.Length > 0)
            {
                // Drops the trailing comma left by the loop.
                sb.Length = sb.Length - 1;
            }
            return sb.ToString();
        }

        public static void FokusirajMaterijal(TextBoxBase oznaka, TextBoxBase naziv)
        {
            // The setting decides whether the name or the code field receives focus; either way
            // its text is selected for overwriting.
            if (SQL.postavkePrograma.focusMaterialName == true)
            {
                naziv.Focus();
                naziv.SelectAll();
            }
            else
            {
                oznaka.Focus();
                oznaka.SelectAll();
            }
        }

        /// <summary>
        /// Odabirom na oznaku ili naziv materijala, određuje ostvare kontrole kada je odabran točan materijal i žele se napuniti predefinirane vrijednosti
        /// </summary>
        public static void PostaviOdabirMaterijala(TextBox oznaka, TextBox naziv, TextBox jedMjere, TextBox skladiste)
        {
            // Links the code and name boxes: typing an exact code fills the name, typing an exact
            // name fills the code, and optional unit and warehouse boxes follow either way.
            // txtchange stops the echo, because setting the other box raises that box's handler,
            // which sees the flag, resets it and returns.
            object sync = new object();
            string idmat = string.Empty;
            bool txtchange = false;
            // When material names are not used, the name box is skipped in tab order.
            if (SQL.postavkePrograma.useMaterialName == false)
            {
                naziv.TabStop = false;
            }

            oznaka.TextChanged += new EventHandler((sender, e) =>
                    {
                        using (TimedLock.Lock(sync))
                        {
                            // Emptying the box forgets the chosen material without touching the
                            // other box.
                            if (oznaka.Text.Length == 0)
                            {
                                idmat = string.Empty;
                                return;
                            }
                            if(txtchange == true)
                            {
                                txtchange = false;
                                return;
                            }

                            if (idmat.Length == 0)
                            {
                                txtchange = true;
                            }

                            // materijali is fetched at once if it is not in memory yet.
                            DataTable dt = SQL.podaciDS.Tables["materijali"];
                            if (dt == null)
                            {
                                SQL.RefreshMaterijale(RefreshTableType.Now);
                                dt = SQL.podaciDS.Tables["materijali"];
                            }

                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                // Case-insensitive under the current culture, and the first
                                // matching row wins; a partial code matches nothing.
                                if (string.Compare(oznaka.Text, dt.Rows[i]["oznaka_mat"] as string, StringComparison.CurrentCultureIgnoreCase) == 0)
                                {
                                    // Set before writing naziv.Text so naziv's handler ignores
                                    // that change.
                                    txtchange = true;
                                    DataRow red = dt.Rows[i];
                                    idmat = red["id_materijal"].ToString();
                                    naziv.Text = red["naziv_mat"].ToString();

                                    if (jedMjere != null)
                                    {
                                        // The unit and warehouse are looked up from their ids;
                                        // passing null for either box skips it.
                                        jedMjere.Text = SQL.JedinicaMjere(red["id_jm"].ToString());
                                    }
                                    if (skladiste != null)
                                    {
                                        skladiste.Text = SQL.Skladiste(red["id_skladiste"].ToString());
                                    }
                                    // Cleared again because naziv's handler does not run when the
                                    // name text is already the same.
                                    txtchange = false;
                                    return;
                                }
                            }
                            txtchange = false;
                        }
                    }
                    );
            naziv.TextChanged += new EventHandler((sender, e) =>
        {
            using (TimedLock.Lock(sync))
            {
                // Mirror of the code handler, matching naziv_mat and filling oznaka.
                if (naziv.Text.Length == 0)
                {
                    idmat = string.Empty;
                    return;
                }
                if (txtchange == true)
                {
                    txtchange = false;
                    return;
                }

                if (idmat.Length == 0)
                {
                    txtchange = true;
                }

                    DataTable dt = SQL.podaciDS.Tables["materijali"];
                    if (dt == null)
                    {
                        SQL.RefreshMaterijale(RefreshTableType.Now);
                        dt = SQL.podaciDS.Tables["materijali"];
                    }

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Exact, case-insensitive comparison with naziv_mat; the first match
                        // supplies the code.
                        if (string.Compare(naziv.Text, dt.Rows[i]["naziv_mat"] as string, StringComparison.CurrentCultureIgnoreCase) == 0)
                        {
                            txtchange = true;
                            DataRow red = dt.Rows[i];
                            idmat = red["id_materijal"].ToString();
                            oznaka.Text = red["oznaka_mat"].ToString();

                            if (jedMjere != null)
                            {
                                jedMjere.Text = SQL.JedinicaMjere(red["id_jm"].ToString());
                            }
                            if (skladiste != null)
                            {
                                skladiste.Text = SQL.Skladiste(red["id_skladiste"].ToString());
                            }
                            txtchange = false;
                            return;
                        }
                    }
                    txtchange = false;
                }
        }
                    );
        }

        internal static bool OptionalAssembliesRequired(string grupa)
        {
            try
            {
                // True only for a ClickOnce install whose file group has not been downloaded;
                // outside ClickOnce, or on any error, the answer is false.
                if (ApplicationDeployment.IsNetworkDeployed)
                {
                    return !ApplicationDeployment.CurrentDeployment.IsFileGroupDownloaded(grupa);
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Starts the group download asynchronously and then blocks the calling thread, polling
        /// once per second up to 600 times, about ten minutes. Returns true only when the completed
        /// event reports no cancellation; an already downloaded group returns true at once.
        /// </summary>
        internal static bool DownloadOptionalAssembliesAsync(string grupa,IProgressBarChange interfejs)
        {
            //https://msdn.microsoft.com/en-us/library/ms404262(v=vs.110).aspx
            try
            {
                if (ApplicationDeployment.IsNetworkDeployed)
                {
                    ApplicationDeployment ad = ApplicationDeployment.CurrentDeployment;

                    if (ad.IsFileGroupDownloaded(grupa))
                    {
                        return true;
                    }

                    // Status messages are shown when interfejs also implements IStatusDisplay, and
                    // a balloon appears when it is the main form.
                    IStatusDisplay poruke = interfejs as IStatusDisplay;

                    frmMain frmMain = interfejs as frmMain;
                    if (frmMain != null)
                    {
                        frmMain.PrikaziBalon(5, Prijevodi.Resource.startDownloadingExtension.Replace("{0}",grupa), Prijevodi.Resource.waitDownloadingExtension.Replace("%1", grupa), ToolTipIcon.Info, null);
                    }
                    int zavrsio = -1;

                    if (interfejs != null)
                    {
                        // Progress percentages are sent to the progress bar and, when possible, to
                        // the status text.
                        ad.DownloadFileGroupProgressChanged+=new DeploymentProgressChangedEventHandler(delegate(object o1,DeploymentProgressChangedEventArgs e1)
                        {
                            try
                            {
                                int p = e1.ProgressPercentage;
                                WaitCallback promjena = new WaitCallback(delegate(object o2)
                                    {
                                        interfejs.ChangeProgressBarValue(p);
                                    });
                                if (poruke != null)
                                {
                                    poruke.CustomPoruka(Prijevodi.Resource.downloadingExtension.Replace("{0}", grupa).Replace("%2", e1.ProgressPercentage.ToString()), Properties.Resources.lightOn, null);
                                }
                                interfejs.ChangeProgressBarValue(p);
                            }
                            catch (Exception ex)
                            {
                            }
                        });
                    }
                    if (poruke != null)
                    {
                        poruke.CustomPoruka(Prijevodi.Resource.startDownloadingExtension.Replace("{0}", grupa), Properties.Resources.lightOn, null);
                    }
                    //kad ne momes downloadat file group sinkronizirano
                    int maxcount=600;
                    //za sinkrone metode potrebno je, asinrono je bolje
                    ad.DownloadFileGroupCompleted+=new DownloadFileGroupCompletedEventHandler(delegate(object sender, DownloadFileGroupCompletedEventArgs e)
                        {
                            // zavrsio moves from -1 to 0 on cancellation or to 1 for any other
                            // completion, which ends the polling loop.
                            if (e.Cancelled)
                            {
                                zavrsio = 0;
                            }
                            else
                            {
                                zavrsio = 1;
                            }
                        }
                    );
                    ad.DownloadFileGroupAsync(grupa);
                    for (int i = 0; i < maxcount; i++)
                    {
                        // Stops polling as soon as the completed event has fired.
                        if (zavrsio >= 0)
                        {
                            break;
                        }
                        System.Threading.Thread.Sleep(1000);
                    }

                    if (poruke != null)
                    {
                        WaitCallback wcb = new WaitCallback(delegate(object o)
                        {
                            interfejs.ChangeProgressBarValue(0);
                        });
                        Delegate d = wcb;
                        string prw = Prijevodi.Resource.endDownloadingExtension.Replace("{0}",grupa);
                        // A timeout (zavrsio still -1) and a cancellation both show the error
                        // message.
                        if(zavrsio!=1)
                        {
                             prw = Prijevodi.Resource.errorDownloadingExtension.Replace("{0}",grupa);
                        }
                        // The callback that resets the progress bar to 0 goes to CustomPoruka
                        // together with the final message.
                        poruke.CustomPoruka(prw, Properties.Resources.lightOut, d);
                    }
                    return zavrsio==1;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Provjerava je li dostupna nova verzija programa, a po potrebi je i preuzima
        /// </summary>
        internal static bool NovaVerzijaPrograma(bool download)
        {
            try
            {
                // Outside ClickOnce, or when the check throws, the answer is false.
                if (ApplicationDeployment.IsNetworkDeployed)
                {
                    ApplicationDeployment ad = ApplicationDeployment.CurrentDeployment;
                    if (!download)
                    {
                        //može se dodatno dohvatiti i getupdateinfo
                        return frmMain.novaVerzijaDostupna=ad.CheckForUpdate();
                    }
                    else
                    {
                        // Update blocks until the new version is downloaded and returns whether
                        // one was installed; it takes effect after a restart.
                        return ad.Update();//synchronus checking!
                    }
                }
            }
            catch (Exception)
            { 
            }
            return false;
        }

        internal static UpdateCheckInfo InfoNoveVerzijePrograma()
        {
            // There is no guard, so outside a ClickOnce install CurrentDeployment throws to the
            // caller.
            return ApplicationDeployment.CurrentDeployment.CheckForDetailedUpdate();
        }

        public static frmMain GetMainForm(Form forma)
        {
            // Checks the form itself, then its MDI parent, then its owner; anything else gives
            // null.
            if (forma == null)
            {
                return null;
            }
            frmMain frmMain = forma as frmMain;
            if (frmMain != null)
            {
                return frmMain;
            }
            frmMain = forma.MdiParent as frmMain;
            if (frmMain == null)
            {
                frmMain = forma.Owner as frmMain;
            }
            return frmMain;
        }

        public static string ChangeToUniversalFS(string naziv)
        {
            if (string.IsNullOrEmpty(naziv))
            {
                return string.Empty;
            }
            // Example on Windows: "docs\a.pdf" becomes "docs/a.pdf", the form stored in the
            // database.
            return naziv.Replace(System.IO.Path.DirectorySeparatorChar, '/');
        }

        public static string ChangeFromUniversalFS(string naziv)
        {
            if (string.IsNullOrEmpty(naziv))
            {
                return string.Empty;
            }
            // Reverse of ChangeToUniversalFS: '/' becomes the local separator.
            return naziv.Replace('/', System.IO.Path.DirectorySeparatorChar);
        }

        public static bool PokreniDatotekuUzProvjeru(string fajl)
        {
            try
            {
                // fajl is appended directly to SQL.direktorij, so it must be relative to that
                // directory with separators matching it.
                if (!File.Exists(SQL.direktorij + fajl))
                {
                    // When the file is not on disk, its id is looked up, fetched by name when
                    // still unknown, and the file is loaded to disk before it is opened.
                    string file_id = SQL.DatotekaID(fajl);
                    if (file_id.Length == 0)
                    {
                        SQL.DohvatiDatotekuPrekoNaziva(fajl);
                        file_id = SQL.DatotekaID(fajl);
                    }
                    string error = string.Empty;
                    SQL.LoadFile(file_id, out error);
                }
                // Returns PokreniDatoteku's result, which is true; false comes only from an
                // exception while fetching.
                return PokreniDatoteku(SQL.direktorij + fajl);
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
                return false;
            }
        }

        public static bool PokreniDatoteku(string fajl)
        {
            try
            {
                // Opens the file with the shell's default handler.
                System.Diagnostics.Process.Start(fajl);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                // For native error 1155 the file is passed to CMD as an argument instead, and
                // errors from that second attempt are ignored; other Win32 errors are logged.
                if (ex.NativeErrorCode == 1155)
                {
                    try
                    {
                        System.Diagnostics.Process.Start("CMD", fajl);
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    SQL.LogExceptions(ex);
                }
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
            // True whether or not the start succeeded; errors only reach the log.
            return true;
        }

        public static void ShowWaitingFormWithDialog(System.Windows.Forms.Form form, System.Windows.Forms.Form waiting, System.Threading.WaitCallback whatToRun)
        {
            // The work runs on a new thread while the caller's thread blocks in ShowDialog. When
            // the work ends, the thread checks through form.Invoke, up to ten times 100 ms apart,
            // whether waiting is visible, and hides it, which ends ShowDialog.
            System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(delegate(object o)
                {
                    try
                    {
                        whatToRun.Invoke(null);
                        int count = 0;
                        bool waiting_ready = false;
                        do
                        {
                            form.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                                {
                                    waiting_ready = waiting.Visible;
                                }
                            ));
                            if (waiting_ready)
                            {
                                break;
                            }
                            else
                            {
                                System.Threading.Thread.Sleep(100);
                                count++;
                                if (count >= 10)
                                {
                                    break;
                                }
                            }
                        }
                        while (true);
                        // If waiting has not become visible within about one second of the work
                        // ending, it is not hidden here.
                        if (waiting_ready == true)
                        {
                            form.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                            {
                                waiting.Hide();
                            }));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions from the work are logged; the dialog is then hidden only
                        // through the path above.
                        SQL.LogExceptions(ex);
                    }
                })
            );
            t.Start();
            waiting.ShowDialog();
        }

        public static void LoadFormAccrossExtensions(Form forma, List<ISingleFormInterface> interfejs, string controlName, TabControl mainTabControl, System.Threading.WaitCallback changeMade)
        {
            if (string.IsNullOrEmpty(controlName))
            {
                return;
            }

            // Each installed extension that is available is asked for a type named
            // "<extension>.ISingleFormInterface.<controlName>". asemblijiEkstenzija is read at the
            // same index as the extension name, so both lists must stay aligned.
            string[] allExtensions = LinkoviPrograma.AllInstalledExtensions();
            for (int i = 0; i < allExtensions.Length; i++)
            {
                try
                {
                    if (!LinkoviPrograma.CheckIfExtensionIsAvailable(allExtensions[i]))
                    {
                        continue;
                    }
                    System.Reflection.Assembly a = LinkoviPrograma.asemblijiEkstenzija[i];
                    // CreateInstance returns null when the type is missing, and such extensions
                    // are skipped without error.
                    Control ctr = (Control)a.CreateInstance(allExtensions[i] + ".ISingleFormInterface." + controlName);

                    ISingleFormInterface isfi = ctr as ISingleFormInterface;
                    if (isfi != null)
                    {
                        // The extension adds its objects to the form and main tab control and
                        // reports edits through changeMade; the interface is kept in interfejs for
                        // later calls.
                        isfi.CreateObjects(forma, mainTabControl, changeMade);
                        interfejs.Add(isfi);
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }

        public static string DohvatiStatusPonude(StatusPonude status)
        {
            // Active, InProduction and Closed have their own strings; any other status value is
            // shown with Resource.otkazanoStanje.
            if (status == StatusPonude.Active)
            {
                return Resource.aktivnoStanje;
            }
            if (status == StatusPonude.InProduction)
            {
                return Resource.uProizvodnjiStanje;
            }
            if (status == StatusPonude.Closed)
            {
                return Resource.zavrsenoStanje;
            }
            return Resource.otkazanoStanje;
        }
        
        /// <summary>
        /// Postavlja događaje na kntrole za grupe pripadnost (npr. naselje, država i sl)
        /// </summary>
        /// <param name="pripadnost">Tablica u koju će se spremiti pripadnost grupama</param>
        /// <param name="dgv">DataGridView u koji se sprema pripadnost grupama (npr. država 1, država 2 i sl)</param>
        /// <param name="tbNaziv">Auto text box za naziv grupe (npr. naziv države ili naselja)</param>
        /// <param name="btnDodaj">Gumb za dodavanje nove pripadnosti</param>
        /// <param name="btnObrisi">Gumb za brisanje postojeće pripadnosti</param>
        /// <param name="izmjenaGrupeWcb">Referenca na event koji se radi kada se neštro mijenjano na kontroli koji se dalje sprema</param>
        public static void DefinirajPripadnostGrupa(DataTable pripadnost, DataGridView dgv, elvivexAutoCompleteTextBox tbNaziv, Control btnDodaj, Control btnObrisi, WaitCallback izmjenaGrupeWcb, bool stvoriDgv)
        {
            // pripadnost gains columns id_grupa and naziv_grupe with id_grupa as primary key, so
            // it must not have them already. Adding the same group twice is prevented by a Find on
            // that key.
            pripadnost.Columns.Add("id_grupa", typeof(int));
            pripadnost.Columns.Add("naziv_grupe", typeof(string));
            pripadnost.PrimaryKey = new DataColumn[] { pripadnost.Columns[0] };

            // The grid columns are created only when stvoriDgv is true; otherwise the grid must
            // already have columns named id_grupa and naziv_grupe.
            if (stvoriDgv == true)
            {
                DataGridViewTextBoxColumn id_grupa = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn naziv_grupe = new DataGridViewTextBoxColumn();
                id_grupa.DataPropertyName = "id_grupa";
                id_grupa.Name = "id_grupa";
                id_grupa.ReadOnly = true;
                id_grupa.Width = 2;
                id_grupa.Visible = false;

                naziv_grupe.DataPropertyName = "naziv_grupe";
                naziv_grupe.Name = "naziv_grupe";
                naziv_grupe.ReadOnly = true;
                naziv_grupe.Visible = true;
                naziv_grupe.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                naziv_grupe.HeaderText = Prijevodi.Resource.opcenitiNazivGrupe;

                dgv.AllowUserToAddRows = false;
                dgv.AllowUserToDeleteRows = false;
                dgv.AllowUserToResizeRows = false;
                dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                // The name column comes first and the hidden id column second, so only names are
                // shown.
                dgv.Columns.AddRange(new DataGridViewColumn[] { naziv_grupe, id_grupa });
                dgv.MultiSelect = false;
                dgv.ReadOnly = true;
                dgv.RowHeadersVisible = false;
                dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            // Binding directly to pripadnost makes added and removed rows appear in the grid at
            // once.
            dgv.DataSource = pripadnost;

            dgv.SelectionChanged += new EventHandler((sender, e) =>
            {
                // The delete button is visible only while a row is selected, and selecting a row
                // copies its name into the text box.
                btnObrisi.Visible = (dgv.SelectedRows.Count > 0) ? true : false;
                if (dgv.SelectedRows.Count > 0)
                {
                    tbNaziv.Text = dgv.SelectedRows[0].Cells["naziv_grupe"].Value as string;
                }
            });
            btnDodaj.Click += new EventHandler((sender, e) =>
            {
                try
                {
                    int id = 0;
                    // The autocomplete box's value must be a numeric group id; a non-number
                    // returns focus to the box and adds nothing.
                    string ids = tbNaziv.VrijednostKontrole().ToString();
                    if (Int32.TryParse(ids, out id) == false)
                    {
                        tbNaziv.Fokusiraj();
                        return;
                    }
                    if (pripadnost.Rows.Find(id) == null)
                    {
                        DataRow dr = pripadnost.NewRow();
                        dr["id_grupa"] = id;
                        dr["naziv_grupe"] = tbNaziv.Text;
                        pripadnost.Rows.Add(dr);
                        // The change callback runs only when a new row is actually added.
                        izmjenaGrupeWcb(null);
                    }
                    if (dgv.SelectedRows.Count > 0)
                    {
                        // Clearing the selection hides the delete button through the
                        // SelectionChanged handler.
                        dgv.SelectedRows[0].Selected = false;
                    }
                }
                catch (Exception ex)
                {
                    SQL.LogExceptions(ex);
                }
            }
            );
            btnObrisi.Click += new EventHandler((sender, e) =>
            {
                try
                {
                    // The row is removed by its primary key taken from the hidden id cell; the
                    // change callback runs after any click, even when nothing was selected.
                    if (dgv.SelectedRows.Count == 1)
                    {
                        pripadnost.Rows.Remove(pripadnost.Rows.Find(dgv.SelectedRows[0].Cells["id_grupa"].Value));
                    }
                    izmjenaGrupeWcb(null);
                }
                catch (Exception ex)
                {
                    SQL.LogExceptions(ex);
                }
            });
        }

        public static void DeleteSelected(Form forma, string id, string tablicaMemorija, string tablicaBaza, string pk, bool zatvoriti)
        {
            // An empty id does nothing; otherwise the user confirms before SQL.DeleteRowFromTable
            // removes the row from both the memory table and the database table.
            if (id.Length > 0)
            {
                DialogResult dr = BazenObjekata.MessageBoxShow(forma, Resource.areYouSureDelete, Resource.deleteMS, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    if (SQL.DeleteRowFromTable(tablicaMemorija, tablicaBaza, pk, id))
                    {
                        // The form closes only after a successful delete and only when zatvoriti
                        // is set.
                        if (zatvoriti == true)
                        {
                            forma.Close();
                        }
                    }
                }
            }
        }

        public static string PretvoriBooleanUString(bool val)
        {
            // Booleans are written as "1" or "0".
            if (val)
            {
                return "1";
            }
            return "0";
        }

        public static decimal IzracunajPorez(DataTable stavke, string iznos, decimal rabat)
        {
            // Totals tax over rows sorted by porezna_stopa: each run of equal rates is summed,
            // reduced by rabat percent, rounded to cents, then taxed at that rate and rounded
            // again. Example: rate 5 with amounts 10 and 20 and rate 25 with 40, rabat 10: 30 →
            // 27.00 → 1.35, and 40 → 36.00 → 9.00, giving 10.35.
            decimal ret = 0;
            decimal osnova = 0;
            DataRow[] red = stavke.Select("", "porezna_stopa ASC");
            decimal tekucaPoreznaStopa = -1;
            for (int i = 0; i < red.Length; i++)
            {
                DataRow dr = red[i];
                // On the first row tekucaPoreznaStopa is -1, so the short-circuit avoids reading
                // red[-1]; the flush below then adds 0 because osnova is still 0.
                bool nova = tekucaPoreznaStopa == -1 || !red[i]["porezna_stopa"].Equals(red[i - 1]["porezna_stopa"]);
                if (nova == true)
                {
                    osnova = decimal.Round(osnova * (100 - rabat) / 100, 2);
                    ret += decimal.Round(osnova * tekucaPoreznaStopa / 100, 2);
                    // A DBNull rate takes SQL.JedinstvenaPoreznaStopa, or 0 when that is empty;
                    // consecutive DBNull rows form one group because DBNull equals DBNull.
                    if (dr["porezna_stopa"] == DBNull.Value)
                    {
                        if (SQL.JedinstvenaPoreznaStopa.Length > 0)
                        {
                            tekucaPoreznaStopa = ParseDecimal(SQL.JedinstvenaPoreznaStopa);
                        }
                        else
                        {
                            tekucaPoreznaStopa = 0;
                        }
                    }
                    else
                    {
                        tekucaPoreznaStopa = (decimal)dr["porezna_stopa"];
                    }
                    osnova = 0;
                }
                // The iznos column must hold non-null decimals.
                osnova += (decimal)dr[iznos];
            }
            // Flushes the last group, which the loop never closes.
            osnova = decimal.Round(osnova * (100 - rabat) / 100, 2);
            ret += decimal.Round(osnova * tekucaPoreznaStopa / 100, 2);
            return ret;
        }

        public static decimal ParseDecimal(string ulaz)
        {
            // Text with both '.' and ',', or with the current group separator twice, is parsed in
            // the current culture; anything else has ',' turned into '.' and is parsed
            // invariantly. Example: "1,5" gives 1.5.
            bool kulturaPostoji = (ulaz.Contains(".") && ulaz.Contains(","));
            if (!kulturaPostoji)
            {
                int index = ulaz.IndexOf(CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator);
                if (index >= 0 && index + 1 < ulaz.Length)
                {
                    // In a culture whose group separator is ',', "1,234,567" has it twice and
                    // parses as 1234567, while "1,234" has it once and becomes 1.234.
                    if (ulaz.Substring(index + 1).Contains(CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator))
                    {
                        kulturaPostoji = true;
                    }
                }
            }
            if (kulturaPostoji)
            {
                return decimal.Parse(ulaz);
            }
            // NumberStyles.Any also accepts currency symbols, exponents and parentheses; invalid
            // text throws FormatException.
            return decimal.Parse(ulaz.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Parsira decimalu, te zaokruzi na željeni broj decimala
        /// Važan je raspored tječka i zarezom!
        /// </summary>
        public static bool TryParseDecimal(string ulaz, int decimala, out decimal vrati)
        {
            // Same culture choice as ParseDecimal, but without exceptions; on failure vrati is 0
            // and nothing is rounded.
            bool kulturaPostoji = (ulaz.Contains(".") && ulaz.Contains(","));
            bool vratiTrueKadaNeMozeIZamjenjivati = false;
            if (!kulturaPostoji)
            {
                int index = ulaz.IndexOf(CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator);
                if (index >= 0 && index + 1 < ulaz.Length)
                {
                    if (ulaz.Substring(index + 1).Contains(CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator))
                    {
                        kulturaPostoji = true;
                    }
                }
            }
            if (kulturaPostoji)
            {
                vratiTrueKadaNeMozeIZamjenjivati = decimal.TryParse(ulaz, out vrati);
            }
            else
            {
                vratiTrueKadaNeMozeIZamjenjivati = decimal.TryParse(ulaz.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out vrati);
            }
            if (vratiTrueKadaNeMozeIZamjenjivati == true)
            {
                // decimal.Round rounds half to even: 2.675 to two places is 2.68, and 2.665 is
                // 2.66.
                vrati = decimal.Round(vrati, decimala);
            }
            return vratiTrueKadaNeMozeIZamjenjivati;
        }

        public static bool TryParseDecimal(string ulaz, out decimal vrati)
        {
            bool kulturaPostoji = (ulaz.Contains(".") && ulaz.Contains(","));
            // A space after the sign is removed so "- 1,00" reads as "-1.00"; the Length > 2 check
            // leaves "-" and "-1" as they are.
            string pokus1 = ulaz.Trim();//za -1,00 ili -1.00!
            if (pokus1.Length > 2 && pokus1[0] == '-')
            {
                ulaz = "-" + pokus1.Substring(1).Trim();
            }
            if (kulturaPostoji)
            {
                // The culture test was made on the untrimmed input, before the sign fix-up.
                return decimal.TryParse(ulaz, out vrati);
            }
            return decimal.TryParse(ulaz.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out vrati);
        }

        /// <summary>
        /// Empty until ToShortDateLeadingZero first runs, then holds the detected "ddMMyyyy" or
        /// "MMddyyyy".
        /// </summary>
        private static string outputSDLZ = string.Empty;

        public static DataTable NewDataTable()
        {
            // A single place that creates the scratch tables filled by cache and database queries.
            return new DataTable();
        }

        public static DialogResult MessageBoxShow(Form vlasnik, string tekst, string naslov, MessageBoxButtons gumbi, MessageBoxIcon slika)
        {
            // When called from another thread, the box is shown through a synchronous Invoke on
            // the owner's thread, so the answer is ready on return.
            DialogResult rez = System.Windows.Forms.DialogResult.OK;
            if (vlasnik.InvokeRequired)
            {
                vlasnik.Invoke(new MethodInvoker(() =>
                {
                    rez = System.Windows.Forms.MessageBox.Show(vlasnik, tekst, naslov, gumbi, slika);
                }));
            }
            else
            {
                rez = System.Windows.Forms.MessageBox.Show(vlasnik, tekst, naslov, gumbi, slika);
            }
            return rez;
        }

        public static DialogResult MessageBoxShow(Control vlasnik, string tekst, string naslov, MessageBoxButtons gumbi, MessageBoxIcon slika)
        {
            // Same as the Form overload for any control used as owner.
            DialogResult rez = System.Windows.Forms.DialogResult.OK;
            if (vlasnik.InvokeRequired)
            {
                vlasnik.Invoke(new MethodInvoker(() =>
                {
                    rez = System.Windows.Forms.MessageBox.Show(vlasnik, tekst, naslov, gumbi, slika);
                }));
            }
            else
            {
                rez = System.Windows.Forms.MessageBox.Show(vlasnik, tekst, naslov, gumbi, slika);
            }
            return rez;
        }

        public static string DohvatiPostavku(string postavka, DataTable tabla)
        {
            // tabla must have a primary key on the setting name; a missing setting gives an empty
            // string.
            DataRow red = tabla.Rows.Find(postavka);
            if (red != null)
            {
                return red["vrijednost"].ToString();
            }
            return string.Empty;
        }

        internal static void FocusNext(Control kontrola, bool enter, bool kako)
        {
            // Moves focus forward when kako is true and backward otherwise; the control must be on
            // a form, because FindForm's result is used without a null check.
            Form forma = kontrola.FindForm();
            forma.SelectNextControl(kontrola, kako, true, true, false);
            // When focus lands on a container, its inner active control gets focus, has its text
            // selected, and when enter is set a button there is clicked.
            IContainerControl ic = forma.ActiveControl as IContainerControl;
            if (ic != null)
            {
                ic.ActiveControl.Focus();
                TextBoxBase tb = ic.ActiveControl as TextBoxBase;
                if (tb != null)
                {
                    tb.SelectAll();
                }
                if (enter)
                {
                    Button ac = ic.ActiveControl as Button;
                    if (ac != null)
                    {
                        ac.PerformClick();
                    }
                }
            }
        }

        /// <summary>
        /// Funkcija dohvaća iz tablice koja sadrži dvije kolone, id od tablice grupe i naziv od tablice za pripadnost i puni tablicu pripadnosti, npr pripadnostDrzava i pripadnostNaselje
        /// </summary>
        public static void PopuniPripadnostGrupama(Form forma, DataTable pripadnost, string tablicaGrupe, string nazivGrupe, string tablicaPripadnosti, string pkPripadnosti, string uvjet)
        {
            // Runs only when pripadnost is empty, so a second call does not load duplicates.
            if (pripadnost.Rows.Count == 0)
            {
                DataRow[] redovi = null;
                if (SQL.postavkePrograma.tableConnections == DataLocation.Memory)
                {
                    // In memory, uvjet filters the shared table itself, and those are the rows
                    // that may be removed below.
                    redovi = SQL.podaciDS.Tables[tablicaPripadnosti].Select(uvjet);
                }
                else if (SQL.postavkePrograma.tableConnections == DataLocation.Cache)
                {
                    DataTable sqLiteDt = BazenObjekata.NewDataTable();
                    SQLiteCache.LoadDataFromCache("SELECT * FROM " + tablicaPripadnosti + " WHERE " + uvjet, sqLiteDt);
                    redovi = sqLiteDt.Select();
                }
                else
                {
                    // The schema comes from noviUpdate for the membership table, otherwise from
                    // zadnjiUpdate for the group table, otherwise "public".
                    string schema = "public";
                    DataRow temp = SQL.noviUpdate.Rows.Find(tablicaPripadnosti);
                    if (temp != null)
                    {
                        schema = temp["schema"].ToString();
                    }
                    if (temp == null)
                    {
                        temp = SQL.zadnjiUpdate.Rows.Find(tablicaGrupe);
                        if (temp != null)
                        {
                            schema = temp["schema"].ToString();
                        }
                    }
                    DataTable dt = BazenObjekata.NewDataTable();
                    SQL.LoadDataFromQuery("SELECT * FROM " + schema + ".dohvati_" + tablicaPripadnosti + "() WHERE " + uvjet, dt);
                    redovi = dt.Select();
                }

                // Rows are added on forma's thread because pripadnost may be bound to a grid.
                ProvjeraInvoke(forma, new MethodInvoker(() =>
                    {
                        for (int i = 0; i < redovi.Length; i++)
                        {
                            // Each membership row is kept only if its group is found in the
                            // in-memory group table by primary key.
                            DataRow reddrz = SQL.podaciDS.Tables[tablicaGrupe].Rows.Find(redovi[i][pkPripadnosti]);
                            DataRow dr = pripadnost.NewRow();
                            dr["id_grupa"] = redovi[i][pkPripadnosti];
                            if (reddrz != null)
                            {
                                dr["naziv_grupe"] = reddrz[nazivGrupe];
                                pripadnost.Rows.Add(dr);
                            }
                            else
                            {
                                // A membership pointing at an unknown group is removed from its
                                // source table, which in memory mode is the shared SQL.podaciDS
                                // table.
                                redovi[i].Table.Rows.Remove(redovi[i]);
                            }
                        }
                    })
                );
            }
        }

        public static void RollbackTransaction(NpgsqlConnection conn, NpgsqlTransaction trans)
        {
            try
            {
                // The rollback runs only when the connection is open and the transaction is still
                // bound to it; the connection is closed afterwards either way, and errors are
                // logged.
                if (conn.State == ConnectionState.Open && trans != null && trans.Connection != null)
                {
                    trans.Rollback();
                }
                conn.Close();
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
        }

        public static void RollbackTransaction(NpgsqlTransaction trans)
        {
            try
            {
                // Rolls back a transaction that still has a connection, without closing that
                // connection.
                if (trans != null && trans.Connection != null)
                {
                    trans.Rollback();
                }
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
        }

        public static string FormatBroj(object broj)
        {
            // null and DBNull become an empty string; decimal, int and long use their own
            // overloads, matched by exact type, so a boxed short or double falls back to ToString.
            if (broj == null || broj == DBNull.Value)
            {
                return string.Empty;
            }
            if (broj.GetType() == typeof(decimal))
            {
                return FormatBroj((decimal)broj);
            }
            else if (broj.GetType() == typeof(int))
            {
                return FormatBroj((int)broj);
            }
            else if (broj.GetType() == typeof(long))
            {
                return FormatBroj((long)broj);
            }
            return broj.ToString();
        }

        public static string FormatBroj(decimal broj)
        {
            // The scale is stored in bits 16–23 of the fourth integer returned by GetBits.
            // Example: 1234.50m has scale 2, so "N2" gives "1,234.50" where ',' groups digits;
            // trailing zeros are kept.
            int scale = (decimal.GetBits(broj)[3] >> 16) & 0x1F;

            return broj.ToString("N" + scale.ToString());
        }

        public static string FormatNovac(decimal broj)
        {
            // Always two decimals for money, whatever the value's own scale.
            return broj.ToString("N2");
        }

        public static string FormatKolicinu(decimal broj)
        {
            // Always three decimals for quantities.
            return broj.ToString("N3");
        }

        public static string FormatBroj(int broj)
        {
            // Whole numbers with group separators.
            return broj.ToString("N0");
        }

        public static string FormatBroj(long broj)
        {
            return broj.ToString("N0");
        }

        public static void ParsirajKontroleIParametreDinamickihKontrola(string kontrole, string parametri, string prijevodi, Panel pnlKontrole)
        {
            // The three ';' lists are aligned by index: the type, its autocomplete parameter and
            // its label. An empty type is skipped, but its index still counts, so "datum;;text"
            // creates control_0 and control_2.
            pnlKontrole.Controls.Clear();
            string[] brLabel = kontrole.Split(new char[] { ';' });
            string[] parametarKontrole = parametri.Split(new char[] { ';' });
            string[] labeli = prijevodi.Split(new char[] { ';' });
            int height = 0;
            for (int i = 0; i < brLabel.Length; i++)
            {
                string tekst = brLabel[i];
                if (tekst.Length > 0)
                {
                    Label lbl = new Label();
                    // labeli must have at least as many entries as the type list at every
                    // non-empty position, or the indexer throws.
                    lbl.Text = labeli[i];
                    lbl.Location  = new Point(6, height + 4);
                    lbl.AutoSize = true;
                    pnlKontrole.Controls.Add(lbl);
                    Control ctr = null;
                    // "datum" gives a date picker set to today, "text" gives an autocomplete box
                    // configured from parametarKontrole[i], and anything else gives a plain
                    // TextBox.
                    if (tekst == "datum")
                    {
                        ctr = new DateTimePicker();
                        DateTimePicker dtp = ctr as DateTimePicker;
                        dtp.Value=DateTime.Today;
                    }
                    else if (tekst == "text")
                    {
                        ctr = new elvivexAutoCompleteTextBox();
                        elvivexAutoCompleteTextBox tbForma = ctr as elvivexAutoCompleteTextBox;
                        Autocomplete.PostaviOdabirKontrole(tbForma, parametarKontrole[i]);
                    }
                    else
                    {
                        ctr = new TextBox();
                    }
                    // The control_i names are what ProvjeriVrijednostiDinamickihKontrola looks up
                    // later.
                    ctr.Name = "control_" + i.ToString();
                    ctr.Location = new Point(100, height + 4);
                    ctr.Size = new Size(pnlKontrole.Width - 120, ctr.Height);
                    pnlKontrole.Controls.Add(ctr);
                    // Rows are stacked with a 4-pixel gap below each control.
                    height += ctr.Height + 4;
                    // The panel should already be on a form, because FindForm's result becomes the
                    // form used for key navigation.
                    FormatirajKontrolu(pnlKontrole.FindForm(), ctr);
                }
            }
        }

        public static bool ProvjeriVrijednostiDinamickihKontrola(string odabranaVrsta, Control.ControlCollection kontrole,out string vrati)
        {
            // Joins each control_i value followed by ';'. A date picker writes its value in
            // invariant format; other controls write their Text. Missing indices add nothing, so
            // "datum;;text" gives two entries, not three.
            vrati = string.Empty;
            string[] brLabel = odabranaVrsta.Split(new char[] { ';' });
            for (int i = 0; i < brLabel.Length; i++)
            {
                Control[] kontrola = kontrole.Find("control_" + i.ToString(), true);
                if (kontrola.Length == 1)
                {
                    Control ctr = kontrola[0];
                    if (ctr is DateTimePicker)
                    {
                        vrati = vrati + (ctr as DateTimePicker).Value.ToString(CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        vrati = vrati + ctr.Text;
                    }
                    vrati = vrati + ";";
                }
            }
            // Always true; the values are not validated.
            return true;
        }

        public static void ProvjeraInvoke(Control ctrl, MethodInvoker mi)
        {
            // Under Mono a control whose window is gone (a form that is closing) can't Invoke,
            // and its InvokeRequired stays true: nothing is left to hand the work to.
            if (!ctrl.IsHandleCreated && ctrl.InvokeRequired)
                return;
            // Runs mi synchronously on the control's thread, directly when already there.
            if (ctrl.InvokeRequired)
            {
                ctrl.Invoke(mi);
            }
            else
            {
                mi();
            }
        }

        public static void ProvjeraBeginInvoke(Control ctrl,MethodInvoker mi)
        {
            // Queues mi without waiting when off the control's thread, so the caller may go on
            // before it has run; on the UI thread it runs at once.
            if (ctrl.InvokeRequired)
            {
                ctrl.BeginInvoke(mi);
            }
            else
            {
                mi();
            }
        }

        /// <summary>
        /// Metoda postavlja događaje na kontrole tako da kad se prompta cijena ažurira iznos i obrnuto, te da se ažurira boja svakog od kontrola da se contrasta razlika između unesene cijene ili iznosa
        /// </summary>
        internal static void DefinirajOdnosCijenaIznos(TextBoxBase kolicina, TextBoxBase cijena, TextBoxBase iznos)
        {
            // The handlers share these captured values: d_kolicina, d_cijena and d_iznos hold the
            // last parsed numbers, stara the previous one, and automatska marks changes made by
            // the code itself. Quantity or price changes recompute the amount; an amount change
            // recomputes the price.
            decimal stara;
            decimal d_cijena = 0;
            decimal d_iznos = 0;
            decimal d_kolicina = 0;
            bool automatska = false;
            kolicina.TextChanged += new EventHandler((o, ea) =>
                {
                    // A quantity equal to the previous one returns early without recomputing.
                    stara = d_kolicina;
                    if (TryParseDecimal(kolicina.Text, out d_kolicina))
                    {
                        if (stara == d_kolicina)
                        {
                            return;
                        }
                        d_kolicina = decimal.Round(d_kolicina, 3);
                        // The amount is quantity times price, rounded to cents: 3 × 3.33 gives
                        // 9.99.
                        d_iznos = decimal.Round(d_kolicina * d_cijena, 2);
                        // The amount is written while automatska is true, so the amount handler
                        // ignores this change.
                        automatska = true;
                        decimal testirajred;
                        if (!TryParseDecimal(iznos.Text, out testirajred) || testirajred != d_iznos)
                        {
                             iznos.Text = FormatNovac(d_iznos);
                        }
                        iznos.Text = FormatNovac(d_iznos);
                        automatska = false;
                        // Recomputed values are consistent, so the red warning from the amount
                        // handler is cleared.
                        iznos.ForeColor = cijena.ForeColor = kolicina.ForeColor;
                    }
                }
            );

            cijena.TextChanged += new EventHandler((o, ea) =>
                {
                    // Skips changes made by the amount handler when it writes back a price.
                    if (automatska)
                    {
                        return;
                    }
                    stara = d_cijena;
                    if (TryParseDecimal(cijena.Text, out d_cijena) && TryParseDecimal(kolicina.Text, out d_kolicina))
                    {
                        // An unchanged non-zero price returns early; an unchanged zero is still
                        // recomputed.
                        if (stara == d_cijena && stara != 0)
                        {
                            return;
                        }
                        d_cijena = decimal.Round(d_cijena, 2);
                        d_iznos = decimal.Round(d_cijena * d_kolicina, 2);
                        automatska = true;
                        decimal testirajred;
                        // The amount text is rewritten only when its parsed value differs, which
                        // keeps the user's own formatting.
                        if (!TryParseDecimal(iznos.Text, out testirajred) || testirajred != d_iznos)
                        {
                            iznos.Text = FormatNovac(d_iznos);
                        }
                        automatska = false;
                        iznos.ForeColor = cijena.ForeColor = kolicina.ForeColor;
                    }
                }
            );
            iznos.TextChanged += new EventHandler((o, ea) =>
                {
                    if (automatska)
                    {
                        return;
                    }
                    stara = d_iznos;
                    // An amount that cannot be parsed, or a quantity that cannot be parsed, leaves
                    // the price unchanged.
                    if (TryParseDecimal(iznos.Text, out d_iznos) && TryParseDecimal(kolicina.Text, out d_kolicina))
                    {
                        if (stara == d_iznos && stara != 0)
                        {
                            return;
                        }
                        d_iznos = decimal.Round(d_iznos, 2);
                        decimal testirajred;
                        // A zero quantity sets the price to 0 instead of dividing.
                        if (d_kolicina == 0)
                        {
                            d_cijena = 0;
                            automatska = true;
                            if (!TryParseDecimal(cijena.Text, out testirajred) || testirajred != d_cijena)
                            {
                                cijena.Text = FormatNovac(d_cijena);
                            }
                            automatska = false;
                            iznos.ForeColor = cijena.ForeColor = kolicina.ForeColor;
                            return;
                        }
                        // Example: quantity 3 and amount 10.00 give price 3.33; 3.33 × 3 is 9.99,
                        // not 10.00, so price and amount turn red.
                        d_cijena = decimal.Round(d_iznos / d_kolicina, 2);
                        if (d_iznos != d_cijena * d_kolicina)
                        {
                            iznos.ForeColor = cijena.ForeColor = Color.Red;
                        }
                        else
                        {
                            iznos.ForeColor = cijena.ForeColor = kolicina.ForeColor;
                        }
                        automatska = true;
                        if (!TryParseDecimal(cijena.Text, out testirajred) || testirajred != d_cijena)
                        {
                            cijena.Text = FormatNovac(d_cijena);
                        }
                        automatska = false;
                    }
                }
            );
        }

        public static void PostaviDragDropDGV(DataGridView dgv, bool osnovnaObrada, int indexRbr = 0, WaitCallback wcb = null)
        {
            // The drag only starts once the mouse leaves a rectangle of the system drag size
            // centred on the point where the button was pressed; a press outside any cell clears
            // it.
            Rectangle dragBox = Rectangle.Empty;

            dgv.AllowDrop = true;

            dgv.MouseDown += new MouseEventHandler((sender, e) =>
                {
                    DataGridView.HitTestInfo hti = dgv.HitTest(e.X, e.Y);
                    if (hti.RowIndex >= 0 && hti.ColumnIndex >= 0)
                    {
                        Size dragSize = SystemInformation.DragSize;
                        dragBox = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
                    }
                    else
                    {
                        dragBox = Rectangle.Empty;
                    }
                }
            );

            dgv.MouseMove += new MouseEventHandler((sender, e) =>
                {
                    if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                    {
                        // A drag needs a selected row; the first selected row is the one dragged.
                        if (dgv.SelectedRows.Count < 1)
                        {
                            return;
                        }
                        try
                        {
                            switch (dgv.HitTest(e.X, e.Y).Type)
                            {
                                case DataGridViewHitTestType.Cell:
                                    if (dragBox != Rectangle.Empty && !dragBox.Contains(e.X, e.Y))
                                    {
                                        dgv.DoDragDrop(dgv.SelectedRows[0], DragDropEffects.Move);
                                    }
                                    break;
                                case DataGridViewHitTestType.RowHeader:
                                    if (dragBox != Rectangle.Empty && !dragBox.Contains(e.X, e.Y))
                                    {
                                        dgv.DoDragDrop(dgv.SelectedRows[0], DragDropEffects.Move);
                                    }
                                    break;
                                default:
                                    // Moving outside cells and row headers starts a drag with no
                                    // allowed effect.
                                    dgv.DoDragDrop(dgv.SelectedRows[0], DragDropEffects.None);
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            SQL.LogExceptions(ex);
                        }
                    }
                }

            );

            dgv.DragDrop += new DragEventHandler((sender, e) =>
                {
                    Point clientPoint;
                    try
                    {
                        clientPoint = dgv.PointToClient(new Point(e.X, e.Y));
                        DataGridView.HitTestInfo hti = dgv.HitTest(clientPoint.X, clientPoint.Y);
                        // Only a Move drop is handled; other effects are ignored.
                        if (e.Effect == DragDropEffects.Move)
                        {
                            DataGridViewRow moveRow = e.Data.GetData(typeof(DataGridViewRow)) as DataGridViewRow;
                            // With osnovnaObrada the rows of the bound table are reordered here;
                            // otherwise wcb receives the dragged row and the target row and must
                            // do the move.
                            if (osnovnaObrada)
                            {

                                try
                                {
                                    Object o = dgv.DataSource;
                                    DataTable dt = null;
                                    // The exact type is matched: a DataTable, a DataView's table,
                                    // or the DataSet table named by DataMember.
                                    if (o.GetType() == typeof(DataTable))
                                    {
                                        dt = o as DataTable;
                                    }
                                    else if (o.GetType() == typeof(DataView))
                                    {
                                        dt = (o as DataView).Table;
                                    }
                                    else if (o.GetType() == typeof(DataSet))
                                    {
                                        dt = (o as DataSet).Tables[dgv.DataMember];
                                    }
                                    // Grid indices are used as table indices, so the grid must
                                    // show the table rows in their own order, unsorted and
                                    // unfiltered.
                                    int rowindex = moveRow.Index;
                                    int rowtarget = dgv.Rows[hti.RowIndex].Index;
                                    DataRow prow = dt.Rows[rowindex];
                                    DataRow irow = dt.Rows[rowtarget];
                                    int start = rowindex;
                                    int end = rowtarget;
                                    int incr = 1;

                                    // Dragging upward walks from the row above the source towards
                                    // the target.
                                    if (rowtarget < rowindex)
                                    {
                                        start = rowindex - 1;
                                        end = rowtarget - 1;
                                        incr = -1;
                                    }

                                    // BeginLoadData suspends notifications, index updates and
                                    // constraints during the swaps, and EndLoadData turns them
                                    // back on.
                                    dt.BeginLoadData();
                                    // Adjacent rows are swapped step by step, which carries the
                                    // dragged row's data to the target. Example down: from 1 to 3
                                    // swaps rows 1↔2 then 2↔3. Up: from 3 to 1 swaps 2↔3 then 1↔2.
                                    for (int i = start; i != end; i += incr)
                                    {
                                        prow = dt.Rows[i];
                                        irow = dt.Rows[i + 1];
                                        for (int j = 0; j < dt.Columns.Count; j++)
                                        {
                                            // The indexRbr column is not swapped, so the row
                                            // numbers stay in place while the contents move past
                                            // them.
                                            if (j != indexRbr)
                                            {
                                                object ctext = prow[j];
                                                prow[j] = irow[j];
                                                irow[j] = ctext;
                                            }
                                        }
                                    }
                                    dt.EndLoadData();
                                    moveRow.Selected = false;
                                    dgv.Rows[hti.RowIndex].Selected = true;
                                }
                                catch (Exception ex)
                                {
                                    SQL.LogExceptions(ex);

                                }
                            }
                            else
                            {
                                // wcb must be given when osnovnaObrada is false, or the exception
                                // is only logged.
                                wcb(new DataGridViewRow[] { moveRow, dgv.Rows[hti.RowIndex] });
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        SQL.LogExceptions(ex);
                    }
                }
            );

            dgv.DragOver += new DragEventHandler((sender, e) =>
                {
                    Point clientPoint = dgv.PointToClient(new Point(e.X, e.Y));
                    DataGridViewHitTestType hti = dgv.HitTest(clientPoint.X, clientPoint.Y).Type;
                    // Only cells and row headers accept a drop, which also sets the effect that
                    // DragDrop checks.
                    if (hti == DataGridViewHitTestType.Cell || hti == DataGridViewHitTestType.RowHeader)
                    {
                        e.Effect = DragDropEffects.Move;
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                    }
                }
            );

        }

        public static Color InterpolateColors(Color color1, Color color2, float percentage)
        {
            // The percentage is clamped to 0..1 before mixing.
            if (percentage < 0)
            {
                percentage = 0;
            }
            if (percentage > 1)
            {
                percentage = 1;
            }
            int r1 = color1.R;
            int g1 = color1.G;
            int b1 = color1.B;

            int r2 = color2.R;
            int g2 = color2.G;
            int b2 = color2.B;

            // Each channel moves linearly from color1 to color2; Convert.ToByte rounds half to
            // even. Example: red to blue at 0.5 gives 127.5, which becomes 128, so the result is
            // (128, 0, 128). Alpha is not carried over.
            byte r = Convert.ToByte(r1 + (r2 - r1) * percentage);
            byte g = Convert.ToByte(g1 + (g2 - g1) * percentage);
            byte b = Convert.ToByte(b1 + (b2 - b1) * percentage);

            return Color.FromArgb(r, g, b);
        }

        public static bool CheckDGVBug(DataView view, DataGridView dgv)
        {
            // True when there is no view or the grid row count differs from the view's count; the
            // first selected row is then deselected.
            bool naivniBug = view == null || (dgv.RowCount != view.Count);
            if (naivniBug && dgv.SelectedRows.Count > 0)
            {
                dgv.SelectedRows[0].Selected = false;
            }
            return naivniBug;
        }

        internal static string PuniNazivKontrole(Control ctr)
        {
            // Names run from the control outwards: a box "tbA" in panel "p1" on form "frm" gives
            // "tbA.p1.frm".
            StringBuilder sb = new StringBuilder(ctr.Name);
            while (ctr.Parent != null)
            {
                ctr = ctr.Parent;
                sb.AppendFormat(".{0}", ctr.Name);
            }
            return sb.ToString();
        }

        internal static Keys ParseShortcutKeys(string funkcija, string shrt)
        {
            // A shortcut stored for funkcija replaces shrt; an empty funkcija gives Keys.None.
            Keys keys = Keys.None;
            if (string.IsNullOrEmpty(funkcija))
            {
                return keys;
            }
            DataRow dr = SQL.PronadjiShortcutFunkcije(funkcija);
            if (dr != null)
            {
                shrt = dr["shortcut"].ToString();
            }
            if (!string.IsNullOrEmpty(shrt))
            {
                string[] razbaci = shrt.Split(new char[] { '+' });
                // The first part may be "Ctrl" or "Alt"; any other first part, and every later
                // part, adds only the key for its first character. Example: "Ctrl+S" gives Control
                // | S.
                if (razbaci[0] == "Ctrl")
                {
                    keys |= Keys.Control;
                }
                else if (razbaci[0] == "Alt")
                {
                    keys |= Keys.Alt;
                }
                else
                {
                    keys |= (Keys)razbaci[0][0];
                }

                for (int i = 1; i < razbaci.Length; i++)
                {
                    if (razbaci[i].Length > 0)
                    {
                        keys |= (Keys)razbaci[i][0];
                    }
                }
            }

            return keys;
        }

        /// <summary>
        /// Izvršava WaitCallback i prikazuje wait ikonu ako je to duže od 2 sekunde...
        /// </summary>
        internal static void OdradiNaThreaduIPrikaziWait(Control ctr, WaitCallback wcb)
        {
            // Shows the wait indicator only after 2000 ms, with no report callback.
            OdradiNaThreaduIPrikaziWait(ctr, wcb, null, 2000);
        }

        internal static void OdradiNaThreaduIPrikaziWait(Control ctr, WaitCallback wcb, WaitCallback report)
        {
            // Same as the full overload with the default 2000 ms delay.
            OdradiNaThreaduIPrikaziWait(ctr, wcb, report, 2000);
        }

        internal static void OdradiNaThreaduIPrikaziWait(Control ctr, WaitCallback wcb, WaitCallback report, int delay)
        {
            // wcb runs on a pool thread, and its completion callback sets zavrseno. A second
            // worker waits delay ms; if the work is still running it shows a centred
            // elvivexWaitSmall on ctr, polls every 500 ms, then removes it and calls report on the
            // pool thread.
            elvivexWaitSmall wait = null;
            EventHandler resize = null;
            bool zavrseno = false;
            ThreadPoolELVIVEX.QueueUserWorkItemAndReport(wcb, new WaitCallback(o =>
                {
                    zavrseno = true;
                })
            );
            ThreadPoolELVIVEX.QueueUserWorkItem(new WaitCallback(delegate(object o)
            {
                try
                {
                    System.Threading.Thread.Sleep(delay);
                    // Work finished within the delay never shows the indicator: with 2000 ms, a
                    // 1.5 s job shows nothing, while a 5 s job shows it from 2 s until up to 500
                    // ms after it ends.
                    if (zavrseno)
                    {
                        if(report!=null)
                        {
                            report(null);
                        }
                        return;
                    }
                    ProvjeraInvoke(ctr, new MethodInvoker(delegate()
                    {
                        wait = new elvivexWaitSmall();
                        // The resize handler keeps the indicator centred and is detached again
                        // when the indicator is removed.
                        resize = new EventHandler((o1, ea) =>
                        {
                            wait.Location = new System.Drawing.Point((ctr.Width - wait.Width) / 2, (ctr.Height - wait.Height) / 2);
                        });
                        ctr.Resize += resize;
                        // The indicator is added hidden, positioned and only then shown, so it
                        // never flashes at the wrong place.
                        wait.Visible = false;
                        ctr.Controls.Add(wait);
                        wait.Location = new System.Drawing.Point((ctr.Width - wait.Width) / 2, (ctr.Height - wait.Height) / 2);
                        wait.Visible = true;
                        wait.BringToFront();
                        wait.Refresh();
                        ctr.Refresh();
                    }));
                    while (zavrseno == false)
                    {
                        System.Threading.Thread.Sleep(500);
                    }
                    ProvjeraInvoke(ctr, new MethodInvoker(() =>
                    {
                        ctr.Controls.Remove(wait);
                        wait.Dispose();
                        ctr.Resize -= resize;
                    }));
                }
                catch (Exception e)
                {
                }
                // report also runs after an exception in the indicator code, which the empty catch
                // swallows.
                if (report != null)
                {
                    report(null);
                }
            }));
        }

        public static void UcitajTablicuIPrikaziWait(Control ctr, string tabla)
        {
            elvivexWaitSmall wait = null;
            EventHandler resize = null;
            bool zavrseno = false;
            // The refresh is requested before checking memory; if the table is already loaded the
            // method returns and no indicator is shown.
            MemoryTableObjects.RefreshTable(tabla,RefreshTableType.Whenever,new WaitCallback(o =>
                {
                    zavrseno = true;
                })
            );
            if (MemoryTableObjects.TableInMemory(tabla))
            {
                return;
            }
            ThreadPoolELVIVEX.QueueUserWorkItem(new WaitCallback(delegate(object o)
            {
                try
                {
                    // A fixed 2-second delay comes before the indicator appears.
                    System.Threading.Thread.Sleep(2000);
                    if (zavrseno)
                    {
                        return;
                    }
                    ProvjeraInvoke(ctr, new MethodInvoker(delegate()
                    {
                        wait = new elvivexWaitSmall();
                        resize = new EventHandler((o1, ea) =>
                        {
                            wait.Location = new System.Drawing.Point((ctr.Width - wait.Width) / 2, (ctr.Height - wait.Height) / 2);
                        });
                        ctr.Resize += resize;
                        wait.Visible = false;
                        ctr.Controls.Add(wait);
                        wait.Location = new System.Drawing.Point((ctr.Width - wait.Width) / 2, (ctr.Height - wait.Height) / 2);
                        wait.Visible = true;
                        wait.BringToFront();
                        wait.Refresh();
                        ctr.Refresh();
                    }));
                    while (zavrseno == false)
                    {
                        System.Threading.Thread.Sleep(200);
                        // ctr is repainted every 200 ms while the table loads, through a direct
                        // Invoke instead of ProvjeraInvoke.
                        ctr.Invoke(new MethodInvoker(() =>
                            {
                                ctr.Refresh();
                            }));
                    }
                    ProvjeraInvoke(ctr, new MethodInvoker(() =>
                    {
                        // Removes and disposes the indicator on ctr's thread and detaches the
                        // resize handler; there is no callback when loading ends.
                        ctr.Controls.Remove(wait);
                        wait.Dispose();
                        ctr.Resize -= resize;
                    }));
                }
                catch (Exception e)
                {
                }
            }));
        }
        #endregion
    }
}
