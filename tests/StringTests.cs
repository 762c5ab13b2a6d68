/*
 * Checks Module's small-string layout: up to 15 characters sit in the inline buffer and longer
 * text moves to a heap block. Copies get their own storage, and assignment may take its source
 * from inside the string's own text. Text reads exactly StringSize bytes from StringPtr, so it
 * does not rely on the terminator.
 */
using System.Runtime.InteropServices;
using Xunit;

public unsafe class StringTests
{
    static string Text(std.basic_string* x)
    {
        return Marshal.PtrToStringUTF8((nint)Module.StringPtr(x), (int)Module.StringSize(x));
    }

    [Fact]
    public void ShortTextStaysInTheBuffer()
    {
        std.basic_string s;
        fixed (byte* text = "fifteen chars.."u8)
            Module.StringInit(&s, (sbyte*)text);
        Assert.Equal("fifteen chars..", Text(&s));
        Assert.Equal(15u, s.res);
        // 15 characters plus the terminator at buf[15] fill all 16 bytes.
        Assert.True(Module.StringPtr(&s) == s.bx.buf && s.bx.buf[15] == 0);

        std.basic_string copy;
        Module.StringInit(&copy, &s);
        Assert.Equal("fifteen chars..", Text(&copy));
        Assert.True(Module.StringPtr(&copy) != Module.StringPtr(&s));
    }

    [Fact]
    public void LongTextMovesToTheHeap()
    {
        std.basic_string s;
        fixed (byte* text = "short"u8)
            Module.StringInit(&s, (sbyte*)text);
        fixed (byte* text = "more than fifteen characters"u8)
            Module.StringAssign(&s, (sbyte*)text);
        Assert.Equal("more than fifteen characters", Text(&s));
        Assert.True(s.res >= 16 && Module.StringPtr(&s) == s.bx.ptr);
        Assert.Equal(0, Module.StringPtr(&s)[28]);

        std.basic_string copy;
        Module.StringInit(&copy, &s);
        Assert.Equal("more than fifteen characters", Text(&copy));
        Assert.True(Module.StringPtr(&copy) != Module.StringPtr(&s));

        Module.StringTidy(&s);
        // StringTidy returns the string to the empty inline form.
        Assert.Equal((0u, 15u, (sbyte)0), (s.size, s.res, s.bx.buf[0]));
    }

    [Fact]
    public void AssignsFromInsideItsOwnText()
    {
        std.basic_string s;
        fixed (byte* text = "more than fifteen characters"u8)
            Module.StringInit(&s, (sbyte*)text);
        sbyte* inside = Module.StringPtr(&s) + 10;
        Assert.True(Module.StringInside(&s, inside));
        // StringPtr + 28 is the terminator, one past the last character, so it is not inside.
        Assert.False(Module.StringInside(&s, Module.StringPtr(&s) + 28));

        Module.StringAssign(&s, inside);
        // Skipping the 10 characters "more than " leaves 18, still heap-sized; skipping "fifteen "
        // then leaves 10.
        Assert.Equal("fifteen characters", Text(&s));
        Module.StringAssign(&s, Module.StringPtr(&s) + 8);
        Assert.Equal("characters", Text(&s));
    }
}
