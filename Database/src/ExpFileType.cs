/*
 * Declares three file type values, with Unknown first as the default.
 */
namespace Database
{
    public enum ExpFileType
    {
        Unknown,
        CSV,
        TXT
    }
}
