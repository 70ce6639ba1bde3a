/* Stand-in for the TV's libcapi-system-info.so: answers a small table of platform and custom keys, by name or by key number. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/utsname.h>

enum { T_BOOL, T_INT, T_DOUBLE, T_STRING };
struct info { unsigned num; const char *name; int type; int i; double d; const char *s; };
static struct utsname machine;
static struct info table[] = {
    { 0, "http://tizen.org/system/model_name", T_STRING, 0, 0, "TV stand-in" },
    { 2, "http://tizen.org/system/platform.name", T_STRING, 0, 0, "Tizen" },
    { 5, "http://tizen.org/feature/platform.core.cpu.arch", T_STRING, 0, 0, machine.machine },
    { 202, "http://tizen.org/feature/screen.width", T_INT, 1920 },
    { 203, "http://tizen.org/feature/screen.height", T_INT, 1080 },
    { 205, "panel.aspect_ratio", T_DOUBLE },
    { 13, "panel.ud_supported", T_BOOL },
    { 21, "http://tizen.org/feature/screen.size.1920_1080", T_BOOL },
    { 204, "http://tizen.org/feature/screen.vfreq", T_DOUBLE, 0, 60 },
    { 326, "panel.default_vfreq", T_INT },
    { 74, "panel.type_string", T_STRING },
};
#define COUNT (int)(sizeof(table) / sizeof(table[0]))

/* Finds a key by name (platform names start with http://tizen.org/) or, when name is NULL, by number. */
static struct info *lookup(const char *name, int platform, unsigned num, int type)
{
    if (!machine.machine[0]) {
        uname(&machine);
        table[5].d = (double)table[3].i / table[4].i;
        table[6].i = table[3].i >= 3840;
        table[7].i = table[3].i == 1920 && table[4].i == 1080;
        table[9].i = (int)table[8].d;
        table[10].s = table[6].i ? "UD" : "FHD";
    }
    for (int i = 0; i < COUNT; i++) {
        struct info *e = &table[i];
        if (e->type != type)
            continue;
        if (name ? strcmp(e->name, name) == 0 && platform == (strncmp(name, "http://tizen.org/", 17) == 0) : e->num == num)
            return e;
    }
    return NULL;
}

static int give(struct info *e, void *out)
{
    if (!e || !out)
        return -1;
    if (e->type == T_DOUBLE)
        *(double *)out = e->d;
    else if (e->type == T_STRING)
        *(char **)out = strdup(e->s);
    else
        *(int *)out = e->i;
    return 0;
}

int system_info_get_platform_bool(const char *key, int *v) { return give(lookup(key, 1, 0, T_BOOL), v); }
int system_info_get_platform_int(const char *key, int *v) { return give(lookup(key, 1, 0, T_INT), v); }
int system_info_get_platform_double(const char *key, double *v) { return give(lookup(key, 1, 0, T_DOUBLE), v); }
int system_info_get_platform_string(const char *key, char **v) { return give(lookup(key, 1, 0, T_STRING), v); }
int system_info_get_custom_bool(const char *key, int *v) { return give(lookup(key, 0, 0, T_BOOL), v); }
int system_info_get_custom_int(const char *key, int *v) { return give(lookup(key, 0, 0, T_INT), v); }
int system_info_get_custom_double(const char *key, double *v) { return give(lookup(key, 0, 0, T_DOUBLE), v); }
int system_info_get_custom_string(const char *key, char **v) { return give(lookup(key, 0, 0, T_STRING), v); }
int system_info_get_value_bool(unsigned key, int *v) { return give(lookup(NULL, 0, key, T_BOOL), v); }
int system_info_get_value_int(unsigned key, int *v) { return give(lookup(NULL, 0, key, T_INT), v); }
int system_info_get_value_double(unsigned key, double *v) { return give(lookup(NULL, 0, key, T_DOUBLE), v); }
int system_info_get_value_string(unsigned key, char **v) { return give(lookup(NULL, 0, key, T_STRING), v); }

void system_info_debug(void)
{
    lookup("", 0, 0, -1);
    for (int i = 0; i < COUNT; i++)
        fprintf(stderr, "system_info: %u %s = %d %g %s\n", table[i].num, table[i].name, table[i].i, table[i].d, table[i].s ? table[i].s : "");
}
