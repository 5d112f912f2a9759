/*
 * Keeps dated integer values for a project and an employee as a list, and gives it an XML form.
 * WriteXml packs the ids and items into a binary buffer, compresses it with BinaryConverter and
 * writes it as base64; ReadXml undoes these steps in reverse. The binary layout has no field names
 * or version, so both methods must keep the same fields in the same order and widths.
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
    public class ResourceItemList : List<ResourceItem>, IXmlSerializable
    {
        // --------------------------------------------------------------------
        // Constructors
        // --------------------------------------------------------------------

        public ResourceItemList()
            : base()
        {
        }

        public ResourceItemList(int capcity)
            : base(capcity)
        {
        }

        public ResourceItemList(IEnumerable<ResourceItem> items)
            : base(items)
        {
        }

        // --------------------------------------------------------------------
        // Properties
        // --------------------------------------------------------------------

        public int ProjectId { get; set; }
        public int EmployeeId { get; set; }

        // --------------------------------------------------------------------
        // Owns a method
        // --------------------------------------------------------------------

        public void Add(DateTime date, int time)
        {
            base.Add(new ResourceItem(date, time));
        }

        /// <summary>
        /// Returns a new list of the items whose Date lies between minDate and maxDate, both ends
        /// included, in list order. If minDate is later than maxDate the result is empty.
        /// </summary>
        public List<ResourceItem> GetItemsInRange(DateTime minDate, DateTime maxDate)
        {
            List<ResourceItem> items = new List<ResourceItem>();

            for(int i = 0; i < this.Count; i++)
            {
                if (this[i].Date >= minDate && this[i].Date <= maxDate)
                    items.Add(this[i]);
            }

            return items;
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

            // Reading must mirror WriteXml: two ids, a count, then count pairs of an 8-byte date
            // and a 4-byte value.
            this.ProjectId = binRdr.ReadInt32();
            this.EmployeeId = binRdr.ReadInt32();

            var count = binRdr.ReadInt32();

            for (var i = 0; i < count; i++)
            {
                var date = DateTime.FromBinary(binRdr.ReadInt64());
                var val = binRdr.ReadInt32();
                // Items are appended to any already in the list; the list is not cleared first.
                base.Add(new ResourceItem(date, val));
            }
        }

        public void WriteXml(XmlWriter writer)
        {
            System.IO.MemoryStream memStr = new System.IO.MemoryStream();
            System.IO.BinaryWriter binStr = new System.IO.BinaryWriter(memStr);

            binStr.Write(this.ProjectId);
            binStr.Write(this.EmployeeId);
            binStr.Write(this.Count);

            for (int i = 0; i < this.Count; i++)
            {
                // ToBinary keeps the DateTime Kind, so FromBinary in ReadXml restores both the
                // date and its kind.
                binStr.Write(this[i].Date.ToBinary());
                binStr.Write(this[i].Value);
            }

            // Before compression, two items take 4 + 4 + 4 + 2 × (8 + 4) = 36 bytes.
            byte[] buffer = memStr.ToArray();
            buffer = BinaryConverter.CompressByteArray(buffer);

            writer.WriteBase64(buffer, 0, buffer.Length);
        }
    }
}
