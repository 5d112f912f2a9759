/*
 * Builds and drives a grid designer dialog around a grid under design. The dialog loads preset
 * files into a combo box, applies a chosen preset to a preview grid and restores its window and
 * tree layout from saved per-user registry values. It also builds the band part of the navigation
 * tree and reports data source and install folder names. Edits run inside a designer host
 * transaction: it is opened at the start, committed or cancelled later, and optionally reopened,
 * while IsDirty records whether anything changed. The tab fade methods share one fader form that a
 * fade-out shows and a later fade-in removes.
 */
namespace Infragistics.Win.UltraWinGrid.Design
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Resources;
    using System.Collections;
    using System.Windows.Forms;
    using System.IO;
    using System.Security.Permissions;

    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinTree;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.Design;
    using Microsoft.Win32;


	
	internal partial class UltraGridDesignerDialog : System.Windows.Forms.Form
	{
        #region Public

            /// <summary>
            /// Resets the preview to the baseline layout and then applies the preset to it. A
            /// default preset clears presets of its type instead of reading a file. A null preset
            /// does nothing.
            /// </summary>
            internal void ApplyPresetToPreview(
                Infragistics.Win.UltraWinGrid.UltraGrid gridPreview, 
                Infragistics.Win.UltraWinGrid.UltraGridBase gridBaseline,
                PresetInfo presetInfo, 
                bool resetExistingSettings)
            {
                if (presetInfo == null)
                    return;

                try
                {
                    // This is the case where Grid is the Preview. Make sure that appearance holders
                    // are instantiated since the preset's serialized Xml may have appearance key-values
                    if (gridPreview != null && gridBaseline != null)
                    {
                        // Copying every property category from the baseline first means each apply
                        // starts from the designed grid's layout. Presets previewed earlier do not
                        // build up on the preview.
                        Infragistics.Win.UltraWinGrid.Design.Utility.CopyDisplayLayout(gridBaseline, gridPreview, PropertyCategories.All);
                    }

                    // A default preset has no file to load, so choosing it removes the preset
                    // settings of that type from the preview. Nothing is loaded in its place.
                    if (presetInfo.IsDefaultPreset)
                    {
                        if (gridPreview != null)
                        {
                            ISupportPresets supportPresets = gridPreview as ISupportPresets;
                            if (supportPresets != null)
                            {
                                PresetSerializer.ClearPresets(supportPresets, presetInfo.PresetType);
                            }
                        }

                        // Returning here keeps default presets away from FromXml, which needs
                        // presetInfo.FileInfo.
                        return;
                    }

                    PresetSerializer presetSerializer = PresetSerializer.FromXml(presetInfo.FileInfo.FullName);

                    // resetExistingSettings is passed straight to Apply. A null serializer or a
                    // missing preview grid means nothing is applied.
                    if (presetSerializer != null && gridPreview != null)
                        presetSerializer.Apply(gridPreview, resetExistingSettings);
                }
                catch (Exception ex)
                {
                    // A failure anywhere in copying, clearing, loading or applying ends up here.
                    // The user sees a warning box with the exception message, and the method then
                    // returns normally.
                    MessageBox.Show(this, SR.GetString("UltraGridDesignerApplyPresetToPreviewErrorMessage", ex.Message), SR.GetString("UltraGridDesignerApplyPresetToPreviewErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            /// <summary>
            /// Maps the selected tab's key to the preset type shown on that tab. A key other than
            /// the look, behavior and all keys falls back to All.
            /// </summary>
            internal PresetType GetPresetTypeBasedOnSelectedPresetTab(Infragistics.Win.UltraWinTabControl.UltraTabControl tabControl)
            {
                switch (tabControl.SelectedTab.Key)
                {
                    case UltraGridDesignerDialog.PRESET_TABPAGE_LOOK:
                        return PresetType.Appearance;

                    case UltraGridDesignerDialog.PRESET_TABPAGE_BEHAVIOR:
                        return PresetType.Behavior;

                    case UltraGridDesignerDialog.PRESET_TABPAGE_ALL:
                        return PresetType.All;

                    default:
                        return PresetType.All;
                }   
            }

            /// <summary>
            /// Fills the given combo with presets from three folder searches, sets an icon for each
            /// item and sorts them. It can put a default entry at the top, then bolds the default
            /// preset. coPresets is held in update mode for the whole load.
            /// </summary>
            internal void LoadPresetsCombo(Infragistics.Win.UltraWinEditors.UltraComboEditor presetsCombo, PresetType presetType, bool includeDefaultPresetEntry)
            {
                presetsCombo.Items.Clear();

                ISupportPresets ultraGridBase = this.gridBeingDesigned;

                ArrayList presetsFilesList = new ArrayList(0);

                coPresets.BeginUpdate();

                // Pass 0 reads only the standard root folder. Pass 1 reads the standard folders
                // without the root-only limit. Pass 2 reads the user-defined folders listed under
                // the designer's registry key. Items are added in this pass order, before sorting.
                for (int i = 0; i < 3; ++i)
                {
                    // searching order shuold be exactly as it is here.
                    //
                    if (i == 0 || i == 1)
                    {
                        bool onlyRoot = ( i == 0 );
                        presetsFilesList = this.PresetsManager.GetPresetsFiles( ultraGridBase.GetPresetTargetTypeName(),
                                                                                presetType, 
                                                                                Infragistics.Win.UltraWinGrid.Design.PresetsPlatform.Win,
                                                                                onlyRoot);
                    }
                    else
                    {
                        presetsFilesList = this.PresetsManager.GetPresetsFiles( ultraGridBase.GetPresetTargetTypeName(),
                                                                                presetType, 
                                                                                this.PresetsManager.GetUserDefinedPresetsFolders(DESIGNER_REG_KEY + "\\" + UltraGridDesignerDialog.USERDEFINED_PRESETSFOLDERS_REG_KEY, true, true, false));
                    }

                    // A pass that finds nothing goes on to the next pass rather than ending the
                    // load.
                    if (presetsFilesList == null || presetsFilesList.Count < 1)
                        continue;

                    foreach (PresetInfo presetInfo in presetsFilesList)
                    {

                        ValueListItem valueListItem = presetsCombo.Items.Add(presetInfo, presetInfo.Name);

                        // The icon base sets the icon group: 6 for presets in a standard folder, 3
                        // for read-only files elsewhere, and 0 for writable files elsewhere. The
                        // switch below adds the type offset.
                        int iconBaseIndex = 0;

                        if (this.PresetsManager.IsPresetInStandardFolder(presetInfo, Infragistics.Win.UltraWinGrid.Design.PresetsPlatform.Win, ultraGridBase.GetPresetTargetTypeName()))
                        {
                            iconBaseIndex = 6;
                        }
                        else
                        {
                            if ((presetInfo.FileInfo.Attributes & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)                            
                                iconBaseIndex = 3;
                            else
                                iconBaseIndex = 0;
                        }

                        PresetType presetTypeForPresetsInStandardPresetLocations = presetInfo.PresetType;

                        // The offset is 0 for Behavior, 1 for Appearance and 2 for All. For
                        // example, a read-only Appearance file outside the standard folders gets 3
                        // + 1 = 4. A PresetType.None item keeps no image.
                        switch (presetTypeForPresetsInStandardPresetLocations)
                        {
                            case PresetType.All:
                                valueListItem.Appearance.Image = 2 + iconBaseIndex;
                                break;

                            case PresetType.Appearance:
                                valueListItem.Appearance.Image = 1 + iconBaseIndex;
                                break;

                            case PresetType.Behavior:
                                valueListItem.Appearance.Image = iconBaseIndex;
                                break;

                            case PresetType.None:
                                break;
                        }
                    }
                }

                // Turning ascending sort on and refreshing sorts the items once. Sorting is then
                // switched off so the default entry inserted next at index 0 stays first instead
                // of being re-sorted.
                presetsCombo.SortStyle = ValueListSortStyle.Ascending;
                presetsCombo.RefreshList();
                presetsCombo.SortStyle = ValueListSortStyle.None;

                if (includeDefaultPresetEntry == true)
                {
                    PresetInfo defaultPresetEntry = PresetInfo.GetDefault(presetType);                  

                    ValueListItem valueListItemDefaultPreset = presetsCombo.Items.Insert(0, defaultPresetEntry, defaultPresetEntry.Name);

                    // The default entry uses 3, 4 and 5 for Behavior, Appearance and All. These
                    // are the same images as read-only presets of the matching type.
                    switch (presetType)
                    {
                        case PresetType.All:
                            valueListItemDefaultPreset.Appearance.Image = 5;
                            break;

                        case PresetType.Appearance:
                            valueListItemDefaultPreset.Appearance.Image = 4;
                            break;

                        case PresetType.Behavior:
                            valueListItemDefaultPreset.Appearance.Image = 3;
                            break;
                    }
                }

                // Only the first load after hasAutoSelectedDefaultPreset is cleared selects the
                // default preset. Later loads only bold it, so the user's current choice is kept.
                this.HighlightDefaultPresetInCombo(!this.hasAutoSelectedDefaultPreset);
                this.hasAutoSelectedDefaultPreset = true;

                presetsCombo.EndUpdate();
            }
            
            internal void MakeDirty()
            {
                this.IsDirty = true;
            }

            /// <summary>
            /// Copies six preferences into a new preferences dialog and shows it modally.
            /// </summary>
            internal void ShowPreferencesDialog()
            {
                PreferencesDialog preferencesDialog = new PreferencesDialog();
                preferencesDialog.UseDialogTransitionEffects = this.useDialogTransitionEffects;
                preferencesDialog.ShowQuickStartOnNewControlInstance = this.showQuickStartOnNewControlInstance;
                preferencesDialog.ShowQuickStartPreviousStepWarning = this.showQuickStartPreviousStepWarning;
                preferencesDialog.ShowStartButton = this.showStartButton;
                preferencesDialog.PromptWhenExitingDirtyPresetsPage = this.promptWhenExitingDirtyPresetsPage;
                preferencesDialog.DisplayNestedBands = this.displayNestedBands;
                DialogResult dialogResult = preferencesDialog.ShowDialog(this);

                // Only OK copies the values back, so Cancel leaves every preference as it was.
                // Nested band display is handled apart from the others because changing it
                // rebuilds the band tree.
                if (dialogResult == DialogResult.OK)
                {
                    this.useDialogTransitionEffects = preferencesDialog.UseDialogTransitionEffects;
                    this.showQuickStartOnNewControlInstance = preferencesDialog.ShowQuickStartOnNewControlInstance;
                    this.showQuickStartPreviousStepWarning = preferencesDialog.ShowQuickStartPreviousStepWarning;
                    this.showStartButton = preferencesDialog.ShowStartButton;
                    this.promptWhenExitingDirtyPresetsPage = preferencesDialog.PromptWhenExitingDirtyPresetsPage;
                    
                    // Update the displayNestedBands and refresh the tree if necessary.
                    //
                    if ( this.displayNestedBands != preferencesDialog.DisplayNestedBands )
                    {
                        
                        this.displayNestedBands = preferencesDialog.DisplayNestedBands;

                        UltraTreeNode nodeToSelect;
                        
                        // The node to reselect is chosen before the rebuild. When the selection
                        // lies under the band/column settings node, that node itself is
                        // reselected, since the rebuild recreates its children. Any other
                        // selection is kept. With no selection, the band/column settings node is
                        // chosen.
                        if ( this.treeView1.SelectedNodes.Count > 0
                            && this.nodeBandColumnSettings.IsAncestorOf( this.treeView1.SelectedNodes[0] ) )
                        {
                            nodeToSelect = this.nodeBandColumnSettings;
                        }
                        else if ( this.treeView1.SelectedNodes.Count > 0 )
                        {
                            nodeToSelect = this.treeView1.SelectedNodes[0];
                        }
                        else
                        {
                            nodeToSelect = this.nodeBandColumnSettings;
                        }
                        
                        // The band subtree is repopulated under nodeBandColumnSettings so it
                        // reflects the new displayNestedBands value.
                        this.PopulateTreeWithBands( this.nodeBandColumnSettings, true );

                        // The above call may change the selected node, so preserve it.
                        //
                        if ( null != nodeToSelect )
                            nodeToSelect.Selected = true;
                    }
                }
            }
            
            /// <summary>
            /// Fades out the cover a TabFadeOut call left over the tab. It runs only when
            /// transition effects are on and faderForm is set. The fader form is then closed,
            /// disposed and cleared, so each fade-in uses up one earlier fade-out.
            /// </summary>
            internal void TabFadeIn( UltraTabControl tabControl )
            {
                if (this.useDialogTransitionEffects == false)
                    return;

                if ( null != this.faderForm )
                {
                    // The tab is refreshed first so its new content is already painted when the
                    // cover fades away.
                    tabControl.Refresh();

                    this.FaderForm.Show();

                    this.FaderForm.DoFade( FaderForm.FadeType.OpaqueToTransparent, FaderForm.FadeSpeed.Fast, tabControl.PointToScreen( new Point( 0, 0 )), tabControl.Size );

                    this.FaderForm.Close();
                    this.FaderForm.Dispose();
                    this.faderForm = null;
                }
            }
                
            /// <summary>
            /// Shows the fader form and fades it from transparent to opaque over the tab control's
            /// screen rectangle. The form stays shown until TabFadeIn removes it. Nothing happens
            /// while transition effects are off.
            /// </summary>
            internal void TabFadeOut( UltraTabControl tabControl )
            {
                if (this.useDialogTransitionEffects == false)
                    return;

                this.FaderForm.Show();

                this.FaderForm.DoFade( FaderForm.FadeType.TransparentToOpaque, FaderForm.FadeSpeed.Fast, tabControl.PointToScreen( new Point( 0, 0 )), tabControl.Size );
            }
            
        #endregion // Public
 
        #region Private

            /// <summary>
            /// Any grid property change marks the dialog dirty. The change itself is not examined.
            /// </summary>
            internal void OnGridPropertyChanged(object sender, Infragistics.Win.PropertyChangedEventArgs e)
            {
                this.IsDirty = true;
            }

			/// <summary>
			/// Adds a band node to parentNode with three entries: a Columns node, a Column
			/// Arrangement Overview node, and a Column Arrangement Designer node nested under the
			/// overview. Returns the band node. When the designed control is not an UltraGrid, only
			/// band 0 gets nodes and later bands return null, so callers must handle null.
			/// </summary>
			private Infragistics.Win.UltraWinTree.UltraTreeNode AddBandRelatedNodesToTree(Infragistics.Win.UltraWinTree.UltraTreeNode parentNode, Infragistics.Win.UltraWinGrid.UltraGridBand band)
			{
                // for combos only 1 band and no layouts
                if ( !( this.gridBeingDesigned is UltraGrid ) && band.Index > 0 )
                    return null;
                
                Infragistics.Win.UltraWinTree.UltraTreeNode bandNode, colsNode, overviewNode;

				bandNode = new Infragistics.Win.UltraWinTree.UltraTreeNode(Utility.FormatBandDisplayName( band ));
                
                bandNode.Override.NodeAppearance.Image = 1; 
                bandNode.Override.SelectedNodeAppearance.Image = 1; 
                bandNode.Override.NodeSpacingBefore = 8; 
                bandNode.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.True; 
                // Each node's Tag holds a NodeInfo pairing the node's kind with the object it
                // edits. The Columns node gets the band's column collection and the others get the
                // band.
                bandNode.Tag = new NodeInfo( UltraGridDesignerDialog.NodeType.Band, band ); 
                parentNode.Nodes.Add( bandNode );
                
                //	Add Columns node.
                colsNode = new Infragistics.Win.UltraWinTree.UltraTreeNode();
                    colsNode.Text = SR.GetString("UltraGridDesignerNavTreeNodeColumns"); 
					colsNode.Override.NodeAppearance.Image = 3; 
					colsNode.Override.SelectedNodeAppearance.Image = 3; 
					colsNode.Tag = new NodeInfo( UltraGridDesignerDialog.NodeType.Columns, band.Columns ); 
					bandNode.Nodes.Add( colsNode );

				//  Add Column Arrangement Overview node.
				overviewNode = new Infragistics.Win.UltraWinTree.UltraTreeNode();
				overviewNode.Text = SR.GetString("UltraGridDesignerNavTreeNodeColumnArrangementOverview"); 
				overviewNode.Override.NodeAppearance.Image = 3; 
				overviewNode.Override.SelectedNodeAppearance.Image = 3; 
				overviewNode.Tag = new NodeInfo( UltraGridDesignerDialog.NodeType.ColumnArrangementOverview, band ); 
                bandNode.Nodes.Add( overviewNode );

				// Add Column Arrangement Designer node
				colsNode = new Infragistics.Win.UltraWinTree.UltraTreeNode(String.Empty, SR.GetString("UltraGridDesignerNavTreeNodeColumnArrangementDesigner")) ; 
				colsNode.Override.NodeAppearance.Image = 3; 
				colsNode.Override.SelectedNodeAppearance.Image = 3; 
				colsNode.Tag = new NodeInfo( UltraGridDesignerDialog.NodeType.ColumnArrangementDesigner, band ); 
                overviewNode.Nodes.Add( colsNode );

				return bandNode;
            }

            /// <summary>
            /// Restores dialog position, size, splitters, presets tab, node expansion flags and
            /// preferences from the per-user designer key. Each GetValue defaults to the current
            /// value, so a missing entry leaves that setting unchanged.
            /// </summary>
            private void ApplySettingsFromRegistry()
            {
                RegistryKey rk = null;

                try
                {
                    // CreateSubKey opens the key, creating it when absent, so rk is normally
                    // non-null on first use too.
                    rk = Registry.CurrentUser.CreateSubKey(UltraGridDesignerDialog.DESIGNER_REG_KEY);

                    if (rk != null)
                    {
                        int x = Convert.ToInt32(rk.GetValue(@"DialogX", this.Left));
                        int y = Convert.ToInt32(rk.GetValue(@"DialogY", this.Top));

                        Point location = new Point(x, y);

                        // A saved point outside the bounds of the screen it maps to puts the
                        // dialog at (0, 0) instead. For example, a saved (5000, 5000) with no
                        // display covering it is not inside the returned screen's bounds.
                        Screen screen = Screen.FromPoint(location);
                        if (screen.Bounds.Contains(location))
                        {
                            this.Location = location;
                        }
                        else
                        {
                            this.Location = new Point( 0, 0 );
                        }

                        int width = Convert.ToInt32(rk.GetValue(@"DialogWidth", this.Width));
                        int height = Convert.ToInt32(rk.GetValue(@"DialogHeight", this.Height));

                        this.ClientSize = new Size(width, height);
                        
                        x = Convert.ToInt32(rk.GetValue(@"SplitterMainPosition", this.splitterMain.SplitPosition));
                        this.splitterMain.SplitPosition = x;

                        x = Convert.ToInt32(rk.GetValue(@"SplitterPresetsPosition", this.splitterPresets.SplitPosition));
                        this.splitterPresets.SplitPosition = x;

                        // A valid tab index for the default preset takes precedence over the saved
                        // tab. The saved PresetsSelectedTab is used only when that index is out of
                        // range. Either index must lie between 0 and the tab count minus one.
                        int defaultPresetTabIndex = (int)this.PresetsManager.TabIndexOfDefaultPreset;
                        if (defaultPresetTabIndex < this.tabPresets.Tabs.Count && defaultPresetTabIndex > -1)
                        {
                            this.tabPresets.SelectedTab = this.tabPresets.Tabs[defaultPresetTabIndex];
                        }
                        else
                        {
                            int tabIndex = Convert.ToInt32(rk.GetValue(@"PresetsSelectedTab", this.tabPresets.SelectedTab.Index)); 
                            if (tabIndex < this.tabPresets.Tabs.Count && tabIndex > -1)
                            {
                                this.tabPresets.SelectedTab = this.tabPresets.Tabs[tabIndex];
                            }
                        }

                        this.registrySettingBasicSettingsNodeExpanded = Convert.ToBoolean(rk.GetValue(@"BasicSettingsNodeExpanded", this.registrySettingBasicSettingsNodeExpanded));
                        this.registrySettingDataStructureNodeExpanded = Convert.ToBoolean(rk.GetValue(@"DataStructureNodeExpanded", this.registrySettingDataStructureNodeExpanded));
                        this.registrySettingPresetsNodeExpanded = Convert.ToBoolean(rk.GetValue(@"PresetsNodeExpanded", this.registrySettingPresetsNodeExpanded));
                        this.registrySettingBandSettingsNodeExpanded = Convert.ToBoolean(rk.GetValue(@"BandSettingsNodeExpanded", this.registrySettingBandSettingsNodeExpanded));
                        this.registrySettingControlSettingsNodeExpanded = Convert.ToBoolean(rk.GetValue(@"ControlSettingsNodeExpanded", this.registrySettingControlSettingsNodeExpanded));                        
                        this.registrySettingInfragisticsDotComNodeExpanded = Convert.ToBoolean(rk.GetValue(@"InfragisticsDotComNodeExpanded", this.registrySettingInfragisticsDotComNodeExpanded));                        

                        this.showQuickStartOnNewControlInstance = Convert.ToBoolean(rk.GetValue(@"ShowQuickStartOnNewControlInstance", this.showQuickStartOnNewControlInstance));
                        this.showQuickStartPreviousStepWarning = Convert.ToBoolean(rk.GetValue(@"ShowQuickStartPreviousStepWarning", this.showQuickStartPreviousStepWarning));
                        this.useDialogTransitionEffects = Convert.ToBoolean(rk.GetValue(@"UseDialogTransitionEffects", this.useDialogTransitionEffects));
                        this.showStartButton = Convert.ToBoolean(rk.GetValue(@"ShowStartButton", this.showStartButton));

                        // Only 0 and 1 are valid preset modes. Any other saved number, such as 2,
                        // becomes 0.
                        int opModeIndex = Convert.ToInt32(rk.GetValue(@"PresetsMode", this.opPresetMode.CheckedIndex));
                        if ( opModeIndex != 0 && opModeIndex != 1 )
                        {
                            // default or unknown                            
                            opModeIndex = 0;
                        }
                        opPresetMode.CheckedIndex = opModeIndex;

                        this.promptWhenExitingDirtyPresetsPage = Convert.ToBoolean(rk.GetValue(@"PromptWhenExitingDirtyPresetsPage", this.promptWhenExitingDirtyPresetsPage));

                        // The help setting is stored in its field and also pushed to the
                        // properties page when that page exists.
                        this.propertyGridHelpVisible = Convert.ToBoolean(rk.GetValue(@"PropertyGridHelpVisible", this.propertyGridHelpVisible));
                        if(this.ultraObjectPropertiesPage != null)
                        {
                            this.ultraObjectPropertiesPage.PropertyGridHelpVisible = this.propertyGridHelpVisible;
                        }

                        this.displayNestedBands = Convert.ToBoolean( rk.GetValue( @"DisplayNestedBands", this.displayNestedBands ) );
                    }
                }                
                catch
                {

                }
                finally
                {
                    // The key is closed in every case, including after a failed read.
                    if (rk != null)
                        rk.Close();
                }

            }

            /// <summary>
            /// Makes the apply button and the presets combo as wide as the preset description box.
            /// Each width is set only when it differs.
            /// </summary>
            private void AdjustSizeOfPresetsControls()
            {
                if (this.cmdApplyPreset.Width != this.txtPresetDescription.Width)
                {
                    this.cmdApplyPreset.Width = this.txtPresetDescription.Width;
                }

                if (this.coPresets.Width != this.txtPresetDescription.Width)
                {
                    this.coPresets.Width = this.txtPresetDescription.Width;
                }
            }

            /// <summary>
            /// Opens a host transaction for the dialog's edits and clears IsDirty. It then raises a
            /// changing/changed pair for the grid with no member named and turns off the designer's
            /// own change notifications. Nothing happens if the host service is unavailable, and
            /// any exception is ignored.
            /// </summary>
            private void CreateDesignerTransaction()
            {
                try
                {
                    IDesignerHost designerHost = ultraGridDesigner.InternalGetService( typeof( IDesignerHost ) ) as IDesignerHost;

                    if ( null != designerHost )
                    {
                        this.designerTransaction = designerHost.CreateTransaction( SR.GetString( "Transaction_UltraGridDesigner" ) );
                        this.IsDirty = false;

                        IComponentChangeService changeService = ultraGridDesigner.InternalGetService( typeof( IComponentChangeService ) ) as IComponentChangeService;

                        if ( null != changeService )
                        {
                            // Passing null for the member reports the grid as a whole rather than
                            // one property.
                            changeService.OnComponentChanging( this.gridBeingDesigned, null );
                            changeService.OnComponentChanged( this.gridBeingDesigned, null, null, null );
                        }

                        // Notifications stay off until CommitDesignerTransaction or
                        // CancelDesignerTransaction turns them back on.
                        ultraGridDesigner.InternalDesignerChangeNotificationsDisabled = true;
                    }
                }
                catch { }
            }

            /// <summary>
            /// Turns designer notifications back on even when no transaction is open. It then
            /// commits and drops the transaction and can open a new one so later edits are still
            /// grouped.
            /// </summary>
            private void CommitDesignerTransaction(bool createNewTransaction)
            {
                ultraGridDesigner.InternalDesignerChangeNotificationsDisabled = false;

                if ( null != designerTransaction )
                {	
                    try
                    {
                        designerTransaction.Commit();
                        // IsDirty is cleared only when Commit succeeds. A failed commit leaves it
                        // set, but the transaction is dropped either way.
                        this.IsDirty = false;
                    }
                    catch { }                
                    finally
                    {
                        designerTransaction = null;
                    }
                }

                if (createNewTransaction == true)
                {                    
                    this.CreateDesignerTransaction();
                }
            }
                
            /// <summary>
            /// Same flow as the commit path, but the open transaction is cancelled. IsDirty is not
            /// cleared here. When createNewTransaction is true, the new transaction clears it.
            /// </summary>
            private void CancelDesignerTransaction(bool createNewTransaction)
            {              
                ultraGridDesigner.InternalDesignerChangeNotificationsDisabled = false;

                if ( null != designerTransaction )
                {
                    try
                    {
                        designerTransaction.Cancel();
                    }
                    catch { }                
                    finally
                    {
                        designerTransaction = null;
                    }
                }

                if (createNewTransaction == true)
                {
                    this.CreateDesignerTransaction();
                }
            }

            /// <summary>
            /// Reads the default value of a fixed key under HKEY_CLASSES_ROOT. It returns null when
            /// the read permission cannot be asserted, the key cannot be opened or the key is
            /// absent.
            /// </summary>
            private string GetWinDataDir()
                {
                string keyNameWinData = @"Infragistics\NetAdvantage\Net\Full\WinForms\CLR4x\Version18.2\WinDataDir";

                RegistryPermission registryPermissionReadClassesRoot = new RegistryPermission( RegistryPermissionAccess.Read, @"HKEY_CLASSES_ROOT\" + keyNameWinData );
                try
                {
                    // The read permission is asserted for exactly this key path before the key is
                    // opened.
                    registryPermissionReadClassesRoot.Assert();
                }
                catch
                {
                    return null;
                }

                RegistryKey regkeyDataDir = null;
                try
                {
                    regkeyDataDir = Registry.ClassesRoot.OpenSubKey( keyNameWinData );
                }
                catch 
                {
                    return null;
                }
                if ( null == regkeyDataDir )
                    return null;
                else
                    return regkeyDataDir.GetValue( (string)null ).ToString();
            }		

            /// <summary>
            /// Chooses a display name for a data source. Null gives the localized empty literal,
            /// and a sited component with a non-empty name gives its site name. Any other object
            /// gives its runtime type name, for example "List`1" for a List&lt;T&gt;.
            /// </summary>
            private string GetDataSourceName(object dataSource)
            {
                // This placeholder is returned unchanged for a component that has no site or an
                // empty site name.
                string datasourceName = "?????";

                if (dataSource == null)
                {
                    datasourceName = SR.GetString("UltraGridDesignerEmptyDataSourceLiteral");
                }
                else if (dataSource is Infragistics.Win.UltraWinDataSource.UltraDataSource)
                {
                    Infragistics.Win.UltraWinDataSource.UltraDataSource uds = dataSource as Infragistics.Win.UltraWinDataSource.UltraDataSource;

                    if (uds != null && uds.Site != null && uds.Site.Name.Length > 0)
                    {
                        datasourceName = uds.Site.Name;
                    }
                }
                else if (dataSource is System.ComponentModel.Component)
                {
                    System.ComponentModel.Component comp = dataSource as System.ComponentModel.Component;

                    if (comp != null && comp.Site != null && comp.Site.Name.Length > 0)
                    {
                        datasourceName = comp.Site.Name;
                    }
                }
                else if (dataSource is System.Windows.Forms.Control)
                {
                    System.Windows.Forms.Control control = dataSource as System.Windows.Forms.Control;

                    if (control != null && control.Site != null && control.Site.Name.Length > 0)
                    {
                        datasourceName = control.Site.Name;
                    }
                }
                else
                {
                    datasourceName = dataSource.GetType().Name;
                }

                return datasourceName;
            }

            /// <summary>
            /// Builds the registry path by formatting the product, toolset and version parts into
            /// one key name. It then returns that key's default value, or null when the permission
            /// assert fails or the key is absent.
            /// </summary>
            private string GetInstallDir()
            {
                string toolset = "CLR2x";
                
                string strVersion = "18.2";
                string strProduct = "NetAdvantage";

                string keyNameInstallDir = string.Format(@"Infragistics\{0}\Net\Full\{1}\{2}\InstallDir", strProduct, toolset, "Version" + strVersion);

                RegistryPermission registryPermissionReadClassesRoot = new RegistryPermission(RegistryPermissionAccess.Read, @"HKEY_CLASSES_ROOT\" + keyNameInstallDir);
                try
                {
                    registryPermissionReadClassesRoot.Assert();
                }
                catch
                {
                    return null;
                }

                RegistryKey regkeyInstallDir = Registry.ClassesRoot.OpenSubKey(keyNameInstallDir);
                // An empty value name reads the key's default value, as the null name does in
                // GetWinDataDir.
                if (null != regkeyInstallDir)
                    return regkeyInstallDir.GetValue(string.Empty).ToString();

                else
                    return null;
            }

            /// <summary>
            /// Walks coPresets, bolding the item whose preset file PresetsManager reports as the
            /// default and unbolding the rest. With selectItem true, it also selects that item. If
            /// several items match, the last one is selected.
            /// </summary>
            private void HighlightDefaultPresetInCombo(bool selectItem)
            {
                ValueListItem defaultPresetValueListItem = null;

                foreach (ValueListItem valueListItem in this.coPresets.Items)
                {
                    PresetInfo presetInfo = valueListItem.DataValue as PresetInfo;

                    if (presetInfo != null)
                    {
                        // An item without a FileInfo, such as the inserted default entry, is
                        // checked with an empty file name.
                        string presetFilenameForValue = presetInfo.FileInfo == null ? string.Empty : presetInfo.FileInfo.FullName;
                        
                        bool isDefaultItem = this.PresetsManager.IsDefaultPreset(presetFilenameForValue);

                        if ( isDefaultItem )
                            defaultPresetValueListItem = valueListItem;

                        valueListItem.Appearance.FontData.Bold = isDefaultItem ? DefaultableBoolean.True : DefaultableBoolean.False;
                    }
                }

                if ( selectItem == true && defaultPresetValueListItem != null )
                {
                    this.coPresets.SelectedItem = defaultPresetValueListItem;
                }
            }

            /// <summary>
            /// Shorthand that refreshes the bold marking without changing the selection.
            /// </summary>
            private void HighlightDefaultPresetInCombo()
            {
                this.HighlightDefaultPresetInCombo(false);
            }

            /// <summary>
            /// Runs once per dialog, guarded by modeDesignerInitialized. It fills the tree, then
            /// selects, expands and scrolls to a starting node.
            /// </summary>
            private void InitializeDesignerMode()
            {               
                if ( this.modeDesignerInitialized == true )
                    return;

                this.PopulateTree();

                // A grid that had no structure when the designer started always opens on basic
                // settings. Only grids with structure reopen on the page saved last time.
                if (this.gridHadStructureWhenDesignerStarted == false)
                {
                    this.nodeBasicSettings.Selected = true;
                    this.nodeBasicSettings.Expanded = true;
                }
                else
                {
                    RegistryKey rk = null;

                    try
                    {
                        rk = Registry.CurrentUser.CreateSubKey(UltraGridDesignerDialog.DESIGNER_REG_KEY);

                        if (rk != null)
                        {
                            // The saved code defaults to the current lastSelectedTabPage, so a
                            // missing value keeps the code already held.
                            this.lastSelectedTabPage = Convert.ToString(rk.GetValue(@"LastSelectedTabPage", lastSelectedTabPage));
                        }
                    }
                    catch
                    {

                    }
                    finally
                    {
                        if (rk != null)
                            rk.Close();
                    }

                    // Each one-letter code selects, expands and scrolls to one navigation node.
                    // Several band and column codes share the band/column settings node, because
                    // those pages live in its subtree.
                    switch (lastSelectedTabPage)
                    {
                        case "A": //only basic settings
                        {
                            this.nodeBasicSettings.BringIntoView(true);
                            this.nodeBasicSettings.Selected = true;
                            this.nodeBasicSettings.Expanded = true;
                            break;
                        }
                        case "N": //we came from feature picker control/dialog
                        {
                            this.nodeFeaturePicker.BringIntoView(true);
                            this.nodeFeaturePicker.Selected = true;
                            this.nodeFeaturePicker.Expanded = true;
                            break;
                        }

                        case "H": //manage presets
                        {
                            this.nodeManagePresets.BringIntoView(true);
                            this.nodeManagePresets.Selected = true;
                            this.nodeManagePresets.Expanded = true;
                            break;
                        }

                        case "K": //presets node
                        {
                            this.nodePresets.BringIntoView(true);
                            this.nodePresets.Selected = true;
                            this.nodePresets.Expanded = true;
                            break;
                        }

                        case "D": //dataschema
                        {
                            this.nodeDataSchema.BringIntoView(true);
                            this.nodeDataSchema.Selected = true;
                            this.nodeDataSchema.Expanded = true;
                            break;
                        }

                        case "O": // AppearanceBrowser control/forms
                        {
                            this.nodeAppearanceBrowser.BringIntoView(true);
                            this.nodeAppearanceBrowser.Selected = true;
                            this.nodeAppearanceBrowser.Expanded = true;
                            break;
                        }

                        case "C": // column settings node
                        case "E": // bands settings node
                        case "B": // bands basic node
                        case "F": // column picker node
                        case "I": // edit column layout node
                        case "J": // bands advanced node
                        {
                            this.nodeBandColumnSettings.BringIntoView(true);
                            this.nodeBandColumnSettings.Selected = true;
                            this.nodeBandColumnSettings.Expanded = true;
                            break;
                        }

                        case "G": // control level settings node
                        {
                            this.nodeControlSettings.BringIntoView(true);
                            this.nodeControlSettings.Selected = true;
                            this.nodeControlSettings.Expanded = true;
                            break;
                        }

                        case "L": // manage layout form
                        {
                            this.nodeManageLayouts.BringIntoView(true);
                            this.nodeManageLayouts.Selected = true;
                            this.nodeManageLayouts.Expanded = true;
                            break;
                        }

                        case "M": // DotCom node
                        {
                            this.nodeInfragisticsDotCom.BringIntoView(true);
                            this.nodeInfragisticsDotCom.Selected = true;
                            this.nodeInfragisticsDotCom.Expanded = true;
                            break;
                        }

                        // An unknown code selects no node.
                        default:
                            break;
                    }
                }

                // These property grid settings are applied on every first initialization,
                // whichever start page was chosen.
                this.propertyGrid1.CommandsVisibleIfAvailable = false;
                this.propertyGrid1.HelpVisible = true;

                this.modeDesignerInitialized = true;
            }

        #endregion // Private

     }
}
