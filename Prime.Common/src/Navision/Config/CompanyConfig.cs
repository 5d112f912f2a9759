using System.Xml.Serialization;

namespace Prime.Navision.Config
{
    [System.Serializable]
    [XmlType("Company")] // The name that your class should have when serialized to Xml (default = "CompanyConfig")
    public class CompanyConfig
    {
        private string fullName;

        [XmlElement] // The attribute should be serialized as an element
        public string FullName
        {
            get { return fullName; }
            set { fullName = value; }
        }

        [XmlElement] // The attribute should be serialized as an element
        public string NameForRequest { get; set; }

        [XmlElement] // The attribute should be serialized as an element
        public string Filename { get; set; }
        [XmlElement] // The attribute should be serialized as an element

        public bool IsExternal { get; set; }
        [XmlElement] // The attribute should be serialized as an element

        public string User { get; set; }

        [XmlElement] // The attribute should be serialized as an element
        public string Password { get; set; }

        [XmlElement] // The attribute should be serialized as an element
        public string Url { get; set; }

        [XmlElement] // The attribute should be serialized as an element
        public string ConnectionString { get; set; }

        /// <summary>
        /// StartId and CheckSum are XmlIgnore, so they are never read from the configuration and
        /// keep their defaults (0 and null) until code sets them.
        /// </summary>
        private int startId;

        [XmlIgnore]  // The attribute shouldn't be serialized 
        public int StartId
        {
            get { return startId; }
            set { startId = value; }
        }

        /// <summary>
        /// Nullable so that "no checksum yet" stays distinct from a checksum of zero.
        /// </summary>
        private decimal? checkSum;

        [XmlIgnore]  // The attribute shouldn't be serialized 
        public decimal? CheckSum
        {
            get { return checkSum; }
            set { checkSum = value; }
        }
    }
}
