using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.Serialization;

namespace Prime.Messaging.Binary
{
    /// <summary>
    ///  Wrapper für IBinarySerializableListen
    /// </summary>
    [Serializable]
    public class BinarySerializableList<T> : BinarySerializableListBase<T>, ISerializable where T : class, IBinarySerializable, new()
    {
        #region Konstruktoren

        /// <summary>
        /// Umwandlung einer .NET-Generic-Liste in eine BinarySerializableListe
        /// </summary>
        public static implicit operator BinarySerializableList<T>(List<T> d)
        {
            // Wraps the list in a new BinarySerializableList; a null list becomes an empty wrapper
            // because the constructor replaces null with an empty list.
            return new BinarySerializableList<T>(d);
        }
        /// <summary>
        /// Umwandlung einer BinarySerializableListe in eine einfache .NET-Generic-Liste
        /// </summary>
        public static explicit operator List<T>(BinarySerializableList<T> d)
        {
            return d.GetData();
        }



        /// <summary>
        /// Deserialisierung-Konstruktor
        /// </summary>
        public BinarySerializableList()
            :base()
        {
            data = new List<T>();
        }

        /// <summary>
        /// Standard-Konstruktor
        /// </summary>
        /// <param name="list">Datenelement</param>
        public BinarySerializableList(IEnumerable<T> list)
            :this()
        {
            // The items are copied into a new list, so adding to or removing from the source later
            // does not change this wrapper; the elements themselves are shared.
            data = new List<T>(list ?? new List<T>());
        }


        /// <summary>
        /// BinarySerializationInternal-Konstruktor
        /// </summary>
        /// <param name="info">Datencontainer</param>
        /// <param name="context">Serialisierungskontext</param>
        public BinarySerializableList(SerializationInfo info, StreamingContext context)
            :this()
        {
            // Runs after this() has set data to an empty list, and Deserialize then replaces that
            // list with the items read from the stream.
            BinarySerializable.CreateObject(this, info, context);
        }
        #endregion

        #region Deserialisierung/Serialisierung

        /// <summary>
        /// Rekonstruktion der Daten eines Datenstroms in dieses Objekt und seine Kinder
        /// </summary>
        public override void Deserialize(BinaryReader br)
        {
            // The count written first by Serialize sets how many elements follow; with a count of
            // 0 the result is an empty list.
            int items = br.ReadInt32();
            data = new List<T>();

            // Allocates the list once up front so that adding the items does not grow it step by
            // step.
            if (data.Capacity < items)
                data.Capacity = items;

            for(int i=0;i<items;i++)
            {
                // Each element is created with new T() and then reads its own fields, so element
                // types must read fields in exactly the order their Serialize writes them.
                T subdata = new T();
                subdata.Deserialize(br);

                data.Add(subdata);
            }
        }
        /// <summary>
        /// Verpackt die Daten dieses Objektes und seiner Kinder in einen Datenstrom
        /// </summary>
        /// <param name="writer"></param>
        public override void Serialize(BinaryWriter writer)
        {
            // The element count is written before the elements so that Deserialize knows how many
            // to read back.
            writer.Write(data.Count);
            for(int i=0;i<data.Count;i++)
            {
                data[i].Serialize(writer);
            }
        }
        #endregion

        /// <summary>
        /// Appends the elements of data2 to this list; the elements are shared, not copied.
        /// </summary>
        public void AddRange(BinarySerializableList<T> data2)
        {
            data.AddRange((List<T>)data2);
        }
    }
}
