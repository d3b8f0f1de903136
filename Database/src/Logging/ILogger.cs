using System;

namespace JS.Common.Logging
{
    /// <summary>
    /// The logger that DataLink's parts write their errors to.
    /// </summary>
    public interface ILogger
    {
        void Error(string message);

        void Error(string message, Exception exception);

        void Fatal(string message, Exception exception);
    }
}
