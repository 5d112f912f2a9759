#pragma warning disable 1591

namespace Prime.Client.MainSettings {
    
    /// <summary>
    ///   A common place for layout methodologies
    /// </summary>
    public class CommonLayoutMethods {
        public static readonly CommonLayoutMethods Instance = new CommonLayoutMethods();

        protected CommonLayoutMethods() {
        }

        /// <summary>
        /// Returns true if a layout has been saved for this window
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
        public static bool HasFormLayout(System.Windows.Window form) {
            return FormLayout.Default.FormLayouts.HasFormLayout(form);
        }

        /// <summary>
        /// Loads the size and position of the giving window
        /// </summary>
        /// <param name="form"></param>
        public static void LoadWindowPos(System.Windows.Window form) {
            var layout = FormLayout.Default.FormLayouts.GetFormLayout(form);
            if (layout != null) {
                form.WindowStartupLocation = System.Windows.WindowStartupLocation.Manual;
                form.Top = layout.Top;
                form.Left = layout.Left;
                form.SizeToContent = layout.SizeToContent;
                form.WindowState = layout.WindowState;

                if ((layout.WindowState == System.Windows.WindowState.Maximized || form.SizeToContent != System.Windows.SizeToContent.WidthAndHeight) &&
                    (form.ResizeMode == System.Windows.ResizeMode.CanResize || form.ResizeMode == System.Windows.ResizeMode.CanResizeWithGrip)) {

                    if (layout.WindowState == System.Windows.WindowState.Maximized) {
                        form.SizeToContent = System.Windows.SizeToContent.Manual;
                    } else {
                        form.Height = layout.Height;
                        form.Width = layout.Width;
                    }
                }
            }
        }

        /// <summary>
        /// Saves the position and layout of the giving window
        /// </summary>
        /// <param name="form"></param>
        /// <param name="left"></param>
        /// <param name="top"></param>
        public static void SaveWindowPos(System.Windows.Window form, double left = -1, double top = -1) {
            FormLayout.Default.FormLayouts.SetFormLayout(form, left, top);
            FormLayout.Default.Save();
        }
    }
    /// <summary>
    ///    Layout settings for a window
    /// </summary>
    public class LayoutSettings {

        public LayoutSettings() { }
        /// <summary>
        /// Creates the giving layout
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="name"></param>
        /// <param name="left"></param>
        /// <param name="top"></param>
        public LayoutSettings(System.Windows.Window frm, string name, double left = -1, double top = -1) {
            Name = name;
            SizeToContent = frm.SizeToContent;
            WindowState = frm.WindowState == System.Windows.WindowState.Minimized ? System.Windows.WindowState.Normal : frm.WindowState;
            if (frm.WindowState == System.Windows.WindowState.Normal) {
                Top = top != -1 ? top : frm.Top;
                Left = left != -1 ? left : frm.Left;
                Width = frm.Width;
                Height = frm.Height;
            } else {
                Top = frm.RestoreBounds.Top;
                Left = frm.RestoreBounds.Left;
                Width = frm.RestoreBounds.Width;
                Height = frm.RestoreBounds.Height;
            }
        }

        public System.Windows.SizeToContent SizeToContent { get; set; }
        public string Name { get; set; }
        public double Top { get; set; }
        public double Left { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public System.Windows.WindowState WindowState { get; set; }

    }
}
