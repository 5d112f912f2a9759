namespace Prime.Client.ServiceProxy.WCF
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using Prime.Client.ServiceProxy.WCF;
    using Prime.DataObjects;
    using Prime.Messaging;
    using Prime.Messaging.Binary;

    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class FinishedDayServiceProxy : ClientProxyBase<Prime.ServiceContracts.IFinishedDayService>, Prime.ServiceContracts.IFinishedDayService
    {
        
        public FinishedDayServiceProxy() : 
                base()
        {
        }
        
        public FinishedDayServiceProxy(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public FinishedDayServiceProxy(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public FinishedDayServiceProxy(string endpointConfigurationName, EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public FinishedDayServiceProxy(Binding binding, EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public BinarySerializableList<FinishedBookingDaysData> GetByEmployeeId(int employeeId, bool withArchive)
        {
            return base.Invoke<BinarySerializableList<FinishedBookingDaysData>>((service) => service.GetByEmployeeId(employeeId, withArchive));
        }
        
        public FinishDayResponse FinishSelection(List<EmployeeDays> requests, bool force)
        {
            return base.Invoke<FinishDayResponse>((service) => service.FinishSelection(requests, force));
        }
    }
}
