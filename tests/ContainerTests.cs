/*
 * Exercises Module's vector helpers on every element type. A vector starts empty, and ContainerBuy
 * reserves capacity. ContainerUfill copies one value into raw slots and returns the new end, which
 * each test stores into last itself. ContainerUmove, ContainerUcopy and MoveRange copy a range,
 * and each returns the end of what it wrote. Wherever an allocator pointer is needed, the vector's
 * own address is cast to one. Buying zero must leave first null, and buying past MaxSize must
 * throw.
 */
using System;
using Xunit;

public unsafe class ContainerTests
{
    [Fact]
    public void BallArrayBuysFillsAndMovesItsBalls()
    {
        // The vector starts unassigned, so ContainerInit must set all three pointers before size
        // and capacity are read.
        std.vector_pinball balls;
        Module.ContainerInit(&balls);
        Assert.Equal((0u, 0u), (Module.ContainerSize(&balls), Module.ContainerCapacity(&balls)));

        pinball ball;
        Module.PinballInit(&ball);
        // Capacity 4 but only 3 filled, so size and capacity differ. ContainerUfill writes copies
        // of ball from first on and returns first + 3, which becomes last.
        Assert.True(Module.ContainerBuy(&balls, 4));
        balls.last = Module.ContainerUfill(&balls, balls.first, 3, &ball);
        Assert.Equal((3u, 4u), (Module.ContainerSize(&balls), Module.ContainerCapacity(&balls)));

        std.vector_pinball.iterator it, end;
        Module.ContainerBegin(&balls, &it);
        Module.ContainerEnd(&balls, &end);
        // A default ball has speed 5, so this shows that the begin iterator points at the first
        // copied ball.
        Assert.Equal(5.0f, Module.Deref(&it)->spd);
        // Three steps from begin pass the third ball, landing on the address end holds.
        Module.IteratorAdvance(&it, 3);
        Assert.True(Module.Deref(&it) == Module.Deref(&end));

        // Growing moves the balls into a bigger block.
        pinball* bigger = Module.Allocate((std.allocator_pinball*)&balls, 8);
        // Copies 3 balls into bigger and returns bigger + 3. balls still points at its own block,
        // which is used again below.
        pinball* moved = Module.ContainerUmove(&balls, balls.first, balls.last, bigger);
        Assert.Equal(3, moved - bigger);
        Assert.Equal(5.0f, bigger[2].spd);

        bigger[0].spd = 1.0f;
        // Copies one ball from bigger onto the third slot. The returned pointer is the
        // destination's end, first + 3, and spd 1 shows the copy landed.
        Assert.True(Module.MoveRange(bigger, bigger + 1, balls.first + 2) == balls.first + 3);
        Assert.Equal(1.0f, balls.first[2].spd);

        // Fills all 8 slots of bigger, over the 3 moved balls, before the block goes to Deallocate
        // with the count it was allocated with.
        Module.UninitializedFill(bigger, 8, &ball, (std.allocator_pinball*)&balls);
        Assert.Equal(5.0f, bigger[7].spd);
        Module.Deallocate((std.allocator_pinball*)&balls, bigger, 8);

        // ContainerRelease nulls first, last and end. ContainerDestroy then runs on the emptied
        // vector, whose capacity reads 0.
        Module.ContainerRelease(&balls);
        Assert.True(balls.first == null && balls.last == null && balls.end == null);
        Module.ContainerDestroy(&balls);
        Assert.Equal(0u, Module.ContainerCapacity(&balls));
    }

    [Fact]
    public void EveryArrayFillsMovesAndCopiesItsElements()
    {
        // Each block repeats one pattern with a marker field. Capacity is 4 and two slots are
        // filled. Umove into a new block of 4 returns its start + 2. MoveRange of those 2 onto
        // slots 2 and 3 returns end, since 2 + 2 fills the capacity.
        Point point = default(Point);
        point.x = 1;
        std.vector_Point q;
        Module.ContainerBuy(&q, 4);
        q.last = Module.ContainerUfill(&q, q.first, 2, &point);
        Point* qd = Module.Allocate((std.allocator_Point*)&q, 4);
        Assert.True(Module.ContainerUmove(&q, q.first, q.last, qd) == qd + 2 && qd[1].x == 1);
        Assert.True(Module.MoveRange(qd, qd + 2, q.first + 2) == q.end && q.first[3].x == 1);

        PolygonVertex vertex = default(PolygonVertex);
        vertex.x = 2;
        std.vector_PolygonVertex t;
        Module.ContainerBuy(&t, 4);
        t.last = Module.ContainerUfill(&t, t.first, 2, &vertex);
        PolygonVertex* td = Module.Allocate((std.allocator_PolygonVertex*)&t, 4);
        Assert.True(Module.ContainerUmove(&t, t.first, t.last, td) == td + 2 && td[1].x == 2);
        Assert.True(Module.MoveRange(td, td + 2, t.first + 2) == t.end && t.first[3].x == 2);

        Lines line = default(Lines);
        line.b.y = 3;
        std.vector_Lines l;
        Module.ContainerBuy(&l, 4);
        l.last = Module.ContainerUfill(&l, l.first, 2, &line);
        Lines* ld = Module.Allocate((std.allocator_Lines*)&l, 4);
        Assert.True(Module.ContainerUmove(&l, l.first, l.last, ld) == ld + 2 && ld[1].b.y == 3);
        Assert.True(Module.MoveRange(ld, ld + 2, l.first + 2) == l.end && l.first[3].b.y == 3);
        // ContainerUcopy takes const iterators over [begin, last) by value and, like
        // ContainerUmove, returns the destination start + 2.
        std.vector_Lines.const_iterator lb, le;
        Module.ContainerBegin(&l, &lb);
        Module.ContainerEnd(&l, &le);
        Assert.True(Module.ContainerUcopy(&l, lb, le, ld) == ld + 2 && ld[1].b.y == 3);

        Circle circle;
        Module.CircleInit(&circle);
        circle.rad = 4;
        std.vector_Circle h;
        Module.ContainerBuy(&h, 4);
        h.last = Module.ContainerUfill(&h, h.first, 2, &circle);
        Circle* hd = Module.Allocate((std.allocator_Circle*)&h, 4);
        Assert.True(Module.ContainerUmove(&h, h.first, h.last, hd) == hd + 2 && hd[1].rad == 4);
        Assert.True(Module.MoveRange(hd, hd + 2, h.first + 2) == h.end && h.first[3].rad == 4);
        std.vector_Circle.const_iterator hb, he;
        Module.ContainerBegin(&h, &hb);
        Module.ContainerEnd(&h, &he);
        Assert.True(Module.ContainerUcopy(&h, hb, he, hd) == hd + 2 && hd[1].rad == 4);

        Box box = default(Box);
        box.offsety = 5;
        std.vector_Box g;
        Module.ContainerBuy(&g, 4);
        g.last = Module.ContainerUfill(&g, g.first, 2, &box);
        Box* gd = Module.Allocate((std.allocator_Box*)&g, 4);
        Assert.True(Module.ContainerUmove(&g, g.first, g.last, gd) == gd + 2 && gd[1].offsety == 5);
        Assert.True(Module.MoveRange(gd, gd + 2, g.first + 2) == g.end && g.first[3].offsety == 5);
        std.vector_Box.const_iterator gb, ge;
        Module.ContainerBegin(&g, &gb);
        Module.ContainerEnd(&g, &ge);
        Assert.True(Module.ContainerUcopy(&g, gb, ge, gd) == gd + 2 && gd[1].offsety == 5);

        triangle tri = default(triangle);
        tri.vmaxy = 6;
        std.vector_triangle m;
        Module.ContainerBuy(&m, 4);
        m.last = Module.ContainerUfill(&m, m.first, 2, &tri);
        triangle* md = Module.Allocate((std.allocator_triangle*)&m, 4);
        Assert.True(Module.ContainerUmove(&m, m.first, m.last, md) == md + 2 && md[1].vmaxy == 6);
        Assert.True(Module.MoveRange(md, md + 2, m.first + 2) == m.end && m.first[3].vmaxy == 6);
    }

    [Fact]
    public void BuyingNothingLeavesAnEmptyArray()
    {
        std.vector_Point q; std.vector_pinball n; std.vector_PolygonVertex t; std.vector_Lines l; std.vector_Circle h; std.vector_Box g; std.vector_triangle m;
        // A count of 0 returns false. The vectors start unassigned, so first being null afterward
        // shows ContainerBuy writes the pointers even when it allocates nothing.
        Assert.False(Module.ContainerBuy(&q, 0));
        Assert.False(Module.ContainerBuy(&n, 0));
        Assert.False(Module.ContainerBuy(&t, 0));
        Assert.False(Module.ContainerBuy(&l, 0));
        Assert.False(Module.ContainerBuy(&h, 0));
        Assert.False(Module.ContainerBuy(&g, 0));
        Assert.False(Module.ContainerBuy(&m, 0));
        Assert.True(q.first == null && n.first == null && t.first == null && l.first == null
            && h.first == null && g.first == null && m.first == null);
    }

    [Fact]
    public void BuyingPastMaxSizeRaisesTheLengthError()
    {
        // Each lambda asks for one element more than MaxSize for its own vector type. Every one
        // must throw InvalidOperationException with the same length message.
        Action[] buys =
        {
            () => { std.vector_Point x; Module.ContainerBuy(&x, Module.MaxSize(&x) + 1); },
            () => { std.vector_pinball x; Module.ContainerBuy(&x, Module.MaxSize(&x) + 1); },
            () => { std.vector_PolygonVertex x; Module.ContainerBuy(&x, Module.MaxSize(&x) + 1); },
            () => { std.vector_Lines x; Module.ContainerBuy(&x, Module.MaxSize(&x) + 1); },
            () => { std.vector_Circle x; Module.ContainerBuy(&x, Module.MaxSize(&x) + 1); },
            () => { std.vector_Box x; Module.ContainerBuy(&x, Module.MaxSize(&x) + 1); },
            () => { std.vector_triangle x; Module.ContainerBuy(&x, Module.MaxSize(&x) + 1); },
        };
        foreach (Action buy in buys)
            Assert.Equal("vector<T> too long", Assert.Throws<InvalidOperationException>(buy).Message);
    }
}
