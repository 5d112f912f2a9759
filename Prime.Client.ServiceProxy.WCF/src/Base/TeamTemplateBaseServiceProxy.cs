/*
 * Client proxy for ITeamTemplateService: every method hands a one-call lambda to the inherited
 * Invoke<T>, so calls run however ClientProxyBase's Invoke runs them, and this class adds no logic
 * of its own.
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
#region " TeamTemplateBaseServiceProxy "
  [DebuggerStepThrough()]
  public class TeamTemplateBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.Implementation.ITeamTemplateService>, ITeamTemplateBaseService
  {
    /// <summary>
    /// The methods are virtual, so a derived proxy can override one operation and still reach this
    /// one through base.
    /// </summary>
    public virtual BinarySerializableList<TeamTemplateData> GetAll()
    {
      return Invoke<BinarySerializableList<TeamTemplateData>>(service => service.GetAll());
    }

    public virtual BinarySerializableList<TeamTemplateData> GetByTemplateGuid(System.Guid templateGuid)
    {
      return Invoke<BinarySerializableList<TeamTemplateData>>(service => service.GetByTemplateGuid(templateGuid));
    }

    public virtual TeamTemplateData GetById(System.Guid id)
    {
      return Invoke<TeamTemplateData>(service => service.GetById(id));
    }


  }
  #endregion
}
