/*
 * Stands in for the Windows DLLs user32 and kernel32 under Mono on Linux: the functions that
 * ISIM and ValriTec P/Invoke. Built twice by ISIM/ISIM.csproj into the output folder:
 *   gcc -shared -fPIC -DUSER32 win32.c -o libuser32.so -lX11 -lXss
 *   gcc -shared -fPIC -DKERNEL32 win32.c -o libkernel32.so
 * user32: GetLastInputInfo reports the real X11 idle time (XScreenSaver extension of $DISPLAY);
 * RegisterWindowMessage, PostMessage, GetForegroundWindow and FlashWindowEx are plain stand-ins.
 * kernel32: named file mappings are POSIX shared memory ("/" + mapping name), so two processes
 * that use the same name share the memory; GetLastError returns the code the last call here set.
 */
#include <errno.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <pthread.h>
#include <time.h>

#ifdef USER32
#include <X11/Xlib.h>
#include <X11/extensions/scrnsaver.h>

typedef struct { uint32_t cbSize; uint32_t dwTime; } LASTINPUTINFO;
typedef struct { uint32_t cbSize; void *hwnd; uint32_t dwFlags; uint32_t uCount; uint32_t dwTimeout; } FLASHWINFO;

static pthread_mutex_t x_lock = PTHREAD_MUTEX_INITIALIZER;
static Display *x_display;
static XScreenSaverInfo *x_info;

/* A value in the range Windows gives registered messages (0xC000-0xFFFF), the same for the same
 * name in every process. */
int RegisterWindowMessage(const char *name)
{
    uint32_t h = 2166136261u;
    for (; name && *name; name++)
        h = (h ^ (unsigned char)*name) * 16777619u;
    return 0xC000 + (int)(h % 0x4000);
}

/* No window messages between processes here: accepted and dropped. */
int PostMessage(void *hwnd, int msg, void *wparam, void *lparam)
{
    return 1;
}

/* No window is known to be in the foreground. */
void *GetForegroundWindow(void)
{
    return NULL;
}

/* Nothing flashes; returns "was not active", as Windows does for an inactive window. */
int FlashWindowEx(FLASHWINFO *pwfi)
{
    return 0;
}

/* dwTime is the tick count (Environment.TickCount under Mono: CLOCK_MONOTONIC in ms) of the
 * last input on the X display; fails when there is no display or no XScreenSaver extension. */
int GetLastInputInfo(LASTINPUTINFO *plii)
{
    int ok = 0, ev, er;
    struct timespec ts;

    pthread_mutex_lock(&x_lock);
    if (x_display == NULL && (x_display = XOpenDisplay(NULL)) != NULL)
    {
        if (XScreenSaverQueryExtension(x_display, &ev, &er) && (x_info = XScreenSaverAllocInfo()) != NULL)
            ;
        else
        {
            XCloseDisplay(x_display);
            x_display = NULL;
        }
    }
    if (x_display != NULL && XScreenSaverQueryInfo(x_display, DefaultRootWindow(x_display), x_info))
    {
        clock_gettime(CLOCK_MONOTONIC, &ts);
        plii->dwTime = (uint32_t)((uint64_t)ts.tv_sec * 1000 + ts.tv_nsec / 1000000 - x_info->idle);
        ok = 1;
    }
    pthread_mutex_unlock(&x_lock);
    return ok;
}
#endif

#ifdef KERNEL32
#include <fcntl.h>
#include <unistd.h>
#include <sys/mman.h>
#include <sys/stat.h>

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INVALID_HANDLE 6
#define ERROR_NOT_ENOUGH_MEMORY 8
#define ERROR_ALREADY_EXISTS 183

typedef struct mapping { int fd; int created; char name[256]; } mapping;
typedef struct view { void *addr; size_t len; struct view *next; } view;

static __thread uint32_t last_error;
static pthread_mutex_t views_lock = PTHREAD_MUTEX_INITIALIZER;
static view *views;

/* Sets the code for GetLastError (and errno, for Marshal.GetLastWin32Error with SetLastError). */
static void set_error(uint32_t e)
{
    last_error = e;
    errno = (int)e;
}

static mapping *new_mapping(const char *name)
{
    mapping *m = calloc(1, sizeof(mapping));
    char *p;

    m->fd = -1;
    m->name[0] = '/';
    strncpy(m->name + 1, name ? name : "", sizeof(m->name) - 2);
    for (p = m->name + 1; *p; p++)
        if (*p == '/' || *p == '\\')
            *p = '_';
    return m;
}

/* Creates the named mapping, or opens it with ERROR_ALREADY_EXISTS when the name is taken. */
void *CreateFileMapping(void *hFile, void *attributes, uint32_t protect, uint32_t sizeHigh, uint32_t sizeLow, const char *name)
{
    mapping *m = new_mapping(name);

    if ((m->fd = shm_open(m->name, O_RDWR | O_CREAT | O_EXCL, 0600)) >= 0)
    {
        m->created = 1;
        if (ftruncate(m->fd, (off_t)(((uint64_t)sizeHigh << 32) | sizeLow)) == 0)
        {
            set_error(0);
            return m;
        }
        shm_unlink(m->name);
        close(m->fd);
    }
    else if (errno == EEXIST && (m->fd = shm_open(m->name, O_RDWR, 0600)) >= 0)
    {
        set_error(ERROR_ALREADY_EXISTS);
        return m;
    }
    free(m);
    set_error(ERROR_NOT_ENOUGH_MEMORY);
    return NULL;
}

void *OpenFileMapping(uint32_t access, int inherit, const char *name)
{
    mapping *m = new_mapping(name);

    if ((m->fd = shm_open(m->name, O_RDWR, 0600)) < 0)
    {
        free(m);
        set_error(ERROR_FILE_NOT_FOUND);
        return NULL;
    }
    set_error(0);
    return m;
}

/* Maps bytes (0: the whole mapping) from the offset; the view is remembered for UnmapViewOfFile. */
void *MapViewOfFile(void *handle, uint32_t access, uint32_t offsetHigh, uint32_t offsetLow, uint32_t bytes)
{
    mapping *m = handle;
    off_t offset = (off_t)(((uint64_t)offsetHigh << 32) | offsetLow);
    struct stat st;
    view *v;
    void *addr;

    if (m == NULL || fstat(m->fd, &st) != 0)
    {
        set_error(ERROR_INVALID_HANDLE);
        return NULL;
    }
    if (bytes == 0)
        bytes = (uint32_t)(st.st_size - offset);
    addr = mmap(NULL, bytes, PROT_READ | PROT_WRITE, MAP_SHARED, m->fd, offset);
    if (addr == MAP_FAILED)
    {
        set_error(ERROR_NOT_ENOUGH_MEMORY);
        return NULL;
    }
    v = malloc(sizeof(view));
    v->addr = addr;
    v->len = bytes;
    pthread_mutex_lock(&views_lock);
    v->next = views;
    views = v;
    pthread_mutex_unlock(&views_lock);
    set_error(0);
    return addr;
}

int UnmapViewOfFile(void *addr)
{
    view **p, *v = NULL;

    pthread_mutex_lock(&views_lock);
    for (p = &views; *p; p = &(*p)->next)
        if ((*p)->addr == addr)
        {
            v = *p;
            *p = v->next;
            break;
        }
    pthread_mutex_unlock(&views_lock);
    if (v == NULL)
    {
        set_error(ERROR_INVALID_HANDLE);
        return 0;
    }
    munmap(v->addr, v->len);
    free(v);
    set_error(0);
    return 1;
}

/* Closing the creating handle removes the name; views already mapped stay valid. */
int CloseHandle(void *handle)
{
    mapping *m = handle;

    if (m == NULL)
    {
        set_error(ERROR_INVALID_HANDLE);
        return 0;
    }
    if (m->created)
        shm_unlink(m->name);
    close(m->fd);
    free(m);
    set_error(0);
    return 1;
}

uint32_t GetLastError(void)
{
    return last_error;
}
#endif
