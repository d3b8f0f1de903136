/* STAND-IN for coredll.dll's FindWindow and SendMessage, through which the GPS yield mapper
 * talks to BRADALIN's window HMDEVWND on the handheld. That window is "found" only when the
 * setting (environment variable) HMDEVWND_LOG names a file; the text of each WM_COPYDATA sent
 * to it is appended to that file as a line. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define WM_COPYDATA 0x4A
#define HMDEVWND ((void *)0x484D)

typedef struct { void *dwData; int cbData; const char *lpData; } COPYDATASTRUCT;

void *FindWindow(const char *className, const char *windowName)
{
    const char *log = getenv("HMDEVWND_LOG");
    return log && *log && windowName && strcmp(windowName, "HMDEVWND") == 0 ? HMDEVWND : NULL;
}

void *SendMessage(void *hWnd, int msg, void *wParam, void *lParam)
{
    const char *log = getenv("HMDEVWND_LOG");
    const COPYDATASTRUCT *data = (const COPYDATASTRUCT *)lParam;
    FILE *f;
    if (hWnd != HMDEVWND || msg != WM_COPYDATA || !data || !log || !(f = fopen(log, "a"))) return 0;
    fprintf(f, "%s\n", data->lpData ? data->lpData : "");
    fclose(f);
    return (void *)1;
}
