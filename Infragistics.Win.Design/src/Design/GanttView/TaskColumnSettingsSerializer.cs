using System.ComponentModel.Design.Serialization;
using Infragistics.Win.UltraWinGanttView;
using System.CodeDom;
using Infragistics.Shared.Serialization;
using System.ComponentModel.Design;
using Infragistics.Win.Design.Grid_Designer;

namespace Infragistics.Win.Design.GanttView
{
	/// <summary>
	/// Provides a serializer for the TaskColumnSettings object.
	/// </summary>
	[System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.InheritanceDemand, Name = "FullTrust"), System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
	public class TaskColumnSettingsSerializer : CodeDomSerializer
	{
		#region Base Class Overrides

		/// <summary>
		/// Deserializes the specified codeObject into a CodeDOM object.
		/// </summary>
		/// <param name="manager">A serialization service interface to use during deserialization.</param>
		/// <param name="codeObject">The object to serialize.</param>
		/// <returns></returns>
		public override object Deserialize(IDesignerSerializationManager manager, object codeObject)
		{
			CodeStatementCollection statements = codeObject as CodeStatementCollection;

			// The first statement is deserialized alone and named before the whole collection is
			// processed. This lets references to this object resolve while sibling objects are
			// being deserialized. The first statement is assumed to exist whenever the collection
			// is not null.
			if (statements != null)
			{
				// for objects in the collection, we need to make sure we know the name for the var
				// this avoids errors when trying to get the reference for a property (e.g. the stylesetting 
				// for the column) when trying to deserialize another object in the collection before its 
				// variable name is set
				CodeVariableDeclarationStatement varStatement = statements[0] as CodeVariableDeclarationStatement;
				
				if (varStatement != null)
				{
					// deserialize using only the var statement
					CodeStatementCollection varStatements = new CodeStatementCollection(new CodeStatement[] { varStatement });

					object o = base.Deserialize(manager, varStatements);

                    if (o != null)
						manager.SetName(o, varStatement.Name);
				}	
			}
		
			// Every statement, including the declaration already handled, is then deserialized by
			// the base.
			return base.Deserialize(manager, codeObject);
		}

		#endregion // Base Class Overrides
	}
}
