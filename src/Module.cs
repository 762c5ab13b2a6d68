/*
 * Runs a Windows program that registers a window class, opens a 640 by 480 window and, between
 * messages, moves eight balls and copies an off-screen memory device context onto the window at
 * most 60 times a second. The entry point, the window procedure DWinProc and the resize path share
 * the static Module.rendering pointer. That pointer is assigned only after the window exists, so
 * DWinProc must treat it as possibly null. Most other methods work on raw native memory: growable
 * arrays kept as first, last and end pointers for seven element types, a string that keeps short
 * text in an inline buffer, and small geometry routines for vectors, triangles and boxes. Native
 * memory comes from the imported new, and each container's destroy, tidy and release helpers free
 * its block with a single delete.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

[SuppressUnmanagedCodeSecurity]
internal unsafe partial class Module
{
    /// <summary>
    /// The C runtime imports use Cdecl to match that library, while the Kernel32, User32, Gdi32 and
    /// Comdlg32 imports use StdCall as the Windows API does; a mismatch would unbalance the stack
    /// on 32-bit x86. strlen counts bytes up to, but not including, the first zero byte, so p must
    /// be zero-terminated.
    /// </summary>
    [DllImport("msvcr110_clr0400.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint strlen(sbyte* p);

    /// <summary>
    /// memmove copies p2 bytes from p1 to p0 correctly even when the two ranges overlap, and
    /// returns p0; CharMove passes that result straight through.
    /// </summary>
    [DllImport("msvcr110_clr0400.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern void* memmove(void* p0, void* p1, uint p2);
    
    /// <summary>
    /// Passing null, as the entry point does, yields the handle of the running executable, which
    /// then serves both to register the window class and to unregister it.
    /// </summary>
    [DllImport("Kernel32.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern HINSTANCE__* GetModuleHandleA(sbyte* p);
    
    /// <summary>
    /// Needs the same class name and instance that were used at registration, and fails while any
    /// window of the class still exists.
    /// </summary>
    [DllImport("User32.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern int UnregisterClassA(sbyte* p, HINSTANCE__* p1);
    
    [DllImport("User32.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern int DestroyWindow(HWND__* p);
    
    [DllImport("Gdi32.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern int DeleteDC(HDC__* p);
    
    [DllImport("Gdi32.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern int DeleteObject(void* p);
    
    /// <summary>
    /// Returns the object that was selected in the DC before this call; RenderingResize and
    /// RenderingRelease rely on this to recover the frame bitmap by selecting the saved old bitmap
    /// back in.
    /// </summary>
    [DllImport("Gdi32.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void* SelectObject(HDC__* p0, void* p1);
    
    /// <summary>
    /// Milliseconds since the system started; LFR is the only caller here and compares successive
    /// readings to pace frames.
    /// </summary>
    [DllImport("Kernel32.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern uint GetTickCount();
    
    [DllImport("msvcr110_clr0400.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern void delete(void* p);
    
    /// <summary>
    /// Takes a byte count, not an element count, so callers multiply by their element size first:
    /// the 8 balls take 8 times 36 = 288 bytes.
    /// </summary>
    [DllImport("msvcr110_clr0400.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern void* @new(uint p);
    
    [DllImport("msvcr110_clr0400.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern void __CxxUnregisterExceptionObject(void* p0, int p1);
    
    [DllImport("msvcr110_clr0400.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);
    
    [DllImport("msvcr110_clr0400.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int __CxxRegisterExceptionObject(void* p0, void* p1);
    
    [DllImport("msvcr110_clr0400.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int __CxxQueryExceptionSize();
    
    [DllImport("msvcr110_clr0400.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int __CxxDetectRethrow(void* p);
    
    [DllImport("msvcr110_clr0400.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);
    
    [DllImport("msvcr110_clr0400.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern void StringLengthError(std._String_base* p);
    
    [DllImport("msvcr110_clr0400.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern void StringRangeError(std._String_base* p);
    
    [DllImport("msvcr110_clr0400.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern void un(exception* p);
    
    [DllImport("msvcr110_clr0400.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern void uo(void* p);
    
    [DllImport("msvcr110_clr0400.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern exception* up(exception* p0, exception* p1);
    
    [DllImport("msvcr110_clr0400.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern exception* up(exception* p);
    
    [DllImport("User32.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern int FillRect(HDC__* p0, tagRECT* p1, HBRUSH__* p2);

    [DllImport("User32.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern int GetClientRect(HWND__* p0, tagRECT* p1);
    
    [DllImport("User32.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern int MessageBoxA(HWND__* p0, sbyte* p1, sbyte* p2, uint p3);
    
    [DllImport("Comdlg32.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern int ChooseColorA(tagCHOOSECOLORA* p);
    
    [DllImport("User32.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern uint CheckMenuItem(HMENU__* p0, uint p1, uint p2);

    [DllImport("User32.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern HMENU__* GetMenu(HWND__* p);
    
    /// <summary>
    /// DWinProc hands every message it does not consume to this function, which supplies the
    /// default window behaviour such as moving, sizing and closing; without it the window could not
    /// be closed from its frame.
    /// </summary>
    [DllImport("User32.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern int DefWindowProcA(HWND__* p0, uint p1, uint p2, int p3);

    [DllImport("User32.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern int EndPaint(HWND__* p0, tagPAINTSTRUCT* p1);

    [DllImport("User32.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern HDC__* BeginPaint(HWND__* p0, tagPAINTSTRUCT* p1);

    /// <summary>
    /// Queues WM_QUIT carrying the given exit code; the entry loop stops once it has removed that
    /// message and returns its wParam, so the 0 that DWinProc passes becomes the program's result.
    /// </summary>
    [DllImport("User32.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void PostQuitMessage(int p);

    [DllImport("Gdi32.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern HBITMAP__* CreateCompatibleBitmap(HDC__* p0, int p1, int p2);

    /// <summary>
    /// Returns a DC for the window's client area; the entry point stores it in the Rendering as the
    /// target of every BitBlt.
    /// </summary>
    [DllImport("User32.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern HDC__* GetDC(HWND__* p);

    [DllImport("Gdi32.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern HDC__* CreateCompatibleDC(HDC__* p);

    /// <summary>
    /// Messages such as WM_SIZE can reach the window procedure before this call returns, which is
    /// why DWinProc checks Module.rendering for null.
    /// </summary>
    [DllImport("User32.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern HWND__* CreateWindowExA(uint p0, sbyte* p1, sbyte* p2, uint p3, int p4, int p5, int p6, int p7, HWND__* p8, HMENU__* p9, HINSTANCE__* p10, void* p11);

    [DllImport("User32.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern ushort RegisterClassExA(tagWNDCLASSEXA* p);

    [DllImport("User32.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern HICON__* LoadIconA(HINSTANCE__* p0, sbyte* p1);

    [DllImport("Gdi32.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void* GetStockObject(int p);

    [DllImport("User32.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern HICON__* LoadCursorA(HINSTANCE__* p0, sbyte* p1);

    [DllImport("Kernel32.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void Sleep(uint p);

    [DllImport("User32.dll", CallingConvention = CallingConvention.StdCall)]

    public static extern int DispatchMessageA(tagMSG* p);

    [DllImport("User32.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern int TranslateMessage(tagMSG* p);

    /// <summary>
    /// Unlike GetMessage, this returns zero at once when the queue is empty instead of waiting,
    /// which lets the entry loop step the animation between messages.
    /// </summary>
    [DllImport("User32.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern int PeekMessageA(tagMSG* p, HWND__* p1, uint p2, uint p3, uint p4);
    
    [DllImport("msvcr110_clr0400.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern void uq();

    [DllImport("msvcr110_clr0400.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern void ur();

    [DllImport("msvcr110_clr0400.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern void us();

    [DllImport("msvcr110_clr0400.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern void ut();

    [DllImport("msvcr110_clr0400.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern void uu();

    [DllImport("msvcr110_clr0400.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern void uv();

    [DllImport("msvcr110_clr0400.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern void uw();

    /// <summary>
    /// Copies a p3 by p4 block from (p6, p7) in the source DC p5 to (p1, p2) in the destination DC
    /// p0, combined by the raster operation p8.
    /// </summary>
    [DllImport("Gdi32.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern int BitBlt(HDC__* p0, int p1, int p2, int p3, int p4, HDC__* p5, int p6, int p7, uint p8);

    [DllImport("Gdi32.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern HBITMAP__* CreateDIBSection(HDC__* p0, tagBITMAPINFO* p1, uint p2, void** p3, void* p4, uint p5);

    [DllImport("Gdi32.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern HDC__* CreateDCA(sbyte* p0, sbyte* p1, sbyte* p2, _devicemodeA* p3);
    
    /// <summary>
    /// The program's start: opens the window and moves the balls at 60 frames a second, copying
    /// each frame to the window, until the window is closed.
    /// </summary>
    public static uint _WinMainCRTStartup()
    {
        // fixed pins both UTF-8 literals and passes their addresses to the ANSI APIs, which read
        // up to a zero byte; C# stores a zero byte just past the end of every u8 literal, so the
        // names need no explicit terminator.
        fixed (byte* name = "DWinProc"u8, title = "Pinballs"u8)
        {
            // The same class name is used to register the class, create the window and unregister
            // the class, so all three refer to one class.
            sbyte* className = (sbyte*)name;
            // This one instance handle is used for registration, window creation and
            // unregistration; passing a different handle at the end would make UnregisterClassA
            // fail.
            HINSTANCE__* instance = Module.GetModuleHandleA(null);
            // default() zeroes the whole structure, so every field not assigned below stays zero.
            tagWNDCLASSEXA wc = default(tagWNDCLASSEXA);
            // Windows compares cbSize with the structure's size and rejects the registration when
            // they differ.
            wc.cbSize = (uint)sizeof(tagWNDCLASSEXA);
            // The class stores only a raw function pointer. The delegate itself lives in the
            // static field Module.wndProc, which keeps it reachable for as long as Windows may
            // call through the pointer.
            wc.lpfnWndProc = (void*)Marshal.GetFunctionPointerForDelegate(Module.wndProc);
            wc.hInstance = instance;
            // With a null instance, LoadIconA and LoadCursorA load a predefined system icon and
            // cursor, chosen by the numeric identifier cast to a pointer, rather than a resource
            // from this program.
            wc.hIcon = Module.LoadIconA(null, (sbyte*)32512);
            wc.hCursor = Module.LoadCursorA(null, (sbyte*)32512);
            // The class background brush lets Windows erase the client area itself before any
            // painting.
            wc.hbrBackground = (HBRUSH__*)Module.GetStockObject(4);
            wc.lpszClassName = className;
            // The class has to be registered under className before CreateWindowExA can create a
            // window of it.
            Module.RegisterClassExA(&wc);

            // WS_OVERLAPPEDWINDOW | WS_VISIBLE, where Windows places it (CW_USEDEFAULT).
            HWND__* window = Module.CreateWindowExA(0, className, (sbyte*)title, 0x10CF0000, int.MinValue, int.MinValue, 640, 480, null, null, instance, null);

            // The Rendering block comes from the native allocator, so its address stays fixed
            // while the static field holds it. It is assigned only after CreateWindowExA has
            // returned, so a WM_SIZE that arrives during creation sees null and DWinProc ignores
            // it.
            Module.rendering = (Rendering*)@new((uint)sizeof(Rendering));
            // Records 640 by 480, the size passed to CreateWindowExA, and the window DC as the
            // copy target, and leaves the bitmap, memory DC, pixel pointer and bitmap info null.
            Module.RenderingInit(Module.rendering, 640, 480, Module.GetDC(window));
            RenderingCreate(Module.rendering);

            // Sets the static Module.color that the PinballInit call passes on, so it has to run
            // before the ball is initialized.
            Module.UseRedColor();
            std.vector_pinball balls;
            pinball ball;
            // Leaves all three pointers null, so the vector starts empty with no storage.
            Module.ContainerInit(&balls);
            // The direction runs from (320, 240) toward (323, 244), a vector (3, 4) of length 5,
            // which PinballInit normalizes to (0.6, 0.8). With speed 2, each frame moves a ball by
            // (1.2, 1.6). The radius is 10.
            Module.PinballInit(&ball, 320.0f, 240.0f, 323.0f, 244.0f, Module.color, 2.0f, 10.0f);
            // Reserves 8 slots, 8 times 36 = 288 bytes, and leaves last equal to first, so the
            // vector stays empty until the next step moves last.
            Module.ContainerBuy(&balls, 8);
            // ContainerUfill returns first plus 8, which becomes last, so the frame loop visits
            // exactly the 8 slots handed to UninitializedFill with ball as the value.
            balls.last = Module.ContainerUfill(&balls, balls.first, 8, &ball);

            // msg starts zeroed, so its message field is 0 and the first loop test passes.
            tagMSG msg = default(tagMSG);
            // The pass that removes WM_QUIT still runs TranslateMessage and DispatchMessageA on
            // it; the loop ends at the next test.
            while (msg.message != 0x12) // WM_QUIT
            {
                // Messages take priority: the animation advances only on a pass that finds the
                // queue empty, so a burst of messages delays the next frame rather than queueing
                // extra ones.
                if (Module.PeekMessageA(&msg, null, 0, 0, 1) != 0) // PM_REMOVE
                {
                    // Turns key-down messages into character messages before dispatch.
                    Module.TranslateMessage(&msg);
                    // Calls DWinProc through the class's function pointer for messages addressed
                    // to this window.
                    Module.DispatchMessageA(&msg);
                }
                else if (Module.LFR(60))
                {
                    // Walks the half-open range [first, last) and moves each ball one step.
                    // Afterwards BitBlt with SRCCOPY copies the whole memory DC, width by height
                    // from (0, 0), onto the window DC.
                    for (pinball* p = balls.first; p != balls.last; p++)
                        Module.PinballMove(p);
                    // SRCCOPY
                    Module.BitBlt(Module.rendering->hdc, 0, 0, Module.rendering->width, Module.rendering->height, Module.rendering->memDC, 0, 0, 0x00CC0020);
                }
                else
                {
                    // Sleep(1) yields the processor when there is neither a message nor a due
                    // frame, so the loop does not keep a core busy. The actual pause can last
                    // longer than 1 ms, depending on the system timer.
                    Module.Sleep(1);
                }
            }

            // Deselects and deletes the frame bitmap and deletes the memory DC before the ball
            // block is freed and the class unregistered.
            Module.RenderingRelease(Module.rendering);
            // Frees the ball block with one delete and nulls the vector's three pointers.
            Module.ContainerDestroy(&balls);
            // DWinProc posts the quit only on WM_DESTROY, so by now the window has been destroyed,
            // no window of the class remains, and the class can be unregistered.
            Module.UnregisterClassA(className, instance);
            // WM_QUIT's wParam carries the code given to PostQuitMessage, 0 here, which becomes
            // the process result.
            return msg.wParam;
        }
    }

    /// <summary>
    /// Each Init helper in this class returns its first argument, so an initialization can be used
    /// directly as an expression.
    /// </summary>
    public static VECTOR* VectorInit(VECTOR* x)
    {
        x->i = 0.0f;
        x->j = 0.0f;
        return x;
    }


    public static float VectorGetI(VECTOR* x)
    {
        return x->i;
    }

    public static float VectorGetJ(VECTOR* x)
    {
        return x->j;
    }

    public static void VectorSetI(VECTOR* x, float newi)
    {
        x->i = newi;
    }

    public static void VectorSetJ(VECTOR* x, float newj)
    {
        x->j = newj;
    }

    public static float CircleGetOriginX(Circle* x)
    {
        return x->origin.x;
    }

    public static float CircleGetOriginY(Circle* x)
    {
        return x->origin.y;
    }

    public static float CircleGetRadius(Circle* x)
    {
        return x->rad;
    }

    public static void CircleSetOriginX(Circle* x, float originx)
    {
        x->origin.x = originx;
    }

    public static void CircleSetOriginY(Circle* x, float originy)
    {
        x->origin.y = originy;
    }

    public static void CircleSetX1(Circle* x, float x1)
    {
        x->p1.x = x1;
    }

    public static void CircleSetY1(Circle* x, float y1)
    {
        x->p1.y = y1;
    }

    public static void CircleSetRadius(Circle* x, float newrad)
    {
        x->rad = newrad;
    }

    /// <summary>
    /// Uses the direction from the origin to p1 as the velocity, reduced to unit length, and keeps
    /// the distance per move in spd. For example, speed 2 along (0.6, 0.8) moves 2 units a frame
    /// whatever the distance to p1. If p1 equals the origin, the direction has length 0 and
    /// VectorNormalize makes both components NaN.
    /// </summary>
    public static pinball* PinballInit(pinball* x, float originx, float originy, float x1, float y1, Color_RGB color, float spd, float rad)
    {
        Module.CircleInit((Circle*)x);
        // This zeroing is replaced a few statements later by the direction toward p1.
        x->velocity.i = 0.0f;
        x->velocity.j = 0.0f;

        Module.CircleSetColor((Circle*)x, color);
        x->origin.x = originx;
        x->origin.y = originy;
        x->p1.x = x1;
        x->p1.y = y1;
        // The direction from the origin to p1: from (320, 240) to (323, 244) this gives (3, 4).
        x->velocity.i = x1 - originx;
        x->velocity.j = y1 - originy;
        x->rad = rad;
        // Scales (3, 4) by 1 / 5 to (0.6, 0.8), so the velocity holds only a direction and spd
        // alone sets the distance.
        Module.VectorNormalize(&x->velocity);
        x->spd = spd;
        
        return x;
    }
    /// <summary>
    /// Origin, p1, radius and colour are whatever CircleInit leaves. The velocity (5, 5) is not
    /// normalized, so with speed 5 each PinballMove adds 25 on both axes, a diagonal step of about
    /// 35.4.
    /// </summary>
    public static pinball* PinballInit(pinball* x)
    {
        Module.CircleInit((Circle*)x);
        x->velocity.i = 0.0f;
        x->velocity.j = 0.0f;
        x->velocity.i = 5.0f;
        x->velocity.j = 5.0f;
        x->spd = 5.0f;
        
        return x;
    }
    /// <summary>
    /// Advances the origin by velocity times speed, then recomputes p1 from the new origin as
    /// origin plus radius on each axis. With velocity (0.6, 0.8), speed 2, radius 10 and origin
    /// (320, 240), one call gives origin (321.2, 241.6) and p1 (331.2, 251.6). The p1 passed to
    /// PinballInit, used there only for the direction, is replaced on the first call.
    /// </summary>
    public static void PinballMove(pinball* x)
    {
        x->origin.x = x->velocity.i * x->spd + x->origin.x;
        x->origin.y = x->origin.y + x->velocity.j * x->spd;

        x->p1.x = x->rad + x->origin.x;
        x->p1.y = x->rad + x->origin.y;
    }

    /// <summary>
    /// Computes in double through Math.Sqrt and narrows the result back to float; a negative
    /// argument gives NaN.
    /// </summary>
    public static float sqrtf(float _X)
    {
        return (float)Math.Sqrt(_X);
    }
    
    public static void CharAssign(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }
    
    /// <summary>
    /// Counts the bytes before the zero terminator, so an empty string gives 0.
    /// </summary>
    public static uint CharLength(sbyte* _First)
    {
        return strlen(_First);
    }
    
    /// <summary>
    /// _Count is in bytes, which equals characters for sbyte. Overlapping source and destination
    /// are handled by memmove, and the destination pointer is returned.
    /// </summary>
    public static sbyte* CharMove(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        return (sbyte*)Module.memmove(_First1, _First2, _Count);
    }

    /// <summary>
    /// Allocates nothing: it returns the given address so that an object can be built in memory
    /// that is already owned, and it ignores the size.
    /// </summary>
    public static void* @new(uint __unnamed000, void* _Where)
    {
        return _Where;
    }

    public static std.a* AllocatorInit(std.a* x, std.a* __unnamed000)
    {
        return x;
    }

    /// <summary>
    /// Returns a pointer into the error's own string storage, not a copy, so the pointer stays
    /// valid only while that string is neither changed nor freed.
    /// </summary>
    public static sbyte* LogicErrorWhat(std.logic_error* x)
    {
        return StringPtr(&x->str);
    }

    /// <summary>
    /// Same computation as sqrtf: the value is widened to double for Math.Sqrt and narrowed back to
    /// float.
    /// </summary>
    public static float sqrt(float _X)
    {
        return (float)Math.Sqrt(_X);
    }

    /// <summary>
    /// The stored minimum and maximum are only as current as the last TriangleCalcBounds; setting a
    /// vertex does not refresh them.
    /// </summary>
    public static float TriangleGetMaxX(triangle* x)
    {
        return x->vmaxx;
    }

    public static float TriangleGetMinX(triangle* x)
    {
        return x->vminx;
    }

    public static float TriangleGetMaxY(triangle* x)
    {
        return x->vmaxy;
    }

    public static float TriangleGetMinY(triangle* x)
    {
        return x->vminy;
    }

    public static float TriangleGetV1X(triangle* x)
    {
        return x->a.x;
    }

    public static float TriangleGetV1Y(triangle* x)
    {
        return x->a.y;
    }

    public static float TriangleGetV2X(triangle* x)
    {
        return x->b.x;
    }

    public static float TriangleGetV2Y(triangle* x)
    {
        return x->b.y;
    }

    public static float TriangleGetV3X(triangle* x)
    {
        return x->c.x;
    }

    public static float TriangleGetV3Y(triangle* x)
    {
        return x->c.y;
    }

    /// <summary>
    /// The offsets hold whatever TriangleCalcOffsetX and TriangleCalcOffsetY last stored.
    /// </summary>
    public static int TriangleGetOffsetX(triangle* x)
    {
        return x->offsetx;
    }

    public static int TriangleGetOffsetY(triangle* x)
    {
        return x->offsety;
    }

    /// <summary>
    /// Half the width of the stored bounds, truncated toward zero by the int cast: bounds 10 and 25
    /// give 7.5 and then 7. It reads the stored bounds, so TriangleCalcBounds must run first for
    /// the result to match the vertices.
    /// </summary>
    public static void TriangleCalcOffsetX(triangle* x)
    {
        x->offsetx = (int)((x->vmaxx - x->vminx) * 0.5f);
    }

    /// <summary>
    /// Same rule for the height: bounds 0 and 9 give 4.5 and then 4.
    /// </summary>
    public static void TriangleCalcOffsetY(triangle* x)
    {
        x->offsety = (int)((x->vmaxy - x->vminy) * 0.5f);
    }

    /// <summary>
    /// Writes only the vertex; the bounds and offsets keep their old values until they are
    /// recalculated.
    /// </summary>
    public static void TriangleSetV1X(triangle* x, float v1x)
    {
        x->a.x = v1x;
    }

    public static void TriangleSetV1Y(triangle* x, float v1y)
    {
        x->a.y = v1y;
    }

    public static void TriangleSetV2X(triangle* x, float v2x)
    {
        x->b.x = v2x;
    }

    public static void TriangleSetV2Y(triangle* x, float v2y)
    {
        x->b.y = v2y;
    }

    public static void TriangleSetV3X(triangle* x, float v3x)
    {
        x->c.x = v3x;
    }

    public static void TriangleSetV3Y(triangle* x, float v3y)
    {
        x->c.y = v3y;
    }

    /// <summary>
    /// Overrides a bound directly and bypasses TriangleCalcBounds, so the value need not match the
    /// vertices.
    /// </summary>
    public static void TriangleSetMinX(triangle* x, float vminx)
    {
        x->vminx = vminx;
    }

    public static void TriangleSetMinY(triangle* x, float vminy)
    {
        x->vminy = vminy;
    }

    public static void TriangleSetMaxX(triangle* x, float vmaxx)
    {
        x->vmaxx = vmaxx;
    }

    public static void TriangleSetMaxY(triangle* x, float vmaxy)
    {
        x->vmaxy = vmaxy;
    }

    /// <summary>
    /// Box coordinates are int, unlike the float coordinates of the triangle.
    /// </summary>
    public static int BoxGetAX(Box* x)
    {
        return x->a.x;
    }

    public static int BoxGetAY(Box* x)
    {
        return x->a.y;
    }

    public static int BoxGetBY(Box* x)
    {
        return x->b.y;
    }

    public static int BoxGetBX(Box* x)
    {
        return x->b.x;
    }

    public static int BoxGetOffsetX(Box* x)
    {
        return x->offsetx;
    }

    public static int BoxGetOffsetY(Box* x)
    {
        return x->offsety;
    }

    /// <summary>
    /// Pairs b.y with a.x, the same two fields BoxSetX writes, and halves their difference with
    /// integer division, which truncates toward zero: a.x 10 and b.y 25 give 7, while a.x 25 and
    /// b.y 10 give -7.
    /// </summary>
    public static void BoxCalcOffsetX(Box* x)
    {
        x->offsetx = (x->b.y - x->a.x) / 2;
    }
    
    /// <summary>
    /// Pairs b.x with a.y, the two fields BoxSetY writes: a.y 3 and b.x 8 give 2.
    /// </summary>
    public static void BoxCalcOffsetY(Box* x)
    {
        x->offsety = (x->b.x - x->a.y) / 2;
    }

    /// <summary>
    /// With the offset at 0, the next BoxSetX puts both of its fields on the given value.
    /// </summary>
    public static void BoxClearOffsetX(Box* x)
    {
        x->offsetx = 0;
    }

    public static void BoxClearOffsetY(Box* x)
    {
        x->offsety = 0;
    }

    /// <summary>
    /// Places a.x and b.y symmetrically around v1x using the stored offset: offset 7 and v1x 100
    /// give a.x 93 and b.y 107, and BoxCalcOffsetX on that result gives 7 again.
    /// </summary>
    public static void BoxSetX(Box* x, int v1x)
    {
        int cachedoffsetx = x->offsetx;

        x->a.x = v1x - cachedoffsetx;
        x->b.y = cachedoffsetx + v1x;
    }

    /// <summary>
    /// Same rule for a.y and b.x: offset 2 and v1y 50 give 48 and 52.
    /// </summary>
    public static void BoxSetY(Box* x, int v1y)
    {
        int cachedoffsety = x->offsety;

        x->a.y = v1y - cachedoffsety;
        x->b.x = cachedoffsety + v1y;
    }

    public static float PinballGetVelocityI(pinball* x)
    {
        return x->velocity.i;
    }

    public static float PinballGetVelocityJ(pinball* x)
    {
        return x->velocity.j;
    }

    public static float PinballGetSpeed(pinball* x)
    {
        return x->spd;
    }

    /// <summary>
    /// Copies the static red value into the static color that the entry point passes to
    /// PinballInit; it must run before the balls are initialized for them to get this colour.
    /// </summary>
    public static void UseRedColor()
    {
        Module.color = Module.red;
    }

    /// <summary>
    /// Consumes only window destruction and resizing and returns 0 for those two; every other
    /// message goes to DefWindowProcA.
    /// </summary>
    public static int DWinProc(HWND__* wind, uint msg, uint wp, int lp)
    {
        switch (msg)
        {
            // Closing is left to DefWindowProcA, which destroys the window and so leads here; the
            // quit message is therefore queued only once the window is gone.
            case 2: // WM_DESTROY
                Module.PostQuitMessage(0);
                return 0;
            case 5: // WM_SIZE: the new client width and height are lp's low and high words.
                // The rendering can still be null while CreateWindowExA runs. Once it is set, lp
                // 0x01E00280 gives width 640 from the low word and height 480 from the high word;
                // a minimized window reports 0 by 0, which is passed on as it is.
                if (Module.rendering != null)
                    Module.RenderingResize(Module.rendering, lp & 0xFFFF, (lp >> 16) & 0xFFFF);
                return 0;
        }
        return Module.DefWindowProcA(wind, msg, wp, lp);
    }
    
    /// <summary>
    /// Returns true at most once per 1 / frame_rate seconds and records the time of that tick in
    /// Module.lastFrameTick. For example, at 60 the gap must exceed about 0.0167 s. A frame_rate of
    /// 0 gives an infinite interval, so the method never returns true.
    /// </summary>
    public static bool LFR(int frame_rate)
    {
        // GetTickCount counts milliseconds and wraps after about 49.7 days. The unsigned
        // difference stays right across the wrap, and whole milliseconds keep their precision
        // however long the machine has run.
        uint now = Module.GetTickCount();
        bool result = false;
        // The unsigned difference is converted to float for the comparison. At 60 the limit is
        // 1000 / 60 ≈ 16.67, so a gap of 16 ms fails and 17 ms passes. A late frame does not
        // shorten the next interval, because lastFrameTick takes the current time and does not
        // advance by one interval.
        if (now - Module.lastFrameTick > 1000.0f / frame_rate)
        {
            Module.lastFrameTick = now;
            result = true;
        }
        return result;
    }

    /// <summary>
    /// The string starts empty in its inline buffer (res 15, size 0, terminating 0) before
    /// StringAssign copies _Right in. uint.MaxValue as the count means everything from position 0.
    /// </summary>
    public static std.basic_string* StringInit(std.basic_string* x, std.basic_string* _Right)
    {
        x->res = 15;
        x->size = 0;
        x->bx.buf[0] = 0;
        StringAssign(x, _Right, 0u, uint.MaxValue);
        return x;
    }

    /// <summary>
    /// Frees heap storage only when res is 16 or more, the same test StringPtr uses to choose
    /// between bx.ptr and bx.buf. It then returns the string to the empty inline state, so a second
    /// call frees nothing.
    /// </summary>
    public static void StringTidy(std.basic_string* x)
    {
        if (x->res >= 16)
        {
            delete(x->bx.ptr);
        }
        x->res = 15;
        x->size = 0;
        x->bx.buf[0] = 0;
    }

    /// <summary>
    /// Null first, last and end mark an empty vector with no storage; the size, capacity and
    /// destroy helpers all test first for null.
    /// </summary>
    public static std.vector_Point* ContainerInit(std.vector_Point* x)
    {
        x->first = null;
        x->last = null;
        x->end = null;
        return x;
    }

    /// <summary>
    /// Frees the whole block with one delete; no per-element step runs, since the element destroy
    /// helpers here do nothing. The pointers are nulled afterwards, so a second call deletes
    /// nothing.
    /// </summary>
    public static void ContainerDestroy(std.vector_Point* x)
    {
        Point* ptr = x->first;

        if (ptr != null)
        {
            delete(ptr);
        }
        x->first = null;
        x->last = null;
        x->end = null;
    }

    /// <summary>
    /// Pointer subtraction counts elements, not bytes: 3 Points spanning 36 bytes give 3. A vector
    /// with null first reports 0.
    /// </summary>
    public static uint ContainerSize(std.vector_Point* x)
    {
        Point* ptr = x->first;
        uint result;
        if (ptr == null)
            result = 0;
        else
            result = (uint)(x->last - ptr);
        return result;
    }

    /// <summary>
    /// Has the same effect as ContainerDestroy and ContainerRelease for this element type.
    /// </summary>
    public static void ContainerTidy(std.vector_Point* x)
    {
        Point* ptr = x->first;

        if (ptr != null)
        {
            delete(ptr);
            
        }

        x->first = null;
        x->last = null;
        x->end = null;
    }

    /// <summary>
    /// ContainerBuy nulls the three pointers again itself, so this mainly gives ContainerDestroy
    /// and ContainerSize a known empty state.
    /// </summary>
    public static std.vector_pinball* ContainerInit(std.vector_pinball* x)
    {
        x->first = null;
        x->last = null;
        x->end = null;
        return x;
    }

    /// <summary>
    /// The entry point calls this once at exit; the 8 balls are released together by one delete on
    /// first.
    /// </summary>
    public static void ContainerDestroy(std.vector_pinball* x)
    {
        pinball* ptr = x->first;

        if (ptr != null)
        {
            delete(ptr);
        }
        x->first = null;
        x->last = null;
        x->end = null;
    }

    /// <summary>
    /// For the entry point's vector, last minus first is 8.
    /// </summary>
    public static uint ContainerSize(std.vector_pinball* x)
    {
        pinball* ptr = x->first;
        uint result;
        if (ptr == null)
            result = 0;
        else
            result = (uint)(x->last - ptr);
        return result;
    }

    public static void ContainerTidy(std.vector_pinball* x)
    {
        pinball* ptr = x->first;

        if (ptr != null)
        {
            delete(ptr);
        }
        x->first = null;
        x->last = null;
        x->end = null;
    }

    /// <summary>
    /// Same empty state as the other ContainerInit overloads: all three pointers null.
    /// </summary>
    public static std.vector_PolygonVertex* ContainerInit(std.vector_PolygonVertex* x)
    {
        x->first = null;
        x->last = null;
        x->end = null;
        return x;
    }

    public static void ContainerDestroy(std.vector_PolygonVertex* x)
    {
        PolygonVertex* ptr = x->first;

        if (ptr != null)
        {
            delete(ptr);
        }
        x->first = null;
        x->last = null;
        x->end = null;
    }

    /// <summary>
    /// Counts elements of 16 bytes each: a used span of 64 bytes gives 4.
    /// </summary>
    public static uint ContainerSize(std.vector_PolygonVertex* x)
    {
        PolygonVertex* ptr = x->first;
        uint result;
        if (ptr == null)
            result = 0;
        else
            result = (uint)(x->last - ptr);
        return result;
    }

    public static void ContainerTidy(std.vector_PolygonVertex* x)
    {
        PolygonVertex* ptr = x->first;

        if (ptr != null)
        {
            delete(ptr);
        }
        x->first = null;
        x->last = null;
        x->end = null;
    }

    public static std.vector_Lines* ContainerInit(std.vector_Lines* x)
    {
        x->first = null;
        x->last = null;
        x->end = null;
        return x;
    }

    public static void ContainerDestroy(std.vector_Lines* x)
    {
        Lines* ptr = x->first;

        if (ptr != null)
        {
            delete(ptr);
        }
        x->first = null;
        x->last = null;
        x->end = null;
    }

    /// <summary>
    /// Counts elements of 24 bytes each: a used span of 72 bytes gives 3.
    /// </summary>
    public static uint ContainerSize(std.vector_Lines* x)
    {
        Lines* ptr = x->first;
        uint result;
        if (ptr == null)
            result = 0;
        else
            result = (uint)(x->last - ptr);
        return result;
    }

    public static void ContainerTidy(std.vector_Lines* x)
    {
        Lines* ptr = x->first;

        if (ptr != null)
        {
            delete(ptr);
        }
        x->first = null;
        x->last = null;
        x->end = null;
    }

    public static std.vector_Circle* ContainerInit(std.vector_Circle* x)
    {
        x->first = null;
        x->last = null;
        x->end = null;
        return x;
    }

    public static void ContainerDestroy(std.vector_Circle* x)
    {
        Circle* ptr = x->first;

        if (ptr != null)
        {
            delete(ptr);
        }
        x->first = null;
        x->last = null;
        x->end = null;
    }

    /// <summary>
    /// Circle elements also take 24 bytes, so a used span of 48 bytes gives 2.
    /// </summary>
    public static uint ContainerSize(std.vector_Circle* x)
    {
        Circle* ptr = x->first;
        uint result;
        if (ptr == null)
            result = 0;
        else
            result = (uint)(x->last - ptr);
        return result;
    }

    public static void ContainerTidy(std.vector_Circle* x)
    {
        Circle* ptr = x->first;

        if (ptr != null)
        {
            delete(ptr);
        }
        x->first = null;
        x->last = null;
        x->end = null;
    }

    public static std.vector_Box* ContainerInit(std.vector_Box* x)
    {
        x->first = null;
        x->last = null;
        x->end = null;
        return x;
    }

    public static void ContainerDestroy(std.vector_Box* x)
    {
        Box* ptr = x->first;

        if (ptr != null)
        {
            delete(ptr);
        }
        x->first = null;
        x->last = null;
        x->end = null;
    }

    /// <summary>
    /// Box elements take 28 bytes: a used span of 140 bytes gives 5.
    /// </summary>
    public static uint ContainerSize(std.vector_Box* x)
    {
        Box* ptr = x->first;
        uint result;
        if (ptr == null)
            result = 0;
        else
            result = (uint)(x->last - ptr);
        return result;
    }

    public static void ContainerTidy(std.vector_Box* x)
    {
        Box* ptr = x->first;

        if (ptr != null)
        {
            delete(ptr);
        }
        x->first = null;
        x->last = null;
        x->end = null;
    }

    public static std.vector_triangle* ContainerInit(std.vector_triangle* x)
    {
        x->first = null;
        x->last = null;
        x->end = null;
        return x;
    }

    public static void ContainerDestroy(std.vector_triangle* x)
    {
        triangle* ptr = x->first;

        if (ptr != null)
        {
            delete(ptr);
        }
        x->first = null;
        x->last = null;
        x->end = null;
    }

    /// <summary>
    /// Triangle elements take 52 bytes: a used span of 104 bytes gives 2.
    /// </summary>
    public static uint ContainerSize(std.vector_triangle* x)
    {
        triangle* ptr = x->first;
        uint result;
        if (ptr == null)
            result = 0;
        else
            result = (uint)(x->last - ptr);
        return result;
    }

    public static void ContainerTidy(std.vector_triangle* x)
    {
        triangle* ptr = x->first;

        if (ptr != null)
        {
            delete(ptr);
        }
        x->first = null;
        x->last = null;
        x->end = null;
    }

    /// <summary>
    /// res is the capacity: at 15 or below the characters sit in the inline buffer bx.buf, and from
    /// 16 up bx.ptr points to heap storage. So res 15 returns bx.buf and res 16 returns bx.ptr.
    /// </summary>
    public static sbyte* StringPtr(std.basic_string* x)
    {
        if (x->res >= 16)
            return x->bx.ptr;
        else
            return x->bx.buf;
    }

    public static std._String_val* ContainerValInit(std._String_val* x, std.allocator_char* _Al)
    {
        return x;
    }

    public static std.allocator_char* AllocatorInit(std.allocator_char* x, std.allocator_char* __unnamed000)
    {
        return x;
    }

    /// <summary>
    /// end minus first, in elements: after ContainerBuy(x, 10) this is 10 while ContainerSize is
    /// still 0.
    /// </summary>
    public static uint ContainerCapacity(std.vector_Point* x)
    {
        Point* ptr = x->first;
        uint result;
        if (ptr == null)
            result = 0;
        else
            result = (uint)(x->end - ptr);
        return result;
    }

    /// <summary>
    /// Fills the caller's iterator and returns it. The iterator is a bare pointer with no link back
    /// to the vector, so it goes stale once the block is freed.
    /// </summary>
    public static std.vector_Point.iterator* ContainerBegin(std.vector_Point* x, std.vector_Point.iterator* y)
    {
        y->ptr = x->first;
        return y;
    }

    /// <summary>
    /// last points one past the final element, so begin and end bound the half-open range of used
    /// elements.
    /// </summary>
    public static std.vector_Point.iterator* ContainerEnd(std.vector_Point* x, std.vector_Point.iterator* y)
    {
        y->ptr = x->last;
        return y;
    }

    /// <summary>
    /// Precondition: the vector holds no block, because all three pointers are overwritten without
    /// a delete. A capacity of 0 returns false and leaves the vector empty with nothing allocated.
    /// </summary>
    public static bool ContainerBuy(std.vector_Point* x, uint _Capacity)
    {
        x->first = null;
        x->last = null;
        x->end = null;

        if (_Capacity == 0)
        {
            return false;
        }

        // The limit is uint.MaxValue / 12 (4294967295 / 12 = 357913941), so _Capacity * 12 below
        // cannot wrap around in uint. MaxSize(std.vector_Point*) returns the same limit.
        if (357913941u < _Capacity)
        {
            ContainerLengthError(x);
        }
        Point* last;
        // The byte count: 10 Points take 120 bytes.
        uint size = _Capacity * 12;

        last = (Point*)@new(size);
        x->first = last;
        x->last = last;
        // end marks the capacity while last stays at first, so the vector is empty but has room
        // for _Capacity elements.
        x->end = last + _Capacity;
        return true;
    }

    /// <summary>
    /// Releases and resets exactly as ContainerDestroy does.
    /// </summary>
    public static void ContainerRelease(std.vector_Point* x)
    {
        Point* ptr = x->first;

        if (ptr != null)
        {
            delete(ptr);
        }
        x->first = null;
        x->last = null;
        x->end = null;
    }

    /// <summary>
    /// The returned end, _Ptr plus _Count, is computed before the fill; callers assign it to last
    /// so that the filled slots become part of the vector. The vector itself is passed as its
    /// allocator through a pointer cast.
    /// </summary>
    public static Point* ContainerUfill(std.vector_Point* x, Point* _Ptr, uint _Count, Point* _Val)
    {
        Point* result;

        result = _Ptr + _Count;
        UninitializedFill(_Ptr, _Count, _Val, (std.allocator_Point*)x, default(std._Nonscalar_ptr_iterator_tag));
        return result;
    }

    public static std._Vector_val_Point* ContainerValInit(std._Vector_val_Point* x, std.allocator_Point* _Al)
    {
        return x;
    }

    public static std.allocator_Point* AllocatorInit(std.allocator_Point* x)
    {
        return x;
    }

    /// <summary>
    /// After the entry point's ContainerBuy(&amp;balls, 8), this is 8, equal to the size once
    /// ContainerUfill has set last.
    /// </summary>
    public static uint ContainerCapacity(std.vector_pinball* x)
    {
        pinball* ptr = x->first;
        uint result;

        if (ptr == null)
            result = 0;
        else
            result = (uint)(x->end - ptr);
        return result;
    }

    public static std.vector_pinball.iterator* ContainerBegin(std.vector_pinball* x, std.vector_pinball.iterator* y)
    {
        y->ptr = x->first;
        return y;
    }

    public static std.vector_pinball.iterator* ContainerEnd(std.vector_pinball* x, std.vector_pinball.iterator* y)
    {
        y->ptr = x->last;
        return y;
    }

    /// <summary>
    /// Same steps as the Point overload with 36 bytes per element; it must also be called only on a
    /// vector that owns no block.
    /// </summary>
    public static bool ContainerBuy(std.vector_pinball* x, uint _Capacity)
    {
        x->first = null;
        x->last = null;
        x->end = null;

        if (_Capacity == 0)
        {
            return false;
        }

        // 119304647 is uint.MaxValue / 36 rounded down, so _Capacity * 36 fits in uint; one more
        // element would need 4294967328 bytes and wrap.
        if (119304647u < _Capacity)
        {
            ContainerLengthError(x);
        }
        pinball* last;
        // The 8 balls of the entry point take 288 bytes.
        uint size = _Capacity * 36;

        last = (pinball*)@new(size);
        x->first = last;
        x->last = last;
        x->end = last + _Capacity;
        return true;
    }

    public static void ContainerRelease(std.vector_pinball* x)
    {
        pinball* ptr = x->first;

        if (ptr != null)
        {
            delete(ptr);
        }
        x->first = null;
        x->last = null;
        x->end = null;
    }

    /// <summary>
    /// In the entry point _Ptr is first and _Count is 8, so this returns first + 8, 288 bytes
    /// further on, which becomes last.
    /// </summary>
    public static pinball* ContainerUfill(std.vector_pinball* x, pinball* _Ptr, uint _Count, pinball* _Val)
    {
        pinball* result;

        result = _Ptr + _Count;
        UninitializedFill(_Ptr, _Count, _Val, (std.allocator_pinball*)x, default(std._Nonscalar_ptr_iterator_tag));
        return result;
    }

    public static std._Vector_val_pinball* ContainerValInit(std._Vector_val_pinball* x, std.allocator_pinball* _Al)
    {
        return x;
    }

    public static std.allocator_pinball* AllocatorInit(std.allocator_pinball* x)
    {
        return x;
    }

    public static uint ContainerCapacity(std.vector_PolygonVertex* x)
    {
        PolygonVertex* ptr = x->first;
        uint result;

        if (ptr == null)
            result = 0;
        else
            result = (uint)(x->end - ptr);
        return result;
    }

    public static std.vector_PolygonVertex.iterator* ContainerBegin(std.vector_PolygonVertex* x, std.vector_PolygonVertex.iterator* y)
    {
        y->ptr = x->first;
        return y;
    }

    public static std.vector_PolygonVertex.iterator* ContainerEnd(std.vector_PolygonVertex* x, std.vector_PolygonVertex.iterator* y)
    {
        y->ptr = x->last;
        return y;
    }

    public static bool ContainerBuy(std.vector_PolygonVertex* x, uint _Capacity)
    {
        x->first = null;
        x->last = null;
        x->end = null;

        if (_Capacity == 0)
        {
            return false;
        }

        // 268435455 is uint.MaxValue / 16 rounded down; 268435456 * 16 would be exactly 2^32 and
        // wrap to 0.
        if (268435455u < _Capacity)
        {
            ContainerLengthError(x);
        }
        PolygonVertex* last;
        // 16 bytes per vertex: 4 vertices take 64 bytes.
        uint size = _Capacity * 16;

        last = (PolygonVertex*)@new(size);
        x->first = last;
        x->last = last;
        x->end = last + _Capacity;
        return true;
    }

    public static void ContainerRelease(std.vector_PolygonVertex* x)
    {
        PolygonVertex* ptr = x->first;

        if (ptr != null)
        {
            delete(ptr);
        }
        x->first = null;
        x->last = null;
        x->end = null;
    }

    public static PolygonVertex* ContainerUfill(std.vector_PolygonVertex* x, PolygonVertex* _Ptr, uint _Count, PolygonVertex* _Val)
    {
        PolygonVertex* result;

        result = _Ptr + _Count;
        UninitializedFill(_Ptr, _Count, _Val, (std.allocator_PolygonVertex*)x, default(std._Nonscalar_ptr_iterator_tag));
        return result;
    }

    public static std._Vector_val_PolygonVertex* ContainerValInit(std._Vector_val_PolygonVertex* x, std.allocator_PolygonVertex* _Al)
    {
        return x;
    }

    public static std.allocator_PolygonVertex* AllocatorInit(std.allocator_PolygonVertex* x)
    {
        return x;
    }

    public static uint ContainerCapacity(std.vector_Lines* x)
    {
        Lines* ptr = x->first;
        uint result;

        if (ptr == null)
            result = 0;
        else
            result = (uint)(x->end - ptr);
        return result;
    }

    public static std.vector_Lines.iterator* ContainerBegin(std.vector_Lines* x, std.vector_Lines.iterator* y)
    {
        y->ptr = x->first;
        return y;
    }

    /// <summary>
    /// Both ContainerBegin overloads store the same pointer; only the iterator type differs.
    /// </summary>
    public static std.vector_Lines.const_iterator* ContainerBegin(std.vector_Lines* x, std.vector_Lines.const_iterator* y)
    {
        y->ptr = x->first;
        return y;
    }

    public static std.vector_Lines.iterator* ContainerEnd(std.vector_Lines* x, std.vector_Lines.iterator* y)
    {
        y->ptr = x->last;
        return y;
    }

    public static std.vector_Lines.const_iterator* ContainerEnd(std.vector_Lines* x, std.vector_Lines.const_iterator* y)
    {
        y->ptr = x->last;
        return y;
    }

    public static bool ContainerBuy(std.vector_Lines* x, uint _Capacity)
    {
        x->first = null;
        x->last = null;
        x->end = null;

        if (_Capacity == 0)
        {
            return false;
        }

        // 178956970 is uint.MaxValue / 24 rounded down; 178956970 * 24 = 4294967280, which still
        // fits.
        if (178956970u < _Capacity)
        {
            ContainerLengthError(x);
        }
        Lines* last;
        // 24 bytes per element: 3 elements take 72 bytes.
        uint size = _Capacity * 24;

        last = (Lines*)@new(size);
        x->first = last;
        x->last = last;
        x->end = last + _Capacity;
        return true;
    }

    public static void ContainerRelease(std.vector_Lines* x)
    {
        Lines* ptr = x->first;

        if (ptr != null)
        {
            delete(ptr);
        }
        x->first = null;
        x->last = null;
        x->end = null;
    }

    public static Lines* ContainerUfill(std.vector_Lines* x, Lines* _Ptr, uint _Count, Lines* _Val)
    {
        Lines* result;

        result = _Ptr + _Count;
        UninitializedFill(_Ptr, _Count, _Val, (std.allocator_Lines*)x, default(std._Nonscalar_ptr_iterator_tag));
        return result;
    }

    public static std._Vector_val_Lines* ContainerValInit(std._Vector_val_Lines* x, std.allocator_Lines* _Al)
    {
        return x;
    }

    public static std.allocator_Lines* AllocatorInit(std.allocator_Lines* x)
    {
        return x;
    }

    public static std.allocator_Lines* AllocatorInit(std.allocator_Lines* x, std.allocator_Lines* __unnamed000)
    {
        return x;
    }

    public static uint ContainerCapacity(std.vector_Circle* x)
    {
        Circle* ptr = x->first;
        uint result;

        if (ptr == null)
            result = 0;
        else
            result = (uint)(x->end - ptr);
        return result;
    }

    public static std.vector_Circle.iterator* ContainerBegin(std.vector_Circle* x, std.vector_Circle.iterator* y)
    {
        y->ptr = x->first;
        return y;
    }

    public static std.vector_Circle.const_iterator* ContainerBegin(std.vector_Circle* x, std.vector_Circle.const_iterator* y)
    {
        y->ptr = x->first;
        return y;
    }

    public static std.vector_Circle.iterator* ContainerEnd(std.vector_Circle* x, std.vector_Circle.iterator* y)
    {
        y->ptr = x->last;
        return y;
    }

    public static std.vector_Circle.const_iterator* ContainerEnd(std.vector_Circle* x, std.vector_Circle.const_iterator* y)
    {
        y->ptr = x->last;
        return y;
    }

    public static bool ContainerBuy(std.vector_Circle* x, uint _Capacity)
    {
        x->first = null;
        x->last = null;
        x->end = null;

        if (_Capacity == 0)
        {
            return false;
        }

        // Circle shares the 24-byte element size and the 178956970 limit with Lines.
        if (178956970u < _Capacity)
        {
            ContainerLengthError(x);
        }
        Circle* last;
        uint size = _Capacity * 24u;

        last = (Circle*)@new(size);
        x->first = last;
        x->last = last;
        x->end = last + _Capacity;
        return true;
    }

    public static void ContainerRelease(std.vector_Circle* x)
    {
        Circle* ptr = x->first;

        if (ptr != null)
        {
            delete(ptr);
        }
        x->first = null;
        x->last = null;
        x->end = null;
    }

    public static Circle* ContainerUfill(std.vector_Circle* x, Circle* _Ptr, uint _Count, Circle* _Val)
    {
        Circle* result;

        result = _Ptr + _Count;
        UninitializedFill(_Ptr, _Count, _Val, (std.allocator_Circle*)x, default(std._Nonscalar_ptr_iterator_tag));
        return result;
    }

    public static std._Vector_val_Circle* ContainerValInit(std._Vector_val_Circle* x, std.allocator_Circle* _Al)
    {
        return x;
    }

    public static std.allocator_Circle* AllocatorInit(std.allocator_Circle* x)
    {
        return x;
    }

    public static std.allocator_Circle* AllocatorInit(std.allocator_Circle* x, std.allocator_Circle* __unnamed000)
    {
        return x;
    }

    public static uint ContainerCapacity(std.vector_Box* x)
    {
        Box* ptr = x->first;
        uint result;

        if (ptr == null)
            result = 0;
        else
            result = (uint)(x->end - ptr);
        return result;
    }

    public static std.vector_Box.iterator* ContainerBegin(std.vector_Box* x, std.vector_Box.iterator* y)
    {
        y->ptr = x->first;
        return y;
    }

    public static std.vector_Box.const_iterator* ContainerBegin(std.vector_Box* x, std.vector_Box.const_iterator* y)
    {
        y->ptr = x->first;
        return y;
    }

    public static std.vector_Box.iterator* ContainerEnd(std.vector_Box* x, std.vector_Box.iterator* y)
    {
        y->ptr = x->last;
        return y;
    }

    public static std.vector_Box.const_iterator* ContainerEnd(std.vector_Box* x, std.vector_Box.const_iterator* y)
    {
        y->ptr = x->last;
        return y;
    }

    public static bool ContainerBuy(std.vector_Box* x, uint _Capacity)
    {
        x->first = null;
        x->last = null;
        x->end = null;

        if (_Capacity == 0)
        {
            return false;
        }

        // 153391689 * 28 = 4294967292, the largest multiple of 28 that fits in uint.
        if (153391689u < _Capacity)
        {
            ContainerLengthError(x);
        }
        Box* last;
        // 28 bytes per Box: 5 boxes take 140 bytes.
        uint size = _Capacity * 28;

        last = (Box*)@new(size);
        x->first = last;
        x->last = last;
        x->end = last + _Capacity;
        return true;
    }

    public static void ContainerRelease(std.vector_Box* x)
    {
        Box* ptr = x->first;

        if (ptr != null)
        {
            delete(ptr);
        }
        x->first = null;
        x->last = null;
        x->end = null;
    }

    public static Box* ContainerUfill(std.vector_Box* x, Box* _Ptr, uint _Count, Box* _Val)
    {
        Box* result;

        result = _Ptr + _Count;
        UninitializedFill(_Ptr, _Count, _Val, (std.allocator_Box*)x, default(std._Nonscalar_ptr_iterator_tag));
        return result;
    }

    public static std._Vector_val_Box* ContainerValInit(std._Vector_val_Box* x, std.allocator_Box* _Al)
    {
        return x;
    }

    public static std.allocator_Box* AllocatorInit(std.allocator_Box* x)
    {
        return x;
    }

    public static std.allocator_Box* AllocatorInit(std.allocator_Box* x, std.allocator_Box* __unnamed000)
    {
        return x;
    }

    public static uint ContainerCapacity(std.vector_triangle* x)
    {
        triangle* ptr = x->first;
        uint result;

        if (ptr == null)
            result = 0;
        else
            result = (uint)(x->end - ptr);
        return result;
    }

    public static std.vector_triangle.iterator* ContainerBegin(std.vector_triangle* x, std.vector_triangle.iterator* y)
    {
        y->ptr = x->first;
        return y;
    }

    public static std.vector_triangle.iterator* ContainerEnd(std.vector_triangle* x, std.vector_triangle.iterator* y)
    {
        y->ptr = x->last;
        return y;
    }

    public static bool ContainerBuy(std.vector_triangle* x, uint _Capacity)
    {
        x->first = null;
        x->last = null;
        x->end = null;

        if (_Capacity == 0)
        {
            return false;
        }

        // 82595524 * 52 = 4294967248; one more element would pass uint.MaxValue.
        if (82595524u < _Capacity)
        {
            ContainerLengthError(x);
        }
        triangle* last;
        // 52 bytes per triangle: 4 triangles take 208 bytes.
        uint size = _Capacity * 52;

        last = (triangle*)@new(size);
        x->first = last;
        x->last = last;
        x->end = last + _Capacity;
        return true;
    }

    public static void ContainerRelease(std.vector_triangle* x)
    {
        triangle* ptr = x->first;

        if (ptr != null)
        {
            delete(ptr);
        }
        x->first = null;
        x->last = null;
        x->end = null;
    }

    public static triangle* ContainerUfill(std.vector_triangle* x, triangle* _Ptr, uint _Count, triangle* _Val)
    {
        triangle* result;

        result = _Ptr + _Count;
        UninitializedFill(_Ptr, _Count, _Val, (std.allocator_triangle*)x, default(std._Nonscalar_ptr_iterator_tag));
        return result;
    }

    public static std._Vector_val_triangle* ContainerValInit(std._Vector_val_triangle* x, std.allocator_triangle* _Al)
    {
        return x;
    }

    public static std.allocator_triangle* AllocatorInit(std.allocator_triangle* x)
    {
        return x;
    }

    /// <summary>
    /// Returns the element pointer itself rather than a copy, so writes through it change the
    /// vector's storage.
    /// </summary>
    public static Point* Deref(std.vector_Point.iterator* x)
    {
        return x->ptr;
    }

    public static pinball* Deref(std.vector_pinball.iterator* x)
    {
        return x->ptr;
    }

    public static PolygonVertex* Deref(std.vector_PolygonVertex.iterator* x)
    {
        return x->ptr;
    }

    public static Lines* Deref(std.vector_Lines.iterator* x)
    {
        return x->ptr;
    }

    public static Circle* Deref(std.vector_Circle.iterator* x)
    {
        return x->ptr;
    }

    public static Box* Deref(std.vector_Box.iterator* x)
    {
        return x->ptr;
    }

    public static triangle* Deref(std.vector_triangle.iterator* x)
    {
        return x->ptr;
    }

    /// <summary>
    /// size counts the characters without the terminator, whether they are stored inline or on the
    /// heap.
    /// </summary>
    public static uint StringSize(std.basic_string* x)
    {
        return x->size;
    }

    /// <summary>
    /// Makes the same inline-or-heap choice as StringPtr.
    /// </summary>
    public static sbyte* StringConstPtr(std.basic_string* x)
    {
        if (x->res >= 16)
            return x->bx.ptr;
        else
            return x->bx.buf;
    }

    /// <summary>
    /// The count is ignored because delete needs only the pointer.
    /// </summary>
    public static void Deallocate(std.allocator_char* x, sbyte* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// 357913941 is uint.MaxValue / 12, the same limit ContainerBuy enforces for Points.
    /// </summary>
    public static uint MaxSize(std.vector_Point* x)
    {
        return 357913941u;
    }

    /// <summary>
    /// Does nothing, so removing a range leaves the element bytes as they were; memory goes back
    /// only when the whole block is deleted.
    /// </summary>
    public static void DestroyRange(std.vector_Point* x, Point* _First, Point* _Last)
    {
    }

    public static std.allocator_Point* AllocatorInit(std.allocator_Point* x, std.allocator_Point* __unnamed000)
    {
        return x;
    }

    public static void Deallocate(std.allocator_Point* x, Point* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Multiplies by 12 without a range check of its own; direct callers must keep _Count at or
    /// below 357913941 so that the product fits in uint.
    /// </summary>
    public static Point* Allocate(std.allocator_Point* x, uint _Count)
    {
        return (Point*)@new(_Count * 12);
    }

    public static uint MaxSize(std.vector_pinball* x)
    {
        return 119304647u;
    }

    public static void DestroyRange(std.vector_pinball* x, pinball* _First, pinball* _Last)
    {
    }

    public static std.allocator_pinball* AllocatorInit(std.allocator_pinball* x, std.allocator_pinball* __unnamed000)
    {
        return x;
    }

    public static void Deallocate(std.allocator_pinball* x, pinball* _Ptr, uint __unnamed001)
    {

        delete(_Ptr);
    }

    /// <summary>
    /// 36 bytes per ball; _Count must stay at or below 119304647 so that the product fits in uint.
    /// </summary>
    public static pinball* Allocate(std.allocator_pinball* x, uint _Count)
    {

        return (pinball*)@new(_Count * 36);
    }

    public static uint MaxSize(std.vector_PolygonVertex* x)
    {
        return 268435455u;
    }

    public static void DestroyRange(std.vector_PolygonVertex* x, PolygonVertex* _First, PolygonVertex* _Last)
    {
    }

    public static std.allocator_PolygonVertex* AllocatorInit(std.allocator_PolygonVertex* x, std.allocator_PolygonVertex* __unnamed000)
    {

        return x;
    }

    public static void Deallocate(std.allocator_PolygonVertex* x, PolygonVertex* _Ptr, uint __unnamed001)
    {

        delete(_Ptr);
    }

    public static PolygonVertex* Allocate(std.allocator_PolygonVertex* x, uint _Count)
    {

        return (PolygonVertex*)@new(_Count * 16);
    }

    public static uint MaxSize(std.vector_Lines* x)
    {
        return 178956970u;
    }

    public static void DestroyRange(std.vector_Lines* x, Lines* _First, Lines* _Last)
    {
    }

    public static void Deallocate(std.allocator_Lines* x, Lines* _Ptr, uint __unnamed001)
    {

        delete(_Ptr);
    }

    public static Lines* Allocate(std.allocator_Lines* x, uint _Count)
    {

        return (Lines*)@new(_Count * 24);
    }

    public static uint MaxSize(std.vector_Circle* x)
    {
        return 178956970u;
    }

    public static void DestroyRange(std.vector_Circle* x, Circle* _First, Circle* _Last)
    {
    }

    public static void Deallocate(std.allocator_Circle* x, Circle* _Ptr, uint __unnamed001)
    {

        delete(_Ptr);
    }

    public static Circle* Allocate(std.allocator_Circle* x, uint _Count)
    {

        return (Circle*)@new(_Count * 24);
    }

    public static uint MaxSize(std.vector_Box* x)
    {
        return 153391689u;
    }

    public static void DestroyRange(std.vector_Box* x, Box* _First, Box* _Last)
    {
    }

    public static void Deallocate(std.allocator_Box* x, Box* _Ptr, uint __unnamed001)
    {

        delete(_Ptr);
    }

    public static Box* Allocate(std.allocator_Box* x, uint _Count)
    {

        return (Box*)@new(_Count * 28);
    }

    public static uint MaxSize(std.vector_triangle* x)
    {
        return 82595524u;
    }

    public static void DestroyRange(std.vector_triangle* x, triangle* _First, triangle* _Last)
    {
    }

    public static std.allocator_triangle* AllocatorInit(std.allocator_triangle* x, std.allocator_triangle* __unnamed000)
    {

        return x;
    }

    public static void Deallocate(std.allocator_triangle* x, triangle* _Ptr, uint __unnamed001)
    {

        delete(_Ptr);
    }

    public static triangle* Allocate(std.allocator_triangle* x, uint _Count)
    {

        return (triangle*)@new(_Count * 52);
    }

    public static std.vector_Point.iterator* IteratorInit(std.vector_Point.iterator* x, Point* _Ptr)
    {

        x->ptr = _Ptr;
        return x;
    }

    /// <summary>
    /// _Off counts elements, and pointer arithmetic scales it: an offset of 2 moves 24 bytes for
    /// Point. A negative offset moves back, and nothing checks the result against the vector's
    /// bounds.
    /// </summary>
    public static std.vector_Point.iterator* IteratorAdvance(std.vector_Point.iterator* x, int _Off)
    {

        x->ptr += _Off;
        return x;
    }

    public static Point* Deref(std.vector_Point.const_iterator* x)
    {

        return x->ptr;
    }

    public static std.vector_pinball.iterator* IteratorInit(std.vector_pinball.iterator* x, pinball* _Ptr)
    {

        x->ptr = _Ptr;
        return x;
    }

    /// <summary>
    /// An offset of 3 moves 108 bytes, three 36-byte balls.
    /// </summary>
    public static std.vector_pinball.iterator* IteratorAdvance(std.vector_pinball.iterator* x, int _Off)
    {

        x->ptr += _Off;
        return x;
    }

    public static pinball* Deref(std.vector_pinball.const_iterator* x)
    {

        return x->ptr;
    }

    public static std.vector_PolygonVertex.iterator* IteratorInit(std.vector_PolygonVertex.iterator* x, PolygonVertex* _Ptr)
    {

        x->ptr = _Ptr;
        return x;
    }

    public static std.vector_PolygonVertex.iterator* IteratorAdvance(std.vector_PolygonVertex.iterator* x, int _Off)
    {

        x->ptr += _Off;
        return x;
    }

    public static PolygonVertex* Deref(std.vector_PolygonVertex.const_iterator* x)
    {

        return x->ptr;
    }

    public static std.vector_Lines.const_iterator* IteratorInit(std.vector_Lines.const_iterator* x, Lines* _Ptr)
    {

        x->ptr = _Ptr;
        return x;
    }

    public static Lines* Deref(std.vector_Lines.const_iterator* x)
    {

        return x->ptr;
    }

    public static std.vector_Lines.iterator* IteratorInit(std.vector_Lines.iterator* x, Lines* _Ptr)
    {

        x->ptr = _Ptr;
        return x;
    }

    public static std.vector_Lines.iterator* IteratorAdvance(std.vector_Lines.iterator* x, int _Off)
    {

        x->ptr += _Off;
        return x;
    }

    public static std.vector_Circle.const_iterator* IteratorInit(std.vector_Circle.const_iterator* x, Circle* _Ptr)
    {

        x->ptr = _Ptr;
        return x;
    }

    public static Circle* Deref(std.vector_Circle.const_iterator* x)
    {

        return x->ptr;
    }

    public static std.vector_Circle.iterator* IteratorInit(std.vector_Circle.iterator* x, Circle* _Ptr)
    {

        x->ptr = _Ptr;
        return x;
    }

    public static std.vector_Circle.iterator* IteratorAdvance(std.vector_Circle.iterator* x, int _Off)
    {

        x->ptr += _Off;
        return x;
    }

    public static std.vector_Box.const_iterator* IteratorInit(std.vector_Box.const_iterator* x, Box* _Ptr)
    {

        x->ptr = _Ptr;
        return x;
    }

    public static Box* Deref(std.vector_Box.const_iterator* x)
    {

        return x->ptr;
    }

    public static std.vector_Box.iterator* IteratorInit(std.vector_Box.iterator* x, Box* _Ptr)
    {

        x->ptr = _Ptr;
        return x;
    }

    public static std.vector_Box.iterator* IteratorAdvance(std.vector_Box.iterator* x, int _Off)
    {

        x->ptr += _Off;
        return x;
    }

    public static std.vector_triangle.iterator* IteratorInit(std.vector_triangle.iterator* x, triangle* _Ptr)
    {

        x->ptr = _Ptr;
        return x;
    }

    public static std.vector_triangle.iterator* IteratorAdvance(std.vector_triangle.iterator* x, int _Off)
    {

        x->ptr += _Off;
        return x;
    }

    public static triangle* Deref(std.vector_triangle.const_iterator* x)
    {

        return x->ptr;
    }

    /// <summary>
    /// Starts empty and inline, then measures _Ptr with strlen and hands that length to
    /// StringAssign, so _Ptr must be zero-terminated; an empty C string gives length 0.
    /// </summary>
    public static std.basic_string* StringInit(std.basic_string* x, sbyte* _Ptr)
    {
        x->res = 15;
        x->size = 0;
        x->bx.buf[0] = 0;
        uint length = Module.strlen(_Ptr);
        StringAssign(x, _Ptr, length);
        return x;
    }

    /// <summary>
    /// 4294967294 is uint.MaxValue minus 1, one below the limit that MaxSize(std.allocator_char*)
    /// reports.
    /// </summary>
    public static uint MaxSize(std.basic_string* x)
    {
        return 4294967294u;
    }

    /// <summary>
    /// Each allocator limit equals its vector's limit: uint.MaxValue divided by the element size
    /// used in Allocate, rounded down.
    /// </summary>
    public static uint MaxSize(std.allocator_Point* x)
    {
        return 357913941u;
    }

    public static uint MaxSize(std.allocator_pinball* x)
    {
        return 119304647u;
    }

    public static uint MaxSize(std.allocator_PolygonVertex* x)
    {
        return 268435455u;
    }

    public static uint MaxSize(std.allocator_Lines* x)
    {
        return 178956970u;
    }

    public static uint MaxSize(std.allocator_Circle* x)
    {
        return 178956970u;
    }

    public static uint MaxSize(std.allocator_Box* x)
    {
        return 153391689u;
    }

    public static uint MaxSize(std.allocator_triangle* x)
    {
        return 82595524u;
    }

    /// <summary>
    /// Counts the elements from _Right to x, negative when x comes first: x five Points past _Right
    /// gives 5. The cast to int is exact while the distance fits in int.
    /// </summary>
    public static int IteratorDistance(std.vector_Point.const_iterator* x, std.vector_Point.const_iterator* _Right)
    {
        return (int)(x->ptr - _Right->ptr);
    }

    public static std.vector_Point.const_iterator* IteratorInit(std.vector_Point.const_iterator* x, Point* _Ptr)
    {
        x->ptr = _Ptr;
        return x;
    }

    public static int IteratorDistance(std.vector_pinball.const_iterator* x, std.vector_pinball.const_iterator* _Right)
    {
        return (int)(x->ptr - _Right->ptr);
    }

    public static std.vector_pinball.const_iterator* IteratorInit(std.vector_pinball.const_iterator* x, pinball* _Ptr)
    {
        x->ptr = _Ptr;
        return x;
    }

    public static int IteratorDistance(std.vector_PolygonVertex.const_iterator* x, std.vector_PolygonVertex.const_iterator* _Right)
    {
        return (int)(x->ptr - _Right->ptr);
    }

    public static std.vector_PolygonVertex.const_iterator* IteratorInit(std.vector_PolygonVertex.const_iterator* x, PolygonVertex* _Ptr)
    {
        x->ptr = _Ptr;
        return x;
    }

    public static int IteratorDistance(std.vector_Lines.const_iterator* x, std.vector_Lines.const_iterator* _Right)
    {
        return (int)(x->ptr - _Right->ptr);
    }

    public static int IteratorDistance(std.vector_Circle.const_iterator* x, std.vector_Circle.const_iterator* _Right)
    {
        return (int)(x->ptr - _Right->ptr);
    }

    public static int IteratorDistance(std.vector_Box.const_iterator* x, std.vector_Box.const_iterator* _Right)
    {
        return (int)(x->ptr - _Right->ptr);
    }

    public static std.vector_triangle.const_iterator* IteratorInit(std.vector_triangle.const_iterator* x, triangle* _Ptr)
    {
        x->ptr = _Ptr;
        return x;
    }

    public static int IteratorDistance(std.vector_triangle.const_iterator* x, std.vector_triangle.const_iterator* _Right)
    {
        return (int)(x->ptr - _Right->ptr);
    }

    /// <summary>
    /// The length comes from strlen, so _Ptr must be terminated by 0. The result is whatever
    /// StringAssign returns.
    /// </summary>
    public static std.basic_string* StringAssign(std.basic_string* x, sbyte* _Ptr)
    {
        uint length = Module.strlen(_Ptr);

        return StringAssign(x, _Ptr, length);
    }

    public static std.allocator_char* AllocatorInit(std.allocator_char* x)
    {
        return x;
    }

    /// <summary>
    /// One byte per character, so _Count is both the element count and the byte count.
    /// </summary>
    public static sbyte* Allocate(std.allocator_char* x, uint _Count)
    {
        return (sbyte*)@new(_Count);
    }

    /// <summary>
    /// uint.MaxValue, since each character takes one byte.
    /// </summary>
    public static uint MaxSize(std.allocator_char* x)
    {
        return uint.MaxValue;
    }

    /// <summary>
    /// Tests whether _Ptr lies in the used part [start, start + size). With size 5, start + 4 is
    /// inside and start + 5, the terminator's slot, is not. An empty string contains no address.
    /// </summary>
    public static bool StringInside(std.basic_string* x, sbyte* _Ptr)
    {
        sbyte* start;

        if (x->res >= 16)
            start = x->bx.ptr;
        else
            start = x->bx.buf;
        if (_Ptr >= start && _Ptr < start + x->size)
            return true;
        return false;
    }

    /// <summary>
    /// Passes the vector as its allocator through a pointer cast and returns UninitializedCopy's
    /// result unchanged.
    /// </summary>
    public static Lines* ContainerUcopy(std.vector_Lines* x, std.vector_Lines.const_iterator _First, std.vector_Lines.const_iterator _Last, Lines* _Ptr)
    {
        return UninitializedCopy(_First, _Last, _Ptr, (std.allocator_Lines*)x);
    }

    public static Circle* ContainerUcopy(std.vector_Circle* x, std.vector_Circle.const_iterator _First, std.vector_Circle.const_iterator _Last, Circle* _Ptr)
    {
        return UninitializedCopy(_First, _Last, _Ptr, (std.allocator_Circle*)x);
    }

    public static Box* ContainerUcopy(std.vector_Box* x, std.vector_Box.const_iterator _First, std.vector_Box.const_iterator _Last, Box* _Ptr)
    {
        return UninitializedCopy(_First, _Last, _Ptr, (std.allocator_Box*)x);
    }

    /// <summary>
    /// The default tag carries no data and only selects the five-argument overload.
    /// </summary>
    public static void UninitializedFill(Point* _First, uint _Count, Point* _Val, std.allocator_Point* _Al)
    {
        UninitializedFill(_First, _Count, _Val, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static void UninitializedFill(pinball* _First, uint _Count, pinball* _Val, std.allocator_pinball* _Al)
    {
        UninitializedFill(_First, _Count, _Val, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static void UninitializedFill(PolygonVertex* _First, uint _Count, PolygonVertex* _Val, std.allocator_PolygonVertex* _Al)
    {
        UninitializedFill(_First, _Count, _Val, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static void UninitializedFill(Lines* _First, uint _Count, Lines* _Val, std.allocator_Lines* _Al)
    {
        UninitializedFill(_First, _Count, _Val, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static void UninitializedFill(Circle* _First, uint _Count, Circle* _Val, std.allocator_Circle* _Al)
    {
        UninitializedFill(_First, _Count, _Val, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static void UninitializedFill(Box* _First, uint _Count, Box* _Val, std.allocator_Box* _Al)
    {
        UninitializedFill(_First, _Count, _Val, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static void UninitializedFill(triangle* _First, uint _Count, triangle* _Val, std.allocator_triangle* _Al)
    {
        UninitializedFill(_First, _Count, _Val, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Does nothing; no memory is touched when a range is discarded.
    /// </summary>
    public static void DestroyRange(Point* _First, Point* _Last, std.allocator_Point* _Al)
    {
    }

    /// <summary>
    /// Passes the vector as its allocator and uses the default tag to reach the five-argument
    /// UninitializedMove.
    /// </summary>
    public static Point* ContainerUmove(std.vector_Point* x, Point* _First, Point* _Last, Point* _Ptr)
    {
        return UninitializedMove(_First, _Last, _Ptr, (std.allocator_Point*)x, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static Point* MoveRange(Point* _First, Point* _Last, Point* _Dest)
    {
        return MoveRange(_First, _Last, _Dest, default(std._Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// The second argument only selects the overload by its type; its value is not used.
    /// </summary>
    public static Point* Allocate(uint _Count, Point* __unnamed001)
    {
        return (Point*)@new(_Count * 12);
    }

    public static void DestroyRange(pinball* _First, pinball* _Last, std.allocator_pinball* _Al)
    {
    }

    public static pinball* ContainerUmove(std.vector_pinball* x, pinball* _First, pinball* _Last, pinball* _Ptr)
    {
        return UninitializedMove(_First, _Last, _Ptr, (std.allocator_pinball*)x, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static pinball* MoveRange(pinball* _First, pinball* _Last, pinball* _Dest)
    {
        return MoveRange(_First, _Last, _Dest, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static pinball* Allocate(uint _Count, pinball* __unnamed001)
    {
        return (pinball*)@new(_Count * 36);
    }

    public static void DestroyRange(PolygonVertex* _First, PolygonVertex* _Last, std.allocator_PolygonVertex* _Al)
    {
    }

    public static PolygonVertex* ContainerUmove(std.vector_PolygonVertex* x, PolygonVertex* _First, PolygonVertex* _Last, PolygonVertex* _Ptr)
    {
        return UninitializedMove(_First, _Last, _Ptr, (std.allocator_PolygonVertex*)x, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static PolygonVertex* MoveRange(PolygonVertex* _First, PolygonVertex* _Last, PolygonVertex* _Dest)
    {
        return MoveRange(_First, _Last, _Dest, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static PolygonVertex* Allocate(uint _Count, PolygonVertex* __unnamed001)
    {
        return (PolygonVertex*)@new(_Count * 16);
    }

    public static void DestroyRange(Lines* _First, Lines* _Last, std.allocator_Lines* _Al)
    {
    }

    public static Lines* ContainerUmove(std.vector_Lines* x, Lines* _First, Lines* _Last, Lines* _Ptr)
    {
        return UninitializedMove(_First, _Last, _Ptr, (std.allocator_Lines*)x, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static Lines* MoveRange(Lines* _First, Lines* _Last, Lines* _Dest)
    {
        return MoveRange(_First, _Last, _Dest, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static Lines* Allocate(uint _Count, Lines* __unnamed001)
    {
        return (Lines*)@new(_Count * 24);
    }

    public static void DestroyRange(Circle* _First, Circle* _Last, std.allocator_Circle* _Al)
    {
    }

    public static Circle* ContainerUmove(std.vector_Circle* x, Circle* _First, Circle* _Last, Circle* _Ptr)
    {
        return UninitializedMove(_First, _Last, _Ptr, (std.allocator_Circle*)x, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static Circle* MoveRange(Circle* _First, Circle* _Last, Circle* _Dest)
    {
        return MoveRange(_First, _Last, _Dest, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static Circle* Allocate(uint _Count, Circle* __unnamed001)
    {
        return (Circle*)@new(_Count * 24);
    }

    public static void DestroyRange(Box* _First, Box* _Last, std.allocator_Box* _Al)
    {
    }

    public static Box* ContainerUmove(std.vector_Box* x, Box* _First, Box* _Last, Box* _Ptr)
    {
        return UninitializedMove(_First, _Last, _Ptr, (std.allocator_Box*)x, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static Box* MoveRange(Box* _First, Box* _Last, Box* _Dest)
    {
        return MoveRange(_First, _Last, _Dest, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static Box* Allocate(uint _Count, Box* __unnamed001)
    {
        return (Box*)@new(_Count * 28);
    }

    public static void DestroyRange(triangle* _First, triangle* _Last, std.allocator_triangle* _Al)
    {
    }

    public static triangle* ContainerUmove(std.vector_triangle* x, triangle* _First, triangle* _Last, triangle* _Ptr)
    {
        return UninitializedMove(_First, _Last, _Ptr, (std.allocator_triangle*)x, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static triangle* MoveRange(triangle* _First, triangle* _Last, triangle* _Dest)
    {
        return MoveRange(_First, _Last, _Dest, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static triangle* Allocate(uint _Count, triangle* __unnamed001)
    {
        return (triangle*)@new(_Count * 52);
    }

    /// <summary>
    /// _Count bytes, one per character, with no element-size multiplication.
    /// </summary>
    public static sbyte* Allocate(uint _Count, sbyte* __unnamed001)
    {
        return (sbyte*)@new(_Count);
    }

    /// <summary>
    /// Forwards with a default tag; the iterators are passed by value, so the callee works on
    /// copies of the positions.
    /// </summary>
    public static Lines* UninitializedCopy(std.vector_Lines.const_iterator _First, std.vector_Lines.const_iterator _Last, Lines* _Dest, std.allocator_Lines* _Al)
    {
        return UninitializedCopy(_First, _Last, _Dest, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static Circle* UninitializedCopy(std.vector_Circle.const_iterator _First, std.vector_Circle.const_iterator _Last, Circle* _Dest, std.allocator_Circle* _Al)
    {
        return UninitializedCopy(_First, _Last, _Dest, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static Box* UninitializedCopy(std.vector_Box.const_iterator _First, std.vector_Box.const_iterator _Last, Box* _Dest, std.allocator_Box* _Al)
    {
        return UninitializedCopy(_First, _Last, _Dest, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Both arguments only choose the overload; the result is a default tag, which steers callers
    /// to the overloads that take std._Nonscalar_ptr_iterator_tag.
    /// </summary>
    public static std._Nonscalar_ptr_iterator_tag PtrCategory(Point** __unnamed000, Point** __unnamed001)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    public static std._Nonscalar_ptr_iterator_tag PtrCategory(pinball** __unnamed000, pinball** __unnamed001)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    public static std._Nonscalar_ptr_iterator_tag PtrCategory(PolygonVertex** __unnamed000, PolygonVertex** __unnamed001)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    public static std._Nonscalar_ptr_iterator_tag PtrCategory(Lines** __unnamed000, Lines** __unnamed001)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    public static std._Nonscalar_ptr_iterator_tag PtrCategory(Circle** __unnamed000, Circle** __unnamed001)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    public static std._Nonscalar_ptr_iterator_tag PtrCategory(Box** __unnamed000, Box** __unnamed001)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    public static std._Nonscalar_ptr_iterator_tag PtrCategory(triangle** __unnamed000, triangle** __unnamed001)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Does nothing for any range, so the tag has no effect on its outcome.
    /// </summary>
    public static void DestroyRange(Point* _First, Point* _Last, std.allocator_Point* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
    }

    public static Point* UninitializedMove(Point* _First, Point* _Last, Point* _Dest, std.allocator_Point* _Al)
    {
        return UninitializedMove(_First, _Last, _Dest, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static void DestroyRange(pinball* _First, pinball* _Last, std.allocator_pinball* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
    }

    public static pinball* UninitializedMove(pinball* _First, pinball* _Last, pinball* _Dest, std.allocator_pinball* _Al)
    {
        return UninitializedMove(_First, _Last, _Dest, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static void DestroyRange(PolygonVertex* _First, PolygonVertex* _Last, std.allocator_PolygonVertex* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {

    }

    public static PolygonVertex* UninitializedMove(PolygonVertex* _First, PolygonVertex* _Last, PolygonVertex* _Dest, std.allocator_PolygonVertex* _Al)
    {
        return UninitializedMove(_First, _Last, _Dest, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static void DestroyRange(Lines* _First, Lines* _Last, std.allocator_Lines* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {

    }

    public static Lines* UninitializedMove(Lines* _First, Lines* _Last, Lines* _Dest, std.allocator_Lines* _Al)
    {
        return UninitializedMove(_First, _Last, _Dest, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static void DestroyRange(Circle* _First, Circle* _Last, std.allocator_Circle* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {

    }

    public static Circle* UninitializedMove(Circle* _First, Circle* _Last, Circle* _Dest, std.allocator_Circle* _Al)
    {
        return UninitializedMove(_First, _Last, _Dest, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }
    public static void DestroyRange(Box* _First, Box* _Last, std.allocator_Box* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {

    }
        
    public static Box* UninitializedMove(Box* _First, Box* _Last, Box* _Dest, std.allocator_Box* _Al)
    {
        return UninitializedMove(_First, _Last, _Dest, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static void DestroyRange(triangle* _First, triangle* _Last, std.allocator_triangle* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {

    }
        
    public static triangle* UninitializedMove(triangle* _First, triangle* _Last, triangle* _Dest, std.allocator_triangle* _Al)
    {
        return UninitializedMove(_First, _Last, _Dest, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }
    
    /// <summary>
    /// Does nothing, which is why freeing a container needs no loop over its elements.
    /// </summary>
    public static void DestroyElement(std.allocator_Point* x, Point* _Ptr)
    {

    }
    
    public static void DestroyElement(std.allocator_pinball* x, pinball* _Ptr)
    {

    }
    
    public static void DestroyElement(std.allocator_PolygonVertex* x, PolygonVertex* _Ptr)
    {

    }
    
    public static void DestroyElement(std.allocator_Lines* x, Lines* _Ptr)
    {
    }
    
    public static void DestroyElement(std.allocator_Circle* x, Circle* _Ptr)
    {

    }
    
    public static void DestroyElement(std.allocator_Box* x, Box* _Ptr)
    {
    }
    public static void DestroyElement(std.allocator_triangle* x, triangle* _Ptr)
    {

    }
    /// <summary>
    /// Chooses the same tag for const_iterator ranges as for raw pointer ranges.
    /// </summary>
    public static std._Nonscalar_ptr_iterator_tag PtrCategory(std.vector_Lines.const_iterator* __unnamed000, Lines** __unnamed001)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }
    public static std._Nonscalar_ptr_iterator_tag PtrCategory(std.vector_Circle.const_iterator* __unnamed000, Circle** __unnamed001)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }
    public static std._Nonscalar_ptr_iterator_tag PtrCategory(std.vector_Box.const_iterator* __unnamed000, Box** __unnamed001)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }
    /// <summary>
    /// Does nothing; the element memory stays as it was until its block is deleted.
    /// </summary>
    public static void DestroyObject(Point* _Ptr)
    {
    }
    public static void DestroyObject(pinball* _Ptr)
    {
    }
    public static void DestroyObject(PolygonVertex* _Ptr)
    {
    }
    public static void DestroyObject(Lines* _Ptr)
    {
    }
    public static void DestroyObject(Circle* _Ptr)
    {
    }
    public static void DestroyObject(Box* _Ptr)
    {
    }
    public static void DestroyObject(triangle* _Ptr)
    {
    }
    /// <summary>
    /// Moves one element forward and returns the same iterator, so calls can be chained; together
    /// with IteratorNotEqual a loop runs from begin until it meets end.
    /// </summary>
    public static std.vector_Lines.const_iterator* IteratorIncrement(std.vector_Lines.const_iterator* x)
    {
        x->ptr++;
        return x;
    }
    public static bool IteratorNotEqual(std.vector_Lines.const_iterator* x, std.vector_Lines.const_iterator* _Right)
    {
        return x->ptr != _Right->ptr;
    }
    public static std.vector_Circle.const_iterator* IteratorIncrement(std.vector_Circle.const_iterator* x)
    {
        x->ptr++;
        return x;
    }
    public static bool IteratorNotEqual(std.vector_Circle.const_iterator* x, std.vector_Circle.const_iterator* _Right)
    {
        return x->ptr != _Right->ptr;
    }
    public static std.vector_Box.const_iterator* IteratorIncrement(std.vector_Box.const_iterator* x)
    {
        x->ptr++;
        return x;
    }
    public static bool IteratorNotEqual(std.vector_Box.const_iterator* x, std.vector_Box.const_iterator* _Right)
    {
        return x->ptr != _Right->ptr;
    }
    /// <summary>
    /// Compares addresses only, so iterators from different vectors compare equal only when they
    /// point at the same memory.
    /// </summary>
    public static bool IteratorEqual(std.vector_Lines.const_iterator* x, std.vector_Lines.const_iterator* _Right)
    {
        return x->ptr == _Right->ptr;
    }
    public static bool IteratorEqual(std.vector_Circle.const_iterator* x, std.vector_Circle.const_iterator* _Right)
    {
        return x->ptr == _Right->ptr;
    }
    public static bool IteratorEqual(std.vector_Box.const_iterator* x, std.vector_Box.const_iterator* _Right)
    {
        return x->ptr == _Right->ptr;
    }

    /// <summary>
    /// Until they are created elsewhere, the bitmap, memory DC, pixel pointer and bitmap info hold
    /// null; hdc is the window DC that frames are copied to.
    /// </summary>
    public static Rendering* RenderingInit(Rendering* x, int width, int height, HDC__* hdc)
    {
        x->width = width;
        x->height = height;
        x->bitmap = null;
        x->memDC = null;
        x->bits = null;
        x->bitmapInfo = null;
        x->hdc = hdc;
        return x;
    }

    public static void RenderingResize(Rendering* x, int width, int height)
    {
        // SelectObject returns the bitmap it replaces, the frame bitmap. Deselecting it first is
        // required, because GDI does not delete a bitmap that is still selected into a DC.
        void* current = Module.SelectObject(x->memDC, x->oldBitmap);
        x->bitmap = current;
        Module.DeleteObject(current);
        // The memory DC goes after its bitmap; the window DC in hdc is kept and used again.
        Module.DeleteDC(x->memDC);
        x->width = width;
        x->height = height;
        // The width and height must be set before RenderingCreate(x), which runs after the old DC
        // and bitmap are gone.
        RenderingCreate(x);
    }
    /// <summary>
    /// The same teardown as RenderingResize without creating replacements; width, height and hdc
    /// keep their values.
    /// </summary>
    public static void RenderingRelease(Rendering* x)
    {
        void* current = Module.SelectObject(x->memDC, x->oldBitmap);
        x->bitmap = current;
        Module.DeleteObject(current);
        Module.DeleteDC(x->memDC);
    }

    public static void RenderingDestroy(Rendering* x)
    {

    }

    /// <summary>
    /// Each of the four chains picks the extreme value of one axis among a, b and c. Ties fall
    /// through to a later vertex with the same value, so the stored bound is still exact. For x
    /// values 4, 4 and 9 the first test holds and vminx is 4; for 9, 4 and 4 both tests fail and c
    /// gives 4.
    /// </summary>
    public static void TriangleCalcBounds(triangle* x)
    {
        if (x->a.x <= x->b.x && x->a.x < x->c.x)
            x->vminx = x->a.x;
        else if (x->b.x < x->c.x && x->b.x < x->a.x)
            x->vminx = x->b.x;
        else
            x->vminx = x->c.x;

        if (x->a.x >= x->b.x && x->a.x > x->c.x)
            x->vmaxx = x->a.x;
        else if (x->b.x > x->c.x && x->b.x > x->a.x)
            x->vmaxx = x->b.x;
        else
            x->vmaxx = x->c.x;

        if (x->a.y <= x->b.y && x->a.y < x->c.y)
            x->vminy = x->a.y;
        else if (x->b.y < x->c.y && x->b.y < x->a.y)
            x->vminy = x->b.y;
        else
            x->vminy = x->c.y;

        if (x->a.y >= x->b.y && x->a.y > x->c.y)
            x->vmaxy = x->a.y;
        else if (x->b.y > x->c.y && x->b.y > x->a.y)
            x->vmaxy = x->b.y;
        else
            x->vmaxy = x->c.y;
    }

    /// <summary>
    /// Returns false only when b.x is strictly greater than both a.x and c.x; a tie for the largest
    /// x counts as not rightmost, so a.x 5, b.x 5, c.x 2 gives true.
    /// </summary>
    public static bool TriangleV2NotRightmost(triangle* x)
    {
        if (x->b.x > x->a.x && x->b.x > x->c.x)
            return false;
        return true;
    }

    /// <summary>
    /// Three compare-and-swap steps leave a.y ≤ b.y ≤ c.y, and each x moves with its y. For y
    /// values 30, 10, 20, the first step gives 10, 30, 20, the second changes nothing and the third
    /// gives 10, 20, 30. Equal y values are never swapped.
    /// </summary>
    public static void TriangleSortVertices(triangle* x)
    {
        float temp;

        // After this step a.y ≤ b.y.
        if (x->a.y > x->b.y)
        {
            temp = x->a.x;
            x->a.x = x->b.x;
            x->b.x = temp;
            temp = x->a.y;
            x->a.y = x->b.y;
            x->b.y = temp;
        }
        // After this step a holds the smallest y of all three vertices.
        if (x->a.y > x->c.y)
        {
            temp = x->a.x;
            x->a.x = x->c.x;
            x->c.x = temp;
            temp = x->a.y;
            x->a.y = x->c.y;
            x->c.y = temp;
        }
        // Orders the remaining pair, b and c.
        if (x->c.y < x->b.y)
        {
            temp = x->c.x;
            x->c.x = x->b.x;
            x->b.x = temp;
            temp = x->c.y;
            x->c.y = x->b.y;
            x->b.y = temp;
        }
    }

    /// <summary>
    /// Rounds half up, for negative values too. For example, 2.5 gives 3, -2.5 gives -2 and -1.7
    /// gives -2.
    /// </summary>
    public static int Round(float x)
    {
        // x is widened to double because 0.5 is a double literal; Math.Floor then drops the
        // fraction before the int cast.
        return (int)Math.Floor(x + 0.5);
    }
    /// <summary>
    /// Stores the displacement from start to end, not either point: from (1, 2) to (4, 6) this
    /// gives (3, 4).
    /// </summary>
    public static VECTOR* VectorInit(VECTOR* x, float startx, float starty, float endx, float endy)
    {
        x->i = endx - startx;
        x->j = endy - starty;
        return x;
    }
    public static VECTOR* VectorInit(VECTOR* x, float vali, float valj)
    {
        x->i = vali;
        x->j = valj;
        return x;
    }

    /// <summary>
    /// Dot product with (othervecx, othervecy): (3, 4) with (2, 1) gives 10, and perpendicular
    /// directions give 0.
    /// </summary>
    public static float VectorDot(VECTOR* x, float othervecx, float othervecy)
    {
        return x->j * othervecy + x->i * othervecx;
    }

    /// <summary>
    /// (3, 4) gives 5; the sum of squares goes through Math.Sqrt in double and is narrowed to
    /// float.
    /// </summary>
    public static float VectorLength(VECTOR* x)
    {
        return (float)Math.Sqrt(x->i * x->i + x->j * x->j);
    }
    
    /// <summary>
    /// Divides by the length through one reciprocal and two multiplications: (3, 4) has length 5,
    /// so both components are multiplied by 0.2, giving (0.6, 0.8). A zero vector gives 1 / 0 =
    /// infinity and then 0 times infinity, so both components become NaN.
    /// </summary>
    public static void VectorNormalize(VECTOR* x)
    {
        float invmag;
        float i = x->i;
        float j = x->j;
        float mag = (float)Math.Sqrt(i * i + j * j);
        invmag = 1.0f / mag;
        x->i = invmag * x->i;
        x->j = invmag * x->j;
    }

    /// <summary>
    /// Reverses the direction and keeps the length: (0.6, 0.8) becomes (-0.6, -0.8).
    /// </summary>
    public static void VectorNegate(VECTOR* x)
    {
        x->i *= -1.0f;
        x->j *= -1.0f;
    }
}
