/*
 * Stand-in for Windows' user32.dll, for the programs run under Mono (010 configurator, 011 wizard).
 * Holds the functions they import, written from their calls:
 *   SetProcessDPIAware             (both Program.Main)  - marks the process DPI aware
 *   GetWindowLong / SetWindowLong  (010 MainForm.SetNativeEnabled) - a window's long values
 *                                   (e.g. GWL_STYLE with WS_DISABLED), kept per window handle
 * Mapped with <dllmap dll="user32.dll" target="libuser32.so"/> in the program's app.config.
 * Build: gcc -shared -fPIC -O2 -o stubs/User32/libuser32.so stubs/User32/user32.c -lpthread
 */
#include <stdint.h>
#include <pthread.h>

#define MAX_ENTRIES 256

struct window_long {
    intptr_t hwnd;
    int32_t index;
    int32_t value;
};

static struct window_long entries[MAX_ENTRIES];
static int entry_count;
static int dpi_aware;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

/* Marks the process DPI aware; nonzero on success, as user32 answers. */
int SetProcessDPIAware(void)
{
    dpi_aware = 1;
    return 1;
}

static struct window_long *find(intptr_t hwnd, int32_t index, int create)
{
    for (int i = 0; i < entry_count; i++)
        if (entries[i].hwnd == hwnd && entries[i].index == index)
            return &entries[i];
    if (!create)
        return 0;
    if (entry_count == MAX_ENTRIES) {  /* full: the first entry makes room */
        entries[0] = entries[entry_count - 1];
        entry_count--;
    }
    entries[entry_count].hwnd = hwnd;
    entries[entry_count].index = index;
    entries[entry_count].value = 0;
    return &entries[entry_count++];
}

/* The window's value at index; 0 for a value never set. */
int32_t GetWindowLong(intptr_t hwnd, int32_t index)
{
    pthread_mutex_lock(&lock);
    struct window_long *e = find(hwnd, index, 0);
    int32_t value = e ? e->value : 0;
    pthread_mutex_unlock(&lock);
    return value;
}

/* Sets the window's value at index and returns the one it replaces. */
int32_t SetWindowLong(intptr_t hwnd, int32_t index, int32_t value)
{
    pthread_mutex_lock(&lock);
    struct window_long *e = find(hwnd, index, 1);
    int32_t previous = e->value;
    e->value = value;
    pthread_mutex_unlock(&lock);
    return previous;
}
