/*
 * Client proxy for the time record list contract. Each method passes its arguments unchanged to
 * the same-named service operation through the inherited Invoke and returns the result. The class
 * has no fields and does no processing of its own. The two report queries share one parameter list
 * and differ only in their row type.
 */
namespace Prime.Client.ServiceProxy.WCF
{
	using System;
	using System.Diagnostics;
	using System.Collections.Generic;

	using Prime.Common;
    using Prime.Client.ServiceProxy;
    using Prime.ServiceContracts;
	using Prime.DataObjects;
	using Prime.Data;
	using Prime.Data.Reference;
	using Prime.ServiceContracts.Base;
	using Prime.Messaging.Binary;
	using Prime.Messaging;
	using Prime.ListObjects;
	
	[DebuggerStepThrough ]
	public class TimeRecordListServiceProxy : ClientProxyBase<ITimeRecordListService>, ITimeRecordListService
	{
		public GlobalTimeRecordSummaryDescription TimeTempData()
		{
			// Takes no arguments and returns the service's GlobalTimeRecordSummaryDescription as
			// Invoke hands it back.
			return Invoke(service => service.TimeTempData());
		}
		
		/// <summary>
		/// Takes the same filter arguments as GetGarritixReportData but returns
		/// GarritixReportMessageData rows instead of GarritixReport2MessageData.
		/// </summary>
		public List<GarritixReportMessageData> GetGarritixReport4Data(DateTime dateFrom, DateTime dateTo, BinarySerializableListBase<Int32> employees, BinarySerializableListBase<Int32> projects, BinarySerializableListBase<Int32> accountStates, BinarySerializableListBase<Int32> accountProcesses, Boolean billed, Boolean unBilled, Boolean onlyFinished)
		{
			return Invoke(service => service.GetGarritixReport4Data(dateFrom, dateTo, employees, projects, accountStates, accountProcesses, billed, unBilled, onlyFinished));
		}
		
		/// <summary>
		/// billed, unBilled and onlyFinished are three adjacent Booleans, so swapping two at a call
		/// site still compiles; keep the order in step with the contract.
		/// </summary>
		public List<GarritixReport2MessageData> GetGarritixReportData(DateTime dateFrom, DateTime dateTo, BinarySerializableListBase<Int32> employees, BinarySerializableListBase<Int32> projects, BinarySerializableListBase<Int32> accountStates, BinarySerializableListBase<Int32> accountProcesses, Boolean billed, Boolean unBilled, Boolean onlyFinished)
		{
			return Invoke(service => service.GetGarritixReportData(dateFrom, dateTo, employees, projects, accountStates, accountProcesses, billed, unBilled, onlyFinished));
		}
		
		/// <summary>
		/// Eight trailing Booleans choose what to load and are forwarded strictly by position. A
		/// swapped pair compiles silently, so named arguments at call sites help.
		/// </summary>
		public TimeRecordSummaryDescription GetMonthlyData(DateTime dateFrom, DateTime dateTo, BinarySerializableListBase<Int32> employees, Boolean loadTimeRecords, Boolean loadAbsences, Boolean loadHoliday, Boolean loadWorkFree, Boolean loadFinished, Boolean loadValid, Boolean loadNoWarning, Boolean loadWorkTime)
		{
			return Invoke(service => service.GetMonthlyData(dateFrom, dateTo, employees, loadTimeRecords, loadAbsences, loadHoliday, loadWorkFree, loadFinished, loadValid, loadNoWarning, loadWorkTime));
		}
	}
}
