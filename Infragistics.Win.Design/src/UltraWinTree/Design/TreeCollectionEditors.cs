using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Collections.Generic;
using System.ComponentModel;

using Infragistics.Win.UltraWinTree;

using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.Design;
using System.Security.Permissions;
using System.ComponentModel.Design;

namespace Infragistics.Win.UltraWinTree.Design
{
	#region TreeColumnSetsCollectionEditor Class


	[
	PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust"),
	PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust"),
	]
	internal class TreeColumnSetsCollectionEditor : KeyedSubObjectsCollectionEditor
	{
		#region Constructor

		public TreeColumnSetsCollectionEditor(Type type)
			: base(type) { }

		#endregion // Constructor

		#region EditValue

		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context,
			IServiceProvider provider, object value)
		{
			// A value that is not a ColumnSetsCollection leaves tree null, and then editing goes
			// ahead with notifications unchanged.
			ColumnSetsCollection columnSets = value as ColumnSetsCollection;
			UltraTree tree = null != columnSets ? columnSets.Control : null;

			bool preventPropChangeNotification = false;

			if (null != tree)
			{
				preventPropChangeNotification = tree.preventPropChangeNotification;
				// Property-change notifications are turned off while the dialog is open; the
				// earlier setting is put back even if editing throws.
				tree.preventPropChangeNotification = true;
			}

			try
			{
				return base.EditValue(context, provider, value);
			}
			finally
			{
				if (null != tree)
				{
					tree.preventPropChangeNotification = preventPropChangeNotification;
				}
			}
		}

		#endregion // EditValue
	}

	#endregion // TreeColumnSetsCollectionEditor Class


	#region TreeNodeColumnsCollectionEditor
	// Gives newly added columns a unique key right away, or after pending removals have been
	// processed, so that adding and renaming several columns doesn't run into duplicate keys.
	internal class TreeNodeColumnsCollectionEditor : CollectionEditor
	{
		private TreeColumnsCollection columns;
		private CollectionForm form;
		/// <summary>
		/// Number of removals approved by CanRemoveInstance that DestroyInstance has not handled
		/// yet.
		/// </summary>
		private int itemRemoveRequestCount = 0;

		public TreeNodeColumnsCollectionEditor(Type type)
			: base(type)
		{
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			columns = (TreeColumnsCollection)value;
			itemRemoveRequestCount = 0;
			object result = base.EditValue(context, provider, value);
			// The collection is cleared after editing, so it is only valid while a dialog is open.
			columns = null;
			return result;
		}

		protected override object CreateInstance(Type type)
		{
			object newColumn = base.CreateInstance(type);

			// If we are in the middle remove request we will call BeginInvoke below which goes
			// to the end of the message queue. This ensures that our request will be 
			// processed after the remove requests are processed. If we are not removing
			// items, then we will call the initialization routine right away.
			//
			if (itemRemoveRequestCount > 0)
				form.BeginInvoke(new SetColumnKeyCallback(OnInitializeColumnKey), new object[]{newColumn} );
			else
				((UltraTreeNodeColumn)newColumn).Key = GetUniqueColumnKey(columns);

			// Reset on every add, so the count of pending removes only lasts until the next added
			// column.
			itemRemoveRequestCount = 0;
			return newColumn;
		}

		protected override void DestroyInstance(object value)
		{
			if (itemRemoveRequestCount > 0)
				itemRemoveRequestCount--;
			columns.Remove((UltraTreeNodeColumn)value);
			base.DestroyInstance(value);
		}

		protected override CollectionForm CreateCollectionForm()
		{
			form = base.CreateCollectionForm();
			return form;
		}

		protected override bool CanRemoveInstance(object value)
		{
			if (base.CanRemoveInstance(value))
			{
				itemRemoveRequestCount++;
				return true;
			}

			return false;
		}

		/// <summary>
		/// Tries "Column 1", "Column 2", and so on, and returns the first key not in use; with
		/// "Column 1" and "Column 2" taken it returns "Column 3".
		/// </summary>
		private static string GetUniqueColumnKey(TreeColumnsCollection columns)
		{
			int column = 1;
			string columnKey;

			do
			{
				columnKey = "Column " + column++;
			} while (columns.Exists(columnKey));
			return columnKey;
		}



		private delegate void SetColumnKeyCallback(UltraTreeNodeColumn column);

		private void OnInitializeColumnKey(UltraTreeNodeColumn column)
		{
			// The callback runs later on the form's thread and handles a column that turns out to
			// be null.
			if (column != null)
			{
				column.Key = GetUniqueColumnKey(columns);
			}
		}
	}
	#endregion //TreeNodeColumnsCollectionEditor
}
