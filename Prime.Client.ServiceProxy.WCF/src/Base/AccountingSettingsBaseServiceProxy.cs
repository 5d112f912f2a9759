/*
 * Wraps the accounting settings contract: both methods pass the inherited Invoke a lambda that
 * calls the matching IAccountingSettingsService operation, and return its typed result.
 */
using System.Diagnostics;
using System.ServiceModel;

using Prime.DataObjects;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Implementation;
using Prime.ServiceContracts.Base;
using Prime.Messaging.Binary;

namespace Prime.Client.ServiceProxy.WCF.Base
{
	[DebuggerStepThrough]
	public class AccountingSettingsBaseServiceProxy : ClientProxyBase<IAccountingSettingsService>, IAccountingSettingsBaseService
	{
		public virtual BinarySerializableList<AccountingSettingsData> GetAll()
		{
			return Invoke<BinarySerializableList<AccountingSettingsData>>(service => service.GetAll());
		}

		/// <summary>
		/// The result is a list, so one rounding id can match no entries or several entries, and
		/// the caller must handle both cases.
		/// </summary>
		public virtual BinarySerializableList<AccountingSettingsData> GetByDefaultTimeRoundingId(int defaultTimeRoundingId)
		{
			return Invoke<BinarySerializableList<AccountingSettingsData>>(service => service.GetByDefaultTimeRoundingId(defaultTimeRoundingId));
		}
	}
}
