/*
 * Forwards work-free-day queries to a remote service. Each method wraps one channel call in a
 * lambda for the inherited Invoke and returns its result unchanged. The class declares no fields,
 * so the calls can run in any order.
 */
using System;
using System.Diagnostics;

using Prime.DataObjects;
using Prime.ServiceContracts.Base;
using Prime.ServiceContracts;
using Prime.Messaging.Binary;

namespace Prime.Client.ServiceProxy.WCF.Base
{
    [DebuggerStepThrough]
    public class WorkFreeDayBaseServiceProxy : ClientProxyBase<IWorkFreeDayService>, IWorkFreeDayBaseService
    {

        public virtual BinarySerializableList<WorkFreeDayData> GetAll()
        {
            return Invoke(channel => channel.GetAll());
        }

        public virtual BinarySerializableList<WorkFreeDayData> GetByMitarbeiterId(int mitarbeiterId)
        {
            return Invoke(channel => channel.GetByMitarbeiterId(mitarbeiterId));
        }

        /// <summary>
        /// The lambda captures mitarbeiterId and datum and forwards them as given, so any time part
        /// on datum reaches the service too; the result is one item, not a list.
        /// </summary>
        public virtual WorkFreeDayData GetByMitarbeiterIdDatum(int mitarbeiterId, DateTime datum)
        {
            return Invoke(channel => channel.GetByMitarbeiterIdDatum(mitarbeiterId, datum));
        }

    }
}
