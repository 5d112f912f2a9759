/*
 * Shows a two-level check tree of activity types, each holding the active employees assigned to
 * it, and mirrors the current project task's activity-type/employee assignments as check states.
 * Construction builds the root nodes from the caches. Every employee node is recorded in a lookup
 * keyed by employee and activity, which the assignment change overrides use to find and refresh a
 * single node. A user's check click is cancelled and turned into adding or removing assignments on
 * the project task, and parent states are derived from their visible children.
 */
using Infragistics.Win;
using Prime.DataObjects;
using Prime.Entities.ProjectControlling;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Prime.Client.Controls.ProjectTasks
{
	public class TreeProjectTaskAssignmentsActivityType : TreeProjectTaskAssigmentsBase
	{
		/// <summary>
		/// Invoked only when a handler is attached: first with the clicked node's child count
		/// before the assignments change, then with -1 once they have changed.
		/// </summary>
		public event DontAssignPercentagesDelegate DontAssignPercentages;

		/// <summary>
		/// Employee nodes keyed as "E_" + employee id + activity type Guid text, e.g. employee 42
		/// under a root keyed G gives "E_42G". The assignment overrides rebuild the same key from
		/// an assignment.
		/// </summary>
		private readonly SortedList<string, Infragistics.Win.UltraWinTree.UltraTreeNode> nodes;
		private IContainer components;

		public TreeProjectTaskAssignmentsActivityType()
		{
			InitializeComponent();

			ultraTree.BeforeCheck += OnTreeActivityTypesBeforeCheck;
			// Level 1 holds the employee nodes, which are sorted ascending.
			ultraTree.NodeLevelOverrides[1].Sort = Infragistics.Win.UltraWinTree.SortType.Ascending;

			nodes = new SortedList<string, Infragistics.Win.UltraWinTree.UltraTreeNode>();
		}
		#region Overrides

		/// <summary>
		/// Each activity type node is filtered first, and its employee children are filtered only
		/// when it stays visible. Children of a hidden activity node keep their previous
		/// visibility.
		/// </summary>
		protected override void ApplyFilter()
		{
			ultraTree.BeginUpdate();

			var nodeCol = ultraTree.Nodes;

			for (var i = 0; i < nodeCol.Count; i++)
			{
				ApplyFilterToActivityTypeNode(nodeCol[i]);

				if (nodeCol[i].Visible)
				{
					var subNodes = nodeCol[i].Nodes;
					for (var j = 0; j < subNodes.Count; j++)
					{
						ApplyFilterToEmployeeNode(subNodes[j]);
					}
				}
			}
			ultraTree.EndUpdate(true);
		}

		/// <summary>
		/// When the activity type is assigned at all, each employee child's state comes from the
		/// project task's assignments; otherwise every child is cleared. The activity node's own
		/// state is then derived from its children.
		/// </summary>
		protected override void ApplyProjectTasksAssignments(Infragistics.Win.UltraWinTree.UltraTreeNode node)
		{
			var activityType = (ActivityTypeData)node.Tag;

			if (this.ProjectTask.Assignments.IsActivityTypeAssigned(activityType.Guid))
			{
				for (var k = 0; k < node.Nodes.Count; k++)
				{
					var empData = (EmployeeData)node.Nodes[k].Tag;
					node.Nodes[k].CheckedState = GetActivityTypeEmployeeCheckState(activityType.Guid, empData.Id);
				}
			}
			else
			{
				for (var k = 0; k < node.Nodes.Count; k++)
				{
					node.Nodes[k].CheckedState = CheckState.Unchecked;
				}
			}
			ApplyEmployeeNodeCheckState(node);
		}

		protected override void InitTreeRootNodes()
		{
			foreach (var item in Caching.CacheManager.Instance.ActivityTypeCache.GetAll())
			{
				var node = CreateActivityTypeNode((ActivityTypeData)item.Clone(), true);
				// The key must be set before FillActivityTypeNode, which builds the lookup keys
				// from it.
				node.Key = item.Guid.ToString();
				node.Expanded = false;
				ultraTree.Nodes.Add(node);
				FillActivityTypeNode(node);
			}
		}

		protected override void OnActivityTypeEmployeeAssignmentAdded(ProjectTaskEmployeeActivityTypeAssigment assignment)
		{
			try
			{
				// The key is built the same way as in FillActivityTypeNode. Pairs without a node,
				// such as an inactive employee left out of the tree, are skipped.
				nodes.TryGetValue("E_" + assignment.EmployeeId.ToString() + assignment.ActivityTypeGuid.ToString(), out var node);
				if (node != null)
				{
					// Tree events are off while the state is set, so BeforeCheck does not treat
					// the change as a user click and alter the assignments again.
					ultraTree.EventManager.SetEnabled(Infragistics.Win.UltraWinTree.EventGroups.AllEvents, false);
					node.CheckedState = GetActivityTypeEmployeeCheckState(assignment.ActivityTypeGuid, assignment.EmployeeId);
					ApplyEmployeeNodeCheckState(node.Parent);
					ultraTree.EventManager.SetEnabled(Infragistics.Win.UltraWinTree.EventGroups.AllEvents, true);
				}
				base.OnActivityTypeEmployeeAssignmentAdded(assignment);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex, "", false);
			}
		}

		protected override void OnActivityTypeEmployeeAssignmentRemoved(ProjectTaskEmployeeActivityTypeAssigment assignment)
		{
			try
			{
				nodes.TryGetValue("E_" + assignment.EmployeeId.ToString() + assignment.ActivityTypeGuid.ToString(), out var node);
				if (node != null)
				{
					ultraTree.EventManager.SetEnabled(Infragistics.Win.UltraWinTree.EventGroups.AllEvents, false);
					node.CheckedState = GetActivityTypeEmployeeCheckState(assignment.ActivityTypeGuid, assignment.EmployeeId);
					ApplyEmployeeNodeCheckState(node.Parent);
					ultraTree.EventManager.SetEnabled(Infragistics.Win.UltraWinTree.EventGroups.AllEvents, true);
				}
				base.OnActivityTypeEmployeeAssignmentRemoved(assignment);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex, "", false);
			}
		}
		#endregion

		#region Privates
		private void FillActivityTypeNode(Infragistics.Win.UltraWinTree.UltraTreeNode node)
		{
			var actData = (ActivityTypeData)node.Tag;

			//alle Mitarbeiter laden, die dieser Aktivität zugewiesen sind
			var assignmentDatas = Caching.CacheManager.Instance.EmployeeActivityTypeAssignmentCache.Get2(actData.Guid);
			foreach (var item in assignmentDatas)
			{
				var empData = Caching.CacheManager.Instance.EmployeeCache.Get(item.EmployeeId);
				if (empData.ItemActive)
				{
					var empNode = CreateEmployeeNode(empData, true);
					node.Nodes.Add(empNode);
					// SortedList.Add throws on a key already present, so each employee/activity
					// pair may appear only once in the assignment cache.
					nodes.Add("E_" + empData.Id.ToString() + node.Key, empNode);
				}
			}
			node.Override.Sort = Infragistics.Win.UltraWinTree.SortType.Ascending;
		}

		/// <summary>
		/// Only visible children count. An indeterminate child makes the node indeterminate at
		/// once. No checked child, which includes having no visible children, gives unchecked. All
		/// visible children checked gives checked. Anything else is indeterminate, e.g. 2 of 3
		/// checked.
		/// </summary>
		public static void ApplyEmployeeNodeCheckState(Infragistics.Win.UltraWinTree.UltraTreeNode node)
		{
			var stateChecked = 0;
			var visibleChilds = 0;
			var stateIndeterminateDetected = false;

			for (var i = 0; i < node.Nodes.Count; i++)
			{
				var subNode = node.Nodes[i];
				if (subNode.Visible)
				{
					visibleChilds++;
					if (subNode.CheckedState == CheckState.Indeterminate)
					{
						node.CheckedState = CheckState.Indeterminate;
						stateIndeterminateDetected = true;
						break;
					}
					if (subNode.CheckedState == CheckState.Checked)
					{
						stateChecked++;
					}
				}
			}
			if (!stateIndeterminateDetected)
			{
				if (stateChecked == 0)
				{
					node.CheckedState = CheckState.Unchecked;
				}
				else if (stateChecked == visibleChilds)
				{
					node.CheckedState = CheckState.Checked;
				}
				else
				{
					node.CheckedState = CheckState.Indeterminate;
				}
			}
		}

		private void OnTreeActivityTypesBeforeCheck(object sender, Infragistics.Win.UltraWinTree.BeforeCheckEventArgs e)
		{
			try
			{
				// Without a project task there is nothing to assign, so the click is refused.
				if (this.ProjectTask == null)
				{
					e.Cancel = true;
					return;
				}
				List<KeyValuePair<int, Guid>> data;
				// A task with children needs an explicit Yes; No is the default button.
				if (this.ProjectTask.HasChilds)
				{
					var result = MessageBox.Show(this, string.Format(Properties.Resources.ProjectTaskGroupChangeWarnText, "Zuweisung", "ersetzten"), "Zuweisung setzen", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
					if (result != DialogResult.Yes)
					{
						e.Cancel = true;
						return;
					}
				}
				if (this.DontAssignPercentages != null)
				{
					DontAssignPercentages(e.TreeNode.Nodes.Count);
				}
				// The handler is detached while assignments change, so check changes raised
				// meanwhile do not re-enter it.
				ultraTree.BeforeCheck -= OnTreeActivityTypesBeforeCheck;
				data = GetAssigments(e.TreeNode);
				// The click never toggles the node itself; its state is set again from the
				// assignments instead.
				e.Cancel = true;

				// A checked node means the click removes its assignments; an unchecked or
				// indeterminate node means it adds them.
				if (e.TreeNode.CheckedState == CheckState.Checked)
				{
					this.ProjectTask.Assignments.RemoveActivityTypeEmployeeAssignments(data, true);
				}
				else
				{
					this.ProjectTask.Assignments.AddActivityTypeEmployeeAssignments(data);
				}
				ultraTree.BeforeCheck += OnTreeActivityTypesBeforeCheck;
				if (this.DontAssignPercentages != null)
				{
					DontAssignPercentages.Invoke(-1);
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex, "", false);
			}
		}
		#endregion

		#region Private Methods
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			var treeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();

			((ISupportInitialize)(this.ultraTree)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraTree
			// 
			this.ultraTree.ColumnSettings.RootColumnSet = treeColumnSet1;
			this.ultraTree.Size = new Size(220, 167);
			// 
			// TreeProjectTaskAssignmentsActivityType
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Name = "TreeProjectTaskAssignmentsActivityType";
			this.Size = new Size(220, 167);
			((ISupportInitialize)(this.ultraTree)).EndInit();
			this.ResumeLayout(false);
		}

		public delegate void DontAssignPercentagesDelegate(int nodeCount);

		#endregion

		#endregion

	}
}
