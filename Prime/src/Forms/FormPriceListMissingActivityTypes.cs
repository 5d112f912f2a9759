/*
 * Shows which activity types are missing when a price-list project is created. It takes a list of
 * Guids and shows one entry for each. An entry is the activity type's cached name when the cache
 * knows the Guid, and otherwise the Guid itself. The OK button only closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Prime.Client.Caching;

namespace Prime.Client.Forms
{
    /// <summary>
    /// Anzeige der fehlenden Leistungsarten beim Anlegen eines Preislistenprojektes
    /// </summary>
    public class FormPriceListMissingActivityTypes : Form
    {
        private readonly List<Guid> activityTypeGuids; 
        private IContainer components;
        private Button buttonOk;
        private Label label1;
        private ListBox listBox;

        #region Constructor

        /// <summary>
        /// Anzeige der fehlenden Leistungsarten beim Anlegen eines Preislistenprojektes
        /// </summary>
        /// <param name="activityTypeGuids">Collection von Guids die etweder Leistungsart Codes entsprechen, falls diese als Texte vorhanden sind, oder die tatsächlichen Guids aus der DB</param>
        public FormPriceListMissingActivityTypes(List<Guid> activityTypeGuids)
        {
            InitializeComponent();

            ShowInTaskbar = false;
            // The list is kept by reference and is read once, by InitList, right below.
            this.activityTypeGuids = activityTypeGuids;

            buttonOk.Click += ButtonOkClick;

            InitList();
        }

        #endregion

        private void ButtonOkClick(Object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A null list leaves the box empty. Duplicate Guids produce duplicate entries.
        /// </summary>
        private void InitList()
        {
            if (activityTypeGuids != null)
            {
                for (int i = 0; i < activityTypeGuids.Count; i++)
                {
                    var actData = CacheManager.Instance.ActivityTypeCache.Get(activityTypeGuids[i]);

                    if (actData != null)
                        listBox.Items.Add(actData.Name);
                    else
                        listBox.Items.Add(activityTypeGuids[i]);
                }
            }
        }

        #region Designer Code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            buttonOk = new Button();
            label1 = new Label();
            listBox = new ListBox();
            SuspendLayout();
            // 
            // buttonOk
            // 
            buttonOk.Location = new System.Drawing.Point(201, 232);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new System.Drawing.Size(75, 23);
            buttonOk.TabIndex = 0;
            buttonOk.Text = "Ok";
            buttonOk.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(8, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(268, 65);
            label1.TabIndex = 1;
            label1.Text = "Die Preisliste kann für das Projekt nicht verwendet werden, da folgende Leistungsarten nicht in der Preisliste enthalten sind aber bereits Buchungen für diese Leistungsarten vorgenommen wurden.";
            // 
            // listBox
            // 
            listBox.FormattingEnabled = true;
            listBox.Location = new System.Drawing.Point(11, 77);
            listBox.Name = "listBox";
            listBox.Size = new System.Drawing.Size(265, 147);
            listBox.Sorted = true;
            listBox.TabIndex = 2;
            // 
            // FormPriceListMissingActivityTypes
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(285, 261);
            Controls.Add(listBox);
            Controls.Add(label1);
            Controls.Add(buttonOk);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormPriceListMissingActivityTypes";
            Text = "Fehlende Leisuntgsarten";
            ResumeLayout(false);
        }

        #endregion
    }
}
