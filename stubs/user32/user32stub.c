/* Stand-in for the one user32.dll call the program makes (GetKeyState), for Mono on Linux.
 * It answers from the X server's real lock state: bit 0 set when Caps Lock (VK 20) or
 * Num Lock (VK 144) is locked. Any other key, or no display, answers 0. */
#include <X11/Xlib.h>
#include <X11/XKBlib.h>

short GetKeyState(int vk)
{
    static Display *display = 0;
    XkbStateRec state;
    unsigned int mask = vk == 20 ? LockMask : vk == 144 ? Mod2Mask : 0;
    if (mask == 0) return 0;
    if (display == 0) display = XOpenDisplay(0);
    if (display == 0 || XkbGetState(display, XkbUseCoreKbd, &state) != Success) return 0;
    return (state.locked_mods & mask) ? 1 : 0;
}
