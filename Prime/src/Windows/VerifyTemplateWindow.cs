/*
 * Confirmation dialog for saving a Template<T>, in which the user can edit the name and, if
 * allowed, mark the template as global. The constructor wires the name box and the global checkbox
 * to handlers and fills them from the template. It also hides the checkbox unless maySaveGlobal is
 * true. Edits are written into MyTemplate and set hasChanges, which HasChanges reports to the base
 * window.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

using Infragistics.Windows.Controls;

using Prime.Client;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;

using Prime.Client.Controls;
using Prime.Client.Resources.ResourceHelper;

namespace Prime.Client.Windows
{
    public class VerifyTemplateWindow<T> : BaseWindow where T : IEquatable<T>, IUpdatable<T>
    {
        private readonly VerifyTemplateUserControl verifyTemplateUserControl;
        public Template<T> MyTemplate { get; set; }
        private readonly bool maySaveGlobalTemplate;
        private bool hasChanges;

        public VerifyTemplateWindow(Template<T> thisTemplate, bool maySaveGlobal)
        {
            AskForSaveOnClose = false;
            this.AfterLoad += new EventHandler(VerifyTemplateWindowAfterLoad);
            this.ShowMenu = false;
            this.ShowStatusStripSizingGrip = false;
            this.ShowDialogButtonPanel = true;
            this.ResizeMode = ResizeMode.NoResize;
            this.SizeToContent = System.Windows.SizeToContent.WidthAndHeight;
            this.maySaveGlobalTemplate = maySaveGlobal;
            this.ShowButtonApply = false;

            this.MyTemplate = thisTemplate;

            this.verifyTemplateUserControl = new VerifyTemplateUserControl();
            verifyTemplateUserControl.TemplateNameTextbox.TextChanged += new TextChangedEventHandler(TextBoxTemplateNameTextChanged);
            verifyTemplateUserControl.GlobalTemplateCheckbox.Checked += new RoutedEventHandler(CheckBoxIsGlobalCheckedChanged);
            verifyTemplateUserControl.GlobalTemplateCheckbox.Unchecked += new RoutedEventHandler(CheckBoxIsGlobalCheckedChanged);

            verifyTemplateUserControl.TemplateNameTextbox.Text = this.MyTemplate.Name;
            // The box starts checked only for a template without a UserId, and only when global
            // saving is allowed. Such a template with maySaveGlobal false therefore starts
            // unchecked.
            verifyTemplateUserControl.GlobalTemplateCheckbox.IsChecked = !this.MyTemplate.UserId.HasValue && this.maySaveGlobalTemplate;
            // Compares the template's scope, where no UserId means global, with the checkbox. With
            // no UserId and maySaveGlobal false the values are true and false, so the handler runs
            // and marks a change.
            if (!this.MyTemplate.UserId.HasValue != verifyTemplateUserControl.GlobalTemplateCheckbox.IsChecked)
            {
                this.CheckBoxIsGlobalCheckedChanged(this, new EventArgs());
            }

            this.verifyTemplateUserControl.GlobalTemplateCheckbox.Visibility = (this.maySaveGlobalTemplate ? Visibility.Visible : Visibility.Collapsed);
            // Resets the flag after the setup steps above, since setting the name text may already
            // have raised TextChanged; a scope mismatch stays marked as changed.
            this.hasChanges = !this.MyTemplate.UserId.HasValue != verifyTemplateUserControl.GlobalTemplateCheckbox.IsChecked;
            this.panelMain.Content = this.verifyTemplateUserControl;
            this.verifyTemplateUserControl.Background = Brushes.Transparent;
        }

        private void VerifyTemplateWindowAfterLoad(object sender, EventArgs e)
        {
            this.RunBackgroundWorker();
        }

        public override string FormTitle
        {
            get { return "Vorlagen speichern bestätigen"; }
        }

        public override ImageSource FormIcon
        {
            get
            {
                return null;
            }
        }

        protected override System.Windows.Controls.Control FirstControl
        {
            get { return this.verifyTemplateUserControl.TemplateNameTextbox; }
        }

        protected override bool HasChanges
        {
            get { return this.hasChanges; }
        }

        private void TextBoxTemplateNameTextChanged(object sender, EventArgs e)
        {
            // The name is copied into the public MyTemplate on every text change, so it always
            // holds the box's current text. Any text change also unchecks the global box, which
            // can raise Unchecked and run CheckBoxIsGlobalCheckedChanged.
            this.MyTemplate.Name = verifyTemplateUserControl.TemplateNameTextbox.Text;
            this.hasChanges = true;
            verifyTemplateUserControl.GlobalTemplateCheckbox.IsChecked = false;
            this.UpdateDialogButtons();
        }

        private void CheckBoxIsGlobalCheckedChanged(object sender, EventArgs e)
        {
            // Both Checked and Unchecked are routed here, so any toggle counts as a change
            // whichever way it goes.
            this.hasChanges = true;
            this.UpdateDialogButtons();
        }
    }
}
