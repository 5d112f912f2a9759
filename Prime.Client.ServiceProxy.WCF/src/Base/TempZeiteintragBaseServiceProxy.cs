/*
 * Client proxy for ITempZeiteintragService that exposes nine list filters and one single-record
 * lookup. Each method builds a lambda that calls the same-named contract operation with its
 * argument, passes it to the inherited Invoke<T>, and returns the result untouched. The proxy
 * keeps no state, so calls are independent and can be made in any order. Ids are passed on as
 * given, with no range or zero checks before they reach the service.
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
#region " TempZeiteintragBaseServiceProxy "
  [DebuggerStepThrough()]
  public class TempZeiteintragBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.Implementation.ITempZeiteintragService>, ITempZeiteintragBaseService
  {
    public virtual BinarySerializableList<TempZeiteintragData> GetAll()
    {
      return Invoke<BinarySerializableList<TempZeiteintragData>>(service => service.GetAll());
    }

    public virtual BinarySerializableList<TempZeiteintragData> GetByAbteilungId(int abteilungId)
    {
      return Invoke<BinarySerializableList<TempZeiteintragData>>(service => service.GetByAbteilungId(abteilungId));
    }

    /// <summary>
    /// The activity type is the only filter here keyed by a Guid; every other filter in this class
    /// takes an int id.
    /// </summary>
    public virtual BinarySerializableList<TempZeiteintragData> GetByActivityTypeGuid(System.Guid activityTypeGuid)
    {
      return Invoke<BinarySerializableList<TempZeiteintragData>>(service => service.GetByActivityTypeGuid(activityTypeGuid));
    }

    public virtual BinarySerializableList<TempZeiteintragData> GetByFilialeId(int filialeId)
    {
      return Invoke<BinarySerializableList<TempZeiteintragData>>(service => service.GetByFilialeId(filialeId));
    }

    public virtual BinarySerializableList<TempZeiteintragData> GetByKundeId(int kundeId)
    {
      return Invoke<BinarySerializableList<TempZeiteintragData>>(service => service.GetByKundeId(kundeId));
    }

    public virtual BinarySerializableList<TempZeiteintragData> GetByMitarbeiterId(int mitarbeiterId)
    {
      return Invoke<BinarySerializableList<TempZeiteintragData>>(service => service.GetByMitarbeiterId(mitarbeiterId));
    }

    public virtual BinarySerializableList<TempZeiteintragData> GetByProjektId(int projektId)
    {
      return Invoke<BinarySerializableList<TempZeiteintragData>>(service => service.GetByProjektId(projektId));
    }

    public virtual BinarySerializableList<TempZeiteintragData> GetByTarifId(int tarifId)
    {
      return Invoke<BinarySerializableList<TempZeiteintragData>>(service => service.GetByTarifId(tarifId));
    }

    public virtual BinarySerializableList<TempZeiteintragData> GetByVorgangId(int vorgangId)
    {
      return Invoke<BinarySerializableList<TempZeiteintragData>>(service => service.GetByVorgangId(vorgangId));
    }

    /// <summary>
    /// GetById returns one TempZeiteintragData instead of a list; what an unknown id yields is
    /// decided by the service and Invoke, not by this method.
    /// </summary>
    public virtual TempZeiteintragData GetById(int id)
    {
      return Invoke<TempZeiteintragData>(service => service.GetById(id));
    }


  }
  #endregion
}
