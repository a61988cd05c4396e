/* Stand-in for the Windows API: the few Win32 types the stand-in entry points of this library use.
   Mono maps the program's own DllImports (uxtheme, dwmapi, shell32, comctl32, user32, kernel32)
   here through each assembly's <assembly>.config dllmap. */
#ifndef GALRATEC_WINAPI_H
#define GALRATEC_WINAPI_H

#include <stdint.h>

typedef int32_t BOOL;
typedef int32_t HRESULT;
typedef uint32_t DWORD;
typedef uint16_t WCHAR; /* Mono marshals LPWStr as UTF-16 on every platform */
typedef void *HWND;
typedef void *HANDLE;
typedef intptr_t LRESULT;
typedef uintptr_t WPARAM;
typedef intptr_t LPARAM;

typedef struct
{
    uint32_t Data1;
    uint16_t Data2;
    uint16_t Data3;
    uint8_t Data4[8];
} GUID;

#define TRUE 1
#define FALSE 0
#define S_OK ((HRESULT)0)
#define E_INVALIDARG ((HRESULT)0x80070057)

#define WINAPI_EXPORT __attribute__((visibility("default")))

#endif
