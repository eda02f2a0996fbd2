/* Stand-in for CxModule.dll, the maker's native fax imaging module, which can't be had here.
 * Written on libtiff from the program's two calls:
 *   SelectTifMerge(tif1, tif2, merged): the pages of tif1 then tif2 (if given) into merged.
 *   MakeExpandedFineDoc(src, dst, flag): src at fine resolution into dst; a standard-resolution
 *     page (about 98 dpi high) gets each row twice (196 dpi), other pages are copied as they are.
 * Both return 1 on success, 0 on failure, and may write over an input (merged == tif1, dst == src).
 * Paths come as the program forms them under MONO_IOMAP (backslashes, any case), so they are
 * mapped here the way Mono maps them for managed code. */
#include <dirent.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>
#include <tiffio.h>

/* '\' to '/', doubled separators collapsed, then each part matched without case if it is not
 * there as written. */
static void map_path(const char *in, char *out, size_t n)
{
    size_t o = 0;
    for (; *in && o + 1 < n; in++) {
        char c = *in == '\\' ? '/' : *in;
        if (c == '/' && o > 0 && out[o - 1] == '/') continue;
        out[o++] = c;
    }
    out[o] = 0;
    if (access(out, F_OK) == 0) return;
    for (char *p = out + 1;; p++) {
        char save = *p;
        if (save != '/' && save != 0) continue;
        *p = 0;
        if (access(out, F_OK) != 0) {
            char *slash = strrchr(out, '/');
            char *name = slash ? slash + 1 : out;
            if (slash) *slash = 0;
            DIR *d = opendir(slash ? (slash == out ? "/" : out) : ".");
            if (slash) *slash = '/';
            struct dirent *e;
            while (d && (e = readdir(d)) != NULL)
                if (strcasecmp(e->d_name, name) == 0) {
                    memcpy(name, e->d_name, strlen(name));
                    break;
                }
            if (d) closedir(d);
        }
        *p = save;
        if (save == 0) break;
    }
}

/* The tags of a strip image that its raw strips need. */
static void copy_tags(TIFF *in, TIFF *out, uint32_t length, float yres)
{
    uint32_t u32;
    uint16_t u16;
    float f;
    TIFFGetField(in, TIFFTAG_IMAGEWIDTH, &u32);
    TIFFSetField(out, TIFFTAG_IMAGEWIDTH, u32);
    TIFFSetField(out, TIFFTAG_IMAGELENGTH, length);
#define COPY16(tag) if (TIFFGetField(in, tag, &u16)) TIFFSetField(out, tag, u16)
    COPY16(TIFFTAG_BITSPERSAMPLE);
    COPY16(TIFFTAG_SAMPLESPERPIXEL);
    COPY16(TIFFTAG_COMPRESSION);
    COPY16(TIFFTAG_PHOTOMETRIC);
    COPY16(TIFFTAG_FILLORDER);
    COPY16(TIFFTAG_PLANARCONFIG);
    COPY16(TIFFTAG_RESOLUTIONUNIT);
    COPY16(TIFFTAG_PREDICTOR);
    if (TIFFGetField(in, TIFFTAG_GROUP3OPTIONS, &u32)) TIFFSetField(out, TIFFTAG_GROUP3OPTIONS, u32);
    if (TIFFGetField(in, TIFFTAG_GROUP4OPTIONS, &u32)) TIFFSetField(out, TIFFTAG_GROUP4OPTIONS, u32);
    if (TIFFGetField(in, TIFFTAG_XRESOLUTION, &f)) TIFFSetField(out, TIFFTAG_XRESOLUTION, f);
    if (yres > 0) TIFFSetField(out, TIFFTAG_YRESOLUTION, yres);
    TIFFSetField(out, TIFFTAG_SUBFILETYPE, FILETYPE_PAGE);
}

/* Writes the current page of in as the next page of out; fine doubles standard-resolution rows. */
static int copy_page(TIFF *in, TIFF *out, int fine)
{
    uint32_t length = 0, rows;
    uint16_t unit = RESUNIT_INCH;
    float yres = 0;
    TIFFGetField(in, TIFFTAG_IMAGELENGTH, &length);
    TIFFGetField(in, TIFFTAG_YRESOLUTION, &yres);
    TIFFGetFieldDefaulted(in, TIFFTAG_RESOLUTIONUNIT, &unit);
    if (TIFFIsTiled(in)) return 0;

    float dpi = unit == RESUNIT_CENTIMETER ? yres * 2.54f : yres;
    if (fine && yres > 0 && dpi < 150) {
        copy_tags(in, out, length * 2, yres * 2);
        TIFFSetField(out, TIFFTAG_ROWSPERSTRIP, length * 2);
        tmsize_t size = TIFFScanlineSize(in);
        void *line = malloc(size);
        int ok = line != NULL;
        for (uint32_t r = 0; ok && r < length; r++)
            ok = TIFFReadScanline(in, line, r, 0) >= 0
                && TIFFWriteScanline(out, line, r * 2, 0) >= 0
                && TIFFWriteScanline(out, line, r * 2 + 1, 0) >= 0;
        free(line);
        return ok && TIFFWriteDirectory(out);
    }

    copy_tags(in, out, length, yres);
    TIFFGetFieldDefaulted(in, TIFFTAG_ROWSPERSTRIP, &rows);
    TIFFSetField(out, TIFFTAG_ROWSPERSTRIP, rows);
    tmsize_t max = 0;
    uint32_t strips = TIFFNumberOfStrips(in);
    for (uint32_t s = 0; s < strips; s++)
        if ((tmsize_t)TIFFRawStripSize(in, s) > max) max = TIFFRawStripSize(in, s);
    void *buf = malloc(max > 0 ? max : 1);
    int ok = buf != NULL;
    for (uint32_t s = 0; ok && s < strips; s++) {
        tmsize_t got = TIFFReadRawStrip(in, s, buf, max);
        ok = got >= 0 && TIFFWriteRawStrip(out, s, buf, got) >= 0;
    }
    free(buf);
    return ok && TIFFWriteDirectory(out);
}

/* Appends every page of path to out. */
static int copy_file(const char *path, TIFF *out, int fine)
{
    char p[4096];
    map_path(path, p, sizeof p);
    TIFF *in = TIFFOpen(p, "r");
    if (!in) return 0;
    int ok = 1;
    do ok = copy_page(in, out, fine);
    while (ok && TIFFReadDirectory(in));
    TIFFClose(in);
    return ok;
}

/* Writes the pages of src1 and src2 (either may be NULL or "") into dst through a temporary file,
 * so dst may be one of the sources. */
static int write_tif(const char *src1, const char *src2, const char *dst, int fine)
{
    char d[4096], tmp[4200];
    map_path(dst, d, sizeof d);
    snprintf(tmp, sizeof tmp, "%s.%d.tmp", d, (int)getpid());
    TIFF *out = TIFFOpen(tmp, "w");
    if (!out) return 0;
    int ok = 1;
    if (src1 && *src1) ok = copy_file(src1, out, fine);
    if (ok && src2 && *src2) ok = copy_file(src2, out, fine);
    TIFFClose(out);
    if (!ok || rename(tmp, d) != 0) {
        unlink(tmp);
        return 0;
    }
    return 1;
}

int SelectTifMerge(const char *TiffPath1, const char *TiffPath2, const char *MergeTifPath)
{
    return write_tif(TiffPath1, TiffPath2, MergeTifPath, 0);
}

int MakeExpandedFineDoc(const char *pszSrcPath, const char *pszDestPath, int nImageFlag)
{
    return write_tif(pszSrcPath, NULL, pszDestPath, 1);
}
