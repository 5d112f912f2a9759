// Stand-in for Infragistics.Win.UltraWinEditors and UltraWinMaskedEdit (editor controls), written from this repository's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinMaskedEdit
{
	public enum MaskMode { Raw, IncludeLiterals, IncludePromptChars, IncludeBoth, IncludeLiteralsWithPadding }
	public enum MaskedEditAction { NextDateTimeItem, PreviousDateTimeItem, UpKeyAction, DownKeyAction, NextSection, PrevSection, SelectAll }
	public enum MaskedEditTabNavigation { NextControl, NextSection, ControlOnly }
}

namespace Infragistics.Win.UltraWinEditors
{
	public enum NumericType { Integer, Double, Decimal, Currency }

	public class EditorButton : KeyedSubObjectBase
	{
		public EditorButton() { }
		public EditorButton(string key) : base(key) { }
		public AppearanceBase Appearance { get; set; } = new Appearance();
		public string Text { get; set; }
		public bool Visible { get; set; } = true;
		public bool Enabled { get; set; } = true;
		public UIElementButtonStyle ButtonStyle { get; set; }
	}

	public class EditorButtonsCollection : KeyedSubObjectsCollectionBase<EditorButton>
	{
		public EditorButton Add(EditorButton button) { return this.InternalAdd(button); }
		public EditorButton Add(string key) { return this.InternalAdd(new EditorButton(key)); }
	}

	public class EditorButtonEventArgs : EventArgs
	{
		public EditorButtonEventArgs(EditorButton button) { this.Button = button; }
		public EditorButton Button { get; }
	}

	public delegate void EditorButtonEventHandler(object sender, EditorButtonEventArgs e);

	/// <summary>Common base of the value editors: a value, its text, edit mode and appearance.</summary>
	public abstract class UltraEditorBase : UltraControlBase
	{
		private object value;

		protected UltraEditorBase()
		{
			this.Editor = new EmbeddableEditorBase();
			this.SetStyle(ControlStyles.Selectable, true);
		}

		public event EventHandler ValueChanged;
		public event CancelEventHandler BeforeEnterEditMode;
		public event EventHandler AfterEnterEditMode;
		public event BeforeExitEditModeEventHandler BeforeExitEditMode;
		public event EventHandler AfterExitEditMode;
		public event EditorButtonEventHandler EditorButtonClick;

		public EmbeddableEditorBase Editor { get; }
		public AppearanceBase Appearance { get; set; } = new Appearance();
		public AppearanceBase NullTextAppearance { get; set; } = new Appearance();
		public UIElementBorderStyle BorderStyle { get; set; }
		public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
		public UIElementButtonStyle ButtonStyle { get; set; }
		public bool AlwaysInEditMode { get; set; }
		public bool Nullable { get; set; } = true;
		public string NullText { get; set; } = string.Empty;
		public bool ReadOnly { get; set; }
		public Color BackColorInternal { get { return this.BackColor; } set { this.BackColor = value; } }
		public EditorButtonsCollection ButtonsLeft { get; } = new EditorButtonsCollection();
		public EditorButtonsCollection ButtonsRight { get; } = new EditorButtonsCollection();
		public bool IsInEditMode { get { return this.Editor.IsInEditMode; } }

		/// <summary>The edited value; a change raises ValueChanged.</summary>
		public virtual object Value
		{
			get { return this.value; }
			set
			{
				object converted = this.ConvertValue(value);
				if (Equals(this.value, converted)) return;
				this.value = converted;
				this.Editor.SetValueSilently(converted);
				this.Editor.CurrentEditText = this.FormatValue(converted);
				base.Text = this.Editor.CurrentEditText;
				this.OnValueChanged(EventArgs.Empty);
			}
		}

		public override string Text
		{
			get { return base.Text; }
			set
			{
				if (value == base.Text) return;
				this.Value = this.ParseText(value);
				base.Text = value ?? string.Empty;
				this.Editor.CurrentEditText = base.Text;
			}
		}

		public int TextLength { get { return this.Text.Length; } }

		/// <summary>Sets value and shown text together and raises ValueChanged once if the value changed.</summary>
		protected void SetValueAndText(object newValue, string text)
		{
			bool changed = !Equals(this.value, newValue);
			this.value = newValue;
			this.Editor.SetValueSilently(newValue);
			this.Editor.CurrentEditText = text ?? string.Empty;
			base.Text = this.Editor.CurrentEditText;
			if (changed) this.OnValueChanged(EventArgs.Empty);
		}

		protected virtual object ConvertValue(object value) { return value; }
		protected virtual string FormatValue(object value) { return value == null || value is DBNull ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture); }
		protected virtual object ParseText(string text) { return string.IsNullOrEmpty(text) && this.Nullable ? null : text; }

		protected virtual void OnValueChanged(EventArgs e) { this.ValueChanged?.Invoke(this, e); }

		public void SelectAll() { this.Editor.SelectAll(); }

		public void PerformEditorButtonClick(EditorButton button) { this.EditorButtonClick?.Invoke(this, new EditorButtonEventArgs(button)); }

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			this.EnterEditMode();
		}

		protected override void OnLeave(EventArgs e)
		{
			this.ExitEditMode(false, true);
			base.OnLeave(e);
		}

		/// <summary>Enters edit mode unless BeforeEnterEditMode cancels.</summary>
		public bool EnterEditMode()
		{
			if (this.Editor.IsInEditMode) return true;
			CancelEventArgs args = new CancelEventArgs();
			this.BeforeEnterEditMode?.Invoke(this, args);
			if (args.Cancel) return false;
			this.Editor.IsInEditMode = true;
			this.AfterEnterEditMode?.Invoke(this, EventArgs.Empty);
			return true;
		}

		/// <summary>Leaves edit mode unless BeforeExitEditMode cancels (and the exit is not forced).</summary>
		public bool ExitEditMode(bool forceExit, bool applyChanges)
		{
			if (!this.Editor.IsInEditMode) return true;
			BeforeExitEditModeEventArgs args = new BeforeExitEditModeEventArgs(forceExit, applyChanges);
			this.BeforeExitEditMode?.Invoke(this, args);
			if (args.Cancel && !forceExit) return false;
			this.Editor.IsInEditMode = false;
			this.AfterExitEditMode?.Invoke(this, EventArgs.Empty);
			return true;
		}
	}

	/// <summary>Text box with null text, buttons and edit-mode events.</summary>
	public class UltraTextEditor : TextBox, ISupportInitialize
	{
		/// <summary>
		/// In this stub UltraTextEditor derives from the WinForms TextBox and its Editor only
		/// mirrors Text through OnTextChanged. The Infragistics UltraTextEditor is not a TextBox
		/// subclass; it edits through its own embeddable editor.
		/// </summary>
		public UltraTextEditor() { this.Editor = new EmbeddableEditorBase(); }

		public event EditorButtonEventHandler EditorButtonClick;
		public event EventHandler ValueChanged;
		/// <summary>Raised before a drop-down editor button opens; cancelable.</summary>
		public event BeforeEditorButtonDropDownEventHandler BeforeEditorButtonDropDown;

		/// <summary>Whether the editor's value may be empty (null).</summary>
		public bool Nullable { get; set; } = true;
		public EmbeddableEditorBase Editor { get; }

		/// <summary>Asks the BeforeEditorButtonDropDown handlers whether <paramref name="button"/> may drop down.</summary>
		public bool RaiseBeforeEditorButtonDropDown(EditorButton button)
		{
			BeforeEditorButtonDropDownEventArgs e = new BeforeEditorButtonDropDownEventArgs(button);
			this.BeforeEditorButtonDropDown?.Invoke(this, e);
			return !e.Cancel;
		}
		public AppearanceBase Appearance { get; set; } = new Appearance();
		public AppearanceBase NullTextAppearance { get; set; } = new Appearance();
		public string NullText { get; set; } = string.Empty;
		public new UIElementBorderStyle BorderStyle { get; set; }
		public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
		public EditorButtonsCollection ButtonsLeft { get; } = new EditorButtonsCollection();
		public EditorButtonsCollection ButtonsRight { get; } = new EditorButtonsCollection();
		public DefaultableBoolean UseOsThemes { get; set; }
		public bool AlwaysInEditMode { get; set; }
		public object Value { get { return this.Text; } set { this.Text = value?.ToString() ?? string.Empty; } }

		protected override void OnTextChanged(EventArgs e)
		{
			this.Editor.CurrentEditText = this.Text;
			base.OnTextChanged(e);
			this.ValueChanged?.Invoke(this, e);
		}

		public void PerformEditorButtonClick(EditorButton button) { this.EditorButtonClick?.Invoke(this, new EditorButtonEventArgs(button)); }
		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>Numeric editor; the value has the CLR type of <see cref="NumericType"/>.</summary>
	public class UltraNumericEditor : UltraEditorBase
	{
		private NumericType numericType;

		public UltraNumericEditor() { base.Value = 0; }

		public NumericType NumericType
		{
			get { return this.numericType; }
			set
			{
				this.numericType = value;
				object current = this.Value;
				if (current != null && !(current is DBNull))
					this.Value = current;
			}
		}

		public object MinValue { get; set; }
		public object MaxValue { get; set; }
		public string MaskInput { get; set; }
		public string FormatString { get; set; }
		public IFormatProvider FormatProvider { get; set; }
		public char PromptChar { get; set; } = '_';
		public MaskMode MaskDisplayMode { get; set; }
		public MaskMode MaskClipMode { get; set; }
		public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; } = ButtonDisplayStyle.Never;
		public MaskedEditTabNavigation TabNavigation { get; set; }
		public bool SpinWrap { get; set; }

		/// <summary>Null or DBNull is kept as DBNull when <see cref="UltraEditorBase.Nullable"/>, else becomes zero.</summary>
		protected override object ConvertValue(object value)
		{
			if (value == null || value is DBNull || (value is string s && s.Trim().Length == 0))
				return this.Nullable ? (object)DBNull.Value : this.ToNumericType(0);
			return this.ToNumericType(value);
		}

		private object ToNumericType(object value)
		{
			switch (this.numericType)
			{
				case NumericType.Double: return Convert.ToDouble(value, CultureInfo.CurrentCulture);
				case NumericType.Decimal:
				case NumericType.Currency: return Convert.ToDecimal(value, CultureInfo.CurrentCulture);
				default: return Convert.ToInt32(value, CultureInfo.CurrentCulture);
			}
		}

		protected override string FormatValue(object value)
		{
			if (value == null || value is DBNull) return string.Empty;
			return string.IsNullOrEmpty(this.FormatString) ? Convert.ToString(value, CultureInfo.CurrentCulture) : ((IFormattable)value).ToString(this.FormatString, this.FormatProvider ?? CultureInfo.CurrentCulture);
		}

		protected override object ParseText(string text)
		{
			if (string.IsNullOrWhiteSpace(text)) return null;
			decimal parsed;
			return decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out parsed) ? (object)parsed : this.Value;
		}
	}

	/// <summary>Date editor with an optional drop-down calendar.</summary>
	public class UltraDateTimeEditor : UltraEditorBase
	{
		public UltraDateTimeEditor() { base.Value = DateTime.Today; }

		public event EventHandler AfterCloseUp;
		public event EventHandler AfterDropDown;

		public DateTime MinDate { get; set; } = new DateTime(1753, 1, 1);
		public DateTime MaxDate { get; set; } = new DateTime(9998, 12, 31);
		public string FormatString { get; set; }
		public IFormatProvider FormatProvider { get; set; }
		public string MaskInput { get; set; }
		public char PromptChar { get; set; } = '_';
		public bool SpinWrap { get; set; }
		public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }
		public bool IsDroppedDown { get { return this.Editor.IsDroppedDown; } }

		/// <summary>The value as a date; DateTime.MinValue when empty.</summary>
		public DateTime DateTime
		{
			get { return this.Value is DateTime d ? d : DateTime.MinValue; }
			set { this.Value = value; }
		}

		public bool IsDateValid { get { return this.Value is DateTime d && d >= this.MinDate && d <= this.MaxDate; } }

		protected override object ConvertValue(object value)
		{
			if (value == null || value is DBNull) return this.Nullable ? null : (object)DateTime.Today;
			return Convert.ToDateTime(value, CultureInfo.CurrentCulture);
		}

		protected override string FormatValue(object value)
		{
			return value is DateTime d ? d.ToString(string.IsNullOrEmpty(this.FormatString) ? "d" : this.FormatString, this.FormatProvider ?? CultureInfo.CurrentCulture) : string.Empty;
		}

		protected override object ParseText(string text)
		{
			DateTime parsed;
			if (string.IsNullOrWhiteSpace(text)) return null;
			return DateTime.TryParse(text, this.FormatProvider ?? CultureInfo.CurrentCulture, DateTimeStyles.None, out parsed) ? (object)parsed : this.Value;
		}

		public void DropDown()
		{
			this.Editor.DropDown();
			this.AfterDropDown?.Invoke(this, EventArgs.Empty);
		}

		public void CloseUp()
		{
			this.Editor.CloseUp();
			this.AfterCloseUp?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>Moves between the day, month and year sections of the text; true when the action applies.</summary>
		public bool PerformAction(MaskedEditAction action, bool shift, bool control)
		{
			// This stub never moves the caret between date sections. NextDateTimeItem and
			// PreviousDateTimeItem only report whether Value holds a DateTime, and every other
			// action except SelectAll returns false. In Infragistics the section actions move the
			// selection to the next or previous part of the date.
			switch (action)
			{
				case MaskedEditAction.NextDateTimeItem:
				case MaskedEditAction.PreviousDateTimeItem:
					return this.Value is DateTime;
				case MaskedEditAction.SelectAll:
					this.SelectAll();
					return true;
			}
			return false;
		}
	}

	/// <summary>Combo box over a value list.</summary>
	public class UltraComboEditor : UltraEditorBase
	{
		private int selectedIndex = -1;
		private bool droppedDown;

		public UltraComboEditor()
		{
			this.ValueList = new ValueList();
		}

		public event EventHandler SelectionChanged;
		public event EventHandler AfterCloseUp;
		public event EventHandler AfterDropDown;

		public ValueList ValueList { get; }
		public ValueListItemsCollection Items { get { return this.ValueList.ValueListItems; } }
		public DropDownStyle DropDownStyle { get; set; }
		public AutoCompleteMode AutoCompleteMode { get; set; }
		public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }
		public DropDownListAlignment DropDownListAlignment { get; set; }
		public int DropDownListWidth { get; set; }
		public bool LimitToList { get; set; }
		public int MaxDropDownItems { get; set; } = 8;
		public string DisplayMember { get; set; }
		public string ValueMember { get; set; }
		public ValueListSortStyle SortStyle { get; set; }

		public bool DroppedDown
		{
			get { return this.droppedDown; }
			set
			{
				if (this.droppedDown == value) return;
				this.droppedDown = value;
				(value ? this.AfterDropDown : this.AfterCloseUp)?.Invoke(this, EventArgs.Empty);
			}
		}

		public int SelectedIndex
		{
			get { return this.selectedIndex; }
			set
			{
				if (value < -1 || value >= this.Items.Count) throw new ArgumentOutOfRangeException(nameof(value));
				if (this.selectedIndex == value) return;
				this.selectedIndex = value;
				ValueListItem item = this.SelectedItem;
				this.SetValueAndText(item?.DataValue, item?.DisplayText);
				this.SelectionChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public ValueListItem SelectedItem
		{
			get { return this.selectedIndex >= 0 && this.selectedIndex < this.Items.Count ? this.Items[this.selectedIndex] : null; }
			set { this.SelectedIndex = value == null ? -1 : this.Items.IndexOf(value); }
		}

		/// <summary>Selects the item with this data value; a value not in the list is kept with no item selected.</summary>
		public override object Value
		{
			get { return base.Value; }
			set
			{
				int index = -1;
				for (int i = 0; i < this.Items.Count; i++)
					if (Equals(this.Items[i].DataValue, value)) { index = i; break; }
				if (index >= 0) { this.SelectedIndex = index; return; }
				this.selectedIndex = -1;
				this.SetValueAndText(value, value?.ToString());
			}
		}

		public override string Text
		{
			get { return base.Text; }
			set
			{
				for (int i = 0; i < this.Items.Count; i++)
					if (string.Equals(this.Items[i].DisplayText, value, StringComparison.CurrentCultureIgnoreCase)) { this.SelectedIndex = i; return; }
				if (this.LimitToList && this.DropDownStyle == DropDownStyle.DropDownList) return;
				this.selectedIndex = -1;
				this.SetValueAndText(value, value);
			}
		}

		public void Clear()
		{
			this.Items.Clear();
			this.selectedIndex = -1;
			this.SetValueAndText(null, null);
		}
	}

	/// <summary>Colour picker; Value and Color are the same colour.</summary>
	public class UltraColorPicker : UltraEditorBase
	{
		public UltraColorPicker() { base.Value = Color.Black; }

		public event EventHandler ColorChanged;

		public Color Color
		{
			get { return this.Value is Color c ? c : Color.Empty; }
			set { this.Value = value; }
		}

		protected override object ConvertValue(object value)
		{
			if (value is Color) return value;
			if (value is string s) return string.IsNullOrEmpty(s) ? Color.Empty : Color.FromName(s);
			return value == null ? (object)Color.Empty : value;
		}

		protected override string FormatValue(object value) { return value is Color c ? (c.IsNamedColor ? c.Name : c.ToArgb().ToString("X8")) : string.Empty; }
		protected override object ParseText(string text) { return this.ConvertValue(text); }

		protected override void OnValueChanged(EventArgs e)
		{
			base.OnValueChanged(e);
			this.ColorChanged?.Invoke(this, e);
		}
	}

	/// <summary>Group of option buttons over a value list.</summary>
	public class UltraOptionSet : UltraEditorBase
	{
		private int checkedIndex = -1;

		public UltraOptionSet() { this.ValueList = new ValueList(); }

		public ValueList ValueList { get; }
		public ValueListItemsCollection Items { get { return this.ValueList.ValueListItems; } }
		public int ItemSpacingVertical { get; set; }
		public int ItemSpacingHorizontal { get; set; }
		/// <summary>Appearance of the items (option buttons and texts).</summary>
		public AppearanceBase ItemAppearance { get; set; } = new Appearance();
		/// <summary>Offset of the first item from the control's top left corner.</summary>
		public Point ItemOrigin { get; set; }
		public ValueListItem CheckedItem { get { return this.checkedIndex >= 0 && this.checkedIndex < this.Items.Count ? this.Items[this.checkedIndex] : null; } set { this.CheckedIndex = value == null ? -1 : this.Items.IndexOf(value); } }

		public int CheckedIndex
		{
			get { return this.checkedIndex; }
			set
			{
				if (this.checkedIndex == value) return;
				this.checkedIndex = value;
				this.SetValueAndText(this.CheckedItem?.DataValue, this.CheckedItem?.DisplayText);
			}
		}

		public override object Value
		{
			get { return base.Value; }
			set
			{
				for (int i = 0; i < this.Items.Count; i++)
					if (Equals(this.Items[i].DataValue, value)) { this.CheckedIndex = i; return; }
				this.checkedIndex = -1;
				this.SetValueAndText(value, value?.ToString());
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			if (this.checkedIndex >= 0) this.SetValueAndText(this.CheckedItem?.DataValue, this.CheckedItem?.DisplayText);
		}
	}

	/// <summary>Check box whose state changes can be cancelled in BeforeCheckStateChanged.</summary>
	public class UltraCheckEditor : CheckBox, ISupportInitialize
	{
		/// <summary>
		/// In this stub UltraCheckEditor derives from the WinForms CheckBox, so Checked, CheckState
		/// and AutoCheck come from that class. The Infragistics UltraCheckEditor is not a CheckBox
		/// subclass.
		/// </summary>
		public event ToggleEditorBase.BeforeCheckStateChangedHandler BeforeCheckStateChanged;
		public event ToggleEditorBase.AfterCheckStateChangedHandler AfterCheckStateChanged;

		public new AppearanceBase Appearance { get; set; } = new Appearance();
		public Color BackColorInternal { get { return this.BackColor; } set { this.BackColor = value; } }
		public EditCheckStyle Style { get; set; }
		public TextRenderingMode TextRenderingMode { get; set; }
		public DefaultableBoolean UseOsThemes { get; set; }
		public object Value { get { return this.Checked; } set { this.Checked = value is bool b && b; } }

		/// <summary>Checked state; a change is offered to BeforeCheckStateChanged first.</summary>
		public new bool Checked
		{
			get { return base.Checked; }
			set { this.CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
		}

		public new CheckState CheckState
		{
			get { return base.CheckState; }
			set
			{
				if (base.CheckState == value) return;
				CancelEventArgs args = new CancelEventArgs();
				this.BeforeCheckStateChanged?.Invoke(this, args);
				if (args.Cancel) return;
				base.CheckState = value;
				this.AfterCheckStateChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		protected override void OnClick(EventArgs e)
		{
			if (this.AutoCheck)
			{
				switch (this.CheckState)
				{
					case CheckState.Unchecked: this.CheckState = CheckState.Checked; break;
					case CheckState.Checked: this.CheckState = this.ThreeState ? CheckState.Indeterminate : CheckState.Unchecked; break;
					default: this.CheckState = CheckState.Unchecked; break;
				}
			}
			this.RaiseClick(e);
		}

		private void RaiseClick(EventArgs e)
		{
			bool autoCheck = this.AutoCheck;
			this.AutoCheck = false;
			try { base.OnClick(e); }
			finally { this.AutoCheck = autoCheck; }
		}

		public void BeginInit() { }
		public void EndInit() { }
	}
}
