using System;
using Prime.Client.ServiceProxy.WCF.Base;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Base;

namespace Prime.Client.ServiceProxy.WCF {
  [System.Diagnostics.DebuggerStepThrough()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  public class CompanyDivisionServiceProxy : CompanyDivisionBaseServiceProxy, ICompanyDivisionService, ICompanyDivisionBaseService {

    public BinarySerializableList<Prime.DataObjects.CompanyDivisionData> GetAll() {
      return Invoke((ICompanyDivisionService service) => ((ICompanyDivisionBaseService)service).GetAll());
    }

    public BinarySerializableListBase<Guid> GetAllUsed() {
      return Invoke((ICompanyDivisionService service) => service.GetAllUsed());
    }

    public  Prime.Messaging.BatchUpdateResult<Prime.DataObjects.CompanyDivisionData> BatchUpdate(Prime.Messaging.Binary.BatchUpdateRequestBinarySerializable<Prime.DataObjects.CompanyDivisionData> data) {
      return Invoke<Prime.Messaging.BatchUpdateResult<Prime.DataObjects.CompanyDivisionData>>((ICompanyDivisionService service) => service.BatchUpdate(data));
    }
  }
}
