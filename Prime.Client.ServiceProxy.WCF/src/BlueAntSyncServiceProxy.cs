namespace Prime.Client.ServiceProxy.WCF
{
    using System.Diagnostics;
    using System.ServiceModel;
    using Prime.Client.ServiceProxy.WCF;
    using Prime.DataObjects;
    using Prime.ListObjects;
    using Prime.Messaging.Binary;
    
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class BlueAntSyncServiceProxy : ClientProxyBase<Prime.ServiceContracts.IBlueAntSyncService>, Prime.ServiceContracts.IBlueAntSyncService
    {
        
        public BinarySerializableList<BlueAntTimeEntryListData> GetBlueAntTimeEntries(bool okLoaded, bool includeSuccessfull)
        {
            return base.Invoke<BinarySerializableList<BlueAntTimeEntryListData>>((service) => service.GetBlueAntTimeEntries(okLoaded, includeSuccessfull));
        }
        
        public void ManualSynchronization(int userId)
        {
            base.Invoke((service) => service.ManualSynchronization(userId));
        }
        
        public int GetCurrentSyncState()
        {
            return base.Invoke<int>((service) => service.GetCurrentSyncState());
        }
        
        public void UpdateIgnorePositions(BatchUpdateRequestBinarySerializable<BlueAntTimeEntryData> updateMessage)
        {
            base.Invoke((service) => service.UpdateIgnorePositions(updateMessage));
        }
    }
}
