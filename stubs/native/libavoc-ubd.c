/* Stand-in for the TV's libavoc-ubd.so: keeps the AV pipeline's picture mode, digital output, sync delay, dual-HDMI out and HDR settings. */
#include <string.h>

typedef void (*ubd_cb)(void *elem, int value, void *data);
struct ubd_reg { char signal[32]; ubd_cb cb; void *data; };
static struct ubd_reg regs[16];
static int reg_count;
static int picture, digital_output, sync_delay, dual_hdmi, graphic_hdr, hdr;

static void emit(const char *signal, int value)
{
    for (int i = 0; i < reg_count; i++)
        if (strcmp(regs[i].signal, signal) == 0)
            regs[i].cb(NULL, value, regs[i].data);
}

static int set_value(int *slot, int value, int max, const char *signal)
{
    if (value < 0 || value >= max)
        return -2;
    *slot = value;
    if (signal)
        emit(signal, value);
    return 0;
}

static int get_value(int *out, int value)
{
    if (!out)
        return -2;
    *out = value;
    return 0;
}

int avoc_register_callback(const char *signal, void *cb, void *data)
{
    if (!signal || !cb || strlen(signal) >= sizeof(regs[0].signal) || reg_count >= 16)
        return -2;
    strcpy(regs[reg_count].signal, signal);
    regs[reg_count].cb = (ubd_cb)cb;
    regs[reg_count++].data = data;
    return 0;
}

int avoc_av_video_set_picture_mode(int mode) { return set_value(&picture, mode, 4, "picture-mode-changed"); }
int avoc_av_video_get_picture_mode(int *mode) { return get_value(mode, picture); }
int avoc_av_audio_set_digital_output(int mode) { return set_value(&digital_output, mode, 5, NULL); }
int avoc_av_audio_get_digital_output(int *mode) { return get_value(mode, digital_output); }
int avoc_av_audio_set_av_sync_delay(int delay) { return set_value(&sync_delay, delay, 0x7fffffff, NULL); }
int avoc_av_audio_get_av_sync_delay(int *delay) { return get_value(delay, sync_delay); }
int avoc_av_audio_set_dual_hdmi_audio_out_mode(int mode) { return set_value(&dual_hdmi, mode, 4, NULL); }
int avoc_av_audio_get_dual_hdmi_audio_out_mode(int *mode) { return get_value(mode, dual_hdmi); }
int avoc_av_hdmi_convert_graphic_to_hdr(int on) { return set_value(&graphic_hdr, on != 0, 2, NULL); }
int avoc_av_video_set_hdr_mode(int mode) { return set_value(&hdr, mode, 2, "hdr-mode-changed"); }

/* No HDMI sink is connected to this machine, so none reports the support. */
int avoc_av_hdmi_get_sink_eden_ui_supported(int port, int *info)
{
    if (port < 0 || port > 1)
        return -2;
    return get_value(info, 0);
}
