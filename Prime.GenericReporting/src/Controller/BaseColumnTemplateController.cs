using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Prime.ClientInterfaces;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using Prime.ServiceContracts;

namespace Prime.Controller
{
	/// <summary>
	/// Holds the columns of a report template: builds them from the template's column and view
	/// data, decides which of them the current employee may see (PrivilegesToApply) and which are
	/// switched on by options (DependantUponOptions), and answers whether an option is active.
	/// The column views wrap the template's own data objects, so a change to a column is a change
	/// to the template.
	/// </summary>
	public class BaseColumnTemplateController
	{
		/// <summary>
		/// Pivot function names used in generated data field captions, by PivotFunctionType.
		/// </summary>
		private static readonly string[] PivotFunctionNames = { "Summe", "Anzahl", "Mittelwert", "Max", "Min", "Produkt", "Anzahl Zahlen", "StdAbw", "StdAbwN", "Varianz", "VarianzN" };

		private IDictionary<string, ReportColumnTemplateView> columns;

		public virtual IDictionary<string, ReportColumnTemplateView> Columns
		{
			get { return columns; }
			set { columns = value; }
		}

		public IReportTemplate Template { get; set; }

		/// <summary>
		/// Pivot fields per sheet key and field type, ordered by their position; built by
		/// CreatePivotStructureFromTemplate.
		/// </summary>
		public Dictionary<string, Dictionary<PivotFieldType, SortedDictionary<int, ReportColumnTemplateView>>> SortedPivotColumns { get; private set; }

		public Employee Employee { get; set; }
		public PrimeSettings PrimeSettings { get; set; }
		public EmployeePrivileges EmployeePrivileges { get; set; }
		public AccountingSettingsData AccountingSettings { get; set; }

		/// <summary>
		/// Divider from hours to person days; taken from the settings by DeterminePrivileges.
		/// </summary>
		public decimal HoursPerDay { get; set; }

		public bool ViewPrices { get; protected set; }
		public bool ViewCosts { get; protected set; }
		public bool WithIntern { get; protected set; }
		public bool WithProducts { get; protected set; }
		public bool WithCategories { get; protected set; }
		public bool TasksUseCostsPrices { get; protected set; }

		public BaseColumnTemplateController()
		{
			SortedPivotColumns = new Dictionary<string, Dictionary<PivotFieldType, SortedDictionary<int, ReportColumnTemplateView>>>();
		}

		public void SetBaseData(Employee employee, PrimeSettings primeSettings, AccountingSettingsData accountingSettings)
		{
			Employee = employee;
			PrimeSettings = primeSettings;
			AccountingSettings = accountingSettings;
			EmployeePrivileges = employee != null ? employee.Privileges : null;
			DeterminePrivileges();
		}

		/// <summary>
		/// Derives the report flags from the settings and the employee's privileges and applies
		/// them to the columns; call again after Employee, EmployeePrivileges or PrimeSettings change.
		/// </summary>
		public void DeterminePrivileges()
		{
			if (EmployeePrivileges == null && Employee != null)
			{
				EmployeePrivileges = Employee.Privileges;
			}
			ViewPrices = EmployeePrivileges != null && EmployeePrivileges.ViewPrices;
			ViewCosts = EmployeePrivileges != null && EmployeePrivileges.ViewCosts;
			if (PrimeSettings != null)
			{
				WithIntern = PrimeSettings.WithIntern;
				WithProducts = PrimeSettings.WithProducts;
				WithCategories = PrimeSettings.WithCategories;
				TasksUseCostsPrices = PrimeSettings.TasksUseCostsPrize;
				HoursPerDay = PrimeSettings.HoursPerDay;
			}
			ApplyColumnRights();
		}

		/// <summary>
		/// An option is active when its column exists, may be seen and is switched on.
		/// </summary>
		public bool OptionActive(string key)
		{
			var all = Columns;
			ReportColumnTemplateView column;
			return all != null && key != null && all.TryGetValue(key, out column) && column.OptionActive && column.AllowedToSeeField;
		}

		/// <summary>
		/// Builds Columns from Template (one column per view whose base definition exists, keyed by
		/// name, the first of a name wins). Without reapplyTemplate existing columns are kept and only
		/// their rights and option dependencies are evaluated again.
		/// </summary>
		public void CreateColumnsFromTemplate(bool reapplyTemplate)
		{
			if (reapplyTemplate || Columns == null)
			{
				var result = new Dictionary<string, ReportColumnTemplateView>();
				if (Template != null && Template.Columns != null && Template.ColumnViews != null)
				{
					var definitions = new Dictionary<Guid, ReportColumnTemplateData>();
					foreach (var definition in Template.Columns)
					{
						if (!definitions.ContainsKey(definition.Id))
						{
							definitions.Add(definition.Id, definition);
						}
					}
					foreach (var view in Template.ColumnViews)
					{
						ReportColumnTemplateData definition;
						if (definitions.TryGetValue(view.ReportColumnTemplateGuid, out definition) && definition.Name != null && !result.ContainsKey(definition.Name))
						{
							result.Add(definition.Name, new ReportColumnTemplateView(view, definition));
						}
					}
				}
				Columns = result;
			}
			ApplyColumnRights();
		}

		/// <summary>
		/// Reads the stored default template of a report (XML of a ReportTemplate).
		/// </summary>
		public ReportTemplate ApplyDefaultColumnsForReport(string templateName, int userId, ITemplateService templateService)
		{
			var stored = templateService.GetDefaultTemplate(userId, templateName);
			if (stored == null || string.IsNullOrEmpty(stored.TemplateXML))
			{
				return new ReportTemplate { Columns = new List<ReportColumnTemplateData>(), ColumnViews = new List<ReportColumnTemplateViewData>(), PivotTableSettings = new List<PivotTableSettingsTemplateData>() };
			}
			using (var reader = new StringReader(stored.TemplateXML))
			{
				var template = (ReportTemplate)new XmlSerializer(typeof(ReportTemplate)).Deserialize(reader);
				template.Columns = template.Columns ?? new List<ReportColumnTemplateData>();
				template.ColumnViews = template.ColumnViews ?? new List<ReportColumnTemplateViewData>();
				template.PivotTableSettings = template.PivotTableSettings ?? new List<PivotTableSettingsTemplateData>();
				return template;
			}
		}

		/// <summary>
		/// Adds a header line (a row above the column titles) to the template.
		/// </summary>
		protected void AddHeader(Guid templateGuid, string name, string sheetName)
		{
			AddColumnToTemplate(templateGuid, name, string.Empty, 0, sheetName, string.Empty, true);
		}

		/// <summary>
		/// Adds a visible column without rights or option dependencies to the template; columns of
		/// the same position keep the order in which they were added.
		/// </summary>
		protected void AddSimpleColumn(Guid templateGuid, string name, string title, int position, string sheetName, string format = "")
		{
			AddColumnToTemplate(templateGuid, name, title, position, sheetName, format, false);
		}

		private void AddColumnToTemplate(Guid templateGuid, string name, string title, int position, string sheetName, string format, bool isHeader)
		{
			if (Template.Columns == null)
			{
				Template.Columns = new List<ReportColumnTemplateData>();
			}
			if (Template.ColumnViews == null)
			{
				Template.ColumnViews = new List<ReportColumnTemplateViewData>();
			}
			var definition = new ReportColumnTemplateData
			{
				Id = Guid.NewGuid(),
				TemplateGuid = templateGuid,
				Name = name,
				IsHeader = isHeader,
				IncreaseColumnCount = !isHeader,
				PrivilegesToApply = string.Empty,
				SourceField = string.Empty,
				OriginalPosition = position
			};
			Template.Columns.Add(definition);
			Template.ColumnViews.Add(new ReportColumnTemplateViewData
			{
				Id = Guid.NewGuid(),
				TemplateGuid = templateGuid,
				ReportColumnTemplateGuid = definition.Id,
				Position = position,
				Title = title,
				ExcelTitle = title,
				ExcelSheetName = sheetName,
				ExcelVisible = true,
				Format = format ?? string.Empty,
				FontSize = -1,
				Comment = string.Empty,
				ExcelComment = string.Empty,
				TreeName = string.Empty,
				OptionParent = string.Empty,
				BorderDescription = string.Empty,
				BorderType = string.Empty,
				SummaryType = string.Empty,
				DependantUponOptions = string.Empty,
				PivotSumType = "0",
				CustomPivotFieldTitle = string.Empty,
				PivotCalculationBaseField = string.Empty,
				IncludeNewItemsInManualFilter = true
			});
		}

		/// <summary>
		/// Sorts the pivot fields of every sheet by type and position; a position already taken
		/// moves the later field to the next free position.
		/// </summary>
		public void CreatePivotStructureFromTemplate()
		{
			var structure = new Dictionary<string, Dictionary<PivotFieldType, SortedDictionary<int, ReportColumnTemplateView>>>();
			if (Columns != null)
			{
				foreach (var column in Columns.Values)
				{
					if (column.PivotFieldType == PivotFieldType.None || string.IsNullOrEmpty(column.ExcelSheetName) || column.IsOption)
					{
						continue;
					}
					if (!structure.ContainsKey(column.ExcelSheetName))
					{
						structure.Add(column.ExcelSheetName, new Dictionary<PivotFieldType, SortedDictionary<int, ReportColumnTemplateView>>());
					}
					var byType = structure[column.ExcelSheetName];
					if (!byType.ContainsKey(column.PivotFieldType))
					{
						byType.Add(column.PivotFieldType, new SortedDictionary<int, ReportColumnTemplateView>());
					}
					var position = column.PivotFieldPosition;
					while (byType[column.PivotFieldType].ContainsKey(position))
					{
						position++;
					}
					byType[column.PivotFieldType].Add(position, column);
				}
			}
			SortedPivotColumns = structure;
		}

		public string GetExcelTitle(string key)
		{
			ReportColumnTemplateView column;
			return Columns != null && Columns.TryGetValue(key, out column) ? GetExcelTitle(column) : key;
		}

		/// <summary>
		/// The caption of a column in a pivot table: its custom title, else for value fields the
		/// function and the column title ("Summe von Stunden"), else the column title.
		/// </summary>
		public string GetExcelTitle(ReportColumnTemplateView column)
		{
			if (!string.IsNullOrEmpty(column.CustomPivotFieldTitle))
			{
				return column.CustomPivotFieldTitle;
			}
			var title = string.IsNullOrEmpty(column.ExcelTitle) ? column.Title : column.ExcelTitle;
			if (column.PivotFieldType == PivotFieldType.Value)
			{
				var function = column.PivotFunctionType >= 0 && column.PivotFunctionType < PivotFunctionNames.Length ? PivotFunctionNames[column.PivotFunctionType] : PivotFunctionNames[0];
				return function + " von " + title;
			}
			return title;
		}

		/// <summary>
		/// False when the column's pivot caption is already used by another pivot field of the same
		/// sheet or, for a custom caption, by another column's title on that sheet.
		/// </summary>
		public bool CheckPivotName(ReportColumnTemplateView column)
		{
			if (Columns == null)
			{
				return true;
			}
			var caption = GetExcelTitle(column);
			foreach (var other in Columns.Values)
			{
				if (other.Name == column.Name || other.ExcelSheetName != column.ExcelSheetName || other.IsOption)
				{
					continue;
				}
				if (other.PivotFieldType != PivotFieldType.None && GetExcelTitle(other) == caption)
				{
					return false;
				}
				if (!string.IsNullOrEmpty(column.CustomPivotFieldTitle) && (other.ExcelTitle == caption || other.Title == caption))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Only data columns of the sheet may become pivot fields of that sheet.
		/// </summary>
		public bool CanBeDropped(string key, string sheetKey)
		{
			ReportColumnTemplateView column;
			return Columns != null && Columns.TryGetValue(key, out column) && column.ExcelSheetName == sheetKey && !column.IsOption && !column.IsHeader && column.ExcelVisibleInternal;
		}

		/// <summary>
		/// Sets each column's AllowedToSeeField from its PrivilegesToApply, then its
		/// DependentOptionsActive from its DependantUponOptions (options need their rights first).
		/// </summary>
		protected void ApplyColumnRights()
		{
			if (Columns == null)
			{
				return;
			}
			foreach (var column in Columns.Values)
			{
				column.AllowedToSeeField = AllConditions(column.PrivilegesToApply, HasPrivilege);
			}
			foreach (var column in Columns.Values)
			{
				column.DependentOptionsActive = AllConditions(column.DependantUponOptions, OptionActive);
			}
		}

		/// <summary>
		/// A list of names separated by ';' or ','; all must hold, a leading '!' negates a name and
		/// an empty list always holds.
		/// </summary>
		private static bool AllConditions(string list, Func<string, bool> holds)
		{
			if (string.IsNullOrEmpty(list))
			{
				return true;
			}
			foreach (var part in list.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				var name = part.Trim();
				var negate = name.StartsWith("!");
				if (negate)
				{
					name = name.Substring(1).Trim();
				}
				if (name.Length > 0 && holds(name) == negate)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// A privilege name is one of the report flags of this controller or a boolean property of
		/// the employee's privileges, the employee or the settings; an unknown name does not hold.
		/// </summary>
		protected virtual bool HasPrivilege(string name)
		{
			switch (name)
			{
				case "ViewPrices": return ViewPrices;
				case "ViewCosts": return ViewCosts;
				case "WithIntern": return WithIntern;
				case "WithProducts": return WithProducts;
				case "WithCategories": return WithCategories;
				case "TasksUseCostsPrices": return TasksUseCostsPrices;
			}
			foreach (var source in new object[] { EmployeePrivileges, Employee, PrimeSettings })
			{
				var property = source != null ? source.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance) : null;
				if (property != null && property.PropertyType == typeof(bool) && property.GetIndexParameters().Length == 0)
				{
					return (bool)property.GetValue(source, null);
				}
			}
			return false;
		}
	}
}
