/* Stand-in for Kernel32.dll: the module handle, the tick count and Sleep. */
#include <time.h>
#include "stubs.h"

static int module;

void *WINAPI GetModuleHandleA(const char *name)
{
    return &module;
}

/* Milliseconds since the system started; wraps after about 49.7 days, as on Windows. */
unsigned WINAPI GetTickCount(void)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    return (unsigned)((unsigned long long)now.tv_sec * 1000 + now.tv_nsec / 1000000);
}

void WINAPI Sleep(unsigned ms)
{
    struct timespec wait = { ms / 1000, (long)(ms % 1000) * 1000000 };
    nanosleep(&wait, 0);
}
