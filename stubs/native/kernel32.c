/* Stand-in for the Windows API KERNEL32's SetCurrentDirectory that SDK-Monitor calls: nonzero on success, as Windows. */
#include <unistd.h>

int SetCurrentDirectory(const char *path)
{
    return chdir(path) == 0;
}
