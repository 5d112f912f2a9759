/*
 * Builds one labelled editor row for a GenericProperty. The constructor sizes a label to the
 * property name, places an editor matching the property type to its right, and wires the editor's
 * change events to GenericChangedEvent. Supported types are text, date, integer, double, check
 * box, employee picker and combo list, plus a header group box for separators. The handler copies
 * the editor's current value into the property's PropertyValue, so the property object follows the
 * user's edits. LabelWidht lets a container realign the row to a given label width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Prime.Common;
using Prime.Client.Controls.PanelManager;
using Prime;
using Prime.Client.Properties;
using Prime.Entities;

namespace Prime.Client.Controls
{
	public sealed class GenericControl : UserControl
	{
		/// <summary>
		/// Property this row edits. Its Type picks the editor, and its Name is used both as the
		/// label text and as the editor's control name, which the lookups by name rely on.
		/// </summary>
		private readonly GenericProperty me;
		/// <summary>
		/// Gap in pixels between label and editor, and after the editor, in every width
		/// calculation.
		/// </summary>
		private int seperationDefault = 3;
		public GenericControl(GenericProperty me)
		{
			// Any exception during construction, including an unsupported type, goes to
			// Globals.HandleException, and the control is left partly built.
			try
			{
				InitializeComponent();
				this.DoubleBuffered = true;
				this.me = me;
				this.BackColor = Color.Transparent;
				this.ultraLabelGeneric.Anchor = ((AnchorStyles.Top | AnchorStyles.Left));
				this.ultraLabelGeneric.Text = me.Name;
				// Label width is the measured text width, truncated, plus the gap. A name
				// measuring 57.4 pixels gives 57 + 3 = 60, and the editor is then placed at x =
				// 63.
				float width = this.CreateGraphics().MeasureString(me.Name, this.Font, 1000).Width;
				this.ultraLabelGeneric.Width = (int)width + this.SeperationDefault;
				Control widthC;
				switch (me.Type)
				{
					case PropertyTypes.TextBox:
						UltraTextEditor textBox = new UltraTextEditor()
						{
							TabIndex = me.OrderNumber,
							Text = string.Empty
						};
						textBox.BringToFront();
						widthC = textBox;
						widthC.Location = new Point(this.ultraLabelGeneric.Width + this.SeperationDefault, 0);
						widthC.Name = me.Name;
						widthC.TextChanged += this.GenericChangedEvent;
						this.Controls.Add(widthC);
						// Row width is label, gap, editor, gap. The editor is found by name here
						// and by index 1 elsewhere; both resolve to the control added right after
						// the designer label.
						this.Width = this.ultraLabelGeneric.Width + this.SeperationDefault + this.Controls[this.me.Name].Width + this.SeperationDefault;
						break;
					case PropertyTypes.DateTimeEditor:
						UltraDateTimeEditor dateEdit = new UltraDateTimeEditor()
						{
							TabIndex = me.OrderNumber,
							DateTime = DateTime.Now
						};
						dateEdit.BringToFront();
						dateEdit.ValueChanged += this.GenericChangedEvent;

						widthC = dateEdit;
						widthC.Location = new Point(this.ultraLabelGeneric.Width + this.SeperationDefault, 0);
						widthC.Name = me.Name;
						widthC.TextChanged += this.GenericChangedEvent;
						this.Controls.Add(widthC);
						this.Width = this.ultraLabelGeneric.Width + this.SeperationDefault + this.Controls[1].Width + this.SeperationDefault;
						break;
					case PropertyTypes.NumericEditorInt:
						UltraNumericEditor intEdit = new UltraNumericEditor()
						{
							TabIndex = me.OrderNumber,
							NumericType = NumericType.Integer
						};
						intEdit.BringToFront();
						intEdit.ValueChanged += this.GenericChangedEvent;

						widthC = intEdit;
						widthC.Location = new Point(this.ultraLabelGeneric.Width + this.SeperationDefault, 0);
						widthC.Name = me.Name;
						widthC.TextChanged += this.GenericChangedEvent;
						this.Controls.Add(widthC);
						this.Width = this.ultraLabelGeneric.Width + this.SeperationDefault + this.Controls[1].Width + this.SeperationDefault;
						break;
					case PropertyTypes.NumericEditorDouble:
						UltraNumericEditor doubleEdit = new UltraNumericEditor()
						{
							TabIndex = me.OrderNumber,
							NumericType = NumericType.Double
						};
						doubleEdit.BringToFront();
						doubleEdit.ValueChanged += this.GenericChangedEvent;
						widthC = doubleEdit;
						widthC.Location = new Point(this.ultraLabelGeneric.Width + this.SeperationDefault, 0);
						widthC.Name = me.Name;
						this.Controls.Add(widthC);
						this.Width = this.ultraLabelGeneric.Width + this.SeperationDefault + this.Controls[1].Width + this.SeperationDefault;
						break;
					case PropertyTypes.CheckBox:
						UltraCheckEditor boolEdit = new UltraCheckEditor()
						{
							TabIndex = me.OrderNumber,
							Text = string.Empty
						};
						boolEdit.BringToFront();
						boolEdit.CheckedChanged += this.GenericChangedEvent;

						widthC = boolEdit;
						widthC.Location = new Point(this.ultraLabelGeneric.Width + this.SeperationDefault, 0);
						widthC.Name = me.Name;
						this.Controls.Add(widthC);
						this.Width = this.ultraLabelGeneric.Width + this.SeperationDefault + this.Controls[1].Width + this.SeperationDefault;
						break;
					case PropertyTypes.Employee:
						// Value = null leaves the empty picker unchanged, so no ValueChanged fires
						// during construction. Neither this case nor the list case sets the row
						// width.
						EmployeeSelectionTextBox employeeSelectionTextBox = new EmployeeSelectionTextBox()
						{
							TabIndex = this.me.OrderNumber,
							Value = null,
						};
						employeeSelectionTextBox.BringToFront();
						employeeSelectionTextBox.ValueChanged += this.GenericChangedEvent;
						widthC = employeeSelectionTextBox;
						widthC.Location = new Point(this.ultraLabelGeneric.Width + this.SeperationDefault, 0);
						widthC.Name = this.me.Name;
						// Label and picker are enabled only when EditPriviledge is empty.
						this.ultraLabelGeneric.Enabled = GetIsEditable(this.me.EditPriviledge);
						widthC.Enabled = GetIsEditable(this.me.EditPriviledge);
						this.Controls.Add(widthC);
						break;
					case PropertyTypes.ListBox:
						UltraComboEditor comboEdit = new UltraComboEditor()
						{
							TabIndex = me.OrderNumber,
							Value = null,
							Nullable = true,
							DropDownStyle = Infragistics.Win.DropDownStyle.DropDown
						};
						comboEdit.BringToFront();
						comboEdit.ValueChanged += this.GenericChangedEvent;

						// Each key of PropertyList.Values becomes an item value, shown with the
						// Name of the PropertyList entry for that key.
						if (this.me.PropertyList.Values != null)
						{
							foreach (var item in this.me.PropertyList.Values.Keys)
							{
								comboEdit.Items.Add(item, this.me.PropertyList[item].Name);
							}
						}
						widthC = comboEdit;
						widthC.Location = new Point(this.ultraLabelGeneric.Width + this.SeperationDefault, 0);
						widthC.Name = me.Name;
						this.Controls.Add(widthC);
						break;
					case PropertyTypes.Sepperator:
						// A separator row hides its label. A 15 by 15 group box at the origin
						// carries the property name as its header, and the row takes that size.
						this.ultraLabelGeneric.Visible = false;
						PrimeGroupBox groupBox = new PrimeGroupBox()
						{
							TabStop = false
						};
						if (!Prime.Client.Properties.UserSettings.Default.UseThemedTabControls || !Globals.ThemesEnabled)
						{
							Color color = System.Drawing.SystemColors.Control;
							groupBox.BackColor = color;
						}
						groupBox.Size = new System.Drawing.Size(15, 15);
						groupBox.Text = me.Name;
						groupBox.BorderStyle = Prime.Client.Controls.PanelManager.PrimeGroupBox.GroupBoxBorderStyle.HeaderSolid;
						groupBox.Location = new Point(0, 0);
						widthC = groupBox;
						widthC.Name = me.Name;
						this.Controls.Add(widthC);
						this.Size = groupBox.Size;
						break;
					default:
						throw new Exception("PropertyTyp wird nicht unterstützt");
				}
			}
			catch (Exception e)
			{
				Globals.HandleException(e, "", false);
			}
		}

		public int LabelWidht
		{
			// Separators report 0 and ignore assignments, since their label is hidden and they
			// have no editor to move.
			get { return me.Type == PropertyTypes.Sepperator ? 0 : this.ultraLabelGeneric.Width; }
			set
			{
				// Moves the editor after the new label width and stretches it to fill the parent.
				// With parent width 300 and value 80, the editor moves to x 83 and gets width 300
				// - 80 - 6 = 214, making the row 300 wide. Parent must be set before this is
				// assigned.
				if (me.Type != PropertyTypes.Sepperator)
				{
					this.ultraLabelGeneric.Width = value;
					this.Controls[this.me.Name].Location = new Point(value + this.SeperationDefault, this.Controls[this.me.Name].Location.Y);
					this.Controls[this.me.Name].Width = this.Parent.Width - this.ultraLabelGeneric.Width - SeperationDefault * 2;
					this.Width = this.ultraLabelGeneric.Width + SeperationDefault + this.Controls[me.Name].Width + SeperationDefault;
				}
			}
		}

		public int SeperationDefault
		{
			get { return seperationDefault; }
			set { seperationDefault = value; }
		}

		/// <summary>
		/// Index 1 is the editor because InitializeComponent adds the label first. Separators have
		/// no case here, so nothing is written for them.
		/// </summary>
		private void GenericChangedEvent(object sender, EventArgs e)
		{
			// An exception from the casts or conversions below goes to Globals.HandleException,
			// and that event's value is not stored.
			try
			{
				switch (me.Type)
				{
					case PropertyTypes.TextBox:
						me.PropertyValue.Value = this.Controls[1].Text;
						break;
					case PropertyTypes.ListBox:
						// For lists, the PropertyList id is stored in AddOnValue alongside the
						// selected item key.
						me.PropertyValue.AddOnValue = me.PropertyList.Id;
						me.PropertyValue.Value = ((UltraComboEditor)this.Controls[1]).Value;
						break;
					case PropertyTypes.Employee:
						me.PropertyValue.Value = ((EmployeeSelectionTextBox)this.Controls[1]).Value;
						break;
					case PropertyTypes.NumericEditorDouble:
						this.Controls[1].Refresh();
						// The editor is refreshed first, then its Value is converted to a double
						// through its string form.
						me.PropertyValue.Value = double.Parse(((UltraNumericEditor)this.Controls[1]).Value.ToString());
						break;
					case PropertyTypes.NumericEditorInt:
						me.PropertyValue.Value = (int)((UltraNumericEditor)this.Controls[1]).Value;
						break;
					case PropertyTypes.CheckBox:
						me.PropertyValue.Value = ((UltraCheckEditor)this.Controls[1]).Checked;
						break;
					case PropertyTypes.DateTimeEditor:
						me.PropertyValue.Value = ((UltraDateTimeEditor)this.Controls[1]).DateTime;
						break;
				}
			}
			catch (Exception ex)
			{ Globals.HandleException(ex, "", false); }
		}

		private static bool GetIsEditable(string priviledge)
		{
			return priviledge == string.Empty;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.ultraLabelGeneric = new Infragistics.Win.Misc.UltraLabel();
			this.SuspendLayout();
			// 
			// ultraLabelGeneric
			// 
			this.ultraLabelGeneric.BackColor = System.Drawing.SystemColors.Control;
			this.ultraLabelGeneric.Location = new System.Drawing.Point(0, 4);
			this.ultraLabelGeneric.Name = "ultraLabelGeneric";
			this.ultraLabelGeneric.Size = new System.Drawing.Size(60, 14);
			this.ultraLabelGeneric.TabIndex = 0;
			this.ultraLabelGeneric.Text = "ultraLabel1";
			// 
			// GenericControl
			// 
			this.Controls.Add(this.ultraLabelGeneric);
			this.DoubleBuffered = true;
			this.Name = "GenericControl";
			this.Size = new System.Drawing.Size(72, 21);
			this.ResumeLayout(false);
		}
		#endregion

		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.Misc.UltraLabel ultraLabelGeneric;
	}
}
