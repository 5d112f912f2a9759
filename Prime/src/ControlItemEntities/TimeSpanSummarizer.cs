using Infragistics.Win.UltraWinGrid;
using System;
using System.Globalization;
using System.Linq;

namespace Prime.Client.ControlItemEntities
{
  /// <summary>
  /// A custom summarizer for summing up TimeSpan columns from grids.
  /// The total is shown as whole hours and minutes, e.g. 1:15 and 1:35 give 02:50.
  /// </summary>
  public class TimeSpanSummarizer : ICustomSummaryCalculator
  {
    TimeSpan totals;

    internal TimeSpanSummarizer()
    {
    }

    public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
    {
      // Totals must be reset per summary pass, since one summarizer instance is reused across
      // recalculations.
      totals = new TimeSpan();
    }

    public void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
    {
      object val = row.GetCellValue(summarySettings.SourceColumn);

      if (val is DBNull)
        return;
      // Null and non-TimeSpan values are skipped, so they add nothing to the total.
      if (!(val is TimeSpan))
        return;

      try
      {
        totals += (TimeSpan)val;
      }
      catch (Exception)
      {
      }
    }

    public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
    {
      // Hours are the total hours truncated, not the Hours component, so 26:05 shows rather than
      // 02:05; seconds are dropped.
      return ((int)totals.TotalHours).ToString(CultureInfo.InvariantCulture).PadLeft(2, '0') + ":" +
        totals.Minutes.ToString().PadLeft(2, '0');
    }
  }
}
