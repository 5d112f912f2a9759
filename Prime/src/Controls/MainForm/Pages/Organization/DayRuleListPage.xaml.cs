/*
 * Shows the day rules in a grid with one row per rule: a hidden Id, a read-only Name and one
 * boolean flag column per rule property, each with a multiline German description of where that
 * flag takes effect. Edits are detected by comparing the base page's Cache with the global
 * DayRuleCache. The update message from that comparison sets HasChanges. Save sends the same
 * message to the DayRuleService batch update and applies it to the global cache only when the
 * service reports success. GetAll and IntializeDataCache read from and refresh that global cache,
 * ignoring their item argument.
 */
using System.Collections.Generic;
using Prime.Client.Controls.MainForm.Base;

namespace Prime.Client.Controls.MainForm.Pages.Organization
{
    /// <summary>
    /// Interaction logic for DayRuleListPage.xaml
    /// </summary>
    public partial class DayRuleListPage : BaseListPage<Prime.DataObjects.DayRuleData,
                                              Prime.DataObjects.DayRuleData,
                                              int, int>
    {
        public DayRuleListPage()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Calls InitializeLayoutImplement(true) before any column is added, then defines the
        /// columns. Only the flag columns stay editable, because the Name column has AllowEdit
        /// switched off.
        /// </summary>
        public override void InitializeLayout()
        {

            InitializeLayoutImplement(true);

            // Id is kept as a hidden column because it is the sort key set at the end of this
            // method.
            MyGrid.AddHidden("Id", "Id", typeof(int));
            var colName = MyGrid.AddField("Name", "Name", typeof(string));
            colName.AllowEdit = false;

            // The fourth argument is a help text for the column, built by joining lines with \r\n.
            // It is only handed to the grid here, and the flag's value is bound to IsAbsence
            // whatever the text says.
            MyGrid.AddField("IsAbsence", "Abwesenheit", typeof(bool), "Erhöht Abwesenheitskonto.\r\n" +
                "Buchungsübersicht:\r\n"+
                "    Erhöht Spalte Abwesenheit  (ABW).\r\n" +
                "Kalender:\r\n"+
                "    Reduziert 'Arbeitstage Ist'.\r\n" +
                "Resourcenbericht:\r\n" +
                "    Reduziert Verfügbare Zeit.\r\n" +
                "Web Buchungen:\r\n" +
                "    Tag wird nur angezeigt, wenn Feiertage sichtbar, oder Buchungen vorhanden.\r\n" +
                "Web Berichte: (Abwesenheiten)\r\n" +
                "    Erhöht Summe Urlaubstage.\r\n" +
                "Web Abwesenheiten:\r\n" +
                "    Reduziert Summe Verfügbare Tage(VT).\r\n" +
                "    Erhöht Summe Abwesenheiten(Abw).\r\n" +
                "Mails / bzw.nicht abgeschlossene Tage:\r\n" +
                "    Tag wird nicht angewarnt wenn keine Buchungen vorliegen.");

            MyGrid.AddField("IsWorkDay", "Arbeitstag", typeof(bool), "Erhöht das Soll Konto Arbeitszeit.\r\n" +
                "Buchungsübersicht:\r\n" +
                "\tErhöht Spalte Soll.\r\n" +
                "Web Berichte: (Woche / Monat / Jahr)\r\n" +
                "    Erhöht Spalte Soll."
                );
            MyGrid.AddField("MustBeFinished", "Abzuschliessen", typeof(bool), "Tag muss abgeschlossen werden.\r\n" +
                "Buchungsübersicht:\r\n" +
                "\tErhöht Spalte Nicht abgeschlossen (NA).\r\n" +
                "Web Buchungen:\r\n" +
                "\tTag wird immer angezeigt.\r\n" +
                "Web Berichte: (Woche / Monat / Jahr)\r\n" +
                "\tErhöht Summe Abzuschliessende Tage.\r\n" +
                "Mails / bzw. nicht abgeschlossene Tage:\r\n" +
                "\tTag wird als nicht abgeschlossen Angewarnt."
                );
            MyGrid.AddField("IsHoliday", "Urlaub", typeof(bool), "Erhöht das Ist Konto 'Urlaub'.\r\n" +
                "Buchungsübersicht:\r\n" +
                "    Erhöht Spalte Urlaub (Url).\r\n" +
                "Abwesenheitsbericht:\r\n" +
                "    'Ist Urlaub' Spalte auf 'Ja'.\r\n" +
                "Web Berichte: (Abwesenheiten)\r\n" +
                "    Erhöht Summe Urlaub.\r\n" +
                "Abwesenheiten:\r\n" +
                "    Reduziert Summe Verfügbare Urlaubsanspruch (VUA).\r\n" +
                "Wenn Standardabwesenheit 'Urlaub' verwendet wird:\r\n" +
                "    Differenz wird für Resturlaubsberechnung zum Jahreswechsel für Vorjahr verwendet.\r\n" +
                "    Abwesenheitsbericht:\r\n" +
                "        Reduziert 'Urlaub Differenz'.\r\n" +
                "        Erhöht 'Urlaub Ist'.\r\n" +
                "        'Ist Urlaub' Spalte auf 'Ja'.\r\n" +
                "    Kalender:\r\n" +
                "        Erhöht 'Urlaub Ist'."
                );

            MyGrid.AddField("IsMissing", "Fehlzeit", typeof(bool), "Erhöht Fehlzeit Ist Konto.\r\n" +
                "Buchungsübersicht:\r\n" +
                "\tErhöht Spalte Fehlzeit (FZ).\r\n" +
                "Web Berichte: (Abwesenheiten)\r\n" +
                "\tErhöht Summe Fehlzeit."
                );
            MyGrid.AddField("IsFlexTime", "Gleitzeit", typeof(bool), "Erhöht Gleitzeit Ist Konto.\r\n" +
                "Buchungsübersicht:\r\n" +
                "\tErhöht Spalte Gleitzeit (GL).\r\n" +
                "Web Berichte: (Abwesenheiten)\r\n" +
                "\tErhöht Summe Gleitzeit."
                );
            MyGrid.AddField("IsExternal", "Extern", typeof(bool), "Erhöht Externe Arbeit Ist Konto.\r\n" +
                "Buchungsübersicht:\r\n" +
                "\tErhöht Spalte Extern (E).\r\n" +
                "Web Berichte: (Abwesenheiten)\r\n" +
                "\tErhöht Summe Extern.\r\n" +
                "Web Abwesenheiten:\r\n" +
                "\tErhöht Summe Verfügbare Tage (VT).\r\n" +
                "\tReduziert Summe Abwesenheiten (ABW)."
                );
            MyGrid.AddField("IsRestHoliday", "Resturlaub", typeof(bool), "Erhöht das Ist Konto 'Resturlaub'.\r\n" +
                "Buchungsübersicht:\r\n" +
                "\tErhöht Spalte Resturlaub (RU).\r\n" +
                "    Web Berichte: (Abwesenheiten)\r\n" +
                "        Erhöht Summe Resturlaub.\r\n" +
                "Wenn Standardabwesenheit 'Resturlaub' verwendet wird:\r\n" +
                "    Abwesenheitsbericht:\r\n" +
                "        Erhöht 'Resturlaub Ist'.\r\n" +
                "    Kalender:\r\n" +
                "        Erhöht 'Resturlaub Ist'."
                );
            MyGrid.AddField("VisibleInAnonymous", "Anonym Sichtbar", typeof(bool), "In Anonymisierter Darstellung sichtbar.\r\n" +
                "Web Abwesenheiten:\r\n" +
                "\tName und Kürzel der  Abwesenheit werden dargestellt."
                );

            MyGrid.AddField("AutoFinish", "Auto-Abschliessen", typeof(bool), "Wenn Tag abgeschlossen werden müsste und abgeschlossen werden kann, \r\n" +
                "            wird dieser automatisch abgeschlossen, wenn der Tag nicht manuell zum Buchungen Freigeben wurde."
                );

            // Rows are ordered by ascending Id, so the list order follows the rules' ids rather
            // than their names.
            MyGrid.SetSorting("Id", System.ComponentModel.ListSortDirection.Ascending, false);
            MyGrid.PickerName = "DayRuleList";
        }

        /// <summary>
        /// Builds an update message from the page's edited list (Cache.GetAll()) against the global
        /// DayRuleCache. HasChanges is true as soon as any of the changed, new or deleted lists is
        /// non-empty. For example, toggling one flag gives one changed object and sets HasChanges
        /// to true. The flag is set before the base implementation runs.
        /// </summary>
        protected override void DataUpdated()
        {

            var updateMessage = Caching.CacheManager.Instance.DayRuleCache.GetUpdateMessage(Cache.GetAll(), Caching.CacheManager.Instance.DayRuleCache.GetAll());
            this.HasChanges = updateMessage.ChangedObjects.Count > 0 || updateMessage.NewObjects.Count > 0 || updateMessage.DeletedObjects.Count > 0;
            base.DataUpdated();
        }

        /// <summary>
        /// Computes the same difference as DataUpdated and sends it in one BatchUpdate call.
        /// FullBatchUpdate receives both the message and the service result, and is only called
        /// when updateResult.Result is true. If the call fails, the global cache is left as it was,
        /// so DataUpdated finds the same differences and HasChanges stays true.
        /// </summary>
        public void Save()
        {
            var updateMessage = Caching.CacheManager.Instance.DayRuleCache.GetUpdateMessage(Cache.GetAll(), Caching.CacheManager.Instance.DayRuleCache.GetAll());
            var updateResult = WebService.WebServiceCache.DayRuleService.BatchUpdate(updateMessage);
            if (updateResult.Result)
                Caching.CacheManager.Instance.DayRuleCache.FullBatchUpdate(updateMessage, updateResult);
            this.DataUpdated();
        }

        /// <summary>
        /// Every column is offered in the column picker, with no privilege check.
        /// </summary>
        protected override bool ColumnPickerCheckPriviledge(string columnKey)
        {
            return true;
        }

        /// <summary>
        /// The item argument is not used; the rows always come from the global day rule cache.
        /// </summary>
        protected override List<Prime.DataObjects.DayRuleData> GetAll(string item)
        {
            return Caching.CacheManager.Instance.DayRuleCache.GetAll();
        }

        /// <summary>
        /// Reloads the global day rule cache; the item argument is not used.
        /// </summary>
        protected override void IntializeDataCache(string item)
        {
            Caching.CacheManager.Instance.DayRuleCache.Refresh();
        }
    }
}
