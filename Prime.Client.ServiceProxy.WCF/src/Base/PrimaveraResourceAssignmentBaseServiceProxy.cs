/*
 * Forwards resource-assignment queries to a remote service through the inherited Invoke helper.
 * Each method builds a lambda that calls the contract operation of the same name with its captured
 * arguments and returns the list or single record unchanged.
 * PrimaveraResourceAssignmentServiceProxy derives from this class.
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
    public class PrimaveraResourceAssignmentBaseServiceProxy : ClientProxyBase<IPrimaveraResourceAssignmentService>, IPrimaveraResourceAssignmentBaseService
    {
        #region BaseCode
        public virtual BinarySerializableList<PrimaveraResourceAssignmentData> GetAll()
        {
            return base.Invoke(service => service.GetAll());
        }

        public virtual BinarySerializableList<PrimaveraResourceAssignmentData> GetByChangeSetGuid(Guid changeSetGuid)
        {
            return base.Invoke(service => service.GetByChangeSetGuid(changeSetGuid));
        }

        /// <summary>
        /// Both arguments go to the contract in the order changeSetGuid, then projectId, matching
        /// the operation's parameter order.
        /// </summary>
        public virtual BinarySerializableList<PrimaveraResourceAssignmentData> GetByChangeSetGuidProjectId(Guid changeSetGuid, int projectId)
        {
            return base.Invoke(service => service.GetByChangeSetGuidProjectId(changeSetGuid, projectId));
        }

        public virtual PrimaveraResourceAssignmentData GetByGuid(Guid guid)
        {
            return base.Invoke(service => service.GetByGuid(guid));
        }

        #endregion BaseCode
    }

}
