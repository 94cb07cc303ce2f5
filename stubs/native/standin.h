/* Shared by the native stand-ins: calls into NativeUi.dll, the managed part that reaches
 * WinForms controls by window handle and posts window messages, through Mono's embedding API.
 * The stand-ins run inside the mono process, which supplies the mono_* symbols. */
#define _GNU_SOURCE
#include <mono/jit/jit.h>
#include <mono/metadata/assembly.h>
#include <mono/metadata/class.h>
#include <mono/metadata/object.h>
#include <mono/metadata/threads.h>
#include <mono/metadata/appdomain.h>
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>

typedef uint16_t wchar16;

static MonoDomain *si_domain;   /* the domain of the last managed caller */
static MonoImage *si_image;     /* NativeUi.dll, loaded in si_domain */
static MonoDomain *si_image_domain;

/* Folder holding this shared object (and NativeUi.dll next to it). */
static const char *si_dir(void)
{
    static char dir[4096];
    Dl_info info;
    if (!dir[0] && dladdr((void *)si_dir, &info) && info.dli_fname) {
        char *s;
        snprintf(dir, sizeof dir, "%s", info.dli_fname);
        s = strrchr(dir, '/');
        if (s) *s = 0; else strcpy(dir, ".");
    }
    return dir;
}

/* Every entry point calls this first: remembers the caller's domain, or attaches a native
 * thread of the stand-in to it. mono_jit_thread_attach makes it a background thread, which
 * does not keep the process alive, and leaves it GC Safe, as native code called through
 * P/Invoke runs (the mono_* calls switch to GC Unsafe while they run): under Mono's hybrid
 * suspend a collection waits for every GC Unsafe thread to reach a safepoint, which a thread
 * looping in C never does, so the whole process would stop at the next collection. */
static void si_enter(void)
{
    MonoDomain *d = mono_domain_get();
    if (d) si_domain = d;
    else if (si_domain) mono_jit_thread_attach(si_domain);
}

/* Exported by mono but not in its installed headers. */
void *mono_threads_enter_gc_unsafe_region(void **stackdata);
void mono_threads_exit_gc_unsafe_region(void *cookie, void **stackdata);

static MonoObject *si_invoke(const char *name, int n, void **args);

/* Calls the static NativeUi.Ui.<name> with n arguments (pointers to values or MonoObject*).
 * It runs GC Unsafe, as managed code and the mono_* calls that allocate must: called from a
 * P/Invoke or on an attached native thread, the thread is GC Safe, and a collection or a fork
 * (Process.Start) started there aborts the runtime. */
static MonoObject *si_call(const char *name, int n, void **args)
{
    void *stack, *cookie;
    MonoObject *r;
    si_enter();
    if (!si_domain) return NULL;
    cookie = mono_threads_enter_gc_unsafe_region(&stack);
    r = si_invoke(name, n, args);
    mono_threads_exit_gc_unsafe_region(cookie, &stack);
    return r;
}

static MonoObject *si_invoke(const char *name, int n, void **args)
{
    MonoClass *k;
    MonoMethod *m;
    MonoObject *exc = NULL, *r;
    if (!si_image || si_image_domain != si_domain) {
        char path[4200];
        MonoAssembly *a;
        snprintf(path, sizeof path, "%s/NativeUi.dll", si_dir());
        a = mono_domain_assembly_open(si_domain, path);
        if (!a) { fprintf(stderr, "stand-in: cannot load %s\n", path); return NULL; }
        si_image = mono_assembly_get_image(a);
        si_image_domain = si_domain;
    }
    k = mono_class_from_name(si_image, "NativeUi", "Ui");
    m = k ? mono_class_get_method_from_name(k, name, n) : NULL;
    if (!m) return NULL;
    r = mono_runtime_invoke(m, NULL, args, &exc);
    if (exc) {
        MonoString *t = mono_object_to_string(exc, NULL);
        char *u = t ? mono_string_to_utf8(t) : NULL;
        fprintf(stderr, "stand-in: NativeUi.Ui.%s threw %s\n", name, u ? u : "");
        mono_free(u);
        return NULL;
    }
    return r;
}

static MonoString *si_str(const char *s)
{
    void *stack, *cookie;
    MonoString *r;
    si_enter();
    if (!s) return NULL;
    cookie = mono_threads_enter_gc_unsafe_region(&stack);
    r = mono_string_new(si_domain, s);
    mono_threads_exit_gc_unsafe_region(cookie, &stack);
    return r;
}

static int si_int(MonoObject *o) { return o ? *(int *)mono_object_unbox(o) : 0; }

/* Posts msg to hwnd (the window's message loop receives it later). */
static int si_post(void *hwnd, int msg, void *w, void *l)
{
    void *a[4] = { &hwnd, &msg, &w, &l };
    return si_int(si_call("Post", 4, a));
}

/* UTF-16 -> UTF-8, malloc'd; NULL stays NULL. */
static char *si_u8(const wchar16 *s)
{
    size_t n = 0, i, o = 0;
    char *r;
    if (!s) return NULL;
    while (s[n]) n++;
    r = malloc(n * 3 + 1);
    for (i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c < 0x80) r[o++] = c;
        else if (c < 0x800) { r[o++] = 0xC0 | c >> 6; r[o++] = 0x80 | (c & 63); }
        else { r[o++] = 0xE0 | c >> 12; r[o++] = 0x80 | (c >> 6 & 63); r[o++] = 0x80 | (c & 63); }
    }
    r[o] = 0;
    return r;
}

/* A Windows path with backslashes as a path here (malloc'd). */
static char *si_path(const char *p)
{
    char *s, *c;
    if (!p) return NULL;
    s = strdup(p);
    for (c = s; *c; c++) if (*c == '\\') *c = '/';
    return s;
}
