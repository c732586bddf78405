/*
 * A mutable three-float value type with component-wise addition, subtraction and scaling, a
 * Euclidean length, and equality that compares the three components exactly. Equals and
 * GetHashCode are both built on that same equality, so equal vectors also compare and hash alike
 * through the object methods.
 */
using System;

namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// Three-component vector with XNA's operators.
    /// </summary>
    public struct Vector3 : IEquatable<Vector3>
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public Vector3(float value)
        {
            X = value;
            Y = value;
            Z = value;
        }

        /// <summary>
        /// Takes X and Y from the two-component vector and Z on its own, so (2, 3) with z 5 gives
        /// (2, 3, 5).
        /// </summary>
        public Vector3(Vector2 value, float z)
        {
            X = value.X;
            Y = value.Y;
            Z = z;
        }

        public static Vector3 Zero
        {
            get { return new Vector3(0f, 0f, 0f); }
        }

        public static Vector3 One
        {
            get { return new Vector3(1f, 1f, 1f); }
        }

        /// <summary>
        /// The squares are summed in float, then passed through Math.Sqrt as a double and cast
        /// back; (3, 4, 0) gives 5.
        /// </summary>
        public float Length()
        {
            return (float)Math.Sqrt(X * X + Y * Y + Z * Z);
        }

        public static Vector3 operator +(Vector3 value1, Vector3 value2)
        {
            return new Vector3(value1.X + value2.X, value1.Y + value2.Y, value1.Z + value2.Z);
        }

        public static Vector3 operator -(Vector3 value1, Vector3 value2)
        {
            return new Vector3(value1.X - value2.X, value1.Y - value2.Y, value1.Z - value2.Z);
        }

        public static Vector3 operator *(Vector3 value, float scaleFactor)
        {
            return new Vector3(value.X * scaleFactor, value.Y * scaleFactor, value.Z * scaleFactor);
        }

        /// <summary>
        /// Exact float comparison with no tolerance, so vectors that differ only by rounding are
        /// unequal.
        /// </summary>
        public static bool operator ==(Vector3 value1, Vector3 value2)
        {
            return value1.X == value2.X && value1.Y == value2.Y && value1.Z == value2.Z;
        }

        public static bool operator !=(Vector3 value1, Vector3 value2)
        {
            return !(value1 == value2);
        }

        public bool Equals(Vector3 other)
        {
            return this == other;
        }

        /// <summary>
        /// Null and boxed values of other types fail the type test before the cast is reached,
        /// giving false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is Vector3 && this == (Vector3)obj;
        }

        /// <summary>
        /// Sums the component hashes, so any two vectors equal under == share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return X.GetHashCode() + Y.GetHashCode() + Z.GetHashCode();
        }
    }
}
