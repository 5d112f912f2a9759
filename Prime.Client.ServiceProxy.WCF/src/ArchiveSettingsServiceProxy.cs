/*
 * Client proxy for the archive settings contract, and it holds no state of its own. Every method
 * captures its arguments in a lambda and hands it to Invoke from ClientProxyBase, which is typed
 * on the contract. It then returns whatever value Invoke yields.
 */
namespace Prime.Client.ServiceProxy.WCF
{
    using System.Diagnostics;
    using System.ServiceModel;
    using System;
    using Prime.DataObjects;
    using Prime.Client.ServiceProxy.WCF;
    
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these forwarding methods rather than stop
    /// in them.
    /// </summary>
    [DebuggerStepThrough()]
    public class ArchiveSettingsServiceProxy : ClientProxyBase<Prime.ServiceContracts.IArchiveSettingsService>, Prime.ServiceContracts.IArchiveSettingsService
    {
        
        public ArchiveSettingsData ArchiveSettingsGet()
        {
            return base.Invoke<ArchiveSettingsData>((service) => service.ArchiveSettingsGet());
        }
        
        /// <summary>
        /// Both dates go to the service exactly as passed. No conversion of their Kind and no check
        /// of their order happens here, and the int comes straight back from the operation.
        /// </summary>
        public int ArchiveSettingsUpdate(DateTime newArchiveDate, DateTime scheduleDate)
        {
            return base.Invoke<int>((service) => service.ArchiveSettingsUpdate(newArchiveDate, scheduleDate));
        }
        
        public void ArchiveSettingsDeleteSchedule()
        {
            base.Invoke((service) => service.ArchiveSettingsDeleteSchedule());
        }
        
        public DateTime ArchiveGetMinTimeRecordDate()
        {
            return base.Invoke<DateTime>((service) => service.ArchiveGetMinTimeRecordDate());
        }
        
        public int ArchiveSettingsGetAffectedRecords(DateTime newArchiveDate)
        {
            return base.Invoke<int>((service) => service.ArchiveSettingsGetAffectedRecords(newArchiveDate));
        }
        
        public bool ArchiveArchiveTimeRecords(DateTime newArchiveDate)
        {
            return base.Invoke<bool>((service) => service.ArchiveArchiveTimeRecords(newArchiveDate));
        }
        
        public bool ArchiveRestoreTimeRecords(DateTime newArchiveDate)
        {
            return base.Invoke<bool>((service) => service.ArchiveRestoreTimeRecords(newArchiveDate));
        }
    }
}
