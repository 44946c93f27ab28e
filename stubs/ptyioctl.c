/* Stand-in for the serial line's modem control: with socat's pty pair standing in for the
 * serial cable, Mono's SerialPort.Open sets RTS/DTR through the modem-control ioctls, which a
 * pty refuses. Loaded with LD_PRELOAD, this ioctl calls the real one and, where that fails for
 * one of those four requests, answers success, so the program's serial code runs unchanged. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int r;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    r = real(fd, request, arg);
    if (r < 0 && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
        return 0;
    return r;
}
