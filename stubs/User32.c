/* Stand-in for User32.dll: window classes, windows and their message loop, with no screen.
   Standard input stands for the user: when it ends (Ctrl+D at a terminal, or the end of a pipe)
   the window is asked to close, as its close box would. */
#include <poll.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include "stubs.h"

#define WM_DESTROY 0x0002
#define WM_CLOSE 0x0010
#define WM_QUIT 0x0012

typedef struct WindowClass {
    char *name;
    WNDPROC proc;
    struct WindowClass *next;
} WindowClass;

/* A window draws on a pixel surface of its own size, which its DC holds. */
typedef struct Window {
    WNDPROC proc;
    char *title;
    DC dc;
    GdiObject surface;
    struct Window *next;
} Window;

static WindowClass *classes;
static Window *windows;
static int quit, quitCode, inputEnded;
static int cursor, icon;

static WindowClass **FindClass(const char *name)
{
    WindowClass **c = &classes;
    while (*c && strcmp((*c)->name, name) != 0)
        c = &(*c)->next;
    return c;
}

static Window **FindWindow(void *hwnd)
{
    Window **w = &windows;
    while (*w && *w != hwnd)
        w = &(*w)->next;
    return w;
}

unsigned short WINAPI RegisterClassExA(const WNDCLASSEXA *wc)
{
    static unsigned short atoms = 0xC000;
    if (*FindClass(wc->lpszClassName))
        return 0;
    WindowClass *c = malloc(sizeof(WindowClass));
    c->name = strdup(wc->lpszClassName);
    c->proc = wc->lpfnWndProc;
    c->next = classes;
    classes = c;
    return atoms++;
}

int WINAPI UnregisterClassA(const char *name, void *instance)
{
    WindowClass **c = FindClass(name), *found = *c;
    if (!found)
        return 0;
    *c = found->next;
    free(found->name);
    free(found);
    return 1;
}

Window *WINAPI CreateWindowExA(unsigned exStyle, const char *className, const char *title,
                               unsigned style, int x, int y, int width, int height, void *parent,
                               void *menu, void *instance, void *param)
{
    WindowClass *c = *FindClass(className);
    if (!c || width <= 0 || height <= 0)
        return 0;
    Window *w = calloc(1, sizeof(Window));
    w->proc = c->proc;
    w->title = strdup(title);
    w->surface = (GdiObject){ OBJ_BITMAP, width, height,
                              calloc((size_t)width * height, sizeof(uint32_t)) };
    w->dc.bitmap = &w->surface;
    w->next = windows;
    windows = w;
    fprintf(stderr, "window \"%s\" opened, %dx%d\n", w->title, width, height);
    return w;
}

int WINAPI DestroyWindow(void *hwnd)
{
    Window **found = FindWindow(hwnd), *w = *found;
    if (!w)
        return 0;
    w->proc(w, WM_DESTROY, 0, 0);
    *FindWindow(w) = w->next;
    fprintf(stderr, "window \"%s\" closed, %lu frames copied to it\n", w->title, w->dc.frames);
    free(w->surface.pixels);
    free(w->title);
    free(w);
    return 1;
}

DC *WINAPI GetDC(void *hwnd)
{
    Window *w = *FindWindow(hwnd);
    return w ? &w->dc : 0;
}

void *WINAPI LoadCursorA(void *instance, const char *name)
{
    return &cursor;
}

void *WINAPI LoadIconA(void *instance, const char *name)
{
    return &icon;
}

/* Reads what the user typed; returns 1 once standard input has ended. */
static int InputEnded(void)
{
    struct pollfd fd = { 0, POLLIN, 0 };
    char buffer[256];
    while (poll(&fd, 1, 0) > 0)
        if (!(fd.revents & POLLIN) || read(0, buffer, sizeof buffer) <= 0)
            return 1;
    return 0;
}

int WINAPI PeekMessageA(MSG *msg, void *hwnd, unsigned min, unsigned max, unsigned remove)
{
    memset(msg, 0, sizeof(MSG));
    if (quit) {
        msg->message = WM_QUIT;
        msg->wParam = quitCode;
        if (remove & 1)
            quit = 0;
        return 1;
    }
    if (windows && !inputEnded && InputEnded()) {
        inputEnded = 1;
        msg->hwnd = windows;
        msg->message = WM_CLOSE;
        return 1;
    }
    return 0;
}

int WINAPI TranslateMessage(const MSG *msg)
{
    return 0;
}

int WINAPI DispatchMessageA(const MSG *msg)
{
    Window *w = msg->hwnd ? *FindWindow(msg->hwnd) : 0;
    return w ? w->proc(w, msg->message, msg->wParam, msg->lParam) : 0;
}

int WINAPI DefWindowProcA(void *hwnd, unsigned msg, unsigned wp, int lp)
{
    if (msg == WM_CLOSE)
        DestroyWindow(hwnd);
    return 0;
}

void WINAPI PostQuitMessage(int code)
{
    quit = 1;
    quitCode = code;
}
