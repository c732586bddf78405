/*
 * Float pair with component-wise arithmetic, length and distance helpers, and a Matrix transform
 * that reads only the first two columns and the translation row. Every operator returns a new
 * value; only Normalize changes the vector it is called on.
 */
using System;

namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// Two-component vector with XNA's operators and helpers.
    /// </summary>
    public struct Vector2 : IEquatable<Vector2>
    {
        public float X;
        public float Y;

        public Vector2(float x, float y)
        {
            X = x;
            Y = y;
        }

        /// <summary>
        /// Fills both components with one value; new Vector2(2) equals (2, 2).
        /// </summary>
        public Vector2(float value)
        {
            X = value;
            Y = value;
        }

        public static Vector2 Zero
        {
            get { return new Vector2(0f, 0f); }
        }

        public static Vector2 One
        {
            get { return new Vector2(1f, 1f); }
        }

        public float Length()
        {
            // Euclidean length: (3, 4) gives 5.
            return (float)Math.Sqrt(X * X + Y * Y);
        }

        /// <summary>
        /// Scales this vector to length one in place. As in XNA, a zero vector comes out as NaN.
        /// </summary>
        public void Normalize()
        {
            float factor = 1f / Length();
            X *= factor;
            Y *= factor;
        }

        public static float Distance(Vector2 value1, Vector2 value2)
        {
            // Computed directly rather than through Length, with the same result; (1, 1) to (4, 5)
            // is 5.
            float dx = value1.X - value2.X;
            float dy = value1.Y - value2.Y;
            return (float)Math.Sqrt(dx * dx + dy * dy);
        }

        public static float Dot(Vector2 value1, Vector2 value2)
        {
            return value1.X * value2.X + value1.Y * value2.Y;
        }

        /// <summary>
        /// Transforms the point (X, Y, 0, 1) by the matrix (row-vector convention, as XNA).
        /// </summary>
        public static Vector2 Transform(Vector2 position, Matrix matrix)
        {
            // The third row is skipped because Z is taken as zero; M41 and M42 add the translation
            // from the implied fourth component of one.
            return new Vector2(
                position.X * matrix.M11 + position.Y * matrix.M21 + matrix.M41,
                position.X * matrix.M12 + position.Y * matrix.M22 + matrix.M42);
        }

        public static Vector2 operator +(Vector2 value1, Vector2 value2)
        {
            return new Vector2(value1.X + value2.X, value1.Y + value2.Y);
        }

        public static Vector2 operator -(Vector2 value1, Vector2 value2)
        {
            return new Vector2(value1.X - value2.X, value1.Y - value2.Y);
        }

        public static Vector2 operator -(Vector2 value)
        {
            return new Vector2(-value.X, -value.Y);
        }

        /// <summary>
        /// Component-wise product, not a dot product: (2, 3) * (4, 5) is (8, 15).
        /// </summary>
        public static Vector2 operator *(Vector2 value1, Vector2 value2)
        {
            return new Vector2(value1.X * value2.X, value1.Y * value2.Y);
        }

        public static Vector2 operator *(Vector2 value, float scaleFactor)
        {
            return new Vector2(value.X * scaleFactor, value.Y * scaleFactor);
        }

        public static Vector2 operator *(float scaleFactor, Vector2 value)
        {
            return new Vector2(value.X * scaleFactor, value.Y * scaleFactor);
        }

        public static Vector2 operator /(Vector2 value1, Vector2 value2)
        {
            return new Vector2(value1.X / value2.X, value1.Y / value2.Y);
        }

        public static Vector2 operator /(Vector2 value, float divider)
        {
            // Multiplies by the reciprocal; a zero divider gives infinities, or NaN for a zero
            // component.
            float factor = 1f / divider;
            return new Vector2(value.X * factor, value.Y * factor);
        }

        public static bool operator ==(Vector2 value1, Vector2 value2)
        {
            // Exact float comparison, so any NaN component makes the vectors unequal, even to
            // themselves.
            return value1.X == value2.X && value1.Y == value2.Y;
        }

        public static bool operator !=(Vector2 value1, Vector2 value2)
        {
            return !(value1 == value2);
        }

        public bool Equals(Vector2 other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            return obj is Vector2 && this == (Vector2)obj;
        }

        public override int GetHashCode()
        {
            // Sum of component hashes; swapped components such as (1, 2) and (2, 1) hash alike.
            return X.GetHashCode() + Y.GetHashCode();
        }

        public override string ToString()
        {
            // Shows (1.5, 2) as {X:1.5 Y:2}, with numbers in the current culture's format.
            return "{X:" + X + " Y:" + Y + "}";
        }
    }
}
