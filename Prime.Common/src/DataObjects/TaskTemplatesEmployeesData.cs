/*
 * Holds one employee entry within a task template: template and task Guids, an employee id, two
 * decimal amounts and three flags. Identity is the combination of template, task and employee,
 * joined into MyId and prefixed to form Key. So the same employee on two different tasks gets two
 * different keys. Clone, Equals, Update and the binary Serialize/Deserialize pair all work field
 * by field over the same eight properties. Standard serialization goes through the
 * BinarySerializable helper.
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
	public class TaskTemplatesEmployeesData : ICloneable, IEquatable<TaskTemplatesEmployeesData>, IUpdatable<TaskTemplatesEmployeesData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
	{
		public const string BaseKey = "TaskTemplatesEmployees";
		public PrimeSelectionType SelectionType => PrimeSelectionType.TaskTemplatesEmployees;
		/// <summary>
		/// Example: template G1, task G2 and employee 7 give "G1;G2;7". Guid.ToString produces
		/// hyphenated hex, which contains no semicolons, so the three parts stay separable.
		/// </summary>
		public virtual object MyId => this.TemplateGuid.ToString() + ";" + TaskGuid + ";" + EmployeeId;
		public virtual string Key => "TaskTemplatesEmployees_" + MyId;
		public virtual string Image => "TaskTemplatesEmployees16";
		public virtual Dictionary<string, string> GetCommands()
		{
			var dic = new Dictionary<string, string>();
			dic.Add("New", "NewTaskTemplatesEmployees");
			return dic;
		}

		public Guid TemplateGuid { get; set; }
		public Guid TaskGuid { get; set; }
		public int EmployeeId { get; set; }
		public decimal Percent { get; set; }
		public decimal Effort { get; set; }
		public bool TaskResponsible { get; set; }
		public bool TaskCompletion { get; set; }
		public bool Active { get; set; }

		///<summary>
		///Initializes a new instance of the <see cref="TaskTemplatesEmployeesData"/> class.
		///</summary>
		public TaskTemplatesEmployeesData()
		{
		}
		
		public TaskTemplatesEmployeesData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject(this, info, context);
		}
		
		public virtual object Clone()
		{
			var clone = new TaskTemplatesEmployeesData();
			clone.TemplateGuid = this.TemplateGuid;
			clone.TaskGuid = this.TaskGuid;
			clone.EmployeeId = this.EmployeeId;
			clone.Percent = this.Percent;
			clone.Effort = this.Effort;
			clone.TaskResponsible = this.TaskResponsible;
			clone.TaskCompletion = this.TaskCompletion;
			clone.Active = this.Active;
			return clone;
		}

		///<summary>
		///Determines whether the specified <see cref="TaskTemplatesEmployeesData"/> is equal to this instance.
		///</summary>
		public virtual bool Equals(TaskTemplatesEmployeesData other)
		{
			// Compares every field, not just the composite identity, so two rows for the same
			// template, task and employee differ when Percent, Effort or a flag differs. Checking
			// stops at the first mismatch.
			if (other == null)
				return false;
			if (this.TemplateGuid != other.TemplateGuid)
				return false;
			if (this.TaskGuid != other.TaskGuid)
				return false;
			if (this.EmployeeId != other.EmployeeId)
				return false;
			if (this.Percent != other.Percent)
				return false;
			if (this.Effort != other.Effort)
				return false;
			if (this.TaskResponsible != other.TaskResponsible)
				return false;
			if (this.TaskCompletion != other.TaskCompletion)
				return false;
			if (this.Active != other.Active)
				return false;
			return true;
		}
		
		/// <summary>
		/// Copies the identity fields too, so after the call this instance may stand for a
		/// different template, task or employee; item must not be null.
		/// </summary>
		public virtual void Update(TaskTemplatesEmployeesData item)
		{
			this.TemplateGuid = item.TemplateGuid;
			this.TaskGuid = item.TaskGuid;
			this.EmployeeId = item.EmployeeId;
			this.Percent = item.Percent;
			this.Effort = item.Effort;
			this.TaskResponsible = item.TaskResponsible;
			this.TaskCompletion = item.TaskCompletion;
			this.Active = item.Active;
		}
		
		/// <summary>
		/// Fixed-size layout with no strings or nullable fields: 16 + 16 + 4 + 16 + 16 + 1 + 1 + 1
		/// = 71 bytes per record, read in the same order Serialize writes them.
		/// </summary>
		public virtual void Deserialize(BinaryReader reader)
		{
			this.TemplateGuid = new Guid(reader.ReadBytes(16));
			this.TaskGuid = new Guid(reader.ReadBytes(16));
			this.EmployeeId = reader.ReadInt32();
			this.Percent = reader.ReadDecimal();
			this.Effort = reader.ReadDecimal();
			this.TaskResponsible = reader.ReadBoolean();
			this.TaskCompletion = reader.ReadBoolean();
			this.Active = reader.ReadBoolean();
		}
		
		public virtual void Serialize(BinaryWriter writer)
		{
			writer.Write(this.TemplateGuid.ToByteArray());
			writer.Write(this.TaskGuid.ToByteArray());
			writer.Write(this.EmployeeId);
			writer.Write(this.Percent);
			writer.Write(this.Effort);
			writer.Write(this.TaskResponsible);
			writer.Write(this.TaskCompletion);
			writer.Write(this.Active);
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
		/// Raising with an empty name signals listeners that every property may have changed; the
		/// auto-properties raise no events on their own.
		/// </summary>
		public void RaiseChanges()
		{
			RaisePropertyChangedEvent(string.Empty);
		}
	}
}
