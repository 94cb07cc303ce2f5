/* Image output of the camera stand-ins: the frame a plain camera without a sensor image
 * gives (colour bars over a grey ramp), written as JPEG (libjpeg), PNG (libpng), BMP or a
 * one-page PDF holding the JPEG. */
#include <jpeglib.h>
#include <png.h>
#include <strings.h>
#include <time.h>

/* w x h RGB frame; n (frame number) shifts the ramp. */
static unsigned char *img_frame(int w, int h, int n)
{
    static const unsigned char bars[8][3] = { {255,255,255}, {255,255,0}, {0,255,255}, {0,255,0},
                                              {255,0,255}, {255,0,0}, {0,0,255}, {0,0,0} };
    unsigned char *p = malloc((size_t)w * h * 3), *q = p;
    int x, y;
    for (y = 0; y < h; y++)
        for (x = 0; x < w; x++, q += 3) {
            if (y < h * 2 / 3) memcpy(q, bars[x * 8 / w], 3);
            else q[0] = q[1] = q[2] = (unsigned char)((x * 255 / (w > 1 ? w - 1 : 1) + n * 8) & 255);
        }
    return p;
}

/* JPEG of the frame in memory (malloc'd by libjpeg). */
static unsigned char *img_jpeg(const unsigned char *rgb, int w, int h, int quality, unsigned long *size)
{
    struct jpeg_compress_struct c;
    struct jpeg_error_mgr err;
    unsigned char *out = NULL;
    JSAMPROW row;
    *size = 0;
    c.err = jpeg_std_error(&err);
    jpeg_create_compress(&c);
    jpeg_mem_dest(&c, &out, size);
    c.image_width = w; c.image_height = h; c.input_components = 3; c.in_color_space = JCS_RGB;
    jpeg_set_defaults(&c);
    jpeg_set_quality(&c, quality, TRUE);
    jpeg_start_compress(&c, TRUE);
    while (c.next_scanline < c.image_height) {
        row = (JSAMPROW)(rgb + (size_t)c.next_scanline * w * 3);
        jpeg_write_scanlines(&c, &row, 1);
    }
    jpeg_finish_compress(&c);
    jpeg_destroy_compress(&c);
    return out;
}

/* One-page PDF, the page the image size in points, showing the JPEG data. */
static int img_pdf_jpeg(FILE *f, const unsigned char *jpg, unsigned long size, int w, int h)
{
    long off[6];
    int i;
    char content[96];
    int cl = snprintf(content, sizeof content, "q %d 0 0 %d 0 0 cm /Im0 Do Q\n", w, h);
    fputs("%PDF-1.4\n", f);
    off[1] = ftell(f); fputs("1 0 obj\n<< /Type /Catalog /Pages 2 0 R >>\nendobj\n", f);
    off[2] = ftell(f); fputs("2 0 obj\n<< /Type /Pages /Kids [3 0 R] /Count 1 >>\nendobj\n", f);
    off[3] = ftell(f); fprintf(f, "3 0 obj\n<< /Type /Page /Parent 2 0 R /MediaBox [0 0 %d %d] /Resources << /XObject << /Im0 4 0 R >> >> /Contents 5 0 R >>\nendobj\n", w, h);
    off[4] = ftell(f); fprintf(f, "4 0 obj\n<< /Type /XObject /Subtype /Image /Width %d /Height %d /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length %lu >>\nstream\n", w, h, size);
    fwrite(jpg, 1, size, f); fputs("\nendstream\nendobj\n", f);
    off[5] = ftell(f); fprintf(f, "5 0 obj\n<< /Length %d >>\nstream\n%sendstream\nendobj\n", cl, content);
    off[0] = ftell(f);
    fputs("xref\n0 6\n0000000000 65535 f \n", f);
    for (i = 1; i < 6; i++) fprintf(f, "%010ld 00000 n \n", off[i]);
    fprintf(f, "trailer\n<< /Size 6 /Root 1 0 R >>\nstartxref\n%ld\n%%%%EOF\n", off[0]);
    return 1;
}

static int img_png(FILE *f, const unsigned char *rgb, int w, int h)
{
    png_structp p = png_create_write_struct(PNG_LIBPNG_VER_STRING, NULL, NULL, NULL);
    png_infop i = png_create_info_struct(p);
    int y;
    if (setjmp(png_jmpbuf(p))) { png_destroy_write_struct(&p, &i); return 0; }
    png_init_io(p, f);
    png_set_IHDR(p, i, w, h, 8, PNG_COLOR_TYPE_RGB, PNG_INTERLACE_NONE, PNG_COMPRESSION_TYPE_DEFAULT, PNG_FILTER_TYPE_DEFAULT);
    png_write_info(p, i);
    for (y = 0; y < h; y++) png_write_row(p, (png_bytep)(rgb + (size_t)y * w * 3));
    png_write_end(p, i);
    png_destroy_write_struct(&p, &i);
    return 1;
}

static void put32(FILE *f, uint32_t v) { fputc(v, f); fputc(v >> 8, f); fputc(v >> 16, f); fputc(v >> 24, f); }
static void put16(FILE *f, uint16_t v) { fputc(v, f); fputc(v >> 8, f); }

static int img_bmp(FILE *f, const unsigned char *rgb, int w, int h)
{
    int stride = (w * 3 + 3) & ~3, x, y;
    fputs("BM", f); put32(f, 54 + stride * h); put32(f, 0); put32(f, 54);
    put32(f, 40); put32(f, w); put32(f, h); put16(f, 1); put16(f, 24); put32(f, 0);
    put32(f, stride * h); put32(f, 2835); put32(f, 2835); put32(f, 0); put32(f, 0);
    for (y = h - 1; y >= 0; y--) {
        const unsigned char *r = rgb + (size_t)y * w * 3;
        for (x = 0; x < w; x++) { fputc(r[x * 3 + 2], f); fputc(r[x * 3 + 1], f); fputc(r[x * 3], f); }
        for (x = w * 3; x < stride; x++) fputc(0, f);
    }
    return 1;
}

/* Writes a w x h frame to path in the format of ext (".jpg"/".jpeg", ".bmp", ".png", ".pdf"). */
static int img_write(const char *path, const char *ext, int w, int h, int quality)
{
    unsigned char *rgb, *jpg = NULL;
    unsigned long size;
    int ok = 0;
    FILE *f;
    if (w <= 0 || h <= 0 || !ext) return 0;
    if (strcasecmp(ext, ".jpg") && strcasecmp(ext, ".jpeg") && strcasecmp(ext, ".bmp")
        && strcasecmp(ext, ".png") && strcasecmp(ext, ".pdf")) return 0;
    f = fopen(path, "wb");
    if (!f) return 0;
    rgb = img_frame(w, h, 0);
    if (!strcasecmp(ext, ".bmp")) ok = img_bmp(f, rgb, w, h);
    else if (!strcasecmp(ext, ".png")) ok = img_png(f, rgb, w, h);
    else {
        jpg = img_jpeg(rgb, w, h, quality, &size);
        ok = !strcasecmp(ext, ".pdf") ? img_pdf_jpeg(f, jpg, size, w, h) : fwrite(jpg, 1, size, f) == size;
        free(jpg);
    }
    free(rgb);
    return fclose(f) == 0 && ok;
}

/* The camera every stand-in reports: VID in the high word, PID in the low word; the first one
 * the program probes. */
static int cam_id(void)
{
    return 0x04F23002;
}
