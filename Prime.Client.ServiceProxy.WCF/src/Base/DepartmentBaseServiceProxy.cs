/*
 * Proxy for department lookups that sends each query to the remote service through the inherited
 * Invoke helper. Each method wraps one call in a lambda that casts the supplied service instance
 * to IDepartmentBaseService and calls the matching operation with the captured arguments. Lookups
 * by a related id return a BinarySerializableList of DepartmentData. GetById and
 * GetByFilialeIdBezeichnung return one DepartmentData.
 */
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Base;


using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;

namespace Prime.Client.ServiceProxy.WCF.Base
{
    /// <summary>
    /// The debugger steps over these methods, and each one is virtual, so a subclass can replace a
    /// single forward.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    public class DepartmentBaseServiceProxy : ClientProxyBase<IDepartmentService>, IDepartmentBaseService
    {
        public virtual BinarySerializableList<DepartmentData> GetAll()
        {
            return this.Invoke<BinarySerializableList<DepartmentData>>(service => ((IDepartmentBaseService)service).GetAll());
        }
        public virtual BinarySerializableList<DepartmentData> GetByFilialeId(int filialeId)
        {
            return this.Invoke<BinarySerializableList<DepartmentData>>(service => ((IDepartmentBaseService)service).GetByFilialeId(filialeId));
        }
        public virtual BinarySerializableList<DepartmentData> GetByChefId(int chefId)
        {
            return this.Invoke<BinarySerializableList<DepartmentData>>(service => ((IDepartmentBaseService)service).GetByChefId(chefId));
        }
        /// <summary>
        /// The two finish-responsible ids are queried by separate operations, so finding a person
        /// in either role takes two calls.
        /// </summary>
        public virtual BinarySerializableList<DepartmentData> GetByFinishResponsible1Id(int finishResponsible1Id)
        {
            return this.Invoke<BinarySerializableList<DepartmentData>>(service => ((IDepartmentBaseService)service).GetByFinishResponsible1Id(finishResponsible1Id));
        }
        public virtual BinarySerializableList<DepartmentData> GetByFinishResponsible2Id(int finishResponsible2Id)
        {
            return this.Invoke<BinarySerializableList<DepartmentData>>(service => ((IDepartmentBaseService)service).GetByFinishResponsible2Id(finishResponsible2Id));
        }
        public virtual BinarySerializableList<DepartmentData> GetByStellvertreterId(int stellvertreterId)
        {
            return this.Invoke<BinarySerializableList<DepartmentData>>(service => ((IDepartmentBaseService)service).GetByStellvertreterId(stellvertreterId));
        }
        /// <summary>
        /// bezeichnung is passed through as given, with no null check or trimming on this side, so
        /// the service decides how the name is matched.
        /// </summary>
        public virtual DepartmentData GetByFilialeIdBezeichnung(int filialeId, string bezeichnung)
        {
            return this.Invoke<DepartmentData>(service => ((IDepartmentBaseService)service).GetByFilialeIdBezeichnung(filialeId, bezeichnung));
        }
        public virtual DepartmentData GetById(int id)
        {
            return this.Invoke<DepartmentData>(service => ((IDepartmentBaseService)service).GetById(id));
        }
    }
}
