/*
 * User-scoped, roaming settings singleton for the user interface. ShowCategories and DurationView
 * save at once and raise their change events. For each tree key it keeps a set of string ids
 * marked to show even when deactivated, held in a dictionary that is stored compressed in a byte
 * array setting and decompressed lazily. The set is mirrored into int and Guid caches that
 * AddLists rebuilds whenever a key changes. ChangeActivation toggles one id, writes the dictionary
 * back, saves and notifies listeners.
 */
using Prime.CacheInterfaces;
using Prime.Common;
using System;
using System.Collections.Generic;
using System.Configuration;

namespace Prime.Client.MainSettings {

    [System.Configuration.SettingsManageabilityAttribute(System.Configuration.SettingsManageability.Roaming)]
    public class UserInterfaceSettings : ApplicationSettingsBase, IUserInterfaceSettings {
        /// <summary>
        /// Caches of the marked ids for each tree key, parsed as numbers and as GUIDs; they are
        /// filled only by AddLists and never read from storage directly.
        /// </summary>
        private Dictionary<string, List<int>> intList = new Dictionary<string, List<int>>();
        private Dictionary<string, List<Guid>> guidList = new Dictionary<string, List<Guid>>();

        /// <summary>
        /// ChangeActivation saves through this shared instance, not through the object it was
        /// called on.
        /// </summary>
        public static readonly UserInterfaceSettings Instance = (UserInterfaceSettings)ApplicationSettingsBase.Synchronized(new UserInterfaceSettings());
        /// <summary>
        /// Das Ereignis, das beim Ändern der Projektstruktur ausgelöst wird
        /// </summary>
        [field: NonSerialized()]
        public event Action ProjectStructureChanged;
        /// <summary>
        /// Das Ereignis, das beim Ändern der Berichtsstruktur ausgelöst wird.
        /// </summary>
        [field: NonSerialized()]
        public event Action ReportStructureChanged;

        /// <summary>
        /// Das Ereignis, das beim Ändern der Anzeige der inaktiven Positionen ausgelöst wird.
        /// </summary>
        [field: NonSerialized()]
        public event Action<string> ShowDeactivatedItemsChanged;

        /// <summary>
        /// Das Ereignis, das beim Ändern der Dauernanzeige in die Projektansicht ausgelöst wird.
        /// </summary>
        [field: NonSerialized()]
        public event Action DurationViewChanged;
        /// <summary>
        /// Zeigt Kategorien als Trennelemente an.
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool ShowCategories {
            get { return (bool)this["ShowCategories"]; }
            // Saves immediately and raises only ProjectStructureChanged, not the report event that
            // RaiseProjectStructureChanged adds.
            set { this.SetProperty("ShowCategories", value, this.ProjectStructureChanged); }
        }
        /// <summary>
        /// Serialisierbares Dictionary&lt;string, List&lt;string&gt;&gt;.
        /// Wird exklusiv von der Eigenschaft ShowDeactivatedItemsDictionary benutzt.
        /// </summary>
        [UserScopedSetting()]
        public byte[] ShowDeactivatedItems {
            get {
                // A missing value is replaced with an empty array in memory, without saving, so
                // callers never get null.
                if (this["ShowDeactivatedItems"] == null) {
                    this["ShowDeactivatedItems"] = new byte[] { };
                }
                return (byte[])this["ShowDeactivatedItems"];
            }
            set {
                // Goes through the two-argument SetProperty, so each write saves and raises
                // ShowDeactivatedItemsChanged with "ShowDeactivatedItems" as the argument.
                this.SetProperty("ShowDeactivatedItems", value);
            }
        }
        /// <summary>
        /// Decoded copy of ShowDeactivatedItems; it stays null until the first read of
        /// ShowDeactivatedItemsDictionary.
        /// </summary>
        private Dictionary<string, List<string>> showDeactivatedItemsDictionary;
        /// <summary>
        /// Enthält eine Dictionary der Strings. Der Key gehört zum TreeView, der InfoText 
        /// (Project, Projectintern, Team, Products, Customers, Category, Employee).
        /// Die Liste ist die Liste der vermerkten IDs.
        /// </summary>
        public Dictionary<string, List<string>> ShowDeactivatedItemsDictionary {
            get {
                if (this.showDeactivatedItemsDictionary == null) {
                    // The first read decompresses the stored bytes once and builds the int and
                    // Guid caches for every key they hold. Later reads return the same dictionary
                    // instance.
                    if (this.ShowDeactivatedItems != null && this.ShowDeactivatedItems.Length > 0) {
                        this.showDeactivatedItemsDictionary =
                            BinaryConverter.DecompressByteArrayToType<Dictionary<string, List<string>>>(this.ShowDeactivatedItems);
                        foreach (KeyValuePair<string, List<string>> o in this.showDeactivatedItemsDictionary) {
                            this.AddLists(o.Key);
                        }
                    }
                    else {
                        this.showDeactivatedItemsDictionary = new Dictionary<string, List<string>>();
                    }
                }
                return this.showDeactivatedItemsDictionary;
            }
            set {
                // Writes the cached dictionary returned by the getter, not the assigned object. An
                // empty dictionary stores null, which the byte getter turns back into an empty
                // array.
                if (this.showDeactivatedItemsDictionary.Count == 0) {
                    this.ShowDeactivatedItems = null;
                    return;
                }
                this.ShowDeactivatedItems =
                    BinaryConverter.CompressTypeToByteArray(this.showDeactivatedItemsDictionary);
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("WorkingDays")]
        public DurationView DurationView {
            get {
                // The stored value is cast to the enum; until it is set, it is WorkingDays.
                return (DurationView)this["DurationView"];
            }
            set {
                this.SetProperty("DurationView", value, this.DurationViewChanged);
            }
        }

        /// <summary>
        /// Wechselt die Aktivierungsstatus des bestimmten Eintrags.
        /// </summary>
        /// <param name="cmd">Welches TreeView ist es. Projects, Teams etc</param>
        /// <param name="id">GUID des Eintrags</param>
        /// <param name="raiseDeactivedChanged">Aufzurufende Ereignis. Bei false wird es niemals aufgerufen.</param>
        public void ChangeActivation(string cmd, string id, bool raiseDeactivedChanged = true) {
            // Computed once before any change, so a call either adds the id or removes it, never
            // both. Example: with "Projects" absent and id "7", the key and "7" are added, the
            // caches rebuilt and the event raised with "Projects". The same call again removes "7"
            // and then the now empty key, raising the event once.
            bool itemIsNotContained = !this.ShowDeactivatedItemsDictionary.ContainsKey(cmd) ||
                !this.ShowDeactivatedItemsDictionary[cmd].Contains(id);

            Action<string> action = null;
            // Only the per-tree notifications depend on this flag. The write-back below still
            // raises ShowDeactivatedItemsChanged with "ShowDeactivatedItems" through SetProperty.
            if (raiseDeactivedChanged) {
                action = this.ShowDeactivatedItemsChanged;
            }

            if (itemIsNotContained && !this.ShowDeactivatedItemsDictionary.ContainsKey(cmd)) {
                this.ShowDeactivatedItemsDictionary.Add(cmd, new List<string>());
            }
            if (itemIsNotContained && this.ShowDeactivatedItemsDictionary.ContainsKey(cmd) &&
                !this.ShowDeactivatedItemsDictionary[cmd].Contains(id)) {
                this.ShowDeactivatedItemsDictionary[cmd].Add(id);
                this.AddLists(cmd);
                if (action != null) {
                    action(cmd);
                }
            }
            // Set when the id or the whole key was removed, so one notification covers both.
            bool remove = false;
            if (!itemIsNotContained && this.ShowDeactivatedItemsDictionary.ContainsKey(cmd) &&
                this.ShowDeactivatedItemsDictionary[cmd].Contains(id)) {
                this.ShowDeactivatedItemsDictionary[cmd].Remove(id);
                remove = true;
            }
            if (!itemIsNotContained && this.ShowDeactivatedItemsDictionary.ContainsKey(cmd) &&
                this.ShowDeactivatedItemsDictionary[cmd].Count == 0) {
                this.ShowDeactivatedItemsDictionary.Remove(cmd);
                remove = true;
            }

            // After a key is removed, this leaves empty int and Guid lists for it.
            this.AddLists(cmd);
            if (remove && action != null) {
                action(cmd);
            }

            // Assigning the dictionary to itself runs the setter, which compresses it, saves and
            // raises the property event.
            this.ShowDeactivatedItemsDictionary = this.ShowDeactivatedItemsDictionary;
            this.AddLists(cmd);

            Instance.Save();
        }

        /// <summary>
        /// Replaces both cached lists for the key with new lists parsed from the current strings,
        /// so lists handed out earlier by GetIntList or GetGuidList are not updated. A string like
        /// "12" lands only in the int list, and a GUID string only in the Guid list.
        /// </summary>
        private void AddLists(string cmd) {
            var parsedInts = ParseIntList(cmd);
            if (!this.intList.ContainsKey(cmd)) {
                this.intList.Add(cmd, new List<int>());
            }
            this.intList[cmd] = parsedInts;

            List<Guid> parsedGuids = ParseGuidList(cmd);
            if (!this.guidList.ContainsKey(cmd)) {
                this.guidList.Add(cmd, new List<Guid>());
            }
            this.guidList[cmd] = parsedGuids;
        }

        /// <summary>
        /// Überprüft, ob ein Eintrag aktivert ist.
        /// </summary>
        /// <param name="cmd">Welches TreeView ist es. Projects, Teams etc</param>
        /// <param name="id">GUID des Eintrags</param>
        public bool CheckActivation(string cmd, string id) {
            // Uses an exact, case-sensitive string match, so "ABC" and "abc" are different ids.
            return this.ShowDeactivatedItemsDictionary.ContainsKey(cmd) &&
                   this.ShowDeactivatedItemsDictionary[cmd].Contains(id);
        }

        /// <summary>
        /// Adds the id when add is true and it is absent, and removes it when add is false and it
        /// is present. The action runs only when the list actually changed.
        /// </summary>
        private static void ChangeGuidList(Guid id, List<Guid> list, bool add, Action action) {
            if (add && !list.Contains(id)) {
                list.Add(id);
                if (action != null) {
                    action();
                }
            }
            if (!add && list.Contains(id)) {
                list.Remove(id);
                if (action != null) {
                    action();
                }
            }
        }

        /// <summary>
        /// Toggles the id in the given list: absent ids are added and present ones removed. When
        /// the flag is true, each change raises ShowDeactivatedItemsChanged with an empty key;
        /// nothing is saved.
        /// </summary>
        private void ChangeIntegerList(int id, List<int> list, bool raiseDeactivedChanged = true) {
            const string key = "";
            bool itemIsNotContained =
                !list.Contains(id);

            Action<string> action = null;
            if (raiseDeactivedChanged) {
                action = this.ShowDeactivatedItemsChanged;
            }

            if (itemIsNotContained && !(list.Contains(id))) {
                list.Add(id);
                if (action != null) {
                    action(key);
                }
            }
            if (!itemIsNotContained && (list.Contains(id))) {
                list.Remove(id);
                if (action != null) {
                    action(key);
                }
            }
        }

        /// <summary>
        /// Raises the project event, then always the report event, in that order.
        /// </summary>
        public void RaiseProjectStructureChanged() {
            if (this.ProjectStructureChanged != null) {
                this.ProjectStructureChanged();
            }
            this.RaiseReportStructureChanged();
        }

        public void RaiseReportStructureChanged() {
            if (this.ReportStructureChanged != null) {
                this.ReportStructureChanged();
            }
        }
        /// <summary>
        /// Saves, then raises ShowDeactivatedItemsChanged with the property name, whatever the
        /// property.
        /// </summary>
        private void SetProperty(string propertyName, object value) {
            this[propertyName] = value;
            this.Save();
            if (this.ShowDeactivatedItemsChanged != null) {
                this.ShowDeactivatedItemsChanged(propertyName);
            }
        }
        /// <summary>
        /// Saves before raising the given event, so handlers see the stored value.
        /// </summary>
        private void SetProperty(string propertyName, object value, Action eventAction) {
            this[propertyName] = value;
            this.Save();
            if (eventAction != null) {
                eventAction();
            }
        }
        /// <summary>
        /// Holt eine Liste mit vermerkten Integers. Der Key ist ein XAML-Command.
        /// </summary>
        public List<int> GetIntList(string key) {
            // An unknown key gets a new empty list that is not stored, so adding to it changes
            // nothing here.
            if (!this.intList.ContainsKey(key)) {
                return new List<int>();
            }

            // Returns the cached list itself; changes made by the caller stay until the next
            // AddLists call for the key replaces it.
            return this.intList[key];
        }
        /// <summary>
        /// Holt eine Liste mit vermerkten GUIDs. Der Key ist ein XAML-Command.
        /// </summary>
        public List<Guid> GetGuidList(string key) {
            if (!this.guidList.ContainsKey(key)) {
                return new List<Guid>();
            }
            return this.guidList[key];
        }
        /// <summary>
        /// Holt die Liste mit vermerkten Integers für einem bestimmen Strukturtyp (Projects, Teams, Employees, Categories, Customers, Products)
        /// </summary>
        /// <param name="key">Strukturtyp</param>
        private List<int> ParseIntList(string key) {
            // Strings that are not integers are skipped: ["5", "x", "-3"] gives [5, -3].
            List<int> result = new List<int>();
            if (this.ShowDeactivatedItemsDictionary.ContainsKey(key)) {
                foreach (string s in this.ShowDeactivatedItemsDictionary[key]) {
                    int parsed;
                    if (int.TryParse(s, out parsed)) {
                        result.Add(parsed);
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Holt die Liste mit vermerkten GUIDs für einem bestimmen Strukturtyp (Projects, Teams, Employees, Categories, Customers, Products)
        /// </summary>
        /// <param name="key">Strukturtyp</param>
        public List<Guid> ParseGuidList(string key) {
            // Strings that do not parse as a GUID, such as plain numbers, are skipped.
            List<Guid> result = new List<Guid>();
            if (this.ShowDeactivatedItemsDictionary.ContainsKey(key)) {
                foreach (string s in this.ShowDeactivatedItemsDictionary[key]) {
                    Guid parsed;
                    if (Guid.TryParse(s, out parsed)) {
                        result.Add(parsed);
                    }
                }
            }

            return result;
        }
    }
}
