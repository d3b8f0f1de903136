using System;

namespace Velviza.Gps
{
    /// <summary>
    /// Carries the failure that ended reading from the receiver's serial port.
    /// </summary>
    public sealed class SerialPortErrorEventArgs : EventArgs
    {
        public Exception Error { get; private set; }

        public SerialPortErrorEventArgs(Exception error)
        {
            Error = error;
        }
    }
}
