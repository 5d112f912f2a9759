/*
 * Caches Template<T> entities by their Guid Id, with a second lookup by template type string.
 * Loading by template type uses the current user's Id from CacheManager and asks the template web
 * service for that user's templates of that type. Each returned data object is wrapped as a
 * Template<T>.
 */
using System;
using System.Collections.Generic;
using Binary = Prime.Messaging.Binary;
using Prime.Client.Caching.Base;
using Prime.DataObjects;
using Prime.Client.WebService;
using Prime.Entities;
using Prime.Security;
using System.Windows;
using Prime.Client.Controls.TreeViews.Base;
using System.Runtime.Remoting.Messaging;
using Prime.Common;
using Prime.Client.Controls;

namespace Prime.Client.Caching.Caches
{
    public class TemplateCache<T> : CacheBase1<Guid, string, Prime.Entities.Template<T>> where T : IEquatable<T>, IUpdatable<T>
    {
        /// <summary>
        /// Because it is static in a generic class, each closed type TemplateCache&lt;T&gt; has its
        /// own Instance and its own cached templates.
        /// </summary>
        public readonly static TemplateCache<T> Instance = new TemplateCache<T>();

        public override Guid GetKey(Prime.Entities.Template<T> item)
        {
            return item.Id;
        }

        /// <summary>
        /// The TemplateType string is the secondary key that Load1 is queried with.
        /// </summary>
        protected override string GetKey1(Prime.Entities.Template<T> item)
        {
            return item.TemplateType;
        }

        protected override bool TryLoad(Guid key, out Prime.Entities.Template<T> item)
        {

            throw new NotImplementedException();

        }

        protected override List<Prime.Entities.Template<T>> LoadAll()
        {
            throw new NotImplementedException();
        }

        protected override List<Prime.Entities.Template<T>> Load1(string key)
        {
            // The result depends on the signed-in user, so templates loaded by type are always
            // those of the user that CacheManager reports.
            var userId = Caching.CacheManager.Instance.UserInfo.Id;
            var cacheKey = userId.ToString("00000") + key;

            // Returns only this user's templates of the given type; each is converted below in the
            // order the service returns them.
            var dataObjects = WebServiceCache.TemplateService.GetTemplateByUserIdAndTemplateType(userId, key);
            var entityCol = new List<Prime.Entities.Template<T>>();
            foreach (var dataObject in dataObjects)
            {
                entityCol.Add(new Prime.Entities.Template<T>(dataObject));
            }
            return entityCol;
        }
    }
}
