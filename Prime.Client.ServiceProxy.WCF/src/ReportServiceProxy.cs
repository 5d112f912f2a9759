/*
 * Client-side proxy for resource reports: each method forwards its dates and filter strings
 * through the inherited Invoke and returns the service's lists unchanged.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel.Channels;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;
using Prime.ListObjects;
using System.ServiceModel;

namespace Prime.Client.ServiceProxy.WCF
{
	[System.Diagnostics.DebuggerStepThrough]
	public class ReportServiceProxy : ClientProxyBase<IReportService>, IReportService
	{
		/// <summary>
		/// This proxy does not inspect or change the where string before sending it.
		/// </summary>
		public List<RessourceReportData> Get(DateTime startDate, DateTime endDate, String where)
		{
			return Invoke(service => service.Get(startDate, endDate, where));
		}
		
		public List<RessourceReportAssignmentData> GetAssignments(DateTime startDate, DateTime endDate, String where)
		{
			return Invoke(service => service.GetAssignments(startDate, endDate, where));
		}
		
		public List<DateTime?> GetDate(String projectList)
		{
			return Invoke(service => service.GetDate(projectList));
		}
	}
}
