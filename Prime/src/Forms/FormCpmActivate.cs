/*
 * Dialog that asks how the existing start and end dates of tasks are treated once critical path
 * calculation is switched on, and hands the choice back through Result. A click on OK maps the
 * checked radio button to an ActivateCpm value.
 */
using System;
using System.Windows.Forms;

namespace Prime.Client.Forms
{
    public class FormCpmActivate : BaseDialog
    {
        public FormCpmActivate()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Until OK is clicked it holds the enum default, NoChanges, because that member is zero.
        /// </summary>
        public ActivateCpm Result { get; set; }

        /// <summary>
        /// The checks run in order and stop at the first checked button. The designer starts the
        /// dialog with "Anpassen" checked, which maps to Change.
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            if (this.radioButtonNoChanges.Checked)
            {
                this.Result = ActivateCpm.NoChanges;
                return;
            }

            if (this.radioButtonReset.Checked)
            {
                this.Result = ActivateCpm.Reset;
                return;
            }

            if (this.radioButtonModifiy.Checked)
            {
                this.Result = ActivateCpm.Change;
            }
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        private void InitializeComponent()
        {
            this.labelInfo = new System.Windows.Forms.Label();
            this.radioButtonNoChanges = new System.Windows.Forms.RadioButton();
            this.radioButtonReset = new System.Windows.Forms.RadioButton();
            this.radioButtonModifiy = new System.Windows.Forms.RadioButton();
            this.labelNoChanges = new System.Windows.Forms.Label();
            this.labelReset = new System.Windows.Forms.Label();
            this.labelChange = new System.Windows.Forms.Label();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(142, 4);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(5);
            this.buttonOK.Size = new System.Drawing.Size(86, 23);
            this.buttonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(234, 4);
            this.buttonApply.Margin = new System.Windows.Forms.Padding(5);
            this.buttonApply.Size = new System.Drawing.Size(86, 23);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(326, 4);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(5);
            this.buttonCancel.Size = new System.Drawing.Size(86, 23);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.labelChange);
            this.panelMain.Controls.Add(this.labelReset);
            this.panelMain.Controls.Add(this.labelNoChanges);
            this.panelMain.Controls.Add(this.radioButtonModifiy);
            this.panelMain.Controls.Add(this.radioButtonReset);
            this.panelMain.Controls.Add(this.radioButtonNoChanges);
            this.panelMain.Controls.Add(this.labelInfo);
            this.panelMain.Margin = new System.Windows.Forms.Padding(5);
            this.panelMain.Size = new System.Drawing.Size(416, 340);
            // 
            // labelInfo
            // 
            this.labelInfo.BackColor = System.Drawing.Color.White;
            this.labelInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInfo.Location = new System.Drawing.Point(0, 0);
            this.labelInfo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.labelInfo.Size = new System.Drawing.Size(416, 89);
            this.labelInfo.TabIndex = 0;
            this.labelInfo.Text = "Sie haben die Berechnung des Kritischen Pfades aktiviert. Bestimmen Sie, wie mit " +
    "den vorhandenen Anfangs- und Endeterminen der einzelnenen Vorgänge verfahren wer" +
    "den soll.";
            // 
            // radioButtonNoChanges
            // 
            this.radioButtonNoChanges.AutoSize = true;
            this.radioButtonNoChanges.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonNoChanges.Location = new System.Drawing.Point(29, 92);
            this.radioButtonNoChanges.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonNoChanges.Name = "radioButtonNoChanges";
            this.radioButtonNoChanges.Size = new System.Drawing.Size(163, 21);
            this.radioButtonNoChanges.TabIndex = 1;
            this.radioButtonNoChanges.Text = "Keine Änderungen";
            this.radioButtonNoChanges.UseVisualStyleBackColor = true;
            // 
            // radioButtonReset
            // 
            this.radioButtonReset.AutoSize = true;
            this.radioButtonReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonReset.Location = new System.Drawing.Point(29, 164);
            this.radioButtonReset.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonReset.Name = "radioButtonReset";
            this.radioButtonReset.Size = new System.Drawing.Size(157, 21);
            this.radioButtonReset.TabIndex = 1;
            this.radioButtonReset.Text = "Alle zurücksetzen";
            this.radioButtonReset.UseVisualStyleBackColor = true;
            // 
            // radioButtonModifiy
            // 
            this.radioButtonModifiy.AutoSize = true;
            this.radioButtonModifiy.Checked = true;
            this.radioButtonModifiy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonModifiy.Location = new System.Drawing.Point(29, 230);
            this.radioButtonModifiy.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonModifiy.Name = "radioButtonModifiy";
            this.radioButtonModifiy.Size = new System.Drawing.Size(100, 21);
            this.radioButtonModifiy.TabIndex = 2;
            this.radioButtonModifiy.TabStop = true;
            this.radioButtonModifiy.Text = "Anpassen";
            this.radioButtonModifiy.UseVisualStyleBackColor = true;
            // 
            // labelNoChanges
            // 
            this.labelNoChanges.Location = new System.Drawing.Point(52, 117);
            this.labelNoChanges.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelNoChanges.Name = "labelNoChanges";
            this.labelNoChanges.Size = new System.Drawing.Size(348, 43);
            this.labelNoChanges.TabIndex = 4;
            this.labelNoChanges.Text = "Alle angebenen Termine bleiben als festes Datum bestehen. (Muss beginnen am)";
            // 
            // labelReset
            // 
            this.labelReset.Location = new System.Drawing.Point(52, 188);
            this.labelReset.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelReset.Name = "labelReset";
            this.labelReset.Size = new System.Drawing.Size(348, 43);
            this.labelReset.TabIndex = 5;
            this.labelReset.Text = "Alle Anfangs- und Beginn Zeitpunkte der Vorgänge werden zurückgesetzt. (Beginn so " +
    "früh wie möglich)";
            // 
            // labelChange
            // 
            this.labelChange.Location = new System.Drawing.Point(52, 255);
            this.labelChange.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelChange.Name = "labelChange";
            this.labelChange.Size = new System.Drawing.Size(348, 58);
            this.labelChange.TabIndex = 6;
            this.labelChange.Text = "Alle Anfangs- und Beginn Zeitpunkte der Vorgänge welche nicht auf den Projektbegi" +
    "nn fallen werden, bleiben als fester Termin erhalten.(Muss beginnen am)";
            // 
            // FormCpmActivate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(416, 396);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FormCpmActivate";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowStatusStrip = true;
            this.Text = "FormCpmActivate";
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Change takes 2 and ChangeAll takes 3, following the explicit value 1 on Reset.
        /// </summary>
        public enum ActivateCpm
        {
            Cancel = -1,
            NoChanges = 0,
            Reset = 1,
            Change,
            ChangeAll
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.Label labelChange;
        private System.Windows.Forms.Label labelReset;
        private System.Windows.Forms.Label labelNoChanges;
        private System.Windows.Forms.RadioButton radioButtonModifiy;
        private System.Windows.Forms.RadioButton radioButtonReset;
        private System.Windows.Forms.RadioButton radioButtonNoChanges;
    }
}
