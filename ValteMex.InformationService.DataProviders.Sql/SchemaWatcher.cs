/*
 * Watches a set of files and wildcard patterns and merges bursts of file system events into one
 * AnyChange event, raised once no event has arrived for a quiet period. Initialize drops every
 * file already matched by a pattern, then creates one FileSystemWatcher per remaining file and one
 * per distinct pattern. Every handled event restarts a single one-shot timer, which is the shared
 * state and the lock object. When the timer elapses, OnInactivity raises AnyChange. Initialize may
 * be called only once per instance.
 */
using System;
using System.IO;
using System.Timers;
using System.Text;
using System.Text.RegularExpressions;

namespace ValteMex.InformationService.DataProviders
{
    public class SchemaWatcher
    {
        /// <summary>
        /// Handlers receive the SchemaWatcher itself as sender and get no detail about which file
        /// changed.
        /// </summary>
        public delegate void SchemaChange(Object sender);
        /// <summary>
        /// Stays null until Initialize runs, so a non-null list also marks the instance as
        /// initialized.
        /// </summary>
        private System.Collections.Generic.List<FileSystemWatcher> _watchers;
        public double InactivityMs 
        { 
            get 
            { 
                return _inactivityMs; 
            }
            set
            {
                _inactivityMs = value;
                // Changing the interval also applies to a countdown that is already running. A
                // one-shot countdown that has elapsed would start again on a new Interval, so it is
                // released first by Start then Stop.
                lock (_inactivityCountdown)
                {
                    if (!_inactivityCountdown.Enabled)
                    {
                        _inactivityCountdown.Start();
                        _inactivityCountdown.Stop();
                    }
                    _inactivityCountdown.Interval = value;
                }
            }
        }

        public event SchemaChange AnyChange;

        /// <summary>
        /// Default quiet period in milliseconds, used by the parameterless constructor.
        /// </summary>
        private double _inactivityMs = 2000;
        /// <summary>
        /// One-shot countdown shared by all watchers; every access to it locks on the timer itself.
        /// </summary>
        private Timer _inactivityCountdown;

        public SchemaWatcher()
        {
            _inactivityCountdown = new Timer(_inactivityMs);
            _inactivityCountdown.AutoReset = false;
            _inactivityCountdown.Elapsed += new ElapsedEventHandler(OnInactivity);
        }

        /// <summary>
        /// Events that come closer together than joinEventsByMs are merged into a single AnyChange.
        /// </summary>
        public SchemaWatcher(double joinEventsByMs)
        {
            _inactivityMs = joinEventsByMs;
            _inactivityCountdown = new Timer(_inactivityMs);
            _inactivityCountdown.AutoReset = false;
            _inactivityCountdown.Elapsed += new ElapsedEventHandler(OnInactivity);
        }

        /// <summary>
        /// Disposes only the countdown timer.
        /// </summary>
        ~SchemaWatcher()
        {
            if (_inactivityCountdown != null)
            {
                _inactivityCountdown.Dispose();
            }
        }

        /// <summary>
        /// Patterns are deduplicated by exact string. A file matched by any pattern gets no watcher
        /// of its own, because the pattern's watcher already reports it. Example: with pattern
        /// C:\s\*.xml, the file C:\s\a.xml is dropped, while C:\s\b.txt gets its own watcher.
        /// </summary>
        public void Initialize(String[] files, String[] patterns)
        {
            if (files == null)
            {
                throw new ArgumentNullException("files");
            }

            if (patterns == null)
            {
                throw new ArgumentNullException("patterns");
            }

            if (_watchers != null)
            {
                throw new InvalidOperationException("SchemaWatcher is already initialized");
            }

            _watchers = new System.Collections.Generic.List<FileSystemWatcher>();

            System.Collections.Generic.Dictionary<String, Regex> regexPatterns = new System.Collections.Generic.Dictionary<String,Regex>();
            System.Collections.Generic.List<String> singleFiles = new System.Collections.Generic.List<string>();
            // A single builder is shared by all conversions; DosWildCardToRegex empties it after
            // each use.
            StringBuilder strBuilder = new StringBuilder();

            foreach (String entry in patterns)
            {
                if (!regexPatterns.ContainsKey(entry))
                {
                    regexPatterns.Add(entry, new Regex(DosWildCardToRegex(entry, strBuilder), RegexOptions.IgnoreCase));
                }
            }

            Boolean pathMached;
            foreach (String file in files)
            {
                pathMached = false;
                foreach (Regex regex in regexPatterns.Values)
                {
                    // The whole path is matched case-insensitively, directory included, not just
                    // the file name.
                    if (regex.IsMatch(file))
                    {
                        pathMached = true;
                        break;
                    }
                }

                if (!pathMached)
                {
                    singleFiles.Add(file);
                }
            }

            FileSystemWatcher watcher;
            foreach (String file in singleFiles)
            {
                watcher = new System.IO.FileSystemWatcher(Path.GetDirectoryName(file), Path.GetFileName(file));
                // Single-file watchers handle only Changed, so only size and last-write changes
                // restart the countdown.
                watcher.NotifyFilter = NotifyFilters.Size | NotifyFilters.LastWrite;
                watcher.Changed += new FileSystemEventHandler(OnChange);
                watcher.EnableRaisingEvents = true;
                _watchers.Add(watcher);
            }


            foreach (String pattern in regexPatterns.Keys)
            {
                watcher = new System.IO.FileSystemWatcher(Path.GetDirectoryName(pattern), Path.GetFileName(pattern));
                // FileName is added so that files created, deleted or renamed under the pattern
                // also restart the countdown.
                watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.Size | NotifyFilters.LastWrite;
                watcher.Changed += new FileSystemEventHandler(OnChange);
                watcher.Created += new FileSystemEventHandler(OnAdd);
                watcher.Deleted += new FileSystemEventHandler(OnChange);
                watcher.Renamed += new RenamedEventHandler(OnChange);
                watcher.EnableRaisingEvents = true;
                _watchers.Add(watcher); 
            }
        }

        /// <summary>
        /// Produces an anchored regex. '?' becomes any one character, '*' becomes any run, and each
        /// literal run between them is escaped. Example: a?.txt gives ^a.\.txt$. The builder must
        /// be empty on entry.
        /// </summary>
        private String DosWildCardToRegex(String wildcardPattern, StringBuilder builder)
        {
            Char[] specialChars = new Char[] { '*', '?' };

            builder.Append("^");
            int i = 0;
            int n = wildcardPattern.Length;
            while (i < n)
            {
                if (wildcardPattern[i] == '?')
                {
                    builder.Append(".");
                    i++;
                }
                else if (wildcardPattern[i] == '*')
                {
                    builder.Append(".*");
                    i++;
                }
                else
                {
                    // Finds the next wildcard from i; the text up to it, or up to the end if there
                    // is none, is treated as literal.
                    int indexOf = wildcardPattern.IndexOfAny(specialChars, i);
                    int matchStrLength;
                    if (indexOf < 0)
                    {
                        matchStrLength = n - i;
                    }
                    else
                    {
                        matchStrLength = indexOf - i;
                    }
                    builder.Append(Regex.Escape(wildcardPattern.Substring(i, matchStrLength)));
                    i += matchStrLength;
                }
            }
            builder.Append("$");
            String buildStr = builder.ToString();
            // Clears the builder so the next call starts with an empty buffer.
            builder.Length = 0;
            return buildStr;
        }

        /// <summary>
        /// Runs once the countdown has elapsed without being restarted. Stopping the timer leaves
        /// it disabled, which the InactivityMs setter checks. The event is raised outside the lock.
        /// </summary>
        private void OnInactivity(Object sender, ElapsedEventArgs e)
        {
            lock (_inactivityCountdown)
            {
                _inactivityCountdown.Stop();
            }
            if (AnyChange != null)
            {
                AnyChange(this);
            }
        }

        /// <summary>
        /// Stop followed by Start restarts the full interval. Example: with 2000 ms and events at
        /// 0, 500 and 1500 ms, AnyChange fires at about 3500 ms.
        /// </summary>
        private void OnChange(Object sender, FileSystemEventArgs e)
        {
            lock (_inactivityCountdown)
            {
                _inactivityCountdown.Stop();
                _inactivityCountdown.Start();
            }
        }

        /// <summary>
        /// New files under a pattern restart the countdown in the same way as changes.
        /// </summary>
        private void OnAdd(Object sender, FileSystemEventArgs e)
        {
            lock (_inactivityCountdown)
            {
                _inactivityCountdown.Stop();
                _inactivityCountdown.Start();
            }
        }
    }
}
