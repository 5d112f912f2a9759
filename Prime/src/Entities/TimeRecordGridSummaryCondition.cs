/*
 * Grid condition for Infragistics summaries that matches null or empty values and values whose
 * text is listed in ValidSums. Clone copies that list so the clone does not share it with the
 * original.
 */
using System;
using System.Collections.Generic;
using Infragistics.Windows.Controls;

namespace Prime.Client.Entities {

    public class TimeRecordGridSummaryCondition : ICondition {

        public List<string> ValidSums { get; set; }

        public TimeRecordGridSummaryCondition(List<string> sums) {
            ValidSums = sums;
        }

        public object Clone() {
            var sums = new List<string>();
            foreach (var item in ValidSums) {
                sums.Add(item);
            }
            return new TimeRecordGridSummaryCondition(sums);
        }

        public bool IsMatch(object value, ConditionEvaluationContext context) {
            return value == null || value.ToString() == String.Empty || ValidSums.Contains(value.ToString());
        }
    }
}
