/* Part of the reader stand-in: a shim, not the reader. Mono's SerialPort sets the modem lines
   (DTR/RTS) when it opens a port, through ioctls that a Linux pseudo-terminal refuses with ENOTTY.
   Preloaded (LD_PRELOAD=.../ptyfix.so), it lets those four ioctls succeed on such a line, so Mono
   can open the pty that stands in for the reader's USB serial line; TIOCMGET then reports no lines
   set. Every other call is passed through unchanged.
   Build: gcc -shared -fPIC -o stubs/ptyfix/ptyfix.so stubs/ptyfix/ptyfix.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int rtn;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    rtn = real_ioctl(fd, request, arg);
    if (rtn == -1 && errno == ENOTTY
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return rtn;
}
