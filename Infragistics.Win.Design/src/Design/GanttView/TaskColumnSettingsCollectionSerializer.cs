/*
 * Produces designer code for a TaskColumnSettingsCollection by letting the base serializer emit
 * the collection's own statements, then adding statements for each column setting whose
 * ShouldSerialize returns true. Each setting is addressed in the output as a GetValue call on the
 * collection's expression, keyed by its dictionary key. Any unexpected result or input type
 * returns the base output unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using Infragistics.Win.UltraWinGanttView;
using System.CodeDom;
using Infragistics.Shared.Serialization;
using System.ComponentModel.Design;
using System.ComponentModel;
using Infragistics.Shared;

namespace Infragistics.Win.Design.GanttView
{
	/// <summary>
	/// Provides a serializer for the TaskColumnSettingsCollection control and its members.
	/// </summary>
	[System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.InheritanceDemand, Name = "FullTrust"), System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
	public class TaskColumnSettingsCollectionSerializer : CodeDomSerializer
	{
		#region Serialize

		/// <summary>
		/// Serializes the specified object into a CodeDOM object.
		/// </summary>
		/// <param name="manager">A serialization manager interface to use during serialization.</param>
		/// <param name="value">The object to serialize.</param>
		/// <returns></returns>
		public override object Serialize(IDesignerSerializationManager manager, object value)
		{
			// serialize the object itself
			object o = base.Serialize(manager, value);

			// Only a statement collection can have statements appended; any other base result is
			// passed through as is.
			CodeStatementCollection code = o as CodeStatementCollection;

			if (code == null)
				return o;

			TaskColumnSettingsCollection col = value as TaskColumnSettingsCollection;

			if (col == null)
				return o;

			// get the expression
			CodeExpression expression = this.GetExpression(manager, col);

			// Without a CodeDOM serializer registered for TaskColumnSettings, the method stops and
			// returns the base output.
			CodeDomSerializer ser = manager.GetSerializer(typeof(TaskColumnSettings), typeof(CodeDomSerializer)) as CodeDomSerializer;

			if (null == ser)
				return o;

			Attribute[] serializeAtDesignTime = new Attribute[] { DesignOnlyAttribute.Yes };
			Attribute[] serializeAtRunTime = new Attribute[] { DesignOnlyAttribute.No };

			// Built once and reused, so every item is reached as
			// collectionExpression.GetValue(key).
			CodeMethodReferenceExpression getItem = new CodeMethodReferenceExpression(expression, "GetValue");

			foreach (KeyValuePair<string, TaskColumnSettings> item in col)
			{
				TaskColumnSettings cd = item.Value;
				if (cd.ShouldSerialize())
				{
					string uniqueName = this.GetUniqueName(manager, cd);

					CodePrimitiveExpression key = new CodePrimitiveExpression(item.Key);
					CodeMethodInvokeExpression get = new CodeMethodInvokeExpression(getItem, key);

					// Registering this expression makes the property statements that follow target
					// the GetValue call, e.g. GetValue("Name").Width rather than a separate
					// variable.
					this.SetExpression(manager, cd, get);
					
					// Design-only properties are written to resources, and the remaining
					// properties as code statements below.
					this.SerializePropertiesToResources( manager, code, cd, serializeAtDesignTime );

					this.SerializeProperties(manager, code, cd, serializeAtRunTime);
				}
			}

			return code;
		}

		#endregion // Serialize
	}
}
