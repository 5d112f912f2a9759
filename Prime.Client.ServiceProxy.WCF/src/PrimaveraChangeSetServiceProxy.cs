/*
 * Client-side proxy for the change-set service contract. Each method wraps a call to the contract
 * operation of the same name in a lambda and passes it to the inherited Invoke. It returns
 * whatever that lambda yields and does not check or change any argument here.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Prime.DataObjects;

using Prime.Messaging;
using Prime.ServiceContracts;
using Prime.Client.ServiceProxy.WCF.Base;

namespace Prime.Client.ServiceProxy.WCF
{
    /// <summary>
    /// The debugger steps over these one-line forwarders instead of into them.
    /// </summary>
    [DebuggerStepThrough]
    public class PrimaveraChangeSetServiceProxy : PrimaveraChangeSetBaseServiceProxy, IPrimaveraChangeSetService
    {
        #region IPrimaveraChangeSetService Members

        public bool Delete(Guid changeSetGuid) 
        {
            return Invoke(service => service.Delete(changeSetGuid));
        }

        public ChangeInformation CanDelete(Guid guid) 
        {
            return Invoke(service => service.CanDelete(guid));
        }

        public ChangeInformation CanDeleteList(List<PrimaveraChangeSetData> data) 
        {
            return Invoke(service => service.CanDeleteList(data));
        }

        #endregion
    }
}
