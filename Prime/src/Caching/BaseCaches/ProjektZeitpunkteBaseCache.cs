/*
 * Keeps ProjektZeitpunkteData records on the client by their integer Id, with no secondary indexes
 * and no SetKey override. Misses are filled from ProjektZeitpunkteService by id, and LoadAll
 * fetches every record. The shared instance is Instance.
 */
using System;
using System.Collections.Generic;
using Prime.Client.Caching.Base;
using Prime.Client.WebService;
using Prime.Common;
using Prime.DataObjects;
using Prime.ServiceContracts.Base;
using Prime.Messaging.Binary;
#region generated code
namespace Prime.Client.Caching.BaseCaches
{
    public class ProjektZeitpunkteBaseCache: CacheBase<Int32, ProjektZeitpunkteData>
    {
        public override PrimeSelectionType SelectionType => PrimeSelectionType.ProjektZeitpunkte;

        public override Int32 GetKey(ProjektZeitpunkteData item)
        {
            return item.Id;
        }

        protected override bool TryLoad(Int32 key, out ProjektZeitpunkteData item)
        {
            item = WebServiceCache.ProjektZeitpunkteService.GetById(key);
            // Returns false when the service gives back null for the id.
            return item != null;
        }

        protected override List<ProjektZeitpunkteData> LoadAll()
        {
            return WebServiceCache.ProjektZeitpunkteService.GetAll();
        }

        public static readonly ProjektZeitpunkteBaseCache Instance = new ProjektZeitpunkteBaseCache();
    }
}
#endregion
