/* Stand-in for the TV's libdeviced.so: keeps the power state, wake-up reason and count, per-state locks and the screen; changes fire the subscribed callbacks. */
#include <stdbool.h>

enum { NORMAL, PICTURE_OFF, STANDBY, OFF };
enum { PRE_STATE, STATE, POWEROFF, POST_POWEROFF, STANDBY_EVENT, EARLY_WAKEUP, PRE_WAKEUP, WAKEUP, POST_WAKEUP, KINDS };
#define TO_SUSPEND (1 << 30)
#define IGNORE_LOCK (1 << 29)
#define WOULD_BLOCK -11

typedef int (*int_cb)(int option, void *data);
typedef int (*info_cb)(void *info, void *data);
struct poweroff_info { int reason; int off_type; int inactive; };
struct sub { void *cb; void *data; };
static struct sub subs[KINDS][8];
static int state = NORMAL, reason, wakeups, locks[4];

static int subscribe(int kind, void *cb, void *data)
{
    for (int i = 0; i < 8; i++)
        if (!subs[kind][i].cb) {
            subs[kind][i].cb = cb;
            subs[kind][i].data = data;
            return 0;
        }
    return -12;
}

static int unsubscribe(int kind, void *cb)
{
    for (int i = 0; i < 8; i++)
        if (cb && subs[kind][i].cb == cb) {
            subs[kind][i].cb = 0;
            return 0;
        }
    return -22;
}

static void fire(int kind, int option)
{
    for (int i = 0; i < 8; i++)
        if (subs[kind][i].cb)
            ((int_cb)subs[kind][i].cb)(option, subs[kind][i].data);
}

static void fire_info(int kind, struct poweroff_info *info)
{
    for (int i = 0; i < 8; i++)
        if (subs[kind][i].cb)
            ((info_cb)subs[kind][i].cb)(info, subs[kind][i].data);
}

/* Leaving a locked state needs force; leaving standby or off is a wake-up. */
static int change_state(int to, int force)
{
    if (to < NORMAL || to > OFF)
        return -22;
    if (to == state)
        return 0;
    if (locks[state] > 0 && !force)
        return WOULD_BLOCK;
    int waking = state >= STANDBY && to <= PICTURE_OFF;
    if (waking) {
        fire(EARLY_WAKEUP, reason);
        fire(PRE_WAKEUP, reason);
    }
    fire(PRE_STATE, to);
    state = to;
    fire(STATE, to);
    if (waking) {
        wakeups++;
        fire(WAKEUP, reason);
        fire(POST_WAKEUP, reason);
    }
    return 0;
}

static int power_off(int why, int off_type)
{
    int suspend = (why & TO_SUSPEND) != 0;
    struct poweroff_info info = { why & ~(TO_SUSPEND | IGNORE_LOCK), suspend ? 0 : off_type, suspend };
    int rc = change_state(suspend ? STANDBY : OFF, why & IGNORE_LOCK);
    if (rc)
        return rc;
    if (suspend) {
        fire_info(STANDBY_EVENT, &info);
        return 0;
    }
    fire_info(POWEROFF, &info);
    fire_info(POST_POWEROFF, &info);
    return off_type == 2 ? change_state(NORMAL, 1) : 0;
}

int device_power_request_poweroff(int why) { return power_off(why, 1); }
int device_power_request_reboot(int why) { return power_off(why, 2); }
int device_power_set_state(int to, int force) { return change_state(to, force); }
int device_power_get_state(void) { return state; }
int device_power_set_wakeup_reason(int why) { reason = why; return 0; }
int device_power_get_wakeup_reason(void) { return reason; }
int device_power_is_master_power_on(void) { return reason == 0; }
int device_power_get_wakeup_count(void) { return wakeups; }
bool check_wakeup_state(int wakeup_state, int why) { return wakeup_state == state && why == reason; }

int device_set_screen_state(int on)
{
    if (on != 0 && on != 1)
        return -22;
    if (state > PICTURE_OFF)
        return WOULD_BLOCK;
    return change_state(on ? NORMAL : PICTURE_OFF, 0);
}

int device_power_lock_state(int s, int timeout)
{
    if (s < NORMAL || s > OFF || timeout < 0)
        return -22;
    locks[s]++;
    return 0;
}

int device_power_unlock_state(int s)
{
    if (s < NORMAL || s > OFF || locks[s] == 0)
        return -22;
    locks[s]--;
    return 0;
}

int device_power_get_lock_count(int s) { return s < NORMAL || s > OFF ? -22 : locks[s]; }

int device_power_subscribe_state_changed(void *cb, void *data) { return subscribe(STATE, cb, data); }
int device_power_unsubscribe_state_changed(void *cb) { return unsubscribe(STATE, cb); }
int device_power_subscribe_pre_state_changed(void *cb, void *data) { return subscribe(PRE_STATE, cb, data); }
int device_power_unsubscribe_pre_state_changed(void *cb) { return unsubscribe(PRE_STATE, cb); }
int device_power_subscribe_poweroff_event(void *cb, void *data) { return subscribe(POWEROFF, cb, data); }
int device_power_unsubscribe_poweroff_event(void *cb) { return unsubscribe(POWEROFF, cb); }
int device_power_subscribe_post_poweroff(void *cb, void *data) { return subscribe(POST_POWEROFF, cb, data); }
int device_power_unsubscribe_post_poweroff(void *cb) { return unsubscribe(POST_POWEROFF, cb); }
int device_power_subscribe_standby_event(void *cb, void *data) { return subscribe(STANDBY_EVENT, cb, data); }
int device_power_unsubscribe_standby_event(void *cb) { return unsubscribe(STANDBY_EVENT, cb); }
int device_power_subscribe_early_wakeup(void *cb, void *data) { return subscribe(EARLY_WAKEUP, cb, data); }
int device_power_unsubscribe_early_wakeup(void *cb) { return unsubscribe(EARLY_WAKEUP, cb); }
int device_power_subscribe_pre_wakeup(void *cb, void *data) { return subscribe(PRE_WAKEUP, cb, data); }
int device_power_unsubscribe_pre_wakeup(void *cb) { return unsubscribe(PRE_WAKEUP, cb); }
int device_power_subscribe_wakeup(void *cb, void *data) { return subscribe(WAKEUP, cb, data); }
int device_power_unsubscribe_wakeup(void *cb) { return unsubscribe(WAKEUP, cb); }
int device_power_subscribe_post_wakeup(void *cb, void *data) { return subscribe(POST_WAKEUP, cb, data); }
int device_power_unsubscribe_post_wakeup(void *cb) { return unsubscribe(POST_WAKEUP, cb); }
