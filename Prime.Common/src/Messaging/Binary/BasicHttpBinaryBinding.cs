/*
 * Makes a BasicHttpBinding that can send messages in binary encoding instead of text. The
 * constructors chain down to a security mode and a flag. CreateBindingElements takes the stack the
 * base binding builds and, when the flag is set, swaps its encoding element for a binary one at
 * the same position.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.Xml.Serialization;

namespace Prime.Messaging.Binary
{
    public class BasicHttpBinaryBinding : BasicHttpBinding
    {
        public BasicHttpBinaryBinding()
            : this(BasicHttpSecurityMode.None)
        { }

        public BasicHttpBinaryBinding(BasicHttpSecurityMode securityMode)
            : this(securityMode, true)
        { }

        public BasicHttpBinaryBinding(BasicHttpSecurityMode securityMode, bool binaryEncoding)
            : base(securityMode)
        {
            BinaryEncoding = true;
            this.BinaryEncoding = binaryEncoding;
        }

        public bool BinaryEncoding { get; set; }

        public override BindingElementCollection CreateBindingElements()
        {
            var bindingElements = base.CreateBindingElements();

            if (BinaryEncoding)
            {
                // replace TextMessageEncoding with BinaryMessageEncoding
                for (int i = bindingElements.Count - 1; i >= 0; i--)
                {
                    var element = bindingElements[i];

                    // IsSubclassOf matches any concrete encoding element. The first one found
                    // scanning from the end is replaced in place and the loop stops; if there is
                    // none, the collection comes back unchanged.
                    if (element.GetType().IsSubclassOf(typeof(MessageEncodingBindingElement)))
                    {
                        bindingElements.RemoveAt(i);
                        bindingElements.Insert(i, new BinaryMessageEncodingBindingElement());
                        break;
                    }
                }
            }

            return bindingElements;
        }
    }
}
