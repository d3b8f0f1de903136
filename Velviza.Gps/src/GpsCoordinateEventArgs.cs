/*
 * Carries one GpsCoordinate as event data; only the constructor sets it, and a null coordinate is
 * stored unchecked.
 */
using System;

namespace Velviza.Gps
{
    public sealed class GpsCoordinateEventArgs : EventArgs
    {
        #region Properties

        public GpsCoordinate GpsCoordinate { get; private set; }

        #endregion

        #region Constructors

        public GpsCoordinateEventArgs(GpsCoordinate coordinate)
        {
            GpsCoordinate = coordinate;
        }

        #endregion
    }
}
