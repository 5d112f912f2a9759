/*
 * Holds one Primavera work breakdown structure record as a flat data object for the cache and the
 * user interface. Fourteen auto-properties carry its identity, parent link, project and task ids,
 * code, name and dates. Identity comes from Guid alone, through MyId and Key, while Equals, Clone
 * and Update each walk every property. Serialize and Deserialize define a hand-written binary
 * layout in which each nullable or reference property is preceded by a bool presence flag, so the
 * two methods must list the same properties in the same order. The ISerializable constructor and
 * GetObjectData hand their work to the BinarySerializable helper, and the PropertyChanged members
 * let bound views be told of changes.
 */
using Prime.CacheInterfaces;
using Prime.Common;
using Prime.Messaging.Binary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
namespace Prime.DataObjects
{
    /// <summary>
    /// Most of the display members below return fixed values, so only Text, MyId and Key differ
    /// from one instance to another.
    /// </summary>
    [Serializable()]
    public class PrimaveraWorkBreakdownStructureData : IPrimeData, ICloneable,
                                                    IEquatable<PrimaveraWorkBreakdownStructureData>, IUpdatable<PrimaveraWorkBreakdownStructureData>, IChangeable,
                                                    ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        #region Interface Implementations

        /// <summary>
        /// The base (tree) key for PrimaveraWorkBreakdownStructures.
        /// </summary>
        public const string BaseKey = "PrimaveraWorkBreakdownStructure";

        /// <summary>
        /// User readable text.
        /// </summary>
        public virtual string Text
        {
            // Returns Name as stored, so the display text is null when Name was never set or was
            // deserialized with its presence flag false.
            get { return Name; }
        }

        /// <summary>
        /// Active flag.
        /// </summary>
        public bool ItemActive
        {
            // Fixed at true, because no property of this record marks it inactive.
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
            // Ignores all four arguments, so every record is shown regardless of user settings or
            // the parent's active state.
            return true;
        }

        /// <summary>
        /// Retrieves the PrimeSelectionType of the object.
        /// </summary>
        public PrimeSelectionType SelectionType
        {
            // The selection type is the same for every instance and does not depend on any
            // property.
            get { return PrimeSelectionType.PrimaveraWorkBreakdownStructure; }
        }

        /// <summary>
        /// Retrieves the id of the object.
        /// </summary>
        public virtual object MyId
        {
            // Boxes the Guid, which is a value type, so MyId is never null, even for a record
            // whose Guid was never set.
            get { return Guid; }
        }

        /// <summary>
        /// Unique string key.
        /// </summary>
        public virtual string Key
        {
            // The null-conditional never takes effect because MyId is a boxed Guid. The result is
            // the prefix, an underscore and the Guid in its default hyphenated format, so two
            // records share a Key exactly when their Guid values match, whatever their Id.
            get { return "PrimaveraWorkBreakdownStructure" + "_" + MyId?.ToString(); }
        }

        /// <summary>
        /// Image lookup key
        /// </summary>
        public virtual string Image
        {
            get { return "PrimaveraWorkBreakdownStructure16"; }
        }

        /// <summary>
        /// Context commands for appropriate content menu.
        /// </summary>
        /// <returns>Dictionary of command &amp; text.</returns>
        public virtual Dictionary<string, string> GetCommands()
        {
            // Builds a fresh dictionary on each call, so a caller may add or remove entries
            // without affecting other callers.
            var result = new Dictionary<string, string>();
            result.Add("New", "NewPrimaveraWorkBreakdownStructure");

            return result;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Guid.
        /// </summary>
        public Guid Guid { get; set; }

        /// <summary>
        /// ChangeSetGuid.
        /// </summary>
        public Guid ChangeSetGuid { get; set; }

        /// <summary>
        /// Id.
        /// </summary>
        public Int32 Id { get; set; }

        /// <summary>
        /// PrimeProjectTasksId.
        /// </summary>
        public Int32? PrimeProjectTasksId { get; set; }

        /// <summary>
        /// ParentId.
        /// </summary>
        public Int32 ParentId { get; set; }

        /// <summary>
        /// PrimeParentProjectTasksId.
        /// </summary>
        public Int32? PrimeParentProjectTasksId { get; set; }

        /// <summary>
        /// ProjectId.
        /// </summary>
        public Int32 ProjectId { get; set; }

        /// <summary>
        /// SequenceNumber.
        /// </summary>
        public Int32 SequenceNumber { get; set; }

        /// <summary>
        /// PrimeProjectId.
        /// </summary>
        public Int32 PrimeProjectId { get; set; }

        /// <summary>
        /// Code.
        /// </summary>
        public String Code { get; set; }

        /// <summary>
        /// Name.
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// Start.
        /// </summary>
        public DateTime? Start { get; set; }

        /// <summary>
        /// Finish.
        /// </summary>
        public DateTime? Finish { get; set; }

        /// <summary>
        /// LastUpdate.
        /// </summary>
        public DateTime? LastUpdate { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public PrimaveraWorkBreakdownStructureData()
        {
        }

        /// <summary>
        /// Binary Constructor.
        /// </summary>
        /// <param name="info"> Serialisation Info </param>
        /// <param name="context"> Streaming Context </param>
        public PrimaveraWorkBreakdownStructureData(SerializationInfo info, StreamingContext context)
        {
            // Passes this instance, whose properties still hold their defaults, to the
            // BinarySerializable helper. This constructor and GetObjectData form the ISerializable
            // pair and must stay in step.
            BinarySerializable.CreateObject(this, info, context);
        }
        #endregion

        #region Methods and Functions
        /// <summary>
        /// Clone.
        /// </summary>
        public virtual Object Clone()
        {
            // Produces a shallow, field-by-field copy: value types and nullables are copied, and
            // Code and Name refer to the same immutable strings. PropertyChanged handlers are not
            // carried over, so the clone starts with no subscribers.
            var data = new PrimaveraWorkBreakdownStructureData();
            data.Guid                              = Guid;                             
            data.ChangeSetGuid                     = ChangeSetGuid;                    
            data.Id                                = Id;                               
            data.PrimeProjectTasksId               = PrimeProjectTasksId;              
            data.ParentId                          = ParentId;                         
            data.PrimeParentProjectTasksId         = PrimeParentProjectTasksId;        
            data.ProjectId                         = ProjectId;                        
            data.SequenceNumber                    = SequenceNumber;                   
            data.PrimeProjectId                    = PrimeProjectId;                   
            data.Code                              = Code;                             
            data.Name                              = Name;                             
            data.Start                             = Start;                            
            data.Finish                            = Finish;                           
            data.LastUpdate                        = LastUpdate;                       

            return data;
        }

        /// <summary>
        /// Returns true if this and other are equal, false otherwise.
        /// </summary>
        /// <param name="other"> The object to evaluate. </param>
        public virtual Boolean Equals(PrimaveraWorkBreakdownStructureData other)
        {
            // A null argument yields false rather than throwing. The checks below then compare all
            // fourteen properties and stop at the first difference.
            if(other == null)
            {
                return false;
            }

            if(Guid                              != other.Guid) return false;                            
            if(ChangeSetGuid                     != other.ChangeSetGuid) return false;                   
            if(Id                                != other.Id) return false;                              
            // This is a lifted comparison on Int32?: two nulls count as equal, while null against
            // any value, including 0, counts as different.
            if(PrimeProjectTasksId               != other.PrimeProjectTasksId) return false;             
            if(ParentId                          != other.ParentId) return false;                        
            if(PrimeParentProjectTasksId         != other.PrimeParentProjectTasksId) return false;       
            if(ProjectId                         != other.ProjectId) return false;                       
            if(SequenceNumber                    != other.SequenceNumber) return false;                  
            if(PrimeProjectId                    != other.PrimeProjectId) return false;                  
            // String inequality compares contents ordinally and case-sensitively, so "A" and "a"
            // differ, and null differs from an empty string.
            if(Code                              != other.Code) return false;                            
            if(Name                              != other.Name) return false;                            
            // DateTime? comparison looks at ticks only and ignores Kind. A Utc value and a Local
            // value with equal ticks are therefore equal here, even though ToBinary writes them
            // differently.
            if(Start                             != other.Start) return false;                           
            if(Finish                            != other.Finish) return false;                          
            if(LastUpdate                        != other.LastUpdate) return false;                      

            return true;
        }

        /// <summary>
        /// Update.
        /// </summary>
        /// <param name="item">PrimaveraWorkBreakdownStructureData.</param>
        public virtual void Update(PrimaveraWorkBreakdownStructureData item)
        {
            // Overwrites every property from item, including the identity Guid. A null item throws
            // NullReferenceException at the first read, and no PropertyChanged event is raised for
            // the new values.
            Guid                              = item.Guid;                            
            ChangeSetGuid                     = item.ChangeSetGuid;                   
            Id                                = item.Id;                              
            PrimeProjectTasksId               = item.PrimeProjectTasksId;             
            ParentId                          = item.ParentId;                        
            PrimeParentProjectTasksId         = item.PrimeParentProjectTasksId;       
            ProjectId                         = item.ProjectId;                       
            SequenceNumber                    = item.SequenceNumber;                  
            PrimeProjectId                    = item.PrimeProjectId;                  
            Code                              = item.Code;                            
            Name                              = item.Name;                            
            Start                             = item.Start;                           
            Finish                            = item.Finish;                          
            LastUpdate                        = item.LastUpdate;                      
        }

        /// <summary>
        /// Deserialize From Binary.
        /// </summary>
        /// <param name="reader">BinaryReader.</param>

        public virtual void Deserialize(BinaryReader reader)
        {
            // Reads fields in exactly the order Serialize writes them, and each Guid is taken as
            // the 16 bytes produced by ToByteArray. If the stream ends early, ReadBytes returns
            // fewer than 16 bytes and the Guid constructor throws ArgumentException.
            Guid                              = new Guid(reader.ReadBytes(16));                    
            ChangeSetGuid                     = new Guid(reader.ReadBytes(16));                    
            Id                                = reader.ReadInt32();                                
            // A true flag here means an Int32 follows and is read. False means no value bytes
            // follow, and the property is set to null.
            var PrimeProjectTasksIdIsNull    = reader.ReadBoolean();
            PrimeProjectTasksId               = PrimeProjectTasksIdIsNull ? (Int32?)reader.ReadInt32() : null;
            ParentId                          = reader.ReadInt32();                                
            var PrimeParentProjectTasksIdIsNull    = reader.ReadBoolean();
            PrimeParentProjectTasksId         = PrimeParentProjectTasksIdIsNull ? (Int32?)reader.ReadInt32() : null;
            ProjectId                         = reader.ReadInt32();                                
            SequenceNumber                    = reader.ReadInt32();                                
            PrimeProjectId                    = reader.ReadInt32();                                
            var CodeIsNull                    = reader.ReadBoolean();
            // A present string is read with ReadString, which expects the length prefix that
            // BinaryWriter.Write(string) emits before the encoded characters.
            Code                              = CodeIsNull ? reader.ReadString() : null;           
            var NameIsNull                    = reader.ReadBoolean();
            Name                              = NameIsNull ? reader.ReadString() : null;           
            var StartIsNull                    = reader.ReadBoolean();
            // Dates are restored from the 64-bit value made by ToBinary, which carries the
            // DateTime Kind along with the ticks.
            Start                             = StartIsNull ? (DateTime?)DateTime.FromBinary(reader.ReadInt64()) : null;
            var FinishIsNull                    = reader.ReadBoolean();
            Finish                            = FinishIsNull ? (DateTime?)DateTime.FromBinary(reader.ReadInt64()) : null;
            var LastUpdateIsNull                    = reader.ReadBoolean();
            LastUpdate                        = LastUpdateIsNull ? (DateTime?)DateTime.FromBinary(reader.ReadInt64()) : null;
        }

        /// <summary>
        /// Serialize To Binary.
        /// </summary>
        /// <param name="writer">BinaryWriter.</param>
        public virtual void Serialize(BinaryWriter writer)
        {
            // Writes the layout that Deserialize expects. With every optional property absent the
            // record is 59 bytes: two 16-byte Guids, five Int32 values (20 bytes) and seven
            // one-byte flags. Each present Int32? adds 4 bytes and each present date adds 8.
            writer.Write(Guid.ToByteArray());                                                                
            writer.Write(ChangeSetGuid.ToByteArray());                                                       
            writer.Write(Id);                                                                                
            // The presence flag is written first and the value only when the flag is true,
            // matching the conditional read in Deserialize.
            writer.Write(PrimeProjectTasksId.HasValue);                                                      
            if (PrimeProjectTasksId.HasValue) writer.Write(PrimeProjectTasksId??0);                          
            writer.Write(ParentId);                                                                          
            writer.Write(PrimeParentProjectTasksId.HasValue);                                                
            if (PrimeParentProjectTasksId.HasValue) writer.Write(PrimeParentProjectTasksId??0);              
            writer.Write(ProjectId);                                                                         
            writer.Write(SequenceNumber);                                                                    
            writer.Write(PrimeProjectId);                                                                    
            // Strings use the same presence flag, so null and an empty string survive a round trip
            // as different values.
            writer.Write((Code != null));                                                                    
            if (Code != null) writer.Write(Code??string.Empty);                                              
            writer.Write((Name != null));                                                                    
            if (Name != null) writer.Write(Name??string.Empty);                                              
            writer.Write(Start.HasValue);                                                                    
            // ToBinary packs Kind into the value, so a Local date is written in a form that
            // FromBinary converts back using the reading machine's time zone.
            if (Start.HasValue) writer.Write(Start.GetValueOrDefault().ToBinary());                          
            writer.Write(Finish.HasValue);                                                                   
            if (Finish.HasValue) writer.Write(Finish.GetValueOrDefault().ToBinary());                        
            writer.Write(LastUpdate.HasValue);                                                               
            if (LastUpdate.HasValue) writer.Write(LastUpdate.GetValueOrDefault().ToBinary());                
        }

        /// <summary>
        /// Serializable Binary.
        /// </summary>
        /// <param name="info"> Serialisation Info </param>
        /// <param name="context"> Streaming Context </param>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Hands ISerializable serialization to the BinarySerializable helper, the counterpart
            // of the SerializationInfo constructor above.
            BinarySerializable.GetObjectData(this, info, context);
        }
        #endregion

        #region OnPropertyChanged Events
        /// <inheritdoc cref="PropertyChangedEventHandler"/>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <inheritdoc cref="PropertyChangedEventHandler"/>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            // With no subscribers the event field is null, and the call does nothing.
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
            // Lets derived classes raise change notification through the overridable
            // RaisePropertyChangedEvent. No property in this class calls it, because all of them
            // are auto-properties.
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
