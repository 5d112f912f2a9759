/*
 * Carries a report payload of six binary-serializable lists, written and read in a fixed order:
 * Assignments, Finished, Regular, Archive, Temp, FinishedArchive. The parameterless constructor
 * creates all six empty. The deserialization constructor chains to it so the lists exist before
 * BinarySerializable fills them.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using Prime.DataObjects;
using Prime.Messaging.Binary;

namespace Prime.DataContracts
{
	#region TimeRecordReportMessageData

	[Serializable]
	public class TimeRecordReportMessageData : IBinarySerializable, ISerializable
	{
		#region Properties

		public BinarySerializableList<ProjectRefEmployeeData> Assignments
		{
			get;
			set;
		}

		public BinarySerializableList<FinishedBookingDaysData> Finished
		{
			get;
			set;
		}

		public BinarySerializableList<ZeitEintragData> Regular
		{
			get;
			set;
		}

		public BinarySerializableList<ZeitEintragData> Archive
		{
			get;
			set;
		}

		public BinarySerializableList<ZeitEintragData> Temp
		{
			get;
			set;
		}

		public BinarySerializableList<FinishedBookingDaysArchiveData> FinishedArchive
		{
			get;
			set;
		}

		#endregion

		#region Constructors

		public TimeRecordReportMessageData()
		{
			Assignments = new BinarySerializableList<ProjectRefEmployeeData>();
			Finished = new BinarySerializableList<FinishedBookingDaysData>();
			Regular = new BinarySerializableList<ZeitEintragData>();
			Archive = new BinarySerializableList<ZeitEintragData>();
			Temp = new BinarySerializableList<ZeitEintragData>();
			FinishedArchive = new BinarySerializableList<FinishedBookingDaysArchiveData>();
		}

		public TimeRecordReportMessageData(SerializationInfo info, StreamingContext context)
			: this()
		{
			BinarySerializable.CreateObject(this, info, context);
		}

		#endregion

		#region IBinarySerializable Members

		/// <summary>
		/// Fills the existing lists in place, so none may be null. The order must mirror Serialize:
		/// Regular, Archive and Temp share one element type, so swapping two of them would not fail
		/// and would quietly exchange their contents.
		/// </summary>
		public virtual void Deserialize(BinaryReader reader)
		{
			Assignments.Deserialize(reader);
			Finished.Deserialize(reader);
			Regular.Deserialize(reader);
			Archive.Deserialize(reader);
			Temp.Deserialize(reader);
			FinishedArchive.Deserialize(reader);
		}

		/// <summary>
		/// There is no null guard here, so every list must be non-null; a property set to null
		/// throws NullReferenceException.
		/// </summary>
		public void Serialize(BinaryWriter writer)
		{
			Assignments.Serialize(writer);
			Finished.Serialize(writer);
			Regular.Serialize(writer);
			Archive.Serialize(writer);
			Temp.Serialize(writer);
			FinishedArchive.Serialize(writer);
		}

		#endregion

		#region ISerializable Members

		/// <summary>
		/// Called by the formatter; it hands the work to BinarySerializable.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData(this, info, context);
		}

		#endregion
	}

	#endregion
}
