/* Stand-in for Windows' User32.dll, which Mono on Linux lacks: the few calls the program makes,
 * each doing nothing. No window is ever found, so nothing is shown or raised. */
#include <stdint.h>

void *FindWindow(const char *lpClassName, const char *lpWindowName) { return 0; }
int ShowWindow(void *hWnd, int nCmdShow) { return 0; }           /* "was hidden" */
int SetForegroundWindow(void *hWnd) { return 0; }                /* FALSE: no such window */
intptr_t SendMessage(void *hWnd, unsigned msg, intptr_t wParam, intptr_t lParam) { return 0; }
int ReleaseCapture(void) { return 1; }                           /* TRUE: nothing captured */
