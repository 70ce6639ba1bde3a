/* Stand-in for the platform's libcapi-appfw-app-control.so.0: an app control keeps its extra data in a bundle. */
#include <stdlib.h>
#include <string.h>

struct bundle { int count; struct { char *key, *val; } pair[64]; };
struct app_control { struct bundle *data; };

int app_control_import_from_bundle(struct app_control *c, struct bundle *b)
{
    if (!c || !b)
        return -22;
    if (!c->data)
        c->data = calloc(1, sizeof(struct bundle));
    for (int i = 0; i < b->count; i++) {
        int j = 0;
        while (j < c->data->count && strcmp(c->data->pair[j].key, b->pair[i].key))
            j++;
        if (j == 64)
            return -12;
        if (j == c->data->count)
            c->data->pair[c->data->count++].key = strdup(b->pair[i].key);
        else
            free(c->data->pair[j].val);
        c->data->pair[j].val = strdup(b->pair[i].val);
    }
    return 0;
}
