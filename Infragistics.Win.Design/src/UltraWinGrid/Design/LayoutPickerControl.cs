/*
 * Provides a user control for choosing a grid layout source: the grid's display layout, an entry
 * from the grid's Layouts collection, or a .lyt file. Three single-item option sets stand in for
 * one radio group: each ValueChanged handler clears the other two, enables its own editor and
 * raises SelectedLayoutSourceChanged and DirtyStateChanged. Initialize must be called with a grid
 * before the combo is filled or SelectedLayout can return the display layout. Its flag switches
 * between source mode (open dialog, file must load as a layout) and destination mode (save dialog,
 * editable combo, reset checkbox shown). The host reads IsDataEntryComplete, SelectedLayout and
 * the other getters to act on the choice.
 */
namespace Infragistics.Win.UltraWinGrid.Design
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
	using System.ComponentModel;
	using Infragistics.Win;
	using Infragistics.Win.UltraWinGrid;
	using Infragistics.Win.UltraWinEditors;

	#region LayoutPickerControl Class

	/// <summary>
	/// The LayoutPickerControl lets the user select a layout source.  Layouts can be loaded
	/// from the display layout, the layouts collection, or a file.
	/// </summary>
	[ToolboxItem(false)]
	internal class LayoutPickerControl : System.Windows.Forms.UserControl
	{
		#region Private Members

		private System.ComponentModel.Container		components	=	null;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLayoutFile;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor coLayoutsCollection;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkResetDestinationLayout;
		private System.Windows.Forms.Label lblSeparator;
		/// <summary>
		/// Each option set holds one item, so CheckedIndex 0 means that source is picked and -1
		/// means it is not.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraOptionSet opSourceIsDisplayLayout;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet opSourceIsLayoutsCollection;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet opSourceIsLayoutFile;
		/// <summary>
		/// Set by Initialize and read by SelectedLayout for the display layout case and by
		/// PopulateLayoutsCollectionCombo.
		/// </summary>
		private UltraGridBase grid;
		/// <summary>
		/// True when picking a layout to copy from, false when picking a destination; this changes
		/// the file dialog used, the completeness check and which controls are visible.
		/// </summary>
		private bool isSourceLayoutPicker = true;

        #endregion Private Members

		#region Events

		/// <summary>
		/// Raised whenever the chosen source, the file path or the combo value changes.
		/// </summary>
		public event EventHandler DirtyStateChanged;
		public event EventHandler SelectedLayoutSourceChanged;

		#endregion // Events

		#region Constructor

		public LayoutPickerControl()
		{
			InitializeComponent();
		}

		#endregion // Constructor

		#region Dispose

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion // Dispose

		#region Component Designer generated code

		/// <summary>
		/// The combo and file box start disabled and are enabled only by their option set's
		/// ValueChanged handler; the file box is read-only, so paths arrive only through the
		/// dialogs.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			this.opSourceIsDisplayLayout = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.coLayoutsCollection = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.txtLayoutFile = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.chkResetDestinationLayout = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.lblSeparator = new System.Windows.Forms.Label();
			this.opSourceIsLayoutsCollection = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.opSourceIsLayoutFile = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			((System.ComponentModel.ISupportInitialize)(this.opSourceIsDisplayLayout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.coLayoutsCollection)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLayoutFile)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.opSourceIsLayoutsCollection)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.opSourceIsLayoutFile)).BeginInit();
			this.SuspendLayout();
			// 
			// opSourceIsDisplayLayout
			// 
			this.opSourceIsDisplayLayout.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			appearance1.BackColorDisabled = System.Drawing.SystemColors.ControlLight;
			this.opSourceIsDisplayLayout.Appearance = appearance1;
			this.opSourceIsDisplayLayout.BackColor = System.Drawing.SystemColors.ControlLight;
			this.opSourceIsDisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.opSourceIsDisplayLayout.ItemAppearance = appearance2;
			this.opSourceIsDisplayLayout.ItemOrigin = new System.Drawing.Point(0, -15);
			valueListItem1.DataValue = "Default Item";
			valueListItem1.DisplayText = "Current display layout";
			this.opSourceIsDisplayLayout.Items.Add(valueListItem1);
			this.opSourceIsDisplayLayout.ItemSpacingVertical = 38;
			this.opSourceIsDisplayLayout.Location = new System.Drawing.Point(8, 0);
			this.opSourceIsDisplayLayout.Name = "opSourceIsDisplayLayout";
			this.opSourceIsDisplayLayout.Size = new System.Drawing.Size(184, 24);
			this.opSourceIsDisplayLayout.TabIndex = 0;
			this.opSourceIsDisplayLayout.ValueChanged += new System.EventHandler(this.opSourceIsDisplayLayout_ValueChanged);
			// 
			// coLayoutsCollection
			// 
			this.coLayoutsCollection.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.coLayoutsCollection.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.coLayoutsCollection.Enabled = false;
			this.coLayoutsCollection.Location = new System.Drawing.Point(24, 56);
			this.coLayoutsCollection.Name = "coLayoutsCollection";
			this.coLayoutsCollection.Nullable = false;
			this.coLayoutsCollection.Size = new System.Drawing.Size(168, 21);
			this.coLayoutsCollection.TabIndex = 2;
			this.coLayoutsCollection.ValueChanged += new System.EventHandler(this.coLayoutsCollection_ValueChanged);
			// 
			// txtLayoutFile
			// 
			this.txtLayoutFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			appearance3.FontData.BoldAsString = "True";
			appearance3.TextHAlign = Infragistics.Win.HAlign.Center;
			editorButton1.Appearance = appearance3;
			editorButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
			editorButton1.Text = "...";
			this.txtLayoutFile.ButtonsRight.Add(editorButton1);
			this.txtLayoutFile.Enabled = false;
			this.txtLayoutFile.Location = new System.Drawing.Point(24, 112);
			this.txtLayoutFile.Name = "txtLayoutFile";
			this.txtLayoutFile.Nullable = false;
			this.txtLayoutFile.ReadOnly = true;
			this.txtLayoutFile.Size = new System.Drawing.Size(168, 21);
			this.txtLayoutFile.TabIndex = 4;
			this.txtLayoutFile.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtLayoutFile_EditorButtonClick);
			this.txtLayoutFile.ValueChanged += new System.EventHandler(this.txtLayoutFile_ValueChanged);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.FileDialog1_FileOk);
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.FileName = "doc1";
			this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.FileDialog1_FileOk);
			// 
			// chkResetDestinationLayout
			// 
			this.chkResetDestinationLayout.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			appearance4.BackColorDisabled = System.Drawing.SystemColors.ControlLight;
			this.chkResetDestinationLayout.Appearance = appearance4;
			this.chkResetDestinationLayout.Location = new System.Drawing.Point(8, 157);
			this.chkResetDestinationLayout.Name = "chkResetDestinationLayout";
			this.chkResetDestinationLayout.Size = new System.Drawing.Size(184, 40);
			this.chkResetDestinationLayout.TabIndex = 0;
			this.chkResetDestinationLayout.Text = "Reset destination layout before copying";
			// 
			// lblSeparator
			// 
			this.lblSeparator.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lblSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSeparator.Location = new System.Drawing.Point(0, 152);
			this.lblSeparator.Name = "lblSeparator";
			this.lblSeparator.Size = new System.Drawing.Size(200, 1);
			this.lblSeparator.TabIndex = 5;
			// 
			// opSourceIsLayoutsCollection
			// 
			this.opSourceIsLayoutsCollection.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			appearance5.BackColorDisabled = System.Drawing.SystemColors.ControlLight;
			this.opSourceIsLayoutsCollection.Appearance = appearance5;
			this.opSourceIsLayoutsCollection.BackColor = System.Drawing.SystemColors.ControlLight;
			this.opSourceIsLayoutsCollection.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.opSourceIsLayoutsCollection.ItemAppearance = appearance6;
			this.opSourceIsLayoutsCollection.ItemOrigin = new System.Drawing.Point(0, -15);
			valueListItem2.DataValue = "Default Item";
			valueListItem2.DisplayText = "Layouts collection";
			this.opSourceIsLayoutsCollection.Items.Add(valueListItem2);
			this.opSourceIsLayoutsCollection.ItemSpacingVertical = 38;
			this.opSourceIsLayoutsCollection.Location = new System.Drawing.Point(8, 32);
			this.opSourceIsLayoutsCollection.Name = "opSourceIsLayoutsCollection";
			this.opSourceIsLayoutsCollection.Size = new System.Drawing.Size(184, 24);
			this.opSourceIsLayoutsCollection.TabIndex = 1;
			this.opSourceIsLayoutsCollection.ValueChanged += new System.EventHandler(this.opSourceIsLayoutsCollection_ValueChanged);
			// 
			// opSourceIsLayoutFile
			// 
			this.opSourceIsLayoutFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			appearance7.BackColorDisabled = System.Drawing.SystemColors.ControlLight;
			this.opSourceIsLayoutFile.Appearance = appearance7;
			this.opSourceIsLayoutFile.BackColor = System.Drawing.SystemColors.ControlLight;
			this.opSourceIsLayoutFile.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.opSourceIsLayoutFile.ItemAppearance = appearance8;
			this.opSourceIsLayoutFile.ItemOrigin = new System.Drawing.Point(0, -15);
			valueListItem3.DataValue = "Default Item";
			valueListItem3.DisplayText = "Layout file";
			this.opSourceIsLayoutFile.Items.Add(valueListItem3);
			this.opSourceIsLayoutFile.ItemSpacingVertical = 38;
			this.opSourceIsLayoutFile.Location = new System.Drawing.Point(8, 88);
			this.opSourceIsLayoutFile.Name = "opSourceIsLayoutFile";
			this.opSourceIsLayoutFile.Size = new System.Drawing.Size(184, 24);
			this.opSourceIsLayoutFile.TabIndex = 3;
			this.opSourceIsLayoutFile.ValueChanged += new System.EventHandler(this.opSourceIsLayoutFile_ValueChanged);
			// 
			// LayoutPickerControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.ControlLight;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.txtLayoutFile,
																		  this.coLayoutsCollection,
																		  this.lblSeparator,
																		  this.chkResetDestinationLayout,
																		  this.opSourceIsDisplayLayout,
																		  this.opSourceIsLayoutsCollection,
																		  this.opSourceIsLayoutFile});
			this.Name = "LayoutPickerControl";
			this.Size = new System.Drawing.Size(200, 200);
			((System.ComponentModel.ISupportInitialize)(this.opSourceIsDisplayLayout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.coLayoutsCollection)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLayoutFile)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.opSourceIsLayoutsCollection)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.opSourceIsLayoutFile)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion // Component Designer generated code

		#region Properties

		/// <summary>
		/// Reports whether the current choice has enough input to act on; with no source picked it
		/// returns false.
		/// </summary>
		internal bool IsDataEntryComplete
		{
			get
			{
				switch ( this.SelectedLayoutSourceOption )
				{
					case LayoutSource.DisplayLayout:
						return true;
					case LayoutSource.LayoutsCollection:
						// A selected item or any typed text counts, so in destination mode an
						// empty collection with the text "MyLayout" typed in still gives true.
						return ( this.coLayoutsCollection.Items.Count > 0 && this.coLayoutsCollection.SelectedIndex > -1 ) ||
							( this.coLayoutsCollection.Text != null && this.coLayoutsCollection.Text.Length > 0 );
					case LayoutSource.LayoutFile:
						// Source mode opens and parses the file on every read, while destination
						// mode needs only a non-empty path because the file may not exist yet.
						if ( this.isSourceLayoutPicker )
							return this.IsValidLayoutFile( this.txtLayoutFile.Text );
						return this.txtLayoutFile.TextLength > 0;
					default:
						return false;
				}
			}
		}

		internal bool ResetDestinationLayout
		{
			get { return this.chkResetDestinationLayout.Checked; }
		}

		internal string SelectedFilename
		{
			get
			{
				if ( this.SelectedLayoutSourceOption == LayoutSource.LayoutFile )
					return this.txtLayoutFile.Text;
				return string.Empty;
			}
		}

		/// <summary>
		/// Returns the combo text whatever source is picked, so callers should check
		/// SelectedLayoutSourceOption first.
		/// </summary>
		internal string SelectedLayoutCollectionEntryName
		{
			get { return this.coLayoutsCollection.Text; }
		}

		/// <summary>
		/// Checks the option sets in fixed order, so the display layout wins if more than one were
		/// checked; returns None when all are at -1.
		/// </summary>
		internal LayoutSource SelectedLayoutSourceOption
		{
			get
			{
				if ( this.opSourceIsDisplayLayout.CheckedIndex > -1 )
					return LayoutSource.DisplayLayout;
				if ( this.opSourceIsLayoutsCollection.CheckedIndex > -1 )
					return LayoutSource.LayoutsCollection;
				if ( this.opSourceIsLayoutFile.CheckedIndex > -1 )
					return LayoutSource.LayoutFile;
				return LayoutSource.None;
			}
			// Setting CheckedIndex changes an option set's value, so its ValueChanged handler runs
			// and unchecks the other two. For None, only the first checked set found is cleared,
			// which is enough while the handlers keep at most one checked.
			set
			{
				switch ( value )
				{
					case LayoutSource.DisplayLayout:
						this.opSourceIsDisplayLayout.CheckedIndex = 0;
						break;
					case LayoutSource.LayoutsCollection:
						this.opSourceIsLayoutsCollection.CheckedIndex = 0;
						break;
					case LayoutSource.LayoutFile:
						this.opSourceIsLayoutFile.CheckedIndex = 0;
						break;
					case LayoutSource.None:
						if ( this.opSourceIsDisplayLayout.CheckedIndex > -1 )
							this.opSourceIsDisplayLayout.CheckedIndex = -1;
						else if ( this.opSourceIsLayoutsCollection.CheckedIndex > -1 )
							this.opSourceIsLayoutsCollection.CheckedIndex = -1;
						else if ( this.opSourceIsLayoutFile.CheckedIndex > -1 )
							this.opSourceIsLayoutFile.CheckedIndex = -1;
						break;
				}
			}
		}

		/// <summary>
		/// For the file source this loads a new UltraGridLayout from disk on every read, an object
		/// nothing else here references; the other cases return layouts the grid already holds. The
		/// collection case gives null when no item is selected, as when a new name was typed in
		/// destination mode.
		/// </summary>
		internal UltraGridLayout SelectedLayout
		{
			get
			{
				switch ( this.SelectedLayoutSourceOption )
				{
					case LayoutSource.DisplayLayout:
						return this.grid.DisplayLayout;
					case LayoutSource.LayoutsCollection:
						if ( this.coLayoutsCollection.SelectedItem == null )
							return null;
						return this.coLayoutsCollection.SelectedItem.DataValue as UltraGridLayout;
					case LayoutSource.LayoutFile:
						return this.GetLayoutFromFile( this.txtLayoutFile.Text );
					default:
						return null;
				}
			}
		}

		#endregion // Properties

		#region Methods

		/// <summary>
		/// Disables one option set and, if asked, re-enables the other two. It does not uncheck the
		/// disabled option, so SelectedLayoutSourceOption can still report it; None changes
		/// nothing.
		/// </summary>
		internal void DisableLayoutSourceOption( LayoutSource layoutSource, bool enableOtherOptions )
		{
			switch ( layoutSource )
			{
				case LayoutSource.DisplayLayout:
					this.opSourceIsDisplayLayout.Enabled = false;
					if ( enableOtherOptions )
					{
						if ( !this.opSourceIsLayoutsCollection.Enabled )
							this.opSourceIsLayoutsCollection.Enabled = true;
						if ( !this.opSourceIsLayoutFile.Enabled )
							this.opSourceIsLayoutFile.Enabled = true;
					}
					break;
				case LayoutSource.LayoutsCollection:
					this.opSourceIsLayoutsCollection.Enabled = false;
					if ( enableOtherOptions )
					{
						if ( !this.opSourceIsDisplayLayout.Enabled )
							this.opSourceIsDisplayLayout.Enabled = true;
						if ( !this.opSourceIsLayoutFile.Enabled )
							this.opSourceIsLayoutFile.Enabled = true;
					}
					break;
				case LayoutSource.LayoutFile:
					this.opSourceIsLayoutFile.Enabled = false;
					if ( enableOtherOptions )
					{
						if ( !this.opSourceIsDisplayLayout.Enabled )
							this.opSourceIsDisplayLayout.Enabled = true;
						if ( !this.opSourceIsLayoutsCollection.Enabled )
							this.opSourceIsLayoutsCollection.Enabled = true;
					}
					break;
			}
		}

		/// <summary>
		/// Enables only the given option and leaves the others as they are; None changes nothing.
		/// </summary>
		internal void EnableLayoutSourceOption( LayoutSource layoutSource )
		{
			switch ( layoutSource )
			{
				case LayoutSource.DisplayLayout:
					if ( !this.opSourceIsDisplayLayout.Enabled )
						this.opSourceIsDisplayLayout.Enabled = true;
					break;
				case LayoutSource.LayoutsCollection:
					if ( !this.opSourceIsLayoutsCollection.Enabled )
						this.opSourceIsLayoutsCollection.Enabled = true;
					break;
				case LayoutSource.LayoutFile:
					if ( !this.opSourceIsLayoutFile.Enabled )
						this.opSourceIsLayoutFile.Enabled = true;
					break;
			}
		}

		/// <summary>
		/// Returns null for a blank path, a missing file or any exception while loading, disposing
		/// the partly loaded layout in that case; the stream is closed in the finally block on both
		/// paths.
		/// </summary>
		private UltraGridLayout GetLayoutFromFile( string filename )
		{
			if ( filename == null || filename.Trim() == string.Empty )
				return null;

			if ( !File.Exists( filename ) )
				return null;

			UltraGridLayout layout = new UltraGridLayout();
			FileStream stream = null;

			try
			{
				stream = new FileStream( filename, FileMode.Open, FileAccess.Read, FileShare.Read );
				layout.Load( stream );
			}
			catch ( Exception )
			{
				if ( layout != null )
					layout.Dispose();
				return null;
			}
			finally
			{
				if ( stream != null )
					stream.Close();
			}

			return layout;
		}

		/// <summary>
		/// Throws ArgumentException for a null grid. Destination mode makes the combo editable so a
		/// new layout name can be typed; source mode hides the separator and the reset checkbox.
		/// </summary>
		internal void Initialize( UltraGridBase grid, bool isSourceLayoutPicker )
		{
			if ( grid == null )
				throw new ArgumentException( "'grid' parameter missing in LayoutPickerControl constructor!" );

			this.grid = grid;
			this.isSourceLayoutPicker = isSourceLayoutPicker;

			this.PopulateLayoutsCollectionCombo();

			if ( isSourceLayoutPicker )
			{
				this.lblSeparator.Visible = false;
				this.chkResetDestinationLayout.Visible = false;
			}
			else
				this.coLayoutsCollection.DropDownStyle = Infragistics.Win.DropDownStyle.Default;

			this.openFileDialog1.Filter = "Ultragrid Layout Files (*.lyt) | *.lyt";
			this.openFileDialog1.FilterIndex = 1;
			this.openFileDialog1.DefaultExt = "lyt";

			this.saveFileDialog1.Filter = "Ultragrid Layout Files (*.lyt) | *.lyt";
			this.saveFileDialog1.FilterIndex = 1;
			this.saveFileDialog1.DefaultExt = "lyt";
		}

		/// <summary>
		/// Refreshes the combo from grid.Layouts and clears both text values; the selected source
		/// and the reset checkbox are left unchanged.
		/// </summary>
		internal void ResetUserModifiableFields()
		{
			this.PopulateLayoutsCollectionCombo();
			this.coLayoutsCollection.Text = string.Empty;
			this.txtLayoutFile.Text = string.Empty;
		}

		/// <summary>
		/// Returns false early for blank or missing paths, otherwise validates by fully loading the
		/// file and disposing the result.
		/// </summary>
		internal bool IsValidLayoutFile( string filename )
		{
			if ( filename == null || filename.Trim() == string.Empty )
				return false;

			if ( !File.Exists( filename ) )
				return false;

			UltraGridLayout layout = this.GetLayoutFromFile( filename );
			if ( layout == null )
				return false;

			layout.Dispose();
			return true;
		}

		/// <summary>
		/// Adds the layout objects themselves as items, so SelectedLayout can read them back from
		/// DataValue; with no grid yet the combo is left unchanged.
		/// </summary>
		private void PopulateLayoutsCollectionCombo()
		{
			if ( this.grid == null )
				return;

			this.coLayoutsCollection.Items.Clear();

			foreach ( UltraGridLayout layout in this.grid.Layouts )
			{
				this.coLayoutsCollection.Items.Add( layout );
			}
		}

		#endregion // Methods

		#region Event Handlers

		/// <summary>
		/// The dialog's return value is ignored; the chosen path is handled in FileDialog1_FileOk.
		/// </summary>
		private void txtLayoutFile_EditorButtonClick( object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e )
		{
			if ( this.isSourceLayoutPicker )
			{
				this.openFileDialog1.Title = "Select Layout File to Copy From";
				this.openFileDialog1.FileName = "*.lyt";
				this.openFileDialog1.ShowDialog( this.FindForm() );
			}
			else
			{
				this.saveFileDialog1.Title = "Select Layout File to Copy To";
				this.saveFileDialog1.FileName = "*.lyt";
				this.saveFileDialog1.ShowDialog( this.FindForm() );
			}
		}

		/// <summary>
		/// Acts only when this option becomes checked; unchecking the others runs their handlers,
		/// which just disable their editors.
		/// </summary>
		private void opSourceIsDisplayLayout_ValueChanged( object sender, System.EventArgs e )
		{
			if ( this.opSourceIsDisplayLayout.CheckedIndex > -1 )
			{
				if ( this.opSourceIsLayoutsCollection.CheckedIndex > -1 )
					this.opSourceIsLayoutsCollection.CheckedIndex = -1;
				if ( this.opSourceIsLayoutFile.CheckedIndex > -1 )
					this.opSourceIsLayoutFile.CheckedIndex = -1;

				this.SelectedLayoutSourceChanged( this, EventArgs.Empty );
				this.DirtyStateChanged( this, EventArgs.Empty );
			}
		}

		/// <summary>
		/// The combo's enabled state follows this option's check state.
		/// </summary>
		private void opSourceIsLayoutsCollection_ValueChanged( object sender, System.EventArgs e )
		{
			if ( this.opSourceIsLayoutsCollection.CheckedIndex > -1 )
			{
				this.coLayoutsCollection.Enabled = true;

				if ( this.opSourceIsDisplayLayout.CheckedIndex > -1 )
					this.opSourceIsDisplayLayout.CheckedIndex = -1;
				if ( this.opSourceIsLayoutFile.CheckedIndex > -1 )
					this.opSourceIsLayoutFile.CheckedIndex = -1;

				this.SelectedLayoutSourceChanged( this, EventArgs.Empty );
				this.DirtyStateChanged( this, EventArgs.Empty );
			}
			else
				this.coLayoutsCollection.Enabled = false;
		}

		/// <summary>
		/// The file box and its browse button are enabled only while this option is checked.
		/// </summary>
		private void opSourceIsLayoutFile_ValueChanged( object sender, System.EventArgs e )
		{
			if ( this.opSourceIsLayoutFile.CheckedIndex > -1 )
			{
				this.txtLayoutFile.Enabled = true;
				this.txtLayoutFile.ButtonsRight[0].Enabled = true;

				if ( this.opSourceIsDisplayLayout.CheckedIndex > -1 )
					this.opSourceIsDisplayLayout.CheckedIndex = -1;
				if ( this.opSourceIsLayoutsCollection.CheckedIndex > -1 )
					this.opSourceIsLayoutsCollection.CheckedIndex = -1;

				this.SelectedLayoutSourceChanged( this, EventArgs.Empty );
				this.DirtyStateChanged( this, EventArgs.Empty );
			}
			else
			{
				this.txtLayoutFile.Enabled = false;
				this.txtLayoutFile.ButtonsRight[0].Enabled = false;
			}
		}

		private void txtLayoutFile_ValueChanged( object sender, System.EventArgs e )
		{
			this.DirtyStateChanged( this, EventArgs.Empty );
		}

		private void coLayoutsCollection_ValueChanged( object sender, System.EventArgs e )
		{
			this.DirtyStateChanged( this, EventArgs.Empty );
		}

		/// <summary>
		/// Both dialogs share this handler, told apart by sender. A save path is accepted as
		/// chosen. An open path must load as a layout; otherwise a message is shown and e.Cancel
		/// keeps the dialog open so another file can be picked.
		/// </summary>
		private void FileDialog1_FileOk( object sender, System.ComponentModel.CancelEventArgs e )
		{
			if ( sender == this.saveFileDialog1 )
			{
				this.txtLayoutFile.Text = this.saveFileDialog1.FileName;
				this.DirtyStateChanged( this, EventArgs.Empty );
			}
			else if ( sender == this.openFileDialog1 )
			{
				if ( !this.IsValidLayoutFile( this.openFileDialog1.FileName ) )
				{
					MessageBox.Show( this.FindForm(), "The selected file is not a valid Layout file!", "Invalid Layout File", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
					e.Cancel = true;
					return;
				}

				this.txtLayoutFile.Text = this.openFileDialog1.FileName;
				this.DirtyStateChanged( this, EventArgs.Empty );
			}
		}

		#endregion // Event Handlers
	}

	#endregion // LayoutPickerControl Class
}
