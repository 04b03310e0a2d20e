/* Stand-in for the two user32 functions that MouseHelper imports (mouse_event and
 * SystemParametersInfo), for runs under Mono on X. It is not Windows' user32: clicks and the wheel
 * become XTest button events at the pointer, and only the mouse speed setting is accepted.
 * stubs/ParameterControls.dll.config maps user32.dll to the libuser32.so built from this file. */
#include <X11/Xlib.h>
#include <X11/extensions/XTest.h>

#define MOUSEEVENTF_LEFTDOWN 0x02
#define MOUSEEVENTF_LEFTUP 0x04
#define MOUSEEVENTF_RIGHTDOWN 0x08
#define MOUSEEVENTF_RIGHTUP 0x10
#define MIDDLEDOWN 0x20
#define MIDDLEUP 0x40
#define WHEEL 0x800
#define WHEEL_NOTCH 120
#define SPI_SETMOUSESPEED 0x71

static Display *display = NULL;

static void button(unsigned int number, Bool down) {
    XTestFakeButtonEvent(display, number, down, CurrentTime);
}

static void click(unsigned int number) {
    button(number, True);
    button(number, False);
}

/* The events go to the pointer's position; dx and dy are not read, as MouseHelper sends it there. */
void mouse_event(int dwFlags, int dx, int dy, int cButtons, int dwExtraInfo) {
    int amount;
    if (display == NULL && (display = XOpenDisplay(NULL)) == NULL) {
        return;
    }
    if (dwFlags & MOUSEEVENTF_LEFTDOWN) button(1, True);
    if (dwFlags & MOUSEEVENTF_LEFTUP) button(1, False);
    if (dwFlags & MOUSEEVENTF_RIGHTDOWN) button(3, True);
    if (dwFlags & MOUSEEVENTF_RIGHTUP) button(3, False);
    if (dwFlags & MIDDLEDOWN) button(2, True);
    if (dwFlags & MIDDLEUP) button(2, False);
    if (dwFlags & WHEEL) {
        /* Button 4 scrolls up, button 5 down: one click per notch of the amount. */
        for (amount = cButtons; amount >= WHEEL_NOTCH; amount -= WHEEL_NOTCH) click(4);
        for (amount = cButtons; amount <= -WHEEL_NOTCH; amount += WHEEL_NOTCH) click(5);
    }
    XFlush(display);
}

int SystemParametersInfo(unsigned int uiAction, unsigned int uiParam, unsigned int pvParam, unsigned int fWinIni) {
    return uiAction == SPI_SETMOUSESPEED;
}
