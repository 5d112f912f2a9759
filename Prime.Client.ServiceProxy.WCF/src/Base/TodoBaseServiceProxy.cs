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
#region " TodoBaseServiceProxy "
  [DebuggerStepThrough()]
  public class TodoBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.Implementation.ITodoService>, ITodoBaseService
  {
    public virtual BinarySerializableList<TodoData> GetAll()
    {
      return Invoke<BinarySerializableList<TodoData>>(service => service.GetAll());
    }

    public virtual BinarySerializableList<TodoData> GetByCustomerId(int customerId)
    {
      return Invoke<BinarySerializableList<TodoData>>(service => service.GetByCustomerId(customerId));
    }

    /// <summary>
    /// Unlike the other int filters, this parameter has no Id suffix, but it is still passed
    /// through as an int to GetByAssignedEmployee.
    /// </summary>
    public virtual BinarySerializableList<TodoData> GetByAssignedEmployee(int assignedEmployee)
    {
      return Invoke<BinarySerializableList<TodoData>>(service => service.GetByAssignedEmployee(assignedEmployee));
    }

    public virtual BinarySerializableList<TodoData> GetByProjectId(int projectId)
    {
      return Invoke<BinarySerializableList<TodoData>>(service => service.GetByProjectId(projectId));
    }

    /// <summary>
    /// The project task filter takes a Guid, while the project filter above takes an int.
    /// </summary>
    public virtual BinarySerializableList<TodoData> GetByProjectTaskGuid(System.Guid projectTaskGuid)
    {
      return Invoke<BinarySerializableList<TodoData>>(service => service.GetByProjectTaskGuid(projectTaskGuid));
    }

    public virtual BinarySerializableList<TodoData> GetByAssignedById(int assignedById)
    {
      return Invoke<BinarySerializableList<TodoData>>(service => service.GetByAssignedById(assignedById));
    }

    public virtual BinarySerializableList<TodoData> GetByCreatedById(int createdById)
    {
      return Invoke<BinarySerializableList<TodoData>>(service => service.GetByCreatedById(createdById));
    }

    public virtual TodoData GetById(int id)
    {
      return Invoke<TodoData>(service => service.GetById(id));
    }


  }
  #endregion
}
