/*
 * Event data holding a check box's Checked and CheckState values, copied at construction.
 */
using System;
using System.Windows.Forms;

namespace Prime.Client.HelperClasses
{
    public class CheckBoxChangedEventArgs : EventArgs
    {
        private readonly CheckState checkState;
        private readonly bool isChecked;

        /// <summary>
        /// Later changes to the check box do not alter the stored values.
        /// </summary>
        public CheckBoxChangedEventArgs(CheckBox changedCheckBox)
        {
            isChecked = changedCheckBox.Checked;
            checkState = changedCheckBox.CheckState;
        }

        public CheckState CheckState
        {
            get { return checkState; }
        }

        public bool IsChecked
        {
            get { return isChecked; }
        }
    }
}
