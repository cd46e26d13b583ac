/* Stand-in for AdapterSvrS0.exe, the helper program Room.CheckAdapterSvrState restarts. On start it
 * appends one line to AdapterSvrS0.log in its working folder, then waits until it is killed.
 * Built by src/GameSvr.csproj as a native program named AdapterSvrS0.exe, which Mono's
 * Process.GetProcessesByName reports as "AdapterSvrS0". */
#include <stdio.h>
#include <unistd.h>

int main(void)
{
    FILE *f = fopen("AdapterSvrS0.log", "a");
    if (f) {
        fprintf(f, "AdapterSvrS0 started, pid %d\n", (int)getpid());
        fclose(f);
    }
    for (;;)
        pause();
}
