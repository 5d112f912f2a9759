/*
 * Provides a base modal dialog with a main panel, a right-aligned OK/Apply/Cancel button row, a
 * status strip with a progress bar, and a full-size loading overlay that derived dialogs fill and
 * extend. Derived classes override OnSave, HasChanges, IsValid and OnBackgroundWorkerDoWork. The
 * buttons and closing route through OnSave and AskForSave, and these set SavedChanges and
 * DialogResult for the caller. Data loading goes through RunBackgroundWorker, which disables the
 * dialog and shows the overlay. It then runs the work inline or on a BackgroundWorker, and
 * MakeReady restores the dialog. The initialized flag ties these together: closing is refused
 * while a load started by RunBackgroundWorker has not reached MakeReady.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Prime.Client.ServiceProxy;

namespace Prime.Client.Forms
{
    using Prime.Client.Properties;

    public class BaseDialog : Form
    {
        private IContainer components;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusLabel;
        private Panel panelDialogButtons;
        protected Button buttonOK;
        protected Button buttonApply;
        protected Button buttonCancel;
        protected Panel panelMain;
        private ToolStripProgressBar toolStripProgressBar;
        private Panel panelLoading;
        private Label labelLoading;

        private bool cancelWasPressed;
        /// <summary>
        /// These three layout defaults match the DefaultValue attributes on ButtonSpacing,
        /// ButtonSize and ButtonMargin, so the designer treats them as unchanged.
        /// </summary>
        private int buttonSpacing = 6;
        private Padding buttonMargin = new Padding(4, 4, 4, 4);
        private Size buttonSize = new Size(86, 23);
        /// <summary>
        /// There is one tooltip per dialog button, and SetToolTip picks among them by the button's
        /// Name.
        /// </summary>
        readonly ToolTip toolTip1 = new ToolTip();
        readonly ToolTip toolTip2 = new ToolTip();
        readonly ToolTip toolTip3 = new ToolTip();

        /// <summary>
        /// The culture change applies to the whole current thread, so number and date formatting
        /// after this dialog is built also uses German rules, not only this form.
        /// </summary>
        public BaseDialog()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("de-de");
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("de-de");

            InitializeComponent();
            SavedChanges = false;
            ShowInTaskbar = false;
            // Buttons are positioned once after the designer layout, and again whenever one of
            // them is shown or hidden through the handlers wired below.
            ArrangeDialogButtons();

            buttonApply.VisibleChanged += OnDialogButtonVisibleChanged;
            buttonOK.VisibleChanged += OnDialogButtonVisibleChanged;
            buttonCancel.VisibleChanged += OnDialogButtonVisibleChanged;

            toolTip1.SetToolTip(buttonApply, "Änderungen übernehmen!");
            toolTip2.SetToolTip(buttonOK, "Änderungen speichern und schliessen!");
            toolTip3.SetToolTip(buttonCancel, "Änderungen  verwerfen und schliessen!");

            toolTip1.Active = true;
            toolTip2.Active = true;
            toolTip3.Active = true;
        }

        /// <summary>
        /// Only the three dialog buttons are matched by Name; a control with any other name is
        /// silently ignored and gets no tooltip.
        /// </summary>
        public void SetToolTip(Control control, string text)
        {
            switch (control.Name)
            {
                case "buttonApply":
                    toolTip1.SetToolTip(control, text);
                    break;
                case "buttonOK":
                    toolTip2.SetToolTip(control, text);
                    break;
                case "buttonCancel":
                    toolTip3.SetToolTip(control, text);
                    break;
            }
        }

        public event EventHandler AfterLoad;

        #region DialogAppearance properties

        [Category("DialogAppearance"), DefaultValue(true)]
        public bool ShowStatusStrip
        {
            get { return statusStrip.Visible; }
            set { statusStrip.Visible = value; }
        }

        [Category("DialogAppearance"), DefaultValue(false)]
        public bool ShowStatusStripSizingGrip
        {
            get { return statusStrip.SizingGrip; }
            set { statusStrip.SizingGrip = value; }
        }

        [Category("DialogAppearance"), DefaultValue(true)]
        public bool ShowButtonOk
        {
            get { return buttonOK.Visible; }
            set { buttonOK.Visible = value; }
        }

        [Category("DialogAppearance"), DefaultValue(true)]
        public bool ShowButtonApply
        {
            get { return buttonApply.Visible; }
            set { buttonApply.Visible = value; }
        }

        [Category("DialogAppearance"), DefaultValue(true)]
        public bool ShowButtonCancel
        {
            get { return buttonCancel.Visible; }
            set { buttonCancel.Visible = value; }
        }

        /// <summary>
        /// Setting the spacing, size or margin re-runs ArrangeDialogButtons at once, so the button
        /// row reflects the new value without a separate layout call.
        /// </summary>
        [Category("DialogAppearance"), DefaultValue(6)]
        public int ButtonSpacing
        {
            get { return buttonSpacing; }
            set
            {
                buttonSpacing = value;
                ArrangeDialogButtons();
            }
        }

        [Category("DialogAppearance"), DefaultValue(typeof (Size), "86,23")]
        public Size ButtonSize
        {
            get { return buttonSize; }
            set
            {
                buttonSize = value;
                ArrangeDialogButtons();
            }
        }

        [Category("DialogAppearance"), DefaultValue(typeof (Padding), "4,4,4,4")]
        public Padding ButtonMargin
        {
            get { return buttonMargin; }
            set
            {
                buttonMargin = value;
                ArrangeDialogButtons();
            }
        }

        [Category("DialogAppearance"), DefaultValue(typeof (bool), "true")]
        public bool ShowDialogButtonPanel
        {
            get { return panelDialogButtons.Visible; }
            set { panelDialogButtons.Visible = value; }
        }

        #endregion DialogAppearance properties

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DefaultValue(false)]
        public bool AskForSaveOnClose { get; set; }
        private BackgroundWorker backgroundWorker;

        /// <summary>
        /// The worker is created lazily on first access with its three handlers wired exactly once;
        /// it supports cancellation, which the progress handler checks.
        /// </summary>
        protected BackgroundWorker BackgroundWorker
        {
            get
            {
                if (backgroundWorker == null)
                {
                    backgroundWorker = new BackgroundWorker
                    {
                        WorkerSupportsCancellation = true
                    };
                    backgroundWorker.DoWork += OnBackgroundWorkerDoWork;
                    backgroundWorker.RunWorkerCompleted +=
                        OnBackgroundWorkerRunCompleted;
                    backgroundWorker.ProgressChanged += OnBackgroundWorkerProgressChanged;
                }
                return backgroundWorker;
            }
        }

        /// <summary>
        /// A progress percentage is shown on a bar with a fixed maximum of 100.
        /// ToolStripProgressBar.Value rejects values outside 0..100, so a report of 150 would throw
        /// here. Updates are dropped once cancellation has been requested.
        /// </summary>
        protected virtual void OnBackgroundWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (!backgroundWorker.CancellationPending)
            {
                SetStatusProgress(true, 100, e.ProgressPercentage);
            }
        }

        /// <summary>
        /// This is called by the worker on completion, or directly by RunBackgroundWorker with a
        /// null e when inline work succeeds, hence the null check. On an error the dialog is first
        /// made ready, which also sets initialized, so the Close that follows is not refused by
        /// OnClosing.
        /// </summary>
        protected virtual void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            MakeReady();
            if (e != null && e.Error != null)
            {
                Globals.HandleException(e.Error, "", false);
                Close();
            }
        }


        /// <summary>
        /// This undoes MakeWaiting and the loading overlay, and sets initialized, which is what
        /// allows OnClosing to proceed again after a load.
        /// </summary>
        protected virtual void MakeReady()
        {
            UseWaitCursor = false;
            Cursor = Cursors.Default;
            panelMain.Enabled = true;
            panelDialogButtons.Enabled = true;
            SetStatusProgress(false, 100, 100);
            SetStatusMessage(Resources.StatusMessageReady);
            ShowLoading = false;
           initialized = true;
            Application.DoEvents();
        }

        protected virtual void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
        }

        /// <summary>
        /// Application.DoEvents is pumped only for TopMost dialogs, letting the disabled state and
        /// status text repaint before work continues on the UI thread.
        /// </summary>
        protected virtual void MakeWaiting()
        {
            UseWaitCursor = true;
            panelMain.Enabled = false;
            panelDialogButtons.Enabled = false;
            SetStatusMessage(Resources.StatusMessageLoadingData);
            if (TopMost)
            {
                Application.DoEvents();
            }
        }
        private bool initialized = false;
        private bool backgroundWorkerRunning;

        /// <summary>
        /// initialized is cleared before any work starts, so a close attempt during loading is
        /// cancelled until MakeReady runs. With IsApplicationMenu set, the work runs synchronously
        /// on the calling thread with null sender and args, so overrides of
        /// OnBackgroundWorkerDoWork must not rely on e in that mode. An exception is captured and
        /// handed to the completion handler inside RunWorkerCompletedEventArgs, mirroring what the
        /// asynchronous path reports.
        /// </summary>
        protected virtual void RunBackgroundWorker()
        {
            backgroundWorkerRunning = true;
            ShowLoading = true;
            initialized = false;
            MakeWaiting();
            if (IsApplicationMenu)
            {
                Exception loadError = null;
                try
                {
                    OnBackgroundWorkerDoWork(null,null);
                }
                catch (Exception ex)
                {
                    loadError = ex;
                }
                OnBackgroundWorkerRunCompleted(null,
                    loadError == null ? null : new RunWorkerCompletedEventArgs(null, loadError, false));
            }
            else
            {
                BackgroundWorker.RunWorkerAsync();
            }
        }

        public bool IsApplicationMenu { get; set; }

        [Browsable(false), DesignOnly(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void DialogEnabled(bool enabled)
        {
            UseWaitCursor = !enabled;
            Cursor = enabled ? Cursors.Default : Cursors.WaitCursor;
            SetChildsEnabled(enabled);
            if (TopMost)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Prompt outcomes: after Cancel was pressed, or when the data is invalid, an OKCancel box
        /// is shown and OK is mapped to No, which discards changes and lets the close go on.
        /// Otherwise a YesNoCancel box with Cancel as default is shown; Yes saves and closes with
        /// DialogResult.OK only if OnSave succeeds, else the close is cancelled. Answering No sets
        /// NeedsNoSave, so a later call returns at once without asking again.
        /// </summary>
        public void AskForSave(CancelEventArgs e)
        {
            if (NeedsNoSave)
            {
                return;
            }
            DialogResult dr;
            if (cancelWasPressed)
            {
                dr = IsValid
                    ? MessageBox.Show(this, Resources.MessageSaveChangesCancelPressed,
                        Resources.MessageSaveChangesTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1)
                    : MessageBox.Show(this, Resources.MessageSaveChangesCancelPressedNotValid,
                        Resources.MessageSaveChangesNotValidTitle, MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1);
            }
            else
            {
                dr = IsValid
                    ? MessageBox.Show(this, Resources.MessageSaveChanges,
                        Resources.MessageSaveChangesTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button3)
                    : MessageBox.Show(this, Resources.MessageSaveChangesNotValid,
                        Resources.MessageSaveChangesNotValidTitle, MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2);
            }
            // OK on the two-button boxes means "close without saving", so it is folded into the No
            // branch below.
            if (dr == DialogResult.OK) dr = DialogResult.No;

            NeedsNoSave = false;
            switch (dr)
            {
                case DialogResult.Cancel:
                    e.Cancel = true;
                    break;
                case DialogResult.Yes:
                    if (!OnSave())
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        SavedChanges = true;
                        DialogResult = DialogResult.OK;
                    }
                    break;
                case DialogResult.No:
                    NeedsNoSave = true;
                    break;
            }

            // The Cancel-pressed flag is consumed by a single prompt, so the next close started by
            // other means gets the regular three-way question.
            cancelWasPressed = false;
        }

        public bool NeedsNoSave { get; set; }

        /// <summary>
        /// This exposes the protected HasChanges to outside callers under a separate name.
        /// </summary>
        public bool HasChanges2 => HasChanges;

        protected virtual bool HasChanges => false;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DefaultValue(typeof (bool), "false")]
        public bool SavedChanges { get; protected set; }

        protected virtual bool IsValid => true;


        protected void SetStatusMessage(String msg)
        {
            toolStripStatusLabel.Text = msg;
        }

        protected void SetStatusMessageReady()
        {
            SetStatusMessage(Resources.StatusMessageReady);
        }

        protected void SetStatusMessageSaving()
        {
            SetStatusMessage(Resources.StatusMessageSavingData);
        }

        /// <summary>
        /// Visible, Maximum and Value are set in this order; current must lie within 0..maximum, or
        /// the progress bar throws.
        /// </summary>
        protected void SetStatusProgress(bool visible, int maximum, int current)
        {
            toolStripProgressBar.Visible = visible;
            toolStripProgressBar.Maximum = maximum;
            toolStripProgressBar.Value = current;
        }

        /// <summary>
        /// The dialog closes only when OnSave returns true. An exception from OnSave is reported
        /// through Globals.HandleException, and the dialog then stays open.
        /// </summary>
        protected virtual void OnButtonOkClicked()
        {
            try
            {
                if (OnSave())
                {
                    SavedChanges = true;
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        /// A successful apply keeps the dialog open. It records SavedChanges, which later turns a
        /// Cancel into DialogResult.OK, and refreshes the button states.
        /// </summary>
        protected virtual void OnButtonApplyClicked()
        {
            try
            {
                if (OnSave())
                {
                    SavedChanges = true;
                    UpdateDialogButtons();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        /// If an earlier Apply saved data, the dialog still returns OK, so the caller sees that
        /// something was stored even though the user cancelled. cancelWasPressed makes AskForSave
        /// use the OKCancel wording during the resulting OnClosing.
        /// </summary>
        protected virtual void OnButtonCancelClicked()
        {
            try
            {
                cancelWasPressed = true;
                DialogResult = SavedChanges ? DialogResult.OK : DialogResult.Cancel;

                Close();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        public void UpdateDialogButtonsEvent(object sender, EventArgs e)
        {
            UpdateDialogButtons();
        }

        /// <summary>
        /// OK is enabled whenever the data is valid, while Apply additionally needs HasChanges.
        /// Invalid data disables both, and Cancel is never touched here.
        /// </summary>
        protected virtual void UpdateDialogButtons()
        {
            if (IsValid)
            {
                buttonOK.Enabled = true;
                buttonApply.Enabled = HasChanges;
            }
            else
            {
                buttonOK.Enabled = false;
                buttonApply.Enabled = false;
            }
        }

        /// <summary>
        /// Only the form's direct Controls are changed. Nested controls follow through the WinForms
        /// parent-enabled rule, not through this loop.
        /// </summary>
        protected void SetChildsEnabled(bool value)
        {
          
            for (int i = 0; i < Controls.Count; i++)
            {
                var control = Controls[i];
                control.Enabled = value;
            }
        }

        protected virtual bool OnSave()
        {
            return true;
        }

        /// <summary>
        /// The saved window position is restored before the Load event and AfterLoad fire. If an
        /// AfterLoad handler or the Load event started RunBackgroundWorker, initialized is left
        /// false here so that MakeReady sets it after loading.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            LoadWindowSettings();
            base.OnLoad(e);
            if (AfterLoad != null)
            {
                AfterLoad(this, new EventArgs());
            }
            
            if (!backgroundWorkerRunning)
            {
                initialized = true;
            }
        }

        /// <summary>
        /// Order matters here. The close is refused while loading is unfinished, then derived
        /// classes get BeForeClosing. Focus is moved to OK so the previously focused editor's leave
        /// and validation run before HasChanges is read. The save prompt may cancel the close, and
        /// the window position is stored only when closing actually proceeds.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (!initialized)
            {
                e.Cancel = true;
                return;
            }

            BeForeClosing(e);
            if (buttonOK.CanFocus)
            {
                buttonOK.Focus();
            }
            if (AskForSaveOnClose && HasChanges)
            {
                AskForSave(e);
                if (e.Cancel)
                    return;
            }
            SaveWindowSettings();
            base.OnClosing(e);
        }

        public virtual void BeForeClosing(CancelEventArgs cancelEventArgs)
        {
          
        }

        private void OnDialogButtonVisibleChanged(object sender, EventArgs e)
        {
            ArrangeDialogButtons();
        }

        private void OnButtonOkClick(object sender, EventArgs e)
        {
            if (buttonOK.CanFocus)
            {
                buttonOK.Focus();
            }
            OnButtonOkClicked();
        }

        private void OnButtonApplyClick(object sender, EventArgs e)
        {
            OnButtonApplyClicked();
        }

        private void OnButtonCancelClick(object sender, EventArgs e)
        {
            OnButtonCancelClicked();
        }

        /// <summary>
        /// Buttons are laid out from the right edge leftward in Cancel, Apply, OK order, and hidden
        /// buttons are skipped so the rest close the gap. With width 371, margin 4, size 86x23 and
        /// spacing 6, the height is 23+4+4=31, Cancel is at 371-4-86=281, Apply at 281-92=189 and
        /// OK at 189-92=97.
        /// </summary>
        private void ArrangeDialogButtons()
        {
            if (panelDialogButtons.Visible)
            {
                panelDialogButtons.Height = ButtonSize.Height + ButtonMargin.Top + ButtonMargin.Bottom;

                int nextButtonLeft = panelDialogButtons.Width - ButtonMargin.Right - ButtonSize.Width;

                if (buttonCancel.Visible)
                {

                    buttonCancel.Size = ButtonSize;
                    buttonCancel.Top = ButtonMargin.Top;
                    buttonCancel.Left = nextButtonLeft;

                    nextButtonLeft -= ButtonSpacing + ButtonSize.Width;
                }

                if (buttonApply.Visible)
                {

                    buttonApply.Size = ButtonSize;
                    buttonApply.Top = ButtonMargin.Top;
                    buttonApply.Left = nextButtonLeft;

                    nextButtonLeft -= ButtonSpacing + ButtonSize.Width;
                }

                if (buttonOK.Visible)
                {

                    buttonOK.Size = ButtonSize;
                    buttonOK.Top = ButtonMargin.Top;
                    buttonOK.Left = nextButtonLeft;
                }
            }
        }

        protected virtual void LoadWindowSettings()
        {
           
            Globals.LoadWindowPos(this);
        }

        protected virtual void SaveWindowSettings()
        {
            
            Globals.SaveWindowPos(this);
        }

        /// <summary>
        /// Showing the overlay brings it in front of the docked panels and forces an immediate
        /// repaint, so it is visible before synchronous work blocks the UI thread; hiding sends it
        /// behind them again.
        /// </summary>
        protected bool ShowLoading
        {
            get
            {
                return (panelLoading.Visible);
            }
            set
            {
                panelLoading.Visible = value;
                if (value)
                {
                    panelLoading.BringToFront();
                    panelLoading.Invalidate(true);
                    panelLoading.Refresh();
                }
                else
                {
                    panelLoading.SendToBack();
                }
            }
        }

        /// <summary>
        /// value must be a boxed bool because of the cast, otherwise InvalidCastException is
        /// thrown; the property is set by name through reflection on the control's runtime type.
        /// </summary>
        protected object SetPropertyValue(string propertyName, object control, object value)
        {
            return control.GetType().InvokeMember(propertyName, BindingFlags.SetProperty, null,control, new object[] {(bool)value});
        }

        /// <summary>
        /// This is a depth-first search that checks the container itself before its children and
        /// returns the first control whose Name matches, or null if none matches.
        /// </summary>
        public Control GetControlByKey(Control container,string name)
        {
            if (container.Name==name)
                return container;
            foreach (Control subContainer in container.Controls)
            {
                Control control= GetControlByKey(subContainer, name);
                if (control != null)
                {
                    return control;
                }
            }
            return null;
        }
        /// <summary>
        /// Matching uses exact runtime type equality, so instances of derived types are not
        /// included. Results come in pre-order: each parent precedes its descendants.
        /// </summary>
        public List<Control> GetControlsByType(Control container,Type type)
        {
            List<Control> controls = new List<Control>();
            if (container.GetType()==type)
            {
                controls.Add(container);
            }
            foreach (Control subContainer in container.Controls)
            {
               
                foreach (Control contrl in GetControlsByType(subContainer, type))
                {
                    controls.Add(contrl);    
                }
                
            }
            return controls;
        }

        /// <summary>
        /// It returns null when the runtime type has no public property of that name, instead of
        /// letting InvokeMember throw.
        /// </summary>
        protected object GetPropertyValue(string propertyName, object control)
        {
            Type type = control.GetType();
            return type.GetProperty(propertyName)!=null? type.InvokeMember(propertyName, BindingFlags.GetProperty, null, control, null):null;
        }

        /// <summary>
        /// Warnings are ignored while the wait cursor is on, so the loading status text is not
        /// overwritten during a background load.
        /// </summary>
        public void SetWarning(string text,string tooltip)
        {
            if (!UseWaitCursor)
            {
                toolStripStatusLabel.Image = (Image)Prime.Client.Resources.ResourceHelper.ResourceHelper.GetImage("Warning16");
                toolStripStatusLabel.Text = text;
                statusStrip.ShowItemToolTips = true;
                toolStripStatusLabel.ForeColor = Color.Red;
                toolStripStatusLabel.ToolTipText = tooltip;
            }
        }

        /// <summary>
        /// This resets the label to the ready text with no image and black text; like SetWarning,
        /// it does nothing while the wait cursor is on.
        /// </summary>
        public void HideWarning()
        {
            if (!UseWaitCursor)
            {
                statusStrip.ShowItemToolTips = false;
                toolStripStatusLabel.Text = Resources.StatusMessageReady;
                toolStripStatusLabel.Image = null;
                statusStrip.ShowItemToolTips = false;
                toolStripStatusLabel.ToolTipText = string.Empty;
                toolStripStatusLabel.ForeColor = Color.Black;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panelLoading is added to Controls last and starts hidden; ShowLoading brings it to the
        /// front over the other panels when loading. CancelButton is set to buttonCancel, so Escape
        /// goes through OnButtonCancelClick and its OnClosing path.
        /// </summary>
        private void InitializeComponent()
        {
            statusStrip = new StatusStrip();
            toolStripStatusLabel = new ToolStripStatusLabel();
            toolStripProgressBar = new ToolStripProgressBar();
            panelDialogButtons = new Panel();
            buttonOK = new Button();
            buttonApply = new Button();
            buttonCancel = new Button();
            panelMain = new Panel();
            panelLoading = new Panel();
            labelLoading = new Label();
            statusStrip.SuspendLayout();
            panelDialogButtons.SuspendLayout();
            panelLoading.SuspendLayout();
            SuspendLayout();

            // statusStrip
            statusStrip.BackColor = Color.FromArgb(31, 99, 120);
            statusStrip.Items.AddRange(new ToolStripItem[] { toolStripStatusLabel, toolStripProgressBar });
            statusStrip.Location = new Point(0, 255);
            statusStrip.Name = "statusStrip";
            statusStrip.Size = new Size(371, 22);
            statusStrip.SizingGrip = false;
            statusStrip.TabIndex = 2;
            statusStrip.Text = "statusStrip1";

            // toolStripStatusLabel
            toolStripStatusLabel.ForeColor = Color.White;
            toolStripStatusLabel.Name = "toolStripStatusLabel";
            toolStripStatusLabel.Size = new Size(40, 17);
            toolStripStatusLabel.Text = "Bereit.";

            // toolStripProgressBar
            toolStripProgressBar.Name = "toolStripProgressBar";
            toolStripProgressBar.Size = new Size(100, 16);
            toolStripProgressBar.Visible = false;

            // panelDialogButtons
            panelDialogButtons.Controls.Add(buttonOK);
            panelDialogButtons.Controls.Add(buttonApply);
            panelDialogButtons.Controls.Add(buttonCancel);
            panelDialogButtons.Dock = DockStyle.Bottom;
            panelDialogButtons.Location = new Point(0, 225);
            panelDialogButtons.Name = "panelDialogButtons";
            panelDialogButtons.Size = new Size(371, 30);
            panelDialogButtons.TabIndex = 1;

            // buttonOK
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.Location = new Point(97, 4);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(86, 23);
            buttonOK.TabIndex = 0;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += OnButtonOkClick;

            // buttonApply
            buttonApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonApply.Enabled = false;
            buttonApply.Location = new Point(189, 4);
            buttonApply.Name = "buttonApply";
            buttonApply.Size = new Size(86, 23);
            buttonApply.TabIndex = 1;
            buttonApply.Text = "Übernehmen";
            buttonApply.UseVisualStyleBackColor = true;
            buttonApply.Click += OnButtonApplyClick;

            // buttonCancel
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(281, 4);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(86, 23);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = "Abbrechen";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += OnButtonCancelClick;

            // panelMain
            panelMain.Dock = DockStyle.Fill;
            panelMain.Location = new Point(0, 0);
            panelMain.Name = "panelMain";
            panelMain.Size = new Size(371, 225);
            panelMain.TabIndex = 0;

            // panelLoading
            panelLoading.Controls.Add(labelLoading);
            panelLoading.Dock = DockStyle.Fill;
            panelLoading.Location = new Point(0, 0);
            panelLoading.Name = "panelLoading";
            panelLoading.Size = new Size(371, 277);
            panelLoading.TabIndex = 0;
            panelLoading.Visible = false;

            // labelLoading
            labelLoading.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelLoading.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelLoading.Location = new Point(3, 63);
            labelLoading.Name = "labelLoading";
            labelLoading.Size = new Size(364, 16);
            labelLoading.TabIndex = 0;
            labelLoading.Text = "Daten werden geladen ...";
            labelLoading.TextAlign = ContentAlignment.MiddleCenter;

            // BaseDialog
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonCancel;
            ClientSize = new Size(371, 277);
            Controls.Add(panelMain);
            Controls.Add(panelDialogButtons);
            Controls.Add(statusStrip);
            Controls.Add(panelLoading);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "BaseDialog";
            Text = "BaseDialog";
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            panelDialogButtons.ResumeLayout(false);
            panelLoading.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

    }
}
