/*
 * Numbers the common global lists consecutively from 0 to 11; the member PriceCostType is a value
 * here, distinct from the PriceCostType enum type.
 */
namespace Prime.Common
{
    /// <summary>
    ///     Common global lists
    /// </summary>
    public enum StaticTypes
    {
        AccountingEditState = 0,
        AccountingState = 1,
        TravelCostCategoryType = 2,
        TravelVat = 3,
        PriceCostType = 4,
        EmployeeType = 5,
        EmployeeResponsibility = 6,
        ConstraintType = 7,
        BudgetDelayRelationPoint = 8,
        BudgetDelayUnit = 9,
        BudgetPaymentTimeRelation = 10,
        EmployeeAssignmentType = 11
    }
}
