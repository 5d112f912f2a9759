/*
 * Offers a fixed choice of four task types, each shown with its own image, and lets listeners veto
 * a change before it is accepted. When ValueChanging sets Cancel, the editor is put back to the
 * last accepted value held in currenbtValue. Otherwise that field is updated and ValueChanged is
 * raised. The getter falls back on the same field when nothing is selected.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Prime.Client.Properties;

namespace Prime.Client.Controls.ComboBox
{
    public partial class ComboBoxProjectTaskType : UserControl
    {
        public event EventHandler ValueChanged;

        public event EventHandler<CancelEventArgs> ValueChanging;

        /// <summary>
        /// The getter returns the last accepted value when no item is selected, so it never yields
        /// null. The setter assigns the editor's Value, which selects the item whose data value
        /// matches.
        /// </summary>
        public Prime.Common.ProjectTaskType Value
        {
            get
            {
                if (this.ultraComboEditor.SelectedItem == null)
                {
                    return this.currenbtValue;
                }

                return (Prime.Common.ProjectTaskType)this.ultraComboEditor.SelectedItem.DataValue;
            }
            set
            {
                this.ultraComboEditor.Value = value;
            }
        }

        /// <summary>
        /// Holds the last accepted value. The first item is selected before the handler is
        /// attached, so that initial selection raises no event and this field keeps the type's
        /// default value until the first change.
        /// </summary>
        private Prime.Common.ProjectTaskType currenbtValue;

        public ComboBoxProjectTaskType()
        {
            InitializeComponent();
            InitComboBox();
        }

        private void InitComboBox()
        {
            // Each item stores the enum value as its data value, which is what the Value getter
            // casts back.
            Infragistics.Win.ValueListItem item = this.ultraComboEditor.Items.Add(Prime.Common.ProjectTaskType.Normal, "Intern");
            item.Appearance.Image = TaskImages.ProjectTaskIntern16;

            item = this.ultraComboEditor.Items.Add(Prime.Common.ProjectTaskType.Extern, "Extern");
            item.Appearance.Image = TaskImages.ProjectTaskExtern16;

            item = this.ultraComboEditor.Items.Add(Prime.Common.ProjectTaskType.Milestone, "Meilenstein");
            item.Appearance.Image = TaskImages.ProjectTaskMilestone16;

            item = this.ultraComboEditor.Items.Add(Prime.Common.ProjectTaskType.Accompanying, "Begleitend");
            item.Appearance.Image = TaskImages.ProjectTaskAccompanying16;

            // Keeps the item images at their own size instead of scaling them.
            this.ultraComboEditor.ValueList.ScaleItemImage = Infragistics.Win.ScaleImage.Never;
            this.ultraComboEditor.SelectedIndex = 0;

            this.ultraComboEditor.ValueChanged += this.OnComboEditor_ValueChanged;
        }

        private void OnComboEditor_ValueChanged(object sender, EventArgs e)
        {
            // With no ValueChanging listener, every change is accepted. When a listener cancels,
            // the value is restored and ValueChanged is not raised for the rejected value.
            if (this.ValueChanging != null)
            {
                CancelEventArgs ce = new CancelEventArgs();
                this.ValueChanging(this, ce);
                if (ce.Cancel)
                {
                    this.Value = this.currenbtValue;
                    return;
                }
            }

            // Recorded before ValueChanged is raised, so ValueChanged listeners and any later
            // cancel see the new value as the current one.
            this.currenbtValue = this.Value;
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, EventArgs.Empty);
            }
        }
    }
}
