/*
 * Forwards lookups for task-template-employee records to a remote service contract: each public
 * method wraps one call on ITaskTemplatesEmployeesService in a lambda, hands it to the inherited
 * Invoke<T>, and returns what Invoke returns. The class holds no state of its own, so the calls
 * can be made in any order. Three filters return lists, and the lookup on all three keys returns a
 * single record.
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
#region " TaskTemplatesEmployeesBaseServiceProxy "
  /// <summary>
  /// DebuggerStepThrough makes the debugger step over these thin forwarding methods instead of into
  /// them.
  /// </summary>
  [DebuggerStepThrough()]
  public class TaskTemplatesEmployeesBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.Implementation.ITaskTemplatesEmployeesService>, ITaskTemplatesEmployeesBaseService
  {
    public virtual BinarySerializableList<TaskTemplatesEmployeesData> GetAll()
    {
      return Invoke<BinarySerializableList<TaskTemplatesEmployeesData>>(service => service.GetAll());
    }

    public virtual BinarySerializableList<TaskTemplatesEmployeesData> GetByEmployeeId(int employeeId)
    {
      return Invoke<BinarySerializableList<TaskTemplatesEmployeesData>>(service => service.GetByEmployeeId(employeeId));
    }

    public virtual BinarySerializableList<TaskTemplatesEmployeesData> GetByTemplateGuid(System.Guid templateGuid)
    {
      return Invoke<BinarySerializableList<TaskTemplatesEmployeesData>>(service => service.GetByTemplateGuid(templateGuid));
    }

    public virtual BinarySerializableList<TaskTemplatesEmployeesData> GetByTaskGuid(System.Guid taskGuid)
    {
      return Invoke<BinarySerializableList<TaskTemplatesEmployeesData>>(service => service.GetByTaskGuid(taskGuid));
    }

    public virtual TaskTemplatesEmployeesData GetByTemplateGuidTaskGuidEmployeeId(System.Guid templateGuid, System.Guid taskGuid, int employeeId)
    {
      return Invoke<TaskTemplatesEmployeesData>(service => service.GetByTemplateGuidTaskGuidEmployeeId(templateGuid, taskGuid, employeeId));
    }


  }
  #endregion
}
