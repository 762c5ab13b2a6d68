/* The Windows types that the stand-ins in this folder share. A handle is a pointer to one of
   these structs. */
#ifndef STUBS_H
#define STUBS_H

#include <stdint.h>

#define WINAPI /* stdcall is the only convention on x86-64 Linux */

enum { OBJ_BRUSH = 1, OBJ_BITMAP };

/* A GDI object: a brush, or a bitmap of width x height 32-bit pixels. */
typedef struct GdiObject {
    int kind;
    int width, height;
    uint32_t *pixels;
} GdiObject;

/* A device context draws on the bitmap selected into it; frames counts what BitBlt copied in. */
typedef struct DC {
    GdiObject *bitmap;
    unsigned long frames;
} DC;

typedef int (WINAPI *WNDPROC)(void *hwnd, unsigned msg, unsigned wp, int lp);

/* tagMSG, with the 32-bit message parameters that Module uses. */
typedef struct MSG {
    void *hwnd;
    unsigned message;
    unsigned wParam;
    int lParam;
    unsigned time;
    int x, y;
} MSG;

typedef struct WNDCLASSEXA {
    unsigned cbSize, style;
    WNDPROC lpfnWndProc;
    int cbClsExtra, cbWndExtra;
    void *hInstance, *hIcon, *hCursor, *hbrBackground;
    const char *lpszMenuName, *lpszClassName;
    void *hIconSm;
} WNDCLASSEXA;

typedef struct BITMAPINFOHEADER {
    uint32_t biSize;
    int32_t biWidth, biHeight;
    uint16_t biPlanes, biBitCount;
    uint32_t biCompression, biSizeImage;
    int32_t biXPelsPerMeter, biYPelsPerMeter;
    uint32_t biClrUsed, biClrImportant;
} BITMAPINFOHEADER;

#endif
