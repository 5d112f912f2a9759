/*
 * Carries one employee's effort and start and finish dates on a project, and gives it a compact
 * XML form of four short attributes on one element. WriteXml and ReadXml locate attributes by
 * position, not by name, so both must list the attributes in the same order.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Prime.DataObjects;

namespace Prime.DataContracts.ResourceSchedule
{
    [Serializable]
    public class EmployeeProjectScheduleData : IXmlSerializable
    {
        // --------------------------------------------------------------------
        // Properties
        // --------------------------------------------------------------------
        
        public int EmployeeId { get; set; }
        
        public DateTime StartDate { get; set; }
        
        public DateTime FinishDate { get; set; }

        public decimal Effort { get; set; }

        // --------------------------------------------------------------------
        // IXmlSerializable member
        // --------------------------------------------------------------------

        public XmlSchema GetSchema()
        {
            // No schema is offered; the XML shape is set only by ReadXml and WriteXml.
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            reader.ReadStartElement();

            reader.MoveToFirstAttribute();            
            this.Effort = reader.ReadContentAsDecimal();
            // Steps over the second attribute, WD, which WriteXml writes with no value.
            reader.MoveToNextAttribute();

            reader.MoveToNextAttribute();
            this.StartDate = reader.ReadContentAsDateTime();

            reader.MoveToNextAttribute();
            this.FinishDate = reader.ReadContentAsDateTime();                        

            reader.MoveToElement();
            reader.Skip();
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {            
            // Attributes go out as E (Effort), WD (left empty), SD (StartDate) and FD
            // (FinishDate); ReadXml depends on this order.
            writer.WriteStartElement("EmployeeProjectScheduleData");

            writer.WriteStartAttribute("E");
            writer.WriteValue(Effort);
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("WD");
            writer.WriteEndAttribute();
            
            writer.WriteStartAttribute("SD");
            writer.WriteValue(this.StartDate);
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("FD");
            writer.WriteValue(this.FinishDate);
            writer.WriteEndAttribute();

            writer.WriteEndElement();
        }
    }
}
