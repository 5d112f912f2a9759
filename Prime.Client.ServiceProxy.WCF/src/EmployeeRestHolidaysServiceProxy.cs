namespace Prime.Client.ServiceProxy.WCF
{
    using System.Diagnostics;
    using Prime.Client.ServiceProxy.WCF;
    using Prime.DataObjects;
    using Prime.ListObjects;
    using Prime.Messaging;
    using Prime.Messaging.Binary;
    
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class EmployeeRestHolidaysServiceProxy : Prime.Client.ServiceProxy.WCF.Base.EmployeeRestHolidaysBaseServiceProxy, Prime.ServiceContracts.IEmployeeRestHolidaysService, Prime.ServiceContracts.Base.IEmployeeRestHolidaysBaseService
    {
        
        public BatchUpdateResult<EmployeeRestHolidaysData> BatchUpdate(BatchUpdateRequestBinarySerializable<EmployeeRestHolidaysData> message)
        {
            return base.Invoke<BatchUpdateResult<EmployeeRestHolidaysData>>((service) => service.BatchUpdate(message));
        }
        
        public BinarySerializableList<EmployeeRestHolidaysData> GetAllByEmployeeId(int employeeId)
        {
            return base.Invoke<BinarySerializableList<EmployeeRestHolidaysData>>((service) => service.GetAllByEmployeeId(employeeId));
        }
        
        public void UpdateAll()
        {
            base.Invoke((service) => service.UpdateAll());
        }
        
        public BinarySerializableList<EmployeeRestHolidaysData> GetAllByEmployeeIdList(BinarySerializableListBase<int> employeeId)
        {
            return base.Invoke<BinarySerializableList<EmployeeRestHolidaysData>>((service) => service.GetAllByEmployeeIdList(employeeId));
        }
    }
}
