/*
 * Task contract whose duration and both dates are nullable, so an unscheduled task can leave them
 * empty; only GUID is read-only, and Active uses the three-valued DefaultableBooleans type.
 */
using System;

namespace Prime.Entities
{
    public interface ITask
    {
        Common.DefaultableBooleans Active
        {
            get;
            set;
        }

        int? Duration
        {
            get;
            set;
        }

        /// <summary>
        /// Unit is held as free text, not as the Cpm DurationUnit enum, so callers must parse it.
        /// </summary>
        string DurationUnit
        {
            get;
            set;
        }

        DateTime? FinishDate
        {
            get;
            set;
        }

        Guid GUID
        {
            get;
        }

        string Name
        {
            get;
            set;
        }

        int Position
        {
            get;
            set;
        }

        DateTime? StartDate
        {
            get;
            set;
        }
    }
}
