namespace Prime.Client.Forms.Project
{
    partial class FormProjectSharePointAssign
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelListBox1 = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.buttonForwardOK = new System.Windows.Forms.Button();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.labelListBox2 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonBack = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelListBox1
            // 
            this.labelListBox1.AutoSize = true;
            this.labelListBox1.Location = new System.Drawing.Point(12, 9);
            this.labelListBox1.Name = "labelListBox1";
            this.labelListBox1.Size = new System.Drawing.Size(69, 13);
            this.labelListBox1.TabIndex = 0;
            this.labelListBox1.Text = "labelListBox1";
            // 
            // listBox1
            // 
            this.listBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(12, 25);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(199, 303);
            this.listBox1.TabIndex = 1;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.ListBox1SelectedIndexChanged);
            // 
            // buttonForwardOK
            // 
            this.buttonForwardOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonForwardOK.Location = new System.Drawing.Point(339, 347);
            this.buttonForwardOK.Name = "buttonForwardOK";
            this.buttonForwardOK.Size = new System.Drawing.Size(86, 23);
            this.buttonForwardOK.TabIndex = 6;
            this.buttonForwardOK.Text = "Weiter";
            this.buttonForwardOK.UseVisualStyleBackColor = true;
            this.buttonForwardOK.Click += new System.EventHandler(this.buttonForwardOK_Click);
            // 
            // listBox2
            // 
            this.listBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listBox2.FormattingEnabled = true;
            this.listBox2.Location = new System.Drawing.Point(226, 25);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(199, 303);
            this.listBox2.TabIndex = 3;
            this.listBox2.SelectedIndexChanged += new System.EventHandler(this.listBox2_SelectedIndexChanged);
            // 
            // labelListBox2
            // 
            this.labelListBox2.AutoSize = true;
            this.labelListBox2.Location = new System.Drawing.Point(226, 9);
            this.labelListBox2.Name = "labelListBox2";
            this.labelListBox2.Size = new System.Drawing.Size(69, 13);
            this.labelListBox2.TabIndex = 2;
            this.labelListBox2.Text = "labelListBox2";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(247, 347);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(86, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Abbruch";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonBack
            // 
            this.buttonBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonBack.Location = new System.Drawing.Point(12, 347);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(86, 23);
            this.buttonBack.TabIndex = 4;
            this.buttonBack.Text = "&Zurück";
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new System.EventHandler(this.ButtonBackClick);
            // 
            // FormProjectSharePointAssign
            // 
            this.AcceptButton = this.buttonForwardOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(437, 384);
            this.ControlBox = false;
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.labelListBox2);
            this.Controls.Add(this.buttonForwardOK);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.labelListBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormProjectSharePointAssign";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "SharePoint Zuweisung";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormProjectSharePointAssign_FormClosing);
            this.Load += new System.EventHandler(this.FormProjectSharePointAssign_Load);
            this.Resize += new System.EventHandler(this.FormProjectSharePointAssign_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelListBox1;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button buttonForwardOK;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.Label labelListBox2;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonBack;
    }
}
