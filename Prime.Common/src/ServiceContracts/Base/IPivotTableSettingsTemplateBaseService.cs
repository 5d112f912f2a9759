using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// Base interface for PivotTableSettingsTemplateBaseService.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IPivotTableSettingsTemplateBaseService
    {
        /// <summary>
        /// Gets all PivotTableSettingsTemplate objects.
        /// </summary>
        /// <returns>List of PivotTableSettingsTemplateData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<PivotTableSettingsTemplateData> GetAll();
        /// <summary>
        /// GetS all PivotTableSettingsTemplate objects of one template.
        /// </summary>
        /// <returns>List of PivotTableSettingsTemplateData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<PivotTableSettingsTemplateData> GetByTemplateId(Guid templateId);
        /// <summary>
        /// Gets the PivotTableSettingsTemplate of one template and one excel sheet.
        /// </summary>
        /// <returns>PivotTableSettingsTemplateData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        PivotTableSettingsTemplateData GetByTemplateIdBaseSheetKey(Guid templateId, string baseSheetKey);
    }
}
