/*
 * Reads day rules: both methods wrap the matching IDayRuleService call in a lambda, hand it to the
 * inherited Invoke, and return the typed result.
 */
using System.Diagnostics;
using System.ServiceModel;

using Prime.DataObjects;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Base;
using Prime.Messaging.Binary;

namespace Prime.Client.ServiceProxy.WCF.Base
{
	[DebuggerStepThrough]
	public class DayRuleBaseServiceProxy : ClientProxyBase<IDayRuleService>, IDayRuleBaseService
	{
		public virtual BinarySerializableList<DayRuleData> GetAll()
		{
			return Invoke<BinarySerializableList<DayRuleData>>(service => service.GetAll());
		}

		public virtual DayRuleData GetById(int id)
		{
			return Invoke<DayRuleData>(service => service.GetById(id));
		}
	}
}
