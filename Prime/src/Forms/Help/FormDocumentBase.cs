/*
 * Shows help or other rich-text documents in a dialog with a toolbar holding a Print button and a
 * Zoom combo. Derived forms pass RTF text, often built with BuildHelpRtf, to SetText. SetText
 * creates one read-only RichTextBox per entry through InitializeBox and stores it in textBoxes
 * under the entry's key. The zoom combo's closeup and SetZoomFactor apply one factor to every box.
 * Printing runs through printDocument, whose BeginPrint and PrintPage handlers share charFrom to
 * print the visible document page by page.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Prime.Client.Resources.ResourceHelper;
using System.Drawing.Printing;
using Prime.Client.Forms;
using System.Collections.Generic;
using System.Linq;
using Prime.Client.HelperClasses;

namespace Prime.Client.Forms.Help 
{
	/// <summary>
	/// Dialog that shows one rich-text document directly in panelMain, or several as tabs, with a
	/// print button and a zoom combo shared by all documents.
	/// </summary>
	public class FormDocumentBase : BaseDialog
	{
		/// <summary>
		/// Keyed by document name, which is also the tab page name, so PrintPage can find the box
		/// of the selected tab.
		/// </summary>
		private readonly System.Collections.Generic.IDictionary<string, System.Windows.Forms.RichTextBox> textBoxes;
		/// <summary>
		/// The constructor replaces this start value with 1 through SetZoomFactor.
		/// </summary>
		private float zoomFactor = 1.25f;
		private readonly Infragistics.Win.UltraWinToolbars.ComboBoxTool zoomTool;

		/// <summary>
		/// Index of the first character not yet printed; it is reset by BeginPrint and advanced by
		/// the printer helper through its ref parameter.
		/// </summary>
		private int charFrom; 
		#region Control members
		private System.ComponentModel.IContainer components;
		private UltraToolbarsManager ultraToolbarsManager;
		private UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Bottom;
		private System.Windows.Forms.PrintDialog printDialog;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
		private System.Drawing.Printing.PrintDocument printDocument;
		private System.Windows.Forms.TabControl tabControlDocuments;
		#endregion

		public FormDocumentBase()
		{
			this.InitializeComponent();

			// The tools are looked up by the keys "Zoom" and "Print" given in InitializeComponent,
			// and each gets the appearance stored under its own key.
			Infragistics.Win.UltraWinToolbars.SharedProps printSharedProps = this.ultraToolbarsManager.Tools["Zoom"].SharedPropsInternal;
			ResourceHelper.SetAppearance( printSharedProps, "Zoom" );
			Infragistics.Win.UltraWinToolbars.SharedProps zoomSharedProps = this.ultraToolbarsManager.Tools["Print"].SharedPropsInternal;
			ResourceHelper.SetAppearance( zoomSharedProps, "Print" );

			this.zoomTool = this.ultraToolbarsManager.Tools["Zoom"] as ComboBoxTool;

			// These run after InitializeComponent, so they override the designer's true values for
			// the Apply and Cancel buttons and the status strip.
			this.ShowButtonApply = false;
			this.ShowButtonCancel = false;
			this.ShowStatusStrip = false;

			this.textBoxes = new Dictionary<string, System.Windows.Forms.RichTextBox>();

            // Must run after textBoxes exists; the dictionary is still empty here, so only the
            // zoom combo is updated.
            this.SetZoomFactor( 1f );

			// Handlers are attached once here; ToolClick is wired in InitializeComponent instead.
			this.RegisterEvents();
		}

		#region Public methods
		public void SetZoomFactor( float factor )
		{
			this.zoomFactor = factor;

			// Only boxes already created by SetText are affected; boxes added later start at a
			// factor of 1.
			foreach( var textBox in textBoxes )
			{
				// Resetting to 1 first makes the RichTextBox apply the new factor even when it
				// equals the current one, so the rendered zoom is rebuilt after the text has
				// changed.
				textBox.Value.ZoomFactor = 1f;
				textBox.Value.ZoomFactor = this.zoomFactor;
			}

			// Keeps the toolbar combo in step when the zoom is set from code; the constructor
			// calls this with 1 so the combo starts at "100%".
			this.zoomTool.Value = factor;
		}

		/// <summary>
		/// Settings are saved after the base handler has run.
		/// </summary>
		protected override void OnClosing( System.ComponentModel.CancelEventArgs e )
		{
			base.OnClosing( e );
			this.SaveWindowSettings();
		}
		
		protected override void OnLoad( System.EventArgs e )
		{
			base.OnLoad( e );
			this.LoadWindowSettings();
		}


		/// <summary>
		/// Wraps a single text under the key "help" with the caption "Hilfe", so it takes the
		/// one-document path and appears without tabs. The text must be valid RTF.
		/// </summary>
		protected void SetText( string text )
		{
			var texts = new Dictionary<string, KeyValuePair<string,string>>();
			texts.Add( "help", new KeyValuePair<string,string>( "Hilfe", text ) );
			SetText( texts );            
		}

		protected void SetText( IDictionary<string, KeyValuePair<string,string>> texts )
		{
			foreach( var text in texts )
			{
				// Keys must be unique: InitializeBox adds to the dictionary and throws on a
				// duplicate key. The key is also the tab name, and the pair's Key is the tab
				// caption.
				this.InitializeBox( text.Key, text.Value.Value );
                // With one document the tab control is hidden and the box is placed directly in
                // panelMain, so no tab page exists for it.
                if (texts.Count == 1)
                {
                    this.tabControlDocuments.Visible = false;
                    this.panelMain.Controls.Add(this.textBoxes[text.Key]);
                }
                else
                {
                    this.tabControlDocuments.TabPages.Add(text.Key, text.Value.Key);
                    this.tabControlDocuments.TabPages[text.Key].Controls.Add(this.textBoxes[text.Key]);
                }
			}
		}

		/// <summary>
		/// Builds the RTF document of a help text for SetText: the title in bold, then one paragraph
		/// per entry; an entry that starts with "Name: " shows the name in bold. Characters beyond
		/// ASCII (umlauts) are written as RTF unicode escapes.
		/// </summary>
		protected static string BuildHelpRtf( string title, params string[] paragraphs )
		{
			// RTF font sizes are in half points, so \fs20 gives 10 pt body text and \fs24 a 12 pt
			// title.
			var rtf = new System.Text.StringBuilder( @"{\rtf1\ansi\deff0{\fonttbl{\f0 Calibri;}}\f0\fs20 {\b\fs24 " );
			rtf.Append( EscapeRtf( title ) ).Append( @"}\par\par " );
			foreach( var paragraph in paragraphs )
			{
				// Example: "Zoom: changes the size" gives nameEnd 4, so "Zoom:" is written in bold
				// and "changes the size" follows after a space. A colon at position 0 or at 50 or
				// later leaves the paragraph plain.
				int nameEnd = paragraph.IndexOf( ": ", StringComparison.Ordinal );
				if( nameEnd > 0 && nameEnd < 50 )
					rtf.Append( @"{\b " ).Append( EscapeRtf( paragraph.Substring( 0, nameEnd + 1 ) ) ).Append( "} " ).Append( EscapeRtf( paragraph.Substring( nameEnd + 2 ) ) );
				else
					rtf.Append( EscapeRtf( paragraph ) );
				rtf.Append( @"\par " );
			}
			// The final brace closes the group opened at the start of the document.
			return rtf.Append( "}" ).ToString();
		}

		private static string EscapeRtf( string text )
		{
			var escaped = new System.Text.StringBuilder();
			foreach( char c in text )
			{
				// Backslash and braces are RTF control characters and must be escaped to appear as
				// text.
				if( c == '\\' || c == '{' || c == '}' )
					escaped.Append( '\\' ).Append( c );
				else if( c > 127 )
					escaped.Append( @"\u" ).Append( (int)c ).Append( '?' );
				else
					escaped.Append( c );
			}
			return escaped.ToString();
		}

		#endregion

		#region Private methods

		private void BeginPrint(object sender, PrintEventArgs e)
		{
			// Printing always restarts at the first character; charFrom carries the position from
			// one PrintPage call to the next.
			this.charFrom = 0;
		}

		/// <summary>
		/// Each call adds a new box; it is placed into the panel or a tab page by SetText, not
		/// here.
		/// </summary>
		private void InitializeBox(string name, string text)
		{
			textBoxes.Add( name, new System.Windows.Forms.RichTextBox());
			textBoxes[name].BackColor = System.Drawing.SystemColors.Window;
			textBoxes[name].BorderStyle = System.Windows.Forms.BorderStyle.None;
			textBoxes[name].Dock = System.Windows.Forms.DockStyle.Fill;
			textBoxes[name].Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			textBoxes[name].Location = new System.Drawing.Point(0, 0);
			textBoxes[name].Margin = new System.Windows.Forms.Padding(2);
			textBoxes[name].Name = name;
			textBoxes[name].ReadOnly = true;
			textBoxes[name].Size = new System.Drawing.Size(584, 282);
			textBoxes[name].TabIndex = 1;
			textBoxes[name].Visible = true;

            textBoxes[name].Text = text; // inits the control      
            textBoxes[name].ReadOnly = true;
			// Text is assigned first so the control is set up, then Rtf replaces the content; a
			// string that is not valid RTF makes the Rtf setter throw.
			textBoxes[name].Rtf = text;	// reinits the control
			// The zoom is reset to 1 for a new box, whatever factor the dialog currently uses.
			textBoxes[name].WordWrap = false;
			textBoxes[name].ZoomFactor = 1f;

            // Widens the dialog to the box's preferred width, capped at the primary screen width,
            // plus 8 pixels; e.g. preferred 900 on a 1920-wide screen gives 908. The dialog is
            // never made narrower.
            int preferred = textBoxes[name].PreferredSize.Width < Screen.PrimaryScreen.Bounds.Width ? textBoxes[name].PreferredSize.Width : Screen.PrimaryScreen.Bounds.Width;
            preferred += 8;
            if (Size.Width < preferred)
            {
                Size = new System.Drawing.Size(preferred, this.Height);
            }

        }
		/// <summary>
		/// Eventhandler of Toolmanager. Global Action of the Form.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnUltraToolbarsManager_ToolClick( object sender, ToolClickEventArgs e )
		{
			// The Zoom case does nothing on click; zoom changes are applied in
			// OnZoomTool_AfterToolCloseup when the list closes.
			switch( e.Tool.Key )
			{
				case "Print":
					this.Print();
					break;
				case "Zoom":
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// EventHandler of the Zoom Dropdown control
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnZoomTool_AfterToolCloseup( object sender, ToolDropdownEventArgs e )
		{
			// Value is null when nothing was picked; otherwise it holds one of the float
			// DataValues from the zoom list (1 to 2).
			if (zoomTool.Value != null)
				this.SetZoomFactor( (float)zoomTool.Value );
		}

		#endregion

		#region Print
		private void Print()
		{
			try
			{
				// Any exception from the dialog or from the print job is caught below and shown in
				// a German message with the exception text.
				this.printDialog.UseEXDialog = true;
				// The printer settings chosen in the dialog are copied to the document only on OK;
				// cancelling prints nothing.
				if( this.printDialog.ShowDialog( this ) == System.Windows.Forms.DialogResult.OK )
				{
					this.printDocument.PrinterSettings = this.printDialog.PrinterSettings;
					this.printDocument.Print();
				}
			}
			catch( Exception ex )
			{
				System.Windows.Forms.MessageBox.Show( this, string.Format( "Der Druckvorgang wurde mit folgender Fehlermeldung abgebrochen:\r\n\r'{0}'\r\n\r\nÜberprüfen Sie ob der gewählte Drucker eingeschaltet und mit dem Computer verbunden ist.", ex.Message ), "Druckvorgang fehlgeschlagen", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
			}
		}


		/// <summary>
		/// Runs once per page; setting HasMorePages to true makes PrintDocument call it again with
		/// the same charFrom continuing from the last page.
		/// </summary>
		private void PrintPage(object sender, PrintPageEventArgs e)
		{
			try
			{
				// With a single document the tab control holds no pages, so SelectedTab is null
				// and the only box is printed, whatever key it was added under.
				e.HasMorePages = RichTextBoxPrinter.Print( this.tabControlDocuments.SelectedTab == null ? textBoxes.Values.First() : textBoxes[this.tabControlDocuments.SelectedTab.Name], ref charFrom, e );
			}
			catch ( Exception ex )
			{
				MessageBox.Show( ex.Message, "Print error", MessageBoxButtons.OK, MessageBoxIcon.Hand );
				// Cancelling stops the whole print job after the first failing page.
				e.Cancel = true;
			}
		}
		#endregion

		#region Private methods

		/// <summary>
		/// Calling this more than once would attach each handler again and run it several times.
		/// </summary>
		private void RegisterEvents()
		{
			printDocument.BeginPrint += new PrintEventHandler(this.BeginPrint);
			printDocument.PrintPage += new PrintPageEventHandler(this.PrintPage);
			this.zoomTool.AfterToolCloseup += new ToolDropdownEventHandler( this.OnZoomTool_AfterToolCloseup );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns ultraToolbarsManager, which was created with it, so the toolbar
			// manager is disposed here.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer code: builds the toolbar with Print and a Zoom combo of five entries from 100%
		/// to 200% in steps of 25%, whose float DataValues become zoomTool.Value.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool printTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool zoomTool = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Zoom");
            Infragistics.Win.UltraWinToolbars.ButtonTool printButtonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.Appearance tmpAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance tmpAppearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ComboBoxTool zoomTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Zoom");
            Infragistics.Win.Appearance tmpAppearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance tmpAppearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDocumentBase));
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._BaseDialog_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseDialog_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseDialog_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseDialog_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.tabControlDocuments = new System.Windows.Forms.TabControl();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(310, 4);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(402, 4);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(494, 4);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.tabControlDocuments);
            this.panelMain.Location = new System.Drawing.Point(0, 27);
            this.panelMain.Size = new System.Drawing.Size(584, 282);
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.DockWithinContainerBaseType = typeof(Prime.Client.Forms.BaseDialog);
            this.ultraToolbarsManager.ShowFullMenusDelay = 500;
            ultraToolbar.DockedColumn = 0;
            ultraToolbar.DockedRow = 0;
            ultraToolbar.FloatingSize = new System.Drawing.Size(107, 48);
            ((Infragistics.Win.UltraWinToolbars.ToolPropsBase)(zoomTool.InstanceProps)).Width = 115;
            ultraToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            printTool,
            zoomTool});
            ultraToolbar.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar.Settings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.Extended;
            ultraToolbar.Text = "MainToolbar";
            this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar});
            ((Infragistics.Win.UltraWinToolbars.ToolPropsBase)(printButtonTool1.SharedPropsInternal)).AppearancesLarge.Appearance = tmpAppearance;
            ((Infragistics.Win.UltraWinToolbars.ToolPropsBase)(printButtonTool1.SharedPropsInternal)).AppearancesSmall.Appearance = tmpAppearance1;
            ((Infragistics.Win.UltraWinToolbars.ToolPropsBase)(printButtonTool1.SharedPropsInternal)).Caption = "Drucken";
            ((Infragistics.Win.UltraWinToolbars.ToolPropsBase)(printButtonTool1.SharedPropsInternal)).DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ((Infragistics.Win.UltraWinToolbars.ToolPropsBase)(zoomTool1.SharedPropsInternal)).AppearancesLarge.Appearance = tmpAppearance2;
            ((Infragistics.Win.UltraWinToolbars.ToolPropsBase)(zoomTool1.SharedPropsInternal)).AppearancesSmall.Appearance = tmpAppearance3;
            ((Infragistics.Win.UltraWinToolbars.ToolPropsBase)(zoomTool1.SharedPropsInternal)).Caption = "Zoom";
            ((Infragistics.Win.UltraWinToolbars.ToolPropsBase)(zoomTool1.SharedPropsInternal)).DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            valueListItem1.DataValue = 1F;
            valueListItem1.DisplayText = "100%";
            valueListItem2.DataValue = 1.25F;
            valueListItem2.DisplayText = "125%";
            valueListItem3.DataValue = 1.5F;
            valueListItem3.DisplayText = "150%";
            valueListItem4.DataValue = 1.75F;
            valueListItem4.DisplayText = "175%";
            valueListItem5.DataValue = 2F;
            valueListItem5.DisplayText = "200%";
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5});
            zoomTool1.ValueList = valueList1;
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            printButtonTool1,
            zoomTool1});
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.OnUltraToolbarsManager_ToolClick);
            // 
            // _BaseDialog_Toolbars_Dock_Area_Left
            // 
            this._BaseDialog_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseDialog_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._BaseDialog_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._BaseDialog_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseDialog_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 27);
            this._BaseDialog_Toolbars_Dock_Area_Left.Name = "_BaseDialog_Toolbars_Dock_Area_Left";
            this._BaseDialog_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 313);
            this._BaseDialog_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _BaseDialog_Toolbars_Dock_Area_Right
            // 
            this._BaseDialog_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseDialog_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._BaseDialog_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._BaseDialog_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseDialog_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(584, 27);
            this._BaseDialog_Toolbars_Dock_Area_Right.Name = "_BaseDialog_Toolbars_Dock_Area_Right";
            this._BaseDialog_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 313);
            this._BaseDialog_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _BaseDialog_Toolbars_Dock_Area_Top
            // 
            this._BaseDialog_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseDialog_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._BaseDialog_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._BaseDialog_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseDialog_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._BaseDialog_Toolbars_Dock_Area_Top.Name = "_BaseDialog_Toolbars_Dock_Area_Top";
            this._BaseDialog_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(584, 27);
            this._BaseDialog_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _BaseDialog_Toolbars_Dock_Area_Bottom
            // 
            this._BaseDialog_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseDialog_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._BaseDialog_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._BaseDialog_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseDialog_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 340);
            this._BaseDialog_Toolbars_Dock_Area_Bottom.Name = "_BaseDialog_Toolbars_Dock_Area_Bottom";
            this._BaseDialog_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(584, 0);
            this._BaseDialog_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // printDialog
            // 
            this.printDialog.UseEXDialog = true;
            // 
            // printDocument
            // 
            this.printDocument.OriginAtMargins = true;
            // 
            // printPreviewDialog
            // 
            this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog.Enabled = true;
            this.printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog.Icon")));
            this.printPreviewDialog.Name = "printPreviewDialog";
            this.printPreviewDialog.Visible = false;
            // 
            // tabControlDocuments
            // 
            this.tabControlDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlDocuments.Location = new System.Drawing.Point(0, 0);
            this.tabControlDocuments.Name = "tabControlDocuments";
            this.tabControlDocuments.SelectedIndex = 0;
            this.tabControlDocuments.Size = new System.Drawing.Size(584, 282);
            this.tabControlDocuments.TabIndex = 2;
            // 
            // FormDocumentBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 362);
            this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "FormDocumentBase";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowStatusStrip = true;
            this.Text = "FormDocumentBase";
            this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.panelMain, 0);
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
