/*
 * Declares the WCF contract for reading EmployeeBookingFavoriteData. It offers list lookups by
 * activity type Guid, employee id and pay scale id, plus GetById for one item.
 */
using System.ServiceModel;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;


namespace Prime.ServiceContracts.Base
{
  [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed,
 Namespace = "http://services.example")]
  public interface IEmployeeBookingFavoriteBaseService
  {

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeeBookingFavoriteData> GetAll();

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeeBookingFavoriteData> GetByActivityType(System.Guid activityType);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeeBookingFavoriteData> GetByEmployeeId(System.Int32 employeeId);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeeBookingFavoriteData> GetByPayScaleId(System.Int32 payScaleId);

    /// <summary>
    /// This Id is a Guid, unlike the Int32 EmployeeId and PayScaleId keys. Callers therefore need
    /// the favorite's own Guid, not an Int32, to fetch one record.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    EmployeeBookingFavoriteData GetById(System.Guid id);

  }
}
