/* Stand-in for the TV's libcapi-system-usbdevice.so: a small table of USB devices with mass-storage mount, check and format, and their events. */
#include <ctype.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

enum { MASS_STORAGE = 8, NORMAL = 0, NOT_SUPPORTED = 3, FS_UNKNOWN = 99 };
enum { ADDED, REMOVED, ST_ADDED, ST_REMOVED, ST_BLOCKED, MOUNT_PATH, FSTYPE };
#define PARAMETER -22
#define NOT_SUPPORTED_OP -38
#define BUSY -16

struct device {
    unsigned cls; int sub, proto, vendor, product, bus, address, number, port;
    const char *ports, *manufacturer, *product_name, *devname, *devpath, *serial, *partlabel, *model, *id;
    int fs, disk, state, attached, mounted;
    char mountpath[64];
    int blocked;
};
static struct device devices[] = {
    { 8, 6, 80, 0x1234, 0x5678, 1, 2, 1, 1, "1-1", "Generic", "Flash Disk", "sda1", "/dev/sda1", "0001", "TVDISK", "Flash Disk", "1-1:1.0", 0, 1, NORMAL, 1, 1, "/opt/media/USBDriveA1" },
    { 3, 1, 1, 0x1234, 0x0001, 1, 3, 2, 2, "1-2", "Generic", "Keyboard", "", "/dev/input/event0", "0002", "", "Keyboard", "1-2:1.0", FS_UNKNOWN, 99, NOT_SUPPORTED, 1, 0 },
    { 8, 6, 80, 0x1234, 0x5679, 1, 4, 3, 3, "1-3", "Generic", "Card Reader", "sdb1", "/dev/sdb1", "0003", "CARD", "Card Reader", "1-3:1.0", 1, 1, NORMAL, 0, 0 },
};
#define COUNT (int)(sizeof(devices) / sizeof(devices[0]))
struct handle { int idx; };
struct list { int n, pos, idx[COUNT]; };
struct sig { long id; int kind; void *cb; void *data; };
static struct sig sigs[32];
static long next_id = 1;
static void (*connected_cb)(void *dev, const char *action, void *data);
static void *connected_data;

static struct device *dev_of(void *h) { return h ? &devices[((struct handle *)h)->idx] : NULL; }

static void *new_handle(int idx)
{
    struct handle *h = malloc(sizeof *h);
    h->idx = idx;
    return h;
}

static void fire_device(int kind, int idx)
{
    for (int i = 0; i < 32; i++)
        if (sigs[i].cb && sigs[i].kind == kind)
            ((void (*)(void *, int, void *))sigs[i].cb)(new_handle(idx), (int)sigs[i].id, sigs[i].data);
}

static void fire_path(int kind, const char *path, const char *mount, unsigned fs)
{
    for (int i = 0; i < 32; i++)
        if (sigs[i].cb && sigs[i].kind == kind) {
            if (kind == MOUNT_PATH)
                ((void (*)(const char *, const char *, void *))sigs[i].cb)(path, mount, sigs[i].data);
            else
                ((void (*)(const char *, unsigned, void *))sigs[i].cb)(path, fs, sigs[i].data);
        }
}

static int storage_check(struct device *d)
{
    if (!d || !d->attached)
        return PARAMETER;
    return d->cls == MASS_STORAGE && !d->blocked ? 0 : NOT_SUPPORTED_OP;
}

static int mount(struct device *d)
{
    int rc = storage_check(d);
    if (rc || d->mounted)
        return rc ? rc : BUSY;
    if (d->state != NORMAL)
        return 1;
    d->mounted = 1;
    snprintf(d->mountpath, sizeof d->mountpath, "/opt/media/USBDrive%c%s", toupper(d->devname[2]), d->devname + 3);
    fire_path(MOUNT_PATH, d->devpath, d->mountpath, 0);
    return 0;
}

static int unmount(struct device *d)
{
    int rc = storage_check(d);
    if (rc || !d->mounted)
        return rc ? rc : PARAMETER;
    d->mounted = 0;
    d->mountpath[0] = '\0';
    fire_path(MOUNT_PATH, d->devpath, "", 0);
    return 0;
}

int usb_device_init(void) { return 0; }

int usb_get_connected_device_number(unsigned cls)
{
    int n = 0;
    for (int i = 0; i < COUNT; i++)
        n += devices[i].attached && (cls == 0xFFFFFFFF || devices[i].cls == cls);
    return n;
}

int usb_device_get_device_list(unsigned cls, struct list **cell)
{
    struct list *l = calloc(1, sizeof *l);
    for (int i = 0; i < COUNT; i++)
        if (devices[i].attached && (cls == 0xFFFFFFFF || devices[i].cls == cls))
            l->idx[l->n++] = i;
    *cell = l;
    return 0;
}

int usb_device_list_get_count(struct list *l) { return l ? l->n : PARAMETER; }
void usb_device_free_device_list(struct list *l) { free(l); }

int usb_device_list_get_first(struct list *l, void **out)
{
    if (!l || !l->n)
        return -2;
    l->pos = 0;
    *out = new_handle(l->idx[0]);
    return 0;
}

int usb_device_list_get_next(struct list *l, void **out)
{
    if (!l || l->pos + 1 >= l->n)
        return -2;
    *out = new_handle(l->idx[++l->pos]);
    return 0;
}

#define INT_GETTER(name, field) int usb_device_get_##name(void *h) { struct device *d = dev_of(h); return d ? (int)d->field : PARAMETER; }
#define STR_GETTER(name, field) const char *usb_device_get_##name(void *h) { struct device *d = dev_of(h); return d ? d->field : NULL; }
INT_GETTER(class, cls) INT_GETTER(sub_class, sub) INT_GETTER(protocol, proto) INT_GETTER(vendor_id, vendor)
INT_GETTER(product_id, product) INT_GETTER(bus, bus) INT_GETTER(address, address) INT_GETTER(number, number) INT_GETTER(port, port)
static INT_GETTER(filesystem_type, fs) static INT_GETTER(disk_type, disk) static INT_GETTER(state, state)
STR_GETTER(ports_all, ports) STR_GETTER(manufacturer, manufacturer) STR_GETTER(product, product_name) STR_GETTER(devname, devname)
STR_GETTER(devpath, devpath) STR_GETTER(mountpath, mountpath) STR_GETTER(serial, serial) STR_GETTER(partlabel, partlabel)
STR_GETTER(model, model) STR_GETTER(device_id, id)
int usb_mass_storage_get_filesystem_type(void *h) { return usb_device_get_filesystem_type(h); }
int usb_mass_storage_get_disk_type(void *h) { return usb_device_get_disk_type(h); }
int usb_mass_storage_state(void *h) { return usb_device_get_state(h); }

int usb_mass_storage_mount(void *h) { return mount(dev_of(h)); }
int usb_mass_storage_unmount(void *h) { return unmount(dev_of(h)); }

int usb_mass_storage_check_filesystem(void *h)
{
    struct device *d = dev_of(h);
    int rc = storage_check(d);
    return rc ? rc : d->mounted ? BUSY : d->state != NORMAL;
}

struct job { struct device *d; void *h; int fs; void (*cb)(void *, int, void *); void *data; };

/* The result arrives later, on another thread, as from the storage daemon. */
static void *run_job(void *arg)
{
    struct job *j = arg;
    int rc = 0;
    usleep(20000);
    if (j->fs < 0) {
        rc = mount(j->d);
    } else {
        j->d->fs = j->fs;
        j->d->state = NORMAL;
        fire_path(FSTYPE, j->d->devpath, NULL, j->fs);
    }
    if (j->cb)
        j->cb(j->h, rc, j->data);
    free(j);
    return NULL;
}

static int start_job(void *h, int fs, void *cb, void *data)
{
    struct job *j = malloc(sizeof *j);
    pthread_t t;
    *j = (struct job){ dev_of(h), h, fs, cb, data };
    pthread_create(&t, NULL, run_job, j);
    pthread_detach(t);
    return 0;
}

int usb_mass_storage_mount_async(void *h, void *cb, void *data)
{
    int rc = storage_check(dev_of(h));
    return rc ? rc : start_job(h, -1, cb, data);
}

int usb_mass_storage_format_async(void *h, int fs, void *cb, void *data)
{
    struct device *d = dev_of(h);
    int rc = storage_check(d);
    if (rc || fs < 0 || fs > 3)
        return rc ? rc : PARAMETER;
    return d->mounted ? BUSY : start_job(h, fs, cb, data);
}

void usb_set_connected_cb(void *cb, void *data) { connected_cb = cb; connected_data = data; }
void usb_unset_connected_cb(void) { connected_cb = NULL; }

static int subscribe(int kind, void *cb, void *data, int *id)
{
    for (int i = 0; cb && i < 32; i++)
        if (!sigs[i].cb) {
            sigs[i] = (struct sig){ next_id++, kind, cb, data };
            if (id)
                *id = (int)sigs[i].id;
            return 0;
        }
    return PARAMETER;
}

int usb_host_subscribe_device_added(void *cb, void *data, int *id) { return subscribe(ADDED, cb, data, id); }
int usb_host_subscribe_device_removed(void *cb, void *data, int *id) { return subscribe(REMOVED, cb, data, id); }
int storage_subscribe_storage_added(void *cb, void *data, int *id) { return subscribe(ST_ADDED, cb, data, id); }
int storage_subscribe_storage_removed(void *cb, void *data, int *id) { return subscribe(ST_REMOVED, cb, data, id); }
int storage_subscribe_storage_blocked(void *cb, void *data, int *id) { return subscribe(ST_BLOCKED, cb, data, id); }
int storage_subscribe_mount_path_changed(void *cb, void *data, int *id) { return subscribe(MOUNT_PATH, cb, data, id); }
int storage_subscribe_fstype_changed(void *cb, void *data, int *id) { return subscribe(FSTYPE, cb, data, id); }

int usb_host_unsubscribe_signal(long id)
{
    for (int i = 0; i < 32; i++)
        if (sigs[i].cb && sigs[i].id == id) {
            sigs[i].cb = NULL;
            return 0;
        }
    return PARAMETER;
}

/* The platform's part: a device of the table is plugged in (attached != 0) or pulled out; storage is mounted on plug-in. */
void standin_usbdevice_attach(int idx, int attached)
{
    struct device *d = idx >= 0 && idx < COUNT ? &devices[idx] : NULL;
    if (!d || d->attached == (attached != 0))
        return;
    if (!attached && d->mounted)
        unmount(d);
    d->attached = attached != 0;
    if (connected_cb)
        connected_cb(new_handle(idx), attached ? "add" : "remove", connected_data);
    fire_device(attached ? ADDED : REMOVED, idx);
    if (d->cls == MASS_STORAGE) {
        fire_device(attached ? ST_ADDED : ST_REMOVED, idx);
        if (attached)
            mount(d);
    }
}

/* The platform's part: a plugged-in storage of the table is blocked (blocked != 0), so it is unmounted and refused, or allowed again. */
void standin_usbdevice_block(int idx, int blocked)
{
    struct device *d = idx >= 0 && idx < COUNT ? &devices[idx] : NULL;
    if (!d || !d->attached || d->cls != MASS_STORAGE || d->blocked == (blocked != 0))
        return;
    if (blocked && d->mounted)
        unmount(d);
    d->blocked = blocked != 0;
    if (blocked)
        fire_device(ST_BLOCKED, idx);
}
