/* Stand-in for the TV's /usr/lib/libhdmicec-api.so.0: HDMI-CEC control of the devices plugged into the TV's HDMI ports. */
#include <stdint.h>
#include <string.h>

#define CEC_MAX 8
#define CEC_TYPE_TUNER 3
#define CEC_TYPE_AUDIO 5
#define CEC_TV_VENDOR 0x123456
struct cec_dev { char name[64]; int port, la, type, vendor, power; };
static struct cec_dev cec_plugged[CEC_MAX], cec_found[CEC_MAX];
static int cec_nplugged, cec_nfound;
static int cec_proxy, cec_enabled, cec_virtual, cec_searching, cec_other_module, cec_mls;
static int cec_active = -1, cec_tv_active, cec_sound_mode, cec_last_key = -1, cec_key_down;
static int cec_option[6];
static void (*cec_handlers[64])(void *msg, void *ud);

static struct cec_dev *cec_on_port(int port)
{
    for (int i = 0; i < cec_nfound; i++)
        if (cec_found[i].port == port)
            return &cec_found[i];
    return NULL;
}

static struct cec_dev *cec_receiver(void)
{
    for (int i = 0; i < cec_nfound; i++)
        if (cec_found[i].type == CEC_TYPE_AUDIO)
            return &cec_found[i];
    return NULL;
}

static struct cec_dev *cec_index(int idx) { return idx >= 0 && idx < cec_nfound ? &cec_found[idx] : NULL; }
static struct cec_dev *cec_active_dev(void) { return cec_tv_active ? NULL : cec_on_port(cec_active); }

/* Names go into the caller's 256-byte buffer as UTF-16, the form the C# reads them in. */
static int cec_write_name(uint16_t **out, const char *name)
{
    int i = 0;
    for (; name && name[i] && i < 127; i++)
        (*out)[i] = (unsigned char)name[i];
    (*out)[i] = 0;
    return name ? 0 : -1;
}

static const char *cec_type_name(int type)
{
    static const char *names[] = { "TV", "Recorder", "Reserved", "Tuner", "Playback", "AudioSystem" };
    return type >= 0 && type <= 5 ? names[type] : "Unknown";
}

void cec_init_proxy(void) { cec_proxy = 1; }
void cec_close_proxy(void) { cec_proxy = 0; }

int cec_subscribe_signal(int id, void (*cb)(void *, void *), void *ud)
{
    if (id < 0 || id >= 64 || !cb)
        return -1;
    cec_handlers[id] = cb;
    (void)ud;
    return 0;
}

int cec_unsubscribe_signal(int id)
{
    if (id < 0 || id >= 64)
        return -1;
    cec_handlers[id] = NULL;
    return 0;
}

int cec_is_enable(void) { return cec_enabled; }
int cec_set_enable(int on) { cec_enabled = on; return 0; }
int cec_set_virtual_enable(int on) { cec_virtual = on; return 0; }
int cec_check_status(int status) { return cec_enabled == status; }
int cec_check_processing(void) { return cec_searching; }
int cec_determine(void) { return cec_enabled || cec_virtual; }

int cec_send_key_to_hdmicec(int key)
{
    if (!cec_enabled || !cec_active_dev())
        return -1;
    cec_last_key = key;
    cec_key_down = 1;
    return 0;
}

int cec_release_key_to_hdmicec(int key)
{
    if (!cec_key_down || key != cec_last_key)
        return -1;
    cec_key_down = 0;
    return 0;
}

int cec_release_key_to_other_module(int on_off) { cec_other_module = on_off; return 0; }

int cec_check_remocon_key(const char *name)
{
    static const char *keys[] = { "POWER", "VOLUP", "VOLDOWN", "MUTE", "PLAY", "PAUSE", "STOP", "UP", "DOWN", "LEFT", "RIGHT", "ENTER", "RETURN" };
    for (size_t i = 0; name && i < sizeof keys / sizeof keys[0]; i++)
        if (strncmp(name, keys[i], strlen(keys[i]) + 1) == 0)
            return 1;
    return 0;
}

int cec_start_device_searching(void)
{
    if (!cec_enabled)
        return -1;
    cec_searching = 1;
    memcpy(cec_found, cec_plugged, sizeof cec_found);
    cec_nfound = cec_nplugged;
    return 0;
}

int cec_stop_device_searching(void) { cec_searching = 0; return 0; }

int cec_get_device_count(int with_receiver, int *count)
{
    int n = 0;
    for (int i = 0; i < cec_nfound; i++)
        n += with_receiver || cec_found[i].type != CEC_TYPE_AUDIO;
    *count = n;
    return 0;
}

int cec_get_device_port_num(int idx, int *port)
{
    struct cec_dev *d = cec_index(idx);
    *port = d ? d->port : -1;
    return d ? 0 : -1;
}

int cec_get_device_name(int idx, uint16_t **name)
{
    struct cec_dev *d = cec_index(idx);
    return cec_write_name(name, d ? d->name : NULL);
}

int cec_get_device_type(int idx, uint16_t **type)
{
    struct cec_dev *d = cec_index(idx);
    return cec_write_name(type, d ? cec_type_name(d->type) : NULL);
}

int cec_get_active_device_name(uint16_t **name)
{
    struct cec_dev *d = cec_active_dev();
    return cec_write_name(name, d ? d->name : NULL);
}

int cec_get_device_name_by_logical_address(int la, uint16_t **name)
{
    for (int i = 0; i < cec_nfound; i++)
        if (cec_found[i].la == la)
            return cec_write_name(name, cec_found[i].name);
    return cec_write_name(name, NULL);
}

int cec_get_device_info_by_hdmi_port(int port, uint16_t **name, int *la, int *vendor)
{
    struct cec_dev *d = cec_on_port(port);
    *la = d ? d->la : -1;
    *vendor = d ? d->vendor : -1;
    return cec_write_name(name, d ? d->name : NULL);
}

int cec_is_active_source(int idx) { struct cec_dev *d = cec_index(idx); return d && d == cec_active_dev(); }
int cec_has_active_source(void) { return cec_tv_active || cec_active_dev() != NULL; }
int cec_set_active_source(void) { cec_tv_active = 1; return cec_enabled ? 0 : -1; }

static int cec_route(int port)
{
    if (!cec_enabled || !cec_on_port(port))
        return -1;
    cec_active = port;
    cec_tv_active = 0;
    return 0;
}

int cec_send_routing_change(int from, int to) { (void)from; return cec_route(to); }
int cec_set_device_stream_path_by_hdmi_port(int port) { return cec_route(port); }

int cec_process_media_play(void)
{
    struct cec_dev *d = cec_active_dev();
    if (!d)
        return -1;
    d->power = 1;
    return 0;
}

int cec_give_osd_name(void) { return cec_enabled ? 0 : -1; }

int cec_is_only_receiver_connected(int port)
{
    struct cec_dev *d = cec_on_port(port);
    return d && d->type == CEC_TYPE_AUDIO;
}

int cec_is_receiver_available(void) { return cec_receiver() != NULL; }

int cec_set_receiver_power_onoff(int on)
{
    struct cec_dev *r = cec_receiver();
    if (!cec_enabled || !r)
        return -1;
    r->power = on ? 1 : 0;
    return 0;
}

int cec_set_receiver_on(void) { return cec_set_receiver_power_onoff(1); }
int cec_set_receiver_off(void) { return cec_set_receiver_power_onoff(0); }
int cec_toggle_receiver(void) { struct cec_dev *r = cec_receiver(); return cec_set_receiver_power_onoff(r && !r->power); }
int cec_get_receiver_power_status(void) { struct cec_dev *r = cec_receiver(); return r ? r->power : -1; }
int cec_is_volume_control_enable(void) { struct cec_dev *r = cec_receiver(); return r && r->power; }
int cec_is_receiver_same_vender(void) { struct cec_dev *r = cec_receiver(); return r && r->vendor == CEC_TV_VENDOR; }
int cec_is_mls_receiver_manual_option_available(void) { return cec_receiver() != NULL; }
int cec_mls_exit(int flag) { cec_mls = flag; return 0; }

int cec_set_sound_mode(int mode)
{
    if (!cec_is_volume_control_enable())
        return -1;
    cec_sound_mode = mode;
    return 0;
}

int cec_send_receiver_option_data(int p1, int p2, int p3, int p4, int p5, int size)
{
    int data[6] = { p1, p2, p3, p4, p5, size };
    if (!cec_receiver() || size < 0 || size > 5)
        return -1;
    memcpy(cec_option, data, sizeof data);
    return 0;
}

int cec_power_off_proc(void)
{
    if (!cec_enabled)
        return -1;
    for (int i = 0; i < cec_nfound; i++)
        cec_found[i].power = 0;
    return 0;
}

int cec_get_activated_device_power_status(void) { struct cec_dev *d = cec_active_dev(); return d ? d->power : -1; }
int cec_get_device_power_status_by_hdmi_port(int port) { struct cec_dev *d = cec_on_port(port); return d ? d->power : -1; }
int cec_get_device_available_tv_remocon(int port) { struct cec_dev *d = cec_on_port(port); return d && d->power && d->type != CEC_TYPE_AUDIO; }

int cec_is_tuner_device(void) { struct cec_dev *d = cec_active_dev(); return d && d->type == CEC_TYPE_TUNER; }

int cec_get_tuner_device_port(void)
{
    for (int i = 0; i < cec_nfound; i++)
        if (cec_found[i].type == CEC_TYPE_TUNER)
            return cec_found[i].port;
    return -1;
}

int cec_has_tuner(void) { return cec_get_tuner_device_port() >= 0; }

int cec_factory_test_start(void) { return cec_proxy ? 0 : -1; }

/* The gtest hook: takes in the plugged devices without a search. */
int cec_set_device_info_for_gtest(void)
{
    memcpy(cec_found, cec_plugged, sizeof cec_found);
    cec_nfound = cec_nplugged;
    return 0;
}

/* The platform's part: a device is plugged into an HDMI port (replacing what was there); a search then finds it. */
void standin_hdmicec_plug(int port, int la, int type, int vendor, const char *name)
{
    int i = 0;
    while (i < cec_nplugged && cec_plugged[i].port != port)
        i++;
    if (i == CEC_MAX)
        return;
    cec_nplugged += i == cec_nplugged;
    struct cec_dev d = { "", port, la, type, vendor, 1 };
    strncpy(d.name, name ? name : "", sizeof d.name - 1);
    cec_plugged[i] = d;
}
