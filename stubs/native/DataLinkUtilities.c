/* STAND-IN for DataLinkUtilities.dll's licence check. No licence can be checked here, so every
 * key is refused. */
typedef unsigned short WCH;

int IsValidCDKey(const WCH *key, const WCH *serial, WCH *lastError)
{
    return 0;
}
