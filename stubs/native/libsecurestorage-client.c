/* Stand-in for the TV's securestorage-client library: secrets kept in memory, each under its name and the writer's credentials. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef struct { unsigned ver_major, ver_minor, module_id; uint64_t uuid1, uuid2; } ss_cred;

#define MAX_SECRETS 64

static struct { char *name; ss_cred cred; unsigned char *data; unsigned size; } secrets[MAX_SECRETS];
static int secret_count;

static int find_secret(const char *name, const ss_cred *c)
{
    for (int i = 0; i < secret_count; i++)
        if (strcmp(secrets[i].name, name) == 0 && secrets[i].cred.module_id == c->module_id
            && secrets[i].cred.uuid1 == c->uuid1 && secrets[i].cred.uuid2 == c->uuid2)
            return i;
    return -1;
}

int ss_init_credential(ss_cred *c, unsigned module_id, uint64_t uuid1, uint64_t uuid2, unsigned major, unsigned minor)
{
    if (!c)
        return -1;
    c->ver_major = major;
    c->ver_minor = minor;
    c->module_id = module_id;
    c->uuid1 = uuid1;
    c->uuid2 = uuid2;
    return 0;
}

int ss_write(const unsigned char *data, unsigned size, unsigned offset, const char *base, const char *name, const ss_cred *c, unsigned options)
{
    if (!name || !*name || !c || (size && !data))
        return -1;
    int i = find_secret(name, c);
    if (i < 0) {
        if (secret_count == MAX_SECRETS)
            return -2;
        i = secret_count++;
        secrets[i].name = strdup(name);
        secrets[i].cred = *c;
        secrets[i].data = NULL;
        secrets[i].size = 0;
    }
    if (offset + size > secrets[i].size) {
        secrets[i].data = realloc(secrets[i].data, offset + size);
        memset(secrets[i].data + secrets[i].size, 0, offset + size - secrets[i].size);
        secrets[i].size = offset + size;
    }
    if (size)
        memcpy(secrets[i].data + offset, data, size);
    return 0;
}

int ss_delete(const char *base, const char *name, const ss_cred *c, unsigned options)
{
    int i = name && c ? find_secret(name, c) : -1;
    if (i < 0)
        return -1;
    free(secrets[i].name);
    free(secrets[i].data);
    secrets[i] = secrets[--secret_count];
    return 0;
}
