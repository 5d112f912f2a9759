// Stand-in for the Infragistics WPF editors (Infragistics.Windows.Editors, Infragistics.Controls.Editors), written from this repository's callers.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Infragistics.Windows.Editors
{
    /// <summary>Limits on the value of an editor.</summary>
    public class ValueConstraint
    {
        public object MinInclusive { get; set; }
        public object MaxInclusive { get; set; }
        public int MaxLength { get; set; }
        public bool Nullable { get; set; } = true;

        /// <summary>True when the value meets every limit that is set.</summary>
        public bool Validate(object value)
        {
            if (value == null || value as string == string.Empty) return Nullable;
            if (MaxLength > 0 && Convert.ToString(value, CultureInfo.CurrentCulture).Length > MaxLength) return false;
            if (MinInclusive != null && Infragistics.Controls.DataSource.FilterValues.Compare(value, MinInclusive) < 0) return false;
            return MaxInclusive == null || Infragistics.Controls.DataSource.FilterValues.Compare(value, MaxInclusive) <= 0;
        }
    }

    /// <summary>An editor of one value; ValueChanged is raised when Value changes.</summary>
    public abstract class ValueEditor : Control
    {
        public static readonly DependencyProperty ValueProperty = Dp.Register<ValueEditor>("Value", typeof(object), null, OnValueChanged);
        public static readonly DependencyProperty ValueConstraintProperty = Dp.Register<ValueEditor>("ValueConstraint", typeof(ValueConstraint));
        public static readonly DependencyProperty IsAlwaysInEditModeProperty = Dp.Register<ValueEditor>("IsAlwaysInEditMode", typeof(bool), false);
        public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent("ValueChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<object>), typeof(ValueEditor));

        public object Value { get { return GetValue(ValueProperty); } set { SetValue(ValueProperty, value); } }
        public ValueConstraint ValueConstraint { get { return (ValueConstraint)GetValue(ValueConstraintProperty); } set { SetValue(ValueConstraintProperty, value); } }
        public bool IsAlwaysInEditMode { get { return (bool)GetValue(IsAlwaysInEditModeProperty); } set { SetValue(IsAlwaysInEditModeProperty, value); } }
        public event RoutedPropertyChangedEventHandler<object> ValueChanged { add { AddHandler(ValueChangedEvent, value); } remove { RemoveHandler(ValueChangedEvent, value); } }

        /// <summary>The editor edits while it has the keyboard focus, or always when IsAlwaysInEditMode is set.</summary>
        public bool IsInEditMode { get { return IsAlwaysInEditMode || IsKeyboardFocusWithin; } }

        /// <summary>True when Value meets the ValueConstraint (or there is none).</summary>
        public bool IsValueValid { get { return ValueConstraint == null || ValueConstraint.Validate(Value); } }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var editor = (ValueEditor)d;
            editor.OnValueChanged(e.OldValue, e.NewValue);
            editor.RaiseEvent(new RoutedPropertyChangedEventArgs<object>(e.OldValue, e.NewValue, ValueChangedEvent));
        }

        protected virtual void OnValueChanged(object oldValue, object newValue) { }
    }

    /// <summary>An editor that shows its value as text, or NullText when there is none.</summary>
    public abstract class TextEditorBase : ValueEditor
    {
        public static readonly DependencyProperty NullTextProperty = Dp.Register<TextEditorBase>("NullText", typeof(string), string.Empty);
        public static readonly DependencyProperty FormatProperty = Dp.Register<TextEditorBase>("Format", typeof(string));

        public string NullText { get { return (string)GetValue(NullTextProperty); } set { SetValue(NullTextProperty, value); } }
        public string Format { get { return (string)GetValue(FormatProperty); } set { SetValue(FormatProperty, value); } }

        /// <summary>
        /// Text can only be read here, built from Value, Format and NullText, unlike the library's
        /// editor, where setting Text also sets Value.
        /// </summary>
        public string Text
        {
            get
            {
                var formattable = Value as IFormattable;
                return Value == null ? NullText : formattable != null && Format != null ? formattable.ToString(Format, CultureInfo.CurrentCulture) : Convert.ToString(Value, CultureInfo.CurrentCulture);
            }
        }

        public int SelectionStart { get; set; }
        public int SelectionLength { get; set; }

        /// <summary>
        /// Only the two numbers change here; no text is selected on screen, as the library's
        /// SelectAll does while the editor edits.
        /// </summary>
        public void SelectAll()
        {
            SelectionStart = 0;
            SelectionLength = Text.Length;
        }
    }

    public class XamTextEditor : TextEditorBase
    {
        /// <summary>
        /// AcceptsReturn and TextWrapping are only stored in this stub, and with no template
        /// nothing is shown or typed, while the library's text editor applies them to its text box.
        /// </summary>
        public static readonly DependencyProperty AcceptsReturnProperty = Dp.Register<XamTextEditor>("AcceptsReturn", typeof(bool), false);
        public static readonly DependencyProperty TextWrappingProperty = Dp.Register<XamTextEditor>("TextWrapping", typeof(TextWrapping), TextWrapping.NoWrap);

        public bool AcceptsReturn { get { return (bool)GetValue(AcceptsReturnProperty); } set { SetValue(AcceptsReturnProperty, value); } }
        public TextWrapping TextWrapping { get { return (TextWrapping)GetValue(TextWrappingProperty); } set { SetValue(TextWrappingProperty, value); } }
    }

    /// <summary>A text editor whose input follows Mask; PromptChar fills the places not yet typed.</summary>
    public class XamMaskedEditor : TextEditorBase
    {
        /// <summary>
        /// Mask is only stored here: typing isn't held to it and Text ignores it, while the
        /// library's masked editor keeps input to the mask and fills open places with PromptChar.
        /// </summary>
        public static readonly DependencyProperty MaskProperty = Dp.Register<XamMaskedEditor>("Mask", typeof(string));
        public static readonly DependencyProperty PromptCharProperty = Dp.Register<XamMaskedEditor>("PromptChar", typeof(char), '_');

        public string Mask { get { return (string)GetValue(MaskProperty); } set { SetValue(MaskProperty, value); } }
        public char PromptChar { get { return (char)GetValue(PromptCharProperty); } set { SetValue(PromptCharProperty, value); } }
    }

    /// <summary>
    /// Adds nothing to the masked editor in this stub, so Value isn't held to numbers as it is in
    /// the library's numeric editor.
    /// </summary>
    public class XamNumericEditor : XamMaskedEditor { }

    /// <summary>A masked editor of a date; DateValue is Value as a date.</summary>
    public class XamDateTimeEditor : XamMaskedEditor
    {
        public DateTime? DateValue
        {
            get { return Value == null ? (DateTime?)null : Convert.ToDateTime(Value, CultureInfo.CurrentCulture); }
            set { Value = value; }
        }
    }

    /// <summary>The items of combo editors: the items, the path of the shown text and the path of the value.</summary>
    public class ComboBoxItemsProvider : DependencyObject
    {
        public static readonly DependencyProperty ItemsSourceProperty = Dp.Register<ComboBoxItemsProvider>("ItemsSource", typeof(IEnumerable));
        public static readonly DependencyProperty DisplayMemberPathProperty = Dp.Register<ComboBoxItemsProvider>("DisplayMemberPath", typeof(string));
        public static readonly DependencyProperty ValuePathProperty = Dp.Register<ComboBoxItemsProvider>("ValuePath", typeof(string));

        public IEnumerable ItemsSource { get { return (IEnumerable)GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
        public string DisplayMemberPath { get { return (string)GetValue(DisplayMemberPathProperty); } set { SetValue(DisplayMemberPathProperty, value); } }
        public string ValuePath { get { return (string)GetValue(ValuePathProperty); } set { SetValue(ValuePathProperty, value); } }

        /// <summary>The value of the item at ValuePath, or the item itself.</summary>
        internal static object ValueOf(object item, string path)
        {
            if (item == null || string.IsNullOrEmpty(path)) return item;
            var property = item.GetType().GetProperty(path);
            return property != null ? property.GetValue(item, null) : null;
        }
    }

    /// <summary>
    /// An editor choosing one of its items (ItemsSource, or those of ItemsProvider); Value is the chosen
    /// item's value at ValuePath and SelectedIndex its position, kept in step with each other.
    /// </summary>
    public class XamComboEditor : ValueEditor
    {
        public static readonly DependencyProperty ItemsSourceProperty = Dp.Register<XamComboEditor>("ItemsSource", typeof(IEnumerable), null, OnItemsChanged);
        public static readonly DependencyProperty ItemsProviderProperty = Dp.Register<XamComboEditor>("ItemsProvider", typeof(ComboBoxItemsProvider), null, OnItemsChanged);
        public static readonly DependencyProperty DisplayMemberPathProperty = Dp.Register<XamComboEditor>("DisplayMemberPath", typeof(string));
        public static readonly DependencyProperty ValuePathProperty = Dp.Register<XamComboEditor>("ValuePath", typeof(string));
        public static readonly DependencyProperty SelectedIndexProperty = Dp.Register<XamComboEditor>("SelectedIndex", typeof(int), -1, OnSelectedIndexChanged);

        private bool syncing;

        public IEnumerable ItemsSource { get { return (IEnumerable)GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
        public ComboBoxItemsProvider ItemsProvider { get { return (ComboBoxItemsProvider)GetValue(ItemsProviderProperty); } set { SetValue(ItemsProviderProperty, value); } }
        public string DisplayMemberPath { get { return (string)GetValue(DisplayMemberPathProperty); } set { SetValue(DisplayMemberPathProperty, value); } }
        public string ValuePath { get { return (string)GetValue(ValuePathProperty); } set { SetValue(ValuePathProperty, value); } }
        public int SelectedIndex { get { return (int)GetValue(SelectedIndexProperty); } set { SetValue(SelectedIndexProperty, value); } }

        private IEnumerable Items { get { return ItemsSource ?? (ItemsProvider != null ? ItemsProvider.ItemsSource : null); } }
        private string ResolvedValuePath { get { return ValuePath ?? (ItemsProvider != null ? ItemsProvider.ValuePath : null); } }

        private static void OnItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { ((XamComboEditor)d).SyncIndexFromValue(); }

        private static void OnSelectedIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var editor = (XamComboEditor)d;
            if (editor.syncing) return;
            var items = editor.Items != null ? editor.Items.Cast<object>().ToList() : null;
            var index = (int)e.NewValue;
            editor.syncing = true;
            editor.Value = items != null && index >= 0 && index < items.Count ? ComboBoxItemsProvider.ValueOf(items[index], editor.ResolvedValuePath) : null;
            editor.syncing = false;
        }

        protected override void OnValueChanged(object oldValue, object newValue) { SyncIndexFromValue(); }

        private void SyncIndexFromValue()
        {
            if (syncing) return;
            var items = Items != null ? Items.Cast<object>().ToList() : null;
            syncing = true;
            SelectedIndex = items == null ? -1 : items.FindIndex(i => Equals(ComboBoxItemsProvider.ValueOf(i, ResolvedValuePath), Value));
            syncing = false;
        }
    }
}

namespace Infragistics.Controls.Editors
{
    public class SelectedColorChangedEventArgs : EventArgs
    {
        public SelectedColorChangedEventArgs(Color? oldColor, Color? newColor)
        {
            OldColor = oldColor;
            NewColor = newColor;
        }

        public Color? OldColor { get; private set; }
        public Color? NewColor { get; private set; }
    }

    /// <summary>Chooses a colour from a drop-down; DropDownClosed is raised when the drop-down closes.</summary>
    public class XamColorPicker : Control
    {
        public static readonly DependencyProperty SelectedColorProperty = Infragistics.Windows.Dp.Register<XamColorPicker>("SelectedColor", typeof(Color?), null, OnSelectedColorChanged);
        public static readonly DependencyProperty IsDropDownOpenProperty = Infragistics.Windows.Dp.Register<XamColorPicker>("IsDropDownOpen", typeof(bool), false, OnIsDropDownOpenChanged);

        public Color? SelectedColor { get { return (Color?)GetValue(SelectedColorProperty); } set { SetValue(SelectedColorProperty, value); } }
        public bool IsDropDownOpen { get { return (bool)GetValue(IsDropDownOpenProperty); } set { SetValue(IsDropDownOpenProperty, value); } }
        public event EventHandler<SelectedColorChangedEventArgs> SelectedColorChanged;
        public event EventHandler DropDownClosed;

        private static void OnSelectedColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var handler = ((XamColorPicker)d).SelectedColorChanged;
            if (handler != null) handler(d, new SelectedColorChangedEventArgs((Color?)e.OldValue, (Color?)e.NewValue));
        }

        private static void OnIsDropDownOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var handler = ((XamColorPicker)d).DropDownClosed;
            if (!(bool)e.NewValue && handler != null) handler(d, EventArgs.Empty);
        }
    }
}
