/*
 * Two captioned multiline text boxes are stacked in a horizontal split, and their captions, texts
 * and maximum lengths are passed through as properties. Each box's TextChanged is forwarded as
 * TextTopChanged or TextBottomChanged, with handler exceptions routed to Globals.HandleException.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Prime.Client.Controls
{
    /// <summary>
    /// Two captioned text areas, one above the other (e.g. the note and the browser information
    /// of a project); each reports its own text changes.
    /// </summary>
    public class NoticeControl : UserControl
    {
        private IContainer components;
        private SplitContainer splitContainer;
        private Label labelTop;
        private TextBox textBoxTop;
        private Label labelBottom;
        private TextBox textBoxBottom;

        public NoticeControl()
        {
            this.InitializeComponent();
            // The lambda reads the event field at the moment the text changes, so handlers added
            // after construction are still raised.
            this.textBoxTop.TextChanged += (s, e) => this.Raise(this.TextTopChanged);
            this.textBoxBottom.TextChanged += (s, e) => this.Raise(this.TextBottomChanged);
        }

        public event EventHandler TextTopChanged;

        public event EventHandler TextBottomChanged;

        public string CaptionTop
        {
            get { return this.labelTop.Text; }
            set { this.labelTop.Text = value; }
        }

        public string CaptionBottom
        {
            get { return this.labelBottom.Text; }
            set { this.labelBottom.Text = value; }
        }

        /// <summary>
        /// Hidden from the designer so the text is not written into a form's designer code; setting
        /// it to a different text raises TextTopChanged just as typing does.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string TextTop
        {
            get { return this.textBoxTop.Text; }
            set { this.textBoxTop.Text = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string TextBottom
        {
            get { return this.textBoxBottom.Text; }
            set { this.textBoxBottom.Text = value; }
        }

        /// <summary>
        /// MaxLength limits typed input only; text set through TextTop is not cut to it.
        /// </summary>
        public int MaxTextLengthTop
        {
            get { return this.textBoxTop.MaxLength; }
            set { this.textBoxTop.MaxLength = value; }
        }

        public int MaxTextLengthBottom
        {
            get { return this.textBoxBottom.MaxLength; }
            set { this.textBoxBottom.MaxLength = value; }
        }

        /// <summary>
        /// Does nothing when no handler is attached; an exception from a handler goes to
        /// Globals.HandleException instead of back into the text box.
        /// </summary>
        private void Raise(EventHandler handler)
        {
            try
            {
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each text box is added to its panel before its label, so the label (docked Top) is laid
        /// out first and the box fills the space left below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer = new SplitContainer();
            this.labelTop = new Label();
            this.textBoxTop = new TextBox();
            this.labelBottom = new Label();
            this.textBoxBottom = new TextBox();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = Orientation.Horizontal;
            this.splitContainer.Panel1.Controls.Add(this.textBoxTop);
            this.splitContainer.Panel1.Controls.Add(this.labelTop);
            this.splitContainer.Panel2.Controls.Add(this.textBoxBottom);
            this.splitContainer.Panel2.Controls.Add(this.labelBottom);
            this.labelTop.Dock = DockStyle.Top;
            this.labelTop.Name = "labelTop";
            this.labelTop.Height = 18;
            this.textBoxTop.Dock = DockStyle.Fill;
            this.textBoxTop.Multiline = true;
            this.textBoxTop.Name = "textBoxTop";
            this.textBoxTop.ScrollBars = ScrollBars.Vertical;
            this.textBoxTop.TabIndex = 0;
            this.labelBottom.Dock = DockStyle.Top;
            this.labelBottom.Name = "labelBottom";
            this.labelBottom.Height = 18;
            this.textBoxBottom.Dock = DockStyle.Fill;
            this.textBoxBottom.Multiline = true;
            this.textBoxBottom.Name = "textBoxBottom";
            this.textBoxBottom.ScrollBars = ScrollBars.Vertical;
            this.textBoxBottom.TabIndex = 1;
            this.Controls.Add(this.splitContainer);
            this.Name = "NoticeControl";
            this.Size = new System.Drawing.Size(400, 400);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
