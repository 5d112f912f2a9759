/*
 * Holds absence records and writes them to XML as a binary buffer compressed by BinaryConverter
 * and encoded as base64 text. Each record is written as MitarbeiterId, the Von and Bis dates, the
 * IsHalfDay flag, Type and Notiz. ReadXml reads them back in that same order.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.DataContracts.ResourceSchedule
{
    [Serializable]
    public class ResourceVacationDataList : List<AbsenceData>, IXmlSerializable
    {
        public ResourceVacationDataList()
        {
        }

        public ResourceVacationDataList(int capacity)
            : base(capacity)
        {
        }

        public ResourceVacationDataList(IEnumerable<AbsenceData> items)
            : base(items)
        {
        }

        // --------------------------------------------------------------------
        // Owns IXmlSerializable members
        // --------------------------------------------------------------------

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            reader.MoveToContent();

            string test = reader.ReadElementContentAsString();

            byte[] buffer = Convert.FromBase64String(test);
            buffer = BinaryConverter.DecompressByteArray(buffer);

            System.IO.MemoryStream memStr = new System.IO.MemoryStream(buffer);
            System.IO.BinaryReader binRdr = new System.IO.BinaryReader(memStr);

            // The leading count sets how many records follow; records vary in size because Notiz
            // is length-prefixed.
            var count = binRdr.ReadInt32();

            for (var i = 0; i < count; i++)
            {
                var item = new AbsenceData();

                item.MitarbeiterId = binRdr.ReadInt32();
                item.Von = DateTime.FromBinary(binRdr.ReadInt64());
                item.Bis = DateTime.FromBinary(binRdr.ReadInt64());
                item.IsHalfDay = binRdr.ReadBoolean();
                item.Type = binRdr.ReadInt32();
                // ReadString reads the length prefix written by BinaryWriter.Write(string), then
                // that many bytes of text.
                item.Notiz = binRdr.ReadString();

                // Records are appended to the list's existing contents.
                this.Add(item);
            }
        }

        public void WriteXml(XmlWriter writer)
        {
            System.IO.MemoryStream memStr = new System.IO.MemoryStream();
            System.IO.BinaryWriter binStr = new System.IO.BinaryWriter(memStr);

            binStr.Write(this.Count);

            for (int i = 0; i < this.Count; i++)
            {
                binStr.Write(this[i].MitarbeiterId);
                binStr.Write(this[i].Von.ToBinary());
                binStr.Write(this[i].Bis.ToBinary());
                // IsHalfDay takes one byte, so a record with an empty Notiz is 4 + 8 + 8 + 1 + 4 +
                // 1 = 26 bytes.
                binStr.Write(this[i].IsHalfDay);
                binStr.Write(this[i].Type);
                // A null Notiz is written as an empty string because BinaryWriter rejects null
                // strings; after a round trip it comes back as an empty string, not null.
                binStr.Write(this[i].Notiz ?? string.Empty);
            }

            byte[] buffer = memStr.ToArray();
            buffer = BinaryConverter.CompressByteArray(buffer);

            writer.WriteBase64(buffer, 0, buffer.Length);
        }
    }
}
