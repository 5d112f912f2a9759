/*
 * Wraps ITeamAssignmentService for client use: each method passes the inherited Invoke<T> a lambda
 * that calls the matching contract operation, and returns its result unchanged. The employee and
 * template filters yield lists, and the pair of template Guid and employee id selects one record.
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
#region " TeamAssignmentBaseServiceProxy "
  [DebuggerStepThrough()]
  public class TeamAssignmentBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.Implementation.ITeamAssignmentService>, ITeamAssignmentBaseService
  {
    public virtual BinarySerializableList<TeamAssignmentData> GetAll()
    {
      return Invoke<BinarySerializableList<TeamAssignmentData>>(service => service.GetAll());
    }

    public virtual BinarySerializableList<TeamAssignmentData> GetByEmployeeId(int employeeId)
    {
      return Invoke<BinarySerializableList<TeamAssignmentData>>(service => service.GetByEmployeeId(employeeId));
    }

    public virtual BinarySerializableList<TeamAssignmentData> GetByTemplateId(System.Guid templateId)
    {
      return Invoke<BinarySerializableList<TeamAssignmentData>>(service => service.GetByTemplateId(templateId));
    }

    /// <summary>
    /// Template ids here are Guids while employee ids are ints; the proxy forwards both as given,
    /// without checking them.
    /// </summary>
    public virtual TeamAssignmentData GetByTemplateIdEmployeeId(System.Guid templateId, int employeeId)
    {
      return Invoke<TeamAssignmentData>(service => service.GetByTemplateIdEmployeeId(templateId, employeeId));
    }


  }
  #endregion
}
