/* Stand-in for Gdi32.dll: memory DCs, DIB sections and BitBlt over plain pixel arrays in memory,
   with nothing shown on a screen. */
#include <stdlib.h>
#include <string.h>
#include "stubs.h"

static GdiObject stock[20] = { [4] = { OBJ_BRUSH } };

/* The bitmap that a new DC holds until another one is selected: one pixel, never deleted. */
static uint32_t defaultPixel;
static GdiObject defaultBitmap = { OBJ_BITMAP, 1, 1, &defaultPixel };

void *WINAPI GetStockObject(int i)
{
    return i >= 0 && i < 20 ? &stock[i] : 0;
}

DC *WINAPI CreateCompatibleDC(DC *hdc)
{
    DC *dc = calloc(1, sizeof(DC));
    dc->bitmap = &defaultBitmap;
    return dc;
}

GdiObject *WINAPI CreateDIBSection(DC *hdc, BITMAPINFOHEADER *info, unsigned usage, void **bits,
                                   void *section, unsigned offset)
{
    int width = info->biWidth, height = abs(info->biHeight);
    if (width <= 0 || height <= 0)
        return 0;
    GdiObject *bitmap = malloc(sizeof(GdiObject));
    bitmap->kind = OBJ_BITMAP;
    bitmap->width = width;
    bitmap->height = height;
    bitmap->pixels = calloc((size_t)width * height, sizeof(uint32_t));
    *bits = bitmap->pixels;
    return bitmap;
}

void *WINAPI SelectObject(DC *dc, GdiObject *object)
{
    if (!object || object->kind != OBJ_BITMAP)
        return 0;
    GdiObject *old = dc->bitmap;
    dc->bitmap = object;
    return old;
}

int WINAPI DeleteObject(GdiObject *object)
{
    if (!object || object == &defaultBitmap || object->kind != OBJ_BITMAP)
        return 0;
    free(object->pixels);
    free(object);
    return 1;
}

int WINAPI DeleteDC(DC *dc)
{
    free(dc);
    return 1;
}

/* Copies a width x height block between the two DCs' bitmaps, clipped to both. */
int WINAPI BitBlt(DC *dst, int x, int y, int width, int height, DC *src, int sx, int sy,
                  unsigned rop)
{
    GdiObject *d = dst->bitmap, *s = src->bitmap;
    if (x < 0) { sx -= x; width += x; x = 0; }
    if (y < 0) { sy -= y; height += y; y = 0; }
    if (sx < 0) { x -= sx; width += sx; sx = 0; }
    if (sy < 0) { y -= sy; height += sy; sy = 0; }
    if (width > d->width - x) width = d->width - x;
    if (width > s->width - sx) width = s->width - sx;
    if (height > d->height - y) height = d->height - y;
    if (height > s->height - sy) height = s->height - sy;
    for (int row = 0; row < height; row++)
        memcpy(d->pixels + (size_t)(y + row) * d->width + x,
               s->pixels + (size_t)(sy + row) * s->width + sx, width > 0 ? width * 4 : 0);
    dst->frames++;
    return 1;
}
