/*
 * Client proxy for IPriceListService derived from PriceListBaseServiceProxy. Each method wraps the
 * matching service operation in a lambda over its arguments and returns the result of the
 * inherited Invoke. Reads, the delete check, the batch save and the delete all follow that same
 * path with no extra logic.
 */
namespace Prime.Client.ServiceProxy.WCF
{
	using System;
	using System.Diagnostics;
	using System.ServiceModel;
	using Prime.Client.ServiceProxy.WCF.Base;
	using Prime.Messaging.Binary;
	using Prime.ServiceContracts;
	using global::Prime.Data.Reference;
	using global::Prime.DataObjects;
	using global::Prime.Messaging;

	[DebuggerStepThrough]
    public class PriceListServiceProxy : PriceListBaseServiceProxy, IPriceListService
    {
		public BinarySerializableList<PriceListItemAssignmentData> GetPriceListItemAssignmentsByProjectTask(int projectId, Guid taskGuid)
		{
			return Invoke((service) => service.GetPriceListItemAssignmentsByProjectTask(projectId, taskGuid));
		}

		public BinarySerializableListBase<Guid> GetAssignableActivitiesByProjectId(int projectId)
		{
			return Invoke((service) => service.GetAssignableActivitiesByProjectId(projectId));
		}

		/// <summary>
		/// CanDelete returns a ChangeInformation object rather than a bool; the proxy does not
		/// interpret it before handing it back.
		/// </summary>
		public ChangeInformation CanDelete(Guid priceListGuid)
		{
			return Invoke((service) => service.CanDelete(priceListGuid));
		}

		/// <summary>
		/// The price list, its item batch and its assignment batch go out in one call together with
		/// isDefault and isNew. The result is typed on assignment data only. Swapping the two bool
		/// flags would still compile but send the wrong meaning.
		/// </summary>
		public BatchUpdateResult<PriceListItemAssignmentData> BatchUpdate(PriceListData priceList, BatchUpdateRequestBinarySerializable<PriceListItemData> priceListItems, BatchUpdateRequestBinarySerializable<PriceListItemAssignmentData> priceListItemAssignments, bool isDefault, bool isNew)
		{
			return Invoke((service) => service.BatchUpdate(priceList, priceListItems, priceListItemAssignments, isDefault, isNew));
		}

		public bool Delete(Guid priceListGuid)
		{
			return Invoke((service) => service.Delete(priceListGuid));
		}
    }
}
