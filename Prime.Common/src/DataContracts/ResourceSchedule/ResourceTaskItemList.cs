/*
 * Stores a list of employee schedule entries and writes it to XML as compressed binary encoded in
 * base64, using BinaryConverter. WriteXml writes a count and then each entry's employee id, effort
 * and two dates. ReadXml reads the same fields in the same order, so the two must change together.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Prime.Common;

namespace Prime.DataContracts.ResourceSchedule
{
    [Serializable]
    public class ResourceTaskItemList : List<EmployeeProjectScheduleData>, IXmlSerializable
    {
        public ResourceTaskItemList()
        {
        }

        public ResourceTaskItemList(int capacity) : base(capacity)
        {
        }

        public ResourceTaskItemList(IEnumerable<EmployeeProjectScheduleData> items) : base(items)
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

            // The count written first tells the loop how many fixed-size entries follow.
            var count = binRdr.ReadInt32();

            for (var i = 0; i < count; i++)
            {
                var item = new EmployeeProjectScheduleData();
                
                item.EmployeeId = binRdr.ReadInt32();
                item.Effort = binRdr.ReadDecimal();
                item.StartDate = DateTime.FromBinary(binRdr.ReadInt64());
                item.FinishDate = DateTime.FromBinary(binRdr.ReadInt64());
                
                // Entries read here are appended after any the list already holds.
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
                binStr.Write(this[i].EmployeeId);
                // A decimal takes 16 bytes, so each entry is 4 + 16 + 8 + 8 = 36 bytes, and three
                // entries plus the count make 112 bytes before compression.
                binStr.Write(this[i].Effort);
                // ToBinary keeps the DateTime Kind for FromBinary to restore.
                binStr.Write(this[i].StartDate.ToBinary());
                binStr.Write(this[i].FinishDate.ToBinary());
            }

            byte[] buffer = memStr.ToArray();
            buffer = BinaryConverter.CompressByteArray(buffer);

            writer.WriteBase64(buffer, 0, buffer.Length);
        }
    }
}
