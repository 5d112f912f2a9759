/*
 * Data-contract record that maps a customer, a project and a project task, giving the task both as
 * an id and as a Guid.
 */
using System;
using System.Runtime.Serialization;

namespace Prime.ListObjects.DalleNor
{
    [DataContract(Name = "DalleNorMappingListData", Namespace = "Prime.ListObjects.DalleNor")]
    public class DalleNorMappingListData
    {
        [DataMember(Name = "CustomerId")]
        public int CustomerId { get; set; }
        [DataMember(Name = "ProjectId")]
        public int ProjectId { get; set; }
        [DataMember(Name = "ProjectTaskId")]
        public int ProjectTaskId { get; set; }
        /// <summary>
        /// The serialized name keeps the spelling ProjectTaskGuId, so renaming the property does
        /// not change the contract.
        /// </summary>
        [DataMember(Name = "ProjectTaskGuId")]
        public Guid ProjectTaskGuid { get; set; }
    }
}
