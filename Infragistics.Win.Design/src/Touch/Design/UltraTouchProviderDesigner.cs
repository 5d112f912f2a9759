/*
 * Provides design-time support for an UltraTouchProvider component. Initialize refuses any other
 * component type before the base designer attaches to it. ActionLists builds one smart-tag action
 * list on first use, and that list exposes the provider's Enabled property. The nested action list
 * reads and writes Enabled by property name through the UltraActionListBase helpers, so the smart
 * tag edits the same value the property grid shows.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using Infragistics.Shared;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Runtime;
using Infragistics.Win.Design;
using Infragistics.Win.Touch;

namespace Infragistics.Win.Touch.Design
{
	/// <summary>
	/// Designer for the UltraTouchProvider.
	/// </summary>
	[PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
	[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
	public class UltraTouchProviderDesigner : UltraComponentDesigner
	{
		#region Private Members

		/// <summary>
		/// Built on the first read of ActionLists and reused afterwards, so every later read
		/// returns the same collection instance.
		/// </summary>
		private DesignerActionListCollection actionLists;

		#endregion Private Members

		#region Constructor

		public UltraTouchProviderDesigner()
			: base()
		{
		}

		#endregion Constructor

		#region Private Properties

		private UltraTouchProvider UltraTouchProvider
		{
			get
			{
				// Null when the designed component is not an UltraTouchProvider; Initialize throws
				// in that case.
				return this.Component as UltraTouchProvider;
			}
		}

		private IDesignerHost DesignerHost
		{
			get
			{
				// GetService yields null when the site offers no designer host, so callers must
				// check the result.
				return this.GetService(typeof(IDesignerHost)) as IDesignerHost;
			}
		}

		#endregion Private Properties

		#region IDesigner

		#region ActionLists

		public override DesignerActionListCollection ActionLists
		{
			get
			{
				if (actionLists == null)
				{
					actionLists = new DesignerActionListCollection();
					// The type check in Initialize ensures that this cast yields the provider and
					// not null.
					actionLists.Add(new UltraTouchProviderActionList(this.Component as UltraTouchProvider));
				}
				return actionLists;
			}
		}

		#endregion ActionLists

		#region Initialize

		/// <param name="component"></param>
		public override void Initialize(IComponent component)
		{
			// The type is checked before base.Initialize, so an unsupported component is refused
			// before the designer attaches to it.
			if (!(component is UltraTouchProvider))
				throw new NotSupportedException(SR.GetString("UltraTouchProvider_LE_Exception_1"));

			base.Initialize(component);
		}

		#endregion Initialize
	
		#region InitializedExisting

		/// <summary>
		/// For internal use.
		/// </summary>
		/// <param name="defaultValues"></param>
		public override void InitializeExistingComponent(IDictionary defaultValues)
		{
			base.InitializeExistingComponent(defaultValues);
		}

		#endregion InitializeExisting

		#endregion IDesigner

		#region Обкекты

		#region UltraTouchProviderActionList

		[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
		[PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
		public class UltraTouchProviderActionList : UltraActionListBase<UltraTouchProvider>
		{
			/// <param name="product"></param>
			public UltraTouchProviderActionList(UltraTouchProvider product)
				: base(product)
			{
			}

			/// <param name="actionItems"></param>
			protected override void CreateActionItems(DesignerActionItemCollection actionItems)
			{
				// Adds a smart-tag item bound to the Enabled property declared below, with a
				// localized display name.
				this.AddActionPropertyItem(actionItems, "Enabled", SR.GetString("UltraTouchProviderActionList_P_Enabled_DisplayName"), "Enabled");
			}

            public bool Enabled
            {
                get
                {
                    // Reads the provider's Enabled value by name through the base helper for value
                    // types.
                    return GetValueTypeValue<bool>("Enabled");
                }
                set
                {
                    // Writes through the base helper by property name instead of setting the
                    // provider directly.
                    this.SetValue("Enabled", value);
                }
            }
		}

		#endregion UltraTouchProviderActionList

		#endregion Обкекты
	}
}
