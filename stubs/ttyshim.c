/* Stand-in for a real serial port's modem lines: Mono's SerialPort.Open() sets DTR with a
   modem-line ioctl, which a pseudo-terminal refuses. Preloaded (LD_PRELOAD) into Mono, this lets
   TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC succeed as no-ops where the real call fails. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int ret;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    ret = real_ioctl(fd, request, arg);
    if (ret < 0 && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return ret;
}
