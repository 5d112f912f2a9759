/*
 * A pair of an integer and a project lock result that can be cloned, compared, updated in place
 * and sent in binary form. Serialize and Deserialize write and read Item1 and then Item2, and the
 * ISerializable path passes both directions to the BinarySerializable helpers.
 */
using System;
using System.Runtime.Serialization;
using Prime.DataObjects;
using Prime.Messaging.Binary;

namespace Prime.Messaging
{
	[Serializable]
	public class EmployeLockListItem : ICloneable, IEquatable<EmployeLockListItem>, IUpdatable<EmployeLockListItem>
			, ISerializable, IBinarySerializable
	{
		public int Item1 { get; set; }
		public ProjectLockResult Item2 { get; set; }

        public EmployeLockListItem()
		{}
        /// <summary>
        /// Does not chain to the parameterless constructor; the object is populated only by
        /// BinarySerializable.CreateObject.
        /// </summary>
        public EmployeLockListItem(SerializationInfo info, StreamingContext context)
		{
            BinarySerializable.CreateObject(this, info, context);
		}
        public EmployeLockListItem(int item1, ProjectLockResult item2)
        {
            this.Item1 = item1;
            this.Item2 = item2;
        }

		#region ICloneable Members

		/// <summary>
		/// Deep copy: Item2 is cloned rather than shared, so Item2 must be non-null here.
		/// </summary>
		public object Clone()
		{
			return (new EmployeLockListItem()
			{
				Item1 = this.Item1,
				Item2 = (ProjectLockResult)this.Item2.Clone(),
			});
		}

		#endregion

		#region IEquatable<EmployeLockListItem> Members

		/// <summary>
		/// Calls Equals on other.Item2, so other must carry a non-null Item2 whenever it is
		/// non-null.
		/// </summary>
		public bool Equals(EmployeLockListItem other)
		{
			return (other != null && other.Item1 == Item1 && other.Item2.Equals(Item2));
		}

		#endregion

        #region IUpdatable<EmployeLockListItem> Members

        /// <summary>
        /// Updates the existing Item2 in place, so other holders of that reference see the change.
        /// This requires this.Item2 to be non-null.
        /// </summary>
        public void Update(EmployeLockListItem item)
        {
            this.Item1 = item.Item1;
            this.Item2.Update(item.Item2);
        }

        #endregion

		#region IBinarySerializable Members

        /// <summary>
        /// Always creates a fresh Item2 before reading, replacing any previous one.
        /// </summary>
        public virtual void Deserialize(System.IO.BinaryReader reader)
        {
            Item1 = reader.ReadInt32();
            Item2 = new ProjectLockResult();
            Item2.Deserialize(reader);
        }

        /// <summary>
        /// Substitutes an empty lock result for a null Item2, so the stream always holds an Item2
        /// block for Deserialize to read. It also leaves this object's Item2 non-null.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            writer.Write(Item1);
            if (Item2 == null) Item2 = new ProjectLockResult();
            Item2.Serialize(writer);
        }

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData(this, info, context);
		}

        #endregion
	}
}
