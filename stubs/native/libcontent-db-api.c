/* Stand-in for the TV's libcontent-db-api.so.0: the preview content DB, one metadata JSON per package as its provider stored it. */
#include <stdlib.h>
#include <string.h>

#define MAX_PACKAGES 64

static struct { char *package; char *json; } previews[MAX_PACKAGES];
static int preview_count;

static int find_package(const char *package)
{
    for (int i = 0; package && i < preview_count; i++)
        if (strcmp(previews[i].package, package) == 0)
            return i;
    return -1;
}

const char *get_preview_metadata(const char *package)
{
    int i = find_package(package);
    return i < 0 ? NULL : strdup(previews[i].json);
}

int finalize_json_bytes(const char *json)
{
    free((void *)json);
    return 1;
}

/* The platform's part: a provider app stores its package's preview metadata. */
void standin_content_db_api_store_preview(const char *package, const char *json)
{
    int i = find_package(package);
    if (i < 0) {
        if (!package || preview_count == MAX_PACKAGES)
            return;
        i = preview_count++;
        previews[i].package = strdup(package);
    } else {
        free(previews[i].json);
    }
    previews[i].json = strdup(json ? json : "");
}
