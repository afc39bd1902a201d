/*
 * Stand-in for the modem lines of a serial port, preloaded into mono
 * (LD_PRELOAD=stubs/libptymodem.so). Mono's SerialPort.Open sets DTR and RTS,
 * but a pseudo-terminal has no modem lines and its ioctl fails with ENOTTY.
 * A TIOCMGET, TIOCMSET, TIOCMBIS or TIOCMBIC that fails that way is answered
 * from modem bits kept here; every other call goes through unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
#include <sys/ioctl.h>

static int modem_bits;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    int *arg, rc;

    va_start(ap, request);
    arg = va_arg(ap, int *);
    va_end(ap);
    if (real_ioctl == NULL)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY)
        switch (request)
        {
            case TIOCMGET: *arg = modem_bits; return 0;
            case TIOCMSET: modem_bits = *arg; return 0;
            case TIOCMBIS: modem_bits |= *arg; return 0;
            case TIOCMBIC: modem_bits &= ~*arg; return 0;
        }
    return rc;
}
