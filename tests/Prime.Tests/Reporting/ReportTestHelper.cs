using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using ClosedXML.Excel;
using Prime.CacheInterfaces;
using Prime.ClientInterfaces;
using Prime.DataObjects;
using Prime.Entities;
using Prime.GenericReporting.Controller;
using Prime.GenericReporting.SpreadsheetGenerator;

namespace Prime.Tests.Reporting
{
	/// <summary>
	/// A minimal fake of an interface: the members named with On answer through their handler (it
	/// gets the call's arguments), every other member gives an empty result (an empty collection,
	/// 0, false or null) and does nothing.
	/// </summary>
	public class Fake<T> : RealProxy where T : class
	{
		private readonly Dictionary<string, Func<object[], object>> handlers = new Dictionary<string, Func<object[], object>>();

		public Fake() : base(typeof(T)) { }

		public T Object => (T)GetTransparentProxy();

		public Fake<T> On(string member, Func<object[], object> handler)
		{
			handlers[member] = handler;
			return this;
		}

		public Fake<T> On(string member, object result) => On(member, args => result);

		public override IMessage Invoke(IMessage msg)
		{
			var call = (IMethodCallMessage)msg;
			var method = (MethodInfo)call.MethodBase;
			if (method.DeclaringType == typeof(object))
			{
				return new ReturnMessage(method.Name == "GetType" ? typeof(T) : method.Invoke(this, call.Args), null, 0, call.LogicalCallContext, call);
			}
			var result = handlers.TryGetValue(method.Name, out var handler) ? handler(call.Args) : Empty(method.ReturnType);
			return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
		}

		private static object Empty(Type type)
		{
			if (type == typeof(void) || type == typeof(string))
			{
				return null;
			}
			if (type.IsValueType)
			{
				return Activator.CreateInstance(type);
			}
			return typeof(IEnumerable).IsAssignableFrom(type) && !type.IsAbstract && !type.IsInterface && type.GetConstructor(Type.EmptyTypes) != null
				? Activator.CreateInstance(type)
				: null;
		}
	}

	/// <summary>
	/// Report tests run one at a time and apart from all other tests: writing a workbook measures
	/// text (column widths) through libgdiplus, which crashes when used from two threads at once.
	/// </summary>
	[Xunit.CollectionDefinition(ReportTestHelper.Collection, DisableParallelization = true)]
	public class ReportCollection { }

	public static class ReportTestHelper
	{
		public const string Collection = "Excel reports";

		static ReportTestHelper()
		{
			// The Excel stand-in saves a shown workbook into this folder.
			Environment.SetEnvironmentVariable("PRIME_EXCEL_DIR", Path.Combine(Path.GetTempPath(), "PrimeReportTests"));
		}

		/// <summary>
		/// The reports are written in the client's German culture (week numbers start on Monday,
		/// decimal commas); call from the test class's constructor.
		/// </summary>
		public static void UseGermanCulture()
		{
			System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
		}

		/// <summary>
		/// A cache over the given items: Get, TryGetByKey, GetDictionary and GetAll answer from them.
		/// </summary>
		public static TCache Cache<TCache, TKey, TData>(Func<TData, TKey> key, params TData[] items) where TCache : class
		{
			return new Fake<TCache>()
				.On("Get", a => items.FirstOrDefault(i => Equals(key(i), a[0])))
				.On("TryGetByKey", a => items.FirstOrDefault(i => Equals(key(i), a[0])))
				.On("GetDictionary", a => items.ToDictionary(key))
				.On("GetAll", a => items.ToList())
				.Object;
		}

		public static Fake<ICacheManager> CacheManager(PrimeSettings settings, EmployeeData user, EmployeeData[] employees, DepartmentData[] departments, BranchData[] branches)
		{
			return new Fake<ICacheManager>()
				.On("get_PrimeSettings", settings)
				.On("get_UserInfo", new Employee(user))
				.On("get_EmployeeCache", Cache<ICacheBase9<int, int, int, int, Guid, Guid, int, int, int, int, EmployeeData>, int, EmployeeData>(e => e.Id, employees))
				.On("get_DepartmentCache", Cache<ICacheBase1<int, int, DepartmentData>, int, DepartmentData>(d => d.Id, departments))
				.On("get_BranchCache", Cache<ICacheBase<int, BranchData>, int, BranchData>(b => b.Id, branches))
				.On("GetEmployeeDescription", a => employees.Where(e => e.Id == (int)a[0]).Select(e => e.LastName + ", " + e.FirstName).FirstOrDefault());
		}

		public static PrimeSettings Settings()
		{
			return new PrimeSettings { HoursPerDay = 8 };
		}

		public static EmployeeData Employee(int id, string first, string last, int departmentId)
		{
			return new EmployeeData
			{
				Id = id, FirstName = first, LastName = last, UserName = first.ToLower(), DepartmentId = departmentId, IsAktiv = true,
				TimeRecordsStart = new DateTime(2020, 1, 1)
			};
		}

		/// <summary>
		/// Adds a column (or, with option, an option that is switched on) to the template.
		/// </summary>
		public static void Column(IReportTemplate template, string sheet, string name, string title = null, bool option = false, bool header = false, bool visible = true, string format = "", string sourceField = "")
		{
			template.Columns = template.Columns ?? new List<ReportColumnTemplateData>();
			template.ColumnViews = template.ColumnViews ?? new List<ReportColumnTemplateViewData>();
			template.PivotTableSettings = template.PivotTableSettings ?? new List<PivotTableSettingsTemplateData>();
			var definition = new ReportColumnTemplateData { Id = Guid.NewGuid(), Name = name, IsOption = option, IsHeader = header, IncreaseColumnCount = !header && !option, PrivilegesToApply = "", SourceField = sourceField };
			template.Columns.Add(definition);
			template.ColumnViews.Add(new ReportColumnTemplateViewData
			{
				Id = Guid.NewGuid(), ReportColumnTemplateGuid = definition.Id, Position = template.ColumnViews.Count, Title = title ?? name, ExcelTitle = title ?? name,
				ExcelSheetName = sheet, ExcelVisible = visible && !option, OptionActive = option, VisibleInForm = true, Format = format, FontSize = -1,
				TreeName = "", OptionParent = "", BorderType = "", BorderDescription = "", SummaryType = "", DependantUponOptions = "", ExcelComment = "", Comment = "",
				PivotSumType = "0", CustomPivotFieldTitle = "", PivotCalculationBaseField = ""
			});
		}

		/// <summary>
		/// Opens the workbook that the report wrote when it was shown.
		/// </summary>
		public static XLWorkbook Workbook(BaseReportController controller)
		{
			var path = ((ExcelApp)controller.SpreadsheetWriter).Workbook.FullName;
			Xunit.Assert.True(File.Exists(path), "no workbook written: " + path);
			return new XLWorkbook(path);
		}

		/// <summary>
		/// A cell's value as text: numbers in invariant notation ("1.5"), dates as yyyy-MM-dd.
		/// </summary>
		public static string Text(IXLCell cell)
		{
			switch (cell.DataType)
			{
				case XLDataType.Number:
					return cell.GetDouble().ToString(CultureInfo.InvariantCulture);
				case XLDataType.DateTime:
					return cell.GetDateTime().ToString("yyyy-MM-dd");
				default:
					return cell.GetString();
			}
		}

		/// <summary>
		/// The cells of a sheet as text, row by row from row 1, each row up to its last used column.
		/// </summary>
		public static List<List<string>> Rows(IXLWorksheet sheet)
		{
			var last = sheet.LastRowUsed()?.RowNumber() ?? 0;
			var rows = new List<List<string>>();
			for (var r = 1; r <= last; r++)
			{
				var cells = sheet.Row(r).LastCellUsed()?.Address.ColumnNumber ?? 0;
				rows.Add(Enumerable.Range(1, cells).Select(c => Text(sheet.Cell(r, c))).ToList());
			}
			return rows;
		}
	}
}
