/*
 * Describes the security the custom HTTP transport reports to WCF. It claims encryption and
 * signing in both directions and server authentication, with no client authentication or Windows
 * identity.
 */
using System.Net.Security;
using System.ServiceModel.Channels;

namespace Prime.Security
{
    public class AutoSecuredHttpSecurityCapabilities : ISecurityCapabilities
    {
        /// <summary>
        /// All five values are constants, independent of how the binding is actually configured.
        /// </summary>
        public ProtectionLevel SupportedRequestProtectionLevel
        {
            get { return ProtectionLevel.EncryptAndSign; }
        }

        public ProtectionLevel SupportedResponseProtectionLevel
        {
            get { return ProtectionLevel.EncryptAndSign; }
        }

        public bool SupportsClientAuthentication
        {
            get { return false; }
        }

        public bool SupportsClientWindowsIdentity
        {
            get { return false; }
        }

        public bool SupportsServerAuthentication
        {
            get { return true; }
        }
    }
}
