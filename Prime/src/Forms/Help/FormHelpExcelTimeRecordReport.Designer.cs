namespace Prime.Client.Forms.Help
{
	partial class FormHelpExcelTimeRecordReport
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FormHelpExcelTimeRecordReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(600, 420);
			this.Name = "FormHelpExcelTimeRecordReport";
			this.Text = "Hilfe: Standardbericht";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
