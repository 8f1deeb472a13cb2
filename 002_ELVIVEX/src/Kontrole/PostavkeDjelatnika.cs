/*
 * Edits one user's settings, held as name/value rows in a DataTable, through a tabbed panel of
 * check boxes, radio buttons and colour labels. PostaviPostavke takes the caller's table, reads
 * each named setting with BazenObjekata.DohvatiPostavku and sets the controls. The controls'
 * CheckedChanged and Click handlers then write edits back through PostaviPostavku, which updates
 * or adds the row and fires the callback registered with PostaviIzmjenu. VratiPostavke hands back
 * the same table, so the caller reads the edits from the table it passed in. Setting Checked in
 * code raises CheckedChanged whenever the value changes, so loading can itself write rows and fire
 * a callback that was registered beforehand.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Threading;

namespace ELVIVEX.Kontrole
{
	/// <summary>
	/// Keeps no setting values of its own: the controls show them and the table in postavke holds
	/// them.
	/// </summary>
	public class PostavkeDjelatnika :  System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Called by ZoviIzmjenu with a null state. It stays null until PostaviIzmjenu sets it, and
		/// while it is null, edits are still stored but no one is notified.
		/// </summary>
		System.Threading.WaitCallback				  change_made;
		private System.Windows.Forms.TabControl tcPostavke;
		private System.Windows.Forms.TabPage tpOP;
		private elvivexGroupBox gbPotvrde;
		internal System.Windows.Forms.CheckBox cbPotNovi;
		internal System.Windows.Forms.CheckBox cbPotUpdt;
		internal System.Windows.Forms.CheckBox cbAskEnd;
		private System.Windows.Forms.TabPage tpPP;
		private elvivexGroupBox gbFilter;
		private System.Windows.Forms.RadioButton rbFiltPolje;
		internal System.Windows.Forms.RadioButton rbFiltCB;
		internal System.Windows.Forms.CheckBox cbOsvjFilt;
		internal System.Windows.Forms.CheckBox cbFilter;
		internal System.Windows.Forms.CheckBox cbFiltServ;
		private elvivexGroupBox gbRefresh;
		private System.Windows.Forms.Label label1;
		internal System.Windows.Forms.TextBox tbRefValue;
		internal System.Windows.Forms.CheckBox cbAutmPromj;
		internal System.Windows.Forms.CheckBox cbRefChange;
		internal System.Windows.Forms.CheckBox cbRefOnLoad;
		private elvivexGroupBox gbCache;
		internal System.Windows.Forms.CheckBox cbCacheCommon;
		internal System.Windows.Forms.CheckBox cbCacheAll;
		private elvivexGroupBox gbDokumenti;
		private System.Windows.Forms.RadioButton rbMicrosoftOffice;
		internal System.Windows.Forms.RadioButton rbOpenOffice;
		private System.Windows.Forms.TabPage tpIzgled;
		private System.Windows.Forms.Label lblSelTbColor;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblSetRbCol;
		private elvivexGroupBox gbColors;
		private elvivexGroupBox gbPostPrz;
		internal System.Windows.Forms.CheckBox cbParentWnd;
		private elvivexGroupBox gbTBS;
		private System.Windows.Forms.RadioButton rbTBDW;
		private System.Windows.Forms.RadioButton rbTBUP;
		private System.Windows.Forms.RadioButton rbTBDS;
		internal System.Windows.Forms.RadioButton rbTBLS;
		internal System.Windows.Forms.CheckBox cbShwTB;
		internal System.Windows.Forms.CheckBox cbWndMax;
		internal System.Windows.Forms.CheckBox cbUseFocus;
		internal System.Windows.Forms.CheckBox cbKoristiF;
		internal System.Windows.Forms.CheckBox cbPrintDoc;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label lblSetACColor;
		private System.Windows.Forms.TabPage tpMemorija;
		private elvivexGroupBox gbOrders;
		private System.Windows.Forms.RadioButton rbSPDb;
		private System.Windows.Forms.RadioButton rbSPCache;
		internal System.Windows.Forms.RadioButton rbSPMem;
		private elvivexGroupBox gbProducts;
		private System.Windows.Forms.RadioButton rbPPDb;
		private System.Windows.Forms.RadioButton rbPPCache;
		internal System.Windows.Forms.RadioButton rbPPMem;
		internal System.Windows.Forms.CheckBox checkBox1;
		internal System.Windows.Forms.CheckBox checkBox2;
		private elvivexGroupBox gbLinkedTab;
		private System.Windows.Forms.RadioButton rbGCDb;
		private System.Windows.Forms.RadioButton rbGCCache;
		internal System.Windows.Forms.RadioButton rbGCMem;
		internal System.Windows.Forms.CheckBox cbGBStyle;
		private elvivexGroupBox gbGBStyle;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label lblGBActCol;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label lblGBDefCol;
		private System.Windows.Forms.TabPage tpPonasanje;
		private elvivexGroupBox gbParams;
		internal System.Windows.Forms.CheckBox cbInfoAutocomplete;
		internal System.Windows.Forms.CheckBox cbSetCost;
		internal System.Windows.Forms.CheckBox cbSkipPrice;
		internal System.Windows.Forms.CheckBox cbFocusMaterialName;
		internal System.Windows.Forms.CheckBox cbUseMaterialName;
		private System.Windows.Forms.RadioButton rbHorizontal;
		private System.Windows.Forms.RadioButton rbVertical;
		internal System.Windows.Forms.RadioButton rbGradient;
		private System.Windows.Forms.Label label7;
		/// <summary>
		/// Edits made before PostaviPostavke land in this initial table and are lost when the
		/// caller's table replaces it.
		/// </summary>
		System.Data.DataTable postavke				= BazenObjekata.NewDataTable();

		public PostavkeDjelatnika()
		{
			// Each designer default is set before its handler is attached, so building the
			// controls writes no settings.
			InitializeComponent();
		}

		// metoda koja se zove kada su promjene na izborniku
		/// <summary>
		/// Postavi callback funkciju koja se zove kada korisnik napravi promjenu u izborniku
		/// </summary>
		/// <param name="change">Poslana funkcija</param>
		public void PostaviIzmjenu( WaitCallback change )
		{
			// Replaces any earlier callback. Passing null turns notification off, because
			// ZoviIzmjenu checks for null.
			change_made = change;
		}
		// poster dataTable postavki
		/// <summary>
		/// Poziva se prilkom prikaza šifranika.
		/// Vrijednosti svih postavki, popunjavanje polja i vrijednosti.
		/// </summary>
		/// <param name="podaci">Podaci šifranika</param>
		public void PostaviPostavke( System.Data.DataTable podaci )
		{
			// Keeps the caller's table itself, not a copy, so every later PostaviPostavku writes
			// straight into it.
			postavke							= podaci;
			// POSTAV OP	
			rbMicrosoftOffice.Checked			= BazenObjekata.DohvatiPostavku("preferred_office", postavke)	== "MicrosoftOffice";
			// vrati prozor pri upaljanju
			cbWndMax.Checked					= BazenObjekata.DohvatiPostavku("maxs_wnd", postavke)					== "1";
			// prozor u prozoru
			cbParentWnd.Checked					= BazenObjekata.DohvatiPostavku("use_mdi", postavke)					!= "0";
			// CACHE sve tabele
			cbCacheAll.Checked					= BazenObjekata.DohvatiPostavku("cache_all", postavke)					== "1";
			// cache samo zajednicke tabele
			cbCacheCommon.Checked				= BazenObjekata.DohvatiPostavku("cache_common", postavke)				!= "0";
			// ucitaj pri otvaranju ekrana podatke uvijek iz baze
			cbRefOnLoad.Checked					= BazenObjekata.DohvatiPostavku("refresh_load_wnd", postavke)			== "1";
			// dohvacaj cijelo vrijeme podatke uvijek iz baze
			cbRefChange.Checked					= BazenObjekata.DohvatiPostavku("refresh_change", postavke)				== "1";
			// smjesataj toolbar u prozoru
			string val = BazenObjekata.DohvatiPostavku("toolbar_place", postavke);
			int int_val;
			// A missing or non-numeric value fails TryParse and leaves the toolbar controls as
			// they are; the designer starts with Top checked.
			if( Int32.TryParse(val, out int_val) )
			{
				ToolBarLocation pos = (ToolBarLocation)int_val;
				// Any number other than None counts as shown. A number that is not None and
				// matches none of the four positions checks cbShwTB yet unchecks all four position
				// buttons.
				cbShwTB.Checked = pos != ToolBarLocation.None;
				rbTBDS.Checked	= pos == ToolBarLocation.Right;
				rbTBLS.Checked	= pos == ToolBarLocation.Left;
				rbTBUP.Checked	= pos == ToolBarLocation.Top;
				rbTBDW.Checked	= pos == ToolBarLocation.Bottom;
			}

			// pitaj za exit
			cbAskEnd.Checked					= BazenObjekata.DohvatiPostavku("ask_exit", postavke)					!= "0";
			// za novi slog
			cbPotNovi.Checked					= BazenObjekata.DohvatiPostavku("ask_new", postavke)					!= "0";
			// za update sloga
			cbPotUpdt.Checked					= BazenObjekata.DohvatiPostavku("ask_update", postavke)					!= "0";

			// VRSTA filtra
			val									= BazenObjekata.DohvatiPostavku("filter_type", postavke);
			FilterType filter_type;
			// As with the toolbar, an unparsable value leaves the filter controls at their current
			// state; the designer starts with the filter on and ComboBox checked.
			if( Int32.TryParse(val, out int_val) )
			{
				filter_type							= (FilterType)int_val;
				cbFilter.Checked					= filter_type != FilterType.None;
				// Only ComboBox and TextBox have buttons. Any other non-None value enables the
				// filter with both buttons unchecked.
				rbFiltCB.Checked						= filter_type == FilterType.ComboBox;
				rbFiltPolje.Checked				= filter_type == FilterType.TextBox;
			}

			// uredajpozicioniranje
			cbUseFocus.Checked					= BazenObjekata.DohvatiPostavku("use_focus", postavke)					!= "0";
			// An empty value falls back to a fixed default colour instead of being parsed. The
			// group box colours further down have no fallback and keep their current colour.
			val									= BazenObjekata.DohvatiPostavku("focus_color_tb", postavke);
			if( val.Length > 0 ) lblSelTbColor.BackColor = BazenObjekata.Boja(val);
			else lblSelTbColor.BackColor = Color.Yellow;
			val									= BazenObjekata.DohvatiPostavku("focus_color_rc", postavke);
			if( val.Length > 0 ) lblSetRbCol.BackColor = BazenObjekata.Boja(val);
			else lblSetRbCol.BackColor = SystemColors.HotTrack;
			val									= BazenObjekata.DohvatiPostavku("focused_ac", postavke);
			if( val.Length > 0 ) lblSetACColor.BackColor = BazenObjekata.Boja(val);
			else lblSetACColor.BackColor = Color.Yellow;

			// PONAŠANJE KOMPONENTI
			cbPotNovi.Checked					= BazenObjekata.DohvatiPostavku("ask_new", postavke)						!= "0";
			cbPotUpdt.Checked					= BazenObjekata.DohvatiPostavku("ask_update", postavke)						!= "0";
			cbFocusMaterialName.Checked			= BazenObjekata.DohvatiPostavku("focus_material_name", postavke)			== "1";
			cbUseMaterialName.Checked			= BazenObjekata.DohvatiPostavku("use_material_name", postavke)				== "1";
			cbKoristiF.Checked					= BazenObjekata.DohvatiPostavku("use_tab_navigation", postavke)				!= "0";
			cbPrintDoc.Checked					= BazenObjekata.DohvatiPostavku("print_document_by_default", postavke)		!= "0";
			cbSkipPrice.Checked					= BazenObjekata.DohvatiPostavku("skip_price_fields", postavke)				!= "0";
			cbSetCost.Checked					= BazenObjekata.DohvatiPostavku("allow_setting_cost", postavke)				== "1";

			// POSTAVKE MEMORIJE
			rbPPMem.Checked						= BazenObjekata.DohvatiPostavku("product_prices", postavke)					== ((int)DataLocation.Memory).ToString();
			rbPPCache.Checked					= BazenObjekata.DohvatiPostavku("product_prices", postavke)					== ((int)DataLocation.Cache).ToString();
			rbSPMem.Checked						= BazenObjekata.DohvatiPostavku("suppliers_prices", postavke)				== ((int)DataLocation.Memory).ToString();
			rbSPCache.Checked					= BazenObjekata.DohvatiPostavku("suppliers_prices", postavke)				== ((int)DataLocation.Cache).ToString();
			rbGCMem.Checked						= BazenObjekata.DohvatiPostavku("table_connections", postavke)				== ((int)DataLocation.Memory).ToString();
			rbGCCache.Checked					= BazenObjekata.DohvatiPostavku("table_connections", postavke)				== ((int)DataLocation.Cache).ToString();
			cbInfoAutocomplete.Checked			= BazenObjekata.DohvatiPostavku("autocomplete_info", postavke)				== "1";


			// postavke izgleda ELVIVEX
			cbGBStyle.Checked					= BazenObjekata.DohvatiPostavku("use_group_box_style", postavke)			!= "0";
			val									= BazenObjekata.DohvatiPostavku("group_box_active_color", postavke);
			if( val.Length > 0 ) lblGBActCol.BackColor = BazenObjekata.Boja( val );
			val									= BazenObjekata.DohvatiPostavku("group_box_default_color", postavke);
			if( val.Length > 0 ) lblGBDefCol.BackColor = BazenObjekata.Boja( val );
			val									= BazenObjekata.DohvatiPostavku("group_box_style", postavke);
			int result							= 0;
			// An unparsable style leaves the three style buttons as they are; the designer starts
			// with the gradient checked.
			if( Int32.TryParse(val, out result ) )
			{
				GroupBoxDrawMode mode = (GroupBoxDrawMode)result;
				rbGradient.Checked				= mode == GroupBoxDrawMode.VerticalDoubleGradient;
				rbVertical.Checked				= mode == GroupBoxDrawMode.Vertical;
				rbHorizontal.Checked			= mode == GroupBoxDrawMode.Horizontal;
			}
		}

		/// <summary>
		/// Hiding the position group and storing None are tied to this box. Checking it again only
		/// shows the group and writes no position, so None stays stored until a position button
		/// changes. ZoviIzmjenu runs here in addition to the call inside PostaviPostavku, so
		/// unchecking notifies twice.
		/// </summary>
		private void cbShwTB_CheckedChanged(object sender, System.EventArgs e)
		{
			gbTBS.Visible						= cbShwTB.Checked;
			if( (!cbShwTB.Checked) )
				PostaviPostavku("toolbar_place", ((int)ToolBarLocation.None).ToString() );

			ZoviIzmjenu();
		}

		/// <summary>
		/// Invokes the delegate directly on the calling thread, not through the thread pool, with
		/// null as its state argument.
		/// </summary>
		private void ZoviIzmjenu()
		{
			if( change_made != null ) change_made( null );
		}

		private void cbCacheAll_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only stores the value; unlike the focus and group box options, it hides nothing.
			PostaviPostavku("cache_all", cbCacheAll.Checked);
		}

		private void lblSelTbColor_Click(object sender, System.EventArgs e)
		{
			PostaviBoju(lblSelTbColor, "focus_color_tb");
		}

		/// <summary>
		/// Shared by the colour labels. It shows a ColorDialog and, only on OK, colours the label
		/// and stores the text produced by the Color overload of BazenObjekata.Boja, which
		/// PostaviPostavke reads back through the string overload. Cancelling changes nothing, and
		/// any exception, including one from the dialog, is logged and swallowed.
		/// </summary>
		private void PostaviBoju( Label lbl, string postavka )
		{
			try
			{
				using( ColorDialog cd = new ColorDialog() )
				{
					if( cd.ShowDialog() == DialogResult.OK )
					{
						lbl.BackColor					= cd.Color;
						PostaviPostavku(postavka,		BazenObjekata.Boja(cd.Color));
					}
				}
			}
			catch( Exception ex )
			{
				SQL.LogExceptions( ex );
			}
		}

		private void lblSetRbCol_Click(object sender, System.EventArgs e)
		{
			PostaviBoju(lblSetRbCol, "focus_color_rc");
		}

		/// <summary>
		/// Vraća tabelu postavki šifranika.
		/// </summary>
		public System.Data.DataTable VratiPostavke()
		{
			// Returns the live table: the one passed to PostaviPostavke, or the initial one, with
			// every edit applied.
			return postavke;
		}

		/// <summary>
		/// Updates or inserts one setting. Rows.Find looks the name up through the table's primary
		/// key and throws when the table has none. A miss creates a new row. The callback fires
		/// only after a successful write: if Find or a column assignment throws, the exception is
		/// logged, nothing is stored and no one is notified.
		/// </summary>
		private void PostaviPostavku( string naziv, string vrijednost )
		{
			try
			{
				System.Data.DataRow postavka	= postavke.Rows.Find( naziv );
				bool novi						= (postavka == null);
				if( novi ) postavka				= postavke.NewRow();

				postavka["naziv_postavke"]		= naziv;
				postavka["vrijednost"]			= vrijednost;

				// Only a new row is added here; a row returned by Find is already in the table and
				// was changed in place.
				if( novi ) postavke.Rows.Add(postavka);

				ZoviIzmjenu();
			}
			catch( Exception ex )
			{
				SQL.LogExceptions( ex );
			}
		}

		/// <summary>
		/// Boolean form: converts the flag through BazenObjekata.PretvoriBooleanUString, then
		/// stores it like any other value.
		/// </summary>
		private void PostaviPostavku( string naziv, bool kako )
		{ PostaviPostavku( naziv, BazenObjekata.PretvoriBooleanUString(kako) ); }

		private void cbFilter_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both filter-type buttons follow the box's visibility. Unchecking stores None.
			// Checking again stores nothing, so the type stays None until rbFiltCB changes state.
			rbFiltCB.Visible						= rbFiltPolje.Visible = cbFilter.Checked;
			if( (!cbFilter.Checked) )
				PostaviPostavku("filter_type", ((int)FilterType.None).ToString() );
		}

		private void cbUseFocus_CheckedChanged(object sender, System.EventArgs e)
		{
			gbColors.Visible						= cbUseFocus.Checked;
			// Also shows or hides the colour pickers, which only matter while focus highlighting
			// is on.
			PostaviPostavku("use_focus", cbUseFocus.Checked);
		}

		private void cbAskEnd_CheckedChanged(object sender, System.EventArgs e)
		{
			PostaviPostavku("ask_exit", cbAskEnd.Checked);
		}

		private void cbPotNovi_CheckedChanged(object sender, System.EventArgs e)
		{
			PostaviPostavku("ask_new", cbPotNovi.Checked);
		}

		private void cbPotUpdt_CheckedChanged( object sender, System.EventArgs e )
		{
			PostaviPostavku( "ask_update", cbPotUpdt.Checked );
		}

		private void rbOpenOffice_CheckedChanged(object sender, System.EventArgs e)
		{
			// rbMicrosoftOffice has no handler. The two buttons share a group box, so every switch
			// checks or unchecks rbOpenOffice, and this one handler stores either name.
			if( rbOpenOffice.Checked )
				PostaviPostavku("preferred_office", "OpenOffice");
			else
				PostaviPostavku("preferred_office", "MicrosoftOffice");

		}

		private void cbCacheCommon_CheckedChanged(object sender, System.EventArgs e)
		{
			PostaviPostavku("cache_common", cbCacheCommon.Checked);
		}

		private void rbFiltCB_CheckedChanged(object sender, System.EventArgs e)
		{
			// rbFiltPolje has no handler, so this one covers both buttons. Because they share a
			// group box, rbFiltCB losing its check means the field button took it, and that is
			// stored as TextBox. The cbFilter test stops this from overwriting None while the
			// filter is off.
			if( rbFiltCB.Checked)
				PostaviPostavku("filter_type", ((int)FilterType.ComboBox).ToString() );
			else if( cbFilter.Checked )
				PostaviPostavku("filter_type", ((int)FilterType.TextBox).ToString() );
		}

		private void cbFiltServ_CheckedChanged(object sender, System.EventArgs e)
		{
			// Stored inverted: checking cbFiltServ stores false under local_filter.
			PostaviPostavku("local_filter", !cbFiltServ.Checked);
		}

		private void cbOsvjFilt_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void cbRefOnLoad_CheckedChanged(object sender, System.EventArgs e)
		{
			PostaviPostavku("refresh_load_wnd", cbRefOnLoad.Checked);
		}

		private void cbRefChange_CheckedChanged(object sender, System.EventArgs e)
		{
			PostaviPostavku("refresh_change", cbRefChange.Checked);
		}

		private void cbWndMax_CheckedChanged(object sender, System.EventArgs e)
		{
			PostaviPostavku("maxs_wnd", cbWndMax.Checked);
		}

		/// <summary>
		/// Each toolbar button writes only when it becomes checked. CheckedChanged also fires on
		/// the button that loses its check, and writing then would overwrite the value just stored
		/// by the newly checked one.
		/// </summary>
		private void rbTBUP_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rbTBUP.Checked)
				PostaviPostavku("toolbar_place", ((int)ToolBarLocation.Top).ToString() );
		}

		private void rbTBLS_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rbTBLS.Checked)
				PostaviPostavku("toolbar_place", ((int)ToolBarLocation.Left).ToString() );
		}

		private void rbTBDW_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rbTBDW.Checked)
				PostaviPostavku("toolbar_place", ((int)ToolBarLocation.Bottom).ToString() );
		}

		private void rbTBDS_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rbTBDS.Checked)
				PostaviPostavku("toolbar_place", ((int)ToolBarLocation.Right).ToString() );
		}

		private void cbParentWnd_CheckedChanged(object sender, System.EventArgs e)
		{
			PostaviPostavku("use_mdi", cbParentWnd.Checked);
		}

		private void cbFocusMaterialName_CheckedChanged(object sender, System.EventArgs e)
		{
			PostaviPostavku("focus_material_name", cbFocusMaterialName.Checked);
		}

		private void cbUseMaterialName_CheckedChanged(object sender, System.EventArgs e)
		{
			PostaviPostavku("use_material_name", cbUseMaterialName.Checked);
		}

		private void cbKoristiF_CheckedChanged(object sender, System.EventArgs e)
		{
			PostaviPostavku("use_tab_navigation", cbKoristiF.Checked);
		}

		private void cbPrintDoc_CheckedChanged(object sender, System.EventArgs e)
		{
			PostaviPostavku("print_document_by_default", cbPrintDoc.Checked);
		}

		private void lblSetACColor_Click(object sender, System.EventArgs e)
		{
			PostaviBoju(lblSetACColor, "focused_ac");
		}

		private void cbSkipPrice_CheckedChanged(object sender, System.EventArgs e)
		{
			PostaviPostavku("skip_price_fields", cbSkipPrice.Checked);
		}

		private void cbSetCost_CheckedChanged(object sender, System.EventArgs e)
		{
			PostaviPostavku("allow_setting_cost", cbSetCost.Checked);
		}

		/// <summary>
		/// Writes only when the button becomes checked, as do all nine memory handlers.
		/// </summary>
		private void rbPPMem_CheckedChanged(object sender, System.EventArgs e)
		{
			if( rbPPMem.Checked )
				PostaviPostavku("product_prices", ((int)DataLocation.Memory).ToString() );
		}

		private void rbPPCache_CheckedChanged(object sender, System.EventArgs e)
		{
			if( rbPPCache.Checked )
				PostaviPostavku("product_prices", ((int)DataLocation.Cache).ToString() );
		}

		/// <summary>
		/// Database is the designer's starting choice in all three location groups, so these
		/// handlers fire only when the user leaves Database or returns to it.
		/// </summary>
		private void rbPPDb_CheckedChanged(object sender, System.EventArgs e)
		{
			if( rbPPDb.Checked )
				PostaviPostavku("product_prices", ((int)DataLocation.Database).ToString() );
		}

		private void rbSPMem_CheckedChanged(object sender, System.EventArgs e)
		{
			if( rbSPMem.Checked )
				PostaviPostavku("suppliers_prices", ((int)DataLocation.Memory).ToString() );
		}

		private void rbSPCache_CheckedChanged(object sender, System.EventArgs e)
		{
			if( rbSPCache.Checked )
				PostaviPostavku("suppliers_prices", ((int)DataLocation.Cache).ToString() );
		}

		private void rbSPDb_CheckedChanged(object sender, System.EventArgs e)
		{
			if( rbSPDb.Checked )
				PostaviPostavku("suppliers_prices", ((int)DataLocation.Database).ToString() );
		}

		private void rbGCMem_CheckedChanged(object sender, System.EventArgs e)
		{
			if( rbGCMem.Checked )
				PostaviPostavku("table_connections", ((int)DataLocation.Memory).ToString() );
		}

		private void rbGCCache_CheckedChanged(object sender, System.EventArgs e)
		{
			if( rbGCCache.Checked )
				PostaviPostavku("table_connections", ((int)DataLocation.Cache).ToString() );
		}

		private void rbGCDb_CheckedChanged(object sender, System.EventArgs e)
		{
			if( rbGCDb.Checked )
				PostaviPostavku("table_connections", ((int)DataLocation.Database).ToString() );
		}

		private void cbInfoAutocomplete_CheckedChanged(object sender, System.EventArgs e)
		{
			PostaviPostavku("autocomplete_info", cbInfoAutocomplete.Checked);
		}

		private void lblGBDefCol_Click(object sender, System.EventArgs e)
		{
			PostaviBoju(lblGBDefCol, "group_box_default_color");
		}

		private void lblGBActCol_Click(object sender, System.EventArgs e)
		{
			PostaviBoju(lblGBActCol, "group_box_active_color");
		}

		private void cbGBStyle_CheckedChanged(object sender, System.EventArgs e)
		{
			// Shows or hides the style and colour options together with the flag they depend on.
			gbGBStyle.Visible				= cbGBStyle.Checked;
			PostaviPostavku("use_group_box_style", cbGBStyle.Checked );
		}

		/// <summary>
		/// The three style handlers follow the same checked-only rule as the toolbar buttons,
		/// storing the GroupBoxDrawMode value as integer text, which PostaviPostavke parses back
		/// with TryParse.
		/// </summary>
		private void rbGradient_CheckedChanged(object sender, System.EventArgs e)
		{
			if( rbGradient.Checked )
			{
				PostaviPostavku("group_box_style", ((int)GroupBoxDrawMode.VerticalDoubleGradient).ToString());
			}
		}

		private void rbHorizontal_CheckedChanged(object sender, System.EventArgs e)
		{
			if( rbHorizontal.Checked )
			{
				PostaviPostavku("group_box_style", ((int)GroupBoxDrawMode.Horizontal).ToString());
			}
		}

		private void rbVertical_CheckedChanged(object sender, System.EventArgs e)
		{
			if( rbVertical.Checked )
			{
				PostaviPostavku("group_box_style", ((int)GroupBoxDrawMode.Vertical).ToString());
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only on an explicit dispose; the base call then
			// disposes the control and its child controls.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PostavkeDjelatnika));
			this.tcPostavke = new System.Windows.Forms.TabControl();
			this.tpOP = new System.Windows.Forms.TabPage();
			this.gbDokumenti = new ELVIVEX.Kontrole.elvivexGroupBox();
			this.cbPrintDoc = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.rbMicrosoftOffice = new System.Windows.Forms.RadioButton();
			this.rbOpenOffice = new System.Windows.Forms.RadioButton();
			this.gbPotvrde = new ELVIVEX.Kontrole.elvivexGroupBox();
			this.cbPotNovi = new System.Windows.Forms.CheckBox();
			this.cbPotUpdt = new System.Windows.Forms.CheckBox();
			this.cbAskEnd = new System.Windows.Forms.CheckBox();
			this.tpPP = new System.Windows.Forms.TabPage();
			this.gbFilter = new ELVIVEX.Kontrole.elvivexGroupBox();
			this.rbFiltPolje = new System.Windows.Forms.RadioButton();
			this.rbFiltCB = new System.Windows.Forms.RadioButton();
			this.cbOsvjFilt = new System.Windows.Forms.CheckBox();
			this.cbFilter = new System.Windows.Forms.CheckBox();
			this.cbFiltServ = new System.Windows.Forms.CheckBox();
			this.gbRefresh = new ELVIVEX.Kontrole.elvivexGroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tbRefValue = new System.Windows.Forms.TextBox();
			this.cbAutmPromj = new System.Windows.Forms.CheckBox();
			this.cbRefChange = new System.Windows.Forms.CheckBox();
			this.cbRefOnLoad = new System.Windows.Forms.CheckBox();
			this.gbCache = new ELVIVEX.Kontrole.elvivexGroupBox();
			this.cbCacheCommon = new System.Windows.Forms.CheckBox();
			this.cbCacheAll = new System.Windows.Forms.CheckBox();
			this.tpIzgled = new System.Windows.Forms.TabPage();
			this.cbGBStyle = new System.Windows.Forms.CheckBox();
			this.gbGBStyle = new ELVIVEX.Kontrole.elvivexGroupBox();
			this.rbHorizontal = new System.Windows.Forms.RadioButton();
			this.rbVertical = new System.Windows.Forms.RadioButton();
			this.rbGradient = new System.Windows.Forms.RadioButton();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.lblGBActCol = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.lblGBDefCol = new System.Windows.Forms.Label();
			this.cbUseFocus = new System.Windows.Forms.CheckBox();
			this.gbColors = new ELVIVEX.Kontrole.elvivexGroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.lblSetACColor = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblSelTbColor = new System.Windows.Forms.Label();
			this.lblSetRbCol = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.gbPostPrz = new ELVIVEX.Kontrole.elvivexGroupBox();
			this.cbKoristiF = new System.Windows.Forms.CheckBox();
			this.cbParentWnd = new System.Windows.Forms.CheckBox();
			this.gbTBS = new ELVIVEX.Kontrole.elvivexGroupBox();
			this.rbTBDW = new System.Windows.Forms.RadioButton();
			this.rbTBUP = new System.Windows.Forms.RadioButton();
			this.rbTBDS = new System.Windows.Forms.RadioButton();
			this.rbTBLS = new System.Windows.Forms.RadioButton();
			this.cbShwTB = new System.Windows.Forms.CheckBox();
			this.cbWndMax = new System.Windows.Forms.CheckBox();
			this.tpMemorija = new System.Windows.Forms.TabPage();
			this.gbLinkedTab = new ELVIVEX.Kontrole.elvivexGroupBox();
			this.rbGCDb = new System.Windows.Forms.RadioButton();
			this.rbGCCache = new System.Windows.Forms.RadioButton();
			this.rbGCMem = new System.Windows.Forms.RadioButton();
			this.gbOrders = new ELVIVEX.Kontrole.elvivexGroupBox();
			this.rbSPDb = new System.Windows.Forms.RadioButton();
			this.rbSPCache = new System.Windows.Forms.RadioButton();
			this.rbSPMem = new System.Windows.Forms.RadioButton();
			this.gbProducts = new ELVIVEX.Kontrole.elvivexGroupBox();
			this.rbPPDb = new System.Windows.Forms.RadioButton();
			this.rbPPCache = new System.Windows.Forms.RadioButton();
			this.rbPPMem = new System.Windows.Forms.RadioButton();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.tpPonasanje = new System.Windows.Forms.TabPage();
			this.gbParams = new ELVIVEX.Kontrole.elvivexGroupBox();
			this.cbInfoAutocomplete = new System.Windows.Forms.CheckBox();
			this.cbSetCost = new System.Windows.Forms.CheckBox();
			this.cbSkipPrice = new System.Windows.Forms.CheckBox();
			this.cbFocusMaterialName = new System.Windows.Forms.CheckBox();
			this.cbUseMaterialName = new System.Windows.Forms.CheckBox();
			this.tcPostavke.SuspendLayout();
			this.tpOP.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbDokumenti)).BeginInit();
			this.gbDokumenti.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbPotvrde)).BeginInit();
			this.gbPotvrde.SuspendLayout();
			this.tpPP.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbFilter)).BeginInit();
			this.gbFilter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbRefresh)).BeginInit();
			this.gbRefresh.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbCache)).BeginInit();
			this.gbCache.SuspendLayout();
			this.tpIzgled.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbGBStyle)).BeginInit();
			this.gbGBStyle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbColors)).BeginInit();
			this.gbColors.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbPostPrz)).BeginInit();
			this.gbPostPrz.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbTBS)).BeginInit();
			this.gbTBS.SuspendLayout();
			this.tpMemorija.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbLinkedTab)).BeginInit();
			this.gbLinkedTab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbOrders)).BeginInit();
			this.gbOrders.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbProducts)).BeginInit();
			this.gbProducts.SuspendLayout();
			this.tpPonasanje.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbParams)).BeginInit();
			this.gbParams.SuspendLayout();
			this.SuspendLayout();
			// 
			// tcPostavke
			// 
			resources.ApplyResources(this.tcPostavke, "tcPostavke");
			this.tcPostavke.Controls.Add(this.tpOP);
			this.tcPostavke.Controls.Add(this.tpPP);
			this.tcPostavke.Controls.Add(this.tpIzgled);
			this.tcPostavke.Controls.Add(this.tpMemorija);
			this.tcPostavke.Controls.Add(this.tpPonasanje);
			this.tcPostavke.Name = "tcPostavke";
			this.tcPostavke.SelectedIndex = 0;
			// 
			// tpOP
			// 
			this.tpOP.Controls.Add(this.gbDokumenti);
			this.tpOP.Controls.Add(this.gbPotvrde);
			resources.ApplyResources(this.tpOP, "tpOP");
			this.tpOP.Name = "tpOP";
			this.tpOP.UseVisualStyleBackColor = true;
			// 
			// gbDokumenti
			// 
			resources.ApplyResources(this.gbDokumenti, "gbDokumenti");
			this.gbDokumenti.BackColor = System.Drawing.Color.Transparent;
			this.gbDokumenti.BorderColor = System.Drawing.SystemColors.WindowText;
			this.gbDokumenti.Controls.Add(this.cbPrintDoc);
			this.gbDokumenti.Controls.Add(this.label4);
			this.gbDokumenti.Controls.Add(this.rbMicrosoftOffice);
			this.gbDokumenti.Controls.Add(this.rbOpenOffice);
			this.gbDokumenti.DefaultColor = System.Drawing.SystemColors.Control;
			this.gbDokumenti.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
			this.gbDokumenti.MiddleInactiveColor = System.Drawing.SystemColors.Control;
			this.gbDokumenti.Name = "gbDokumenti";
			this.gbDokumenti.TabStop = false;
			// 
			// cbPrintDoc
			// 
			resources.ApplyResources(this.cbPrintDoc, "cbPrintDoc");
			this.cbPrintDoc.BackColor = System.Drawing.Color.Transparent;
			this.cbPrintDoc.Checked = true;
			this.cbPrintDoc.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbPrintDoc.Name = "cbPrintDoc";
			this.cbPrintDoc.UseVisualStyleBackColor = false;
			this.cbPrintDoc.CheckedChanged += new System.EventHandler(this.cbPrintDoc_CheckedChanged);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Name = "label4";
			// 
			// rbMicrosoftOffice
			// 
			resources.ApplyResources(this.rbMicrosoftOffice, "rbMicrosoftOffice");
			this.rbMicrosoftOffice.BackColor = System.Drawing.Color.Transparent;
			this.rbMicrosoftOffice.Name = "rbMicrosoftOffice";
			this.rbMicrosoftOffice.UseVisualStyleBackColor = false;
			// 
			// rbOpenOffice
			// 
			resources.ApplyResources(this.rbOpenOffice, "rbOpenOffice");
			this.rbOpenOffice.BackColor = System.Drawing.Color.Transparent;
			this.rbOpenOffice.Checked = true;
			this.rbOpenOffice.Name = "rbOpenOffice";
			this.rbOpenOffice.TabStop = true;
			this.rbOpenOffice.UseVisualStyleBackColor = false;
			this.rbOpenOffice.CheckedChanged += new System.EventHandler(this.rbOpenOffice_CheckedChanged);
			// 
			// gbPotvrde
			// 
			resources.ApplyResources(this.gbPotvrde, "gbPotvrde");
			this.gbPotvrde.BackColor = System.Drawing.Color.Transparent;
			this.gbPotvrde.BorderColor = System.Drawing.SystemColors.WindowText;
			this.gbPotvrde.Controls.Add(this.cbPotNovi);
			this.gbPotvrde.Controls.Add(this.cbPotUpdt);
			this.gbPotvrde.Controls.Add(this.cbAskEnd);
			this.gbPotvrde.DefaultColor = System.Drawing.SystemColors.Control;
			this.gbPotvrde.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
			this.gbPotvrde.MiddleInactiveColor = System.Drawing.SystemColors.Control;
			this.gbPotvrde.Name = "gbPotvrde";
			this.gbPotvrde.TabStop = false;
			// 
			// cbPotNovi
			// 
			resources.ApplyResources(this.cbPotNovi, "cbPotNovi");
			this.cbPotNovi.BackColor = System.Drawing.Color.Transparent;
			this.cbPotNovi.Checked = true;
			this.cbPotNovi.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbPotNovi.Name = "cbPotNovi";
			this.cbPotNovi.UseVisualStyleBackColor = false;
			this.cbPotNovi.CheckedChanged += new System.EventHandler(this.cbPotNovi_CheckedChanged);
			// 
			// cbPotUpdt
			// 
			resources.ApplyResources(this.cbPotUpdt, "cbPotUpdt");
			this.cbPotUpdt.BackColor = System.Drawing.Color.Transparent;
			this.cbPotUpdt.Checked = true;
			this.cbPotUpdt.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbPotUpdt.Name = "cbPotUpdt";
			this.cbPotUpdt.UseVisualStyleBackColor = false;
			this.cbPotUpdt.CheckedChanged += new System.EventHandler(this.cbPotUpdt_CheckedChanged);
			// 
			// cbAskEnd
			// 
			resources.ApplyResources(this.cbAskEnd, "cbAskEnd");
			this.cbAskEnd.BackColor = System.Drawing.Color.Transparent;
			this.cbAskEnd.Checked = true;
			this.cbAskEnd.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbAskEnd.Name = "cbAskEnd";
			this.cbAskEnd.UseVisualStyleBackColor = false;
			this.cbAskEnd.CheckedChanged += new System.EventHandler(this.cbAskEnd_CheckedChanged);
			// 
			// tpPP
			// 
			this.tpPP.Controls.Add(this.gbFilter);
			this.tpPP.Controls.Add(this.gbRefresh);
			this.tpPP.Controls.Add(this.gbCache);
			resources.ApplyResources(this.tpPP, "tpPP");
			this.tpPP.Name = "tpPP";
			this.tpPP.UseVisualStyleBackColor = true;
			// 
			// gbFilter
			// 
			resources.ApplyResources(this.gbFilter, "gbFilter");
			this.gbFilter.BackColor = System.Drawing.Color.Transparent;
			this.gbFilter.BorderColor = System.Drawing.SystemColors.WindowText;
			this.gbFilter.Controls.Add(this.rbFiltPolje);
			this.gbFilter.Controls.Add(this.rbFiltCB);
			this.gbFilter.Controls.Add(this.cbOsvjFilt);
			this.gbFilter.Controls.Add(this.cbFilter);
			this.gbFilter.Controls.Add(this.cbFiltServ);
			this.gbFilter.DefaultColor = System.Drawing.SystemColors.Control;
			this.gbFilter.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
			this.gbFilter.MiddleInactiveColor = System.Drawing.SystemColors.Control;
			this.gbFilter.Name = "gbFilter";
			this.gbFilter.TabStop = false;
			// 
			// rbFiltPolje
			// 
			resources.ApplyResources(this.rbFiltPolje, "rbFiltPolje");
			this.rbFiltPolje.BackColor = System.Drawing.Color.Transparent;
			this.rbFiltPolje.Name = "rbFiltPolje";
			this.rbFiltPolje.UseVisualStyleBackColor = false;
			// 
			// rbFiltCB
			// 
			resources.ApplyResources(this.rbFiltCB, "rbFiltCB");
			this.rbFiltCB.BackColor = System.Drawing.Color.Transparent;
			this.rbFiltCB.Checked = true;
			this.rbFiltCB.Name = "rbFiltCB";
			this.rbFiltCB.TabStop = true;
			this.rbFiltCB.UseVisualStyleBackColor = false;
			this.rbFiltCB.CheckedChanged += new System.EventHandler(this.rbFiltCB_CheckedChanged);
			// 
			// cbOsvjFilt
			// 
			resources.ApplyResources(this.cbOsvjFilt, "cbOsvjFilt");
			this.cbOsvjFilt.BackColor = System.Drawing.Color.Transparent;
			this.cbOsvjFilt.Name = "cbOsvjFilt";
			this.cbOsvjFilt.UseVisualStyleBackColor = false;
			this.cbOsvjFilt.CheckedChanged += new System.EventHandler(this.cbOsvjFilt_CheckedChanged);
			// 
			// cbFilter
			// 
			resources.ApplyResources(this.cbFilter, "cbFilter");
			this.cbFilter.BackColor = System.Drawing.Color.Transparent;
			this.cbFilter.Checked = true;
			this.cbFilter.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbFilter.Name = "cbFilter";
			this.cbFilter.UseVisualStyleBackColor = false;
			this.cbFilter.CheckedChanged += new System.EventHandler(this.cbFilter_CheckedChanged);
			// 
			// cbFiltServ
			// 
			resources.ApplyResources(this.cbFiltServ, "cbFiltServ");
			this.cbFiltServ.BackColor = System.Drawing.Color.Transparent;
			this.cbFiltServ.Name = "cbFiltServ";
			this.cbFiltServ.UseVisualStyleBackColor = false;
			this.cbFiltServ.CheckedChanged += new System.EventHandler(this.cbFiltServ_CheckedChanged);
			// 
			// gbRefresh
			// 
			resources.ApplyResources(this.gbRefresh, "gbRefresh");
			this.gbRefresh.BackColor = System.Drawing.Color.Transparent;
			this.gbRefresh.BorderColor = System.Drawing.SystemColors.WindowText;
			this.gbRefresh.Controls.Add(this.label1);
			this.gbRefresh.Controls.Add(this.tbRefValue);
			this.gbRefresh.Controls.Add(this.cbAutmPromj);
			this.gbRefresh.Controls.Add(this.cbRefChange);
			this.gbRefresh.Controls.Add(this.cbRefOnLoad);
			this.gbRefresh.DefaultColor = System.Drawing.SystemColors.Control;
			this.gbRefresh.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
			this.gbRefresh.MiddleInactiveColor = System.Drawing.SystemColors.Control;
			this.gbRefresh.Name = "gbRefresh";
			this.gbRefresh.TabStop = false;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Name = "label1";
			// 
			// tbRefValue
			// 
			this.tbRefValue.AutoCompleteCustomSource.AddRange(new string[] {
																			   resources.GetString("tbRefValue.AutoCompleteCustomSource"),
																			   resources.GetString("tbRefValue.AutoCompleteCustomSource1")});
			this.tbRefValue.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.tbRefValue.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			resources.ApplyResources(this.tbRefValue, "tbRefValue");
			this.tbRefValue.Name = "tbRefValue";
			// 
			// cbAutmPromj
			// 
			resources.ApplyResources(this.cbAutmPromj, "cbAutmPromj");
			this.cbAutmPromj.BackColor = System.Drawing.Color.Transparent;
			this.cbAutmPromj.Name = "cbAutmPromj";
			this.cbAutmPromj.UseVisualStyleBackColor = false;
			// 
			// cbRefChange
			// 
			resources.ApplyResources(this.cbRefChange, "cbRefChange");
			this.cbRefChange.BackColor = System.Drawing.Color.Transparent;
			this.cbRefChange.Name = "cbRefChange";
			this.cbRefChange.UseVisualStyleBackColor = false;
			this.cbRefChange.CheckedChanged += new System.EventHandler(this.cbRefChange_CheckedChanged);
			// 
			// cbRefOnLoad
			// 
			resources.ApplyResources(this.cbRefOnLoad, "cbRefOnLoad");
			this.cbRefOnLoad.BackColor = System.Drawing.Color.Transparent;
			this.cbRefOnLoad.Checked = true;
			this.cbRefOnLoad.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbRefOnLoad.Name = "cbRefOnLoad";
			this.cbRefOnLoad.UseVisualStyleBackColor = false;
			this.cbRefOnLoad.CheckedChanged += new System.EventHandler(this.cbRefOnLoad_CheckedChanged);
			// 
			// gbCache
			// 
			resources.ApplyResources(this.gbCache, "gbCache");
			this.gbCache.BackColor = System.Drawing.Color.Transparent;
			this.gbCache.BorderColor = System.Drawing.SystemColors.WindowText;
			this.gbCache.Controls.Add(this.cbCacheCommon);
			this.gbCache.Controls.Add(this.cbCacheAll);
			this.gbCache.DefaultColor = System.Drawing.SystemColors.Control;
			this.gbCache.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
			this.gbCache.MiddleInactiveColor = System.Drawing.SystemColors.Control;
			this.gbCache.Name = "gbCache";
			this.gbCache.TabStop = false;
			// 
			// cbCacheCommon
			// 
			resources.ApplyResources(this.cbCacheCommon, "cbCacheCommon");
			this.cbCacheCommon.BackColor = System.Drawing.Color.Transparent;
			this.cbCacheCommon.Checked = true;
			this.cbCacheCommon.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbCacheCommon.Name = "cbCacheCommon";
			this.cbCacheCommon.UseVisualStyleBackColor = false;
			this.cbCacheCommon.CheckedChanged += new System.EventHandler(this.cbCacheCommon_CheckedChanged);
			// 
			// cbCacheAll
			// 
			resources.ApplyResources(this.cbCacheAll, "cbCacheAll");
			this.cbCacheAll.BackColor = System.Drawing.Color.Transparent;
			this.cbCacheAll.Checked = true;
			this.cbCacheAll.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbCacheAll.Name = "cbCacheAll";
			this.cbCacheAll.UseVisualStyleBackColor = false;
			this.cbCacheAll.CheckedChanged += new System.EventHandler(this.cbCacheAll_CheckedChanged);
			// 
			// tpIzgled
			// 
			this.tpIzgled.Controls.Add(this.cbGBStyle);
			this.tpIzgled.Controls.Add(this.gbGBStyle);
			this.tpIzgled.Controls.Add(this.cbUseFocus);
			this.tpIzgled.Controls.Add(this.gbColors);
			this.tpIzgled.Controls.Add(this.gbPostPrz);
			resources.ApplyResources(this.tpIzgled, "tpIzgled");
			this.tpIzgled.Name = "tpIzgled";
			this.tpIzgled.UseVisualStyleBackColor = true;
			// 
			// cbGBStyle
			// 
			resources.ApplyResources(this.cbGBStyle, "cbGBStyle");
			this.cbGBStyle.BackColor = System.Drawing.Color.Transparent;
			this.cbGBStyle.Checked = true;
			this.cbGBStyle.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbGBStyle.Name = "cbGBStyle";
			this.cbGBStyle.UseVisualStyleBackColor = false;
			this.cbGBStyle.CheckedChanged += new System.EventHandler(this.cbGBStyle_CheckedChanged);
			// 
			// gbGBStyle
			// 
			resources.ApplyResources(this.gbGBStyle, "gbGBStyle");
			this.gbGBStyle.BackColor = System.Drawing.Color.Transparent;
			this.gbGBStyle.BorderColor = System.Drawing.SystemColors.WindowText;
			this.gbGBStyle.Controls.Add(this.rbHorizontal);
			this.gbGBStyle.Controls.Add(this.rbVertical);
			this.gbGBStyle.Controls.Add(this.rbGradient);
			this.gbGBStyle.Controls.Add(this.label7);
			this.gbGBStyle.Controls.Add(this.label6);
			this.gbGBStyle.Controls.Add(this.lblGBActCol);
			this.gbGBStyle.Controls.Add(this.label8);
			this.gbGBStyle.Controls.Add(this.lblGBDefCol);
			this.gbGBStyle.DefaultColor = System.Drawing.SystemColors.Control;
			this.gbGBStyle.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
			this.gbGBStyle.MiddleInactiveColor = System.Drawing.SystemColors.Control;
			this.gbGBStyle.Name = "gbGBStyle";
			this.gbGBStyle.TabStop = false;
			// 
			// rbHorizontal
			// 
			resources.ApplyResources(this.rbHorizontal, "rbHorizontal");
			this.rbHorizontal.BackColor = System.Drawing.Color.Transparent;
			this.rbHorizontal.Name = "rbHorizontal";
			this.rbHorizontal.UseVisualStyleBackColor = false;
			this.rbHorizontal.CheckedChanged += new System.EventHandler(this.rbHorizontal_CheckedChanged);
			// 
			// rbVertical
			// 
			resources.ApplyResources(this.rbVertical, "rbVertical");
			this.rbVertical.BackColor = System.Drawing.Color.Transparent;
			this.rbVertical.Name = "rbVertical";
			this.rbVertical.UseVisualStyleBackColor = false;
			this.rbVertical.CheckedChanged += new System.EventHandler(this.rbVertical_CheckedChanged);
			// 
			// rbGradient
			// 
			resources.ApplyResources(this.rbGradient, "rbGradient");
			this.rbGradient.BackColor = System.Drawing.Color.Transparent;
			this.rbGradient.Checked = true;
			this.rbGradient.Name = "rbGradient";
			this.rbGradient.TabStop = true;
			this.rbGradient.UseVisualStyleBackColor = false;
			this.rbGradient.CheckedChanged += new System.EventHandler(this.rbGradient_CheckedChanged);
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Name = "label7";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Name = "label6";
			// 
			// lblGBActCol
			// 
			resources.ApplyResources(this.lblGBActCol, "lblGBActCol");
			this.lblGBActCol.BackColor = System.Drawing.Color.Transparent;
			this.lblGBActCol.Name = "lblGBActCol";
			this.lblGBActCol.Click += new System.EventHandler(this.lblGBActCol_Click);
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Name = "label8";
			// 
			// lblGBDefCol
			// 
			this.lblGBDefCol.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblGBDefCol, "lblGBDefCol");
			this.lblGBDefCol.Name = "lblGBDefCol";
			this.lblGBDefCol.Click += new System.EventHandler(this.lblGBDefCol_Click);
			// 
			// cbUseFocus
			// 
			resources.ApplyResources(this.cbUseFocus, "cbUseFocus");
			this.cbUseFocus.BackColor = System.Drawing.Color.Transparent;
			this.cbUseFocus.Checked = true;
			this.cbUseFocus.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbUseFocus.Name = "cbUseFocus";
			this.cbUseFocus.UseVisualStyleBackColor = false;
			this.cbUseFocus.CheckedChanged += new System.EventHandler(this.cbUseFocus_CheckedChanged);
			// 
			// gbColors
			// 
			resources.ApplyResources(this.gbColors, "gbColors");
			this.gbColors.BackColor = System.Drawing.Color.Transparent;
			this.gbColors.BorderColor = System.Drawing.SystemColors.WindowText;
			this.gbColors.Controls.Add(this.label5);
			this.gbColors.Controls.Add(this.lblSetACColor);
			this.gbColors.Controls.Add(this.label2);
			this.gbColors.Controls.Add(this.lblSelTbColor);
			this.gbColors.Controls.Add(this.lblSetRbCol);
			this.gbColors.Controls.Add(this.label3);
			this.gbColors.DefaultColor = System.Drawing.SystemColors.Control;
			this.gbColors.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
			this.gbColors.MiddleInactiveColor = System.Drawing.SystemColors.Control;
			this.gbColors.Name = "gbColors";
			this.gbColors.TabStop = false;
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Name = "label5";
			// 
			// lblSetACColor
			// 
			this.lblSetACColor.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblSetACColor, "lblSetACColor");
			this.lblSetACColor.Name = "lblSetACColor";
			this.lblSetACColor.Click += new System.EventHandler(this.lblSetACColor_Click);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Name = "label2";
			// 
			// lblSelTbColor
			// 
			this.lblSelTbColor.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblSelTbColor, "lblSelTbColor");
			this.lblSelTbColor.Name = "lblSelTbColor";
			this.lblSelTbColor.Click += new System.EventHandler(this.lblSelTbColor_Click);
			// 
			// lblSetRbCol
			// 
			resources.ApplyResources(this.lblSetRbCol, "lblSetRbCol");
			this.lblSetRbCol.BackColor = System.Drawing.Color.Transparent;
			this.lblSetRbCol.Name = "lblSetRbCol";
			this.lblSetRbCol.Click += new System.EventHandler(this.lblSetRbCol_Click);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Name = "label3";
			// 
			// gbPostPrz
			// 
			resources.ApplyResources(this.gbPostPrz, "gbPostPrz");
			this.gbPostPrz.BackColor = System.Drawing.Color.Transparent;
			this.gbPostPrz.BorderColor = System.Drawing.SystemColors.WindowText;
			this.gbPostPrz.Controls.Add(this.cbKoristiF);
			this.gbPostPrz.Controls.Add(this.cbParentWnd);
			this.gbPostPrz.Controls.Add(this.gbTBS);
			this.gbPostPrz.Controls.Add(this.cbShwTB);
			this.gbPostPrz.Controls.Add(this.cbWndMax);
			this.gbPostPrz.DefaultColor = System.Drawing.SystemColors.Control;
			this.gbPostPrz.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
			this.gbPostPrz.MiddleInactiveColor = System.Drawing.SystemColors.Control;
			this.gbPostPrz.Name = "gbPostPrz";
			this.gbPostPrz.TabStop = false;
			// 
			// cbKoristiF
			// 
			resources.ApplyResources(this.cbKoristiF, "cbKoristiF");
			this.cbKoristiF.BackColor = System.Drawing.Color.Transparent;
			this.cbKoristiF.Checked = true;
			this.cbKoristiF.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbKoristiF.Name = "cbKoristiF";
			this.cbKoristiF.UseVisualStyleBackColor = false;
			this.cbKoristiF.CheckedChanged += new System.EventHandler(this.cbKoristiF_CheckedChanged);
			// 
			// cbParentWnd
			// 
			resources.ApplyResources(this.cbParentWnd, "cbParentWnd");
			this.cbParentWnd.BackColor = System.Drawing.Color.Transparent;
			this.cbParentWnd.Checked = true;
			this.cbParentWnd.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbParentWnd.Name = "cbParentWnd";
			this.cbParentWnd.UseVisualStyleBackColor = false;
			this.cbParentWnd.CheckedChanged += new System.EventHandler(this.cbParentWnd_CheckedChanged);
			// 
			// gbTBS
			// 
			resources.ApplyResources(this.gbTBS, "gbTBS");
			this.gbTBS.BackColor = System.Drawing.Color.Transparent;
			this.gbTBS.BorderColor = System.Drawing.SystemColors.WindowText;
			this.gbTBS.Controls.Add(this.rbTBDW);
			this.gbTBS.Controls.Add(this.rbTBUP);
			this.gbTBS.Controls.Add(this.rbTBDS);
			this.gbTBS.Controls.Add(this.rbTBLS);
			this.gbTBS.DefaultColor = System.Drawing.SystemColors.Control;
			this.gbTBS.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
			this.gbTBS.MiddleInactiveColor = System.Drawing.SystemColors.Control;
			this.gbTBS.Name = "gbTBS";
			this.gbTBS.TabStop = false;
			// 
			// rbTBDW
			// 
			resources.ApplyResources(this.rbTBDW, "rbTBDW");
			this.rbTBDW.BackColor = System.Drawing.Color.Transparent;
			this.rbTBDW.Name = "rbTBDW";
			this.rbTBDW.UseVisualStyleBackColor = false;
			this.rbTBDW.CheckedChanged += new System.EventHandler(this.rbTBDW_CheckedChanged);
			// 
			// rbTBUP
			// 
			resources.ApplyResources(this.rbTBUP, "rbTBUP");
			this.rbTBUP.BackColor = System.Drawing.Color.Transparent;
			this.rbTBUP.Checked = true;
			this.rbTBUP.Name = "rbTBUP";
			this.rbTBUP.TabStop = true;
			this.rbTBUP.UseVisualStyleBackColor = false;
			this.rbTBUP.CheckedChanged += new System.EventHandler(this.rbTBUP_CheckedChanged);
			// 
			// rbTBDS
			// 
			resources.ApplyResources(this.rbTBDS, "rbTBDS");
			this.rbTBDS.BackColor = System.Drawing.Color.Transparent;
			this.rbTBDS.Name = "rbTBDS";
			this.rbTBDS.UseVisualStyleBackColor = false;
			this.rbTBDS.CheckedChanged += new System.EventHandler(this.rbTBDS_CheckedChanged);
			// 
			// rbTBLS
			// 
			resources.ApplyResources(this.rbTBLS, "rbTBLS");
			this.rbTBLS.BackColor = System.Drawing.Color.Transparent;
			this.rbTBLS.Name = "rbTBLS";
			this.rbTBLS.UseVisualStyleBackColor = false;
			this.rbTBLS.CheckedChanged += new System.EventHandler(this.rbTBLS_CheckedChanged);
			// 
			// cbShwTB
			// 
			resources.ApplyResources(this.cbShwTB, "cbShwTB");
			this.cbShwTB.BackColor = System.Drawing.Color.Transparent;
			this.cbShwTB.Checked = true;
			this.cbShwTB.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbShwTB.Name = "cbShwTB";
			this.cbShwTB.UseVisualStyleBackColor = false;
			this.cbShwTB.CheckedChanged += new System.EventHandler(this.cbShwTB_CheckedChanged);
			// 
			// cbWndMax
			// 
			resources.ApplyResources(this.cbWndMax, "cbWndMax");
			this.cbWndMax.BackColor = System.Drawing.Color.Transparent;
			this.cbWndMax.Name = "cbWndMax";
			this.cbWndMax.UseVisualStyleBackColor = false;
			this.cbWndMax.CheckedChanged += new System.EventHandler(this.cbWndMax_CheckedChanged);
			// 
			// tpMemorija
			// 
			this.tpMemorija.Controls.Add(this.gbLinkedTab);
			this.tpMemorija.Controls.Add(this.gbOrders);
			this.tpMemorija.Controls.Add(this.gbProducts);
			resources.ApplyResources(this.tpMemorija, "tpMemorija");
			this.tpMemorija.Name = "tpMemorija";
			this.tpMemorija.UseVisualStyleBackColor = true;
			// 
			// gbLinkedTab
			// 
			resources.ApplyResources(this.gbLinkedTab, "gbLinkedTab");
			this.gbLinkedTab.BackColor = System.Drawing.Color.Transparent;
			this.gbLinkedTab.BorderColor = System.Drawing.SystemColors.WindowText;
			this.gbLinkedTab.Controls.Add(this.rbGCDb);
			this.gbLinkedTab.Controls.Add(this.rbGCCache);
			this.gbLinkedTab.Controls.Add(this.rbGCMem);
			this.gbLinkedTab.DefaultColor = System.Drawing.SystemColors.Control;
			this.gbLinkedTab.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
			this.gbLinkedTab.MiddleInactiveColor = System.Drawing.SystemColors.Control;
			this.gbLinkedTab.Name = "gbLinkedTab";
			this.gbLinkedTab.TabStop = false;
			// 
			// rbGCDb
			// 
			resources.ApplyResources(this.rbGCDb, "rbGCDb");
			this.rbGCDb.BackColor = System.Drawing.Color.Transparent;
			this.rbGCDb.Checked = true;
			this.rbGCDb.Name = "rbGCDb";
			this.rbGCDb.TabStop = true;
			this.rbGCDb.UseVisualStyleBackColor = false;
			this.rbGCDb.CheckedChanged += new System.EventHandler(this.rbGCDb_CheckedChanged);
			// 
			// rbGCCache
			// 
			resources.ApplyResources(this.rbGCCache, "rbGCCache");
			this.rbGCCache.BackColor = System.Drawing.Color.Transparent;
			this.rbGCCache.Name = "rbGCCache";
			this.rbGCCache.UseVisualStyleBackColor = false;
			this.rbGCCache.CheckedChanged += new System.EventHandler(this.rbGCCache_CheckedChanged);
			// 
			// rbGCMem
			// 
			resources.ApplyResources(this.rbGCMem, "rbGCMem");
			this.rbGCMem.BackColor = System.Drawing.Color.Transparent;
			this.rbGCMem.Name = "rbGCMem";
			this.rbGCMem.UseVisualStyleBackColor = false;
			this.rbGCMem.CheckedChanged += new System.EventHandler(this.rbGCMem_CheckedChanged);
			// 
			// gbOrders
			// 
			resources.ApplyResources(this.gbOrders, "gbOrders");
			this.gbOrders.BackColor = System.Drawing.Color.Transparent;
			this.gbOrders.BorderColor = System.Drawing.SystemColors.WindowText;
			this.gbOrders.Controls.Add(this.rbSPDb);
			this.gbOrders.Controls.Add(this.rbSPCache);
			this.gbOrders.Controls.Add(this.rbSPMem);
			this.gbOrders.DefaultColor = System.Drawing.SystemColors.Control;
			this.gbOrders.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
			this.gbOrders.MiddleInactiveColor = System.Drawing.SystemColors.Control;
			this.gbOrders.Name = "gbOrders";
			this.gbOrders.TabStop = false;
			// 
			// rbSPDb
			// 
			resources.ApplyResources(this.rbSPDb, "rbSPDb");
			this.rbSPDb.BackColor = System.Drawing.Color.Transparent;
			this.rbSPDb.Checked = true;
			this.rbSPDb.Name = "rbSPDb";
			this.rbSPDb.TabStop = true;
			this.rbSPDb.UseVisualStyleBackColor = false;
			this.rbSPDb.CheckedChanged += new System.EventHandler(this.rbSPDb_CheckedChanged);
			// 
			// rbSPCache
			// 
			resources.ApplyResources(this.rbSPCache, "rbSPCache");
			this.rbSPCache.BackColor = System.Drawing.Color.Transparent;
			this.rbSPCache.Name = "rbSPCache";
			this.rbSPCache.UseVisualStyleBackColor = false;
			this.rbSPCache.CheckedChanged += new System.EventHandler(this.rbSPCache_CheckedChanged);
			// 
			// rbSPMem
			// 
			resources.ApplyResources(this.rbSPMem, "rbSPMem");
			this.rbSPMem.BackColor = System.Drawing.Color.Transparent;
			this.rbSPMem.Name = "rbSPMem";
			this.rbSPMem.UseVisualStyleBackColor = false;
			this.rbSPMem.CheckedChanged += new System.EventHandler(this.rbSPMem_CheckedChanged);
			// 
			// gbProducts
			// 
			resources.ApplyResources(this.gbProducts, "gbProducts");
			this.gbProducts.BackColor = System.Drawing.Color.Transparent;
			this.gbProducts.BorderColor = System.Drawing.SystemColors.WindowText;
			this.gbProducts.Controls.Add(this.rbPPDb);
			this.gbProducts.Controls.Add(this.rbPPCache);
			this.gbProducts.Controls.Add(this.rbPPMem);
			this.gbProducts.DefaultColor = System.Drawing.SystemColors.Control;
			this.gbProducts.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
			this.gbProducts.MiddleInactiveColor = System.Drawing.SystemColors.Control;
			this.gbProducts.Name = "gbProducts";
			this.gbProducts.TabStop = false;
			// 
			// rbPPDb
			// 
			resources.ApplyResources(this.rbPPDb, "rbPPDb");
			this.rbPPDb.BackColor = System.Drawing.Color.Transparent;
			this.rbPPDb.Checked = true;
			this.rbPPDb.Name = "rbPPDb";
			this.rbPPDb.TabStop = true;
			this.rbPPDb.UseVisualStyleBackColor = false;
			this.rbPPDb.CheckedChanged += new System.EventHandler(this.rbPPDb_CheckedChanged);
			// 
			// rbPPCache
			// 
			resources.ApplyResources(this.rbPPCache, "rbPPCache");
			this.rbPPCache.BackColor = System.Drawing.Color.Transparent;
			this.rbPPCache.Name = "rbPPCache";
			this.rbPPCache.UseVisualStyleBackColor = false;
			this.rbPPCache.CheckedChanged += new System.EventHandler(this.rbPPCache_CheckedChanged);
			// 
			// rbPPMem
			// 
			resources.ApplyResources(this.rbPPMem, "rbPPMem");
			this.rbPPMem.BackColor = System.Drawing.Color.Transparent;
			this.rbPPMem.Name = "rbPPMem";
			this.rbPPMem.UseVisualStyleBackColor = false;
			this.rbPPMem.CheckedChanged += new System.EventHandler(this.rbPPMem_CheckedChanged);
			// 
			// checkBox1
			// 
			resources.ApplyResources(this.checkBox1, "checkBox1");
			this.checkBox1.Checked = true;
			this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.UseVisualStyleBackColor = true;
			// 
			// checkBox2
			// 
			resources.ApplyResources(this.checkBox2, "checkBox2");
			this.checkBox2.Checked = true;
			this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.UseVisualStyleBackColor = true;
			// 
			// tpPonasanje
			// 
			this.tpPonasanje.Controls.Add(this.gbParams);
			resources.ApplyResources(this.tpPonasanje, "tpPonasanje");
			this.tpPonasanje.Name = "tpPonasanje";
			this.tpPonasanje.UseVisualStyleBackColor = true;
			// 
			// gbParams
			// 
			resources.ApplyResources(this.gbParams, "gbParams");
			this.gbParams.BackColor = System.Drawing.Color.Transparent;
			this.gbParams.BorderColor = System.Drawing.SystemColors.WindowText;
			this.gbParams.Controls.Add(this.cbInfoAutocomplete);
			this.gbParams.Controls.Add(this.cbSetCost);
			this.gbParams.Controls.Add(this.cbSkipPrice);
			this.gbParams.Controls.Add(this.cbFocusMaterialName);
			this.gbParams.Controls.Add(this.cbUseMaterialName);
			this.gbParams.DefaultColor = System.Drawing.SystemColors.Control;
			this.gbParams.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
			this.gbParams.MiddleInactiveColor = System.Drawing.SystemColors.Control;
			this.gbParams.Name = "gbParams";
			this.gbParams.TabStop = false;
			// 
			// cbInfoAutocomplete
			// 
			resources.ApplyResources(this.cbInfoAutocomplete, "cbInfoAutocomplete");
			this.cbInfoAutocomplete.BackColor = System.Drawing.Color.Transparent;
			this.cbInfoAutocomplete.Name = "cbInfoAutocomplete";
			this.cbInfoAutocomplete.UseVisualStyleBackColor = false;
			this.cbInfoAutocomplete.CheckedChanged += new System.EventHandler(this.cbInfoAutocomplete_CheckedChanged);
			// 
			// cbSetCost
			// 
			resources.ApplyResources(this.cbSetCost, "cbSetCost");
			this.cbSetCost.BackColor = System.Drawing.Color.Transparent;
			this.cbSetCost.Name = "cbSetCost";
			this.cbSetCost.UseVisualStyleBackColor = false;
			this.cbSetCost.CheckedChanged += new System.EventHandler(this.cbSetCost_CheckedChanged);
			// 
			// cbSkipPrice
			// 
			resources.ApplyResources(this.cbSkipPrice, "cbSkipPrice");
			this.cbSkipPrice.BackColor = System.Drawing.Color.Transparent;
			this.cbSkipPrice.Checked = true;
			this.cbSkipPrice.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbSkipPrice.Name = "cbSkipPrice";
			this.cbSkipPrice.UseVisualStyleBackColor = false;
			this.cbSkipPrice.CheckedChanged += new System.EventHandler(this.cbSkipPrice_CheckedChanged);
			// 
			// cbFocusMaterialName
			// 
			resources.ApplyResources(this.cbFocusMaterialName, "cbFocusMaterialName");
			this.cbFocusMaterialName.BackColor = System.Drawing.Color.Transparent;
			this.cbFocusMaterialName.Checked = true;
			this.cbFocusMaterialName.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbFocusMaterialName.Name = "cbFocusMaterialName";
			this.cbFocusMaterialName.UseVisualStyleBackColor = false;
			this.cbFocusMaterialName.CheckedChanged += new System.EventHandler(this.cbFocusMaterialName_CheckedChanged);
			// 
			// cbUseMaterialName
			// 
			resources.ApplyResources(this.cbUseMaterialName, "cbUseMaterialName");
			this.cbUseMaterialName.BackColor = System.Drawing.Color.Transparent;
			this.cbUseMaterialName.Checked = true;
			this.cbUseMaterialName.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbUseMaterialName.Name = "cbUseMaterialName";
			this.cbUseMaterialName.UseVisualStyleBackColor = false;
			this.cbUseMaterialName.CheckedChanged += new System.EventHandler(this.cbUseMaterialName_CheckedChanged);
			// 
			// PostavkeDjelatnika
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tcPostavke);
			this.Name = "PostavkeDjelatnika";
			this.tcPostavke.ResumeLayout(false);
			this.tpOP.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbDokumenti)).EndInit();
			this.gbDokumenti.ResumeLayout(false);
			this.gbDokumenti.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbPotvrde)).EndInit();
			this.gbPotvrde.ResumeLayout(false);
			this.gbPotvrde.PerformLayout();
			this.tpPP.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbFilter)).EndInit();
			this.gbFilter.ResumeLayout(false);
			this.gbFilter.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbRefresh)).EndInit();
			this.gbRefresh.ResumeLayout(false);
			this.gbRefresh.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbCache)).EndInit();
			this.gbCache.ResumeLayout(false);
			this.gbCache.PerformLayout();
			this.tpIzgled.ResumeLayout(false);
			this.tpIzgled.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbGBStyle)).EndInit();
			this.gbGBStyle.ResumeLayout(false);
			this.gbGBStyle.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbColors)).EndInit();
			this.gbColors.ResumeLayout(false);
			this.gbColors.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbPostPrz)).EndInit();
			this.gbPostPrz.ResumeLayout(false);
			this.gbPostPrz.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbTBS)).EndInit();
			this.gbTBS.ResumeLayout(false);
			this.gbTBS.PerformLayout();
			this.tpMemorija.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbLinkedTab)).EndInit();
			this.gbLinkedTab.ResumeLayout(false);
			this.gbLinkedTab.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbOrders)).EndInit();
			this.gbOrders.ResumeLayout(false);
			this.gbOrders.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbProducts)).EndInit();
			this.gbProducts.ResumeLayout(false);
			this.gbProducts.PerformLayout();
			this.tpPonasanje.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbParams)).EndInit();
			this.gbParams.ResumeLayout(false);
			this.gbParams.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		
	}
}
