/*
 * Stand-in for the two functions of Windows' user32.dll that the OSD calls (Windows is the host,
 * and Mono has no user32). Mono resolves "user32.dll" to the libuser32.so that the build puts
 * beside OSD.exe. The window manager decides stacking and focus here, so both only report success.
 */
#include <stdint.h>

int SetForegroundWindow(intptr_t hWnd)
{
    (void)hWnd;
    return 1;
}

int SetWindowPos(intptr_t hWnd, intptr_t hWndInsertAfter, int x, int y, int cx, int cy, unsigned int flags)
{
    (void)hWnd; (void)hWndInsertAfter; (void)x; (void)y; (void)cx; (void)cy; (void)flags;
    return 1;
}
