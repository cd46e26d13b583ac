/* Stand-in for the two Windows console-window calls Common imports: GetConsoleWindow (kernel32.dll)
 * and ShowWindow (user32.dll). There is one console window, shown at start; ShowWindow hides it for
 * SW_HIDE (0), shows it for any other command, and returns nonzero if it was visible before, as
 * Windows does. Built by src/GameSvr.csproj into libConsoleWindow.so; the dllmap entries in
 * src/App.config (GameSvr.exe.config) point both DLL names at it. */

static int visible = 1;

void *GetConsoleWindow(void)
{
    return (void *)1;
}

int ShowWindow(void *hwnd, int cmd)
{
    int was_visible = visible;
    visible = cmd != 0;
    return was_visible;
}
