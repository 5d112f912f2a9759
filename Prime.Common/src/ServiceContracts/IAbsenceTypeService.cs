using System;
using System.ServiceModel;

using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.DataObjects;
using Prime.ServiceContracts.Base;
using Prime.DataContracts;
using Prime.ListObjects;

namespace Prime.ServiceContracts
{
    /// <summary>
    /// Definiert die Verfügbaren Schnittstellen
    /// </summary>
    [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://contracts.example")]
    public interface IAbsenceTypeService : IAbsenceTypeBaseService
    {
        #region Absence Types (with color)

        /// <summary>
        /// Returns ChangeInformation if deleteable.
        /// </summary>
        /// <param name="absenceTypeId"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ChangeInformation CanDelete(int absenceTypeId);

        /// <summary>
        /// Updates and/or deletes all absence type entries and their resprective defined color coloring if registered as group defined update.
        /// </summary>
        /// <param name="message">The absence type messages</param>
        /// <param name="definitionMessage">The absencetype definition messages</param>
        /// <param name="definitionMessageDefault">The absencetype definition messages for default definitions</param>
        /// <returns>True if successful</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        Tuple<BatchUpdateResult<AbsenceTypeData>, BatchUpdateResult<ColorDefinitionData>, BatchUpdateResult<ColorDefinitionDefaultData>> BatchUpdate(BatchUpdateRequestBinarySerializable<AbsenceTypeData> message, BatchUpdateRequestBinarySerializable<ColorDefinitionData> definitionMessage, BatchUpdateRequestBinarySerializable<ColorDefinitionDefaultData> definitionMessageDefault);

        #endregion
    }

}
