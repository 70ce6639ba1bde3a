/* Stand-in for the platform's libbundle.so.0: a bundle of string pairs (built by the app framework stand-in from the launch arguments). */
#include <string.h>

struct bundle { int count; struct { char *key, *val; } pair[64]; };

int bundle_get_str(struct bundle *b, const char *key, char **val)
{
    *val = NULL;
    if (!b || !key)
        return -22;
    for (int i = 0; i < b->count; i++)
        if (!strcmp(b->pair[i].key, key))
            return *val = b->pair[i].val, 0;
    return -126;
}
