/*
 * Integer rectangle with field-by-field equality; both Equals overloads and != defer to ==, so
 * changing equality means editing only that operator.
 */
using System;

namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// Integer rectangle: X and Y are the top-left corner, Right and Bottom are exclusive edges.
    /// </summary>
    public struct Rectangle : IEquatable<Rectangle>
    {
        public int X;
        public int Y;
        public int Width;
        public int Height;

        public Rectangle(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public int Left
        {
            get { return X; }
        }

        public int Top
        {
            get { return Y; }
        }

        public static bool operator ==(Rectangle a, Rectangle b)
        {
            return a.X == b.X && a.Y == b.Y && a.Width == b.Width && a.Height == b.Height;
        }

        public static bool operator !=(Rectangle a, Rectangle b)
        {
            return !(a == b);
        }

        public bool Equals(Rectangle other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            // Only a boxed Rectangle can match; null or any other type gives false.
            return obj is Rectangle && this == (Rectangle)obj;
        }

        public override int GetHashCode()
        {
            // XOR of all four fields: equal rectangles hash alike, but reordered values collide,
            // e.g. (1, 2, 3, 4) and (2, 1, 4, 3) both give 4.
            return X ^ Y ^ Width ^ Height;
        }
    }
}
