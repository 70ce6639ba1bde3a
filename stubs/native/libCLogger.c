/* Stand-in for the TV's /usr/lib/libCLogger.so: an event-log collector keeping its service and event settings and a queue of logs. Success is 1. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

struct clog_event { char *name; int queue_max, expiration, threshold, level; struct clog_event *next; };
struct clog_entry { char *text; struct clog_entry *next; };
struct clog {
    char *service, *url;
    int queue_max, expiration, threshold, level, header[4];
    struct clog_event *events;
    struct clog_entry *queue;
};

static void clog_clear_queue(struct clog *l)
{
    while (l->queue) {
        struct clog_entry *e = l->queue;
        l->queue = e->next;
        free(e->text);
        free(e);
    }
}

void *CreateLogger(void)
{
    return calloc(1, sizeof(struct clog));
}

int SetServiceConfInfo(struct clog *l, const char *service, int queueMax, int expiration, int threshold, int logLevel, const char *url)
{
    if (!l || !service || !url || !*url)
        return 0;
    free(l->service);
    free(l->url);
    l->service = strdup(service);
    l->url = strdup(url);
    l->queue_max = queueMax;
    l->expiration = expiration;
    l->threshold = threshold;
    l->level = logLevel;
    return 1;
}

int AddEventConfInfo(struct clog *l, const char *event, int queueMax, int expiration, int threshold, int logLevel)
{
    if (!l || !l->service || !event)
        return 0;
    struct clog_event *e = calloc(1, sizeof *e);
    e->name = strdup(event);
    e->queue_max = queueMax;
    e->expiration = expiration;
    e->threshold = threshold;
    e->level = logLevel;
    e->next = l->events;
    l->events = e;
    return 1;
}

int SetEventHeaderWithGUID(struct clog *l, int privacy, int hashedDUID, int hwDUID, int disableGUID)
{
    if (!l || !l->service)
        return 0;
    int flags[4] = { privacy, hashedDUID, hwDUID, disableGUID };
    memcpy(l->header, flags, sizeof flags);
    return 1;
}

int AddEventLog(struct clog *l, const char *event, const char *time, const char *category, const char *value, const char *desc)
{
    struct clog_event *e = l ? l->events : NULL;
    while (e && strcmp(e->name, event ? event : "") != 0)
        e = e->next;
    if (!e)
        return 0;
    struct clog_entry *entry = malloc(sizeof *entry);
    size_t n = strlen(event) + strlen(category ? category : "") + strlen(desc ? desc : "") + 3;
    entry->text = malloc(n);
    snprintf(entry->text, n, "%s|%s|%s", event, category ? category : "", desc ? desc : "");
    entry->next = l->queue;
    l->queue = entry;
    return 1;
}

int FlushLog(struct clog *l)
{
    if (!l)
        return 0;
    clog_clear_queue(l);
    return 1;
}

/* Frees what the logger holds; the handle itself stays until DeleteLogger. */
void DestroyLogger(struct clog *l)
{
    if (!l)
        return;
    clog_clear_queue(l);
    while (l->events) {
        struct clog_event *e = l->events;
        l->events = e->next;
        free(e->name);
        free(e);
    }
    free(l->service);
    free(l->url);
    l->service = l->url = NULL;
}

void DeleteLogger(struct clog *l)
{
    free(l);
}
