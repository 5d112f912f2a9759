using System;

using Prime.DataObjects;
using Prime.ServiceContracts.Base;
using Prime.Common;
using Prime.Client.WebService;

namespace Prime.Client.Caching.BaseCaches {

    /// <summary>
    /// Read-Only Cache für Zeiteintraege
    /// </summary>
    public class ZeitEintragArchivBaseCache
        : Base.CacheBase10
          <
            //Key
            Int32,
            //Untercache 1
            Int32,
            //Untercache 2
            Int32,
            //Untercache 3
            Int32,
            //Untercache 4
            Int32,
            //Untercache 5
            Int32,
            //Untercache 6
            Int32,
            //Untercache 7
            Int32,
            //Untercache 8
            Int32,
            //Untercache 9
            Int32,
            //Untercache 10
            System.Guid,
            //Item
            Prime.DataObjects.ZeitEintragArchivData
          >
    { 

        /// <summary>
        /// Selection-Typ des Caches
        /// </summary>
        public override Prime.Common.PrimeSelectionType SelectionType => PrimeSelectionType.ZeitEintragArchiv;

        /// <summary>
        /// Holt den Key aus einem ZeitEintragArchivData Objekt
        /// </summary>
        /// <param name="item"> Objekt aus dem der Key ermittelt werden soll </param>
        /// <returns> Schlüssel des Objekts </returns>
        public override int GetKey(ZeitEintragArchivData item) {
            // The Id is the primary key of the archive cache. TryLoad takes the same value, so a
            // key read here can be fetched again from the service by GetById.
            return item.Id;
        }

        /// <summary>
        /// Holt den Untercache-Key aus einem ZeitEintragArchivData Objekt
        /// </summary>
        /// <param name="item"> Objekt aus dem der Key ermittelt werden soll </param>
        /// <returns> Schlüssel des Objekts </returns>
        protected override int GetKey1(ZeitEintragArchivData item) {
            // Sub-cache 1 groups archived entries by employee. Load1 fills a group with
            // GetByMitarbeiterId, so this key and that service filter must stay on the same field.
            return item.MitarbeiterId;
        }

        /// <summary>
        /// Holt den Untercache-Key aus einem ZeitEintragArchivData Objekt
        /// </summary>
        /// <param name="item"> Objekt aus dem der Key ermittelt werden soll </param>
        /// <returns> Schlüssel des Objekts </returns>
        protected override int GetKey2(ZeitEintragArchivData item) {
            // Sub-cache 2 groups by branch. In this archive cache, slot 2 is the branch and slot 3
            // is the department. ZeitEintragBaseCache numbers its slots differently, so the two
            // classes cannot be swapped slot by slot.
            return item.FilialeId;
        }

        /// <summary>
        /// Holt den Untercache-Key aus einem ZeitEintragArchivData Objekt
        /// </summary>
        /// <param name="item"> Objekt aus dem der Key ermittelt werden soll </param>
        /// <returns> Schlüssel des Objekts </returns>
        protected override int GetKey3(ZeitEintragArchivData item) {
            // Sub-cache 3 groups by department and pairs with GetByAbteilungId in Load3.
            return item.AbteilungId;
        }

        /// <summary>
        /// Holt den Untercache-Key aus einem ZeitEintragArchivData Objekt
        /// </summary>
        /// <param name="item"> Objekt aus dem der Key ermittelt werden soll </param>
        /// <returns> Schlüssel des Objekts </returns>
        protected override int GetKey4(ZeitEintragArchivData item) {
            // Sub-cache 4 groups by customer and pairs with GetByKundeId in Load4.
            return item.KundeId;
        }

        /// <summary>
        /// Holt den Untercache-Key aus einem ZeitEintragArchivData Objekt
        /// </summary>
        /// <param name="item"> Objekt aus dem der Key ermittelt werden soll </param>
        /// <returns> Schlüssel des Objekts </returns>
        protected override int GetKey5(ZeitEintragArchivData item) {
            // Sub-cache 5 groups by project and pairs with GetByProjektId in Load5.
            return item.ProjektId;
        }

        /// <summary>
        /// Holt den Untercache-Key aus einem ZeitEintragArchivData Objekt
        /// </summary>
        /// <param name="item"> Objekt aus dem der Key ermittelt werden soll </param>
        /// <returns> Schlüssel des Objekts </returns>
        protected override int GetKey6(ZeitEintragArchivData item) {
            // Sub-cache 6 groups by task and pairs with GetByVorgangId in Load6.
            return item.VorgangId;
        }

        /// <summary>
        /// Holt den Untercache-Key aus einem ZeitEintragArchivData Objekt
        /// </summary>
        /// <param name="item"> Objekt aus dem der Key ermittelt werden soll </param>
        /// <returns> Schlüssel des Objekts </returns>
        protected override int GetKey7(ZeitEintragArchivData item) {
            // TarifId is nullable, but the sub-cache key is a plain int. Entries without a rate
            // therefore all share the key -1, so one group holds every entry with no rate.
            return item.TarifId ?? -1;
        }

        /// <summary>
        /// Holt den Untercache-Key aus einem ZeitEintragArchivData Objekt
        /// </summary>
        /// <param name="item"> Objekt aus dem der Key ermittelt werden soll </param>
        /// <returns> Schlüssel des Objekts </returns>
        protected override int GetKey8(ZeitEintragArchivData item) {
            // Entries without a place fall into the shared group -1, the same way as a missing
            // rate.
            return item.PlaceId ?? -1;
        }

        /// <summary>
        /// Holt den Untercache-Key aus einem ZeitEintragArchivData Objekt
        /// </summary>
        /// <param name="item"> Objekt aus dem der Key ermittelt werden soll </param>
        /// <returns> Schlüssel des Objekts </returns>
        protected override int GetKey9(ZeitEintragArchivData item) {
            // Entries without a device fall into the shared group -1.
            return item.DeviceId ?? -1;
        }

        /// <summary>
        /// Holt den Untercache-Key aus einem ZeitEintragArchivData Objekt
        /// </summary>
        /// <param name="item"> Objekt aus dem der Key ermittelt werden soll </param>
        /// <returns> Schlüssel des Objekts </returns>
        protected override System.Guid GetKey10(ZeitEintragArchivData item) {
            // A missing activity type maps to Guid.Empty, so all entries without one end up in a
            // single group.
            return item.ActivityTypeGuid ?? Guid.Empty;
        }

        /// <summary>
        /// Lädt ein Item für diesen Cache.
        /// </summary>
        /// <param name="key"> Schlüssel des zu ladenden Objekts </param>
        /// <param name="item"> Objekt das geladen wird, falls es geladen werden konnte </param>
        /// <returns> Flag das angibt ob das Objekt geladen werden konnte </returns>
        protected override bool TryLoad(System.Int32 key, out ZeitEintragArchivData item) {
            // The service returns null when no entry exists for the id. That null becomes the
            // false result, and item is still assigned, as the out parameter requires.
            item = WebServiceCache.ZeitEintragArchivService.GetById(key);
            return item != null;
        }

        /// <summary>
        /// Holt Items für  den Cache 1.
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        /// <returns> Items zu dem Schlüssel  </returns>
        protected override System.Collections.Generic.List<ZeitEintragArchivData> Load1(System.Int32 key) {
            // The returned list is handed to the base class unchanged to fill the group for this
            // employee.
            return WebServiceCache.ZeitEintragArchivService.GetByMitarbeiterId(key);
        }

        /// <summary>
        /// Remove für Cache 1
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        public void DeleteByMitarbeiterId(int key) {
            // Removes from the whole cache every entry held in the employee group. Each Remove
            // goes through the primary key, not just through this group.
            var chanceDicts = GetDictionary1(key);
            foreach(var chance in chanceDicts.Values) {
                Remove(chance);
            }
        }

        /// <summary>
        /// Holt Items für  den Cache 2.
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        /// <returns> Items zu dem Schlüssel  </returns>
        protected override System.Collections.Generic.List<ZeitEintragArchivData> Load2(System.Int32 key) {
            return WebServiceCache.ZeitEintragArchivService.GetByFilialeId(key);
        }

        /// <summary>
        /// Remove für Cache 2
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        public void DeleteByFilialeId(int key) {
            var chanceDicts = GetDictionary2(key);
            foreach(var chance in chanceDicts.Values) {
                Remove(chance);
            }
        }

        /// <summary>
        /// Holt Items für  den Cache 3.
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        /// <returns> Items zu dem Schlüssel  </returns>
        protected override System.Collections.Generic.List<ZeitEintragArchivData> Load3(System.Int32 key) {
            return WebServiceCache.ZeitEintragArchivService.GetByAbteilungId(key);
        }

        /// <summary>
        /// Remove für Cache 3
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        public void DeleteByAbteilungId(int key) {
            var chanceDicts = GetDictionary3(key);
            foreach(var chance in chanceDicts.Values) {
                Remove(chance);
            }
        }

        /// <summary>
        /// Holt Items für  den Cache 4.
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        /// <returns> Items zu dem Schlüssel  </returns>
        protected override System.Collections.Generic.List<ZeitEintragArchivData> Load4(System.Int32 key) {
            return WebServiceCache.ZeitEintragArchivService.GetByKundeId(key);
        }

        /// <summary>
        /// Remove für Cache 4
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        public void DeleteByKundeId(int key) {
            var chanceDicts = GetDictionary4(key);
            foreach(var chance in chanceDicts.Values) {
                Remove(chance);
            }
        }

        /// <summary>
        /// Holt Items für  den Cache 5.
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        /// <returns> Items zu dem Schlüssel  </returns>
        protected override System.Collections.Generic.List<ZeitEintragArchivData> Load5(System.Int32 key) {
            return WebServiceCache.ZeitEintragArchivService.GetByProjektId(key);
        }

        /// <summary>
        /// Remove für Cache 5
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        public void DeleteByProjektId(int key) {
            var chanceDicts = GetDictionary5(key);
            foreach(var chance in chanceDicts.Values) {
                Remove(chance);
            }
        }

        /// <summary>
        /// Holt Items für  den Cache 6.
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        /// <returns> Items zu dem Schlüssel  </returns>
        protected override System.Collections.Generic.List<ZeitEintragArchivData> Load6(System.Int32 key) {
            return WebServiceCache.ZeitEintragArchivService.GetByVorgangId(key);
        }

        /// <summary>
        /// Remove für Cache 6
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        public void DeleteByVorgangId(int key) {
            var chanceDicts = GetDictionary6(key);
            foreach(var chance in chanceDicts.Values) {
                Remove(chance);
            }
        }

        /// <summary>
        /// Holt Items für  den Cache 7.
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        /// <returns> Items zu dem Schlüssel  </returns>
        protected override System.Collections.Generic.List<ZeitEintragArchivData> Load7(System.Int32 key) {
            return WebServiceCache.ZeitEintragArchivService.GetByTarifId(key);
        }

        /// <summary>
        /// Remove für Cache 7
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        public void DeleteByTarifId(int key) {
            // Deleting by rate id -1 hits every cached entry whose TarifId is null, because
            // GetKey7 maps null to -1.
            var chanceDicts = GetDictionary7(key);
            foreach(var chance in chanceDicts.Values) {
                Remove(chance);
            }
        }

        /// <summary>
        /// Clear für Untercache 7
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        public void ClearByTarifId(int key) {
            // Unlike DeleteByTarifId, this keeps the entries in the cache and only drops their
            // link to the rate.
            var chanceDicts = GetDictionary7(key);
            foreach (var chance in chanceDicts.Values) {
                // This changes the cached object directly. GetKey7 now yields -1 for this entry.
                chance.TarifId = null;
            }
        }

        /// <summary>
        /// Holt Items für  den Cache 8.
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        /// <returns> Items zu dem Schlüssel  </returns>
        protected override System.Collections.Generic.List<ZeitEintragArchivData> Load8(System.Int32 key) {
            return WebServiceCache.ZeitEintragArchivService.GetByPlaceId(key);
        }

        /// <summary>
        /// Remove für Cache 8
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        public void DeleteByPlaceId(int key) {
            var chanceDicts = GetDictionary8(key);
            foreach(var chance in chanceDicts.Values) {
                Remove(chance);
            }
        }

        /// <summary>
        /// Clear für Untercache 8
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        public void ClearByPlaceId(int key) {
            // Keeps the entries but unlinks them from the place. GetKey8 then yields -1 for them.
            var chanceDicts = GetDictionary8(key);
            foreach (var chance in chanceDicts.Values) {
                chance.PlaceId = null;
            }
        }

        /// <summary>
        /// Holt Items für  den Cache 9.
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        /// <returns> Items zu dem Schlüssel  </returns>
        protected override System.Collections.Generic.List<ZeitEintragArchivData> Load9(System.Int32 key) {
            return WebServiceCache.ZeitEintragArchivService.GetByDeviceId(key);
        }

        /// <summary>
        /// Remove für Cache 9
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        public void DeleteByDeviceId(int key) {
            var chanceDicts = GetDictionary9(key);
            foreach(var chance in chanceDicts.Values) {
                Remove(chance);
            }
        }

        /// <summary>
        /// Clear für Untercache 9
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        public void ClearByDeviceId(int key) {
            // Keeps the entries but unlinks them from the device. GetKey9 then yields -1 for them.
            var chanceDicts = GetDictionary9(key);
            foreach (var chance in chanceDicts.Values) {
                chance.DeviceId = null;
            }
        }

        /// <summary>
        /// Holt Items für  den Cache 10.
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        /// <returns> Items zu dem Schlüssel  </returns>
        protected override System.Collections.Generic.List<ZeitEintragArchivData> Load10(System.Guid key) {
            return WebServiceCache.ZeitEintragArchivService.GetByActivityTypeGuid(key);
        }

        /// <summary>
        /// Remove für Cache 10
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        public void DeleteByActivityTypeGuid(System.Guid key) {
            // Called with Guid.Empty, this removes every entry that has no activity type, because
            // GetKey10 maps null to Guid.Empty.
            var chanceDicts = GetDictionary10(key);
            foreach(var chance in chanceDicts.Values) {
                Remove(chance);
            }
        }

        /// <summary>
        /// Clear für Untercache 10
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        public void ClearByActivityTypeGuid(System.Guid key) {
            // Keeps the entries but unlinks them from the activity type. GetKey10 then yields
            // Guid.Empty for them.
            var chanceDicts = GetDictionary10(key);
            foreach (var chance in chanceDicts.Values) {
                chance.ActivityTypeGuid = null;
            }
        }

        /// <summary>
        /// Lädt Daten zum initialisieren.
        /// </summary>
        /// <returns> Alle ZeitEintragArchivData </returns>
        protected override System.Collections.Generic.List<ZeitEintragArchivData> LoadAll() {
            // Loads the complete archive from the service to initialise the cache. The cost
            // depends on the archive size, because every entry is fetched.
            return WebServiceCache.ZeitEintragArchivService.GetAll();
        }

        /// <summary>
        /// Statische Instanz.
        /// </summary>
        public static readonly ZeitEintragArchivBaseCache Instance = new ZeitEintragArchivBaseCache();
    }
}
