/*
 * Stands in for user32.dll (Windows windows and messages) on Linux under Mono, for the window
 * program (003 Win32/User). Mono's Windows Forms windows are not native ones, so these give
 * the plain answers of a window that takes no part: messages return 0 (HDM_ORDERTOINDEX gives
 * each column at its own place), window styles read 0 and are not kept, no hook is set and
 * no icon is freed.
 */
#include <stdint.h>

#define HDM_ORDERTOINDEX 0x120F

/* Every declared form: the last argument is a number, a RECT or a string, passed as a pointer. */
int SendMessage(void *hwnd, int msg, intptr_t wparam, intptr_t lparam)
{
	return msg == HDM_ORDERTOINDEX ? (int) wparam : 0;
}

int GetWindowLong(void *hwnd, int index)
{
	return 0;
}

/* Returns the style before, which reads 0. */
int SetWindowLong(void *hwnd, int index, int value)
{
	return 0;
}

/* No hook is set: NULL. */
void *SetWindowsHookEx(int type, void *procedure, void *module, int thread)
{
	return 0;
}

intptr_t CallNextHookEx(void *hook, int code, intptr_t wparam, intptr_t lparam)
{
	return 0;
}

void UnhookWindowsHookEx(void *hook)
{
}

/* shell32's stand-in hands out no icons, so there is none to free. */
int DestroyIcon(void *icon)
{
	return 1;
}
