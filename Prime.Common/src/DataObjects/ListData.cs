using System;
using System.Collections.Generic;
using System.IO;
using System.Net.NetworkInformation;
using System.Runtime.Serialization;
using System.Security.Authentication.ExtendedProtection;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using Prime.Messaging.Binary;

namespace Prime.DataObjects
{
    #region -= ListItems =-

    /// <summary>
    /// Links a task, an employee and an activity type. The three keys together form the identity,
    /// and Active travels with them as a plain byte.
    /// </summary>
    [Serializable]
    public class TaskActivityTypeRefEmployeeData : ICloneable, IEquatable<TaskActivityTypeRefEmployeeData>, IUpdatable<TaskActivityTypeRefEmployeeData>, IChangeable, ISerializable, IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
    {
        #region -= Constructor/Destructor =-

        public const string BaseKey = "TaskActivityTypeRefEmployee";

        public Prime.Common.PrimeSelectionType SelectionType { get { return Prime.Common.PrimeSelectionType.TaskActivityTypeRefEmployee; } }

        public virtual object MyId {
            get {
                // The identity is all three key fields joined with ';', for example "<task
                // guid>;42;<activity guid>". Active is not part of it, so changing Active keeps
                // the same MyId and Key.
                return TaskGuid.ToString() + ";" + EmployeeId.ToString() + ";" + ActivityTypeGuid.ToString() ;
            }
        }

        public virtual string Key {
            get {
                // This literal must stay identical to BaseKey. Any code that splits the key on '_'
                // or ';' depends on this exact format.
                return "TaskActivityTypeRefEmployee" + "_" + MyId?.ToString();
            }
        }

        public virtual string Image {
            get {
                return "TaskActivityTypeRefEmployee16";
            }
        }

        public virtual Dictionary<string, string> GetCommands()
        {
            // A new dictionary is built on every call, so a caller may add entries without
            // affecting other callers. Adding a second "New" key would throw ArgumentException.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add( "New", "NewTaskActivityTypeRefEmployee" );
           
            return dic;
        }

        public Guid TaskGuid { get; set; }

        public int EmployeeId { get; set; }

        public Guid ActivityTypeGuid { get; set; }

        /// <summary>
        /// Active is a byte rather than a bool. Any value from 0 to 255 round-trips, and values
        /// such as 1 and 2 compare as different.
        /// </summary>
        public byte Active { get; set; }

        // Default Constructor
        public TaskActivityTypeRefEmployeeData() { }

        // Deserialize remote client objects
        public TaskActivityTypeRefEmployeeData(SerializationInfo info, StreamingContext context)
        {
            // The SerializationInfo passed here is the one filled by GetObjectData, so both must
            // go through BinarySerializable for the data to match.
            BinarySerializable.CreateObject(this, info, context);
        }
        public virtual object Clone()
        {
            TaskActivityTypeRefEmployeeData item = new TaskActivityTypeRefEmployeeData();
			// Every field is a value type, so the copy shares no state with the original, and
			// Equals returns true for it until either side changes.
			item.TaskGuid = TaskGuid;
			item.EmployeeId = EmployeeId;
			item.ActivityTypeGuid = ActivityTypeGuid;
			item.Active = Active;
			return item;
		}

        public virtual bool Equals(TaskActivityTypeRefEmployeeData other)
        {
            if (other == null) { return false; }
            if (other.TaskGuid != TaskGuid) { return false; }
            if (other.EmployeeId != EmployeeId) { return false; }
            if (other.ActivityTypeGuid != ActivityTypeGuid) { return false; }
            // Equals compares every field, including Active. Two records with the same MyId are
            // therefore unequal when only Active differs.
            if (other.Active != Active) { return false; }
			return true;
        }

        public virtual void Update(TaskActivityTypeRefEmployeeData item)
        {
            // Update also overwrites the key fields, so MyId and Key can change. The item must not
            // be null. No PropertyChanged event is raised here.
            TaskGuid = item.TaskGuid;
            EmployeeId = item.EmployeeId;
            ActivityTypeGuid = item.ActivityTypeGuid;
            Active = item.Active;
        }

        public virtual void Deserialize(BinaryReader reader)
        {
            // The reads must mirror Serialize exactly. ToByteArray and the Guid(byte[])
            // constructor are inverses, so the 16 raw bytes restore the same Guid.
            TaskGuid = new Guid(reader.ReadBytes(16));
            EmployeeId = reader.ReadInt32();
            ActivityTypeGuid = new Guid(reader.ReadBytes(16));
            Active = reader.ReadByte();
        }

        public virtual void Serialize(BinaryWriter writer)
        {
            // The field order here is the wire layout read back by Deserialize: 16 + 4 + 16 + 1 =
            // 37 bytes, with no length prefix or type tag. Adding, removing or reordering a field
            // breaks every reader of data already written.
            writer.Write(TaskGuid.ToByteArray());
            writer.Write(EmployeeId);
            writer.Write(ActivityTypeGuid.ToByteArray());
            writer.Write(Active);
        }

        /// <summary>
        /// This pairs with the SerializationInfo constructor. Both delegate to BinarySerializable,
        /// and changing one without the other breaks formatter round-trips.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Public event called when any public property value is changed.
        /// </summary>
        /// <remarks>
        /// This event is not serialized.
        /// </remarks>        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the public event PropertyChanged.
        /// </summary>
        /// <param name="propertyName">
        /// Name of the property that was changed, resulting in
        /// the public event being raised.
        /// </param>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }// RaisePropertyChangedEvent()

        /// <summary>
        /// Raises the public event PropertyChanged.
        /// </summary>
        /// <remarks>
        /// Overridden by any properties with backing fields, to
        /// set the flag indicating that changes have been made.
        /// This override should set the flag then call the base method.
        /// The property accessors should call this method.
        /// </remarks>
        /// <param name="propertyName">
        /// Name of the property that was changed, resulting in
        /// the public event being raised.
        /// </param>
        protected virtual void SetPropertyChanged(string propertyName)
        {

            RaisePropertyChangedEvent(propertyName);
        }// SetPropertyChanged()

        /// <summary>
        /// Convenience method that raises the event that all properties 
        /// of this object have changed.
        /// </summary>
        public void RaiseChanges()
        {
            RaisePropertyChangedEvent("");
        }
        #endregion

    }

    /// <summary>
    /// Links a task to an activity type with an Effort value. TaskGuid and ActivityTypeGuid form
    /// the identity.
    /// </summary>
    [Serializable]
    public class TaskRefActivityTypeData : ICloneable, IEquatable<TaskRefActivityTypeData>, IUpdatable<TaskRefActivityTypeData>, IChangeable, ISerializable, IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
    {
        #region -= Constructor/Destructor =-

        public const string BaseKey = "TaskRefActivityType";

        public Prime.Common.PrimeSelectionType SelectionType { get { return Prime.Common.PrimeSelectionType.TaskRefActivityType; } }

        public virtual object MyId {
            get {
                return TaskGuid.ToString() + ";" + ActivityTypeGuid.ToString() ;
            }
        }

        public virtual string Key {
            get {
                // With Guid's default 36-character text, the key is "TaskRefActivityType_" plus
                // two Guids joined by ';', which is 20 + 73 = 93 characters.
                return "TaskRefActivityType" + "_" + MyId?.ToString();
            }
        }

        public virtual string Image {
            get {
                return "TaskRefActivityType16";
            }
        }

        public virtual Dictionary<string, string> GetCommands()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add( "New", "NewTaskRefActivityType" );
           
            return dic;
        }

        public Guid TaskGuid { get; set; }

        public Guid ActivityTypeGuid { get; set; }

        public byte Active { get; set; }

        public decimal Effort { get; set; }

        // Default Constructor
        public TaskRefActivityTypeData() { }

        // Deserialize remote client objects
        public TaskRefActivityTypeData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }
        public virtual object Clone()
        {
            TaskRefActivityTypeData item = new TaskRefActivityTypeData();
			item.TaskGuid = TaskGuid;
			item.ActivityTypeGuid = ActivityTypeGuid;
			item.Active = Active;
			item.Effort = Effort;
			return item;
		}

        public virtual bool Equals(TaskRefActivityTypeData other)
        {
            if (other == null) { return false; }
            if (other.TaskGuid != TaskGuid) { return false; }
            if (other.ActivityTypeGuid != ActivityTypeGuid) { return false; }
            if (other.Active != Active) { return false; }
            // Decimal equality ignores scale, so an Effort of 1.5 and one of 1.50 count as equal
            // here, even though Serialize writes different bytes for them.
            if (other.Effort != Effort) { return false; }
			return true;
        }

        public virtual void Update(TaskRefActivityTypeData item)
        {
            // The key fields are overwritten too, so MyId and Key follow the source item. The item
            // must not be null, and no change event is raised.
            TaskGuid = item.TaskGuid;
            ActivityTypeGuid = item.ActivityTypeGuid;
            Active = item.Active;
            Effort = item.Effort;
        }

        public virtual void Deserialize(BinaryReader reader)
        {
            TaskGuid = new Guid(reader.ReadBytes(16));
            ActivityTypeGuid = new Guid(reader.ReadBytes(16));
            Active = reader.ReadByte();
            Effort = reader.ReadDecimal();
        }

        public virtual void Serialize(BinaryWriter writer)
        {
            // The layout is 16 + 16 + 1 + 16 = 49 bytes. The decimal is written as 16 bytes that
            // include its scale, so 1.50 comes back as 1.50, not 1.5.
            writer.Write(TaskGuid.ToByteArray());
            writer.Write(ActivityTypeGuid.ToByteArray());
            writer.Write(Active);
            writer.Write(Effort);
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Public event called when any public property value is changed.
        /// </summary>
        /// <remarks>
        /// This event is not serialized.
        /// </remarks>        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the public event PropertyChanged.
        /// </summary>
        /// <param name="propertyName">
        /// Name of the property that was changed, resulting in
        /// the public event being raised.
        /// </param>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }// RaisePropertyChangedEvent()

        /// <summary>
        /// Raises the public event PropertyChanged.
        /// </summary>
        /// <remarks>
        /// Overridden by any properties with backing fields, to
        /// set the flag indicating that changes have been made.
        /// This override should set the flag then call the base method.
        /// The property accessors should call this method.
        /// </remarks>
        /// <param name="propertyName">
        /// Name of the property that was changed, resulting in
        /// the public event being raised.
        /// </param>
        protected virtual void SetPropertyChanged(string propertyName)
        {

            RaisePropertyChangedEvent(propertyName);
        }// SetPropertyChanged()

        /// <summary>
        /// Convenience method that raises the event that all properties 
        /// of this object have changed.
        /// </summary>
        public void RaiseChanges()
        {
            RaisePropertyChangedEvent("");
        }
        #endregion

    }

    /// <summary>
    /// Links a task to an employee with Percent, Effort, an optional TaskResponsible and an
    /// optional TaskCompletion. TaskGuid and EmployeeId form the identity.
    /// </summary>
    [Serializable]
    public class TaskRefEmployeeData : ICloneable, IEquatable<TaskRefEmployeeData>, IUpdatable<TaskRefEmployeeData>, IChangeable, ISerializable, IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
    {
        #region -= Constructor/Destructor =-

        public const string BaseKey = "TaskRefEmployee";

        public Prime.Common.PrimeSelectionType SelectionType { get { return Prime.Common.PrimeSelectionType.TaskRefEmployee; } }

        public virtual object MyId {
            get {
                // The identity is TaskGuid and EmployeeId only. Percent, Effort, the nullable
                // fields and Active can change without changing MyId or Key.
                return TaskGuid.ToString() + ";" + EmployeeId.ToString() ;
            }
        }

        public virtual string Key {
            get {
                return "TaskRefEmployee" + "_" + MyId?.ToString();
            }
        }

        public virtual string Image {
            get {
                return "TaskRefEmployee16";
            }
        }

        public virtual Dictionary<string, string> GetCommands()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add( "New", "NewTaskRefEmployee" );
           
            return dic;
        }

        public Guid TaskGuid { get; set; }

        public int EmployeeId { get; set; }

        public decimal Percent { get; set; }

        public decimal Effort { get; set; }

        public byte? TaskResponsible { get; set; }

        public byte? TaskCompletion { get; set; }

        public byte Active { get; set; }

        // Default Constructor
        public TaskRefEmployeeData() { }

        // Deserialize remote client objects
        public TaskRefEmployeeData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }
        public virtual object Clone()
        {
            TaskRefEmployeeData item = new TaskRefEmployeeData();
			// All fields are values or nullable values, so the clone is fully independent of the
			// original.
			item.TaskGuid = TaskGuid;
			item.EmployeeId = EmployeeId;
			item.Percent = Percent;
			item.Effort = Effort;
			item.TaskResponsible= TaskResponsible;
			item.TaskCompletion = TaskCompletion;
			item.Active = Active;
			return item;
		}

        public virtual bool Equals(TaskRefEmployeeData other)
        {
            if (other == null) { return false; }
            if (other.TaskGuid != TaskGuid) { return false; }
            if (other.EmployeeId != EmployeeId) { return false; }
            // As with Effort, decimal equality ignores scale, so a Percent of 25 equals one of
            // 25.00.
            if (other.Percent != Percent) { return false; }
            if (other.Effort != Effort) { return false; }
            // The lifted comparison treats two nulls as equal. A null compared with any value,
            // including 0, counts as different.
            if ((int?)TaskResponsible != (int?)other.TaskResponsible) { return false; }
            if ((int?)TaskCompletion != (int?)other.TaskCompletion) { return false; }
            if (other.Active != Active) { return false; }
			return true;
        }

        public virtual void Update(TaskRefEmployeeData item)
        {
            // All seven fields are copied, including the TaskGuid and EmployeeId that make up
            // MyId. The item must not be null, and no change event is raised.
            TaskGuid = item.TaskGuid;
            EmployeeId = item.EmployeeId;
            Percent = item.Percent;
            Effort = item.Effort;
            TaskResponsible = item.TaskResponsible;
            TaskCompletion = item.TaskCompletion;
            Active = item.Active;
        }

        public virtual void Deserialize(BinaryReader reader)
        {
            // On a short stream ReadBytes returns fewer than 16 bytes and the Guid constructor
            // throws ArgumentException. The fixed-size reads that follow throw
            // EndOfStreamException instead.
            TaskGuid = new Guid(reader.ReadBytes(16));
            EmployeeId = reader.ReadInt32();
            Percent = reader.ReadDecimal();
            Effort = reader.ReadDecimal();
            // The presence flag must be read before the value. Only when it is true does a value
            // byte follow, so a null TaskResponsible takes one byte in the stream and a set one
            // takes two.
            if(reader.ReadBoolean())
                TaskResponsible = reader.ReadByte();
            else
                TaskResponsible = null;
            if (reader.ReadBoolean())
                TaskCompletion = reader.ReadByte();
            else
                TaskCompletion = null;
            // Active comes after the two variable-length nullable fields, so its offset is 54, 55
            // or 56 depending on how many of them hold a value.
            Active = reader.ReadByte();
        }

        public virtual void Serialize(BinaryWriter writer)
        {
            // The field order here is the wire layout and must match Deserialize exactly. The size
            // is 16 + 4 + 16 + 16 + (1 or 2) + (1 or 2) + 1. A record with both nullables null
            // takes 55 bytes; one with both set takes 57.
            writer.Write(TaskGuid.ToByteArray());
            writer.Write(EmployeeId);
            writer.Write(Percent);
            writer.Write(Effort);
            // Each nullable byte is written as a bool presence flag, followed by the byte only
            // when a value is present. Deserialize reads the same pattern back in the same order.
            writer.Write(TaskResponsible.HasValue);
            if (TaskResponsible.HasValue)
                writer.Write(TaskResponsible.Value);
            writer.Write(TaskCompletion.HasValue);
            if (TaskCompletion.HasValue)
                writer.Write(TaskCompletion.Value);
            writer.Write(Active);
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Public event called when any public property value is changed.
        /// </summary>
        /// <remarks>
        /// This event is not serialized.
        /// </remarks>        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the public event PropertyChanged.
        /// </summary>
        /// <param name="propertyName">
        /// Name of the property that was changed, resulting in
        /// the public event being raised.
        /// </param>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }// RaisePropertyChangedEvent()

        /// <summary>
        /// Raises the public event PropertyChanged.
        /// </summary>
        /// <remarks>
        /// Overridden by any properties with backing fields, to
        /// set the flag indicating that changes have been made.
        /// This override should set the flag then call the base method.
        /// The property accessors should call this method.
        /// </remarks>
        /// <param name="propertyName">
        /// Name of the property that was changed, resulting in
        /// the public event being raised.
        /// </param>
        protected virtual void SetPropertyChanged(string propertyName)
        {

            RaisePropertyChangedEvent(propertyName);
        }// SetPropertyChanged()

        /// <summary>
        /// Convenience method that raises the event that all properties 
        /// of this object have changed.
        /// </summary>
        public void RaiseChanges()
        {
            RaisePropertyChangedEvent("");
        }
        #endregion

    }

    /// <summary>
    /// Assigns an employee to a team template. The two fields are both the identity and the whole
    /// payload.
    /// </summary>
    [Serializable]
    public class TeamAssignmentData : ICloneable, IEquatable<TeamAssignmentData>, IUpdatable<TeamAssignmentData>, IChangeable, ISerializable, IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
    {
        #region -= Constructor/Destructor =-

        public const string BaseKey = "TeamAssignment";

        public Prime.Common.PrimeSelectionType SelectionType { get { return Prime.Common.PrimeSelectionType.TeamAssignment; } }

        public virtual object MyId {
            get {
                return TemplateId.ToString() + ";" + EmployeeId.ToString() ;
            }
        }

        public virtual string Key {
            get {
                return "TeamAssignment" + "_" + MyId?.ToString();
            }
        }

        public virtual string Image {
            get {
                return "TeamAssignment16";
            }
        }

        public virtual Dictionary<string, string> GetCommands()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add( "New", "NewTeamAssignment" );
           
            return dic;
        }

        public Guid TemplateId { get; set; }

        public int EmployeeId { get; set; }

        // Default Constructor
        public TeamAssignmentData() { }

        // Deserialize remote client objects
        public TeamAssignmentData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }
        public virtual object Clone()
        {
            TeamAssignmentData item = new TeamAssignmentData();
			item.TemplateId = TemplateId;
			item.EmployeeId = EmployeeId;
			return item;
		}

        public virtual bool Equals(TeamAssignmentData other)
        {
            if (other == null) { return false; }
            if (other.TemplateId != TemplateId) { return false; }
            if (other.EmployeeId != EmployeeId) { return false; }
			return true;
        }

        public virtual void Update(TeamAssignmentData item)
        {
            TemplateId = item.TemplateId;
            EmployeeId = item.EmployeeId;
        }

        public virtual void Deserialize(BinaryReader reader)
        {
            TemplateId = new Guid(reader.ReadBytes(16));
            EmployeeId = reader.ReadInt32();
        }

        public virtual void Serialize(BinaryWriter writer)
        {
            // The layout is 16 + 4 = 20 bytes: TemplateId, then EmployeeId. Deserialize must read
            // them in this order.
            writer.Write(TemplateId.ToByteArray());
            writer.Write(EmployeeId);
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Public event called when any public property value is changed.
        /// </summary>
        /// <remarks>
        /// This event is not serialized.
        /// </remarks>        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the public event PropertyChanged.
        /// </summary>
        /// <param name="propertyName">
        /// Name of the property that was changed, resulting in
        /// the public event being raised.
        /// </param>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }// RaisePropertyChangedEvent()

        /// <summary>
        /// Raises the public event PropertyChanged.
        /// </summary>
        /// <remarks>
        /// Overridden by any properties with backing fields, to
        /// set the flag indicating that changes have been made.
        /// This override should set the flag then call the base method.
        /// The property accessors should call this method.
        /// </remarks>
        /// <param name="propertyName">
        /// Name of the property that was changed, resulting in
        /// the public event being raised.
        /// </param>
        protected virtual void SetPropertyChanged(string propertyName)
        {

            RaisePropertyChangedEvent(propertyName);
        }// SetPropertyChanged()

        /// <summary>
        /// Convenience method that raises the event that all properties 
        /// of this object have changed.
        /// </summary>
        public void RaiseChanges()
        {
            RaisePropertyChangedEvent("");
        }
        #endregion

    }

    /// <summary>
    /// A team template record whose identity is Id alone. TemplateGuid is payload only.
    /// </summary>
    [Serializable]
    public class TeamTemplateData : ICloneable, IEquatable<TeamTemplateData>, IUpdatable<TeamTemplateData>, IChangeable, ISerializable, IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
    {
        #region -= Constructor/Destructor =-

        public const string BaseKey = "TeamTemplate";

        public Prime.Common.PrimeSelectionType SelectionType { get { return Prime.Common.PrimeSelectionType.TeamTemplate; } }

        public virtual object MyId {
            get {
                // Only Id identifies the template; TemplateGuid is not part of MyId or Key. MyId
                // returns the Guid boxed as an object, not a string.
                return Id;
            }
        }

        public virtual string Key {
            get {
                // If an override of MyId returns null, the null-conditional operator yields null
                // and the key ends in "TeamTemplate_".
                return "TeamTemplate" + "_" + MyId?.ToString();
            }
        }

        public virtual string Image {
            get {
                return "TeamTemplate16";
            }
        }

        public virtual Dictionary<string, string> GetCommands()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add( "New", "NewTeamTemplate" );
           
            return dic;
        }

        public Guid Id { get; set; }

        public Guid TemplateGuid { get; set; }

        // Default Constructor
        public TeamTemplateData() { }

        // Deserialize remote client objects
        public TeamTemplateData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }
        public virtual object Clone()
        {
            TeamTemplateData item = new TeamTemplateData();
			item.Id = Id;
			item.TemplateGuid = TemplateGuid;
			return item;
		}

        public virtual bool Equals(TeamTemplateData other)
        {
            if (other == null) { return false; }
            if (other.Id != Id) { return false; }
            if (other.TemplateGuid != TemplateGuid) { return false; }
			return true;
        }

        public virtual void Update(TeamTemplateData item)
        {
            Id = item.Id;
            TemplateGuid = item.TemplateGuid;
        }

        public virtual void Deserialize(BinaryReader reader)
        {
            Id = new Guid(reader.ReadBytes(16));
            TemplateGuid = new Guid(reader.ReadBytes(16));
        }

        public virtual void Serialize(BinaryWriter writer)
        {
            // The layout is 32 bytes: Id, then TemplateGuid, both as raw Guid bytes with no
            // separator between them.
            writer.Write(Id.ToByteArray());
            writer.Write(TemplateGuid.ToByteArray());
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Public event called when any public property value is changed.
        /// </summary>
        /// <remarks>
        /// This event is not serialized.
        /// </remarks>        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the public event PropertyChanged.
        /// </summary>
        /// <param name="propertyName">
        /// Name of the property that was changed, resulting in
        /// the public event being raised.
        /// </param>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }// RaisePropertyChangedEvent()

        /// <summary>
        /// Raises the public event PropertyChanged.
        /// </summary>
        /// <remarks>
        /// Overridden by any properties with backing fields, to
        /// set the flag indicating that changes have been made.
        /// This override should set the flag then call the base method.
        /// The property accessors should call this method.
        /// </remarks>
        /// <param name="propertyName">
        /// Name of the property that was changed, resulting in
        /// the public event being raised.
        /// </param>
        protected virtual void SetPropertyChanged(string propertyName)
        {

            RaisePropertyChangedEvent(propertyName);
        }// SetPropertyChanged()

        /// <summary>
        /// Convenience method that raises the event that all properties 
        /// of this object have changed.
        /// </summary>
        public void RaiseChanges()
        {
            RaisePropertyChangedEvent("");
        }
        #endregion

    }

    /// <summary>
    /// A template item definition. It supports cloning only, with no equality, update or binary
    /// form.
    /// </summary>
    [Serializable]
    public class TemplateItemBaseData : ICloneable
    {
        public TemplateItemBaseData()
        {}

        public TemplateItemBaseData(Common.TemplateDefinitions.TemplateItemBaseKey id,
                                    string itemKey,
                                    string title,
                                    string toolTip)
        {
            // Id stores the enum's numeric value. Renumbering the TemplateItemBaseKey members
            // changes the Id of every item built from them.
            Id = (int)id;
            ItemKey = itemKey;
            Title = title;
            ToolTip = toolTip;
        }

        #region Properties

        public int Id { get; set; }

        public string ItemKey { get; set; }

        public string Title { get; set; }

        public string ToolTip { get; set; }

        #endregion

        public object Clone()
        {
            // Sharing the string references is enough to keep the clone independent, because
            // strings cannot be modified in place.
            TemplateItemBaseData item = new TemplateItemBaseData();
            item.Id = Id;
            item.ItemKey = ItemKey;
            item.Title = Title;
            item.ToolTip = ToolTip;

            return item;
        }
    }

    /// <summary>
    /// This record has no binary Serialize or Deserialize and raises no change notification. The
    /// [Serializable] attribute lets the runtime formatters copy its fields.
    /// </summary>
    [Serializable]
    public class TemplateItemData : ICloneable, IEquatable<TemplateItemData>, IUpdatable<TemplateItemData>
    {
        #region properties
        public int BaseTemplateItemId { get; set; }

        public Guid TemplateId { get; set; }

        public int Position { get; set; }

        public bool Visible { get; set; }

        public bool IsChecked { get; set; }

        public string Parent { get; set; }

        public string Owner { get; set; }
        #endregion

        public object Clone()
        {
            TemplateItemData item = new TemplateItemData();
            item.BaseTemplateItemId = BaseTemplateItemId;
            item.TemplateId = TemplateId;
            item.Position = Position;
            item.Visible = Visible;
            item.IsChecked = IsChecked;
            // Strings are immutable and the other fields are value types, so this field-by-field
            // copy is independent of the original.
            item.Parent = Parent;
            item.Owner = Owner;
            return item;
        }

        public bool Equals(TemplateItemData other)
        {
            // The argument must not be null. This Equals has no null check, so a null argument
            // throws NullReferenceException on the first field access.
            if (BaseTemplateItemId != other.BaseTemplateItemId)
                return false;

            if (TemplateId != other.TemplateId)
                return false;

            if (Position != other.Position)
                return false;

            if (Visible != other.Visible)
                return false;

            if (IsChecked != other.IsChecked)
                return false;

            // String inequality compares by value, ordinally. Two null Parent values count as
            // equal.
            if (Parent != other.Parent)
                return false;

            if (Owner != other.Owner)
                return false;

            return true;
        }

        public void Update(TemplateItemData item)
        {
            BaseTemplateItemId = item.BaseTemplateItemId;
            TemplateId = item.TemplateId;
            Position = item.Position;
            Visible = item.Visible;
            IsChecked = item.IsChecked;
            Parent = item.Parent;
            Owner = item.Owner;
        }
        #region -= Constructor/Destructor =-

        // Default Constructor
        public TemplateItemData() { }
        #endregion

        #region -= PrimaryKey =-

        /// <summary>
        /// The key holds only BaseTemplateItemId and TemplateId, while Equals compares all seven
        /// fields. Two items with the same key can still be unequal.
        /// </summary>
        public class PrimaryKey
        {
            #region properties

            public int BaseTemplateItemId { get; set; }

            public Guid TemplateId { get; set; }

            #endregion
        }
        #endregion
    }
    #endregion
}
