/*
 * A client proxy for the finish day request workflow service. Each method captures its arguments
 * in an anonymous delegate and gives it to the inherited Invoke. The delegate casts the service
 * instance to the base contract and calls the same-named method. The method returns what Invoke
 * yields. Besides GetAll and GetById, two list readers filter on separate int parameters, and
 * nothing here orders or combines them.
 */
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
    /// The base type is bound to the implementation contract, while the class implements only the
    /// base contract. DebuggerStepThrough keeps the debugger from stepping into these wrappers.
    /// </summary>
    [DebuggerStepThrough]
    public class FinishDayRequestWorkflowBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.Implementation.IFinishDayRequestWorkflowService>, Prime.ServiceContracts.Base.IFinishDayRequestWorkflowBaseService
    {
    
    
        /// <summary>
        /// Virtual for overriding. The delegate captures nothing and only performs the cast and the
        /// call.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.FinishDayRequestWorkflowData> GetAll()
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.FinishDayRequestWorkflowData>>(delegate (Prime.ServiceContracts.Implementation.IFinishDayRequestWorkflowService service)
            {
                return ((Prime.ServiceContracts.Base.IFinishDayRequestWorkflowBaseService)(service)).GetAll();
            }
            );
        }
    
    
        /// <summary>
        /// proposalById is forwarded as given, with zero or negative values included, because this
        /// proxy does no range check.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.FinishDayRequestWorkflowData> GetByProposalById(int proposalById)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.FinishDayRequestWorkflowData>>(delegate (Prime.ServiceContracts.Implementation.IFinishDayRequestWorkflowService service)
            {
                return ((Prime.ServiceContracts.Base.IFinishDayRequestWorkflowBaseService)(service)).GetByProposalById(proposalById);
            }
            );
        }
    
    
        /// <summary>
        /// A separate reader from GetByProposalById even though both take one int. Passing a value
        /// meant for one to the other compiles silently, so the right method must be chosen by
        /// name.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.FinishDayRequestWorkflowData> GetByAnsweredBy(int answeredBy)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.FinishDayRequestWorkflowData>>(delegate (Prime.ServiceContracts.Implementation.IFinishDayRequestWorkflowService service)
            {
                return ((Prime.ServiceContracts.Base.IFinishDayRequestWorkflowBaseService)(service)).GetByAnsweredBy(answeredBy);
            }
            );
        }
    
    
        /// <summary>
        /// Returns a single record rather than a list. The id is captured by the closure and sent
        /// unchanged.
        /// </summary>
        public virtual Prime.DataObjects.FinishDayRequestWorkflowData GetById(int id)
        {
            return this.Invoke<Prime.DataObjects.FinishDayRequestWorkflowData>(delegate (Prime.ServiceContracts.Implementation.IFinishDayRequestWorkflowService service)
            {
                return ((Prime.ServiceContracts.Base.IFinishDayRequestWorkflowBaseService)(service)).GetById(id);
            }
            );
        }
    }
}
