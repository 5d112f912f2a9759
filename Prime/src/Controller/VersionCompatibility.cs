using System;

namespace Prime.Client.Controller
{
    /// <summary>
    /// Decides whether this client may work with a server. Client and server must share major and
    /// minor version; the client's build number is its revision.
    /// </summary>
    public static class VersionCompatibility
    {
        /// <summary>
        /// True when the major and minor versions are equal, the client revision is at least the
        /// server's MinClientRevision, and the server (database) revision is at least the
        /// MinDbRevision this client needs. Example: server 3.2 revision 50 with MinClientRevision
        /// 10 accepts client 3.2.12 that needs revision 45, but not client 3.2.9 or 3.3.12.
        /// </summary>
        public static bool IsCompatible(int serverMajor, int serverMinor, int serverRevision, int minClientRevision, Version clientVersion, int minDbRevision)
        {
            if (clientVersion == null) return false;
            if (serverMajor != clientVersion.Major || serverMinor != clientVersion.Minor) return false;
            if (clientVersion.Build < minClientRevision) return false;
            return serverRevision >= minDbRevision;
        }
    }
}
