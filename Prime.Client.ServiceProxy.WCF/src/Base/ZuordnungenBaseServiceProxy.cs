namespace Prime.Client.ServiceProxy.WCF.Base
{
    using System;
    using System.Diagnostics;
    using Prime.Messaging.Binary;
    using Prime.ServiceContracts.Base;
    using Prime.ServiceContracts.Implementation;
    using Prime.DataObjects;

    /// <summary>
    /// Represents the Client Proxy implementation for IZuordnungenService interface
    /// <para>Do not modify this class</para>
    /// </summary>
    [DebuggerStepThrough]
    public class ZuordnungenBaseServiceProxy : ClientProxyBase<IZuordnungenService>, IZuordnungenBaseService
    {
        /// <summary>
        /// Service Operation IZuordnungenService.GetAll
        /// </summary>		
        public virtual BinarySerializableList<ZuordnungenData> GetAll()
        {
            // Each method passes its argument unchanged to the matching IZuordnungenService
            // operation through Invoke from ClientProxyBase.
            return Invoke(service => service.GetAll());
        }
        /// <summary>
        /// Service Operation IZuordnungenService.GetByCreatedBy
        /// </summary>		
        public virtual BinarySerializableList<ZuordnungenData> GetByCreatedBy(int createdBy)
        {
            return Invoke(service => service.GetByCreatedBy(createdBy));
        }
        /// <summary>
        /// Service Operation IZuordnungenService.GetByZuordnungsId
        /// </summary>		
        public virtual ZuordnungenData GetByZuordnungsId(System.Guid zuordnungsId)
        {
            // Assignments are looked up by a Guid rather than an int id, and this returns a single
            // ZuordnungenData, not a list.
            return Invoke(service => service.GetByZuordnungsId(zuordnungsId));
        }
    }
}
