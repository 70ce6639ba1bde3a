/* Stand-in for the TV's libcapi-system-tvtimer.so: the timer table (on/off timers, halt flags, disable periods, a db file). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

/* The C# TM: the nine int fields of a C tm (years from 1900, months from 0). */
typedef struct { int sec, min, hour, mday, mon, year, wday, yday, isdst; } cs_tm;
typedef void (*expire_cb)(void *item, void *data);

#define MAX_TIMERS 128
struct timer { int id, type, delay, prio, week, periodic; cs_tm date; expire_cb cb; void *data; };
struct period { int id; cs_tm start, end; };

static struct timer timers[MAX_TIMERS];
static int timer_count, next_timer_id = 1;
static struct period periods[MAX_TIMERS];
static int period_count, next_period_id = 1;
static int on_halt, off_halt;

/* A handle handed to the caller is its own copy of the entry (the caller frees it); calls on it find the entry by id. */
static struct timer *find(int id)
{
    for (int i = 0; i < timer_count; i++)
        if (timers[i].id == id)
            return &timers[i];
    return NULL;
}

static void *copy(const struct timer *t)
{
    struct timer *c = malloc(sizeof *c);
    *c = *t;
    return c;
}

static int add(int type, const cs_tm *date, int week, int delay, int prio, expire_cb cb, void *data, void **out)
{
    if (!out || timer_count >= MAX_TIMERS)
        return -1;
    struct timer *t = &timers[timer_count++];
    memset(t, 0, sizeof *t);
    t->id = next_timer_id++;
    t->type = type; t->date = *date; t->week = week; t->delay = delay; t->prio = prio; t->cb = cb; t->data = data;
    *out = copy(t);
    return 0;
}

int tvtimer_schedule_timer_at_date(int type, cs_tm *date, int week, int prio, expire_cb cb, void *data, void **out)
{
    return date ? add(type, date, week, 0, prio, cb, data, out) : -1;
}

/* The date of a delayed timer is when it fires: now plus the delay in minutes. */
int tvtimer_schedule_timer_after_delay(int type, int delay, int prio, expire_cb cb, void *data, void **out)
{
    time_t at = time(NULL) + (time_t)delay * 60;
    struct tm tm;
    gmtime_r(&at, &tm);
    cs_tm date = { tm.tm_sec, tm.tm_min, tm.tm_hour, tm.tm_mday, tm.tm_mon, tm.tm_year, tm.tm_wday, tm.tm_yday, 0 };
    return delay > 0 ? add(type, &date, 0, delay, prio, cb, data, out) : -1;
}

int tvtimer_cancel_timer_by_id(int id)
{
    struct timer *t = find(id);
    if (!t)
        return -1;
    *t = timers[--timer_count];
    return 0;
}

int tvtimer_free(void *h)
{
    free(h);
    return 0;
}

#define FIELD(name, field) int tvtimer_get_##name(struct timer *h, int *v) { if (!h || !v) return -1; *v = h->field; return 0; }
FIELD(id, id)
FIELD(type, type)
FIELD(delay, delay)
FIELD(priority, prio)
FIELD(week_flag, week)

/* Read by the common bridge's tvtimer_get_date_cs. */
int tvtimer_get_date(struct timer *h, cs_tm *date)
{
    if (!h || !date)
        return -1;
    *date = h->date;
    return 0;
}

static int is_off(int type) { return type == 1 || type == 10; }

static long long seconds(const cs_tm *d)
{
    struct tm tm = { .tm_sec = d->sec, .tm_min = d->min, .tm_hour = d->hour, .tm_mday = d->mday, .tm_mon = d->mon, .tm_year = d->year };
    return (long long)timegm(&tm);
}

/* The wake-up timer: the earliest on-timer. */
int tvtimer_get_wakeup_timer(void **out)
{
    struct timer *best = NULL;
    for (int i = 0; i < timer_count; i++)
        if (!is_off(timers[i].type) && (!best || seconds(&timers[i].date) < seconds(&best->date)))
            best = &timers[i];
    if (!best || !out)
        return -1;
    *out = copy(best);
    return 0;
}

int tvtimer_halt_ontimers(void) { on_halt = 1; return 0; }
int tvtimer_resume_ontimers(void) { on_halt = 0; return 0; }
int tvtimer_halt_offtimers(void) { off_halt = 1; return 0; }
int tvtimer_resume_offtimers(void) { off_halt = 0; return 0; }

int tvtimer_get_timers_halt_effect(int *on, int *off)
{
    if (!on || !off)
        return -1;
    *on = on_halt;
    *off = off_halt;
    return 0;
}

int tvtimer_get_disable_period_effect(struct timer *h, int *effect)
{
    struct timer *t = h ? find(h->id) : NULL;
    if (!t || !effect)
        return -1;
    *effect = t->periodic;
    return 0;
}

int tvtimer_set_disable_period_effect(struct timer *h, int effect)
{
    struct timer *t = h ? find(h->id) : NULL;
    if (!t)
        return -1;
    t->periodic = effect != 0;
    return 0;
}

int tvtimer_set_disable_period(cs_tm *start, cs_tm *end, int *id)
{
    if (!start || !end || !id || period_count >= MAX_TIMERS || seconds(end) < seconds(start))
        return -1;
    struct period *p = &periods[period_count++];
    p->id = *id = next_period_id++;
    p->start = *start;
    p->end = *end;
    return 0;
}

int tvtimer_remove_disabled_period(int id)
{
    for (int i = 0; i < period_count; i++)
        if (periods[i].id == id) {
            periods[i] = periods[--period_count];
            return 0;
        }
    return -1;
}

#define TM_FMT "%d %d %d %d %d %d"
#define TM_OUT(d) (d).year, (d).mon, (d).mday, (d).hour, (d).min, (d).sec
#define TM_IN(d) &(d).year, &(d).mon, &(d).mday, &(d).hour, &(d).min, &(d).sec

/* Export: the tables to a text file at the path. */
int tvtimer_get_db(const char *path)
{
    FILE *f = path ? fopen(path, "w") : NULL;
    if (!f)
        return -1;
    for (int i = 0; i < timer_count; i++) {
        struct timer *t = &timers[i];
        fprintf(f, "T %d %d %d %d %d %d " TM_FMT "\n", t->id, t->type, t->delay, t->prio, t->week, t->periodic, TM_OUT(t->date));
    }
    for (int i = 0; i < period_count; i++)
        fprintf(f, "P %d " TM_FMT " " TM_FMT "\n", periods[i].id, TM_OUT(periods[i].start), TM_OUT(periods[i].end));
    fclose(f);
    return 0;
}

/* Import: the tables replaced by those in the file at the path. */
int tvtimer_set_db(const char *path)
{
    FILE *f = path ? fopen(path, "r") : NULL;
    char kind;
    if (!f)
        return -1;
    timer_count = period_count = 0;
    while (fscanf(f, " %c", &kind) == 1) {
        if (kind == 'T' && timer_count < MAX_TIMERS) {
            struct timer *t = &timers[timer_count];
            memset(t, 0, sizeof *t);
            if (fscanf(f, "%d %d %d %d %d %d " TM_FMT, &t->id, &t->type, &t->delay, &t->prio, &t->week, &t->periodic, TM_IN(t->date)) != 12)
                break;
            if (t->id >= next_timer_id)
                next_timer_id = t->id + 1;
            timer_count++;
        } else if (kind == 'P' && period_count < MAX_TIMERS) {
            struct period *p = &periods[period_count];
            if (fscanf(f, "%d " TM_FMT " " TM_FMT, &p->id, TM_IN(p->start), TM_IN(p->end)) != 13)
                break;
            if (p->id >= next_period_id)
                next_period_id = p->id + 1;
            period_count++;
        } else
            break;
    }
    fclose(f);
    return 0;
}

int tvtimer_foreach_disabled_period_item(void (*cb)(cs_tm *, cs_tm *, int, void *), void *data)
{
    if (!cb)
        return -1;
    for (int i = 0; i < period_count; i++) {
        struct period p = periods[i];
        cb(&p.start, &p.end, p.id, data);
    }
    return 0;
}

int tvtimer_foreach_item(void (*cb)(void *, void *), void *data)
{
    if (!cb)
        return -1;
    for (int i = 0; i < timer_count; i++)
        cb(copy(&timers[i]), data);
    return 0;
}

int tvtimer_set_expire_cb(struct timer *h, expire_cb cb, void *data)
{
    struct timer *t = h ? find(h->id) : NULL;
    if (!t)
        return -1;
    t->cb = cb;
    t->data = data;
    return 0;
}

/* The platform's part: the timer with this id reaches its time. A halted kind does not fire; a one-shot timer leaves the table. */
int standin_tvtimer_expire(int id)
{
    struct timer *t = find(id);
    if (!t || (is_off(t->type) ? off_halt : on_halt))
        return -1;
    struct timer fired = *t;
    if (!fired.week)
        tvtimer_cancel_timer_by_id(id);
    if (fired.cb)
        fired.cb(copy(&fired), fired.data);
    return 0;
}
