/* Stand-in help for the device's stand-in: lets Mono's SerialPort open a pseudo-terminal.
 * Mono sets DTR/RTS through the modem-line ioctls, which a pty refuses with ENOTTY;
 * this preloaded wrapper lets those calls succeed and leaves every other call alone.
 * Build: gcc -shared -fPIC -o ptyfix.so ptyfix.c -ldl; run with LD_PRELOAD=/full/path/ptyfix.so */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long req, ...)
{
	static int (*real_ioctl)(int, unsigned long, ...);
	va_list ap;
	void *arg;
	int r;

	va_start(ap, req);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	r = real_ioctl(fd, req, arg);
	if (r < 0 && errno == ENOTTY &&
	    (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC)) {
		if (req == TIOCMGET && arg)
			*(int *)arg = 0;
		return 0;
	}
	return r;
}
