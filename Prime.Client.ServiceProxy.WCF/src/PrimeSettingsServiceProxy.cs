/*
 * Client proxy for IPrimeSettingsService derived from PrimeSettingsBaseServiceProxy. Every method,
 * whether it reads settings, number details or web settings or writes them, wraps the same-named
 * service operation in a lambda and passes it to the inherited Invoke. Methods with a result
 * return Invoke's value unchanged. Void methods only trigger the call.
 */
namespace Prime.Client.ServiceProxy.WCF
{
	using System.Diagnostics;
	using System.ServiceModel;
	using Prime.Client.ServiceProxy.WCF.Base;
	using Prime.Messaging.Binary;
	using Prime.ServiceContracts;
	using global::Prime.Data.Reference;
	using global::Prime.DataObjects;

	[DebuggerStepThrough]
    public class PrimeSettingsServiceProxy : PrimeSettingsBaseServiceProxy, IPrimeSettingsService
    {
		public PrimeSettingsData GetPrimeSettings()
		{
			return Invoke((service) => service.GetPrimeSettings());
		}

		public CustomerNumberDetailsData GetCustomerNumberData()
		{
			return Invoke((service) => service.GetCustomerNumberData());
		}

		public ProjectNumberDetailsData GetProjectNumberData()
		{
			return Invoke((service) => service.GetProjectNumberData());
		}

		public EmployeeNumberDetailsData GetEmployeeNumberData()
		{
			return Invoke((service) => service.GetEmployeeNumberData());
		}

		/// <summary>
		/// Returns nothing, so the caller learns of no generated id or status from this call.
		/// </summary>
		public void AddPrimeSettings(PrimeSettingsData primeSettingsData)
		{
			Invoke((service) => service.AddPrimeSettings(primeSettingsData));
		}

		/// <summary>
		/// All ten arguments are forwarded in the order the interface declares. The three trailing
		/// bools are adjacent and share a type, so passing them in the wrong order would compile
		/// yet mark the wrong number series as changed.
		/// </summary>
		public bool UpdatePrimeSettings(int employeeId, PrimeSettingsData primeSettingsData, AccountingSettingsData accountingSettings, BatchUpdateRequestBinarySerializable<CompanyDivisionData> companyDivisionMessage, ProjectNumberDetailsData projectNumberDetailsData, CustomerNumberDetailsData customerNumberDetailsData, EmployeeNumberDetailsData employeeNumberDetailsData, bool projectCurrentIndexChanged, bool customerCurrentIndexChanged, bool employeeCurrentIndexChanged)
		{
			return Invoke((service) => service.UpdatePrimeSettings(employeeId, primeSettingsData, accountingSettings, companyDivisionMessage, projectNumberDetailsData, customerNumberDetailsData, employeeNumberDetailsData, projectCurrentIndexChanged, customerCurrentIndexChanged, employeeCurrentIndexChanged));
		}

		public WebSettingsData GetWebSettingsDefault()
		{
			return Invoke((service) => service.GetWebSettingsDefault());
		}

		/// <summary>
		/// Update and Insert take the same WebSettingsData type; choosing between them is left to
		/// the caller, as the proxy does not check whether settings already exist.
		/// </summary>
		public void UpdateWebSettings(WebSettingsData webSettings)
		{
			Invoke((service) => service.UpdateWebSettings(webSettings));
		}

		public void InsertWebSettings(WebSettingsData webSettings)
		{
			Invoke((service) => service.InsertWebSettings(webSettings));
		}

		public WebSettingsData GetWebSettingsByEmployeeId(int employeeId)
		{
			return Invoke((service) => service.GetWebSettingsByEmployeeId(employeeId));
		}

		/// <summary>
		/// Takes no arguments and returns nothing, so the caller gets no count of affected
		/// employees from this call.
		/// </summary>
		public void ApplyDefaultsToAllEmployyes()
		{
			Invoke((service) => service.ApplyDefaultsToAllEmployyes());
		}

		public AccountingSettingsData GetAccountingSettings()
		{
			return Invoke((service) => service.GetAccountingSettings());
		}
    }
}
