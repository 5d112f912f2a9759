/*
 * Proxies ITimeRoundingRuleService with two calls routed through the inherited Invoke<T>: GetAll
 * asks for all rules, and GetById fetches one by its int id.
 */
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
#region " TimeRoundingRuleBaseServiceProxy "
  /// <summary>
  /// DebuggerStepThrough keeps the debugger from stopping inside these one-line forwarding methods.
  /// </summary>
  [DebuggerStepThrough()]
  public class TimeRoundingRuleBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.ITimeRoundingRuleService>, ITimeRoundingRuleBaseService
  {
    public virtual BinarySerializableList<TimeRoundingRuleData> GetAll()
    {
      return Invoke<BinarySerializableList<TimeRoundingRuleData>>(service => service.GetAll());
    }

    public virtual TimeRoundingRuleData GetById(int id)
    {
      return Invoke<TimeRoundingRuleData>(service => service.GetById(id));
    }


  }
  #endregion
}
