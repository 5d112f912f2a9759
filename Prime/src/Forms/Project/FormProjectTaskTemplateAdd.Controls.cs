/*
 * Designer layout for the add-template dialog. The left box holds a private checkbox, a name box
 * capped at 50 characters and a single-select template list with 16x16 icons. The right box holds
 * "Alle"/"Keine" buttons above the option data control.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Prime.Client.Forms.Project
{
    partial class FormProjectTaskTemplateAdd
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        private GroupBox groupBoxSaveOptions;

        private GroupBox groupBoxSaveAs;

        private ListView listViewTemplates;

        private TextBox textBoxName;

        private System.Windows.Forms.CheckBox checkBoxPrivateTemplate;

        private ImageList imageList;

        private Client.Controls.ProjectTasks.ProjectTaskTemplateDataControl projectTaskTemplateDataControl1;

        private System.Windows.Forms.Button buttonSelectNone;

        private System.Windows.Forms.Button buttonSelectAll;

        #region Windows Form Designer generated code

        /// <summary>
        /// Cleaning code.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // imageList was created with components as its container, so disposing components
            // disposes it too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializing components
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(FormProjectTaskTemplateAdd));
            this.groupBoxSaveOptions = new System.Windows.Forms.GroupBox();
            this.buttonSelectNone = new System.Windows.Forms.Button();
            this.buttonSelectAll = new System.Windows.Forms.Button();
            this.projectTaskTemplateDataControl1 = new Prime.Client.Controls.ProjectTasks.ProjectTaskTemplateDataControl();
            this.groupBoxSaveAs = new System.Windows.Forms.GroupBox();
            this.listViewTemplates = new System.Windows.Forms.ListView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.checkBoxPrivateTemplate = new System.Windows.Forms.CheckBox();
            this.panelMain.SuspendLayout();
            this.groupBoxSaveOptions.SuspendLayout();
            this.groupBoxSaveAs.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(268, 4);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(360, 4);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(452, 4);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.groupBoxSaveAs);
            this.panelMain.Controls.Add(this.groupBoxSaveOptions);
            this.panelMain.Size = new System.Drawing.Size(542, 399);
            // 
            // groupBoxSaveOptions
            // 
            this.groupBoxSaveOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxSaveOptions.Controls.Add(this.buttonSelectNone);
            this.groupBoxSaveOptions.Controls.Add(this.buttonSelectAll);
            this.groupBoxSaveOptions.Controls.Add(this.projectTaskTemplateDataControl1);
            this.groupBoxSaveOptions.Location = new System.Drawing.Point(306, 3);
            this.groupBoxSaveOptions.Name = "groupBoxSaveOptions";
            this.groupBoxSaveOptions.Size = new System.Drawing.Size(236, 394);
            this.groupBoxSaveOptions.TabIndex = 1;
            this.groupBoxSaveOptions.TabStop = false;
            this.groupBoxSaveOptions.Text = "Speicher Optionen";
            // 
            // buttonSelectNone
            // 
            this.buttonSelectNone.Location = new System.Drawing.Point(87, 15);
            this.buttonSelectNone.Name = "buttonSelectNone";
            this.buttonSelectNone.Size = new System.Drawing.Size(75, 23);
            this.buttonSelectNone.TabIndex = 1;
            this.buttonSelectNone.Text = "Keine";
            this.buttonSelectNone.UseVisualStyleBackColor = true;
            // 
            // buttonSelectAll
            // 
            this.buttonSelectAll.Location = new System.Drawing.Point(6, 15);
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Size = new System.Drawing.Size(75, 23);
            this.buttonSelectAll.TabIndex = 0;
            this.buttonSelectAll.Text = "Alle";
            this.buttonSelectAll.UseVisualStyleBackColor = true;
            // 
            // projectTaskTemplateDataControl1
            // 
            this.projectTaskTemplateDataControl1.AllowEdit = true;
            this.projectTaskTemplateDataControl1.AutoScroll = true;
            this.projectTaskTemplateDataControl1.BackColor = System.Drawing.SystemColors.Control;
            this.projectTaskTemplateDataControl1.Location = new System.Drawing.Point(3, 45);
            this.projectTaskTemplateDataControl1.Name = "projectTaskTemplateDataControl1";
            this.projectTaskTemplateDataControl1.Options = null;
            this.projectTaskTemplateDataControl1.Size = new System.Drawing.Size(230, 341);
            this.projectTaskTemplateDataControl1.TabIndex = 2;
            // 
            // groupBoxSaveAs
            // 
            this.groupBoxSaveAs.Controls.Add(this.listViewTemplates);
            this.groupBoxSaveAs.Controls.Add(this.textBoxName);
            this.groupBoxSaveAs.Controls.Add(this.checkBoxPrivateTemplate);
            this.groupBoxSaveAs.Location = new System.Drawing.Point(3, 3);
            this.groupBoxSaveAs.Name = "groupBoxSaveAs";
            this.groupBoxSaveAs.Size = new System.Drawing.Size(297, 393);
            this.groupBoxSaveAs.TabIndex = 0;
            this.groupBoxSaveAs.TabStop = false;
            this.groupBoxSaveAs.Text = "Speichern unter";
            // 
            // listViewTemplates
            // 
            this.listViewTemplates.FullRowSelect = true;
            this.listViewTemplates.HideSelection = false;
            this.listViewTemplates.LargeImageList = this.imageList;
            this.listViewTemplates.Location = new System.Drawing.Point(9, 73);
            this.listViewTemplates.MultiSelect = false;
            this.listViewTemplates.Name = "listViewTemplates";
            this.listViewTemplates.Size = new System.Drawing.Size(282, 315);
            this.listViewTemplates.SmallImageList = this.imageList;
            this.listViewTemplates.Sorting = System.Windows.Forms.SortOrder.None;
            this.listViewTemplates.TabIndex = 2;
            this.listViewTemplates.UseCompatibleStateImageBehavior = false;
            this.listViewTemplates.View = System.Windows.Forms.View.List;
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // textBoxName
            // 
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxName.Location = new System.Drawing.Point(9, 45);
            this.textBoxName.MaxLength = 50;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(282, 20);
            this.textBoxName.TabIndex = 1;
            // 
            // checkBoxPrivateTemplate
            // 
            this.checkBoxPrivateTemplate.AutoSize = true;
            this.checkBoxPrivateTemplate.Location = new System.Drawing.Point(9, 21);
            this.checkBoxPrivateTemplate.Name = "checkBoxPrivateTemplate";
            this.checkBoxPrivateTemplate.Size = new System.Drawing.Size(98, 17);
            this.checkBoxPrivateTemplate.TabIndex = 0;
            this.checkBoxPrivateTemplate.Text = "Private Vorlage";
            this.checkBoxPrivateTemplate.UseVisualStyleBackColor = true;
            // 
            // FormProjectTaskTemplateAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(542, 452);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormProjectTaskTemplateAdd";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowStatusStrip = true;
            this.Text = "FormProjectTaskTemplateAdd";
            this.panelMain.ResumeLayout(false);
            this.groupBoxSaveOptions.ResumeLayout(false);
            this.groupBoxSaveAs.ResumeLayout(false);
            this.groupBoxSaveAs.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
