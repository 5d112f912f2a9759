/*
 * Serializes and deserializes sub-objects of type T through CodeDOM and keeps their
 * resource-localization calls consistent between passes. For each designer root component, it
 * keeps two static stores: a cache of weakly referenced sub-objects with their names, and a set of
 * content-property paths that deserialization found assigned from a single resource lookup. Both
 * stores are dropped when the root component is disposed. Serialize wraps the manager so that
 * values held in content properties are named by dotted paths, replays cached names once per pass,
 * runs the base serializer, then reconciles ApplyResources calls with the sub-object's
 * ForceApplyResources string. Deserialize runs the base deserializer, caches the result and
 * records per-property localized paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.CodeDom;
using System.Resources;
using Infragistics.Win;
using System.ComponentModel.Design;
using Infragistics.Shared;
using System.Reflection;
using System.Text;
using System.Security.Permissions;

namespace Infragistics.Win.Design
{
	/// <summary>
	/// This Serializer should be specified for any class which derives from <see cref="SubObjectBase"/> or <see cref="CollectionListItemsBase"/>.
	/// </summary>
	[PermissionSet(SecurityAction.LinkDemand, Name="FullTrust"),
		PermissionSet(SecurityAction.InheritanceDemand, Name="FullTrust")]
	public class SubObjectCodeDomSerializer<T> : CodeDomSerializer where T:SubObjectBase
	{
		// SubObject cache...
		// ------------------------------------------------

		private static readonly object CachedSubObjectsByComponentLock = new object();
		/// <summary>
		/// Guards componentsDisposedHooked; each static dictionary has its own lock, and no method
		/// holds two of them at once.
		/// </summary>
		private static readonly object ComponentsDisposedHookedLock = new object();
		private static readonly object ContentPropertiesToLocalizePerPropertyByComponentLock = new object();

		/// <summary>
		/// Maps a root component to its cached sub-object references. It is created lazily under
		/// its lock, and a component's entry is removed when that component is disposed.
		/// </summary>
		private static Dictionary<IComponent, List<SubObjectRef>> cachedSubObjectsByComponent;
		/// <summary>
		/// Used as a set: values are always null. A component is in it once its Disposed handler is
		/// attached, so the handler is never attached twice.
		/// </summary>
		private static Dictionary<IComponent, object> componentsDisposedHooked;
		/// <summary>
		/// Per root component, a set of dotted paths such as "sub1.Appearance" (keys only, values
		/// null) whose content property had a member assigned from a GetString or GetObject call
		/// during deserialization. The wrapper's GetName returns null for these paths.
		/// </summary>
		private static Dictionary<IComponent, Dictionary<string, object>> contentPropertiesToLocalizePerPropertyByComponent;

		private const string ApplyResourcesMethodName = "ApplyResources";
		/// <summary>
		/// Separates paths in ForceApplyResources, and each path is relative to the sub-object. For
		/// example "|Appearance" holds an empty segment for the sub-object itself, followed by its
		/// Appearance property.
		/// </summary>
		private const char ForceApplyResourcesSeparator = '|';
		private const string ForceApplyResourcesPropName = "ForceApplyResources";
		private const string LocalizablePropName = "Localizable";

		/// <summary>
		/// True until cached names have been replayed into the manager for the current pass.
		/// OnManagerSerializationComplete sets it back so that the next pass replays them again.
		/// </summary>
		private bool shouldPopulateManagerWithSubObjectNames = true;
		/// <summary>
		/// Keeps the SerializationComplete handler attached at most once per pass.
		/// </summary>
		private bool serializationCompleteHooked;

		/// <summary>
		/// Appends a resources.ApplyResources(target, "path") statement for each dotted path, using
		/// the ResourceManager taken from the manager's context stack as the call's target object.
		/// </summary>
		private void AddRequiredApplyResourcesCalls( IDesignerSerializationManager manager, CodeStatementCollection statements, List<string> expressionsLackingApplyResourcesCall )
		{
			ResourceManager resourceMgr = manager.Context[typeof(ResourceManager)] as ResourceManager;
			CodeExpression resourceManExp = this.GetExpression( manager, resourceMgr );

			// With no expression for the resource manager yet, serializing an empty string through
			// it forces one to be created. If there is still none, no calls are added.
			if ( resourceManExp == null )
			{
				// design-time localization is enabled, just serialize something into the resource manager so that we have a known valid resource manager expression
				this.SerializeToResourceExpression(manager, string.Empty);

				resourceManExp = this.GetExpression( manager, resourceMgr );

				if ( resourceManExp == null )
					return;
			}

			foreach ( string expressionWithoutApplyResourcesCall in expressionsLackingApplyResourcesCall )
			{
				// For example, "sub1.Appearance.Image" splits into sub1, Appearance and Image and
				// becomes the property chain sub1.Appearance.Image.
				string[ ] expressionTokens = expressionWithoutApplyResourcesCall.Split( '.' );

				// begin our reference expression with the first token, which represents the sub-object to which we're applying resources
				CodeVariableReferenceExpression baseReferenceExp = new CodeVariableReferenceExpression( expressionTokens[ 0 ] );
				CodeExpression refExpression = baseReferenceExp;

				// subsequent tokens from the splitting will represent additional properties of the base variable reference
				for ( int i = 1; i < expressionTokens.Length; i++ )
				{
					refExpression = new CodePropertyReferenceExpression( refExpression, expressionTokens[ i ] );
				}

				CodeMethodReferenceExpression applyResourcesMethodRef = new CodeMethodReferenceExpression( resourceManExp, ApplyResourcesMethodName );
				// The second argument is the full dotted path as a string literal. This is the
				// form TryParseApplyResourcesCall later reads back from parameter index 1.
				CodeMethodInvokeExpression applyResourcesParams = new CodeMethodInvokeExpression( applyResourcesMethodRef, refExpression, new CodePrimitiveExpression( expressionWithoutApplyResourcesCall ) );

				statements.Add( applyResourcesParams );
			}
		}

		/// <summary>
		/// Walks the list backwards so that RemoveAt keeps the remaining indexes valid, and drops
		/// entries whose object has been collected. If the object is already cached it returns. If
		/// another entry has the same name, that entry is repointed to this object. Otherwise a new
		/// entry is appended.
		/// </summary>
		private static void AddSubObjectToCache(IDesignerSerializationManager manager, T subObject, List<SubObjectRef> cachedSubObjects)
		{
			string subObjectName = manager.GetName(subObject);
			for (int i = cachedSubObjects.Count - 1; i >= 0; i--)
			{
				SubObjectRef subObjectRef = cachedSubObjects[i];

				T cachedSubObject = subObjectRef.SubObject;
				if (cachedSubObject == null)
				{
					cachedSubObjects.RemoveAt(i);
					continue;
				}
					
				if (subObject == cachedSubObject)
				{
					return;
				}
				else if (subObjectName == subObjectRef.LocalName)
				{
					subObjectRef.SubObject = subObject;
					return;
				}	
			}

			cachedSubObjects.Add(new SubObjectRef(subObjectName, subObject));

			return;
		}

		/// <summary>
		/// Pops one name per level from the stack and resolves it among the content-visibility
		/// properties of the current value. It returns true only when every name resolves; for
		/// deeper levels it recurses into the property's value. For the stack [A, B] it checks that
		/// A is content on the sub-object and that B is content on A's value.
		/// </summary>
		private static bool ArePropertiesSerializedAsContent( object currentValue, Stack<string> contentPropertyNames )
		{
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties( currentValue, new Attribute[ ] { DesignerSerializationVisibilityAttribute.Content } );

			if ( properties.Count == 0 )
				return false;

			string contentPropertyName = contentPropertyNames.Pop( );
			PropertyDescriptor subProperty = properties[ contentPropertyName ];

			if ( subProperty == null )
				return false;

			if ( contentPropertyNames.Count == 0 )
				return true;

			return SubObjectCodeDomSerializer<T>.ArePropertiesSerializedAsContent( subProperty.GetValue( currentValue ), contentPropertyNames );
		}

		/// <summary>
		/// Records paths for assignments shaped like sub1.Appearance.Text =
		/// resources.GetString(...). Only the content part, "sub1.Appearance", is stored. Because
		/// the dictionary indexer is used, duplicate paths are harmless.
		/// </summary>
		private static void DetermineContentPropertiesToLocalizePerProperty( IDesignerSerializationManager manager, T deserializedSubObject, CodeStatementCollection codeStatements )
		{
			if ( deserializedSubObject == null || codeStatements == null )
				return;

			foreach ( CodeStatement codeStatement in codeStatements )
			{
				CodeAssignStatement assignment = codeStatement as CodeAssignStatement;

				string contentPropertyIdentifier;
				if ( assignment != null && SubObjectCodeDomSerializer<T>.DoesExpressionGetSingleLocalizedValue( assignment.Right, manager ) && SubObjectCodeDomSerializer<T>.IsPropertyReferenceOnContentPropertyOnSubObject( assignment.Left, manager, deserializedSubObject, out contentPropertyIdentifier ) )
				{
					Dictionary<string, object> contentPropertiesToLocalizePerProperty = SubObjectCodeDomSerializer<T>.GetContentPropertiesToLocalizePerPropertyForRootComponent( manager );
					contentPropertiesToLocalizePerProperty[ contentPropertyIdentifier ] = null;
				}
			}
		}

		/// <summary>
		/// True only for a GetString or GetObject call made on a variable whose instance in the
		/// manager is a ResourceManager.
		/// </summary>
		private static bool DoesExpressionGetSingleLocalizedValue( CodeExpression expression, IDesignerSerializationManager manager )
		{
			CodeMethodInvokeExpression methodInvoke = expression as CodeMethodInvokeExpression;

			if ( methodInvoke == null )
				return false;

			CodeMethodReferenceExpression methodRef = methodInvoke.Method;
			if ( methodRef.MethodName != "GetString" && methodRef.MethodName != "GetObject" )
				return false;

			CodeVariableReferenceExpression resourceManRef = methodRef.TargetObject as CodeVariableReferenceExpression;

			if ( resourceManRef == null )
				return false;

			object resourceMan = manager.GetInstance( resourceManRef.VariableName );

			if ( resourceMan == null )
				return false;

			return resourceMan is ResourceManager;
		}

		/// <summary>
		/// Rebuilds dotted text from a chain of property references that ends in a variable
		/// reference. For example, Appearance on variable sub1 gives "sub1.Appearance". Any other
		/// expression kind contributes an empty string.
		/// </summary>
		private static string GenerateExpressionCode( CodeExpression expression )
		{
			CodePropertyReferenceExpression property = expression as CodePropertyReferenceExpression;

			if ( property != null )
				return SubObjectCodeDomSerializer<T>.GenerateExpressionCode( property.TargetObject ) + "." + property.PropertyName;

			CodeVariableReferenceExpression variableRef = expression as CodeVariableReferenceExpression;

			if ( variableRef != null )
				return variableRef.VariableName;

			return string.Empty;
		}

		/// <summary>
		/// The inverse of GetExpressionsRequiringApplyResourcesCall: it strips the sub-object name
		/// and the following dot, then joins the results with '|'. For example, "sub1" and
		/// "sub1.Appearance" give "|Appearance". A path that starts with the name but is not
		/// followed by a dot, such as "sub10.X" for "sub1", is skipped. A path that does not start
		/// with the name is appended unchanged.
		/// </summary>
		private static string GenerateForceApplyResourceString( IDesignerSerializationManager manager, T subObject, List<string> expressionsRequiringApplyResourcesCall )
		{
			StringBuilder forceApplyResourceStrBuilder = new StringBuilder( );
			string subObjectName = manager.GetName( subObject );

			for ( int i = 0; i < expressionsRequiringApplyResourcesCall.Count; i++ )
			{
				string expression = expressionsRequiringApplyResourcesCall[ i ];

				if ( expression.StartsWith( subObjectName ) )
				{
					expression = expression.Substring( subObjectName.Length );

					if ( expression.Length > 0 )
					{
						if ( expression[ 0 ] != '.' )
							continue;

						expression = expression.Substring( 1 );
					}
				}

				forceApplyResourceStrBuilder.Append( expression );
				forceApplyResourceStrBuilder.Append( ForceApplyResourcesSeparator );
			}

			// Drops the trailing separator added after the last path.
			if ( forceApplyResourceStrBuilder.Length > 0 )
				forceApplyResourceStrBuilder.Remove( forceApplyResourceStrBuilder.Length - 1, 1 );

			return forceApplyResourceStrBuilder.ToString( );
		}

		/// <summary>
		/// Returns the list for the host's root component, creating and registering it on first use
		/// and hooking Disposed so that it is cleaned up. Returns null when there is no host or no
		/// root component.
		/// </summary>
		internal static List<SubObjectRef> GetCachedSubObjectsForRootComponent(IDesignerSerializationManager manager)
		{
			IDesignerHost host = (IDesignerHost) manager.GetService(typeof(IDesignerHost));

			if (host == null)
				return null;

			IComponent rootComponent = host.RootComponent;

			if (rootComponent == null)
				return null;

			lock ( SubObjectCodeDomSerializer<T>.CachedSubObjectsByComponentLock )
			{
				if ( SubObjectCodeDomSerializer<T>.cachedSubObjectsByComponent == null )
					SubObjectCodeDomSerializer<T>.cachedSubObjectsByComponent = new Dictionary<IComponent, List<SubObjectRef>>( );

				List<SubObjectRef> subObjects;
				
				if ( !SubObjectCodeDomSerializer<T>.cachedSubObjectsByComponent.TryGetValue( rootComponent, out subObjects ) )
				{
					subObjects = new List<SubObjectRef>( );
					SubObjectCodeDomSerializer<T>.cachedSubObjectsByComponent.Add( rootComponent, subObjects );

					SubObjectCodeDomSerializer<T>.HookDisposed( rootComponent );
				}

				return subObjects;
			}
		}

		/// <summary>
		/// Same lookup-or-create pattern as GetCachedSubObjectsForRootComponent, applied to the set
		/// of per-property localized paths.
		/// </summary>
		private static Dictionary<string, object> GetContentPropertiesToLocalizePerPropertyForRootComponent(IDesignerSerializationManager manager)
		{
			IDesignerHost host = (IDesignerHost)manager.GetService( typeof( IDesignerHost ) );

			if ( host == null )
				return null;

			IComponent rootComponent = host.RootComponent;

			if ( rootComponent == null )
				return null;

			lock ( SubObjectCodeDomSerializer<T>.ContentPropertiesToLocalizePerPropertyByComponentLock )
			{
				if ( SubObjectCodeDomSerializer<T>.contentPropertiesToLocalizePerPropertyByComponent == null )
					SubObjectCodeDomSerializer<T>.contentPropertiesToLocalizePerPropertyByComponent = new Dictionary<IComponent, Dictionary<string, object>>( );

				Dictionary<string, object> contentPropertiesToLocalizePerProperty;

				if ( !SubObjectCodeDomSerializer<T>.contentPropertiesToLocalizePerPropertyByComponent.TryGetValue( rootComponent, out contentPropertiesToLocalizePerProperty ) )
				{
					contentPropertiesToLocalizePerProperty = new Dictionary<string, object>( );
					SubObjectCodeDomSerializer<T>.contentPropertiesToLocalizePerPropertyByComponent.Add( rootComponent, contentPropertiesToLocalizePerProperty );

					SubObjectCodeDomSerializer<T>.HookDisposed( rootComponent );
				}

				return contentPropertiesToLocalizePerProperty;
			}
		}

		/// <summary>
		/// Expands ForceApplyResources into full paths; an empty segment stands for the sub-object
		/// itself. For example, name "sub1" with "|Appearance" gives "sub1" and "sub1.Appearance".
		/// A null string gives an empty list.
		/// </summary>
		private static List<string> GetExpressionsRequiringApplyResourcesCall( IDesignerSerializationManager manager, T subObject )
		{
			string subObjectName = manager.GetName( subObject );

			List<string> expressionsRequiringApplyResourcesCall = new List<string>( );

			// Collect all expressions that require the ApplyResources method.
			if ( subObject.ForceApplyResources != null )
			{
				string[ ] applyResourcesExpressions = subObject.ForceApplyResources.Split( ForceApplyResourcesSeparator );

				for ( int i = 0; i < applyResourcesExpressions.Length; i++ )
				{
					if ( applyResourcesExpressions[ i ].Length == 0 )
					{
						expressionsRequiringApplyResourcesCall.Add( subObjectName );
					}
					else
					{
						expressionsRequiringApplyResourcesCall.Add( string.Format( "{0}.{1}", subObjectName, applyResourcesExpressions[ i ] ) );
					}
				}
			}

			return expressionsRequiringApplyResourcesCall;
		}

		/// <summary>
		/// Attaches OnComponentDisposed to a component at most once, which is tracked in
		/// componentsDisposedHooked.
		/// </summary>
		private static void HookDisposed( IComponent component )
		{
			lock ( SubObjectCodeDomSerializer<T>.ComponentsDisposedHookedLock )
			{
				if ( SubObjectCodeDomSerializer<T>.componentsDisposedHooked == null )
					SubObjectCodeDomSerializer<T>.componentsDisposedHooked = new Dictionary<IComponent, object>( );

				if ( SubObjectCodeDomSerializer<T>.componentsDisposedHooked.ContainsKey( component ) )
					return;

				component.Disposed += new EventHandler( SubObjectCodeDomSerializer<T>.OnComponentDisposed );
				SubObjectCodeDomSerializer<T>.componentsDisposedHooked.Add( component, null );
			}
		}
		
		/// <summary>
		/// Reads the root component's bool "Localizable" property through TypeDescriptor. Returns
		/// false when there is no host or when the property is missing or not a bool.
		/// </summary>
		private static bool IsLocalizable( IDesignerSerializationManager manager )
		{
			IDesignerHost host = (IDesignerHost) manager.GetService( typeof( IDesignerHost ) );

			if ( host != null )
			{
				IComponent rootComponent = host.RootComponent;
				PropertyDescriptor propertyDesc = TypeDescriptor.GetProperties( rootComponent )[ LocalizablePropName ];

				if ( propertyDesc != null && propertyDesc.PropertyType == typeof( bool ) )
					return ( bool ) propertyDesc.GetValue( rootComponent );
			}

			return false;
		}

		/// <summary>
		/// Walks a property chain from its tail to its base, pushing each property name so that the
		/// outermost name ends up on top. Returns true when the base is a variable named like the
		/// sub-object in the manager.
		/// </summary>
		private static bool IsPropertyReferenceOnSubObject(IDesignerSerializationManager manager, T subObject, CodePropertyReferenceExpression tailProperty, Stack<string> propertyNames)
		{
			propertyNames.Push( tailProperty.PropertyName );

			CodePropertyReferenceExpression subProperty = tailProperty.TargetObject as CodePropertyReferenceExpression;

			if ( subProperty != null )
				return SubObjectCodeDomSerializer<T>.IsPropertyReferenceOnSubObject( manager, subObject, subProperty, propertyNames );

			CodeVariableReferenceExpression baseVariable = tailProperty.TargetObject as CodeVariableReferenceExpression;

			if ( baseVariable == null )
				return false;

			return baseVariable.VariableName == manager.GetName( subObject );
		}

		/// <summary>
		/// Splits the expression into its last property and the chain before it, which must root at
		/// the sub-object and consist only of content properties. For example, sub1.Appearance.Text
		/// yields "sub1.Appearance". An expression that is not a property of a property yields
		/// false.
		/// </summary>
		private static bool IsPropertyReferenceOnContentPropertyOnSubObject( CodeExpression expression, IDesignerSerializationManager manager, T subObject, out string contentPropertyIdentifier )
		{
			contentPropertyIdentifier = null;

			CodePropertyReferenceExpression outerProperty = expression as CodePropertyReferenceExpression;

			if ( outerProperty == null )
				return false;

			CodePropertyReferenceExpression contentProperty = outerProperty.TargetObject as CodePropertyReferenceExpression;

			if ( contentProperty == null )
				return false;

			Stack<string> propertyNames = new Stack<string>( );

			if ( !SubObjectCodeDomSerializer<T>.IsPropertyReferenceOnSubObject( manager, subObject, contentProperty, propertyNames ) )
				return false;

			if ( !SubObjectCodeDomSerializer<T>.ArePropertiesSerializedAsContent( subObject, propertyNames ) )
				return false;

			contentPropertyIdentifier = GenerateExpressionCode( contentProperty );
			return true;
		}

		/// <summary>
		/// Runs once per serialization pass and re-registers cached names so that sub-objects keep
		/// the names they had in earlier passes. Collected entries are removed. A name unused in
		/// the manager is set on the object, and a name bound to a different instance causes its
		/// entry to be dropped.
		/// </summary>
		private void PopulateManagerWithCachedSubObjectNames(IDesignerSerializationManager manager, List<SubObjectRef> cachedSubObjects)
		{
			if (this.shouldPopulateManagerWithSubObjectNames == false)
				return;

			this.shouldPopulateManagerWithSubObjectNames = false;

			for (int i = cachedSubObjects.Count - 1; i >= 0; i--)
			{
				SubObjectRef subObjectRef = cachedSubObjects[i];
				
				T subObject = subObjectRef.SubObject;
				if (subObject == null)
				{
					cachedSubObjects.RemoveAt(i);
					continue;
				}

				object currentInstance = manager.GetInstance(subObjectRef.LocalName);

				if (currentInstance == null)
					manager.SetName(subObject, subObjectRef.LocalName);
				else if (currentInstance != subObject)
					cachedSubObjects.RemoveAt(i);
			}
		}

		/// <summary>
		/// Brings ApplyResources calls, ForceApplyResources and the emitted statements into
		/// agreement. A non-localizable root clears the property. Otherwise, calls already present
		/// in the statements are merged into the required list, missing calls are appended, and the
		/// property is re-emitted.
		/// </summary>
		private void SyncApplyResources( IDesignerSerializationManager manager, T subObject, CodeStatementCollection statements )
		{
			if ( statements == null )
				return;

			// If the object is not localizable, clear out the ForceApplyResources
			// property that may have been set. Otherwise we'll get errors if
			// opening the file outside of the designer, a CodeDom file that was 
			// serialized in the designer with Localizable set to true.
			//
			if ( !IsLocalizable( manager ) )
			{
				subObject.ForceApplyResources = null;
				return;
			}

			List<string> expressionsRequiringApplyResourcesCall = GetExpressionsRequiringApplyResourcesCall( manager, subObject );
			// Starts as a copy of the required list. Each matching call found below is removed
			// from it, so what remains are the calls still to be emitted.
			List<string> expressionsLackingApplyResourcesCall = new List<string>( expressionsRequiringApplyResourcesCall );
			
			string subObjectName = manager.GetName( subObject );

			foreach ( CodeStatement statement in statements )
			{
				string expressionWithApplyResourcesCall;

				if ( !this.TryParseApplyResourcesCall( manager, statement, out expressionWithApplyResourcesCall ) )
					continue;

				// Only calls whose path text begins with this sub-object's name are considered.
				if ( !expressionWithApplyResourcesCall.StartsWith( subObjectName ) )
					continue;

				// Remove found expressions from the declared list, and add any that aren't currently declared.
				if ( expressionsRequiringApplyResourcesCall.Contains( expressionWithApplyResourcesCall ) )
					expressionsLackingApplyResourcesCall.Remove( expressionWithApplyResourcesCall );
				else
					expressionsRequiringApplyResourcesCall.Add( expressionWithApplyResourcesCall );
			}

			// Add required calls.
			this.AddRequiredApplyResourcesCalls( manager, statements, expressionsLackingApplyResourcesCall );

			// Add or update fake-property if necessary.
			if ( expressionsRequiringApplyResourcesCall.Count > 0 )
			{
				// Built after the loop, so it also includes calls that were already in the
				// statements but not yet listed. Emitting it as an assignment lets the list
				// round-trip through the generated code.
				subObject.ForceApplyResources = GenerateForceApplyResourceString( manager, subObject, expressionsRequiringApplyResourcesCall );

				CodeExpression subObjectExpression = this.GetExpression( manager, subObject );

				CodeAssignStatement setForceApplyResources = new CodeAssignStatement(
					new CodePropertyReferenceExpression(subObjectExpression, ForceApplyResourcesPropName),
					new CodePrimitiveExpression(subObject.ForceApplyResources)
					);

				statements.Add(setForceApplyResources);
			}
		}

		/// <summary>
		/// Accepts only expression statements that call X.ApplyResources with at least two
		/// arguments, where X is a variable. The second argument must be a string literal, and that
		/// literal is returned as the path.
		/// </summary>
		private bool TryParseApplyResourcesCall(IDesignerSerializationManager manager, CodeStatement statement, out string expressionWithApplyResourcesCall)
		{
			expressionWithApplyResourcesCall = null;

			CodeExpressionStatement exprStatement = statement as CodeExpressionStatement;

			if (exprStatement == null)
				return false;

			CodeMethodInvokeExpression methodInvoke = exprStatement.Expression as CodeMethodInvokeExpression;

			if (methodInvoke == null)
				return false;

			if (methodInvoke.Parameters.Count < 2)
				return false;

			CodeMethodReferenceExpression methodRef = methodInvoke.Method;

			if (methodRef.MethodName != ApplyResourcesMethodName)
				return false;

			CodeVariableReferenceExpression apiQualifierExp = methodRef.TargetObject as CodeVariableReferenceExpression;

			if (apiQualifierExp == null)
				return false;

			ResourceManager resourceMan = manager.Context[typeof(ResourceManager)] as ResourceManager;
			CodeExpression expectedQualifierExp = resourceMan == null ? null : this.GetExpression( manager, resourceMan );

            CodeVariableReferenceExpression resourceManRef = expectedQualifierExp as CodeVariableReferenceExpression;

			// The qualifier name is compared only when the context's resource manager maps to a
			// variable reference. Otherwise any variable qualifier passes.
			if ( resourceManRef != null && resourceManRef.VariableName != apiQualifierExp.VariableName )
				return false;

			CodePrimitiveExpression expressionParameter = methodInvoke.Parameters[ 1 ] as CodePrimitiveExpression;

			if ( expressionParameter == null || !(expressionParameter.Value is string) )
				return false;

			expressionWithApplyResourcesCall = expressionParameter.Value as string;

			return true;
		}

		/// <summary>
		/// Detaches the Disposed handler and forgets the component, but only if it was hooked.
		/// </summary>
		private static void UnhookDisposed( IComponent component )
		{
			lock ( SubObjectCodeDomSerializer<T>.ComponentsDisposedHookedLock )
			{
				if ( SubObjectCodeDomSerializer<T>.componentsDisposedHooked == null )
					return;

				if ( SubObjectCodeDomSerializer<T>.componentsDisposedHooked.ContainsKey( component ) )
				{
					component.Disposed -= new EventHandler( SubObjectCodeDomSerializer<T>.OnComponentDisposed );
					SubObjectCodeDomSerializer<T>.componentsDisposedHooked.Remove( component );
				}
			}
		}

		/// <summary>
		/// Removes the disposed root component from both static dictionaries so that they do not
		/// keep it reachable. Each lock is taken separately.
		/// </summary>
		private static void OnComponentDisposed( object sender, EventArgs e )
		{
			IComponent component = sender as IComponent;

			if ( component != null )
			{
				SubObjectCodeDomSerializer<T>.UnhookDisposed( component );

				lock ( SubObjectCodeDomSerializer<T>.CachedSubObjectsByComponentLock )
				{
					if ( SubObjectCodeDomSerializer<T>.cachedSubObjectsByComponent != null )
						SubObjectCodeDomSerializer<T>.cachedSubObjectsByComponent.Remove( component );
				}

				lock ( SubObjectCodeDomSerializer<T>.ContentPropertiesToLocalizePerPropertyByComponentLock )
				{
					if ( SubObjectCodeDomSerializer<T>.contentPropertiesToLocalizePerPropertyByComponent != null )
						SubObjectCodeDomSerializer<T>.contentPropertiesToLocalizePerPropertyByComponent.Remove( component );
				}
			}
		}

		/// <summary>
		/// Resets the per-pass flags so that the next Serialize call hooks the event again and
		/// replays cached names.
		/// </summary>
		private void OnManagerSerializationComplete(object sender, EventArgs e)
		{
			IDesignerSerializationManager manager = sender as IDesignerSerializationManager;
			if ( manager != null )
				manager.SerializationComplete -= new EventHandler( OnManagerSerializationComplete );
			
			this.serializationCompleteHooked = false;
			this.shouldPopulateManagerWithSubObjectNames = true;
		}

		/// <summary>
		/// Base deserialization runs first. Only results of type T are cached and scanned for
		/// per-property localized assignments, and the statements are scanned only when codeObject
		/// is a CodeStatementCollection.
		/// </summary>
		public override object Deserialize(IDesignerSerializationManager manager, object codeObject)
		{
			object baseResult = base.Deserialize(manager, codeObject);

			T subObject = baseResult as T;

			if (subObject != null)
			{
				// cache all sub-objects that we serialize/deserialize
				SubObjectCodeDomSerializer<T>.AddSubObjectToCache(manager, subObject, SubObjectCodeDomSerializer<T>.GetCachedSubObjectsForRootComponent(manager));

				// DeSerialized sub-objects are called down here..
				SubObjectCodeDomSerializer<T>.DetermineContentPropertiesToLocalizePerProperty( manager, subObject, codeObject as CodeStatementCollection );
			}

			return baseResult;
		}

		/// <summary>
		/// Values that are not T, and cases with no root component, go to the base serializer with
		/// the original, unwrapped manager.
		/// </summary>
		public override object Serialize(IDesignerSerializationManager manager, object value)
		{
			T subObject = value as T;
			if ( subObject == null )
				return base.Serialize( manager, value );

			List<SubObjectRef> cachedSubObjects = SubObjectCodeDomSerializer<T>.GetCachedSubObjectsForRootComponent(manager);

			if (cachedSubObjects == null)
				return base.Serialize(manager, value);

			// Wrap manager so that we can inject our own localization behavior.
			manager = new DesignerSerializationManagerWrapper( manager, subObject );

			// The handler is added through the wrapper, which forwards it to the inner manager, so
			// it still fires after this wrapper is discarded.
			if ( !this.serializationCompleteHooked )
			{
				this.serializationCompleteHooked = true;
				manager.SerializationComplete += new EventHandler( OnManagerSerializationComplete );
			}

			// Must run after wrapping and before base.Serialize, so that the cached names are
			// registered when the base serializer looks them up.
			this.PopulateManagerWithCachedSubObjectNames(manager, cachedSubObjects);

			try
			{
				// The base serializer receives the wrapper, so any name it requests for a value
				// goes through DesignerSerializationManagerWrapper.GetName.
				object baseResult = base.Serialize(manager, value);
				
				this.SyncApplyResources( manager, subObject, baseResult as CodeStatementCollection );

				return baseResult;
			}
			finally
			{
				// cache all sub-objects that we serialize/deserialize
				SubObjectCodeDomSerializer<T>.AddSubObjectToCache(manager, subObject, cachedSubObjects);
			}
		}
		
		/// <summary>
		/// Holds the name strongly and the object through a WeakReference, so the static cache does
		/// not keep sub-objects alive. Callers treat a null SubObject as an entry to discard.
		/// </summary>
		internal class SubObjectRef
		{
			private string localName;
			private WeakReference subObject;

			public SubObjectRef(string localName, T subObject)
			{
				this.localName = localName;
				this.SubObject = subObject;
			}

			public string LocalName
			{
				get
				{
					return this.localName;
				}
			}

			public T SubObject
			{
				get
				{
					return (T)Infragistics.Win.Utilities.GetWeakReferenceTarget(this.subObject);
				}
				set
				{
					this.subObject = new WeakReference(value);
				}
			}
		}

		/// <summary>
		/// Forwards every member to the wrapped manager except GetName, which derives dotted
		/// content-property paths, and GetType.
		/// </summary>
		private class DesignerSerializationManagerWrapper : IDesignerSerializationManager
		{
			private IDesignerSerializationManager internalManager;
			private T subObject;

			public DesignerSerializationManagerWrapper( IDesignerSerializationManager internalManager, T subObject )
			{
				this.internalManager = internalManager;
				this.subObject = subObject;
			}

			void IDesignerSerializationManager.AddSerializationProvider(IDesignerSerializationProvider provider)
			{
				this.internalManager.AddSerializationProvider( provider );
			}

			ContextStack IDesignerSerializationManager.Context
			{
				get { return this.internalManager.Context; }
			}

			object IDesignerSerializationManager.CreateInstance(Type type, System.Collections.ICollection arguments, string name, bool addToContainer)
			{
				return this.internalManager.CreateInstance(type, arguments, name, addToContainer);
			}

			object IDesignerSerializationManager.GetInstance(string name)
			{
				return this.internalManager.GetInstance( name );
			}

			string IDesignerSerializationManager.GetName(object value)
			{
				return this.GetName( value );
			}

			/// <summary>
			/// Names the manager already knows win, and null, DBNull, strings and value types get
			/// no name. Otherwise the path comes from the expression context or from a search of
			/// the sub-object's content properties. Paths recorded as per-property localized yield
			/// null.
			/// </summary>
			private string GetName(object value)
			{
				string result = this.internalManager.GetName( value );

				// If we could get by the GUID for the object (like in cases where the value is null, a string or a value type)
				// then don't bother trying to check other settings to see if localization is appropriate.
				if ( result != null )
					return result;

				if ( value == null || value is DBNull || value is string || value is System.ValueType )
					return null;

				string propReferenceCode = null;

				// This tells us if the value is being serialized as a result of an explicit property reference. If so, then
				// set our default base property reference code accordingly.
				ExpressionContext exprContext = (ExpressionContext)this.internalManager.Context[typeof(ExpressionContext)];
				// When the context's expression is a property reference owned by this value and
				// rooted at the sub-object's content properties, the call fills propReferenceCode,
				// for example with "sub1.Appearance". In every other case it stays null and the
				// search below is used.
				if ( exprContext != null && exprContext.Owner == value && exprContext.Expression is CodePropertyReferenceExpression && !SubObjectCodeDomSerializer<T>.IsPropertyReferenceOnContentPropertyOnSubObject( exprContext.Expression, this.internalManager, this.subObject, out propReferenceCode ) )
					propReferenceCode = null;

				if ( propReferenceCode == null )
				{
					propReferenceCode = this.internalManager.GetName( subObject );

					if ( propReferenceCode == null )
						return null;

					// Appends the property path leading to value onto the sub-object's name, for
					// example "sub1" becoming "sub1.Appearance.Image".
					if ( !DesignerSerializationManagerWrapper.TryResolvePropertyReferenceCode( subObject, value, ref propReferenceCode ) )
						return null;
				}

				Dictionary<string, object> contentPropertiesToLocalizePerProperty = SubObjectCodeDomSerializer<T>.GetContentPropertiesToLocalizePerPropertyForRootComponent( this.internalManager );

				// Paths recorded during deserialization get no name, so such a value is not named
				// by its path.
				if ( contentPropertiesToLocalizePerProperty.ContainsKey( propReferenceCode ) )
					return null;

				return propReferenceCode;
			}

			/// <summary>
			/// Depth-first search limited to content-visibility properties that
			/// ShouldSerializeValue reports as set. All direct values are compared by reference
			/// before any nested search, so a shallower match wins. For example, an Image found
			/// under Appearance turns "sub1" into "sub1.Appearance.Image".
			/// </summary>
			private static bool TryResolvePropertyReferenceCode( object owningObject, object contentPropertyValue, ref string propertyReferenceCode )
			{
				PropertyDescriptorCollection properties = TypeDescriptor.GetProperties( owningObject, new Attribute[ ] { DesignerSerializationVisibilityAttribute.Content } );

				if ( properties.Count == 0 )
					return false;

				List<PropertyDescriptor> serializableProperties = new List<PropertyDescriptor>( );

				foreach ( PropertyDescriptor serializableProperty in properties )
				{
					if ( serializableProperty.ShouldSerializeValue( owningObject ) )
						serializableProperties.Add( serializableProperty );
				}

				if ( serializableProperties.Count == 0 )
					return false;

				// First try all the properties in order just to see if the value is the direct value of one.
				foreach ( PropertyDescriptor serializableProperty in serializableProperties )
				{
					if ( serializableProperty.GetValue( owningObject ) == contentPropertyValue )
					{
						propertyReferenceCode += "." + serializableProperty.Name;
						return true;
					}
				}

				// Then do a nested check...
				foreach ( PropertyDescriptor serializableProperty in serializableProperties )
				{
					string subTest = propertyReferenceCode + "." + serializableProperty.Name;

					// subTest is a separate copy, so a failed branch leaves propertyReferenceCode
					// unchanged for the next property.
					if ( DesignerSerializationManagerWrapper.TryResolvePropertyReferenceCode( serializableProperty.GetValue( owningObject ), contentPropertyValue, ref subTest ) )
					{
						propertyReferenceCode = subTest;
						return true;
					}
				}

				return false;
			}

			Type IDesignerSerializationManager.GetType(string typeName)
			{
				// On runtime major version 4 or later, types are resolved through the
				// ITypeResolutionService service, falling back to Type.GetType. Otherwise the
				// inner manager resolves them.
				if (Environment.Version.Major >= 4)
				{
                    System.ComponentModel.Design.ITypeResolutionService service = this.internalManager.GetService(typeof(System.ComponentModel.Design.ITypeResolutionService)) as System.ComponentModel.Design.ITypeResolutionService;
                    if (service != null)
						return service.GetType(typeName);
					return Type.GetType(typeName);
				}
				else
					return this.internalManager.GetType(typeName);
			}

			PropertyDescriptorCollection IDesignerSerializationManager.Properties
			{
				get { return this.internalManager.Properties; }
			}

			void IDesignerSerializationManager.RemoveSerializationProvider(IDesignerSerializationProvider provider)
			{
				this.internalManager.RemoveSerializationProvider( provider );
			}

			void IDesignerSerializationManager.ReportError(object errorInformation)
			{
				this.internalManager.ReportError( errorInformation );
			}

			event ResolveNameEventHandler IDesignerSerializationManager.ResolveName
			{
				add
				{
					this.internalManager.ResolveName += value;
				}
				remove
				{
					this.internalManager.ResolveName -= value;
				}
			}

			/// <summary>
			/// Subscriptions go straight to the inner manager, so removing a handler through the
			/// wrapper or through the inner manager has the same effect.
			/// </summary>
			event EventHandler IDesignerSerializationManager.SerializationComplete
			{
				add
				{
					this.internalManager.SerializationComplete += value;
				}
				remove
				{
					this.internalManager.SerializationComplete -= value;
				}
			}

			void IDesignerSerializationManager.SetName(object instance, string name)
			{
				this.internalManager.SetName( instance, name );
			}

			object IDesignerSerializationManager.GetSerializer(Type objectType, Type serializerType)
			{
				return this.internalManager.GetSerializer( objectType, serializerType );
			}

			object IServiceProvider.GetService(Type serviceType)
			{
				return this.internalManager.GetService( serviceType );
			}
		}
	}
}
