/*
 * Holds message payloads for project management: a per-project batch of resource save data, a
 * report bundle of dictionaries, per-project details with their own binary format, and a container
 * for task controller data. ProjectDetailsMessageData writes its scalar values first and then five
 * nested objects in a fixed order, and Deserialize reads them back in that same order. Its two
 * lookup dictionaries are non-serialized caches built from the lists on first read and kept
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Prime.DataContracts.ResourceSchedule;
using Prime.Common;
using Prime.DataObjects;
using Prime.Messaging.Binary;

namespace Prime.DataContracts
{
	#region ResourceProjectSaveData

	[Serializable]
	public class ResourceProjectSaveData
	{
		#region Properties

		public int ProjectId { get; set; }
		public string Name { get; set; }
		public DateTime StartDate { get; set; }
		public DateTime FinishDate { get; set; }
		public List<ResourceSaveData> Data { get; set; }

		#endregion


		#region Constructors

		/// <summary>
		/// Starts Data as an empty list so callers can add to it at once.
		/// </summary>
		public ResourceProjectSaveData(int projectId)
		{
			ProjectId = projectId;
			Data = new List<ResourceSaveData>();
		}

		#endregion
	}

	#endregion

	#region ProjectReportMessageData

	[Serializable]
	public class ProjectReportMessageData
	{
		#region Properties

		public IDictionary<int, ProjectDetailsMessageData> Details { get; set; }

		public IDictionary<int, IDictionary<string, string>> EmployeeAssignmentNames { get; set; }

		public IDictionary<string, TimeSpan> ExecutionTimes { get; set; }

		#endregion


		#region Constructors

		public ProjectReportMessageData()
		{
		}

		#endregion
	}

	#endregion

	#region ProjectDetailsMessageData

	[Serializable]
	public class ProjectDetailsMessageData : ISerializable, IBinarySerializable
	{
		#region Properties

		/// <summary>
		/// Cache that is not serialized; it is null after deserialization and is rebuilt on demand.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		private Dictionary<int, DateTime> projectStatesDictionary;
		[XmlIgnore]
		public Dictionary<int, DateTime> ProjectStatesDictionary
		{
			// Built once from ProjectStates and then reused, so it reflects the list as it was at
			// first read. A duplicate ProjectStatusId makes Add throw ArgumentException. Example:
			// states (1, d1) and (3, d3) give {1: d1, 3: d3}.
			get
			{
				if (projectStatesDictionary == null)
				{
					projectStatesDictionary = new Dictionary<int, DateTime>();
					foreach (ProjectStatusDatesData projectState in ProjectStates)
					{
						projectStatesDictionary.Add(projectState.ProjectStatusId, projectState.Date);
					}
				}
				return projectStatesDictionary;
			}
		}
		public BinarySerializableList<ProjectStatusDatesData> ProjectStates { get; set; }
		public BinarySerializableList<ProjectRefEmployeeData> ProjectEmployeeAssignments { get; set; }

		[NonSerialized]
		[XmlIgnore]
		private Dictionary<int, List<DateTime?>> taskEmployeeAssignmentsDictionary;
		[XmlIgnore]
		public Dictionary<int, List<DateTime?>> TaskEmployeeAssignmentsDictionary
		{
			// Keyed by EmployeeId, each value is a new list holding the dates from that entry's
			// Item2. A second entry with the same EmployeeId makes Add throw ArgumentException.
			// Like the states cache, it is built once and kept.
			get
			{
				if (taskEmployeeAssignmentsDictionary == null)
				{
					taskEmployeeAssignmentsDictionary = new Dictionary<int, List<DateTime?>>();
					foreach (TaskEmployeeAssignmentDetail taskEmployeeAssignment in TaskEmployeeAssignments)
					{
						taskEmployeeAssignmentsDictionary.Add(taskEmployeeAssignment.EmployeeId, new List<DateTime?>());
						foreach (DateTime? date in taskEmployeeAssignment.Item2)
						{
							taskEmployeeAssignmentsDictionary[taskEmployeeAssignment.EmployeeId].Add(date);
						}
					}
				}
				return taskEmployeeAssignmentsDictionary;
			}
		}
		public BinarySerializableList<TaskEmployeeAssignmentDetail> TaskEmployeeAssignments { get; set; }

		public ProjectData Project { get; set; }
		public ProjectTaskData ProjectTask { get; set; }

		public decimal ActualCosts { get; set; }
		public decimal ActualPrices { get; set; }
		public decimal? FgrgSum { get; set; }
		public DateTime? MaxTimeRecord { get; set; }
		public DateTime? MinTimeRecord { get; set; }
		public int TotalBookedTime { get; set; }

		#endregion

		#region Constructors

		/// <summary>
		/// Creates every nested object and list so the cache getters and Serialize start from
		/// non-null members.
		/// </summary>
		public ProjectDetailsMessageData()
		{
			Project = new ProjectData();
			ProjectEmployeeAssignments = new BinarySerializableList<ProjectRefEmployeeData>();
			ProjectStates = new BinarySerializableList<ProjectStatusDatesData>();
			ProjectTask = new ProjectTaskData();
			TaskEmployeeAssignments = new BinarySerializableList<TaskEmployeeAssignmentDetail>();
		}

		/// <summary>
		/// Chains to this() so members exist before CreateObject fills the instance.
		/// </summary>
		public ProjectDetailsMessageData(SerializationInfo info, StreamingContext context)
			: this()
		{
			BinarySerializable.CreateObject(this, info, context);
		}

		#endregion

		#region IBinarySerializable Members

		/// <summary>
		/// Nested members are replaced with fresh instances before each is read. The nullable
		/// fields use a bool flag followed by the value only when the flag is true.
		/// </summary>
		public virtual void Deserialize(BinaryReader reader)
		{
			ActualCosts = reader.ReadDecimal();
			ActualPrices = reader.ReadDecimal();
			var hasValue = reader.ReadBoolean();
			FgrgSum = hasValue ? reader.ReadDecimal() : (decimal?)null;
			hasValue = reader.ReadBoolean();
			MaxTimeRecord = hasValue ? DateTime.FromBinary(reader.ReadInt64()) : (DateTime?)null;
			hasValue = reader.ReadBoolean();
			MinTimeRecord = hasValue ? DateTime.FromBinary(reader.ReadInt64()) : (DateTime?)null;
			TotalBookedTime = reader.ReadInt32();

			Project = new ProjectData();
			Project.Deserialize(reader);
			ProjectStates = new BinarySerializableList<ProjectStatusDatesData>();
			ProjectStates.Deserialize(reader);
			ProjectTask = new ProjectTaskData();
			ProjectTask.Deserialize(reader);
			ProjectEmployeeAssignments = new BinarySerializableList<ProjectRefEmployeeData>();
			ProjectEmployeeAssignments.Deserialize(reader);
			TaskEmployeeAssignments = new BinarySerializableList<TaskEmployeeAssignmentDetail>();
			TaskEmployeeAssignments.Deserialize(reader);
		}

		/// <summary>
		/// A null nested member is replaced with an empty instance before writing, so calling
		/// Serialize can change this object. Example: FgrgSum null writes a single false byte,
		/// while 12.5 writes true followed by 16 bytes.
		/// </summary>
		public virtual void Serialize(BinaryWriter writer)
		{
			writer.Write(ActualCosts);
			writer.Write(ActualPrices);
			writer.Write(FgrgSum.HasValue);
			if (FgrgSum.HasValue)
			{
				writer.Write(FgrgSum.Value);
			}
			writer.Write(MaxTimeRecord.HasValue);
			if (MaxTimeRecord.HasValue)
			{
				writer.Write(MaxTimeRecord.Value.ToBinary());
			}
			writer.Write(MinTimeRecord.HasValue);
			if (MinTimeRecord.HasValue)
			{
				writer.Write(MinTimeRecord.Value.ToBinary());
			}
			writer.Write(TotalBookedTime);
			// The nested writes must stay in Deserialize's order: Project, ProjectStates,
			// ProjectTask, ProjectEmployeeAssignments, TaskEmployeeAssignments.
			if (Project == null)
			{
				Project = new ProjectData();
			}
			Project.Serialize(writer);
			if (ProjectStates == null)
			{
				ProjectStates = new BinarySerializableList<ProjectStatusDatesData>();
			}
			ProjectStates.Serialize(writer);
			if (ProjectTask == null)
			{
				ProjectTask = new ProjectTaskData();
			}
			ProjectTask.Serialize(writer);
			if (ProjectEmployeeAssignments == null)
			{
				ProjectEmployeeAssignments = new BinarySerializableList<ProjectRefEmployeeData>();
			}
			ProjectEmployeeAssignments.Serialize(writer);
			if (TaskEmployeeAssignments == null)
			{
				TaskEmployeeAssignments = new BinarySerializableList<TaskEmployeeAssignmentDetail>();
			}
			TaskEmployeeAssignments.Serialize(writer);
		}

		#endregion

		#region ISerializable Members

		/// <summary>
		/// Called by the formatter; it hands the work to BinarySerializable.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData(this, info, context);
		}

		#endregion
	}

	#endregion

	#region ProjectTaskControllerData

	/// <summary>
	/// Plain container with no initialization, so every member stays null until a caller sets it.
	/// </summary>
	[Serializable]
	public class ProjectTaskControllerData
	{
		#region Properties

		public CustomerData Customer { get; set; }

		public BinarySerializableList<TaskActivityTypeRefEmployeeData> EmployeeActivityTypeAssignments { get; set; }

		public ProjectData Project { get; set; }

		public ProjectAssignmentData ProjectAssigments { get; set; }

		public List<ProjectTaskLinkData> ProjectTaskLinks { get; set; }

		public List<ProjectTaskData> ProjectTasks { get; set; }

		public BinarySerializableList<TaskRefActivityTypeData> TaskActivityTypeAssignments { get; set; }

		public BinarySerializableList<TaskRefEmployeeData> TaskEmployeeAssigments { get; set; }

		#endregion

		#region Constructors

		public ProjectTaskControllerData()
		{
		}

		#endregion

	}
	#endregion
}
