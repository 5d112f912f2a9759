/*
 * Declares a tree-node lookup contract whose single method has no OperationContract, so WCF does
 * not expose it as an operation.
 */
using System.Net.Security;
using System.ServiceModel;

using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Models;

namespace Prime.ServiceContracts
{
    [ServiceContract(Namespace = "http://timetracking.example", SessionMode = SessionMode.Allowed, ProtectionLevel = ProtectionLevel.None)]
    public interface ITreeService
    {
        TreeNodeModel GetTreeItemByTreeId(string what, int employeeId, PrimeSettingsData settings, bool force);
    }
}
