/*
 * Lets a WCF configuration file set up a ClearUsernameBinding. The element reads a messageVersion
 * attribute that defaults to SOAP 1.2, and when configuration is applied it hands that version to
 * the binding.
 */
using System.Configuration;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;

namespace Prime.Security
{
    public class ClearUsernameBindingElement : StandardBindingElement
    {

        ConfigurationPropertyCollection properties;

        public MessageVersion MessageVersion
        {
            // Reads the value under the key registered in Properties, so the result is the
            // converted attribute or the Soap12 default.
            get { return (MessageVersion)base["messageVersion"]; }
            set { base["messageVersion"] = value; }
        }


        protected override void OnApplyConfiguration(Binding binding)
        {
            var aas = binding as ClearUsernameBinding;
            aas.SetMessageVersion(MessageVersion);
        }

        protected override System.Type BindingElementType
        {
            get { return typeof(ClearUsernameBinding); }
        }

        protected override ConfigurationPropertyCollection Properties
        {
            get
            {
                // The collection is built once and cached. It extends the base collection so the
                // standard binding attributes stay available next to messageVersion.
                if (this.properties == null)
                {
                    ConfigurationPropertyCollection properties =
                        base.Properties;
                    properties.Add(new ConfigurationProperty
                    ("messageVersion",
                    typeof(MessageVersion),
                    MessageVersion.Soap12, new MessageVersionConverter(),
                    null,
                    ConfigurationPropertyOptions.None));

                    this.properties = properties;
                }
                return this.properties;
            }
        }

    }
}
