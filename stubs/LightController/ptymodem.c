/* Stand-in for the modem lines of a real serial port (a pseudo-terminal has none), preloaded into Mono for the light controller stand-in. */
/*
 * Mono 6.8 sets DTR and RTS when it opens a SerialPort and fails with "Inappropriate ioctl for
 * device" when the port is a pseudo-terminal (Linux 5.13 and later answer ENOTTY to the modem
 * line requests there). This library wraps ioctl: when a modem line request (TIOCMGET, TIOCMSET,
 * TIOCMBIS, TIOCMBIC) fails with ENOTTY it succeeds instead, and TIOCMGET reports every line low.
 * Every other request goes to the C library unchanged.
 *
 * Build: gcc -shared -fPIC -o libptymodem.so ptymodem.c -ldl
 * Use:   LD_PRELOAD=/absolute/path/libptymodem.so mono BrabeNia.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (real_ioctl == NULL)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return rc;
}
