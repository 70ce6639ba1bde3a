/* Stand-in for the platform's libdlog: prints each log line to standard error, formatting the message as the device does. */
#include <stdarg.h>
#include <stdio.h>

int dlog_print(int prio, const char *tag, const char *fmt, ...)
{
    va_list ap;
    va_start(ap, fmt);
    fprintf(stderr, "%s: ", tag ? tag : "");
    int n = vfprintf(stderr, fmt ? fmt : "", ap);
    va_end(ap);
    fputc('\n', stderr);
    return n;
}
