/*
 * Feature switches stored as a bit mask; each member is one bit, combined with bitwise OR, so
 * ProjektBookable | OrganisationBookable is 0x6. No member equals 0, so an empty mask formats as
 * 0.
 */
using System;

namespace Prime.Common
{
    [Flags]
    public enum PrimeFeatures
    {
        /// <summary>
        /// Projects allow bookings by default
        /// </summary>
        ProjektBookable = 0x2,

        /// <summary>
        /// Budgets allow employee bookings by default
        /// </summary>
        OrganisationBookable = 0x4,

        ExcelYear = 0x10,

        ExcelMonth = 0x20,

        ExcelActivities = 0x40,

        ExcelPayments = 0x80,

        BudgetProject = 0x100,

        BudgetTasks = 0x200,

        TasksUseCostsPrize = 0x400,

        TasksAutoCalc = 0x800,

        TasksAutoCalcDefault = 0x1000,

        /// <summary>
        /// These two are bits of their own, not combinations with ProjektBookable (0x2), so each
        /// must be tested separately.
        /// </summary>
        ProjektBookableAlways = 0x2000,

        ProjektBookableDefault = 0x4000,

        AssigmentsResponsible = 0x8000,

        AssigmentsCosts = 0x10000,

        AssigmentsPrize = 0x20000,

        AssigmentsCostsPrizeResponsible = 0x40000,

        AssigmentsRemoveEmployee = 0x80000,

        AssigmentsRemoveEmployeeResponsible = 0x100000,

        Budgetinformation = 0x2000000,

        CpmDefault = 0x4000000,

        UseTravelCosts = 0x20000000,

        UseTravelCostExport = 0x40000000
    }
}
