namespace Prime.Client.Controls
{
	public partial class BaseCheckboxTree
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonSelectAll = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolSelectAllFields");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonSelectNone = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolSelectNoneFields");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuToolFields");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonSelectAllFields = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolSelectAllFields");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonSelectNoneFields = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolSelectNoneFields");
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.DockWithinContainerBaseType = typeof(Prime.Client.Forms.BaseDialog);
            this.ultraToolbarsManager.ShowFullMenusDelay = 500;
            buttonSelectAll.SharedPropsInternal.Caption = "Alle auswählen";
            buttonSelectNone.SharedPropsInternal.Caption = "Nichts auswählen";
            popupMenuTool1.SharedPropsInternal.Caption = "PopupMenuToolFields";
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonSelectAllFields,
            buttonSelectNoneFields});
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonSelectAll,
            buttonSelectNone,
            popupMenuTool1});
            this.ultraToolbarsManager.Visible = false;
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

		#endregion

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
		private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
	}
}
