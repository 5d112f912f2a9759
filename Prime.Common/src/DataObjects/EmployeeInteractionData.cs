/*
 * Holds per-employee login and session state keyed by EmployeeId: three optional timestamps,
 * autologin and relogin flags, a session id and an action string. Key is built from MyId, which is
 * just EmployeeId, so two instances for the same employee share a key. Clone, Update and Equals
 * each touch all nine properties. Serialize and Deserialize share one field order and encode each
 * nullable date as a presence flag, followed by its value only when one is present. Runtime
 * serialization hands off to BinarySerializable, and the setters raise no change events.
 */
namespace Prime.DataObjects
{
    using System.Collections.Generic;
    using System;
    using System.IO;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    
    
    [Serializable()]
    public class EmployeeInteractionData : ICloneable, IEquatable<EmployeeInteractionData>, IUpdatable<EmployeeInteractionData>, IChangeable, ISerializable, Prime.Messaging.Binary.IBinarySerializable, INotifyPropertyChanged
    {
        
        public const string BaseKey = "EmployeeInteraction";
        
        public Prime.Common.PrimeSelectionType SelectionType
        {
            get
            {
                return Prime.Common.PrimeSelectionType.EmployeeInteraction;
            }
        }
        
        /// <summary>
        /// Boxes EmployeeId as an object. Key concatenates it, so EmployeeId 42 gives
        /// "EmployeeInteraction_42".
        /// </summary>
        public virtual object MyId
        {
            get
            {
                return this.EmployeeId;
            }
        }
        
        public virtual string Key
        {
            get
            {
                return ("EmployeeInteraction_" + this.MyId);
            }
        }
        
        public virtual string Image
        {
            get
            {
                return "EmployeeInteraction16";
            }
        }
        
        /// <summary>
        /// Returns a new dictionary on every call with the single "New" command, so callers may
        /// modify it freely.
        /// </summary>
        public virtual System.Collections.Generic.Dictionary<string, string> GetCommands()
        {
            System.Collections.Generic.Dictionary<string, string> commands = new System.Collections.Generic.Dictionary<string, string>();
            commands.Add("New", "NewEmployeeInteraction");
            return commands;
        }
        
        public int EmployeeId { get; set; }

        public System.Nullable<System.DateTime> LastWebInteraction { get; set; }

        public System.Nullable<System.DateTime> LastWebLogin { get; set; }

        public System.Nullable<System.DateTime> LastAdminLogin { get; set; }

        public bool DoAdminAutologin { get; set; }

        public bool DoWebAutoLogin { get; set; }

        public string LastWebSessionId { get; set; }

        public bool ForceRelogin { get; set; }

        public string DesiredActions { get; set; }





        public EmployeeInteractionData()
        {
        }
        /// <summary>
        /// Used when rebuilding through ISerializable. Populating this instance is left to
        /// BinarySerializable.CreateObject.
        /// </summary>
        public EmployeeInteractionData(SerializationInfo info, StreamingContext context)
        {
            Prime.Messaging.Binary.BinarySerializable.CreateObject(this, info, context);
        }
        /// <summary>
        /// Shallow copy. The strings are shared, which is harmless because strings are immutable,
        /// and the nullable dates are copied by value.
        /// </summary>
        public virtual object Clone()
        {
            EmployeeInteractionData clone = new EmployeeInteractionData();
            clone.EmployeeId = this.EmployeeId;
            clone.LastWebInteraction = this.LastWebInteraction;
            clone.LastWebLogin = this.LastWebLogin;
            clone.LastAdminLogin = this.LastAdminLogin;
            clone.DoAdminAutologin = this.DoAdminAutologin;
            clone.DoWebAutoLogin = this.DoWebAutoLogin;
            clone.LastWebSessionId = this.LastWebSessionId;
            clone.ForceRelogin = this.ForceRelogin;
            clone.DesiredActions = this.DesiredActions;
            return clone;
        }
        /// <summary>
        /// Nullable.Compare returns 0 when both sides are null or both hold equal values, and
        /// nonzero when only one is null. DateTime comparison looks only at ticks, so equal ticks
        /// with a different Kind still count as equal. Strings use ordinal ==, so null and an empty
        /// string differ.
        /// </summary>
        public virtual bool Equals(EmployeeInteractionData other)
        {
            if (other == null)
                return false;
            if ((this.EmployeeId != other.EmployeeId))
                return false;
            if ((Nullable.Compare(this.LastWebInteraction, other.LastWebInteraction) != 0))
                return false;
            if ((Nullable.Compare(this.LastWebLogin, other.LastWebLogin) != 0))
                return false;
            if ((Nullable.Compare(this.LastAdminLogin, other.LastAdminLogin) != 0))
                return false;
            if ((this.DoAdminAutologin != other.DoAdminAutologin))
                return false;
            if ((this.DoWebAutoLogin != other.DoWebAutoLogin))
                return false;
            if ((this.LastWebSessionId != other.LastWebSessionId))
                return false;
            if ((this.ForceRelogin != other.ForceRelogin))
                return false;
            if ((this.DesiredActions != other.DesiredActions))
                return false;
            return true;
        }
        /// <summary>
        /// Also copies EmployeeId, so MyId and Key can change. item must not be null, and no
        /// PropertyChanged event is raised.
        /// </summary>
        public virtual void Update(EmployeeInteractionData item)
        {
            this.EmployeeId = item.EmployeeId;
            this.LastWebInteraction = item.LastWebInteraction;
            this.LastWebLogin = item.LastWebLogin;
            this.LastAdminLogin = item.LastAdminLogin;
            this.DoAdminAutologin = item.DoAdminAutologin;
            this.DoWebAutoLogin = item.DoWebAutoLogin;
            this.LastWebSessionId = item.LastWebSessionId;
            this.ForceRelogin = item.ForceRelogin;
            this.DesiredActions = item.DesiredActions;
        }
        /// <summary>
        /// Must mirror Serialize field by field. When a flag is false, no Int64 follows, so the
        /// date is set to null and the next field is read straight away.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            this.EmployeeId = reader.ReadInt32();
            bool LastWebInteractionHasValueTemp = reader.ReadBoolean();
            // FromBinary restores the Kind that ToBinary stored along with the ticks.
            this.LastWebInteraction = (LastWebInteractionHasValueTemp ? DateTime.FromBinary(reader.ReadInt64()) : default(Nullable<System.DateTime>));
            bool LastWebLoginHasValueTemp = reader.ReadBoolean();
            this.LastWebLogin = (LastWebLoginHasValueTemp ? DateTime.FromBinary(reader.ReadInt64()) : default(Nullable<System.DateTime>));
            bool LastAdminLoginHasValueTemp = reader.ReadBoolean();
            this.LastAdminLogin = (LastAdminLoginHasValueTemp ? DateTime.FromBinary(reader.ReadInt64()) : default(Nullable<System.DateTime>));
            this.DoAdminAutologin = reader.ReadBoolean();
            this.DoWebAutoLogin = reader.ReadBoolean();
            this.LastWebSessionId = (reader.ReadString() ?? string.Empty);
            this.ForceRelogin = reader.ReadBoolean();
            this.DesiredActions = (reader.ReadString() ?? string.Empty);
        }
        /// <summary>
        /// Example: with only LastWebLogin set, the three dates take 1 byte (false), then 1 + 8
        /// bytes, then 1 byte (false), which is 11 bytes after the 4-byte EmployeeId.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(this.EmployeeId);
            writer.Write(this.LastWebInteraction.HasValue);
            if (this.LastWebInteraction.HasValue)
                writer.Write(this.LastWebInteraction.GetValueOrDefault().ToBinary());
            writer.Write(this.LastWebLogin.HasValue);
            if (this.LastWebLogin.HasValue)
                writer.Write(this.LastWebLogin.GetValueOrDefault().ToBinary());
            writer.Write(this.LastAdminLogin.HasValue);
            if (this.LastAdminLogin.HasValue)
                writer.Write(this.LastAdminLogin.GetValueOrDefault().ToBinary());
            writer.Write(this.DoAdminAutologin);
            writer.Write(this.DoWebAutoLogin);
            // Null strings are written as empty strings. After a round trip, a null
            // LastWebSessionId or DesiredActions comes back as an empty string, which Equals
            // treats as different from null.
            writer.Write((this.LastWebSessionId ?? string.Empty));
            writer.Write(this.ForceRelogin);
            writer.Write((this.DesiredActions ?? string.Empty));
        }
        
        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            Prime.Messaging.Binary.BinarySerializable.GetObjectData(this, info, context);
        }
        
        #region INotifyPropertyChanged members
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Protected hook for derived classes. It goes through the virtual
        /// RaisePropertyChangedEvent, so an override there applies here too.
        /// </summary>
        protected virtual void SetPropertyChanged(string propertyName) {
            this.RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// Raises one event with an empty property name in place of one per property. Use it after
        /// Update or Deserialize, since neither raises anything.
        /// </summary>
        public void RaiseChanges()
        {
            RaisePropertyChangedEvent("");
        }
        #endregion
    }
}
