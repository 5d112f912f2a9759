namespace Prime.Client.Forms.Help
{
	partial class FormHelpCostPrices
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
			// FormHelpCostPrices
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(600, 420);
			this.Name = "FormHelpCostPrices";
			this.Text = "Hilfe: Kosten und Preise";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
