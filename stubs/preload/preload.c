/* Stand-in layer for the Windows host (LD_PRELOAD), not part of the project's program.
 * - fopen/fopen64: libgdiplus opens image files with fopen and ignores MONO_IOMAP, so a
 *   Windows path with backslashes is opened with forward slashes instead.
 * - ioctl: a pty has no modem lines, so TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC fail on it and
 *   SerialPort.Open fails; when the real call fails with ENOTTY or EINVAL for those requests,
 *   they are answered as a serial port with DSR, CTS and CD up would answer. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/ioctl.h>

static const char *slashes(const char *path, char *buf, size_t size)
{
    if (path == NULL || strchr(path, '\\') == NULL || strlen(path) >= size)
        return path;
    strcpy(buf, path);
    for (char *p = buf; *p; p++)
        if (*p == '\\')
            *p = '/';
    return buf;
}

FILE *fopen(const char *path, const char *mode)
{
    static FILE *(*real)(const char *, const char *);
    char buf[4096];
    if (!real)
        real = (FILE *(*)(const char *, const char *))dlsym(RTLD_NEXT, "fopen");
    return real(slashes(path, buf, sizeof buf), mode);
}

FILE *fopen64(const char *path, const char *mode)
{
    static FILE *(*real)(const char *, const char *);
    char buf[4096];
    if (!real)
        real = (FILE *(*)(const char *, const char *))dlsym(RTLD_NEXT, "fopen64");
    return real(slashes(path, buf, sizeof buf), mode);
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real(fd, request, arg);
    if (result == -1 && (errno == ENOTTY || errno == EINVAL) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET && arg != NULL)
            *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
        errno = 0;
        return 0;
    }
    return result;
}
