/*
 * Holds the settings for an update cycle: an optional start time, five integer timing values and
 * an update URL, with member-wise Clone, Equals and Update helpers. The class implements no
 * interfaces, so these methods are reached only through calls on this type itself.
 */
using System;
using System.Xml.Serialization;
using System.ServiceModel;
using Prime.Common;

namespace Prime.DataObjects
{
    [Serializable]
    public class PrimeUpdateData
    {
        public DateTime? UpdateStartTime { get; set; }
        public int CheckIntervall { get; set; }
        public int InitialWarning { get; set; }
        public int LastWarning { get; set; }
        public int ShutDownTime { get; set; }
        public int ServiceTime { get; set; }
        public string UpdateUrl { get; set; }

        public PrimeUpdateData()
        {
        }

        public virtual object Clone()
        {
            PrimeUpdateData __result = new PrimeUpdateData();
            __result.UpdateStartTime = UpdateStartTime;
            __result.CheckIntervall = CheckIntervall;
            __result.InitialWarning = InitialWarning;
            __result.LastWarning = LastWarning;
            __result.ShutDownTime = ShutDownTime;
            __result.ServiceTime = ServiceTime;
            __result.UpdateUrl = UpdateUrl;
            return __result;
        }

        /// <summary>
        /// Overloads rather than overrides object.Equals, so dictionaries and other collections
        /// still use reference equality; a null UpdateStartTime equals only another null.
        /// </summary>
        public virtual bool Equals(PrimeUpdateData other)
        {
            if (other == null) return false;
            if (this.UpdateStartTime != other.UpdateStartTime) return false;
            if (this.CheckIntervall != other.CheckIntervall) return false;
            if (this.InitialWarning != other.InitialWarning) return false;
            if (this.LastWarning != other.LastWarning) return false;
            if (this.ShutDownTime != other.ShutDownTime) return false;
            if (this.ServiceTime != other.ServiceTime) return false;
            if (this.UpdateUrl != other.UpdateUrl) return false;

            return true;
        }

        /// <summary>
        /// Overwrites every member from item, which must not be null.
        /// </summary>
        public virtual void Update(PrimeUpdateData item)
        {
            this.UpdateStartTime = item.UpdateStartTime;
            this.CheckIntervall = item.CheckIntervall;
            this.InitialWarning = item.InitialWarning;
            this.LastWarning = item.LastWarning;
            this.ShutDownTime = item.ShutDownTime;
            this.ServiceTime = item.ServiceTime;
            this.UpdateUrl = item.UpdateUrl;
        }
    }
}
