// Written from this repository's callers: the first commit defines no PrimeEnums.
using System.Collections.Generic;
using Prime.Common.Cpm;

namespace Prime.Common
{
    /// <summary>
    /// The fixed value lists the client offers in combo boxes and trees, per StaticTypes: lists
    /// with int keys in IntValues, lists with string keys (the codes stored in the data objects)
    /// in StringValues. Each entry maps the stored key to the text shown.
    /// </summary>
    public static class PrimeEnums
    {
        public static readonly Dictionary<StaticTypes, Dictionary<int, string>> IntValues = new Dictionary<StaticTypes, Dictionary<int, string>>
        {
            { StaticTypes.AccountingState, new Dictionary<int, string>
                {
                    { (int)AccountingState.ToEdit, "Zu bearbeiten" }, { (int)AccountingState.Released, "Freigegeben" },
                    { (int)AccountingState.ToInvoice, "Abzurechnen" }, { (int)AccountingState.Exported, "Exportiert" },
                    { (int)AccountingState.Invoiced, "Abgerechnet" }, { (int)AccountingState.Written, "Ausgebucht" },
                    { (int)AccountingState.Done, "Erledigt" }
                } },
            // AccountingProcessId: which dialog changed a time record's accounting last.
            { StaticTypes.AccountingEditState, new Dictionary<int, string> { { 0, "Nicht bearbeitet" }, { 3, "Abrechnungsbearbeitung" }, { 4, "Abrechnung im Vorgang" } } },
            { StaticTypes.TravelCostCategoryType, new Dictionary<int, string> { { 1, "Fahrtkosten" }, { 2, "Übernachtung" }, { 3, "Verpflegung" }, { 4, "Sonstiges" } } },
            { StaticTypes.TravelVat, new Dictionary<int, string> { { 0, "0 %" }, { 7, "7 %" }, { 19, "19 %" } } },
            { StaticTypes.PriceCostType, new Dictionary<int, string>
                {
                    { (int)Prime.Common.PriceCostType.None, "Keine" },
                    { (int)Prime.Common.PriceCostType.EmployeeCosts, "Personalkosten" },
                    { (int)Prime.Common.PriceCostType.FullEmployeeCosts, "Personalkosten mit allgemeinen Umlagen" },
                    { (int)Prime.Common.PriceCostType.EmployeePrice, "Personalpreis" },
                    { (int)Prime.Common.PriceCostType.ProjectPrice, "Projektpreis" },
                    { (int)Prime.Common.PriceCostType.CustomerPrice, "Kundenpreis" },
                    { (int)Prime.Common.PriceCostType.FixValue, "Festwert" },
                    { (int)Prime.Common.PriceCostType.EmployeePrice2, "Personalpreis 2" }
                } },
            { StaticTypes.EmployeeType, new Dictionary<int, string> { { 0, "Intern" }, { 1, "Extern" } } },
            // Which employees a right covers.
            { StaticTypes.EmployeeAssignmentType, new Dictionary<int, string> { { 0, "Keine" }, { 1, "Nur eigene" }, { 2, "Eigene Abteilung" }, { 3, "Eigene Niederlassung" }, { 4, "Alle" }, { 5, "Auswahl" } } },
            { StaticTypes.ConstraintType, ConstraintTypes() }
        };

        public static readonly Dictionary<StaticTypes, Dictionary<string, string>> StringValues = new Dictionary<StaticTypes, Dictionary<string, string>>
        {
            // The codes customers and settings store for payment delays (see BindableBudgetPayment).
            { StaticTypes.BudgetDelayUnit, new Dictionary<string, string> { { "WD", "Arbeitstage" }, { "CD", "Kalendertage" }, { "CW", "Wochen" }, { "CM", "Monate" } } },
            { StaticTypes.BudgetDelayRelationPoint, new Dictionary<string, string>
                {
                    { "NULL", " " }, { "WDS", "Arbeitstagbeginn" }, { "CDS", "Kalendertagbeginn" }, { "WS", "Wochenbeginn" },
                    { "MS", "Monatsbeginn" }, { "QS", "Quartalsbeginn" }, { "HS", "Halbjahresbeginn" }, { "YS", "Jahresbeginn" }
                } },
            { StaticTypes.BudgetPaymentTimeRelation, new Dictionary<string, string> { { "FD", "Festes Datum" }, { "VA", "Vorgangsanfang" }, { "VE", "Vorgangsende" }, { "MS", "Meilenstein" } } }
        };

        private static Dictionary<int, string> ConstraintTypes()
        {
            var values = new Dictionary<int, string>();
            foreach (ConstraintType type in System.Enum.GetValues(typeof(ConstraintType)))
            {
                values.Add((int)type, ConstraintTypeConverter.ToDescription(type));
            }
            return values;
        }
    }
}
