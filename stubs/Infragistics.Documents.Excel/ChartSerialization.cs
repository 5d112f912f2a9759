// Stand-in for the chart-reading parts of Infragistics.Documents.Excel that ChartDeserializer in Infragistics/Documents/Excel/Serialization/Excel2007 calls, written from
// that caller: part managers that hold the XML element being read and a stack of the chart elements read so far,
// the DrawingML chart element classes (CT_*) with the properties the loaders set, and the readers of single values.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Infragistics.Documents.Excel.Serialization.Excel2007.XLSX.PartManagers;
using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	internal enum ElementNamespaceContext { Chart }
}

namespace Infragistics.Documents.OfficeOpenXml.Core.PartManagers
{
	/// <summary>Reads an XML part: CurrentElement is the element being loaded, ContextStack the objects made for its ancestors.</summary>
	internal abstract class XmlPartManagerBase
	{
		public XElement CurrentElement { get; set; }
		public List<object> ContextStack { get; } = new List<object>();
		/// <summary>The "val" attribute of the current element, null when it has none.</summary>
		public string ReadVal() => CurrentElement?.Attributes().FirstOrDefault(a => a.Name.LocalName == "val")?.Value;
	}
}

namespace Infragistics.Documents.Excel.Serialization.Excel2007.XLSX.PartManagers
{
	internal class ObjectModelChartPartManager : XmlPartManagerBase { }
}

namespace Infragistics.Documents.Excel.Serialization
{
	/// <summary>Properties set by id on chart elements (this enum, not OfficeOpenXml.Core's, is the one Infragistics/Documents/Excel/Serialization/Excel2007 sees).</summary>
	internal enum ElementPropertyIds { CT_Surface_PictureOptions }

	internal interface ISupportSetProperty { void SetProperty(ElementPropertyIds id, object value); }
}

namespace Infragistics.Documents.Excel.Serialization.Excel2007
{
	internal partial class ChartDeserializer
	{
		/// <summary>The nearest element of type T on the context stack (only the top one unless searchStack), else null.</summary>
		static T Get<T>(ObjectModelChartPartManager partManager, bool searchStack) where T : class
		{
			var stack = partManager.ContextStack;
			if (!searchStack) return stack.Count > 0 ? stack[stack.Count - 1] as T : null;
			for (int i = stack.Count - 1; i >= 0; i--) if (stack[i] is T t) return t;
			return null;
		}
		static void Push(ObjectModelChartPartManager partManager, object element) => partManager.ContextStack.Add(element);
	}
}

namespace Infragistics.Documents.Excel.Serialization.XLSX
{
	internal static class SerializationUtils
	{
		/// <summary>The nearest object on the context stack whose type is one of elementTypes and that takes properties by id.</summary>
		public static ISupportSetProperty GetISupportSetPropertyImpl(XmlPartManagerBase partManager, Type[] elementTypes, bool searchStack)
		{
			var stack = partManager.ContextStack;
			for (int i = stack.Count - 1; i >= 0 && (searchStack || i == stack.Count - 1); i--)
				if (elementTypes.Contains(stack[i].GetType()) && stack[i] is ISupportSetProperty s) return s;
			return null;
		}
	}
}

namespace Infragistics.Documents.Excel.Serialization.XLSX.DML.Chart
{
	internal enum ST_PictureFormat { stretch, stack, stackScale }

	/// <summary>A boolean element; a missing val means true.</summary>
	internal class CT_Boolean
	{
		public bool Val { get; set; } = true;
		public static CT_Boolean Read(XmlPartManagerBase partManager, ElementNamespaceContext context)
		{
			string v = partManager.ReadVal();
			return new CT_Boolean { Val = v == null || v == "1" || v.Equals("true", StringComparison.OrdinalIgnoreCase) };
		}
	}
	internal class CT_UnsignedInt
	{
		public uint Val { get; set; }
		/// <summary>A missing val reads as 0 unless it is required.</summary>
		public static CT_UnsignedInt Read(XmlPartManagerBase partManager, bool required)
		{
			string v = partManager.ReadVal();
			if (v == null && required) throw new FormatException("The element has no val attribute.");
			return new CT_UnsignedInt { Val = v == null ? 0u : uint.Parse(v, CultureInfo.InvariantCulture) };
		}
	}
	internal class CT_Perspective
	{
		public byte Val { get; set; } = 30;
		public static void Read(XmlPartManagerBase partManager, out byte val)
		{
			string v = partManager.ReadVal();
			val = v == null ? (byte)30 : byte.Parse(v, CultureInfo.InvariantCulture);
		}
	}
	internal class CT_PictureFormat
	{
		public ST_PictureFormat Val { get; set; }
		public static void Read(XmlPartManagerBase partManager, out ST_PictureFormat val) =>
			val = (ST_PictureFormat)Enum.Parse(typeof(ST_PictureFormat), partManager.ReadVal() ?? "stretch");
	}
	internal class CT_PictureStackUnit
	{
		public double Val { get; set; } = 1;
		public static void Read(XmlPartManagerBase partManager, out double val)
		{
			string v = partManager.ReadVal();
			val = v == null ? 1 : double.Parse(v, CultureInfo.InvariantCulture);
		}
	}
	internal class CT_PictureOptions
	{
		public CT_Boolean ApplyToFront { get; set; }
		public CT_Boolean ApplyToSides { get; set; }
		public CT_Boolean ApplyToEnd { get; set; }
		public CT_PictureFormat PictureFormat { get; set; }
		public CT_PictureStackUnit PictureStackUnit { get; set; }
	}
	/// <summary>An element that can carry picture options (surface, area series, data point, bar series).</summary>
	internal abstract class PictureOptionsElement : ISupportSetProperty
	{
		public CT_PictureOptions PictureOptions { get; set; }
		public void SetProperty(ElementPropertyIds id, object value)
		{
			if (id != ElementPropertyIds.CT_Surface_PictureOptions) throw new ArgumentException("Unknown property " + id + ".", nameof(id));
			PictureOptions = (CT_PictureOptions)value;
		}
	}
	internal class CT_Surface : PictureOptionsElement { public CT_UnsignedInt Thickness { get; set; } }
	internal class CT_BarSer : PictureOptionsElement { }
	internal class CT_View3D
	{
		public CT_Boolean RAngAx { get; set; }
		public CT_Perspective Perspective { get; set; }
	}
	internal class CT_Extension { public string Uri { get; set; } }
	internal class CT_ChartLines { }

	/// <summary>What every chart type of a plot area has: axis ids and extensions.</summary>
	internal abstract class CT_ChartBase
	{
		public List<CT_UnsignedInt> AxId { get; set; }
		public List<CT_Extension> ExtLst { get; set; }
	}
	internal class CT_AreaChart : CT_ChartBase { }
	internal class CT_Area3DChart : CT_ChartBase { }
	internal class CT_LineChart : CT_ChartBase { }
	internal class CT_Line3DChart : CT_ChartBase { }
	internal class CT_StockChart : CT_ChartBase { public List<SeriesDeserializers.CT_LineSer> Ser { get; set; } }
	internal class CT_RadarChart : CT_ChartBase { public List<SeriesDeserializers.CT_RadarSer> Ser { get; set; } }
	internal class CT_ScatterChart : CT_ChartBase { public List<SeriesDeserializers.CT_ScatterSer> Ser { get; set; } }
	internal class CT_PieChart : CT_ChartBase { }
	internal class CT_Pie3DChart : CT_ChartBase { }
	internal class CT_DoughnutChart : CT_ChartBase { }
	internal class CT_BarChart : CT_ChartBase { public List<CT_ChartLines> SerLines { get; set; } }
	internal class CT_Bar3DChart : CT_ChartBase { }
	internal class CT_OfPieChart : CT_ChartBase
	{
		public List<CT_UnsignedInt> CustSplit { get; set; }
		public List<CT_ChartLines> SerLines { get; set; }
	}
	internal class CT_SurfaceChart : CT_ChartBase { }
	internal class CT_Surface3DChart : CT_ChartBase { }
	internal class CT_BubbleChart : CT_ChartBase { public List<SeriesDeserializers.CT_BubbleSer> Ser { get; set; } }

	/// <summary>The plot area: the last chart of each type, and every chart in document order.</summary>
	internal class CT_PlotArea
	{
		public CT_AreaChart AreaChart { get; set; }
		public CT_Area3DChart Area3DChart { get; set; }
		public CT_LineChart LineChart { get; set; }
		public CT_Line3DChart Line3DChart { get; set; }
		public CT_StockChart StockChart { get; set; }
		public CT_RadarChart RadarChart { get; set; }
		public CT_ScatterChart ScatterChart { get; set; }
		public CT_PieChart PieChart { get; set; }
		public CT_Pie3DChart Pie3DChart { get; set; }
		public CT_DoughnutChart DoughnutChart { get; set; }
		public CT_BarChart BarChart { get; set; }
		public CT_Bar3DChart Bar3DChart { get; set; }
		public CT_OfPieChart OfPieChart { get; set; }
		public CT_SurfaceChart SurfaceChart { get; set; }
		public CT_Surface3DChart Surface3DChart { get; set; }
		public CT_BubbleChart BubbleChart { get; set; }
		public List<CT_ChartBase> Charts { get; } = new List<CT_ChartBase>();
	}
}

namespace Infragistics.Documents.Excel.Serialization.XLSX.DML.Chart.SeriesDeserializers
{
	internal class CT_AreaSer : PictureOptionsElement { }
	internal class CT_DPt : PictureOptionsElement { }
	internal class CT_LineSer { }
	internal class CT_RadarSer { }
	internal class CT_ScatterSer { }
	internal class CT_BubbleSer { }
}
