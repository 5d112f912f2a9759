/*
 * Forwards task-template-task lookups to ITaskTemplatesTasksService through the inherited
 * Invoke<T>, one contract call per method, with no state kept in the proxy. Lists come back for
 * all rows, for a template and for a parent Guid; GetByGuid returns a single record.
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
#region " TaskTemplatesTasksBaseServiceProxy "
  [DebuggerStepThrough()]
  public class TaskTemplatesTasksBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.Implementation.ITaskTemplatesTasksService>, ITaskTemplatesTasksBaseService
  {
    public virtual BinarySerializableList<TaskTemplatesTasksData> GetAll()
    {
      return Invoke<BinarySerializableList<TaskTemplatesTasksData>>(service => service.GetAll());
    }

    public virtual BinarySerializableList<TaskTemplatesTasksData> GetByTemplateGuid(System.Guid templateGuid)
    {
      return Invoke<BinarySerializableList<TaskTemplatesTasksData>>(service => service.GetByTemplateGuid(templateGuid));
    }

    public virtual BinarySerializableList<TaskTemplatesTasksData> GetByParentGuid(System.Guid parentGuid)
    {
      return Invoke<BinarySerializableList<TaskTemplatesTasksData>>(service => service.GetByParentGuid(parentGuid));
    }

    /// <summary>
    /// The lambda captures guid, so the value the caller passed is the one sent to the service when
    /// Invoke runs the delegate.
    /// </summary>
    public virtual TaskTemplatesTasksData GetByGuid(System.Guid guid)
    {
      return Invoke<TaskTemplatesTasksData>(service => service.GetByGuid(guid));
    }


  }
  #endregion
}
