/* Stand-in for the TV's tts.so text-to-speech engine: per handle a state and the queued utterances; nothing is spoken. */
#include <stdlib.h>
#include <string.h>

enum { CREATED, READY, PLAYING };
struct tts { int state, mode, next_id, count; char *text[32]; };

int tts_create(struct tts **h) { *h = calloc(1, sizeof(struct tts)); return 0; }
int tts_prepare(struct tts *h) { if (!h) return -22; h->state = READY; return 0; }
int tts_set_mode(struct tts *h, int mode) { if (!h || h->state != CREATED) return -22; h->mode = mode; return 0; }

int tts_stop(struct tts *h)
{
    if (!h || h->state == CREATED)
        return -22;
    while (h->count)
        free(h->text[--h->count]);
    h->state = READY;
    return 0;
}

int tts_destroy(struct tts *h)
{
    if (!h)
        return -22;
    tts_stop(h);
    free(h);
    return 0;
}

int tts_add_text(struct tts *h, const char *text, const char *lang, int voice, int speed, int *uttid)
{
    if (!h || h->state == CREATED || !text || h->count == 32)
        return -22;
    h->text[h->count++] = strdup(text);
    *uttid = ++h->next_id;
    return 0;
}

int tts_play(struct tts *h)
{
    if (!h || h->state != READY || !h->count)
        return -22;
    h->state = PLAYING;
    return 0;
}
