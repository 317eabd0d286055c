/*
 * Stand-in for Windows' kernel32.dll, which Linux lacks: only the Beep and Sleep that
 * 005_SandcastleDocumenter's Tools imports. 005's build compiles it with gcc into
 * kernel32.dll.so, a name the .NET runtime tries for "kernel32.dll" on Linux.
 */
#include <errno.h>
#include <time.h>

static void wait_milliseconds(int milliseconds)
{
    struct timespec left = { milliseconds / 1000, (milliseconds % 1000) * 1000000L };
    while (nanosleep(&left, &left) == -1 && errno == EINTR)
        ;
}

void Sleep(int duration)
{
    wait_milliseconds(duration);
}

/* There is no speaker here: the beep only takes its duration. */
void Beep(int freq, int duration)
{
    (void)freq;
    wait_milliseconds(duration);
}
