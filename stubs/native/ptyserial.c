/* STAND-IN, part of the GPS receiver's (see ../gps-receiver.sh): a pseudo-terminal has no modem
 * lines, so the ioctls that set or read them (DTR, RTS), which Mono's SerialPort makes when it
 * opens a port, fail on it. Preloaded into the program (LD_PRELOAD), this keeps the lines' state
 * for a terminal that has none, as a serial port would. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

static int modemLines = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*realIoctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int rc, saved;
    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!realIoctl) realIoctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    rc = realIoctl(fd, request, arg);
    if (rc != -1 || (request != TIOCMGET && request != TIOCMSET && request != TIOCMBIS && request != TIOCMBIC))
        return rc;
    saved = errno;
    if (!isatty(fd)) { errno = saved; return rc; }
    if (request == TIOCMGET) *(int *)arg = modemLines;
    else if (request == TIOCMSET) modemLines = *(int *)arg;
    else if (request == TIOCMBIS) modemLines |= *(int *)arg;
    else modemLines &= ~*(int *)arg;
    errno = 0;
    return 0;
}
