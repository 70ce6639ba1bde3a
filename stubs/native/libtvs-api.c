/* Stand-in for the TV's /usr/lib/libtvs-api.so: the broadcast TV service behind the IPC message buffers of 009_TizenTVBroadcastTVService. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <stdio.h>
#include <time.h>

/* ---- message buffers and the part's tree nodes: header [tag & 0xFF][(type << 2) | tag >> 8], int32 length, payload ---- */
typedef struct { uint8_t *d; uint32_t n, cap; } MB;
enum { FIXED, VAR, LIST, MAP };
typedef struct { int type, tag; const uint8_t *pl, *raw; uint32_t len, rawlen; } Node;

static void put(MB *b, const void *p, uint32_t n)
{
    if (!n) return;
    if (b->n + n > b->cap) { b->cap = (b->n + n) * 2 + 64; b->d = realloc(b->d, b->cap); }
    memcpy(b->d + b->n, p, n); b->n += n;
}
void *TCMessageBuffer_Create(void) { return calloc(1, sizeof(MB)); }
void TCMessageBuffer_Destroy(void *h) { if (h) { free(((MB *)h)->d); free(h); } }
int TCMessageBuffer_PushConcatenated(void *h, uint32_t n, const uint8_t *p) { put(h, p, n); return 1; }
int TCMessageBuffer_WriteConcatenated(void *h, uint32_t n, const uint8_t *p, int off)
{
    MB *b = h;
    if (off + n > b->n) { uint8_t z[64] = {0}; for (uint32_t k = off + n - b->n; k; ) { uint32_t c = k > 64 ? 64 : k; put(b, z, c); k -= c; } }
    memcpy(b->d + off, p, n); return 1;
}
void TCMessageBuffer_ReadConcatenated(void *h, uint32_t n, uint8_t *out, int off)
{
    MB *b = h;
    if ((uint32_t)off < b->n) memcpy(out, b->d + off, n < b->n - off ? n : b->n - off);
}
uint32_t TCMessageBuffer_GetFullBufferSize(void *h) { return ((MB *)h)->n; }
uint32_t TCMessageBuffer_Print(void *h) { return ((MB *)h)->n; }

static uint32_t rd(const uint8_t *p, uint32_t avail, Node *o)
{
    if (avail < 2) return 0;
    int h = p[0] | p[1] << 8;
    o->type = h >> 10 & 3; o->tag = h & 0x3FF; o->raw = p;
    if (o->type == FIXED) o->len = 4, o->pl = p + 2;
    else { if (avail < 6) return 0; memcpy(&o->len, p + 2, 4); o->pl = p + 6; }
    o->rawlen = o->pl - p + o->len;
    return o->rawlen <= avail ? o->rawlen : 0;
}
static int kids(const Node *n, Node *a, int max)
{
    int c = 0;
    for (uint32_t pos = 0, k; c < max && (k = rd(n->pl + pos, n->len - pos, &a[c])); pos += k) c++;
    return c;
}
static int64_t ival(const Node *n)
{
    int64_t v = 0;
    switch (n->len) {
    case 1: v = (int8_t)n->pl[0]; break;
    case 2: { int16_t x; memcpy(&x, n->pl, 2); v = x; } break;
    case 4: { int32_t x; memcpy(&x, n->pl, 4); v = x; } break;
    case 8: memcpy(&v, n->pl, 8); break;
    }
    return v;
}
static void hdr(MB *b, int type, int tag) { uint8_t h[2] = { tag & 0xFF, (uint8_t)(type << 2 | (tag >> 8 & 3)) }; put(b, h, 2); }
static uint32_t open_(MB *b, int type, int tag) { hdr(b, type, tag); uint32_t at = b->n, z = 0; put(b, &z, 4); return at; }
static void close_(MB *b, uint32_t at) { uint32_t l = b->n - at - 4; memcpy(b->d + at, &l, 4); }
static void val(MB *b, int tag, const void *p, uint32_t n) { uint32_t at = open_(b, VAR, tag); put(b, p, n); close_(b, at); }
static void i32(MB *b, int tag, int v) { val(b, tag, &v, 4); }
static void u64(MB *b, int tag, uint64_t v) { val(b, tag, &v, 8); }
static void str(MB *b, int tag, const char *s) { val(b, tag, s, strlen(s)); }
static void raw(MB *b, const Node *n) { put(b, n->raw, n->rawlen); }
static void pad(MB *b) { hdr(b, FIXED, 0x3FF); } /* ends a class whose trailing fields are not sent: the reader takes one header past the last */
static void nstr(const Node *n, char *o, int max) { int l = n->len < (uint32_t)max - 1 ? (int)n->len : max - 1; memcpy(o, n->pl, l); o[l] = 0; }

/* ---- one callback per message type, the latest set; a message is a buffer the caller destroys ---- */
typedef void (*ipc_cb)(int, void *);
static ipc_cb cbs[16];
void TCPIConnection_SetCallbackFunction(void *c, int type, ipc_cb f) { if (type >= 0 && type < 16) cbs[type] = f; }
void TCPIConnection_UnsetCallbackFunction(void *c, int type, ipc_cb f) { if (type >= 0 && type < 16 && cbs[type] == f) cbs[type] = NULL; }
static MB *msg_begin(uint32_t *at) { MB *m = TCMessageBuffer_Create(); *at = open_(m, LIST, 0); return m; }
static void msg_send(int type, int id, MB *m, uint32_t at)
{
    close_(m, at);
    if (cbs[type]) { MB *c = TCMessageBuffer_Create(); put(c, m->d, m->n); cbs[type](id, c); }
    TCMessageBuffer_Destroy(m);
}

enum { MSG_SIGNAL = 0, MSG_DATA = 2, MSG_PROGRAM = 3, MSG_SECTION = 4, MSG_DSM = 6, MSG_PES = 8, MSG_EXPES = 9 };
enum { SIG_SEARCH_CHANNEL = 16, SIG_SEARCH_CHANNEL_DONE = 18, SIG_SERVICE_LIST_CHANGED = 21, SIG_TUNE_SUCCESS = 60, SIG_CHANGE_TV_MODE = 65, SIG_UNMUTE_VIDEO = 91 };

/* signal subscribers: (type, profile, screen) */
static struct { int used, type, profile, screen; } subs[64];
static void signal_(int type, int profile, int screen, int64_t data)
{
    for (int i = 0; i < 64; i++)
        if (subs[i].used && subs[i].type == type && (profile < 0 || (subs[i].profile == profile && subs[i].screen == screen))) {
            uint32_t at; MB *m = msg_begin(&at);
            i32(m, 0, type); i32(m, 0, subs[i].profile); i32(m, 0, subs[i].screen); u64(m, 0, (uint64_t)data);
            msg_send(MSG_SIGNAL, type, m, at);
        }
}

/* ---- services: the items of a TCServiceData map, kept as written ---- */
enum { T_CHANNEL_NUMBER = 2, T_SERVICE_ID = 12, T_AUTH_ID = 89, T_AUTHORITY = 90 };
typedef struct { uint8_t *d; uint32_t n; } Svc;
#define NSVC 512
static Svc svc[NSVC];
static int nsvc;

static int svc_in(const Node *n, Svc *s) /* BRANCH_LIST | size leaf | data leaf holding the BRANCH_MAP of items */
{
    Node a[2], m;
    if (kids(n, a, 2) < 2 || !rd(a[1].pl, a[1].len, &m)) return 0;
    s->d = malloc(m.len + 1); memcpy(s->d, m.pl, m.len); s->n = m.len; return 1;
}
static void svc_out(MB *b, const Svc *s)
{
    uint32_t l = open_(b, LIST, 0); i32(b, 1, (int)s->n + 6);
    uint32_t d = open_(b, VAR, 2), m = open_(b, MAP, 0); put(b, s->d, s->n); close_(b, m); close_(b, d); close_(b, l);
}
static int item(const Svc *s, int tag, Node *o)
{
    for (uint32_t pos = 0, k; (k = rd(s->d + pos, s->n - pos, o)); pos += k) if (o->tag == tag) return 1;
    return 0;
}
static uint64_t sid_of(const Svc *s) { Node n; return item(s, T_SERVICE_ID, &n) ? (uint64_t)ival(&n) : 0; }
static int find(uint64_t id) { for (int i = 0; i < nsvc; i++) if (sid_of(&svc[i]) == id) return i; return -1; }
/* a column as text, the way the criteria carry values */
static int col(const Svc *s, int tag, char *o, int max)
{
    Node n; o[0] = 0;
    if (!item(s, tag, &n)) return 0;
    if (n.type == FIXED) snprintf(o, max, "%d", (int)ival(&n));
    else if (tag == T_SERVICE_ID || tag == T_AUTH_ID) snprintf(o, max, "%llu", (unsigned long long)ival(&n));
    else if (tag == T_AUTHORITY) nstr(&n, o, max);
    else { /* UTF-16BE */
        int j = 0;
        for (uint32_t i = 0; i + 1 < n.len && j < max - 4; i += 2) {
            unsigned c = n.pl[i] << 8 | n.pl[i + 1];
            if (c < 0x80) o[j++] = c;
            else if (c < 0x800) { o[j++] = 0xC0 | c >> 6; o[j++] = 0x80 | (c & 63); }
            else { o[j++] = 0xE0 | c >> 12; o[j++] = 0x80 | (c >> 6 & 63); o[j++] = 0x80 | (c & 63); }
        }
        o[j] = 0;
    }
    return 1;
}
static void merge(Svc *s, const Svc *u) /* items of u replace those of s with the same tag */
{
    uint8_t *d = malloc(s->n + u->n + 1); uint32_t n = 0; Node it, x;
    for (uint32_t pos = 0, k; (k = rd(s->d + pos, s->n - pos, &it)); pos += k)
        if (!item(u, it.tag, &x)) { memcpy(d + n, it.raw, k); n += k; }
    memcpy(d + n, u->d, u->n); n += u->n;
    free(s->d); s->d = d; s->n = n;
}
static void store(Svc *u) { int i = find(sid_of(u)); if (i >= 0) { merge(&svc[i], u); free(u->d); } else if (nsvc < NSVC) svc[nsvc++] = *u; }

/* ---- criteria: navigation mode, where, whereNot, whereIn, whereNotIn, orderBy, fetch, groupBy ---- */
typedef struct { Node k[8]; int nk; } Crit;
static void crit(const Node *n, Crit *c) { c->nk = n ? kids(n, c->k, 8) : 0; }
static int pairs_ok(const Node *list, const Svc *s, int neg, int in)
{
    Node a[64]; int n = kids(list, a, 64); char v[256], w[256];
    for (int i = 0; i + 1 < n; i += 2) {
        int have = col(s, (int)ival(&a[i]), v, sizeof v), hit = 0;
        if (in) { Node e[64]; int ne = kids(&a[i + 1], e, 64); for (int j = 0; j < ne; j++) { nstr(&e[j], w, sizeof w); hit |= have && !strcmp(v, w); } }
        else { nstr(&a[i + 1], w, sizeof w); hit = have && !strcmp(v, w); }
        if (hit == neg) return 0;
    }
    return 1;
}
static int match(const Crit *c, const Svc *s)
{
    return (c->nk < 2 || pairs_ok(&c->k[1], s, 0, 0)) && (c->nk < 3 || pairs_ok(&c->k[2], s, 1, 0)) &&
           (c->nk < 4 || pairs_ok(&c->k[3], s, 0, 1)) && (c->nk < 5 || pairs_ok(&c->k[4], s, 1, 1));
}
static const Crit *sort_c;
static int cmp(const void *x, const void *y)
{
    const Svc *a = &svc[*(const int *)x], *b = &svc[*(const int *)y];
    Node p; int32_t o[32]; int n = 0;
    if (sort_c && sort_c->nk > 5 && rd(sort_c->k[5].pl, sort_c->k[5].len, &p)) { n = p.len / 8 > 16 ? 16 : p.len / 8; memcpy(o, p.pl, n * 8); }
    if (!n) { o[0] = T_CHANNEL_NUMBER; o[1] = 0; n = 1; }
    for (int i = 0; i < n; i++) {
        char u[256], v[256]; col(a, o[2 * i], u, sizeof u); col(b, o[2 * i], v, sizeof v);
        char *e1, *e2; double du = strtod(u, &e1), dv = strtod(v, &e2);
        int r = (*u && *v && !*e1 && !*e2) ? (du > dv) - (du < dv) : strcmp(u, v);
        if (r) return o[2 * i + 1] ? -r : r;
    }
    return 0;
}
static int select_(const Crit *c, int *idx) /* indexes of matching services in the criteria's order */
{
    int n = 0;
    for (int i = 0; i < nsvc; i++) if (!c || match(c, &svc[i])) idx[n++] = i;
    sort_c = c; qsort(idx, n, sizeof *idx, cmp); return n;
}
static void svc_list(MB *b, const Crit *c)
{
    int idx[NSVC], n = select_(c, idx); uint32_t at = open_(b, LIST, 0);
    for (int i = 0; i < n; i++) svc_out(b, &svc[idx[i]]);
    close_(b, at);
}

/* a failed call still sends one node per out, each leaving the caller's value as it was: an empty node, or an empty service tree */
static int fail(MB *o, int n) { while (n--) close_(o, open_(o, LIST, 0)); return -1; }
static int fail_svc(MB *o) { Svc e = { NULL, 0 }; svc_out(o, &e); return -1; }

/* ---- per profile: current, previous and quiet service, TV mode, reference and ready counts; source ---- */
typedef struct { int used, profile, sub, refs[2]; uint64_t cur, prev, quiet; MB mode; } Prof;
static Prof profs[8];
static Prof *prof(const Node *a)
{
    int p = (int)ival(&a[0]), s = (int)ival(&a[1]), i;
    for (i = 0; i < 8 && profs[i].used; i++) if (profs[i].profile == p && profs[i].sub == s) return &profs[i];
    if (i == 8) i = 7;
    memset(&profs[i], 0, sizeof profs[i]); profs[i].used = 1; profs[i].profile = p; profs[i].sub = s; return &profs[i];
}
static int tune(Prof *p, uint64_t id)
{
    if (find(id) < 0) return -1;
    if (p->cur != id) p->prev = p->cur;
    p->cur = id; signal_(SIG_TUNE_SUCCESS, p->profile, p->sub, (int64_t)id); return 0;
}
static int step(Prof *p, const Node *c, int dir, MB *out) /* next/previous in the criteria's order, wrapping */
{
    Crit k; crit(c, &k); int idx[NSVC], n = select_(&k, idx), at = -1;
    if (!n) return out ? fail_svc(out) : -1;
    for (int i = 0; i < n; i++) if (sid_of(&svc[idx[i]]) == p->cur) at = i;
    int to = idx[at < 0 ? 0 : (at + dir + n) % n];
    if (out) svc_out(out, &svc[to]);
    return tune(p, sid_of(&svc[to]));
}
static int cur_out(MB *o, uint64_t id) { int i = find(id); if (i < 0) return fail_svc(o); svc_out(o, &svc[i]); return 0; }
static int source = -1, prev_source = -1;

/* ---- programmes put by the broadcast (standin_tvs_program) ---- */
typedef struct { uint64_t sid; uint16_t event; uint32_t start, dur; char title[128]; } Prog;
static Prog progs[256];
static int nprog;
static void prog_out(MB *b, const Prog *p, int tag)
{
    uint32_t at = open_(b, LIST, tag);
    u64(b, 0, p->sid); val(b, 1, &p->event, 2); val(b, 2, &p->start, 4); val(b, 3, &p->dur, 4);
    uint32_t t = open_(b, LIST, 6); str(b, 0, p->title); close_(b, t); pad(b); close_(b, at);
}
/* programme subscriptions: a programme put on the service (within the list's window) reaches the subscriber */
static struct { int used, handle, user, change; uint64_t sid, from, dur; } psubs[32];
static int next_handle = 1;
static int prog_sub(int fc, const Node *a, int na, MB *o) /* ins: filtering item (type, service, user) | user, service, [start, duration], type */
{
    Node k[3]; int i;
    if (fc == 1 || fc == 4) { for (i = 0; i < 32; i++) if (psubs[i].used && psubs[i].handle == ival(&a[0])) { psubs[i].used = 0; return 0; } return -1; }
    if (fc > 3) return 1000;
    for (i = 0; i < 32 && psubs[i].used; i++);
    if (i == 32 || (fc ? na < (fc == 2 ? 3 : 5) : kids(&a[0], k, 3) < 3)) return fail(o, 1);
    psubs[i].used = 1; psubs[i].handle = next_handle++; psubs[i].user = (int)ival(fc ? &a[0] : &k[2]); psubs[i].sid = (uint64_t)ival(fc ? &a[1] : &k[1]);
    psubs[i].change = fc ? 5 /* SUBSCRIBE_LIST */ : 4 - (int)ival(&k[0]); /* series: NEW_SERIES_FOUND, programme: NEW_FOUND */
    psubs[i].from = fc == 3 ? (uint32_t)ival(&a[2]) : 0; psubs[i].dur = fc == 3 ? (uint32_t)ival(&a[3]) : UINT32_MAX;
    i32(o, 0, psubs[i].handle); return 0;
}
static int prog_list(MB *o, uint64_t sid, uint32_t from, uint32_t dur)
{
    uint32_t at = open_(o, LIST, 0);
    for (int i = 0; i < nprog; i++)
        if (progs[i].sid == sid && progs[i].start < from + dur && progs[i].start + progs[i].dur > from) { val(o, 0, &progs[i].start, 4); prog_out(o, &progs[i], 0); }
    close_(o, at); return 0;
}

/* ---- components of a service put by the broadcast (standin_tvs_component): kind 1 video, 2 audio, 3 teletext/subtitles ---- */
typedef struct { uint64_t sid; int kind, type, detail, tag; uint16_t pid; uint32_t lang; } Comp;
static Comp comps[128];
static int ncomp;
/* the getters' lists: 0 audio, 1 audio description (visually impaired), 2 teletext, 3 subtitles (DVB: type 0, or teletext subtitle pages), 4 all */
static int in_list(const Comp *c, int l)
{
    return l == 0 ? c->kind == 2 : l == 1 ? c->kind == 2 && c->type == 3 : l == 2 ? c->kind == 3 && c->type
         : l == 3 ? c->kind == 3 && (!c->type || c->type == 2 || c->type == 5) : 1;
}
static Comp *nth(uint64_t sid, int l, int64_t i)
{
    for (int k = 0; k < ncomp; k++) if (comps[k].sid == sid && in_list(&comps[k], l) && !i--) return &comps[k];
    return NULL;
}
/* TSAudio, TSTTX, TSHybridSBT or TSComponent; a teletext page number gives magazine and BCD page, a DVB subtitle's its composition page */
static void comp_out(MB *b, const Comp *c, int l)
{
    uint32_t at = open_(b, LIST, 0); uint16_t pid = c->pid, cp = l == 3 && !c->type ? c->detail : 0;
    uint8_t mag = cp ? 0 : c->detail / 100, page = cp ? 0 : (c->detail / 10 % 10) << 4 | c->detail % 10, tag = c->tag;
    if (l < 2) { i32(b, 0, c->lang); i32(b, 1, c->detail); val(b, 2, &pid, 2); i32(b, 3, 0); i32(b, 4, c->tag); i32(b, 5, c->type); str(b, 6, ""); }
    else if (l == 2) { i32(b, 0, c->type); val(b, 1, &pid, 2); val(b, 2, &mag, 1); val(b, 3, &page, 1); i32(b, 4, c->lang); }
    else if (l == 3) { i32(b, 0, c->type != 0); val(b, 1, &pid, 2); val(b, 2, &cp, 2); val(b, 3, &cp, 2); val(b, 4, &mag, 1); val(b, 5, &page, 1); val(b, 6, &tag, 1); }
    else { i32(b, 0, c->tag); i32(b, 1, c->kind); val(b, 2, &pid, 2); i32(b, 3, c->lang); }
    close_(b, at);
}
static int aux(int fc, const Node *a, int na, MB *o) /* ins: profile, sub, service, [index | pid | tag] */
{
    uint64_t sid = (uint64_t)ival(&a[2]); int n = 0; uint8_t any = 0;
    if (fc < 8 && !(fc & 1)) { while (nth(sid, fc / 2, n)) n++; i32(o, 0, n); return 0; }
    if (fc < 8) { Comp *c = na > 3 ? nth(sid, fc / 2, ival(&a[3])) : NULL; if (!c) return fail(o, fc == 7 ? 2 : 1); if (fc == 7) i32(o, 0, c->lang); comp_out(o, c, fc / 2); return 0; }
    if (fc == 10) { uint32_t at = open_(o, LIST, 0); for (Comp *c; (c = nth(sid, 4, n)); n++) comp_out(o, c, 4); close_(o, at); return 0; }
    for (Comp *c; na > 3 && (fc == 8 || fc == 9) && (c = nth(sid, 4, n)); n++)
        if (fc == 8 ? c->pid == (uint16_t)ival(&a[3]) : c->tag == (uint8_t)ival(&a[3])) { comp_out(o, c, 4); return 0; }
    if (fc == 8 || fc == 9) return fail(o, 1);
    if (fc != 11 && fc != 18) return 1000;
    for (Comp *c; (c = nth(sid, fc == 18 ? 1 : 3, n)); n++) any |= fc == 18 || c->type == 5;
    val(o, 0, &any, 1); return 0;
}

/* ---- set/get pairs: the set's values after nkey keys are read back by the get with the same keys ---- */
typedef struct { const char *iface; int set, get, nkey, nval; } Pair;
static const Pair pairs[] = {
    { "IVideoControl", 0, 1, 2, 4 }, { "IVideoControl", 24, 26, 2, 1 }, { "IVideoControl", 22, 21, 2, 1 }, { "IVideoControl", 29, 30, 2, 2 },
    { "IVideoControl", 31, 32, 2, 2 }, { "IVideoControl", 33, 34, 2, 1 }, { "IVideoControl", 37, 38, 2, 2 }, { "IVideoControl", 8, 9, 2, 1 },
    { "IVideoControl", 42, 41, 2, 1 }, { "IVideoControl", 45, 44, 2, 1 }, { "IVideoControl", 48, 49, 2, 1 }, { "IVideoControl", 50, 51, 2, 1 },
    { "IVideoControl", 52, 53, 2, 1 }, { "IVideoControl", 54, 55, 2, 2 }, { "IVideoControl", 46, 20, 2, 1 },
    { "IAVControl", 2, 3, 2, 1 }, { "IAVControl", 14, 15, 2, 2 }, { "IAVControl", 16, 17, 2, 2 }, { "IAVControl", 24, 25, 2, 1 },
    { "IAVControl", 35, 34, 2, 1 }, { "IAVControl", 8, 7, 2, 2 },
    { "ISatelliteSettings", 3, 4, 0, 1 }, { "ISatelliteSettings", 5, 6, 0, 1 }, { "ISatelliteSettings", 8, 9, 0, 2 }, { "ISatelliteSettings", 11, 12, 0, 1 },
    { "ITunerControl", 4, 6, 2, 1 }, { "IRating", 1, 2, 3, 1 },
    { "IRatingUtil", 2, 1, 1, 1 }, { "IRatingUtil", 3, 4, 1, 1 }, { "IRatingUtil", 6, 7, 1, 1 }, { "IRatingUtil", 8, 9, 1, 1 },
    { "IRatingUtil", 10, 11, 1, 1 }, { "IRatingUtil", 12, 13, 1, 1 },
    { "IDataControl", 3, 4, 2, 1 }, { "IDataControl", 5, 6, 2, 1 },
    { "ISOSpecApp", 2, 0, 3, 1 }, { "ISOSpecControl", 0, 5, 1, 1 },
    { "IDataControl", 9, 12, 3, 1 }, { "IScanData", 29, 28, 0, 2 }, { "IScanData", 31, 30, 0, 2 },
    { "IMultiScreen", 1, 0, 1, 1 }, { "IUtil", 1, 2, 0, 2 }, { "IUtil", 7, 6, 1, 1 },
};
#define NPAIR ((int)(sizeof pairs / sizeof pairs[0]))
typedef struct { int pair; MB key, val; } Kept;
static Kept kept[256];
static int nkept;
static void keyof(MB *k, const Node *a, int n) { k->n = 0; for (int i = 0; i < n; i++) put(k, a[i].raw, a[i].rawlen); }
static Kept *kept_of(int pair, const MB *k)
{
    for (int i = 0; i < nkept; i++) if (kept[i].pair == pair && kept[i].key.n == k->n && !memcmp(kept[i].key.d, k->d, k->n)) return &kept[i];
    return NULL;
}
/* the get of TTX/HybridSBT index answers (language, index): the language is unknown here, so it is sent as none */
static int pair_call(const char *ifc, int fc, const Node *a, int na, MB *o)
{
    MB k = {0};
    for (int p = 0; p < NPAIR; p++) {
        if (strcmp(ifc, pairs[p].iface)) continue;
        if (fc == pairs[p].set && na >= pairs[p].nkey + pairs[p].nval) {
            keyof(&k, a, pairs[p].nkey); Kept *e = kept_of(p, &k);
            if (!e && nkept < 256) { e = &kept[nkept++]; memset(e, 0, sizeof *e); e->pair = p; put(&e->key, k.d, k.n); }
            if (e) { e->val.n = 0; for (int i = 0; i < pairs[p].nval; i++) put(&e->val, a[pairs[p].nkey + i].raw, a[pairs[p].nkey + i].rawlen); }
            free(k.d); return 1;
        }
        if (fc == pairs[p].get) {
            keyof(&k, a, pairs[p].nkey); Kept *e = kept_of(p, &k); free(k.d);
            if (!e) return -1;
            if (!strcmp(ifc, "IDataControl")) i32(o, 0, 0);
            put(o, e->val.d, e->val.n); return 1;
        }
    }
    free(k.d); return 0;
}

/* ---- subscribers reached by feeders: sections, PES, captions, DSM ---- */
static struct { int used, handle, profile, sub; uint8_t crit[64]; uint32_t ncrit; } secs[32];
static struct { int used, handle, comp; uint64_t sid; } pess[32];
static struct { int used, handle; Prof *p; } caps[32]; /* caption subscribers: the captions of the service their profile is on */
static int scanning, rec_state, play_state, activated, muted[2];

static const char *short_(const char *iface) { const char *d = strrchr(iface, '.'); return d ? d + 1 : iface; }

/* one call: a = the inputs in push order; outs written to o before the return code; returns 1000 for "no outs" */
static int call(const char *iface, int fc, const Node *a, int na, MB *o)
{
    const char *f = short_(iface);
    int r = pair_call(f, fc, a, na, o);
    if (r) return r > 0 ? 0 : 1000;
    if (!strcmp(f, "IServiceNavigation") && na >= 2) {
        Prof *p = prof(a); Crit c;
        switch (fc) {
        case 0: case 21: return na > 2 ? tune(p, (uint64_t)ival(&a[2])) : -1;
        case 15: case 16: { uint64_t cur = p->cur, prev = p->prev; int r = na > 2 ? tune(p, (uint64_t)ival(&a[2])) : -1; /* tunes, keeping the previous info, and (15) the current */
            p->prev = prev; if (fc == 15) p->cur = cur; return r; }
        case 1: case 29: if (na < 3 || find((uint64_t)ival(&a[2])) < 0) return -1; p->quiet = (uint64_t)ival(&a[2]); return 0;
        case 32: return cur_out(o, p->quiet);
        case 4: if (!p->mode.n) return 1000; put(o, p->mode.d, p->mode.n); return 0;
        case 5: case 6: if (na < 3) return -1; p->mode.n = 0; raw(&p->mode, &a[2]); signal_(SIG_CHANGE_TV_MODE, p->profile, p->sub, 0); return 0;
        case 11: case 36: return cur_out(o, p->cur);
        case 13: u64(o, 0, p->prev); return 0;
        case 7: p->mode.n = 0; return 0;
        case 8: p->cur = 0; return 0;
        case 9: p->prev = 0; return 0;
        case 34: p->cur = (uint64_t)ival(&a[3]); return 0;
        case 12: p->prev = (uint64_t)ival(&a[3]); return 0;
        case 14: return find((uint64_t)ival(&a[2])) < 0 ? -1 : 0;
        case 38: case 41: return step(p, na > 2 ? &a[2] : NULL, 1, fc == 41 ? o : NULL);
        case 39: case 42: return step(p, na > 2 ? &a[2] : NULL, -1, fc == 42 ? o : NULL);
        case 40: case 43: { crit(na > 2 ? &a[2] : NULL, &c); int idx[NSVC]; if (!select_(&c, idx)) return fc == 43 ? fail_svc(o) : -1; if (fc == 43) svc_out(o, &svc[idx[0]]); return tune(p, sid_of(&svc[idx[0]])); }
        case 17: case 18: { /* policy, reference, mode */
            crit(&a[2], &c); int idx[NSVC], n = select_(&c, idx), at = -1;
            for (int i = 0; i < n; i++) if (sid_of(&svc[idx[i]]) == (uint64_t)ival(&a[3])) at = i;
            if (!n) return fail_svc(o);
            svc_out(o, &svc[idx[at < 0 ? 0 : (at + (fc == 17 ? 1 : -1) + n) % n]]); return 0; }
        case 19: crit(&a[2], &c); { int idx[NSVC]; if (!select_(&c, idx)) return fail_svc(o); svc_out(o, &svc[idx[0]]); } return 0;
        case 31: crit(&a[2], &c); svc_list(o, &c); return 0;
        case 33: { crit(&a[2], &c); int idx[NSVC], n = select_(&c, idx); i32(o, 0, n); return 0; }
        }
    }
    if (!strcmp(f, "IService")) {
        Crit c; Svc s; Node e[NSVC]; int n, idx[NSVC];
        switch (fc) {
        case 0: crit(&a[0], &c); svc_list(o, &c); return 0;
        case 1: crit(&a[0], &c); if (!select_(&c, idx)) return fail_svc(o); svc_out(o, &svc[idx[0]]); return 0;
        case 2: crit(&a[0], &c); i32(o, 0, select_(&c, idx)); return 0;
        case 3: if (!svc_in(&a[0], &s)) return -1; if (find(sid_of(&s)) < 0) { free(s.d); return -1; } store(&s); signal_(SIG_SERVICE_LIST_CHANGED, -1, 0, nsvc); return 0;
        case 4: case 5:
            n = kids(&a[0], e, NSVC);
            for (int i = 0; i < n; i++) if (svc_in(&e[i], &s)) { if (fc == 4 && find(sid_of(&s)) < 0) free(s.d); else store(&s); }
            signal_(SIG_SERVICE_LIST_CHANGED, -1, 0, nsvc); return 0;
        case 11: crit(&a[0], &c); n = 0;
            for (int i = 0; i < nsvc; i++) if (match(&c, &svc[i])) free(svc[i].d); else svc[n++] = svc[i];
            nsvc = n; signal_(SIG_SERVICE_LIST_CHANGED, -1, 0, nsvc); return 0;
        }
    }
    if (!strcmp(f, "IServiceGuide")) {
        if (fc == 6 && na >= 1) {
            Prog *best = NULL; uint32_t now = (uint32_t)time(NULL);
            for (int i = 0; i < nprog; i++)
                if (progs[i].sid == (uint64_t)ival(&a[0]) && (!best || (progs[i].start <= now && progs[i].start > best->start) || best->start > now)) best = &progs[i];
            if (!best) return fail(o, 1);
            prog_out(o, best, 0); return 0;
        }
        if (fc == 1 && na >= 3) return prog_list(o, (uint64_t)ival(&a[0]), (uint32_t)ival(&a[1]), (uint32_t)ival(&a[2]));
        if (fc == 9 && na >= 3) {
            uint8_t ex = 0;
            for (int i = 0; i < nprog; i++) ex |= progs[i].sid == (uint64_t)ival(&a[0]) && progs[i].start < ival(&a[1]) + ival(&a[2]) && progs[i].start + progs[i].dur > ival(&a[1]);
            val(o, 0, &ex, 1); return 0;
        }
    }
    if (!strcmp(f, "IProgramSubscriber") && na >= 1) return prog_sub(fc, a, na, o);
    if (!strcmp(f, "ISourceControl")) {
        switch (fc) {
        case 0: case 1: if (na < 3) return -1; if (source != (int)ival(&a[2])) prev_source = source; source = (int)ival(&a[2]);
            return fc == 1 && na > 3 ? tune(prof(a), (uint64_t)ival(&a[3])) : 0;
        case 4: if (source < 0) return fail(o, 1); i32(o, 0, source); return 0;
        case 5: if (prev_source < 0) return fail(o, 1); i32(o, 0, prev_source); return 0;
        case 10: source = -1; return 0;
        case 7: i32(o, 0, source < 0 ? -1 : 1); return 0;
        }
    }
    if (!strcmp(f, "IAVControl") && (fc == 10 || fc == 11 || fc == 12 || fc == 13) && na >= 3) {
        int v = fc == 10 || fc == 12, on = (int)ival(&a[2]);
        if (v && muted[v] && !on) signal_(SIG_UNMUTE_VIDEO, (int)ival(&a[0]), (int)ival(&a[1]), 0);
        muted[v] = on; return 0;
    }
    if (!strcmp(f, "IScanControl")) {
        switch (fc) {
        case 0: case 6: case 14: if (scanning) return -1; scanning = 1; signal_(SIG_SEARCH_CHANNEL, -1, 0, nsvc); return 0;
        case 1: case 7: case 15: if (!scanning) return -1; scanning = 0; signal_(SIG_SEARCH_CHANNEL_DONE, -1, 0, nsvc); return 0;
        case 2: case 8: case 16: case 3: case 9: case 17: return scanning ? 0 : -1;
        }
    }
    if (!strcmp(f, "ISatelliteSettings") && (fc == 0 || fc == 1) && na >= 1) { /* settings kept per satellite, its id the first field */
        static MB sat[32]; Node k[1]; int i, id = fc == 0 ? (int)ival(&a[0]) : kids(&a[0], k, 1) ? (int)ival(k) : -1;
        for (i = 0; i < 31 && sat[i].n && !(kids(&(Node){ .pl = sat[i].d + 6, .len = sat[i].n - 6 }, k, 1) && ival(k) == id); i++);
        if (fc == 1) { sat[i].n = 0; raw(&sat[i], &a[0]); return 0; }
        if (!sat[i].n) return fail(o, 1);
        put(o, sat[i].d, sat[i].n); return 0;
    }
    if (!strcmp(f, "IServiceDataAux") && na >= 3) return aux(fc, a, na, o);
    if (!strcmp(f, "IScanData") && fc == 20) { uint8_t s = scanning; val(o, 0, &s, 1); return 0; }
    if (!strcmp(f, "ISignalSubscriber") && na >= 3) {
        int t = (int)ival(&a[0]), pr = (int)ival(&a[na - 2]), sc = (int)ival(&a[na - 1]), free_ = -1;
        for (int i = 0; i < 64; i++) {
            if (subs[i].used && subs[i].type == t && subs[i].profile == pr && subs[i].screen == sc) { if (fc == 1) subs[i].used = 0; return 0; }
            if (!subs[i].used && free_ < 0) free_ = i;
        }
        if (fc == 1 || free_ < 0) return -1;
        subs[free_].used = 1; subs[free_].type = t; subs[free_].profile = pr; subs[free_].screen = sc; return 0;
    }
    if (!strcmp(f, "ISectionSubscriber") && na >= 3) {
        if (fc == 0 || fc == 1) {
            for (int i = 0; i < 32; i++) if (!secs[i].used) {
                secs[i].used = 1; secs[i].handle = next_handle++; secs[i].profile = (int)ival(&a[0]); secs[i].sub = (int)ival(&a[1]);
                secs[i].ncrit = na > 3 && a[3].rawlen <= 64 ? a[3].rawlen : 0; memcpy(secs[i].crit, a[3].raw, secs[i].ncrit);
                i32(o, 0, secs[i].handle); return 0;
            }
            return fail(o, 1);
        }
        if (fc == 2) { for (int i = 0; i < 32; i++) if (secs[i].used && secs[i].handle == ival(&a[2])) { secs[i].used = 0; return 0; } return -1; }
    }
    if (!strcmp(f, "ISectionFeeder") && fc == 2 && na >= 3) { /* TCSectionData (pid, length, data) reaches the subscribers of its pid */
        Node k[4], sc[1];
        if (kids(&a[2], k, 4) < 3) return -1;
        for (int i = 0; i < 32; i++)
            if (secs[i].used && secs[i].profile == ival(&a[0]) && secs[i].sub == ival(&a[1]) && rd(secs[i].crit, secs[i].ncrit, sc) && kids(sc, sc, 1) && ival(sc) == ival(&k[0])) {
                uint32_t at; MB *m = msg_begin(&at); uint32_t c = open_(m, LIST, 0);
                i32(m, 0, secs[i].handle); i32(m, 1, (int)k[2].len); val(m, 2, k[2].pl, k[2].len); close_(m, c);
                msg_send(MSG_SECTION, secs[i].handle, m, at);
            }
        return 0;
    }
    if (!strcmp(f, "IPESDataSubscriber") && na >= 2) {
        if (fc == 0 || fc == 2) {
            for (int i = 0; i < 32; i++) if (!pess[i].used) {
                pess[i].used = 1; pess[i].handle = next_handle++; pess[i].sid = fc == 2 && na > 3 ? (uint64_t)ival(&a[2]) : 0; pess[i].comp = fc == 2 && na > 3 ? (int)ival(&a[3]) : -1;
                i32(o, 0, pess[i].handle); return 0;
            }
            return fail(o, 1);
        }
        if (fc == 1 && na >= 3) { for (int i = 0; i < 32; i++) if (pess[i].used && pess[i].handle == ival(&a[2])) { pess[i].used = 0; return 0; } return -1; }
    }
    if (!strcmp(f, "IDataSubscriber") && na >= 3) {
        if (fc == 0) {
            for (int i = 0; i < 32; i++) if (!caps[i].used) { caps[i].used = 1; caps[i].handle = next_handle++; caps[i].p = prof(a); i32(o, 0, caps[i].handle); return 0; }
            return fail(o, 1);
        }
        if (fc == 1) { for (int i = 0; i < 32; i++) if (caps[i].used && caps[i].handle == ival(&a[2])) { caps[i].used = 0; return 0; } return -1; }
    }
    if (!strcmp(f, "IReferenceCount") && na >= 2) { /* increase/add, decrease/release and clear the reference count, read also by the help getter; the ...Ready pair the ready count */
        int *r = prof(a)->refs, k = fc == 5 || fc == 6 || fc == 8;
        switch (fc) {
        case 0: case 3: case 5: r[k]++; return 0;
        case 1: case 4: case 6: if (!r[k]) return -1; r[k]--; return 0;
        case 2: r[0] = 0; return 0;
        case 7: case 8: case 9: i32(o, 0, r[k]); return 0;
        }
    }
    if (!strcmp(f, "IDsm") && fc == 0) { /* attach answers the session at once and reports it attached */
        static uint32_t session = 0x100;
        uint32_t s = ++session; val(o, 0, &s, 4);
        Node b[1]; char dp[96] = "nsap:"; int n = 5; /* the domain prefix names the NSAP address asked for */
        if (na > 0 && kids(&a[0], b, 1)) for (uint32_t i = 0; i < b[0].len && n < 90; i++) n += sprintf(dp + n, "%02x", b[0].pl[i]);
        uint32_t at; MB *m = msg_begin(&at); uint32_t c = open_(m, LIST, 0); str(m, 100, dp); close_(m, c);
        msg_send(MSG_DSM, 0 /* ATTACH */, m, at);
        return 0;
    }
    int play = !strncmp(f, "IPlayback", 9); /* the playback bridge names "IPlaybackNew" */
    if ((!strcmp(f, "IPVR") && fc == 1 && na >= 4) || (play && (fc == 1 || fc == 4) && na >= 4)) { /* commands: start/play, stop */
        char cmd[64]; int *st = f[2] == 'V' ? &rec_state : &play_state; nstr(&a[3], cmd, sizeof cmd);
        if (st == &rec_state) i32(o, 0, 0); /* nothing written back: the answer text stays the caller's */
        if (strstr(cmd, "start") || strstr(cmd, "play")) { if (*st || (st == &play_state && !activated)) return -1; *st = 1; }
        else if (strstr(cmd, "stop")) { if (!*st) return -1; *st = 0; }
        return 0;
    }
    if (play && (fc == 2 || fc == 5)) { activated = 1; return 0; }
    if (play && (fc == 0 || fc == 3)) { activated = play_state = 0; return 0; }
    return 1000;
}

/* ---- connection ---- */
void *TCIPCConnection_Create(const char *iface, const char *obj, int loop) { return calloc(1, 1); }
void TCIPCConnection_Destroy(void *h) { free(h); }
int TCIPCConnection_AddMatchRule(void *h, int type, int id, int profile, uint16_t screen) { return 1; }
int TCIPCConnection_RemoveMatchRule(void *h, int type, int id, int profile, uint16_t screen) { return 1; }
int TCIPCConnection_WaitForCreateInterface(void *h, const char *iface) { return 1; }
int TCIPCConnection_Call(void *h, const char *iface, int16_t fc, void *in, void *out)
{
    MB *i = in; Node top, a[32] = {{0}}; int na = 0;
    if (i && rd(i->d, i->n, &top)) na = kids(&top, a, 32);
    MB o = {0}; uint32_t at = open_(&o, LIST, 0);
    int rc = call(iface, fc, a, na, &o);
    if (rc != 1000) { i32(&o, 0, rc); close_(&o, at); if (out) put(out, o.d, o.n); }
    free(o.d); return 1;
}
int TCIPCConnection_CallAsync(void *h, const char *iface, int16_t fc, void *in) { return TCIPCConnection_Call(h, iface, fc, in, NULL); }
void TestOriginalGetTVmode(int n) {}
void TestOriginalSetTVmode(void) {}
void TestOriginalGetCurrentServiceInfo(void) {}
void TestOriginalGetServiceList(void) {}
void TestOriginalGetServiceCount(int n) {}
void TestOriginalGetPresentProgram(void) {}
void TestOriginalFindService(void) {}
void TestOriginalSetSource(void) {}
void TestOriginalUpdateServiceList(int n) {}
void TestOriginalPerformance(void) {}

/* ---- the broadcast's part ---- */
void standin_tvs_program(uint64_t sid, uint16_t event, uint32_t start, uint32_t dur, const char *title)
{
    if (nprog >= 256) return;
    Prog *p = &progs[nprog++]; p->sid = sid; p->event = event; p->start = start; p->dur = dur; snprintf(p->title, sizeof p->title, "%s", title ? title : "");
    for (int i = 0; i < 32; i++)
        if (psubs[i].used && psubs[i].sid == sid && start < psubs[i].from + psubs[i].dur && (uint64_t)start + dur > psubs[i].from) {
            uint32_t at; MB *m = msg_begin(&at); uint32_t c = open_(m, LIST, 0);
            i32(m, 0, psubs[i].handle); i32(m, 1, psubs[i].user); prog_out(m, p, 2); close_(m, c);
            msg_send(MSG_PROGRAM, psubs[i].change, m, at);
        }
}
void standin_tvs_component(uint64_t sid, int kind, uint16_t pid, int tag, const char *lang, int type, int detail)
{
    if (ncomp >= 128) return;
    Comp *c = &comps[ncomp++]; c->sid = sid; c->kind = kind; c->pid = pid; c->tag = tag; c->type = type; c->detail = detail;
    c->lang = lang && strlen(lang) == 3 ? (uint32_t)lang[0] << 16 | lang[1] << 8 | lang[2] : (uint32_t)-1;
}
int standin_tvs_caption(uint64_t sid, int type, const char *text) /* a TSCaption (type, text as data) reaches the caption subscribers on the service */
{
    int hit = 0;
    for (int i = 0; i < 32; i++)
        if (caps[i].used && caps[i].p->cur == sid) {
            uint32_t at; MB *m = msg_begin(&at); uint32_t c = open_(m, LIST, 0), p = open_(m, LIST, 0);
            i32(m, 0, type); uint32_t d = open_(m, LIST, 1); val(m, 0, text, strlen(text)); close_(m, d); close_(m, p); close_(m, c);
            msg_send(MSG_DATA, caps[i].handle, m, at); hit++;
        }
    return hit;
}
int standin_tvs_pes(uint64_t sid, int comp, uint16_t pid, const uint8_t *data, int len)
{
    int hit = 0;
    for (int i = 0; i < 32; i++)
        if (pess[i].used && (pess[i].comp < 0 || (pess[i].sid == sid && pess[i].comp == comp))) {
            /* plain: a list of one TSPESData (pid, data); extended: TSExPESData (that TSPESData, service, component) */
            uint32_t at; MB *m = msg_begin(&at); uint32_t c = open_(m, LIST, 0), p = open_(m, LIST, 0);
            val(m, 0, &pid, 2); uint32_t d = open_(m, LIST, 1); val(m, 0, data, len); close_(m, d); close_(m, p);
            if (pess[i].comp >= 0) { u64(m, 1, sid); i32(m, 2, comp); }
            close_(m, c);
            msg_send(pess[i].comp < 0 ? MSG_PES : MSG_EXPES, pess[i].handle, m, at); hit++;
        }
    return hit;
}
