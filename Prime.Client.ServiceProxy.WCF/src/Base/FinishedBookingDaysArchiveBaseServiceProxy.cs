/*
 * A client proxy for the finished booking days archive service. Each method builds a delegate that
 * casts the supplied service to the base contract and calls the matching reader, then returns the
 * result of passing that delegate to the inherited Invoke. One reader takes two keys, an employee
 * id and a day. The class keeps no state.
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
    /// DebuggerStepThrough makes the debugger skip these methods. Callers see only the base
    /// contract, while ClientProxyBase works with the implementation contract.
    /// </summary>
    [DebuggerStepThrough]
    public class FinishedBookingDaysArchiveBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.Implementation.IFinishedBookingDaysArchiveService>, Prime.ServiceContracts.Base.IFinishedBookingDaysArchiveBaseService
    {
    
    
        /// <summary>
        /// Virtual, so a derived proxy can override it. The explicit cast selects GetAll from the
        /// base contract.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.FinishedBookingDaysArchiveData> GetAll()
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.FinishedBookingDaysArchiveData>>(delegate (Prime.ServiceContracts.Implementation.IFinishedBookingDaysArchiveService service)
            {
                return ((Prime.ServiceContracts.Base.IFinishedBookingDaysArchiveBaseService)(service)).GetAll();
            }
            );
        }
    
    
        /// <summary>
        /// employeeId is forwarded unchanged, and this proxy does not check its range.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.FinishedBookingDaysArchiveData> GetByEmployeeId(int employeeId)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.FinishedBookingDaysArchiveData>>(delegate (Prime.ServiceContracts.Implementation.IFinishedBookingDaysArchiveService service)
            {
                return ((Prime.ServiceContracts.Base.IFinishedBookingDaysArchiveBaseService)(service)).GetByEmployeeId(employeeId);
            }
            );
        }
    
    
        /// <summary>
        /// Both arguments are captured, and day is sent as the full DateTime, including any time of
        /// day and Kind. For example, noon on a date is not cut back to midnight here.
        /// </summary>
        public virtual Prime.DataObjects.FinishedBookingDaysArchiveData GetByEmployeeIdDay(int employeeId, System.DateTime day)
        {
            return this.Invoke<Prime.DataObjects.FinishedBookingDaysArchiveData>(delegate (Prime.ServiceContracts.Implementation.IFinishedBookingDaysArchiveService service)
            {
                return ((Prime.ServiceContracts.Base.IFinishedBookingDaysArchiveBaseService)(service)).GetByEmployeeIdDay(employeeId, day);
            }
            );
        }
    }
}
