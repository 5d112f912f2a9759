namespace Prime.Client.Controls.ProjectTasks
{
    using Prime.Client.Properties;

    public partial class ProjectTaskCosts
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
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.groupBoxCostPrice = new System.Windows.Forms.GroupBox();
            this.ultraCheckEditorAutoCalc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraNumericEditorPrice = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditorCosts = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelCosts = new System.Windows.Forms.Label();
            this.labelPrice = new System.Windows.Forms.Label();
            this.groupBoxBudget = new System.Windows.Forms.GroupBox();
            this.ultraNumericEditorBudgetIncome = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditorBudgetExpense = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelBudgetExpense = new System.Windows.Forms.Label();
            this.labelBudgetIncome = new System.Windows.Forms.Label();
            this.groupBoxCostPrice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorAutoCalc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorCosts)).BeginInit();
            this.groupBoxBudget.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorBudgetIncome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorBudgetExpense)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxCostPrice
            // 
            this.groupBoxCostPrice.Controls.Add(this.ultraCheckEditorAutoCalc);
            this.groupBoxCostPrice.Controls.Add(this.ultraNumericEditorPrice);
            this.groupBoxCostPrice.Controls.Add(this.ultraNumericEditorCosts);
            this.groupBoxCostPrice.Controls.Add(this.labelCosts);
            this.groupBoxCostPrice.Controls.Add(this.labelPrice);
            this.groupBoxCostPrice.Location = new System.Drawing.Point(3, 3);
            this.groupBoxCostPrice.Name = "groupBoxCostPrice";
            this.groupBoxCostPrice.Size = new System.Drawing.Size(214, 100);
            this.groupBoxCostPrice.TabIndex = 5;
            this.groupBoxCostPrice.TabStop = false;
            this.groupBoxCostPrice.Text = "Kosten/Preis";
            // 
            // ultraCheckEditorAutoCalc
            // 
            this.ultraCheckEditorAutoCalc.Location = new System.Drawing.Point(54, 72);
            this.ultraCheckEditorAutoCalc.Name = "ultraCheckEditorAutoCalc";
            this.ultraCheckEditorAutoCalc.Size = new System.Drawing.Size(156, 20);
            this.ultraCheckEditorAutoCalc.TabIndex = 8;
            this.ultraCheckEditorAutoCalc.Text = "Automatische Berechnung";
            // 
            // ultraNumericEditorPrice
            // 
            this.ultraNumericEditorPrice.Location = new System.Drawing.Point(54, 44);
            this.ultraNumericEditorPrice.MaskInput = "{double:-10.2}";
            this.ultraNumericEditorPrice.MaximumSize = new System.Drawing.Size(140, 21);
            this.ultraNumericEditorPrice.Name = "ultraNumericEditorPrice";
            this.ultraNumericEditorPrice.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Currency;
            this.ultraNumericEditorPrice.PromptChar = ' ';
            this.ultraNumericEditorPrice.Size = new System.Drawing.Size(113, 21);
            this.ultraNumericEditorPrice.TabIndex = 6;
            this.ultraNumericEditorPrice.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.ControlOnly;
            // 
            // ultraNumericEditorCosts
            // 
            this.ultraNumericEditorCosts.FormatString = FormResources.FormProjectTaskLinkUltraComboBoxLinkTypeItem1;
            this.ultraNumericEditorCosts.Location = new System.Drawing.Point(54, 17);
            this.ultraNumericEditorCosts.MaskInput = "{double:-10.2}";
            this.ultraNumericEditorCosts.MaximumSize = new System.Drawing.Size(140, 21);
            this.ultraNumericEditorCosts.Name = "ultraNumericEditorCosts";
            this.ultraNumericEditorCosts.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Currency;
            this.ultraNumericEditorCosts.PromptChar = ' ';
            this.ultraNumericEditorCosts.Size = new System.Drawing.Size(113, 21);
            this.ultraNumericEditorCosts.TabIndex = 5;
            this.ultraNumericEditorCosts.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.ControlOnly;
            // 
            // labelCosts
            // 
            this.labelCosts.AutoSize = true;
            this.labelCosts.Location = new System.Drawing.Point(8, 21);
            this.labelCosts.Name = "labelCosts";
            this.labelCosts.Size = new System.Drawing.Size(40, 13);
            this.labelCosts.TabIndex = 7;
            this.labelCosts.Text = "&Kosten";
            // 
            // labelPrice
            // 
            this.labelPrice.AutoSize = true;
            this.labelPrice.Location = new System.Drawing.Point(18, 48);
            this.labelPrice.Name = "labelPrice";
            this.labelPrice.Size = new System.Drawing.Size(30, 13);
            this.labelPrice.TabIndex = 9;
            this.labelPrice.Text = "&Preis";
            // 
            // groupBoxBudget
            // 
            this.groupBoxBudget.Controls.Add(this.ultraNumericEditorBudgetIncome);
            this.groupBoxBudget.Controls.Add(this.ultraNumericEditorBudgetExpense);
            this.groupBoxBudget.Controls.Add(this.labelBudgetExpense);
            this.groupBoxBudget.Controls.Add(this.labelBudgetIncome);
            this.groupBoxBudget.Location = new System.Drawing.Point(223, 3);
            this.groupBoxBudget.Name = "groupBoxBudget";
            this.groupBoxBudget.Size = new System.Drawing.Size(170, 100);
            this.groupBoxBudget.TabIndex = 10;
            this.groupBoxBudget.TabStop = false;
            this.groupBoxBudget.Text = "Zahlungen (CashSaldo)";
            // 
            // ultraNumericEditorBudgetIncome
            // 
            this.ultraNumericEditorBudgetIncome.Enabled = false;
            this.ultraNumericEditorBudgetIncome.Location = new System.Drawing.Point(74, 44);
            this.ultraNumericEditorBudgetIncome.MaskInput = "{double:-10.2}";
            this.ultraNumericEditorBudgetIncome.MaximumSize = new System.Drawing.Size(140, 21);
            this.ultraNumericEditorBudgetIncome.Name = "ultraNumericEditorBudgetIncome";
            this.ultraNumericEditorBudgetIncome.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Currency;
            this.ultraNumericEditorBudgetIncome.PromptChar = ' ';
            this.ultraNumericEditorBudgetIncome.Size = new System.Drawing.Size(87, 21);
            this.ultraNumericEditorBudgetIncome.TabIndex = 6;
            this.ultraNumericEditorBudgetIncome.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.ControlOnly;
            // 
            // ultraNumericEditorBudgetExpense
            // 
            this.ultraNumericEditorBudgetExpense.Enabled = false;
            this.ultraNumericEditorBudgetExpense.FormatString = FormResources.FormProjectTaskLinkUltraComboBoxLinkTypeItem1;
            this.ultraNumericEditorBudgetExpense.Location = new System.Drawing.Point(74, 17);
            this.ultraNumericEditorBudgetExpense.MaskInput = "{double:-10.2}";
            this.ultraNumericEditorBudgetExpense.MaximumSize = new System.Drawing.Size(140, 21);
            this.ultraNumericEditorBudgetExpense.Name = "ultraNumericEditorBudgetExpense";
            this.ultraNumericEditorBudgetExpense.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Currency;
            this.ultraNumericEditorBudgetExpense.PromptChar = ' ';
            this.ultraNumericEditorBudgetExpense.Size = new System.Drawing.Size(87, 21);
            this.ultraNumericEditorBudgetExpense.TabIndex = 5;
            this.ultraNumericEditorBudgetExpense.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.ControlOnly;
            // 
            // labelBudgetExpense
            // 
            this.labelBudgetExpense.AutoSize = true;
            this.labelBudgetExpense.Location = new System.Drawing.Point(13, 21);
            this.labelBudgetExpense.Name = "labelBudgetExpense";
            this.labelBudgetExpense.Size = new System.Drawing.Size(55, 13);
            this.labelBudgetExpense.TabIndex = 7;
            this.labelBudgetExpense.Text = "&Ausgaben";
            // 
            // labelBudgetIncome
            // 
            this.labelBudgetIncome.AutoSize = true;
            this.labelBudgetIncome.Location = new System.Drawing.Point(8, 48);
            this.labelBudgetIncome.Name = "labelBudgetIncome";
            this.labelBudgetIncome.Size = new System.Drawing.Size(60, 13);
            this.labelBudgetIncome.TabIndex = 9;
            this.labelBudgetIncome.Text = "&Einnahmen";
            // 
            // ProjectTaskCosts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxBudget);
            this.Controls.Add(this.groupBoxCostPrice);
            this.Name = "ProjectTaskCosts";
            this.Size = new System.Drawing.Size(398, 106);
            this.groupBoxCostPrice.ResumeLayout(false);
            this.groupBoxCostPrice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorAutoCalc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorCosts)).EndInit();
            this.groupBoxBudget.ResumeLayout(false);
            this.groupBoxBudget.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorBudgetIncome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorBudgetExpense)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBoxCostPrice;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorAutoCalc;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorPrice;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorCosts;
        private System.Windows.Forms.Label labelCosts;
        private System.Windows.Forms.Label labelPrice;
        private System.Windows.Forms.GroupBox groupBoxBudget;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorBudgetIncome;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorBudgetExpense;
        private System.Windows.Forms.Label labelBudgetExpense;
        private System.Windows.Forms.Label labelBudgetIncome;
    }
}
