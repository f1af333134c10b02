/*
 * Stand-in for a serial port's modem lines (DTR, RTS, ...), preloaded with LD_PRELOAD.
 * These machines have no serial device: stubs/serial-device.sh makes a socat pty pair instead,
 * and a pty refuses the modem-line ioctls with ENOTTY, which makes Mono's SerialPort.Open and
 * DtrEnable/RtsEnable throw. Where the real ioctl fails so, this library answers
 * TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC itself and keeps the lines' state per device, so every
 * descriptor of the same pty sees the same lines.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>

#define MAX_DEVICES 64

static struct { dev_t rdev; int bits; } lines[MAX_DEVICES];
static int line_count;

static int *lines_of(int fd)
{
  struct stat st;
  int i;
  if (fstat(fd, &st) != 0)
    return 0;
  for (i = 0; i < line_count; i++)
    if (lines[i].rdev == st.st_rdev)
      return &lines[i].bits;
  if (line_count == MAX_DEVICES)
    return 0;
  lines[line_count].rdev = st.st_rdev;
  lines[line_count].bits = 0;
  return &lines[line_count++].bits;
}

int ioctl(int fd, unsigned long request, ...)
{
  static int (*real_ioctl)(int, unsigned long, void *);
  va_list ap;
  void *arg;
  int ret, *bits, *value;

  va_start(ap, request);
  arg = va_arg(ap, void *);
  va_end(ap);
  if (!real_ioctl)
    real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
  ret = real_ioctl(fd, request, arg);
  if (ret != -1 || errno != ENOTTY)
    return ret;
  if (request != TIOCMGET && request != TIOCMSET && request != TIOCMBIS && request != TIOCMBIC)
    return ret;
  bits = lines_of(fd);
  if (!bits)
    return ret;
  value = (int *)arg;
  if (request == TIOCMGET)
    *value = *bits;
  else if (request == TIOCMSET)
    *bits = *value;
  else if (request == TIOCMBIS)
    *bits |= *value;
  else
    *bits &= ~*value;
  return 0;
}
