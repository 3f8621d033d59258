/* Stand-in for the three gdi32.dll display calls the form makes, answered for the X11 display
   the program runs on: CreateDC opens it, DeleteDC closes it, and GetDeviceCaps gives its width,
   height, depth and the refresh rate that RandR reports for the current mode (0, the hardware
   default, where none is known). Mono maps gdi32.dll here through WindowMode.exe.config. */
#include <X11/Xlib.h>
#include <X11/extensions/Xrandr.h>

void *CreateDC(const char *driver, const char *device, const char *output, void *data)
{
    return XOpenDisplay(NULL);
}

int DeleteDC(void *hdc)
{
    XCloseDisplay(hdc);
    return 1;
}

int GetDeviceCaps(void *hdc, int index)
{
    Display *display = hdc;
    int screen = DefaultScreen(display);
    XRRScreenConfiguration *config;
    int rate;

    switch (index)
    {
    case 8: return DisplayWidth(display, screen);   /* HORZRES */
    case 10: return DisplayHeight(display, screen); /* VERTRES */
    case 12: return DefaultDepth(display, screen);  /* BITSPIXEL */
    case 116:                                       /* VREFRESH */
        config = XRRGetScreenInfo(display, RootWindow(display, screen));
        if (config == NULL)
            return 0;
        rate = XRRConfigCurrentRate(config);
        XRRFreeScreenConfigInfo(config);
        return rate;
    }
    return 0;
}
