/*
 * Client-side proxy for the absence-type service contract. Each of its two operations hands its
 * arguments unchanged to the matching remote method through the inherited Invoke and returns what
 * the service sends back.
 */
namespace Prime.Client.ServiceProxy.WCF {
    using System;
    using System.Diagnostics;
    using System.Windows;
    using Prime.Messaging;
    using Prime.DataObjects;
    using Prime.Security;
    using Prime.ServiceContracts;
    
    
    /// <summary>
    /// The debugger steps over these thin forwarding methods instead of into them.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AbsenceTypeServiceProxy : Prime.Client.ServiceProxy.WCF.Base.AbsenceTypeBaseServiceProxy, Prime.ServiceContracts.IAbsenceTypeService {
        
        public Prime.Messaging.ChangeInformation CanDelete(int absenceTypeId) {
            return this.Invoke(service => service.CanDelete(absenceTypeId));
        }
        
        /// <summary>
        /// Sends the absence-type, color-definition and color-default batches in one service call
        /// and gets back their three batch results in that same order.
        /// </summary>
        public System.Tuple<Prime.Messaging.BatchUpdateResult<Prime.DataObjects.AbsenceTypeData>, Prime.Messaging.BatchUpdateResult<Prime.DataObjects.ColorDefinitionData>, Prime.Messaging.BatchUpdateResult<Prime.DataObjects.ColorDefinitionDefaultData>> BatchUpdate(Prime.Messaging.Binary.BatchUpdateRequestBinarySerializable<Prime.DataObjects.AbsenceTypeData> message, Prime.Messaging.Binary.BatchUpdateRequestBinarySerializable<Prime.DataObjects.ColorDefinitionData> definitionMessage, Prime.Messaging.Binary.BatchUpdateRequestBinarySerializable<Prime.DataObjects.ColorDefinitionDefaultData> definitionMessageDefault) {
            return this.Invoke(service => service.BatchUpdate(message, definitionMessage, definitionMessageDefault));
        }
    }
}
