using Prime.DataObjects;
using Prime.ServiceContracts.Base;
using Prime.Common;
using Prime.Client.WebService;

namespace Prime.Client.Caching.BaseCaches {

    /// <summary>
    /// Read-Only Cache für ZeitEintragProtokoll
    /// </summary>
    public class ZeitEintragProtokollBaseCache
        : Base.CacheBase<int,ZeitEintragProtokollData>
    { 

        /// <summary>
        /// Selection-Typ des Caches
        /// </summary>
        public override Prime.Common.PrimeSelectionType SelectionType => PrimeSelectionType.ZeitEintragProtokoll;

        /// <summary>
        /// Holt den Key aus einem ZeitEintragProtokollData Objekt
        /// </summary>
        /// <param name="item"> Objekt aus dem der Key ermittelt werden soll </param>
        /// <returns> Schlüssel des Objekts </returns>
        public override int GetKey(ZeitEintragProtokollData item) {
            // The Id is the only key. This cache has no sub-caches, so log entries can be reached
            // by id or by loading everything.
            return item.Id;
        }

        /// <summary>
        /// Lädt ein Item für diesen Cache.
        /// </summary>
        /// <param name="key"> Schlüssel des zu ladenden Objekts </param>
        /// <param name="item"> Objekt das geladen wird, falls es geladen werden konnte </param>
        /// <returns> Flag das angibt ob das Objekt geladen werden konnte </returns>
        protected override bool TryLoad(System.Int32 key, out ZeitEintragProtokollData item) {
            // A null result from the service means no log entry exists for the id, and the method
            // then returns false.
            item = WebServiceCache.ZeitEintragProtokollService.GetById(key);
            return item != null;
        }

        /// <summary>
        /// Setzt den Key eines ZeitEintragProtokollData Objekts.
        /// </summary>
        /// <param name="item"> Objekt bei dem der Key gesetzt werden soll </param>
        /// <param name="id"> Key der gesetzt werden soll </param>
        public override void SetKey(ZeitEintragProtokollData item, int id) {
            // Writes the field that GetKey reads, so the two must stay on the same property.
            item.Id = id;
        }
        
        /// <summary>
        /// Lädt Daten zum initialisieren.
        /// </summary>
        /// <returns> Alle ZeitEintragProtokollData </returns>
        protected override System.Collections.Generic.List<ZeitEintragProtokollData> LoadAll() {
            // Fetches the whole change log from the service to initialise the cache.
            return WebServiceCache.ZeitEintragProtokollService.GetAll();
        }

		/// <summary>
		/// Statische Instanz.
		/// </summary>
		public static readonly ZeitEintragProtokollBaseCache Instance = new ZeitEintragProtokollBaseCache();

    }
}
