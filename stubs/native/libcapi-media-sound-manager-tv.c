/* Stand-in for the TV's libcapi-media-sound-manager-tv.so.0: the master volume and the speaker route it keeps. */
#include <stddef.h>

#define SOUND_MANAGER_ERROR_INVALID_PARAMETER (-22)

static int sm_volume = 10;
static int sm_route;

int sound_manager_set_master_volume(int volume)
{
    if (volume < 0 || volume > 100)
        return SOUND_MANAGER_ERROR_INVALID_PARAMETER;
    sm_volume = volume;
    return 0;
}

int sound_manager_get_master_volume(int *volume)
{
    if (!volume)
        return SOUND_MANAGER_ERROR_INVALID_PARAMETER;
    *volume = sm_volume;
    return 0;
}

int sound_manager_set_speaker_selection(int route)
{
    if (route < 0 || route > 6)
        return SOUND_MANAGER_ERROR_INVALID_PARAMETER;
    sm_route = route;
    return 0;
}

int sound_manager_get_speaker_selection(int *route)
{
    if (!route)
        return SOUND_MANAGER_ERROR_INVALID_PARAMETER;
    *route = sm_route;
    return 0;
}

/* Nothing registers a change callback (the setters are private and never called), so there is none to clear. */
int sound_manager_unset_master_volume_changed_cb(void) { return 0; }
int sound_manager_unset_speaker_changed_cb(void) { return 0; }
