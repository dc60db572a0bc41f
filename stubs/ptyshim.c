/*
 * Stand-in for the serial hardware's modem lines (RTS, DTR, ...), which a pty lacks.
 * Preloaded (LD_PRELOAD) under Mono, it lets the unchanged SerialPort open a pty of socat's:
 * every ioctl goes to the real one, and only a modem-line request that fails with ENOTTY
 * is answered with success (TIOCMGET: no line set).
 * Build: gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...) {
    static int (*real)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);
    if (!real) {
        real = dlsym(RTLD_NEXT, "ioctl");
    }
    int result = real(fd, request, arg);
    if (result == -1 && errno == ENOTTY
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET) {
            *(int *) arg = 0;
        }
        return 0;
    }
    return result;
}
