/* Stand-in for Uvc8M.dll, the Windows-only UVC library the program uses for 3200 x 2400
 * snapshots. Same plain camera as the oDshow stand-in (image.h): it opens when asked for that
 * camera's VID/PID, and a snapshot writes a real BMP or JPEG of the snap size into the folder
 * given, then posts PHOTO_CAPTURE_FINISH with the file's path in WParam. */
#include "standin.h"
#include "image.h"

enum { PHOTO_CAPTURE_FINISH = 0x0401 + 100 };

static int opened, previewing, snap_w = 640, snap_h = 480, prev_w = 640, prev_h = 480;
static int snap_fmt = 1, snap_quality = 75;
static char snap_dir[4096], snap_name[1024], snap_done[4200];
static void *hwnd_msg;

int M8_InitLib(void) { si_enter(); return 1; }
int M8_ReleaseLib(void) { opened = previewing = 0; return 1; }

int M8_OpenDeviceByID(int vid, int pid, int index)
{
    opened = index == 0 && (vid << 16 | pid) == cam_id();
    return opened;
}

int M8_CloseDevice(void) { int was = opened; opened = previewing = 0; return was; }

int M8_InitPreviewMediaType(int fmt, int w, int h) { if (w <= 0 || h <= 0) return 0; prev_w = w; prev_h = h; return 1; }
int M8_SetPreviewMediatype(int fmt, int w, int h) { return opened && M8_InitPreviewMediaType(fmt, w, h); }
int M8_InitSnapMediaType(int fmt, int w, int h) { if (w <= 0 || h <= 0) return 0; snap_w = w; snap_h = h; return 1; }
int M8_SetSnapMediatype(int fmt, int w, int h) { return opened && M8_InitSnapMediaType(fmt, w, h); }
typedef struct { int x, y, w, h; } RECT4;
int M8_InitVideoWindow(void *hwnd, int mode, RECT4 rc) { return 1; }

/* format 0 BMP, 1 JPG (TIFF is not written); the name may start with a backslash and may be
 * empty, when the time names the file. */
int M8_InitSnapFileParams(int fmt, int quality, const wchar16 *folder, const wchar16 *name, void *hwnd)
{
    char *f = si_u8(folder), *n = si_u8(name), *pf = si_path(f), *pn = si_path(n);
    si_enter();
    snap_fmt = fmt; snap_quality = quality > 0 && quality <= 100 ? quality : 75;
    snprintf(snap_dir, sizeof snap_dir, "%s", pf ? pf : "");
    snprintf(snap_name, sizeof snap_name, "%s", pn ? (pn[0] == '/' ? pn + 1 : pn) : "");
    hwnd_msg = hwnd;
    free(f); free(n); free(pf); free(pn);
    return fmt == 0 || fmt == 1;
}

int M8_InitRecordParam(void) { return 1; }
int M8_InitFrameParam(int reserved1, int reserved2) { return 1; }
int M8_StartPreview(void) { return previewing = opened; }
int M8_StopPrevew(void) { int was = previewing; previewing = 0; return was; }

int M8_SnapShot(void)
{
    const char *ext = snap_fmt == 0 ? ".bmp" : snap_fmt == 1 ? ".jpg" : NULL;
    char name[32];
    if (!opened || !ext) return 0;
    if (!snap_name[0]) {
        time_t t = time(NULL);
        strftime(name, sizeof name, "%Y%m%d%H%M%S", localtime(&t));
    }
    snprintf(snap_done, sizeof snap_done, "%s/%s%s", snap_dir, snap_name[0] ? snap_name : name, ext);
    if (!img_write(snap_done, ext, snap_w, snap_h, snap_quality)) return 0;
    if (hwnd_msg) si_post(hwnd_msg, PHOTO_CAPTURE_FINISH, snap_done, NULL);
    return 1;
}
