/* Stand-in helper for trying the serial scales on a socat pseudo-terminal under Mono.
 * Mono 6.8 opens a serial port by setting DTR/RTS (ioctl TIOCMGET/TIOCMSET); on a pty, Linux 5.13 and later answer
 * ENOTTY and Mono's SerialPort.Open fails (mono/mono#21203). Preloaded (LD_PRELOAD=ptyfix.so), this answers those
 * modem-line ioctls as done when the device is a pty; every other call goes through untouched. Real ports don't need it.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap; va_start(ap, req); void *arg = va_arg(ap, void *); va_end(ap);
    if (!real) real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, req, arg);
    if (r == -1 && errno == ENOTTY && (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC)) {
        if (req == TIOCMGET && arg) *(int *)arg = 0;
        return 0;
    }
    return r;
}
