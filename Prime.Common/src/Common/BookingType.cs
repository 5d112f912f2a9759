using System.Runtime.Serialization;

namespace Prime.Common
{
    /// <summary>
    /// Technische Typ einer IEUEntity-Klasse
    /// </summary>
    [DataContract( Name = "BookingType", Namespace = "Prime.Common" )]
    public enum BookingType
    {
        /// <summary>
        /// a customer
        /// </summary>
        [EnumMember]
        Customer = 0,

        /// <summary>
        /// a project
        /// </summary>
        [EnumMember]
        Project = 1,

        /// <summary>
        /// Under DataContract, only members marked EnumMember can be serialized. A new value needs
        /// the attribute too.
        /// </summary>
        [EnumMember]
        ProjectTask = 2
    }
}
