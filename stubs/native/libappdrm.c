/* Stand-in for the TV's /usr/lib/libappdrm.so.0: a licence check in force; it holds no key to verify a response, so it refuses every install. */
#include <string.h>

#define APPDRM_ERR_NO_FILE -1
#define APPDRM_ERR_BAD_RESPONSE -2
#define APPDRM_ERR_UNVERIFIED -3

int appdrm_install_license(const char *file, const char *response, unsigned response_len, void *unused)
{
    if (!file || !*file)
        return APPDRM_ERR_NO_FILE;
    if (!response || !*response || strlen(response) != response_len)
        return APPDRM_ERR_BAD_RESPONSE;
    return APPDRM_ERR_UNVERIFIED;
}
