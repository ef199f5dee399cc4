/*
 * Stands in for the modem-control lines of the instrument's USB serial port.
 *
 * A pseudo-terminal has no modem lines, so the TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC ioctls fail on it and
 * Mono's SerialPort.Open gives up. Loaded with LD_PRELOAD, this library passes every ioctl on to the C
 * library and, where one of those four fails, keeps the line states itself and reports success.
 *
 * Build: gcc -shared -fPIC -o modem_ioctl.so modem_ioctl.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int modem_lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...) = 0;
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    int result = real_ioctl(fd, request, arg);
    if (result == 0 || (errno != ENOTTY && errno != EINVAL) || arg == 0)
        return result;

    int *bits = (int *)arg;
    switch (request)
    {
    case TIOCMGET: *bits = modem_lines; return 0;
    case TIOCMSET: modem_lines = *bits; return 0;
    case TIOCMBIS: modem_lines |= *bits; return 0;
    case TIOCMBIC: modem_lines &= ~*bits; return 0;
    }
    return result;
}
