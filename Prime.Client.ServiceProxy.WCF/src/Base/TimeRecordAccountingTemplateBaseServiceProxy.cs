/*
 * Client proxy for ITimeRecordAccountingTemplateService: each method sends one contract call
 * through the inherited Invoke<T> and returns its result as is. Records can be listed, filtered by
 * template Guid, or fetched by their own Guid id.
 */
using System;
using System.Diagnostics;
using Prime;
using Prime.Common;
using Prime.Messaging;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Base;
using Prime.DataObjects;
using Prime.Messaging.Binary;

namespace Prime.Client.ServiceProxy.WCF.Base
{
#region " TimeRecordAccountingTemplateBaseServiceProxy "
  [DebuggerStepThrough()]
  public class TimeRecordAccountingTemplateBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.Implementation.ITimeRecordAccountingTemplateService>, ITimeRecordAccountingTemplateBaseService
  {
    public virtual BinarySerializableList<TimeRecordAccountingTemplateData> GetAll()
    {
      return Invoke<BinarySerializableList<TimeRecordAccountingTemplateData>>(service => service.GetAll());
    }

    /// <summary>
    /// The lambda captures templateGuid, so the Guid passed here is the one handed to the service
    /// when Invoke runs the delegate.
    /// </summary>
    public virtual BinarySerializableList<TimeRecordAccountingTemplateData> GetByTemplateGuid(System.Guid templateGuid)
    {
      return Invoke<BinarySerializableList<TimeRecordAccountingTemplateData>>(service => service.GetByTemplateGuid(templateGuid));
    }

    public virtual TimeRecordAccountingTemplateData GetById(System.Guid id)
    {
      return Invoke<TimeRecordAccountingTemplateData>(service => service.GetById(id));
    }


  }
  #endregion
}
