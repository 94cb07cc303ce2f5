/* Stand-in for UvcEx29.dll, the Windows-only UVC extension library of the camera (LED,
 * exposure, sensor mode, one-shot autofocus and the thread that reports hardware changes).
 * Same plain camera as the oDshow stand-in (image.h), whose exposure and focus it shares by
 * calling oDshow.dll next to it: the exposure is the extension unit's, in the range the program
 * fixes for this camera (0..294), which the camera control reaches too. The plain camera has no
 * keys, LED ring or zoom motor: its detector thread reports an autofocus or auto-exposure run
 * when it settles (at once, at the value it settled at) and any later change of focus or
 * exposure, to the window it was given. */
#include "standin.h"
#include "image.h"
#include <pthread.h>
#include <unistd.h>

/* MESSAGE values in the program's Messages.cs */
enum { WM_DRAW_PICTURE = 0x4100, WM_SCAN_SN = 0x4101, WM_INITIAL_UVCHKSSENSOR = 0x4104 };
enum { CAMCTL = 1, EXPOSURE = 4, FOCUS = 6, AUTO = 1 };

static int opened, sensor, led, dsp_mode, running, af_pending, ae_pending;
static int detect[5];                  /* focus, exposure, LED key, zoom, auto exposure */
static void *hwnd_msg;
static MonoDomain *hwnd_domain;        /* the application domain of the window given */
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static int (*get_prop)(int, int, int *, int *);
static int (*set_prop)(int, int, int, int);

static void bind_odshow(void)
{
    char path[4200];
    void *h;
    if (get_prop) return;
    snprintf(path, sizeof path, "%s/oDshow.dll", si_dir());
    h = dlopen(path, RTLD_NOW);
    if (!h) return;
    set_prop = (int (*)(int, int, int, int))dlsym(h, "oDshow_SetVideoProp");
    get_prop = (int (*)(int, int, int *, int *))dlsym(h, "oDshow_GetCurVideoProp");
}

static int cur(int idx, int *flags)
{
    int v = 0, f = 0;
    if (get_prop) get_prop(CAMCTL, idx, &v, &f);
    if (flags) *flags = f;
    return v;
}

int Ex29_OpenDevice(int vidpid)
{
    si_enter();
    bind_odshow();
    opened = vidpid == cam_id() && get_prop;
    return opened;
}

void Ex29_OpenSensor(void) { sensor = opened; }
void Ex29_CloseDevice(void) { opened = sensor = 0; }

/* LED levels 0..6 */
void Ex29_SetLEDValue(int level) { if (opened && level >= 0 && level <= 6) led = level; }
void Ex29_GetLEDValue(int *level) { if (opened) *level = led; }

void Ex29_SetExpValue(int value, int flags) { if (opened && set_prop) set_prop(CAMCTL, EXPOSURE, value, flags); }
void Ex29_GetExpValue(int *value, int *flags) { if (opened) *value = cur(EXPOSURE, flags); }

void Ex29_SetSensorSetting(int mode) { if (opened) dsp_mode = mode; }

void Ex29_TrigSingleAF(void) { if (opened) af_pending = 1; }

void Ex29_SetDetectMsg(int focus, int exposure, int key, int zoom, int autoexp)
{
    detect[0] = focus; detect[1] = exposure; detect[2] = key; detect[3] = zoom; detect[4] = autoexp;
}

static void *detector(void *arg)
{
    int lf, le, f, e, flags, i, any = 1;
    si_enter();
    lf = cur(FOCUS, NULL); le = cur(EXPOSURE, NULL);
    si_post(hwnd_msg, WM_INITIAL_UVCHKSSENSOR, NULL, NULL);
    while (opened && any && !mono_runtime_is_shutting_down()) {
        if (mono_domain_get() != hwnd_domain) mono_domain_set(hwnd_domain, FALSE);   /* re-armed from another */
        f = cur(FOCUS, NULL);
        if (detect[0] && (af_pending || f != lf)) {
            af_pending = 0; lf = f;
            si_post(hwnd_msg, WM_DRAW_PICTURE, (void *)(intptr_t)f, NULL);
        }
        e = cur(EXPOSURE, &flags);
        if (flags != AUTO) ae_pending = 0;        /* set to manual before the run settled */
        else if ((detect[1] || detect[4]) && (ae_pending || e != le)) {
            ae_pending = 0; le = e;
            si_post(hwnd_msg, WM_SCAN_SN, (void *)(intptr_t)e, NULL);
        }
        usleep(200000);
        for (i = 0, any = 0; i < 5; i++) any |= detect[i];
    }
    pthread_mutex_lock(&lock);
    running = 0;
    pthread_mutex_unlock(&lock);
    return NULL;      /* Mono detaches the thread as it ends; its shutdown waits for that */
}

/* Starts the detector (once; a second call while it runs only re-arms it). An autofocus or
 * auto exposure switched on before the call settles and is reported. */
int Ex29_StartThreadToDetectPropChange(void *hwnd)
{
    pthread_t t;
    int flags, ok = 1;
    si_enter();
    if (!opened || !hwnd) return 0;
    hwnd_msg = hwnd;
    hwnd_domain = mono_domain_get();
    cur(FOCUS, &flags);
    if (flags == AUTO) af_pending = 1;
    cur(EXPOSURE, &flags);
    if (flags == AUTO) ae_pending = 1;
    pthread_mutex_lock(&lock);
    if (!running) {
        ok = pthread_create(&t, NULL, detector, NULL) == 0;
        if (ok) { running = 1; pthread_detach(t); }
    }
    pthread_mutex_unlock(&lock);
    return ok;
}
