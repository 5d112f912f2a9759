/*
 * Computes a task's start date for critical-path scheduling, either from a predecessor's dates and
 * the link type or from the task's own constraint. Both methods leave the arithmetic to
 * DateCalculator.AddDuration. That method counts inclusively and returns null when the date it is
 * given is null, so a missing predecessor or constraint date yields a null start.
 */
using System;

namespace Prime.Common.Cpm
{
    public class CpmCalculator
    {
        #region Static Methods

        /// <summary>
        /// With Day units, FinishToFinish and a predecessor finishing on the 12th, a 3-day task
        /// gets start AddDays(-2), the 10th, so it occupies the 10th, 11th and 12th.
        /// </summary>
        public static DateTime? CalcStartByPredecessor(ReferenceType referenceType, DateTime? earliestStart, DateTime? earlisestFinish, int duration, DurationUnit durationUnit)
        {
            switch(referenceType)
            {
                case ReferenceType.StartToStart:
                    return earliestStart;

                case ReferenceType.FinishToFinish:
                    return DateCalculator.AddDuration(earlisestFinish, -duration, durationUnit);

                case ReferenceType.StartToFinish:
                    return DateCalculator.AddDuration(earliestStart, -duration, durationUnit);

                // Any reference type not listed is treated as finish-to-start. With inclusive
                // counting, adding 1 Day returns the finish date itself.
                default: // ReferenceType.FinishToStart
                    return DateCalculator.AddDuration(earlisestFinish, 1, durationUnit);
            }
        }

        /// <summary>
        /// A null result means the constraint sets no earliest start.
        /// </summary>
        public static DateTime? GetEarliestStartDateByConstraint(ConstraintType constraintType, DateTime? constraintDate, int duration, DurationUnit durationUnit)
        {
            switch(constraintType)
            {
                case ConstraintType.None:
                case ConstraintType.AsLateAsPossible:
                case ConstraintType.AsSoonAsPossible:
                case ConstraintType.StartNotLaterThan:
                case ConstraintType.FinishNotLaterThan:
                    // These constraints set only an upper bound or no bound at all, so they
                    // contribute no earliest start.
                    return null;

                case ConstraintType.FinishNotEalierThan:
                case ConstraintType.MustFinishOn:
                    // For finish constraints the duration is counted backwards from the constraint
                    // date.
                    return DateCalculator.AddDuration(constraintDate, -duration, durationUnit);

                // Start constraints use the constraint date unchanged as the earliest start.
                case ConstraintType.StartNotEalierThan:
                case ConstraintType.MustStartOn:
                    return constraintDate;

                default:
                    return null;
            }
        }

        #endregion Static Methods
    }
}
