using System;
using System.Xml;
using System.Xml.Serialization;

namespace Prime.ListObjects
{
    /// <summary>
    /// Buchungsliste, aber erweitert
    /// </summary>
    [Serializable]
    public class TimeEntryListExtendedData
    { 

        //Via Attribut wird gesteuert, dass sich die Auflistung bei Webbuchungen als Attribute und nicht als Element anbringt, sonst ist ein Anlegen nicht möglich
        /// <summary>
        /// Buchungsnummer
        /// </summary>
        [XmlAttribute("RId")]
        public int Id { get; set; }
        /// <summary>
        /// Vorgangsnummer
        /// </summary>
        [XmlAttribute("TId")]
        public  int TaskId { get; set; }
        /// <summary>
        /// Tätigkeitsart
        /// </summary>
        [XmlAttribute("A")]
        public  Guid ActivityType { get; set; }         
        /// <summary>
        /// Minuten
        /// </summary>
        [XmlAttribute("Min")]
        public  short Minutes { get; set; }
        /// <summary>
        /// Personalnummer
        /// </summary>
        [XmlAttribute("EiD")]
        public int EmployeeId { get; set; }
        /// <summary>
        /// Projektpreis
        /// </summary>
        [XmlAttribute("PP")]
        public decimal ProjectPrice { get; set; }
        /// <summary>
        /// Kundenpreis
        /// </summary>
        [XmlAttribute("KP")]
        public decimal CustomerPrice { get; set; }
        /// <summary>
        /// Tätigkeitspreis
        /// </summary>
        [XmlAttribute("AP")]
        public decimal ActivityPrice { get; set; }
        /// <summary>
        /// Tätigkeitskosten
        /// </summary>
        [XmlAttribute("AC")]
        public decimal ActivityCost { get; set; }
        /// <summary>
        /// Datum
        /// </summary>
        [XmlAttribute("DT")]
        public DateTime Date { get; set; }
        /// <summary>
        /// Kostrechnungsnummer
        /// </summary>
        [XmlAttribute("JC")]
        public string JobCalculationNumber { get; set; }
        /// <summary>
        /// Abrechnungsnummer
        /// </summary>
        [XmlAttribute("JN")]
        public string JobNumber { get; set; }
        /// <summary>
        /// Als Service markiert?
        /// </summary>
        [XmlAttribute("IS")]
        public bool IsService { get; set; }
        /// <summary>
        /// Tätigkeitsbeschreibung
        /// </summary>
        [XmlAttribute("D")]
        public string Description { get; set; }
        /// <summary>
        /// Buchungsdatum
        /// </summary>
        [XmlAttribute("CD")]
        public DateTime CreateDate { get; set; }
        /// <summary>
        /// Pausenzeit
        /// </summary>
        [XmlAttribute("BT")]
        public short BreakTime { get; set; }
        /// <summary>
        /// bis-Zeit der Buchung
        /// </summary>
        [XmlIgnore]
        public DateTime? ToTime { get; set; }
        /// <summary>
        /// bis-Zeit der Buchung als XML-Attribut
        /// </summary>
        [XmlAttribute("TT")]
        public string ToTimeXml
        {
            get { return ToTime.HasValue ? XmlConvert.ToString(ToTime.Value, XmlDateTimeSerializationMode.RoundtripKind) : null; }
            set { ToTime = string.IsNullOrEmpty(value) ? (DateTime?)null : XmlConvert.ToDateTime(value, XmlDateTimeSerializationMode.RoundtripKind); }
        }
        /// <summary>
        /// von-Zeit der Buchung
        /// </summary>
        [XmlIgnore]
        public DateTime? FromTime { get; set; }
        /// <summary>
        /// von-Zeit der Buchung als XML-Attribut
        /// </summary>
        [XmlAttribute("FT")]
        public string FromTimeXml
        {
            get { return FromTime.HasValue ? XmlConvert.ToString(FromTime.Value, XmlDateTimeSerializationMode.RoundtripKind) : null; }
            set { FromTime = string.IsNullOrEmpty(value) ? (DateTime?)null : XmlConvert.ToDateTime(value, XmlDateTimeSerializationMode.RoundtripKind); }
        }
        /// <summary>
        /// Buchungsdauer
        /// </summary>
        [XmlAttribute("Du")]
        public short Duration { get; set; }
        /// <summary>
        /// Abteilungsnummer
        /// </summary>
        [XmlAttribute("DI")]
        public int DepartmentId { get; set; }
        /// <summary>
        /// Niederlassungsnummer
        /// </summary>
        [XmlAttribute("BI")]
        public int BranchId { get; set; }
        /// <summary>
        /// Fertigstellungsgrad
        /// </summary>
        [XmlAttribute("FG")]
        public decimal Percent { get; set; }

    }
}
