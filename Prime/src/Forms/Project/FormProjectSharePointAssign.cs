/*
 * Runs a two-step dialog for picking a SharePoint target. Step one fills the left list with
 * segments, which are the MasterCategory or Topics entries of the SharePoint configuration.
 * Choosing a segment and pressing Weiter shows the right list. It then reloads the left list with
 * categories and their projects, or with topics and sub-topics, depending on the segment's type.
 * Selecting in the left list fills the right list from that entry's SubData, and selecting in the
 * right list writes the public properties the caller reads after an OK result. Every step check in
 * the handlers tests whether the right list is visible.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Prime.DataObjects;
using Prime.Client.Caching;
using Prime.Entities;
using Prime.ServiceContracts;

namespace Prime.Client.Forms.Project
{
    public partial class FormProjectSharePointAssign : Form
    {
        private readonly ISharePointService sharePointService;
        private readonly SharePointSettingsData sharePointSettings;
        private readonly SharePointConfig sharePointConfig;

        /// <summary>
        /// Index and item of the segment picked in step one. The index lets Zurück reselect it. The
        /// item's ID and Title are used by both step-two loaders and by the right-list handler, so
        /// it must be set before Weiter is pressed.
        /// </summary>
        private int? segmentListBoxSelectedIndex;
        private SharePointData segmentListBoxSelectedItem;

        private List<SharePointData> topicsAndSubTopicsData;

        /// <summary>
        /// Preloaded from the constructor arguments and overwritten each time an entry in the right
        /// list is selected, even if the dialog is later cancelled.
        /// </summary>
        public int? SharePointConfigId { get; set; }
        public Guid? SharePointConnectGuid { get; set; }
        public string SharePointConnectUrl { get; set; }
        public SharePointData SharePointSiteData { get; set; }

        public FormProjectSharePointAssign(int? sharePointConfigId, Guid? sharePointSharePointProjectSiteGuid, string sharePointSharePointProjectSiteUrl)
        {
            this.InitializeComponent();
            this.ShowInTaskbar = false;
            this.listBox1.IntegralHeight = false;
            this.listBox2.IntegralHeight = false;

            sharePointSettings = new SharePointSettingsData
            {
                Url = CacheManager.Instance.PrimeSettings.SharePointUrl,
                Config = CacheManager.Instance.PrimeSettings.SharePointConfig,
                Login = CacheManager.Instance.PrimeSettings.SharePointLogin,
                Password = CacheManager.Instance.PrimeSettings.SharePointPassword
            };
            sharePointService = WebService.WebServiceCache.SharePointService;
            // The configuration is fetched from the service once, here in the constructor, so
            // creating the form already needs a service round trip.
            sharePointConfig = new SharePointConfig(sharePointService.GetConfig(sharePointSettings));
            this.SharePointConfigId = sharePointConfigId;
            this.SharePointConnectGuid = sharePointSharePointProjectSiteGuid;
            this.SharePointConnectUrl = sharePointSharePointProjectSiteUrl;
        }

        private void FormProjectSharePointAssign_Load(object sender, EventArgs e)
        {
            Globals.LoadWindowPos(this);
            // Reuses the Zurück handler to build step one; with no remembered segment yet, nothing
            // is selected and Weiter stays disabled.
            this.ButtonBackClick(null, null);
        }

        private void FormProjectSharePointAssign_FormClosing(object sender, FormClosingEventArgs e)
        {
            Globals.SaveWindowPos(this);
        }

        private void FormProjectSharePointAssign_Resize(object sender, EventArgs e)
        {
            // The right list starts at half the form width. With a form width of 440, both lists
            // become 190 wide while the right list shows, and the left list alone becomes 400 wide
            // in step one.
            this.labelListBox2.Left = this.Width / 2;
            this.listBox2.Left = this.Width / 2;
            if (this.listBox2.Visible)
            {
                this.listBox1.Width = this.listBox2.Width = this.Width / 2 - 30;
            }
            else
            {
                this.listBox1.Width = this.Width - 40;
            }
        }

        private void ListBox1SelectedIndexChanged(object sender, EventArgs e)
        {
            var itm = (SharePointData)listBox1.SelectedItem;
            if (itm != null)
            {
                // In step two the entry's SubData fills the right list; in step one the choice is
                // only remembered.
                if (listBox2.Visible)
                {
                    this.buttonForwardOK.Enabled = false;
                    this.listBox2.Items.Clear();
                    this.listBox2.Items.Add(new SharePointData { Title = "Daten werden geladen..." });
                    // DoEvents lets the placeholder paint before the list is rebuilt.
                    System.Windows.Forms.Application.DoEvents();
                    this.listBox2.Items.Clear();

                    var subTopicsAndCategories = new List<SharePointData>();
                    switch (itm.DataType)
                    {
                        case SharePointDataType.Projects:
                            subTopicsAndCategories.AddRange(itm.SubData);
                            break;
                        case SharePointDataType.Category:
                            subTopicsAndCategories.AddRange(itm.SubData);
                            break;
                        case SharePointDataType.Topics:
                            // This synthetic entry carries the topic's own ID, GUID and URL, so
                            // the topic itself can be assigned, not only one of its sub-topics.
                            subTopicsAndCategories.Add(new SharePointData { DataType = SharePointDataType.Topics, Title = "< Topic >", ID = itm.ID, GUID = itm.GUID, URL = itm.URL });
                            subTopicsAndCategories.AddRange(itm.SubData);
                            break;
                        // Sub-topics, and any type not named here, leave the right list empty and
                        // Zuweisen disabled.
                        case SharePointDataType.SubTopics:
                            break;
                    }

                    foreach (var data in subTopicsAndCategories.OrderBy(d => d.Title))
                    {
                        this.listBox2.Items.Add(data);
                    }
                    if (listBox2.Items.Count > 0)
                    {
                        // Selecting the first entry raises listBox2_SelectedIndexChanged, which
                        // fills the public properties and enables Zuweisen.
                        listBox2.SelectedIndex = 0;
                    }
                }
                else
                {
                    // The reselection in ButtonBackClick runs this branch again, so going back
                    // restores both the index and the item.
                    this.segmentListBoxSelectedIndex = listBox1.SelectedIndex;
                    this.segmentListBoxSelectedItem = (SharePointData)listBox1.SelectedItem;
                    this.buttonForwardOK.Enabled = true;
                }
            }
        }

        private void listBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            var itm = (SharePointData)listBox2.SelectedItem;
            if (itm == null)
            {
                return;
            }

            // The config ID defaults to the segment's own. For a sub-topic it is replaced by the
            // ID of the SubTopics config entry whose title matches the segment's title.
            this.SharePointConfigId = segmentListBoxSelectedItem.ID;

            if (itm.DataType == SharePointDataType.SubTopics)
            {
                this.SharePointConfigId = sharePointConfig.GetByTitleAndDataType(segmentListBoxSelectedItem.Title, SharePointDataType.SubTopics).ID;
            }

            this.SharePointConnectGuid = itm.GUID;
            this.SharePointConnectUrl = itm.URL;
            this.SharePointSiteData = itm;

            this.buttonForwardOK.Enabled = true;
        }

        private void ButtonBackClick(object sender, EventArgs e)
        {
            this.labelListBox2.Visible = false;
            this.listBox2.Visible = false;
            this.listBox2.Items.Clear();
            this.buttonBack.Visible = false;
            this.buttonForwardOK.Enabled = false;
            this.buttonForwardOK.Text = "Weiter";
            this.FormProjectSharePointAssign_Resize(null, null);
            this.SegmentZuweisung();

            if (this.segmentListBoxSelectedIndex.HasValue)
            {
                listBox1.SelectedIndex = this.segmentListBoxSelectedIndex.Value;
            }

            // The button's designer DialogResult of Cancel is copied to the form before Click is
            // raised, which would close a modal dialog; resetting it to None keeps the form open.
            // Load also calls this with null arguments.
            this.DialogResult = DialogResult.None;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void buttonForwardOK_Click(object sender, EventArgs e)
        {
            // In step two this confirms and closes; in step one it switches to step two. Weiter is
            // only enabled once a segment is selected, so the cast below has an item to work on.
            if (this.listBox2.Visible)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                this.labelListBox2.Visible = true;
                this.listBox2.Visible = true;
                this.buttonBack.Visible = true;
                this.buttonForwardOK.Enabled = false;
                this.buttonForwardOK.Text = "Zuweisen";
                this.FormProjectSharePointAssign_Resize(null, null);

                // MasterCategory segments lead to categories and projects, and Topics segments
                // lead to topics and sub-topics.
                if (((SharePointData)listBox1.SelectedItem).DataType == SharePointDataType.MasterCategory)
                {
                    this.ProjektZuweisung();
                }
                else
                {
                    this.TopicsZuweisung();
                }
            }
        }

        private void SegmentZuweisung()
        {
            this.Text = "Site-Zuweisung";
            this.labelListBox1.Text = "Segment wählen";
            this.listBox1.Items.Clear();

            // Only MasterCategory and Topics entries count as segments, and they are listed sorted
            // by title.
            foreach (var data in sharePointConfig.List.Where(c => c.DataType == SharePointDataType.MasterCategory || c.DataType == SharePointDataType.Topics).OrderBy(d => d.Title))
            {
                this.listBox1.Items.Add(data);
            }
        }

        private void ProjektZuweisung()
        {
            this.Text = "Projekt-Zuweisung";
            this.labelListBox1.Text = "Kategorie";
            this.labelListBox2.Text = "Projekt";

            this.listBox1.Items.Clear();
            this.listBox1.Items.Add(new SharePointData { Title = "Daten werden geladen..." });
            // The placeholder and DoEvents keep the list visibly busy while the service calls
            // below run.
            System.Windows.Forms.Application.DoEvents();
            this.listBox1.Items.Clear();

            // Categories are requested with the Projects and Category config entries. In the list,
            // each category is followed by those of its subcategories that have projects.
            var categoryList = sharePointService.GetCategories(sharePointSettings, sharePointConfig.GetByDataType(SharePointDataType.Projects), sharePointConfig.GetByDataType(SharePointDataType.Category));
            foreach (var data in categoryList.OrderBy(d => d.Title))
            {
                this.listBox1.Items.Add(data);

                SharePointData noneCategory = null;
                foreach (var subData in data.SubData.OrderBy(d => d.Title))
                {
                    // All "< nicht zugewiesen >" subcategories are merged into the first one
                    // found. Later ones only append their projects to it, and the first one is
                    // listed once it has projects.
                    if (subData.Title == "< nicht zugewiesen >" && noneCategory == null)
                    {
                        // Subcategories are indented by four spaces and get their projects fetched
                        // by subcategory ID within the segment's config entry.
                        subData.Title = "    " + subData.Title;
                        subData.SubData = sharePointService.GetProjects(sharePointSettings, sharePointConfig.GetById(segmentListBoxSelectedItem.ID), null, subData.ID);
                        if (subData.SubData.Count > 0)
                        {
                            this.listBox1.Items.Add(subData);
                        }
                        noneCategory = subData;
                    }
                    else if (subData.Title != "< nicht zugewiesen >")
                    {
                        subData.Title = "    " + subData.Title;
                        subData.SubData = sharePointService.GetProjects(sharePointSettings, sharePointConfig.GetById(segmentListBoxSelectedItem.ID), null, subData.ID);
                        if (subData.SubData.Count > 0)
                        {
                            this.listBox1.Items.Add(subData);
                        }
                    }
                    else
                    {
                        // Example: a category has two unassigned subcategories with 0 and 3
                        // projects. The first is kept but not listed. The second's 3 projects are
                        // appended to it, and it is then listed once, because the Contains check
                        // stops a second add.
                        noneCategory.SubData.AddRange(sharePointService.GetProjects(sharePointSettings, sharePointConfig.GetById(segmentListBoxSelectedItem.ID), null, subData.ID));
                        if (noneCategory.SubData.Count > 0 && !this.listBox1.Items.Contains(noneCategory))
                        {
                            this.listBox1.Items.Add(noneCategory);
                        }
                    }
                }
                // The category's SubData is replaced by the projects filed directly under its ID,
                // so selecting it shows only those. A category with none is removed, while its
                // subcategories already added stay listed.
                data.SubData = sharePointService.GetProjects(sharePointSettings, sharePointConfig.GetById(segmentListBoxSelectedItem.ID), data.ID, null);

                if (data.SubData.Count == 0)
                {
                    this.listBox1.Items.Remove(data);
                }
            }

            // Selecting the first row fills the right list through ListBox1SelectedIndexChanged.
            if (listBox1.Items.Count > 0)
            {
                listBox1.SelectedIndex = 0;
            }
        }

        private void TopicsZuweisung()
        {
            this.Text = "Topics-Zuweisung";
            this.labelListBox1.Text = "Topic";
            this.labelListBox2.Text = "Sub-Topic";

            this.listBox1.Items.Clear();
            this.listBox1.Items.Add(new SharePointData { Title = "Daten werden geladen..." });
            System.Windows.Forms.Application.DoEvents();
            this.listBox1.Items.Clear();

            var segmentConfig = sharePointConfig.GetById(segmentListBoxSelectedItem.ID);
            // The sub-topic config is looked up by the segment's title with the SubTopics type, so
            // each Topics segment relies on a SubTopics entry of the same title.
            var subTopicConfig = sharePointConfig.GetByTitleAndDataType(segmentConfig.Title, SharePointDataType.SubTopics);
            this.topicsAndSubTopicsData = sharePointService.GetTopics(sharePointSettings, segmentConfig, subTopicConfig);

            // A null result leaves the left list empty with nothing selected, so the right list
            // stays empty too.
            if (this.topicsAndSubTopicsData != null)
            {
                foreach (var data in topicsAndSubTopicsData.OrderBy(d => d.Title))
                {
                    this.listBox1.Items.Add(data);
                }
            }

            if (listBox1.Items.Count > 0)
            {
                listBox1.SelectedIndex = 0;
            }
        }
    }
}
