/* Stand-in for Windows' user32.dll under Mono: [DllImport("user32.dll")] resolves to
   libuser32.so beside the assemblies. There are no native windows here: the window calls do
   nothing and report success. */
#include <stdint.h>

int EnableWindow(void *hwnd, int enabled) { (void)hwnd; (void)enabled; return 1; }
void *SetActiveWindow(void *hwnd) { return hwnd; }
void *SetFocus(void *hwnd) { return hwnd; }
int SendMessage(void *hwnd, unsigned int msg, intptr_t wparam, intptr_t lparam)
{ (void)hwnd; (void)msg; (void)wparam; (void)lparam; return 0; }
int GetWindowLong(void *hwnd, int index) { (void)hwnd; (void)index; return 0; }
int SetWindowLong(void *hwnd, int index, int value) { (void)hwnd; (void)index; (void)value; return 0; }
int SetProcessDPIAware(void) { return 1; }
