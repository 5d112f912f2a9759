/*
 * Implements GetAll of IMandatorService by routing the call through the Invoke method inherited
 * via MandatorBaseServiceProxy and returning its list as received.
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
    public class MandatorServiceProxy : MandatorBaseServiceProxy, IMandatorService
    {
		public BinarySerializableList<MandatorData> GetAll()
		{
			return Invoke((service) => service.GetAll());
		}
    }
}
