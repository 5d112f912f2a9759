/*
 * Bit flags choosing which task template sections are applied, combined with bitwise OR. Each
 * member from Effort to IsAccountableDefault is one bit, 0x1 through 0x400000, 23 bits in all.
 */
using System;

namespace Prime.Common
{
    /// <summary>
    ///     Sections for receiving options
    /// </summary>
    [Flags]
    public enum TaskTemplateDataOptionFlags
    {
        /// <summary>
        ///     no change on options, delete all existing
        /// </summary>
        None = 0x000000,

        Effort = 0x000001,

        EffortEstimated = 0x000002,

        AutoCalc = 0x000004,

        /// <summary>
        /// For example, EmployeeAssigments | EmployeeAssigmentPercent is 0x18.
        /// </summary>
        EmployeeAssigments = 0x000008,

        EmployeeAssigmentPercent = 0x000010,

        EmployeeAssigmentResposible = 0x000020,

        EmployeeAssigmentCompletion = 0x000040,

        Cost = 0x000080,

        Price = 0x000100,

        LongName = 0x000200,

        Notice = 0x000400,

        BrowserInfo = 0x000800,

        ActivityTypeAssigments = 0x001000,

        EmployeeActivityTypeAssigments = 0x002000,

        Active = 0x004000,

        Duration = 0x008000,

        Constraint = 0x010000,

        Number = 0x020000,

        Priority = 0x040000,

        DeactivateOnOverbooking = 0x080000,

        WarningProgressTime = 0x100000,

        WarningOnOverbooking = 0x200000,

        IsAccountableDefault = 0x400000,

        /// <summary>
        /// 0x7fffff sets exactly the 23 bits above; a new option at 0x800000 would lie outside All
        /// unless All grows to 0xffffff.
        /// </summary>
        All = 0x7fffff,
    }
}
