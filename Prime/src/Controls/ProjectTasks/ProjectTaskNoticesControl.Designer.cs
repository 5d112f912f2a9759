namespace Prime.Client.Controls.ProjectTasks
{
  using System.Windows.Forms;

  partial class ProjectTaskNoticesControl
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
      this.panLabeling = new System.Windows.Forms.Panel();
      this.txtLabeling = new System.Windows.Forms.TextBox();
      this.panLabel1 = new System.Windows.Forms.Panel();
      this.lblLabeling = new System.Windows.Forms.Label();
      this.splitContainer = new System.Windows.Forms.SplitContainer();
      this.txtDescription = new System.Windows.Forms.TextBox();
      this.panLabel2 = new System.Windows.Forms.Panel();
      this.lblDescription = new System.Windows.Forms.Label();
      this.txtInformation = new System.Windows.Forms.TextBox();
      this.panLabel3 = new System.Windows.Forms.Panel();
      this.chkboxAuto = new System.Windows.Forms.CheckBox();
      this.btnUp = new System.Windows.Forms.Button();
      this.btnDown = new System.Windows.Forms.Button();
      this.lblInformation = new System.Windows.Forms.Label();
      this.panLabeling.SuspendLayout();
      this.panLabel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.splitContainer).BeginInit();
      this.splitContainer.Panel1.SuspendLayout();
      this.splitContainer.Panel2.SuspendLayout();
      this.splitContainer.SuspendLayout();
      this.panLabel2.SuspendLayout();
      this.panLabel3.SuspendLayout();
      this.SuspendLayout();
      // 
      // panLabeling
      // 
      this.panLabeling.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
      this.panLabeling.Controls.Add(this.txtLabeling);
      this.panLabeling.Controls.Add(this.panLabel1);
      this.panLabeling.Location = new System.Drawing.Point(3, 3);
      this.panLabeling.Name="panLabeling";
      this.panLabeling.Size=new System.Drawing.Size(305, 45);
      this.panLabeling.TabIndex=5;
      // 
      // txtLabeling
      // 
      this.txtLabeling.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
      this.txtLabeling.Location = new System.Drawing.Point(0, 22);
      this.txtLabeling.MaxLength=255;
      this.txtLabeling.Name="txtLabeling";
      this.txtLabeling.Size=new System.Drawing.Size(302, 20);
      this.txtLabeling.TabIndex=1;
      // 
      // panLabel1
      // 
      this.panLabel1.Controls.Add(this.lblLabeling);
      this.panLabel1.Dock=System.Windows.Forms.DockStyle.Top;
      this.panLabel1.Location=new System.Drawing.Point(0, 0);
      this.panLabel1.Name="panLabel1";
      this.panLabel1.Size=new System.Drawing.Size(305, 22);
      this.panLabel1.TabIndex=0;
      // 
      // lblLabeling
      // 
      this.lblLabeling.AutoSize=true;
      this.lblLabeling.Location=new System.Drawing.Point(3, 3);
      this.lblLabeling.Name="lblLabeling";
      this.lblLabeling.Size=new System.Drawing.Size(69, 13);
      this.lblLabeling.TabIndex=0;
      this.lblLabeling.Text="Bezeichnung";
      // 
      // splitContainer
      // 
      this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
      this.splitContainer.Location = new System.Drawing.Point(3, 54);
      this.splitContainer.Name="splitContainer";
      this.splitContainer.Orientation=System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainer.Panel1
      // 
      this.splitContainer.Panel1.Controls.Add(this.txtDescription);
      this.splitContainer.Panel1.Controls.Add(this.panLabel2);
      // 
      // splitContainer.Panel2
      // 
      this.splitContainer.Panel2.Controls.Add(this.txtInformation);
      this.splitContainer.Panel2.Controls.Add(this.panLabel3);
      this.splitContainer.Size=new System.Drawing.Size(302, 177);
      this.splitContainer.SplitterDistance=82;
      this.splitContainer.TabIndex=6;
      this.splitContainer.TabStop=false;
      // 
      // txtDescription
      // 
      this.txtDescription.Dock=System.Windows.Forms.DockStyle.Fill;
      this.txtDescription.Location=new System.Drawing.Point(0, 22);
      this.txtDescription.Multiline=true;
      this.txtDescription.Name="txtDescription";
      this.txtDescription.ScrollBars=System.Windows.Forms.ScrollBars.Both;
      this.txtDescription.Size=new System.Drawing.Size(302, 60);
      this.txtDescription.TabIndex=2;
      this.txtDescription.WordWrap=false;
      // 
      // panLabel2
      // 
      this.panLabel2.Controls.Add(this.lblDescription);
      this.panLabel2.Dock=System.Windows.Forms.DockStyle.Top;
      this.panLabel2.Location=new System.Drawing.Point(0, 0);
      this.panLabel2.Name="panLabel2";
      this.panLabel2.Size=new System.Drawing.Size(302, 22);
      this.panLabel2.TabIndex=9;
      // 
      // lblDescription
      // 
      this.lblDescription.AutoSize=true;
      this.lblDescription.Location=new System.Drawing.Point(3, 3);
      this.lblDescription.Name="lblDescription";
      this.lblDescription.Size=new System.Drawing.Size(72, 13);
      this.lblDescription.TabIndex=0;
      this.lblDescription.Text="Beschreibung";
      // 
      // txtInformation
      // 
      this.txtInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
      this.txtInformation.Location=new System.Drawing.Point(0, 28);
      this.txtInformation.Multiline=true;
      this.txtInformation.AcceptsReturn=true;
      this.txtInformation.Name="txtInformation";
      this.txtInformation.ScrollBars=System.Windows.Forms.ScrollBars.Both;
      this.txtInformation.Size=new System.Drawing.Size(302, 60);
      this.txtInformation.TabIndex=6;
      this.txtInformation.WordWrap=false;
      // 
      // panLabel3
      // 
      this.panLabel3.Controls.Add(this.chkboxAuto);
      this.panLabel3.Controls.Add(this.btnUp);
      this.panLabel3.Controls.Add(this.btnDown);
      this.panLabel3.Controls.Add(this.lblInformation);
      this.panLabel3.Dock=System.Windows.Forms.DockStyle.Top;
      this.panLabel3.Location=new System.Drawing.Point(0, 0);
      this.panLabel3.Name="panLabel3";
      this.panLabel3.Size=new System.Drawing.Size(302, 30);
      this.panLabel3.TabIndex=9;
      // 
      // chkboxAuto
      // 
      this.chkboxAuto.AutoSize=true;
      this.chkboxAuto.Location=new System.Drawing.Point(195, 5);
      this.chkboxAuto.Name="chkboxAuto";
      this.chkboxAuto.Size=new System.Drawing.Size(86, 17);
      this.chkboxAuto.TabIndex= 5;
      this.chkboxAuto.Text="Auto. Übern.";
      this.chkboxAuto.UseVisualStyleBackColor=true;
      // 
      // btnUp
      // 
      this.btnUp.Font = new System.Drawing.Font("Wingdings", 8.25F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(2)));
      this.btnUp.Location=new System.Drawing.Point(156, 2);
      this.btnUp.Name="btnUp";
      this.btnUp.Size=new System.Drawing.Size(24, 22);
      this.btnUp.TabIndex=4;
      this.btnUp.UseVisualStyleBackColor=true;
      // 
      // btnDown
      // 
      this.btnDown.Font = new System.Drawing.Font("Wingdings", 8.25F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(2)));
      this.btnDown.Location=new System.Drawing.Point(126, 2);
      this.btnDown.Name="btnDown";
      this.btnDown.Size=new System.Drawing.Size(24, 22);
      this.btnDown.TabIndex=3;
      this.btnDown.UseVisualStyleBackColor=true;
      // 
      // lblInformation
      // 
      this.lblInformation.AutoSize=true;
      this.lblInformation.Location=new System.Drawing.Point(3, 9);
      this.lblInformation.Name="lblInformation";
      this.lblInformation.Size=new System.Drawing.Size(112, 13);
      this.lblInformation.TabIndex=0;
      this.lblInformation.Text="Browser-Informationen";
      // 
      // ProjectTaskNoticesControl
      // 
      this.AutoScaleDimensions=new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.splitContainer);
      this.Controls.Add(this.panLabeling);
      this.Name="ProjectTaskNoticesControl";
      this.Size=new System.Drawing.Size(308, 234);
      this.panLabeling.ResumeLayout(false);
      this.panLabeling.PerformLayout();
      this.panLabel1.ResumeLayout(false);
      this.panLabel1.PerformLayout();
      this.splitContainer.Panel1.ResumeLayout(false);
      this.splitContainer.Panel1.PerformLayout();
      this.splitContainer.Panel2.ResumeLayout(false);
      this.splitContainer.Panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)this.splitContainer).EndInit();
      this.splitContainer.ResumeLayout(false);
      this.panLabel2.ResumeLayout(false);
      this.panLabel2.PerformLayout();
      this.panLabel3.ResumeLayout(false);
      this.panLabel3.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
