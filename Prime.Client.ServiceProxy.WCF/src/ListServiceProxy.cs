/*
 * Client proxy for IListService built on ClientProxyBase<IListService>. Each of its three list
 * queries captures its arguments in a lambda, sends it through Invoke and returns the resulting
 * list as received, with no filtering or caching.
 */
namespace Prime.Client.ServiceProxy.WCF
{
	using System;
	using System.Diagnostics;
	using System.ServiceModel;
	using Messaging.Binary;
	using ServiceContracts;
	using System.Collections.Generic;
	using Prime.Data.Reference;
	using Prime.DataObjects;
	using Prime.ListObjects;
	using Prime.Messaging;

	[DebuggerStepThrough]
	public class ListServiceProxy : ClientProxyBase<IListService>, IListService
	{
		/// <summary>
		/// withCosts is forwarded as given; the proxy does not branch on it.
		/// </summary>
		public List<TimeEntryListExtendedData> GetTimeEntryListExtendedByProjectId(int projectId, bool withCosts)
		{
			return Invoke(service => service.GetTimeEntryListExtendedByProjectId(projectId, withCosts));
		}

		public List<TimeRecordReferenceData> GetTimeEntryListByProjectId(int projectId)
		{
			return Invoke(service => service.GetTimeEntryListByProjectId(projectId));
		}

		/// <summary>
		/// dateFrom is passed as is, so its time of day and Kind reach the service unchanged.
		/// </summary>
		public List<TimeRecordAssignmentListData> GetAlTimeRecordAssignmentFromDate(DateTime dateFrom)
		{
			return Invoke(service => service.GetAlTimeRecordAssignmentFromDate(dateFrom));
		}
	}
}
