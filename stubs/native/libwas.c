/* Stand-in for the TV's libwas.so: the web-app service (store-downloaded web apps: app list, install, update, launch). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

/* Mirrors Interop.AppInfoData of 005_TizenTVDownloadableApplications; the strings stay owned here. */
typedef struct {
    char *app_id, *app_tizen_id, *app_version, *app_title, *app_runtitle, *app_package_name, *app_installed_path,
         *app_icon_path, *app_panel_icon_path, *install_date, *app_widget_category, *type, *icon_colorpick,
         *title_font_colorpick, *app_firstscreen_icon_path, *gamepad, *firstscreen_icon_dir;
    unsigned int app_size, use_count;
    int app_index, app_featured, app_type, installState, is_hidden, is_support_voice, is_support_gesture, is_network,
        is_removable, is_display, is_multi_screen, is_lock, rating, is_premium_game, is_need_login, is_need_update,
        installed_source_type, is_updated, is_ticker, is_multi_screen2, is_multi_tasking, is_usb_app, is_age_auth,
        app_age_limit, is_need_uninstall;
} app_info;

typedef struct { const char *id; } was_app_id_s;
typedef struct { int app_featured, is_premium_game, app_type; } was_app_filter_s;
typedef void (*notify_cb)(const char *id, int type, int progress, int result, void *data);
typedef void (*list_cb)(void *data, int result, app_info *apps, unsigned int count);

/* Interop.CallBackType values. */
enum { DOWNLOAD_PROGRESS = 1, DOWNLOAD_SUCCESS, DOWNLOAD_FAILED, DOWNLOAD_CANCELED, INSTALL_START = 0, INSTALL_PROGRESS = 9,
       INSTALL_SUCCESS, INSTALL_FAILED, UNINSTALL_START, UNINSTALL_PROGRESS, UNINSTALL_SUCCESS, APP_SYNC_COMPLETED = 23,
       LAUNCH_START = 30, LAUNCHED, SHOWED, LAUNCH_FAILED, TERMINATE, TERMINATE_FAILED, RESUME };

#define MAX_APPS 64
struct store_app { char *store_id, *app_id, *title, *version; };
static struct store_app store[MAX_APPS];
static int store_count;
/* The TV's list of the account's apps, synced from the store; installState tells which are installed. */
static app_info apps[MAX_APPS];
static int app_count, running[MAX_APPS], downloading[MAX_APPS], canceling[MAX_APPS];
static app_info listed[MAX_APPS];

static int find_app(const char *id)
{
    for (int i = 0; id && i < app_count; i++)
        if (strcmp(apps[i].app_id, id) == 0 || strcmp(apps[i].app_tizen_id, id) == 0 || strcmp(apps[i].app_runtitle, id) == 0)
            return i;
    return -1;
}

static struct store_app *find_store(const char *store_id)
{
    for (int i = 0; store_id && i < store_count; i++)
        if (strcmp(store[i].store_id, store_id) == 0)
            return &store[i];
    return NULL;
}

static void set_str(char **field, const char *value)
{
    free(*field);
    *field = strdup(value);
}

/* The platform's part: the store offers an app (a new version of one it offers replaces the old). */
void standin_was_store_publish(const char *store_id, const char *app_id, const char *title, const char *version)
{
    struct store_app *s = find_store(store_id);
    if (!s && store_count < MAX_APPS) {
        s = &store[store_count++];
        memset(s, 0, sizeof *s);
    }
    if (!s)
        return;
    set_str(&s->store_id, store_id);
    set_str(&s->app_id, app_id);
    set_str(&s->title, title);
    set_str(&s->version, version);
}

int was_get_app_list(was_app_filter_s filter, int viewmode, int offset, int max, app_info **list, int *count)
{
    int n = 0;
    (void)viewmode;
    if (!list || !count || offset < 0)
        return -1;
    for (int i = 0; i < app_count; i++) {
        app_info *a = &apps[i];
        if ((filter.app_featured != 0xFFFF && filter.app_featured != a->app_featured) ||
            (filter.is_premium_game != 0xFFFF && filter.is_premium_game != a->is_premium_game) ||
            (filter.app_type != 0xFFFF && filter.app_type != a->app_type) || i < offset || (max > 0 && n >= max))
            continue;
        listed[n++] = *a;
    }
    *list = listed;
    *count = n;
    return 0;
}

/* Brings the store's apps into the TV's list; an installed app whose store version differs needs an update. */
int was_app_sync(list_cb on_list, notify_cb cb, void *data)
{
    for (int i = 0; i < store_count; i++) {
        int a = find_app(store[i].store_id);
        if (a < 0 && app_count < MAX_APPS) {
            a = app_count++;
            memset(&apps[a], 0, sizeof apps[a]);
            apps[a].app_index = a;
            apps[a].is_removable = apps[a].is_display = 1;
            set_str(&apps[a].app_id, store[i].store_id);
            set_str(&apps[a].app_version, store[i].version);
        }
        if (a < 0)
            continue;
        set_str(&apps[a].app_tizen_id, store[i].app_id);
        set_str(&apps[a].app_title, store[i].title);
        set_str(&apps[a].app_runtitle, store[i].title);
        set_str(&apps[a].app_package_name, store[i].app_id);
        apps[a].is_need_update = apps[a].installState && strcmp(apps[a].app_version, store[i].version) != 0;
    }
    if (on_list)
        on_list(data, 0, apps, (unsigned int)app_count);
    if (cb)
        cb(NULL, APP_SYNC_COMPLETED, 0, 0, data);
    return 0;
}

/* Download then install, each reporting progress; a cancel during the download stops it. Ends with an app sync. */
static int fetch(int a, struct store_app *s, notify_cb cb, void *data)
{
    const char *id = s->store_id;
    downloading[a] = 1;
    canceling[a] = 0;
    for (int p = 25; p <= 100; p += 25) {
        cb(id, DOWNLOAD_PROGRESS, p, 0, data);
        if (canceling[a]) {
            downloading[a] = 0;
            cb(id, DOWNLOAD_CANCELED, p, 0, data);
            return was_app_sync(NULL, cb, data);
        }
    }
    downloading[a] = 0;
    cb(id, DOWNLOAD_SUCCESS, 100, 0, data);
    cb(id, INSTALL_START, 0, 0, data);
    cb(id, INSTALL_PROGRESS, 50, 0, data);
    cb(id, INSTALL_PROGRESS, 100, 0, data);
    char path[256], date[32];
    time_t now = time(NULL);
    strftime(date, sizeof date, "%Y-%m-%d %H:%M:%S", gmtime(&now));
    snprintf(path, sizeof path, "/opt/usr/apps/%s", s->app_id);
    set_str(&apps[a].app_installed_path, path);
    set_str(&apps[a].install_date, date);
    set_str(&apps[a].app_version, s->version);
    apps[a].is_updated = apps[a].installState;
    apps[a].installState = 1;
    apps[a].is_need_update = 0;
    cb(id, INSTALL_SUCCESS, 100, 0, data);
    return was_app_sync(NULL, cb, data);
}

int was_install_web_app(was_app_id_s id, const char *path, const char *option, notify_cb cb, void *data)
{
    struct store_app *s = find_store(id.id);
    int a = find_app(id.id);
    (void)path; (void)option;
    if (!cb)
        return -1;
    if (!s || a < 0) {
        cb(id.id, DOWNLOAD_FAILED, 0, -1, data);
        return 0;
    }
    return fetch(a, s, cb, data);
}

int was_cancel_install_web_app(was_app_id_s id, notify_cb cb, void *data)
{
    int a = find_app(id.id);
    (void)cb; (void)data;
    if (a < 0 || !downloading[a])
        return -1;
    canceling[a] = 1;
    return 0;
}

int was_update_web_app(was_app_id_s id, notify_cb cb, void *data)
{
    int a = find_app(id.id);
    struct store_app *s = find_store(id.id);
    if (!cb || a < 0 || !s || !apps[a].installState)
        return -1;
    return fetch(a, s, cb, data);
}

int was_uninstall_web_app(was_app_id_s id, notify_cb cb, void *data)
{
    int a = find_app(id.id);
    if (!cb || a < 0 || !apps[a].installState)
        return -1;
    cb(id.id, UNINSTALL_START, 0, 0, data);
    apps[a].installState = apps[a].is_updated = running[a] = 0;
    cb(id.id, UNINSTALL_SUCCESS, 100, 0, data);
    return was_app_sync(NULL, cb, data);
}

/* An installed app launches (a running one resumes unless forced); any other id fails to launch. */
static int launch(const char *id, int force, notify_cb cb, void *data)
{
    int a = find_app(id);
    if (!cb)
        return -1;
    if (a < 0 || !apps[a].installState) {
        cb(id, LAUNCH_FAILED, 0, -1, data);
        return 0;
    }
    if (running[a] && !force) {
        cb(apps[a].app_id, RESUME, 0, 0, data);
        return 0;
    }
    cb(apps[a].app_id, LAUNCH_START, 0, 0, data);
    running[a] = 1;
    apps[a].use_count++;
    cb(apps[a].app_id, LAUNCHED, 0, 0, data);
    return 0;
}

int was_launch_web_app(const char *id, const char *payload, const char *caller, notify_cb cb, void *data) { return launch(id, 0, cb, data); }
int was_launch_web_app_by_runtitle(const char *id, const char *payload, const char *caller, notify_cb cb, void *data) { return launch(id, 0, cb, data); }
int was_force_launch_web_app(const char *id, const char *payload, const char *caller, notify_cb cb, void *data) { return launch(id, 1, cb, data); }
int was_launch_web_app_for_deeplink(const char *id, const char *payload, const char *caller, notify_cb cb, void *data) { return launch(id, 0, cb, data); }
int was_launch_web_app_for_preload(const char *id, const char *payload, const char *caller, notify_cb cb, void *data) { return launch(id, 0, cb, data); }

int was_terminate_app(const char *id)
{
    int a = find_app(id);
    if (a < 0 || !running[a])
        return -1;
    running[a] = 0;
    return 0;
}
