/*
 * Client proxy for the branch contract, derived from the branch base proxy so that it also covers
 * the base contract. Each operation forwards its arguments through the inherited Invoke and
 * returns the service's answer as is.
 */
namespace Prime.Client.ServiceProxy.WCF
{
    using System.Diagnostics;
    using Prime.DataObjects;
    using Prime.Common;
    using Prime.Messaging.Binary;
    using Prime.Messaging;
    
    
    [DebuggerStepThrough()]
    public class BranchServiceProxy : Prime.Client.ServiceProxy.WCF.Base.BranchBaseServiceProxy, Prime.ServiceContracts.IBranchService, Prime.ServiceContracts.Base.IBranchBaseService
    {
        public bool Delete(int id)
        {
            return base.Invoke<bool>((service) => service.Delete(id));
        }
        
        public BranchInsertResponse Insert(BranchData branchData)
        {
            return base.Invoke<BranchInsertResponse>((service) => service.Insert(branchData));
        }
        
        /// <summary>
        /// The three flags are forwarded in the order removeAssigments, withRecalc,
        /// assigmentsActive. Because all three are bool, swapping them here would still compile but
        /// would change the request.
        /// </summary>
        public BranchUpdateResponse Update(BranchData branchData, bool removeAssigments, bool withRecalc, bool assigmentsActive)
        {
            return base.Invoke<BranchUpdateResponse>((service) => service.Update(branchData, removeAssigments, withRecalc, assigmentsActive));
        }
        
        public ChangeInformation CanDelete(int id)
        {
            return base.Invoke<ChangeInformation>((service) => service.CanDelete(id));
        }
        
        public InsertResultType CanInsert(BranchData branchData)
        {
            return base.Invoke<InsertResultType>((service) => service.CanInsert(branchData));
        }
        
        /// <summary>
        /// checkLocks is only passed along; nothing in this method looks at its value.
        /// </summary>
        public UpdateInformation CanUpdate(BranchData branch, bool checkLocks)
        {
            return base.Invoke<UpdateInformation>((service) => service.CanUpdate(branch, checkLocks));
        }
    }
}
