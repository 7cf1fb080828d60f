/* Stands in for user32.dll on a Windows 7 host: the window move loop that SendMessage(WM_NCLBUTTONDOWN) starts on Windows is not rebuilt, so both calls do nothing. */

int SendMessage(void* hWnd, int msg, int wParam, int lParam) { (void)hWnd; (void)msg; (void)wParam; (void)lParam; return 0; }
int ReleaseCapture(void) { return 1; }
