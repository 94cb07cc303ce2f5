/* Stand-in for the Windows kernel32.dll, which does not exist under Mono on Linux.
 * Only what the programs call: GetPrivateProfileStringW / WritePrivateProfileStringW on real
 * INI files (oLang), and LoadLibrary / GetProcAddress / FreeLibrary over dlopen (the OCR
 * program's EngineLoader). Paths may use backslashes; they are folder separators here.
 * A file starting with a UTF-16LE BOM is read and written as UTF-16, any other as UTF-8 (the
 * "ANSI" code page of this system). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <stdint.h>
#include <ctype.h>
#include <dlfcn.h>

typedef uint16_t wchar16;

static char *path_of(const char *p)
{
    char *s = strdup(p), *c;
    for (c = s; *c; c++) if (*c == '\\') *c = '/';
    return s;
}

static size_t u16len(const wchar16 *s) { size_t n = 0; while (s[n]) n++; return n; }

/* UTF-16 -> UTF-8 (malloc'd); NULL stays NULL. */
static char *to8(const wchar16 *s)
{
    size_t n, i, o = 0;
    char *r;
    if (!s) return NULL;
    n = u16len(s);
    r = malloc(n * 3 + 1);
    for (i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) r[o++] = c;
        else if (c < 0x800) { r[o++] = 0xC0 | c >> 6; r[o++] = 0x80 | (c & 63); }
        else if (c < 0x10000) { r[o++] = 0xE0 | c >> 12; r[o++] = 0x80 | (c >> 6 & 63); r[o++] = 0x80 | (c & 63); }
        else { r = realloc(r, n * 3 + 2 + o); r[o++] = 0xF0 | c >> 18; r[o++] = 0x80 | (c >> 12 & 63); r[o++] = 0x80 | (c >> 6 & 63); r[o++] = 0x80 | (c & 63); }
    }
    r[o] = 0;
    return r;
}

/* UTF-8 -> UTF-16 into out (room for max units, always terminated); returns units written. */
static size_t to16(const char *s, wchar16 *out, size_t max)
{
    size_t o = 0;
    const unsigned char *p = (const unsigned char *)s;
    while (*p && o + 1 < max) {
        uint32_t c = *p++;
        if (c >= 0xF0) { c = (c & 7) << 18 | (p[0] & 63) << 12 | (p[1] & 63) << 6 | (p[2] & 63); p += 3; }
        else if (c >= 0xE0) { c = (c & 15) << 12 | (p[0] & 63) << 6 | (p[1] & 63); p += 2; }
        else if (c >= 0xC0) { c = (c & 31) << 6 | (p[0] & 63); p += 1; }
        if (c >= 0x10000) {
            if (o + 2 >= max) break;
            c -= 0x10000; out[o++] = 0xD800 + (c >> 10); c = 0xDC00 + (c & 0x3FF);
        }
        out[o++] = c;
    }
    if (max) out[o] = 0;
    return o;
}

/* Whole file as UTF-8 text; *utf16 tells the encoding it had. NULL when missing. */
static char *load(const char *file, int *utf16)
{
    FILE *f = fopen(file, "rb");
    long n;
    unsigned char *b;
    char *t;
    *utf16 = 0;
    if (!f) return NULL;
    fseek(f, 0, SEEK_END); n = ftell(f); fseek(f, 0, SEEK_SET);
    b = calloc(n + 2, 1);
    n = fread(b, 1, n, f);
    fclose(f);
    if (n >= 2 && b[0] == 0xFF && b[1] == 0xFE) {
        wchar16 *w = calloc(n / 2 + 1, 2);
        memcpy(w, b + 2, n - 2);
        *utf16 = 1;
        t = to8(w);
        free(w); free(b);
        return t;
    }
    if (n >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF) memmove(b, b + 3, n - 2);
    return (char *)b;
}

static int save(const char *file, const char *text, int utf16)
{
    FILE *f = fopen(file, "wb");
    if (!f) return 0;
    if (utf16) {
        size_t n = strlen(text) + 1;
        wchar16 *w = malloc(n * 2);
        size_t u = to16(text, w, n);
        fwrite("\xFF\xFE", 1, 2, f);
        fwrite(w, 2, u, f);
        free(w);
    } else fputs(text, f);
    fclose(f);
    return 1;
}

/* Trimmed copy of [b, e). */
static char *trim(const char *b, const char *e)
{
    char *r;
    while (b < e && isspace((unsigned char)*b)) b++;
    while (e > b && isspace((unsigned char)e[-1])) e--;
    r = malloc(e - b + 1);
    memcpy(r, b, e - b); r[e - b] = 0;
    return r;
}

/* Walks the lines of text. For each line reports its span, and for a section header its
 * name, for a key line its key and value. */
typedef struct { const char *b, *e; char *sec, *key, *val; } line;

static const char *next_line(const char *p, line *l)
{
    const char *e = p, *q;
    if (!*p) return NULL;
    while (*e && *e != '\n') e++;
    l->b = p; l->e = *e ? e + 1 : e;
    l->sec = l->key = l->val = NULL;
    for (q = p; q < e && isspace((unsigned char)*q); q++) ;
    if (q < e && *q == '[') {
        const char *c = memchr(q, ']', e - q);
        if (c) l->sec = trim(q + 1, c);
    } else if (q < e && *q != ';') {
        const char *eq = memchr(q, '=', e - q);
        if (eq) { l->key = trim(q, eq); l->val = trim(eq + 1, e); }
    }
    return l->e;
}

static void free_line(line *l) { free(l->sec); free(l->key); free(l->val); }

/* Value of key in section (malloc'd) or NULL; with key NULL, the keys of the section as a
 * double-null list (*listlen set). */
static char *lookup(const char *text, const char *sec, const char *key, size_t *listlen)
{
    const char *p = text;
    line l;
    int in = 0;
    char *list = NULL, *r = NULL;
    size_t ln = 0;
    while (p && (p = next_line(p, &l))) {
        if (l.sec) in = !strcasecmp(l.sec, sec);
        else if (in && l.key) {
            if (!key) {
                size_t k = strlen(l.key) + 1;
                list = realloc(list, ln + k + 1);
                memcpy(list + ln, l.key, k); ln += k;
            } else if (!strcasecmp(l.key, key) && !r) {
                size_t n = strlen(l.val);
                if (n >= 2 && (l.val[0] == '"' || l.val[0] == '\'') && l.val[n - 1] == l.val[0]) {
                    memmove(l.val, l.val + 1, n - 2); l.val[n - 2] = 0;
                }
                r = l.val; l.val = NULL;
            }
        }
        free_line(&l);
    }
    if (!key) { *listlen = ln; return list; }
    return r;
}

int GetPrivateProfileStringW(const wchar16 *wsec, const wchar16 *wkey, const wchar16 *wdef,
                             wchar16 *buf, int size, const wchar16 *wfile)
{
    char *sec = to8(wsec), *key = to8(wkey), *def = to8(wdef), *f8 = to8(wfile), *file, *text, *val = NULL;
    int utf16, n = 0;
    size_t listlen = 0;
    if (!buf || size <= 0) return 0;
    file = path_of(f8 ? f8 : "");
    text = load(file, &utf16);
    if (text && sec) val = lookup(text, sec, key, &listlen);
    if (sec && !key) {
        /* the key names, each null-terminated, then one more null */
        size_t i = 0;
        while (val && i < listlen && n + 2 < size) {
            n += to16(val + i, buf + n, size - n - 1) + 1;
            i += strlen(val + i) + 1;
        }
        buf[n] = 0;
    } else {
        if (!val) val = trim(def ? def : "", (def ? def : "") + strlen(def ? def : ""));
        n = to16(val, buf, size);
    }
    free(sec); free(key); free(def); free(f8); free(file); free(text); free(val);
    return n;
}

/* Wide entry, declared by oLang with CharSet.Unicode. Returns BOOL widened to the 64-bit long
 * the caller declares. */
int64_t WritePrivateProfileStringW(const wchar16 *wsec, const wchar16 *wkey, const wchar16 *wval,
                                   const wchar16 *wf)
{
    char *sec = to8(wsec), *key = to8(wkey), *val = to8(wval), *f = to8(wf);
    char *file, *text, *out;
    const char *p;
    line l;
    int utf16, in = 0, found_sec = 0, done = 0, ok;
    size_t o = 0, cap;
    const char *nl;
    if (!sec || !f) { free(sec); free(key); free(val); free(f); return 0; }
    file = path_of(f);
    text = load(file, &utf16);
    if (!text) text = strdup("");
    nl = strstr(text, "\r\n") ? "\r\n" : "\n";   /* lines end as they do in the file */
    cap = strlen(text) + strlen(sec) + (key ? strlen(key) : 0) + (val ? strlen(val) : 0) + 24;
    out = malloc(cap);
#define PUT(s, n) do { memcpy(out + o, s, n); o += n; } while (0)
    p = text;
    while ((p = next_line(p, &l))) {
        int keep = 1;
        if (l.sec) {
            if (in && !done && key && val) {        /* end of our section: append the key */
                o += sprintf(out + o, "%s=%s%s", key, val, nl); done = 1;
            }
            in = !strcasecmp(l.sec, sec);
            if (in) found_sec = 1;
            if (in && !key) keep = 0;              /* delete the whole section */
        } else if (in) {
            if (!key) keep = 0;
            else if (l.key && !strcasecmp(l.key, key) && !done) {
                if (val) o += sprintf(out + o, "%s=%s%s", key, val, nl);
                keep = 0; done = 1;
            }
        }
        if (keep) {
            PUT(l.b, (size_t)(l.e - l.b));
            if (l.e > l.b && l.e[-1] != '\n' && *l.e == 0) o += sprintf(out + o, "%s", nl);
        }
        free_line(&l);
    }
    if (key && val && !done) {
        if (!found_sec) o += sprintf(out + o, "[%s]%s", sec, nl);
        o += sprintf(out + o, "%s=%s%s", key, val, nl);
    }
    out[o] = 0;
    ok = save(file, out, utf16);
    free(file); free(text); free(out); free(sec); free(key); free(val); free(f);
    return ok;
}

void *LoadLibrary(const char *name)
{
    char *p = path_of(name);
    void *h = dlopen(p, RTLD_NOW | RTLD_LOCAL);
    free(p);
    return h;
}

void *GetProcAddress(void *h, const char *name) { return h ? dlsym(h, name) : NULL; }

int FreeLibrary(void *h) { return h && dlclose(h) == 0; }
