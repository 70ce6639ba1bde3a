/* Stand-in for /usr/lib/libtvs-api.so: the TV broadcast service's IPC client, answering the part's own wire format from a device's state. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

/* ---- message buffers ---- */
typedef struct { uint8_t *d; uint32_t n, cap; } tvs_buf;

static void buf_put(tvs_buf *b, const void *p, uint32_t n)
{
    if (b->n + n > b->cap) {
        b->cap = (b->n + n) * 2 + 64;
        b->d = realloc(b->d, b->cap);
    }
    memcpy(b->d + b->n, p, n);
    b->n += n;
}

void *TCMessageBuffer_Create(void) { return calloc(1, sizeof(tvs_buf)); }
void TCMessageBuffer_Destroy(void *h) { if (h) { free(((tvs_buf *)h)->d); free(h); } }
int TCMessageBuffer_PushConcatenated(void *h, uint32_t n, const uint8_t *p) { buf_put(h, p, n); return 1; }
uint32_t TCMessageBuffer_GetFullBufferSize(void *h) { return ((tvs_buf *)h)->n; }
uint32_t TCMessageBuffer_Print(void *h) { return ((tvs_buf *)h)->n; }

int TCMessageBuffer_WriteConcatenated(void *h, uint32_t n, const uint8_t *p, int off)
{
    tvs_buf *b = h;
    while ((uint32_t)off + n > b->n) buf_put(b, "", 1);
    memcpy(b->d + off, p, n);
    return 1;
}

void TCMessageBuffer_ReadConcatenated(void *h, uint32_t n, uint8_t *out, int off)
{
    tvs_buf *b = h;
    if ((uint32_t)off < b->n)
        memcpy(out, b->d + off, n < b->n - off ? n : b->n - off);
}

/* ---- tree nodes: header(2) [len(4)] payload ---- */
enum { LEAF_FIXED, LEAF_VAR, BRANCH_LIST, BRANCH_MAP };
typedef struct { int type, tag; const uint8_t *p, *start; uint32_t len, size; } tvs_node;

static uint32_t rd32(const uint8_t *p) { return p[0] | p[1] << 8 | p[2] << 16 | (uint32_t)p[3] << 24; }

static int children(const uint8_t *p, uint32_t len, tvs_node *out, int max)
{
    int n = 0;
    const uint8_t *end = p + len;
    while (p + 2 <= end && n < max) {
        tvs_node *c = &out[n++];
        int h = p[0] | p[1] << 8;
        c->type = h >> 10;
        c->tag = h & 0x3ff;
        c->start = p;
        c->len = c->type == LEAF_FIXED ? 4 : rd32(p + 2);
        c->p = p + (c->type == LEAF_FIXED ? 2 : 6);
        c->size = (uint32_t)(c->p - p) + c->len;
        p += c->size;
    }
    return n;
}

static int64_t num(const tvs_node *c)
{
    int64_t v = 0;
    if (c->len == 1) v = c->p[0];
    else if (c->len == 2) v = c->p[0] | c->p[1] << 8;
    else if (c->len == 4) v = (int32_t)rd32(c->p);
    else if (c->len == 8) v = (int64_t)(rd32(c->p) | (uint64_t)rd32(c->p + 4) << 32);
    return v;
}

/* ---- reply writer ---- */
static void w_hdr(tvs_buf *b, int type, int tag)
{
    uint8_t h[2] = { tag & 0xff, (uint8_t)(type << 2 | (tag >> 8 & 3)) };
    buf_put(b, h, 2);
}
static uint32_t w_open(tvs_buf *b, int type, int tag) { uint32_t z = 0; w_hdr(b, type, tag); buf_put(b, &z, 4); return b->n - 4; }
static void w_close(tvs_buf *b, uint32_t at) { uint32_t l = b->n - at - 4; memcpy(b->d + at, &l, 4); }
static void w_var(tvs_buf *b, int tag, const void *p, uint32_t n) { w_hdr(b, LEAF_VAR, tag); buf_put(b, &n, 4); buf_put(b, p, n); }
static void w_i32(tvs_buf *b, int tag, int32_t v) { w_var(b, tag, &v, 4); }

/* ---- services: items of the service-data map, one node per tag ---- */
#define MAXSVC 64
#define MAXITEM 48
typedef struct { int used, nitem; int tag[MAXITEM]; uint8_t item[MAXITEM][128]; uint32_t isz[MAXITEM]; } tvs_svc;
static tvs_svc svcs[MAXSVC];

static int item_find(tvs_svc *s, int tag) { for (int i = 0; i < s->nitem; i++) if (s->tag[i] == tag) return i; return -1; }

static int item_value(tvs_svc *s, int tag, int64_t *v, char *str, int strmax)
{
    int i = item_find(s, tag);
    if (i < 0) return 0;
    tvs_node c;
    children(s->item[i], s->isz[i], &c, 1);
    *v = num(&c);
    if (str) { /* UTF-16BE names to ASCII */
        int k = 0;
        for (uint32_t j = 1; j < c.len && k < strmax - 1; j += 2) str[k++] = c.p[j];
        str[k] = 0;
    }
    return c.type == LEAF_VAR && c.len != 8 ? 2 : 1;
}

static uint64_t svc_id(tvs_svc *s) { int64_t v = -1; item_value(s, 12, &v, NULL, 0); return (uint64_t)v; }
static int64_t svc_num(tvs_svc *s, int tag) { int64_t v = 0; item_value(s, tag, &v, NULL, 0); return v; }

static void svc_merge(tvs_svc *s, const tvs_node *data)
{
    tvs_node top[2], map, items[MAXITEM];
    if (children(data->p, data->len, top, 2) < 2) return;
    children(top[1].p, top[1].len, &map, 1);
    int n = children(map.p, map.len, items, MAXITEM);
    for (int i = 0; i < n; i++) {
        int k = item_find(s, items[i].tag);
        if (k < 0) {
            if (s->nitem == MAXITEM || items[i].size > 128) continue;
            k = s->nitem++;
            for (; k > 0 && s->tag[k - 1] > items[i].tag; k--) {
                s->tag[k] = s->tag[k - 1]; memcpy(s->item[k], s->item[k - 1], 128); s->isz[k] = s->isz[k - 1];
            }
        }
        s->tag[k] = items[i].tag;
        memcpy(s->item[k], items[i].start, items[i].size);
        s->isz[k] = items[i].size;
    }
    s->used = 1;
}

static tvs_svc *svc_by_id(uint64_t id)
{
    for (int i = 0; i < MAXSVC; i++) if (svcs[i].used && svc_id(&svcs[i]) == id) return &svcs[i];
    return NULL;
}

static void w_svc(tvs_buf *b, tvs_svc *s)
{
    uint32_t l = w_open(b, BRANCH_LIST, 0), size;
    w_hdr(b, LEAF_VAR, 1);
    uint32_t four = 4;
    buf_put(b, &four, 4);
    size = b->n;
    buf_put(b, &four, 4);
    uint32_t d = w_open(b, LEAF_VAR, 2), m = w_open(b, BRANCH_MAP, 0);
    for (int i = 0; s && i < s->nitem; i++) buf_put(b, s->item[i], s->isz[i]);
    w_close(b, m);
    w_close(b, d);
    uint32_t sz = b->n - d - 4;
    memcpy(b->d + size, &sz, 4);
    w_close(b, l);
}

/* ---- criteria: navMode, where, whereNot, whereIn, whereNotIn, orderBy, fetch, groupBy ---- */
static int crit_match(tvs_svc *s, const tvs_node *crit)
{
    tvs_node f[8], kv[64];
    if (children(crit->p, crit->len, f, 8) < 6) return 1;
    for (int w = 1; w <= 2; w++) {
        int n = children(f[w].p, f[w].len, kv, 64);
        for (int i = 0; i + 1 < n; i += 2) {
            char want[64], have[64];
            int64_t v;
            snprintf(want, sizeof want, "%.*s", (int)kv[i + 1].len, (const char *)kv[i + 1].p);
            int kind = item_value(s, (int)num(&kv[i]), &v, have, sizeof have);
            int eq = kind == 2 ? strcmp(have, want) == 0 : kind == 1 && v == strtoll(want, NULL, 10);
            if (eq != (w == 1)) return 0;
        }
    }
    return 1;
}

static int order_col = 2, order_desc;
static int svc_cmp(const void *a, const void *b)
{
    int64_t x = svc_num(*(tvs_svc **)a, order_col), y = svc_num(*(tvs_svc **)b, order_col);
    return order_desc ? (x < y) - (x > y) : (x > y) - (x < y);
}

static int select_svcs(const tvs_node *crit, tvs_svc **out)
{
    int n = 0;
    tvs_node f[8], ob;
    order_col = 2;
    order_desc = 0;
    if (crit && children(crit->p, crit->len, f, 8) >= 6 && f[5].len && children(f[5].p, f[5].len, &ob, 1)) {
        order_col = (int32_t)rd32(ob.p);
        order_desc = (int32_t)rd32(ob.p + 4) == 1;
    }
    for (int i = 0; i < MAXSVC; i++)
        if (svcs[i].used && (!crit || crit_match(&svcs[i], crit))) out[n++] = &svcs[i];
    qsort(out, n, sizeof *out, svc_cmp);
    return n;
}

static void w_svc_list(tvs_buf *b, tvs_svc **l, int n)
{
    uint32_t at = w_open(b, BRANCH_LIST, 0);
    for (int i = 0; i < n; i++) w_svc(b, l[i]);
    w_close(b, at);
}

/* ---- callbacks and signals ---- */
typedef void (*tvs_cb)(int, void *);
static tvs_cb callbacks[16];
static struct { int type, profile, screen, used; } subs[64];

void TCPIConnection_SetCallbackFunction(void *c, int type, tvs_cb cb) { if (type >= 0 && type < 16) callbacks[type] = cb; }
void TCPIConnection_UnsetCallbackFunction(void *c, int type, tvs_cb cb) { if (type >= 0 && type < 16) callbacks[type] = NULL; }

static void deliver(int type, int msgId, tvs_buf *msg)
{
    tvs_buf *b = TCMessageBuffer_Create();
    uint32_t at = w_open(b, BRANCH_LIST, 0);
    buf_put(b, msg->d, msg->n);
    w_close(b, at);
    free(msg->d);
    if (callbacks[type]) callbacks[type](msgId, b); /* the caller's wrapper frees b */
    else TCMessageBuffer_Destroy(b);
}

static void raise_signal(int type, int profile, int screen, uint64_t data)
{
    for (int i = 0; i < 64; i++)
        if (subs[i].used && subs[i].type == type && subs[i].profile == profile && subs[i].screen == screen) {
            tvs_buf m = { 0 };
            w_i32(&m, 0, type);
            w_i32(&m, 0, profile);
            w_i32(&m, 0, screen);
            w_var(&m, 0, &data, 8);
            deliver(0, type, &m);
            return;
        }
}

/* ---- set/get pairs: a get answers the latest set whose leading inputs equal the get's inputs ---- */
static const struct { const char *iface; int set, get, nval, pad; } pairs[] = {
    { "IServiceNavigation", 6, 4, 1, 0 }, { "IServiceNavigation", 5, 4, 1, 0 },
    { "IAVControl", 14, 15, 2, 0 }, { "IAVControl", 16, 17, 2, 0 }, { "IAVControl", 24, 25, 1, 0 }, { "IAVControl", 2, 3, 1, 0 },
    { "IAVControl", 35, 34, 1, 0 }, { "IAVControl", 8, 7, 2, 0 },
    { "ISourceControl", 0, 4, 1, 0 }, { "IVideoControl", 24, 26, 1, 0 }, { "IDataControl", 3, 4, 1, 1 },
    { "ISatelliteSettings", 8, 9, 2, 0 }, { "IRating", 1, 2, 1, 0 }, { "IRatingUtil", 8, 9, 1, 0 },
    { "ISOSpecControl", 0, 5, 1, 0 },
};
#define MAXREC 64
static struct { int pair; tvs_buf args; } recs[MAXREC];
static int nrec;

#define NO_REPLY INT32_MIN
static int pair_call(const char *iface, int fc, tvs_node *a, int na, tvs_buf *r)
{
    for (int p = 0; p < (int)(sizeof pairs / sizeof *pairs); p++) {
        if (strcmp(iface, pairs[p].iface)) continue;
        if (fc == pairs[p].set) {
            int i = nrec < MAXREC ? nrec++ : MAXREC - 1;
            recs[i].pair = p;
            recs[i].args.n = 0;
            for (int k = 0; k < na; k++) buf_put(&recs[i].args, a[k].start, a[k].size);
            return 0;
        }
        if (fc != pairs[p].get) continue;
        for (int i = nrec - 1; i >= 0; i--) {
            if (strcmp(pairs[recs[i].pair].iface, iface) || pairs[recs[i].pair].get != fc) continue;
            tvs_node s[16];
            int ns = children(recs[i].args.d, recs[i].args.n, s, 16), k;
            for (k = 0; k < na && k < ns && s[k].size == a[k].size && !memcmp(s[k].start, a[k].start, a[k].size); k++);
            if (k < na || ns < na + pairs[recs[i].pair].nval) continue;
            for (int z = 0; z < pairs[recs[i].pair].pad; z++) w_i32(r, 0, 0);
            for (int v = 0; v < pairs[recs[i].pair].nval; v++) buf_put(r, s[na + v].start, s[na + v].size);
            return 0;
        }
        return NO_REPLY;
    }
    return NO_REPLY;
}

/* ---- per-job state ---- */
static struct { int profile, sub; uint64_t cur, prev, quiet; } navs[8];
static struct { uint64_t service; uint16_t event; uint32_t start, duration; char title[64]; } progs[64];
static int nprog;
static struct { int handle, pid, used; } sections[32];
static struct { int handle, used; } pes[32];
static struct { int id; uint32_t size; uint8_t node[256]; } satellites[16];
static int next_handle = 1;
static struct { uint64_t service; int type, used, recording; } records[16];
static struct { int key, state; } playback[8];

static int nav_index(int profile, int sub)
{
    for (int i = 0; i < 8; i++) if (navs[i].profile == profile && navs[i].sub == sub) return i;
    for (int i = 0; i < 8; i++) if (!navs[i].profile) { navs[i].profile = profile; navs[i].sub = sub; return i; }
    return 0;
}

static int tune(int nav, uint64_t id)
{
    if (!svc_by_id(id)) return -1;
    navs[nav].prev = navs[nav].cur;
    navs[nav].cur = id;
    raise_signal(60 /* SIGNAL_TUNE_SUCCESS */, navs[nav].profile, navs[nav].sub, id);
    return 0;
}

static int step(int nav, const tvs_node *crit, int dir)
{
    tvs_svc *l[MAXSVC];
    int n = select_svcs(crit, l), i;
    if (!n) return -1;
    for (i = 0; i < n && svc_id(l[i]) != navs[nav].cur; i++);
    i = i == n ? 0 : (i + dir + n) % n;
    return tune(nav, svc_id(l[i]));
}

static void w_prog(tvs_buf *r, int i)
{
    uint32_t at = w_open(r, BRANCH_LIST, 0);
    if (i >= 0) {
        w_var(r, 0, &progs[i].service, 8);
        w_var(r, 1, &progs[i].event, 2);
        w_var(r, 2, &progs[i].start, 4);
        w_var(r, 3, &progs[i].duration, 4);
        uint32_t t = w_open(r, BRANCH_LIST, 6);
        w_var(r, 0, progs[i].title, strlen(progs[i].title));
        w_close(r, t);
        w_i32(r, 27, 0);
    }
    w_close(r, at);
}

void standin_tvs_set_program(uint64_t service, uint16_t event, uint32_t start, uint32_t duration, const char *title)
{
    int i = nprog < 64 ? nprog++ : 63;
    progs[i].service = service;
    progs[i].event = event;
    progs[i].start = start;
    progs[i].duration = duration;
    snprintf(progs[i].title, sizeof progs[i].title, "%s", title);
}

void standin_tvs_push_pes(uint16_t pid, const uint8_t *data, int len)
{
    for (int i = 0; i < 32; i++)
        if (pes[i].used) {
            tvs_buf m = { 0 };
            uint32_t l = w_open(&m, BRANCH_LIST, 0), e = w_open(&m, BRANCH_LIST, 0);
            w_var(&m, 0, &pid, 2);
            uint32_t d = w_open(&m, BRANCH_LIST, 1);
            w_var(&m, 0, data, len);
            w_close(&m, d);
            w_close(&m, e);
            w_close(&m, l);
            deliver(8 /* IPC_MESSAGE_PESDATA */, pes[i].handle, &m);
        }
}

/* ---- dispatch: ins in push order, outs in push order then the return code ---- */
static int dispatch(const char *iface, int fc, tvs_node *a, int na, tvs_buf *r)
{
    if (!strcmp(iface, "IServiceNavigation")) {
        int nav = nav_index((int)num(&a[0]), (int)num(&a[1]));
        tvs_svc *l[MAXSVC];
        switch (fc) {
        case 0: return tune(nav, (uint64_t)num(&a[2]));
        case 1: if (!svc_by_id((uint64_t)num(&a[2]))) return -1; navs[nav].quiet = (uint64_t)num(&a[2]); return 0;
        case 32: w_svc(r, svc_by_id(navs[nav].quiet)); return svc_by_id(navs[nav].quiet) ? 0 : -1;
        case 11: case 36: w_svc(r, svc_by_id(navs[nav].cur)); return svc_by_id(navs[nav].cur) ? 0 : -1;
        case 13: w_var(r, 0, &navs[nav].prev, 8); return 0;
        case 38: case 39: return step(nav, &a[2], fc == 38 ? 1 : -1);
        case 41: case 42: { int rc = step(nav, &a[2], fc == 41 ? 1 : -1); w_svc(r, svc_by_id(navs[nav].cur)); return rc; }
        case 31: w_svc_list(r, l, select_svcs(&a[2], l)); return 0;
        case 33: { int32_t n = select_svcs(&a[2], l); w_var(r, 0, &n, 4); return 0; }
        }
    }
    if (!strcmp(iface, "IService")) {
        tvs_svc *l[MAXSVC];
        tvs_node e[MAXSVC];
        int n;
        switch (fc) {
        case 5: /* InsertServiceList */
            n = children(a[0].p, a[0].len, e, MAXSVC);
            for (int i = 0; i < n; i++) {
                tvs_svc t = { 0 };
                svc_merge(&t, &e[i]);
                tvs_svc *s = svc_by_id(svc_id(&t));
                for (int k = 0; !s && k < MAXSVC; k++) if (!svcs[k].used) s = &svcs[k];
                if (s) *s = t;
            }
            return 0;
        case 3: { tvs_svc t = { 0 }; svc_merge(&t, &a[0]); tvs_svc *s = svc_by_id(svc_id(&t)); if (!s) return -1; svc_merge(s, &a[0]); return 0; }
        case 11: n = select_svcs(&a[0], l); for (int i = 0; i < n; i++) l[i]->used = 0; return n ? 0 : -1;
        case 1: n = select_svcs(&a[0], l); w_svc(r, n ? l[0] : NULL); return n ? 0 : -1;
        case 0: w_svc_list(r, l, select_svcs(&a[0], l)); return 0;
        case 2: { int32_t c = select_svcs(&a[0], l); w_var(r, 0, &c, 4); return 0; }
        }
    }
    if (!strcmp(iface, "IServiceGuide") && (fc == 6 || fc == 1)) {
        uint64_t id = (uint64_t)num(&a[0]);
        uint32_t now = (uint32_t)time(NULL), from = fc == 1 ? (uint32_t)num(&a[1]) : now, to = fc == 1 ? from + (uint32_t)num(&a[2]) : now + 1;
        int found = -1;
        uint32_t at = fc == 1 ? w_open(r, BRANCH_LIST, 0) : 0;
        for (int i = 0; i < nprog; i++)
            if (progs[i].service == id && progs[i].start < to && progs[i].start + progs[i].duration > from) {
                found = i;
                if (fc == 1) { w_var(r, 0, &progs[i].start, 4); w_prog(r, i); }
            }
        if (fc == 1) w_close(r, at);
        else w_prog(r, found);
        return found >= 0 ? 0 : -1;
    }
    if (!strcmp(iface, "IScanControl") && (fc == 0 || fc == 1)) {
        tvs_svc *l[MAXSVC];
        raise_signal(fc == 0 ? 0x10 : 0x12 /* SIGNAL_SEARCH_CHANNEL(_DONE) */, 1, 0, (uint64_t)select_svcs(NULL, l));
        return 0;
    }
    if (!strcmp(iface, "ISignalSubscriber")) {
        for (int i = 0; i < 64; i++)
            if (fc == 1 ? subs[i].used && subs[i].type == num(&a[0]) && subs[i].profile == num(&a[1]) && subs[i].screen == num(&a[2]) : !subs[i].used) {
                subs[i].used = fc == 0;
                subs[i].type = (int)num(&a[0]);
                subs[i].profile = (int)num(&a[1]);
                subs[i].screen = (int)num(&a[2]);
                return 0;
            }
        return -1;
    }
    if (!strcmp(iface, "ISatelliteSettings") && (fc == 0 || fc == 1)) {
        tvs_node f;
        int id = fc == 0 ? (int)num(&a[0]) : (children(a[0].p, a[0].len, &f, 1), (int)num(&f)), i;
        for (i = 0; i < 15 && satellites[i].size && satellites[i].id != id; i++);
        if (fc == 1 && a[0].size <= 256) { satellites[i].id = id; satellites[i].size = a[0].size; memcpy(satellites[i].node, a[0].start, a[0].size); return 0; }
        if (fc == 1 || satellites[i].id != id || !satellites[i].size) { w_open(r, BRANCH_LIST, 0); return -1; }
        buf_put(r, satellites[i].node, satellites[i].size);
        return 0;
    }
    if (!strcmp(iface, "ISectionSubscriber") && (fc == 0 || fc == 2)) {
        tvs_node f;
        for (int i = 0; i < 32; i++) {
            if (fc == 2 && sections[i].used && sections[i].handle == num(&a[2])) { sections[i].used = 0; return 0; }
            if (fc == 0 && !sections[i].used) {
                children(a[3].p, a[3].len, &f, 1);
                sections[i].used = 1;
                sections[i].pid = (int)num(&f);
                sections[i].handle = next_handle++;
                w_i32(r, 0, sections[i].handle);
                return 0;
            }
        }
        if (fc == 0) w_i32(r, 0, 0);
        return -1;
    }
    if (!strcmp(iface, "ISectionFeeder") && fc == 2) {
        tvs_node f[3];
        if (children(a[2].p, a[2].len, f, 3) < 3) return -1;
        for (int i = 0; i < 32; i++)
            if (sections[i].used && sections[i].pid == num(&f[0])) {
                tvs_buf m = { 0 };
                uint32_t at = w_open(&m, BRANCH_LIST, 0);
                w_i32(&m, 0, sections[i].handle);
                w_i32(&m, 1, (int32_t)num(&f[1]));
                w_var(&m, 2, f[2].p, f[2].len);
                w_close(&m, at);
                deliver(4 /* IPC_MESSAGE_SECTION */, sections[i].handle, &m);
            }
        return 0;
    }
    if (!strcmp(iface, "IPESDataSubscriber") && (fc == 0 || fc == 1)) {
        for (int i = 0; i < 32; i++) {
            if (fc == 1 && pes[i].used && pes[i].handle == num(&a[2])) { pes[i].used = 0; return 0; }
            if (fc == 0 && !pes[i].used) { pes[i].used = 1; pes[i].handle = next_handle++; w_i32(r, 0, pes[i].handle); return 0; }
        }
        if (fc == 0) w_i32(r, 0, 0);
        return -1;
    }
    if (!strcmp(iface, "IDsm") && fc == 0) {
        uint32_t session = (uint32_t)next_handle++;
        char prefix[96] = "dsm:/";
        tvs_node nsap;
        if (children(a[0].p, a[0].len, &nsap, 1))
            for (uint32_t i = 0; i < nsap.len && i < 40; i++) sprintf(prefix + strlen(prefix), "%02x", nsap.p[i]);
        tvs_buf m = { 0 };
        uint32_t at = w_open(&m, BRANCH_LIST, 0);
        w_var(&m, 100, prefix, strlen(prefix));
        w_close(&m, at);
        deliver(6 /* IPC_MESSAGE_DSM */, 0 /* EDsmMsgType.ATTACH */, &m);
        w_var(r, 0, &session, 4);
        return 0;
    }
    if (!strcmp(iface, "IPVR") && fc == 1) { /* ControlRecording: "start"/"stop" move the recording of (service, type) */
        int i, start = a[3].len == 5 && !memcmp(a[3].p, "start", 5), stop = a[3].len == 4 && !memcmp(a[3].p, "stop", 4);
        for (i = 0; i < 15 && records[i].used && !(records[i].service == (uint64_t)num(&a[0]) && records[i].type == num(&a[1])); i++);
        records[i].used = 1;
        records[i].service = (uint64_t)num(&a[0]);
        records[i].type = (int)num(&a[1]);
        int rc = (start && records[i].recording) || (stop && !records[i].recording) ? -1 : 0;
        if (!rc) records[i].recording = start ? 1 : stop ? 0 : records[i].recording;
        uint32_t size = records[i].recording ? 9 : 4; /* "recording" / "idle" */
        w_var(r, 0, &size, 4);
        return rc;
    }
    if (!strcmp(iface, "IPlayback") && fc <= 2) { /* Destroy, ControlPlayback "play"/"pause"/"stop", PipelineActivate */
        int key = (int)num(&a[0]) << 16 | (int)num(&a[1]), i;
        for (i = 0; i < 7 && playback[i].key && playback[i].key != key; i++);
        playback[i].key = key;
        const tvs_node *cmd = &a[3];
        int *state = &playback[i].state;
        if (fc == 0) { *state = 0; return 0; }
        if (fc == 2) { if (!a[2].len) return -1; *state = 1; return 0; }
        if (cmd->len == 4 && !memcmp(cmd->p, "play", 4) && *state >= 1) { *state = 2; return 0; }
        if (cmd->len == 5 && !memcmp(cmd->p, "pause", 5) && *state == 2) { *state = 3; return 0; }
        if (cmd->len == 4 && !memcmp(cmd->p, "stop", 4) && *state >= 2) { *state = 1; return 0; }
        return -1;
    }
    return pair_call(iface, fc, a, na, r);
}

/* ---- connection ---- */
static int connection;
void *TCIPCConnection_Create(const char *iface, const char *obj, int withMainLoop) { return &connection; }
void TCIPCConnection_Destroy(void *c) { }
int TCIPCConnection_AddMatchRule(void *c, int type, int id, int profile, uint16_t screen) { return 1; }
int TCIPCConnection_RemoveMatchRule(void *c, int type, int id, int profile, uint16_t screen) { return 1; }
int TCIPCConnection_WaitForCreateInterface(void *c, const char *iface) { return 1; }

int TCIPCConnection_Call(void *c, const char *iface, int16_t fc, void *in, void *out)
{
    tvs_buf *b = in, r = { 0 };
    tvs_node top, a[16];
    const char *name = strrchr(iface, '.') ? strrchr(iface, '.') + 1 : iface;
    if (!strcmp(name, "IPlaybackNew")) name = "IPlayback";
    if (!b || b->n < 6 || children(b->d, b->n, &top, 1) != 1) return 0;
    int na = children(top.p, top.len, a, 16);
    int32_t rc = dispatch(name, fc, a, na, &r);
    if (out && rc != NO_REPLY) {
        w_var(&r, 0, &rc, 4);
        uint32_t at = w_open(out, BRANCH_LIST, 0);
        buf_put(out, r.d, r.n);
        w_close(out, at);
    }
    free(r.d);
    return 1;
}

int TCIPCConnection_CallAsync(void *c, const char *iface, int16_t fc, void *in) { return TCIPCConnection_Call(c, iface, fc, in, NULL); }
