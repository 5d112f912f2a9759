using Prime.Client.Controls;

namespace Prime.Client.Forms
{
    partial class FormAbsence
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            panelMain.SuspendLayout();
            SuspendLayout();
            //
            //AbsenceControl
            //
            AbsenceControl = new AbsenceControl();
            AbsenceControl.HasChanges = false;
            AbsenceControl.Location = new System.Drawing.Point(12, 12);
            AbsenceControl.Name = "AbsenceControl";
            AbsenceControl.Size = new System.Drawing.Size(266, 334);
            AbsenceControl.TabIndex = 0;
            AbsenceControl.Vacation1 = null;
            AbsenceControl.Vacation2 = null;
            //
            //FormAbsence
            //
            AcceptButton = buttonOK;
            buttonOK.Location = new System.Drawing.Point(5, 4);
            buttonOK.Margin = new System.Windows.Forms.Padding(4);
            buttonApply.Location = new System.Drawing.Point(97, 4);
            buttonApply.Margin = new System.Windows.Forms.Padding(4);
            buttonCancel.Location = new System.Drawing.Point(189, 4);
            buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(279, 409);
            MinimumSize = new System.Drawing.Size(279, 409);
            KeyPreview = true;
            Margin = new System.Windows.Forms.Padding(4);
            Name = "FormAbsence";
            panelMain.CausesValidation = false;
            panelMain.Controls.Add(AbsenceControl);
            panelMain.Margin = new System.Windows.Forms.Padding(4);
            panelMain.Size = new System.Drawing.Size(279, 356);
            ShowButtonApply = true;
            ShowButtonCancel = true;
            ShowButtonOk = true;
            ShowDialogButtonPanel = true;
            ShowStatusStrip = true;
            Text = "Abwesenheiten";
            panelMain.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        private AbsenceControl AbsenceControl;
        #endregion
    }
}
