using System;
using System.Diagnostics;

namespace ValteMex.Common.Diagnostics
{
    /// <summary>
    /// Writes service events to the system event log under EventSource; where the log cannot be
    /// written, the entry goes to Trace instead.
    /// </summary>
    public static class EventLogging
    {
        public static string EventSource { get; set; }

        public static void WriteEntry(string message)
        {
            WriteEntry(message, EventLogEntryType.Information);
        }

        public static void WriteEntry(string message, EventLogEntryType type)
        {
            try
            {
                EventLog.WriteEntry(EventSource, message, type);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format("{0} {1}: {2} ({3})", EventSource, type, message, ex.Message));
            }
        }
    }
}
