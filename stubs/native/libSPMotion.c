/* Stand-in for the TV's libSPMotion.so: 2-D motions from a point to a point over a duration, stepped by the caller. */
#include <stdlib.h>

typedef struct { float from_x, from_y, to_x, to_y; int type; float duration; } sp_attr;
typedef void (*sp_stop_cb)(void);
typedef struct { int used, playing, ended; sp_attr attr; float elapsed_ms; sp_stop_cb stop; } sp_motion;

static sp_motion *motions;
static int motion_count;

static sp_motion *sp_get(int id)
{
    return id >= 0 && id < motion_count && motions[id].used ? &motions[id] : NULL;
}

static float sp_progress(sp_motion *m)
{
    float t = m->attr.duration > 0 ? m->elapsed_ms / m->attr.duration : 1;
    return t > 1 ? 1 : t;
}

int __sphysics_CrateAnimation(sp_attr attr)
{
    int id = 0;
    while (id < motion_count && motions[id].used)
        id++;
    if (id == motion_count)
        motions = realloc(motions, sizeof(sp_motion) * ++motion_count);
    motions[id] = (sp_motion){ 1, 0, 0, attr, 0, NULL };
    return id;
}

void __sphysics_ModifyAnimation(int id, sp_attr attr)
{
    sp_motion *m = sp_get(id);
    if (m)
        m->attr = attr;
}

void __sphysics_DeleteAnimation(int id)
{
    sp_motion *m = sp_get(id);
    if (m)
        m->used = 0;
}

void __sphysics_PlayAnimtion(int id)
{
    sp_motion *m = sp_get(id);
    if (!m)
        return;
    if (m->ended)
        m->elapsed_ms = 0, m->ended = 0;
    m->playing = 1;
}

void __sphysics_PauseAnimation(int id)
{
    sp_motion *m = sp_get(id);
    if (m)
        m->playing = 0;
}

void __sphysics_StopAnimation(int id)
{
    sp_motion *m = sp_get(id);
    if (m)
        m->playing = 0, m->elapsed_ms = 0, m->ended = 0;
}

/* delta in seconds, duration in milliseconds; the stop callback runs once, when the motion reaches its end. */
void __sphysics_UpdateAnimation(int id, float delta)
{
    sp_motion *m = sp_get(id);
    if (!m || !m->playing)
        return;
    m->elapsed_ms += delta * 1000;
    if (sp_progress(m) >= 1) {
        m->playing = 0, m->ended = 1;
        if (m->stop)
            m->stop();
    }
}

float __sphysics_GetX(int id)
{
    sp_motion *m = sp_get(id);
    return m ? m->attr.from_x + (m->attr.to_x - m->attr.from_x) * sp_progress(m) : 0;
}

float __sphysics_GetY(int id)
{
    sp_motion *m = sp_get(id);
    return m ? m->attr.from_y + (m->attr.to_y - m->attr.from_y) * sp_progress(m) : 0;
}

int __sphysics_GetXi(int id)
{
    float x = __sphysics_GetX(id);
    return (int)(x < 0 ? x - 0.5f : x + 0.5f);
}

int __sphysics_GetYi(int id)
{
    float y = __sphysics_GetY(id);
    return (int)(y < 0 ? y - 0.5f : y + 0.5f);
}

float __sphysics_CB_AnimationStop(int id, sp_stop_cb stop)
{
    sp_motion *m = sp_get(id);
    if (m)
        m->stop = stop;
    return 0;
}
