/*
 * Stand-in for the modem lines of a serial adapter (LD_PRELOAD library).
 * A pseudo-terminal has no modem lines, so the kernel refuses TIOCMGET,
 * TIOCMSET, TIOCMBIS and TIOCMBIC on it with ENOTTY, and Mono's
 * SerialPort.Open() fails when it sets DTR and RTS. Where one of those four
 * fails with ENOTTY this reports success (TIOCMGET with no lines set);
 * every other call passes through unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...) = 0;
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        errno = 0;
        return 0;
    }
    return rc;
}
