/*
 * Stand-in for the host system's User32.dll, as 009 InternetDialer imports it: its message windows and
 * timers exist, but no message is ever posted to them, so the queue is always empty.
 */
#include <stdint.h>

int32_t PeekMessage(void) { return 0; }          /* the queue is empty */
int32_t TranslateMessage(void) { return 0; }
intptr_t DispatchMessage(void) { return 0; }
int32_t PostMessage(void) { return 0; }          /* nothing is posted */
intptr_t SendMessage(void) { return 0; }
intptr_t CallWindowProc(void) { return 0; }

/* SetTimer(hWnd, nIDEvent, uElapse, lpTimerFunc): a timer on a window is known by its ID; it never fires. */
uint32_t SetTimer(intptr_t hWnd, uint32_t nIDEvent, uint32_t uElapse, void *lpTimerFunc)
{
	(void)hWnd; (void)uElapse; (void)lpTimerFunc;
	return nIDEvent ? nIDEvent : 1;
}

int32_t KillTimer(void) { return 1; }

/* Every registered message gets the first number of the registered range. */
uint32_t RegisterWindowMessage(void) { return 0xC000; }

/* A window's stored values (its procedure included) all read as 0; setting one returns the old 0. */
intptr_t GetWindowLongW(void) { return 0; }
intptr_t GetWindowLongPtrW(void) { return 0; }
intptr_t SetWindowLongW(void) { return 0; }
intptr_t SetWindowLongPtrW(void) { return 0; }
