/*
 * Client proxy for INavisionService built on ClientProxyBase<INavisionService>. Every method
 * captures its arguments in a lambda calling the same-named operation and passes it to Invoke.
 * Methods with a result return Invoke's value directly. The void ones (revalidate, recalculate,
 * batch update) call the same Invoke with a lambda that yields nothing. The class holds no state
 * and needs no call order.
 */
namespace Prime.Client.ServiceProxy.WCF
{
	using System;
	using System.Diagnostics;
	using System.ServiceModel;
	using Prime.Messaging.Binary;
	using Prime.ServiceContracts;
	using global::Prime.Data.Reference;
	using global::Prime.DataObjects;
	using global::Prime.ListObjects;
	using global::Prime.Messaging;

	[DebuggerStepThrough]
	public class NavisionServiceProxy : ClientProxyBase<INavisionService>, INavisionService
	{
		public NavisionSyncData GetLatest()
		{
			return Invoke((service) => service.GetLatest());
		}

		/// <summary>
		/// The user id is forwarded untouched; the bool comes straight from the service call.
		/// </summary>
		public bool StartManualSync(int user)
		{
			return Invoke((service) => service.StartManualSync(user));
		}

		public bool AddNavisionSync(NavisionSyncData data)
		{
			return Invoke((service) => service.AddNavisionSync(data));
		}

		public bool AddNavisionSyncLog(NavisionSyncLogData data)
		{
			return Invoke((service) => service.AddNavisionSyncLog(data));
		}

		public int GetMaxNavisionId(string nameForRequest)
		{
			return Invoke((service) => service.GetMaxNavisionId(nameForRequest));
		}

		public void NavisionPositionRevalidateAll()
		{
			Invoke((service) => service.NavisionPositionRevalidateAll());
		}

		/// <summary>
		/// The result is a nullable Guid, so callers must handle a null value rather than an empty
		/// Guid.
		/// </summary>
		public Guid? GetMandatorGuid(string nameForRequest)
		{
			return Invoke((service) => service.GetMandatorGuid(nameForRequest));
		}

		/// <summary>
		/// The whole list of invoice Guids goes in one call; the proxy neither splits nor inspects
		/// it.
		/// </summary>
		public void RecalculateInvoiceList(BinarySerializableListBase<Guid> invoiceGuidList)
		{
			Invoke((service) => service.RecalculateInvoiceList(invoiceGuidList));
		}

		public BinarySerializableList<NavisionPositionData> GetInvalidNavisionPositions(bool includeIgnored)
		{
			return Invoke((service) => service.GetInvalidNavisionPositions(includeIgnored));
		}

		/// <summary>
		/// The batch request is sent as one unit; nothing here checks or splits its contents.
		/// </summary>
		public void BatchUpdateInvalidNavisionPositions(BatchUpdateRequestBinarySerializable<NavisionPositionData> navisionPositionUpdateMessage)
		{
			Invoke((service) => service.BatchUpdateInvalidNavisionPositions(navisionPositionUpdateMessage));
		}

		public BinarySerializableList<NavisionPositionData> GetReadyForValidList()
		{
			return Invoke((service) => service.GetReadyForValidList());
		}
	}
}
