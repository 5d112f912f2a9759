/*
 * Edits a color as four 0 to 255 text fields for red, green, blue and alpha, with a track bar
 * mirroring the alpha field. Reading Color parses all four fields and assigning it writes them;
 * each field edit that parses raises ValueChanged, which ColorSelector uses to update its wheel
 * and swatch.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.DataVisualization.Design
{
    internal class RGBAInput : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblAlpha;
        private System.Windows.Forms.TextBox txtAlpha;
        private System.Windows.Forms.Label lblBlue;
        private System.Windows.Forms.TextBox txtBlue;
        private System.Windows.Forms.Label lblGreen;
        private System.Windows.Forms.TextBox txtGreen;
        private System.Windows.Forms.Label lblRed;
        private System.Windows.Forms.TextBox txtRed;
        private System.Windows.Forms.TrackBar tbAlpha;

        #region Constructors
        /// <summary>
        /// Creates a new RGBAInput instance.
        /// </summary>
        public RGBAInput()
        {
            this.InitializeComponent();
            // Localized texts are written into the text boxes before HookEvents runs, so these
            // initial values raise no ValueChanged.
            this.LocalizeDialogStrings();
            this.HookEvents(true);
        }

        private void LocalizeDialogStrings()
        {
            this.txtAlpha.Text = SR.GetString("DataChart.RGBAInput.txtAlpha.Text");
            this.txtRed.Text = SR.GetString("DataChart.RGBAInput.txtRed.Text");
            this.txtGreen.Text = SR.GetString("DataChart.RGBAInput.txtGreen.Text");
            this.txtBlue.Text = SR.GetString("DataChart.RGBAInput.txtBlue.Text");
        }
        #endregion Constructors

        /// <summary>
        /// Occurs when the value changes.
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Gets/sets the color represented by the textboxes.
        /// </summary>
        public Color Color
        {
            get { return ParseTextBoxes(null); }
            set { UpdateTextBoxes(value); }
        }

        /// <summary>
        /// Removes before adding so repeated calls do not double-subscribe.
        /// </summary>
        private void HookEvents(bool hook)
        {
            EventHandler onTextChanged = new EventHandler(OnTextBoxTextChanged);
            EventHandler onScroll = new EventHandler(OnTrackBarValueChanged);
            this.txtRed.TextChanged -= onTextChanged;
            this.txtGreen.TextChanged -= onTextChanged;
            this.txtBlue.TextChanged -= onTextChanged;
            this.txtAlpha.TextChanged -= onTextChanged;
            this.tbAlpha.ValueChanged -= onScroll;
            if (hook)
            {
                this.txtRed.TextChanged += onTextChanged;
                this.txtGreen.TextChanged += onTextChanged;
                this.txtBlue.TextChanged += onTextChanged;
                this.txtAlpha.TextChanged += onTextChanged;
                this.tbAlpha.ValueChanged += onScroll;
            }
        }


        private void OnTrackBarValueChanged(object sender, System.EventArgs e)
        {
            TrackBar tb = sender as TrackBar;
            // Writing the alpha field raises its TextChanged, which in turn raises ValueChanged,
            // so dragging the bar reports a new color.
            this.txtAlpha.Text = tb.Value.ToString();
        }

        private void OnTextBoxTextChanged(object sender, System.EventArgs e)
        {
            byte b;
            // Text that is not an integer, such as an empty or half-typed field, raises nothing; a
            // parsable alpha also moves the bar, so typing 300 gives 255, and when the bar was
            // elsewhere its change handler rewrites the field as 255.
            if (!TryGetTextBoxValue(sender as TextBox, out b))
            {
                return;
            }
            else if (sender == this.txtAlpha)
            {
                this.tbAlpha.Value = (int)b;
            }

            if (null != this.ValueChanged)
            {
                this.ValueChanged(this, System.EventArgs.Empty);
            }
        }


        /// <summary>
        /// Returns Color.Empty as soon as the given box or any of the four fields fails to parse,
        /// so callers get Empty rather than a partial color; passing null skips the first check.
        /// </summary>
        private Color ParseTextBoxes(TextBox change)
        {
            byte b;
            if (change != null && !TryGetTextBoxValue(change, out b))
            {
                return Color.Empty;
            }

            byte r = 0, g = 0, blue = 0, a = 0;
            if (!TryGetTextBoxValue(this.txtAlpha, out a))
            {
                return Color.Empty;
            }
            if (!TryGetTextBoxValue(this.txtRed, out r))
            {
                return Color.Empty;
            }
            if (!TryGetTextBoxValue(this.txtGreen, out g))
            {
                return Color.Empty;
            }
            if (!TryGetTextBoxValue(this.txtBlue, out blue))
            {
                return Color.Empty;
            }

            return Color.FromArgb(a, r, g, blue);
        }

        /// <summary>
        /// Clamps rather than rejecting: 300 gives 255 and -5 gives 0, and only text that is not an
        /// integer fails.
        /// </summary>
        private bool TryGetTextBoxValue(TextBox textBox, out byte value)
        {
            value = 0;
            string text = textBox.Text;
            int _value = 0;
            if (!int.TryParse(text, out _value))
            {
                return false;
            }
            _value = Math.Min(_value, 255);
            value = (byte)Math.Max(_value, 0);
            return true;
        }

        private Color UpdateTextBoxes(Color color)
        {
            // Empty clears all four fields, which then fail to parse and raise no ValueChanged;
            // otherwise each assignment raises TextChanged in turn, so handlers see the fields
            // updated one at a time.
            this.txtAlpha.Text = color.IsEmpty ? string.Empty : color.A.ToString();
            this.txtRed.Text = color.IsEmpty ? string.Empty : color.R.ToString();
            this.txtGreen.Text = color.IsEmpty ? string.Empty : color.G.ToString();
            this.txtBlue.Text = color.IsEmpty ? string.Empty : color.B.ToString();
            return color;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: each three-character text box sits beside its label, and the alpha
        /// track bar below them runs from 0 to 255.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblAlpha = new System.Windows.Forms.Label();
            this.txtAlpha = new System.Windows.Forms.TextBox();
            this.lblBlue = new System.Windows.Forms.Label();
            this.txtBlue = new System.Windows.Forms.TextBox();
            this.lblGreen = new System.Windows.Forms.Label();
            this.txtGreen = new System.Windows.Forms.TextBox();
            this.lblRed = new System.Windows.Forms.Label();
            this.txtRed = new System.Windows.Forms.TextBox();
            this.tbAlpha = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlpha)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAlpha
            // 
            this.lblAlpha.Location = new System.Drawing.Point(3, 81);
            this.lblAlpha.Name = "lblAlpha";
            this.lblAlpha.Size = new System.Drawing.Size(51, 20);
            this.lblAlpha.TabIndex = 6;
            this.lblAlpha.Text = "Alpha:";
            this.lblAlpha.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAlpha
            // 
            this.txtAlpha.Location = new System.Drawing.Point(60, 82);
            this.txtAlpha.MaxLength = 3;
            this.txtAlpha.Name = "txtAlpha";
            this.txtAlpha.Size = new System.Drawing.Size(50, 20);
            this.txtAlpha.TabIndex = 7;
            // 
            // lblBlue
            // 
            this.lblBlue.Location = new System.Drawing.Point(3, 55);
            this.lblBlue.Name = "lblBlue";
            this.lblBlue.Size = new System.Drawing.Size(51, 20);
            this.lblBlue.TabIndex = 4;
            this.lblBlue.Text = "Blue:";
            this.lblBlue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBlue
            // 
            this.txtBlue.Location = new System.Drawing.Point(60, 56);
            this.txtBlue.MaxLength = 3;
            this.txtBlue.Name = "txtBlue";
            this.txtBlue.Size = new System.Drawing.Size(50, 20);
            this.txtBlue.TabIndex = 5;
            // 
            // lblGreen
            // 
            this.lblGreen.Location = new System.Drawing.Point(3, 29);
            this.lblGreen.Name = "lblGreen";
            this.lblGreen.Size = new System.Drawing.Size(51, 20);
            this.lblGreen.TabIndex = 2;
            this.lblGreen.Text = "Green:";
            this.lblGreen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtGreen
            // 
            this.txtGreen.Location = new System.Drawing.Point(60, 30);
            this.txtGreen.MaxLength = 3;
            this.txtGreen.Name = "txtGreen";
            this.txtGreen.Size = new System.Drawing.Size(50, 20);
            this.txtGreen.TabIndex = 3;
            // 
            // lblRed
            // 
            this.lblRed.Location = new System.Drawing.Point(3, 3);
            this.lblRed.Name = "lblRed";
            this.lblRed.Size = new System.Drawing.Size(51, 20);
            this.lblRed.TabIndex = 0;
            this.lblRed.Text = "Red:";
            this.lblRed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRed
            // 
            this.txtRed.Location = new System.Drawing.Point(60, 4);
            this.txtRed.MaxLength = 3;
            this.txtRed.Name = "txtRed";
            this.txtRed.Size = new System.Drawing.Size(50, 20);
            this.txtRed.TabIndex = 1;
            // 
            // tbAlpha
            // 
            this.tbAlpha.AutoSize = false;
            this.tbAlpha.BackColor = System.Drawing.Color.White;
            this.tbAlpha.Location = new System.Drawing.Point(53, 104);
            this.tbAlpha.Maximum = 255;
            this.tbAlpha.Name = "tbAlpha";
            this.tbAlpha.Size = new System.Drawing.Size(62, 20);
            this.tbAlpha.TabIndex = 8;
            this.tbAlpha.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // RGBAInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tbAlpha);
            this.Controls.Add(this.lblAlpha);
            this.Controls.Add(this.txtAlpha);
            this.Controls.Add(this.lblBlue);
            this.Controls.Add(this.txtBlue);
            this.Controls.Add(this.lblGreen);
            this.Controls.Add(this.txtGreen);
            this.Controls.Add(this.lblRed);
            this.Controls.Add(this.txtRed);
            this.Name = "RGBAInput";
            this.Size = new System.Drawing.Size(115, 134);
            ((System.ComponentModel.ISupportInitialize)(this.tbAlpha)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
