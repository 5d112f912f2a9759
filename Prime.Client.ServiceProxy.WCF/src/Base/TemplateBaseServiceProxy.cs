/*
 * Proxies ITemplateService, taken from Prime.ServiceContracts rather than the Implementation
 * namespace used by the sibling proxies, and routes each lookup through the inherited Invoke<T>.
 * Templates can be listed, filtered by user id, or fetched one at a time by Guid.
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
#region " TemplateBaseServiceProxy "
  [DebuggerStepThrough()]
  public class TemplateBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.ITemplateService>, ITemplateBaseService
  {
    public virtual BinarySerializableList<TemplateData> GetAll()
    {
      return Invoke<BinarySerializableList<TemplateData>>(service => service.GetAll());
    }

    public virtual BinarySerializableList<TemplateData> GetByUserId(int userId)
    {
      return Invoke<BinarySerializableList<TemplateData>>(service => service.GetByUserId(userId));
    }

    /// <summary>
    /// The id is a Guid here, unlike the int user id filter above.
    /// </summary>
    public virtual TemplateData GetById(System.Guid id)
    {
      return Invoke<TemplateData>(service => service.GetById(id));
    }


  }
  #endregion
}
