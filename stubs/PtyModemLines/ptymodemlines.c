/*
 * Stand-in for the modem-control lines of a real serial port (DTR, RTS, CTS, DSR, CD, RI).
 *
 * A pseudo terminal has no modem lines: the kernel refuses TIOCMGET, TIOCMSET, TIOCMBIS and
 * TIOCMBIC on it with ENOTTY, and Mono's SerialPort.Open (which sets DTR and RTS) then throws
 * "IOException: Inappropriate ioctl for device". Loaded with LD_PRELOAD, this library wraps
 * ioctl(): the call goes to the real ioctl first; only when that fails with ENOTTY or EINVAL
 * for one of these four requests it answers from a per-descriptor line state kept here.
 * Every other request, and every call the kernel accepts, is passed through untouched.
 *
 * Build: see BUILD.txt beside this file.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

#define MAX_FDS 4096

/* Lines the far end is taken to drive: it is present and ready. */
#define FAR_END_LINES (TIOCM_CTS | TIOCM_DSR | TIOCM_CD)

static int line_state[MAX_FDS];
static unsigned char line_known[MAX_FDS];

typedef int (*ioctl_fn)(int, unsigned long, ...);

static int *lines_of(int fd)
{
    if (!line_known[fd]) {
        line_state[fd] = FAR_END_LINES;
        line_known[fd] = 1;
    }
    return &line_state[fd];
}

int ioctl(int fd, unsigned long request, ...)
{
    static ioctl_fn real_ioctl;
    va_list ap;
    void *arg;
    int rc, saved;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");

    rc = real_ioctl(fd, request, arg);
    if (rc == 0 || fd < 0 || fd >= MAX_FDS || arg == 0)
        return rc;
    saved = errno;
    if (saved != ENOTTY && saved != EINVAL)
        return rc;

    switch (request) {
    case TIOCMGET:
        *(int *)arg = *lines_of(fd);
        return 0;
    case TIOCMSET:
        /* The host sets only its own outputs; the far-end lines stay as they are. */
        *lines_of(fd) = (*(int *)arg & ~FAR_END_LINES) | FAR_END_LINES;
        return 0;
    case TIOCMBIS:
        *lines_of(fd) |= *(int *)arg & ~FAR_END_LINES;
        return 0;
    case TIOCMBIC:
        *lines_of(fd) &= ~(*(int *)arg & ~FAR_END_LINES);
        return 0;
    default:
        errno = saved;
        return rc;
    }
}
