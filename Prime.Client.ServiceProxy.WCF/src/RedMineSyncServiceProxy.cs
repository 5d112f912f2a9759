namespace Prime.Client.ServiceProxy.WCF {
    using Prime.ListObjects;
    using Prime.ServiceContracts;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.ServiceModel;
    using Prime.Messaging.Binary;
    using Prime.DataObjects;
    
    
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class RedMineSyncServiceProxy : ClientProxyBase<IRedMineSyncService>, IRedMineSyncService {
        
        public RedMineSyncServiceProxy() {
        }
        
        public RedMineSyncServiceProxy(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RedMineSyncServiceProxy(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RedMineSyncServiceProxy(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RedMineSyncServiceProxy(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public List<RedMineTimeEntryListData> GetRedMineTimeEntries(bool includeSuccessfull)
        {
            return Invoke(service => service.GetRedMineTimeEntries(includeSuccessfull));
        }

        public void ManualSynchronization(int userId)
        {
            Invoke(
                (IRedMineSyncService service) => {
                    service.ManualSynchronization(userId);
                });
        }
        
        public int GetCurrentSyncState() {
            return Invoke(service => service.GetCurrentSyncState());
        }

        public void UpdateIgnorePositions(BatchUpdateRequestBinarySerializable<RedMineTimeEntryData> updateMessage)
        {
            Invoke(
                (IRedMineSyncService service) => {
                    service.UpdateIgnorePositions(updateMessage);
                });
        }
    }
}
