/*
 * Client proxy for the absence workflow contracts. It adds no members of its own, so the inherited
 * base proxy supplies both listed interfaces, and DebuggerStepThrough makes the debugger step over
 * its code.
 */
namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	using System.Diagnostics;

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
	public class AbsenceWorkflowServiceProxy : Prime.Client.ServiceProxy.WCF.Base.AbsenceWorkflowBaseServiceProxy, Prime.ServiceContracts.Implementation.IAbsenceWorkflowService, Prime.ServiceContracts.Base.IAbsenceWorkflowBaseService
	{
	
	}
}
