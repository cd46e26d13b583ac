/* Stand-in for PerfettoWrapper.dll, the maker's native tracing library (SelvaVel.PerfettoWrapper).
 * Same five entry points. A session writes "<session>.trace" in the working folder: a line when it
 * starts, one per EVENT_BEGIN and EVENT_END while it is open, and a line when it stops.
 * Built by src/GameSvr.csproj into libPerfettoWrapper.so, which Mono finds for "PerfettoWrapper.dll". */
#include <stdio.h>
#include <string.h>

static FILE *trace_file;
static char trace_name[256];

int Init(void)
{
    return 0;
}

void StartTracingSession(const char *name)
{
    char path[300];
    if (trace_file)
        fclose(trace_file);
    snprintf(trace_name, sizeof trace_name, "%s", name);
    snprintf(path, sizeof path, "%s.trace", name);
    trace_file = fopen(path, "w");
    if (trace_file) {
        fprintf(trace_file, "start %s\n", name);
        fflush(trace_file);
    }
}

void StopTracingSession(const char *name)
{
    if (!trace_file || strcmp(name, trace_name) != 0)
        return;
    fprintf(trace_file, "stop %s\n", name);
    fclose(trace_file);
    trace_file = NULL;
}

void EVENT_BEGIN(const char *name)
{
    if (!trace_file)
        return;
    fprintf(trace_file, "begin %s\n", name);
    fflush(trace_file);
}

void EVENT_END(void)
{
    if (!trace_file)
        return;
    fprintf(trace_file, "end\n");
    fflush(trace_file);
}
