/* Stand-in for the TV's /usr/lib/libmbr.so.0: remote control of external devices (MBR) through up to 5 activities. */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MBR_MAX 5
#define MBR_KEYS 80
#define MBR_DEV_NONE (-2)
#define MBR_DEV_HTS 1
#define MBR_MSG_ACTIVITY_MODIFIED 0x1001
#define MBR_MODIFY_SOURCE_CHANGE 2
struct mbr_activity {
    int mode, source, dev[2], major, minor;
    char brand[64], codeset[16];
    unsigned char keys[2][MBR_KEYS];
};
static struct mbr_activity mbr_acts[MBR_MAX];
static int mbr_count, mbr_current = -2, mbr_last_stb = -1;
struct mbr_listener { void (*cb)(void *ud, const char *json); void *ud; };
static struct mbr_listener mbr_listeners[8];

/* The keys each device type answers to, as the MbrKeyIndex numbers name them. */
static const int mbr_stb_keys[] = { 10, 13, 14, 25, 27, 34, 44, 46, 51, 52, 54, 56, 59, 63, 64, 67, 76, 77, 78, 79, -1 };
static const int mbr_bd_keys[] = { 10, 27, 38, 44, 46, 48, 61, 63, 74, -1 };
static const int mbr_hts_keys[] = { 10, 27, 33, 46, 47, 60, 61, 66, -1 };
static const int mbr_ott_keys[] = { 10, 29, 30, 31, 32, -1 };

static void mbr_keymap(unsigned char *map, int dev)
{
    const int *keys = dev == 0 || dev == 3 ? mbr_stb_keys : dev == 2 ? mbr_bd_keys : dev == 1 ? mbr_hts_keys : dev == 4 ? mbr_ott_keys : NULL;
    memset(map, 0, MBR_KEYS);
    for (; keys && *keys >= 0; keys++)
        map[*keys] = 1;
}

static int mbr_is_stb(int i) { return i >= 0 && i < mbr_count && (mbr_acts[i].dev[0] == 0 || mbr_acts[i].dev[0] == 3); }

static int mbr_by_source(int source)
{
    for (int i = 0; i < mbr_count; i++)
        if (mbr_acts[i].source == source)
            return i;
    return -1;
}

struct mbr_buf { char *p; size_t len, cap; };

static void mbr_put(struct mbr_buf *b, const char *fmt, ...)
{
    va_list ap;
    va_start(ap, fmt);
    int n = vsnprintf(NULL, 0, fmt, ap);
    va_end(ap);
    if (b->len + n + 1 > b->cap) {
        b->cap = (b->len + n + 1) * 2;
        b->p = realloc(b->p, b->cap);
    }
    va_start(ap, fmt);
    vsnprintf(b->p + b->len, n + 1, fmt, ap);
    va_end(ap);
    b->len += n;
}

/* {"ActivityNum Index":[...]} holding the given activities in order, malloc'd. */
static char *mbr_json(const int *which, int n)
{
    static const char *order[] = { "First", "Second" };
    struct mbr_buf b = { NULL, 0, 0 };
    mbr_put(&b, "{\"ActivityNum Index\":[");
    for (int k = 0; k < n; k++) {
        const struct mbr_activity *a = &mbr_acts[which[k]];
        mbr_put(&b, "%s{\"activityindex\":%d,\"ActivityMode\":%d,\"VideoSource\":%d,\"First Device Type\":%d,\"Second Device Type\":%d,"
                "\"First MBR Setting Method\":0,\"Second MBR Setting Method\":0,\"Activity Name\":\"%s\",\"First Brand\":\"%s\",\"Codeset For First\":\"%s\"",
                k ? "," : "", which[k], a->mode, a->source, a->dev[0], a->dev[1], a->brand, a->brand, a->codeset);
        for (int m = 0; m < 2; m++) {
            mbr_put(&b, ",\"Supported Key Map For %s Index\":[", order[m]);
            for (int j = 0; j < MBR_KEYS; j++)
                mbr_put(&b, "%s{\"Supported Key Map For %s\":%s}", j ? "," : "", order[m], a->keys[m][j] ? "true" : "false");
            mbr_put(&b, "]");
        }
        mbr_put(&b, "}");
    }
    mbr_put(&b, "]}");
    return b.p;
}

static char *mbr_one(int i) { return i >= 0 && i < mbr_count ? mbr_json(&i, 1) : NULL; }

static void mbr_make_current(int i)
{
    char event[160];
    int old = mbr_current >= 0 ? mbr_acts[mbr_current].source : -1;
    mbr_current = i;
    if (mbr_is_stb(i))
        mbr_last_stb = i;
    snprintf(event, sizeof event, "{\"EventType\":%d,\"ModifyType\":%d,\"ActivityIndex\":%d,\"SourceType\":%d,\"OldSourceType\":%d}",
             MBR_MSG_ACTIVITY_MODIFIED, MBR_MODIFY_SOURCE_CHANGE, i, mbr_acts[i].source, old);
    for (int k = 0; k < 8; k++)
        if (mbr_listeners[k].cb)
            mbr_listeners[k].cb(mbr_listeners[k].ud, event);
}

int mbr_is_supported(void) { return 1; }
int mbr_get_activity_index(void) { return mbr_current; }
int CS_mbr_get_activity_number(void) { return mbr_count; }

int mbr_set_activity_index(int index)
{
    if (index < 0 || index >= mbr_count)
        return 0;
    mbr_make_current(index);
    return 1;
}

void mbr_powersync(int source)
{
    int i = mbr_by_source(source);
    if (i >= 0)
        mbr_make_current(i);
}

char *CS_mbr_get_activity_info(void)
{
    int all[MBR_MAX] = { 0, 1, 2, 3, 4 };
    return mbr_count ? mbr_json(all, mbr_count) : NULL;
}

char *CS_mbr_get_current_activity_info(void) { return mbr_one(mbr_current); }
char *CS_mbr_get_activity_info_for_last_stb(void) { return mbr_one(mbr_last_stb); }

char *CS_mbr_get_activity_info_by_source_for_stb(int source)
{
    int i = mbr_by_source(source);
    return mbr_is_stb(i) ? mbr_one(i) : NULL;
}

static int mbr_send_channel(int i, int major, int minor)
{
    if (!mbr_is_stb(i))
        return 0;
    mbr_acts[i].major = major;
    mbr_acts[i].minor = minor;
    return 1;
}

int mbr_send_channel_number(int major, int minor) { return mbr_send_channel(mbr_current, major, minor); }
int mbr_send_channel_number_with_source_type(int major, int minor, int source) { return mbr_send_channel(mbr_by_source(source), major, minor); }

int mbr_send_key_index(int key, int dev, int fromIR)
{
    (void)fromIR;
    if (mbr_current < 0 || key < 0 || key >= MBR_KEYS)
        return 0;
    struct mbr_activity *a = &mbr_acts[mbr_current];
    for (int m = 0; m < 2; m++)
        if (a->dev[m] == dev && a->keys[m][key])
            return 1;
    return 0;
}

int mbr_is_supported_keycode(int code)
{
    return mbr_current >= 0 && code >= 0 && code < MBR_KEYS && mbr_acts[mbr_current].keys[0][code];
}

int CS_mbr_register_event_callback(void (*cb)(void *, const char *), void *ud, int type)
{
    (void)type;
    for (int k = 0; cb && k < 8; k++)
        if (!mbr_listeners[k].cb) {
            mbr_listeners[k].cb = cb;
            mbr_listeners[k].ud = ud;
            return 1;
        }
    return 0;
}

int CS_mbr_unregister_event_callback(void (*cb)(void *, const char *), void *ud)
{
    for (int k = 0; k < 8; k++)
        if (mbr_listeners[k].cb == cb && mbr_listeners[k].ud == ud) {
            mbr_listeners[k].cb = NULL;
            return 1;
        }
    return 0;
}

/* Adds the activity for a source, or updates the one already there; a mode with a home theatre gets it as second device. */
void CS_mbr_setting_for_UT(int dev, int mode, const char *brand, const char *codeset, int source)
{
    int i = mbr_by_source(source);
    if (i < 0) {
        if (mbr_count == MBR_MAX)
            return;
        i = mbr_count++;
    }
    struct mbr_activity *a = &mbr_acts[i];
    memset(a, 0, sizeof *a);
    a->mode = mode;
    a->source = source;
    a->dev[0] = dev;
    a->dev[1] = mode == 4 || mode == 5 || mode == 7 ? MBR_DEV_HTS : MBR_DEV_NONE;
    snprintf(a->brand, sizeof a->brand, "%s", brand ? brand : "");
    snprintf(a->codeset, sizeof a->codeset, "%s", codeset ? codeset : "");
    mbr_keymap(a->keys[0], a->dev[0]);
    mbr_keymap(a->keys[1], a->dev[1]);
}
