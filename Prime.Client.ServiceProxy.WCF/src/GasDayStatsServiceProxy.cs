namespace Prime.Client.ServiceProxy.WCF
{
    using System.Diagnostics;
    using System;
    using Prime.DataObjects;
    
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class GasDayStatsServiceProxy : Prime.Client.ServiceProxy.WCF.Base.GasDayStatsBaseServiceProxy, Prime.ServiceContracts.IGasDayStatsService, Prime.ServiceContracts.Base.IGasDayStatsBaseService
    {
        
        public GasDayStatsData GetByDateAndEmployeeId(DateTime workDate, int employeeId)
        {
            return base.Invoke<GasDayStatsData>((service) => service.GetByDateAndEmployeeId(workDate, employeeId));
        }
        
        public GasDayStatsData Update(GasDayStatsData data)
        {
            return base.Invoke<GasDayStatsData>((service) => service.Update(data));
        }
        
        public GasDayStatsData Insert(GasDayStatsData data)
        {
            return base.Invoke<GasDayStatsData>((service) => service.Insert(data));
        }
        
        public GasDayStatsData GetSumByDateRangeEmployeeId(DateTime dateFrom, DateTime dateTo, int i)
        {
            return base.Invoke<GasDayStatsData>((service) => service.GetSumByDateRangeEmployeeId(dateFrom, dateTo, i));
        }
    }
}
