/*
 * Shows a customer name in a read-only box with an edit button beside it. The control never picks
 * or stores a customer itself: it only forwards the button click to CustomerButtonClicked and lets
 * its owner set Text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Prime.Client.Resources.ResourceHelper;

namespace Prime.Client.Controls
{
	/// <summary>
	/// Read-only text of the chosen customer with a button beside it; the owner shows the
	/// selection dialog when CustomerButtonClicked fires and writes the customer's name to Text.
	/// </summary>
	public class CustomerSelectionTextBox : UserControl
	{
		/// <summary>
		/// Parameterless, so handlers learn nothing from the event and must read or set the
		/// control's state themselves.
		/// </summary>
		public delegate void CustomerButtonClickedDelegate();

		public CustomerSelectionTextBox()
		{
			this.InitializeComponent();

			// The edit icon is loaded from the image resources after the designer layout is built.
			this.buttonCustomer.Appearance.Image = ResourceHelper.GetImage("Edit16");
			this.buttonCustomer.Click += this.OnButtonCustomerClick;
		}

		public event CustomerButtonClickedDelegate CustomerButtonClicked;

		/// <summary>
		/// Text is routed to the inner read-only box, so only code can change it. Browsable and
		/// visible serialization let the designer set it.
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text
		{
			get
			{
				return this.textBox1.Text;
			}
			set
			{
				this.textBox1.Text = value;
			}
		}

		private void OnButtonCustomerClick(object sender, EventArgs e)
		{
			// With no subscriber, a click does nothing.
			if (this.CustomerButtonClicked != null)
			{
				this.CustomerButtonClicked();
			}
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
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.buttonCustomer = new Infragistics.Win.Misc.UltraButton();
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
			this.textBox1.Size = new System.Drawing.Size(257, 20);
			this.textBox1.TabIndex = 0;
			// 
			// buttonCustomer
			// 
			this.buttonCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.buttonCustomer.Appearance = appearance1;
			this.buttonCustomer.Location = new System.Drawing.Point(260, 0);
			this.buttonCustomer.Margin = new System.Windows.Forms.Padding(0);
			this.buttonCustomer.Name = "buttonCustomer";
			this.buttonCustomer.ShowFocusRect = false;
			this.buttonCustomer.ShowOutline = false;
			this.buttonCustomer.Size = new System.Drawing.Size(20, 20);
			this.buttonCustomer.TabIndex = 1;
			// 
			// CustomerSelectionTextBox
			// 
			this.Controls.Add(this.buttonCustomer);
			this.Controls.Add(this.textBox1);
			this.Name = "CustomerSelectionTextBox";
			this.Size = new System.Drawing.Size(281, 22);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TextBox textBox1;
		private Infragistics.Win.Misc.UltraButton buttonCustomer;
	}
}
