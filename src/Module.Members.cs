/*
 * Holds the program's static state and its low-level helpers over unmanaged memory: the window
 * procedure delegate, the frame buffer and its DIB setup, circle setup, string assignment, and one
 * set of vector helpers per element type. The two StringAssign overloads call each other. The
 * pointer form hands a source lying in the string's own text to the position form, and the
 * position form hands a source in another string back to the pointer form. The vector helpers copy
 * plain structs one element at a time, and UninitializedMove forwards to MoveRange.
 * RenderingCreate needs hdc, width and height set on the Rendering before it runs.
 */
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module
{
    /// <summary>
    /// StdCall matches the calling convention native code uses for a window procedure, and the
    /// wParam and lParam arguments are 32 bits wide, as in tagMSG.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate int WNDPROC(HWND__* wind, uint msg, uint wp, int lp);

    /// <summary>
    /// DWinProc as the window class holds it; the field keeps the delegate alive while native code
    /// can call it.
    /// </summary>
    public static WNDPROC wndProc = DWinProc;

    /// <summary>
    /// The program's frame buffer, which DWinProc resizes with the window.
    /// </summary>
    public static Rendering* rendering;

    public static int Main()
    {
        // The startup routine's result, cast to int, becomes the process exit code.
        return (int)_WinMainCRTStartup();
    }

    /// <summary>
    /// Creates the frame buffer: a top-down 32-bit DIB section of width x height, selected into a
    /// memory DC compatible with hdc. oldBitmap keeps the DC's own bitmap for RenderingResize and
    /// RenderingRelease to put back.
    /// </summary>
    public static void RenderingCreate(Rendering* x)
    {
        // The memory DC takes hdc's format, so hdc must be set before this call.
        x->memDC = CreateCompatibleDC(x->hdc);
        // On later calls, such as a resize, the block allocated on the first call is reused and
        // only zeroed again.
        if (x->bitmapInfo == null)
            x->bitmapInfo = (tagBITMAPINFO*)@new((uint)sizeof(tagBITMAPINFO));
        *x->bitmapInfo = default(tagBITMAPINFO);
        // biSize is the header's size alone, not that of the whole tagBITMAPINFO.
        x->bitmapInfo->bmiHeader.biSize = (uint)sizeof(tagBITMAPINFOHEADER);
        x->bitmapInfo->bmiHeader.biWidth = x->width;
        // A negative height puts the first row at the top.
        x->bitmapInfo->bmiHeader.biHeight = -x->height;
        x->bitmapInfo->bmiHeader.biPlanes = 1;
        // At 32 bits each pixel takes 4 bytes and every row is already a multiple of 4. A width of
        // 640 gives rows of 2560 bytes with no padding.
        x->bitmapInfo->bmiHeader.biBitCount = 32;
        x->bitmapInfo->bmiHeader.biCompression = 0; // BI_RGB
        // CreateDIBSection writes the pixel memory's address into x->bits. Drawing code writes
        // pixels there, and the memory DC sees them.
        x->bitmap = CreateDIBSection(x->hdc, x->bitmapInfo, 0, &x->bits, null, 0);
        // SelectObject returns the bitmap that was selected before. That handle is kept so it can
        // be selected back before the DIB is freed.
        x->oldBitmap = SelectObject(x->memDC, x->bitmap);
    }

    public static Color_RGB color;

    public static Color_RGB red = new Color_RGB { r = 255, g = 0, b = 0 };

    /// <summary>
    /// GetTickCount's milliseconds at LFR's last frame.
    /// </summary>
    public static uint lastFrameTick;

    /// <summary>
    /// Circle's constructor: the circle starts at the origin with radius 0.
    /// </summary>
    public static Circle* CircleInit(Circle* x)
    {
        // Color is not set here, so it keeps whatever the memory held until CircleSetColor assigns
        // it.
        x->origin.x = 0.0f;
        x->origin.y = 0.0f;
        x->p1.x = 0.0f;
        x->p1.y = 0.0f;
        x->rad = 0.0f;
        // Returning x lets a caller initialize and use the circle in one expression.
        return x;
    }

    public static void CircleSetColor(Circle* x, Color_RGB color)
    {
        // Color_RGB is a struct, so the circle gets its own copy of the three bytes.
        x->color = color;
    }

    /// <summary>
    /// Assigns _Count characters from _Ptr. A source inside x's own text is taken by its position
    /// instead, and moved within x's storage.
    /// </summary>
    public static std.basic_string* StringAssign(std.basic_string* x, sbyte* _Ptr, uint _Count)
    {
        // Without this step, a growing assignment would free the old block before CharMove reads
        // from it. For example, x holding "hello world" with _Ptr at offset 6 and _Count 5 becomes
        // StringAssign(x, x, 6, 5), which leaves "world".
        if (StringInside(x, _Ptr))
            return StringAssign(x, x, (uint)(_Ptr - StringPtr(x)), _Count);
        // An oversized count reaches StringLengthError before anything is allocated or changed.
        if (MaxSize(x) < _Count)
            StringLengthError((std._String_base*)x);
        // res counts characters without the terminator. With res 15 (inline buffer) and _Count 20,
        // a 21-byte block is allocated and res becomes 20.
        if (x->res < _Count)
        {
            // More than 15 characters, or more than the heap block holds: the text moves to a
            // new block, one byte longer for the terminating 0.
            sbyte* ptr = Allocate((std.allocator_char*)x, _Count + 1);
            // Only a heap block is freed, with the same res + 1 size it was allocated with. The
            // inline buffer never is.
            if (x->res >= 16)
                Deallocate((std.allocator_char*)x, x->bx.ptr, x->res + 1);
            x->bx.ptr = ptr;
            x->res = _Count;
        }
        CharMove(StringPtr(x), _Ptr, _Count);
        x->size = _Count;
        // The terminator fits because the storage holds res + 1 bytes and res is at least _Count.
        StringPtr(x)[_Count] = 0;
        return x;
    }

    /// <summary>
    /// Assigns at most _Count characters of _Right from position _Off. When _Right is x itself
    /// the text only moves to the front, so no new block is needed.
    /// </summary>
    public static std.basic_string* StringAssign(std.basic_string* x, std.basic_string* _Right, uint _Off, uint _Count)
    {
        // An offset equal to size is allowed and yields an empty string. Only an offset past the
        // end goes to StringRangeError.
        if (_Right->size < _Off)
            StringRangeError((std._String_base*)x);
        uint num = _Right->size - _Off;
        // The count is clamped to what remains. With size 10, _Off 4 and _Count 100, num is 6.
        if (_Count < num)
            num = _Count;
        if (x != _Right)
            return StringAssign(x, StringPtr(_Right) + _Off, num);
        // num never exceeds the current size, so the text fits in place and no reallocation is
        // needed.
        CharMove(StringPtr(x), StringPtr(x) + _Off, num);
        x->size = num;
        StringPtr(x)[num] = 0;
        return x;
    }

    /// <summary>
    /// Each overload throws the same exception. The pointer argument is unused and only picks the
    /// overload for a given vector type.
    /// </summary>
    public static void ContainerLengthError(std.vector_Point* x)
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    public static void ContainerLengthError(std.vector_pinball* x)
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    public static void ContainerLengthError(std.vector_PolygonVertex* x)
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    public static void ContainerLengthError(std.vector_Lines* x)
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    public static void ContainerLengthError(std.vector_Circle* x)
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    public static void ContainerLengthError(std.vector_Box* x)
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    public static void ContainerLengthError(std.vector_triangle* x)
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    /// <summary>
    /// Writes the value at _Val into _Count consecutive slots and writes nothing when _Count is 0.
    /// _Al and the tag are unused and only select the overload.
    /// </summary>
    public static void UninitializedFill(Point* _First, uint _Count, Point* _Val, std.allocator_Point* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
    {
        for (; _Count > 0; _Count--, _First++)
            *_First = *_Val;
    }

    public static void UninitializedFill(pinball* _First, uint _Count, pinball* _Val, std.allocator_pinball* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
    {
        for (; _Count > 0; _Count--, _First++)
            *_First = *_Val;
    }

    public static void UninitializedFill(PolygonVertex* _First, uint _Count, PolygonVertex* _Val, std.allocator_PolygonVertex* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
    {
        for (; _Count > 0; _Count--, _First++)
            *_First = *_Val;
    }

    public static void UninitializedFill(Lines* _First, uint _Count, Lines* _Val, std.allocator_Lines* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
    {
        for (; _Count > 0; _Count--, _First++)
            *_First = *_Val;
    }

    public static void UninitializedFill(Circle* _First, uint _Count, Circle* _Val, std.allocator_Circle* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
    {
        for (; _Count > 0; _Count--, _First++)
            *_First = *_Val;
    }

    public static void UninitializedFill(Box* _First, uint _Count, Box* _Val, std.allocator_Box* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
    {
        for (; _Count > 0; _Count--, _First++)
            *_First = *_Val;
    }

    public static void UninitializedFill(triangle* _First, uint _Count, triangle* _Val, std.allocator_triangle* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
    {
        for (; _Count > 0; _Count--, _First++)
            *_First = *_Val;
    }

    /// <summary>
    /// Copies [_First, _Last) forward, one element at a time, and returns one past the last slot
    /// written. Moving 3 elements returns _Dest + 3.
    /// </summary>
    public static Point* MoveRange(Point* _First, Point* _Last, Point* _Dest, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        for (; _First != _Last; _First++, _Dest++)
            *_Dest = *_First;
        return _Dest;
    }

    /// <summary>
    /// Works the same as the Point form. A pinball is copied whole, velocity and spd included.
    /// </summary>
    public static pinball* MoveRange(pinball* _First, pinball* _Last, pinball* _Dest, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        for (; _First != _Last; _First++, _Dest++)
            *_Dest = *_First;
        return _Dest;
    }

    public static PolygonVertex* MoveRange(PolygonVertex* _First, PolygonVertex* _Last, PolygonVertex* _Dest, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        for (; _First != _Last; _First++, _Dest++)
            *_Dest = *_First;
        return _Dest;
    }

    public static Lines* MoveRange(Lines* _First, Lines* _Last, Lines* _Dest, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        for (; _First != _Last; _First++, _Dest++)
            *_Dest = *_First;
        return _Dest;
    }

    public static Circle* MoveRange(Circle* _First, Circle* _Last, Circle* _Dest, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        for (; _First != _Last; _First++, _Dest++)
            *_Dest = *_First;
        return _Dest;
    }

    public static Box* MoveRange(Box* _First, Box* _Last, Box* _Dest, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        for (; _First != _Last; _First++, _Dest++)
            *_Dest = *_First;
        return _Dest;
    }

    public static triangle* MoveRange(triangle* _First, triangle* _Last, triangle* _Dest, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        for (; _First != _Last; _First++, _Dest++)
            *_Dest = *_First;
        return _Dest;
    }

    // Plain structs need no constructing, so moving into uninitialized storage is MoveRange.
    public static Point* UninitializedMove(Point* _First, Point* _Last, Point* _Dest, std.allocator_Point* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
    {
        return MoveRange(_First, _Last, _Dest);
    }

    public static pinball* UninitializedMove(pinball* _First, pinball* _Last, pinball* _Dest, std.allocator_pinball* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
    {
        return MoveRange(_First, _Last, _Dest);
    }

    public static PolygonVertex* UninitializedMove(PolygonVertex* _First, PolygonVertex* _Last, PolygonVertex* _Dest, std.allocator_PolygonVertex* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
    {
        return MoveRange(_First, _Last, _Dest);
    }

    public static Lines* UninitializedMove(Lines* _First, Lines* _Last, Lines* _Dest, std.allocator_Lines* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
    {
        return MoveRange(_First, _Last, _Dest);
    }

    public static Circle* UninitializedMove(Circle* _First, Circle* _Last, Circle* _Dest, std.allocator_Circle* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
    {
        return MoveRange(_First, _Last, _Dest);
    }

    public static Box* UninitializedMove(Box* _First, Box* _Last, Box* _Dest, std.allocator_Box* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
    {
        return MoveRange(_First, _Last, _Dest);
    }

    public static triangle* UninitializedMove(triangle* _First, triangle* _Last, triangle* _Dest, std.allocator_triangle* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
    {
        return MoveRange(_First, _Last, _Dest);
    }

    /// <summary>
    /// Unlike MoveRange, this walks a range through const_iterators, using IteratorNotEqual,
    /// IteratorIncrement and Deref. It returns one past the last Lines written.
    /// </summary>
    public static Lines* UninitializedCopy(std.vector_Lines.const_iterator _First, std.vector_Lines.const_iterator _Last, Lines* _Dest, std.allocator_Lines* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
    {
        for (; IteratorNotEqual(&_First, &_Last); IteratorIncrement(&_First), _Dest++)
            *_Dest = *Deref(&_First);
        return _Dest;
    }

    /// <summary>
    /// Works the same way for Circle elements and returns the end of the written range.
    /// </summary>
    public static Circle* UninitializedCopy(std.vector_Circle.const_iterator _First, std.vector_Circle.const_iterator _Last, Circle* _Dest, std.allocator_Circle* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
    {
        for (; IteratorNotEqual(&_First, &_Last); IteratorIncrement(&_First), _Dest++)
            *_Dest = *Deref(&_First);
        return _Dest;
    }

    /// <summary>
    /// Works the same way for Box elements and returns the end of the written range.
    /// </summary>
    public static Box* UninitializedCopy(std.vector_Box.const_iterator _First, std.vector_Box.const_iterator _Last, Box* _Dest, std.allocator_Box* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
    {
        for (; IteratorNotEqual(&_First, &_Last); IteratorIncrement(&_First), _Dest++)
            *_Dest = *Deref(&_First);
        return _Dest;
    }
}
