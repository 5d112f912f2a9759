/*
 * Holds a task template record identified by its Guid, with an optional employee id, a name, a
 * project flag and an integer Data value. The object can be copied, compared, overwritten and
 * serialized. Key is built from the Guid through MyId. The binary layout written by Serialize is
 * read back by Deserialize in the same order. Standard .NET serialization goes through the
 * BinarySerializable helper, and change notifications are raised only on explicit calls.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using System.Runtime.Serialization;
using Prime.Common;
using Prime.Messaging.Binary;
using System.IO;

#endregion

namespace Prime.DataObjects
{
	[System.Serializable()]
	public class TaskTemplatesData : ICloneable, IEquatable<TaskTemplatesData>, IUpdatable<TaskTemplatesData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
	{
		public const string BaseKey = "TaskTemplates";
		public PrimeSelectionType SelectionType => PrimeSelectionType.TaskTemplates;
		public virtual object MyId => this.Guid;
		/// <summary>
		/// Example: a template whose Guid formats as G gives the key "TaskTemplates_G";
		/// Guid.ToString uses the hyphenated 32-digit form.
		/// </summary>
		public virtual string Key => "TaskTemplates_" + MyId;
		public virtual string Image => "TaskTemplates16";
		public virtual Dictionary<string, string> GetCommands()
		{
			var dic = new Dictionary<string, string>();
			dic.Add("New", "NewTaskTemplates");
			return dic;
		}

		public Guid Guid { get; set; }
		public int? EmployeeId { get; set; }
		public string Name { get; set; }
		public bool IsProject { get; set; }
		public int Data { get; set; }

		///<summary>
		///Initializes a new instance of the <see cref="TaskTemplatesData"/> class.
		///</summary>
		public TaskTemplatesData()
		{
		}
		
		public TaskTemplatesData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject(this, info, context);
		}
		
		public virtual object Clone()
		{
			var clone = new TaskTemplatesData();
			clone.Guid = this.Guid;
			clone.EmployeeId = this.EmployeeId;
			clone.Name = this.Name;
			clone.IsProject = this.IsProject;
			clone.Data = this.Data;
			return clone;
		}

		///<summary>
		///Determines whether the specified <see cref="TaskTemplatesData"/> is equal to this instance.
		///</summary>
		public virtual bool Equals(TaskTemplatesData other)
		{
			if (other == null)
				return false;
			if (this.Guid != other.Guid)
				return false;
			if (this.EmployeeId != other.EmployeeId)
				return false;
			if (this.Name != other.Name)
				return false;
			if (this.IsProject != other.IsProject)
				return false;
			if (this.Data != other.Data)
				return false;
			return true;
		}
		
		/// <summary>
		/// Overwrites every field, including the Guid identity, and raises no PropertyChanged; item
		/// must not be null.
		/// </summary>
		public virtual void Update(TaskTemplatesData item)
		{
			this.Guid = item.Guid;
			this.EmployeeId = item.EmployeeId;
			this.Name = item.Name;
			this.IsProject = item.IsProject;
			this.Data = item.Data;
		}
		
		public virtual void Deserialize(BinaryReader reader)
		{
			// Reads exactly the 16 bytes Serialize wrote with ToByteArray; a shorter stream
			// returns fewer bytes and the Guid constructor then throws.
			this.Guid = new Guid(reader.ReadBytes(16));
			var hasEmployeeId = reader.ReadBoolean();
			this.EmployeeId = hasEmployeeId ? reader.ReadInt32() : default(int?);
			this.Name = reader.ReadString() ?? string.Empty;
			this.IsProject = reader.ReadBoolean();
			this.Data = reader.ReadInt32();
		}
		
		public virtual void Serialize(BinaryWriter writer)
		{
			writer.Write(this.Guid.ToByteArray());
			// A presence flag comes before the optional id: null is written as one false byte,
			// while 42 is a true byte followed by the four bytes of 42, which matches the flag
			// check in Deserialize.
			writer.Write(this.EmployeeId.HasValue);
			if (this.EmployeeId.HasValue)
				writer.Write(this.EmployeeId.GetValueOrDefault());
			writer.Write(this.Name ?? string.Empty);
			writer.Write(this.IsProject);
			writer.Write(this.Data);
		}
		
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData((IBinarySerializable)this, info, context);
		}

		/// <inheritdoc />
		public event PropertyChangedEventHandler PropertyChanged;

		public virtual void RaisePropertyChangedEvent(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		protected virtual void SetPropertyChanged(string propertyName)
		{
			RaisePropertyChangedEvent(propertyName);
		}

		/// <summary>
		/// An empty property name tells INotifyPropertyChanged listeners that all properties may
		/// have changed.
		/// </summary>
		public void RaiseChanges()
		{
			RaisePropertyChangedEvent(string.Empty);
		}
	}
}
