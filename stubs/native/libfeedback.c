/* Stand-in for the TV's libfeedback.so: an initialised flag, the pattern and type ranges; the TV plays sound only. */
#include <stdbool.h>

#define NOT_INITIALIZED -38404095
#define INVALID_PARAMETER -22
#define NOT_SUPPORTED -1073741822
static int initialized;

static int check(int type, int pattern)
{
    if (!initialized)
        return NOT_INITIALIZED;
    if (type < 0 || type > 3 || pattern <= -1 || pattern >= 93)
        return INVALID_PARAMETER;
    return 0;
}

int feedback_initialize(void) { initialized = 1; return 0; }

int feedback_deinitialize(void)
{
    if (!initialized)
        return NOT_INITIALIZED;
    initialized = 0;
    return 0;
}

int feedback_play_type(int type, int pattern)
{
    int rc = check(type, pattern);
    if (rc)
        return rc;
    if (type != 1)
        return NOT_SUPPORTED;
    return 0;
}

int feedback_play(int pattern) { return feedback_play_type(1, pattern); }

int feedback_stop(void)
{
    return initialized ? 0 : NOT_INITIALIZED;
}

int feedback_is_supported_pattern(int type, int pattern, bool *status)
{
    int rc = check(type, pattern);
    if (rc)
        return rc;
    if (!status)
        return INVALID_PARAMETER;
    *status = type == 1;
    return 0;
}
