/*
 * Reads a configuration section by deserializing its XML node into a CompanyConfigList, which is
 * returned as the section object.
 */
using System.Configuration;
using System.Xml;
using System.Xml.Serialization;

namespace Prime.Navision.Config
{
    public class CompanySectionHandler : IConfigurationSectionHandler
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            XmlSerializer ser = new XmlSerializer(typeof(CompanyConfigList));

            return ser.Deserialize(new XmlNodeReader(section));
        }
    }
}
