// Working replacement for DesperateDevs.Logging (fabl, Logger): writes to the console with System.Console
// (never to UnityEngine.Debug, which feeds back into fabl) and to any registered appenders.
using System;
using System.Collections.Generic;

namespace DesperateDevs.Logging
{
    public enum LogLevel
    {
        On,
        Trace,
        Debug,
        Info,
        Warn,
        Error,
        Fatal,
        Off
    }

    public delegate void LogDelegate(Logger logger, LogLevel logLevel, string message);

    public class Logger
    {
        public event LogDelegate OnLog;

        public Logger(string name)
        {
            this.name = name;
        }

        public string name { get; }
        public LogLevel logLevel { get; set; }

        public void Trace(string message) => log(LogLevel.Trace, message);
        public void Debug(string message) => log(LogLevel.Debug, message);
        public void Info(string message) => log(LogLevel.Info, message);
        public void Warn(string message) => log(LogLevel.Warn, message);
        public void Error(string message) => log(LogLevel.Error, message);
        public void Fatal(string message) => log(LogLevel.Fatal, message);

        public void Assert(bool condition, string message)
        {
            if (!condition) throw new Exception(message);
        }

        public void Reset() => OnLog = null;

        void log(LogLevel level, string message)
        {
            if (logLevel > level) return;
            Console.WriteLine(level.ToString().ToUpper() + " " + name + ": " + message);
            OnLog?.Invoke(this, level, message);
        }
    }

    public static class fabl
    {
        static readonly Dictionary<string, Logger> _loggers = new Dictionary<string, Logger>();
        static readonly List<LogDelegate> _appenders = new List<LogDelegate>();
        static LogLevel _globalLogLevel;

        public static LogLevel globalLogLevel
        {
            get => _globalLogLevel;
            set
            {
                _globalLogLevel = value;
                lock (_loggers)
                {
                    foreach (var logger in _loggers.Values) logger.logLevel = value;
                }
            }
        }

        public static void Trace(string message) => GetLogger("fabl").Trace(message);
        public static void Debug(string message) => GetLogger("fabl").Debug(message);
        public static void Info(string message) => GetLogger("fabl").Info(message);
        public static void Warn(string message) => GetLogger("fabl").Warn(message);
        public static void Error(string message) => GetLogger("fabl").Error(message);
        public static void Fatal(string message) => GetLogger("fabl").Fatal(message);
        public static void Assert(bool condition, string message) => GetLogger("fabl").Assert(condition, message);

        public static Logger GetLogger(Type type) => GetLogger(type.FullName);

        public static Logger GetLogger(string name)
        {
            lock (_loggers)
            {
                if (!_loggers.TryGetValue(name, out var logger))
                {
                    _loggers.Add(name, logger = new Logger(name) { logLevel = _globalLogLevel });
                    foreach (var appender in _appenders) logger.OnLog += appender;
                }
                return logger;
            }
        }

        public static void AddAppender(LogDelegate appender)
        {
            lock (_loggers)
            {
                _appenders.Add(appender);
                foreach (var logger in _loggers.Values) logger.OnLog += appender;
            }
        }

        public static void RemoveAppender(LogDelegate appender)
        {
            lock (_loggers)
            {
                _appenders.Remove(appender);
                foreach (var logger in _loggers.Values) logger.OnLog -= appender;
            }
        }

        public static void ResetLoggers()
        {
            lock (_loggers) _loggers.Clear();
        }

        public static void ResetAppenders()
        {
            lock (_loggers)
            {
                foreach (var logger in _loggers.Values)
                {
                    foreach (var appender in _appenders) logger.OnLog -= appender;
                }
                _appenders.Clear();
            }
        }
    }
}
