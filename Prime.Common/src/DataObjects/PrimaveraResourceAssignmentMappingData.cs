/*
 * Holds one mapping row that links an integer assignment id to a project id, a task Guid and an
 * employee id, none of them nullable. Serialize and Deserialize use a fixed 28-byte layout with no
 * presence flags, written and read in the same field order, so the two must change together.
 * Clone, Equals and Update copy or compare the four properties in declaration order, and
 * BinarySerializable handles the ISerializable path through the constructor and GetObjectData.
 * Setters raise no PropertyChanged events, and RaiseChanges signals a full refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.IO;
using Prime.Messaging.Binary;
using Prime.CacheInterfaces;
using Prime.Common;

namespace Prime.DataObjects
{
    [Serializable]
    public class PrimaveraResourceAssignmentMappingData : IPrimeData, ICloneable, IEquatable<PrimaveraResourceAssignmentMappingData>, IUpdatable<PrimaveraResourceAssignmentMappingData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        public const string BaseKey = "PrimaveraResourceAssignmentMapping";
        public virtual string Text { get { return string.Empty; } }
        public bool ItemActive { get { return true; } }
        public bool IsVisible(IUserInterfaceSettings userSettings, ICacheManager manager, bool parentActive, bool ignoreActive) { return true; }
        public PrimeSelectionType SelectionType { get { return PrimeSelectionType.PrimaveraResourceAssignmentMapping; } }
        /// <summary>
        /// The identity is the assignment id alone, so for an id of 7 the key is
        /// "PrimaveraResourceAssignmentMapping_7", whatever the other three fields hold.
        /// </summary>
        public virtual object MyId { get { return RessourceAssignmentId; } }
        public virtual string Key { get { return "PrimaveraResourceAssignmentMapping_" + MyId; } }
        public virtual string Image { get { return "PrimaveraResourceAssignmentMapping16"; } }

        /// <summary>
        /// Returns a new dictionary on each call with the single entry "New" mapped to
        /// "NewPrimaveraResourceAssignmentMapping".
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            Dictionary<string, string> commands = new Dictionary<string, string>(0);

            commands.Add("New", "NewPrimaveraResourceAssignmentMapping");
            return commands;
        }

        public int RessourceAssignmentId { get; set; }
        public int PrimeProjectId { get; set; }
        public System.Guid PrimePojectTaskGuid { get; set; }
        public int PrimeEmployeeId { get; set; }

        /// <summary>
        /// Constructs a new <see cref="PrimaveraResourceAssignmentMappingData"/>.
        /// </summary>
        public PrimaveraResourceAssignmentMappingData()
        {
        }

        /// <summary>
        /// Deserialization constructor for <see cref="PrimaveraResourceAssignmentMappingData"/>.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo"/> to populate with data.</param>
        /// <param name="context">The destination for this serialization.</param>
        public PrimaveraResourceAssignmentMappingData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }


        /// <summary>
        /// Copies the state of an object.
        /// </summary>
        /// <returns>A copy of the object.</returns>
        public virtual object Clone()
        {
            // All four members are value types, so the copy shares no state with the source and
            // starts with no PropertyChanged subscribers.
            PrimaveraResourceAssignmentMappingData res = new PrimaveraResourceAssignmentMappingData();
            res.RessourceAssignmentId = RessourceAssignmentId;
            res.PrimeProjectId = PrimeProjectId;
            res.PrimePojectTaskGuid = PrimePojectTaskGuid;
            res.PrimeEmployeeId = PrimeEmployeeId;

            return res;
        }

        /// <summary>
        /// Compares data with a <see cref="PrimaveraResourceAssignmentMappingData"/>-object.
        /// </summary>
        /// <param name="other">The other <see cref="PrimaveraResourceAssignmentMappingData"/>-object.</param>
        /// <returns>if any field is different returns false elsewise true.</returns>
        public virtual bool Equals(PrimaveraResourceAssignmentMappingData other)
        {
            // Returns false on null or at the first differing member. The task Guid is compared by
            // value.
            if (other == null)
            {
                return false;
            }
            if (this.RessourceAssignmentId != other.RessourceAssignmentId)
            {
                return false;
            }
            if (this.PrimeProjectId != other.PrimeProjectId)
            {
                return false;
            }
            if (this.PrimePojectTaskGuid != other.PrimePojectTaskGuid)
            {
                return false;
            }
            if (this.PrimeEmployeeId != other.PrimeEmployeeId)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Overwrites all four members, the key-forming assignment id included, without raising
        /// PropertyChanged. A null item throws NullReferenceException.
        /// </summary>
        public virtual void Update(PrimaveraResourceAssignmentMappingData item)
        {
            this.RessourceAssignmentId = item.RessourceAssignmentId;
            this.PrimeProjectId = item.PrimeProjectId;
            this.PrimePojectTaskGuid = item.PrimePojectTaskGuid;
            this.PrimeEmployeeId = item.PrimeEmployeeId;
        }

        /// <summary>
        /// Reads the four members in the order Serialize writes them. Because the layout has no
        /// flags or lengths, a reordering in either method goes undetected and silently swaps
        /// values.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            this.RessourceAssignmentId = reader.ReadInt32();
            this.PrimeProjectId = reader.ReadInt32();
            // new Guid(byte[]) rebuilds the value from the same 16-byte order that ToByteArray
            // produced.
            this.PrimePojectTaskGuid = new Guid(reader.ReadBytes(16));
            this.PrimeEmployeeId = reader.ReadInt32();
        }

        public virtual void Serialize(BinaryWriter writer)
        {
            // The layout is the assignment id (4 bytes), project id (4), task Guid from
            // ToByteArray (16) and employee id (4). That makes 28 bytes for every instance.
            writer.Write(this.RessourceAssignmentId);
            writer.Write(this.PrimeProjectId);
            writer.Write(this.PrimePojectTaskGuid.ToByteArray());
            writer.Write(this.PrimeEmployeeId);
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if(PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        protected virtual void SetPropertyChanged(string propertyName)
        {
            this.RaisePropertyChangedEvent(propertyName);
        }
        /// <summary>
        /// An empty property name tells listeners that every property may have changed.
        /// </summary>
        public void RaiseChanges()
        {
            RaisePropertyChangedEvent("");
        }
    }
}
