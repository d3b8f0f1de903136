namespace Velviza.Gps.Strings
{
    /// <summary>
    /// The hemisphere of a latitude or longitude.
    /// </summary>
    public enum Direction
    {
        North,
        South,
        East,
        West,
        Unknown
    }

    /// <summary>
    /// The receiver's fix mode, as NMEA gives it: N no fix, A autonomous, D differential,
    /// E estimated.
    /// </summary>
    public enum Mode
    {
        N,
        A,
        D,
        E
    }
}
