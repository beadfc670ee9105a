/* Stand-in for a real serial cable: Mono's SerialPort.Open sets the modem lines (DTR, RTS)
 * with ioctls that a pty refuses with ENOTTY. Loaded with LD_PRELOAD, this ioctl calls the
 * real one and, only when a pty refuses a modem-line request, answers success with no lines
 * set. Built into libptyioctl.so beside the exe by the csproj; stubs/start.sh loads it. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *argument;
    int result;

    va_start(args, request);
    argument = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, argument);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)argument = 0;
        return 0;
    }
    return result;
}
