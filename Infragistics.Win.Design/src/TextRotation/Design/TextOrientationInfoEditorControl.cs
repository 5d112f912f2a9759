/*
 * Keeps a vertical-text toggle panel, a rotation dial panel and a numeric editor in step with
 * selectedTextOrientation. Panel events feed UpdateTextOrientation, which rebuilds the selection
 * from the panels' state, with the vertical panel taking priority when active. The numeric editor
 * pushes its value into the dial. The dial's change event then writes that value back to the
 * editor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.Misc;

namespace Infragistics.Win.TextRotation.Design
{
	internal class TextOrientationInfoEditorControl : System.Windows.Forms.UserControl
	{
		private TextOrientationInfo selectedTextOrientation = TextOrientationInfo.Horizontal;

		public TextOrientationInfoEditorControl()
		{
			this.InitializeComponent();
			this.BackColor = SystemColors.Window;
			this.lblDegrees.Text = Infragistics.Shared.SR.GetString("TextOrientationInfoEditorControl_DegreesCaption");

			this.LayoutControls();
		}

		private void LayoutControls()
		{
			// pnlVertical sits at x=4 in InitializeComponent, so with the control at Left 0 every
			// gap below is 4 pixels.
			int padding = this.pnlVertical.Left - this.Left;

			this.pnlVertical.SetRequiredSize();
			// The dial gets at least the vertical panel's height; the vertical panel is then
			// stretched so both end up the same height.
			this.pnlRotated.SetRequiredSize(this.pnlVertical.Height);
			this.pnlVertical.Height = this.pnlRotated.Height;

			this.pnlRotated.Location = new Point(this.pnlVertical.Right + padding, this.pnlVertical.Top);
			this.uneDegrees.Location = new Point(this.uneDegrees.Location.X, this.pnlVertical.Bottom + padding);
			this.lblDegrees.Location = new Point(this.lblDegrees.Location.X, this.pnlVertical.Bottom + padding);

			this.Width = this.pnlRotated.Right + padding;
			this.Height = Math.Max(this.uneDegrees.Bottom, this.lblDegrees.Bottom) + padding;
		}

		private void OnNumericUpDownChanged()
		{
			// Entering a number implies rotated text, so vertical is turned off; its
			// IsActiveChanged event recomputes the orientation.
			this.pnlVertical.IsActive = false;
			this.pnlRotated.SelectedDegrees = (int)this.uneDegrees.Value;
		}

		private void UpdateTextOrientation()
		{
			if (this.pnlVertical.IsActive == true)
				this.SelectedTextOrientation = TextOrientationInfo.Vertical;
			else
				this.SelectedTextOrientation = new TextOrientationInfo(this.pnlRotated.SelectedDegrees, TextFlowDirection.Horizontal);
		}

		private void uneDegrees_ValueChanged(object sender, System.EventArgs e)
		{
			this.OnNumericUpDownChanged();
		}

		private void pnlRotated_MouseDown(object sender, MouseEventArgs e)
		{
			// Only needed when vertical text is selected; otherwise the dial's own drag raises
			// SelectedDegreesChanged.
			if (this.selectedTextOrientation.FlowDirection == TextFlowDirection.Vertical)
			{
				this.pnlVertical.IsActive = false;
				this.UpdateTextOrientation();
			}
		}

		private void pnlRotated_SelectedDegrees(object sender, EventArgs e)
		{
			// This raises ValueChanged, which sets the same degrees back on pnlRotated; that
			// setter returns on an equal value, ending the loop.
			this.uneDegrees.Value = this.pnlRotated.SelectedDegrees;
			this.UpdateTextOrientation();
		}

		private void pnlVertical_IsActiveChanged(object sender, EventArgs e)
		{
			this.UpdateTextOrientation();
		}

		public TextOrientationInfo SelectedTextOrientation
		{
			get { return this.selectedTextOrientation; }
			set
			{
                if( value == null )
                    value = TextOrientationInfo.Horizontal;

                // Panel events below call UpdateTextOrientation, which sets this property again;
                // an equal value stops that recursion here.
                if (this.selectedTextOrientation.Equals(value))
					return;

				this.selectedTextOrientation = value;
				
				if (this.selectedTextOrientation.FlowDirection == TextFlowDirection.Vertical)
				{
					// The degree change may briefly select rotated 0 through its event; activating
					// vertical next restores Vertical.
					this.pnlRotated.SelectedDegrees = 0;
					this.pnlVertical.IsActive = true;
				}
				else
				{
					this.pnlVertical.IsActive = false;
					this.pnlRotated.SelectedDegrees = value.Degrees;
				}
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Infragistics Code

		private System.ComponentModel.IContainer components;
		private VerticalTextPanel pnlVertical;
		private RotatedTextPanel pnlRotated;
		private UltraGroupBox pnlBackground;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneDegrees;
		private Infragistics.Win.Misc.UltraLabel lblDegrees;
		
		/// <summary>
		/// uneDegrees is limited to -90..90, the same range the dial's markers cover.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlBackground = new Infragistics.Win.Misc.UltraGroupBox();
			this.lblDegrees = new Infragistics.Win.Misc.UltraLabel();
			this.uneDegrees = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.pnlVertical = new Infragistics.Win.TextRotation.Design.VerticalTextPanel();
			this.pnlRotated = new Infragistics.Win.TextRotation.Design.RotatedTextPanel();
			((System.ComponentModel.ISupportInitialize)(this.pnlBackground)).BeginInit();
			this.pnlBackground.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneDegrees)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlVertical)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlRotated)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlBackground
			// 
			this.pnlBackground.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.FlatThick;
			this.pnlBackground.Controls.Add(this.lblDegrees);
			this.pnlBackground.Controls.Add(this.uneDegrees);
			this.pnlBackground.Controls.Add(this.pnlVertical);
			this.pnlBackground.Controls.Add(this.pnlRotated);
			this.pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlBackground.Location = new System.Drawing.Point(0, 0);
			this.pnlBackground.Name = "pnlBackground";
			this.pnlBackground.Size = new System.Drawing.Size(137, 201);
			this.pnlBackground.TabIndex = 3;
			// 
			// lblDegrees
			// 
			this.lblDegrees.AutoSize = true;
			this.lblDegrees.Location = new System.Drawing.Point(75, 179);
			this.lblDegrees.Name = "lblDegrees";
			this.lblDegrees.Size = new System.Drawing.Size(47, 14);
			this.lblDegrees.TabIndex = 3;
			this.lblDegrees.Text = "Degrees";
			this.lblDegrees.WrapText = false;
			// 
			// uneDegrees
			// 
			this.uneDegrees.Location = new System.Drawing.Point(4, 175);
			this.uneDegrees.MaskInput = "-nn";
			this.uneDegrees.MaxValue = 90;
			this.uneDegrees.MinValue = -90;
			this.uneDegrees.Name = "uneDegrees";
			this.uneDegrees.PromptChar = ' ';
			this.uneDegrees.Size = new System.Drawing.Size(69, 21);
			this.uneDegrees.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.uneDegrees.TabIndex = 0;
			this.uneDegrees.ValueChanged += new System.EventHandler(this.uneDegrees_ValueChanged);
			// 
			// pnlVertical
			// 
			this.pnlVertical.BackColorInternal = System.Drawing.SystemColors.Window;
			this.pnlVertical.IsActive = false;
			this.pnlVertical.Location = new System.Drawing.Point(4, 3);
			this.pnlVertical.Name = "pnlVertical";
			this.pnlVertical.Size = new System.Drawing.Size(33, 168);
			this.pnlVertical.TabIndex = 0;
			this.pnlVertical.IsActiveChanged += new System.EventHandler(this.pnlVertical_IsActiveChanged);
			// 
			// pnlRotated
			// 
			this.pnlRotated.BackColorInternal = System.Drawing.SystemColors.Window;
			this.pnlRotated.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Flat;
			this.pnlRotated.Location = new System.Drawing.Point(43, 3);
			this.pnlRotated.Name = "pnlRotated";
			this.pnlRotated.SelectedDegrees = 0;
			this.pnlRotated.Size = new System.Drawing.Size(91, 168);
			this.pnlRotated.TabIndex = 0;
			this.pnlRotated.SelectedDegreesChanged += new System.EventHandler(this.pnlRotated_SelectedDegrees);
			this.pnlRotated.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlRotated_MouseDown);
			// 
			// TextOrientationInfoEditorControl
			// 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.pnlBackground);
			this.Name = "TextOrientationInfoEditorControl";
			this.Size = new System.Drawing.Size(137, 201);
			((System.ComponentModel.ISupportInitialize)(this.pnlBackground)).EndInit();
			this.pnlBackground.ResumeLayout(false);
			this.pnlBackground.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneDegrees)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlVertical)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlRotated)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
