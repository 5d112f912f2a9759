/*
 * Lets the user pick project templates and attach them to one customer, with an optional price
 * list. Loading runs a background worker that fetches the current user's task templates. When the
 * worker completes, the price list combo is initialized for the customer and the list view is
 * filled with the project templates only. Saving sends one web service request per checked item,
 * reusing the same request object and swapping in a one-element template list each time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Prime.DataObjects;
using Prime.Client.WebService;
using Prime.Messaging;

namespace Prime.Client.Forms
{
    public class FormCustomerAddProjectTemplates : BaseDialog
    {
        /// <summary>
        /// Customer the chosen templates are added to; it also scopes the price list combo.
        /// </summary>
        private readonly int customerId;
        /// <summary>
        /// Filled on the worker thread by OnBackgroundWorkerDoWork and read on the UI thread by
        /// FillListView, so it only holds data after the worker has finished.
        /// </summary>
        private List<TaskTemplatesData> taskTemplates;

        public FormCustomerAddProjectTemplates(int customerId)
        {
            this.customerId = customerId;
            InitializeComponent();
            // Set after InitializeComponent, because the designer code sets ShowButtonApply to
            // true and would overwrite an earlier value.
            ShowButtonApply = false;
        }

        protected override bool IsValid
        {
            get
            {
                // Requires at least one checked template; with none, the save loop would send
                // nothing.
                return listView1.CheckedItems.Count > 0;
            }
        }

        protected override void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the background thread, so it only fetches data and touches no controls;
            // those are filled later in OnBackgroundWorkerRunCompleted.
            this.taskTemplates = WebServiceCache.ProjectTaskTemplateService.GetByUserId(Caching.CacheManager.Instance.UserInfo.Id);
            base.OnBackgroundWorkerDoWork(sender, e);
        }

        protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Back on the UI thread the controls can be filled; any failure here goes to
                // Globals.HandleException instead of escaping the completion event.
                comboBoxPriceLists1.Initialize(customerId, true);
                FillListView();

                base.OnBackgroundWorkerRunCompleted(sender, e);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RunBackgroundWorker();
        }

        protected override bool OnSave()
        {
            // Disables the form while the synchronous service calls run, so the selection cannot
            // change mid-save.
            Cursor = Cursors.WaitCursor;
            Enabled = false;

            try
            {
                var request = new AddProjectTemplatesRequest();
                request.CustomerID = customerId;
                request.EmployeeID = Caching.CacheManager.Instance.UserInfo.Id;
                request.PriceListGuid = comboBoxPriceLists1.SelectedPriceListGuid;

                // Each checked template is sent separately: with three checked items, three calls
                // go out, each carrying one Guid, and the status strip names the template being
                // added. An exception ends the loop, and templates sent before it stay added.
                for (var i = 0; i < listView1.CheckedItems.Count; i++)
                {
                    SetStatusMessage(String.Format("Vorlage '{0}' wird hinzugefügt ...", listView1.CheckedItems[i].Text));

                    request.TaskTemplates = new List<Guid>(1);
                    // The Tag holds the template Guid stored by FillListView; the cast fails if
                    // any other value is put there.
                    request.TaskTemplates.Add((Guid) listView1.CheckedItems[i].Tag);

                    WebServiceCache.ProjectTemplateService.AddProjectTemplatesToCustomer(request);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            finally
            {
                Enabled = true;
                Cursor = Cursors.Default;
            }

            return base.OnSave();
        }

        private void FillListView()
        {
            // Groups are only assigned when visual styles are available; otherwise the items stay
            // ungrouped.
            var isThemeActive = OSFeature.Feature.IsPresent(OSFeature.Themes);
            listView1.Items.Clear();

            for (var i = 0; i < this.taskTemplates.Count; i++)
            {
                // Task templates that are not projects are skipped.
                if (!this.taskTemplates[i].IsProject)
                    continue;

                var listViewItem = listView1.Items.Add(this.taskTemplates[i].Name);
                if (isThemeActive)
                {
                    // A template with an EmployeeId belongs to that employee and goes to the
                    // Private group; one without goes to Global. These names match the groups
                    // created in InitializeComponent.
                    listViewItem.Group = this.taskTemplates[i].EmployeeId != null
                                             ? listView1.Groups["Private"]
                                             : listView1.Groups["Global"];
                }

                // The keys match the image names set on imageList1 in InitializeComponent.
                listViewItem.ImageKey = this.taskTemplates[i].EmployeeId != null
                                            ? "Private"
                                            : "Global";

                listViewItem.Tag = this.taskTemplates[i].Guid;
            }
        }

        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Private Vorlagen", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Globale Vorlagen", System.Windows.Forms.HorizontalAlignment.Left);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCustomerAddProjectTemplates));
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnTemplate = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.comboBoxPriceLists1 = new Prime.Client.Controls.ComboBox.ComboBoxPriceLists();
            this.labelPriceList = new System.Windows.Forms.Label();
            this.labelDescription = new System.Windows.Forms.Label();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(100, 4);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(192, 4);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(284, 4);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.labelDescription);
            this.panelMain.Controls.Add(this.labelPriceList);
            this.panelMain.Controls.Add(this.comboBoxPriceLists1);
            this.panelMain.Controls.Add(this.listView1);
            this.panelMain.Size = new System.Drawing.Size(374, 319);
            // 
            // listView1
            // 
            this.listView1.CheckBoxes = true;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnTemplate});
            listViewGroup1.Header = "Private Vorlagen";
            listViewGroup1.Name = "Private";
            listViewGroup2.Header = "Globale Vorlagen";
            listViewGroup2.Name = "Global";
            this.listView1.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2});
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView1.Location = new System.Drawing.Point(3, 43);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(367, 243);
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnTemplate
            // 
            this.columnTemplate.Text = "Vorlage";
            this.columnTemplate.Width = 361;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Private");
            this.imageList1.Images.SetKeyName(1, "Global");
            // 
            // comboBoxPriceLists1
            // 
            this.comboBoxPriceLists1.Location = new System.Drawing.Point(62, 292);
            this.comboBoxPriceLists1.MaximumSize = new System.Drawing.Size(9999, 21);
            this.comboBoxPriceLists1.MinimumSize = new System.Drawing.Size(21, 21);
            this.comboBoxPriceLists1.Name = "comboBoxPriceLists1";
            this.comboBoxPriceLists1.SelectedPriceList = null;
            this.comboBoxPriceLists1.SelectedPriceListGuid = null;
            this.comboBoxPriceLists1.ShowActive = global::Prime.Common.DefaultableBooleans.True;
            this.comboBoxPriceLists1.ShowDefaultPriceList = true;
            this.comboBoxPriceLists1.ShowNullPriceList = true;
            this.comboBoxPriceLists1.Size = new System.Drawing.Size(306, 21);
            this.comboBoxPriceLists1.TabIndex = 1;
            // 
            // labelPriceList
            // 
            this.labelPriceList.AutoSize = true;
            this.labelPriceList.Location = new System.Drawing.Point(5, 297);
            this.labelPriceList.Name = "labelPriceList";
            this.labelPriceList.Size = new System.Drawing.Size(51, 13);
            this.labelPriceList.TabIndex = 2;
            this.labelPriceList.Text = "Preisliste:";
            // 
            // labelDescription
            // 
            this.labelDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDescription.Location = new System.Drawing.Point(5, 9);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(363, 31);
            this.labelDescription.TabIndex = 3;
            this.labelDescription.Text = "Wählen Sie die Projektvorlagen welche dem Kunden hinzugefügt werden sollen.";
            // 
            // FormCustomerAddProjectTemplates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(374, 372);
            this.Name = "FormCustomerAddProjectTemplates";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowStatusStrip = true;
            this.Text = "Projektvorlagen hinzufügen";
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        
        private IContainer components;
        private ListView listView1;
        private ColumnHeader columnTemplate;
        private Controls.ComboBox.ComboBoxPriceLists comboBoxPriceLists1;
        private Label labelPriceList;
        private Label labelDescription;
        private ImageList imageList1;

    }
}
