using System;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;
using Prime.Common;

namespace Prime.Client.Settings
{
	[System.Runtime.CompilerServices.CompilerGenerated()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
	[System.Configuration.SettingsManageabilityAttribute(System.Configuration.SettingsManageability.Roaming)]
	public sealed class FormLayout : global::System.Configuration.ApplicationSettingsBase
	{
		private static readonly FormLayout defaultInstance = ((FormLayout)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new FormLayout())));

		public static FormLayout Default
		{
			get
			{
				return defaultInstance;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public FormLayoutSettingsCollection FormLayouts
		{
			get
			{
				return (FormLayoutSettingsCollection)this["FormLayouts"];
			}
			set
			{
				this["FormLayouts"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public global::System.Collections.Generic.IDictionary<string, int> LastDepartmentOrEmployeeColumnSizes
		{
			get
			{
				return (global::System.Collections.Generic.IDictionary<string, int>)(this["LastDepartmentOrEmployeeColumnSizes"]);
			}
			set
			{
				this["LastDepartmentOrEmployeeColumnSizes"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public SearchActive LastDepartmentOrEmployeeSearchActive
		{
			get
			{
				return (SearchActive)this["LastDepartmentOrEmployeeSearchActive"];
			}
			set
			{
				this["LastDepartmentOrEmployeeSearchActive"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public DepartmentOrEmployeeSearchType LastDepartmentOrEmployeeSearchType
		{
			get
			{
				return (DepartmentOrEmployeeSearchType)this["LastDepartmentOrEmployeeSearchType"];
			}
			set
			{
				this["LastDepartmentOrEmployeeSearchType"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public global::System.Collections.Generic.IDictionary<string, int> LastProjectOrCustomerColumnSizes
		{
			get
			{
				return (global::System.Collections.Generic.IDictionary<string, int>)(this["LastProjectOrCustomerColumnSizes"]);
			}
			set
			{
				this["LastProjectOrCustomerColumnSizes"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public SearchActive LastProjectOrCustomerSearchActive
		{
			get
			{
				return (SearchActive)this["LastProjectOrCustomerSearchActive"];
			}
			set
			{
				this["LastProjectOrCustomerSearchActive"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public ProjectOrCustomerSearchType LastProjectOrCustomerSearchType
		{
			get
			{
				return (ProjectOrCustomerSearchType)this["LastProjectOrCustomerSearchType"];
			}
			set
			{
				this["LastProjectOrCustomerSearchType"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public global::System.Collections.Generic.IDictionary<string, bool> ProjecttasksExpandedGroups
		{
			get
			{
				return (global::System.Collections.Generic.IDictionary<string, bool>)(this["ProjecttasksExpandedGroups"]);
			}
			set
			{
				this["ProjecttasksExpandedGroups"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public GanttPrintViewSettings ProjecttasksGanttPrinterSettings
		{
			get
			{
				return (GanttPrintViewSettings)this["ProjecttasksGanttPrinterSettings"];
			}
			set
			{
				this["ProjecttasksGanttPrinterSettings"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public GanttViewSettings ProjecttasksGanttViewSettings
		{
			get
			{
				return (GanttViewSettings)(this["ProjecttasksGanttViewSettings"]);
			}
			set
			{
				this["ProjecttasksGanttViewSettings"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public SplitContainerSettingsCollection SplitContainerSettings
		{
			get
			{
				return (SplitContainerSettingsCollection)this["SplitContainerSettings"];
			}
			set
			{
				this["SplitContainerSettings"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool UpdateSettings
		{
			get
			{
				return (bool)this["UpdateSettings"];
			}
			set
			{
				this["UpdateSettings"] = value;
			}
		}
	}

	public class FormLayoutSettings
	{
		public FormLayoutSettings()
		{
		}

		public FormLayoutSettings(Form frm)
		{
			Name = frm.Name;
			WindowState = frm.WindowState;
			if (frm.WindowState == FormWindowState.Normal)
			{
				Top = frm.Top;
				Left = frm.Left;
				Width = frm.Width;
				Height = frm.Height;
			}
			else
			{
				Top = frm.RestoreBounds.Top;
				Left = frm.RestoreBounds.Left;
				Width = frm.RestoreBounds.Width;
				Height = frm.RestoreBounds.Height;
			}
		}

		public int Height { get; set; }

		public int Left { get; set; }

		public string Name { get; set; }

		public int Top { get; set; }

		public int Width { get; set; }

		public FormWindowState WindowState { get; set; }
	}

	[Serializable]
	public class FormLayoutSettingsCollection : IXmlSerializable
	{
		private readonly System.Collections.Generic.SortedList<string, FormLayoutSettings> sortedList;

		public FormLayoutSettingsCollection()
		{
			sortedList = new System.Collections.Generic.SortedList<string, FormLayoutSettings>();
		}

		public FormLayoutSettings GetFormLayout(Form frm)
		{
			FormLayoutSettings formLayoutSettings;
			return sortedList.TryGetValue(frm.Name, out formLayoutSettings) ? formLayoutSettings : null;
		}

		public void SetFormLayout(Form frm)
		{
			var formLayout = new FormLayoutSettings(frm);
			sortedList[formLayout.Name] = formLayout;
		}

		public XmlSchema GetSchema()
		{
			return null;
		}

		public void ReadXml(System.Xml.XmlReader reader)
		{
			try
			{
				reader.ReadStartElement();
				var xmlSerializer = new XmlSerializer(typeof(System.Collections.Generic.List<FormLayoutSettings>));
				var test = (System.Collections.Generic.List<FormLayoutSettings>)xmlSerializer.Deserialize(reader);
				foreach (var settings in test)
				{
					sortedList.Add(settings.Name, settings);
				}
				reader.ReadEndElement();
			}
			catch
			{
				// nix
			}
		}

		public void WriteXml(System.Xml.XmlWriter writer)
		{
			try
			{
				var list = new System.Collections.Generic.List<FormLayoutSettings>(sortedList.Count);
				for (var i = 0; i < sortedList.Count; i++)
				{
					list.Add(sortedList.Values[i]);
				}
				var xmlSerializer = new XmlSerializer(typeof(System.Collections.Generic.List<FormLayoutSettings>));
				xmlSerializer.Serialize(writer, list);
			}
			catch
			{
				// nix
			}
		}
	}

	public class SplitContainerSettings
	{
		public SplitContainerSettings()
		{
		}

		public SplitContainerSettings(SplitContainer sc)
		{
			Name = sc.ParentForm != null ? sc.ParentForm.Name + "_" + sc.Name : sc.Name;
			SplitterDistance = sc.SplitterDistance;
		}

		public string Name { get; set; }

		public int SplitterDistance { get; set; }
	}

	[Serializable]
	public class SplitContainerSettingsCollection : IXmlSerializable
	{
		private readonly System.Collections.Generic.SortedList<string, SplitContainerSettings> sortedList;

		public SplitContainerSettingsCollection()
		{
			sortedList = new System.Collections.Generic.SortedList<string, SplitContainerSettings>();
		}

		public SplitContainerSettings GetSplitContainer(SplitContainer sc)
		{
			SplitContainerSettings settings;
			return sc.ParentForm != null && sortedList.TryGetValue(sc.ParentForm.Name + "_" + sc.Name, out settings) ? settings : new SplitContainerSettings(sc);
		}

		public void SetSplitContainer(SplitContainer sc)
		{
			var settings = new SplitContainerSettings(sc);
			sortedList[settings.Name] = settings;
		}

		public XmlSchema GetSchema()
		{
			return null;
		}

		public void ReadXml(System.Xml.XmlReader reader)
		{
			try
			{
				reader.ReadStartElement();
				var xmlSerializer = new XmlSerializer(typeof(System.Collections.Generic.List<SplitContainerSettings>));
				var test = (System.Collections.Generic.List<SplitContainerSettings>)xmlSerializer.Deserialize(reader);
				foreach (var settings in test)
				{
					sortedList.Add(settings.Name, settings);
				}
				reader.ReadEndElement();
			}
			catch
			{
				// nix
			}
		}

		public void WriteXml(System.Xml.XmlWriter writer)
		{
			try
			{
				var list = new System.Collections.Generic.List<SplitContainerSettings>(sortedList.Count);
				for (var i = 0; i < sortedList.Count; i++)
				{
					list.Add(sortedList.Values[i]);
				}
				var xmlSerializer = new XmlSerializer(typeof(System.Collections.Generic.List<SplitContainerSettings>));
				xmlSerializer.Serialize(writer, list);
			}
			catch
			{
				// nix
			}
		}
	}
}
