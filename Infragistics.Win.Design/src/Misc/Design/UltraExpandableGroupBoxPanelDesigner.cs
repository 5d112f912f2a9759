namespace Infragistics.Win.Misc.Design
{
	using System;
	using System.Reflection;
	using System.ComponentModel.Design;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Security.Permissions;
	using System.Windows.Forms.Design;
	using System.Windows.Forms.Design.Behavior;

	/// <summary>
	/// Designer for the UltraExpandableGroupBoxPanel.
	/// </summary>
	[PermissionSet( SecurityAction.LinkDemand, Name="FullTrust" )]
	[PermissionSet( SecurityAction.InheritanceDemand, Name="FullTrust" )]
	public class UltraExpandableGroupBoxPanelDesigner  : Infragistics.Win.UltraParentControlDesigner
	{
		/// <summary>
		/// Windows message constants: WM_NCHITTEST asks the window what part of it a point hits,
		/// and HTHSCROLL and HTVSCROLL are the answers for the horizontal and vertical scroll bars.
		/// </summary>
		private const int WM_NCHITTEST = 0x84;
		private const int HTHSCROLL = 6;
		private const int HTVSCROLL = 7;

		#region CanBeParentedTo

		/// <summary>
		/// Gets a value indicating whether the specified designer can be considered a parent for this control.
		/// </summary>
		/// <param name="parentDesigner">The designer. </param>
		/// <returns>The result</returns>
		public override bool CanBeParentedTo(System.ComponentModel.Design.IDesigner parentDesigner)
		{
			// Only an UltraExpandableGroupBox may host this panel; any other parent designer, or
			// none at all, is refused.
			if ( parentDesigner != null &&
				parentDesigner.Component is UltraExpandableGroupBox )
				return true;

			return false;
		}

        #endregion CanBeParentedTo	
	
		#region GetHitTest

		/// <summary>
		/// Determines whether the specified point is a valid component 
		/// selection point in the adorner window's coordinates.
		/// </summary>
		/// <param name="point"></param>
		/// <returns></returns>
		protected override bool GetHitTest(System.Drawing.Point point)
		{
			if ( this.Control.IsHandleCreated )
			{
				UltraExpandableGroupBoxPanel panel = (UltraExpandableGroupBoxPanel)this.Control;

				if (panel.AutoScroll)
				{
					// Pack the point into an lParam as WM_NCHITTEST expects: Y in the high word
					// and X in the low 16 bits. For example (10, 3) becomes 0x0003000A.
					int lparam = point.Y << 16 | (point.X & 0xFFFF);
					IntPtr result = NativeWindowMethods.SendMessage(panel.Handle, WM_NCHITTEST, IntPtr.Zero, new IntPtr(lparam));

					// A hit on either scroll bar is reported as a valid hit so the scroll bar
					// still takes mouse input in the designer instead of starting a selection.
					if ((int)result == HTVSCROLL ||
						(int)result == HTHSCROLL)
						return true;
				}
			}

			return base.GetHitTest(point);
		}

        #endregion GetHitTest	
	
		#region SelectionRules

		/// <summary>
		/// Returns selection rule for the associated control
		/// </summary>
		public override System.Windows.Forms.Design.SelectionRules SelectionRules
		{
			get
			{
				//  Which means clear the bit
				return base.SelectionRules & (System.Windows.Forms.Design.SelectionRules)((~(int)SelectionRules.AllSizeable) & ~(int)SelectionRules.Moveable);
			}
		}

        #endregion SelectionRules	
	
		#region WndProc

		/// <summary>
		/// Handles scroll events for the scrollbars AND for when the autoscroll property changes.
		/// This is to force the SelectionManager to refresh because under certain circumstances
		/// the ScrollableControlDesigner does not do that if it is not associated with a
		/// ParentControlDesigner
		/// </summary>
		/// <param name="m"></param>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			base.WndProc (ref m);

			int msg = m.Msg;

			// 0x114 and 0x115 are WM_HSCROLL and WM_VSCROLL. The base runs first, so the scroll
			// has already happened before selection is refreshed.
			if (msg == 0x114 || msg == 0x115)
			{
				// SelectionManager is not public, so it is found by name in the System.Design
				// assembly, and its Refresh is called by reflection. If the type or service is
				// missing, the refresh is skipped and only the repaint runs.
				Type selMgr = System.Reflection.Assembly.GetAssembly(typeof(ScrollableControlDesigner)).GetType("System.Windows.Forms.Design.Behavior.SelectionManager");

				if (selMgr != null)
				{
					object mgrComponent = GetService(selMgr);

					if (mgrComponent != null)
					{
						MethodInfo mi =  selMgr.GetMethod("Refresh");
						mi.Invoke(mgrComponent, null);
					}
				}

				// invalidate entire control 
				//
				Control.Invalidate();

				// force repaint
				//
				Control.Update();
			}
		}

        #endregion WndProc	
		
		#region AddDefaultVerbs

		//	This override stops the 'Edit Tab Order' verb from
		//	showing up in the DesignTimeVerbs.
		//
        /// <summary>
		/// Indicates whether or not to add default verbs for the associated object.
		/// </summary>
		protected override bool AddDefaultVerbs
		{
			// Returning false keeps the base from adding its default verbs to this designer.
			get { return false; }
		}

        #endregion AddDefaultVerbs	
	
	}

}
