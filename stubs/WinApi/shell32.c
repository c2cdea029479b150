/* Stand-in for the Windows shell32.dll: SHAppBarMessage only, as the code declares it (002 Win32Helpers/Win32Helper.cs,
   005 Balloon/WinApi/Win32Helper.cs). It answers as a desktop with a plain taskbar along the bottom edge of the screen
   the program runs on (the X display's default screen, as Mono's Screen.PrimaryScreen sees it), always on top, not
   hidden. Without a display there is no taskbar and the call fails (0). */
#include <dlfcn.h>
#include <stdint.h>

#define ABM_GETSTATE      4
#define ABM_GETTASKBARPOS 5
#define ABE_BOTTOM        3
#define ABS_ALWAYSONTOP   2
#define TASKBAR_HEIGHT    40

typedef struct { int32_t left, top, right, bottom; } RECT;

typedef struct {
    uint32_t cbSize;
    void *hWnd;
    uint32_t uCallbackMessage;
    uint32_t uEdge;
    RECT rc;
    intptr_t lParam;
} APPBARDATA;

/* The screen's size in pixels through libX11 (loaded here, so no X headers are needed to build). */
static int screen_size(int *width, int *height)
{
    void *x11 = dlopen("libX11.so.6", RTLD_LAZY);
    if (!x11)
        return 0;
    void *(*open_display)(const char *) = (void *(*)(const char *))dlsym(x11, "XOpenDisplay");
    int (*default_screen)(void *) = (int (*)(void *))dlsym(x11, "XDefaultScreen");
    int (*display_width)(void *, int) = (int (*)(void *, int))dlsym(x11, "XDisplayWidth");
    int (*display_height)(void *, int) = (int (*)(void *, int))dlsym(x11, "XDisplayHeight");
    int (*close_display)(void *) = (int (*)(void *))dlsym(x11, "XCloseDisplay");
    void *display = open_display ? open_display(0) : 0;
    if (!display)
        return 0;
    int screen = default_screen(display);
    *width = display_width(display, screen);
    *height = display_height(display, screen);
    close_display(display);
    return 1;
}

intptr_t SHAppBarMessage(uint32_t dwMessage, APPBARDATA *pData)
{
    int width, height;
    switch (dwMessage) {
    case ABM_GETTASKBARPOS:
        if (!screen_size(&width, &height))
            return 0;
        pData->uEdge = ABE_BOTTOM;
        pData->rc.left = 0;
        pData->rc.top = height - TASKBAR_HEIGHT;
        pData->rc.right = width;
        pData->rc.bottom = height;
        return 1;
    case ABM_GETSTATE:
        return ABS_ALWAYSONTOP;
    default:
        return 0;
    }
}
