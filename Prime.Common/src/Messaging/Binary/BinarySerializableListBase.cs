/*
 * Wraps a List<T> so it can be written to and read from a compact binary stream, with implicit
 * conversions to and from plain lists. The constructor records a type tag in MyType, and Serialize
 * and Deserialize switch on that tag to pick a per-element format. Each list is a 32-bit count
 * followed by fixed-size values, length-prefixed strings, or, for nullable types, a presence flag
 * and then the value. Standard .NET serialization is routed to the BinarySerializable helpers, and
 * a tag without a case makes both methods throw.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Security;

namespace Prime.Messaging.Binary
{
    [Serializable]
    public class BinarySerializableListBase<T> : ISerializable, IBinarySerializable, IEnumerable
    {
        /// <summary>
        /// The backing list is public and is replaced wholesale by Deserialize and by the
        /// IEnumerable constructor, so a reference to an earlier list stops reflecting this object.
        /// </summary>
        public List<T> data;

        /// <summary>
        /// A null list becomes an empty wrapper rather than a null reference.
        /// </summary>
        public static implicit operator BinarySerializableListBase<T>(List<T> d)
        {
            return new BinarySerializableListBase<T>(d ?? new List<T>());
        }

        /// <summary>
        /// A null wrapper converts to a fresh empty list, so converting from null never gives null.
        /// </summary>
        public static implicit operator List<T>(BinarySerializableListBase<T> d)
        {
            return (d ?? new BinarySerializableListBase<T>()).GetData();
        }

        public List<T> GetData()
        {
            return data;
        }

        public BinarySerializableListBase()
        {
            // Every IBinarySerializable element type shares one tag, which has no case in this
            // class's switches. Other types use their full name, e.g. int gives "System.Int32" and
            // int? gives "System.Nullable`1[System.Int32]", which are the keys the switches match.
            if (typeof (IBinarySerializable).IsAssignableFrom(typeof (T)))
            {
                MyType = "IBinarySerializable";
            }
            else
            {
                MyType = typeof (T).ToString();
            }
            data = new List<T>();
        }

        public string MyType { get; set; }

        public BinarySerializableListBase(IEnumerable<T> list) : this()
        {
            // Copies the input into a new list, so later changes to the source do not affect this
            // wrapper; null gives an empty list.
            data = new List<T>(list ?? new List<T>());
        }

        public BinarySerializableListBase(SerializationInfo info, StreamingContext context) : this()
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        public bool Contains(T data2)
        {
            return data.Contains(data2);
        }

        public int Count
        {
            get { return data.Count; }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }

        public virtual void Deserialize(BinaryReader br)
        {
            // Reads the count that Serialize wrote first, then drops the current contents.
            int c = br.ReadInt32();
            this.data = new List<T>();
            // Pre-sizes the list only to what the stream could still hold, so an oversized count
            // read from bad data does not force a huge allocation up front.
            int capacity = GetInitialCapacity(br, c);
            if (data.Capacity < capacity) data.Capacity = capacity;
            // Each case must mirror the matching Serialize case byte for byte. A Guid is 16 raw
            // bytes, a DateTime is the Int64 from ToBinary, a string uses BinaryReader's
            // length-prefixed form, and a nullable type is a bool flag followed by the value only
            // when the flag is true.
            switch (MyType)
            {
                case ("System.Guid"):
                    for (int i = 0; i < c; i++)
                        data.Add((T)(object)new Guid(br.ReadBytes(16)));
                    break;
                case ("System.DateTime"):
                    for (int i = 0; i < c; i++)
                        data.Add((T)(object)DateTime.FromBinary(br.ReadInt64()));
                    break;
                case ("System.Nullable`1[System.DateTime]"):
                    for (int i = 0; i < c; i++)
                    {
                        bool hasValue = br.ReadBoolean();
                        data.Add((T)(object)(hasValue ? (DateTime?)DateTime.FromBinary(br.ReadInt64()) : null));
                    }
                    break;

                case ("System.Int32"):
                    for (int i = 0; i < c; i++)
                        data.Add((T)(object)br.ReadInt32());
                    break;
                case ("System.String"):
                    for (int i = 0; i < c; i++)
                        data.Add((T)(object)br.ReadString());
                    break;
                case ("System.Nullable`1[System.Int32]"):
                    for (int i = 0; i < c; i++)
                    {
                        bool hasValue = br.ReadBoolean();
                        data.Add((T)(object)(hasValue ? (int?)br.ReadInt32() : null));
                    }
                    break;
                case ("System.Nullable`1[System.Guid]"):
                    for (int i = 0; i < c; i++)
                    {
                        bool hasValue = br.ReadBoolean();
                        data.Add((T)(object)(hasValue ? (Guid?)new Guid(br.ReadBytes(16)) : null));
                    }
                    break;
                default:
                    throw new Exception("Type " + this.MyType + " could not be deserialized");
            }
        }


        private static int GetInitialCapacity(BinaryReader br, int count)
        {
            // Returns 0 for a non-positive count or a non-seekable stream, and the list then grows
            // as elements are added.
            if (count <= 0) return 0;
            Stream stream = br.BaseStream;
            if (stream == null || !stream.CanSeek) return 0;
            // every element occupies at least one byte in the stream
            long remaining = stream.Length - stream.Position;
            if (remaining <= 0) return 0;
            // Caps capacity at the bytes left, since each element takes at least one byte. For
            // example, count 1,000,000 with 40 bytes remaining gives 40, and count 5 with 40
            // remaining gives 5.
            return remaining < count ? (int)remaining : count;
        }

        public virtual void Serialize(BinaryWriter writer)
        {
            // Writes the count first so Deserialize knows how many elements to read back.
            writer.Write(((List<T>)data).Count);
            switch (MyType)
            {
                case ("System.DateTime"):
                    for (int i = 0; i < ((List<T>)data).Count; i++)
                        writer.Write(((DateTime)(object)data[i]).ToBinary());
                    break;
                case ("System.Nullable`1[System.DateTime]"):
                    for (int i = 0; i < ((List<T>)data).Count; i++)
                    {
                        DateTime? d = ((DateTime?)(object)data[i]);
                        writer.Write(d.HasValue);
                        if (d.HasValue) writer.Write(d.Value.ToBinary());
                    }
                    break;
                case ("System.Guid"):
                    for (int i = 0; i < ((List<T>)data).Count; i++)
                        writer.Write(((Guid)(object)data[i]).ToByteArray());
                    break;
                // A null string is written as an empty string, so it comes back as "" rather than
                // null.
                case ("System.String"):
                    for (int i = 0; i < ((List<T>)data).Count; i++)
                        writer.Write(((string)(object)data[i]) ?? "");
                    break;
                case ("System.Int32"):
                    for (int i = 0; i < ((List<T>)data).Count; i++)
                        writer.Write((int)(object)data[i]);
                    break;
                case ("System.Nullable`1[System.Int32]"):
                    for (int i = 0; i < ((List<T>)data).Count; i++)
                    {
                        int? d = ((int?)(object)data[i]);
                        writer.Write(d.HasValue);
                        if (d.HasValue) writer.Write(d.Value);
                    }
                    break;
                case ("System.Nullable`1[System.Guid]"):
                    for (int i = 0; i < ((List<T>)data).Count; i++)
                    {
                        Guid? d = ((Guid?)(object)data[i]);
                        writer.Write(d.HasValue);
                        if (d.HasValue) writer.Write(d.Value.ToByteArray());
                    }
                    break;
                default:
                    throw new Exception("Type " + this.MyType + " could not be deserialized");
            }
        }

        public void Add(T data2)
        {
            data.Add(data2);
        }

        public void Insert(int index, T item)
        {
            data.Insert(index, item);
        }

        public T this[int index]
        {
            get { return data[index]; }
            set { data[index] = value; }
        }

        public void AddRange(List<T> data2)
        {
            data.AddRange(data2);
        }

        public void AddRange(BinarySerializableListBase<T> data2)
        {
            // Goes through the implicit conversion, so a null wrapper adds nothing instead of
            // failing.
            data.AddRange((List<T>)data2);
        }

        public IEnumerator<T> GetEnumerator() { return data.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return data.GetEnumerator(); }
    }
}
