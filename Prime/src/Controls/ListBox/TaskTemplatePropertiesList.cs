/*
 * A checkbox list of task template options. Each TaskTemplateDataOptionFlags value is added with a
 * German label and keyed by the flag's ToString, so this[flag] finds it and GetCheckedItems
 * returns ListItems whose Value is the flag.
 */
using Prime.Common;

namespace Prime.Client.Controls.ListBox
{
    public class TaskTemplatePropertiesList : CheckListBoxBase<TaskTemplateDataOptionFlags>
    {
        public TaskTemplatePropertiesList()
        {
            // Sixteen options are appended in the order of these calls, each under its own flag
            // value.
            AddItem(TaskTemplateDataOptionFlags.Effort, "Aufwand");
            AddItem(TaskTemplateDataOptionFlags.EffortEstimated, "Aufwand geschätzt");
            AddItem(TaskTemplateDataOptionFlags.Active, "Aktiv");
            AddItem(TaskTemplateDataOptionFlags.Duration, "Dauer");
            AddItem(TaskTemplateDataOptionFlags.Constraint, "Bedingung");
            AddItem(TaskTemplateDataOptionFlags.Cost, "Kosten");
            AddItem(TaskTemplateDataOptionFlags.Price, "Preis");
            AddItem(TaskTemplateDataOptionFlags.AutoCalc, "Automatische Kalkulation");
            AddItem(TaskTemplateDataOptionFlags.Number, "Vorgangsnummer");
            AddItem(TaskTemplateDataOptionFlags.Priority, "Priorität");
            AddItem(TaskTemplateDataOptionFlags.LongName, "Bezeichnung");
            AddItem(TaskTemplateDataOptionFlags.Notice, "Beschreibung");
            AddItem(TaskTemplateDataOptionFlags.BrowserInfo, "Browser Informationen");
            AddItem(TaskTemplateDataOptionFlags.WarningProgressTime, "Warnung bei Fortschrittsangabe");
            AddItem(TaskTemplateDataOptionFlags.WarningOnOverbooking, "Warnung bei Überbuchung");
            AddItem(TaskTemplateDataOptionFlags.DeactivateOnOverbooking, "Deaktivieren bei Überbuchung");
        }
    }
}
