/* Stand-in for the Windows API: uxtheme.dll. There are no Windows visual styles here, so a window
   theme is accepted and left to Mono's own drawing; the app's preferred dark mode is kept. The
   ordinal imports (#104, #135) are mapped to these names by the dllmap. */
#include "winapi.h"

/* Values of the program's PreferredAppMode enum: APPMODE_DEFAULT .. APPMODE_MAX. */
enum { APPMODE_DEFAULT = 0, APPMODE_MAX = 4 };

static int preferred_app_mode = APPMODE_DEFAULT;

/* Ordinal #104: re-reads the user's colour policy. Nothing here holds one. */
WINAPI_EXPORT void RefreshImmersiveColorPolicyState(void)
{
}

/* Ordinal #135: sets the app's mode and answers the one it had before. */
WINAPI_EXPORT int SetPreferredAppMode(int mode)
{
    int previous = preferred_app_mode;
    if (mode >= APPMODE_DEFAULT && mode < APPMODE_MAX)
        preferred_app_mode = mode;
    return previous;
}

WINAPI_EXPORT HRESULT SetWindowTheme(HWND hwnd, const WCHAR *sub_app_name, const WCHAR *sub_id_list)
{
    (void)sub_app_name;
    (void)sub_id_list;
    return hwnd ? S_OK : E_INVALIDARG;
}
