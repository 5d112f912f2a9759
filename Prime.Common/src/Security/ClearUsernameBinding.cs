/*
 * Builds a WCF custom binding that sends SOAP messages in binary encoding, with username
 * credentials under a transport security element, over the HTTP transport element defined
 * alongside it. The three elements are created once in the constructor, and CreateBindingElements
 * returns those same instances. Changes made to size, quotas or message version through this class
 * therefore appear in every collection it builds.
 */
using System.ServiceModel.Channels;
using System.Xml;

namespace Prime.Security
{
    public class ClearUsernameBinding : CustomBinding
    {
        public override string Scheme
        {
            get { return "http"; }
        }

        readonly BinaryMessageEncodingBindingElement encodingBindingElement;
        readonly AutoSecuredHttpTransportElement transportElement;
        readonly TransportSecurityBindingElement securityBindingElement;

        public ClearUsernameBinding()
        {
            this.encodingBindingElement = new BinaryMessageEncodingBindingElement();
            // Defaults to SOAP 1.2, and SetMessageVersion can change it afterward.
            encodingBindingElement.MessageVersion = MessageVersion.Soap12;
            this.transportElement = new AutoSecuredHttpTransportElement();
            // Username credentials carried in the message, with message protection left to the
            // transport.
            this.securityBindingElement = SecurityBindingElement.CreateUserNameOverTransportBindingElement();
        }

        public long MaxReceivedMessageSize
        {
            get { return transportElement.MaxReceivedMessageSize; }
            set { transportElement.MaxReceivedMessageSize = value; }
        }

        public override BindingElementCollection CreateBindingElements()
        {
            BindingElementCollection bindingElements = new BindingElementCollection();
            bindingElements.Add(encodingBindingElement);
            bindingElements.Add(securityBindingElement);
            // WCF expects the transport element last in the collection.
            bindingElements.Add(transportElement);
            return bindingElements;
        }

        public void SetMessageVersion(MessageVersion value)
        {
            encodingBindingElement.MessageVersion = value;
        }
        public XmlDictionaryReaderQuotas ReaderQuotas
        {
            get { return encodingBindingElement.ReaderQuotas; }
        }
    }
}
