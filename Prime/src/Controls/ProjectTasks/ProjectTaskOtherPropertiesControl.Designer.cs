namespace Prime.Client.Controls.ProjectTasks
{
  using System.Windows.Forms;

  partial class ProjectTaskOtherPropertiesControl
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components=null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if(disposing&&(components!=null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.lblPrio = new System.Windows.Forms.Label();
      this.cbxPrio = new System.Windows.Forms.ComboBox();
      this.lblProb = new System.Windows.Forms.Label();
      this.nudProb = new System.Windows.Forms.NumericUpDown();
      this.lblNo = new System.Windows.Forms.Label();
      this.txtNo = new System.Windows.Forms.TextBox();
      ((System.ComponentModel.ISupportInitialize)(this.nudProb)).BeginInit();
      this.SuspendLayout();
      // 
      // lblPrio
      // 
      this.lblPrio.Location = new System.Drawing.Point(31, 11);
      this.lblPrio.Name="lblPrio";
      this.lblPrio.Size=new System.Drawing.Size(49, 18);
      this.lblPrio.TabIndex=0;
      this.lblPrio.Text="Priorität:";
      this.lblPrio.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
      // 
      // cbxPrio
      // 
      this.cbxPrio.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxPrio.FormattingEnabled=true;
      this.cbxPrio.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
      this.cbxPrio.Location = new System.Drawing.Point(86, 8);
      this.cbxPrio.Name="cbxPrio";
      this.cbxPrio.Size=new System.Drawing.Size(42, 21);
      this.cbxPrio.TabIndex=1;
      // 
      // lblProb
      // 
      this.lblProb.AutoSize=true;
      this.lblProb.Location=new System.Drawing.Point(157, 11);
      this.lblProb.Name="lblProb";
      this.lblProb.Size=new System.Drawing.Size(117, 13);
      this.lblProb.TabIndex=2;
      this.lblProb.Text="Wahrscheinlichkeit [%]:";
      // 
      // nudProb
      // 
      this.nudProb.Location=new System.Drawing.Point(280, 8);
      this.nudProb.Name="nudProb";
      this.nudProb.Size=new System.Drawing.Size(47, 20);
      this.nudProb.TabIndex=3;
      this.nudProb.TextAlign=System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // lblNo
      // 
      this.lblNo.AutoSize=true;
      this.lblNo.Location=new System.Drawing.Point(31, 41);
      this.lblNo.Name="lblNo";
      this.lblNo.Size=new System.Drawing.Size(49, 13);
      this.lblNo.TabIndex=4;
      this.lblNo.Text="Nummer:";
      this.lblNo.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
      // 
      // txtNo
      // 
      this.txtNo.Location=new System.Drawing.Point(86, 38);
      this.txtNo.MaxLength=50;
      this.txtNo.Name="txtNo";
      this.txtNo.Size=new System.Drawing.Size(241, 20);
      this.txtNo.TabIndex=5;
      // 
      // ProjectTaskOtherPropertiesControl
      // 
      this.AutoScaleDimensions=new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add( this.txtNo );
      this.Controls.Add( this.lblNo );
      this.Controls.Add( this.nudProb );
      this.Controls.Add( this.lblProb );
      this.Controls.Add( this.cbxPrio );
      this.Controls.Add( this.lblPrio );
      this.Name="ProjectTaskOtherPropertiesControl";
      this.Size=new System.Drawing.Size( 343, 67 );
      ((System.ComponentModel.ISupportInitialize)(this.nudProb)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

    private System.Windows.Forms.Label lblPrio;
    private System.Windows.Forms.ComboBox cbxPrio;
    private System.Windows.Forms.Label lblProb;
    private System.Windows.Forms.NumericUpDown nudProb;
    private System.Windows.Forms.Label lblNo;
    private System.Windows.Forms.TextBox txtNo;
  }
}
