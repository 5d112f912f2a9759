/*
 * Dialog that links an employee to a directory account picked from a searchable preview grid. On
 * load the search box gets PreSelectedSearch and a background worker builds and initializes the
 * ActiveDirectoryController. When the worker completes, the event handlers are attached and
 * InitializePreview builds one grid column per synced mapping and fills rows from the current
 * search text. Choosing a row stores its ActiveDirectoryId in SelectedId, and HasChanges compares
 * that with the employee's current id to enable OK. Saving only sets hasSaved, which makes
 * HasChanges false from then on.
 */
using Infragistics.Windows.DataPresenter;
using Prime.Client.Controller;
using Prime.Client.Controls;
using Prime.Client.Controls.Grids;
using Prime.Client.Resources.ResourceHelper;
using Prime.DataObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms.Integration;

using Button = System.Windows.Forms.Button;
using TextBox = System.Windows.Forms.TextBox;

namespace Prime.Client.Forms
{
	public class FormActiveDirectorySelectAssignment : BaseDialog
	{
		/// <summary>
		/// Its ActiveDirectoryId is the baseline that HasChanges compares SelectedId against.
		/// </summary>
		private readonly EmployeeData currentEmployee;
		/// <summary>
		/// Created in the worker's DoWork step; the handlers that use it are attached only after
		/// that step completes.
		/// </summary>
		private ActiveDirectoryController activeDirectoryController;
        /// <summary>
        /// Set by OnSave; once true, HasChanges stays false for the rest of the dialog's life.
        /// </summary>
        private bool hasSaved;
        /// <summary>
        /// Set from the active grid row; a value set before loading makes InitializePreview select
        /// and activate the row with that id.
        /// </summary>
        public string SelectedId { get; set; }
		public string PreSelectedSearch { get; set; }
		/// <summary>
		/// OK is enabled only when the chosen account differs from the employee's current one.
		/// </summary>
		protected override bool IsValid
		{
			get { return HasChanges; }
		}

		protected override bool HasChanges
		{
            // Example: the employee has id "A1"; selecting a row with "B2" gives true, selecting
            // back "A1" gives false, and any value after a save gives false.
            get { return !hasSaved && SelectedId != currentEmployee.ActiveDirectoryId; }
		}

		public FormActiveDirectorySelectAssignment( EmployeeData employee )
		{
			currentEmployee = employee;
			InitializeComponent();
			// The button images are set after InitializeComponent, because the buttons are created
			// there.
			buttonSettings.Image = (Image)ResourceHelper.GetImage( "Settings16" );
			buttonUpdateMappings.Image = (Image)ResourceHelper.GetImage( "Refresh16" );

			// This runs after InitializeComponent, so it overrides the designer's ShowButtonApply
			// = true.
			ShowButtonApply = false;
            AskForSaveOnClose = true;
        }

		protected override bool OnSave()
		{
			try
            {
				hasSaved = true;
			}
			catch( Exception exc )
			{
				Globals.HandleException(exc);
				return false;
			}
			return base.OnSave();
		}

		protected override void OnLoad( EventArgs e )
		{
			try
			{
				// The search text is set before the TextChanged handler is attached, so it
				// triggers no preview update; InitializePreview later uses it as the first filter.
				textBoxSearch.Text = PreSelectedSearch;
				base.OnLoad( e );
				RunBackgroundWorker();
			}
			catch( Exception exc )
			{
				Globals.HandleException(exc);
			}
		}

		protected override void OnBackgroundWorkerDoWork( object sender, DoWorkEventArgs e )
		{
			try
			{
				// Connecting and loading the mappings happens here in the worker step instead of
				// in OnLoad.
				activeDirectoryController = new ActiveDirectoryController();
				activeDirectoryController.Initialize();
				base.OnBackgroundWorkerDoWork( sender, e );
			}
			catch( Exception exc )
			{
				Globals.HandleException(exc);
			}
		}

		protected override void OnBackgroundWorkerRunCompleted( object sender, RunWorkerCompletedEventArgs e )
		{
			try
			{
				// Handlers are attached only now, after DoWork has created and initialized the
				// controller they use.
				buttonUpdateMappings.Click += ButtonUpdateMappingsClick;
				buttonSettings.Click += ButtonSettingsClick;
				textBoxSearch.TextChanged += TextBoxSearchTextChanged;
				gridSynPreview.DoubleClicked += GridSynPreviewDelegateDoubleClickCell;
				gridSynPreview.SelectedItemChanged += GridSynPreviewSelectedItemChanged;
				InitializePreview();
				base.OnBackgroundWorkerRunCompleted( sender, e );
			}
			catch( Exception exc )
			{
				Globals.HandleException(exc);
			}
		}

		private void TextBoxSearchTextChanged( object sender, EventArgs e )
		{
			try
			{
				// With no working connection, a retry happens on each keystroke; the preview is
				// updated only when the retry succeeds.
				if( !activeDirectoryController.ConnectionOk )
				{
					//retry checking when the user is changing the search string
                    if (activeDirectoryController.CheckConnection())
                    {
	                    activeDirectoryController.UpdatePreviewData( textBoxSearch.Text );
	                    // After new data arrives, visible columns are resized to fit the rows now
	                    // shown.
	                    foreach( Field field in gridSynPreview.Fields )
	                    {
		                    if( field.Visibility == System.Windows.Visibility.Visible )
		                    {
			                    field.PerformAutoSize();
		                    }
	                    }
                    }
				}
				else
				{
                    activeDirectoryController.UpdatePreviewData(textBoxSearch.Text);
                    foreach (Field field in gridSynPreview.Fields)
                    {
	                    if( field.Visibility == System.Windows.Visibility.Visible )
	                    {
		                    field.PerformAutoSize();
	                    }
                    }
                }
                
			}
			catch( Exception exc )
			{
				Globals.HandleException(exc);
			}
		}

		private void GridSynPreviewDelegateDoubleClickCell()
		{
			try
			{
				OnButtonOkClicked();
			}
			catch( Exception exc )
			{
				Globals.HandleException(exc);
			}
		}

		private void GridSynPreviewSelectedItemChanged( object previousItem, object newItem )
		{
			try
			{
				// The label is reset first, so it keeps the default text when no row is active;
				// SelectedId, however, keeps its last value.
				label1.Text = "Kein Benutzer zugewiesen";
				if( gridSynPreview.ActiveDataItem != null )
				{
					// Both values are read from the row's Data dictionary by mapping key.
					label1.Text = "CN=" + ( (ActiveDirectoryPreviewItem)gridSynPreview.ActiveDataItem ).Data["EmployeeUserNameData"];
					SelectedId = ( (ActiveDirectoryPreviewItem)gridSynPreview.ActiveDataItem ).Data["ActiveDirectoryId"];
				}
				// Re-evaluates IsValid and HasChanges with the new SelectedId.
				UpdateDialogButtons();
			}
			catch( Exception exc )
			{
				Globals.HandleException(exc);
			}
		}

		private void ButtonSettingsClick( object sender, EventArgs e )
		{
			try
			{
				App.MyMainWindow.ShowForm("ActiveDirectorySettings", "SettingsActiveDirectory16");
				// The controller is re-initialized after the settings form so the grid is rebuilt
				// from the current mappings.
				activeDirectoryController.Initialize();
				InitializePreview();
			}
			catch( Exception exc )
			{
				Globals.HandleException(exc);
			}
		}
		private void ButtonUpdateMappingsClick( object sender, EventArgs e )
        {
            try
            {
                activeDirectoryController.Initialize();
                InitializePreview();

            }
            catch (Exception exc)
            {
                Globals.HandleException(exc);
            }
		}
		private void InitializePreview()
		{
			try
			{
				// Without a connection, the grid is left as it was.
				activeDirectoryController.CheckConnection();
				if( activeDirectoryController.ConnectionOk )
				{
					activeDirectoryController.UpdatePreviewData( textBoxSearch.Text );
					gridSynPreview.InitializeLayout();
					// Columns are cleared before they are added again, so repeated calls from the
					// refresh and settings buttons do not duplicate them.
					gridSynPreview.Fields.Clear();
					gridSynPreview.ShowRecordSelectors = false;
					gridSynPreview.ShowGroupBox = false;

                    foreach (KeyValuePair< string, Tuple< string, bool>> keyValuePair in activeDirectoryController.ActiveDirectoryMappings )
                    {
						// A mapping becomes a column only if its Item1 is non-empty and its Item2
						// is true; the "DepartmentId" key is always skipped.
						if( !string.IsNullOrEmpty(keyValuePair.Value.Item1) && keyValuePair.Value.Item2 && keyValuePair.Key != "DepartmentId" )
                        {
                            AddField( keyValuePair.Key);
						}
					}

					foreach( Field field in gridSynPreview.Fields )
					{
						if( field.Visibility == System.Windows.Visibility.Visible )
						{
							field.PerformAutoSize();
						}
					}

					// Restores the earlier selection after a rebuild by matching each row's
					// ActiveDirectoryId with SelectedId.
					if( !String.IsNullOrEmpty( SelectedId ) )
					{
						foreach( Record record in gridSynPreview.Records )
						{
							ActiveDirectoryPreviewItem dataItem = (ActiveDirectoryPreviewItem)( (DataRecord)record ).DataItem;
							if( dataItem != null && dataItem.Data["ActiveDirectoryId"] == SelectedId )
							{
								record.IsSelected = true;
								record.IsActive = true;
							}
						}
					}
				}
			}
			catch( Exception exc )
			{
				Globals.HandleException(exc);
			}
		}

		/// <summary>
		/// Adds one unbound string column for a mapping key, titled from TitleMappings and placed
		/// at the mapping's Position; returns null if anything fails.
		/// </summary>
		private Field AddField( string key)
		{
			try
			{
				Field field = gridSynPreview.AddUnboundField( key, activeDirectoryController.TitleMappings[key], typeof( string ), activeDirectoryController.KeyMappings[key].DoSync && !string.IsNullOrEmpty(activeDirectoryController.KeyMappings[key].ActiveDirectoryNameField), true, 0 );
				// The binding path indexes the item's Data dictionary; key "ActiveDirectoryId"
				// gives the path "Data[ActiveDirectoryId]".
				field.AlternateBinding = new System.Windows.Data.Binding( "Data[" + key + "]" );
				field.Settings.Width = new FieldLength( FieldLength.Auto );
				// Auto width is measured over the rows in view only, and the column can neither be
				// fixed nor pinned.
				field.Settings.AutoSizeScope = FieldAutoSizeScope.ViewableRecords;
				field.Settings.AutoSizeOptions = FieldAutoSizeOptions.All;
				field.FixedLocation = FixedFieldLocation.Scrollable;
				field.Settings.AllowFixing = AllowFieldFixing.No;
                field.Column = activeDirectoryController.KeyMappings[key].Position;
				return field;
            }
			catch( Exception exc )
			{
				Globals.HandleException(exc);
			}
			return null;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormActiveDirectorySelectAssignment));
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.resolveByUserName = new System.Windows.Forms.ToolStripMenuItem();
			this.label1 = new System.Windows.Forms.Label();
			this.elementHost3 = new System.Windows.Forms.Integration.ElementHost();
			this.gridSynPreview = new Prime.Client.Controls.Grids.GridControlBase();
			this.textBoxSearch = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.buttonSettings = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.buttonUpdateMappings = new System.Windows.Forms.Button();
			this.panelMain.SuspendLayout();
			this.contextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(254, 4);
			// 
			// buttonApply
			// 
			this.buttonApply.Location = new System.Drawing.Point(346, 4);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(438, 4);
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.buttonUpdateMappings);
			this.panelMain.Controls.Add(this.buttonSettings);
			this.panelMain.Controls.Add(this.label2);
			this.panelMain.Controls.Add(this.textBoxSearch);
			this.panelMain.Controls.Add(this.elementHost3);
			this.panelMain.Controls.Add(this.label1);
			this.panelMain.Size = new System.Drawing.Size(528, 444);
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.resolveByUserName});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(241, 26);
			// 
			// resolveByUserName
			// 
			this.resolveByUserName.Name = "resolveByUserName";
			this.resolveByUserName.Size = new System.Drawing.Size(240, 22);
			this.resolveByUserName.Text = "Durch Benutzernamen auflösen";
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(13, 425);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(503, 15);
			this.label1.TabIndex = 4;
			this.label1.Text = "Kein Benutzer zugewiesen";
			// 
			// elementHost3
			// 
			this.elementHost3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.elementHost3.ContextMenuStrip = this.contextMenuStrip;
			this.elementHost3.Location = new System.Drawing.Point(16, 40);
			this.elementHost3.Name = "elementHost3";
			this.elementHost3.Size = new System.Drawing.Size(500, 379);
			this.elementHost3.TabIndex = 3;
			this.elementHost3.Text = "elementHost3";
			this.elementHost3.Child = this.gridSynPreview;
			// 
			// textBoxSearch
			// 
			this.textBoxSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxSearch.Location = new System.Drawing.Point(60, 12);
			this.textBoxSearch.Name = "textBoxSearch";
			this.textBoxSearch.Size = new System.Drawing.Size(388, 20);
			this.textBoxSearch.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(13, 15);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Suche:";
			// 
			// buttonSettings
			// 
			this.buttonSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSettings.Location = new System.Drawing.Point(487, 9);
			this.buttonSettings.Name = "buttonSettings";
			this.buttonSettings.Size = new System.Drawing.Size(29, 25);
			this.buttonSettings.TabIndex = 2;
			this.toolTip1.SetToolTip(this.buttonSettings, "Active Directory Einstellungen");
			this.buttonSettings.UseVisualStyleBackColor = true;
			// 
			// buttonUpdateMappings
			// 
			this.buttonUpdateMappings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonUpdateMappings.Location = new System.Drawing.Point(454, 9);
			this.buttonUpdateMappings.Margin = new System.Windows.Forms.Padding(0);
			this.buttonUpdateMappings.Name = "buttonUpdateMappings";
			this.buttonUpdateMappings.Size = new System.Drawing.Size(28, 25);
			this.buttonUpdateMappings.TabIndex = 5;
			this.toolTip1.SetToolTip(this.buttonUpdateMappings, "Zuweisungen Aktualisieren");
			this.buttonUpdateMappings.UseVisualStyleBackColor = true;
			// 
			// FormActiveDirectorySelectAssignment
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(528, 497);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.MaximizeBox = true;
			this.MinimumSize = new System.Drawing.Size(544, 39);
			this.Name = "FormActiveDirectorySelectAssignment";
			this.ShowButtonApply = true;
			this.ShowButtonCancel = true;
			this.ShowButtonOk = true;
			this.ShowDialogButtonPanel = true;
			this.ShowStatusStrip = true;
			this.Text = "Active Directory Benutzerwahl";
			this.Controls.SetChildIndex(this.panelMain, 0);
			this.panelMain.ResumeLayout(false);
			this.panelMain.PerformLayout();
			this.contextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.Integration.ElementHost elementHost3;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem resolveByUserName;
		/// <summary>
		/// Shows the account of the active row, prefixed with "CN=".
		/// </summary>
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// WPF grid hosted inside elementHost3.
		/// </summary>
		private Prime.Client.Controls.Grids.GridControlBase gridSynPreview;
		private System.Windows.Forms.Label label2;
		private TextBox textBoxSearch;
		private Button buttonSettings;
		private System.Windows.Forms.ToolTip toolTip1;
		private Button buttonUpdateMappings;
	}
}
