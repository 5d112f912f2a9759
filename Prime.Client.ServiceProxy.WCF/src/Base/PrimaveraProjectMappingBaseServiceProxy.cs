/*
 * Forwards project-mapping lookups to a remote service through the inherited Invoke helper. The
 * lookup by primeId returns a list, while the lookup by primaveraId returns a single record. Both
 * keys are plain ints, so this file needs no System import.
 */
using System.Diagnostics;

using Prime.ServiceContracts.Implementation;
using Prime.ServiceContracts.Base;
using Prime.DataObjects;

using Prime.Messaging.Binary;
namespace Prime.Client.ServiceProxy.WCF.Base
{
    [DebuggerStepThrough]
    public class PrimaveraProjectMappingBaseServiceProxy : ClientProxyBase<IPrimaveraProjectMappingService>, IPrimaveraProjectMappingBaseService
    {
        #region BaseCode
        public virtual BinarySerializableList<PrimaveraProjectMappingData> GetAll()
        {
            return base.Invoke(service => service.GetAll());
        }

        public virtual BinarySerializableList<PrimaveraProjectMappingData> GetByPrimeId(int primeId)
        {
            return base.Invoke(service => service.GetByPrimeId(primeId));
        }

        public virtual PrimaveraProjectMappingData GetByPrimaveraId(int primaveraId)
        {
            return base.Invoke(service => service.GetByPrimaveraId(primaveraId));
        }


        #endregion BaseCode
    }

}
