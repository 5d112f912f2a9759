/*
 * Proxy for the update-settings contract: its one method hands a parameterless call to the
 * inherited Invoke and returns the settings it yields.
 */
using System.Diagnostics;
using Prime.DataObjects;
using Prime.ServiceContracts;

namespace Prime.Client.ServiceProxy.WCF
{
    [DebuggerStepThrough]
    public class PrimeUpdateServiceProxy : ClientProxyBase<IPrimeUpdateService>, IPrimeUpdateService
    {
        #region IPrimeUpdateService Members

        public PrimeUpdateData GetUpdateSettings()
        {
            return Invoke(service => service.GetUpdateSettings());
        }

        #endregion
    }
}
