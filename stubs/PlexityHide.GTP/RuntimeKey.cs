// Stand-in for the PlexityHide GTP Gantt control, written from this repository's callers: its licence check.
namespace PlexityHide.GTP
{
    /// <summary>
    /// Licence registration as ProjectTaskGanttControl calls it before creating the chart. The stand-in
    /// holds no valid key and accepts none, so every call leaves the component unregistered.
    /// </summary>
    public static class RuntimeKey
    {
        public static class Check
        {
            public static bool Registered { get; private set; }

            /// <summary>Refuses every key and signature; the answer is always "not registered".</summary>
            public static bool Register(string key, string signature)
            {
                Registered = false;
                return Registered;
            }
        }
    }
}
