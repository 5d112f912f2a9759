using System;
using Infragistics.Win.UltraWinEditors;
using Prime.Entities;
using Prime.Properties;

namespace Prime.Client.Forms
{
    public class FormCustomerPriceList : BaseDialog
    {
        #region Fields

        private readonly PriceListItem priceListItem;
        private readonly string lastName = string.Empty;

        #endregion

        #region Constructors and Destructors

        public FormCustomerPriceList(PriceListItem item)
        {
            InitializeComponent();
            priceListItem = item;

            ShowButtonApply = false;
            ShowStatusStrip = false;

            textBoxName.Text = item.Name;
            AskForSaveOnClose = true;
            lastName = textBoxName.Text;

            ultraNumericEditorPreis.Value = item.PricePerDay;
            checkboxAktiv.Checked = item.Active;
            Shown += FormCustomerPriceListShown;
        }

        #endregion

        #region Methods

        protected override bool IsValid => HasChanges && textBoxName.Text != string.Empty && !(ultraNumericEditorPreis.Value == DBNull.Value);

        protected override bool HasChanges => priceListItem.PricePerDay != (ultraNumericEditorPreis.Value is DBNull
            ? 0
            : Convert.ToDecimal(ultraNumericEditorPreis.Value)) || priceListItem.Name != textBoxName.Text ||
                                              priceListItem.Active != checkboxAktiv.Checked;

        private void FormCustomerPriceListShown(object sender, EventArgs e)
        {
            ultraNumericEditorPreis.Enter += UltraNumericEditorPreis_Enter;

            checkboxAktiv.CheckedChanged += UpdateDialogButtonsEvent;
            ultraNumericEditorPreis.ValueChanged += UpdateDialogButtonsEvent;
            textBoxName.TextChanged += UpdateDialogButtonsEvent;
            textBoxName.Validated += TextBoxName_Validated;
            UpdateDialogButtons();

            textBoxName.Focus();
            textBoxName.SelectAll();
        }

        /// <summary>
        /// Is called when the dialog is closed with the OK-Button.
        /// </summary>
        /// <returns>Indicates, whether the action succeeded.</returns>
        protected override bool OnSave()
        {
            if (HasChanges)
            {
                priceListItem.PricePerDay = Convert.ToDecimal(ultraNumericEditorPreis.Value);
                priceListItem.Name = textBoxName.Text;
                priceListItem.Active = checkboxAktiv.Checked;
            }

            return base.OnSave();
        }

        protected override void UpdateDialogButtons()
        {
            Text = $"PreislistenElement: {textBoxName.Text} bearbeiten";

            base.UpdateDialogButtons();
        }

        private void TextBoxName_Validated(object sender, EventArgs e)
        {
            try
            {
                if (textBoxName.Text == string.Empty)
                    textBoxName.Text = lastName;

                UpdateDialogButtons();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        private void UltraNumericEditorPreis_Enter(object sender, EventArgs e)
        {
            try
            {
                ultraNumericEditorPreis.SelectAll();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.checkboxAktiv = new System.Windows.Forms.CheckBox();
            this.labelName = new System.Windows.Forms.Label();
            this.labelPreis = new System.Windows.Forms.Label();
            this.ultraNumericEditorPreis = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPreis)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(-63, 4);
            this.buttonOK.TabIndex = 6;
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(29, 4);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(121, 4);
            this.buttonCancel.TabIndex = 7;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.checkboxAktiv);
            this.panelMain.Size = new System.Drawing.Size(211, 68);
            // 
            // textBoxName
            // 
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxName.Location = new System.Drawing.Point(55, 12);
            this.textBoxName.MaxLength = 100;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(144, 20);
            this.textBoxName.TabIndex = 3;
            // 
            // checkboxAktiv
            // 
            this.checkboxAktiv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkboxAktiv.AutoSize = true;
            this.checkboxAktiv.Location = new System.Drawing.Point(149, 42);
            this.checkboxAktiv.Name = "checkboxAktiv";
            this.checkboxAktiv.Size = new System.Drawing.Size(50, 17);
            this.checkboxAktiv.TabIndex = 5;
            this.checkboxAktiv.Text = "Aktiv";
            this.checkboxAktiv.UseVisualStyleBackColor = true;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(11, 12);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(38, 13);
            this.labelName.TabIndex = 14;
            this.labelName.Text = "Name:";
            // 
            // labelPreis
            // 
            this.labelPreis.AutoSize = true;
            this.labelPreis.Location = new System.Drawing.Point(11, 38);
            this.labelPreis.Name = "labelPreis";
            this.labelPreis.Size = new System.Drawing.Size(33, 13);
            this.labelPreis.TabIndex = 15;
            this.labelPreis.Text = "Preis:";
            // 
            // ultraNumericEditorPreis
            // 
            this.ultraNumericEditorPreis.Location = new System.Drawing.Point(55, 38);
            this.ultraNumericEditorPreis.MaskInput = "{double:-9.2}";
            this.ultraNumericEditorPreis.Name = "ultraNumericEditorPreis";
            this.ultraNumericEditorPreis.Nullable = true;
            this.ultraNumericEditorPreis.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.ultraNumericEditorPreis.PromptChar = ' ';
            this.ultraNumericEditorPreis.Size = new System.Drawing.Size(87, 21);
            this.ultraNumericEditorPreis.TabIndex = 4;
            // 
            // FormCustomerPriceList
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(211, 99);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.ultraNumericEditorPreis);
            this.Controls.Add(this.labelPreis);
            this.Controls.Add(this.labelName);
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(427, 138);
            this.MinimumSize = new System.Drawing.Size(217, 138);
            this.Name = "FormCustomerPriceList";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.Text = "Kunden Preisliste";
            this.Controls.SetChildIndex(this.panelMain, 0);
            this.Controls.SetChildIndex(this.labelName, 0);
            this.Controls.SetChildIndex(this.labelPreis, 0);
            this.Controls.SetChildIndex(this.ultraNumericEditorPreis, 0);
            this.Controls.SetChildIndex(this.textBoxName, 0);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPreis)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBoxName;
        private UltraNumericEditor ultraNumericEditorPreis;
        private System.Windows.Forms.CheckBox checkboxAktiv;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelPreis;
    }
}
