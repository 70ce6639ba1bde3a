/* Stand-in for the TV's /usr/lib/libsource-api.so: the table of input sources, their user names and device types, and the list-changed callback. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MAX_SOURCES 32

struct source { int type, device_type, mbr; char *detected, *edit, *key, *vendor; };
static struct source sources[MAX_SOURCES];
static int source_count, current_source = -1;
static void (*changed_cb)(int, void *);

static int find_source(int type, const char *key, int mbr)
{
    for (int i = 0; i < source_count; i++)
        if (sources[i].type == type && (!key || strcmp(sources[i].key, key) == 0) && (mbr == -3 || sources[i].mbr == mbr))
            return i;
    return -1;
}

static void notify_changed(void)
{
    if (changed_cb)
        changed_cb(0, NULL);
}

/* Appends s to buf (size n), percent-encoded when encode is set, else with JSON escapes. */
static void append(char *buf, size_t n, const char *s, int encode)
{
    size_t len = strlen(buf);
    for (; *s && len + 4 < n; s++) {
        unsigned char c = (unsigned char)*s;
        if (encode && !((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || strchr("-_.~", c)))
            len += sprintf(buf + len, "%%%02X", c);
        else if (!encode && (c == '"' || c == '\\'))
            len += sprintf(buf + len, "\\%c", c);
        else if (c >= 0x20)
            buf[len++] = c;
        buf[len] = '\0';
    }
}

static void append_field(char *buf, size_t n, const char *name, const char *value, int encode)
{
    strncat(buf, "\"", n - strlen(buf) - 1);
    append(buf, n, name, 0);
    strncat(buf, "\":\"", n - strlen(buf) - 1);
    append(buf, n, value, encode);
    strncat(buf, "\",", n - strlen(buf) - 1);
}

char *get_source_list(void)
{
    size_t n = 256 + source_count * 1024;
    char *buf = malloc(n), num[96];
    strcpy(buf, "[");
    for (int i = 0; i < source_count; i++) {
        struct source *s = &sources[i];
        strncat(buf, i ? ",{" : "{", n - strlen(buf) - 1);
        append_field(buf, n, "editName", s->edit, 1);
        append_field(buf, n, "detectedName", s->detected, 1);
        append_field(buf, n, "iconPath", "", 0);
        append_field(buf, n, "uniqueKey", s->key, 0);
        snprintf(num, sizeof num, "\"sourceType\":%d,\"connectionState\":true,\"powerState\":1,\"mbrActivityIndex\":%d}", s->type, s->mbr);
        strncat(buf, num, n - strlen(buf) - 1);
    }
    strncat(buf, "]", n - strlen(buf) - 1);
    return buf;
}

char *get_usb_data(const char *key)
{
    for (int i = 0; key && i < source_count; i++)
        if (strcmp(sources[i].key, key) == 0 && sources[i].vendor) {
            char *buf = calloc(1, 1024);
            strcpy(buf, "{");
            append_field(buf, 1024, "calledApp", "", 0);
            append_field(buf, 1024, "deviceType", "", 0);
            append_field(buf, 1024, "deviceName", sources[i].detected, 0);
            append_field(buf, 1024, "vendorName", sources[i].vendor, 0);
            append_field(buf, 1024, "devicePath", "", 0);
            buf[strlen(buf) - 1] = '}';
            return buf;
        }
    return NULL;
}

char *get_edit_name(int type, int mbr)
{
    int i = find_source(type, NULL, mbr);
    return i < 0 ? NULL : strdup(sources[i].edit);
}

int get_device_type(int type, int mbr)
{
    int i = find_source(type, NULL, mbr);
    return i < 0 ? 0 : sources[i].device_type;
}

int set_edit_name(int type, const char *name, int mbr)
{
    int i = find_source(type, NULL, mbr);
    if (i < 0)
        return 0;
    free(sources[i].edit);
    sources[i].edit = strdup(name ? name : "");
    notify_changed();
    return 1;
}

int set_device_type(int type, int device_type, int mbr)
{
    int i = find_source(type, NULL, mbr);
    if (i < 0)
        return 0;
    sources[i].device_type = device_type;
    notify_changed();
    return 1;
}

int connect_source(int type)
{
    int i = find_source(type, NULL, -3);
    if (i >= 0)
        current_source = i;
    return i >= 0;
}

int connect_source_with_uniquekey(int type, const char *key)
{
    int i = key ? find_source(type, key, -3) : -1;
    if (i >= 0)
        current_source = i;
    return i >= 0;
}

void register_sourcelist_changed_callback(void (*cb)(int, void *))
{
    changed_cb = cb;
}

void unregister_sourcelist_changed_callback(void)
{
    changed_cb = NULL;
}

/* The platform's part: a device is plugged in (vendor given for a USB device); the list changes. */
void standin_source_api_plug(int type, const char *detected, const char *key, const char *vendor)
{
    if (source_count == MAX_SOURCES || !detected || !key)
        return;
    struct source *s = &sources[source_count++];
    s->type = type;
    s->device_type = 0;
    s->mbr = -2;
    s->detected = strdup(detected);
    s->edit = strdup("");
    s->key = strdup(key);
    s->vendor = vendor ? strdup(vendor) : NULL;
    notify_changed();
}
