namespace Prime.Client.ServiceProxy.WCF
{
    using System.Collections.Generic;
    using System.ServiceModel;
    using Prime.Client.ServiceProxy.WCF;
    using Prime.DataObjects;
    using Prime.ListObjects;
    using Prime.Messaging.Binary;
    using System.Diagnostics;
    
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class ActiveDirectorySyncServiceProxy : ClientProxyBase<Prime.ServiceContracts.IActiveDirectorySyncService>, Prime.ServiceContracts.IActiveDirectorySyncService
    {
        
        public ActiveDirectorySettingsData GetSettings()
        {
            return base.Invoke<ActiveDirectorySettingsData>((service) => service.GetSettings());
        }
        
        public BinarySerializableList<ActiveDirectoryMappingData> GetMappings()
        {
            return base.Invoke<BinarySerializableList<ActiveDirectoryMappingData>>((service) => service.GetMappings());
        }
        
        public void UpdateSettings(ActiveDirectorySettingsData settings)
        {
            base.Invoke((service) => service.UpdateSettings(settings));
        }
        
        public void UpdateMapping(List<KeyValuePair<string, KeyValuePair<string, bool>>> data)
        {
            base.Invoke((service) => service.UpdateMapping(data));
        }
        
        public BinarySerializableList<ActiveDirectoryItemData> GetAllItems()
        {
            return base.Invoke<BinarySerializableList<ActiveDirectoryItemData>>((service) => service.GetAllItems());
        }
    }
}
