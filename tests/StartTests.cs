/*
 * Runs the built program as a child process and checks that it ends cleanly once its input closes.
 * It then drives the window procedure, frame buffer and frame limiter directly. DWinProc reads the
 * global Module.rendering, so the resize test sets it only around the one call meant to resize.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public unsafe class StartTests
{
    [Fact]
    public void ProgramEndsWhenItsInputEnds()
    {
        ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Program.dll"));
        start.RedirectStandardInput = true;
        start.RedirectStandardError = true;
        using (Process program = Process.Start(start))
        {
            // Closing input at once makes the program reach end of input. Reading all of standard
            // error before waiting keeps the child from blocking on a full pipe.
            program.StandardInput.Close();
            string report = program.StandardError.ReadToEnd();
            Assert.True(program.WaitForExit(30000));
            Assert.Equal(0, program.ExitCode);
            Assert.Contains("opened, 640x480", report);
            Assert.Contains("closed", report);
        }
    }

    [Fact]
    public void DWinProcQuitsOnDestroyAndResizesTheFrameBuffer()
    {
        tagMSG msg;
        // Message 2 is WM_DESTROY. PeekMessageA with PM_REMOVE (1) must then find WM_QUIT, 0x12,
        // with exit code 0.
        Module.DWinProc(null, 2, 0, 0);
        Assert.Equal(1, Module.PeekMessageA(&msg, null, 0, 0, 1));
        Assert.Equal((0x12u, 0u), (msg.message, msg.wParam));

        Rendering rendering;
        Module.RenderingInit(&rendering, 4, 3, null);
        Module.RenderingCreate(&rendering);
        Assert.True(rendering.memDC != null && rendering.bitmap != null && rendering.bits != null);
        tagBITMAPINFOHEADER* header = &rendering.bitmapInfo->bmiHeader;
        Assert.Equal((4, -3, (ushort)32, 0u), (header->biWidth, header->biHeight, header->biBitCount, header->biCompression));

        // WM_SIZE before the program's Rendering exists changes nothing.
        Module.DWinProc(null, 5, 0, (7 << 16) | 8);
        Assert.Equal((4, 3), (rendering.width, rendering.height));

        Module.rendering = &rendering;
        // lParam holds width 8 in the low word and height 7 in the high word. The negative
        // biHeight marks a top-down DIB.
        Module.DWinProc(null, 5, 0, (7 << 16) | 8);
        Module.rendering = null;
        Assert.Equal((8, 7), (rendering.width, rendering.height));
        Assert.Equal((8, -7), (header->biWidth, header->biHeight));
        Assert.True(rendering.bits != null);
        ((uint*)rendering.bits)[8 * 7 - 1] = 0xFF0000;

        Module.RenderingRelease(&rendering);
    }

    [Fact]
    public void LFRGivesOneFramePerInterval()
    {
        // Waits for the first true, so the immediate second call falls in the same interval.
        while (!Module.LFR(60))
            Module.Sleep(1);
        Assert.False(Module.LFR(60));

        Module.lastFrameTick = Module.GetTickCount() - 100000;
        Assert.False(Module.LFR(0));
    }
}
