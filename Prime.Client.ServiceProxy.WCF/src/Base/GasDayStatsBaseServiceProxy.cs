/*
 * A client proxy for the GasDayStats service. Unlike the proxies in the Implementation namespace,
 * its contract comes straight from Prime.ServiceContracts. Each reader hands the inherited Invoke
 * a delegate that casts the service to the base contract and calls the same-named method, and the
 * reader returns Invoke's result. No state is kept.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.Runtime.ExceptionServices;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

using Prime.ServiceContracts;


using Prime.Messaging.Binary;
using Prime.DataObjects;



namespace Prime.Client.ServiceProxy.WCF.Base
{
    /// <summary>
    /// ClientProxyBase is typed on IGasDayStatsService, while this class implements only the base
    /// contract. DebuggerStepThrough skips these methods when stepping.
    /// </summary>
    [DebuggerStepThrough]
    public class GasDayStatsBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.IGasDayStatsService>, Prime.ServiceContracts.Base.IGasDayStatsBaseService
    {
    
    
        /// <summary>
        /// Virtual, so it can be overridden. The delegate captures nothing.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.GasDayStatsData> GetAll()
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.GasDayStatsData>>(delegate (Prime.ServiceContracts.IGasDayStatsService service)
            {
                return ((Prime.ServiceContracts.Base.IGasDayStatsBaseService)(service)).GetAll();
            }
            );
        }
    
    
        /// <summary>
        /// employeeId is forwarded unchanged inside the closure.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.GasDayStatsData> GetByEmployeeId(int employeeId)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.GasDayStatsData>>(delegate (Prime.ServiceContracts.IGasDayStatsService service)
            {
                return ((Prime.ServiceContracts.Base.IGasDayStatsBaseService)(service)).GetByEmployeeId(employeeId);
            }
            );
        }
    
    
        /// <summary>
        /// Looks up a single record by Guid, unlike the list reader above it. Guid.Empty is sent
        /// like any other value.
        /// </summary>
        public virtual Prime.DataObjects.GasDayStatsData GetByGuid(System.Guid guid)
        {
            return this.Invoke<Prime.DataObjects.GasDayStatsData>(delegate (Prime.ServiceContracts.IGasDayStatsService service)
            {
                return ((Prime.ServiceContracts.Base.IGasDayStatsBaseService)(service)).GetByGuid(guid);
            }
            );
        }
    }
}
