/* Stand-in for the Windows API: kernel32.dll AttachConsole and GetSystemTimePreciseAsFileTime. */
#include "winapi.h"
#include <fcntl.h>
#include <time.h>

#define ATTACH_PARENT_PROCESS ((DWORD)-1)

/* 100 ns intervals from 1601-01-01 (FILETIME origin) to 1970-01-01 (Unix epoch). */
#define FILETIME_UNIX_EPOCH 116444736000000000LL

/* A process here already writes to the terminal it was started from, so the parent's console is
   attached whenever standard output is open. */
WINAPI_EXPORT BOOL AttachConsole(DWORD process_id)
{
    if (process_id != ATTACH_PARENT_PROCESS)
        return FALSE;
    return fcntl(1, F_GETFD) != -1 ? TRUE : FALSE;
}

WINAPI_EXPORT void GetSystemTimePreciseAsFileTime(int64_t *filetime)
{
    struct timespec ts;
    clock_gettime(CLOCK_REALTIME, &ts);
    *filetime = FILETIME_UNIX_EPOCH + (int64_t)ts.tv_sec * 10000000LL + ts.tv_nsec / 100;
}
