namespace Prime.Common.PrimaVera
{
    /// <summary>
    /// Log severities; Warning 3 follows Error 2 and Debug jumps to 10.
    /// </summary>
    public enum LogLevel: int
    {
        Info = 0,
        Success = 1,
        Error = 2,
        Warning = 3,
        Debug = 10,
    }

}
