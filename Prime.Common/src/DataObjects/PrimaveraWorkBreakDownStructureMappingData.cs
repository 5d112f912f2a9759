using Prime.Common;
using System;
using System.Runtime.Serialization;
using Prime.Messaging.Binary;
using System.Collections.Generic;
using Prime.CacheInterfaces;
using System.ComponentModel;
using System.IO;

namespace Prime.DataObjects
{
    /// <summary>
    /// Link between one external WBS element and one internal project task. PrimaveraWbsId alone is
    /// used for MyId and Key. All four fields take part in Equals, Clone, Update and the binary
    /// format.
    /// </summary>
    [Serializable()]
    public class PrimaveraWorkBreakDownStructureMappingData : IPrimeData, ICloneable,
                                                    IEquatable<PrimaveraWorkBreakDownStructureMappingData>, IUpdatable<PrimaveraWorkBreakDownStructureMappingData>, IChangeable,
                                                    ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        #region Interface Implementations

        /// <summary>
        /// The base (tree) key for Primavera Work Breakdown Structure Mappings.
        /// </summary>
        public const string BaseKey = "PrimaveraWorkBreakDownStructureMapping";

        /// <summary>
        /// User readable text.
        /// </summary>
        public virtual string Text
        {
            // Mapping rows have no display name, so every mapping shows an empty string.
            get { return string.Empty; }
        }

        /// <summary>
        /// Active flag.
        /// </summary>
        public bool ItemActive
        {
            get { return true; }
        }

        /// <summary>
        /// Visibility determiner.
        /// </summary>
        /// <param name="userSettings">User UI settings.</param>
        /// <param name="manager">Cache manager.</param>
        /// <param name="parentActive">The active state of the parent object</param>
        /// <param name="ignoreActive">Normally the active state of the child object is ignored and the parent object is used.</param>
        /// <returns>True if the item is visible.</returns>
        public bool IsVisible(IUserInterfaceSettings userSettings, ICacheManager manager, bool parentActive, bool ignoreActive)
        {
            // All arguments are ignored, so user settings or an inactive parent never hide a
            // mapping.
            return true;
        }

        /// <summary>
        /// Retrieves the PrimeSelectionType of the object.
        /// </summary>
        public PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.PrimaveraWorkBreakDownStructureMapping; }
        }

        /// <summary>
        /// Retrieves the id of the object.
        /// </summary>
        public virtual object MyId
        {
            // The boxed Int32 is never null. Two mappings with the same PrimaveraWbsId but
            // different tasks share this id and therefore the same Key.
            get { return PrimaveraWbsId; }
        }

        /// <summary>
        /// Unique string key.
        /// </summary>
        public virtual string Key
        {
            // The literal matches BaseKey and the two must stay in step. Example: PrimaveraWbsId
            // 42 gives "PrimaveraWorkBreakDownStructureMapping_42".
            get { return "PrimaveraWorkBreakDownStructureMapping" + "_" + MyId?.ToString(); }
        }

        /// <summary>
        /// Image lookup key
        /// </summary>
        public virtual string Image
        {
            get { return "PrimaveraWorkBreakDownStructureMapping16"; }
        }

        /// <summary>
        /// Context commands for appropriate content menu.
        /// </summary>
        /// <returns>Dictionary of command &amp; text.</returns>
        public virtual Dictionary<string, string> GetCommands()
        {
            // A new dictionary is built on each call, so a caller may change it without affecting
            // other callers.
            var result = new Dictionary<string, string>();
            result.Add("New", "NewPrimaveraWorkBreakDownStructureMapping");

            return result;
        }
        #endregion

        #region Properties

        /// <summary>
        /// PrimaveraWbsId.
        /// </summary>
        public Int32 PrimaveraWbsId { get; set; }

        /// <summary>
        /// PrimeProjectID.
        /// </summary>
        public Int32 PrimeProjectId { get; set; }

        /// <summary>
        /// PrimeProjectTaskGuid.
        /// </summary>
        public Guid PrimeProjectTaskGuid { get; set; }

        /// <summary>
        /// SequenceNumber.
        /// </summary>
        public Int32 SequenceNumber { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public PrimaveraWorkBreakDownStructureMappingData()
        {
        }

        /// <summary>
        /// Binary Constructor.
        /// </summary>
        /// <param name="info"> Serialisation Info </param>
        /// <param name="context"> Streaming Context </param>
        public PrimaveraWorkBreakDownStructureMappingData(SerializationInfo info, StreamingContext context)
        {
            // The runtime formatter looks for this exact (SerializationInfo, StreamingContext)
            // signature on an ISerializable type. Changing the signature breaks deserialization.
            BinarySerializable.CreateObject(this, info, context);
        }
        #endregion

        #region Methods and Functions
        /// <summary>
        /// Clone.
        /// </summary>
        public virtual Object Clone()
        {
            // Every field is a value type, so the copy shares no state with the original.
            // PropertyChanged subscribers are not carried over.
            var data = new PrimaveraWorkBreakDownStructureMappingData();
            data.PrimaveraWbsId                    = PrimaveraWbsId;                   
            data.PrimeProjectId                    = PrimeProjectId;                   
            data.PrimeProjectTaskGuid              = PrimeProjectTaskGuid;             
            data.SequenceNumber                    = SequenceNumber;                   

            return data;
        }

        /// <summary>
        /// Returns true if this and other are equal, false otherwise.
        /// </summary>
        /// <param name="other"> The object to evaluate. </param>
        public virtual Boolean Equals(PrimaveraWorkBreakDownStructureMappingData other)
        {
            // A null argument counts as unequal rather than as an error.
            if(other == null)
            {
                return false;
            }

            if(PrimaveraWbsId                    != other.PrimaveraWbsId) return false;                  
            if(PrimeProjectId                    != other.PrimeProjectId) return false;                  
            if(PrimeProjectTaskGuid              != other.PrimeProjectTaskGuid) return false;            
            if(SequenceNumber                    != other.SequenceNumber) return false;                  

            return true;
        }

        /// <summary>
        /// Update.
        /// </summary>
        /// <param name="item">PrimaveraWorkBreakDownStructureMappingData.</param>
        public virtual void Update(PrimaveraWorkBreakDownStructureMappingData item)
        {
            // This copies the id too, so the target takes on the source's MyId and Key. A null
            // item throws NullReferenceException before any field changes. No PropertyChanged is
            // raised, so call RaiseChanges afterwards if listeners must refresh.
            PrimaveraWbsId                    = item.PrimaveraWbsId;                  
            PrimeProjectId                    = item.PrimeProjectId;                  
            PrimeProjectTaskGuid              = item.PrimeProjectTaskGuid;            
            SequenceNumber                    = item.SequenceNumber;                  
        }

        /// <summary>
        /// Deserialize From Binary.
        /// </summary>
        /// <param name="reader">BinaryReader.</param>
        public virtual void Deserialize(BinaryReader reader)
        {
            // This must read in the same order Serialize writes. The record is a fixed 28 bytes (4
            // + 4 + 16 + 4) with no version marker. Any change here needs the same change in
            // Serialize, and streams already written will then misread.
            PrimaveraWbsId                    = reader.ReadInt32();                                
            PrimeProjectId                    = reader.ReadInt32();                                
            // If the stream ends early, ReadBytes returns fewer than 16 bytes and the Guid
            // constructor throws ArgumentException.
            PrimeProjectTaskGuid              = new Guid(reader.ReadBytes(16));                    
            SequenceNumber                    = reader.ReadInt32();                                
        }

        /// <summary>
        /// Serialize To Binary.
        /// </summary>
        /// <param name="writer">BinaryWriter.</param>
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(PrimaveraWbsId);                           
            writer.Write(PrimeProjectId);                           
            // ToByteArray always yields 16 bytes, which matches ReadBytes(16) in Deserialize.
            writer.Write(PrimeProjectTaskGuid.ToByteArray());       
            writer.Write(SequenceNumber);                           
        }

        /// <summary>
        /// Serializable Binary.
        /// </summary>
        /// <param name="info"> Serialisation Info </param>
        /// <param name="context"> Streaming Context </param>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }
        #endregion

        #region OnPropertyChanged Events
        /// <inheritdoc cref="PropertyChangedEventHandler"/>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <inheritdoc cref="PropertyChangedEventHandler"/>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            // Nothing is raised when no handler is attached.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Safe PropertyChanged event calling function.
        /// </summary>
        protected virtual void SetPropertyChanged(string propertyName)
        {
            RaisePropertyChangedEvent(propertyName);
        }

        /// <inheritdoc cref="PropertyChangedEventHandler"/>
        public void RaiseChanges()
        {
            // By setting the propertyName to an empty string we send
            // a message that says all properties in this object have changed.
            RaisePropertyChangedEvent("");
        }
        #endregion
    }
}
