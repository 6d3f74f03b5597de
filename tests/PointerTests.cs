/*
 * Pins down how two buffer cursors behave. CharPtr acts as a value, so a move changes only that
 * copy. CharPtrPtr moves its shared instance in place. Both index relative to their position, and
 * clones keep separate positions over the same buffer.
 */
using System;
using emulare.DebugServer;
using Xunit;

namespace emulare.Tests
{
    public class CharPtrTests
    {
        [Fact]
        public void IndexerIsRelativeToThePositionAndThrowsOutsideTheBuffer()
        {
            char[] buffer = "abc".ToCharArray();
            CharPtr p = new CharPtr(buffer) + 1;
            // p sits at index 1 of "abc", so p[0] is 'b' and p[-1] reaches back to 'a'. p[2] would
            // be index 3, one past the end.
            Assert.Equal('b', p[0]);
            Assert.Equal('a', p[-1]);
            p[1] = 'z';
            Assert.Equal('z', buffer[2]);
            Assert.Throws<IndexOutOfRangeException>(() => p[2]);
        }

        [Fact]
        public void MovesAndClonesChangeOnlyTheirOwnCopy()
        {
            CharPtr p = new CharPtr("abc".ToCharArray());
            // Assigning a CharPtr copies its position, so q++ and p + 2 move only q and r, leaving
            // p on 'a'.
            CharPtr q = p;
            q++;
            CharPtr r = p + 2;
            Assert.Equal('a', p[0]);
            Assert.Equal('b', q[0]);
            Assert.Equal('c', r[0]);

            // The clone moves on its own but shares the buffer, so writing c[0] after c++ changes
            // p[1].
            CharPtr c = p.Clone();
            c++;
            c[0] = 'x';
            Assert.Equal('a', p[0]);
            Assert.Equal('x', p[1]);
        }
    }

    public class CharPtrPtrTests
    {
        [Fact]
        public void MovesChangeTheSharedInstanceAndClonesKeepTheirOwnPosition()
        {
            CharPtrPtr p = new CharPtrPtr("abcd".ToCharArray());
            CharPtrPtr holder = p;
            // Here + returns the same instance, so p, q and holder move together: one step to 'b',
            // then holder++ to 'c'.
            CharPtrPtr q = p + 1;
            Assert.Same(p, q);
            Assert.Equal('b', holder[0]);
            holder++;
            Assert.Equal('c', p[0]);

            // The clone keeps its own position, so c++ then c[0] writes index 3, which p at index
            // 2 sees as p[1].
            CharPtrPtr c = p.Clone();
            c++;
            c[0] = 'x';
            Assert.Equal('c', p[0]);
            Assert.Equal('x', p[1]);
        }

        [Fact]
        public void ConvertsToAndFromCharPtrAtTheSamePlace()
        {
            char[] buffer = "abcd".ToCharArray();
            CharPtrPtr p = new CharPtrPtr(buffer) + 1;
            // GetPtr gives a CharPtr at the same index over the same buffer, so writing through it
            // changes buffer[1].
            CharPtr got = p.GetPtr();
            got[0] = 'y';
            Assert.Equal('y', buffer[1]);

            CharPtr cp = new CharPtr(buffer) + 1;
            // pp starts at cp's index 1 but then moves apart from cp: after cp++ pp still reads
            // 'y', and after pp + 2 cp still reads 'c' at index 2.
            CharPtrPtr pp = new CharPtrPtr(cp);
            cp++;
            Assert.Equal('y', pp[0]);
            pp = pp + 2;
            Assert.Equal('c', cp[0]);
        }
    }
}
