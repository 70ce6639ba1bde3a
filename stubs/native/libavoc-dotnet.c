/* Stand-in for the TV's libavoc-dotnet.so: keeps picture, sound, game, senior, welcome and HDR modes; a set fires its signal's callbacks. */
#include <string.h>

typedef void (*avoc_cb)(void *elem, int value, void *data);
struct reg { char signal[32]; avoc_cb cb; void *data; };
static struct reg regs[16];
static int reg_count;
static int picture = 65537, sound = 1, game, senior, welcome, hdr;

static void emit(const char *signal, int value)
{
    for (int i = 0; i < reg_count; i++)
        if (strcmp(regs[i].signal, signal) == 0)
            regs[i].cb(NULL, value, regs[i].data);
}

static int set_mode(int *slot, int value, int max, const char *signal)
{
    if (value < 0 || value >= max)
        return -2;
    if (*slot == value)
        return 1;
    *slot = value;
    if (signal)
        emit(signal, value);
    return 0;
}

int avoc_register_callback_id(const char *signal, avoc_cb cb, void *data)
{
    if (!signal || !cb || strlen(signal) >= sizeof(regs[0].signal) || reg_count >= 16)
        return -2;
    strcpy(regs[reg_count].signal, signal);
    regs[reg_count].cb = cb;
    regs[reg_count++].data = data;
    return 0;
}

int avoc_unregister_callback_id(void *data)
{
    int n = 0;
    for (int i = 0; i < reg_count; i++)
        if (regs[i].data != data)
            regs[n++] = regs[i];
    reg_count = n;
    return 0;
}

int avoc_set_picture_mode(int id, int mode, int save) { return set_mode(&picture, mode, 16777215, "picture-mode-changed"); }
int avoc_get_picture_mode(int id, int *mode, int save) { *mode = picture; return 0; }
int avoc_set_sound_mode(int mode, int save) { return set_mode(&sound, mode, 17, "sound-mode-changed"); }
int avoc_get_sound_mode(int *mode, int save) { *mode = sound; return 0; }
int avoc_set_game_mode(int id, int save, int mode) { return set_mode(&game, mode, 3, NULL); }
int avoc_get_game_mode(int id, int save, int *mode) { *mode = game; return 0; }
int avoc_set_senior_mode(int on) { return set_mode(&senior, on, 2, NULL); }
int avoc_get_senior_mode(int *on) { *on = senior; return 0; }
int avoc_set_welcome_mode(int on) { return set_mode(&welcome, on, 2, NULL); }
int avoc_get_hdr_status(int *on) { *on = hdr; return 0; }
int avoc_check_senior_mode(void) { return senior; }
int avoc_check_picture_mode(int id) { return picture == 65537; }
int avoc_check_picture_mode_by_mode(int id, int mode) { return picture == mode; }
int avoc_check_game_mode(int id) { return game != 0; }
int avoc_check_sound_mode(void) { return sound == 1; }
int avoc_check_sound_mode_by_mode(int mode) { return sound == mode; }

/* The platform's part: HDR content starts or stops. */
void standin_avoc_dotnet_set_hdr(int on) { set_mode(&hdr, on != 0, 2, "hdr-mode-changed"); }
