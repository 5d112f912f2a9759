namespace Prime.Common
{
    /// <summary>
    ///     Art des Preises
    /// </summary>
    public enum PriceCostType
    {
        /// <summary>
        /// None = 0 means no price type has been chosen.
        /// </summary>
        None = 0,

        /// <summary>
        ///     Personalkosten
        /// </summary>
        EmployeeCosts = 1,

        /// <summary>
        ///     Personalkosten mit allgemeine Umlagen
        /// </summary>
        FullEmployeeCosts = 2,

        /// <summary>
        ///     Personalpreis
        /// </summary>
        EmployeePrice = 3,

        /// <summary>
        ///     P.P.
        /// </summary>
        ProjectPrice = 4,

        /// <summary>
        ///     Discount, for example 90 % means a reduction of 10 % of the salary
        /// </summary>
        CustomerPrice = 5,

        /// <summary>
        ///     fix value
        /// </summary>
        FixValue = 6,

        /// <summary>
        ///     Personalpreis2
        /// </summary>
        EmployeePrice2 = 7
    }
}
