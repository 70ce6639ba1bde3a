/* Stand-in for the TV's tts.so: a text-to-speech handle queues texts; play speaks them (to standard error), stop drops them. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

struct tts { int state, next_id; char text[4096]; };

int tts_create(struct tts **h) { return (*h = calloc(1, sizeof(struct tts))) ? 0 : -12; }
int tts_destroy(struct tts *h) { free(h); return 0; }
int tts_set_mode(struct tts *h, int mode) { return h ? 0 : -22; }
int tts_prepare(struct tts *h) { return h ? (h->state = 1, 0) : -22; }
int tts_stop(struct tts *h) { return h ? (h->text[0] = 0, h->state = 1, 0) : -22; }

int tts_add_text(struct tts *h, const char *text, const char *lang, int voice, int speed, int *uttid)
{
    if (!h || !text)
        return -22;
    size_t len = strlen(h->text);
    snprintf(h->text + len, sizeof h->text - len, "%s%s", len ? " " : "", text);
    *uttid = ++h->next_id;
    return 0;
}

int tts_play(struct tts *h)
{
    if (!h || h->state == 0)
        return -38;
    h->state = 2;
    fprintf(stderr, "tts: %s\n", h->text);
    return 0;
}
