/*
 * Stand-in for the Windows system DLLs (user32, kernel32, shell32, gdi32, hhctrl) that the jobs call
 * through P/Invoke when they run under Mono: a plain shim with each call's neutral result.
 * Only the entry points the code calls are here (006 TreeViewWithPaint, 010 AvalonEditView,
 * 019 pages, 009/019 ExitProcess, 021 VirtualFileDataObject, SecureGracePeriodStorage and HH1Interop).
 * Mono maps msvcrt and the kernel32 memory calls itself; the kernel32 loader calls of the
 * STX VM client (SetDllDirectory, LoadLibraryEx, GetProcAddress) belong to stubs/StxVMNative.
 * Windows handles do not exist here: window and DC calls report "nothing to do".
 */
#define _GNU_SOURCE
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <stdio.h>
#include <unistd.h>
#include <sys/syscall.h>

#define API __attribute__((visibility("default")))

typedef uint16_t WCHAR;
typedef struct { int32_t left, top, right, bottom; } RECT;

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
API void *GetDC(void *hWnd) { (void)hWnd; return NULL; }
API int32_t ReleaseDC(void *hWnd, void *hdc) { (void)hWnd; (void)hdc; return 0; }
API int32_t GetGuiResources(void *hProcess, uint32_t uiFlags) { (void)hProcess; (void)uiFlags; return 0; }

/* ---- gdi32 ---- */
API int32_t GetClipBox(void *hdc, RECT *rect) { (void)hdc; if (rect) memset(rect, 0, sizeof *rect); return 0; }   /* ERROR: no DC */

/* ---- shell32: there is no file explorer to open ---- */
API void *ILCreateFromPathW(const WCHAR *path) { (void)path; return NULL; }
API int32_t SHOpenFolderAndSelectItems(void *pidlFolder, uint32_t cidl, void **apidl, int32_t dwFlags)
{
    (void)pidlFolder; (void)cidl; (void)apidl; (void)dwFlags; return 0;
}

/* ---- hhctrl: no HTML help viewer here, no pop-up window is made ---- */
API void *HtmlHelpW(void *hwndCaller, const WCHAR *file, uint32_t command, void *data)
{
    (void)hwndCaller; (void)file; (void)command; (void)data; return NULL;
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
