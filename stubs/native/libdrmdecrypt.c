/* Stand-in for the TV's /usr/lib/libdrmdecrypt.so.0: keeps the decrypt callback hooked per DRM context. */
#include <stddef.h>

typedef void *(*decrypt_fn)(int, void *, int, void *, unsigned);
typedef struct { unsigned handle, size; int tz_enabled; } handle_size;

#define MAX_CONTEXTS 64

static struct { int ctx; decrypt_fn fn; } hooks[MAX_CONTEXTS];
static int hook_count;

static int find_hook(int ctx)
{
    for (int i = 0; i < hook_count; i++)
        if (hooks[i].ctx == ctx)
            return i;
    return -1;
}

int set_drm_real_decryptarray(int ctx, decrypt_fn fn)
{
    if (!fn)
        return -1;
    int i = find_hook(ctx);
    if (i < 0) {
        if (hook_count == MAX_CONTEXTS)
            return -2;
        i = hook_count++;
    }
    hooks[i].ctx = ctx;
    hooks[i].fn = fn;
    return 0;
}

int unset_drm_real_decryptarray(int ctx)
{
    int i = find_hook(ctx);
    if (i < 0)
        return -1;
    hooks[i] = hooks[--hook_count];
    return 0;
}

int release_handle(const handle_size *h)
{
    return h && h->handle != 0 ? 0 : -1;
}
