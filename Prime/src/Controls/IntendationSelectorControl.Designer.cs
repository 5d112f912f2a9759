namespace Prime.Client.Controls
{
    using System.Windows.Forms;
    using System.Drawing;
    
    partial class IntendationSelectorControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Gliederung 3 (Alt-3)", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfoInfinite = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Alle Vorgänge aufklappen (Alt-0)", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Gliederung 1 (Alt-1)", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Gliederung 2 (Alt-2)", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Gliederung 4 (Alt-4)", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            this.ultraCheckEditor3 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorInfinite = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor4 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraToolTipManagerIntendationSelectorControl = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.SuspendLayout();
            // 
            // ultraCheckEditor3
            // 
            appearance5.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance5.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance5.TextHAlignAsString = "Center";
            appearance5.TextVAlignAsString = "Middle";
            this.ultraCheckEditor3.Appearance = appearance5;
            this.ultraCheckEditor3.Location = new System.Drawing.Point(40, 0);
            this.ultraCheckEditor3.Margin = new System.Windows.Forms.Padding(0);
            this.ultraCheckEditor3.Name = "ultraCheckEditor3";
            this.ultraCheckEditor3.Size = new System.Drawing.Size(20, 26);
            this.ultraCheckEditor3.Style = Infragistics.Win.EditCheckStyle.Button;
            this.ultraCheckEditor3.TabIndex = 2;
            this.ultraCheckEditor3.Text = "3";
            ultraToolTipInfo3.ToolTipText = "Gliederung 3 (Alt-3)";
            this.ultraToolTipManagerIntendationSelectorControl.SetUltraToolTip(this.ultraCheckEditor3, ultraToolTipInfo3);
            // 
            // ultraCheckEditorInfinite
            // 
            appearance2.FontData.SizeInPoints = 14F;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            this.ultraCheckEditorInfinite.Appearance = appearance2;
            this.ultraCheckEditorInfinite.Location = new System.Drawing.Point(80, 0);
            this.ultraCheckEditorInfinite.Margin = new System.Windows.Forms.Padding(0);
            this.ultraCheckEditorInfinite.Name = "ultraCheckEditorInfinite";
            this.ultraCheckEditorInfinite.Size = new System.Drawing.Size(20, 26);
            this.ultraCheckEditorInfinite.Style = Infragistics.Win.EditCheckStyle.Button;
            this.ultraCheckEditorInfinite.TabIndex = 4;
            this.ultraCheckEditorInfinite.Text = "∞";
            ultraToolTipInfoInfinite.ToolTipText = "Alle Vorgänge aufklappen (Alt-0)";
            this.ultraToolTipManagerIntendationSelectorControl.SetUltraToolTip(this.ultraCheckEditorInfinite, ultraToolTipInfoInfinite);
            // 
            // ultraCheckEditor1
            // 
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Middle";
            this.ultraCheckEditor1.Appearance = appearance3;
            this.ultraCheckEditor1.Location = new System.Drawing.Point(0, 0);
            this.ultraCheckEditor1.Margin = new System.Windows.Forms.Padding(0);
            this.ultraCheckEditor1.Name = "ultraCheckEditor1";
            this.ultraCheckEditor1.Size = new System.Drawing.Size(20, 26);
            this.ultraCheckEditor1.Style = Infragistics.Win.EditCheckStyle.Button;
            this.ultraCheckEditor1.TabIndex = 0;
            this.ultraCheckEditor1.Text = "1";
            ultraToolTipInfo1.ToolTipText = "Gliederung 1 (Alt-1)";
            this.ultraToolTipManagerIntendationSelectorControl.SetUltraToolTip(this.ultraCheckEditor1, ultraToolTipInfo1);
            // 
            // ultraCheckEditor2
            // 
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance4.TextHAlignAsString = "Center";
            appearance4.TextVAlignAsString = "Middle";
            this.ultraCheckEditor2.Appearance = appearance4;
            this.ultraCheckEditor2.Location = new System.Drawing.Point(20, 0);
            this.ultraCheckEditor2.Margin = new System.Windows.Forms.Padding(0);
            this.ultraCheckEditor2.Name = "ultraCheckEditor2";
            this.ultraCheckEditor2.Size = new System.Drawing.Size(20, 26);
            this.ultraCheckEditor2.Style = Infragistics.Win.EditCheckStyle.Button;
            this.ultraCheckEditor2.TabIndex = 1;
            this.ultraCheckEditor2.Text = "2";
            ultraToolTipInfo2.ToolTipText = "Gliederung 2 (Alt-2)";
            this.ultraToolTipManagerIntendationSelectorControl.SetUltraToolTip(this.ultraCheckEditor2, ultraToolTipInfo2);
            // 
            // ultraCheckEditor4
            // 
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.ultraCheckEditor4.Appearance = appearance1;
            this.ultraCheckEditor4.Location = new System.Drawing.Point(60, 0);
            this.ultraCheckEditor4.Margin = new System.Windows.Forms.Padding(0);
            this.ultraCheckEditor4.Name = "ultraCheckEditor4";
            this.ultraCheckEditor4.Size = new System.Drawing.Size(20, 26);
            this.ultraCheckEditor4.Style = Infragistics.Win.EditCheckStyle.Button;
            this.ultraCheckEditor4.TabIndex = 3;
            this.ultraCheckEditor4.Text = "4";
            ultraToolTipInfo4.ToolTipText = "Gliederung 4 (Alt-4)";
            this.ultraToolTipManagerIntendationSelectorControl.SetUltraToolTip(this.ultraCheckEditor4, ultraToolTipInfo4);
            // 
            // ultraToolTipManagerIntendationSelectorControl
            // 
            this.ultraToolTipManagerIntendationSelectorControl.ContainingControl = this;
            this.ultraToolTipManagerIntendationSelectorControl.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Default;
            // 
            // IntendationSelectorControl
            // 
            this.Controls.Add(this.ultraCheckEditor4);
            this.Controls.Add(this.ultraCheckEditor3);
            this.Controls.Add(this.ultraCheckEditorInfinite);
            this.Controls.Add(this.ultraCheckEditor1);
            this.Controls.Add(this.ultraCheckEditor2);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(100, 26);
            this.MinimumSize = new System.Drawing.Size(100, 26);
            this.Name = "IntendationSelectorControl";
            this.Size = new System.Drawing.Size(100, 26);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor3;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorInfinite;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor4;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManagerIntendationSelectorControl;
    }
}
