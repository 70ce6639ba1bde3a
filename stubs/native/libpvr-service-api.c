/* Stand-in for the TV's /usr/lib/libpvr-service-api.so: the PVR engine's handles, playback, recordings, storage devices and recorded files. */
#include <stdio.h>
#include <string.h>
#include <time.h>

#define HANDLES 4
#define TUNERS 2
#define FILES 32
#define SB 16 /* a StringBuilder of default capacity holds 15 characters and the terminator */

enum { REC_NORMAL, REC_TS_PLAY, REC_TS_PAUSE, REC_TIMER };

#pragma pack(push, 1)
typedef struct { unsigned int type; int result, handle; unsigned long long service_id; int profile_type, screen_id; char uri[255]; unsigned long long data; } ps_signal;
typedef struct { unsigned int type; int fs; char name[255], product[255], mnt[255]; long long total, avail; } ps_device_info;
/* the leading fields of PvrFileInfo */
typedef struct { unsigned short version; char channel_name[256], title[256], channel_num[256]; unsigned int title_size, channel_name_size, start_time, duration, resume_pos; } pvr_file_info;
#pragma pack(pop)

typedef void (*signal_cb)(ps_signal, void *);

struct handle { int used, playing, speed, pos, recording, rec_type, rec_minutes, file; unsigned long long sid; char uri[256]; };
struct file { char path[SB]; unsigned long long sid; int recording, play_count; unsigned int start, duration, resume_pos; };
struct device { int handle, type, fs, rec; const char *name, *product, *mnt; long long total, avail; };

static struct handle handles[HANDLES + 1];
static struct file files[FILES];
static int file_serial, ts_auto_start = 1, default_dev = 2;
static unsigned long long current_sid;
static struct { signal_cb fn; void *user; } callbacks[4];
static struct device devices[] = {
    { 1, 5 /* Flash */, 0 /* VFAT */, 0, "USB Flash", "Flash Drive", "/opt/media/USBDriveA", 15000000, 9000000 },
    { 2, 2 /* HDD */, 2 /* EXT4 */, 1, "USB HDD", "Expansion HDD", "/opt/media/USBDriveB", 976000000, 500000000 },
    { 3, 1 /* USB */, 2, 1, "USB Stick", "Ultra Stick", "/opt/media/USBDriveC", 62000000, 60000000 },
};
#define DEVICES ((int)(sizeof(devices) / sizeof(devices[0])))

static struct handle *handle_of(int h) { return h >= 1 && h <= HANDLES && handles[h].used ? &handles[h] : NULL; }
static int is_ts(int type) { return type == REC_TS_PLAY || type == REC_TS_PAUSE; }
static int answer(unsigned int *result, int value) { *result = value != 0; return 0; }
static void put(char *dst, const char *src) { snprintf(dst, SB, "%s", src); }

static struct file *file_of(const char *path)
{
    for (int i = 0; path && i < FILES; i++)
        if (files[i].path[0] && strcmp(files[i].path, path) == 0)
            return &files[i];
    return NULL;
}

static unsigned int file_duration(struct file *f) { return f->recording ? (unsigned int)time(NULL) - f->start : f->duration; }

static struct device *device_of(int h)
{
    for (int i = 0; i < DEVICES; i++)
        if (devices[i].handle == h)
            return &devices[i];
    return NULL;
}

static int rec_index(int h)
{
    for (int i = 0, n = 0; i < DEVICES; n += devices[i++].rec)
        if (devices[i].rec && devices[i].handle == h)
            return n;
    return -1;
}

static int rec_key(int index)
{
    for (int i = 0, n = 0; i < DEVICES; n += devices[i++].rec)
        if (devices[i].rec && n == index)
            return devices[i].handle;
    return -1;
}

static int count_recordings(int timeshift, unsigned long long sid, int type)
{
    int n = 0;
    for (int i = 1; i <= HANDLES; i++)
        if (handles[i].recording && is_ts(handles[i].rec_type) == timeshift && (!sid || handles[i].sid == sid) && (type < 0 || handles[i].rec_type == type))
            n++;
    return n;
}

static void send_signal(int h, int state)
{
    ps_signal s;
    memset(&s, 0, sizeof(s));
    s.type = 1; /* RecordStateChange */
    s.handle = h;
    s.service_id = handles[h].sid;
    if (handles[h].file >= 0)
        snprintf(s.uri, sizeof(s.uri), "%s", files[handles[h].file].path);
    s.data = state;
    for (int i = 0; i < 4; i++)
        if (callbacks[i].fn)
            callbacks[i].fn(s, callbacks[i].user);
}

static int new_file(struct handle *hd)
{
    struct device *d = device_of(default_dev);
    for (int i = 0; d && d->avail > 0 && i < FILES; i++)
        if (!files[i].path[0]) {
            memset(&files[i], 0, sizeof(files[i]));
            snprintf(files[i].path, SB, "/rec/%d.ts", ++file_serial);
            files[i].sid = hd->sid;
            files[i].recording = 1;
            files[i].start = (unsigned int)time(NULL);
            return hd->file = i;
        }
    return -1;
}

int svc_pvr_service_init(void) { return 0; }
int svc_pvr_service_destroy(void) { return 0; }

int svc_pvr_get_handle(int *h)
{
    for (int i = 1; i <= HANDLES; i++)
        if (!handles[i].used) {
            memset(&handles[i], 0, sizeof(handles[i]));
            handles[i].used = 1;
            handles[i].file = -1;
            return *h = i, 0;
        }
    return -1;
}

int svc_pvr_get_handle_for_record(int *list, int length, int *count)
{
    *count = 0;
    for (int i = 1; i <= HANDLES && *count < length; i++)
        if (handles[i].used && !handles[i].recording)
            list[(*count)++] = i;
    return 0;
}

int svc_pvr_get_handle_for_playback(int *h)
{
    for (int i = 1; i <= HANDLES; i++)
        if (handles[i].used && !handles[i].playing)
            return *h = i, 0;
    return -1;
}

int svc_pvr_play_start(int h, const char *uri, int start_pos)
{
    struct handle *hd = handle_of(h);
    struct file *f = file_of(uri);
    if (!hd || !uri || strlen(uri) >= sizeof(hd->uri))
        return -1;
    strcpy(hd->uri, uri);
    hd->pos = start_pos;
    hd->speed = 1;
    hd->playing = 1;
    if (f)
        f->play_count++;
    return 0;
}

int svc_pvr_play_stop(int h)
{
    struct handle *hd = handle_of(h);
    struct file *f;
    if (!hd || !hd->playing)
        return -1;
    if ((f = file_of(hd->uri)))
        f->resume_pos = hd->pos;
    hd->playing = 0;
    hd->uri[0] = '\0';
    return 0;
}

int svc_pvr_play_stop_all(void)
{
    for (int i = 1; i <= HANDLES; i++)
        if (handles[i].playing)
            svc_pvr_play_stop(i);
    return 0;
}

static struct handle *player(int h)
{
    struct handle *hd = handle_of(h);
    return hd && hd->playing ? hd : NULL;
}

int svc_pvr_play_pause(int h) { struct handle *hd = player(h); return hd ? (hd->speed = 0) : -1; }
int svc_pvr_play_resume(int h) { struct handle *hd = player(h); return hd ? (hd->speed = 1, 0) : -1; }
int svc_pvr_step_frame(int h) { struct handle *hd = player(h); return hd && hd->speed == 0 ? (hd->pos++, 0) : -1; }

int svc_pvr_play_forward(int h, unsigned int type)
{
    struct handle *hd = player(h);
    return hd && type >= 1 && type <= 10 ? (hd->speed = (int)type), 0 : -1;
}

int svc_pvr_play_rewind(int h, unsigned int type)
{
    struct handle *hd = player(h);
    return hd && type >= 13 && type <= 22 ? (hd->speed = 12 - (int)type), 0 : -1;
}

int svc_pvr_play_skip(int h, unsigned int type, int pos, int rate)
{
    struct handle *hd = player(h);
    struct file *f;
    if (!hd || type > 1)
        return -1;
    hd->pos = type == 0 ? pos : hd->pos + pos;
    if (hd->pos < 0)
        hd->pos = 0;
    if ((f = file_of(hd->uri)) && hd->pos > (int)file_duration(f))
        hd->pos = (int)file_duration(f);
    return 0;
}

int svc_pvr_get_progress(int h, unsigned int *result, long long *pos, long long *duration)
{
    struct handle *hd = player(h);
    struct file *f;
    if (!hd)
        return -1;
    f = file_of(hd->uri);
    *result = 0;
    *pos = hd->pos;
    *duration = f ? file_duration(f) : 0;
    return 0;
}

int svc_pvr_is_playing_multimedia(unsigned int *result)
{
    int n = 0;
    for (int i = 1; i <= HANDLES; i++)
        n += handles[i].playing;
    return answer(result, n);
}

int svc_pvr_record_start(int h, unsigned long long sid, int type)
{
    struct handle *hd = handle_of(h);
    if (!hd || hd->recording || (!sid && !(sid = current_sid)) || type < REC_NORMAL || type > REC_TIMER)
        return -1;
    hd->sid = sid;
    if (!is_ts(type) && new_file(hd) < 0)
        return -1;
    hd->recording = 1;
    hd->rec_type = type;
    current_sid = sid;
    send_signal(h, 1);
    return 0;
}

int svc_pvr_record_stop(int h)
{
    struct handle *hd = handle_of(h);
    if (!hd || !hd->recording)
        return -1;
    if (hd->file >= 0) {
        files[hd->file].duration = file_duration(&files[hd->file]);
        files[hd->file].recording = 0;
    }
    hd->recording = 0;
    send_signal(h, 0);
    hd->file = -1;
    return 0;
}

int svc_pvr_release_handle(int h)
{
    struct handle *hd = handle_of(h);
    if (!hd)
        return -1;
    svc_pvr_play_stop(h);
    svc_pvr_record_stop(h);
    hd->used = 0;
    return 0;
}

int svc_pvr_switch_to_record(int h, unsigned int switch_type)
{
    struct handle *hd = handle_of(h);
    if (!hd || !hd->recording || !is_ts(hd->rec_type) || new_file(hd) < 0)
        return -1;
    hd->rec_type = REC_NORMAL;
    return 0;
}

int svc_pvr_stop_pvr(int h)
{
    struct handle *hd = handle_of(h);
    if (!hd)
        return -1;
    svc_pvr_play_stop(h);
    if (hd->recording && is_ts(hd->rec_type))
        svc_pvr_record_stop(h);
    return 0;
}

int svc_pvr_set_recording_duration(int h, int minutes)
{
    struct handle *hd = handle_of(h);
    return hd && hd->recording ? (hd->rec_minutes = minutes), 0 : -1;
}

int svc_pvr_get_recording_duration(int h, int *minutes)
{
    struct handle *hd = handle_of(h);
    return hd && hd->recording ? (*minutes = hd->rec_minutes), 0 : -1;
}

int svc_pvr_is_recording(unsigned long long sid, unsigned int *r) { return answer(r, count_recordings(0, sid, -1)); }
int svc_pvr_is_timeshifting(unsigned long long sid, unsigned int *r) { return answer(r, count_recordings(1, sid, -1)); }
int svc_pvr_is_timer_recording(unsigned long long sid, unsigned int *r) { return answer(r, count_recordings(0, sid, REC_TIMER)); }
int svc_pvr_is_recording_now(unsigned int *r) { return answer(r, count_recordings(0, 0, -1)); }
int svc_pvr_is_timeshifting_now(unsigned int *r) { return answer(r, count_recordings(1, 0, -1)); }
int svc_pvr_get_current_recording_count(int *count) { return *count = count_recordings(0, 0, -1), 0; }
int svc_pvr_get_current_service_id(unsigned long long *sid) { return current_sid ? (*sid = current_sid), 0 : -1; }

int svc_pvr_get_recording_uri(int h, char *uri)
{
    struct handle *hd = handle_of(h);
    if (!hd || hd->file < 0)
        return -1;
    put(uri, files[hd->file].path);
    return 0;
}

int svc_pvr_get_inf_uri(int h, char *uri)
{
    struct handle *hd = handle_of(h);
    if (!hd || hd->file < 0)
        return -1;
    snprintf(uri, SB, "%s.inf", files[hd->file].path);
    return 0;
}

int svc_pvr_precheck_recording_available(unsigned long long sid, int type, unsigned int *result)
{
    struct device *d = device_of(default_dev);
    if (!sid && !current_sid)
        *result = 9; /* InvalidServiceId */
    else if (!is_ts(type) && !d)
        *result = 101; /* NoDevice */
    else if (!is_ts(type) && d->avail <= 0)
        *result = 8; /* NotEnoughSpace */
    else if (count_recordings(0, 0, -1) + count_recordings(1, 0, -1) >= TUNERS)
        *result = 11; /* NotEnoughRecorder */
    else
        *result = 0;
    return 0;
}

int svc_pvr_is_ch_change_available_on_recording(unsigned long long sid, unsigned int *r)
{
    return answer(r, count_recordings(0, sid, -1) || count_recordings(0, 0, -1) < TUNERS);
}

int svc_pvr_is_source_change_available_on_recording(int source_type, unsigned int *r) { return answer(r, !count_recordings(0, 0, -1)); }
int svc_pvr_is_all_descrambled(unsigned int *r) { return answer(r, 1); }
int svc_pvr_set_ts_auto_start_flag(int flag) { ts_auto_start = flag; return 0; }
int svc_pvr_get_ts_auto_start_flag(unsigned int *flag) { *flag = ts_auto_start; return 0; }

int svc_pvr_set_default_rec_device(int h) { return rec_index(h) >= 0 ? (default_dev = h), 0 : -1; }
int svc_pvr_get_default_rec_device(int *h) { return *h = default_dev, 0; }
int svc_pvr_get_rec_device_key_by_index(int index, int *key) { return (*key = rec_key(index)) >= 0 ? 0 : -1; }
int svc_pvr_get_rec_default_dev_index(int *index) { return (*index = rec_index(default_dev)) >= 0 ? 0 : -1; }

int svc_pvr_get_potential_rec_dev(int *h)
{
    for (int i = 0; i < DEVICES; i++)
        if (devices[i].rec && devices[i].handle != default_dev)
            return *h = devices[i].handle, 0;
    return -1;
}

int svc_pvr_get_next_def_rec_dev(int *h)
{
    int key = rec_key(rec_index(default_dev) + 1);
    default_dev = key >= 0 ? key : rec_key(0);
    return *h = default_dev, 0;
}

static int list_devices(int *list, int length, int *count, int rec_only)
{
    *count = 0;
    for (int i = 0; i < DEVICES && *count < length; i++)
        if (!rec_only || devices[i].rec)
            list[(*count)++] = devices[i].handle;
    return 0;
}

int svc_pvr_get_device_list(int *list, int length, int *count) { return list_devices(list, length, count, 0); }
int svc_pvr_get_rec_device_list(int *list, int length, int *count) { return list_devices(list, length, count, 1); }
int svc_pvr_get_dev_total(int *total) { return *total = DEVICES, 0; }
int svc_pvr_get_rec_dev_total(int *total) { int l[DEVICES]; return list_devices(l, DEVICES, total, 1); }

int svc_pvr_get_device_info(int h, ps_device_info *info)
{
    struct device *d = device_of(h);
    if (!d)
        return -1;
    memset(info, 0, sizeof(*info));
    info->type = d->type;
    info->fs = d->fs;
    snprintf(info->name, sizeof(info->name), "%s", d->name);
    snprintf(info->product, sizeof(info->product), "%s", d->product);
    snprintf(info->mnt, sizeof(info->mnt), "%s", d->mnt);
    info->total = d->total;
    info->avail = d->avail;
    return 0;
}

int svc_pvr_get_rec_dev_name(int key, char *name)
{
    struct device *d = device_of(key);
    return d && d->rec ? put(name, d->name), 0 : -1;
}

int svc_pvr_get_default_rec_dev_name(char *name) { return svc_pvr_get_rec_dev_name(default_dev, name); }

int svc_pvr_get_rec_product_name(const char *mnt, char *name)
{
    for (int i = 0; mnt && i < DEVICES; i++)
        if (strcmp(devices[i].mnt, mnt) == 0)
            return put(name, devices[i].product), 0;
    return -1;
}

int svc_pvr_get_rec_dev_capacity(long long *total, long long *avail)
{
    struct device *d = device_of(default_dev);
    return d ? (*total = d->total, *avail = d->avail, 0) : -1;
}

int svc_pvr_is_exist_rec_device(unsigned int *r) { return answer(r, rec_key(0) >= 0); }
int svc_pvr_is_available_device(unsigned int *r) { return answer(r, device_of(default_dev) && device_of(default_dev)->avail > 0); }
int svc_pvr_is_recording_available(unsigned int *r) { return svc_pvr_is_available_device(r); }
int svc_pvr_get_max_recordable_time(int *hours)
{
    struct device *d = device_of(default_dev);
    return d ? (*hours = (int)(d->avail / 3600000)), 0 : -1; /* about 1000 KB a second */
}

int svc_pvr_get_pvr_file_info(const char *path, pvr_file_info *info)
{
    struct file *f = file_of(path);
    if (!f)
        return -1;
    memset(info, 0, sizeof(*info));
    info->version = 20;
    snprintf(info->channel_num, sizeof(info->channel_num), "%llu", f->sid);
    info->start_time = f->start;
    info->duration = file_duration(f);
    info->resume_pos = f->resume_pos;
    return 0;
}

int svc_pvr_delete_record_file(const char *path, unsigned int *r)
{
    struct file *f = file_of(path);
    if (!f)
        return answer(r, 0) - 1;
    if (!f->recording)
        f->path[0] = '\0';
    return answer(r, !f->path[0]);
}

int svc_pvr_is_file_recorded_local(const char *path, unsigned int *r) { return answer(r, file_of(path) != NULL); }
int svc_pvr_is_recording_file(const char *path, unsigned int *r) { struct file *f = file_of(path); return answer(r, f && f->recording); }
int svc_pvr_is_support_pvr(unsigned int *r) { return answer(r, 1); }

int svc_pvr_get_system_record_num(int *count)
{
    *count = 0;
    for (int i = 0; i < FILES; i++)
        *count += files[i].path[0] != '\0';
    return 0;
}

int svc_pvr_get_ci_thumb_type(const char *path, unsigned int *thumb_type, unsigned int *r)
{
    return file_of(path) ? (*thumb_type = 0, answer(r, 1)) : answer(r, 0) - 1;
}

int svc_pvr_get_content_info(const char *path, unsigned int *info_type, int *play_count, unsigned int *r)
{
    struct file *f = file_of(path);
    if (!f)
        return answer(r, 0) - 1;
    *info_type = 0; /* NoCicamInfo */
    *play_count = f->play_count;
    return answer(r, 1);
}

int svc_pvr_is_this_whole_file_exceeded_retention_limit(const char *path, unsigned int *r) { return file_of(path) ? answer(r, 0) : -1; }
int svc_pvr_is_blocked_by_parental_control(const char *path, unsigned int *r) { return file_of(path) ? answer(r, 0) : -1; }

int svc_pvr_get_expired_content_sections(const char *path, void *sections, int *length, unsigned int *r)
{
    if (!file_of(path))
        return answer(r, 0) - 1;
    *length = 0;
    return answer(r, 1);
}

int svc_pvr_is_thumbnail_valid(const char *path, int pos, unsigned int *r)
{
    struct file *f = file_of(path);
    return f ? answer(r, pos >= 0 && (unsigned int)pos <= file_duration(f)) : -1;
}

int svc_pvr_register_signal_cb(signal_cb fn, void *user)
{
    for (int i = 0; fn && i < 4; i++)
        if (!callbacks[i].fn) {
            callbacks[i].fn = fn;
            callbacks[i].user = user;
            return 0;
        }
    return -1;
}

int svc_pvr_unregister_signal_cb(signal_cb fn)
{
    for (int i = 0; fn && i < 4; i++)
        if (callbacks[i].fn == fn)
            return callbacks[i].fn = NULL, 0;
    return -1;
}
