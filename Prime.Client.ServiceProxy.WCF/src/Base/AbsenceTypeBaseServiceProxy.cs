/*
 * Wraps the absence type contract for client code: each method hands the inherited Invoke a lambda
 * that calls the same-named IAbsenceTypeService operation, and returns whatever Invoke yields.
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
	public class AbsenceTypeBaseServiceProxy : ClientProxyBase<IAbsenceTypeService>, IAbsenceTypeBaseService
	{
		public virtual BinarySerializableList<AbsenceTypeData> GetAll()
		{
			return Invoke<BinarySerializableList<AbsenceTypeData>>(service => service.GetAll());
		}

		/// <summary>
		/// The id is captured by the lambda and forwarded unchanged, with no check on this side.
		/// </summary>
		public virtual AbsenceTypeData GetById(int id)
		{
			return Invoke<AbsenceTypeData>(service => service.GetById(id));
		}
	}
}
