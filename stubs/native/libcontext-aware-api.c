/* Stand-in for the TV's /usr/lib/libcontext-aware-api.so.1: the most-watched channel list, built from the channels watched. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define CA_MAX 32
struct ca_channel { int major, minor, ext, count, last; char name[32]; };
static struct ca_channel ca_list[CA_MAX];
static int ca_count, ca_clock, ca_ready, ca_src = 2, ca_model;
static struct ca_channel ca_current;
static void (*ca_cb)(int type, const char *data, int size, void *ud);
static void *ca_ud;

static int ca_text(char *out, size_t n, const struct ca_channel *c)
{
    return snprintf(out, n, "{\"major\":%d,\"minor\":%d,\"ext\":%d,\"name\":\"%s\"}", c->major, c->minor, c->ext, c->name);
}

static void ca_notify(int type, const struct ca_channel *c)
{
    char data[128] = "";
    if (c)
        ca_text(data, sizeof data, c);
    if (ca_cb)
        ca_cb(type, data, (int)strlen(data), ca_ud);
}

/* Ahead in the list: MRU by last watch, MFU and smart by watch count then recency. */
static int ca_order(const void *a, const void *b)
{
    const struct ca_channel *x = a, *y = b;
    if (ca_model != 0 && x->count != y->count)
        return y->count - x->count;
    return y->last - x->last;
}

static int ca_wanted(const struct ca_channel *c)
{
    return ca_src == 2 || (ca_src == 1) == (c->ext >= 3);
}

int CS_InitService(void) { ca_ready = 1; return 1; }
int CS_FiniService(void) { ca_ready = 0; return 1; }

int CS_SetSourceAndModel(int src, int model)
{
    if (src < 0 || src > 2 || model < 0 || model > 2)
        return 0;
    ca_src = src;
    ca_model = model;
    return 1;
}

int CS_GetSourceAndModel(int *src, int *model)
{
    *src = ca_src;
    *model = ca_model;
    return 1;
}

char *CS_GetChannelList(int *size)
{
    if (!ca_ready)
        return NULL;
    struct ca_channel sorted[CA_MAX];
    memcpy(sorted, ca_list, sizeof sorted);
    qsort(sorted, ca_count, sizeof sorted[0], ca_order);
    char *out = malloc(CA_MAX * 128 + 3), *p = out;
    int n = 0;
    p += sprintf(p, "[");
    for (int i = 0; i < ca_count && n < *size; i++)
        if (ca_wanted(&sorted[i])) {
            p += sprintf(p, n++ ? "," : "");
            p += ca_text(p, 128, &sorted[i]);
        }
    sprintf(p, "]");
    *size = n;
    return out;
}

char *CS_GetCurrentChannelInfo(void)
{
    char text[128];
    if (!ca_ready || !ca_current.last)
        return NULL;
    ca_text(text, sizeof text, &ca_current);
    return strdup(text);
}

int CS_RemoveChannelFromList(int major, int minor, int ext)
{
    for (int i = 0; i < ca_count; i++)
        if (ca_list[i].major == major && ca_list[i].minor == minor && ca_list[i].ext == ext) {
            struct ca_channel removed = ca_list[i];
            ca_list[i] = ca_list[--ca_count];
            ca_notify(1, &removed);
            return 1;
        }
    return 0;
}

int CS_RegisterChannelCallback(void (*cb)(int, const char *, int, void *), void *ud)
{
    ca_cb = cb;
    ca_ud = ud;
    return 1;
}

int CS_UnRegisterChannelCallback(void)
{
    ca_cb = NULL;
    return 1;
}

/* The platform's part: the viewer tunes to a channel; it becomes current and the list changes. */
void standin_context_aware_watch(int major, int minor, int ext, const char *name)
{
    int i = 0;
    while (i < ca_count && !(ca_list[i].major == major && ca_list[i].minor == minor && ca_list[i].ext == ext))
        i++;
    if (i == ca_count) {
        if (ca_count == CA_MAX)
            return;
        memset(&ca_list[i], 0, sizeof ca_list[i]);
        ca_list[i].major = major;
        ca_list[i].minor = minor;
        ca_list[i].ext = ext;
        snprintf(ca_list[i].name, sizeof ca_list[i].name, "%s", name ? name : "");
        ca_count++;
    }
    ca_list[i].count++;
    ca_list[i].last = ++ca_clock;
    ca_current = ca_list[i];
    ca_notify(ext >= 3 ? 2 : 0, NULL);
}
