using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Design.WinPivotGrid
{
    partial class FlatDataSourceDesigner
    {
        private System.Windows.Forms.GroupBox grpConnection;
        private System.Windows.Forms.GroupBox grpQueryString;
        private System.Windows.Forms.Button cmdQueryString;
        private System.Windows.Forms.TextBox txtQueryString;
        private System.Windows.Forms.Button cmdConnection;
        private System.Windows.Forms.ComboBox cboConnection;
        private System.Windows.Forms.Label lblConnectionString;
        private System.Windows.Forms.Label lblDataSource;
        private System.Windows.Forms.ComboBox cboProvider;
        private System.Windows.Forms.GroupBox grpAxes;
        private System.Windows.Forms.TextBox txtRows;
        private System.Windows.Forms.Label lblRows;
        private System.Windows.Forms.TextBox txtMeasures;
        private System.Windows.Forms.Label lblMeasures;
        private System.Windows.Forms.TextBox txtFilters;
        private System.Windows.Forms.Label lblFilters;
        private System.Windows.Forms.TextBox txtColumns;
        private System.Windows.Forms.Label lblColumns;
        private System.Windows.Forms.GroupBox grpName;
        private System.Windows.Forms.TextBox txtDimensionName;
        private System.Windows.Forms.Label lblDimensionName;
        private System.Windows.Forms.TextBox txtDisplayName;
        private System.Windows.Forms.Label lblDisplayName;
        private System.Windows.Forms.Button cmdRows;
        private System.Windows.Forms.Button cmdMeasures;
        private System.Windows.Forms.Button cmdFilters;
        private System.Windows.Forms.Button cmdColumns;
        private IContainer components;

        private void InitializeComponent()
        {
            this.grpConnection = new System.Windows.Forms.GroupBox();
            this.lblConnectionString = new System.Windows.Forms.Label();
            this.lblDataSource = new System.Windows.Forms.Label();
            this.cboProvider = new System.Windows.Forms.ComboBox();
            this.cmdConnection = new System.Windows.Forms.Button();
            this.cboConnection = new System.Windows.Forms.ComboBox();
            this.grpQueryString = new System.Windows.Forms.GroupBox();
            this.cmdQueryString = new System.Windows.Forms.Button();
            this.txtQueryString = new System.Windows.Forms.TextBox();
            this.grpAxes = new System.Windows.Forms.GroupBox();
            this.cmdRows = new System.Windows.Forms.Button();
            this.cmdMeasures = new System.Windows.Forms.Button();
            this.cmdFilters = new System.Windows.Forms.Button();
            this.cmdColumns = new System.Windows.Forms.Button();
            this.txtRows = new System.Windows.Forms.TextBox();
            this.lblRows = new System.Windows.Forms.Label();
            this.txtMeasures = new System.Windows.Forms.TextBox();
            this.lblMeasures = new System.Windows.Forms.Label();
            this.txtFilters = new System.Windows.Forms.TextBox();
            this.lblFilters = new System.Windows.Forms.Label();
            this.txtColumns = new System.Windows.Forms.TextBox();
            this.lblColumns = new System.Windows.Forms.Label();
            this.grpName = new System.Windows.Forms.GroupBox();
            this.txtDimensionName = new System.Windows.Forms.TextBox();
            this.lblDimensionName = new System.Windows.Forms.Label();
            this.txtDisplayName = new System.Windows.Forms.TextBox();
            this.lblDisplayName = new System.Windows.Forms.Label();
            this.grpConnection.SuspendLayout();
            this.grpQueryString.SuspendLayout();
            this.grpAxes.SuspendLayout();
            this.grpName.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpConnection
            // 
            this.grpConnection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpConnection.Controls.Add(this.lblConnectionString);
            this.grpConnection.Controls.Add(this.lblDataSource);
            this.grpConnection.Controls.Add(this.cboProvider);
            this.grpConnection.Controls.Add(this.cmdConnection);
            this.grpConnection.Controls.Add(this.cboConnection);
            this.grpConnection.Location = new System.Drawing.Point(3, 3);
            this.grpConnection.Name = "grpConnection";
            this.grpConnection.Size = new System.Drawing.Size(311, 110);
            this.grpConnection.TabIndex = 0;
            this.grpConnection.TabStop = false;
            this.grpConnection.Text = "Connection";
            // 
            // lblConnectionString
            // 
            this.lblConnectionString.AutoSize = true;
            this.lblConnectionString.Location = new System.Drawing.Point(15, 66);
            this.lblConnectionString.Name = "lblConnectionString";
            this.lblConnectionString.Size = new System.Drawing.Size(91, 13);
            this.lblConnectionString.TabIndex = 2;
            this.lblConnectionString.Text = "Connection String";
            // 
            // lblDataSource
            // 
            this.lblDataSource.AutoSize = true;
            this.lblDataSource.Location = new System.Drawing.Point(12, 22);
            this.lblDataSource.Name = "lblDataSource";
            this.lblDataSource.Size = new System.Drawing.Size(67, 13);
            this.lblDataSource.TabIndex = 0;
            this.lblDataSource.Text = "Data Source";
            // 
            // cboProvider
            // 
            this.cboProvider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cboProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProvider.FormattingEnabled = true;
            this.cboProvider.Location = new System.Drawing.Point(15, 38);
            this.cboProvider.Name = "cboProvider";
            this.cboProvider.Size = new System.Drawing.Size(289, 21);
            this.cboProvider.TabIndex = 1;
            // 
            // cmdConnection
            // 
            this.cmdConnection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdConnection.Location = new System.Drawing.Point(279, 80);
            this.cmdConnection.Name = "cmdConnection";
            this.cmdConnection.Size = new System.Drawing.Size(25, 23);
            this.cmdConnection.TabIndex = 4;
            this.cmdConnection.Text = "...";
            this.cmdConnection.UseVisualStyleBackColor = true;
            // 
            // cboConnection
            // 
            this.cboConnection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cboConnection.Location = new System.Drawing.Point(15, 82);
            this.cboConnection.Name = "cboConnection";
            this.cboConnection.Size = new System.Drawing.Size(261, 21);
            this.cboConnection.TabIndex = 3;
            // 
            // grpQueryString
            // 
            this.grpQueryString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpQueryString.Controls.Add(this.cmdQueryString);
            this.grpQueryString.Controls.Add(this.txtQueryString);
            this.grpQueryString.Location = new System.Drawing.Point(3, 119);
            this.grpQueryString.Name = "grpQueryString";
            this.grpQueryString.Size = new System.Drawing.Size(314, 53);
            this.grpQueryString.TabIndex = 1;
            this.grpQueryString.TabStop = false;
            this.grpQueryString.Text = "Query String";
            // 
            // cmdQueryString
            // 
            this.cmdQueryString.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdQueryString.Location = new System.Drawing.Point(279, 18);
            this.cmdQueryString.Name = "cmdQueryString";
            this.cmdQueryString.Size = new System.Drawing.Size(25, 23);
            this.cmdQueryString.TabIndex = 1;
            this.cmdQueryString.Text = "...";
            this.cmdQueryString.UseVisualStyleBackColor = true;
            // 
            // txtQueryString
            // 
            this.txtQueryString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtQueryString.Location = new System.Drawing.Point(15, 20);
            this.txtQueryString.Name = "txtQueryString";
            this.txtQueryString.Size = new System.Drawing.Size(261, 20);
            this.txtQueryString.TabIndex = 0;
            // 
            // grpAxes
            // 
            this.grpAxes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpAxes.Controls.Add(this.cmdRows);
            this.grpAxes.Controls.Add(this.cmdMeasures);
            this.grpAxes.Controls.Add(this.cmdFilters);
            this.grpAxes.Controls.Add(this.cmdColumns);
            this.grpAxes.Controls.Add(this.txtRows);
            this.grpAxes.Controls.Add(this.lblRows);
            this.grpAxes.Controls.Add(this.txtMeasures);
            this.grpAxes.Controls.Add(this.lblMeasures);
            this.grpAxes.Controls.Add(this.txtFilters);
            this.grpAxes.Controls.Add(this.lblFilters);
            this.grpAxes.Controls.Add(this.txtColumns);
            this.grpAxes.Controls.Add(this.lblColumns);
            this.grpAxes.Location = new System.Drawing.Point(3, 178);
            this.grpAxes.Name = "grpAxes";
            this.grpAxes.Size = new System.Drawing.Size(311, 126);
            this.grpAxes.TabIndex = 2;
            this.grpAxes.TabStop = false;
            this.grpAxes.Text = "Axes";
            // 
            // cmdRows
            // 
            this.cmdRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdRows.Location = new System.Drawing.Point(279, 90);
            this.cmdRows.Name = "cmdRows";
            this.cmdRows.Size = new System.Drawing.Size(25, 23);
            this.cmdRows.TabIndex = 11;
            this.cmdRows.Text = "...";
            this.cmdRows.UseVisualStyleBackColor = true;
            // 
            // cmdMeasures
            // 
            this.cmdMeasures.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdMeasures.Location = new System.Drawing.Point(279, 66);
            this.cmdMeasures.Name = "cmdMeasures";
            this.cmdMeasures.Size = new System.Drawing.Size(25, 23);
            this.cmdMeasures.TabIndex = 8;
            this.cmdMeasures.Text = "...";
            this.cmdMeasures.UseVisualStyleBackColor = true;
            // 
            // cmdFilters
            // 
            this.cmdFilters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdFilters.Location = new System.Drawing.Point(279, 42);
            this.cmdFilters.Name = "cmdFilters";
            this.cmdFilters.Size = new System.Drawing.Size(25, 23);
            this.cmdFilters.TabIndex = 5;
            this.cmdFilters.Text = "...";
            this.cmdFilters.UseVisualStyleBackColor = true;
            // 
            // cmdColumns
            // 
            this.cmdColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdColumns.Location = new System.Drawing.Point(279, 17);
            this.cmdColumns.Name = "cmdColumns";
            this.cmdColumns.Size = new System.Drawing.Size(25, 23);
            this.cmdColumns.TabIndex = 2;
            this.cmdColumns.Text = "...";
            this.cmdColumns.UseVisualStyleBackColor = true;
            // 
            // txtRows
            // 
            this.txtRows.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRows.Location = new System.Drawing.Point(87, 92);
            this.txtRows.Name = "txtRows";
            this.txtRows.Size = new System.Drawing.Size(189, 20);
            this.txtRows.TabIndex = 10;
            // 
            // lblRows
            // 
            this.lblRows.Location = new System.Drawing.Point(7, 91);
            this.lblRows.Name = "lblRows";
            this.lblRows.Size = new System.Drawing.Size(72, 20);
            this.lblRows.TabIndex = 9;
            this.lblRows.Text = "Rows";
            this.lblRows.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMeasures
            // 
            this.txtMeasures.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMeasures.Location = new System.Drawing.Point(87, 67);
            this.txtMeasures.Name = "txtMeasures";
            this.txtMeasures.Size = new System.Drawing.Size(189, 20);
            this.txtMeasures.TabIndex = 7;
            // 
            // lblMeasures
            // 
            this.lblMeasures.Location = new System.Drawing.Point(7, 67);
            this.lblMeasures.Name = "lblMeasures";
            this.lblMeasures.Size = new System.Drawing.Size(72, 20);
            this.lblMeasures.TabIndex = 6;
            this.lblMeasures.Text = "Measures";
            this.lblMeasures.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFilters
            // 
            this.txtFilters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFilters.Location = new System.Drawing.Point(87, 43);
            this.txtFilters.Name = "txtFilters";
            this.txtFilters.Size = new System.Drawing.Size(189, 20);
            this.txtFilters.TabIndex = 4;
            // 
            // lblFilters
            // 
            this.lblFilters.Location = new System.Drawing.Point(7, 43);
            this.lblFilters.Name = "lblFilters";
            this.lblFilters.Size = new System.Drawing.Size(72, 20);
            this.lblFilters.TabIndex = 3;
            this.lblFilters.Text = "Filters";
            this.lblFilters.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtColumns
            // 
            this.txtColumns.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtColumns.Location = new System.Drawing.Point(87, 19);
            this.txtColumns.Name = "txtColumns";
            this.txtColumns.Size = new System.Drawing.Size(189, 20);
            this.txtColumns.TabIndex = 1;
            // 
            // lblColumns
            // 
            this.lblColumns.Location = new System.Drawing.Point(7, 19);
            this.lblColumns.Name = "lblColumns";
            this.lblColumns.Size = new System.Drawing.Size(72, 20);
            this.lblColumns.TabIndex = 0;
            this.lblColumns.Text = "Columns";
            this.lblColumns.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpName
            // 
            this.grpName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpName.Controls.Add(this.txtDimensionName);
            this.grpName.Controls.Add(this.lblDimensionName);
            this.grpName.Controls.Add(this.txtDisplayName);
            this.grpName.Controls.Add(this.lblDisplayName);
            this.grpName.Location = new System.Drawing.Point(3, 310);
            this.grpName.Name = "grpName";
            this.grpName.Size = new System.Drawing.Size(311, 74);
            this.grpName.TabIndex = 3;
            this.grpName.TabStop = false;
            this.grpName.Text = "Name";
            // 
            // txtDimensionName
            // 
            this.txtDimensionName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDimensionName.Location = new System.Drawing.Point(81, 44);
            this.txtDimensionName.Name = "txtDimensionName";
            this.txtDimensionName.Size = new System.Drawing.Size(223, 20);
            this.txtDimensionName.TabIndex = 3;
            // 
            // lblDimensionName
            // 
            this.lblDimensionName.Location = new System.Drawing.Point(11, 43);
            this.lblDimensionName.Name = "lblDimensionName";
            this.lblDimensionName.Size = new System.Drawing.Size(64, 20);
            this.lblDimensionName.TabIndex = 2;
            this.lblDimensionName.Text = "Dimension";
            this.lblDimensionName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDisplayName
            // 
            this.txtDisplayName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDisplayName.Location = new System.Drawing.Point(81, 19);
            this.txtDisplayName.Name = "txtDisplayName";
            this.txtDisplayName.Size = new System.Drawing.Size(223, 20);
            this.txtDisplayName.TabIndex = 1;
            // 
            // lblDisplayName
            // 
            this.lblDisplayName.Location = new System.Drawing.Point(9, 18);
            this.lblDisplayName.Name = "lblDisplayName";
            this.lblDisplayName.Size = new System.Drawing.Size(64, 20);
            this.lblDisplayName.TabIndex = 0;
            this.lblDisplayName.Text = "Cube";
            this.lblDisplayName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FlatDataSourceDesigner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpName);
            this.Controls.Add(this.grpAxes);
            this.Controls.Add(this.grpQueryString);
            this.Controls.Add(this.grpConnection);
            this.Name = "FlatDataSourceDesigner";
            this.Size = new System.Drawing.Size(320, 391);
            this.grpConnection.ResumeLayout(false);
            this.grpConnection.PerformLayout();
            this.grpQueryString.ResumeLayout(false);
            this.grpQueryString.PerformLayout();
            this.grpAxes.ResumeLayout(false);
            this.grpAxes.PerformLayout();
            this.grpName.ResumeLayout(false);
            this.grpName.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
