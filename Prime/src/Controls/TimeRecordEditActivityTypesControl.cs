/*
 * Lets the user pick, for each activity type in the controller's current selection, a replacement
 * type that the target project task has price list item assignments for. Init stores the
 * controller and target, then FillGrid rebuilds the rows and dropdown entries and recomputes
 * validity; grid edits recompute it again. The control is valid only when no row is left on the
 * blank placeholder, and callers read each choice through GetActivityTypeMapping.
 */
#region using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Prime.Client.Caching;
using Prime.Client.Controller;
using Prime.Client.WebService;
using Prime.DataObjects;

#endregion

namespace Prime.Client.Controls
{
	public class TimeRecordEditActivityTypesControl : UserControl
	{
		/// <summary>
		/// Marks a row with no chosen target type; it is the blank first dropdown entry and makes
		/// SetValid report invalid.
		/// </summary>
		private static readonly Guid DummyGuid = new Guid("ffffffff-ffff-ffff-ffff-ffffffffffff");

		public TimeRecordEditActivityTypesControl()
		{
            InitializeComponent();
			InitGrid();
		}

		public event EventHandler ValidChanged;

		/// <summary>
		/// Keyed by the original activity type guid; holds the same row objects as gridList, so
		/// lookups see grid edits.
		/// </summary>
		private SortedList<Guid, ActivityDataRow> activityRows;
		/// <summary>
		/// Used as a set: key and value are the same guid.
		/// </summary>
		private SortedList<Guid, Guid> availableActivityTypes;
		private TimeRecordsController controller;

		private bool gridInitialized;
		private List<ActivityDataRow> gridList;

		private ValueList gridValueList;
		private bool isValid;

		private int targetProjectId;
		private Guid targetTaskGuid;

		private IContainer components;
		private UltraGrid ultraGrid;

		public bool Valid
		{
			get { return isValid; }
		}

		/// <summary>
		/// Returns the chosen type, DummyGuid if the row is still unmapped, or null if the type was
		/// not selected; Init must run first, since activityRows is created only in FillGrid.
		/// </summary>
		public Guid? GetActivityTypeMapping(Guid oldActivityType)
		{
			ActivityDataRow activityRow;
			activityRows.TryGetValue(oldActivityType, out activityRow);
			if (activityRow != null) return activityRow.NewActivityType;
			return null;
		}

		public void Init(TimeRecordsController timeRecordsController, int newProjectId, Guid newProjectTask)
		{
			// Reset so that the SetValid call at the end of FillGrid raises ValidChanged whenever
			// the new rows are all mapped, including when the selection is empty.
			isValid = false;
			controller = timeRecordsController;
			targetProjectId = newProjectId;
			targetTaskGuid = newProjectTask;
			FillGrid();
		}

		private void FillGrid()
		{
			List<PriceListItemAssignmentData> pliAssignments = (List<PriceListItemAssignmentData>) WebServiceCache.PriceListService.GetPriceListItemAssignmentsByProjectTask(targetProjectId, targetTaskGuid);

			availableActivityTypes = new SortedList<Guid, Guid>();
			// A task with two assignments for the same activity type lists that type once.
			for (int i = 0; i < pliAssignments.Count; i++)
			{
				// The indexer overwrites a repeated key, where Add would throw.
				availableActivityTypes[pliAssignments[i].ActivityTypeGuid] = pliAssignments[i].ActivityTypeGuid;
			}

			ActivityDataRow activityRow;
			ActivityTypeData activityType;

			activityRows = new SortedList<Guid, ActivityDataRow>();
			gridList = new List<ActivityDataRow>();
			IList<Guid> list = controller.GetSelectedActivityTypes();
			for (int i = 0; i < list.Count; i++)
			{
				activityType = (ActivityTypeData) CacheManager.Instance.ActivityTypeCache.Get(list[i]).Clone();
				// A selected type keeps itself as target when the task offers it. Example: A and B
				// selected, only A offered, so A maps to A and B to DummyGuid.
				activityRow = new ActivityDataRow(activityType)
							  {
								  NewActivityType = availableActivityTypes.ContainsKey(activityType.Guid) ? activityType.Guid : DummyGuid
							  };
				activityRows.Add(activityType.Guid, activityRow);
				gridList.Add(activityRow);
			}
			ultraGrid.SetDataBinding(gridList, string.Empty);

			gridValueList.ValueListItems.Clear();
			// Shown as an empty cell for rows still on the placeholder.
			gridValueList.ValueListItems.Add(DummyGuid, string.Empty);
			// Sorted by OrderNr so the dropdown follows that order; types may share an OrderNr.
			List<ActivityTypeData> sortedActivityTypes = new List<ActivityTypeData>(availableActivityTypes.Values.Count);
			for (int i = 0; i < availableActivityTypes.Values.Count; i++)
			{
				activityType = (ActivityTypeData) CacheManager.Instance.ActivityTypeCache.Get(availableActivityTypes.Values[i]).Clone();
				sortedActivityTypes.Add(activityType);
			}
			// List.Sort is not stable, so entries with equal OrderNr have no fixed relative order.
			sortedActivityTypes.Sort((a, b) => a.OrderNr.CompareTo(b.OrderNr));
			foreach (ActivityTypeData sortedType in sortedActivityTypes)
			{
				gridValueList.ValueListItems.Add(sortedType.Guid, sortedType.Name);
			}
			SetValid();
		}

		// Use single InitGrid per instance.
		private void InitGrid()
		{
			if (!gridInitialized)
			{
				ultraGrid.UpdateMode = UpdateMode.OnRowChangeOrLostFocus;

				UltraGridBand band = ultraGrid.DisplayLayout.Bands[0];

				// Init value lists.
				gridValueList = ultraGrid.DisplayLayout.ValueLists.Add("ActivityTypes");
				gridValueList.DisplayStyle = ValueListDisplayStyle.DisplayText;

				// Create columns.
				UltraGridColumn column;
				column = band.Columns.Add("OrgActivityTypeGuid", "OrgGuid");
				column.DataType = typeof(Guid);
				column.Hidden = true;
				column = band.Columns.Add("OrgActivityType", "Leistungsart");
				column.DataType = typeof(string);
				column = band.Columns.Add("NewActivityType", "Neue Leistungsart");
				column.DataType = typeof(Guid);
				// The cell stores the guid and shows the type name, per the DisplayText style
				// above.
				column.ValueList = ultraGrid.DisplayLayout.ValueLists["ActivityTypes"];
				column.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
				column.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;

				// Init events.
				ultraGrid.UpdateMode = UpdateMode.OnRowChangeOrLostFocus;
				ultraGrid.AfterCellUpdate += OnUltraGridAfterCellUpdate;
				ultraGrid.AfterCellListCloseUp += OnUltraGridAfterCellListCloseUp;

				gridInitialized = true;
			}
		}

		private void OnUltraGridAfterCellListCloseUp(object sender, CellEventArgs e)
		{
			// Commits the pick to the bound ActivityDataRow at once; under OnRowChangeOrLostFocus
			// it would stay pending and SetValid would read the old value.
			e.Cell.Row.Update();
			SetValid();
		}

		private void OnUltraGridAfterCellUpdate(object sender, CellEventArgs e)
		{
			SetValid();
		}


		private void SetValid()
		{
			bool valid = true;
			for (int i = 0; i < activityRows.Values.Count; i++)
			{
				if (activityRows.Values[i].NewActivityType == DummyGuid)
				{
					valid = false;
				}
			}
			if (valid != isValid)
			{
				isValid = valid;
				if (ValidChanged != null) ValidChanged(this, EventArgs.Empty);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.ultraGrid = new UltraGrid();
			((ISupportInitialize) this.ultraGrid).BeginInit();
			this.SuspendLayout();
			this.ultraGrid.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
			this.ultraGrid.Dock = DockStyle.Fill;
			this.ultraGrid.Location = new System.Drawing.Point(0, 0);
			this.ultraGrid.Name = "ultraGrid";
			this.ultraGrid.Size = new System.Drawing.Size(291, 265);
			this.ultraGrid.TabIndex = 0;
			this.ultraGrid.Text = "ultraGrid1";
			this.Controls.Add(this.ultraGrid);
			this.Name = "TimeRecordEditActivityTypesControl";
			this.Size = new System.Drawing.Size(291, 265);
			((ISupportInitialize) this.ultraGrid).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Grid item whose property names match the column keys; only NewActivityType is edited.
		/// </summary>
		private class ActivityDataRow
		{
			public ActivityDataRow(ActivityTypeData orgActivityType)
			{
				this.orgActivityType = orgActivityType;
				// FillGrid's object initializer overwrites this right after construction.
				NewActivityType = Guid.Empty;
			}

			public Guid NewActivityType { get; set; }

			public string OrgActivityType
			{
				get { return orgActivityType.Name; }
			}

			public Guid OrgActivityTypeGuid
			{
				get { return orgActivityType.Guid; }
			}

			private readonly ActivityTypeData orgActivityType;
		}
	}
}
