/*
 * Base user control that shows a nullable entity key in a read-only text box, with an edit button
 * and an optional delete button. Derived classes decide how the key is shown (OnDisplayValue) and
 * how a new one is picked (OnShowSelectionDialog). Assigning Value or clicking delete stores the
 * key, redraws the text and raises ValueChanged.
 */
using System;
using System.Windows.Forms;
using Prime.Client.Resources.ResourceHelper;

namespace Prime.Client.Controls
{
	public class EntitySelectionTextBoxBase<TKey> : UserControl
		where TKey : struct, IComparable
	{
		public EntitySelectionTextBoxBase()
			: this(false)
		{
		}

		/// <summary>
		/// When the delete button is hidden, its width is added to the text box and the edit button
		/// moves right by the same amount, taking its slot. With the designer sizes, the text box
		/// grows from 346 to 366 and the edit button moves from x 349 to 369.
		/// </summary>
		public EntitySelectionTextBoxBase(bool showDeleteButton)
		{
			this.InitializeComponent();

			this.ShowDeleteButton = showDeleteButton;

			this.MinimumSize = new System.Drawing.Size(20, 20);
			// Both minimum and maximum height are 20, so the control is always 20 pixels tall
			// while its width can vary.
			this.MaximumSize = new System.Drawing.Size(9999, 20);

			this.buttonEdit.Appearance.Image = ResourceHelper.GetImage("Edit16");
			this.ultraButtonDeleteEmployeeResponsible.Appearance.Image = ResourceHelper.GetImage("Delete16");

			this.ultraButtonDeleteEmployeeResponsible.Visible = ShowDeleteButton;
			this.textBox1.Width += !ShowDeleteButton ? this.ultraButtonDeleteEmployeeResponsible.Width : 0;

			this.buttonEdit.Location = new System.Drawing.Point(this.buttonEdit.Location.X + (!ShowDeleteButton ? this.ultraButtonDeleteEmployeeResponsible.Width : 0), this.buttonEdit.Location.Y);

			this.buttonEdit.Click += this.OnButtonEditClick;
			this.ultraButtonDeleteEmployeeResponsible.Click += this.UltraButtonDeleteEmployeeResponsibleClick;
		}

		public event EventHandler ValueChanged;

		public bool ShowDeleteButton { get; set; }

		public string Text
		{
			get
			{
				return this.textBox1.Text;
			}
			protected set
			{
				this.textBox1.Text = value;
			}
		}

		public TKey? Value
		{
			get
			{
				return this.EntityValue;
			}
			set
			{
				// Nothing happens unless null-ness differs or CompareTo reports different keys.
				// Setting 5 over 5 raises no event; changing 5 to 7 or to null does.
				if ((this.EntityValue.HasValue != value.HasValue)
					|| (this.EntityValue.HasValue && (this.EntityValue.Value.CompareTo(value.Value) != 0)))
				{
					this.EntityValue = value;

					this.OnDisplayValue();

					this.RaiseValueChangedEvent();
				}
			}
		}
		protected TKey? EntityValue { get; set; }

		protected virtual void OnDisplayValue()
		{
			// The default display uses ToString of the nullable key, which is empty when there is
			// no value.
			this.Text = this.EntityValue.ToString();
		}

		protected virtual void OnShowSelectionDialog()
		{
		}

		private void RaiseValueChangedEvent()
		{
			if (this.ValueChanged != null)
			{
				this.ValueChanged(this, EventArgs.Empty);
			}
		}

		private void OnButtonEditClick(object sender, EventArgs e)
		{
			this.OnShowSelectionDialog();
		}

		private void UltraButtonDeleteEmployeeResponsibleClick(object sender, EventArgs e)
		{
			// This bypasses the Value setter, so ValueChanged is raised even when the key was
			// already null.
			this.EntityValue = null;
			this.OnDisplayValue();
			this.RaiseValueChangedEvent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.ultraButtonDeleteEmployeeResponsible = new Infragistics.Win.Misc.UltraButton();
			this.buttonEdit = new Infragistics.Win.Misc.UltraButton();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox1.BackColor = System.Drawing.SystemColors.Window;
			this.textBox1.Location = new System.Drawing.Point(0, 0);
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(346, 20);
			this.textBox1.TabIndex = 0;
			// 
			// ultraButtonDeleteEmployeeResponsible
			// 
			this.ultraButtonDeleteEmployeeResponsible.Anchor =  ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.ultraButtonDeleteEmployeeResponsible.Appearance = appearance1;
			this.ultraButtonDeleteEmployeeResponsible.Location = new System.Drawing.Point(371, 0);
			this.ultraButtonDeleteEmployeeResponsible.Margin = new System.Windows.Forms.Padding(0);
			this.ultraButtonDeleteEmployeeResponsible.Name = "ultraButtonDeleteEmployeeResponsible";
			this.ultraButtonDeleteEmployeeResponsible.ShowFocusRect = false;
			this.ultraButtonDeleteEmployeeResponsible.ShowOutline = false;
			this.ultraButtonDeleteEmployeeResponsible.Size = new System.Drawing.Size(20, 20);
			this.ultraButtonDeleteEmployeeResponsible.TabIndex = 2;
			// 
			// buttonEdit
			// 
			this.buttonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.buttonEdit.Appearance = appearance2;
			this.buttonEdit.Location = new System.Drawing.Point(349, 0);
			this.buttonEdit.Margin = new System.Windows.Forms.Padding(0);
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.ShowFocusRect = false;
			this.buttonEdit.ShowOutline = false;
			this.buttonEdit.Size = new System.Drawing.Size(20, 20);
			this.buttonEdit.TabIndex = 3;
			// 
			// EntitySelectionTextBoxBase
			// 
			this.Controls.Add(this.buttonEdit);
			this.Controls.Add(this.ultraButtonDeleteEmployeeResponsible);
			this.Controls.Add(this.textBox1);
			this.Name = "EntitySelectionTextBoxBase";
			this.Size = new System.Drawing.Size(394, 20);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TextBox textBox1;
		private Infragistics.Win.Misc.UltraButton ultraButtonDeleteEmployeeResponsible;
		private Infragistics.Win.Misc.UltraButton buttonEdit;
	}
}
