using Database;

namespace DataLink.Pages
{
    /// <summary>
    /// Return codes of the import pages, in the numbering of the database layer.
    /// </summary>
    public enum RC
    {
        SUCCESS = JS_ERR.SUCCESS,
        NURSERY_NOT_ENOUGH_HEADERS = JS_ERR.INVALID_HEADER
    }
}
