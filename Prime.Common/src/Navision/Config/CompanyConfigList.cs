/*
 * Holds CompanyConfig entries in an untyped CollectionBase list, read from a CompanySettings root
 * element. The indexer casts entries back to CompanyConfig, and a company can be looked up by its
 * request name.
 */
using System.Collections;
using System.Xml.Serialization;

namespace Prime.Navision.Config
{
    [System.Serializable]
    [XmlRoot("CompanySettings")]
    public class CompanyConfigList : CollectionBase
    {
        [XmlArray("Company")]
        public CompanyConfig this[int index]
        {
            get
            {
                return (CompanyConfig) InnerList[index];
            }
            set
            {
                InnerList[index] = value;
            }
        }


        public virtual void Add(CompanyConfig cs)
        {
            InnerList.Add(cs);
        }

        public CompanyConfig FindCompanyByRequestName(string companyRequestName)
        {
            foreach (CompanyConfig cf in InnerList)
            {

                // Both sides are lowercased, so the match ignores case. A null NameForRequest or a
                // null argument throws, and null is returned when nothing matches.
                if (cf.NameForRequest.ToLower() == companyRequestName.ToLower())
                {
                    return cf;
                }
            }


            return null;
        }


    }
}
