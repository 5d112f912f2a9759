// Stand-in for the Infragistics design-time base classes (designers, action lists, collection editors, code serializers, property page grid), written from this repository's callers (fragment Infragistics.Win.Design).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using Infragistics.Shared;

// The design-time fragment Infragistics.Win.Design uses the internal runtime pieces compiled in here.
[assembly: InternalsVisibleTo("Infragistics.Win.Design")]

namespace Infragistics.Shared
{
	/// <summary>Implemented by the suite's components: lets a designer pause the change notifications they send to the designer host.</summary>
	public interface IUltraComponent
	{
		bool DesignerChangeNotificationsEnabled { get; set; }
	}

	/// <summary>Designer of the suite's non-visual components.</summary>
	public class UltraComponentDesigner : ComponentDesigner
	{
		/// <summary>Shows a designer dialog through the host's UI service when there is one.</summary>
		protected virtual DialogResult ShowDialog(Form form, IWin32Window owner)
		{
			IUIService ui = this.GetService(typeof(IUIService)) as IUIService;
			return ui != null ? ui.ShowDialog(form) : form.ShowDialog(owner);
		}

		protected DialogResult ShowDialog(Form form) { return this.ShowDialog(form, null); }
	}

	/// <summary>Property grid used on the designers' pages; shows the object it is given.</summary>
	public class UltraPropPagePropertyGrid : PropertyGrid
	{
		public UltraPropPagePropertyGrid() { }
		public UltraPropPagePropertyGrid(object owner) { this.Owner = owner; }

		/// <summary>The object (control, dialog) the grid belongs to.</summary>
		public object Owner { get; private set; }

		/// <summary>Gives the grid the object it works for (null: none) and clears what it showed.</summary>
		public void Initialize(object owner)
		{
			this.Owner = owner;
			this.SelectedObject = null;
		}
	}

	/// <summary>Collection editor of keyed sub-object collections.</summary>
	public class KeyedSubObjectsCollectionEditor : CollectionEditor
	{
		public KeyedSubObjectsCollectionEditor(Type type) : base(type) { }
	}

	/// <summary>Type descriptor that presents another object: its properties, events and attributes unless a derived class filters them.</summary>
	public class CustomTypeDescriptorAdapter : ICustomTypeDescriptor
	{
		public CustomTypeDescriptorAdapter(object source) { this.Source = source; }

		public object Source { get; }

		public virtual AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(this.Source); }
		public virtual string GetClassName() { return TypeDescriptor.GetClassName(this.Source); }
		public virtual string GetComponentName() { return TypeDescriptor.GetComponentName(this.Source); }
		public virtual TypeConverter GetConverter() { return TypeDescriptor.GetConverter(this.Source); }
		public virtual EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this.Source); }
		public virtual PropertyDescriptor GetDefaultProperty() { return TypeDescriptor.GetDefaultProperty(this.Source); }
		public virtual object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this.Source, editorBaseType); }
		public virtual EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(this.Source); }
		public virtual EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this.Source, attributes); }
		public virtual PropertyDescriptorCollection GetProperties() { return this.GetProperties(null); }

		/// <summary>The source's properties that <see cref="ShouldIncludeProperty"/> lets through.</summary>
		public virtual PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			PropertyDescriptorCollection all = attributes == null ? TypeDescriptor.GetProperties(this.Source) : TypeDescriptor.GetProperties(this.Source, attributes);
			List<PropertyDescriptor> kept = new List<PropertyDescriptor>();
			foreach (PropertyDescriptor property in all)
				if (this.ShouldIncludeProperty(property, attributes)) kept.Add(property);
			return new PropertyDescriptorCollection(kept.ToArray());
		}

		protected virtual bool ShouldIncludeProperty(PropertyDescriptor propertyDescriptor, Attribute[] attributes) { return true; }
		public virtual object GetPropertyOwner(PropertyDescriptor pd) { return this.Source; }
	}
}

namespace Infragistics.Shared.Serialization
{
	/// <summary>Code serializer of the suite's components: hands the work to the serializer of <see cref="BaseComponentType"/>.</summary>
	public class UltraCodeDomSerializer : CodeDomSerializer
	{
		private static readonly ConditionalWeakTable<IDesignerSerializationManager, HashSet<object>> LocalNames = new ConditionalWeakTable<IDesignerSerializationManager, HashSet<object>>();

		/// <summary>The type whose serializer does the serializing; by default the base type of the serialized object.</summary>
		protected virtual Type BaseComponentType { get { return null; } }

		private CodeDomSerializer GetBaseSerializer(IDesignerSerializationManager manager, object value)
		{
			Type type = this.BaseComponentType ?? value?.GetType().BaseType ?? typeof(Component);
			return (CodeDomSerializer)manager.GetSerializer(type, typeof(CodeDomSerializer));
		}

		public override object Serialize(IDesignerSerializationManager manager, object value)
		{
			LocalNames.GetOrCreateValue(manager).Add(value);
			return this.GetBaseSerializer(manager, value)?.Serialize(manager, value);
		}

		/// <summary>True when <paramref name="value"/> was serialized in this pass of <paramref name="manager"/> and not reset since.</summary>
		public static bool HasSerialized(IDesignerSerializationManager manager, object value)
		{
			return manager != null && LocalNames.TryGetValue(manager, out HashSet<object> names) && names.Contains(value);
		}

		public override object Deserialize(IDesignerSerializationManager manager, object codeObject)
		{
			CodeDomSerializer serializer = (CodeDomSerializer)manager.GetSerializer(this.BaseComponentType ?? typeof(Component), typeof(CodeDomSerializer));
			return serializer?.Deserialize(manager, codeObject);
		}

		/// <summary>Forgets that <paramref name="value"/> was serialized in this pass, so its locals are named afresh.</summary>
		public static void ResetLocalNameCache(IDesignerSerializationManager manager, object value)
		{
			if (manager != null && LocalNames.TryGetValue(manager, out HashSet<object> names))
				names.Remove(value);
		}
	}
}

namespace Infragistics.Win
{
	/// <summary>Designer of the suite's controls; adds a text baseline snap line when the control reports one.</summary>
	public class UltraControlDesigner : ControlDesigner
	{
		/// <summary>Distance from the control's top to its text baseline, or Default when it has none.</summary>
		protected virtual DefaultableInteger GetTextBaseLine() { return DefaultableInteger.Default; }

		public override IList SnapLines
		{
			get
			{
				IList lines = base.SnapLines;
				DefaultableInteger baseline = this.GetTextBaseLine();
				if (!baseline.IsDefault)
					lines.Add(new SnapLine(SnapLineType.Baseline, baseline.Value, SnapLinePriority.Medium));
				return lines;
			}
		}
	}

	/// <summary>Designer of the suite's controls that hold child controls; offers an About verb unless <see cref="AddDefaultVerbs"/> says no.</summary>
	public class UltraParentControlDesigner : ParentControlDesigner
	{
		private DesignerVerbCollection verbs;

		protected virtual bool AddDefaultVerbs { get { return true; } }

		public override DesignerVerbCollection Verbs
		{
			get
			{
				if (this.verbs == null)
				{
					this.verbs = new DesignerVerbCollection();
					if (this.AddDefaultVerbs)
						this.verbs.Add(new DesignerVerb(SR.GetString("UltraComponentDesignerVerbAbout"), this.OnAbout));
				}
				return this.verbs;
			}
		}

		private void OnAbout(object sender, EventArgs e)
		{
			string text = this.Component.GetType().FullName + " " + this.Component.GetType().Assembly.GetName().Version;
			IUIService ui = this.GetService(typeof(IUIService)) as IUIService;
			if (ui != null) ui.ShowMessage(text);
			else MessageBox.Show(text);
		}
	}
}

namespace Infragistics.Win.Design
{
	/// <summary>Dialog asking whether to put a fill-docked panel (plain or UltraPanel) into a container before a component docks its bars to it.</summary>
	public class AddFillPanelDialog : Form
	{
		public enum FillPanelOption { NoContainer, Panel, UltraPanel }

		public AddFillPanelDialog(string componentName, Control containerControl)
		{
			this.ComponentName = componentName;
			this.ContainerControl = containerControl;
			this.Text = SR.GetString("AddFillPanelDialog_Title");
		}

		public string ComponentName { get; }
		public Control ContainerControl { get; }
		public FillPanelOption SelectedOption { get; set; } = FillPanelOption.UltraPanel;
	}

	/// <summary>
	/// Smart tag list of a component: the derived list adds its items in <see cref="CreateActionItems"/> and reads and
	/// writes the product's properties by name through the helpers (writes go through the property descriptor, so the
	/// designer sees the change).
	/// </summary>
	public abstract class UltraActionListBase<T> : DesignerActionList where T : class
	{
		protected UltraActionListBase(T product) : base(product as IComponent) { this.Product = product; }

		public T Product { get; }

		/// <summary>The designer of the product in its designer host.</summary>
		protected IDesigner Designer { get { return (this.GetService(typeof(IDesignerHost)) as IDesignerHost)?.GetDesigner(this.Component); } }

		protected abstract void CreateActionItems(DesignerActionItemCollection actionItems);

		public override DesignerActionItemCollection GetSortedActionItems()
		{
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			if (this.Product != null)
				this.CreateActionItems(items);
			return items;
		}

		protected void AddActionPropertyItem(DesignerActionItemCollection actionItems, string memberName, string displayName, string category = null, string description = null)
		{
			actionItems.Add(new DesignerActionPropertyItem(memberName, displayName, category ?? string.Empty, description ?? this.GetDescription(category ?? memberName)));
		}

		protected void AddActionMethodItem(DesignerActionItemCollection actionItems, DesignerActionList actionList, string memberName, string displayName, string category = null, string description = null, bool includeAsDesignerVerb = false)
		{
			actionItems.Add(new DesignerActionMethodItem(actionList, memberName, displayName, category ?? string.Empty, description ?? string.Empty, includeAsDesignerVerb));
		}

		/// <summary>The description attribute of the product's property <paramref name="propertyName"/>, or an empty string.</summary>
		protected string GetDescription(string propertyName)
		{
			PropertyDescriptor property = this.Product == null ? null : TypeDescriptor.GetProperties(this.Product)[propertyName];
			return property?.Description ?? string.Empty;
		}

		protected PropertyDescriptor GetProperty(string propertyName) { return this.GetProperty(propertyName, out object owner); }

		/// <summary>The product's property <paramref name="propertyName"/>; a name "A_B" not found as such is the property B of the product's property A.</summary>
		protected PropertyDescriptor GetProperty(string propertyName, out object owner)
		{
			owner = this.Product;
			PropertyDescriptor property = TypeDescriptor.GetProperties(owner)[propertyName];
			int separator = propertyName.IndexOf('_');
			if (property == null && separator > 0)
			{
				PropertyDescriptor outer = TypeDescriptor.GetProperties(owner)[propertyName.Substring(0, separator)];
				owner = outer?.GetValue(owner);
				property = owner == null ? null : TypeDescriptor.GetProperties(owner)[propertyName.Substring(separator + 1)];
			}
			if (property == null)
				throw new ArgumentException("No property '" + propertyName + "' on " + typeof(T).Name, nameof(propertyName));
			return property;
		}

		protected PropertyDescriptor GetPropertyDescriptor(string propertyName) { return this.GetProperty(propertyName); }

		/// <summary>Rebuilds the smart tag panel of the component (after a change that alters its items).</summary>
		protected void RefreshSmartTagPanel()
		{
			(this.GetService(typeof(DesignerActionUIService)) as DesignerActionUIService)?.Refresh(this.Component);
		}

		/// <summary>The category the smart tag groups items under (the name given).</summary>
		protected string GetCategory(string category) { return category; }

		/// <summary>Opens the UI type editor of the product's property (a collection or path editor) through the component's site and stores what it returns.</summary>
		protected void ShowUITypeEditor(string propertyName)
		{
			PropertyDescriptor property = this.GetProperty(propertyName, out object owner);
			System.Drawing.Design.UITypeEditor editor = property.GetEditor(typeof(System.Drawing.Design.UITypeEditor)) as System.Drawing.Design.UITypeEditor;
			if (editor == null) return;
			object value = property.GetValue(owner);
			object result = editor.EditValue((this.Product as IComponent)?.Site, value);
			if (!property.IsReadOnly && !Equals(result, value))
				property.SetValue(owner, result);
		}

		private object GetPropertyValue(string propertyName) { return this.GetProperty(propertyName, out object owner).GetValue(owner); }
		protected TValue GetValueTypeValue<TValue>(string propertyName) where TValue : struct { return (TValue)this.GetPropertyValue(propertyName); }
		protected TValue GetReferenceTypeValue<TValue>(string propertyName) where TValue : class { return this.GetPropertyValue(propertyName) as TValue; }

		protected void SetValue(string propertyName, object value) { this.SetValue(propertyName, value, false); }

		/// <summary>Sets the product's property; with <paramref name="refreshActionList"/> the smart tag panel is rebuilt.</summary>
		protected void SetValue(string propertyName, object value, bool refreshActionList)
		{
			this.GetProperty(propertyName, out object owner).SetValue(owner, value);
			if (refreshActionList)
				(this.GetService(typeof(DesignerActionUIService)) as DesignerActionUIService)?.Refresh(this.Component);
		}
	}
}
