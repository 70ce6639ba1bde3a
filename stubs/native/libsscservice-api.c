/* Stand-in for the TV's libsscservice-api.so: a soundbar behind the speaker-control service, keeping its mode, woofer and equalizer. */
#include <string.h>

static int ssc_connected;
static int ssc_mode = 100;
static int ssc_woofer = 12;
static int ssc_eq[7] = { 6, 6, 6, 6, 6, 6, 6 };
static const int ssc_modes[] = { 100, 101, 102, 103, 104, 105, 106, 107 };
#define SSC_MODE_COUNT (int)(sizeof ssc_modes / sizeof ssc_modes[0])

int InitDbusConnection(void) { ssc_connected = 1; return 0; }
void FiniDbusConnection(void) { ssc_connected = 0; }
int IsSoundBarConnected(void) { return ssc_connected; }
int IsFeatureSupported(void) { return 0; }
int IsSSCReady(void) { return ssc_connected ? 0 : 1; }
int GetMode(void) { return ssc_mode; }
int GetWooferLevel(void) { return ssc_woofer; }
int IsAvailableWooferMode(void) { return ssc_connected; }
int IsAvailableEqualizer(void) { return ssc_connected; }
int GetWooferState(void) { return ssc_connected ? 0 : 1; }

int SetMode(int mode)
{
    for (int i = 0; ssc_connected && i < SSC_MODE_COUNT; i++)
        if (ssc_modes[i] == mode) {
            ssc_mode = mode;
            return 0;
        }
    return -1;
}

int SetWooferLevel(int level)
{
    if (!ssc_connected)
        return -1;
    ssc_woofer = level;
    return 0;
}

void SetEqualizerLevel(const int *levels, int length)
{
    if (ssc_connected && levels && length == 7)
        memcpy(ssc_eq, levels, sizeof ssc_eq);
}

static void ssc_fill(int **buf, int *length, const int *src, int n)
{
    if (n > *length)
        n = *length;
    memcpy(*buf, src, n * sizeof(int));
    *length = n;
}

void GetEqualizerLevel(int **levels, int *length) { ssc_fill(levels, length, ssc_eq, 7); }
void GetModeList(int **list, int *length) { ssc_fill(list, length, ssc_modes, SSC_MODE_COUNT); }
