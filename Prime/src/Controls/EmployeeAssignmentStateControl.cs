/*
 * Pairs a drop-down of EmployeeAssignmentType states with a label that counts the employees chosen
 * one by one. The combo holds key/value pairs from PrimeEnums, and SelectionState maps between
 * keys and rows. ValueChanged is raised only after RegisterEvents(true), so an owner can load
 * SelectionState and SelectedEmployees first without hearing its own changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Prime.Common;

namespace Prime.Client.Controls
{
    /// <summary>
    /// Chooses for one right which employees it covers (the EmployeeAssignmentType states) and
    /// holds the ids of the employees chosen one by one (SelectedEmployees).
    /// </summary>
    public class EmployeeAssignmentStateControl : UserControl
    {
        public delegate void VoidDelegate();

        private IContainer components;
        private System.Windows.Forms.ComboBox comboBoxState;
        private Label labelSelected;
        private bool eventsRegistered;
        /// <summary>
        /// Never null, because the setter turns null into an empty list.
        /// </summary>
        private List<int> selectedEmployees = new List<int>();

        public EmployeeAssignmentStateControl()
        {
            this.InitializeComponent();
            // Each state becomes a KeyValuePair item. DisplayMember shows Value, while the code
            // reads Key back by casting the selected item.
            foreach (KeyValuePair<int, string> state in PrimeEnums.IntValues[StaticTypes.EmployeeAssignmentType])
            {
                this.comboBoxState.Items.Add(new KeyValuePair<int, string>(state.Key, state.Value));
            }
            this.comboBoxState.DisplayMember = "Value";
            this.comboBoxState.ValueMember = "Key";
        }

        /// <summary>Raised when the user picks another state, while the events are registered.</summary>
        public event VoidDelegate ValueChanged;

        /// <summary>The chosen state (key of EmployeeAssignmentType); -1 when none is chosen.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectionState
        {
            get { return this.comboBoxState.SelectedItem != null ? ((KeyValuePair<int, string>)this.comboBoxState.SelectedItem).Key : -1; }
            set
            {
                int index = -1;
                // Linear search by key. An unknown key leaves index -1, which clears the
                // selection. Setting the index raises SelectedIndexChanged, and so ValueChanged
                // when events are registered.
                for (int i = 0; i < this.comboBoxState.Items.Count; i++)
                {
                    if (((KeyValuePair<int, string>)this.comboBoxState.Items[i]).Key == value)
                    {
                        index = i;
                        break;
                    }
                }
                this.comboBoxState.SelectedIndex = index;
            }
        }

        /// <summary>The ids of the employees the right covers besides the state.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<int> SelectedEmployees
        {
            // Returns the stored list itself, so adding to it changes the selection, but the label
            // is refreshed only by the setter or by a state change.
            get { return this.selectedEmployees; }
            set
            {
                // For example, three ids show "3 Mitarbeiter"; null or an empty list clears the
                // label.
                this.selectedEmployees = value ?? new List<int>();
                this.UpdateSelectedLabel();
            }
        }

        /// <summary>Attaches (or detaches) the change handler; attaching twice is harmless.</summary>
        public void RegisterEvents(bool register)
        {
            // The flag prevents a second subscription, which would raise ValueChanged twice per
            // change, and prevents removing a handler that was never added.
            if (register == this.eventsRegistered)
            {
                return;
            }
            this.eventsRegistered = register;
            if (register)
            {
                this.comboBoxState.SelectedIndexChanged += this.ComboBoxStateSelectedIndexChanged;
            }
            else
            {
                this.comboBoxState.SelectedIndexChanged -= this.ComboBoxStateSelectedIndexChanged;
            }
        }

        private void ComboBoxStateSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The label is refreshed on each state change before ValueChanged is raised.
                // Handler exceptions go to Globals.HandleException.
                this.UpdateSelectedLabel();
                if (this.ValueChanged != null)
                {
                    this.ValueChanged();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void UpdateSelectedLabel()
        {
            this.labelSelected.Text = this.selectedEmployees.Count > 0 ? string.Format("{0} Mitarbeiter", this.selectedEmployees.Count) : string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.comboBoxState = new System.Windows.Forms.ComboBox();
            this.labelSelected = new Label();
            this.SuspendLayout();
            this.comboBoxState.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxState.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.comboBoxState.Location = new System.Drawing.Point(0, 0);
            this.comboBoxState.Name = "comboBoxState";
            this.comboBoxState.Size = new System.Drawing.Size(150, 21);
            this.comboBoxState.TabIndex = 0;
            this.labelSelected.AutoSize = true;
            this.labelSelected.Location = new System.Drawing.Point(156, 4);
            this.labelSelected.Name = "labelSelected";
            this.labelSelected.TabIndex = 1;
            this.Controls.Add(this.comboBoxState);
            this.Controls.Add(this.labelSelected);
            this.Name = "EmployeeAssignmentStateControl";
            this.Size = new System.Drawing.Size(250, 22);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
