/*
 * Forwards web-settings queries to a remote service. Each method hands one channel call to the
 * inherited Invoke and returns its result unchanged, and the class declares no fields.
 */
using System;
using System.Diagnostics;

using Prime.DataObjects;
using Prime.ServiceContracts.Base;
using Prime.ServiceContracts.Implementation;
using Prime.Messaging.Binary;

namespace Prime.Client.ServiceProxy.WCF.Base
{
    [DebuggerStepThrough]
    public class WebSettingsBaseServiceProxy : ClientProxyBase<IWebSettingsService>, IWebSettingsBaseService
    {

        public virtual BinarySerializableList<WebSettingsData> GetAll()
        {
            return Invoke(channel => channel.GetAll());
        }

        /// <summary>
        /// Looks up a single settings object by employee id, whereas GetById looks one up by its
        /// Guid; both forward the key unchanged.
        /// </summary>
        public virtual WebSettingsData GetByEmployeeId(int employeeId)
        {
            return Invoke(channel => channel.GetByEmployeeId(employeeId));
        }

        public virtual WebSettingsData GetById(Guid id)
        {
            return Invoke(channel => channel.GetById(id));
        }

    }
}
