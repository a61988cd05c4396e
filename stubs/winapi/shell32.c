/* Stand-in for the Windows API: shell32.dll SHGetKnownFolderPath. It answers FOLDERID_Downloads
   with the user's Downloads folder, $HOME/Downloads; other folders are not known here (NULL).
   Mono does not apply PreserveSig = false to a DllImport, so it calls this with three arguments
   and takes the path as the return value, a malloc'ed UTF-16 string that it frees itself. As on
   Windows, where the Downloads folder always exists, it is made when missing. */
#include "winapi.h"
#include <pwd.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

/* {374DE290-123F-4565-9164-39C4925E467B} */
static const GUID FOLDERID_Downloads =
    { 0x374DE290, 0x123F, 0x4565, { 0x91, 0x64, 0x39, 0xC4, 0x92, 0x5E, 0x46, 0x7B } };

/* UTF-8 to NUL-terminated UTF-16; NULL when out of memory. */
static WCHAR *utf8_to_utf16(const char *s)
{
    size_t len = strlen(s), n = 0;
    WCHAR *out = malloc((len * 2 + 1) * sizeof(WCHAR));
    const unsigned char *p = (const unsigned char *)s;
    if (!out)
        return NULL;
    while (*p)
    {
        uint32_t c = *p++;
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        if (more)
            c &= 0x3F >> more;
        while (more-- > 0 && (*p & 0xC0) == 0x80)
            c = (c << 6) | (*p++ & 0x3F);
        if (c >= 0x10000)
        {
            c -= 0x10000;
            out[n++] = (WCHAR)(0xD800 | (c >> 10));
            out[n++] = (WCHAR)(0xDC00 | (c & 0x3FF));
        }
        else
            out[n++] = (WCHAR)c;
    }
    out[n] = 0;
    return out;
}

WINAPI_EXPORT WCHAR *SHGetKnownFolderPath(const GUID *rfid, DWORD flags, HANDLE token)
{
    const char *home;
    char *utf8;
    WCHAR *path;
    (void)flags;
    (void)token;
    if (!rfid || memcmp(rfid, &FOLDERID_Downloads, sizeof(GUID)) != 0)
        return NULL;

    home = getenv("HOME");
    if (!home || !*home)
    {
        struct passwd *pw = getpwuid(getuid());
        if (!pw)
            return NULL;
        home = pw->pw_dir;
    }
    utf8 = malloc(strlen(home) + sizeof("/Downloads"));
    if (!utf8)
        return NULL;
    strcpy(utf8, home);
    strcat(utf8, "/Downloads");
    mkdir(utf8, 0755);
    path = utf8_to_utf16(utf8);
    free(utf8);
    return path;
}
