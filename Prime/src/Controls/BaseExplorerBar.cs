/*
 * Adds check boxes to the headers of an explorer bar's groups, lets those check boxes decide
 * whether a group can be expanded, and shares the bar's height among the open groups. Group keys
 * are sorted into CheckBoxes, InvisibleCheckBoxes, CheckBoxGroups, UnCollapsable and
 * HiddenExpander; Init runs once, and RegisterEvents(true) then hooks the bar's own events.
 * SetCheckState writes to the header's check box element when it has been drawn and to
 * CheckedStates when it has not. It also sets the expansion indicator, and the Expanding and
 * Collapsing handlers use that indicator to cancel user actions. Expanding, collapsing and
 * resizing all end in ResizeExplorerBarGroup, which divides the free height among the open groups
 * using Getheight's estimate for each control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Prime.Client.Controls.Extensions;
using Prime.Client.HelperClasses;
using Prime.Entities;
using Prime.Client.Controls.Date;

namespace Prime.Client.Controls
{
	public partial class BaseExplorerBar : UltraExplorerBar
    {


		/// <summary>
		/// Raised by RaiseCheckChanged with the group key and this bar, except while
		/// UpdateCheckState is running.
		/// </summary>
		public delegate void CheckChangedDelegate(string key, BaseExplorerBar explorer);
		public event CheckChangedDelegate CheckChanged;
		
		public delegate bool BooleanDelegate();
		/// <summary>
		/// Works as a veto: when handlers are attached, SetCheckState and BeforeCheck go ahead only
		/// if invoking it returns true. With several handlers, only the last handler's return value
		/// counts, as with any multicast delegate.
		/// </summary>
		public event BooleanDelegate BeforeClick;

		/// <summary>
		/// True only during UpdateCheckState, so that RaiseCheckChanged drops any event raised by
		/// that sync.
		/// </summary>
		private bool preventCheckChanged;
		/// <summary>
		/// Created at the end of Init. ProcessCmdKey forwards keystrokes to it, so Init must run
		/// before the bar handles any key.
		/// </summary>
		private ExplorerBarTabExtension explorerBarTabExtension;

		public BaseExplorerBar()
		{
			ShowDefaultContextMenu = false;
            // The key lists start empty, so the Contains checks in SetCheckState and the group
            // handlers work before any key is added. CheckedStates is left null and is created
            // when SetCheckState first needs it.
            CheckBoxes = new List<string>();
			InvisibleCheckBoxes = new List<string>();
			CheckBoxGroups = new List<string>();
			UnCollapsable = new List<string>();
			HiddenExpander = new List<string>();
            AcceptsFocus = DefaultableBoolean.True;
		    // The fixed header allowance that ResizeExplorerBarGroup reserves for each visible
		    // group. A value of -1 turns that resizing off.
		    GroupHeight = 25;
		}

        /// <summary>
        /// Gets or sets the myCheckBoxes.
        /// </summary>
        /// <value>The myCheckBoxes.</value>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public List<string> CheckBoxes { get; set; }

        /// <summary>
        /// Gets or sets the collection of checkboxgroups.
        /// </summary>
        /// <value>The collection of checkboxgroups.</value>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public List<string> CheckBoxGroups { get; set; }

        /// <summary>
        /// Gets or sets the mycheckedstates.
        /// </summary>
        /// <value>The mycheckedstates.</value>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Dictionary<string, CheckState> CheckedStates { get; set; }

		/// <summary>
		/// Gets or sets the uncollapsable.
		/// </summary>
		/// <value>The uncollapsable.</value>
        public List<string> UnCollapsable { get; set; }

		/// <summary>
		/// Gets or sets the hidden expander.
		/// </summary>
		/// <value>The hidden expander.</value>
        public List<string> HiddenExpander { get; set; }

		/// <summary>
		/// Keys whose check state SetCheckState tracks just like CheckBoxes keys.
		/// SetTitleAndToolTip accepts only CheckBoxes keys, so a key listed only here gets no title
		/// or tool tip from it.
		/// </summary>
		public List<string> InvisibleCheckBoxes { get; set; }

		/// <summary>
		/// Gets or sets the height of each group
		/// </summary>
		public int GroupHeight { get; set; }

        /// <summary>
        /// Registers the events.
        /// </summary>
        /// <param name="register">if set to <c>true</c> [register].</param>
        public void RegisterEvents(bool register)
        {
            // Passing true twice attaches every handler twice, so each would run twice per event;
            // calls should alternate between true and false.
            try
            {
                if (register)
                {
                    // Any resize of the bar itself redistributes the group heights.
                    Resize += FormResize;
                    GroupDragging += ExplorerBarGroupDragging;
                	GroupCollapsing += BaseExplorerBarGroupCollapsing;
                    GroupExpanding += BaseExplorerBarGroupExpanding;
                    GroupExpanded += ExplorerBarGroupExpanded;
                    GroupCollapsed += ExplorerBarGroupCollapsed;
                }
                else
                {
                    // Detaches the same six handlers that the true branch attaches.
                    Resize -= FormResize;
                    GroupDragging -= ExplorerBarGroupDragging;
                	GroupExpanding -= BaseExplorerBarGroupExpanding;
                    GroupExpanded -= ExplorerBarGroupExpanded;
                    GroupCollapsed -= ExplorerBarGroupCollapsed;
                	GroupCollapsing -= BaseExplorerBarGroupCollapsing;
                }
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }
        }

        /// <summary>
        /// Performs the resize event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="eventArgs">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		public void PerformResizeEvent(object sender, EventArgs eventArgs)
        {
            try
            {
                // Groups[0] only serves to reach this bar; ResizeExplorerBarGroup recomputes every
                // open group. With no groups the index fails, and the error goes to
                // Globals.HandleException.
                ResizeExplorerBarGroup(Groups[0]);
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }
        }

		/// <summary>
		/// Perform the resize
		/// </summary>
		public void PerformResize()
		{
			try
			{
				// Does the same as PerformResizeEvent, but takes no event arguments so it can be
				// called directly.
				ResizeExplorerBarGroup(Groups[0]);
			}
			catch (Exception e)
			{
				Globals.HandleException(e);
			}	
		}

        /// <summary>
        /// Inits this instance.
        /// </summary>
        public void Init()
        {
            try
            {
                // The creation filter is given this bar and takes part in building its UI
                // elements.
                CreationFilter = new ExplorerCreationFilter(this);
                AcceptsFocus = DefaultableBoolean.True;
                // Creates an appearance object only when none is set, so an existing one is kept.
                if (Appearance == null)
                {
                    Appearance = new Infragistics.Win.Appearance();
                }
                // With the item-area border and margins at zero, the container height set by
                // ResizeExplorerBarGroup goes entirely to the hosted controls.
                GroupSettings.BorderStyleItemArea = UIElementBorderStyle.None;
                GroupSettings.ItemAreaInnerMargins.Bottom = 0;
                GroupSettings.ItemAreaInnerMargins.Top = 0;
                GroupSettings.ItemAreaInnerMargins.Left = 0;
                GroupSettings.ItemAreaInnerMargins.Right = 0;
                GroupSettings.ItemAreaOuterMargins.Bottom = 0;
                GroupSettings.ItemAreaOuterMargins.Left = 0;
                GroupSettings.ItemAreaOuterMargins.Right = 0;
                GroupSettings.ItemAreaOuterMargins.Top = 0;
                NavigationPaneExpansionMode = NavigationPaneExpansionMode.SetFocusOnExpand;
                UseOsThemes = DefaultableBoolean.False;
                Margin = new Padding(0);
                Margins.Bottom = 0;
                Margins.Left = 0;
                Margins.Right = 0;
                Margins.Top = 0;
                // ResizeExplorerBarGroup also reserves 5 for each visible group, on top of
                // GroupHeight.
                GroupSpacing = 5;
                ColumnSpacing = 0;
                UseLargeGroupHeaderImages = DefaultableBoolean.False;
                Style = UltraExplorerBarStyle.Default;
                ViewStyle = UltraExplorerBarViewStyle.Outlook;
                // Both header colors get the same value, so the header is filled with one flat
                // color instead of a gradient.
                GroupSettings.AppearancesSmall.HeaderAppearance.BackColor2 = ColorTranslator.FromHtml("#E9F2FE"); 
                GroupSettings.AppearancesSmall.HeaderAppearance.BackColor = ColorTranslator.FromHtml("#E9F2FE");
				explorerBarTabExtension = new ExplorerBarTabExtension(this);
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }
        }

        /// <summary>
        /// Customs the colors.
        /// </summary>
        public void CustomColors()
        {
            GroupSettings.AppearancesSmall.HeaderAppearance.BackColor2 = ColorTranslator.FromHtml("#E9F2FE");
            GroupSettings.AppearancesSmall.HeaderAppearance.BackColor = ColorTranslator.FromHtml("#E9F2FE");
            // Sets the same header colors as Init, then walks every group's container and gives
            // each known control type a light background. Tree nodes are made transparent so the
            // tree's background shows through them.
            foreach (UltraExplorerBarGroup group in Groups)
            {
				// Groups[group.Key] is the same group that the outer loop is visiting.
				foreach (Control control in Groups[group.Key].Container.Controls)
                {
                    // The types are tested in order and only the first match applies. ListView
                    // controls are left unchanged, and controls of unlisted types are skipped.
                    if (control is BaseCheckboxTree)
                    {
                        ((BaseCheckboxTree)control).ActualTree.Override.NodeAppearance.BackColor = Color.Transparent;
												((BaseCheckboxTree)control).TreeBackColor = ColorTranslator.FromHtml("#FDFDFD"); 
                    }
                    else if (control is GridBase)
                    {
                        ((GridBase)control).Grid.DisplayLayout.Override.CellAppearance.BackColor = ColorTranslator.FromHtml("#FDFDFD");  
                        ((GridBase)control).Grid.DisplayLayout.Appearance.BackColor = ColorTranslator.FromHtml("#FDFDFD");  
                    }
                    else if (control is ColorLegendGrid)
                    {
                        ((ColorLegendGrid)control).Grid.Grid.DisplayLayout.Override.CellAppearance.BackColor = ColorTranslator.FromHtml("#FDFDFD");  
                        ((ColorLegendGrid)control).Grid.Grid.DisplayLayout.Appearance.BackColor = ColorTranslator.FromHtml("#FDFDFD");  
                    }
                    else if (control is ListView)
                    {
                    }
                    else if (control is CategoryCustomerProjectTree)
                    {
                        ((CategoryCustomerProjectTree)control).ActualTree.ActualTree.Override.NodeAppearance.BackColor =  Color.Transparent;
                        ((CategoryCustomerProjectTree)control).ActualTree.ActualTree.Appearance.BackColor =  ColorTranslator.FromHtml("#FDFDFD");  
                    }
                    else if (control is EmployeeTree)
                    {
                        ((EmployeeTree)control).ActualTree.ActualTree.Override.NodeAppearance.BackColor =  Color.Transparent;
                        ((EmployeeTree)control).ActualTree.ActualTree.Appearance.BackColor =  ColorTranslator.FromHtml("#FDFDFD");  
                    }
                    else if (control is DateRangePicker)
                    {
                    	((DateRangePicker)control).BackColor = ColorTranslator.FromHtml("#FDFDFD");  
                    }
                }
            }
        }

        /// <summary>
        /// Sets the title and tool tip.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="column">The column.</param>
        public void SetTitleAndToolTip(string key, ReportColumnTemplateView column)
        {
            try
            {
                // Only a key that names an existing group listed in CheckBoxes gets a title; any
                // other key is ignored without error.
                if (Groups.Exists(key) && CheckBoxes.Contains(key))
                {
					Groups[key].Text = column.Title;
					// Replaces each two-character backslash-n sequence with a real line break, so
					// a comment stored as Hours\nTotal shows as two lines in the tool tip.
					Groups[key].ToolTipText = column.Comment.Replace("\\n", Environment.NewLine);
                }
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }
        }

        /// <summary>
        /// Sets the state of the check.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="checkState">The check state.</param>
        public void SetCheckState(string key, CheckState checkState)
        {
            try
            {
				// The veto is checked first, so a false result leaves both the check state and the
				// expansion untouched.
				if (BeforeClick == null || BeforeClick())
				{
					if (Groups.Exists(key))
					{
						// A key listed in neither check box list is ignored.
						if (CheckBoxes.Contains(key) || InvisibleCheckBoxes.Contains(key))
						{
							// The header's check box element exists only after the group has been
							// drawn. When it is found, its state is changed directly and
							// CheckedStates is left alone.
							CheckBoxUIElement check = GetCheckBox(key);
							if (check != null)
							{
								// Setting the state it already has would fire a click that changes
								// nothing, so that case is skipped.
								if (check.CheckState != checkState)
								{
									check.CheckState = checkState;
									// Fires the element's click so that code reacting to clicks
									// also runs for this change made in code.
									check.FireClickEvent();
								}
							}
							else
							{
								// With no drawn check box, the state goes into CheckedStates,
								// which is what IsChecked reads. The dictionary is created here on
								// first use.
								if (CheckedStates == null)
								{
									CheckedStates = new Dictionary<string, CheckState>();
								}
								if (!CheckedStates.ContainsKey(key))
								{
									// This seed from the expanded state is overwritten straight
									// away by the next line, so the value stored is always checkState.
									CheckedStates[key] = Groups[key].Expanded ? CheckState.Checked : CheckState.Unchecked;
								}
								CheckedStates[key] = checkState;
							}
							// For keys not in CheckBoxGroups, the check state drives expansion. A
							// HiddenExpander key opens when checked and closes otherwise. An
							// UnCollapsable key stays open. Any other key closes when unchecked,
							// but keeps its current expansion when checked or indeterminate.
							if (!CheckBoxGroups.Contains(key))
							{
								// Example: a plain key set to Unchecked hides the indicator, and
								// BaseExplorerBarGroupExpanding then cancels any later expand;
								// setting it to Checked shows the indicator again. HiddenExpander
								// and UnCollapsable keys never show it.
								Groups[key].Settings.ShowExpansionIndicator =
									(HiddenExpander.Contains(key) || UnCollapsable.Contains(key))
										? DefaultableBoolean.False
										: (checkState == CheckState.Unchecked)
												? DefaultableBoolean.False
												: DefaultableBoolean.True;
								if (HiddenExpander.Contains(key))
								{
									Groups[key].Expanded = checkState == CheckState.Checked;
								}
								else if (UnCollapsable.Contains(key))
								{
									Groups[key].Expanded = true;
								}
								else if (checkState == CheckState.Unchecked)
								{
									Groups[key].Expanded = false;
								}
							}
							else if (UnCollapsable.Contains(key))
							{
								Groups[key].Settings.ShowExpansionIndicator = DefaultableBoolean.False;
								Groups[key].Expanded = true;
							}
						}
					}
				}
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }
        }

        /// <summary>
        /// Gets the check box.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
		public CheckBoxUIElement GetCheckBox(string key)
        {
            try
            {
                // UIElement is null until the group has been laid out, and then no check box is
                // returned.
                if (Groups.Exists(key) && Groups[key].UIElement != null)
                {
                    // Only the direct children of the group's first child element are searched,
                    // and the first check box found is returned.
                    foreach (UIElement element in Groups[key].UIElement.ChildElements[0].ChildElements)
                    {
                        if (element is CheckBoxUIElement)
                        {
                            return element as CheckBoxUIElement;
                           
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }
            // Reached when the group is missing, has not been drawn, has no check box, or the
            // search threw.
            return null;
        }

        /// <summary>
        /// Determines whether the specified key is checked.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>
        /// 	<c>true</c> if the specified key is checked; otherwise, <c>false</c>.
        /// </returns>
		public bool IsChecked(string key)
		{
			// An indeterminate state counts as not checked in this overload.
			return IsChecked(key, false);
		}

        /// <summary>
        /// Determines whether the specified key is checked.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>
        /// 	<c>true</c> if the specified key is checked; otherwise, <c>false</c>.
        /// </returns>
		public bool IsChecked(string key, bool withIndeterminate)
		{
            try
            {
                // Reads only CheckedStates, never the drawn element. With withIndeterminate set,
                // Checked and Indeterminate both count; without it, only Checked does. A key with
                // no entry gives false.
                return CheckedStates.ContainsKey(key) && (withIndeterminate ? CheckedStates[key] != CheckState.Unchecked : CheckedStates[key] == CheckState.Checked);
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }
			return false;
		}

		/// <summary>
		/// Raises the check changed.
		/// </summary>
		/// <param name="key">The key.</param>
		public void RaiseCheckChanged(string key)
		{
			// Nothing is raised while preventCheckChanged is set, or when no handler is attached.
			if (!preventCheckChanged && CheckChanged != null)
			{
				CheckChanged(key, this);
			}
		}

		/// <summary>
		/// Copies a tree's overall check state to its group header through SetCheckState, so the
		/// BeforeClick veto also applies here.
		/// </summary>
		public void UpdateCheckState(string key, BaseCheckboxTree tree)
		{
			try
			{
				// Raising the flag around the call means any RaiseCheckChanged call made during
				// SetCheckState is dropped.
				preventCheckChanged = true;
				SetCheckState(key, tree.GetCheckState(tree.Nodes));
				preventCheckChanged = false;
			}
			catch (Exception e)
			{
				Globals.HandleException(e);
			}
		}

        /// <summary>
        /// Makes the same veto test as SetCheckState, so callers can ask before they change
        /// anything. It returns true when no handler is attached.
        /// </summary>
        public bool BeforeCheck()
        {
            return BeforeClick == null || BeforeClick();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Keys that the tab extension handles stop here; all other keys go on to the base
            // control.
            if (explorerBarTabExtension.ProcessCmdKey(ref msg, keyData))
            {
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region EventHandlers

		/// <summary>
		/// Cancels a collapse in two cases: a HiddenExpander group whose drawn check box is
		/// checked, and any other group listed in UnCollapsable.
		/// </summary>
		private void BaseExplorerBarGroupCollapsing(object sender, CancelableGroupEventArgs e)
		{
			CheckBoxUIElement check = GetCheckBox(e.Group.Key);
			// If a HiddenExpander group's check box has not been drawn, check is null and the
			// collapse is allowed.
			e.Cancel = (HiddenExpander.Contains(e.Group.Key)
							&& check != null
							&& check.CheckState == CheckState.Checked)
						|| (!HiddenExpander.Contains(e.Group.Key)
						 && UnCollapsable.Contains(e.Group.Key));
		}

        /// <summary>
        /// Expanding event of the explorerbargroup.
        /// If it is cancelled, then the group cannot become opened.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaseExplorerBarGroupExpanding(object sender, CancelableGroupEventArgs e)
        {
			try
			{
				CheckBoxUIElement check = GetCheckBox(e.Group.Key);
				// For a HiddenExpander key, only an unchecked drawn check box blocks expansion.
				// For every other key, the block is the hidden indicator that SetCheckState sets,
				// so unchecked groups cannot be opened by the user.
				e.Cancel = (HiddenExpander.Contains(e.Group.Key)
							&& check != null
							&& check.CheckState == CheckState.Unchecked)
						   || (!HiddenExpander.Contains(e.Group.Key)
						   && e.Group.Settings.ShowExpansionIndicator == DefaultableBoolean.False);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
        }

        /// <summary>
        /// Handles the Resize event of the FormResize control.
        /// REsizes the explorer bar.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void FormResize(object sender, EventArgs e)
        {
        	// Does the same redistribution as PerformResize, triggered by the bar's own Resize
        	// event.
        	try
        	{
				ResizeExplorerBarGroup(Groups[0]);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
        }

        /// <summary>
        /// Explorers the bar group dragging.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Infragistics.Win.UltraWinExplorerBar.CancelableGroupEventArgs"/> instance containing the event data.</param>
        private static void ExplorerBarGroupDragging(object sender, CancelableGroupEventArgs e)
        {
            try
            {
                // Every drag is cancelled, so the user can never reorder the groups.
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Explorers the bar group expanded.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Infragistics.Win.UltraWinExplorerBar.GroupEventArgs"/> instance containing the event data.</param>
        private void ExplorerBarGroupExpanded(object sender, GroupEventArgs e)
        {
            try
            {
                // A group that opens takes space from the others, so all heights are recomputed.
                // The group passed in is only used to reach the bar.
                ResizeExplorerBarGroup(e.Group);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        
        private void ExplorerBarGroupCollapsed(object sender, GroupEventArgs e)
        {
            try
            {
                // A group that closes frees space for the open ones, so the heights are shared out
                // again.
                ResizeExplorerBarGroup(e.Group);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        #endregion

		/// <summary>
		/// Resizes the explorer bar group.
		/// </summary>
		/// <param name="groupToResize">The group to resize.</param>
        public void ResizeExplorerBarGroup(UltraExplorerBarGroup groupToResize)
        {
            try
            {
                // A GroupHeight of -1 leaves every container height as it is.
                if (GroupHeight == -1) return;
                List<string> l = new List<string>();
	
                //aantal groepen tellen
                int aantalGroepen = 0;
                // Starts from the bar's height and subtracts GroupHeight plus 5 for each visible
                // group. l collects the keys of the visible expanded groups, in group order.
                int newHeight = groupToResize.ExplorerBar.Height;
                foreach (UltraExplorerBarGroup g in groupToResize.ExplorerBar.Groups)
                {
                    if (g.Visible)
                    {
                        aantalGroepen++;
                        newHeight -= GroupHeight + 5; //radix + padding
                        if (g.Expanded)
                            l.Add(g.Key);
                    }
                }
                // Example: a bar 400 high with GroupHeight 25 and three visible groups gives 400 −
                // 3 × 30 + 5 = 315.
                newHeight += 5; //extra padding

                // Each open group is sized in turn against the height still left, after setting
                // aside estimates for the groups that come after it.
                int possibleHeight = newHeight;
                int groupsLeft = l.Count;
                foreach (var k in l)
                {
                    int positionFromEnd = l.Count;
                    int heights = 0;
                    foreach (var key in l)
                    {
                        // positionFromEnd counts down from the list size, so positionFromEnd <= groupsLeft
                        // only lets in the last groupsLeft entries, meaning this group and those after it;
                        // groups already sized are skipped. For example, with 315 left and 3 open groups,
                        // each other group is estimated at 105.
                        if (key != k && positionFromEnd <= groupsLeft)
                        {
                            // If both later groups hold fill controls, each estimate is 105, so
                            // the current group can take 315 − 210 = 105. If they are grids
                            // needing 60 each, it can take 195.
                            heights += Getheight(key, groupToResize, possibleHeight / groupsLeft);
                        }
                        positionFromEnd--;
                    }
                    // The current group gets at most what is left after those estimates, or less
                    // if its own controls need less.
                    int height = Getheight(k, groupToResize, possibleHeight - heights);
                    // A negative result, which happens when the visible headers already take more
                    // than the bar's height, becomes 0.
                    groupToResize.ExplorerBar.Groups[k].Settings.ContainerHeight = height >= 0 ? height : 0;
                    // The height actually assigned is removed, so the later groups share only what
                    // remains; groupsLeft also narrows the set of later groups.
                    possibleHeight -= groupToResize.ExplorerBar.Groups[k].Settings.ContainerHeight;
                    groupsLeft--;
                }

                // Once all heights are set, the trees in open groups are refreshed and told they
                // were resized, so they lay out in the new space. The bar itself is refreshed
                // before each one.
                foreach (var group in l)
                {
                    foreach (Control control in groupToResize.ExplorerBar.Groups[group].Container.Controls)
                    {
                        if (control is BaseCheckboxTree)
                        {
                            Refresh();
                            ((BaseCheckboxTree) control).Refresh();
                            ((BaseCheckboxTree) control).ActualTree.Refresh();
 							((BaseCheckboxTree)control).Resized();
                        }
		   
						// An EmployeeTree gets the same refresh and resize notice, passed through
						// its inner tree.
						if (control is EmployeeTree)
						{
                            Refresh();
			     			((EmployeeTree) control).ActualTree.Refresh();
							((EmployeeTree)control).ActualTree.ActualTree.Refresh();
							((EmployeeTree)control).ActualTree.Resized();
						}
                    }
                }
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }
        }

        /// <summary>
        /// Estimates the height a group's controls need, caps it at possibleHeight, then clamps it
        /// to the container's maximum and minimum sizes where those are above zero.
        /// </summary>
        private int Getheight(string group, UltraExplorerBarGroup groupToResize, int possibleHeight)
        {

            // Each control adds its own amount. Fill trees and the three controls that have no
            // measured size add the whole possibleHeight. Example: a GridBase with 4 rows at Y 10
            // adds 22 + 4 × 18 + 10 = 104.
            decimal controlHeight = 0;

            foreach (Control control in groupToResize.ExplorerBar.Groups[group].Container.Controls)
            {
                // The types are tested in order and only the first match counts. A control of any
                // unlisted type adds nothing.
                if (control is BaseCheckboxTree)
                {
                    if (((BaseCheckboxTree)control).FillExplorer)
                    {
                        controlHeight += possibleHeight;
                    }
                    else
                    {
                        controlHeight += ((BaseCheckboxTree)control).CurrentPreferredSize;
                        controlHeight += control.Location.Y;
                    }
                }
                else if (control is ColorLegendGrid)
                {
                    controlHeight += 22;
                    controlHeight += ((ColorLegendGrid)control).Grid.RowCount * 18;
                    controlHeight += control.Location.Y;
                }
                else if (control is IPrimeTemplateComboBox)
                {
                    controlHeight += 26;
                    controlHeight += control.Location.Y;
                }
                else if (control is GridBase)
                {
                    controlHeight += 22;
                    controlHeight += ((GridBase)control).RowCount * 18;
                    controlHeight += control.Location.Y;
                }
                else if (control is ListView)
                {
                    controlHeight += ((ListView)control).Items.Count * 17;
                    controlHeight += control.Location.Y;
                }
                else if (control is CategoryCustomerProjectTree)
                {
                    if (((CategoryCustomerProjectTree)control).ActualTree.FillExplorer)
                    {
                        controlHeight += possibleHeight;
                    }
                    else
                    {
                        controlHeight += ((CategoryCustomerProjectTree)control).CurrentPreferredSize;
                        controlHeight += control.Location.Y;
                    }
                }
                else if (control is EmployeeTree)
                {
                    if (((EmployeeTree) control).ActualTree.FillExplorer)
                    {
                        controlHeight += possibleHeight;
                    }
                    else
                    {
                        controlHeight += ((EmployeeTree) control).CurrentPreferredSize;
                        controlHeight += control.Location.Y;
                    }
                }
                else if (control is EmployeeAssignmentsControl)
                {
                    controlHeight += possibleHeight;
                }
                else if (control is ActivityTypeSelectionControl)
                {
                    controlHeight += possibleHeight;
                }
                else if (control is PivotFieldsControl)
                {
                    controlHeight += possibleHeight;
                }
            }

            // No group is given more than the space offered, so a fill control receives exactly
            // possibleHeight.
            decimal height = controlHeight <= possibleHeight ? controlHeight : possibleHeight;

            // A maximum of 0 means no limit, so only a positive maximum cuts the height.
            if (height > groupToResize.ExplorerBar.Groups[group].Container.MaximumSize.Height)
            {
                if (groupToResize.ExplorerBar.Groups[group].Container.MaximumSize.Height > 0)
                {
                	height = groupToResize.ExplorerBar.Groups[group].Container.MaximumSize.Height;
                }
            }
            // The minimum is applied after the cap, so it can push the height above
            // possibleHeight. ResizeExplorerBarGroup then has less left for the later groups.
            if (height < groupToResize.ExplorerBar.Groups[group].Container.MinimumSize.Height)
            {
                if (groupToResize.ExplorerBar.Groups[group].Container.MinimumSize.Height > 0)
                {
                	height = groupToResize.ExplorerBar.Groups[group].Container.MinimumSize.Height;
                }
            }

            // The cast from decimal to int drops any fraction, though every term added here is a
            // whole number.
            return (int)height;
        }

        /// <summary>
        /// Returns true as soon as a control in the group fills the available height: a tree with
        /// FillExplorer set, or any PivotFieldsControl. Trees without FillExplorer are skipped and
        /// the search goes on.
        /// </summary>
        private bool IsFill(string group, UltraExplorerBarGroup groupToResize)
        {
            decimal controlHeight = 0;

            foreach (Control control in groupToResize.ExplorerBar.Groups[group].Container.Controls)
            {
                if (control is BaseCheckboxTree)
                {
                    if (!((BaseCheckboxTree) control).FillExplorer) continue;
                    return true;
                }
                if (control is CategoryCustomerProjectTree)
                {
                    if (!((CategoryCustomerProjectTree) control).ActualTree.FillExplorer) continue;
                	return true;
                }
                if (control is EmployeeTree)
                {
                    if (!((EmployeeTree) control).ActualTree.FillExplorer) continue;
                	return true;
                }
				if (control is PivotFieldsControl)
				{
					return true;
				}
            }
            return false;
        }
    }
}
