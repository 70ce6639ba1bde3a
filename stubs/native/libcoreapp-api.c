/* Stand-in for the TV's /usr/lib/libcoreapp-api.so: the subtitle and audio languages of the current service. */
#include <string.h>

#define CORE_MAX_LANG 16
static int core_subtitles[CORE_MAX_LANG], core_subtitle_count;
static int core_audio[CORE_MAX_LANG], core_audio_count;

/* "eng,fra" -> each ISO 639 code packed into an int, three 8-bit characters. */
static int core_parse(const char *list, int *codes)
{
    int n = 0;
    for (const char *p = list; p && *p && n < CORE_MAX_LANG; p += strcspn(p, ",") + (p[strcspn(p, ",")] ? 1 : 0)) {
        int code = 0;
        for (size_t i = 0; i < 3 && i < strcspn(p, ","); i++)
            code = code << 8 | (unsigned char)p[i];
        codes[n++] = code;
    }
    return n;
}

static int core_at(const int *codes, int count, int index)
{
    return index >= 0 && index < count ? codes[index] : -1;
}

int get_size_of_subtitle_list(void) { return core_subtitle_count; }
int get_size_of_audio_list(void) { return core_audio_count; }
int get_subtitle_language_code_for_index(int index) { return core_at(core_subtitles, core_subtitle_count, index); }
int get_audio_language_code_for_index(int index) { return core_at(core_audio, core_audio_count, index); }

/* The platform's part: a service is tuned whose stream carries these subtitle and audio languages. */
void standin_coreapp_tune(const char *subtitles, const char *audio)
{
    core_subtitle_count = core_parse(subtitles, core_subtitles);
    core_audio_count = core_parse(audio, core_audio);
}
