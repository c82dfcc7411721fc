/* Stand-in for the Windows user32 library (libuser32.so), not part of the project's program.
 * It gives the entry points that IrisGui's DllImports declares their meaning on the X display:
 * a window handle is an X window id, a top-level window is a child of the root window.
 * - SetWinEventHook: a thread watches the root window and calls the hook with
 *   EVENT_OBJECT_SHOW for each top-level window that is mapped; UnhookWinEvent stops it.
 * - GetWindowText/GetWindowTextLength: the window's WM_NAME.
 * - GetParent: the parent window, 0 for a top-level window. SetParent: reparents.
 * - SetWindowPos: moves and resizes. ShowWindow: 0 hides (unmaps), anything else shows.
 * - PostMessage with WM_CLOSE: asks the window to close (WM_DELETE_WINDOW). */
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/select.h>

#define EVENT_OBJECT_SHOW 0x8002
#define WM_CLOSE 0x0010
#define SWP_NOSIZE 0x0001
#define SWP_NOMOVE 0x0002

typedef int (*WinEventProc)(int hook, int event, intptr_t hwnd, int idObject, int idChild, int thread, int time);

struct hook {
    WinEventProc proc;
    volatile int active;
    pthread_t thread;
};

static Display *display;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int (*previousHandler)(Display *, XErrorEvent *);

/* Errors on this library's own connections (a window that is gone) are ignored. */
static int ignoreOwnErrors(Display *d, XErrorEvent *e)
{
    if (d == display || previousHandler == NULL)
        return 0;
    return previousHandler(d, e);
}

static Display *lockDisplay(void)
{
    pthread_mutex_lock(&lock);
    if (display == NULL) {
        display = XOpenDisplay(NULL);
        previousHandler = XSetErrorHandler(ignoreOwnErrors);
    }
    return display;
}

static void unlockDisplay(void)
{
    if (display != NULL)
        XSync(display, False);
    pthread_mutex_unlock(&lock);
}

static void *watch(void *arg)
{
    struct hook *h = arg;
    Display *d = XOpenDisplay(NULL);
    if (d == NULL)
        return NULL;
    Window root = DefaultRootWindow(d);
    XSelectInput(d, root, SubstructureNotifyMask);
    XFlush(d);
    int fd = ConnectionNumber(d);
    while (h->active) {
        while (h->active && XPending(d)) {
            XEvent e;
            XNextEvent(d, &e);
            if (e.type == MapNotify && e.xmap.event == root && !e.xmap.override_redirect)
                h->proc((int)(intptr_t)h, EVENT_OBJECT_SHOW, (intptr_t)e.xmap.window, 0, 0, 0, 0);
        }
        fd_set fds;
        FD_ZERO(&fds);
        FD_SET(fd, &fds);
        struct timeval tv = {0, 100000};
        select(fd + 1, &fds, NULL, NULL, &tv);
    }
    XCloseDisplay(d);
    return NULL;
}

intptr_t SetWinEventHook(unsigned eventMin, unsigned eventMax, intptr_t module, WinEventProc proc,
                         unsigned process, unsigned thread, unsigned flags)
{
    if (eventMin > EVENT_OBJECT_SHOW || eventMax < EVENT_OBJECT_SHOW || proc == NULL)
        return 0;
    struct hook *h = calloc(1, sizeof *h);
    h->proc = proc;
    h->active = 1;
    if (pthread_create(&h->thread, NULL, watch, h) != 0) {
        free(h);
        return 0;
    }
    pthread_detach(h->thread);
    return (intptr_t)h;
}

int UnhookWinEvent(intptr_t hook)
{
    if (hook == 0)
        return 0;
    /* The watching thread ends by itself; the hook is left allocated for it. */
    ((struct hook *)hook)->active = 0;
    return 1;
}

static char *windowName(Display *d, Window w)
{
    char *name = NULL;
    if (d == NULL || !XFetchName(d, w, &name))
        return NULL;
    return name;
}

int GetWindowTextLength(intptr_t hwnd)
{
    Display *d = lockDisplay();
    char *name = windowName(d, (Window)hwnd);
    int length = name ? (int)strlen(name) : 0;
    if (name)
        XFree(name);
    unlockDisplay();
    return length;
}

int GetWindowText(intptr_t hwnd, char *text, int max)
{
    if (text == NULL || max <= 0)
        return 0;
    Display *d = lockDisplay();
    char *name = windowName(d, (Window)hwnd);
    text[0] = '\0';
    if (name) {
        strncpy(text, name, max - 1);
        text[max - 1] = '\0';
        XFree(name);
    }
    unlockDisplay();
    return (int)strlen(text);
}

intptr_t GetParent(intptr_t hwnd)
{
    Display *d = lockDisplay();
    Window root = 0, parent = 0, *children = NULL;
    unsigned count = 0;
    if (d == NULL || !XQueryTree(d, (Window)hwnd, &root, &parent, &children, &count))
        parent = 0;
    if (children)
        XFree(children);
    unlockDisplay();
    return parent == root ? 0 : (intptr_t)parent;
}

intptr_t SetParent(intptr_t child, intptr_t newParent)
{
    intptr_t old = GetParent(child);
    Display *d = lockDisplay();
    if (d != NULL)
        XReparentWindow(d, (Window)child, newParent ? (Window)newParent : DefaultRootWindow(d), 0, 0);
    unlockDisplay();
    return old;
}

int SetWindowPos(intptr_t hwnd, intptr_t after, int x, int y, int cx, int cy, unsigned flags)
{
    Display *d = lockDisplay();
    if (d != NULL) {
        if (!(flags & SWP_NOMOVE))
            XMoveWindow(d, (Window)hwnd, x, y);
        if (!(flags & SWP_NOSIZE) && cx > 0 && cy > 0)
            XResizeWindow(d, (Window)hwnd, cx, cy);
    }
    unlockDisplay();
    return d != NULL;
}

int ShowWindow(intptr_t hwnd, int command)
{
    Display *d = lockDisplay();
    if (d != NULL) {
        if (command == 0)
            XUnmapWindow(d, (Window)hwnd);
        else
            XMapRaised(d, (Window)hwnd);
    }
    unlockDisplay();
    return d != NULL;
}

int PostMessage(intptr_t hwnd, unsigned msg, intptr_t wParam, intptr_t lParam)
{
    if (msg != WM_CLOSE)
        return 0;
    Display *d = lockDisplay();
    if (d != NULL) {
        XEvent e;
        memset(&e, 0, sizeof e);
        e.xclient.type = ClientMessage;
        e.xclient.window = (Window)hwnd;
        e.xclient.message_type = XInternAtom(d, "WM_PROTOCOLS", False);
        e.xclient.format = 32;
        e.xclient.data.l[0] = XInternAtom(d, "WM_DELETE_WINDOW", False);
        e.xclient.data.l[1] = CurrentTime;
        XSendEvent(d, (Window)hwnd, False, NoEventMask, &e);
    }
    unlockDisplay();
    return d != NULL;
}
