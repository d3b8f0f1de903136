using System;

namespace Velviza.Gps
{
    /// <summary>
    /// Thrown when the receiver's serial port can't be opened.
    /// </summary>
    public class GpsReaderException : Exception
    {
        public GpsReaderException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
