/*
 * Proxy for employee lookups that routes every query through the inherited Invoke helper to the
 * remote service. Each method captures its arguments in a lambda, casts the service instance from
 * Invoke to IEmployeeBaseService and calls the operation of the same name. Results are returned
 * unchanged. Lookups by department, activity type, division, chef, finish-responsible,
 * stellvertreter and audit fields return a BinarySerializableList of EmployeeData. GetById and
 * GetByUserName return one EmployeeData.
 */
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Base;


using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;

namespace Prime.Client.ServiceProxy.WCF.Base
{
    /// <summary>
    /// The debugger steps over these forwards, and each method is virtual so a derived proxy can
    /// override one lookup without touching the others.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    public class EmployeeBaseServiceProxy : ClientProxyBase<IEmployeeService>, IEmployeeBaseService
    {
        public virtual BinarySerializableList<EmployeeData> GetAll()
        {
            return this.Invoke<BinarySerializableList<EmployeeData>>(service => ((IEmployeeBaseService)service).GetAll());
        }
        public virtual BinarySerializableList<EmployeeData> GetByAbteilungId(int abteilungId)
        {
            return this.Invoke<BinarySerializableList<EmployeeData>>(service => ((IEmployeeBaseService)service).GetByAbteilungId(abteilungId));
        }
        public virtual BinarySerializableList<EmployeeData> GetByDefaultActivityType(Guid defaultActivityType)
        {
            return this.Invoke<BinarySerializableList<EmployeeData>>(service => ((IEmployeeBaseService)service).GetByDefaultActivityType(defaultActivityType));
        }
        /// <summary>
        /// companyDivisionId is a Guid, while the department key used by GetByAbteilungId is an
        /// int, so the two division-like filters take different key types.
        /// </summary>
        public virtual BinarySerializableList<EmployeeData> GetByCompanyDivisionId(Guid companyDivisionId)
        {
            return this.Invoke<BinarySerializableList<EmployeeData>>(service => ((IEmployeeBaseService)service).GetByCompanyDivisionId(companyDivisionId));
        }
        /// <summary>
        /// This pairs an id with a default activity type but still returns a list, so callers must
        /// handle zero or several entries rather than a single record.
        /// </summary>
        public virtual BinarySerializableList<EmployeeData> GetByIdDefaultActivityType(int id, Guid defaultActivityType)
        {
            return this.Invoke<BinarySerializableList<EmployeeData>>(service => ((IEmployeeBaseService)service).GetByIdDefaultActivityType(id, defaultActivityType));
        }
        public virtual BinarySerializableList<EmployeeData> GetByChefId(int chefId)
        {
            return this.Invoke<BinarySerializableList<EmployeeData>>(service => ((IEmployeeBaseService)service).GetByChefId(chefId));
        }
        /// <summary>
        /// The two finish-responsible ids have separate operations, so finding an employee named in
        /// either role takes two calls.
        /// </summary>
        public virtual BinarySerializableList<EmployeeData> GetByFinishResponsible1Id(int finishResponsible1Id)
        {
            return this.Invoke<BinarySerializableList<EmployeeData>>(service => ((IEmployeeBaseService)service).GetByFinishResponsible1Id(finishResponsible1Id));
        }
        public virtual BinarySerializableList<EmployeeData> GetByFinishResponsible2Id(int finishResponsible2Id)
        {
            return this.Invoke<BinarySerializableList<EmployeeData>>(service => ((IEmployeeBaseService)service).GetByFinishResponsible2Id(finishResponsible2Id));
        }
        public virtual BinarySerializableList<EmployeeData> GetByStellvertreterId(int stellvertreterId)
        {
            return this.Invoke<BinarySerializableList<EmployeeData>>(service => ((IEmployeeBaseService)service).GetByStellvertreterId(stellvertreterId));
        }
        /// <summary>
        /// ChangedBy and CreatedBy take int ids of the same kind the other int lookups use.
        /// </summary>
        public virtual BinarySerializableList<EmployeeData> GetByChangedBy(int changedBy)
        {
            return this.Invoke<BinarySerializableList<EmployeeData>>(service => ((IEmployeeBaseService)service).GetByChangedBy(changedBy));
        }
        public virtual BinarySerializableList<EmployeeData> GetByCreatedBy(int createdBy)
        {
            return this.Invoke<BinarySerializableList<EmployeeData>>(service => ((IEmployeeBaseService)service).GetByCreatedBy(createdBy));
        }
        public virtual EmployeeData GetById(int id)
        {
            return this.Invoke<EmployeeData>(service => ((IEmployeeBaseService)service).GetById(id));
        }
        /// <summary>
        /// userName is passed through without a null or empty check, and the single match is
        /// decided by the service.
        /// </summary>
        public virtual EmployeeData GetByUserName(string userName)
        {
            return this.Invoke<EmployeeData>(service => ((IEmployeeBaseService)service).GetByUserName(userName));
        }
    }
}
