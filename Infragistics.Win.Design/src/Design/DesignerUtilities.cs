using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Reflection;
using Infragistics.Win.UltraWinEditors;
using System.Drawing.Design;
using Infragistics;
using System.Collections.Generic;
using Infragistics.Win.UltraWinSchedule.Timeline;

namespace Infragistics.Win.Design
{
/// <summary>
/// Designer for <see cref="Infragistics.Win.Misc.UltraComponentManager"/>.
/// </summary>
[System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.LinkDemand, Name="FullTrust"), System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.InheritanceDemand, Name="FullTrust")]
public class UltraComponentManagerDesigner : Infragistics.Shared.UltraComponentDesigner
{

	#region Properties

		#region Shadowed Properties

		#region Shadowed Enabled

		/// <summary>
		/// The designer's own Enabled value lives in ShadowProperties, so the component's real
		/// Enabled is not changed at design time.
		/// </summary>
		private bool Enabled
		{
			get { return (bool)this.ShadowProperties[ "Enabled" ]; }
            set { this.ShadowProperties[ "Enabled" ] = value; }
		}

		#endregion // Shadowed Enabled

		#region Shadowed Visible

		/// <summary>
		/// Like Enabled, Visible is kept in ShadowProperties so hiding the component in the
		/// designer leaves its real Visible untouched.
		/// </summary>
		private bool Visible
		{
			get { return (bool)this.ShadowProperties[ "Visible" ]; }
            set { this.ShadowProperties[ "Visible" ] = value; }
		}

		#endregion // Shadowed Visible

		#endregion	// Shadowed Properties	
    
    #endregion	//Properties

	#region Protected Methods
	
    #region PreFilterProperties
    /// <summary>
    /// Called to allow designers the opportunity to filter the set of properties exposed through a component's TypeDescriptor. 
    /// </summary>
    /// <param name="properties">A collection representing the properties the component it is about to expose through its TypeDescriptor.</param>
    protected override void PreFilterProperties( System.Collections.IDictionary properties)
    {
        base.PreFilterProperties (properties);            

		#region Shadowed Visible

		// Redirects the Visible descriptor to this designer's private Visible so edits go to the
		// shadow value.
		AddShadowedProperty( properties, "Visible" );

		#endregion // Shadowed Visible

		#region Shadowed Enabled

		AddShadowedProperty( properties, "Enabled" );

		#endregion // Shadowed Enabled
    }

    #endregion //PreFilterProperties
    
    #endregion //Protected Methods 
	
    #region Private Methods
    #region AddShadowedProperty
		/// <summary>
		/// Add a shadowed property
		/// </summary>
		/// <param name="properties">The properties exposed by the component.</param>
		/// <param name="name">The name of the property to shadow.</param>
		private static void AddShadowedProperty( System.Collections.IDictionary properties, string name)
		{
			// The cast assumes the component exposes a property of this name; a missing entry
			// gives null and the next line throws.
			System.ComponentModel.PropertyDescriptor propertyDescriptor = (System.ComponentModel.PropertyDescriptor)properties[name];
			System.ComponentModel.AttributeCollection attributeCollection = propertyDescriptor.Attributes;			 
			System.Attribute[] attributeArray = new System.Attribute[ attributeCollection.Count ];
			attributeCollection.CopyTo(attributeArray, 0);
			// Creating the descriptor on the designer type with the original attributes keeps the
			// property's browsable and category settings while reads and writes go to the
			// designer's member of the same name.
			properties[name] = System.ComponentModel.TypeDescriptor.CreateProperty( typeof(UltraComponentManagerDesigner), propertyDescriptor, attributeArray);
		}

		#endregion	// AddShadowedProperty
    #endregion // Private Methods
}

/// <summary>
/// Design-time utilities.
/// </summary>
public class DesignerUtilities
{
    #region ApplyOffice2003Gradient
    internal static void ApplyOffice2003Gradient(AppearanceBase appearance)
    {
        appearance.BackColor = Office2003Colors.OutlookNavPaneGroupHeaderGradientLight;
        appearance.BackColor2 = Office2003Colors.OutlookNavPaneGroupHeaderGradientDark;
        appearance.BackGradientStyle = GradientStyle.Vertical;
        appearance.ForeColor = Office2003Colors.OutlookNavPaneGroupHeaderForecolor;
    }
    #endregion //ApplyOffice2003Gradient

    internal static double DegreesToRadians(int degrees)
    {
        // Example: 90 degrees gives 90 * pi / 180, about 1.5708.
        return ((double)degrees) * (Math.PI / 180d);
    }

	internal static int RadiansToDegrees( double radians )
	{
		// Rounds away from zero so half-degree results go outward, e.g. 0.5 degrees worth of
		// radians gives 1 and -0.5 gives -1.
		return (int)Math.Round( radians * ( 180d / Math.PI ), MidpointRounding.AwayFromZero );
	}

	#region GetTimelineControl

	/// <summary>
	/// Tries the instance as a timeline control, then the component of a designer action list, then
	/// the control owning a Gantt view timeline; returns null when none match.
	/// </summary>
	internal static ITimelineControl GetTimelineControl( System.ComponentModel.ITypeDescriptorContext context )
	{
		ITimelineControl tlc = context.Instance as ITimelineControl;
		if ( null != tlc )
			return tlc;

		DesignerActionList actionList = context.Instance as DesignerActionList;
		if ( null != actionList )
			tlc = actionList.Component as ITimelineControl;

		if ( null != tlc )
			return tlc;

		Infragistics.Win.UltraWinGanttView.Timeline timeline = context.Instance as Infragistics.Win.UltraWinGanttView.Timeline;
		tlc = null != timeline ? timeline.Control : null;
		return tlc;
	}

	#endregion // GetTimelineControl

    #region CheckForFillControl

	// Adds a fill panel to the container when none of its controls fills it
	// and moves the container's controls into that panel.
	//
	internal static void CheckForFillControl( System.ComponentModel.Design.ServiceContainer serviceContainer, Control containerControl, string componentName )
	{
		// Without a designer host no component can be created, so nothing is done.
		IDesignerHost dh = (IDesignerHost)serviceContainer.GetService( typeof( IDesignerHost ) );
		if ( null == dh )
			return;

		Form form = containerControl as Form;
		// An MDI container's client area is used for child forms, so it gets no fill panel.
		if ( null != form && form.IsMdiContainer )
			return;

		foreach ( Control control in containerControl.Controls )
		{
			// If any control already fills the container, no panel is offered.
			if ( DockStyle.Fill == control.Dock )
				return;
		}

		AddFillPanelDialog dialog = new AddFillPanelDialog( componentName, containerControl );
		IUIService uiService = (IUIService)serviceContainer.GetService( typeof( IUIService ) );
		if ( null != uiService )
			uiService.ShowDialog( dialog );
		else
			dialog.ShowDialog( );

		// The user chose not to add a container, so the layout stays as it is.
		if ( dialog.SelectedOption == AddFillPanelDialog.FillPanelOption.NoContainer )
			return;

		string name = containerControl.Name + "_Fill_Panel";
		Control fillControl = null;
		int index = 0;
		
		// CreateComponent throws when the name is taken; the loop retries with a suffixed name up
		// to ten times. Suffixes accumulate, e.g. "Form1_Fill_Panel_1_2" on the second retry.
		while ( null == fillControl )
		{
			try
			{
				index++;

				if ( dialog.SelectedOption == AddFillPanelDialog.FillPanelOption.UltraPanel )
				{
					// The UltraPanel is part of the Misc assembly so make sure it
					// is referenced.
					//
					ITypeResolutionService tr = (ITypeResolutionService)serviceContainer.GetService( typeof( ITypeResolutionService ) );
					if (tr != null)
						tr.ReferenceAssembly(typeof(Infragistics.Win.Misc.UltraPanel).Assembly.GetName());

					fillControl = dh.CreateComponent( typeof( Infragistics.Win.Misc.UltraPanel ), name ) as Infragistics.Win.Misc.UltraPanel;
				}
				else
				{
					fillControl = dh.CreateComponent( typeof( System.Windows.Forms.Panel ), name ) as Panel;
				}
			}
			catch ( Exception )
			{
				if ( index > 9 )
					break;

				// Attempt to sequence the name
				name = name + "_" + index.ToString( );
			}
		}

		// All attempts failed, so the container is left unchanged.
		if ( null == fillControl )
			return;

		fillControl.Size = containerControl.ClientRectangle.Size;
		containerControl.SuspendLayout( );

		try
		{
			// Sized to the full control count; only the first controlsToReparentIndex slots get
			// filled.
			Control[] controlsToReparent = new Control[ containerControl.Controls.Count ];

			// Exclude docking areas from being reparented.
			//
			int controlsToReparentIndex = 0;
			foreach ( Control control in containerControl.Controls )
			{
				if ( DockStyle.None != control.Dock && control is UltraWinDock.IDockingArea )
					continue;

				// Controls with a non-zero docking priority level stay on the container as well.
				if ( Infragistics.Win.UltraWinDock.DockingAreaManager.GetPriorityLevel( control ) != 0 )
					continue;

				// Keep track of the controls since we will be modifying the controls
				// collection as we reparent them.
				//
				controlsToReparent[ controlsToReparentIndex++ ] = control;
			}

			Infragistics.Win.Misc.UltraPanel ultraPanel = fillControl as Infragistics.Win.Misc.UltraPanel;
			if ( controlsToReparentIndex > 0 )
			{
				// An UltraPanel's children belong in its ClientArea, not on the panel itself.
				Control cc = null != ultraPanel ? ultraPanel.ClientArea : fillControl;

				for ( int i = 0; i < controlsToReparentIndex; i++ )
				{
					// Controls are taken from the copied array because removing them changes the
					// Controls collection being read from.
					containerControl.Controls.Remove( controlsToReparent[i] );

					cc.Controls.Add( controlsToReparent[i] );

					// Directly set the parent to force a layout event.
					//
					controlsToReparent[i].Parent = cc;
				}
			}

			fillControl.Visible = true;
			fillControl.Dock = DockStyle.Fill;
			fillControl.Enabled = containerControl.Enabled;
			fillControl.Cursor = containerControl.Cursor;
			fillControl.ContextMenu = containerControl.ContextMenu;
			fillControl.BackgroundImage = containerControl.BackgroundImage;
			// The image moves to the panel so it is not drawn twice.
			containerControl.BackgroundImage = null;
			
			ScrollableControl scrollable = containerControl as ScrollableControl;

			if ( null != scrollable )
			{
				// Use the UltraPanel's direct API for setting the autoscroll properties.
				// 
				if ( null != ultraPanel )
				{
					ultraPanel.AutoScroll = scrollable.AutoScroll;
					ultraPanel.AutoScrollMargin = scrollable.AutoScrollMargin;
					ultraPanel.AutoScrollMinSize = scrollable.AutoScrollMinSize;
					((ScrollableControl)ultraPanel.ClientArea).AutoScrollPosition = scrollable.AutoScrollPosition;
				}
				else
				{
					Panel p = (Panel)fillControl;
					p.AutoScroll = scrollable.AutoScroll;
					p.AutoScrollMargin = scrollable.AutoScrollMargin;
					p.AutoScrollMinSize = scrollable.AutoScrollMinSize;
					p.AutoScrollPosition = scrollable.AutoScrollPosition;
				}

				// Scrolling now happens in the fill panel, so the container's own scrolling is
				// turned off to avoid two sets of scroll bars.
				scrollable.AutoScroll = false;
			}

			containerControl.Controls.Add( fillControl );
			// BringToFront puts the panel first in z-order, so docked controls left on the
			// container are laid out before it fills the remaining space.
			fillControl.BringToFront( );
		}
		finally
		{
			// Layout was suspended while controls were moved; resuming with true applies the new
			// arrangement once.
			containerControl.ResumeLayout( true );
		}

	}

    #endregion //CheckForFillControl

		#region SafeGetAssemblyTypes
		/// <summary>
		/// Retrieves the type(s) in the specified assembly in a safe manner. If there is a load problem, the exception is swallowed and
		/// a subset of types are returned.
		/// </summary>
		/// <param name="assembly">The assembly from which the types are retrieved.</param>
		/// <returns>An array of types in the assembly.</returns>
		internal static Type[] SafeGetAssemblyTypes( Assembly assembly )
		{
			try
			{
				return assembly.GetTypes();
			}
			catch (ReflectionTypeLoadException rtle)
			{
				// Types holds null entries for types that failed to load, so callers must skip
				// nulls.
				return rtle.Types;
			}
			catch
			{
				// Any other failure yields an empty array rather than an exception.
				return new Type[] {};
			}
		}
		#endregion SafeGetAssemblyTypes

	#region IsClearTypeEnabled
#pragma warning disable 219
	internal static bool IsClearTypeEnabled()
	{
		try
		{
			// copied from .Net function: SystemFonts.IsFontSmoothingEnabled (which is internal)
			return SystemInformation.FontSmoothingType == 2;
		}
		catch (NotSupportedException notSupportedException)
		{
			// this is possible on Win9x systems where it isn't supported
			return false;
		}
	}
#pragma warning restore 219
	#endregion //IsClearTypeEnabled
}


#region ValueListItemsUITypeEditor
/// <summary>
/// UI Type editor for the ValueListItemsCollection class.
/// </summary>
public class ValueListItemsUITypeEditor : System.ComponentModel.Design.CollectionEditor
{
	/// <summary>
	/// The UITypeEditorEditStyle to be used with the GetEditStyle method.
	/// </summary>
	/// <param name="context">The descriptor context.</param>
	/// <returns>Return modal (System.Drawing.Design.UITypeEditorEditStyle.Modal) style</returns>
	public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
	{
		return System.Drawing.Design.UITypeEditorEditStyle.Modal;
	}
	
	/// <summary>
	/// Initializes a new instance of the ValueListItemsUITypeEditor class.
	/// </summary>
	public ValueListItemsUITypeEditor() : base ( typeof ( Infragistics.Win.ValueListItemsCollection ) )
	{
	}
  	
	/// <summary>
	/// Edits the value list items, creating a new collection when none is passed in.
	/// </summary>
	/// <param name="context">The descriptor context.</param>
	/// <param name="provider">The service provider.</param>
	/// <param name="value">The collection to edit.</param>
	/// <returns>The edited collection.</returns>
	public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value) 
	{
		if (value == null)
		{
			ValueList valueList = new ValueList ();
			// A fresh value list supplies an empty items collection, so the editor always has a
			// collection to work on.
			value = valueList.ValueListItems;
		}
			
		return base.EditValue(context, provider, value);
	}
}
#endregion // ValueListItemsUITypeEditor


} // namespace Infragistics.Win.Design
