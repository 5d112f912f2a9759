/*
 * A client proxy for the finished booking days service, following the same pattern as the archive
 * proxy. Every reader places its arguments in a delegate that casts the supplied service to the
 * base contract and calls the same method, and the inherited Invoke runs that delegate. The class
 * holds no fields.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.Runtime.ExceptionServices;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

using Prime.ServiceContracts.Implementation;


using Prime.Messaging.Binary;
using Prime.DataObjects;



namespace Prime.Client.ServiceProxy.WCF.Base
{
    /// <summary>
    /// DebuggerStepThrough keeps the debugger out of these wrappers. The class exposes only the
    /// base contract's three readers.
    /// </summary>
    [DebuggerStepThrough]
    public class FinishedBookingDaysBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.Implementation.IFinishedBookingDaysService>, Prime.ServiceContracts.Base.IFinishedBookingDaysBaseService
    {
    
    
        /// <summary>
        /// The cast inside the delegate throws InvalidCastException if the instance from Invoke
        /// does not implement the base contract.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.FinishedBookingDaysData> GetAll()
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.FinishedBookingDaysData>>(delegate (Prime.ServiceContracts.Implementation.IFinishedBookingDaysService service)
            {
                return ((Prime.ServiceContracts.Base.IFinishedBookingDaysBaseService)(service)).GetAll();
            }
            );
        }
    
    
        /// <summary>
        /// employeeId is captured and forwarded with no validation.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.FinishedBookingDaysData> GetByEmployeeId(int employeeId)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.FinishedBookingDaysData>>(delegate (Prime.ServiceContracts.Implementation.IFinishedBookingDaysService service)
            {
                return ((Prime.ServiceContracts.Base.IFinishedBookingDaysBaseService)(service)).GetByEmployeeId(employeeId);
            }
            );
        }
    
    
        /// <summary>
        /// day keeps its time-of-day part and Kind, because this proxy does not normalise it. The
        /// result is one record rather than a list.
        /// </summary>
        public virtual Prime.DataObjects.FinishedBookingDaysData GetByEmployeeIdDay(int employeeId, System.DateTime day)
        {
            return this.Invoke<Prime.DataObjects.FinishedBookingDaysData>(delegate (Prime.ServiceContracts.Implementation.IFinishedBookingDaysService service)
            {
                return ((Prime.ServiceContracts.Base.IFinishedBookingDaysBaseService)(service)).GetByEmployeeIdDay(employeeId, day);
            }
            );
        }
    }
}
