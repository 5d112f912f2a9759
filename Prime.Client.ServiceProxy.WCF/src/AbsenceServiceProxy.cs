namespace Prime.Client.ServiceProxy.WCF
{
    using System.Diagnostics;
    using Prime.DataObjects;
    using Prime.Common;
    using Prime.Messaging.Binary;
    using Prime.Messaging;
    
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class AbsenceServiceProxy : Prime.Client.ServiceProxy.WCF.Base.AbsenceBaseServiceProxy, Prime.ServiceContracts.IAbsenceService, Prime.ServiceContracts.Base.IAbsenceBaseService
    {
        
        public BatchUpdateResult<AbsenceData> BatchUpdateVacations(BatchUpdateRequestBinarySerializable<AbsenceData> vacationRequest, bool couldNeedUpdate)
        {
            return base.Invoke<BatchUpdateResult<AbsenceData>>((service) => service.BatchUpdateVacations(vacationRequest, couldNeedUpdate));
        }
        
        public void SetRest(int employeeId, int year, decimal rest, string note)
        {
            base.Invoke((service) => service.SetRest(employeeId, year, rest, note));
        }
        
        public void BatchUpdateValidWarningWorkfree(BatchUpdateRequestBinarySerializable<TupleDateTimeInt> workFreeDayRequest, BatchUpdateRequestBinarySerializable<TupleDateTimeInt> validDaysRequest, BatchUpdateRequestBinarySerializable<TupleDateTimeInt> noWarningDaysRequest)
        {
            base.Invoke((service) => service.BatchUpdateValidWarningWorkfree(workFreeDayRequest, validDaysRequest, noWarningDaysRequest));
        }
        
        public GlobalVacationInsertResult ChangeGlobalVacation(int callingEmployee, bool vacationIsAbsence, AbsenceData vacation1, AbsenceData vacation2, BinarySerializableListBase<int> employeeList, BinarySerializableListBase<int> listOfEmployeesToOverride, bool delete, bool setRest)
        {
            return base.Invoke<GlobalVacationInsertResult>((service) => service.ChangeGlobalVacation(callingEmployee, vacationIsAbsence, vacation1, vacation2, employeeList, listOfEmployeesToOverride, delete, setRest));
        }
        
        public BinarySerializableList<AbsenceData> GetAll()
        {
            return base.Invoke<BinarySerializableList<AbsenceData>>((service) => ((Prime.ServiceContracts.Base.IAbsenceBaseService)service).GetAll());
        }
    }
}
