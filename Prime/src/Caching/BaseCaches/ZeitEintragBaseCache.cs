using System;
using Prime.DataObjects;
using Prime.ServiceContracts.Base;
using Prime.Common;
using Prime.Client.WebService;

namespace Prime.Client.Caching.BaseCaches {

    /// <summary>
    /// Read-Only Cache für Zeiteinträge
    /// </summary>
    public class ZeitEintragBaseCache
        : Base.CacheBase12
        //          KEY  CACHE1  ...  CACHE12
        < int,    int,   int,   int, int, int, int, int, int, int, int, int, System.Guid,ZeitEintragData>
    {

        /// <summary>
        /// Selection-Typ des Caches
        /// </summary>
        public override Prime.Common.PrimeSelectionType SelectionType => PrimeSelectionType.ZeitEintrag;

        /// <summary>
        /// Holt den Key aus einem ZeitEintragData Objekt
        /// </summary>
        /// <param name="item"> Objekt aus dem der Key ermittelt werden soll </param>
        /// <returns> Schlüssel des Objekts </returns>
        public override int GetKey(ZeitEintragData item) {
            // The Id is the primary key. SetKey writes the same field, so GetKey returns whatever
            // was last assigned there.
            return item.Id;
        }

        /// <summary>
        /// Holt den Untercache-Key aus einem ZeitEintragData Objekt
        /// </summary>
        /// <param name="item"> Objekt aus dem der Key ermittelt werden soll </param>
        /// <returns> Schlüssel des Objekts </returns>
        protected override int GetKey1(ZeitEintragData item) {
            // Sub-cache 1 groups by employee and pairs with GetByMitarbeiterId in Load1.
            return item.MitarbeiterId;
        }

        /// <summary>
        /// Holt den Untercache-Key aus einem ZeitEintragData Objekt
        /// </summary>
        /// <param name="item"> Objekt aus dem der Key ermittelt werden soll </param>
        /// <returns> Schlüssel des Objekts </returns>
        protected override int GetKey2(ZeitEintragData item) {
            // Sub-cache 2 uses MAbteilungId, which is a different field from AbteilungId in
            // sub-cache 5. Load2 must keep calling GetByMAbteilungId so that loaded groups match
            // this key.
            return item.MAbteilungId;
        }

        /// <summary>
        /// Holt den Untercache-Key aus einem ZeitEintragData Objekt
        /// </summary>
        /// <param name="item"> Objekt aus dem der Key ermittelt werden soll </param>
        /// <returns> Schlüssel des Objekts </returns>
        protected override int GetKey3(ZeitEintragData item) {
            // Sub-cache 3 uses MFilialeId, which is separate from FilialeId in sub-cache 4. It
            // pairs with GetByMFilialeId.
            return item.MFilialeId;
        }

        /// <summary>
        /// Holt den Untercache-Key aus einem ZeitEintragData Objekt
        /// </summary>
        /// <param name="item"> Objekt aus dem der Key ermittelt werden soll </param>
        /// <returns> Schlüssel des Objekts </returns>
        protected override int GetKey4(ZeitEintragData item) {
            // Sub-cache 4 groups by FilialeId. In the archive cache this field sits in slot 2, so
            // slot numbers differ between the two classes.
            return item.FilialeId;
        }

        /// <summary>
        /// Holt den Untercache-Key aus einem ZeitEintragData Objekt
        /// </summary>
        /// <param name="item"> Objekt aus dem der Key ermittelt werden soll </param>
        /// <returns> Schlüssel des Objekts </returns>
        protected override int GetKey5(ZeitEintragData item) {
            // Sub-cache 5 groups by AbteilungId and pairs with GetByAbteilungId.
            return item.AbteilungId;
        }

        /// <summary>
        /// Holt den Untercache-Key aus einem ZeitEintragData Objekt
        /// </summary>
        /// <param name="item"> Objekt aus dem der Key ermittelt werden soll </param>
        /// <returns> Schlüssel des Objekts </returns>
        protected override int GetKey6(ZeitEintragData item) {
            return item.KundeId;
        }

        /// <summary>
        /// Holt den Untercache-Key aus einem ZeitEintragData Objekt
        /// </summary>
        /// <param name="item"> Objekt aus dem der Key ermittelt werden soll </param>
        /// <returns> Schlüssel des Objekts </returns>
        protected override int GetKey7(ZeitEintragData item) {
            return item.ProjektId;
        }

        /// <summary>
        /// Holt den Untercache-Key aus einem ZeitEintragData Objekt
        /// </summary>
        /// <param name="item"> Objekt aus dem der Key ermittelt werden soll </param>
        /// <returns> Schlüssel des Objekts </returns>
        protected override int GetKey8(ZeitEintragData item) {
            return item.VorgangId;
        }

        /// <summary>
        /// Holt den Untercache-Key aus einem ZeitEintragData Objekt
        /// </summary>
        /// <param name="item"> Objekt aus dem der Key ermittelt werden soll </param>
        /// <returns> Schlüssel des Objekts </returns>
        protected override int GetKey9(ZeitEintragData item) {
            // Entries without a rate share the key -1 in sub-cache 9.
            return item.TarifId ?? -1;
        }

        /// <summary>
        /// Holt den Untercache-Key aus einem ZeitEintragData Objekt
        /// </summary>
        /// <param name="item"> Objekt aus dem der Key ermittelt werden soll </param>
        /// <returns> Schlüssel des Objekts </returns>
        protected override int GetKey10(ZeitEintragData item) {
            // Entries without a place share the key -1 in sub-cache 10.
            return item.PlaceId ?? -1;
        }

        /// <summary>
        /// Holt den Untercache-Key aus einem ZeitEintragData Objekt
        /// </summary>
        /// <param name="item"> Objekt aus dem der Key ermittelt werden soll </param>
        /// <returns> Schlüssel des Objekts </returns>
        protected override int GetKey11(ZeitEintragData item) {
            // Entries without a device share the key -1 in sub-cache 11.
            return item.DeviceId ?? -1;
        }

        /// <summary>
        /// Holt den Untercache-Key aus einem ZeitEintragData Objekt
        /// </summary>
        /// <param name="item"> Objekt aus dem der Key ermittelt werden soll </param>
        /// <returns> Schlüssel des Objekts </returns>
        protected override System.Guid GetKey12(ZeitEintragData item) {
            // Entries without an activity type share Guid.Empty in sub-cache 12.
            return item.ActivityTypeGuid ?? Guid.Empty;
        }

        /// <summary>
        /// Lädt ein Item für diesen Cache.
        /// </summary>
        /// <param name="key"> Schlüssel des zu ladenden Objekts </param>
        /// <param name="item"> Objekt das geladen wird, falls es geladen werden konnte </param>
        /// <returns> Flag das angibt ob das Objekt geladen werden konnte </returns>
        protected override bool TryLoad(int key, out ZeitEintragData item) {
            // A null result from the service means no entry exists for the id, and the method then
            // returns false.
            item = WebServiceCache.ZeitEintragService.GetById(key);
            return item != null;
        }

        /// <summary>
        /// Holt Items für  den Cache 1.
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        /// <returns> Items zu dem Schlüssel  </returns>
        protected override System.Collections.Generic.List<ZeitEintragData> Load1(int key) {
            return WebServiceCache.ZeitEintragService.GetByMitarbeiterId(key);
        }

        /// <summary>
        /// Remove für Cache 1
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        public void DeleteByMitarbeiterId(int key) {
            // Removes every cached entry of this employee through the primary key, so the entries
            // also leave all the other sub-caches.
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
        protected override System.Collections.Generic.List<ZeitEintragData> Load2(int key) {
            return WebServiceCache.ZeitEintragService.GetByMAbteilungId(key);
        }

        /// <summary>
        /// Remove für Cache 2
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        public void DeleteByMAbteilungId(int key) {
            // This works on the MAbteilungId grouping. Entries whose AbteilungId equals the key
            // are not affected unless their MAbteilungId also matches.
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
        protected override System.Collections.Generic.List<ZeitEintragData> Load3(int key) {
            return WebServiceCache.ZeitEintragService.GetByMFilialeId(key);
        }

        /// <summary>
        /// Remove für Cache 3
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        public void DeleteByMFilialeId(int key) {
            // This works on the MFilialeId grouping, not on FilialeId.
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
        protected override System.Collections.Generic.List<ZeitEintragData> Load4(int key) {
            return WebServiceCache.ZeitEintragService.GetByFilialeId(key);
        }

        /// <summary>
        /// Remove für Cache 4
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        public void DeleteByFilialeId(int key) {
            // This works on the FilialeId grouping, not on MFilialeId.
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
        protected override System.Collections.Generic.List<ZeitEintragData> Load5(int key) {
            return WebServiceCache.ZeitEintragService.GetByAbteilungId(key);
        }

        /// <summary>
        /// Remove für Cache 5
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        public void DeleteByAbteilungId(int key) {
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
        protected override System.Collections.Generic.List<ZeitEintragData> Load6(int key) {
            return WebServiceCache.ZeitEintragService.GetByKundeId(key);
        }

        /// <summary>
        /// Remove für Cache 6
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        public void DeleteByKundeId(int key) {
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
        protected override System.Collections.Generic.List<ZeitEintragData> Load7(int key) {
            return WebServiceCache.ZeitEintragService.GetByProjektId(key);
        }

        /// <summary>
        /// Remove für Cache 7
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        public void DeleteByProjektId(int key) {
            var chanceDicts = GetDictionary7(key);
            foreach(var chance in chanceDicts.Values) {
                Remove(chance);
            }
        }

        /// <summary>
        /// Holt Items für  den Cache 8.
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        /// <returns> Items zu dem Schlüssel  </returns>
        protected override System.Collections.Generic.List<ZeitEintragData> Load8(int key) {
            return WebServiceCache.ZeitEintragService.GetByVorgangId(key);
        }

        /// <summary>
        /// Remove für Cache 8
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        public void DeleteByVorgangId(int key) {
            var chanceDicts = GetDictionary8(key);
            foreach(var chance in chanceDicts.Values) {
                Remove(chance);
            }
        }

        /// <summary>
        /// Holt Items für  den Cache 9.
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        /// <returns> Items zu dem Schlüssel  </returns>
        protected override System.Collections.Generic.List<ZeitEintragData> Load9(int key) {
            return WebServiceCache.ZeitEintragService.GetByTarifId(key);
        }

        /// <summary>
        /// Remove für Cache 9
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        public void DeleteByTarifId(int key) {
            // With key -1, this removes every entry that has no rate.
            var chanceDicts = GetDictionary9(key);
            foreach(var chance in chanceDicts.Values) {
                Remove(chance);
            }
        }

        /// <summary>
        /// Clear für Untercache 9
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        public void ClearByTarifId(int key) {
            // The entries stay cached and only lose their rate. GetKey9 then returns -1 for them.
            var chanceDicts = GetDictionary9(key);
            foreach (var chance in chanceDicts.Values) {
                chance.TarifId = null;
            }
        }

        /// <summary>
        /// Holt Items für  den Cache 10.
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        /// <returns> Items zu dem Schlüssel  </returns>
        protected override System.Collections.Generic.List<ZeitEintragData> Load10(int key) {
            return WebServiceCache.ZeitEintragService.GetByPlaceId(key);
        }

        /// <summary>
        /// Remove für Cache 10
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        public void DeleteByPlaceId(int key) {
            var chanceDicts = GetDictionary10(key);
            foreach(var chance in chanceDicts.Values) {
                Remove(chance);
            }
        }

        /// <summary>
        /// Clear für Untercache 10
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        public void ClearByPlaceId(int key) {
            // The entries stay cached and only lose their place. GetKey10 then returns -1 for
            // them.
            var chanceDicts = GetDictionary10(key);
            foreach (var chance in chanceDicts.Values) {
                chance.PlaceId = null;
            }
        }

        /// <summary>
        /// Holt Items für  den Cache 11.
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        /// <returns> Items zu dem Schlüssel  </returns>
        protected override System.Collections.Generic.List<ZeitEintragData> Load11(int key) {
            return WebServiceCache.ZeitEintragService.GetByDeviceId(key);
        }

        /// <summary>
        /// Remove für Cache 11
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        public void DeleteByDeviceId(int key) {
            var chanceDicts = GetDictionary11(key);
            foreach(var chance in chanceDicts.Values) {
                Remove(chance);
            }
        }

        /// <summary>
        /// Clear für Untercache 11
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        public void ClearByDeviceId(int key) {
            // The entries stay cached and only lose their device. GetKey11 then returns -1 for
            // them.
            var chanceDicts = GetDictionary11(key);
            foreach (var chance in chanceDicts.Values) {
                chance.DeviceId = null;
            }
        }

        /// <summary>
        /// Holt Items für  den Cache 12.
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        /// <returns> Items zu dem Schlüssel  </returns>
        protected override System.Collections.Generic.List<ZeitEintragData> Load12(System.Guid key) {
            return WebServiceCache.ZeitEintragService.GetByActivityTypeGuid(key);
        }

        /// <summary>
        /// Remove für Cache 12
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        public void DeleteByActivityTypeGuid(System.Guid key) {
            // With Guid.Empty, this removes every entry that has no activity type.
            var chanceDicts = GetDictionary12(key);
            foreach(var chance in chanceDicts.Values) {
                Remove(chance);
            }
        }

        /// <summary>
        /// Clear für Untercache 12
        /// </summary>
        /// <param name="key"> Schlüssel nach dem gefiltert wird </param>
        public void ClearByActivityTypeGuid(System.Guid key) {
            // The entries stay cached and only lose their activity type. GetKey12 then returns
            // Guid.Empty for them.
            var chanceDicts = GetDictionary12(key);
            foreach (var chance in chanceDicts.Values) {
                chance.ActivityTypeGuid = null;
            }
        }

        /// <summary>
        /// Setzt den Key eines ZeitEintragData Objekts.
        /// </summary>
        /// <param name="item"> Objekt bei dem der Key gesetzt werden soll </param>
        /// <param name="id"> Key der gesetzt werden soll </param>
        public override void SetKey(ZeitEintragData item, int id) {
            // Writes the same field that GetKey reads. After this call the item is found under the
            // new id.
            item.Id = id;
        }
        
        /// <summary>
        /// Lädt Daten zum initialisieren.
        /// </summary>
        /// <returns> Alle ZeitEintragData </returns>
        protected override System.Collections.Generic.List<ZeitEintragData> LoadAll() {
            // Fetches all current entries from the service to initialise the cache.
            return WebServiceCache.ZeitEintragService.GetAll();
        }

		/// <summary>
		/// Statische Instanz.
		/// </summary>
		public static readonly ZeitEintragBaseCache Instance = new ZeitEintragBaseCache();

    }
}
