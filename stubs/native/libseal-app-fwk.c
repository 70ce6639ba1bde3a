/* Stand-in for the TV's libseal-app-fwk.so: purchase and sign-in answers. Nothing is bought, nobody is signed in. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* JSON string body of s with quotes and backslashes escaped, malloc'd. */
static char *seal_escape(const char *s)
{
    char *out = malloc(2 * strlen(s ? s : "") + 1), *p = out;
    for (; s && *s; s++) {
        if (*s == '"' || *s == '\\')
            *p++ = '\\';
        *p++ = *s;
    }
    *p = '\0';
    return out;
}

static char *seal_answer(const char *fmt, const char *a, const char *b)
{
    char *ea = seal_escape(a), *eb = seal_escape(b);
    size_t n = strlen(fmt) + strlen(ea) + strlen(eb) + 1;
    char *out = malloc(n);
    snprintf(out, n, fmt, ea, eb);
    free(ea);
    free(eb);
    return out;
}

char *GetSSOLoginState(void)
{
    return strdup("{\"loginState\":\"notLoggedIn\"}");
}

char *GetSSOLoginInfo(void)
{
    return strdup("{\"loginState\":\"notLoggedIn\",\"user\":null}");
}

char *ShowSSOPopup(int type, const char *payload, const char *callerid)
{
    char t[16];
    snprintf(t, sizeof t, "%d", type);
    return seal_answer("{\"result\":\"refused\",\"loginState\":\"notLoggedIn\",\"callerId\":\"%s\",\"popupType\":%s}", callerid, t);
}

char *BuyItem(const char *appid, const char *type, const char *detail)
{
    return seal_answer("{\"result\":\"refused\",\"paid\":false,\"appId\":\"%s\",\"itemType\":\"%s\"}", appid, type);
}
