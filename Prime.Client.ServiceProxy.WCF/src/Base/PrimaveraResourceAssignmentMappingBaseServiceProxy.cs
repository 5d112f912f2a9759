/*
 * Forwards resource-assignment-mapping lookups to a remote service through the inherited Invoke
 * helper. The queries filter by employee id, task Guid, assignment id, or combinations of these.
 * Only the lookup by assignment id returns a single record; the others return lists. Each lambda
 * captures its arguments and returns the contract result unchanged.
 */
using System.Diagnostics;
using System;

using Prime.ServiceContracts.Implementation;
using Prime.ServiceContracts.Base;
using Prime.DataObjects;

using Prime.Messaging.Binary;
namespace Prime.Client.ServiceProxy.WCF.Base
{
    [DebuggerStepThrough]
    public class PrimaveraResourceAssignmentMappingBaseServiceProxy : ClientProxyBase<IPrimaveraResourceAssignmentMappingService>, IPrimaveraResourceAssignmentMappingBaseService
    {
        #region BaseCode
        public virtual BinarySerializableList<PrimaveraResourceAssignmentMappingData> GetAll()
        {
            return base.Invoke(service => service.GetAll());
        }

        public virtual BinarySerializableList<PrimaveraResourceAssignmentMappingData> GetByPrimeEmployeeId(int primeEmployeeId)
        {
            return base.Invoke(service => service.GetByPrimeEmployeeId(primeEmployeeId));
        }

        public virtual BinarySerializableList<PrimaveraResourceAssignmentMappingData> GetByPrimePojectTaskGuid(Guid primePojectTaskGuid)
        {
            return base.Invoke(service => service.GetByPrimePojectTaskGuid(primePojectTaskGuid));
        }

        /// <summary>
        /// The two keys are passed in the order task Guid, then employee id, matching the operation
        /// name.
        /// </summary>
        public virtual BinarySerializableList<PrimaveraResourceAssignmentMappingData> GetByPrimePojectTaskGuidPrimeEmployeeId(Guid primePojectTaskGuid, int primeEmployeeId)
        {
            return base.Invoke(service => service.GetByPrimePojectTaskGuidPrimeEmployeeId(primePojectTaskGuid, primeEmployeeId));
        }

        public virtual PrimaveraResourceAssignmentMappingData GetByRessourceAssignmentId(int ressourceAssignmentId)
        {
            return base.Invoke(service => service.GetByRessourceAssignmentId(ressourceAssignmentId));
        }

        /// <summary>
        /// Here the order is employee id, project id, then task Guid. The compiler would not catch
        /// the two int arguments being swapped, so keep their order in step with the contract.
        /// </summary>
        public virtual BinarySerializableList<PrimaveraResourceAssignmentMappingData> GetByPrimeEmployeeIdPrimeProjectIdPrimePojectTaskGuid(int primeEmployeeId, int primeProjectId, Guid primePojectTaskGuid)
        {
            return base.Invoke(service => service.GetByPrimeEmployeeIdPrimeProjectIdPrimePojectTaskGuid(primeEmployeeId, primeProjectId, primePojectTaskGuid));
        }

        #endregion BaseCode
    }

}
