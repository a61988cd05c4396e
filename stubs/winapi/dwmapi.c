/* Stand-in for the Windows API: dwmapi.dll. The X window manager draws the frames here, so a
   window attribute (dark title bar, Mica) is accepted and has no further effect. */
#include "winapi.h"

WINAPI_EXPORT HRESULT DwmSetWindowAttribute(HWND hwnd, DWORD attribute, const void *value, DWORD size)
{
    (void)attribute;
    if (!hwnd || !value || size == 0)
        return E_INVALIDARG;
    return S_OK;
}
