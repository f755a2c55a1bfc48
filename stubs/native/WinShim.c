/*
 * Stand-in for the Windows system DLLs (user32, kernel32, shell32, gdi32) that the jobs call
 * through P/Invoke when they run under Mono: a plain shim with each call's neutral result.
 * Only the entry points the code imports are here (006 TreeViewWithPaint, 010 Win32 and
 * AvalonEditView, 019 pages, 009/019 ExitProcess, 016 JetVMClient, 021 VirtualFileDataObject and
 * SecureGracePeriodStorage). Mono maps msvcrt and the kernel32 memory calls itself.
 * Windows handles do not exist here: window and DC calls report "nothing to do".
 */
#define _GNU_SOURCE
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <stdio.h>
#include <strings.h>
#include <dlfcn.h>
#include <unistd.h>
#include <sys/syscall.h>

#define API __attribute__((visibility("default")))

typedef uint16_t WCHAR;
typedef struct { int32_t left, top, right, bottom; } RECT;
typedef struct { void *hdc; int32_t fErase; RECT rcPaint; int32_t fRestore, fIncUpdate; uint8_t rgbReserved[32]; } PAINTSTRUCT;

/* ---- user32 ---- */
API intptr_t SendMessage(void *hWnd, uint32_t msg, intptr_t wParam, intptr_t lParam)
{
    (void)hWnd; (void)msg; (void)wParam; (void)lParam; return 0;
}
API int32_t GetUpdateRect(void *hWnd, RECT *rect, int32_t bErase)
{
    (void)hWnd; (void)bErase; if (rect) memset(rect, 0, sizeof *rect); return 0;   /* no update region */
}
API int32_t ValidateRect(void *hWnd, RECT *rect) { (void)hWnd; (void)rect; return 1; }
API int32_t GetWindowRect(void *hWnd, RECT *rect) { (void)hWnd; if (rect) memset(rect, 0, sizeof *rect); return 0; }
API void *BeginPaint(void *hWnd, PAINTSTRUCT *ps) { (void)hWnd; if (ps) memset(ps, 0, sizeof *ps); return NULL; }
API int32_t EndPaint(void *hWnd, PAINTSTRUCT *ps) { (void)hWnd; (void)ps; return 1; }
API void *GetDC(void *hWnd) { (void)hWnd; return NULL; }
API int32_t ReleaseDC(void *hWnd, void *hdc) { (void)hWnd; (void)hdc; return 0; }
API void mouse_event(int32_t dwFlags, int32_t dx, int32_t dy, int32_t cButtons, int32_t dwExtraInfo)
{
    (void)dwFlags; (void)dx; (void)dy; (void)cButtons; (void)dwExtraInfo;
}
API int32_t GetGuiResources(void *hProcess, uint32_t uiFlags) { (void)hProcess; (void)uiFlags; return 0; }

/* ---- gdi32 ---- */
API int32_t GetClipBox(void *hdc, RECT *rect) { (void)hdc; if (rect) memset(rect, 0, sizeof *rect); return 0; }   /* ERROR: no DC */

/* ---- shell32: there is no file explorer to open ---- */
API void *ILCreateFromPathW(const WCHAR *path) { (void)path; return NULL; }
API int32_t SHOpenFolderAndSelectItems(void *pidlFolder, uint32_t cidl, void **apidl, int32_t dwFlags)
{
    (void)pidlFolder; (void)cidl; (void)apidl; (void)dwFlags; return 0;
}

/* ---- kernel32 ---- */
API void ExitProcess(int32_t code) { fflush(NULL); exit(code); }
API uint32_t GetCurrentThreadId(void) { return (uint32_t)syscall(SYS_gettid); }

/* CharSet.Auto strings arrive as UTF-8 under Mono; no volume information is known here */
API int32_t GetVolumeInformation(const char *root, char *name, int32_t nameSize, uint32_t *serial, uint32_t *maxLen,
                                 uint32_t *flags, char *fsName, int32_t fsNameSize)
{
    (void)root; (void)name; (void)nameSize; (void)serial; (void)maxLen; (void)flags; (void)fsName; (void)fsNameSize;
    return 0;
}

/* GMEM_ZEROINIT = 0x40; a handle is the memory itself */
API void *GlobalAlloc(int32_t uFlags, int32_t dwBytes)
{
    size_t n = dwBytes > 0 ? (size_t)dwBytes : 1;
    return (uFlags & 0x40) ? calloc(1, n) : malloc(n);
}
API void *GlobalFree(void *h) { free(h); return NULL; }

API int32_t SetDllDirectory(const char *path) { (void)path; return 1; }

/* loads "X.dll" as the shared object beside it ("libX.so") when the .dll itself is not loadable */
API void *LoadLibraryEx(const WCHAR *file, void *hFile, uint32_t dwFlags)
{
    (void)hFile; (void)dwFlags;
    char path[1024]; size_t n = 0;
    for (; file && file[n] && n < sizeof path - 1; n++) path[n] = file[n] < 0x80 ? (char)(file[n] == '\\' ? '/' : file[n]) : '_';
    path[n] = 0;
    void *h = dlopen(path, RTLD_NOW);
    if (h) return h;
    char so[1100], *slash = strrchr(path, '/'), *base = slash ? slash + 1 : path, *dot = strrchr(base, '.');
    if (dot && !strcasecmp(dot, ".dll")) *dot = 0;
    if (slash) { *slash = 0; snprintf(so, sizeof so, "%s/lib%s.so", path, base); }
    else snprintf(so, sizeof so, "lib%s.so", base);
    return dlopen(so, RTLD_NOW);
}
API void *GetProcAddress(void *module, const char *name) { return module && name ? dlsym(module, name) : NULL; }
