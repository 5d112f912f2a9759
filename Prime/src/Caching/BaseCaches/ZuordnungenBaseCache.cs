using System;
using Prime.DataObjects;
using Prime.ServiceContracts.Base;
using Prime.Common;
using Prime.Client.WebService;

namespace Prime.Client.Caching.BaseCaches {

    /// <summary>
    /// Read-Only Cache für Zuordnungen
    /// </summary>
    public class ZuordnungenBaseCache
        : Base.CacheBase1
          <
            //Key        
            System.Guid,
            //Untercache 1
            Int32,
            //Item                        
            ZuordnungenData
          >
    { 

        /// <summary>
        /// Selection-Typ des Caches
        /// </summary>
        public override Prime.Common.PrimeSelectionType SelectionType => PrimeSelectionType.Zuordnungen;

        /// <summary>
        /// Holt den Key aus einem ZuordnungenData Objekt
        /// </summary>
        /// <param name="item"> Objekt aus dem der Key ermittelt werden soll </param>
        /// <returns> Schlüssel des Objekts </returns>
        public override System.Guid GetKey(ZuordnungenData item) {
            // Assignments are keyed by a Guid rather than an int. TryLoad looks them up with
            // GetByZuordnungsId.
            return item.ZuordnungsId;
        }

        /// <summary>
        /// Holt den Untercache-Key aus einem ZuordnungenData Objekt
        /// </summary>
        /// <param name="item"> Objekt aus dem der Key ermittelt werden soll </param>
        /// <returns> Schlüssel des Objekts </returns>
        protected override Int32 GetKey1(ZuordnungenData item) {
            // CreatedBy is nullable. Assignments without a creator all share the key -1 in
            // sub-cache 1.
            return item.CreatedBy ?? -1;
        }

        /// <summary>
        /// Lädt ein Item für diesen Cache.
        /// </summary>
        /// <param name="key"> Schlüssel des zu ladenden Objekts </param>
        /// <param name="item"> Objekt das geladen wird, falls es geladen werden konnte </param>
        /// <returns> Flag das angibt ob das Objekt geladen werden konnte </returns>
        protected override bool TryLoad(System.Guid key, out ZuordnungenData item) {
            // A null result from the service means no assignment exists for this Guid, and the
            // method then returns false.
            item = WebServiceCache.ZuordnungenService.GetByZuordnungsId(key);
            return item != null;
        }

        /// <summary>
        /// Holt Items für  den Cache 1.
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        /// <returns> Items zu dem Schlüssel  </returns>
        protected override System.Collections.Generic.List<ZuordnungenData> Load1(Int32 key) {
            // Fills the group for one creator. It must filter on the same field that GetKey1
            // reads.
            return WebServiceCache.ZuordnungenService.GetByCreatedBy(key);
        }

        /// <summary>
        /// Remove für Cache 1
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        public void DeleteByCreatedBy(int key) {
            // Removes every assignment created by this user from the cache. Called with -1, it
            // removes all assignments without a creator.
            var chanceDicts = GetDictionary1(key);
            foreach(var chance in chanceDicts.Values) {
                Remove(chance);
            }
        }

        /// <summary>
        /// Clear für Untercache 1
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        public void ClearByCreatedBy(int key) {
            // The assignments stay cached and only lose their creator. GetKey1 then returns -1 for
            // them.
            var chanceDicts = GetDictionary1(key);
            foreach (var chance in chanceDicts.Values) {
                chance.CreatedBy = null;
            }
        }
        
        /// <summary>
        /// Lädt Daten zum initialisieren.
        /// </summary>
        /// <returns> Alle ZuordnungenData </returns>
        protected override System.Collections.Generic.List<ZuordnungenData> LoadAll() {
            // Fetches all assignments from the service to initialise the cache.
            return WebServiceCache.ZuordnungenService.GetAll();
        }

		/// <summary>
		/// Statische Instanz.
		/// </summary>
		public static readonly ZuordnungenBaseCache Instance = new ZuordnungenBaseCache();

    }
}
