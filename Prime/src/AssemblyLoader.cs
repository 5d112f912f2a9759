namespace Prime.Client
{
    /// <summary>
    /// State of the running program as App needs it while it ends.
    /// </summary>
    public static class AssemblyLoader
    {
        /// <summary>
        /// Set before the program is ended on purpose (for a server update). Unhandled exceptions
        /// raised while it ends are then not reported any more.
        /// </summary>
        public static bool Exiting { get; set; }
    }
}
