/*
 * Base result type serialized by data contract, which starts as ReturnCode Ok with description
 * "Ok" until a caller sets another code.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Prime.Common;

namespace Prime.ListObjects.DalleNor
{
    [DataContract(Name = "BaseDalleNorResult", Namespace = "Prime.ListObjects.DalleNor")]
    public class BaseDalleNorResult
    {
        public BaseDalleNorResult()
        {
            ReturnCode = DalleNorReturnCodes.Ok;
            ReturnCodeDescription = "Ok";
        }
        [DataMember(Name = "ReturnCode")]
        public DalleNorReturnCodes ReturnCode { get; set; }
        
        /// <summary>
        /// It has no DataMember, so the data contract serializer leaves it out, and XmlIgnore keeps
        /// it out of XML serialization too.
        /// </summary>
        [XmlIgnore]
        public int RecordId { get; set; }

        [DataMember(Name = "ReturnCodeDescription")]
        public string ReturnCodeDescription { get; set; }
    }
}
