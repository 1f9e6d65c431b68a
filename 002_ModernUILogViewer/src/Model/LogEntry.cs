/*
 * Holds one log record: its timestamp, message text, line number and level.
 */
using System;

namespace ModernUILogViewer.Model
{
    public class LogEntry
    {
        public DateTime DTime { get; set; }
        public String Message { get; set; }
        public int Line { get; set; }
        public LOG_LEVEL Level { get; set; }
    }
}
