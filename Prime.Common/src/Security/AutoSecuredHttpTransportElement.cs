/*
 * An HTTP transport element that answers WCF's query for ISecurityCapabilities with
 * AutoSecuredHttpSecurityCapabilities. Every other property request goes to the standard HTTP
 * transport.
 */
using System.ServiceModel.Channels;
using System.Xml;


namespace Prime.Security
{
    public class AutoSecuredHttpTransportElement : HttpTransportBindingElement, ITransportTokenAssertionProvider
    {
        public override T GetProperty<T>(BindingContext context)
        {
            if (typeof(T) == typeof(ISecurityCapabilities))
            {
                return (T)(object)new AutoSecuredHttpSecurityCapabilities();
            }
            return base.GetProperty<T>(context);
        }

        /// <summary>
        /// Returns no policy assertion element for the transport token.
        /// </summary>
        public XmlElement GetTransportTokenAssertion()
        {
            return null;
        }
    }
}
