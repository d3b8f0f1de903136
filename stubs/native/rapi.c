/* STAND-IN for rapi.dll, the desktop side of ActiveSync's remote API: only the registry calls
 * that JSRapi makes. The handheld is the folder named by the setting (environment variable)
 * DATALINK_DEVICE, and its registry is the plain file "registry.ini" in that folder:
 *     [HKLM\SOFTWARE\Velviza Systems\BRADALIN]
 *     Install Path=\Program Files\BRADALIN
 *     Backup Folder=\My Documents\Backup\
 *     [HKLM\System\Explorer\Shell Folders]
 *     Application Data=\Application Data
 *     My Documents=\My Documents
 * Keys and value names compare without regard to case; every value is a string (REG_SZ). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>

typedef unsigned short WCH;
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_MORE_DATA 234
#define E_FAIL 0x80004005u
#define REG_SZ 1
#define MAX_KEYS 64

static char keys[MAX_KEYS][512];
static int keyCount;

static void ToUtf8(const WCH *s, char *out, size_t size)
{
    size_t n = 0;
    for (; s && *s && n + 4 < size; ++s)
    {
        unsigned c = *s;
        if (c < 0x80) out[n++] = (char)c;
        else if (c < 0x800) { out[n++] = (char)(0xC0 | c >> 6); out[n++] = (char)(0x80 | (c & 0x3F)); }
        else { out[n++] = (char)(0xE0 | c >> 12); out[n++] = (char)(0x80 | (c >> 6 & 0x3F)); out[n++] = (char)(0x80 | (c & 0x3F)); }
    }
    out[n] = 0;
}

static FILE *OpenRegistry(void)
{
    const char *device = getenv("DATALINK_DEVICE");
    char path[4096];
    if (!device || !*device) return NULL;
    snprintf(path, sizeof path, "%s/registry.ini", device);
    return fopen(path, "r");
}

static void Chomp(char *line)
{
    size_t n = strlen(line);
    while (n && (line[n - 1] == '\n' || line[n - 1] == '\r')) line[--n] = 0;
}

static const char *RootName(unsigned hkey)
{
    switch (hkey)
    {
    case 0x80000000u: return "HKCR";
    case 0x80000001u: return "HKCU";
    case 0x80000002u: return "HKLM";
    default: return "";
    }
}

unsigned CeRapiInit(void)
{
    const char *device = getenv("DATALINK_DEVICE");
    struct stat st;
    return device && stat(device, &st) == 0 && S_ISDIR(st.st_mode) ? 0 : E_FAIL;
}

unsigned CeRapiUninit(void)
{
    return 0;
}

unsigned CeRegOpenKeyEx(unsigned hkey, const WCH *subKey, int options, int samDesired, unsigned *result)
{
    char wanted[512], sub[400], line[1024];
    FILE *f = OpenRegistry();
    *result = 0;
    if (!f) return ERROR_FILE_NOT_FOUND;
    ToUtf8(subKey, sub, sizeof sub);
    snprintf(wanted, sizeof wanted, "[%s\\%s]", RootName(hkey), sub);
    while (fgets(line, sizeof line, f))
    {
        Chomp(line);
        if (strcasecmp(line, wanted) == 0 && keyCount < MAX_KEYS)
        {
            strcpy(keys[keyCount], wanted);
            *result = (unsigned)++keyCount;
            break;
        }
    }
    fclose(f);
    return *result ? 0 : ERROR_FILE_NOT_FOUND;
}

unsigned CeRegQueryValueEx(unsigned key, const WCH *valueName, int reserved, int *type, unsigned char *data, int *size)
{
    char name[400], line[1024];
    int inKey = 0;
    unsigned rc = ERROR_FILE_NOT_FOUND;
    FILE *f;
    if (key == 0 || key > (unsigned)keyCount || !(f = OpenRegistry())) return ERROR_FILE_NOT_FOUND;
    ToUtf8(valueName, name, sizeof name);
    while (rc == ERROR_FILE_NOT_FOUND && fgets(line, sizeof line, f))
    {
        char *eq;
        Chomp(line);
        if (line[0] == '[') { inKey = strcasecmp(line, keys[key - 1]) == 0; continue; }
        eq = strchr(line, '=');
        if (!inKey || !eq) continue;
        *eq = 0;
        if (strcasecmp(line, name) != 0) continue;
        {
            /* The value crosses as UTF-16 with its terminating NUL. */
            const unsigned char *v = (const unsigned char *)eq + 1;
            int need = 0, i = 0;
            unsigned short w[1024];
            while (*v && i < 1023)
            {
                unsigned c = *v++;
                if (c >= 0xE0) { c = (c & 0x0F) << 12 | (v[0] & 0x3F) << 6 | (v[1] & 0x3F); v += 2; }
                else if (c >= 0xC0) { c = (c & 0x1F) << 6 | (v[0] & 0x3F); v += 1; }
                w[i++] = (unsigned short)c;
            }
            w[i++] = 0;
            need = i * 2;
            *type = REG_SZ;
            rc = need > *size ? ERROR_MORE_DATA : 0;
            if (rc == 0) memcpy(data, w, need);
            *size = need;
        }
    }
    fclose(f);
    return rc;
}

unsigned CeRegCloseKey(unsigned key)
{
    return 0;
}
