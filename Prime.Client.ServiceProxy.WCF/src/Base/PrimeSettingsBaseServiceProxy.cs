/*
 * Client proxy for settings reads: GetAll and GetByMajor each wrap the matching
 * IPrimeSettingsService call in a lambda run by base.Invoke. No state is kept here.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using Prime.Messaging.Binary;
    using Prime.DataObjects;
    using Prime.ServiceContracts;
    using Prime.ServiceContracts.Base;

    
    [DebuggerStepThroughAttribute()]
    public class PrimeSettingsBaseServiceProxy : ClientProxyBase<IPrimeSettingsService>, IPrimeSettingsBaseService
    {
        
        public virtual BinarySerializableList<Prime.DataObjects.PrimeSettingsData> GetAll()
        {
            return base.Invoke(service => service.GetAll());
        }
        
        public virtual Prime.DataObjects.PrimeSettingsData GetByMajor(Int32 major)
        {
            // The integer major is the sole key, and the result is a single PrimeSettingsData
            // rather than a list.
            return base.Invoke(service => service.GetByMajor(major));
        }
    }
}
