/* Stand-in for the Windows user32.dll, which does not exist under Mono on Linux: the four
 * functions the programs call, on the windows of this process (found by handle through
 * NativeUi.dll). Windows of other processes cannot be reached and give FALSE. */
#include "standin.h"

int ShowWindowAsync(void *hwnd, int cmd)
{
    void *a[2] = { &hwnd, &cmd };
    return si_int(si_call("ShowWindow", 2, a));
}

int SetForegroundWindow(void *hwnd)
{
    void *a[1] = { &hwnd };
    return si_int(si_call("Activate", 1, a));
}

int PostMessage(void *hwnd, unsigned msg, void *w, void *l) { return si_post(hwnd, (int)msg, w, l); }

/* Declared with 32-bit WPARAM/LPARAM by the OCR form and with ints by MainForm: both are
 * widened here, which is how the values arrive on x86_64 and arm64 alike. */
intptr_t SendMessage(void *hwnd, unsigned msg, uintptr_t w, uintptr_t l)
{
    int m = (int)msg;
    void *wp = (void *)(uintptr_t)(uint32_t)w, *lp = (void *)(uintptr_t)(uint32_t)l;
    void *a[4] = { &hwnd, &m, &wp, &lp };
    MonoObject *r = si_call("Send", 4, a);
    return r ? *(intptr_t *)mono_object_unbox(r) : 0;
}
