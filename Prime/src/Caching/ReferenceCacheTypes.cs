/*
 * Enumerates kinds of reference data with explicit values from 0 to 14, so each member's number
 * stays fixed if members are reordered.
 */
namespace Prime.Client.Caching
{
    public enum ReferenceCacheTypes
    {
        Branch = 0,
        Department = 1,
        Employee = 2,
        UserReference = 3,
        Category = 4,
        Customer = 5,
        Project = 6,
        Federalstate = 7,
        ActivityType = 8,
        PriceList = 9,
        ProjectPhase = 10,
        BudgetCostCentre = 11,
        BudgetCostAccount = 12,
        BudgetCostUnit = 13,
        BudgetCostType = 14
    }

}
