/* Stand-in for the Windows API: user32.dll SendMessage. Mono's windows are not Win32 windows, so
   no native window receives the message; the answer is 0. */
#include "winapi.h"

WINAPI_EXPORT LRESULT SendMessage(HWND hwnd, uint32_t msg, WPARAM wparam, LPARAM lparam)
{
    (void)hwnd;
    (void)msg;
    (void)wparam;
    (void)lparam;
    return 0;
}
