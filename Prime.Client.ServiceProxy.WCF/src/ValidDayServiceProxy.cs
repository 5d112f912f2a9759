namespace Prime.Client.ServiceProxy.WCF {
    using Prime.Messaging.Binary;
    using Prime.DataObjects;
    using Prime.ServiceContracts;
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    
    
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class ValidDayServiceProxy : ClientProxyBase<IValidDayService>, IValidDayService {
        
        public ValidDayServiceProxy() {
        }
        
        public ValidDayServiceProxy(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ValidDayServiceProxy(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ValidDayServiceProxy(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ValidDayServiceProxy(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public BinarySerializableList<ValidBookingDaysData> GetByEmployeeId(int employeeId)
        {
            return Invoke(service => service.GetByEmployeeId(employeeId));
        }

        public DateTime GetFirstValidDay()
        {
            return Invoke(service => service.GetFirstValidDay());
        }

        public BinarySerializableList<ValidBookingDaysData> GetByEmployeeList(BinarySerializableListBase<int> ids)
        {
                return Invoke(service => service.GetByEmployeeList(ids));
        }
    }
}
