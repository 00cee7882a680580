/*
 * Each Log writes formatted lines to both Trace and standard error, filtered against one threshold
 * shared by every instance. The constructor takes its name from the calling method's declaring
 * type. Block pairs Entering and Leaving lines through a disposable, and the Format variants skip
 * formatting when the level is off.
 */
using System;
using System.Diagnostics;
using System.Globalization;

namespace ValteMex.Logging
{
    /// <summary>
    /// Leveled log over System.Diagnostics.Trace; one instance per class, named after the class
    /// that creates it. The level is set by Configure (Debug, Info, Warn, Error, Fatal; default Warn).
    /// </summary>
    public class Log
    {
        enum Level { Debug, Info, Warn, Error, Fatal }

        /// <summary>
        /// Static, so Configure changes the level for all instances at once.
        /// </summary>
        static Level _threshold = Level.Warn;

        readonly string _name;

        public Log()
        {
            // Frame 1 is the method that ran new Log(), such as a field initializer of the owning
            // class; with no declaring type the name falls back to Log.
            Type caller = new StackFrame(1, false).GetMethod().DeclaringType;
            _name = caller != null ? caller.FullName : "Log";
        }

        /// <summary>Sets the level from a level name; an empty name keeps the current one.</summary>
        public static void Configure(string level)
        {
            if (!string.IsNullOrEmpty(level))
                _threshold = ReadLevel(level);
        }

        static Level ReadLevel(string text)
        {
            Level level;
            // Parsing ignores case. An unknown name resets the level to Warn rather than keeping
            // the current one: Configure("verbose") gives Warn, and Configure("info") gives Info.
            return Enum.TryParse(text, true, out level) ? level : Level.Warn;
        }

        public bool IsDebugEnabled { get { return _threshold <= Level.Debug; } }
        public bool IsInfoEnabled { get { return _threshold <= Level.Info; } }

        /// <summary>Logs entry and exit of a block at Debug level.</summary>
        public IDisposable Block()
        {
            // Frame 1 names the method that called Block. When Block is used in a using statement,
            // the returned object logs Leaving on Dispose.
            StackFrame frame = new StackFrame(1, false);
            string block = frame.GetMethod().Name;
            Write(Level.Debug, "Entering " + block, null);
            return new BlockExit(this, block);
        }

        sealed class BlockExit : IDisposable
        {
            readonly Log _log;
            readonly string _block;
            public BlockExit(Log log, string block) { _log = log; _block = block; }
            public void Dispose() { _log.Write(Level.Debug, "Leaving " + _block, null); }
        }

        public void Debug(string message) { Write(Level.Debug, message, null); }
        public void Info(string message) { Write(Level.Info, message, null); }
        public void Warn(string message) { Write(Level.Warn, message, null); }
        public void Warn(string message, Exception ex) { Write(Level.Warn, message, ex); }
        public void Error(string message) { Write(Level.Error, message, null); }
        public void Error(string message, Exception ex) { Write(Level.Error, message, ex); }
        public void Fatal(string message) { Write(Level.Fatal, message, null); }

        public void DebugFormat(string format, params object[] args) { WriteFormat(Level.Debug, format, args); }
        public void InfoFormat(string format, params object[] args) { WriteFormat(Level.Info, format, args); }
        public void WarnFormat(string format, params object[] args) { WriteFormat(Level.Warn, format, args); }
        public void ErrorFormat(string format, params object[] args) { WriteFormat(Level.Error, format, args); }

        void WriteFormat(Level level, string format, object[] args)
        {
            // The level is checked before string.Format, so disabled levels pay no formatting cost
            // and a bad format string throws only when the level is enabled.
            if (level >= _threshold)
                Write(level, string.Format(CultureInfo.InvariantCulture, format, args), null);
        }

        void Write(Level level, string message, Exception ex)
        {
            if (level < _threshold)
                return;
            // The time is local and the level is padded to five characters, so a warning from
            // class A.B reads like "09:15:02.041 WARN  A.B - text".
            string line = string.Format(CultureInfo.InvariantCulture, "{0:HH:mm:ss.fff} {1,-5} {2} - {3}",
                DateTime.Now, level.ToString().ToUpperInvariant(), _name, message);
            if (ex != null)
                line += Environment.NewLine + ex;
            Trace.WriteLine(line);
            Console.Error.WriteLine(line);
        }
    }
}
