/*
 * Stand-in for a real serial line's modem-control lines, for runs against the reader stand-in.
 * Loaded with LD_PRELOAD, it lets Mono's SerialPort open a pseudo-terminal: Mono sets DTR and RTS
 * with TIOCMGET/TIOCMSET, which a pty lacks. Only when the real ioctl fails with ENOTTY for one of
 * the modem-line requests does it answer success (TIOCMGET: DSR, CTS and CD set); a real serial
 * port gets the real answers.
 * Build: gcc -shared -fPIC -o serialshim.so serialshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int rc;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
        return 0;
    }
    return rc;
}
