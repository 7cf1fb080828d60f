/* Stands in for dwmapi.dll on a Windows 7 host with desktop composition off: composition reads as disabled and the other calls succeed doing nothing. */

int DwmIsCompositionEnabled(int* enabled) { if (enabled) *enabled = 0; return 0; }
int DwmSetWindowAttribute(void* hWnd, int attr, int* value, int size) { (void)hWnd; (void)attr; (void)value; (void)size; return 0; }
int DwmExtendFrameIntoClientArea(void* hWnd, void* margins) { (void)hWnd; (void)margins; return 0; }
