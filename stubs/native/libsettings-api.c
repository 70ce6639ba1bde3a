/* Stand-in for the TV's libsettings-api.so: keeps the settings-menu items disabled per menu id and app name. */
#include <stdbool.h>
#include <stdlib.h>
#include <string.h>

#define MAX_ITEMS 256

struct disabled_item { char *menu; char *app; };
static struct disabled_item items[MAX_ITEMS];
static int item_count;
static char list_buffer[MAX_ITEMS * 64];

static int find_menu(const char *menu)
{
    for (int i = 0; i < item_count; i++)
        if (strcmp(items[i].menu, menu) == 0)
            return i;
    return -1;
}

static void remove_at(int i)
{
    free(items[i].menu);
    free(items[i].app);
    items[i] = items[--item_count];
}

void CSharpDisableItem(const char *menu, const char *app)
{
    if (!menu || find_menu(menu) >= 0 || item_count >= MAX_ITEMS)
        return;
    items[item_count].menu = strdup(menu);
    items[item_count].app = strdup(app ? app : "");
    item_count++;
}

void CSharpEnableItem(const char *menu, const char *app)
{
    int i = menu ? find_menu(menu) : -1;
    if (i >= 0)
        remove_at(i);
}

void CSharpDisableItemsByList(const char **menus, int n, const char *app)
{
    for (int i = 0; i < n; i++)
        CSharpDisableItem(menus[i], app);
}

void CSharpRemoveDisabledItemsByAppname(const char *app)
{
    for (int i = item_count - 1; i >= 0; i--)
        if (app && strcmp(items[i].app, app) == 0)
            remove_at(i);
}

const char *CSharpGetDisabledItemsList(void)
{
    list_buffer[0] = '\0';
    for (int i = 0; i < item_count; i++) {
        if (strlen(list_buffer) + strlen(items[i].menu) + 2 > sizeof(list_buffer))
            break;
        strcat(list_buffer, items[i].menu);
        strcat(list_buffer, ";");
    }
    return list_buffer;
}

bool CSharpIsItemEnabled(const char *menu)
{
    return menu && find_menu(menu) < 0;
}

bool CSharpGetItemEnable(const char *menu, bool *enabled)
{
    *enabled = CSharpIsItemEnabled(menu);
    return 1;
}

bool CSharpGetItemPathEnable(const char *menu, bool *enabled)
{
    return CSharpGetItemEnable(menu, enabled);
}

bool CSharpGetItemVisible(const char *menu, bool *visible)
{
    return CSharpGetItemEnable(menu, visible);
}

bool CSharpGetItemPathVisible(const char *menu, bool *visible)
{
    return CSharpGetItemEnable(menu, visible);
}
