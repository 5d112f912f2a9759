using System;
using System.Linq;
using System.Runtime.Serialization;
using System.IO;
using Prime.Common;

namespace Prime.Messaging.Binary
{
    /// <summary>
    /// Behälter für Datenobjekte zur Übertragung in binär verschlüsselbares Format
    /// </summary>
    [Serializable]
    public class BinarySerializable : IBinarySerializable
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public BinarySerializable()
            : base()
        {
        }

        /// <summary>
        /// BinarySerializationInternal-Konstruktor
        /// </summary>
        /// <param name="info">Datencontainer</param>
        /// <param name="context">Serialisierungskontext</param>
        public BinarySerializable(SerializationInfo info, StreamingContext context)
        {
            CreateObject(this, info, context);
        }



        #region Deserialisierung/Serialisierung

        /// <summary>
        /// Rekonstruktion der Daten eines Datenstroms in dieses Objekt
        /// </summary>
        public virtual void Deserialize(BinaryReader br)
        {
        }
        /// <summary>
        /// Verpackt die Daten dieses Objektes in einen Datenstrom
        /// </summary>
        /// <param name="writer"></param>
        public virtual void Serialize(BinaryWriter writer)
        {
        }
        #endregion

        #region ISerializable - Implementierung

        /// <summary>
        /// Verpackt BinarySerializableItemContainer in einen Datenstrom
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            GetObjectData(this, info, context);
        }

        /// <summary>
        /// Verpackt BinarySerializableItemContainer in einen Datenstrom
        /// </summary>
        /// <param name="item"></param>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public static void GetObjectData(IBinarySerializable item, SerializationInfo info, StreamingContext context)
        {
            // The object first writes into an in-memory buffer, and only the compressed bytes go
            // into the SerializationInfo.
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            // The timestamps are taken only in debug mode; otherwise they stay at
            // default(DateTime) and are not used.
            DateTime start = new DateTime();
            if (GetAlls.IsDebugging)
                start = DateTime.Now;
            item.Serialize(writer);
            writer.Flush();

            // The flush before ToArray makes sure all written bytes are in the stream before they
            // are compressed.
            byte[] data = BinaryConverter.CompressByteArray(stream.ToArray());
            DateTime end = new DateTime();
            if (GetAlls.IsDebugging)
                end = DateTime.Now;
            // The key "data" must match the key that CreateObject reads; both sides depend on it.
            info.AddValue("data", data);
            if (GetAlls.IsDebugging)
                GetAlls.AddDataRetrieval(DateTime.Now - end, end - start, data.Length, item);
        }

        /// <summary>
        /// Rekonstruiert ein BinarySerializableItemContainer aus einer Datenübertragung
        /// </summary>
        /// <param name="item"></param>
        /// <param name="context"></param>
        /// <param name="info"></param>
        public static void CreateObject(IBinarySerializable item, SerializationInfo info, StreamingContext context)
        {
            // Reads the compressed block stored by GetObjectData under the same "data" key.
            byte[] data = (byte[])info.GetValue("data", typeof(byte[]));
            DateTime start = new DateTime();
            if (GetAlls.IsDebugging)
                start = DateTime.Now;
            MemoryStream stream = new MemoryStream(BinaryConverter.DecompressByteArray(data));
            BinaryReader reader = new BinaryReader(stream);
            // The target object fills itself from the decompressed stream, so its Deserialize must
            // read fields in the same order as its Serialize wrote them.
            item.Deserialize(reader);
            if (GetAlls.IsDebugging)
            {
                DateTime end = DateTime.Now;
                // Here end and DateTime.Now are nearly the same instant, so the first duration is
                // close to zero; the second covers decompressing and reading. The size logged is
                // the compressed length.
                GetAlls.AddDataRetrieval(DateTime.Now - end, end - start, data.Length, item);
            }
        }
        #endregion
    }
}
