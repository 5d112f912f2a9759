/*
 * Declares a P/Invoke binding to kernel32's SetLocalTime, which sets the machine clock from a
 * SYSTEMTIME passed by reference and returns false on failure.
 */
using System.Runtime.InteropServices;

namespace Prime.Win32.NativeMethods
{
    public static class Kernel32NativeMethods
    {
        [DllImport("kernel32.dll")]
        public static extern bool SetLocalTime(ref SYSTEMTIME time);

        /// <summary>
        /// Sequential layout of eight 16-bit fields in Win32 order; reordering them corrupts the
        /// native struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SYSTEMTIME
        {
            public short year;
            public short month;
            public short dayOfWeek;
            public short day;
            public short hour;
            public short minute;
            public short second;
            public short milliseconds;
        }
    }
}
