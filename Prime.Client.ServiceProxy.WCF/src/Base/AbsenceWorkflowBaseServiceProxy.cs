/*
 * Forwards absence workflow queries: each method wraps one IAbsenceWorkflowService call in a
 * lambda, passes it to the inherited Invoke, and returns Invoke's result typed either as a list or
 * as a single record.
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
	/// <summary>
	/// Stepping into these one-line forwarders in a debugger passes over them.
	/// </summary>
	[DebuggerStepThrough]
	public class AbsenceWorkflowBaseServiceProxy : ClientProxyBase<IAbsenceWorkflowService>, IAbsenceWorkflowBaseService
	{
		public virtual BinarySerializableList<AbsenceWorkflowData> GetAll()
		{
			return Invoke<BinarySerializableList<AbsenceWorkflowData>>(service => service.GetAll());
		}

		/// <summary>
		/// The three filter methods return lists, so a caller must handle zero or several matches;
		/// the integer key reaches the service as given.
		/// </summary>
		public virtual BinarySerializableList<AbsenceWorkflowData> GetByAbsenceTypeId(int absenceTypeId)
		{
			return Invoke<BinarySerializableList<AbsenceWorkflowData>>(service => service.GetByAbsenceTypeId(absenceTypeId));
		}

		public virtual BinarySerializableList<AbsenceWorkflowData> GetByProposalById(int proposalById)
		{
			return Invoke<BinarySerializableList<AbsenceWorkflowData>>(service => service.GetByProposalById(proposalById));
		}

		public virtual BinarySerializableList<AbsenceWorkflowData> GetByAnsweredBy(int answeredBy)
		{
			return Invoke<BinarySerializableList<AbsenceWorkflowData>>(service => service.GetByAnsweredBy(answeredBy));
		}

		/// <summary>
		/// The only single-record lookup here; the others return lists.
		/// </summary>
		public virtual AbsenceWorkflowData GetById(int id)
		{
			return Invoke<AbsenceWorkflowData>(service => service.GetById(id));
		}
	}
}
