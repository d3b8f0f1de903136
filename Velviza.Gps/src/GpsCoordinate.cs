using Velviza.Gps.Strings;
using System;
using System.Globalization;

namespace Velviza.Gps
{
    /// <summary>
    /// Defines a coordinate in terms of latitude and longitude.
    /// </summary>
    public sealed class GpsCoordinate
    {
        #region Constructors

        /// <summary>
        /// The input is expected in the fixed-width ddmm.mmmm and dddmm.mmmm forms: the first two
        /// or three characters are degrees and the rest are minutes. For example, "4807.038" gives
        /// 48° 7.038'. Strings that are too short leave every value at zero with Unknown
        /// directions. The minutes are read with a decimal point whatever the current culture.
        /// </summary>
        public GpsCoordinate(string latitude, string longitude, Direction northSouth, Direction eastWest, DateTime utcTime)
        {
            if (latitude.Length < 2 || longitude.Length < 3)
            {
                LatitudeDirection = Direction.Unknown;
                LongitudeDirection = Direction.Unknown;
                return;
            }

            LatitudeDegrees = Convert.ToInt32(latitude.Substring(0, 2));
            LatitudeMinutes = Convert.ToDouble(latitude.Substring(2), CultureInfo.InvariantCulture);

            LongitudeDegrees = Convert.ToInt32(longitude.Substring(0, 3));
            LongitudeMinutes = Convert.ToDouble(longitude.Substring(3), CultureInfo.InvariantCulture);

            LatitudeDirection = northSouth;
            LongitudeDirection = eastWest;

            // The decimal value is computed from the unsigned degrees before the sign is applied.
            // Negating it afterwards gives -(48 + 7.038/60), not -48 + 7.038/60.
            LatitudeDecimal = DegreesMinutesToDecimal(LatitudeDegrees, LatitudeMinutes);
            LongitudeDecimal = DegreesMinutesToDecimal(LongitudeDegrees, LongitudeMinutes);

            if (northSouth == Direction.South)
            {
                LatitudeDecimal *= -1;
                LatitudeDegrees *= -1;
            }

            if (eastWest == Direction.West)
            {
                LongitudeDecimal *= -1;
                LongitudeDegrees *= -1;
            }

            UtcTime = utcTime;
        }

        public GpsCoordinate(double latitude, double longitude)
        {
            LatitudeDecimal = latitude;
            LongitudeDecimal = longitude;

            // The cast truncates toward zero, so the minutes keep the sign of the input. For
            // -33.5, this gives -33 degrees and -30 minutes.
            LatitudeDegrees = (int) latitude;
            LongitudeDegrees = (int) longitude;

            LatitudeMinutes = DecimalToMinutes(latitude - LatitudeDegrees);
            LongitudeMinutes = DecimalToMinutes(longitude - LongitudeDegrees);

            LatitudeDirection = latitude < 0 ? Direction.South : Direction.North;
            LongitudeDirection = longitude < 0 ? Direction.West : Direction.East;
        }

        public GpsCoordinate(int latitudeDegrees, double latitudeMinutes, int longitudeDegrees, double longitudeMinutes)
        {
            LatitudeDegrees = latitudeDegrees;
            LongitudeDegrees = longitudeDegrees;

            LatitudeMinutes = latitudeMinutes;
            LongitudeMinutes = longitudeMinutes;

            // The minutes take the sign of the degrees, so -33 degrees with 30 minutes gives -33.5,
            // and the direction is taken from that decimal.
            LatitudeDecimal = DegreesMinutesToDecimal(latitudeDegrees, latitudeDegrees < 0 ? -Math.Abs(latitudeMinutes) : latitudeMinutes);
            LongitudeDecimal = DegreesMinutesToDecimal(longitudeDegrees, longitudeDegrees < 0 ? -Math.Abs(longitudeMinutes) : longitudeMinutes);

            LatitudeDirection = LatitudeDecimal < 0 ? Direction.South : Direction.North;
            LongitudeDirection = LongitudeDecimal < 0 ? Direction.West : Direction.East;
        }

        #endregion

        #region Properties

        public double LatitudeDecimal { get; private set; }
        public double LongitudeDecimal { get; private set; }

        public string LatitudeString
        {
            get
            {
                var latitudeDegrees = LatitudeDegrees;
                // This negation is needed only for the string-parsed case where degrees are zero.
                // For example, 00° South stays 0 because the check requires degrees above zero.
                if (LatitudeDirection == Direction.South && latitudeDegrees > 0)
                {
                    latitudeDegrees *= -1;
                }

                return string.Format("{0}° {1}'", latitudeDegrees, LatitudeMinutes);
            }
        }

        public string LongitudeString
        {
            get
            {
                var longitudeDegrees = LongitudeDegrees;
                if (LongitudeDirection == Direction.West && longitudeDegrees > 0)
                {
                    longitudeDegrees *= -1;
                }

                return string.Format("{0}° {1}'", longitudeDegrees, LongitudeMinutes);
            }
        }

        public int LatitudeDegrees { get; private set; }
        public int LongitudeDegrees { get; private set; }

        public double LatitudeMinutes { get; private set; }
        public double LongitudeMinutes { get; private set; }

        public Direction LatitudeDirection { get; private set; }
        public Direction LongitudeDirection { get; private set; }

        public DateTime UtcTime { get; private set; }

        #endregion

        #region Conversion Methods

        private static double DegreesMinutesToDecimal(int degrees, double minutes)
        {
            return degrees + (minutes/60);
        }

        private static double DecimalToMinutes(double value)
        {
            return value*60;
        }

        #endregion

        #region Equality Overrides

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj.GetType() != typeof (GpsCoordinate))
            {
                return false;
            }
            return Equals((GpsCoordinate) obj);
        }

        public bool Equals(GpsCoordinate other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Equality and the hash use only the decimal values, with exact floating-point
            // comparison. Time, direction and the degree-minute parts are ignored.
            return other.LongitudeDecimal == LongitudeDecimal && other.LatitudeDecimal == LatitudeDecimal;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return (LongitudeDecimal.GetHashCode()*397) ^ LatitudeDecimal.GetHashCode();
            }
        }

        /// <summary>
        ///     Compares left and right and returns true if they are equal.
        /// </summary>
        /// <param name="left">A GpsCoordinate object.</param>
        /// <param name="right">Another GpsCoordinate object to compare to left.</param>
        /// <returns>true if left and right are equal.</returns>
        public static bool operator ==(GpsCoordinate left, GpsCoordinate right)
        {
            // This calls object.Equals, which handles nulls and then dispatches to the override,
            // so two null operands compare equal.
            return Equals(left, right);
        }

        /// <summary>
        ///     Compares left and right and returns true if they are not equal.
        /// </summary>
        /// <param name="left">A GpsCoordinate object.</param>
        /// <param name="right">Another GpsCoordinate object to compare to left.</param>
        /// <returns>true if left and right are not equal.</returns>
        public static bool operator !=(GpsCoordinate left, GpsCoordinate right)
        {
            return !Equals(left, right);
        }

        #endregion
    }
}
