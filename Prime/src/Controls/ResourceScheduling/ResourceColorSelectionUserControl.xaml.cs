/*
 * Lets the user pick the twelve colors of a ResourceViewSettings object, each with its own color
 * picker, and stores each choice back into that object as a color string. Init must run first: it
 * assigns the shared ViewSettings, fills every picker from its stored string, and only then
 * attaches the handlers that write changes back. The background picker is saved only when its
 * drop-down closes. Every other picker saves all eleven non-background colors on any change and
 * then raises UpdateBrushes. SendItClick reads the same settings to build a text of assignments
 * and opens it as a mail link.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Infragistics.Controls.Editors;
using Prime.Client.Entities.ResourceScheduling;

namespace Prime.Client.Controls.ResourceScheduling
{
    /// <summary>
    /// Interaction logic for ResourceColorSelectionUserControl.xaml
    /// </summary>
    public partial class ResourceColorSelectionUserControl : UserControl
    {

        /// <summary>
        /// Set only by Init and shared by both change handlers and SendItClick. If SendItClick runs
        /// before Init, reading this null reference throws, and its catch passes the exception to
        /// Globals.HandleException.
        /// </summary>
        private ResourceViewSettings ViewSettings { get; set; }

        /// <summary>
        /// Raised only by UpdateColors, after the non-background settings are written. A background
        /// change never raises it.
        /// </summary>
        public event Action UpdateBrushes;

        public ResourceColorSelectionUserControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// If any stored string fails to parse, ConvertFromString throws and control jumps to the
        /// catch. The remaining pickers then keep their XAML colors, and no handler is attached at
        /// all. Each call attaches every handler again.
        /// </summary>
        public void Init(ResourceViewSettings viewSettings)
        {
            try
            {
                ViewSettings = viewSettings;
                // A stored string such as "#FFFF0000" converts to opaque red, which is unboxed
                // into the picker. The null check skips the assignment when the conversion yields
                // nothing, so the picker keeps its current color.
                object main = ColorConverter.ConvertFromString(ViewSettings.Main);
                if (main != null) BackgroundXamColorPicker.SelectedColor = (Color) main;

                object holiday = ColorConverter.ConvertFromString(ViewSettings.Holiday);
                if (holiday != null) HolidayXamColorPicker.SelectedColor = (Color) holiday;

                object weekend = ColorConverter.ConvertFromString(ViewSettings.Weekend);
                if (weekend != null) WeekendXamColorPicker.SelectedColor = (Color) weekend;

                object active = ColorConverter.ConvertFromString(ViewSettings.Active);
                if (active != null) ActiveXamColorPicker.SelectedColor = (Color) active;

                object selected = ColorConverter.ConvertFromString(ViewSettings.Selected);
                if (selected != null) SelectedXamColorPicker.SelectedColor = (Color) selected;

                object fullyAbsent = ColorConverter.ConvertFromString(ViewSettings.FullyAbsent);
                if (fullyAbsent != null) FullyAbsentXamColorPicker.SelectedColor = (Color) fullyAbsent;

                object halfDayAbsent = ColorConverter.ConvertFromString(ViewSettings.HalfDayAbsent);
                if (halfDayAbsent != null) HalfDayXamColorPicker.SelectedColor = (Color) halfDayAbsent;

                object overBooked = ColorConverter.ConvertFromString(ViewSettings.OverBooked);
                if (overBooked != null) OverBookedXamColorPicker.SelectedColor = (Color) overBooked;

                object underBooked = ColorConverter.ConvertFromString(ViewSettings.UnderBooked);
                if (underBooked != null) UnderBookedXamColorPicker.SelectedColor = (Color) underBooked;

                object hasTime = ColorConverter.ConvertFromString(ViewSettings.HasTime);
                if (hasTime != null) HasTimeXamColorPicker.SelectedColor = (Color) hasTime;

                object availableTime = ColorConverter.ConvertFromString(ViewSettings.AvailableTime);
                if (availableTime != null) AvailableTimeXamColorPicker.SelectedColor = (Color) availableTime;

                object edit = ColorConverter.ConvertFromString(ViewSettings.Edit);
                if (edit != null) EditXamColorPicker.SelectedColor = (Color) edit;

                // Handlers are attached only after all pickers are filled. Because of that, the
                // assignments above do not fire UpdateColors, and settings are not rewritten
                // halfway through loading.
                BackgroundXamColorPicker.DropDownClosed +=
                    OnBackgroundXamColorPickerDropDownClosed;
                HolidayXamColorPicker.SelectedColorChanged +=
                    UpdateColors;
                WeekendXamColorPicker.SelectedColorChanged +=
                    UpdateColors;
                ActiveXamColorPicker.SelectedColorChanged +=
                    UpdateColors;
                SelectedXamColorPicker.SelectedColorChanged +=
                    UpdateColors;
                FullyAbsentXamColorPicker.SelectedColorChanged +=
                    UpdateColors;
                HalfDayXamColorPicker.SelectedColorChanged +=
                    UpdateColors;
                OverBookedXamColorPicker.SelectedColorChanged +=
                    UpdateColors;
                UnderBookedXamColorPicker.SelectedColorChanged +=
                    UpdateColors;
                HasTimeXamColorPicker.SelectedColorChanged +=
                    UpdateColors;
                AvailableTimeXamColorPicker.SelectedColorChanged +=
                    UpdateColors;
                EditXamColorPicker.SelectedColorChanged +=
                    UpdateColors;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        /// Writes only the Main setting and does not raise UpdateBrushes. Color.ToString gives a
        /// string like "#FF336699", which Init can parse back. With no color selected, Main keeps
        /// its old value.
        /// </summary>
        void OnBackgroundXamColorPickerDropDownClosed(object sender, EventArgs e)
        {
            if (BackgroundXamColorPicker.SelectedColor != null)
                ViewSettings.Main = BackgroundXamColorPicker.SelectedColor.Value.ToString();
        }

        /// <summary>
        /// Ignores which picker fired and copies the current color of every non-background picker
        /// into its setting. This means the settings match all eleven pickers after any single
        /// change. A picker with no color leaves its setting unchanged.
        /// </summary>
        private void UpdateColors(object sender, SelectedColorChangedEventArgs e)
        {
            try
            {
                if (HolidayXamColorPicker.SelectedColor != null)
                    ViewSettings.Holiday = HolidayXamColorPicker.SelectedColor.Value.ToString();

                if (WeekendXamColorPicker.SelectedColor != null)
                    ViewSettings.Weekend = WeekendXamColorPicker.SelectedColor.Value.ToString();

                if (ActiveXamColorPicker.SelectedColor != null)
                    ViewSettings.Active = ActiveXamColorPicker.SelectedColor.Value.ToString();

                if (SelectedXamColorPicker.SelectedColor != null)
                    ViewSettings.Selected = SelectedXamColorPicker.SelectedColor.Value.ToString();

                if (FullyAbsentXamColorPicker.SelectedColor != null)
                    ViewSettings.FullyAbsent = FullyAbsentXamColorPicker.SelectedColor.Value.ToString();

                if (HalfDayXamColorPicker.SelectedColor != null)
                    ViewSettings.HalfDayAbsent = HalfDayXamColorPicker.SelectedColor.Value.ToString();

                if (OverBookedXamColorPicker.SelectedColor != null)
                    ViewSettings.OverBooked = OverBookedXamColorPicker.SelectedColor.Value.ToString();

                if (UnderBookedXamColorPicker.SelectedColor != null)
                    ViewSettings.UnderBooked = UnderBookedXamColorPicker.SelectedColor.Value.ToString();

                if (HasTimeXamColorPicker.SelectedColor != null)
                    ViewSettings.HasTime = HasTimeXamColorPicker.SelectedColor.Value.ToString();

                if (AvailableTimeXamColorPicker.SelectedColor != null)
                    ViewSettings.AvailableTime = AvailableTimeXamColorPicker.SelectedColor.Value.ToString();

                if (EditXamColorPicker.SelectedColor != null)
                    ViewSettings.Edit = EditXamColorPicker.SelectedColor.Value.ToString();

                // The null-conditional call means a change with no subscriber just skips the
                // notification.
                UpdateBrushes?.Invoke();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        /// Concatenates twelve C#-style statements, Main first and Edit second, one per stored
        /// setting. Each setting is pasted between single quotes, so a null setting yields ('').
        /// </summary>
        private void SendItClick(object sender, RoutedEventArgs e)
        {
            try
            {
                string cs = string.Empty;
                cs += "Main = (Color)ColorConverter.ConvertFromString('" + ViewSettings.Main + "');";
                cs += "Edit = (Color)ColorConverter.ConvertFromString('" + ViewSettings.Edit + "');";
                cs += "Holiday = (Color)ColorConverter.ConvertFromString('" + ViewSettings.Holiday + "');";
                cs += "Weekend = (Color)ColorConverter.ConvertFromString('" + ViewSettings.Weekend + "');";
                cs += "Active = (Color)ColorConverter.ConvertFromString('" + ViewSettings.Active + "');";
                cs += "Selected = (Color)ColorConverter.ConvertFromString('" + ViewSettings.Selected + "');";
                cs += "FullyAbsent = (Color)ColorConverter.ConvertFromString('" + ViewSettings.FullyAbsent + "');";
                cs += "HalfDayAbsent = (Color)ColorConverter.ConvertFromString('" + ViewSettings.HalfDayAbsent + "');";
                cs += "OverBooked = (Color)ColorConverter.ConvertFromString('" + ViewSettings.OverBooked + "');";
                cs += "UnderBooked = (Color)ColorConverter.ConvertFromString('" + ViewSettings.UnderBooked + "');";
                cs += "HasTime = (Color)ColorConverter.ConvertFromString('" + ViewSettings.HasTime + "');";
                cs += "AvailableTime = (Color)ColorConverter.ConvertFromString('" + ViewSettings.AvailableTime + "');";


                // Uri.EscapeDataString percent-encodes the text, so "#FFFF0000" becomes
                // "%23FFFF0000" and spaces become "%20". Process.Start hands the mailto URI to the
                // shell's default handler. If nothing can open it, the exception goes to the
                // catch.
                System.Diagnostics.Process.Start("mailto:colors@vendor.example?Subject=Colors&Body='" + Uri.EscapeDataString(cs) + "'");
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }
    }
}
