// Written from this repository's callers: the first commit defines no NavisionSync.
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Entities {
    /// <summary>
    /// The state of a Navision import as the server last reported it; Status reads the stored
    /// byte as NavisionSyncStatus.
    /// </summary>
    public class NavisionSync : EntityBase {
        private readonly NavisionSyncData data;

        public NavisionSync(NavisionSyncData data) {
            this.data = data;
        }

        public NavisionSyncStatus Status {
            get { return (NavisionSyncStatus)data.Status; }
        }

        public NavisionSyncData InternalData {
            get { return data; }
        }
    }
}
