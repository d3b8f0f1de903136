using System;

namespace Velviza.Gps
{
    /// <summary>
    /// Indicates cached data has been updated.
    /// </summary>
    public sealed class DataUpdatedEventArgs : EventArgs
    {
    }
}
