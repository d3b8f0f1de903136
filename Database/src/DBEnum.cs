namespace Database
{
    /// <summary>
    /// Map layout kinds. Unknown is the default value of 0.
    /// </summary>
    public enum MapType
    {
        Unknown,
        RangeRow,
        FourRow,
        TwoDimensional
    };
    /// <summary>
    /// MapManager defaults to BRADALIN_2_3.
    /// </summary>
    public enum DBVersion
    {
        Unknown,
        Legacy,
        BRADALIN_2_3
    }
}
