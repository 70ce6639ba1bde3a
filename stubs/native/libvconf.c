/* Stand-in for the TV's libvconf.so: a typed key-value store; a change calls the key's callbacks with the key's node. */
#include <stdlib.h>
#include <string.h>

enum { T_STR = 40, T_INT, T_DBL, T_BOOL };
struct keynode { char *keyname; int type; int i; int b; double d; char *s; };
struct watch { char *key; void (*cb)(struct keynode *node, void *data); void *data; };
static struct keynode keys[256];
static struct watch watches[64];
static int key_count, watch_count;

static struct keynode *find(const char *key)
{
    for (int i = 0; key && i < key_count; i++)
        if (strcmp(keys[i].keyname, key) == 0)
            return &keys[i];
    return NULL;
}

static int set(const char *key, int type, int i, int b, double d, const char *s)
{
    struct keynode *k = find(key);
    if (!key || (type == T_STR && !s))
        return -1;
    if (!k) {
        if (key_count == 256)
            return -6;
        k = &keys[key_count++];
        k->keyname = strdup(key);
        k->type = 0;
    } else if (k->type == type && k->i == i && k->b == b && k->d == d && (type != T_STR || strcmp(k->s, s) == 0)) {
        return 0;
    }
    if (k->type == T_STR)
        free(k->s);
    k->type = type;
    k->i = i;
    k->b = b;
    k->d = d;
    k->s = type == T_STR ? strdup(s) : NULL;
    for (int w = 0; w < watch_count; w++)
        if (strcmp(watches[w].key, key) == 0)
            watches[w].cb(k, watches[w].data);
    return 0;
}

static struct keynode *get(const char *key, int type, void *out)
{
    struct keynode *k = find(key);
    return k && k->type == type && out ? k : NULL;
}

int vconf_set_int(const char *key, int v) { return set(key, T_INT, v, 0, 0, NULL); }
int vconf_set_bool(const char *key, int v) { return set(key, T_BOOL, 0, v != 0, 0, NULL); }
int vconf_set_dbl(const char *key, double v) { return set(key, T_DBL, 0, 0, v, NULL); }
int vconf_set_str(const char *key, const char *v) { return set(key, T_STR, 0, 0, 0, v); }

int vconf_get_int(const char *key, int *v)
{
    struct keynode *k = get(key, T_INT, v);
    return k ? (*v = k->i, 0) : -1;
}

int vconf_get_bool(const char *key, int *v)
{
    struct keynode *k = get(key, T_BOOL, v);
    return k ? (*v = k->b, 0) : -1;
}

int vconf_get_dbl(const char *key, double *v)
{
    struct keynode *k = get(key, T_DBL, v);
    return k ? (*v = k->d, 0) : -1;
}

char *vconf_get_str(const char *key)
{
    struct keynode *k = get(key, T_STR, (void *)1);
    return k ? strdup(k->s) : NULL;
}

int vconf_notify_key_changed(const char *key, void *cb, void *data)
{
    if (!key || !cb || watch_count == 64)
        return -1;
    watches[watch_count].key = strdup(key);
    watches[watch_count].cb = cb;
    watches[watch_count++].data = data;
    return 0;
}

int vconf_ignore_key_changed(const char *key, void *cb)
{
    for (int w = 0; key && w < watch_count; w++)
        if (watches[w].cb == cb && strcmp(watches[w].key, key) == 0) {
            free(watches[w].key);
            watches[w] = watches[--watch_count];
            return 0;
        }
    return -1;
}
