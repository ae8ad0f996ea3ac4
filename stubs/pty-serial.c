/* Stand-in for a serial port's modem lines, for these Linux machines with no serial hardware.
 * Mono's SerialPort reads and sets the modem lines with ioctl, which a pseudo-terminal (one end of
 * a socat cable) refuses with ENOTTY. Loaded with LD_PRELOAD, this answers TIOCMGET, TIOCMSET,
 * TIOCMBIS and TIOCMBIC on a pseudo-terminal as a plain success, TIOCMGET giving 0; every other
 * call goes to the real ioctl. Build: gcc -shared -fPIC -o pty-serial.so pty-serial.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && (errno == ENOTTY || errno == EINVAL) && isatty(fd)
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
