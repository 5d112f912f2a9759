using System;

namespace Prime.Common
{
    /// <summary>
    ///     Liste der möglichen Berechtigungen eines Mitarbeiters, Erweiterung 2
    /// </summary>
    [Flags]
    public enum EmployeePrivilegeFlagsEx2
    {
        /// <summary>
        ///     keine Berechtigungen
        /// </summary>
        None = 0x0,
        /// <summary>
        ///     show finish days
        /// </summary>
        ShowFinishDays = 0x1,

        /// <summary>
        ///     Edit finish days for employee
        /// </summary>
        EditFinishDays = 0x2,

        /// <summary>
        ///     Edit finish days for all employees
        /// </summary>
        EditGlobalFinishDays = 0x4,
        /// <summary>
        ///     BlueAnt flag
        /// </summary>
        BlueAnt = 0x10
    }
}
