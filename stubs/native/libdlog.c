/* Stand-in for the platform's libdlog: prints each log line to standard error as given (the callers pass the message as the format, with no arguments). */
#include <stdio.h>

int dlog_print(int prio, const char *tag, const char *fmt, ...)
{
    return fprintf(stderr, "%s: %s\n", tag ? tag : "", fmt ? fmt : "");
}
