/* LD_PRELOAD shim for Mono's SerialPort on a pty (the socat pair of the unit stand-in); a real
 * serial port needs none. Mono sets the modem lines with ioctl(TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC),
 * which the kernel refuses for a pty with ENOTTY: the shim then keeps the line bits itself. A
 * tcsetattr that a /dev/pts device refuses is retried with 8 data bits and no parity.
 * Build: gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stdio.h>
#include <string.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

static int lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real)(int, unsigned long, void *);
	va_list ap;
	void *arg;
	int rc;
	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real) real = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
	rc = real(fd, request, arg);
	if (rc == -1 && errno == ENOTTY && arg) {
		switch (request) {
		case TIOCMGET: *(int *)arg = lines; return 0;
		case TIOCMSET: lines = *(int *)arg; return 0;
		case TIOCMBIS: lines |= *(int *)arg; return 0;
		case TIOCMBIC: lines &= ~*(int *)arg; return 0;
		}
	}
	return rc;
}

int tcsetattr(int fd, int when, const struct termios *t)
{
	static int (*real)(int, int, const struct termios *);
	char link[64], path[256];
	ssize_t n;
	int rc;
	if (!real) real = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
	rc = real(fd, when, t);
	if (rc == -1) {
		snprintf(link, sizeof link, "/proc/self/fd/%d", fd);
		n = readlink(link, path, sizeof path - 1);
		if (n > 0) {
			path[n] = 0;
			if (strncmp(path, "/dev/pts/", 9) == 0) {
				struct termios copy = *t;
				copy.c_cflag = (copy.c_cflag & ~(CSIZE | PARENB)) | CS8;
				rc = real(fd, when, &copy);
			}
		}
	}
	return rc;
}
