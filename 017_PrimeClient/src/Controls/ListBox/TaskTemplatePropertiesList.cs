using Prime.Common;

namespace Prime.Client.Controls.ListBox
{
    /// <summary>
    /// Offers each TaskTemplateDataOptionFlags value as a checkable entry with a German display
    /// text. The entries appear in the order of the calls, and each key is the flag's name.
    /// </summary>
    public class TaskTemplatePropertiesList : CheckListBoxBase<TaskTemplateDataOptionFlags>
    {
        public TaskTemplatePropertiesList()
        {
            // Each flag may be added only once, because the key comes from the flag's ToString().
            AddItem(TaskTemplateDataOptionFlags.EffortsPlanned, "Aufwand");
            AddItem(TaskTemplateDataOptionFlags.EffortsEstimated, "Aufwand geschätzt");
            AddItem(TaskTemplateDataOptionFlags.IsGroupIncluded, "Aktiv");
            AddItem(TaskTemplateDataOptionFlags.PlannedDuration, "Dauer");
            AddItem(TaskTemplateDataOptionFlags.Condition, "Bedingung");
            AddItem(TaskTemplateDataOptionFlags.Cost, "Kosten");
            AddItem(TaskTemplateDataOptionFlags.Prices, "Preis");
            AddItem(TaskTemplateDataOptionFlags.AutoCalculation, "Automatische Kalkulation");
            AddItem(TaskTemplateDataOptionFlags.OrderID, "Vorgangsnummer");
            AddItem(TaskTemplateDataOptionFlags.Priority, "Priorität");
            AddItem(TaskTemplateDataOptionFlags.Content, "Bezeichnung");
            AddItem(TaskTemplateDataOptionFlags.Notes, "Beschreibung");
            AddItem(TaskTemplateDataOptionFlags.BrowserInformation, "Browser Informationen");
            AddItem(TaskTemplateDataOptionFlags.EffortExceedsWarning, "Warnung bei Fortschrittsangabe");
            AddItem(TaskTemplateDataOptionFlags.AvailibilityViolationWarning, "Warnung bei Überbuchung");
            AddItem(TaskTemplateDataOptionFlags.AvailibilityViolationDeactivate, "Deaktivieren bei Überbuchung");
        }
    }
}
