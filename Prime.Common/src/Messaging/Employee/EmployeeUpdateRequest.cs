using Prime.Messaging.Binary;
using Prime.DataObjects;

namespace Prime.Messaging.Employee
{
    /// <summary>
    /// Konsolidierter Request zur Änderung von Daten im Bereich der Mitarbeiterdaten.
    /// </summary>
    public struct EmployeeUpdateRequest
    {
        /// <summary>
        /// Die ausführende Person der Änderungen.
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// Die Hauptdaten der Tabelle
        /// </summary>
        public DataObjects.EmployeeData EmployeeData;

        /// <summary>
        /// Soll-Arbeitszeit bzw. Sollregelung in Stunden pro Tag
        /// </summary>
        public EmployeeWorkTimesData EmployeeWorktimesData { get; set; }

        /// <summary>
        /// Die Personalnummer der Mitarbeiters
        /// </summary>
        public DataObjects.EmployeeNumberDetailsData EmployeeNumberDetails { get; set; }

        /// <summary>
        /// Because this is a struct, assigning it copies it. The batch properties have no
        /// initializer, so in default(EmployeeUpdateRequest) they are all null.
        /// </summary>
        public BatchUpdateRequestBinarySerializable<DataObjects.EmployeePrivilegeAssignmentData> Assignments { get; set; }

        public BatchUpdateRequestBinarySerializable<DataObjects.EmployeeHolidaySettingsData> employeeHolidaySettingsUpdate { get; set; }
        public BatchUpdateRequestBinarySerializable<DataObjects.EmployeeWorkTimeSettingsData> employeeWorkTimeSettingsUpdate { get; set; }

        public BatchUpdateRequestBinarySerializable<EmployeeContractSettingsData> employeeContractSettingsUpdate { get; set; }
    }
}
