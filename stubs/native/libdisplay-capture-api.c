/* Stand-in for the TV's libdisplay-capture-api.so: checks capture requests and keeps which apps have a pending or periodic capture. */
#include <string.h>

#define MAX_APPS 16
struct capture { unsigned type; char app[64]; int periodic; };
static struct capture pending[MAX_APPS];

static int check(unsigned type, unsigned mode, int width, int height, const char *app)
{
    if (type > 6 || mode > 4 || width <= 0 || height <= 0 || width > 7680 || height > 4320 || !app || strlen(app) >= 64)
        return -2;
    return 0;
}

static struct capture *find(unsigned type, const char *app, int periodic)
{
    for (int i = 0; i < MAX_APPS; i++)
        if (pending[i].app[0] && pending[i].type == type && pending[i].periodic == periodic && strcmp(pending[i].app, app) == 0)
            return &pending[i];
    return NULL;
}

static int add(unsigned type, const char *app, int periodic)
{
    for (int i = 0; i < MAX_APPS; i++)
        if (!pending[i].app[0]) {
            pending[i].type = type;
            pending[i].periodic = periodic;
            strcpy(pending[i].app, app);
            return 0;
        }
    return -7;
}

/* An asynchronous capture stays pending until the app completes it. */
int dc_request_capture(unsigned type, unsigned mode, int width, int height, const char *app, const char *info)
{
    int rc = check(type, mode, width, height, app);
    return rc ? rc : find(type, app, 0) ? 0 : add(type, app, 0);
}

int dc_request_capture_sync(unsigned type, unsigned mode, int width, int height, const char *app, const char *info)
{
    return check(type, mode, width, height, app);
}

int dc_start_periodic_capture(unsigned type, unsigned mode, int width, int height, const char *app, const char *info, int interval)
{
    int rc = check(type, mode, width, height, app);
    if (rc || interval <= 0)
        return rc ? rc : -2;
    return find(type, app, 1) ? -3 : add(type, app, 1);
}

int dc_end_periodic_capture(unsigned type, const char *app, unsigned flush)
{
    struct capture *c = app && flush <= 1 ? find(type, app, 1) : NULL;
    if (!c)
        return -2;
    c->app[0] = '\0';
    return 0;
}

int dc_complete_xwd_capture(unsigned type, unsigned mode, const char *app, const char *info, unsigned window)
{
    struct capture *c = app && mode <= 4 ? find(type, app, 0) : NULL;
    if (!c)
        return -4;
    c->app[0] = '\0';
    return 0;
}
