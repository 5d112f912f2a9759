/*
 * Extends template data with the template's XML text and carries it through Clone, Equals, Update
 * and binary serialization. Each of these calls the base class before handling TemplateXML. The
 * binary stream holds the base fields followed by TemplateXML. The serialization constructor and
 * GetObjectData hand this stream to BinarySerializable.
 */
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Prime.ListObjects
{
    /// <summary>
    /// Verpackt die Customizing-daten zur Kommunikation
    /// </summary>
    [Serializable]
    public class TemplateListData : TemplateData, ICloneable, IEquatable<TemplateListData>
    {
        public TemplateListData(TemplateData data)
        {
            // Copies the base fields of data through the base Update; TemplateXML stays null.
            base.Update(data);
        }

        public TemplateListData()
            : base()
        {
        }

        /// <summary>
        /// Konstruktor für Binary Serial
        /// </summary>
        /// <param name="info">Daten</param>
        /// <param name="context">Kontext</param>
        public TemplateListData(SerializationInfo info, StreamingContext context)
            : base()
        {
            // base() runs first, then CreateObject decompresses the "data" entry and calls
            // Deserialize on this object.
            BinarySerializable.CreateObject(this, info, context);
        }
        
        public string TemplateXML { get; set; }

        #region IBinarySerializable Member
       
        public override object Clone()
        {
            // Whatever runtime type base.Clone returns, the result is a new TemplateListData
            // filled from it by the copying constructor.
            TemplateListData clone = new TemplateListData((TemplateData)base.Clone());

            clone.TemplateXML = this.TemplateXML;

            return clone;
        }

        public bool Equals(TemplateListData other)
        {
            if (!base.Equals(other))
                return false;

            // Compared by value; null and empty differ, and a null TemplateXML comes back as empty
            // after a serialize and deserialize round trip.
            if (this.TemplateXML != other.TemplateXML)
                return false;

            return true;
        }

        public void Update(TemplateListData item)
        {
            base.Update(item);

            this.TemplateXML = item.TemplateXML;
        }

        public override void Deserialize(BinaryReader b)
        {
            base.Deserialize(b);

            // Read after base.Deserialize to match the order in which Serialize writes.
            this.TemplateXML = b.ReadString();
        }
        public override void Serialize(BinaryWriter writer)
        {
            base.Serialize(writer);

            // A null TemplateXML is written as an empty string, since BinaryWriter.Write throws
            // on null.
            writer.Write(this.TemplateXML ?? string.Empty);
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }

        #endregion
    }
}
