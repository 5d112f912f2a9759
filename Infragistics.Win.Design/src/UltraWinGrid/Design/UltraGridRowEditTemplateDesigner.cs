/*
 * Gives an UltraGridRowEditTemplate its design-time behaviour: it blocks templates from nesting
 * inside each other, lets clicks on the template's scroll bars reach the control, and repaints the
 * surface after a scroll. It also runs a wizard that fills the template with generated controls. A
 * newly dropped template is hidden, gets AutoScroll, and opens the wizard at once. The designer
 * verb and the smart tag action open the same wizard again later. When the wizard returns OK, one
 * designer transaction removes the deselected controls, then adds a row of labels, then label and
 * cell-proxy pairs, then OK/Cancel buttons, each step starting at the Y coordinate the previous
 * one returned.
 */
using System;
using System.CodeDom;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Reflection;
using System.Security.Permissions;
using System.Text.RegularExpressions;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

using Infragistics.Shared;
using Infragistics.Win.Design;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;

namespace Infragistics.Win.UltraWinGrid.Design
{
	/// <summary>
	/// Provides the designer for the UltraGridRowEditTemplate
	/// </summary>
	/// <seealso cref="UltraGridRowEditTemplate"/>
	[
	System.Runtime.InteropServices.ComVisible(false),
	System.Security.Permissions.PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust"),
	System.Security.Permissions.PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust"),
	]
	public class UltraGridRowEditTemplateDesigner : UltraParentControlDesigner
	{
		/// <summary>
		/// Created on first use by the Wizard property, reused for every later showing, and
		/// disposed together with the designer.
		/// </summary>
		private UltraGridRowEditTemplateWizard	wizard;
		/// <summary>
		/// Matches any single non-word character; CreateSafeName strips these so column and
		/// property names can be turned into control names.
		/// </summary>
		private Regex							rxControlName = new Regex(@"\W");
		private DesignerActionListCollection	actionLists;
		/// <summary>
		/// Keeps the wizard verb from being appended again each time Verbs is read.
		/// </summary>
		private bool							verbsAdded = false;

		/// <summary>
		/// Gap in pixels between generated controls and between them and the template's edges.
		/// </summary>
		private const int PADDING_BETWEEN_CONTROLS	= 5;
		/// <summary>
		/// Height that CalculateNextControlPosition keeps free at the bottom of each column for the
		/// OK/Cancel buttons.
		/// </summary>
		private const int BUTTON_HEIGHT				= 23;

		/// <summary>
		/// Results of the hit-test message sent in GetHitTest that mean the point lies on the
		/// horizontal or the vertical scroll bar.
		/// </summary>
		private const int HTHSCROLL					= 6;
		private const int HTVSCROLL					= 7;

		/// <summary>
		/// Scroll notifications that WndProc answers by refreshing the design surface.
		/// </summary>
		private const int WM_HSCROLL				= 0x0114;
		private const int WM_VSCROLL				= 0x0115;

		/// <summary>
		/// Collection of logical UI actions that can appear in the smart tag panel of the associated UltraGridRowEditTemplate.
		/// </summary>
		/// <seealso cref="UltraGridRowEditTemplate.Site"/>
		/// <seealso cref="DesignerActionList"/>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				// Built once and cached; the action list gets the control cast to the template
				// type, or null if the cast fails.
				if ((null == this.actionLists))
				{
					this.actionLists = new DesignerActionListCollection();
					this.actionLists.Add(new UltraGridRowEditTemplateActionList(this.Control as UltraGridRowEditTemplate));
				}

				return this.actionLists;
			}
		}

		/// <summary>
		/// Determines if the UltraGridRowEditTemplate can be parented by the container controllling the specified designer
		/// </summary>
		/// <param name="parentDesigner"></param>
		/// <returns></returns>
		public override bool CanBeParentedTo(IDesigner parentDesigner)
		{
			// if there isn't a valid parent or the parent is an UltraGridRowEditTemplate then return false;
			if (parentDesigner == null || parentDesigner.Component is Infragistics.Win.UltraWinGrid.UltraGridRowEditTemplate)
				return false;

			// otherwise return true
			return true;
		}

		/// <summary>
		/// Determines if the UltraGridRowEditTemplate can be parent to the target control
		/// </summary>
		/// <param name="control"></param>
		/// <returns></returns>
		public override bool CanParent(Control control)
		{
			// if the control is an UltraGridRowEditTemplate then return false;
			return !(control is UltraGridRowEditTemplate);
		}

		/// <summary>
		/// Determines if the UltraGridRowEditTemplate can be parent to the target control
		/// </summary>
		/// <param name="controlDesigner"></param>
		/// <returns></returns>
		public override bool CanParent(ControlDesigner controlDesigner)
		{
			// if the control is an UltraGridRowEditTemplate then return false;
			if (controlDesigner == null || controlDesigner.Control is UltraGridRowEditTemplate)
				return false;

			// otherwise return true
			return true;
		}

		/// <summary>
		/// Release the unmanaged resources used by the designer.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// The wizard form exists only if the Wizard property was read, and it is released only
			// on explicit disposal.
			if (disposing)
			{
				if (this.wizard != null)
					this.wizard.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Determines whether hwnd was hit
		/// </summary>
		/// <param name="point"></param>
		/// <returns></returns>
		protected override bool GetHitTest(Point point)
		{
			// First call the base's method. We want the glyph manager to do its job.
			// 
			if ( base.GetHitTest( point ) )
				return true;

			// A hard cast, so this throws if the designer is attached to any other control type.
			UltraGridRowEditTemplate template = (UltraGridRowEditTemplate)this.Control;
			// The message needs a window handle, and the template only shows scroll bars when
			// AutoScroll is on.
			if (template.IsHandleCreated	&&
				template.AutoScroll)
			{
				// Packs the point into one value with Y in the high 16 bits and X in the low 16;
				// for example, (10, 3) becomes 3 << 16 | 10 = 196618.
				int dwPos = ((point.Y << 16) | (point.X & 0xffff));
				IntPtr intptr = Infragistics.Win.NativeWindowMethods.SendMessage(template.Handle, 132, IntPtr.Zero, new IntPtr(dwPos));

				int result = (int)intptr;

				// Returning true lets a click on either scroll bar go to the control, so the
				// template can be scrolled on the design surface.
				if (result == HTHSCROLL || result == HTVSCROLL)
					return true;
			}

			// Any other point is handled by the designer as usual.
			return false;
		}

		/// <summary>
		/// Called after the control has been added to the parent control and is displayed on the screen.
		/// </summary>
		/// <param name="component">The component that this designer is associated with.</param>
		public override void Initialize(IComponent component)
		{
			// call the base implementation
			base.Initialize(component);
		}

		/// <summary>
		/// Called when a new child control is created and it's dimensions are not provided.
		/// </summary>
		/// <param name="defaultValues"></param>
		public override void InitializeNewComponent(IDictionary defaultValues)
		{
			// The base runs first, so the component is set up before its defaults are changed.
			base.InitializeNewComponent (defaultValues);

			UltraGridRowEditTemplate template = this.Control as UltraGridRowEditTemplate;

			if (template != null)
			{
				// set the visible property to false to overriden the default value of true
				PropertyDescriptor descriptor = TypeDescriptor.GetProperties(template)["Visible"];
				// Set through the property descriptor rather than directly, so the change passes
				// through the type descriptor's property handling and raises change notifications.
				descriptor.SetValue(template, false);

				// Also made the AutoScroll on by default.
				// 
				PropertyDescriptor autoScrollPropertyDescriptor = TypeDescriptor.GetProperties( template )["AutoScroll"];
				autoScrollPropertyDescriptor.SetValue( template, true );
			}

			// The wizard opens as soon as a new template is created, so it can be filled right
			// away.
			this.ShowTemplateWizard();		
		}

		/// <summary>
		/// Gets the design-time verbs supported by the component associated with the designer.
		/// </summary>
		public override DesignerVerbCollection Verbs
		{
			get
			{
				// The wizard verb is appended to the collection the base returns; verbsAdded stops
				// it from being appended again on later reads.
				DesignerVerbCollection verbs = base.Verbs;

				if ( !verbsAdded && verbs != null )
				{
					verbs.Add(new DesignerVerb(SR.GetString("UltraGridRowEditTemplateActionList_M_ShowTemplateWizard_DisplayName"), new EventHandler(OnShowWizardVerbClicked)));
					verbsAdded = true;
				}
	    
				return verbs;
			}
		}

		private UltraGridRowEditTemplateWizard Wizard
		{
			get
			{
				// Nothing is cached when Control is not a template, so ShowTemplateWizard returns
				// early and can try again on a later call.
				if ((null == this.wizard))
				{
					UltraGridRowEditTemplate template = this.Control as UltraGridRowEditTemplate;

					if ( template == null )
						return null;

					// The wizard gets the template and the designer host.
					this.wizard = new UltraGridRowEditTemplateWizard(template, this.GetService(typeof(IDesignerHost)) as IDesignerHost);
					this.wizard.StartPosition = FormStartPosition.CenterParent;
				}
				return this.wizard;
			}
		}

		/// <summary>
		/// To asist in correctly updating the design surface on scroll a WndProc function has been added
		/// </summary>
		/// <param name="m"></param>
		protected override void WndProc(ref Message m)
		{
			// The base processes the message first, so the refresh below repaints the state that
			// results from the scroll.
			base.WndProc(ref m);

			switch (m.Msg)
			{
				// Refresh the design view when the template is scrolled.
				// 
				case WM_HSCROLL:
				case WM_VSCROLL:
				{
					// The selection manager type is looked up by name in the assembly that holds
					// ScrollableControlDesigner and then fetched as a designer service. Its
					// Refresh redraws the selection adornments so they follow the scrolled child
					// controls. If either the type or the service is missing, this step is
					// skipped.
					Type selectionManagerType = System.Reflection.Assembly.GetAssembly( typeof( System.Windows.Forms.Design.ScrollableControlDesigner ) ).GetType( "System.Windows.Forms.Design.Behavior.SelectionManager" );
					if ( null != selectionManagerType )
					{
						object selectionManager = this.GetService( selectionManagerType );

						if ( null != selectionManager )
						{
							System.Reflection.MethodInfo refreshMethod = selectionManagerType.GetMethod( "Refresh" );
							refreshMethod.Invoke( selectionManager, null );
						}
					}

					// Invalidate followed by Update forces the template to repaint at once, not at
					// the next idle paint.
					this.Control.Invalidate( );
					this.Control.Update( );
				}
				break;
			}
		}

		#region CalculateNextControlPosition

		/// <summary>
		/// Returns where the next label and editor pair goes: either directly below the current
		/// one, or at the top of a new column just right of rightEdgeOfColumn. The new column
		/// starts when the next row, or the row after it, would pass the control's height once the
		/// button band and horizontal scroll bar are counted. For example, with Height 200, row
		/// height 20, buttons reserved (28) and a 17-pixel scroll bar: at Y 100, 165 and 190 both
		/// fit, so the next Y is 125; at Y 125, 215 exceeds 200, so a new column starts at topRowY.
		/// </summary>
		private Point CalculateNextControlPosition(Point currentPosition, int controlHeight, int rightEdgeOfColumn, int topRowY, bool saveSpaceForButtons)
		{
			Point result;

			int heightOfButtons = saveSpaceForButtons ? (BUTTON_HEIGHT + PADDING_BETWEEN_CONTROLS) : 0;

			int nextBottomEdge = currentPosition.Y + controlHeight + heightOfButtons + SystemInformation.HorizontalScrollBarHeight;
			int potentialNextBottomEdge = nextBottomEdge + controlHeight + PADDING_BETWEEN_CONTROLS;

			if (nextBottomEdge > this.Control.Height || potentialNextBottomEdge > this.Control.Height)
			{
				result = new Point(rightEdgeOfColumn + PADDING_BETWEEN_CONTROLS, topRowY);
			}
			else
			{
				result = new Point(currentPosition.X, currentPosition.Y + controlHeight + PADDING_BETWEEN_CONTROLS);
			}

			return result;
		}


		#endregion	//CalculateNextControlPosition

		#region CreateButtonClickEventHandler

		/// <summary>
		/// Looks in the CodeDOM class declaration that the button's site supplies for the handler
		/// method named eventName. Into each matching method it appends explanatory comments and a
		/// call that closes the template. If the site supplies no class declaration, nothing is
		/// generated.
		/// </summary>
		private static void CreateButtonClickEventHandler(UltraButton button, string eventName, bool closeParameter, CodeFieldReferenceExpression template)
		{
			CodeTypeDeclaration mainClass = button.Site.GetService(typeof(CodeTypeDeclaration)) as CodeTypeDeclaration;

			if (null == mainClass)
				return;

			IEnumerator classMemberEnumerator = mainClass.Members.GetEnumerator();

			while (classMemberEnumerator.MoveNext())
			{
				CodeMemberMethod currentMethod = classMemberEnumerator.Current as CodeMemberMethod;

				if (null != currentMethod && currentMethod.Name == eventName)
				{
					string commentStatement = SR.GetString("UltraGridRowEditTemplateDesigner_AutoGeneratedComment");
					currentMethod.Statements.Add(
						new CodeCommentStatement(commentStatement));

					currentMethod.Statements.Add(
						new CodeCommentStatement(string.Empty));

					string methodName;
					if (closeParameter)
						methodName = SR.GetString("UltraGridRowEditTemplateDesigner_AutoGeneratedButtonClickComment_Ok");
					else
						methodName = SR.GetString("UltraGridRowEditTemplateDesigner_AutoGeneratedButtonClickComment_Cancel");

					currentMethod.Statements.Add(new CodeCommentStatement(methodName));

					// Produces this.<template field>.Close(true) for OK and Close(false) for
					// Cancel.
					CodeMethodInvokeExpression methodCall = new CodeMethodInvokeExpression( template, "Close", new CodeExpression[] { new CodePrimitiveExpression(closeParameter) } );
					currentMethod.Statements.Add(methodCall);
				}
			}
		}

		#endregion	//CreateButtonClickEventHandler

		#region CreateButtons

		/// <summary>
		/// Places the requested buttons in one row at startY, registers them as the template
		/// dialog's accept and cancel buttons, and gives each button without a Click handler a
		/// generated one.
		/// </summary>
		private void CreateButtons(IDesignerHost host, UltraGridRowEditTemplate template, int startY)
		{
			
			INameCreationService nameCreationService = this.GetService(typeof(INameCreationService)) as INameCreationService;

			UltraButton okButton = null;
			UltraButton cancelButton = null;


			if (this.Wizard.ShouldCreateOk)
			{
				// Create a component name dynamically
				if ( nameCreationService != null )
				{
					// Probes names until IsValidName accepts one: if btnTemplateOk and
					// btnTemplateOk1 are rejected, the button is named btnTemplateOk2.
					int count = 1;
					string ugBtnOkName = "btnTemplateOk";
					while ( ! nameCreationService.IsValidName( ugBtnOkName ) )
						ugBtnOkName = "btnTemplateOk" + count++;

					okButton = host.CreateComponent( typeof( UltraButton ), ugBtnOkName ) as UltraButton;
				}
				else
					okButton = host.CreateComponent( typeof( UltraButton ) ) as UltraButton;


				okButton.Text = SR.GetString("UltraGridRowEditTemplateDesigner_DefaultOKButtonText");
				okButton.Location = new Point(PADDING_BETWEEN_CONTROLS, startY);
				template.Controls.Add(okButton);

				// Pressing Enter in the template's dialog maps to this button.
				template.DialogSettings.AcceptButton = okButton;
			}

			if (this.Wizard.ShouldCreateCancel)
			{
				// Create a component name dynamically
				if ( nameCreationService != null )
				{
					int count = 1;
					string ugBtnCancelName = "btnTemplateCancel";
					while ( ! nameCreationService.IsValidName( ugBtnCancelName ) )
						ugBtnCancelName = "btnTemplateCancel" + count++;

					cancelButton = host.CreateComponent( typeof( UltraButton ), ugBtnCancelName ) as UltraButton;
				}
				else 
					cancelButton = host.CreateComponent(typeof(UltraButton)) as UltraButton;
				
				cancelButton.Text = SR.GetString("UltraGridRowEditTemplateDesigner_DefaultCancelButtonText");
				
				// Cancel sits just right of OK, or at the left padding when no OK button was made.
				cancelButton.Location = new Point((okButton != null)
					? okButton.Right + PADDING_BETWEEN_CONTROLS
					: PADDING_BETWEEN_CONTROLS, startY);
				
				template.Controls.Add(cancelButton);

				template.DialogSettings.CancelButton = cancelButton;
			}

			// With no buttons there are no handlers to wire up.
			if (okButton == null && cancelButton == null)
				return;


			// Get the IEventBindingService to create the click handler
			IEventBindingService eventService = this.GetService(typeof(IEventBindingService)) as IEventBindingService;

			if(eventService != null)
			{
				EventDescriptorCollection events = TypeDescriptor.GetEvents( typeof( UltraButton ) );
				EventDescriptor eventDesc = events.Find("Click", false);

				if(eventDesc != null)
				{
					PropertyDescriptor eventProp = eventService.GetEventProperty( eventDesc );
					
					if(eventProp != null)
					{
						// The generated Close call refers to the template through a field named
						// after the template's component Name.
						CodeFieldReferenceExpression templateReference = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), template.Name);

						object okButtonValue = null;
						if (okButton != null)
						{
							// Only a button with no Click handler yet gets one; an existing
							// binding is left as it is. SetValue binds the event to the new method
							// name before CreateButtonClickEventHandler looks that method up by
							// name.
							okButtonValue = eventProp.GetValue(okButton);
							if(okButtonValue == null)
							{
								okButtonValue = eventService.CreateUniqueMethodName(okButton, eventDesc);
								eventProp.SetValue(okButton, okButtonValue);
								UltraGridRowEditTemplateDesigner.CreateButtonClickEventHandler(okButton, okButtonValue.ToString(), true, templateReference);
							}
						}

						if (cancelButton != null)
						{
							// The same variable is reused for the Cancel button's handler name.
							okButtonValue = eventProp.GetValue(cancelButton);
							if(okButtonValue == null)
							{
								okButtonValue = eventService.CreateUniqueMethodName(cancelButton, eventDesc);
								eventProp.SetValue(cancelButton, okButtonValue);
								UltraGridRowEditTemplateDesigner.CreateButtonClickEventHandler(cancelButton, okButtonValue.ToString(), false, templateReference);
							}
						}
					}
				}
			}
			
		}

		#endregion	//CreateButtons

		#region CreateEditors

		/// <summary>
		/// For each column chosen in the wizard, adds a caption label and an UltraGridCellProxy
		/// bound to that column by ColumnKey. The pairs flow down a column and wrap into new
		/// columns. Returns the Y just below the lowest pair plus padding, where CreateButtons puts
		/// its row.
		/// </summary>
		private int CreateEditors(IDesignerHost host, UltraGridRowEditTemplate template, int startY, bool saveSpaceForButtons)
		{
			// Tracks the lowest bottom edge of any pair so far; when startY is 0, the padding is
			// used as the minimum.
			int editorStartY	= (startY == 0)
				? PADDING_BETWEEN_CONTROLS
				: startY;

			// The first pair starts at startY, which is the value CreateLabels returned.
			Point currentPosition = new Point(PADDING_BETWEEN_CONTROLS, startY);

			
			foreach (string columnName in this.Wizard.EditorsToGenerate)
			{
				INameCreationService nameCreationService = this.GetService(typeof(INameCreationService)) as INameCreationService;

				// Uses the template's row to reach the column, so the column's Key can serve as
				// both the caption and the binding key.
				UltraGridCell cell = template.Row.Cells[columnName];
				
				string safeName = CreateSafeName(columnName);
				
				// Create label
				//
				UltraLabel label = null;
				if ( nameCreationService != null )
				{
					int count = 1;
					string ugLblName = string.Format( "lbl{0}", safeName );
					// Same probing as for the buttons: lbl<name>, then lbl<name>1, lbl<name>2 and
					// so on.
					while ( ! nameCreationService.IsValidName( ugLblName ) )
						ugLblName = string.Format( "lbl{0}{1}", safeName, count++ ); ;

					label = host.CreateComponent( typeof( UltraLabel ), ugLblName ) as UltraLabel;
				}
				else
					label = host.CreateComponent( typeof( UltraLabel ) ) as UltraLabel;

				label.Text		= cell.Column.Key + ":";
				label.Location	= currentPosition;
				// Tag holds the column name, which lets RemoveEditors find this label later.
				label.Tag		= columnName;
				template.Controls.Add(label);
				label.BringToFront();

				UltraGridCellProxy ultraGridCell = null;
				if ( nameCreationService != null )
				{
					int count = 1;
					string ugCpName = string.Format( "ugcp{0}", safeName );
					while ( ! nameCreationService.IsValidName( ugCpName ) )
						ugCpName = string.Format( "ugcp{0}{1}", safeName, count++ ); ;

					ultraGridCell = host.CreateComponent( typeof( UltraGridCellProxy ), ugCpName ) as UltraGridCellProxy;
				}
				else
					ultraGridCell = host.CreateComponent( typeof( UltraGridCellProxy ) ) as UltraGridCellProxy;
									
				
				ultraGridCell.ColumnKey = cell.Column.Key;
				// The editor sits right of its label, top-aligned with it.
				ultraGridCell.Location = new Point(label.Right + PADDING_BETWEEN_CONTROLS, label.Top);
				template.Controls.Add(ultraGridCell);
				ultraGridCell.BringToFront();


				// The label takes the editor's height, so the pair has one row height for the
				// layout calculation.
				label.Height = ultraGridCell.Height;
				
				editorStartY	= Math.Max(editorStartY, currentPosition.Y + label.Height);

				currentPosition = this.CalculateNextControlPosition(
					currentPosition, 
					label.Height, 
					ultraGridCell.Right, 
					startY,
					saveSpaceForButtons);

			}

			return editorStartY + PADDING_BETWEEN_CONTROLS;
		}

		#endregion	//CreateEditors

		#region CreateLabels

		/// <summary>
		/// Lays out one label per wizard-selected name in a single row from left to right, binding
		/// each label's Text to the template property of that name. Returns the Y below the tallest
		/// label plus padding. With no labels it returns 0 + 0 + 5 = 5.
		/// </summary>
		private int CreateLabels(IDesignerHost host, UltraGridRowEditTemplate template)
		{
			int maxHeight = 0;

			Point currentPosition = Point.Empty;

			foreach (string labelName in this.Wizard.LabelsToGenerate)
			{
				// Point.Empty marks that no label has been placed yet; the first label starts at
				// the padding on both axes.
				if (currentPosition == Point.Empty)
				{
					currentPosition = new Point(PADDING_BETWEEN_CONTROLS, PADDING_BETWEEN_CONTROLS);
				}
				
				UltraLabel label = null;

				INameCreationService nameCreationService = this.GetService(typeof(INameCreationService)) as INameCreationService;

				if ( nameCreationService != null )
				{
					// The safe name is needed only for building a name, so it is computed only
					// when the naming service exists.
					string safeName = CreateSafeName(labelName);
					int count = 1;
					string ugLblName = string.Format( "lbl{0}", safeName );
					while ( ! nameCreationService.IsValidName( ugLblName ) )
						ugLblName = string.Format( "lbl{0}{1}", safeName, count++ ); ;

					label = host.CreateComponent( typeof( UltraLabel ), ugLblName ) as UltraLabel;
				}
				else
					label = host.CreateComponent( typeof( UltraLabel ) ) as UltraLabel;

				label.Location	= currentPosition;
				label.Tag		= labelName;
				template.Controls.Add(label);
				label.BringToFront();
				// Binds the label's Text to the template property named labelName, then sets Text
				// to that name directly.
				label.DataBindings.Add("Text", template, labelName);
				label.Text		= labelName;

				maxHeight		= Math.Max(maxHeight, label.Height);

				// The next label starts just right of this one on the same row.
				currentPosition	= new Point(label.Right + PADDING_BETWEEN_CONTROLS, currentPosition.Y);
			}


			return currentPosition.Y + maxHeight + PADDING_BETWEEN_CONTROLS;
		}

		#endregion	//CreateLabels

		#region CreateSafeName

		private string CreateSafeName(string originalName)
		{
			// Spaces become underscores first, then every other non-word character is removed;
			// "Unit Price ($)" becomes "Unit_Price_".
			string safeName = originalName.Replace(' ', '_');
			safeName = this.rxControlName.Replace(safeName, string.Empty);

			return safeName;
		}

		#endregion	//CreateSafeName

		#region OnShowWizardVerbClicked

		private void OnShowWizardVerbClicked(object sender, EventArgs e)
		{
			this.ShowTemplateWizard();
		}

		#endregion	//OnShowWizardVerbClicked

		#region RemoveEditors

		/// <summary>
		/// Walks parentControl's tree recursively and destroys each cell proxy whose ColumnKey is
		/// listed and each label whose Tag text is listed. Controls that do not match are searched
		/// for nested children. Matches are collected first and destroyed after the loop, so the
		/// Controls collection is not changed while it is being enumerated.
		/// </summary>
		private void RemoveEditors(IDesignerHost host, List<string> editorsToRemove, Control parentControl)
		{
			if (null == editorsToRemove || editorsToRemove.Count == 0)
				return;

			List<Control> controlsToRemove = new List<Control>();

			foreach (Control controlToCheck in parentControl.Controls)
			{
				UltraGridCellProxy ultraGridCell = controlToCheck as UltraGridCellProxy;

				if (null != ultraGridCell)
				{
					if (editorsToRemove.Contains(ultraGridCell.ColumnKey))
					{
						controlsToRemove.Add(ultraGridCell);
					}
				}
				else if (controlToCheck is UltraLabel && controlToCheck.Tag != null && editorsToRemove.Contains( controlToCheck.Tag.ToString()))
				{
					controlsToRemove.Add(controlToCheck);
				}
				else
				{
					RemoveEditors(host, editorsToRemove, controlToCheck);
				}

			}

			foreach (Control controlToRemove in controlsToRemove)
			{
				host.DestroyComponent(controlToRemove);
			}

		}

		#endregion	//RemoveEditors

		#region ShowTemplateWizard

		/// <summary>
		/// Shows the wizard modally, through IUIService when that service exists, and otherwise
		/// with a plain ShowDialog. Any result but OK leaves the template unchanged.
		/// </summary>
		private void ShowTemplateWizard()
		{
			if ( this.Wizard == null )
				return;

			IDesignerHost host = this.GetService(typeof(IDesignerHost)) as IDesignerHost;
			if (host == null)
				return;

			DialogResult result;

			IUIService uiService = this.GetService(typeof(IUIService)) as IUIService;

			if (null != uiService)
			{
				result = uiService.ShowDialog(this.Wizard);
			}
			else
			{
				result = this.Wizard.ShowDialog();
			}

			if (result != DialogResult.OK)
				return;

			DesignerTransaction designerTransaction = null;
			try
			{
				// Creating a transaction will add all designer actions.
				designerTransaction = host.CreateTransaction("UltraGridRowEditTemplateAutoGeneration");

				// Refresh the referenced assemblies
				//
				ITypeResolutionService typeResolutionService = this.GetService(typeof(ITypeResolutionService)) as ITypeResolutionService;
				// Asks the type resolution service to reference the assembly that contains
				// UltraLabel, so the generated controls' types resolve in the project.
				if (typeResolutionService != null)
					typeResolutionService.ReferenceAssembly( typeof( Infragistics.Win.Misc.UltraLabel ).Assembly.GetName() );

				UltraGridRowEditTemplate template = (UltraGridRowEditTemplate)this.Control;

				// The labels chosen for removal are appended to the editors list, so a single
				// RemoveEditors pass handles both.
				List<string> editorsToRemove = this.Wizard.EditorsToRemove;
				editorsToRemove.AddRange(this.Wizard.LabelsToRemove);

				if (null != editorsToRemove)
				{
					this.RemoveEditors(host, editorsToRemove, template);
				}

				// Order matters: labels set the top row, editors start below it, and the buttons
				// go below the editors.
				int verticalPosition = this.CreateLabels(host, template);
				// Space for the button row is kept free only when at least one button will be
				// created.
				verticalPosition = this.CreateEditors(host, template, verticalPosition, this.Wizard.ShouldCreateCancel || this.Wizard.ShouldCreateOk);
				this.CreateButtons(host, template, verticalPosition);
			}
			catch (CheckoutException ex)
			{
				// A checkout the user cancelled ends the operation quietly; any other checkout
				// failure is rethrown, and the finally block runs in both cases.
				if (ex == CheckoutException.Canceled)
					return;

				throw;
			}
			catch (System.InvalidOperationException)
			{
				// An InvalidOperationException cancels the transaction and is not passed on.
				if (null != designerTransaction)
					designerTransaction.Cancel();
			}
			finally
			{
				if (null != designerTransaction)
					designerTransaction.Commit();
			}

		}

		#endregion	//ShowTemplateWizard

		#region UltraGridRowEditTemplateActionList

		/// <summary>
		/// Provides the DesignerActionList for the <see cref="UltraGridRowEditTemplate"/>
		/// </summary>
		[
		System.Security.Permissions.PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust"),
		System.Security.Permissions.PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust"),
		]
		public class UltraGridRowEditTemplateActionList : UltraActionListBase<UltraGridRowEditTemplate>
		{
			/// <summary>
			/// Initializes a new instance of <see cref="UltraGridRowEditTemplateActionList"/>
			/// </summary>
			/// <param name="template">A reference to the UltraGridRowEditTemplate for which the associated ActionList has been created.</param>
			public UltraGridRowEditTemplateActionList(UltraGridRowEditTemplate template) : base(template)
			{
			}

			/// <summary>
			/// Creates the collection of all ActionItems for the associated DesignerActionList.
			/// </summary>
			/// <param name="actionItems"></param>
			protected override void CreateActionItems(DesignerActionItemCollection actionItems)
			{
				// The smart tag panel shows the DisplayMode property and a link that runs the
				// wizard.
				this.AddActionPropertyItem(actionItems, "DisplayMode", SR.GetString("UltraGridRowEditTemplateActionList_P_DisplayMode_DisplayName"), "DisplayMode");
				this.AddActionMethodItem(actionItems, this, "ShowTemplateWizard", SR.GetString("UltraGridRowEditTemplateActionList_M_ShowTemplateWizard_DisplayName"), null, SR.GetString("UltraGridRowEditTemplateActionList_M_ShowTemplateWizard_Description"));
			}

			/// <summary>
			/// Returns/sets the display mode of the template.
			/// </summary>
			public RowEditTemplateDisplayMode DisplayMode
			{
				get
				{
					return this.GetValueTypeValue<RowEditTemplateDisplayMode>("DisplayMode");
				}
				set
				{
					this.SetValue("DisplayMode", value, true);
				}
			}

			/// <summary>
			/// Shows the wizard that generates the contents of the template.
			/// </summary>
			public void ShowTemplateWizard()
			{
				// The nested class can call the enclosing designer's private ShowTemplateWizard;
				// nothing happens if Designer is not this designer type.
				UltraGridRowEditTemplateDesigner designer = this.Designer as UltraGridRowEditTemplateDesigner;

				if (designer != null)
					designer.ShowTemplateWizard();
			}
		}

		#endregion	//UltraGridRowEditTemplateActionList
	}
	
}
