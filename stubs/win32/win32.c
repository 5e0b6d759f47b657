/*
 * Stand-in for the Windows DLLs (user32, gdi32, dwmapi, kernel32, avicap32) that the
 * programs call through P/Invoke, so their windows open under Mono. Built only on
 * non-Windows machines (win32.targets) into libwin32stub.so; App.config maps the DLL
 * names to it with <dllmap>. Every function does nothing and returns what Windows
 * returns when the feature is absent or the call trivially succeeds: no DWM
 * composition, no GDI device contexts or objects (null handles, which the callers
 * check), no capture device, and success for calls whose result is only logged.
 */
#include <stdint.h>

typedef void *HANDLE, *HWND, *HDC, *HGDIOBJ, *HBITMAP, *HRGN, *HBRUSH;
typedef int BOOL, HRESULT, LONG;
typedef unsigned int UINT, DWORD;
typedef intptr_t WPARAM, LPARAM, LRESULT, LONG_PTR;
typedef uintptr_t ULONG_PTR, SIZE_T;

#define TRUE 1
#define FALSE 0
#define S_OK 0
#define DWM_E_COMPOSITIONDISABLED ((HRESULT)0x80263001)

/* user32 */
LRESULT SendMessage(HWND hWnd, UINT msg, WPARAM wParam, LPARAM lParam) { return 0; }
BOOL ReleaseCapture(void) { return TRUE; }
HWND GetDesktopWindow(void) { return 0; }
HDC GetDC(HWND hWnd) { return 0; }
HDC GetWindowDC(HWND hWnd) { return 0; }
HDC GetDCEx(HWND hWnd, HRGN hrgnClip, DWORD flags) { return 0; }
int ReleaseDC(HWND hWnd, HDC hDC) { return 1; }
BOOL RedrawWindow(HWND hWnd, const void *lprcUpdate, HRGN hrgnUpdate, UINT flags) { return TRUE; }
BOOL UpdateLayeredWindow(HWND hWnd, HDC hdcDst, void *pptDst, void *psize, HDC hdcSrc,
                         void *pptSrc, DWORD crKey, void *pblend, DWORD flags) { return TRUE; }
LONG GetWindowLong(HWND hWnd, int index) { return 0; }
LONG SetWindowLong(HWND hWnd, int index, LONG newLong) { return 0; }
DWORD SetClassLong(HWND hWnd, int index, LONG newLong) { return 0; }
ULONG_PTR SetClassLongPtr(HWND hWnd, int index, LONG_PTR newLong) { return 0; }
HBRUSH GetSysColorBrush(int index) { return 0; }
BOOL OpenClipboard(HWND hWnd) { return TRUE; }
BOOL EmptyClipboard(void) { return TRUE; }
BOOL CloseClipboard(void) { return TRUE; }
HANDLE GetClipboardData(UINT format) { return 0; }

/* gdi32 */
BOOL BitBlt(HDC hdc, int x, int y, int cx, int cy, HDC hdcSrc, int x1, int y1, DWORD rop) { return TRUE; }
HDC CreateCompatibleDC(HDC hdc) { return 0; }
HBITMAP CreateCompatibleBitmap(HDC hdc, int cx, int cy) { return 0; }
HGDIOBJ SelectObject(HDC hdc, HGDIOBJ h) { return 0; }
BOOL DeleteObject(HGDIOBJ h) { return TRUE; }
BOOL DeleteDC(HDC hdc) { return TRUE; }
HRGN CreateRoundRectRgn(int x1, int y1, int x2, int y2, int w, int h) { return 0; }

/* dwmapi: composition is off */
HRESULT DwmIsCompositionEnabled(BOOL *pfEnabled) { *pfEnabled = FALSE; return S_OK; }
HRESULT DwmSetWindowAttribute(HWND hWnd, DWORD attr, const void *pvAttribute, DWORD cbAttribute) { return S_OK; }
HRESULT DwmExtendFrameIntoClientArea(HWND hWnd, const void *pMarInset) { return DWM_E_COMPOSITIONDISABLED; }

/* kernel32 */
BOOL SetProcessWorkingSetSize(HANDLE hProcess, SIZE_T minimum, SIZE_T maximum) { return TRUE; }

/* avicap32: no capture device */
HWND capCreateCaptureWindowA(const char *name, DWORD style, int x, int y, int w, int h, HWND parent, int id) { return 0; }
