/* Stand-in for the TV's libacm-interface-api.so: the network speaker groups the TV has found, their selection and speaker test. */
#include <stdio.h>
#include <string.h>

#pragma pack(push, 1)
typedef struct { unsigned char mac[6], p2p_mac[6]; char name[65], model[33], icon[73]; } acm_speaker;
typedef struct { int id, selected, update; char name[128]; int type; char speaker_type[3]; int count; acm_speaker speakers[5]; } acm_group;
#pragma pack(pop)

static acm_group groups[50];
static int group_count, ui_mode, testing;
static unsigned char test_mac[6];

static acm_group *selected_group(void)
{
    for (int i = 0; i < group_count; i++)
        if (groups[i].selected)
            return &groups[i];
    return NULL;
}

static acm_speaker *find_speaker(const unsigned char *mac)
{
    for (int i = 0; i < group_count; i++)
        for (int j = 0; j < groups[i].count; j++)
            if (memcmp(groups[i].speakers[j].mac, mac, 6) == 0)
                return &groups[i].speakers[j];
    return NULL;
}

int GetNetSpkSettingMode(void) { acm_group *g = selected_group(); return g ? g->type : 0; }
int GetMultiroomLinkUIMode(void) { return ui_mode; }
int SetMultiroomLinkUIMode(int mode) { return mode < 0 ? -1 : (ui_mode = mode); }

int StartNetSpkTest(const unsigned char *mac, int ip, int ch, int flag)
{
    if (!mac || !find_speaker(mac))
        return -1;
    memcpy(test_mac, mac, 6);
    testing = 1;
    return 0;
}

void StopNetSpkTest(const unsigned char *mac, int ip, int flag)
{
    if (mac && memcmp(test_mac, mac, 6) == 0)
        testing = 0;
}

int FlagEnableNetworkSpeaker(void) { return group_count > 0; }
int CanEnterMultiroomLinkSettings(void) { return group_count > 0 && !testing; }
int CanSelectMultiroomLink(void)
{
    for (int i = 0; i < group_count; i++)
        if (!groups[i].selected)
            return 1;
    return 0;
}
int PreSelectMultiroomlink(void) { return CanSelectMultiroomLink() && !testing; }
int CanCancelMultiroomLink(void) { return selected_group() != NULL; }

int DisableSurround(void)
{
    acm_group *g = selected_group();
    if (!g)
        return -1;
    memcpy(g->speaker_type, "2.0", 3);
    return 0;
}

int getNetSpkListInfo(acm_group *list)
{
    memcpy(list, groups, sizeof(acm_group) * group_count);
    return group_count;
}

int getActiveNetSpkInfo(char *name, char *type, acm_speaker *speakers)
{
    acm_group *g = selected_group();
    if (!g)
        return -1;
    memcpy(name, g->name, sizeof(g->name));
    memcpy(type, g->speaker_type, 3);
    memcpy(speakers, g->speakers, sizeof(acm_speaker) * g->count);
    return g->count;
}

int GetNetSpkListInfoArrayOnly(int *ids, int *size)
{
    for (int i = 0; i < group_count; i++) {
        ids[i * 3] = groups[i].id;
        ids[i * 3 + 1] = groups[i].selected;
        ids[i * 3 + 2] = groups[i].update;
    }
    return *size = group_count;
}

/* The platform's part: the TV finds a speaker of a group on the network. */
int standin_acm_speaker_found(int id, const char *group, int type, const char *speaker_type, int selected,
                              const unsigned char *mac, const char *name, const char *model)
{
    acm_group *g = NULL;
    for (int i = 0; i < group_count; i++)
        if (groups[i].id == id)
            g = &groups[i];
    if (g)
        g->update = 1;
    else if (group_count < 50)
        (g = &groups[group_count++])->id = id;
    else
        return -1;
    for (int i = 0; selected && i < group_count; i++)
        groups[i].selected = 0;
    g->selected = selected;
    g->type = type;
    strncpy(g->name, group, sizeof(g->name) - 1);
    memcpy(g->speaker_type, speaker_type, 3);
    acm_speaker *s = NULL;
    for (int j = 0; j < g->count; j++)
        if (memcmp(g->speakers[j].mac, mac, 6) == 0)
            s = &g->speakers[j];
    if (!s && g->count < 5)
        s = &g->speakers[g->count++];
    if (!s)
        return -1;
    memset(s, 0, sizeof(*s));
    memcpy(s->mac, mac, 6);
    strncpy(s->name, name, sizeof(s->name) - 1);
    strncpy(s->model, model, sizeof(s->model) - 1);
    snprintf(s->icon, sizeof(s->icon), "/usr/share/icons/%s.png", model);
    return g->count;
}
