// Stand-in for DesperateDevs.Logging (library not available here): named loggers from fabl.GetLogger that write
// "[level] name: message" lines to standard output.
using System;
using System.Collections.Generic;

namespace DesperateDevs.Logging {

    public class Logger {
        public readonly string name;

        public Logger(string name) { this.name = name; }

        public void Debug(string message) { Write("DEBUG", message); }
        public void Warn(string message) { Write("WARN", message); }

        /// <summary>
        /// Always prints to standard output; the library filters by log level and sends messages to
        /// fabl's appenders.
        /// </summary>
        void Write(string level, string message) { Console.WriteLine("[" + level + "] " + name + ": " + message); }
    }

#pragma warning disable CS8981 // the library's class name is lower-case
    public static class fabl {
        static readonly Dictionary<string, Logger> _loggers = new Dictionary<string, Logger>();

        public static Logger GetLogger(string name) {
            lock (_loggers) {
                Logger logger;
                if (!_loggers.TryGetValue(name, out logger)) _loggers.Add(name, logger = new Logger(name));
                return logger;
            }
        }
    }
#pragma warning restore CS8981
}
