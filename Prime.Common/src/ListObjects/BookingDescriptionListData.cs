using System;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.ListObjects
{
    /// <summary>
    /// Verpackt die Buchungsparameter
    /// </summary>
    [Serializable]
    public class BookingDescriptionListData
    {
        /// <summary>
        /// Standard - Konstruktor
        /// </summary>
        /// <param name="employeeDescription">Beschreibung des buchenden Mitarbeiters</param>
        /// <param name="bookingType">Art der Buchung</param>
        /// <param name="customerId">Angefragter Kunde</param>
        /// <param name="projectId">Angefragtes Projekt</param>
        /// <param name="projectTaskId">Angefragter Vorgang</param>
        /// <param name="activityTypeId">Angefragte Tätigkeit</param>
        /// <param name="day">Angefragter Zeitraum</param>
        /// <param name="duration">Angefragte Dauer</param>

        public BookingDescriptionListData(EmployeeDescription employeeDescription, BookingType bookingType, int customerId, int projectId, Guid projectTaskId, Guid activityTypeId, DateTime day, short? duration, DateTime? startTime, DateTime? finishTime, short? pause, byte? percent, int? payScaleId, 
            string description, byte protocolAppId, int existingTempId, int accountingStateId, int accountingProcessId, Guid? zuordnungsId, string abrechnungsNr, string auftragsNr, int?placeId, int? deviceId)
        {
            // Collects all request parameters of a single booking in one object.
            this.ProtocolAppId = protocolAppId;
            this.EmployeeDescription = employeeDescription;
            // A booking can be given by Duration or by StartTime and FinishTime; the values that
            // do not apply stay null.
            BookingType = bookingType;
            CustomerId = customerId;
            ProjectId = projectId;
            Percent = percent;
            ProjectTaskId = projectTaskId;
            ActivityTypeId = activityTypeId;
            Day = day;
            Duration = duration;
            StartTime = startTime;
            FinishTime = finishTime;
            Pause = pause;
            Description = description;
            PayScaleId = payScaleId;
            ExistingTempId = existingTempId;
            AccountingStateId = accountingStateId;
            AccountingProcessId = accountingProcessId;
            AbrechnungsNr = abrechnungsNr;
            AuftragsNr = auftragsNr;
            ZuordnungsId = zuordnungsId;
            // IsService is not a constructor parameter, so it stays false unless it is set
            // afterwards.
            PlaceId = placeId;
            DeviceId = deviceId;
        }


        public string AbrechnungsNr { get; set; }
        public string AuftragsNr { get; set; }
        /// <summary>
        /// A struct, so each copy of this property holds its own copy of the description fields.
        /// </summary>
        public EmployeeDescription EmployeeDescription { get; set; }
        /// <summary>
        /// Art der Buchung
        /// </summary>
        public BookingType BookingType { get; set; }
        /// <summary>
        /// Kundennummer
        /// </summary>
        public int CustomerId { get; set; }
        /// <summary>
        /// Projektnummer
        /// </summary>
        public int ProjectId { get; set; }
        /// <summary>
        /// Vorgangsnummer
        /// </summary>
        public Guid ProjectTaskId { get; set; }
        /// <summary>
        /// Tätigkeitsart
        /// </summary>
        public Guid ActivityTypeId { get; set; }
        /// <summary>
        /// Tag
        /// </summary>
        public DateTime Day { get; set; }
        /// <summary>
        /// Dauer
        /// </summary>
        public short? Duration { get; set; }
        /// <summary>
        /// Startzeit
        /// </summary>
        public DateTime? StartTime { get; set; }

        /// <summary>
        /// Endzeit
        /// </summary>
        public DateTime? FinishTime { get; set; }
        /// <summary>
        ///  Wert der Pause
        /// </summary>
        public short? Pause { get; set; }
        /// <summary>
        /// Bezeichnung/Tätigkeitsbeschreibung
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Kennzeichen, ob als Service markiert
        /// </summary>
        public bool IsService { get; set; }
        /// <summary>
        /// Fertigstellungsgrad
        /// </summary>
        public byte? Percent { get; set; }
        /// <summary>
        /// Tarif
        /// </summary>
        public int? PayScaleId { get; set; }

        /// <summary>
        /// ProtokollAppID
        /// </summary>
        public byte ProtocolAppId { get;  set; }

        /// <summary>
        /// Gibt an, welcher Erfasser benutzt wird
        /// </summary>
        public int ExistingTempId { get; set; }

        /// <summary>
        /// Gibt den Status der Abrechnung an
        /// </summary>
        public int AccountingStateId { get; set; }
        /// <summary>
        /// Set only through the constructor parameter accountingProcessId.
        /// </summary>
        public int AccountingProcessId{ get; set; }
        /// <summary>
        /// Das verbundene Gerät
        /// </summary>
        public int? DeviceId { get; set; }
        /// <summary>
        /// Der verbundene Ort
        /// </summary>
        public int? PlaceId { get; set; }
        /// <summary>
        /// Legt fest, für welche Zuordnung diese Zeitbuchung zuständig ist
        /// </summary>
        public Guid? ZuordnungsId { get; set; }
    }
}
