using System;

namespace Prime.Common
{
    /// <summary>
    ///     Liste der möglichen Berechtigungen eines Mitarbeiters, Erweiterung
    /// </summary>
    [Flags]
    public enum EmployeePrivilegeFlagsEx
    {
        /// <summary>
        ///     keine Berechtigungen
        /// </summary>
        None = 0x0,

        /// <summary>
        /// This enum is separate from EmployeePrivilegeFlags, so the same bit value means different
        /// rights in each.
        /// </summary>
        EditCustomerPriceLists = 0x1,

        /// <summary>
        /// Bits skip widely here, and unused ones between 0x1 and 0x40000000 stay free.
        /// </summary>
        CreateResourceBookings = 0x200,

        ShowAbsences = 0x400,

        EditGlobalAbsences = 0x80000, //Recht & Feiertage

        CreateResourceReservations = 0x800000,

        NavisionImport = 0x10000000,

        PrimaveraSync = 0x20000000,

        /// <summary>
        /// 0x40000000 is the top positive bit, so there is no room above it.
        /// </summary>
        EditAbsences = 0x40000000
    }
}
