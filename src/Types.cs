using System.Runtime.InteropServices;

// The program's own types, laid out as the C++ compiler laid them out: Module allocates them by
// these sizes (Point 12, pinball 36, PolygonVertex 16, Lines 24, Circle 24, Box 28, triangle 52).

public struct VECTOR
{
    public float i;
    public float j;
}

public struct Color_RGB
{
    public byte r;
    public byte g;
    public byte b;
}

/// <summary>
/// A point with float coordinates: a vertex of a triangle, or a circle's origin.
/// </summary>
public struct Vertex
{
    public float x;
    public float y;
}

public struct Point
{
    public float x;
    public float y;
    public Color_RGB color;
}

public struct PolygonVertex
{
    public float x;
    public float y;
    public VECTOR normal;
}

public struct Lines
{
    public Point a;
    public Point b;
}

public struct Circle
{
    public Vertex origin;
    public Vertex p1;
    public float rad;
    public Color_RGB color;
}

/// <summary>
/// Circle's fields come first and in the same order, since Module casts pinball* to Circle*.
/// </summary>
public struct pinball
{
    public Vertex origin;
    public Vertex p1;
    public float rad;
    public Color_RGB color;
    public VECTOR velocity;
    public float spd;
}

public struct triangle
{
    public Vertex a;
    public Vertex b;
    public Vertex c;
    public float vminx;
    public float vmaxx;
    public float vminy;
    public float vmaxy;
    public int offsetx;
    public int offsety;
    public Color_RGB color;
}

public struct Box
{
    public tagPOINT a;
    public tagPOINT b;
    public int offsetx;
    public int offsety;
    public Color_RGB color;
}

/// <summary>
/// The frame buffer: a memory DC holding a DIB section of width x height, copied to hdc.
/// </summary>
public unsafe struct Rendering
{
    public int width;
    public int height;
    public void* bitmap;
    public HDC__* memDC;
    public void* bits;
    public tagBITMAPINFO* bitmapInfo;
    public HDC__* hdc;
    public void* oldBitmap;
}

// The Windows API's types, as far as Module's DllImports name them. Handles are opaque.

public struct HWND__ { public int unused; }
public struct HDC__ { public int unused; }
public struct HINSTANCE__ { public int unused; }
public struct HMENU__ { public int unused; }
public struct HBRUSH__ { public int unused; }
public struct HICON__ { public int unused; }
public struct HBITMAP__ { public int unused; }

public struct tagPOINT
{
    public int x;
    public int y;
}

public struct tagRECT
{
    public int left;
    public int top;
    public int right;
    public int bottom;
}

/// <summary>
/// The message parameters are 32 bits wide, as in Module's window procedure.
/// </summary>
public unsafe struct tagMSG
{
    public HWND__* hwnd;
    public uint message;
    public uint wParam;
    public int lParam;
    public uint time;
    public tagPOINT pt;
}

public unsafe struct tagWNDCLASSEXA
{
    public uint cbSize;
    public uint style;
    public void* lpfnWndProc;
    public int cbClsExtra;
    public int cbWndExtra;
    public HINSTANCE__* hInstance;
    public HICON__* hIcon;
    public HICON__* hCursor;
    public HBRUSH__* hbrBackground;
    public sbyte* lpszMenuName;
    public sbyte* lpszClassName;
    public HICON__* hIconSm;
}

public struct tagBITMAPINFOHEADER
{
    public uint biSize;
    public int biWidth;
    public int biHeight;
    public ushort biPlanes;
    public ushort biBitCount;
    public uint biCompression;
    public uint biSizeImage;
    public int biXPelsPerMeter;
    public int biYPelsPerMeter;
    public uint biClrUsed;
    public uint biClrImportant;
}

public struct tagRGBQUAD
{
    public byte rgbBlue;
    public byte rgbGreen;
    public byte rgbRed;
    public byte rgbReserved;
}

public struct tagBITMAPINFO
{
    public tagBITMAPINFOHEADER bmiHeader;
    public tagRGBQUAD bmiColors;
}

// Opaque: no code reads their fields.

[StructLayout(LayoutKind.Sequential, Size = 64)]
public struct tagPAINTSTRUCT { }

[StructLayout(LayoutKind.Sequential, Size = 36)]
public struct tagCHOOSECOLORA { }

[StructLayout(LayoutKind.Sequential, Size = 156)]
public struct _devicemodeA { }

[StructLayout(LayoutKind.Sequential, Size = 12)]
public struct exception { }

[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct _s__ThrowInfo { }

// The C++ standard library's types, one struct for each instantiation that Module uses.
namespace std
{
    /// <summary>
    /// basic_string&lt;char&gt;: up to 15 characters live in buf (res 15), longer text in a heap
    /// block at ptr (res 16 or more).
    /// </summary>
    public unsafe struct basic_string
    {
        [StructLayout(LayoutKind.Explicit)]
        public struct _Bxty
        {
            [FieldOffset(0)] public fixed sbyte buf[16];
            [FieldOffset(0)] public sbyte* ptr;
        }

        public _Bxty bx;
        public uint size;
        public uint res;
    }

    /// <summary>
    /// The message string sits at byte 12, after exception's own fields.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct logic_error
    {
        [FieldOffset(12)] public basic_string str;
    }

    public struct _String_base { }
    public struct _Nonscalar_ptr_iterator_tag { }

    // The allocators and the containers' value holders hold no state.
    public struct a { }
    public struct allocator_char { }
    public struct allocator_Point { }
    public struct allocator_pinball { }
    public struct allocator_PolygonVertex { }
    public struct allocator_Lines { }
    public struct allocator_Circle { }
    public struct allocator_Box { }
    public struct allocator_triangle { }
    public struct _String_val { }
    public struct _Vector_val_Point { }
    public struct _Vector_val_pinball { }
    public struct _Vector_val_PolygonVertex { }
    public struct _Vector_val_Lines { }
    public struct _Vector_val_Circle { }
    public struct _Vector_val_Box { }
    public struct _Vector_val_triangle { }

    // vector<T>: [first, last) holds the elements, [first, end) the capacity.
    public unsafe struct vector_Point
    {
        public Point* first;
        public Point* last;
        public Point* end;
        public struct iterator { public Point* ptr; }
        public struct const_iterator { public Point* ptr; }
    }

    public unsafe struct vector_pinball
    {
        public pinball* first;
        public pinball* last;
        public pinball* end;
        public struct iterator { public pinball* ptr; }
        public struct const_iterator { public pinball* ptr; }
    }

    public unsafe struct vector_PolygonVertex
    {
        public PolygonVertex* first;
        public PolygonVertex* last;
        public PolygonVertex* end;
        public struct iterator { public PolygonVertex* ptr; }
        public struct const_iterator { public PolygonVertex* ptr; }
    }

    public unsafe struct vector_Lines
    {
        public Lines* first;
        public Lines* last;
        public Lines* end;
        public struct iterator { public Lines* ptr; }
        public struct const_iterator { public Lines* ptr; }
    }

    public unsafe struct vector_Circle
    {
        public Circle* first;
        public Circle* last;
        public Circle* end;
        public struct iterator { public Circle* ptr; }
        public struct const_iterator { public Circle* ptr; }
    }

    public unsafe struct vector_Box
    {
        public Box* first;
        public Box* last;
        public Box* end;
        public struct iterator { public Box* ptr; }
        public struct const_iterator { public Box* ptr; }
    }

    public unsafe struct vector_triangle
    {
        public triangle* first;
        public triangle* last;
        public triangle* end;
        public struct iterator { public triangle* ptr; }
        public struct const_iterator { public triangle* ptr; }
    }
}
