/*
 * Carries the identifiers of a time entry as a plain serializable property bag that is not tied to
 * data entities. Clone produces independent copies of it.
 */
using System;

namespace Prime.GenericDataObjects
{
    /// <summary>
    /// Used to save generic XML data objects. For example: TimeEntry data in a window without MVVM.
    /// This allows for a more flexible way to save data (because it is not bound to data entities.
    /// </summary>
    [Serializable]
    public class GenericZeitEintragData : ICloneable
    {
        #region data properties
        /// <summary>
        /// All members are value types or nullable value types, so a copy shares no mutable state
        /// with its source. The nullable ones can be null, while the others default to zero or
        /// Guid.Empty.
        /// </summary>
        public int AbteilungId { get; set; }
        public Guid? ActivityTypeGuid { get; set; }
        public int BookingSum { get; set; }
        public int? DeviceId { get; set; }
        public int FilialeId { get; set; }
        public int Id { get; set; }
        public int KundeId { get; set; }
        public int MAbteilungId { get; set; }
        public int MFilialeId { get; set; }
        public int MitarbeiterId { get; set; }
        public int? PlaceId { get; set; }
        public int ProjektId { get; set; }
        public int? TarifId { get; set; }
        public Guid TaskGuid { get; set; }
        public int VorgangId { get; set; }
        public Guid? ZuordnungsId { get; set; }
        #endregion data properties

        #region ICloneable
        /// <summary>
        /// Copies all sixteen properties one by one into a new instance. A property added to the
        /// class must also be copied here, or clones will carry its default value instead. The
        /// result is typed object, so callers cast it back.
        /// </summary>
        public object Clone()
        {
            var clonedData = new GenericZeitEintragData();
            clonedData.Id = this.Id;
            clonedData.MitarbeiterId = this.MitarbeiterId;
            clonedData.MAbteilungId = this.MAbteilungId;
            clonedData.MFilialeId = this.MFilialeId;
            clonedData.FilialeId = this.FilialeId;
            clonedData.AbteilungId = this.AbteilungId;
            clonedData.KundeId = this.KundeId;
            clonedData.ProjektId = this.ProjektId;
            clonedData.VorgangId = this.VorgangId;
            clonedData.TaskGuid = this.TaskGuid;
            clonedData.TarifId = this.TarifId;
            clonedData.ActivityTypeGuid = this.ActivityTypeGuid;
            clonedData.ZuordnungsId = this.ZuordnungsId;
            clonedData.PlaceId = this.PlaceId;
            clonedData.DeviceId = this.DeviceId;
            clonedData.BookingSum = this.BookingSum;
            return clonedData;
        }
        #endregion ICloneable
    }
}
