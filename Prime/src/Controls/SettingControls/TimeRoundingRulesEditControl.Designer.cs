namespace Prime.Client.Controls.SettingControls {
  partial class TimeRoundingRulesEditControl {
    /// <summary> 
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent() {
      global::Infragistics.Win.Appearance appearance1 = new global::Infragistics.Win.Appearance();
      global::Infragistics.Win.Appearance appearance2 = new global::Infragistics.Win.Appearance();
      global::Infragistics.Win.Appearance appearance3 = new global::Infragistics.Win.Appearance();
      global::Infragistics.Win.Appearance appearance4 = new global::Infragistics.Win.Appearance();
      global::Infragistics.Win.Appearance appearance5 = new global::Infragistics.Win.Appearance();
      global::Infragistics.Win.Appearance appearance6 = new global::Infragistics.Win.Appearance();
      global::Infragistics.Win.Appearance appearance7 = new global::Infragistics.Win.Appearance();
      global::Infragistics.Win.Appearance appearance9 = new global::Infragistics.Win.Appearance();
      global::Infragistics.Win.Appearance appearance11 = new global::Infragistics.Win.Appearance();
      global::Infragistics.Win.Appearance appearance12 = new global::Infragistics.Win.Appearance();
      global::Infragistics.Win.Appearance appearance13 = new global::Infragistics.Win.Appearance();
      global::Infragistics.Win.Appearance appearance14 = new global::Infragistics.Win.Appearance();
      this.ultraGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this.buttonAdd = new System.Windows.Forms.Button();
      this.buttonDelete = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
      this.SuspendLayout();
      // 
      // ultraGrid
      // 
      this.ultraGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      appearance1.BackColor = System.Drawing.SystemColors.Window;
      appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
      this.ultraGrid.DisplayLayout.Appearance = appearance1;
      this.ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.ultraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
      appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance2.BorderColor = System.Drawing.SystemColors.Window;
      this.ultraGrid.DisplayLayout.GroupByBox.Appearance = appearance2;
      appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
      this.ultraGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
      this.ultraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.ultraGrid.DisplayLayout.GroupByBox.Hidden = true;
      appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
      appearance4.BackColor2 = System.Drawing.SystemColors.Control;
      appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
      this.ultraGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
      this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
      this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
      appearance5.BackColor = System.Drawing.SystemColors.Window;
      appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
      this.ultraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance5;
      appearance6.BackColor = System.Drawing.SystemColors.Highlight;
      appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.ultraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance6;
      this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
      this.ultraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
      appearance7.BackColor = System.Drawing.SystemColors.Window;
      this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance7;
      appearance9.BorderColor = System.Drawing.Color.Silver;
      appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      this.ultraGrid.DisplayLayout.Override.CellAppearance = appearance9;
      this.ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
      this.ultraGrid.DisplayLayout.Override.CellPadding = 0;
      appearance11.BackColor = System.Drawing.SystemColors.Control;
      appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
      appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance11.BorderColor = System.Drawing.SystemColors.Window;
      this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance11;
      appearance12.TextHAlignAsString = "Left";
      this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance12;
      this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
      this.ultraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
      appearance13.BackColor = System.Drawing.SystemColors.Window;
      appearance13.BorderColor = System.Drawing.Color.Silver;
      this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance13;
      this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
      appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
      this.ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
      this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
      this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this.ultraGrid.Location = new System.Drawing.Point(0, 29);
      this.ultraGrid.Name = "ultraGrid";
      this.ultraGrid.Size = new System.Drawing.Size(457, 121);
      this.ultraGrid.TabIndex = 2;
      this.ultraGrid.Text = "ultraGrid1";
      // 
      // buttonAdd
      // 
      this.buttonAdd.Location = new System.Drawing.Point(0, 3);
      this.buttonAdd.Name = "buttonAdd";
      this.buttonAdd.Size = new System.Drawing.Size(75, 23);
      this.buttonAdd.TabIndex = 0;
      this.buttonAdd.Text = "Neu";
      this.buttonAdd.UseVisualStyleBackColor = true;
      // 
      // buttonDelete
      // 
      this.buttonDelete.Enabled = false;
      this.buttonDelete.Location = new System.Drawing.Point(81, 3);
      this.buttonDelete.Name = "buttonDelete";
      this.buttonDelete.Size = new System.Drawing.Size(75, 23);
      this.buttonDelete.TabIndex = 1;
      this.buttonDelete.Text = "Entfernen";
      this.buttonDelete.UseVisualStyleBackColor = true;
      // 
      // TimeRoundingRulesEditControl
      // 
      this.Controls.Add(this.buttonDelete);
      this.Controls.Add(this.buttonAdd);
      this.Controls.Add(this.ultraGrid);
      this.Name = "TimeRoundingRulesEditControl";
      this.Size = new System.Drawing.Size(457, 150);
      ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion

    private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid;
    private System.Windows.Forms.Button buttonAdd;
    private System.Windows.Forms.Button buttonDelete;
  }
}
