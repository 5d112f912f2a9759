/*
 * A WinForms user control that wraps one details-view ListView of the active activity types held
 * in the cache, optionally hiding those that a caller-supplied predicate reports as assigned. Each
 * row's Tag stores the activity Guid and a per-day price joined by ';'. GetAvailableActivities and
 * GetSelectedActivities read the Guid back and rebuild ActivityType objects from the cache. Drag,
 * key and mouse events of the inner list are passed on through the public Delegate* events.
 * LastItem follows the focused row on selection change and on focus loss. The constructor must run
 * InitializeComponent first, because every other member uses ActivityList.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Prime.Client.Caching;
using Prime.DataObjects;
using Prime.Entities;

namespace Prime.Client.Controls
{
    public class ActivityListView : UserControl
    {
        private IContainer components;

        public ListView ActivityList;

        public ColumnHeader IsName;

        public ActivityListView()
        {
            InitializeComponent();
        }

        #region Delegates

        public delegate void DragDropDelegate(object sender, DragEventArgs e);

        public delegate void DragEnterDelegate(object sender, DragEventArgs e);

        /// <summary>
        /// Predicate used by FillList: returning true for an activity Guid keeps that activity out
        /// of the list.
        /// </summary>
        public delegate bool IsAssigned(Guid testAssignment);

        public delegate void KeyDownDelegate(object sender, KeyEventArgs e);

        public delegate void MouseDownDelegate(object sender, MouseEventArgs e);

        public delegate void MouseLeaveDelegate(object sender, EventArgs e);

        public delegate void MouseUpDelegate(object sender, MouseEventArgs e);
        #endregion

        #region events

        public event DragDropDelegate DelegateDragDrop;

        public event DragEnterDelegate DelegateDragEnter;

        public event KeyDownDelegate DelegateKeyDown;

        public event MouseDownDelegate DelegateMouseDown;

        public event MouseLeaveDelegate DelegateMouseLeave;

        public event MouseUpDelegate DelegateMouseUp;

        #endregion

        /// <summary>
        /// Set from ActivityList.FocusedItem by the selection-changed and Leave handlers, so it can
        /// be null when no row has focus.
        /// </summary>
        public ListViewItem LastItem { get; set; }

        public void Doload()
        {
        }

        /// <summary>
        /// Rebuilds the list from scratch, skipping inactive types. A null predicate lists every
        /// active type. Each Tag is "Guid;Price*HoursPerDay", so Price 80 with HoursPerDay 8 gives
        /// a tag ending in ";640".
        /// </summary>
        public void FillList(IsAssigned isAssignedSet)
        {
            // BeginUpdate suppresses repainting while rows are cleared and added; it must be
            // paired with the EndUpdate below.
            ActivityList.BeginUpdate();

            ActivityList.Items.Clear();

            var hoursPerDay = CacheManager.Instance.PrimeSettings.HoursPerDay;

            foreach (ActivityTypeData activityData in CacheManager.Instance.ActivityTypeCache.GetAll())
            {
                if (!activityData.Active)
                {
                    continue;
                }

                if (isAssignedSet == null)
                {
                    ListViewItem lvi = ActivityList.Items.Add(activityData.Name);
                    lvi.Tag = activityData.Guid + ";" + (activityData.Price * hoursPerDay);
                    continue;
                }

                // Only types the predicate reports as not assigned are added, e.g. those not yet
                // used by the caller.
                if (!isAssignedSet(activityData.Guid))
                {
                    ListViewItem lvi = ActivityList.Items.Add(activityData.Name);
                    lvi.Tag = activityData.Guid + ";" + (activityData.Price * hoursPerDay);
                }
            }

            ActivityList.EndUpdate();

            // -2 is the ListView auto-size value that sizes the column to its header.
            ActivityList.Columns[0].Width = -2;
            ActivityList.Update();
            // With an empty list the range would be 0..-1, which RedrawItems rejects, so the
            // redraw is skipped.
            if (ActivityList.Items.Count > 0)
            {
                ActivityList.RedrawItems(0, ActivityList.Items.Count - 1, true);
            }
        }

        public ActivityTypeList GetAvailableActivities()
        {
            return GetActivities(ActivityList.Items);
        }

        public ActivityTypeList GetSelectedActivities()
        {
            return GetActivities(ActivityList.SelectedItems);
        }

        /// <summary>
        /// Uses only the Guid part of each Tag; the per-day price after ';' is ignored. Name,
        /// Active, OrderNr and the hourly Price are re-read from the cache, so a tag "guid;640"
        /// yields Price 80 again. A Tag that is null or does not start with a valid Guid makes this
        /// throw.
        /// </summary>
        private ActivityTypeList GetActivities(System.Collections.IList items)
        {
            var activities = new ActivityTypeList();

            foreach (ListViewItem activity in items)
            {
                ActivityTypeData tempActivityType = new ActivityTypeData();
                var id = new Guid(activity.Tag.ToString().Split(';')[0]);
                var hourPrice = CacheManager.Instance.ActivityTypeCache.Get(id).Price;
                tempActivityType.Guid = id;
                tempActivityType.Active = CacheManager.Instance.ActivityTypeCache.Get(id).Active;
                tempActivityType.Name = CacheManager.Instance.ActivityTypeCache.Get(id).Name;
                tempActivityType.OrderNr = CacheManager.Instance.ActivityTypeCache.Get(id).OrderNr;

                activities.Add(new ActivityType(tempActivityType) { Price = hourPrice });
            }

            return activities;
        }

        /// <summary>
        /// Each forwarding handler invokes its event only when someone has subscribed, and passes
        /// the inner ListView as sender, not this control.
        /// </summary>
        private void TheListDragDrop(object sender, DragEventArgs e)
        {
            if (DelegateDragDrop != null)
            {
                DelegateDragDrop(sender, e);
            }
        }

        private void TheListDragEnter(object sender, DragEventArgs e)
        {
            if (DelegateDragEnter != null)
            {
                DelegateDragEnter(sender, e);
            }
        }

        private void TheListKeyDown(object sender, KeyEventArgs e)
        {
            if (DelegateKeyDown != null)
            {
                DelegateKeyDown(sender, e);
            }
        }

        /// <summary>
        /// Keeps the focused row when focus moves away, so callers can still act on it afterwards.
        /// </summary>
        private void TheListLeave(object sender, EventArgs e)
        {
            //the control has lost the focus.
            LastItem = ActivityList.FocusedItem;
        }

        private void TheListMouseDown(object sender, MouseEventArgs e)
        {
            if (DelegateMouseDown != null)
            {
                DelegateMouseDown(sender, e);
            }
        }

        private void TheListMouseLeave(object sender, EventArgs e)
        {
            if (DelegateMouseLeave != null)
            {
                DelegateMouseLeave(sender, e);
            }
        }

        private void TheListMouseUp(object sender, MouseEventArgs e)
        {
            if (DelegateMouseUp != null)
            {
                DelegateMouseUp(sender, e);
            }
        }

        private void TheListSelectedIndexChanged(object sender, EventArgs e)
        {
            LastItem = ActivityList.FocusedItem; //the currently focused item.
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// AllowDrop must stay true for the DragEnter and DragDrop handlers wired below to fire.
        /// </summary>
        private void InitializeComponent()
        {
            ActivityList = new ListView();
            IsName = new ColumnHeader();
            SuspendLayout();
            // 
            // ActivityList
            // 
            ActivityList.AllowDrop = true;
            ActivityList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ActivityList.BorderStyle = BorderStyle.None;
            ActivityList.Columns.AddRange(new ColumnHeader[] { IsName });
            ActivityList.FullRowSelect = true;
            ActivityList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            ActivityList.Location = new System.Drawing.Point(0, 0);
            ActivityList.Name = "TheList";
            ActivityList.Size = new System.Drawing.Size(133, 210);
            ActivityList.TabIndex = 0;
            ActivityList.UseCompatibleStateImageBehavior = false;
            ActivityList.View = View.Details;
            ActivityList.DragEnter += TheListDragEnter;
            ActivityList.DragDrop += TheListDragDrop;
            ActivityList.SelectedIndexChanged += TheListSelectedIndexChanged;
            ActivityList.MouseUp += TheListMouseUp;
            ActivityList.KeyDown += TheListKeyDown;
            ActivityList.MouseLeave += TheListMouseLeave;
            ActivityList.MouseDown += TheListMouseDown;
            ActivityList.Leave += TheListLeave;
            // 
            // IsName
            // 
            IsName.Text = "Leistungsarten";
            IsName.Width = 101;
            // 
            // ActivityListView
            // 
            Controls.Add(ActivityList);
            Name = "ActivityListView";
            Size = new System.Drawing.Size(133, 210);
            ResumeLayout(false);
        }
    }
}
