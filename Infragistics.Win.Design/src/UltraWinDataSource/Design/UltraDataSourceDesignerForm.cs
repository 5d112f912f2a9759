/*
 * Runs a modal dialog that edits an UltraDataSource through an embedded
 * UltraDataSourceDesignerControl and wraps the edits in a designer transaction. The constructor
 * builds the UI first and then opens the transaction. OK and Apply commit it after pushing the
 * grid's data into the source, while Cancel resets the source and cancels it. Apply then opens a
 * fresh transaction. While the dialog is open the source's designer change notifications are off;
 * only a successful commit or a cancel turns them back on. The dialog's position and client size
 * are kept in the current user's registry between sessions.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Infragistics.Win.UltraWinDataSource;
using System.ComponentModel.Design;
using Infragistics.Shared;

#endregion // Using directives

namespace Infragistics.Win.UltraWinDataSource.Design
{
	/// <summary>
	/// Summary description for UltraDataSourceDesignerForm.
	/// </summary>
	public class UltraDataSourceDesignerForm : System.Windows.Forms.Form
	{
		private Infragistics.Win.Misc.UltraButton ultraButtonOK;
		private Infragistics.Win.Misc.UltraButton ultraButtonApply;
		private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Created in InitializeUI rather than InitializeComponent, because its constructor needs
		/// the data source passed to this form.
		/// </summary>
		private UltraDataSourceDesignerControl ultraDataSourceDesigner1;
		private UltraDataSource ultraDataSource;
		/// <summary>
		/// Both services stay null when the data source has no site. In that case no transaction is
		/// created and no change notifications are raised.
		/// </summary>
		private System.ComponentModel.Design.IComponentChangeService componentService = null;
		private System.ComponentModel.Design.IDesignerHost designerHostService = null;
		private UltraLabelEx lblTitle;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// Null when no designer host was found. Commit and cancel then skip the transaction step
		/// but still update the source.
		/// </summary>
		private DesignerTransaction transaction = null;

		#region Registry Keys
		// Registry keys for DataSource dialog
		//
		internal const String REG_KEY = "Software\\Infragistics\\UltraWinDataSource\\DesignerDialog";
		#endregion //Registry Keys

		#region Constructor
        /// <summary>
        /// Initializes a new instance of the UltraDataSourceDesignerForm class.
        /// </summary>
        /// <param name="ultraDataSource">The source whose type is to be designed</param>
        public UltraDataSourceDesignerForm(UltraDataSource ultraDataSource)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.ultraDataSource = ultraDataSource;
            this.InitializeUI();

			// Must come after the source is stored, since BeginTransaction reads
			// this.ultraDataSource.Site.
			this.BeginTransaction();
		}
		#endregion //Constructor

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
            
			base.Dispose( disposing );
		}
		#endregion //Dispose

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UltraDataSourceDesignerForm));
			this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
			this.ultraButtonApply = new Infragistics.Win.Misc.UltraButton();
			this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblTitle = new Infragistics.Win.UltraLabelEx();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraButtonOK
			// 
			this.ultraButtonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.ultraButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ultraButtonOK.Location = new System.Drawing.Point(312, 8);
			this.ultraButtonOK.Name = "ultraButtonOK";
			this.ultraButtonOK.Size = new System.Drawing.Size(96, 24);
			this.ultraButtonOK.TabIndex = 1;
			this.ultraButtonOK.Text = "OK";
			this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
			// 
			// ultraButtonApply
			// 
			this.ultraButtonApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.ultraButtonApply.Enabled = false;
			this.ultraButtonApply.Location = new System.Drawing.Point(520, 8);
			this.ultraButtonApply.Name = "ultraButtonApply";
			this.ultraButtonApply.Size = new System.Drawing.Size(96, 24);
			this.ultraButtonApply.TabIndex = 2;
			this.ultraButtonApply.Text = "Apply";
			this.ultraButtonApply.Click += new System.EventHandler(this.ultraButtonApply_Click);
			// 
			// ultraButtonCancel
			// 
			this.ultraButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ultraButtonCancel.Location = new System.Drawing.Point(416, 8);
			this.ultraButtonCancel.Name = "ultraButtonCancel";
			this.ultraButtonCancel.Size = new System.Drawing.Size(96, 24);
			this.ultraButtonCancel.TabIndex = 3;
			this.ultraButtonCancel.Text = "Cancel";
			this.ultraButtonCancel.Click += new System.EventHandler(this.ultraButtonCancel_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.ultraButtonApply,
				this.ultraButtonCancel,
				this.ultraButtonOK});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 382);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(624, 40);
			this.panel1.TabIndex = 4;
			// 
			// lblTitle
			// 
			appearance1.FontData.Name = "Trebuchet MS";
			appearance1.FontData.SizeInPoints = 18F;
			appearance1.Image = (System.Drawing.Bitmap)resources.GetObject("appearance1.Image");
			appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.lblTitle.Appearance = appearance1;
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.ImageSize = new System.Drawing.Size(32, 32);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Padding = new System.Drawing.Size(5, 0);
			this.lblTitle.Size = new System.Drawing.Size(624, 40);
			this.lblTitle.Style = Infragistics.Win.UltraLabelExStyle.Office2003OutlookNavPaneCurrentGroupHeader;
			this.lblTitle.TabIndex = 12;
			this.lblTitle.Text = "UltraDataSource Designer";
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 40);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(624, 342);
			this.panel2.TabIndex = 13;
			// 
			// UltraDataSourceDesignerForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(624, 422);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.panel2,
				this.lblTitle,
				this.panel1});
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.MinimizeBox = false;
			this.Name = "UltraDataSourceDesignerForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "UltraDataSource Designer";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.UltraDataSourceDesignerForm_Closing);
			this.Load += new System.EventHandler(this.UltraDataSourceDesignerForm_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region InitializeUI 
		private void InitializeUI()
		{
			this.ultraDataSourceDesigner1 = new UltraDataSourceDesignerControl(this.ultraDataSource);
			this.ultraDataSourceDesigner1.DirtyStateChanged += new UltraDataSourceDesignerControl.DirtyStateChangedEventHandler(this.ultraDataSourceDesignerControl1_DirtyStateChanged);
			this.ultraDataSourceDesigner1.Dock = DockStyle.Fill;

			this.panel2.Controls.Add(this.ultraDataSourceDesigner1);

			// Localize designer strings.
			// 
			this.Text					= SR.GetString("DesignerForm_Title");
			this.lblTitle.Text			= SR.GetString("DesignerForm_Title2");
			this.ultraButtonOK.Text		= SR.GetString("DesignerForm_BtnOK");
			this.ultraButtonApply.Text	= SR.GetString("DesignerForm_BtnApply");
			this.ultraButtonCancel.Text	= SR.GetString("DesignerForm_BtnCacnel");
		}
		#endregion //InitializeUI
		
		private void BeginTransaction()
		{
			System.ComponentModel.ISite site = this.ultraDataSource.Site;

			// Get the designer host service if the component is sited.
			if (site != null)
			{
				this.componentService = (IComponentChangeService)site.GetService(typeof(IComponentChangeService));
				this.designerHostService = (IDesignerHost)site.GetService(typeof(IDesignerHost));
			}

			// Create the transaction.
			if (designerHostService != null)
			{
				// Localize designer strings.
				// 
				this.transaction = designerHostService.CreateTransaction(SR.GetString("DesignerTransactionName"));
			}

			if (this.componentService != null)
			{
				// Reports one changing/changed pair for the whole source at the start of the
				// session. The next statement then turns off the source's own designer change
				// notifications until a commit or cancel.
				componentService.OnComponentChanging(ultraDataSource, null);
				componentService.OnComponentChanged(ultraDataSource, null, null, null);
			}

			((IUltraComponent)this.ultraDataSource).DesignerChangeNotificationsEnabled = false;
		}

		private void CommitTransaction()
		{
			// When dialog closes, update the DataSource using the information
			// from the grid.
			//
			try
			{
				// If pushing the grid edits into the source throws, the catch shows a message and
				// returns early. Notifications then stay off and the transaction stays open, so
				// the user can correct the data and try again.
				this.ultraDataSourceDesigner1.ultraGridDataEntry.UpdateData();
				this.ultraDataSourceDesigner1.IsDirty = false;
			}
			catch
			{
				MessageBox.Show(this.FindForm(),
					SR.GetString("UltraDataSourceDesigner_FailedToUpdateDataMessage"),
					// Localize designer strings.
					// 
					SR.GetString("UltraDataSourceDesigner_FailedToUpdateDataTitle"),
					MessageBoxButtons.OK, MessageBoxIcon.Error);

				// Clearing DialogResult keeps the form open when this runs from the OK button,
				// whose DialogResult of OK would otherwise close the dialog.
				this.DialogResult = DialogResult.None;

				return;
			}

			((IUltraComponent)this.ultraDataSource).DesignerChangeNotificationsEnabled = true;
			if (this.transaction != null)
				this.transaction.Commit();
		}

		private void CancelTransaction()
		{
			// Restore to the last persisted state and 
			// cancel transaction
			//
            IDataSourceDesignInfo designInfo = this.ultraDataSource;
            // Initializing is set to true for the reset and then restored to its earlier value,
            // even if Reset or Cancel throws.
            bool prevInitializing = designInfo.Initializing;
            designInfo.Initializing = true;

            try
            {
                ((IUltraComponent)this.ultraDataSource).DesignerChangeNotificationsEnabled = true;
                this.ultraDataSource.Reset();

                if (this.transaction != null)
                    this.transaction.Cancel();
            }
            finally
            {
                designInfo.Initializing = prevInitializing;
            }
		}

		#region Registry Operations
		/// <summary>
		/// Apply the settings from the registry
		/// </summary>
		private void ApplySettingsFromRegistry()
		{
			RegistryKey rk = null;
			try
			{
				// OpenSubKey returns null when the key has never been written, so on the first run
				// the layout from InitializeComponent is kept.
				rk = Registry.CurrentUser.OpenSubKey(REG_KEY);

				if (rk != null)
				{
					// Get the X and Y coordinates of the designer dialog from the
					// registry.  Form position will be saved when the dialog is closed.
					//
					int x = Convert.ToInt32(rk.GetValue("DialogX", this.Left));
					// A missing value falls back to the form's current position. The saved point
					// is applied only if it lies inside the bounds of the screen nearest to it, so
					// a monitor removed since the last session cannot leave the dialog off-screen.
					int y = Convert.ToInt32(rk.GetValue("DialogY", this.Top));
					Point p = new Point(x,y);
					Screen screen = Screen.FromPoint(p);
					if (screen.Bounds.Contains(p))
						this.Location = p;

					// Get the Width and Height of the designer dialog from the
					// registry.  Form Width adn Height will be saved when dialog is closed.
					//
					int iWidth = Convert.ToInt32(rk.GetValue( "DialogWidth", this.Width ));
					int iHeight = Convert.ToInt32(rk.GetValue( "DialogHeight", this.Height ));
					// The saved size is applied as ClientSize, which matches how
					// SaveSettingsToRegistry writes it.
					this.ClientSize = new Size(iWidth,iHeight);
				}
			}
			finally
			{
				if (rk != null)
					rk.Close();
			}
		}

        private void SaveSettingsToRegistry()
		{
			RegistryKey rk = null;
			try
			{
				// CreateSubKey opens the key, or creates it if it does not exist yet.
				rk = Registry.CurrentUser.CreateSubKey(UltraDataSourceDesignerForm.REG_KEY);

				if (rk != null)
				{
					// Save current form position to the registry so that it can
					// be restored when starting the dialog again
					//
					rk.SetValue("DialogX", this.Location.X);
					rk.SetValue("DialogY", this.Location.Y);

					// Save current form width and height so the dialog will open up
					// to the size at which it was closed
					//
					rk.SetValue("DialogWidth", this.ClientSize.Width);
					rk.SetValue("DialogHeight", this.ClientSize.Height);
				}
			}
			finally
			{
				if (rk != null)
					rk.Close();
			}
		}
		#endregion //Registry Operations

		#region Event Handlers

		private void UltraDataSourceDesignerForm_Load(object sender, System.EventArgs e)
		{
			this.ApplySettingsFromRegistry();
		}

		private void ultraButtonOK_Click(object sender, System.EventArgs e)
		{
			this.CommitTransaction();
		}

		private void ultraButtonApply_Click(object sender, System.EventArgs e)
		{
			this.CommitTransaction();
			// A transaction that is still open here means the commit failed, so it is kept. When
			// there is no designer host the transaction is null, and BeginTransaction runs again
			// to switch the source's notifications back off after the commit turned them on.
			if (this.transaction == null || this.transaction.Committed)
				this.BeginTransaction();
		}

		private void ultraButtonCancel_Click(object sender, System.EventArgs e)
		{
			this.CancelTransaction();	
		}

		private void ultraDataSourceDesignerControl1_DirtyStateChanged(object sender,UltraDataSourceDesignerControl.DirtyStateChangedEventArgs e)
		{
			// Apply is enabled only while the embedded designer reports unsaved edits. A
			// successful CommitTransaction clears IsDirty.
			this.ultraButtonApply.Enabled = e.DirtyState;
		}

		private void UltraDataSourceDesignerForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Runs on every close, whatever the button or route. It saves the form's own placement
			// and also asks the embedded control to save its settings.
			this.SaveSettingsToRegistry();

			if (this.ultraDataSourceDesigner1 != null)
				this.ultraDataSourceDesigner1.SaveSettingsToRegistry();
		}
		#endregion //Event Handlers 
	}
}
