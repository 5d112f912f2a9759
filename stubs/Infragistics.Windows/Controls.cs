// Stand-in for the Infragistics WPF common classes (Infragistics.Windows.Controls conditions, Infragistics.Windows.Utilities) and reporting (Infragistics.Windows.Reporting), written from this repository's callers.
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Infragistics.Controls.DataSource;

namespace Infragistics.Windows
{
    public static class Utilities
    {
        /// <summary>The first element named name below element in the visual tree, depth first; null when there is none.</summary>
        public static FrameworkElement GetDescendantFromName(DependencyObject element, string name)
        {
            if (!(element is Visual)) return null;
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                var child = VisualTreeHelper.GetChild(element, i);
                var framework = child as FrameworkElement;
                if (framework != null && framework.Name == name) return framework;
                var found = GetDescendantFromName(child, name);
                if (found != null) return found;
            }
            return null;
        }
    }
}

namespace Infragistics.Windows.Controls
{
    public enum SelectionType { Single, Extended }
    public enum LogicalOperator { And, Or }
    public enum ComparisonOperator { Equals, NotEquals }

    /// <summary>What a condition is evaluated against.</summary>
    public class ConditionEvaluationContext
    {
        public ConditionEvaluationContext(object currentValue) { CurrentValue = currentValue; }
        public object CurrentValue { get; private set; }
    }

    /// <summary>A test a value must pass, e.g. for a record filter.</summary>
    public interface ICondition : ICloneable
    {
        bool IsMatch(object value, ConditionEvaluationContext context);
    }

    /// <summary>Compares the value with a fixed operand.</summary>
    public class ComparisonCondition : ICondition
    {
        public ComparisonCondition(ComparisonOperator op, object value)
        {
            Operator = op;
            Value = value;
        }

        public ComparisonOperator Operator { get; private set; }
        public object Value { get; private set; }

        public bool IsMatch(object value, ConditionEvaluationContext context)
        {
            var equal = FilterValues.Compare(value, Value) == 0;
            return Operator == ComparisonOperator.Equals ? equal : !equal;
        }

        public object Clone() { return new ComparisonCondition(Operator, Value); }
    }
}

namespace Infragistics.Windows.Reporting
{
    public abstract class ReportSection { }

    /// <summary>A report section printing an element as it is shown.</summary>
    public class EmbeddedVisualReportSection : ReportSection
    {
        public EmbeddedVisualReportSection(Visual visual) { Visual = visual; }
        public Visual Visual { get; private set; }
    }

    public class ReportSectionCollection : ObservableCollection<ReportSection> { }

    public class Report
    {
        private readonly ReportSectionCollection sections = new ReportSectionCollection();

        public ReportSectionCollection Sections { get { return sections; } }
    }

    /// <summary>Shows a report; GeneratePreview takes the report to show and can send it to a printer.</summary>
    public class XamReportPreview : Control
    {
        public Report Report { get; private set; }

        /// <param name="showPrintDialog">Also asks for a printer and prints each visual section.</param>
        /// <param name="showProgress">Whether progress is shown while the pages are made; this stand-in makes no pages, so it has no effect.</param>
        public void GeneratePreview(Report report, bool showPrintDialog, bool showProgress)
        {
            if (report == null) throw new ArgumentNullException("report");
            Report = report;
            if (!showPrintDialog) return;
            var dialog = new PrintDialog();
            if (dialog.ShowDialog() != true) return;
            foreach (var section in report.Sections)
            {
                var visual = section as EmbeddedVisualReportSection;
                if (visual != null && visual.Visual != null) dialog.PrintVisual(visual.Visual, "Report");
            }
        }
    }
}
