using System.ServiceModel;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;

namespace Prime.ServiceContracts
{
    /// <summary>
    /// Interface INoWarningDayService
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de")]
    public interface INoWarningDayService
    {
        /// <summary>
        /// Gets the by id.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="withArchive">if set to <c>true</c> [with archive].</param>
        /// <returns>Prime.Messaging.Binary.BinarySerializableList&lt;Prime.DataObjects.NoWarningBookingDaysData&gt;.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<NoWarningBookingDaysData> GetByEmployeeId(int id, bool withArchive);

        /// <summary>
        /// Gets the by employee list.
        /// </summary>
        /// <param name="employees">The employees.</param>
        /// <param name="withArchive">if set to <c>true</c> [with archive].</param>
        /// <returns>Prime.Messaging.Binary.BinarySerializableList&lt;Prime.DataObjects.NoWarningBookingDaysData&gt;.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<NoWarningBookingDaysData> GetByEmployeeList(BinarySerializableListBase<int> employees, bool withArchive);
    }
}
