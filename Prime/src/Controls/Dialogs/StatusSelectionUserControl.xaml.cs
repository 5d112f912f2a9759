/*
 * Lets the user pick project phases ("states") from a multi-select check tree inside a resizable
 * popup and keeps the choice in user settings. Init fills the tree from the phase cache, restores
 * the stored selection and attaches the handlers. Each check change then writes the current
 * selection back to settings, refreshes the Apply button and raises UpdateDescription.
 * lastAppliedSelection holds the last confirmed selection. Apply (button or Enter) moves it
 * forward, and Cancel (button or Escape) resets the tree to it; both report through CloseMe.
 * Dragging a resize thumb clamps the popup size and stores it.
 */
using Infragistics.Controls.Menus;
using Prime.DataObjects;
using Prime.Entities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Prime.Client.Controls.Dialogs
{
    /// <summary>
    /// Interaction logic for StatusSelectionUserControl.xaml
    /// </summary>
    public partial class StatusSelectionUserControl : UserControl
    {
        /// <summary>
        /// Lower bounds for the popup size while resizing; the parent window's size is the upper
        /// bound.
        /// </summary>
        private const double MIN_WIDTH = 165d;
        private const double MIN_HEIGHT = 225d;

        /// <summary>
        /// Selection in force after Init or the last Apply. It is compared against the tree to
        /// enable Apply and is used to reset the tree on cancel.
        /// </summary>
        List<int> lastAppliedSelection;
        public List<int> CheckedStates
        {
            get
            {
                // A new list is built on each call, so callers never hold the tree's own
                // collection.
                List<int> result = new List<int>();

                // Only the "State" group of the tree's checked ids is read; if that group is
                // absent the result is empty.
                List<object> stateIds = stateTree.CheckedIds != null && stateTree.CheckedIds.ContainsKey("State")
                    ? stateTree.CheckedIds["State"]
                    : new List<object>();
                foreach (object stateId in stateIds)
                {
                    // The ids are held as objects, so each one is unboxed back to int.
                    result.Add((int)stateId);
                }

                return result;
            }
        }

        public delegate void ClosingDelegate(bool apply);
        public event ClosingDelegate CloseMe;

        public event Action UpdateDescription;

        public StatusSelectionUserControl()
        {
            InitializeComponent();
        }
        public void Init()
        {
            try
            {
                // Load states
                List<ProjektPhaseData> states = Caching.CacheManager.Instance.ProjectPhaseCache.GetAll();
                ObservableCollection<TemplateItem> treeItems = new ObservableCollection<TemplateItem>();

                // With no stored selection, every loaded phase is added to the new list below, so
                // all items start checked; for phases with ids 3 and 7 the setting becomes [3, 7].
                bool wasEmpty = Properties.UserSettings.Default.LastResourceFilterStates == null;
                if (wasEmpty)
                    Properties.UserSettings.Default.LastResourceFilterStates = new List<int>();

                foreach (ProjektPhaseData state in states)
                {
                    if (wasEmpty)
                        Properties.UserSettings.Default.LastResourceFilterStates.Add(state.Id);
                    // Each key is "State" followed by the id, e.g. "State7".
                    treeItems.Add(new TemplateItem
                    {
                        Key = "State" + state.Id.ToString(),
                        Title = state.Bezeichnung,
                        Position = state.DisplayOrder,
                        Id = state.Id,
                        RealId = state.Id,
                        IsChecked = Properties.UserSettings.Default.LastResourceFilterStates.Contains(state.Id)
                    });
                }

                stateTree.SetDataSource(treeItems, string.Empty);
                stateTree.MultiSelect = true;

                // Setting the applied selection first lets the UpdateDialogButtons call inside
                // UpdateStateDescription compare the tree against the restored selection, so Apply
                // starts disabled when they match.
                lastAppliedSelection = Properties.UserSettings.Default.LastResourceFilterStates;
                SetStateCheckStates(Properties.UserSettings.Default.LastResourceFilterStates);
                UpdateStateDescription();

                // Handlers are attached only after the initial checks are set, so setting them
                // does not run StateTreeValueChanged.
                stateTree.CheckChanged += StateTreeValueChanged;
                buttonStateApply.Click += OnButtonStateApplyClick;
                buttonStateCancel.Click += OnButtonStateCancelClick;
                this.PreviewKeyDown += StateSelectionUserControlPreviewKeyDown;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        public void UpdateStateDescription()
        {
            try
            {
                // Every check change is written to settings at once, whether or not Apply is
                // pressed later.
                Properties.UserSettings.Default.LastResourceFilterStates = CheckedStates;
                UpdateDialogButtons();
                if (UpdateDescription != null)
                    UpdateDescription();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        public void Revertcheckstate()
        {
            try
            {
                SetStateCheckStates(lastAppliedSelection);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        public void UpdateDialogButtons()
        {
            try
            {
                // Set to true when the current checks differ from lastAppliedSelection, and that
                // value enables Apply.
                bool nochange = false;
                // Compared as sets in both directions, so order does not matter: [2, 5] against
                // [5, 2] leaves Apply disabled, while [2, 5] against [2, 6] enables it.
                if (CheckedStates.Count != lastAppliedSelection.Count)
                {
                    nochange = true;
                }
                else
                {
                    foreach (int foundid in CheckedStates)
                    {
                        if (!lastAppliedSelection.Contains(foundid))
                        {
                            nochange = true;
                            break;
                        }
                    }
                    foreach (int foundid in lastAppliedSelection)
                    {
                        if (!CheckedStates.Contains(foundid))
                        {
                            nochange = true;
                            break;
                        }
                    }
                }
                buttonStateApply.IsEnabled = nochange;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Sets the status selection to the values provided
        /// </summary>
        /// <param name="states"></param>
        public void SetStateCheckStates(List<int> states)
        {
            try
            {
                // The tree takes ids as objects, so each int is boxed into a new list.
                List<object> copy = new List<object>();
                foreach (int id in states)
                {
                    copy.Add(id);
                }
                // The given list itself, not a copy, becomes the applied selection.
                lastAppliedSelection = states;
                stateTree.SetCheckStates(copy, "State");
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        private void StateTreeValueChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateStateDescription();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Handles Enter-key and Escape-key events for statusselection
        /// </summary>
        private void StateSelectionUserControlPreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter applies only when Apply is enabled, meaning the selection changed. The key
                // is marked handled either way so it goes no further.
                if (e.Key == Key.Return)
                {
                    if (buttonStateApply.IsEnabled)
                        OnButtonStateApplyClick(this, new RoutedEventArgs());
                    e.Handled = true;
                }
                if (e.Key == Key.Escape)
                {
                    if (buttonStateCancel.IsEnabled)
                        OnButtonStateCancelClick(this, new RoutedEventArgs());
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

        }

        private void OnButtonStateApplyClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Captured before closing, so the following UpdateStateDescription finds no
                // difference and disables Apply.
                lastAppliedSelection = CheckedStates;

                if (CloseMe != null)
                    CloseMe(true);
                UpdateStateDescription();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void OnButtonStateCancelClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The checks are reset to the applied selection before CloseMe(false) is raised.
                Revertcheckstate();

                if (CloseMe != null)
                    CloseMe(false);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        // Save new popupsize after resizing
        private void ThumbDragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
            try
            {
                System.Windows.Controls.Primitives.Thumb thumb = sender as System.Windows.Controls.Primitives.Thumb;

                if (thumb != null)
                {
                    Window parent = Window.GetWindow(this);

                    if (parent != null)
                    {
                        // The cast chain expects the thumb to sit in a Grid directly inside this
                        // control, with the control hosted directly by a Popup. Any other layout
                        // throws here and ends in HandleException.
                        System.Windows.Controls.Primitives.Popup popup = (System.Windows.Controls.Primitives.Popup)((StatusSelectionUserControl)((Grid)thumb.Parent).Parent).Parent;

                        // The thumb's cursor picks the axis: SizeWE changes width, SizeNS height
                        // and SizeNWSE both. Each size is clamped between the minimum and the
                        // window's size; e.g. width 200 with a change of -50 gives 150, raised to
                        // 165.
                        if (thumb.Cursor == Cursors.SizeWE || thumb.Cursor == Cursors.SizeNWSE)
                        {
                            popup.Width = Math.Min(parent.ActualWidth, Math.Max(this.ActualWidth + e.HorizontalChange, MIN_WIDTH));
                        }

                        if (thumb.Cursor == Cursors.SizeNS || thumb.Cursor == Cursors.SizeNWSE)
                        {
                            popup.Height = Math.Min(parent.ActualHeight, Math.Max(this.ActualHeight + e.VerticalChange, MIN_HEIGHT));
                        }

                        // Both sizes are saved on every drag step, even when only one axis
                        // changed.
                        Properties.UserSettings.Default.LastResourceStatePopUpHeight = popup.Height;
                        Properties.UserSettings.Default.LastResourceStatePopUpWidth = popup.Width;
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
    }
}
