/*
 * Sets the machine's local clock from a DateTime by filling the Win32 SYSTEMTIME struct and
 * calling the native SetLocalTime, then returns its success flag.
 */
using System;
using Prime.Win32.NativeMethods;

namespace Prime.Win32
{
    public class Kernel32
    {

        /// <summary>
        /// Set local time
        /// </summary>
        public static bool SetLocalTime(DateTime newDateTime)
        {
            Kernel32NativeMethods.SYSTEMTIME st = new Kernel32NativeMethods.SYSTEMTIME();

            st.year = (short)newDateTime.Year;
            st.month = (short)newDateTime.Month;
            // DayOfWeek counts from Sunday as 0 to Saturday as 6. Fields not assigned here keep
            // the zero value from new, so the DateTime's milliseconds are not passed on.
            st.dayOfWeek = (short)newDateTime.DayOfWeek;
            st.day = (short)newDateTime.Day;
            st.hour = (short)newDateTime.Hour;
            st.minute = (short)newDateTime.Minute;
            st.second = (short)newDateTime.Second;

            return Kernel32NativeMethods.SetLocalTime(ref st);
        }

    }
}
