/*
 * Adds no members of its own. It exposes the inherited resource-assignment proxy under the full
 * IPrimaveraResourceAssignmentService contract as well as the base interface.
 */
using System.Diagnostics;

using Prime.ServiceContracts.Implementation;
using Prime.ServiceContracts.Base;

namespace Prime.Client.ServiceProxy.WCF.Base
{
    [DebuggerStepThrough()]
    public class PrimaveraResourceAssignmentServiceProxy : PrimaveraResourceAssignmentBaseServiceProxy, IPrimaveraResourceAssignmentService, IPrimaveraResourceAssignmentBaseService
    {

    }
}
