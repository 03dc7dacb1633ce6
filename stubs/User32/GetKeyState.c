/*
 * Stand-in for the one Windows User32.dll call that the launcher makes on a joined path,
 * GetKeyState (ControlInputForm tells left from right Shift, Ctrl and Alt with it). Under Mono,
 * [DllImport("User32.dll")] loads this file as libUser32.so beside the launcher's exe. It answers
 * from X's current keymap for the left-hand keys only (virtual keys 0xA0, 0xA2 and 0xA4):
 * 0xFF80 while the key is down and 0 when it is up, as Windows does. Every other key reads as up.
 */
#include <X11/Xlib.h>
#include <X11/keysym.h>

unsigned short GetKeyState(int virtKey)
{
    KeySym sym;
    Display *display;
    KeyCode code;
    char keys[32];

    switch (virtKey)
    {
    case 0xA0: sym = XK_Shift_L; break;
    case 0xA2: sym = XK_Control_L; break;
    case 0xA4: sym = XK_Alt_L; break;
    default: return 0;
    }

    display = XOpenDisplay(NULL);
    if (display == NULL)
        return 0;
    code = XKeysymToKeycode(display, sym);
    XQueryKeymap(display, keys);
    XCloseDisplay(display);

    return (keys[code / 8] & (1 << (code % 8))) ? 0xFF80 : 0;
}
