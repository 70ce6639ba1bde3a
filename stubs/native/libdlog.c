/* Stand-in for the platform's libdlog: prints each log line to standard error as given. */
#include <stdarg.h>
#include <stdio.h>

int dlog_print(int prio, const char *tag, const char *fmt, ...)
{
    va_list args;
    va_start(args, fmt);
    fprintf(stderr, "%s: ", tag ? tag : "");
    int n = vfprintf(stderr, fmt ? fmt : "", args);
    fputc('\n', stderr);
    va_end(args);
    return n;
}
