namespace Prime.Client.Forms.Project
{
	partial class FormProjectTasksCostsSettings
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

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProjectTasksCostsSettings));
            this.groupBoxGeneral = new System.Windows.Forms.GroupBox();
            this.panelCostOptions = new System.Windows.Forms.Panel();
            this.ultraNumericEditorCostOptionFixValue = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.radioButtonCostOptionFixValue = new System.Windows.Forms.RadioButton();
            this.radioButtonCostOptionEmployeeFullCosts = new System.Windows.Forms.RadioButton();
            this.radioButtonCostOptionEmployeeCosts = new System.Windows.Forms.RadioButton();
            this.labelFromCosts = new System.Windows.Forms.Label();
            this.checkBoxApplyCosts = new System.Windows.Forms.CheckBox();
            this.groupBoxPrices = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButtonPriceOptionCustomerPrice = new System.Windows.Forms.RadioButton();
            this.radioButtonPriceOptionProjectPrice = new System.Windows.Forms.RadioButton();
            this.radioButtonPriceOptionEmployeePrice2 = new System.Windows.Forms.RadioButton();
            this.radioButtonPriceOptionEmployeePrice = new System.Windows.Forms.RadioButton();
            this.ultraNumericEditorPriceOptionFixValue = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.radioButtonPriceOptionFixValue = new System.Windows.Forms.RadioButton();
            this.radioButtonPriceOptionFullEmployeeCosts = new System.Windows.Forms.RadioButton();
            this.radioButtonPriceOptionEmployeeCosts = new System.Windows.Forms.RadioButton();
            this.checkBoxApplyPrices = new System.Windows.Forms.CheckBox();
            this.panelMain.SuspendLayout();
            this.groupBoxGeneral.SuspendLayout();
            this.panelCostOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorCostOptionFixValue)).BeginInit();
            this.groupBoxPrices.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPriceOptionFixValue)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(135, 4);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(227, 4);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(319, 4);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.groupBoxPrices);
            this.panelMain.Controls.Add(this.groupBoxGeneral);
            this.panelMain.Size = new System.Drawing.Size(409, 254);
            // 
            // groupBoxGeneral
            // 
            this.groupBoxGeneral.Controls.Add(this.panelCostOptions);
            this.groupBoxGeneral.Controls.Add(this.labelFromCosts);
            this.groupBoxGeneral.Controls.Add(this.checkBoxApplyCosts);
            this.groupBoxGeneral.Location = new System.Drawing.Point(12, 12);
            this.groupBoxGeneral.Name = "groupBoxGeneral";
            this.groupBoxGeneral.Size = new System.Drawing.Size(192, 258);
            this.groupBoxGeneral.TabIndex = 0;
            this.groupBoxGeneral.TabStop = false;
            this.groupBoxGeneral.Text = "Kosten";
            // 
            // panelCostOptions
            // 
            this.panelCostOptions.Controls.Add(this.ultraNumericEditorCostOptionFixValue);
            this.panelCostOptions.Controls.Add(this.radioButtonCostOptionFixValue);
            this.panelCostOptions.Controls.Add(this.radioButtonCostOptionEmployeeFullCosts);
            this.panelCostOptions.Controls.Add(this.radioButtonCostOptionEmployeeCosts);
            this.panelCostOptions.Location = new System.Drawing.Point(11, 52);
            this.panelCostOptions.Name = "panelCostOptions";
            this.panelCostOptions.Size = new System.Drawing.Size(162, 191);
            this.panelCostOptions.TabIndex = 11;
            // 
            // ultraNumericEditorCostOptionFixValue
            // 
            this.ultraNumericEditorCostOptionFixValue.Location = new System.Drawing.Point(28, 164);
            this.ultraNumericEditorCostOptionFixValue.MaskInput = "{double:-10.2}";
            this.ultraNumericEditorCostOptionFixValue.Name = "ultraNumericEditorCostOptionFixValue";
            this.ultraNumericEditorCostOptionFixValue.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.ultraNumericEditorCostOptionFixValue.PromptChar = ' ';
            this.ultraNumericEditorCostOptionFixValue.Size = new System.Drawing.Size(100, 21);
            this.ultraNumericEditorCostOptionFixValue.TabIndex = 3;
            this.ultraNumericEditorCostOptionFixValue.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // radioButtonCostOptionFixValue
            // 
            this.radioButtonCostOptionFixValue.AutoSize = true;
            this.radioButtonCostOptionFixValue.Location = new System.Drawing.Point(0, 141);
            this.radioButtonCostOptionFixValue.Name = "radioButtonCostOptionFixValue";
            this.radioButtonCostOptionFixValue.Size = new System.Drawing.Size(132, 17);
            this.radioButtonCostOptionFixValue.TabIndex = 4;
            this.radioButtonCostOptionFixValue.TabStop = true;
            this.radioButtonCostOptionFixValue.Text = "Fester Wert (Std. Satz)";
            this.radioButtonCostOptionFixValue.UseVisualStyleBackColor = true;
            // 
            // radioButtonCostOptionEmployeeFullCosts
            // 
            this.radioButtonCostOptionEmployeeFullCosts.AutoSize = true;
            this.radioButtonCostOptionEmployeeFullCosts.Location = new System.Drawing.Point(0, 26);
            this.radioButtonCostOptionEmployeeFullCosts.Name = "radioButtonCostOptionEmployeeFullCosts";
            this.radioButtonCostOptionEmployeeFullCosts.Size = new System.Drawing.Size(158, 17);
            this.radioButtonCostOptionEmployeeFullCosts.TabIndex = 3;
            this.radioButtonCostOptionEmployeeFullCosts.TabStop = true;
            this.radioButtonCostOptionEmployeeFullCosts.Text = "Mitarbeiter Vollkosten (MVK)";
            this.radioButtonCostOptionEmployeeFullCosts.UseVisualStyleBackColor = true;
            // 
            // radioButtonCostOptionEmployeeCosts
            // 
            this.radioButtonCostOptionEmployeeCosts.AutoSize = true;
            this.radioButtonCostOptionEmployeeCosts.Location = new System.Drawing.Point(0, 3);
            this.radioButtonCostOptionEmployeeCosts.Name = "radioButtonCostOptionEmployeeCosts";
            this.radioButtonCostOptionEmployeeCosts.Size = new System.Drawing.Size(135, 17);
            this.radioButtonCostOptionEmployeeCosts.TabIndex = 2;
            this.radioButtonCostOptionEmployeeCosts.TabStop = true;
            this.radioButtonCostOptionEmployeeCosts.Text = "Mitarbeiter Kosten (MK)";
            this.radioButtonCostOptionEmployeeCosts.UseVisualStyleBackColor = true;
            // 
            // labelFromCosts
            // 
            this.labelFromCosts.AutoSize = true;
            this.labelFromCosts.Location = new System.Drawing.Point(8, 39);
            this.labelFromCosts.Name = "labelFromCosts";
            this.labelFromCosts.Size = new System.Drawing.Size(36, 13);
            this.labelFromCosts.TabIndex = 7;
            this.labelFromCosts.Text = "aus ...";
            // 
            // checkBoxApplyCosts
            // 
            this.checkBoxApplyCosts.AutoSize = true;
            this.checkBoxApplyCosts.Location = new System.Drawing.Point(11, 19);
            this.checkBoxApplyCosts.Name = "checkBoxApplyCosts";
            this.checkBoxApplyCosts.Size = new System.Drawing.Size(121, 17);
            this.checkBoxApplyCosts.TabIndex = 1;
            this.checkBoxApplyCosts.Text = "Kosten übernehmen";
            this.checkBoxApplyCosts.UseVisualStyleBackColor = true;
            // 
            // groupBoxPrices
            // 
            this.groupBoxPrices.Controls.Add(this.label1);
            this.groupBoxPrices.Controls.Add(this.panel1);
            this.groupBoxPrices.Controls.Add(this.checkBoxApplyPrices);
            this.groupBoxPrices.Location = new System.Drawing.Point(210, 12);
            this.groupBoxPrices.Name = "groupBoxPrices";
            this.groupBoxPrices.Size = new System.Drawing.Size(192, 258);
            this.groupBoxPrices.TabIndex = 6;
            this.groupBoxPrices.TabStop = false;
            this.groupBoxPrices.Text = "Preise";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "aus ...";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButtonPriceOptionCustomerPrice);
            this.panel1.Controls.Add(this.radioButtonPriceOptionProjectPrice);
            this.panel1.Controls.Add(this.radioButtonPriceOptionEmployeePrice2);
            this.panel1.Controls.Add(this.radioButtonPriceOptionEmployeePrice);
            this.panel1.Controls.Add(this.ultraNumericEditorPriceOptionFixValue);
            this.panel1.Controls.Add(this.radioButtonPriceOptionFixValue);
            this.panel1.Controls.Add(this.radioButtonPriceOptionFullEmployeeCosts);
            this.panel1.Controls.Add(this.radioButtonPriceOptionEmployeeCosts);
            this.panel1.Location = new System.Drawing.Point(15, 52);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(160, 191);
            this.panel1.TabIndex = 8;
            // 
            // radioButtonPriceOptionCustomerPrice
            // 
            this.radioButtonPriceOptionCustomerPrice.AutoSize = true;
            this.radioButtonPriceOptionCustomerPrice.Location = new System.Drawing.Point(0, 118);
            this.radioButtonPriceOptionCustomerPrice.Name = "radioButtonPriceOptionCustomerPrice";
            this.radioButtonPriceOptionCustomerPrice.Size = new System.Drawing.Size(111, 17);
            this.radioButtonPriceOptionCustomerPrice.TabIndex = 14;
            this.radioButtonPriceOptionCustomerPrice.TabStop = true;
            this.radioButtonPriceOptionCustomerPrice.Text = "Kunden Preis (KP)";
            this.radioButtonPriceOptionCustomerPrice.UseVisualStyleBackColor = true;
            // 
            // radioButtonPriceOptionProjectPrice
            // 
            this.radioButtonPriceOptionProjectPrice.AutoSize = true;
            this.radioButtonPriceOptionProjectPrice.Location = new System.Drawing.Point(0, 95);
            this.radioButtonPriceOptionProjectPrice.Name = "radioButtonPriceOptionProjectPrice";
            this.radioButtonPriceOptionProjectPrice.Size = new System.Drawing.Size(107, 17);
            this.radioButtonPriceOptionProjectPrice.TabIndex = 13;
            this.radioButtonPriceOptionProjectPrice.TabStop = true;
            this.radioButtonPriceOptionProjectPrice.Text = "Projekt Preis (PP)";
            this.radioButtonPriceOptionProjectPrice.UseVisualStyleBackColor = true;
            // 
            // radioButtonPriceOptionEmployeePrice2
            // 
            this.radioButtonPriceOptionEmployeePrice2.AutoSize = true;
            this.radioButtonPriceOptionEmployeePrice2.Location = new System.Drawing.Point(0, 72);
            this.radioButtonPriceOptionEmployeePrice2.Name = "radioButtonPriceOptionEmployeePrice2";
            this.radioButtonPriceOptionEmployeePrice2.Size = new System.Drawing.Size(137, 17);
            this.radioButtonPriceOptionEmployeePrice2.TabIndex = 12;
            this.radioButtonPriceOptionEmployeePrice2.TabStop = true;
            this.radioButtonPriceOptionEmployeePrice2.Text = "Mitarbeiter Preis2 (MP2)";
            this.radioButtonPriceOptionEmployeePrice2.UseVisualStyleBackColor = true;
            // 
            // radioButtonPriceOptionEmployeePrice
            // 
            this.radioButtonPriceOptionEmployeePrice.AutoSize = true;
            this.radioButtonPriceOptionEmployeePrice.Location = new System.Drawing.Point(0, 49);
            this.radioButtonPriceOptionEmployeePrice.Name = "radioButtonPriceOptionEmployeePrice";
            this.radioButtonPriceOptionEmployeePrice.Size = new System.Drawing.Size(125, 17);
            this.radioButtonPriceOptionEmployeePrice.TabIndex = 11;
            this.radioButtonPriceOptionEmployeePrice.TabStop = true;
            this.radioButtonPriceOptionEmployeePrice.Text = "Mitarbeiter Preis (MP)";
            this.radioButtonPriceOptionEmployeePrice.UseVisualStyleBackColor = true;
            // 
            // ultraNumericEditorPriceOptionFixValue
            // 
            this.ultraNumericEditorPriceOptionFixValue.Location = new System.Drawing.Point(28, 164);
            this.ultraNumericEditorPriceOptionFixValue.MaskInput = "{double:-10.2}";
            this.ultraNumericEditorPriceOptionFixValue.Name = "ultraNumericEditorPriceOptionFixValue";
            this.ultraNumericEditorPriceOptionFixValue.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.ultraNumericEditorPriceOptionFixValue.PromptChar = ' ';
            this.ultraNumericEditorPriceOptionFixValue.Size = new System.Drawing.Size(100, 21);
            this.ultraNumericEditorPriceOptionFixValue.TabIndex = 16;
            // 
            // radioButtonPriceOptionFixValue
            // 
            this.radioButtonPriceOptionFixValue.AutoSize = true;
            this.radioButtonPriceOptionFixValue.Location = new System.Drawing.Point(0, 141);
            this.radioButtonPriceOptionFixValue.Name = "radioButtonPriceOptionFixValue";
            this.radioButtonPriceOptionFixValue.Size = new System.Drawing.Size(132, 17);
            this.radioButtonPriceOptionFixValue.TabIndex = 15;
            this.radioButtonPriceOptionFixValue.TabStop = true;
            this.radioButtonPriceOptionFixValue.Text = "Fester Wert (Std. Satz)";
            this.radioButtonPriceOptionFixValue.UseVisualStyleBackColor = true;
            // 
            // radioButtonPriceOptionFullEmployeeCosts
            // 
            this.radioButtonPriceOptionFullEmployeeCosts.AutoSize = true;
            this.radioButtonPriceOptionFullEmployeeCosts.Location = new System.Drawing.Point(0, 26);
            this.radioButtonPriceOptionFullEmployeeCosts.Name = "radioButtonPriceOptionFullEmployeeCosts";
            this.radioButtonPriceOptionFullEmployeeCosts.Size = new System.Drawing.Size(158, 17);
            this.radioButtonPriceOptionFullEmployeeCosts.TabIndex = 10;
            this.radioButtonPriceOptionFullEmployeeCosts.TabStop = true;
            this.radioButtonPriceOptionFullEmployeeCosts.Text = "Mitarbeiter Vollkosten (MVK)";
            this.radioButtonPriceOptionFullEmployeeCosts.UseVisualStyleBackColor = true;
            // 
            // radioButtonPriceOptionEmployeeCosts
            // 
            this.radioButtonPriceOptionEmployeeCosts.AutoSize = true;
            this.radioButtonPriceOptionEmployeeCosts.Location = new System.Drawing.Point(0, 3);
            this.radioButtonPriceOptionEmployeeCosts.Name = "radioButtonPriceOptionEmployeeCosts";
            this.radioButtonPriceOptionEmployeeCosts.Size = new System.Drawing.Size(135, 17);
            this.radioButtonPriceOptionEmployeeCosts.TabIndex = 9;
            this.radioButtonPriceOptionEmployeeCosts.TabStop = true;
            this.radioButtonPriceOptionEmployeeCosts.Text = "Mitarbeiter Kosten (MK)";
            this.radioButtonPriceOptionEmployeeCosts.UseVisualStyleBackColor = true;
            // 
            // checkBoxApplyPrices
            // 
            this.checkBoxApplyPrices.AutoSize = true;
            this.checkBoxApplyPrices.Location = new System.Drawing.Point(15, 19);
            this.checkBoxApplyPrices.Name = "checkBoxApplyPrices";
            this.checkBoxApplyPrices.Size = new System.Drawing.Size(117, 17);
            this.checkBoxApplyPrices.TabIndex = 7;
            this.checkBoxApplyPrices.Text = "Preise übernehmen";
            this.checkBoxApplyPrices.UseVisualStyleBackColor = true;
            // 
            // FormProjectTasksCostsSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 307);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(415, 332);
            this.MinimumSize = new System.Drawing.Size(415, 332);
            this.Name = "FormProjectTasksCostsSettings";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowStatusStrip = true;
            this.Text = "Kosten und Preise";
            this.panelMain.ResumeLayout(false);
            this.groupBoxGeneral.ResumeLayout(false);
            this.groupBoxGeneral.PerformLayout();
            this.panelCostOptions.ResumeLayout(false);
            this.panelCostOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorCostOptionFixValue)).EndInit();
            this.groupBoxPrices.ResumeLayout(false);
            this.groupBoxPrices.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPriceOptionFixValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.GroupBox groupBoxGeneral;
		private System.Windows.Forms.GroupBox groupBoxPrices;
		private System.Windows.Forms.CheckBox checkBoxApplyPrices;
		private System.Windows.Forms.CheckBox checkBoxApplyCosts;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton radioButtonPriceOptionCustomerPrice;
		private System.Windows.Forms.RadioButton radioButtonPriceOptionProjectPrice;
		private System.Windows.Forms.RadioButton radioButtonPriceOptionEmployeePrice2;
		private System.Windows.Forms.RadioButton radioButtonPriceOptionEmployeePrice;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorPriceOptionFixValue;
		private System.Windows.Forms.RadioButton radioButtonPriceOptionFixValue;
		private System.Windows.Forms.RadioButton radioButtonPriceOptionFullEmployeeCosts;
		private System.Windows.Forms.RadioButton radioButtonPriceOptionEmployeeCosts;
		private System.Windows.Forms.Panel panelCostOptions;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorCostOptionFixValue;
		private System.Windows.Forms.RadioButton radioButtonCostOptionFixValue;
		private System.Windows.Forms.RadioButton radioButtonCostOptionEmployeeFullCosts;
		private System.Windows.Forms.RadioButton radioButtonCostOptionEmployeeCosts;
		private System.Windows.Forms.Label labelFromCosts;
	}
}
