/* Stand-in for the Windows API: comctl32.dll ImageList_DrawIndirect. Mono's image lists and
   device contexts are not Win32 ones, so there is no native image list to draw from: the call
   draws nothing and answers FALSE. */
#include "winapi.h"

WINAPI_EXPORT BOOL ImageList_DrawIndirect(void *params)
{
    (void)params;
    return FALSE;
}
