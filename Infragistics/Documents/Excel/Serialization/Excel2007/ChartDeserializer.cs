/*
 * Builds chart object-model nodes while a chart part is read: each public handler is called with
 * the part manager, casts it to ObjectModelChartPartManager, fetches the parent node it needs
 * through Get, and either stores one read value on that parent or creates a new child node.
 * Handlers that create a container (picture options and every chart type) hand it to Push, and the
 * handlers for that container's own values later fetch it back through Get, so a container's
 * handler has to run before those of its values. When Get yields null the handler returns at once
 * and nothing is stored.
 */
using System;
using System.Collections.Generic;

using Infragistics.Documents.Excel.Serialization.Excel2007.XLSX.PartManagers;
using Infragistics.Documents.Excel.Serialization.XLSX.DML.Chart;
using Infragistics.Documents.Excel.Serialization.XLSX.DML.Chart.SeriesDeserializers;
using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;
using Infragistics.Documents.Excel.Serialization.XLSX;
using CT_BarSer = Infragistics.Documents.Excel.Serialization.XLSX.DML.Chart.CT_BarSer;

namespace Infragistics.Documents.Excel.Serialization.Excel2007
{
    internal partial class ChartDeserializer
    {




        /// <summary>
        /// Reads a chart-namespace boolean and stores it as RAngAx on the CT_View3D returned by
        /// Get; with no CT_View3D the value is not read.
        /// </summary>
        public static void LoadRAngAx(XmlPartManagerBase partManager)
        {
            ObjectModelChartPartManager chartPartManager = partManager as ObjectModelChartPartManager;
            var view3D = Get<CT_View3D>(chartPartManager, true);
            if (view3D == null) return;
            view3D.RAngAx = CT_Boolean.Read(chartPartManager, ElementNamespaceContext.Chart);
        }



        /// <summary>
        /// Reads the perspective value as a byte and wraps it in a new CT_Perspective, so the node
        /// on the view never shares an instance read elsewhere.
        /// </summary>
        public static void LoadPerspective(XmlPartManagerBase partManager)
        {
            ObjectModelChartPartManager chartPartManager = partManager as ObjectModelChartPartManager;
            var view3D = Get<CT_View3D>(chartPartManager, true);
            if (view3D == null) return;
            byte val;
            // The byte arrives through the out parameter, so val is always assigned before it is
            // copied into the new node.
            CT_Perspective.Read(chartPartManager, out val);
            view3D.Perspective = new CT_Perspective() { Val = val };
        }



        /// <summary>
        /// Stores an unsigned integer as Thickness on the CT_Surface returned by Get; with no
        /// CT_Surface nothing is read or set.
        /// </summary>
        public static void LoadThickness(XmlPartManagerBase partManager)
        {
            ObjectModelChartPartManager chartPartManager = partManager as ObjectModelChartPartManager;
            var surface = Get<CT_Surface>(chartPartManager, true);
            if (surface == null) return;
            surface.Thickness = CT_UnsignedInt.Read(chartPartManager, false);
        }



        /// <summary>
        /// Creates an empty CT_PictureOptions, attaches it to whichever owner Get-style lookup
        /// finds among four types, and pushes it so the ApplyTo and picture handlers below can fill
        /// it.
        /// </summary>
        public static void LoadPictureOptions(XmlPartManagerBase partManager)
        {
            ObjectModelChartPartManager chartPartManager = partManager as ObjectModelChartPartManager;
            Type[] elementTypes = new Type[] {
                typeof(CT_Surface), 
                typeof(CT_AreaSer), 
                typeof(CT_DPt), 
                typeof(CT_BarSer) 
            };//PictureOptions can be a property of CT_Surface, CT_AreaSer, CT_DPt and CT_BarSer
            // The owner is found by type through ISupportSetProperty, so one handler serves all
            // four owner kinds instead of one per type; a null result means no owner was found and
            // no options node is created.
            ISupportSetProperty elementToSetPictureOptionsTo = SerializationUtils.GetISupportSetPropertyImpl(chartPartManager, elementTypes, true);
            if (elementToSetPictureOptionsTo == null) return;
            var pictureOptions = new CT_PictureOptions();
            // The same property id, CT_Surface_PictureOptions, is passed whichever of the four
            // owner types was returned, so each owner's SetProperty receives that id.
            elementToSetPictureOptionsTo.SetProperty(ElementPropertyIds.CT_Surface_PictureOptions, pictureOptions);
            // Pushed after being attached, so the owner already holds the instance that later
            // handlers will fill in place.
            Push(chartPartManager, pictureOptions);
        }

        /// <summary>
        /// Stores a chart-namespace boolean as ApplyToFront on the CT_PictureOptions returned by
        /// Get, which only exists once LoadPictureOptions has run for the enclosing owner.
        /// </summary>
        public static void LoadApplyToFront(XmlPartManagerBase partManager)
        {
            ObjectModelChartPartManager chartPartManager = partManager as ObjectModelChartPartManager;
            var pictureOrions = Get<CT_PictureOptions>(chartPartManager, true);
            if (pictureOrions == null) return;
            pictureOrions.ApplyToFront = CT_Boolean.Read(chartPartManager, ElementNamespaceContext.Chart);
        }

        /// <summary>
        /// Same pattern as LoadApplyToFront, storing the boolean as ApplyToSides.
        /// </summary>
        public static void LoadApplyToSides(XmlPartManagerBase partManager)
        {
            ObjectModelChartPartManager chartPartManager = partManager as ObjectModelChartPartManager;
            var pictureOrions = Get<CT_PictureOptions>(chartPartManager, true);
            if (pictureOrions == null) return;
            pictureOrions.ApplyToSides = CT_Boolean.Read(chartPartManager, ElementNamespaceContext.Chart);
        }

        /// <summary>
        /// Same pattern as LoadApplyToFront, storing the boolean as ApplyToEnd.
        /// </summary>
        public static void LoadApplyToEnd(XmlPartManagerBase partManager)
        {
            ObjectModelChartPartManager chartPartManager = partManager as ObjectModelChartPartManager;
            var pictureOrions = Get<CT_PictureOptions>(chartPartManager, true);
            if (pictureOrions == null) return;
            pictureOrions.ApplyToEnd = CT_Boolean.Read(chartPartManager, ElementNamespaceContext.Chart);
        }

        /// <summary>
        /// Reads an ST_PictureFormat value and stores it, wrapped in a new CT_PictureFormat, on the
        /// current picture options.
        /// </summary>
        public static void LoadPictureFormat(XmlPartManagerBase partManager)
        {
            ObjectModelChartPartManager chartPartManager = partManager as ObjectModelChartPartManager;
            var pictureOrions = Get<CT_PictureOptions>(chartPartManager, true);
            if (pictureOrions == null) return;
            ST_PictureFormat val;
            CT_PictureFormat.Read(chartPartManager, out val);
            pictureOrions.PictureFormat = new CT_PictureFormat() { Val = val };
        }

        /// <summary>
        /// Reads the stack unit as a double and stores it, wrapped in a new CT_PictureStackUnit, on
        /// the current picture options.
        /// </summary>
        public static void LoadPictureStackUnit(XmlPartManagerBase partManager)
        {
            ObjectModelChartPartManager chartPartManager = partManager as ObjectModelChartPartManager;
            var pictureOrions = Get<CT_PictureOptions>(chartPartManager, true);
            if (pictureOrions == null) return;
            double val;
            CT_PictureStackUnit.Read(chartPartManager, out val);
            pictureOrions.PictureStackUnit = new CT_PictureStackUnit() { Val = val };
        }


        /// <summary>
        /// Creates an area chart under the plot area returned by Get and pushes it so the series
        /// and axis handlers that follow can reach it.
        /// </summary>
        public static void LoadAreaChart(XmlPartManagerBase partManager)
        {
            ObjectModelChartPartManager chartPartManager = partManager as ObjectModelChartPartManager;
            CT_PlotArea plotArea = Get<CT_PlotArea>(chartPartManager, true);
            if (plotArea == null) return;
            // Only AxId and ExtLst are created here; any other list on the chart stays as the
            // CT_AreaChart constructor leaves it.
            var areaChart = new CT_AreaChart() { AxId = new List<CT_UnsignedInt>(), ExtLst = new List<CT_Extension>() };
            // The typed property is overwritten on each call, so with two area charts in one plot
            // area it holds the last one.
            plotArea.AreaChart = areaChart;
            // Charts gains every chart created by these handlers in reading order, whatever its
            // type, so it keeps all of them even when the typed property was overwritten.
            plotArea.Charts.Add(areaChart);
            // Pushed last, after the chart is linked to the plot area, so the instance later
            // handlers fill is the one already stored there.
            Push(chartPartManager, areaChart);
        }



        /// <summary>
        /// Same steps as LoadAreaChart for a 3D area chart: create with AxId and ExtLst, store in
        /// Area3DChart, add to Charts, push.
        /// </summary>
        public static void LoadArea3DChart(XmlPartManagerBase partManager)
        {
            ObjectModelChartPartManager chartPartManager = partManager as ObjectModelChartPartManager;
            CT_PlotArea plotArea = Get<CT_PlotArea>(chartPartManager, true);
            if (plotArea == null) return;
            var area3DChart = new CT_Area3DChart() { AxId = new List<CT_UnsignedInt>(), ExtLst = new List<CT_Extension>() };
            plotArea.Area3DChart = area3DChart;
            plotArea.Charts.Add(area3DChart);
            Push(chartPartManager, area3DChart);
        }



        /// <summary>
        /// Same steps as LoadAreaChart for a line chart, stored in LineChart.
        /// </summary>
        public static void LoadLineChart(XmlPartManagerBase partManager)
        {
            ObjectModelChartPartManager chartPartManager = partManager as ObjectModelChartPartManager;
            CT_PlotArea plotArea = Get<CT_PlotArea>(chartPartManager, true);
            if (plotArea == null) return;
            var lineChart = new CT_LineChart() { AxId = new List<CT_UnsignedInt>(), ExtLst = new List<CT_Extension>() };
            plotArea.LineChart = lineChart;
            plotArea.Charts.Add(lineChart);
            Push(chartPartManager, lineChart);
        }



        /// <summary>
        /// Same steps as LoadAreaChart for a 3D line chart, stored in Line3DChart.
        /// </summary>
        public static void LoadLine3DChart(XmlPartManagerBase partManager)
        {
            ObjectModelChartPartManager chartPartManager = partManager as ObjectModelChartPartManager;
            CT_PlotArea plotArea = Get<CT_PlotArea>(chartPartManager, true);
            if (plotArea == null) return;
            var line3DChart = new CT_Line3DChart() { AxId = new List<CT_UnsignedInt>(), ExtLst = new List<CT_Extension>() };
            plotArea.Line3DChart = line3DChart;
            plotArea.Charts.Add(line3DChart);
            Push(chartPartManager, line3DChart);
        }



        /// <summary>
        /// Same steps as LoadAreaChart for a stock chart, stored in StockChart.
        /// </summary>
        public static void LoadStockChart(XmlPartManagerBase partManager)
        {
            ObjectModelChartPartManager chartPartManager = partManager as ObjectModelChartPartManager;
            CT_PlotArea plotArea = Get<CT_PlotArea>(chartPartManager, true);
            if (plotArea == null) return;
            // Unlike the area and line charts, the stock chart also gets a Ser list here, typed as
            // CT_LineSer.
            var stockChart = new CT_StockChart() { AxId = new List<CT_UnsignedInt>(), Ser = new List<CT_LineSer>(), ExtLst = new List<CT_Extension>() };
            plotArea.StockChart = stockChart;
            plotArea.Charts.Add(stockChart);
            Push(chartPartManager, stockChart);
        }



        /// <summary>
        /// Same steps as LoadAreaChart for a radar chart, with a Ser list of CT_RadarSer created
        /// alongside AxId and ExtLst.
        /// </summary>
        public static void LoadRadarChart(XmlPartManagerBase partManager)
        {
            ObjectModelChartPartManager chartPartManager = partManager as ObjectModelChartPartManager;
            CT_PlotArea plotArea = Get<CT_PlotArea>(chartPartManager, true);
            if (plotArea == null) return;
            var radarChart = new CT_RadarChart() { Ser = new List<CT_RadarSer>(), AxId = new List<CT_UnsignedInt>(), ExtLst = new List<CT_Extension>() };
            plotArea.RadarChart = radarChart;
            plotArea.Charts.Add(radarChart);
            Push(chartPartManager, radarChart);
        }



        /// <summary>
        /// Same steps as LoadAreaChart for a scatter chart, with a Ser list of CT_ScatterSer
        /// created alongside AxId and ExtLst.
        /// </summary>
        public static void LoadScatterChart(XmlPartManagerBase partManager)
        {
            ObjectModelChartPartManager chartPartManager = partManager as ObjectModelChartPartManager;
            CT_PlotArea plotArea = Get<CT_PlotArea>(chartPartManager, true);
            if (plotArea == null) return;
            var scatterChart = new CT_ScatterChart() { AxId = new List<CT_UnsignedInt>(), ExtLst = new List<CT_Extension>(), Ser = new List<CT_ScatterSer>() };
            plotArea.ScatterChart = scatterChart;
            plotArea.Charts.Add(scatterChart);
            Push(chartPartManager, scatterChart);
        }



        /// <summary>
        /// Creates a pie chart under the plot area and pushes it; only ExtLst is created here, no
        /// AxId list.
        /// </summary>
        public static void LoadPieChart(XmlPartManagerBase partManager)
        {
            ObjectModelChartPartManager chartPartManager = partManager as ObjectModelChartPartManager;
            CT_PlotArea plotArea = Get<CT_PlotArea>(chartPartManager, true);
            if (plotArea == null) return;
            var pieChart = new CT_PieChart() { ExtLst = new List<CT_Extension>() };
            plotArea.PieChart = pieChart;
            plotArea.Charts.Add(pieChart);

            Push(chartPartManager, pieChart);
        }


        /// <summary>
        /// Creates a 3D pie chart under the plot area and pushes it; no list is created here, so
        /// every list stays as the CT_Pie3DChart constructor leaves it.
        /// </summary>
        public static void LoadPie3DChart(XmlPartManagerBase partManager)
        {
            ObjectModelChartPartManager chartPartManager = partManager as ObjectModelChartPartManager;
            CT_PlotArea plotArea = Get<CT_PlotArea>(chartPartManager, true);
            if (plotArea == null) return;
            var pie3DChart = new CT_Pie3DChart();
            plotArea.Pie3DChart = pie3DChart;
            plotArea.Charts.Add(pie3DChart);

            Push(chartPartManager, pie3DChart);
        }



        /// <summary>
        /// Creates a doughnut chart under the plot area and pushes it; as with the 3D pie, no list
        /// is created here.
        /// </summary>
        public static void LoadDoughnutChart(XmlPartManagerBase partManager)
        {
            ObjectModelChartPartManager chartPartManager = partManager as ObjectModelChartPartManager;
            CT_PlotArea plotArea = Get<CT_PlotArea>(chartPartManager, true);
            if (plotArea == null) return;
            var doughnutChart = new CT_DoughnutChart();
            plotArea.DoughnutChart = doughnutChart;
            plotArea.Charts.Add(doughnutChart);
            Push(chartPartManager, doughnutChart);
        }



        /// <summary>
        /// Same steps as LoadAreaChart for a bar chart, stored in BarChart.
        /// </summary>
        public static void LoadBarChart(XmlPartManagerBase partManager)
        {
            ObjectModelChartPartManager chartPartManager = partManager as ObjectModelChartPartManager;
            CT_PlotArea plotArea = Get<CT_PlotArea>(chartPartManager, true);
            if (plotArea == null) return;
            // Besides AxId and ExtLst, the bar chart gets an empty SerLines list of CT_ChartLines.
            var barChart = new CT_BarChart() { AxId = new List<CT_UnsignedInt>(), SerLines = new List<CT_ChartLines>(), ExtLst = new List<CT_Extension>() };
            plotArea.BarChart = barChart;
            plotArea.Charts.Add(barChart);
            Push(chartPartManager, barChart);
        }



        /// <summary>
        /// Same steps as LoadAreaChart for a 3D bar chart: AxId and ExtLst are created, stored in
        /// Bar3DChart, added to Charts and pushed.
        /// </summary>
        public static void LoadBar3DChart(XmlPartManagerBase partManager)
        {
            ObjectModelChartPartManager chartPartManager = partManager as ObjectModelChartPartManager;
            CT_PlotArea plotArea = Get<CT_PlotArea>(chartPartManager, true);
            if (plotArea == null) return;
            var bar3DChart = new CT_Bar3DChart() { AxId = new List<CT_UnsignedInt>(), ExtLst = new List<CT_Extension>() };
            plotArea.Bar3DChart = bar3DChart;
            plotArea.Charts.Add(bar3DChart);
            Push(chartPartManager, bar3DChart);
        }



        /// <summary>
        /// Creates a pie-of-pie style chart, stored in OfPieChart, and pushes it.
        /// </summary>
        public static void LoadOfPieChart(XmlPartManagerBase partManager)
        {
            ObjectModelChartPartManager chartPartManager = partManager as ObjectModelChartPartManager;
            CT_PlotArea plotArea = Get<CT_PlotArea>(chartPartManager, true);
            if (plotArea == null) return;
            // This chart gets CustSplit, ExtLst and SerLines lists but no AxId list.
            var ofChart = new CT_OfPieChart() { CustSplit = new List<CT_UnsignedInt>(), ExtLst = new List<CT_Extension>(), SerLines = new List<CT_ChartLines>() };
            plotArea.OfPieChart = ofChart;
            plotArea.Charts.Add(ofChart);
            Push(chartPartManager, ofChart);

        }


        /// <summary>
        /// Same steps as LoadAreaChart for a surface chart, stored in SurfaceChart.
        /// </summary>
        public static void LoadSurfaceChart(XmlPartManagerBase partManager)
        {
            ObjectModelChartPartManager chartPartManager = partManager as ObjectModelChartPartManager;
            CT_PlotArea plotArea = Get<CT_PlotArea>(chartPartManager, true);
            if (plotArea == null) return;
            var surfaceChart = new CT_SurfaceChart() { AxId = new List<CT_UnsignedInt>(), ExtLst = new List<CT_Extension>() };
            plotArea.SurfaceChart = surfaceChart;
            plotArea.Charts.Add(surfaceChart);
            Push(chartPartManager, surfaceChart);
        }


        /// <summary>
        /// Same steps as LoadAreaChart for a 3D surface chart, stored in Surface3DChart.
        /// </summary>
        public static void LoadSurface3DChart(XmlPartManagerBase partManager)
        {
            ObjectModelChartPartManager chartPartManager = partManager as ObjectModelChartPartManager;
            CT_PlotArea plotArea = Get<CT_PlotArea>(chartPartManager, true);
            if (plotArea == null) return;
            var surface3DChart = new CT_Surface3DChart() { AxId = new List<CT_UnsignedInt>(), ExtLst = new List<CT_Extension>() };
            plotArea.Surface3DChart = surface3DChart;
            plotArea.Charts.Add(surface3DChart);
            Push(chartPartManager, surface3DChart);
        }



        /// <summary>
        /// Same steps as LoadAreaChart for a bubble chart, stored in BubbleChart.
        /// </summary>
        public static void LoadBubbleChart(XmlPartManagerBase partManager)
        {
            ObjectModelChartPartManager chartPartManager = partManager as ObjectModelChartPartManager;
            CT_PlotArea plotArea = Get<CT_PlotArea>(chartPartManager, true);
            if (plotArea == null) return;
            // The bubble chart gets ExtLst, a Ser list of CT_BubbleSer and AxId, all created
            // empty.
            var bubbleChart = new CT_BubbleChart() { ExtLst = new List<CT_Extension>(), Ser = new List<CT_BubbleSer>(), AxId = new List<CT_UnsignedInt>() };
            plotArea.BubbleChart = bubbleChart;
            plotArea.Charts.Add(bubbleChart);
            Push(chartPartManager, bubbleChart);
        }

    }
}
