namespace Prime.ServiceContracts
{
    using System.ServiceModel;

    using Prime.DataContracts;
    using Prime.DataObjects;
    using Prime.Messaging.Binary;
    using Prime.ServiceContracts.Base;

    /// <summary>
    /// Settings operations on top of IPrimeSettingsBaseService. UpdatePrimeSettings carries the
    /// general, accounting, company division, project number, customer number and employee number
    /// settings in one request. Each of the three CurrentIndexChanged flags belongs to the number
    /// details of the same kind, and because WCF builds the message from parameter names and
    /// positions, renaming or reordering them changes the message existing clients were built
    /// against. Web settings exist both as a default, read through GetWebSettingsDefault, and per
    /// employee, read through GetWebSettingsByEmployeeId. Inserting and updating web settings are
    /// separate operations that return nothing, so the caller has to pick the one that applies.
    /// ApplyDefaultsToAllEmployyes takes no arguments and returns nothing, so its effect cannot be
    /// checked from the reply.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de")]
    public interface IPrimeSettingsService : IPrimeSettingsBaseService
    {
        /// <summary>
        /// Adds the prime settings.
        /// </summary>
        /// <param name="primeSettingsData">The prime settings data.</param>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void AddPrimeSettings(PrimeSettingsData primeSettingsData);

        /// <summary>
        /// Gets the prime settings.
        /// </summary>
        /// <returns>PrimeSettingsData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        PrimeSettingsData GetPrimeSettings();

        /// <summary>
        /// Updates the prime settings.
        /// </summary>
        /// <param name="employeeId">The employee identifier.</param>
        /// <param name="primeSettingsData">The prime settings data.</param>
        /// <param name="accountingSettings">The accounting settings.</param>
        /// <param name="companyDivisionMessage">The company division message.</param>
        /// <param name="projectNumberDetailsData">The project number details data.</param>
        /// <param name="customerNumberDetailsData">The customer number details data.</param>
        /// <param name="employeeNumberDetailsData">The employee number details data.</param>
        /// <param name="projectCurrentIndexChanged">if set to true [project current index changed].</param>
        /// <param name="customerCurrentIndexChanged">if set to true [customer current index changed].</param>
        /// <param name="employeeCurrentIndexChanged">if set to true [employee current index changed].</param>
        /// <returns>The <see cref="bool"/>.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        bool UpdatePrimeSettings(
            int employeeId,
            PrimeSettingsData primeSettingsData,
            AccountingSettingsData accountingSettings,
            BatchUpdateRequestBinarySerializable<CompanyDivisionData> companyDivisionMessage,
            ProjectNumberDetailsData projectNumberDetailsData,
            CustomerNumberDetailsData customerNumberDetailsData,
            EmployeeNumberDetailsData employeeNumberDetailsData,
            bool projectCurrentIndexChanged,
            bool customerCurrentIndexChanged,
            bool employeeCurrentIndexChanged);

        /// <summary>
        /// Gets the customer number data.
        /// </summary>
        /// <returns>CustomerNumberDetailsData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        CustomerNumberDetailsData GetCustomerNumberData();

        /// <summary>
        /// Gets the project number data.
        /// </summary>
        /// <returns>ProjectNumberDetailsData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ProjectNumberDetailsData GetProjectNumberData();

        /// <summary>
        /// Gets the employee number data.
        /// </summary>
        /// <returns>EmployeeNumberDetailsData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        EmployeeNumberDetailsData GetEmployeeNumberData();

        /// <summary>
        /// Gets the default web settings.
        /// </summary>
        /// <returns>WebSettingsData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        WebSettingsData GetWebSettingsDefault();

        /// <summary>
        /// Updates the web settings.
        /// </summary>
        /// <param name="webSettings">The web settings.</param>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void UpdateWebSettings(WebSettingsData webSettings);

        /// <summary>
        /// Inserts the web settings.
        /// </summary>
        /// <param name="webSettings">The web settings.</param>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void InsertWebSettings(WebSettingsData webSettings);

        /// <summary>
        /// Gets the web settings by employee identifier.
        /// </summary>
        /// <param name="employeeId">The employee identifier.</param>
        /// <returns>WebSettingsData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        WebSettingsData GetWebSettingsByEmployeeId(int employeeId);

        /// <summary>
        /// Applies the defaults to all employyes.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void ApplyDefaultsToAllEmployyes();

        /// <summary>
        /// Gets the accounting settings.
        /// </summary>
        /// <returns>AccountingSettingsData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        AccountingSettingsData GetAccountingSettings();
    }
}
