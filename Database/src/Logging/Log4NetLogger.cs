using System;
using log4net;

namespace JS.Common.Logging
{
    /// <summary>
    /// Writes through log4net, as configured by the program before this logger is made.
    /// </summary>
    public class Log4NetLogger : ILogger
    {
        private readonly ILog _log = LogManager.GetLogger(typeof(Log4NetLogger));

        public void Error(string message)
        {
            _log.Error(message);
        }

        public void Error(string message, Exception exception)
        {
            _log.Error(message, exception);
        }

        public void Fatal(string message, Exception exception)
        {
            _log.Fatal(message, exception);
        }
    }
}
