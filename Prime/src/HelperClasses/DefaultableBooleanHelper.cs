/*
 * Converts between the three-valued DefaultableBooleans and WinForms CheckState, and tests a
 * DefaultableBooleans against a bool.
 */
using Prime.Common;
using System.Windows.Forms;

namespace Prime.Client.HelperClasses
{
    public static class DefaultableBooleanHelper
    {
        /// <summary>
        /// Default matches either bool. True and False match only their own value.
        /// </summary>
        public static bool Compare(DefaultableBooleans db, bool b)
        {
            // && binds tighter than ||, so this reads: Default, or True with b, or False with not
            // b. For example, True with false gives false.
            return db == DefaultableBooleans.Default || db == DefaultableBooleans.True && b || db == DefaultableBooleans.False && !b;
        }

        public static DefaultableBooleans FromCheckState(CheckState checkState)
        {
            switch (checkState)
            {
                // Any unlisted state maps to Default.
                default:
                case CheckState.Indeterminate:
                    return DefaultableBooleans.Default;
                case CheckState.Unchecked:
                    return DefaultableBooleans.False;
                case CheckState.Checked:
                    return DefaultableBooleans.True;
            }
        }

        public static CheckState ToCheckState(DefaultableBooleans value)
        {
            switch (value)
            {
                // Unknown values fall to Unchecked, whereas FromCheckState maps unknown values to
                // Default. So the two methods round-trip only for the three listed values.
                default:
                case DefaultableBooleans.False:
                    return CheckState.Unchecked;
                case DefaultableBooleans.True:
                    return CheckState.Checked;
                case DefaultableBooleans.Default:
                    return CheckState.Indeterminate;

            }
        }
    }
}
