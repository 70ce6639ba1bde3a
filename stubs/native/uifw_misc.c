/* Stand-in for the TV's uifw_misc.so.0: colour pick on the video plane; standin_uifw_misc_video_colour plays the video's colour under each picked area. */
#include <string.h>

typedef void (*pick_cb)(void *data, int r, int g, int b, int status);
struct pick_info { int x, y, w, h; void *data; pick_cb cb; };
static struct pick_info picks[16];
static int used[16];

int ua_videocolorpick_subscribe(struct pick_info *info)
{
    for (int i = 0; info && info->cb && i < 16; i++)
        if (!used[i])
            return picks[i] = *info, used[i] = 1, i;
    return -1;
}

int ua_videocolorpick_unsubscribe(int id)
{
    if (id < 0 || id >= 16 || !used[id])
        return -1;
    used[id] = 0;
    return 0;
}

/* The video shows colour (r, g, b) over the area x, y, w, h: every pick overlapping it gets the colour. */
void standin_uifw_misc_video_colour(int x, int y, int w, int h, int r, int g, int b)
{
    for (int i = 0; i < 16; i++)
        if (used[i] && picks[i].x < x + w && x < picks[i].x + picks[i].w && picks[i].y < y + h && y < picks[i].y + picks[i].h)
            picks[i].cb(picks[i].data, r, g, b, 0);
}
