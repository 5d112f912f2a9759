/*
 * Carries batch changes to the travel-cost settings: vehicles, categories, countries and
 * business-trip durations. No constructor creates the batches, so each is null until assigned.
 */
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System;

namespace Prime.Messaging
{
    [Serializable]
    public class TravelCostSettingsMessage
    {
        public BatchUpdateRequestBinarySerializable<TravelVehicleData> Vehicles { get; set; }

        public BatchUpdateRequestBinarySerializable<TravelCategoryData> Categories { get; set; }

        public BatchUpdateRequestBinarySerializable<TravelCountryData> Countries { get; set; }

        public BatchUpdateRequestBinarySerializable<TravelConstrainData> BusinessTripDurations { get; set; }
    }
}
