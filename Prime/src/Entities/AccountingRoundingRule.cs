using System;
using Prime.DataObjects;

namespace Prime.Client.Entities
{
    /// <summary>
    /// Rounds a booked time to the rule's interval (in minutes). A remainder up to the tolerance
    /// (Midpoint) is dropped when the rule rounds down; any other remainder rounds up to the next
    /// full interval. For example Interval 15, Midpoint 7: 1:07 gives 1:00 with rounding down and
    /// 1:15 without it; 1:08 gives 1:15 either way.
    /// </summary>
    public class AccountingRoundingRule
    {
        public AccountingRoundingRule(TimeRoundingRuleData rule)
        {
            Rule = rule;
        }

        public TimeRoundingRuleData Rule { get; private set; }

        public TimeSpan Round(TimeSpan time)
        {
            int interval = Rule.Interval;
            int minutes = (int)Math.Round(time.TotalMinutes);
            if (interval <= 0)
            {
                return TimeSpan.FromMinutes(minutes);
            }
            int rest = minutes % interval;
            if (rest == 0)
            {
                return TimeSpan.FromMinutes(minutes);
            }
            int full = minutes - rest;
            return TimeSpan.FromMinutes(Rule.RoundDown && rest <= Rule.Midpoint ? full : full + interval);
        }
    }
}
