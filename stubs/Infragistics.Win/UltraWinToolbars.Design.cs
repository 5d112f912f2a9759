// Stand-in for the design-time side of Infragistics.Win.UltraWinToolbars (customize mode, customizers, designer dialogs, manager state the designer reads, list tools, event manager), written from this repository's callers (fragment Infragistics.Win.Design).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
	internal enum PropertyIds { DockWithinContainer, HasRibbon, HideToolbars, DesignerFlags, Style, MenuAnimationStyle }

	public enum MenuAnimationStyle { Default, None, Slide, Fade }

	/// <summary>Implemented by the manager's designer; the customizers and the manager call it while designed.</summary>
	internal interface IUltraToolbarsManagerDesigner
	{
		void VerifyDesignModeState();
		DialogResult ShowDialogInternal(Form form, IWin32Window owner);
		bool IsInheritedReadOnly { get; }
		void ShowNewToolbarDialog();
	}

	/// <summary>What the manager customizes through while <see cref="UltraToolbarsManager.Customizing"/> is true.</summary>
	internal interface IToolbarCustomizer
	{
		void CloseToolContextMenus();
	}

	public enum ToolbarEventIds { ToolClick, ToolValueChanged, BeforeToolDropdown, AfterToolCloseup }

	/// <summary>Turns the manager's events off and on.</summary>
	public class ToolbarEventManager
	{
		private readonly HashSet<ToolbarEventIds> disabled = new HashSet<ToolbarEventIds>();
		public bool IsEnabled(ToolbarEventIds id) { return !this.disabled.Contains(id); }
		public void SetEnabled(ToolbarEventIds id, bool enabled) { if (enabled) this.disabled.Remove(id); else this.disabled.Add(id); }
	}

	public class BeforeToolDropdownEventArgs : ToolDropdownEventArgs
	{
		public BeforeToolDropdownEventArgs(ToolBase tool, bool fromKeyboard) : base(tool, fromKeyboard) { }
		public bool Cancel { get; set; }
	}

	public delegate void BeforeToolDropdownEventHandler(object sender, BeforeToolDropdownEventArgs e);

	public class ListToolItemsCollection : List<ListToolItem>
	{
		public ListToolItem Add(string key, string text) { ListToolItem item = new ListToolItem(key, text) { Collection = this }; base.Add(item); return item; }
	}

	/// <summary>Tool showing a list of items, one of them selected; the items and selection belong to the root tool of its key.</summary>
	public class ListTool : ToolBase
	{
		private readonly ListToolItemsCollection items = new ListToolItemsCollection();
		private int selectedItemIndex = -1;

		public ListTool(string key) : base(key) { }
		public ListToolItemsCollection ListToolItems { get { return ((ListTool)this.Root).items; } }
		/// <summary>Index of the selected item, -1 for none.</summary>
		public int SelectedItemIndex { get { return ((ListTool)this.Root).selectedItemIndex; } set { ((ListTool)this.Root).selectedItemIndex = value; } }
		public ListToolItem SelectedItem { get { return this.SelectedItemIndex >= 0 && this.SelectedItemIndex < this.ListToolItems.Count ? this.ListToolItems[this.SelectedItemIndex] : null; } }
	}

	public partial class ToolBase
	{
		public bool OwnerIsMenu { get { return this.OwningMenu != null; } }
	}

	public partial class UltraToolbarsManager
	{
		private Control dockWithinContainer;

		public ToolbarEventManager EventManager { get; } = new ToolbarEventManager();
		private bool hasRibbon, hideToolbars;

		public event PropertyChangedEventHandler PropertyChanged;

		public MenuAnimationStyle MenuAnimationStyle { get; set; }
		/// <summary>Colour drawn transparent in the tool images.</summary>
		public System.Drawing.Color ImageTransparentColor { get; set; }
		public bool DesignModeBeginInitCalled { get; set; }
		public bool ForceDrawCaptionAsActive { get; set; }
		public bool SupportsOffice2007ViewStyle { get; set; } = true;
		/// <summary>Whether the floating toolbars are shown (at design time only while the designer is active).</summary>
		public bool FloatingToolbarsVisible { get; private set; } = true;
		internal PopupManager PopupManager { get { return new PopupManager(this); } }

		public bool HasRibbon { get { return this.hasRibbon; } set { if (this.hasRibbon == value) return; this.hasRibbon = value; this.NotifyPropChange(PropertyIds.HasRibbon); } }

		/// <summary>Hides the dock areas (and so the docked toolbars).</summary>
		public bool HideToolbars
		{
			get { return this.hideToolbars; }
			set
			{
				if (this.hideToolbars == value) return;
				this.hideToolbars = value;
				foreach (UltraToolbarsDockArea area in this.GetDockAreas()) if (area != null) area.Visible = !value;
				this.NotifyPropChange(PropertyIds.HideToolbars);
			}
		}

		/// <summary>The customizer while customize mode is on (the customize dialog or a designer's in-place customizer), else null.</summary>
		internal IToolbarCustomizer CustomizeDialog { get; set; }
		public bool Customizing { get { return this.CustomizeDialog != null; } }

		/// <summary>The main menu of the form the toolbars dock in.</summary>
		public MainMenu FormMainMenu { get { return (this.DockWithinContainer as Form)?.Menu; } }

		/// <summary>The WinForms tool bars in the container, or null when there are none.</summary>
		public ToolBar[] FormToolbarControls
		{
			get
			{
				ToolBar[] bars = this.DockWithinContainer?.Controls.OfType<ToolBar>().ToArray();
				return bars == null || bars.Length == 0 ? null : bars;
			}
		}

		/// <summary>The manager's dock areas in the container, indexed by <see cref="DockedPosition"/> (Top, Bottom, Left, Right); missing ones are null.</summary>
		public UltraToolbarsDockArea[] GetDockAreas()
		{
			UltraToolbarsDockArea[] areas = new UltraToolbarsDockArea[4];
			if (this.DockWithinContainer != null)
				foreach (UltraToolbarsDockArea area in this.DockWithinContainer.Controls.OfType<UltraToolbarsDockArea>())
					if (area.ToolbarsManager == this && area.DockedPosition != DockedPosition.Floating && areas[(int)area.DockedPosition] == null)
						areas[(int)area.DockedPosition] = area;
			return areas;
		}

		/// <summary>Opens the customize dialog; customize mode lasts until it closes.</summary>
		public void Customize()
		{
			if (this.Customizing) return;
			CustomizeDialog dialog = new CustomizeDialog(this);
			this.CustomizeDialog = dialog;
			dialog.FormClosed += (s, e) => { if (this.CustomizeDialog == dialog) this.CustomizeDialog = null; };
			dialog.Show(this.DockWithinContainer?.FindForm());
		}

		public void VerifyFloatingWindowVisibility(bool designerActive) { this.FloatingToolbarsVisible = !this.DesignMode || designerActive; }

		/// <summary>A form showing the ribbon draws no frame of its own outside the designer.</summary>
		public void SynchronizeFormBorderStyle(bool designMode)
		{
			if (!designMode && this.HasRibbon && this.Ribbon.Visible && this.DockWithinContainer is Form form)
				form.FormBorderStyle = FormBorderStyle.None;
		}

		private void NotifyPropChange(PropertyIds propId) { this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(new PropChangeInfo(this, propId, null))); }
	}

	public partial class Ribbon
	{
		[Flags]
		public enum RibbonMetricsFlags { None = 0, ElementStatesDirty = 1, DirtyAllElementHeights = 2, DirtyTabAreaMetrics = 4, CaptionArea = 8 }

		/// <summary>Which layout metrics need recomputing.</summary>
		public class RibbonMetrics
		{
			public RibbonMetricsFlags DirtyFlags { get; private set; }
			public void Dirty(RibbonMetricsFlags flags) { this.DirtyFlags |= flags; }
			public void Clean() { this.DirtyFlags = RibbonMetricsFlags.None; }
		}

		public RibbonMetrics Metrics { get; } = new RibbonMetrics();

		public void DirtyRibbonCaptionElement() { this.Metrics.Dirty(RibbonMetricsFlags.CaptionArea); }
	}

	/// <summary>Closes the manager's open popups.</summary>
	internal class PopupManager
	{
		private readonly UltraToolbarsManager manager;
		public PopupManager(UltraToolbarsManager manager) { this.manager = manager; }

		public void CloseAllPopups(bool restoreFocus, bool includePressAndHoldPopups)
		{
			foreach (PopupMenuTool menu in this.manager.Tools.OfType<PopupMenuTool>().Where(m => m.IsOpen).ToList())
				menu.ClosePopup();
		}
	}

	/// <summary>Customizer of a designer: entering customize mode makes it the manager's customizer, exiting (or disposing) ends it.</summary>
	internal abstract class InPlaceCustomizerBase : IToolbarCustomizer, IDisposable
	{
		protected InPlaceCustomizerBase(IUltraToolbarsManagerDesigner designer) { this.Designer = designer; }

		public IUltraToolbarsManagerDesigner Designer { get; }
		public UltraToolbarsManager Manager { get { return (this.Designer as ComponentDesigner)?.Component as UltraToolbarsManager; } }

		public void EnterCustomizeMode()
		{
			UltraToolbarsManager manager = this.Manager;
			if (manager != null && !manager.Customizing) manager.CustomizeDialog = this;
		}

		public void ExitCustomizeMode()
		{
			UltraToolbarsManager manager = this.Manager;
			if (manager != null && manager.CustomizeDialog == this)
			{
				((IToolbarCustomizer)this).CloseToolContextMenus();
				manager.CustomizeDialog = null;
			}
		}

		void IToolbarCustomizer.CloseToolContextMenus() { this.Manager?.PopupManager.CloseAllPopups(false, true); }

		void IDisposable.Dispose() { this.ExitCustomizeMode(); }
	}

	/// <summary>Edits the toolbars on the designed form itself.</summary>
	internal class InPlaceCustomizer : InPlaceCustomizerBase
	{
		public InPlaceCustomizer(IUltraToolbarsManagerDesigner designer) : base(designer) { }

		/// <summary>Set while the IDE is inactive, so the customizer does not react to other windows' input.</summary>
		public bool AreNativeHooksDisabled { get; set; }
	}

	/// <summary>Lets toolbars be dragged to other dock positions on the designed form.</summary>
	internal class DesignTimeToolbarDragCustomizer : InPlaceCustomizerBase
	{
		public DesignTimeToolbarDragCustomizer(IUltraToolbarsManagerDesigner designer) : base(designer) { }
	}

	/// <summary>Base of the dialogs the manager's designer opens for a manager.</summary>
	internal class ToolbarsManagerDialog : Form
	{
		public ToolbarsManagerDialog(UltraToolbarsManager manager, string title)
		{
			this.Manager = manager;
			this.Text = title;
		}

		public UltraToolbarsManager Manager { get; }
	}

	internal class CustomizeDialog : ToolbarsManagerDialog, IToolbarCustomizer
	{
		public CustomizeDialog(UltraToolbarsManager manager) : base(manager, SR.GetString("ToolbarsManagerDesigntimeVerbCustomize")) { }
		void IToolbarCustomizer.CloseToolContextMenus() { this.Manager.PopupManager.CloseAllPopups(false, true); }
	}

	internal class ImportMainMenuDialog : ToolbarsManagerDialog { public ImportMainMenuDialog(UltraToolbarsManager manager) : base(manager, SR.GetString("ToolbarsManagerDesigntimeVerbImportMainMenu")) { } }
	internal class ImportToolbarControlsDialog : ToolbarsManagerDialog { public ImportToolbarControlsDialog(UltraToolbarsManager manager) : base(manager, SR.GetString("ToolbarsManagerDesigntimeVerbImportToolbarControls")) { } }
	internal class ImportToolsDialog : ToolbarsManagerDialog { public ImportToolsDialog(UltraToolbarsManager manager) : base(manager, SR.GetString("ToolbarsManagerDesigntimeVerbImportToolsAndToolbars")) { } }
	internal class CustomizeDialogLoadSave : ToolbarsManagerDialog { public CustomizeDialogLoadSave(UltraToolbarsManager manager) : base(manager, SR.GetString("ToolbarsManagerDesigntimeVerbLoadSaveConfiguration")) { } }
	internal class CustomizeDialogGenerateCode : ToolbarsManagerDialog { public CustomizeDialogGenerateCode(UltraToolbarsManager manager) : base(manager, SR.GetString("ToolbarsManagerDesigntimeVerbGenerateToolClickCode")) { } }
	internal class CustomizeDialogNewToolbar : ToolbarsManagerDialog { public CustomizeDialogNewToolbar(UltraToolbarsManager manager) : base(manager, null) { } }
	internal class CustomizeDialogNewTool : ToolbarsManagerDialog { public CustomizeDialogNewTool(UltraToolbarsManager manager) : base(manager, null) { } }
	internal class CustomizeDialogExistingTool : ToolbarsManagerDialog { public CustomizeDialogExistingTool(UltraToolbarsManager manager) : base(manager, null) { } }
	internal class MiniToolbarDesigner : ToolbarsManagerDialog { public MiniToolbarDesigner(UltraToolbarsManager manager) : base(manager, null) { } }
	internal class AboutDialog : Form { }
}

namespace Infragistics.Win
{
	/// <summary>Editor of a flags enum property: a drop-down list of the enum's values to check.</summary>
	internal class FlagsEnumUITypeEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) { return UITypeEditorEditStyle.DropDown; }

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			IWindowsFormsEditorService service = provider?.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
			Type type = value?.GetType();
			if (service == null || type == null || !type.IsEnum) return value;
			long current = Convert.ToInt64(value);
			CheckedListBox list = new CheckedListBox { CheckOnClick = true, BorderStyle = BorderStyle.None };
			foreach (object item in Enum.GetValues(type))
			{
				long bits = Convert.ToInt64(item);
				if (bits != 0) list.Items.Add(item, (current & bits) == bits);
			}
			service.DropDownControl(list);
			long result = 0;
			foreach (object item in list.CheckedItems) result |= Convert.ToInt64(item);
			return Enum.ToObject(type, result);
		}
	}
}
