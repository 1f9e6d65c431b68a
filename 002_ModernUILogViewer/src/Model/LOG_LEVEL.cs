namespace ModernUILogViewer.Model
{
    /// <summary>
    /// Severity level of a log entry; NONE when no level was found.
    /// </summary>
    public enum LOG_LEVEL
    {
        NONE,
        DEBUG,
        INFO,
        WARN,
        ERROR,
        FATAL
    }
}
