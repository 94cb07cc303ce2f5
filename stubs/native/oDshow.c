/* Stand-in for oDshow.dll, the DirectShow capture library of the camera, which exists only for
 * Windows. It is a plain camera: one device (see cam_id in image.h), YUY2 and MJPG media types
 * on the capture and still pins, video properties with ranges that keep what is set, combo
 * boxes and sliders filled through their window handles, snapshots written as real image files
 * of the still size, recordings written as MJPEG AVI files, and the messages the program waits
 * for posted to the window it registered. The preview window shows nothing. */
#include "standin.h"
#include "image.h"
#include <math.h>
#include <sys/time.h>

typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;
typedef struct { int x, y, w, h; } RECT4;
typedef struct { int x, y; } POINT2;

enum { WM_SNAP_TO_FILE = 0x4003, WM_MTREAD_PREVIEW_COMPLETE = 0x4004, WM_QUIT_FULLSCREEN = 0x4006 };
enum { VIEW_ADAPT = 2, VIEW_FULLSCREEN = 4 };

static const GUID STILL = { 0xFB6C428A, 0x0353, 0x11d1, { 0x90, 0x5F, 0x00, 0x00, 0xC0, 0xCC, 0x16, 0xBA } };
static const GUID FMT[2] = { { 0x32595559, 0, 0x10, { 0x80, 0, 0, 0xAA, 0, 0x38, 0x9B, 0x71 } },    /* YUY2 */
                             { 0x47504A4D, 0, 0x10, { 0x80, 0, 0, 0xAA, 0, 0x38, 0x9B, 0x71 } } };  /* MJPG */
static char fmt_name[2][128] = { "YUY2", "MJPG" };

/* sizes per format: YUY2 only the small ones, MJPG all */
static const int SIZES[][2] = { {640,480}, {800,600}, {1024,768}, {1280,720}, {1280,960}, {1600,1200},
                                {1920,1080}, {2048,1536}, {2592,1944} };
#define NSIZES 9
static int fmt_sizes(int f) { return f == 0 ? 3 : NSIZES; }

typedef struct { int fmt, w, h; } MTYPE;
static MTYPE cur[2] = { { 1, 640, 480 }, { 1, 2592, 1944 } };   /* [0] capture, [1] still */

/* Min, Max, Step, DefaultVal, DefaultFlags, CurVal, CurFlags; flags 1 auto, 2 manual. Camera
 * control: pan, tilt, roll (0 normal, 1 mirrored, -1 flipped, 2 both), zoom, exposure (the
 * extension unit's range, shared with UvcEx29), iris, focus. */
static int prop[2][14][7] = {
    { { -64, 64, 1, 0, 2, 0, 2 }, { 0, 64, 1, 32, 2, 32, 2 }, { -40, 40, 1, 0, 2, 0, 2 },
      { 0, 128, 1, 64, 2, 64, 2 }, { 0, 6, 1, 3, 2, 3, 2 }, { 72, 500, 1, 100, 2, 100, 2 },
      { 0, 1, 1, 1, 2, 1, 2 }, { 2800, 6500, 10, 4600, 1, 4600, 1 }, { 0, 2, 1, 1, 2, 1, 2 },
      { 0, 100, 1, 0, 2, 0, 2 }, { 0 }, { 0 }, { 0 }, { 0, 2, 1, 1, 2, 1, 2 } },
    { { -180, 180, 1, 0, 2, 0, 2 }, { -180, 180, 1, 0, 2, 0, 2 }, { -1, 2, 1, 0, 2, 0, 2 },
      { 0, 10, 1, 0, 2, 0, 2 }, { 0, 294, 1, 150, 1, 150, 1 }, { 0, 0, 1, 0, 2, 0, 2 },
      { 0, 255, 1, 68, 1, 68, 1 } }
};

static int opened, previewing, rotation, zoom = 100, view_mode = VIEW_ADAPT;
static void *hwnd_msg, *hwnd_preview;
static char snap_ext[16] = ".jpg", snap_dir[4096], snap_path[4096], snap_done[8][4096];
static int snap_n;
static char rec_path[4096];
static struct timeval rec_start;

static int pin(GUID g) { return !memcmp(&g, &STILL, sizeof g); }
static int fmt_of(GUID g) { return !memcmp(&g, &FMT[0], sizeof g) ? 0 : !memcmp(&g, &FMT[1], sizeof g) ? 1 : -1; }

static int has_size(int f, int w, int h)
{
    int i;
    for (i = 0; f >= 0 && i < fmt_sizes(f); i++) if (SIZES[i][0] == w && SIZES[i][1] == h) return 1;
    return 0;
}

void oDshow_LibInit(int main_pw, int distortion_pw, int pdf_pw) { (void)main_pw; (void)distortion_pw; (void)pdf_pw; si_enter(); }
void oDshow_LibRelease(void) { opened = previewing = 0; }

int oDshow_CheckDevice(int vidpid, int uni, const char *a, const char *b, const char *c) { return vidpid == cam_id(); }

/* 0: not found; -1: video opened, no audio device (this camera has no microphone). */
int oDshow_OpenDevByID(int vidpid, int uni, const char *a, const char *b, const char *c)
{
    opened = vidpid == cam_id();
    return opened ? -1 : 0;
}

int oDshow_OpenDevByIndex(int iv, int ia) { return opened = iv == 0; }

/* The wireless camera is found by keywords of its source filter's name (the wired one by its
 * VID/PID); it has no microphone either. */
int oDshow_OpenDevByKey(const wchar16 *k1, const wchar16 *k2, const wchar16 *a, const wchar16 *b, const wchar16 *c)
{
    const wchar16 *k[2] = { k1, k2 };
    int i, miss = !k1;
    for (i = 0; i < 2; i++) {
        char *u = si_u8(k[i]);              /* a keyword not given is not looked for */
        if (u && !strstr("WirelessCam Source Filter", u)) miss = 1;
        free(u);
    }
    opened = !miss;
    return opened ? -1 : 0;
}

int oDshow_SetMediaType(GUID p, GUID fmt, int w, int h, int run)
{
    int f = fmt_of(fmt);
    if (!has_size(f, w, h)) return 0;
    cur[pin(p)].fmt = f; cur[pin(p)].w = w; cur[pin(p)].h = h;
    return 1;
}

int oDshow_GetCurMediaTypeNoHardware(GUID p, GUID *fmt, int *w, int *h)
{
    MTYPE *m = &cur[pin(p)];
    *fmt = FMT[m->fmt]; *w = m->w; *h = m->h;
    return 1;
}

int oDshow_SetUserFormatString(int uni, const wchar16 *yuy2, const wchar16 *mjpg)
{
    const wchar16 *s[2] = { yuy2, mjpg };
    int i;
    for (i = 0; i < 2; i++) if (s[i] && s[i][0]) { char *u = si_u8(s[i]); snprintf(fmt_name[i], sizeof fmt_name[i], "%s", u); free(u); }
    return 1;
}

int oDshow_SetFullScreenMenuLang(const wchar16 *m1, const wchar16 *m2, const wchar16 *m3, const wchar16 *m4, int size, const wchar16 *font) { return 1; }

static void fill(void *hwnd, const char *items, int sel)
{
    MonoString *s;
    void *a[3];
    if (!hwnd) return;
    s = si_str(items);
    a[0] = &hwnd; a[1] = s; a[2] = &sel;
    si_call("FillCombo", 3, a);
}

/* Format names into hfmt, the sizes of the current format as "W × H" into hres. */
static void fill_types(int p, void *hfmt, void *hres, int (*keep)(int, int))
{
    char buf[1024] = "";
    int i, n = 0, sel = -1;
    if (hfmt) {
        snprintf(buf, sizeof buf, "%s\n%s", fmt_name[0], fmt_name[1]);
        fill(hfmt, buf, cur[p].fmt);
    }
    buf[0] = 0;
    for (i = 0; i < fmt_sizes(cur[p].fmt); i++) {
        if (keep && !keep(SIZES[i][0], SIZES[i][1])) continue;
        if (SIZES[i][0] == cur[p].w && SIZES[i][1] == cur[p].h) sel = n;
        snprintf(buf + strlen(buf), sizeof buf - strlen(buf), "%s%d \xC3\x97 %d", n ? "\n" : "", SIZES[i][0], SIZES[i][1]);
        n++;
    }
    fill(hres, buf, sel);
}

int oDshow_EnumMediaType2ComBox(GUID p, void *hfmt, void *hres) { fill_types(pin(p), hfmt, hres, NULL); return 1; }

/* Still sizes of the preview's aspect ratio, up to the largest given for 4:3 and 16:9. */
static int max43w, max43h, max169w, max169h;
static int same_scale(int w, int h)
{
    if ((long)w * cur[0].h != (long)h * cur[0].w) return 0;
    if (w * 3 == h * 4 && max43w) return w <= max43w && h <= max43h;
    if (w * 9 == h * 16 && max169w) return w <= max169w && h <= max169h;
    return 1;
}

static int snap_from_scale(void *hfmt, void *hres, int a, int b, int c, int d)
{
    int i, best = -1;
    max43w = a; max43h = b; max169w = c; max169h = d;
    if (!same_scale(cur[1].w, cur[1].h)) {      /* the still size follows the preview's scale */
        for (i = 0; i < fmt_sizes(cur[1].fmt); i++) if (same_scale(SIZES[i][0], SIZES[i][1])) best = i;
        if (best >= 0) { cur[1].w = SIZES[best][0]; cur[1].h = SIZES[best][1]; }
    }
    fill_types(1, hfmt, hres, same_scale);
    return 1;
}

int oDshow_EnumSnapMediaTypeFromPreviewScale2ComBox(void *hfmt, void *hres, int a, int b, int c, int d) { return snap_from_scale(hfmt, hres, a, b, c, d); }
int oDshow_RefreshSnapResFromPreviewScale2ComBox(void *hfmt, void *hres, int a, int b, int c, int d) { return snap_from_scale(hfmt, hres, a, b, c, d); }

/* Sets the media type chosen in the combo boxes: "W × H" in hres, a format name in hfmt. */
int oDshow_SetMediaTypeFromComBox(GUID p, void *hfmt, void *hres, int run)
{
    int f = cur[pin(p)].fmt, w = 0, h = 0;
    char *t, *end;
    void *a[1];
    MonoObject *r;
    if (hfmt) {
        a[0] = &hfmt;
        r = si_call("ComboText", 1, a);
        if (r) { t = mono_string_to_utf8((MonoString *)r); f = !strcmp(t, fmt_name[0]) ? 0 : !strcmp(t, fmt_name[1]) ? 1 : f; mono_free(t); }
    }
    a[0] = &hres;
    r = si_call("ComboText", 1, a);
    if (!r) return 0;
    t = mono_string_to_utf8((MonoString *)r);
    w = (int)strtol(t, &end, 10);                /* "W × H" */
    while (*end && (*end < '0' || *end > '9')) end++;
    h = (int)strtol(end, NULL, 10);
    mono_free(t);
    return oDshow_SetMediaType(p, FMT[f], w, h, run);
}

int oDshow_SetReceiveUserMsgWindow(void *hwnd) { si_enter(); hwnd_msg = hwnd; return 1; }

/* There is no full-screen preview window to leave with Esc: full screen ends at once, and the
 * message window is told the mode it returns to, as on Esc. */
int oDshow_SetVideoPreviewMode(void *hwnd, int mode, RECT4 rgn, RECT4 dest)
{
    hwnd_preview = hwnd;
    if (mode == VIEW_FULLSCREEN && hwnd_msg) si_post(hwnd_msg, WM_QUIT_FULLSCREEN, (void *)(intptr_t)view_mode, NULL);
    else view_mode = mode;
    return 1;
}

/* Multi-thread preview reports its completion to the message window. */
int oDshow_StartPreview(void *hwnd, int multi)
{
    if (!opened) return 0;
    hwnd_preview = hwnd; previewing = 1;
    if (multi && hwnd_msg) si_post(hwnd_msg, WM_MTREAD_PREVIEW_COMPLETE, NULL, NULL);
    return 1;
}

int oDshow_StopPreview(void) { previewing = 0; return 1; }
int oDshow_PausePreview(void) { previewing = 0; return 1; }
void oDshow_DragVideoParentWindow(int dx, int dy) { }

/* Clockwise (1) or counter-clockwise (2) by 90 degrees; returns the rotation now applied. */
int oDshow_SetRotate(int dir, int run)
{
    rotation = (rotation + (dir == 1 ? 90 : dir == 2 ? 270 : 0)) % 360;
    return rotation;
}

/* zoomType 1 zooms out, 2 zooms in; zoomRate -1 means one step (x2 / x0.5). */
int oDshow_ZoomView(POINT2 pt, int rate, int type)
{
    if (rate > 0) zoom = rate;
    else if (type == 2) zoom = zoom * 2 > 800 ? 800 : zoom * 2;
    else if (type == 1) zoom = zoom / 2 < 100 ? 100 : zoom / 2;
    return zoom;
}

int oDshow_GetVideoProp(int type, int idx, int *val)
{
    if (type < 0 || type > 1 || idx < 0 || idx >= (type ? 7 : 14)) return 0;
    memcpy(val, prop[type][idx], sizeof prop[type][idx]);
    return 1;
}

int oDshow_GetCurVideoProp(int type, int idx, int *val, int *flags)
{
    if (type < 0 || type > 1 || idx < 0 || idx >= (type ? 7 : 14)) return 0;
    *val = prop[type][idx][5]; *flags = prop[type][idx][6];
    return 1;
}

/* Flags 0 count as manual. Set to auto, a property settles at its default, the value the plain
 * camera's fixed picture gives. */
int oDshow_SetVideoProp(int type, int idx, int val, int flags)
{
    int *p;
    if (type < 0 || type > 1 || idx < 0 || idx >= (type ? 7 : 14)) return 0;
    p = prop[type][idx];
    if (flags == 0) flags = 2;
    if (p[0] == p[1] || val < p[0] || val > p[1] || (flags != 1 && flags != 2)) return 0;
    p[5] = flags == 1 ? p[3] : val; p[6] = flags;
    return 1;
}

void oDshow_SetProp2Ctl(int min, int max, int val, int flags, void *bar, void *edit, void *check)
{
    void *a[7] = { &bar, &edit, &check, &min, &max, &val, &flags };
    si_call("SetProp", 7, a);
}

void oDshow_EnumSnapFileType2ComBox(void *hwnd)
{
    static const char *ext[4] = { ".pdf", ".bmp", ".jpg", ".png" };
    int i, sel = 2;
    for (i = 0; i < 4; i++) if (!strcasecmp(ext[i], snap_ext)) sel = i;
    fill(hwnd, ".pdf\n.bmp\n.jpg\n.png", sel);
}

/* A path set here is used by the next snapshot only; the folder and extension stay. */
int oDshow_SetSnapShotProp(int uni, const char *ext, const char *dir, const char *path)
{
    char *p;
    if (ext && *ext) snprintf(snap_ext, sizeof snap_ext, "%s", ext);
    if (dir && *dir) { p = si_path(dir); snprintf(snap_dir, sizeof snap_dir, "%s", p); free(p); }
    p = si_path(path);
    snprintf(snap_path, sizeof snap_path, "%s", p ? p : "");
    free(p);
    return 1;
}

/* Writes the still frame to the path set, or to <folder>/<yyyyMMddHHmmss><ext>, then posts
 * WM_SNAP_TO_FILE with the path in LParam. */
int oDshow_SnapShot(void)
{
    int w = cur[1].w, h = cur[1].h;
    char *done = snap_done[snap_n++ % 8];   /* each posted path stays until its message is read */
    if (!opened) return 0;
    if (rotation == 90 || rotation == 270) { w = cur[1].h; h = cur[1].w; }
    if (snap_path[0]) snprintf(done, sizeof snap_done[0], "%s", snap_path);
    else {
        time_t t = time(NULL);
        char name[32];
        strftime(name, sizeof name, "%Y%m%d%H%M%S", localtime(&t));
        snprintf(done, sizeof snap_done[0], "%s/%s%s", snap_dir, name, snap_ext);
    }
    snap_path[0] = 0;
    if (!img_write(done, snap_ext, w, h, 90)) return 0;
    if (hwnd_msg) si_post(hwnd_msg, WM_SNAP_TO_FILE, NULL, done);
    return 1;
}

/* Image file (JPEG by data, PNG) to a one-page PDF; iImageFormat 2 JPEG, 3 PNG, other: by data. */
int oDshow_Save2Pdf(int fmt, int w, int h, const char *src, const char *dst)
{
    char *s = si_path(src), *d = si_path(dst);
    FILE *in = fopen(s, "rb"), *out;
    unsigned char *data = NULL, *rgb = NULL;
    unsigned long size = 0;
    int ok = 0;
    free(s);
    if (in) {
        fseek(in, 0, SEEK_END); size = ftell(in); fseek(in, 0, SEEK_SET);
        data = malloc(size ? size : 1);
        size = fread(data, 1, size, in);
        fclose(in);
    }
    out = data ? fopen(d, "wb") : NULL;
    free(d);
    if (!out) { free(data); return 0; }
    if (size > 2 && data[0] == 0xFF && data[1] == 0xD8) ok = img_pdf_jpeg(out, data, size, w, h);
    else if (size > 8 && !png_sig_cmp(data, 0, 8)) {
        png_image im;
        memset(&im, 0, sizeof im); im.version = PNG_IMAGE_VERSION;
        if (png_image_begin_read_from_memory(&im, data, size)) {
            unsigned char *jpg;
            im.format = PNG_FORMAT_RGB;
            rgb = malloc(PNG_IMAGE_SIZE(im));
            if (png_image_finish_read(&im, NULL, rgb, 0, NULL)) {
                jpg = img_jpeg(rgb, im.width, im.height, 90, &size);
                ok = img_pdf_jpeg(out, jpg, size, im.width, im.height);
                free(jpg);
            }
        }
    }
    fclose(out);
    free(data); free(rgb);
    return ok;
}

int oDshow_SetRecordProp(int filefmt, int compressed, const char *vcm, const char *acm, int w, int h) { return 1; }

int oDshow_StartRecord(int uni, const wchar16 *file, int audio)
{
    char *u = si_u8(file), *p = si_path(u);
    free(u);
    if (!opened || !p) { free(p); return 0; }
    snprintf(rec_path, sizeof rec_path, "%s", p);
    free(p);
    gettimeofday(&rec_start, NULL);
    return 1;
}

static void put4(FILE *f, const char *cc) { fwrite(cc, 1, 4, f); }

/* Writes the recording: an MJPEG AVI of the preview size at 5 frames a second, as long as it ran. */
int oDshow_StopRecord(void)
{
    struct timeval now;
    unsigned char *rgb, **jpg;
    unsigned long *len, movi = 4, i;
    int w = cur[0].w, h = cur[0].h, fps = 5, n;
    FILE *f;
    if (!rec_path[0]) return 0;
    gettimeofday(&now, NULL);
    n = (int)((now.tv_sec - rec_start.tv_sec) * fps + (now.tv_usec - rec_start.tv_usec) * fps / 1000000) + 1;
    f = fopen(rec_path, "wb");
    rec_path[0] = 0;
    if (!f) return 0;
    jpg = malloc(n * sizeof *jpg); len = malloc(n * sizeof *len);
    for (i = 0; i < (unsigned long)n; i++) {
        rgb = img_frame(w, h, i);
        jpg[i] = img_jpeg(rgb, w, h, 75, &len[i]);
        free(rgb);
        movi += 8 + ((len[i] + 1) & ~1UL);
    }
    put4(f, "RIFF"); put32(f, 4 + 8 + 192 + 8 + movi + 8 + 16 * n); put4(f, "AVI ");
    put4(f, "LIST"); put32(f, 192); put4(f, "hdrl");
    put4(f, "avih"); put32(f, 56); put32(f, 1000000 / fps); put32(f, 0); put32(f, 0); put32(f, 0x10);
    put32(f, n); put32(f, 0); put32(f, 1); put32(f, 0); put32(f, w); put32(f, h); put32(f, 0); put32(f, 0); put32(f, 0); put32(f, 0);
    put4(f, "LIST"); put32(f, 116); put4(f, "strl");
    put4(f, "strh"); put32(f, 56); put4(f, "vids"); put4(f, "MJPG"); put32(f, 0); put32(f, 0); put32(f, 0);
    put32(f, 1); put32(f, fps); put32(f, 0); put32(f, n); put32(f, 0); put32(f, (uint32_t)-1); put32(f, 0);
    put16(f, 0); put16(f, 0); put16(f, w); put16(f, h);
    put4(f, "strf"); put32(f, 40); put32(f, 40); put32(f, w); put32(f, h); put16(f, 1); put16(f, 24);
    put4(f, "MJPG"); put32(f, w * h * 3); put32(f, 0); put32(f, 0); put32(f, 0); put32(f, 0);
    put4(f, "LIST"); put32(f, movi); put4(f, "movi");
    for (i = 0; i < (unsigned long)n; i++) {
        put4(f, "00dc"); put32(f, len[i]); fwrite(jpg[i], 1, len[i], f);
        if (len[i] & 1) fputc(0, f);
    }
    put4(f, "idx1"); put32(f, 16 * n);
    for (i = 0, movi = 4; i < (unsigned long)n; i++) {
        put4(f, "00dc"); put32(f, 0x10); put32(f, movi); put32(f, len[i]);
        movi += 8 + ((len[i] + 1) & ~1UL);
        free(jpg[i]);
    }
    free(jpg); free(len);
    return fclose(f) == 0;
}

void oDshow_CallVideoCapturePinPage(void *parent, int run) { }
void oDshow_CallVideoCaptureFilterPage(void *parent, int run) { }
