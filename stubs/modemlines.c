/*
 * Stand-in for the modem lines of a serial cable, for a pseudo-terminal.
 *
 * Preloaded with LD_PRELOAD into Mono. A pty has no modem lines, so the kernel answers ENOTTY
 * to TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC, and Mono's SerialPort.Open fails with
 * "Inappropriate ioctl for device". Where the real ioctl answers ENOTTY to one of them, the
 * line bits are kept here for that file descriptor instead, and each change of DTR or RTS is
 * printed on stderr.
 *
 * Build: gcc -shared -fPIC -o stubs/modemlines.so stubs/modemlines.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stdio.h>
#include <sys/ioctl.h>

static int lines[1024];

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int result, *bits, old;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    result = real(fd, request, arg);
    if (result != -1 || errno != ENOTTY || fd < 0 || fd >= 1024)
        return result;

    bits = arg;
    old = lines[fd];
    switch (request) {
    case TIOCMGET: *bits = lines[fd]; return 0;
    case TIOCMSET: lines[fd] = *bits; break;
    case TIOCMBIS: lines[fd] |= *bits; break;
    case TIOCMBIC: lines[fd] &= ~*bits; break;
    default: return result;
    }
    if ((old ^ lines[fd]) & (TIOCM_DTR | TIOCM_RTS))
        fprintf(stderr, "modem lines (fd %d): DTR %s, RTS %s\n", fd,
                lines[fd] & TIOCM_DTR ? "on" : "off", lines[fd] & TIOCM_RTS ? "on" : "off");
    return 0;
}
