using System.ComponentModel.Design;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;


namespace Infragistics.Win.UltraWinCalcManager
{
	/// <summary>
	/// Designer class of the named references collection
	/// </summary>
	[PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
	[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
	public sealed class NamedReferencesCollectionEditor : CollectionEditor
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of named reference collectioneditor.
		/// </summary>
		public NamedReferencesCollectionEditor()
			: base(typeof(NamedReferencesCollection))
		{
		}

		#endregion

		#region DestroyInstance

		/// <summary>
		/// Removes instance from the collection 
		/// </summary>
		/// <param name="instance"></param>
		protected override void DestroyInstance(object instance)
		{
			// Invoke base method
			base.DestroyInstance(instance);

			// Remove from collection
			UltraCalcManager calManager = Context.Instance as UltraCalcManager;
			// The cast gives null when the instance is not a NamedReference.
			NamedReference namedRef = instance as NamedReference;

			// The base destroy runs first, and then the reference is also removed from the calc
			// manager's NamedReferences collection, so the list no longer holds the deleted entry.
			calManager.NamedReferences.Remove(namedRef);
		}

		#endregion
	}
}
