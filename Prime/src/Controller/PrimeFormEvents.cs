/*
 * Static events let forms ask for the current tree node to be reloaded or learn of a new hierarchy
 * unit selection; the Raise methods do nothing when no handler is attached. Because the events are
 * static, subscribers stay referenced until they unsubscribe.
 */
using Prime.Entities;

namespace Prime.Client.Controller
{
	public class PrimeFormEvents
	{
		public delegate void ReloadCurrentTreeNodeHandler();

		public delegate void SelectedHierarchyUnitChangedHandler(IHierarchyUnit hierarchyUnit);

		public static event ReloadCurrentTreeNodeHandler ReloadCurrentTreeNode;
	
		public static event SelectedHierarchyUnitChangedHandler SelectedHierarchyUnitChanged;

		public static void RaiseReloadCurrentTreeNode()
		{
			if (ReloadCurrentTreeNode != null) 
			{
				ReloadCurrentTreeNode();
			}
		}

		public static void RaiseSelectedHierarchyUnitChanged(IHierarchyUnit hierarchyUnit)
		{
			if (SelectedHierarchyUnitChanged != null)
			{
				SelectedHierarchyUnitChanged(hierarchyUnit);
			}
		}
	}
}
