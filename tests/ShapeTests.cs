/*
 * Checks Module's shape arithmetic with numbers whose results are exact or nearly so. It covers
 * vector construction, length, dot product and normalizing, and a ball's start and one step of
 * movement. It also covers a triangle's bounds, half-size offsets, vertex order by y and an x
 * comparison, plus rounding and a box placed around a point by its offsets.
 */
using Xunit;

public unsafe class ShapeTests
{
    [Fact]
    public void VectorMath()
    {
        VECTOR v;
        Module.VectorInit(&v);
        Assert.Equal((0.0f, 0.0f), (v.i, v.j));

        // The four-argument form takes the difference from (1, 2) to (4, 6), giving (3, 4) and a
        // length of exactly 5. (3, 4)·(1, 2) = 3 + 8 = 11, and (−4, 3) is perpendicular, giving 0.
        Module.VectorInit(&v, 1.0f, 2.0f, 4.0f, 6.0f);
        Assert.Equal((3.0f, 4.0f), (v.i, v.j));
        Assert.Equal(5.0f, Module.VectorLength(&v));
        Assert.Equal(11.0f, Module.VectorDot(&v, 1.0f, 2.0f));
        Assert.Equal(0.0f, Module.VectorDot(&v, -4.0f, 3.0f));

        Module.VectorNormalize(&v);
        Assert.Equal(0.6f, v.i, 5);
        Assert.Equal(0.8f, v.j, 5);

        Module.VectorInit(&v, 2.0f, -1.0f);
        Module.VectorNegate(&v);
        Assert.Equal((-2.0f, 1.0f), (v.i, v.j));
    }

    [Fact]
    public void BallsStartAndMove()
    {
        Module.UseRedColor();
        pinball ball;
        // The velocity is the unit vector from origin (10, 20) toward p1 (13, 24): (3, 4) / 5.
        Module.PinballInit(&ball, 10.0f, 20.0f, 13.0f, 24.0f, Module.color, 2.0f, 5.0f);
        Assert.Equal((10.0f, 20.0f, 5.0f), (ball.origin.x, ball.origin.y, ball.rad));
        Assert.Equal((255, 0, 0), (ball.color.r, ball.color.g, ball.color.b));
        Assert.Equal(0.6f, ball.velocity.i, 5);
        Assert.Equal(0.8f, ball.velocity.j, 5);

        // One move adds velocity times speed 2 to the origin: 10 + 1.2 and 20 + 1.6. p1 ends 5
        // right of and 5 below the new origin.
        Module.PinballMove(&ball);
        Assert.Equal(11.2f, ball.origin.x, 5);
        Assert.Equal(21.6f, ball.origin.y, 5);
        Assert.Equal(16.2f, ball.p1.x, 5);
        Assert.Equal(26.6f, ball.p1.y, 5);

        // The default ball starts at the origin and moves (5, 5) times its speed 5.
        Module.PinballInit(&ball);
        Assert.Equal((0.0f, 0.0f, 0.0f), (ball.origin.x, ball.origin.y, ball.rad));
        Module.PinballMove(&ball);
        Assert.Equal((25.0f, 25.0f), (ball.origin.x, ball.origin.y));
    }

    /// <summary>
    /// Only the vertices are set; bounds and offsets stay 0 until the Calc methods run.
    /// </summary>
    static triangle Triangle(float ax, float ay, float bx, float by, float cx, float cy)
    {
        triangle t = default(triangle);
        t.a.x = ax; t.a.y = ay; t.b.x = bx; t.b.y = by; t.c.x = cx; t.c.y = cy;
        return t;
    }

    [Fact]
    public void TriangleBoundsTakeTiedVertices()
    {
        triangle t = Triangle(0, 0, 0, 10, 10, 10);
        Module.TriangleCalcBounds(&t);
        Assert.Equal((0.0f, 10.0f, 0.0f, 10.0f), (t.vminx, t.vmaxx, t.vminy, t.vmaxy));

        // A vertex given twice, (10, 7), still gives a 7-by-7 box starting at (3, 0).
        t = Triangle(10, 7, 10, 7, 3, 0);
        Module.TriangleCalcBounds(&t);
        Assert.Equal((3.0f, 10.0f, 0.0f, 7.0f), (t.vminx, t.vmaxx, t.vminy, t.vmaxy));

        // Half of 7 truncates to 3.
        Module.TriangleCalcOffsetX(&t);
        Module.TriangleCalcOffsetY(&t);
        Assert.Equal((3, 3), (t.offsetx, t.offsety));
    }

    [Fact]
    public void TriangleSortsVerticesByY()
    {
        triangle t = Triangle(1, 9, 2, 5, 3, 1);
        Module.TriangleSortVertices(&t);
        Assert.Equal((3.0f, 1.0f, 2.0f, 5.0f, 1.0f, 9.0f), (t.a.x, t.a.y, t.b.x, t.b.y, t.c.x, t.c.y));
    }

    [Fact]
    public void TriangleV2NotRightmost()
    {
        triangle t = Triangle(0, 0, 5, 0, 4, 0);
        // b alone has the largest x here; the result turns true once c ties it at 5.
        Assert.False(Module.TriangleV2NotRightmost(&t));
        t.c.x = 5;
        Assert.True(Module.TriangleV2NotRightmost(&t));
    }

    [Fact]
    public void RoundsHalfUp()
    {
        // Halves go upward: −2.5 becomes −2, not −3, while −1.7 still becomes −2.
        Assert.Equal(3, Module.Round(2.5f));
        Assert.Equal(1, Module.Round(1.2f));
        Assert.Equal(-2, Module.Round(-1.7f));
        Assert.Equal(-2, Module.Round(-2.5f));
    }

    [Fact]
    public void BoxPlacesItsEdgesAroundAPoint()
    {
        Box box = default(Box);
        box.a.x = 10;
        box.b.y = 17;
        box.a.y = 4;
        box.b.x = 0;
        Module.BoxCalcOffsetX(&box);
        Module.BoxCalcOffsetY(&box);
        Assert.Equal((3, -2), (box.offsetx, box.offsety));

        // The offsets cross the corners. The x offset 3 places a.x at 100 − 3 and b.y at 100 + 3,
        // and the y offset −2 places a.y at 50 + 2 and b.x at 50 − 2.
        Module.BoxSetX(&box, 100);
        Module.BoxSetY(&box, 50);
        Assert.Equal((97, 103), (box.a.x, box.b.y));
        Assert.Equal((52, 48), (box.a.y, box.b.x));
    }
}
