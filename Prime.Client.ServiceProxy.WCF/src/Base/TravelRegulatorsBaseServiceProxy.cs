/*
 * Travel regulator entries for the client: each method hands the inherited Invoke a lambda that
 * calls the same-named ITravelRegulatorsService operation. Lists are filtered by employee id or by
 * regulator employee id, and one entry is fetched by both ids together.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using Prime.DataObjects;
    using Prime.ServiceContracts.Base;
    using System.Diagnostics;
    using System.ServiceModel;
    using Messaging;

    [DebuggerStepThrough()]
    public class TravelRegulatorsBaseServiceProxy : ClientProxyBase<global::Prime.ServiceContracts.Implementation.ITravelRegulatorsService>, global::Prime.ServiceContracts.Base.ITravelRegulatorsBaseService
    {
        public virtual Prime.Messaging.Binary.BinarySerializableList<TravelRegulatorsData> GetAll()
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<TravelRegulatorsData>>(service => service.GetAll());
        }
        public virtual Prime.Messaging.Binary.BinarySerializableList<TravelRegulatorsData> GetByEmployeeId(int employeeId)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<TravelRegulatorsData>>(service => service.GetByEmployeeId(employeeId));
        }
        /// <summary>
        /// Filters on the regulator's id rather than on employeeId; the lambda captures the value
        /// and passes it on unchanged.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<TravelRegulatorsData> GetByRegulatorEmployeeId(int regulatorEmployeeId)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<TravelRegulatorsData>>(service => service.GetByRegulatorEmployeeId(regulatorEmployeeId));
        }
        /// <summary>
        /// employeeId comes first and regulatorEmployeeId second; since both are int, swapping them
        /// at a call site compiles without warning.
        /// </summary>
        public virtual TravelRegulatorsData GetByEmployeeIdRegulatorEmployeeId(int employeeId, int regulatorEmployeeId)
        {
            return this.Invoke<TravelRegulatorsData>(service => service.GetByEmployeeIdRegulatorEmployeeId(employeeId, regulatorEmployeeId));
        }
    }
}
