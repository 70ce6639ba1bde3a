/* Stand-in for the TV's clutter-1.0.so.0 (scene graph, main loop, signals, app lifecycle): objects keep what is set on them; no drawing. */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

enum { K_ACTOR, K_STAGE, K_TEXT, K_VIDEO, K_TIMELINE, K_TRANSITION, K_GROUP, K_CONTENT, K_PIXBUF, K_SCROLL, K_APP, K_EVENT };
/* Slots of an object's value table. */
enum { W, H, X, Y, Z, DEPTH, PX, PY, PZ, SX, SY, SZ, RX, RY, RZ, OPACITY, VISIBLE, REACTIVE, BORDER, BORDER_W, CLIP_ALLOC, CLIP, BG = CLIP + 4,
       BORDER_C = BG + 4, SHADOW_ON = BORDER_C + 4, SHADOW_OX, SHADOW_OY, SHADOW_BLUR, SHADOW_SPREAD, SHADOW_TYPE, SHADOW_C, GRAVITY = SHADOW_C + 4,
       FILTER, WRAP, BLEND_MODE, BLEND_C, TEX = BLEND_C + 16, ALPHA = TEX + 4, RAISED,
       FONT_SIZE, EDITABLE, SELECTABLE, SINGLE_LINE, CURSOR_POS, CURSOR_SIZE, CURSOR_VISIBLE, LINE_WRAP, WRAP_MODE, SPACING, ALIGN, MAX_LEN,
       ELLIPSIZE, BOLD, ITALIC, SEL_BOUND, OUTLINE_ON, OUTLINE_MODE, OUTLINE_OP, CACHE = OUTLINE_OP + 3, VALIGN, TEXT_C, SEL_C = TEXT_C + 4, OUTLINE_C = SEL_C + 4,
       DURATION = OUTLINE_C + 4, DELAY, REPEAT, AUTO_REVERSE, DIRECTION, SPEED, GAP, SCROLL_TYPE, PLAYING,
       VSTATE, VTYPE, SEEK, RATIO, AUDIO, CORNER_W, CORNER_H, NVALUES };

typedef struct obj obj;
typedef double (*progress_fn)(obj *, double, double);
struct obj {
    int kind, refs, dead;
    unsigned gid;
    double v[NVALUES];
    obj *parent, **kids, *focus, *content, *target;
    int nkids;
    char *text, *font, *name;
    double elapsed, last, wait;
    int loops, prop, nprop;
    double from[4], to[4];
    progress_fn progress;
    unsigned keysym, keycode, unicode;
};

static obj *new_obj(int kind)
{
    static unsigned gids;
    obj *o = calloc(1, sizeof(obj));
    o->kind = kind, o->refs = 1, o->gid = ++gids;
    o->v[SX] = o->v[SY] = o->v[SZ] = 1, o->v[OPACITY] = 255, o->v[VISIBLE] = 1, o->v[MAX_LEN] = 0, o->v[CURSOR_POS] = o->v[SEL_BOUND] = -1;
    o->v[TEXT_C + 3] = 255;
    return o;
}

/* Signals: handlers by object and name. */
typedef intptr_t (*sig_fn)(intptr_t, intptr_t, intptr_t, intptr_t, intptr_t);
typedef struct { obj *o; char name[40]; sig_fn fn; void *data; unsigned id; } handler;
static handler *handlers;
static int nhandlers;

unsigned clutter_glib_signal_connect_data(obj *o, const char *name, void *fn, void *data, void *destroy, void *flags)
{
    static unsigned ids;
    if (!o || !name || !fn)
        return 0;
    handlers = realloc(handlers, sizeof(handler) * (nhandlers + 1));
    handler *h = &handlers[nhandlers++];
    h->o = o, h->fn = (sig_fn)fn, h->data = data, h->id = ++ids;
    snprintf(h->name, sizeof h->name, "%s", name);
    return h->id;
}

void clutter_glib_signal_handler_disconnect(void *o, unsigned id)
{
    for (int i = 0; i < nhandlers; i++)
        if (handlers[i].id == id && id)
            handlers[i].o = NULL;
}

/* Calls each handler of o for name with n arguments, then its data; returns whether one answered true. */
static int emit(obj *o, const char *name, int n, intptr_t a, intptr_t b, intptr_t c)
{
    int handled = 0;
    for (int i = 0; i < nhandlers; i++) {
        if (handlers[i].o != o || strcmp(handlers[i].name, name))
            continue;
        intptr_t arg[5] = { (intptr_t)o, a, b, c, 0 };
        arg[n + 1] = (intptr_t)handlers[i].data;
        handled |= (int)handlers[i].fn(arg[0], arg[1], arg[2], arg[3], arg[4]) & 1;
    }
    return handled;
}

/* Events go to the target, then up its parents until a handler answers true. */
static int emit_event(obj *o, const char *name, obj *ev)
{
    for (; o; o = o->parent)
        if (emit(o, name, 1, (intptr_t)ev, 0, 0))
            return 1;
    return 0;
}

/* Memory and objects */
void *clutter_glib_memory_alloc(size_t n) { return malloc(n); }
void clutter_glib_memory_free(void *p) { free(p); }
void *clutter_glib_object_ref_sink(obj *o) { return o; }

void clutter_glib_object_unref(obj *o)
{
    if (o && --o->refs <= 0)
        o->dead = 1, o->v[PLAYING] = 0;
}

/* Actors */
static obj *last_stage;

void *clutter_actor_new(void) { return new_obj(K_ACTOR); }
void *clutter_text_new(void) { return new_obj(K_TEXT); }

void *clutter_ecore_stage_new(int w, int h, int alpha)
{
    obj *s = new_obj(K_STAGE);
    s->v[W] = w, s->v[H] = h, s->v[ALPHA] = alpha;
    return last_stage = s;
}

static int index_of(obj *p, obj *c)
{
    for (int i = 0; p && i < p->nkids; i++)
        if (p->kids[i] == c)
            return i;
    return -1;
}

static void unlink_child(obj *c)
{
    obj *p = c->parent;
    int i = index_of(p, c);
    if (i < 0)
        return;
    memmove(&p->kids[i], &p->kids[i + 1], sizeof(obj *) * (p->nkids - i - 1));
    p->nkids--;
    c->parent = NULL;
}

static void insert_child(obj *p, obj *c, int at)
{
    p->kids = realloc(p->kids, sizeof(obj *) * (p->nkids + 1));
    memmove(&p->kids[at + 1], &p->kids[at], sizeof(obj *) * (p->nkids - at));
    p->kids[at] = c, p->nkids++, c->parent = p;
}

static obj *stage_of(obj *a)
{
    while (a && a->parent)
        a = a->parent;
    return a && a->kind == K_STAGE ? a : NULL;
}

void clutter_actor_add_child(obj *p, obj *c)
{
    if (p && c && !c->parent && p != c)
        insert_child(p, c, p->nkids);
}

void clutter_actor_remove_child(obj *p, obj *c)
{
    if (p && c && c->parent == p)
        unlink_child(c);
}

void clutter_actor_destroy(obj *a)
{
    if (!a)
        return;
    obj *s = stage_of(a);
    if (s && s->focus == a)
        s->focus = NULL;
    if (a->parent)
        unlink_child(a);
    a->dead = 1;
}

unsigned clutter_actor_get_n_children(obj *a) { return a ? a->nkids : 0; }
unsigned clutter_actor_get_gid(obj *a) { return a ? a->gid : 0; }
void *clutter_actor_get_stage(obj *a) { return stage_of(a); }

/* Moves a to position at among its siblings (clamped). */
static int move_to(obj *a, int at)
{
    obj *p = a ? a->parent : NULL;
    if (!p)
        return 0;
    unlink_child(a);
    insert_child(p, a, at < 0 ? 0 : at > p->nkids ? p->nkids : at);
    return 1;
}

int clutter_actor_raise_custom(obj *a) { return a && move_to(a, index_of(a->parent, a) + 1); }
int clutter_actor_lower_custom(obj *a) { return a && move_to(a, index_of(a->parent, a) - 1); }

int clutter_actor_insert_child_above_custom(obj *a, obj *sib)
{
    if (!a || !a->parent || (sib && sib->parent != a->parent))
        return 0;
    return sib ? (unlink_child(a), insert_child(sib->parent, a, index_of(sib->parent, sib) + 1), 1) : move_to(a, a->parent->nkids);
}

int clutter_actor_insert_child_below_custom(obj *a, obj *sib)
{
    if (!a || !a->parent || (sib && sib->parent != a->parent))
        return 0;
    return sib ? (unlink_child(a), insert_child(sib->parent, a, index_of(sib->parent, sib)), 1) : move_to(a, 0);
}

#define SET1(fn, T, i) void fn(obj *o, T a) { if (o) o->v[i] = a; }
#define GET1(fn, T, i) T fn(obj *o) { return o ? (T)o->v[i] : 0; }
#define SET2(fn, T, i) void fn(obj *o, T a, T b) { if (o) o->v[i] = a, o->v[i + 1] = b; }
#define GET2(fn, T, i) void fn(obj *o, T *a, T *b) { *a = o ? (T)o->v[i] : 0, *b = o ? (T)o->v[i + 1] : 0; }
#define SET4(fn, T, i) void fn(obj *o, T a, T b, T c, T d) { if (o) o->v[i] = a, o->v[i + 1] = b, o->v[i + 2] = c, o->v[i + 3] = d; }
#define GET4(fn, T, i) void fn(obj *o, T *a, T *b, T *c, T *d) { T z = 0; *a = o ? (T)o->v[i] : z, *b = o ? (T)o->v[i + 1] : z, *c = o ? (T)o->v[i + 2] : z, *d = o ? (T)o->v[i + 3] : z; }
#define SET3(fn, T, i) void fn(obj *o, T a, T b, T c) { if (o) o->v[i] = a, o->v[i + 1] = b, o->v[i + 2] = c; }
#define GET3(fn, T, i) void fn(obj *o, T *a, T *b, T *c) { *a = o ? (T)o->v[i] : 0, *b = o ? (T)o->v[i + 1] : 0, *c = o ? (T)o->v[i + 2] : 0; }
typedef unsigned char u8;

SET2(clutter_actor_set_size, float, W) GET2(clutter_actor_get_size, float, W)
SET1(clutter_actor_set_width, float, W) GET1(clutter_actor_get_width, float, W)
SET1(clutter_actor_set_height, float, H) GET1(clutter_actor_get_height, float, H)
SET2(clutter_actor_set_position, float, X) GET2(clutter_actor_get_position, float, X)
SET1(clutter_actor_set_z_position, float, Z) GET1(clutter_actor_get_z_position, float, Z)
SET2(clutter_actor_set_pivot_point, float, PX) GET2(clutter_actor_get_pivot_point, float, PX)
SET1(clutter_actor_set_pivot_point_z, float, PZ) GET1(clutter_actor_get_pivot_point_z, float, PZ)
SET2(clutter_actor_set_scale, double, SX) GET2(clutter_actor_get_scale, double, SX)
SET1(clutter_actor_set_scale_z, double, SZ) GET1(clutter_actor_get_scale_z, double, SZ)
SET4(clutter_actor_set_background_rgba, u8, BG) GET4(clutter_actor_get_background_rgba, u8, BG)
SET4(clutter_actor_set_border_rgba, u8, BORDER_C) GET4(clutter_actor_get_border_rgba, u8, BORDER_C)
SET1(clutter_actor_set_border, int, BORDER) GET1(clutter_actor_get_border, int, BORDER)
SET1(clutter_actor_set_border_width, float, BORDER_W) GET1(clutter_actor_get_border_width, float, BORDER_W)
SET1(clutter_actor_set_opacity, u8, OPACITY) GET1(clutter_actor_get_opacity, u8, OPACITY)
SET1(clutter_actor_set_reactive, int, REACTIVE) GET1(clutter_actor_get_reactive, int, REACTIVE)
SET1(clutter_actor_set_visible, int, VISIBLE) GET1(clutter_actor_get_visible, int, VISIBLE)
SET1(clutter_actor_set_clip_to_allocation, int, CLIP_ALLOC) GET1(clutter_actor_get_clip_to_allocation, int, CLIP_ALLOC)
SET4(clutter_actor_set_clip, float, CLIP)
SET1(clutter_actor_set_content_gravity, int, GRAVITY)
SET1(clutter_actor_set_content_scaling_filters, int, FILTER)
SET1(clutter_actor_enable_shadow, int, SHADOW_ON)
SET2(clutter_actor_set_shadow_offset, double, SHADOW_OX)
SET1(clutter_actor_set_shadow_blur_radius, double, SHADOW_BLUR)
SET1(clutter_actor_set_shadow_spread, double, SHADOW_SPREAD)
SET1(clutter_actor_set_shadow_type, int, SHADOW_TYPE)
SET4(clutter_actor_set_shadow_color_rgba, u8, SHADOW_C)
SET1(clutter_stage_set_use_alpha, int, ALPHA)

void clutter_actor_show(obj *a) { clutter_actor_set_visible(a, 1); }
void clutter_actor_hide(obj *a) { clutter_actor_set_visible(a, 0); }
void clutter_actor_remove_clip(obj *a) { clutter_actor_set_clip(a, 0, 0, 0, 0); }
void clutter_ecore_stage_raise(obj *s) { if (s) s->v[RAISED] = 1; }
void clutter_ecore_stage_lower(obj *s) { if (s) s->v[RAISED] = 0; }

void clutter_actor_set_rotation_angle(obj *a, int axis, double angle) { if (a && axis >= 0 && axis < 3) a->v[RX + axis] = angle; }
double clutter_actor_get_rotation_angle(obj *a, int axis) { return a && axis >= 0 && axis < 3 ? a->v[RX + axis] : 0; }

void clutter_actor_set_name(obj *a, const char *name)
{
    if (a)
        free(a->name), a->name = name ? strdup(name) : NULL;
}

typedef struct { float x1, y1, x2, y2; } box;
void clutter_actor_set_texture_coord(obj *a, box b) { if (a) a->v[TEX] = b.x1, a->v[TEX + 1] = b.y1, a->v[TEX + 2] = b.x2, a->v[TEX + 3] = b.y2; }

void clutter_actor_set_content(obj *a, obj *c) { if (a) a->content = c; }

void clutter_actor_set_content_blend_color(obj *a, int mode, u8 *c1, u8 *c2, u8 *c3, u8 *c4)
{
    u8 *c[4] = { c1, c2, c3, c4 };
    if (!a)
        return;
    a->v[BLEND_MODE] = mode;
    for (int i = 0; i < 16; i++)
        a->v[BLEND_C + i] = c[i / 4] ? c[i / 4][i % 4] : 0;
}

/* Key focus: one actor per stage. */
static void set_focus(obj *s, obj *a)
{
    if (!s)
        return;
    last_stage = s; /* the window taking key focus receives the keys */
    if (a == s->focus)
        return;
    obj *old = s->focus;
    s->focus = a == s ? NULL : a;
    if (old)
        emit(old, "key-focus-out", 0, 0, 0, 0);
    if (s->focus)
        emit(s->focus, "key-focus-in", 0, 0, 0, 0);
}

void clutter_stage_set_key_focus(obj *s, obj *a) { set_focus(s, a); }
void clutter_actor_grab_key_focus(obj *a) { set_focus(stage_of(a), a); }
int clutter_actor_has_key_focus(obj *a) { obj *s = stage_of(a); return s && s->focus == a; }

/* vconf keys watched by a stage */
typedef struct { char *key; void (*fn)(void *); void *data; } vconf_watch;
static vconf_watch vconf[64];

void clutter_stage_vconf_key_changed(obj *s, const char *key, void (*fn)(void *), void *data)
{
    for (int i = 0; i < 64; i++)
        if (!vconf[i].key) {
            vconf[i] = (vconf_watch){ strdup(key), fn, data };
            return;
        }
}

void clutter_stage_vconf_ignore_key_changed(const char *key, void (*fn)(void *))
{
    for (int i = 0; i < 64; i++)
        if (vconf[i].key && vconf[i].fn == fn && !strcmp(vconf[i].key, key))
            free(vconf[i].key), vconf[i].key = NULL;
}

/* Colors are 4 bytes r, g, b, a. */
void *clutter_color_new(u8 r, u8 g, u8 b, u8 a)
{
    u8 *c = malloc(4);
    c[0] = r, c[1] = g, c[2] = b, c[3] = a;
    return c;
}

void clutter_color_free(void *c) { free(c); }

/* Images: width and height read from a PNG or GIF file header. */
void *clutter_gdkpixbuf_animation_new_from_file(const char *path, void *error)
{
    u8 h[24];
    FILE *f = path ? fopen(path, "rb") : NULL;
    size_t n = f ? fread(h, 1, sizeof h, f) : 0;
    if (f)
        fclose(f);
    obj *p = new_obj(K_PIXBUF);
    if (n == 24 && !memcmp(h, "\x89PNG", 4))
        p->v[W] = (h[16] << 24 | h[17] << 16 | h[18] << 8 | h[19]), p->v[H] = (h[20] << 24 | h[21] << 16 | h[22] << 8 | h[23]);
    else if (n >= 10 && !memcmp(h, "GIF", 3))
        p->v[W] = h[6] | h[7] << 8, p->v[H] = h[8] | h[9] << 8;
    else
        return free(p), NULL;
    return p;
}

static obj *content_of(obj *pixbuf)
{
    obj *c = new_obj(K_CONTENT);
    if (pixbuf)
        c->v[W] = pixbuf->v[W], c->v[H] = pixbuf->v[H];
    return c;
}

void *clutter_content_create_image(obj *pixbuf) { return content_of(pixbuf); }
void *clutter_content_create_image_composite(obj *pixbuf) { return content_of(pixbuf); }
SET2(clutter_imagecomposite_set_corner_size, float, CORNER_W)
SET1(clutter_content_set_wrap_mode, int, WRAP)

int clutter_content_get_preferred_size(obj *c, float *w, float *h)
{
    if (!c)
        return 0;
    *w = c->v[W], *h = c->v[H];
    return 1;
}

/* Text */
static void set_text(obj *t, const char *s)
{
    free(t->text);
    t->text = strdup(s ? s : "");
    for (int i = 0, n = 0; t->v[MAX_LEN] > 0 && t->text[i] && n <= t->v[MAX_LEN]; i++) /* the limit counts UTF-8 characters */
        if ((t->text[i] & 0xc0) != 0x80 && n++ == t->v[MAX_LEN])
            t->text[i] = 0;
}

void clutter_text_set_text(obj *t, const char *s) { if (t) set_text(t, s); }
const char *clutter_text_get_text(obj *t) { return t && t->text ? t->text : ""; }
void clutter_text_set_font_name(obj *t, const char *s) { if (t) free(t->font), t->font = s ? strdup(s) : NULL; }
const char *clutter_text_get_font_name(obj *t) { return t ? t->font : NULL; }

char *clutter_text_get_selection(obj *t)
{
    int len = t && t->text ? strlen(t->text) : 0, a = t ? t->v[CURSOR_POS] : 0, b = t ? t->v[SEL_BOUND] : 0;
    a = a < 0 || a > len ? len : a, b = b < 0 || b > len ? len : b;
    if (a > b)
        a ^= b, b ^= a, a ^= b;
    char *s = malloc(b - a + 1);
    memcpy(s, len ? t->text + a : "", b - a);
    s[b - a] = 0;
    return s;
}

SET1(clutter_text_set_editable, int, EDITABLE) GET1(clutter_text_get_editable, int, EDITABLE)
SET1(clutter_text_set_selectable, int, SELECTABLE)
SET1(clutter_text_set_single_line_mode, int, SINGLE_LINE)
SET4(clutter_text_set_selection_color_rgba, u8, SEL_C) GET4(clutter_text_get_selection_color_rgba, u8, SEL_C)
SET4(clutter_text_set_text_color_rgba, u8, TEXT_C) GET4(clutter_text_get_text_color_rgba, u8, TEXT_C)
SET4(clutter_text_set_outline_color_rgba, u8, OUTLINE_C) GET4(clutter_text_get_outline_color_rgba, u8, OUTLINE_C)
SET3(clutter_text_set_outline_opacity_wrap, float, OUTLINE_OP) GET3(clutter_text_get_outline_opacity_wrap, float, OUTLINE_OP)
SET1(clutter_text_set_cursor_position, int, CURSOR_POS) GET1(clutter_text_get_cursor_position, int, CURSOR_POS)
SET1(clutter_text_set_cursor_size, int, CURSOR_SIZE)
SET1(clutter_text_set_cursor_visible, int, CURSOR_VISIBLE)
SET1(clutter_text_set_font_size, int, FONT_SIZE) GET1(clutter_text_get_font_size, int, FONT_SIZE)
SET1(clutter_text_set_line_wrap, int, LINE_WRAP) GET1(clutter_text_get_line_wrap, int, LINE_WRAP)
SET1(clutter_text_set_line_wrap_mode, unsigned, WRAP_MODE)
SET1(clutter_text_set_layout_spacing, unsigned, SPACING) GET1(clutter_text_get_layout_spacing, unsigned, SPACING)
SET1(clutter_text_set_line_alignment, unsigned, ALIGN)
SET1(clutter_text_set_max_length, int, MAX_LEN) GET1(clutter_text_get_max_length, int, MAX_LEN)
SET1(clutter_text_set_ellipsize, unsigned, ELLIPSIZE) GET1(clutter_text_is_ellipsized, int, ELLIPSIZE)
SET1(clutter_text_set_bold, int, BOLD)
SET1(clutter_text_set_italic, int, ITALIC)
SET1(clutter_text_set_selection_bound, int, SEL_BOUND) GET1(clutter_text_get_selection_bound, int, SEL_BOUND)
SET1(clutter_text_set_outline_mode, int, OUTLINE_MODE)
SET1(clutter_text_enable_outline, int, OUTLINE_ON)
SET1(clutter_text_set_vertical_align, int, VALIGN)
SET1(clutter_text_set_texture_cache, int, CACHE)

/* Marquee of a text: keeps its settings and whether it runs. */
void *clutter_text_scroll_new(obj *t) { obj *s = new_obj(K_SCROLL); s->target = t; return s; }
void clutter_text_scroll_set_clip(obj *s, box *b) { if (s && b) s->v[CLIP] = b->x1, s->v[CLIP + 1] = b->y1, s->v[CLIP + 2] = b->x2, s->v[CLIP + 3] = b->y2; }
void clutter_text_scroll_start(obj *s) { if (s) s->v[PLAYING] = 1; }
void clutter_text_scroll_stop(obj *s) { if (s) s->v[PLAYING] = 0; }
SET1(clutter_text_scroll_set_duration, unsigned, DURATION)
SET1(clutter_text_scroll_set_repeat_count, int, REPEAT)
SET1(clutter_text_scroll_set_scroll_type, int, SCROLL_TYPE)
SET1(clutter_text_scroll_set_direction, int, DIRECTION)
SET1(clutter_text_scroll_set_speed, float, SPEED)
SET1(clutter_text_scroll_set_continuous_scroll_gap, unsigned, GAP)

/* Events: type in prop, key symbol or button in keysym, key code or click count in keycode, pointer in X/Y. */
unsigned clutter_event_type(obj *e) { return e ? e->prop : 0; }
unsigned clutter_event_get_key_symbol(obj *e) { return e ? e->keysym : 0; }
unsigned short clutter_event_get_key_code(obj *e) { return e ? e->keycode : 0; }
unsigned short clutter_event_get_key_unicode(obj *e) { return e ? e->unicode : 0; }
unsigned clutter_event_get_key_device_value(obj *e) { return 0; }
int clutter_event_get_device_id(obj *e) { return 0; }
unsigned clutter_event_get_button(obj *e) { return e ? e->keysym : 0; }
unsigned clutter_event_get_click_count(obj *e) { return e ? e->keycode : 0; }
int clutter_event_get_scroll_direction(obj *e) { return 0; }
void clutter_event_get_coords(obj *e, float *x, float *y) { *x = e ? e->v[X] : 0, *y = e ? e->v[Y] : 0; }

/* Main loop sources: idles and timeouts, added from any thread, run on the loop's thread. */
typedef int (*source_fn)(void *);
typedef struct source { unsigned id; double due, interval; source_fn fn; void *data; void (*notify)(void *); struct source *next; } source;
static source *sources;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static double now_ms(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec * 1e3 + t.tv_nsec / 1e6;
}

static unsigned add_source(double interval, source_fn fn, void *data, void (*notify)(void *))
{
    static unsigned ids;
    source *s = calloc(1, sizeof(source)), **p;
    pthread_mutex_lock(&lock);
    *s = (source){ ++ids, now_ms() + interval, interval, fn, data, notify, NULL };
    for (p = &sources; *p; p = &(*p)->next)
        ;
    *p = s;
    pthread_mutex_unlock(&lock);
    return s->id;
}

unsigned clutter_threads_add_idle(source_fn fn, void *data) { return add_source(0, fn, data, NULL); }
void clutter_threads_add_idle_full(short priority, source_fn fn, void *data, void (*notify)(void *)) { add_source(0, fn, data, notify); }
unsigned clutter_threads_add_timeout_full(int priority, unsigned interval, source_fn fn, void *data, void (*notify)(void *)) { return add_source(interval, fn, data, notify); }

int clutter_glib_source_remove(unsigned id)
{
    source **p, *s = NULL;
    pthread_mutex_lock(&lock);
    for (p = &sources; *p; p = &(*p)->next)
        if ((*p)->id == id) {
            s = *p, *p = s->next;
            break;
        }
    pthread_mutex_unlock(&lock);
    if (s && s->notify)
        s->notify(s->data);
    free(s);
    return s != NULL;
}

/* Runs the first due source; a source answering nonzero runs again after its interval. */
static int run_due_source(void)
{
    source *s;
    double t = now_ms();
    pthread_mutex_lock(&lock);
    for (s = sources; s && s->due > t; s = s->next)
        ;
    unsigned id = s ? s->id : 0;
    source copy = s ? *s : (source){ 0 };
    pthread_mutex_unlock(&lock);
    if (!id)
        return 0;
    int again = copy.fn(copy.data);
    pthread_mutex_lock(&lock);
    for (s = sources; s && s->id != id; s = s->next)
        ;
    if (s && again)
        s->due = now_ms() + s->interval;
    pthread_mutex_unlock(&lock);
    if (s && !again)
        clutter_glib_source_remove(id);
    return 1;
}

/* Timelines, transitions and groups */
static obj **timelines;
static int ntimelines;

static obj *new_timeline(int kind, int msecs)
{
    obj *t = new_obj(kind);
    t->v[DURATION] = msecs;
    timelines = realloc(timelines, sizeof(obj *) * (ntimelines + 1));
    return timelines[ntimelines++] = t;
}

static const struct { const char *name; int slot, n; } props[] = {
    { "x", X, 1 }, { "y", Y, 1 }, { "z-position", Z, 1 }, { "scale-x", SX, 1 }, { "scale-y", SY, 1 }, { "scale-z", SZ, 1 },
    { "background-color", BG, 4 }, { "opacity", OPACITY, 1 }, { "width", W, 1 }, { "height", H, 1 }, { "depth", DEPTH, 1 },
    { "size", W, 2 }, { "position", X, 2 }, { "pivot-point", PX, 2 },
};

void *clutter_timeline_new(int msecs) { return new_timeline(K_TIMELINE, msecs); }
void *clutter_transition_group_new(void) { return new_timeline(K_GROUP, 0); }

void *clutter_keyframe_transition_new(const char *name)
{
    obj *t = new_timeline(K_TRANSITION, 0);
    t->prop = -1;
    for (int i = 0; name && i < (int)(sizeof props / sizeof props[0]); i++)
        if (!strcmp(props[i].name, name))
            t->prop = props[i].slot, t->nprop = props[i].n;
    return t;
}

void clutter_actor_add_transition(obj *a, const char *name, obj *t) { if (t) t->target = a; }
void clutter_transition_group_add_transition(obj *g, obj *t) { if (g && t && !t->parent) insert_child(g, t, g->nkids); }
void clutter_transition_group_remove_transition(obj *g, obj *t) { if (g && t && t->parent == g) unlink_child(t); }

static void set_value(obj *t, int i, double a, double b, double c, double d)
{
    double v[4] = { a, b, c, d };
    if (t)
        memcpy(i ? t->to : t->from, v, sizeof v);
}

void clutter_transition_set_value_uint(obj *t, int i, unsigned v) { set_value(t, i, v, 0, 0, 0); }
void clutter_transition_set_value_float(obj *t, int i, float v) { set_value(t, i, v, 0, 0, 0); }
void clutter_transition_set_value_size(obj *t, int i, float a, float b) { set_value(t, i, a, b, 0, 0); }
void clutter_transition_set_value_point(obj *t, int i, float a, float b) { set_value(t, i, a, b, 0, 0); }
void clutter_transition_set_value_color(obj *t, int i, u8 *c) { if (c) set_value(t, i, c[0], c[1], c[2], c[3]); }

SET1(clutter_timeline_set_duration, int, DURATION)
SET1(clutter_timeline_set_delay, int, DELAY)
SET1(clutter_timeline_set_repeat_count, int, REPEAT)
SET1(clutter_timeline_set_auto_reverse, int, AUTO_REVERSE)
SET1(clutter_timeline_set_direction, int, DIRECTION) GET1(clutter_timeline_get_direction, int, DIRECTION)
GET1(clutter_timeline_is_playing, int, PLAYING)

void clutter_timeline_set_progress_func(obj *t, progress_fn fn, void *data, void *destroy) { if (t) t->progress = fn; }

static void start(obj *t)
{
    if (!t || t->dead)
        return;
    t->v[PLAYING] = 1, t->last = -1, t->wait = t->v[DELAY]; /* the first frame comes at the start time, as on the device */
    for (int i = 0; i < t->nkids; i++)
        start(t->kids[i]);
}

void clutter_timeline_start(obj *t) { start(t); }
void clutter_timeline_pause(obj *t) { if (t) t->v[PLAYING] = 0; }

void clutter_timeline_stop(obj *t)
{
    if (!t)
        return;
    int was = t->v[PLAYING];
    t->v[PLAYING] = 0, t->elapsed = 0, t->loops = 0;
    if (was)
        emit(t, "stopped", 1, 0, 0, 0);
}

static double progress(obj *t)
{
    double d = t->v[DURATION], e = t->v[DIRECTION] ? d - t->elapsed : t->elapsed;
    if (d <= 0)
        return 1;
    return t->progress ? t->progress(t, e, d) : e / d;
}

double clutter_timeline_get_progress(obj *t) { return t ? progress(t) : 0; }

/* Advances a playing timeline to now: writes its property, emits new-frame, and stopped at its end. */
static void step(obj *t)
{
    double now = now_ms(), dt = t->last < 0 ? 0 : now - t->last;
    t->last = now;
    if (t->wait > 0) {
        t->wait -= dt;
        return;
    }
    t->elapsed += dt;
    int busy = 0;
    for (int i = 0; i < t->nkids; i++)
        busy |= (int)t->kids[i]->v[PLAYING];
    int end = t->elapsed >= t->v[DURATION] && !busy;
    if (end)
        t->elapsed = t->v[DURATION];
    if (t->target && t->prop >= 0 && !t->target->dead) {
        double p = progress(t);
        for (int i = 0; i < t->nprop; i++)
            t->target->v[t->prop + i] = t->from[i] + (t->to[i] - t->from[i]) * p;
    }
    emit(t, "new-frame", 1, (int)t->elapsed, 0, 0);
    if (!end || !t->v[PLAYING])
        return;
    if (t->v[REPEAT] < 0 || t->loops < t->v[REPEAT]) {
        t->loops++, t->elapsed = 0;
        if (t->v[AUTO_REVERSE])
            t->v[DIRECTION] = !t->v[DIRECTION];
        return;
    }
    t->v[PLAYING] = 0, t->elapsed = 0, t->loops = 0;
    emit(t, "stopped", 1, 1, 0, 0);
}

/* Video: keeps its source, type, state and positions; playing is announced through the loop. */
enum { V_NONE, V_IDLE, V_READY, V_PLAYING, V_PAUSED };

void *clutter_video_new_with_type(int type) { obj *v = new_obj(K_VIDEO); v->v[VTYPE] = type; return v; }
SET1(clutter_video_type_set, int, VTYPE)
void clutter_video_show(obj *v) { clutter_actor_set_visible(v, 1); }
void clutter_video_hide(obj *v) { clutter_actor_set_visible(v, 0); }
void clutter_video_uri_set(obj *v, const char *uri) { if (v) free(v->text), v->text = uri ? strdup(uri) : NULL, v->v[VSTATE] = uri ? V_IDLE : V_NONE; }
void clutter_video_player_state_get(obj *v, int *state) { *state = v ? v->v[VSTATE] : V_NONE; }
SET1(clutter_video_seek_bar_position_set, unsigned, SEEK)
void clutter_video_seek_bar_position_get(obj *v, unsigned *ms) { *ms = v ? v->v[SEEK] : 0; }
SET1(clutter_video_object_position_ratio_set, unsigned, RATIO)
int clutter_video_object_position_ratio_get(obj *v, unsigned *r) { *r = v ? v->v[RATIO] : 0; return 0; }
void clutter_video_object_duration_get(obj *v, unsigned *ms) { *ms = v ? v->v[DURATION] : 0; }
int clutter_video_enable_audio_set(obj *v, int on) { if (v) v->v[AUDIO] = on; return v != NULL; }

static int video_started(void *p)
{
    obj *v = p;
    if (v->dead || v->v[VSTATE] != V_PLAYING)
        return 0;
    emit(v, "video_prepare_completed", 0, 0, 0, 0);
    emit(v, "video_buffer_update", 1, 100, 0, 0);
    emit(v, "video_play_started", 0, 0, 0, 0);
    v->v[SEEK] = v->v[DURATION], v->v[VSTATE] = V_IDLE;
    emit(v, "video_play_completed", 0, 0, 0, 0);
    return 0;
}

void clutter_video_play_set(obj *v)
{
    if (!v || !v->text || v->v[VSTATE] == V_PLAYING)
        return;
    v->v[VSTATE] = V_PLAYING;
    clutter_threads_add_idle(video_started, v);
}

void clutter_video_pause_set(obj *v) { if (v && v->v[VSTATE] == V_PLAYING) v->v[VSTATE] = V_PAUSED; }
void clutter_video_stop_set(obj *v) { if (v && v->v[VSTATE] > V_IDLE) v->v[VSTATE] = V_IDLE, v->v[SEEK] = 0; }

/* App framework: lifecycle callbacks, app start and the loop. */
enum { APP_CREATE, APP_RESET, APP_PAUSE, APP_RESUME, APP_TERMINATE, APP_LOW_MEMORY, APP_LANG, APP_EVENTS };
struct bundle { int count; struct { char *key, *val; } pair[64]; };
static void (*app_cb[APP_EVENTS])(void *);
static void (*reset_cb)(void *, void *);
static char app_title[256];

void *clutter_appfw_new(void) { return new_obj(K_APP); }
int clutter_appfw_initialize(obj *app) { return app != NULL; }
int clutter_appfw_backend_initialize(obj *app, const char *title) { snprintf(app_title, sizeof app_title, "%s", title ? title : ""); return app != NULL; }
void clutter_appfw_callback_register(obj *app, void (*fn)(void *), int type) { if (type >= 0 && type < APP_EVENTS) app_cb[type] = fn; }
void clutter_appfw_callback_unregister(void *app, void (*fn)(void *), int type) { if (type >= 0 && type < APP_EVENTS && app_cb[type] == fn) app_cb[type] = NULL; }
void clutter_appfw_reset_callback_register(obj *app, void (*fn)(void *, void *)) { reset_cb = fn; }
void clutter_appfw_reset_callback_unregister(void *app, void (*fn)(void *, void *)) { if (reset_cb == fn) reset_cb = NULL; }

void clutter_appfw_dlog(unsigned level, const char *tag, const char *text)
{
    fprintf(stderr, "%s: %s\n", tag ? tag : "", text ? text : "");
}

/* Runs sources and timelines until nothing has been pending for a while (or a minute has passed). */
static void run_loop(void)
{
    double begin = now_ms(), quiet = begin;
    while (now_ms() - begin < 60000) {
        int busy = 0;
        while (run_due_source())
            busy = 1;
        for (int i = 0; i < ntimelines; i++)
            if (timelines[i]->v[PLAYING] && !timelines[i]->dead && !timelines[i]->parent)
                step(timelines[i]), busy = 1;
        for (int i = 0; i < ntimelines; i++)
            if (timelines[i]->v[PLAYING] && !timelines[i]->dead && timelines[i]->parent)
                step(timelines[i]);
        pthread_mutex_lock(&lock);
        busy |= sources != NULL;
        pthread_mutex_unlock(&lock);
        if (busy)
            quiet = now_ms();
        else if (now_ms() - quiet > 300)
            return;
        usleep(4000);
    }
}

/* Delivers create, reset (with a bundle of the key/value pairs after the program name), resume, runs the loop, then pause and terminate. */
void clutter_appfw_start(obj *app, int argc, char **argv)
{
    struct bundle *b = calloc(1, sizeof(struct bundle));
    for (int i = 1; i + 1 < argc && b->count < 64; i += 2, b->count++)
        b->pair[b->count].key = strdup(argv[i]), b->pair[b->count].val = strdup(argv[i + 1]);
    if (app_cb[APP_CREATE])
        app_cb[APP_CREATE](NULL);
    if (reset_cb)
        reset_cb(b, NULL);
    if (app_cb[APP_RESUME])
        app_cb[APP_RESUME](NULL);
    run_loop();
    if (app_cb[APP_PAUSE])
        app_cb[APP_PAUSE](NULL);
    if (app_cb[APP_TERMINATE])
        app_cb[APP_TERMINATE](NULL);
}

/* The platform's part: a key stroke on the focused actor of the newest stage, a button on the actor under the pointer, a vconf change,
   low memory and a language change. */
static obj *pick(obj *a, float x, float y)
{
    if (!a || !a->v[VISIBLE])
        return NULL;
    x -= a->kind == K_STAGE ? 0 : a->v[X], y -= a->kind == K_STAGE ? 0 : a->v[Y];
    for (int i = a->nkids - 1; i >= 0; i--) {
        obj *hit = pick(a->kids[i], x, y);
        if (hit)
            return hit;
    }
    return a->kind == K_STAGE || (a->v[REACTIVE] && x >= 0 && y >= 0 && x < a->v[W] && y < a->v[H]) ? a : NULL;
}

int standin_clutter_key(unsigned keysym, int press)
{
    obj e = { .kind = K_EVENT }, *t = last_stage && last_stage->focus ? last_stage->focus : last_stage;
    e.prop = press ? 1 : 2, e.keysym = keysym, e.keycode = keysym & 0xff, e.unicode = keysym >= 0x20 && keysym < 0x7f ? keysym : 0;
    if (emit_event(t, press ? "key-press-event" : "key-release-event", &e) || !t || t->kind != K_TEXT || !t->v[EDITABLE] || !press)
        return 1;
    /* edits happen at the cursor (-1: the end); a set cursor moves with the edit */
    int len = t->text ? strlen(t->text) : 0, end = t->v[CURSOR_POS] < 0 || t->v[CURSOR_POS] > len ? len : t->v[CURSOR_POS], at = end;
    if (keysym == 0xff08 && end > 0) {
        while (--at > 0 && (t->text[at] & 0xc0) == 0x80) /* back to the first byte of the character before the cursor */
            ;
        memmove(t->text + at, t->text + end, len - end + 1);
        t->v[CURSOR_POS] = t->v[CURSOR_POS] < 0 ? -1 : at;
        emit(t, "delete-text", 2, at, end, 0);
    } else if (e.unicode) {
        char add[2] = { (char)e.unicode, 0 }, *s = malloc(len + 2);
        snprintf(s, len + 2, "%.*s%s%s", at, t->text ? t->text : "", add, t->text ? t->text + at : "");
        set_text(t, s), free(s);
        t->v[CURSOR_POS] = t->v[CURSOR_POS] < 0 ? -1 : at + 1;
        emit(t, "insert-text", 3, (intptr_t)add, 1, (intptr_t)&at);
    }
    return 1;
}

int standin_clutter_button(float x, float y, unsigned button, int press)
{
    obj e = { .kind = K_EVENT }, *t = pick(last_stage, x, y);
    e.prop = press ? 6 : 7, e.v[X] = x, e.v[Y] = y, e.keysym = button, e.keycode = 1;
    return emit_event(t, press ? "button-press-event" : "button-release-event", &e);
}

void standin_clutter_vconf(const char *key)
{
    for (int i = 0; i < 64; i++)
        if (vconf[i].key && !strcmp(vconf[i].key, key))
            vconf[i].fn(vconf[i].data);
}

void standin_clutter_low_memory(void) { if (app_cb[APP_LOW_MEMORY]) app_cb[APP_LOW_MEMORY](NULL); }
void standin_clutter_lang_changed(void) { if (app_cb[APP_LANG]) app_cb[APP_LANG](NULL); }
