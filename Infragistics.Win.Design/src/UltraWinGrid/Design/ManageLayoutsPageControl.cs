/*
 * Resets chosen property categories of a grid layout, or copies chosen categories from a source
 * layout to a destination layout. Each layout can come from the grid's display layout, its layouts
 * collection or a layout file, as chosen in two picker controls. Tab changes, category checks and
 * picker dirty-state events all feed SetPerformLayoutActionButtonEnabledStatus, which reads the
 * shared layoutAction mode to decide whether the action button is enabled. LayoutSourceChanged
 * stops both pickers from selecting DisplayLayout at once, and the inLayoutSourceChangedEvent flag
 * guards it against re-entry. A button click asks for confirmation, then calls ResetLayout or
 * CopyLayout; the splitter position and selected tab are restored from the registry on Load, and
 * SaveSettingsToRegistry stores them when its caller invokes it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

using Infragistics.Win.UltraWinTabControl;

namespace Infragistics.Win.UltraWinGrid.Design
{
    internal partial class ManageLayoutsPageControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Raised after a reset or copy changes an in-memory layout (DisplayLayout or
        /// LayoutsCollection); writing a layout file does not raise it.
        /// </summary>
        public event EventHandler DirtyStateChanged;
        /// <summary>
        /// Registry subkey under the designer dialog's key, shared by ApplySettingsFromRegistry and
        /// SaveSettingsToRegistry.
        /// </summary>
        private static readonly string MANAGELAYOUTS_REG_KEY = UltraGridDesignerDialog.DESIGNER_REG_KEY + @"\ManageLayoutsPage";

        #region Private Properties

        /// <summary>
        /// True when the All box is checked or every listed category is checked. With n items
        /// listed and n checked, GetSelectedPropertyCategories returns All instead of OR-ing the
        /// items. An empty list also counts as all, since 0 equals 0.
        /// </summary>
        private bool IsSavingAllCategories
        {
            get
            {
                return
                    (this.chAllPropertyCategories.Checked) ||
                    (this.liCategories.Items.Count == this.liCategories.CheckedItems.Count);
            }
        }

        /// <summary>
        /// Mode flags read by the button-enable logic and the click handler; layoutAction is set
        /// only in tabManageLayouts_SelectedTabChanged.
        /// </summary>
        private bool LayoutActionIsReset
        {
            get { return (this.layoutAction == LayoutAction.Reset); }
        }

        private bool LayoutActionIsCopy
        {
            get { return (this.layoutAction == LayoutAction.Copy); }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Disabling the list keeps its check marks; they are ignored while All is checked, because
        /// IsSavingAllCategories tests the box first.
        /// </summary>
        private void chAllPropertyCategories_CheckedChanged(object sender, System.EventArgs e)
        {
            this.liCategories.Enabled = !this.chAllPropertyCategories.Checked;
            this.SetPerformLayoutActionButtonEnabledStatus();
        }

        /// <summary>
        /// Switches on the tab Key set in InitializeComponent ("ResetLayout" or "CopyLayout"); any
        /// other key leaves the mode as it was.
        /// </summary>
        private void tabManageLayouts_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            switch (this.tabManageLayouts.SelectedTab.Key)
            {
                case "ResetLayout":
                    this.lblDestLayout.Visible = false;
                    this.destLayoutPicker.Visible = false;
                    this.cmdPerformLayoutAction.Text = "Reset Layout";
                    this.lblPropertyCategories.Text = "Categories To Reset";
                    this.lblSourceLayout.Text = "Layout To Reset";
                    this.layoutAction = LayoutAction.Reset;

                    // Reset hides the destination picker. A DisplayLayout choice left there is
                    // cleared to None, and DisplayLayout is re-enabled on the source, so the
                    // mutual-exclusion rule in LayoutSourceChanged cannot keep the source blocked
                    // by a hidden picker.
                    if (this.destLayoutPicker.SelectedLayoutSourceOption == LayoutSource.DisplayLayout)
                        this.destLayoutPicker.SelectedLayoutSourceOption = LayoutSource.None;

                    this.sourceLayoutPicker.EnableLayoutSourceOption(LayoutSource.DisplayLayout);
                    break;

                // Copy disables nothing again; the destination picker reappears with its current
                // option, which is None if the Reset case cleared it.
                case "CopyLayout":
                    this.lblDestLayout.Visible = true;
                    this.destLayoutPicker.Visible = true;
                    this.cmdPerformLayoutAction.Text = "Copy Layout";
                    this.lblPropertyCategories.Text = "Categories To Copy";
                    this.lblSourceLayout.Text = "Source Layout";
                    this.layoutAction = LayoutAction.Copy;
                    break;
            }

            this.SetPerformLayoutActionButtonEnabledStatus();
        }

        /// <summary>
        /// Both pickers' SelectedLayoutSourceChanged events come here. Setting the other picker's
        /// option from inside this handler can raise that picker's event in turn, so the flag makes
        /// any nested call return at once. The finally block clears the flag even if a picker
        /// throws.
        /// </summary>
        private void LayoutSourceChanged(object sender, EventArgs e)
        {
            if (this.inLayoutSourceChangedEvent)
                return;

            try
            {
                this.inLayoutSourceChangedEvent = true;
                if (sender == this.sourceLayoutPicker)
                {
                    // Example: the source switches to DisplayLayout while the destination also
                    // shows DisplayLayout. The destination is set to None, then DisplayLayout is
                    // disabled there, so a layout is never copied onto itself. Choosing any other
                    // source re-enables DisplayLayout on the destination.
                    if (this.sourceLayoutPicker.SelectedLayoutSourceOption == LayoutSource.DisplayLayout)
                    {
                        if (this.destLayoutPicker.SelectedLayoutSourceOption == sourceLayoutPicker.SelectedLayoutSourceOption)
                            this.destLayoutPicker.SelectedLayoutSourceOption = LayoutSource.None;
                        this.destLayoutPicker.DisableLayoutSourceOption(this.sourceLayoutPicker.SelectedLayoutSourceOption, true);
                    }
                    else
                    {
                        this.destLayoutPicker.EnableLayoutSourceOption(LayoutSource.DisplayLayout);
                    }
                }
                else
                {
                    // Mirror of the source branch: a destination of DisplayLayout clears and
                    // disables that option on the source.
                    if (this.destLayoutPicker.SelectedLayoutSourceOption == LayoutSource.DisplayLayout)
                    {
                        if (this.sourceLayoutPicker.SelectedLayoutSourceOption == destLayoutPicker.SelectedLayoutSourceOption)
                            this.sourceLayoutPicker.SelectedLayoutSourceOption = LayoutSource.None;
                        this.sourceLayoutPicker.DisableLayoutSourceOption(this.destLayoutPicker.SelectedLayoutSourceOption, true);
                    }
                    else
                    {
                        this.sourceLayoutPicker.EnableLayoutSourceOption(LayoutSource.DisplayLayout);
                    }
                }

            }
            finally
            {
                this.inLayoutSourceChangedEvent = false;
            }
        }

        /// <summary>
        /// Saved settings are applied at Load, after the constructor has filled the category list
        /// and initialized both pickers.
        /// </summary>
        private void ManageLayoutsPageControl_Load(object sender, EventArgs e)
        {
            this.ApplySettingsFromRegistry();
        }

        private void layoutPicker_DirtyStateChanged(object sender, EventArgs e)
        {
            this.SetPerformLayoutActionButtonEnabledStatus();
        }

        /// <summary>
        /// BeginInvoke queues the call on this control's thread, so the CheckedIndices count it
        /// reads already includes the item just toggled. For example, unchecking the last item then
        /// disables the button.
        /// </summary>
        private void liCategories_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // NOTE: the state of the checked items hasn't updated yet, so update on next idle time
            this.BeginInvoke(new MethodInvoker(this.SetPerformLayoutActionButtonEnabledStatus));
        }

        /// <summary>
        /// Steps run in order: confirm, get the source layout, stop with a warning if it is null,
        /// then call ResetLayout or CopyLayout. Any mode other than Copy gets the reset wording.
        /// </summary>
        private void cmdPerformLayoutAction_Click(object sender, EventArgs e)
        {
            string dialogCaption = string.Empty;
            string dialogText = string.Empty;

            if (this.LayoutActionIsCopy)
            {
                dialogCaption = "Confirm Copy Layout";
                dialogText = "Are you sure you want to copy the layout?";
            }
            else
            {
                dialogCaption = "Confirm Reset Layout";
                dialogText = "Are you sure you want to reset the layout?";
            }

            DialogResult result = MessageBox.Show(this.FindForm(), dialogText,
                dialogCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button1);
            // The box offers only Yes and No, so every answer except No goes on.
            if (result == DialogResult.No)
                return;

            UltraGridLayout sourceLayout = this.sourceLayoutPicker.SelectedLayout;
            if (sourceLayout == null)
            {
                string dialogMessage = string.Empty;
                if (this.LayoutActionIsCopy)
                    dialogMessage = "Can't copy layout - unable to establish source layout!";
                else
                    dialogMessage = "Can't reset layout - unable to establish source layout!";

                MessageBox.Show(this.FindForm(), dialogMessage,
                    "Source Layout Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Reset uses only the source picker. CopyLayout receives the destination's
            // SelectedLayout and creates a new layout itself when this is null and the target is
            // the layouts collection.
            if (this.LayoutActionIsReset)
            {
                this.ResetLayout(sourceLayout);
                return;
            }
            else
            {
                UltraGridLayout destLayout = this.destLayoutPicker.SelectedLayout;
                this.CopyLayout(sourceLayout, destLayout);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// CreateSubKey opens the key, or creates it if absent. Each GetValue falls back to the
        /// current splitter position or tab index when no value is stored.
        /// </summary>
        private void ApplySettingsFromRegistry()
        {
            RegistryKey subKey = null;
            try
            {
                subKey = Registry.CurrentUser.CreateSubKey(MANAGELAYOUTS_REG_KEY);
                if (subKey != null)
                {
                    int intProp;

                    // A stored value that cannot convert to int throws into the catch. Because the
                    // splitter is read first, a bad splitter value also skips restoring the tab.
                    intProp = Convert.ToInt32(subKey.GetValue("SplitterMainPosition", this.splitterMain.SplitPosition));
                    this.splitterMain.SplitPosition = intProp;

                    intProp = Convert.ToInt32(subKey.GetValue("SelectedTab", this.tabManageLayouts.SelectedTab.Index));
                    // A stored index at or past Tabs.Count is ignored, so the tab chosen in the
                    // constructor stays selected.
                    if (intProp < this.tabManageLayouts.Tabs.Count)
                        this.tabManageLayouts.SelectedTab = this.tabManageLayouts.Tabs[intProp];
                }

            }
            catch
            {
                // silently discard any errors on registry reads/writes
            }
            finally
            {
                if (subKey != null)
                    subKey.Close();
            }
        }

        /// <summary>
        /// Writes both values as ints, which RegistryKey.SetValue stores as DWORDs; this is what
        /// ApplySettingsFromRegistry reads back.
        /// </summary>
        internal void SaveSettingsToRegistry()
        {
            RegistryKey subKey = null;
            try
            {
                subKey = Registry.CurrentUser.CreateSubKey(MANAGELAYOUTS_REG_KEY);
                if (subKey != null)
                {
                    subKey.SetValue("SplitterMainPosition", this.splitterMain.SplitPosition);
                    subKey.SetValue("SelectedTab", this.tabManageLayouts.SelectedTab.Index);
                }
            }
            catch
            {
                // silently discard any errors on registry reads/writes
            }
            finally
            {
                if (subKey != null)
                    subKey.Close();
            }
        }

        /// <summary>
        /// Enables the button only when the source picker is complete and All is checked or at
        /// least one category is checked; Copy mode also needs a complete destination. Each
        /// enabling path returns early, and every path that falls through disables the button.
        /// </summary>
        private void SetPerformLayoutActionButtonEnabledStatus()
        {
            if (this.LayoutActionIsReset)
            {
                if (this.sourceLayoutPicker.IsDataEntryComplete)
                {
                    if (this.chAllPropertyCategories.Checked ||
                        this.liCategories.CheckedIndices.Count > 0)
                    {
                        this.cmdPerformLayoutAction.Enabled = true;
                        return;
                    }
                }
                this.cmdPerformLayoutAction.Enabled = false;
            }
            else
            {
                if (this.LayoutActionIsCopy)
                {
                    if (this.sourceLayoutPicker.IsDataEntryComplete &&
                        this.destLayoutPicker.IsDataEntryComplete)
                    {
                        if (this.chAllPropertyCategories.Checked ||
                            this.liCategories.CheckedIndices.Count > 0)
                        {
                            this.cmdPerformLayoutAction.Enabled = true;
                            return;
                        }
                    }
                    this.cmdPerformLayoutAction.Enabled = false;
                }
                else
                {
                    this.cmdPerformLayoutAction.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Starts from 0 and ORs in each checked enum value; checking flags A and B gives A|B. With
        /// nothing checked and All unchecked the result is 0, but the button is disabled in that
        /// state.
        /// </summary>
        private PropertyCategories GetSelectedPropertyCategories()
        {
            if (this.IsSavingAllCategories)
                return PropertyCategories.All;

            PropertyCategories categories = (PropertyCategories)0;
            foreach (object categoryItem in this.liCategories.CheckedItems)
            {
                categories |= (PropertyCategories)categoryItem;
            }
            return categories;
        }

        /// <summary>
        /// Builds the complement by testing every enum name, All included. A member is added only
        /// if it shares no bit with the selection. Selecting A therefore also excludes a composite
        /// member equal to A|B, and a member equal to zero would add nothing.
        /// </summary>
        private PropertyCategories GetUnselectedPropertyCategories(PropertyCategories selectedPropertyCategories)
        {
            PropertyCategories categories = (PropertyCategories)0;

            Type typeOfPropCategories = typeof(PropertyCategories);
            string[] categoryArray = Enum.GetNames(typeOfPropCategories);

            foreach (string category in categoryArray)
            {
                object cat = Enum.Parse(typeOfPropCategories, category);
                PropertyCategories prop = (PropertyCategories)cat;
                if ((prop & selectedPropertyCategories) == 0)
                    categories |= prop;
            }
            return categories;
        }

        /// <summary>
        /// Clones the layout, resets the original to defaults, then copies back from the clone only
        /// the unselected categories. The selected categories end at their defaults and the rest
        /// keep their values. The clone must be taken before Reset, which discards the values it is
        /// restoring from.
        /// </summary>
        private void ResetLayout(UltraGridLayout sourceLayout)
        {
            FileStream sourceLayoutFile = null;

            PropertyCategories selectedPropCategories = this.GetSelectedPropertyCategories();
            PropertyCategories unselectedPropCategories = this.GetUnselectedPropertyCategories(selectedPropCategories);

            try
            {
                // The source option decides between the in-memory path and the file path. Any
                // other option matches neither case and goes straight to the success message.
                switch (this.sourceLayoutPicker.SelectedLayoutSourceOption)
                {
                    case LayoutSource.DisplayLayout:
                    case LayoutSource.LayoutsCollection:
                        UltraGridLayout origSourceLayout = null;
                        try
                        {
                            origSourceLayout = sourceLayout.Clone();
                            sourceLayout.Reset();
                            sourceLayout.CopyFrom(origSourceLayout, unselectedPropCategories);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(this.FindForm(), "Error '" + ex.Message + "' while resetting Layout!", "Layout Reset Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        finally
                        {
                            if (origSourceLayout != null)
                            {
                                origSourceLayout.Dispose();
                                origSourceLayout = null;
                            }
                        }

                        // Raised only on the in-memory path, because these layouts belong to the
                        // grid being designed.
                        this.DirtyStateChanged(this, EventArgs.Empty);
                        break;

                    // The file must exist, and a warning is shown if it does not. It is opened
                    // ReadWrite with FileShare.None so no other handle can use it while it is
                    // rewritten, and it is rewritten from the in-memory sourceLayout after the
                    // same reset-and-copy-back steps.
                    case LayoutSource.LayoutFile:
                        if (!this.EnsureFileExists(this.sourceLayoutPicker.SelectedFilename, true))
                            return;

                        try
                        {
                            sourceLayoutFile = File.Open(this.sourceLayoutPicker.SelectedFilename,
                                FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(this.FindForm(), "Error '" + ex.Message + "' while opening Layout file!", "Layout Reset Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        UltraGridLayout clonedLayout = null;
                        try
                        {
                            clonedLayout = sourceLayout.Clone();
                            sourceLayout.Reset();
                            sourceLayout.CopyFrom(clonedLayout, unselectedPropCategories);
                            clonedLayout.Dispose();

                            // File.Open leaves the position at 0. Truncating first means a new
                            // layout shorter than the old one leaves none of the old bytes at the
                            // end of the file.
                            sourceLayoutFile.SetLength(0);
                            sourceLayout.Save(sourceLayoutFile);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(this.FindForm(), "Error '" + ex.Message + "' while resetting Layout in file!", "Layout Reset Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        finally
                        {
                            if (clonedLayout != null)
                            {
                                clonedLayout.Dispose();
                                clonedLayout = null;
                            }
                        }

                        break;
                }
            }
            finally
            {
                // Closes the file on every exit, including the early returns from the catch
                // blocks.
                if (sourceLayoutFile != null)
                {
                    sourceLayoutFile.Close();
                    sourceLayoutFile = null;
                }
            }

            // Reached only when no catch returned, so the success message and the clearing of the
            // picker's fields follow real completion.
            MessageBox.Show(this.FindForm(), "Layout successfully reset!", "Reset Layout",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.sourceLayoutPicker.ResetUserModifiableFields();
        }

        /// <summary>
        /// Copies only the selected categories from the source into the destination. The
        /// destination picker's option chooses between changing an in-memory layout and writing a
        /// file.
        /// </summary>
        private void CopyLayout(UltraGridLayout sourceLayout, UltraGridLayout destLayout)
        {
            FileStream sourceLayoutFile = null;
            FileStream destLayoutFile = null;

            PropertyCategories selectedPropCategories = this.GetSelectedPropertyCategories();
            PropertyCategories unselectedPropCategories = this.GetUnselectedPropertyCategories(selectedPropCategories);

            try
            {
                switch (this.destLayoutPicker.SelectedLayoutSourceOption)
                {
                    case LayoutSource.DisplayLayout:
                    case LayoutSource.LayoutsCollection:
                        // For a layouts-collection target with no existing layout, a new layout is
                        // created under the picker's entry name and flagged. It is added to
                        // grid.Layouts only after CopyFrom succeeds, so a failed copy adds no
                        // entry.
                        bool didDestLayoutExistInCollection = false;
                        if (null == destLayout &&
                            this.destLayoutPicker.SelectedLayoutSourceOption == LayoutSource.LayoutsCollection)
                        {
                            destLayout = new UltraGridLayout(this.destLayoutPicker.SelectedLayoutCollectionEntryName);
                            didDestLayoutExistInCollection = true;
                        }

                        // With ResetDestinationLayout, the destination returns to defaults first,
                        // so categories not selected end up at their defaults instead of keeping
                        // their old values.
                        if (this.destLayoutPicker.ResetDestinationLayout)
                            destLayout.Reset();

                        try
                        {
                            destLayout.CopyFrom(sourceLayout, selectedPropCategories);
                            if (didDestLayoutExistInCollection)
                                this.grid.Layouts.Add(destLayout);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(this.FindForm(), "Error '" + ex.Message + "' while copying layout", "Layout Copy Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        this.DirtyStateChanged(this, EventArgs.Empty);
                        break;

                    // When the file exists it is opened exclusively and truncated. The base layout
                    // is a new default layout if the destination is being reset, otherwise a clone
                    // of destLayout, so the picker's layout object is not changed. A missing file
                    // is created new with a default base. layoutToSave is disposed in the finally
                    // block whether or not the save succeeds.
                    case LayoutSource.LayoutFile:
                        UltraGridLayout layoutToSave = null;
                        try
                        {
                            if (this.EnsureFileExists(this.destLayoutPicker.SelectedFilename, false))
                            {
                                try
                                {
                                    destLayoutFile = File.Open(this.destLayoutPicker.SelectedFilename,
                                        FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(this.FindForm(), "Error '" + ex.Message + "' while opening destination Layout file",
                                        "Destination Layout File Open Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }

                                // Rewinding and truncating empties the file, so Save writes the
                                // merged layout from the start with no old bytes left behind.
                                destLayoutFile.Position = 0;
                                destLayoutFile.SetLength(0);

                                // Resetting the destination means a default layout receives the
                                // selected categories from the source. Otherwise a clone of the
                                // destination receives only the selected categories from the source.
                                if (destLayoutPicker.ResetDestinationLayout)
                                {
                                    layoutToSave = new UltraGridLayout();
                                    layoutToSave.CopyFrom(sourceLayout, selectedPropCategories);
                                }
                                else
                                {
                                    layoutToSave = destLayout.Clone();
                                    layoutToSave.CopyFrom(sourceLayout, selectedPropCategories);
                                }
                            }
                            else
                            {
                                try
                                {
                                    // CreateNew throws if the file appeared after the existence
                                    // check; the catch reports it as a creation error.
                                    destLayoutFile = File.Open(this.destLayoutPicker.SelectedFilename,
                                        FileMode.CreateNew, FileAccess.Write, FileShare.None);
                                    layoutToSave = new UltraGridLayout();
                                    layoutToSave.CopyFrom(sourceLayout, selectedPropCategories);
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(this.FindForm(),
                                        "Error '" + ex.Message + "' while creating destination Layout file",
                                        "Destination Layout File Creation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }

                            // Saves with All so the file holds every category of the merged
                            // layout, not just the ones copied in.
                            layoutToSave.Save(destLayoutFile, PropertyCategories.All);
                        }
                        finally
                        {
                            if (layoutToSave != null)
                            {
                                layoutToSave.Dispose();
                                layoutToSave = null;
                            }
                        }
                        break;
                }
            }
            finally
            {
                // Closes whichever streams were opened, on every exit including the early returns.
                if (sourceLayoutFile != null)
                {
                    sourceLayoutFile.Close();
                    sourceLayoutFile = null;
                }

                if (destLayoutFile != null)
                {
                    destLayoutFile.Close();
                    destLayoutFile = null;
                }
            }

            // Reached only without an early return; after the message both pickers clear their
            // user-editable fields.
            MessageBox.Show(this.FindForm(), "Layout successfully copied!", "Copy Layout",
                MessageBoxButtons.OK, MessageBoxIcon.Information);

            this.sourceLayoutPicker.ResetUserModifiableFields();
            this.destLayoutPicker.ResetUserModifiableFields();
        }

        /// <summary>
        /// Reads a layout from the stream's current position and returns null instead of letting
        /// any load exception escape.
        /// </summary>
        private UltraGridLayout GetLayoutFromFileStream(FileStream fs)
        {
            UltraGridLayout someLayout = new UltraGridLayout();
            try
            {
                someLayout.Load(fs);
            }
            catch (System.Exception)
            {
                return null;
            }
            return someLayout;
        }

        /// <summary>
        /// Returns true when the file exists. ResetLayout passes true because its source file must
        /// exist; CopyLayout passes false because a missing destination only means a new file is
        /// created.
        /// </summary>
        private bool EnsureFileExists(string fileName, bool displayMessageIfNotFound)
        {
            if (File.Exists(fileName))
                return true;

            if (displayMessageIfNotFound)
            {
                MessageBox.Show(this.FindForm(), "The source file for the requested Layout action does not exist!",
                    "Source File Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return false;
        }
        #endregion
    }
}
