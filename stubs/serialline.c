/*
 * Stand-in for the scanner's serial cable, preloaded into mono (LD_PRELOAD) when the scanner
 * stand-in (scanner.py) serves a pseudo-terminal. A pty has no modem lines and no parity, so
 * Mono's SerialPort fails on it: here the modem-line ioctls that a pty answers with ENOTTY
 * keep and give back their own state, and a tcsetattr that fails with EINVAL is tried again
 * without parity. Every other call goes to the C library unchanged.
 * Build: gcc -shared -fPIC -o stubs/serialline.so stubs/serialline.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

#define MAX_FDS 1024

static int modem_lines[MAX_FDS];

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY && fd >= 0 && fd < MAX_FDS)
    {
        if (request == TIOCMGET)
        {
            *(int *)arg = modem_lines[fd];
            return 0;
        }
        if (request == TIOCMSET)
        {
            modem_lines[fd] = *(int *)arg;
            return 0;
        }
    }
    return result;
}

int tcsetattr(int fd, int optional_actions, const struct termios *termios_p)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);
    struct termios without_parity;
    int result;

    if (!real_tcsetattr)
        real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    result = real_tcsetattr(fd, optional_actions, termios_p);
    if (result == -1 && errno == EINVAL && (termios_p->c_cflag & PARENB))
    {
        without_parity = *termios_p;
        without_parity.c_cflag &= ~PARENB;
        result = real_tcsetattr(fd, optional_actions, &without_parity);
    }
    return result;
}
