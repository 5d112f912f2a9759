/*
 * Wraps a WPF Window's Win32 handle in the Windows Forms IWin32Window interface. The handle is
 * read once, when the wrapper is constructed.
 */
using System;
using System.Windows;
using System.Windows.Interop;

namespace Prime.Client.Windows
{
    using Prime.Client;

    public class Wpf32Window : System.Windows.Forms.IWin32Window
    {
        public IntPtr Handle { get; private set; }
        public Wpf32Window(Window wpfWindow)
        {
            this.Handle = new WindowInteropHelper(wpfWindow).Handle;
        }
    }
}
