/* Stand-in for the TV's libdotnet-native-bridge.so: the common bridge that frees what other native calls handed out, and the TV clock. */
#include <stdlib.h>
#include <string.h>
#include <time.h>

void free_native_data(void *data)
{
    free(data);
}

/* The C# TM: the nine int fields of a C tm (years from 1900, months from 0). */
typedef struct { int sec, min, hour, mday, mon, year, wday, yday, isdst; } cs_tm;

enum { CLOCK_AUTO, CLOCK_MANUAL, CLOCK_MAX };
enum { DST_INVALID, DST_OFF, DST_ON, DST_AUTO };
/* Offsets of the time zones (NewFoundLand .. Seoul) in minutes. */
static const int zone_minutes[] = { -210, -240, -300, -360, -420, -480, -540, -600, 540 };
#define ZONES ((int)(sizeof zone_minutes / sizeof zone_minutes[0]))

static int clock_mode = CLOCK_AUTO, time_zone = ZONES - 1, dst_type = DST_OFF;
static long long manual_shift; /* manual clock minus system clock, in seconds */

int get_time_offset(void)
{
    return zone_minutes[time_zone] * 60 + (dst_type == DST_ON ? 3600 : 0);
}

static long long now_utc(void)
{
    return (long long)time(NULL) + (clock_mode == CLOCK_MANUAL ? manual_shift : 0);
}

static cs_tm to_cs(long long secs)
{
    time_t t = (time_t)secs;
    struct tm tm;
    gmtime_r(&t, &tm);
    cs_tm r = { tm.tm_sec, tm.tm_min, tm.tm_hour, tm.tm_mday, tm.tm_mon, tm.tm_year, tm.tm_wday, tm.tm_yday, 0 };
    return r;
}

static long long from_cs(const cs_tm *d)
{
    struct tm tm = { .tm_sec = d->sec, .tm_min = d->min, .tm_hour = d->hour, .tm_mday = d->mday, .tm_mon = d->mon, .tm_year = d->year };
    return (long long)timegm(&tm);
}

unsigned int unsiged_timegm(cs_tm *tm)
{
    return tm ? (unsigned int)from_cs(tm) : 0;
}

cs_tm convert_to_localtime(unsigned int utc)
{
    return to_cs((long long)utc + get_time_offset());
}

cs_tm convert_to_utctime(cs_tm local)
{
    return to_cs(from_cs(&local) - get_time_offset());
}

unsigned int get_current_time_raw(void)
{
    return (unsigned int)now_utc();
}

/* The local time: full year, months from 1. */
int get_current_time(int *y, int *mo, int *d, int *h, int *mi, int *s)
{
    cs_tm t = to_cs(now_utc() + get_time_offset());
    *y = t.year + 1900; *mo = t.mon + 1; *d = t.mday; *h = t.hour; *mi = t.min; *s = t.sec;
    return 0;
}

/* Manual date and time set the local clock, which then runs on; only in manual clock mode. */
static int set_local(int y, int mo, int d, int h, int mi, int s)
{
    cs_tm t = { s, mi, h, d, mo - 1, y - 1900, 0, 0, 0 };
    cs_tm check = to_cs(from_cs(&t));
    if (clock_mode != CLOCK_MANUAL || h < 0 || mi < 0 || s < 0 || check.mday != d || check.mon != mo - 1 || check.hour != h || check.min != mi || check.sec != s)
        return 0;
    manual_shift = from_cs(&t) - get_time_offset() - (long long)time(NULL);
    return 1;
}

int set_manual_time(int h, int mi, int s)
{
    cs_tm t = to_cs(now_utc() + get_time_offset());
    return set_local(t.year + 1900, t.mon + 1, t.mday, h, mi, s);
}

int set_manual_date(int y, int mo, int d)
{
    cs_tm t = to_cs(now_utc() + get_time_offset());
    return set_local(y, mo, d, t.hour, t.min, t.sec);
}

int get_clock_mode(void) { return clock_mode; }
int set_clock_mode(int mode) { if (mode < 0 || mode >= CLOCK_MAX) return 0; clock_mode = mode; return 1; }
int get_time_zone(void) { return time_zone; }
int set_time_zone(int zone) { if (zone < 0 || zone >= ZONES) return 0; time_zone = zone; return 1; }
int get_dst_type(void) { return dst_type; }
int set_dst_type(int type) { if (type <= DST_INVALID || type > DST_AUTO) return 0; dst_type = type; return 1; }

/* What this TV supports. */
int flag_24hour_support(void) { return 1; }
int flag_time_zone_support(void) { return 1; }
int flag_time_zone_mode_support(void) { return 0; }
int flag_dst_support(void) { return 1; }
int flag_dst(void) { return dst_type == DST_ON; }

/* The local time of the epoch seconds, short or full, per format (YearMonthDay .. HourMin). */
char *get_date_time_string(unsigned long long epoch, int format, int full)
{
    static const char *formats[][2] = {
        { "%Y-%m-%d", "%B %d, %Y" }, { "%m/%d %a", "%B %d %A" }, { "%I:%M %p", "%I:%M:%S %p" },
        { "%Y-%m-%d %I:%M %p", "%B %d, %Y %I:%M %p" }, { "%m/%d %a %I:%M %p", "%B %d %A %I:%M %p" },
        { "%m/%d", "%B %d" }, { "%a", "%A" }, { "%H:%M", "%H:%M:%S" },
    };
    if (format < 0 || format >= (int)(sizeof formats / sizeof formats[0]))
        return NULL;
    time_t t = (time_t)(epoch + get_time_offset());
    struct tm tm;
    char buf[64];
    gmtime_r(&t, &tm);
    strftime(buf, sizeof buf, formats[format][full != 0], &tm);
    return strdup(buf);
}

int tvtimer_get_date(void *timer, cs_tm *date);

/* The date of a TV timer (see libcapi-system-tvtimer). */
int tvtimer_get_date_cs(void *timer, cs_tm *date)
{
    return tvtimer_get_date(timer, date);
}
