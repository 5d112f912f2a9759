using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// Base interface for HolidayBaseService.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IHolidayBaseService
    {
        /// <summary>
        /// Gets all Holiday objects.
        /// </summary>
        /// <returns>List of HolidayData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<HolidayData> GetAll();
        /// <summary>
        /// Gets all Holiday objects of one Bundesland.
        /// </summary>
        /// <param name="bundeslandId">BundeslandId of Holiday.</param>
        /// <returns>List of HolidayData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<HolidayData> GetByBundeslandId(int bundeslandId);
        /// <summary>
        /// Gets all HolidayData of one Bundesland, one IsArbeitstag, and one Datum.
        /// </summary>
        /// <param name="bundeslandId">BundeslandId of Holiday.</param>
        /// <param name="isArbeitstag">IsArbeitstag of Holiday.</param>
        /// <param name="datum">Datum of Holiday.</param>
        /// <returns>List of HolidayData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<HolidayData> GetByBundeslandIdIsArbeitstagDatum(int bundeslandId, int isArbeitstag, DateTime datum);
        /// <summary>
        /// Gets a Holiday with the given Bundesland and Datum from the database.
        /// </summary>
        /// <param name="bundeslandId">BundeslandId of Holiday.</param>
        /// <param name="datum">Datum of Holiday.</param>
        /// <returns>HolidayData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        HolidayData GetByBundeslandIdDatum(int bundeslandId, DateTime datum);
    }
}
