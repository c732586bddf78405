/*
 * Builds translation, uniform-scale and Z-rotation matrices and chains them by multiplication;
 * Vector2.Transform then applies the result to a point through the first two columns and the
 * translation row. Each factory starts from Identity and overwrites only its own entries, so M44
 * stays one.
 */
using System;

namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// 4x4 matrix in XNA's row-vector convention: a point is a row multiplied on the left, so
    /// A * B applies A first, then B.
    /// </summary>
    public struct Matrix
    {
        /// <summary>
        /// Fields are row-major: M41, M42 and M43 hold the translation, which a point picks up
        /// through its implied fourth component of one.
        /// </summary>
        public float M11, M12, M13, M14;
        public float M21, M22, M23, M24;
        public float M31, M32, M33, M34;
        public float M41, M42, M43, M44;

        public static Matrix Identity
        {
            get
            {
                // A new Matrix is all zeros, so only the diagonal needs setting.
                Matrix m = new Matrix();
                m.M11 = 1f;
                m.M22 = 1f;
                m.M33 = 1f;
                m.M44 = 1f;
                return m;
            }
        }

        public static Matrix CreateTranslation(float xPosition, float yPosition, float zPosition)
        {
            Matrix m = Identity;
            // Translation sits in the bottom row because points are rows multiplied on the left;
            // for example (2, 3) with translation (10, 5) maps to (12, 8).
            m.M41 = xPosition;
            m.M42 = yPosition;
            m.M43 = zPosition;
            return m;
        }

        public static Matrix CreateScale(float scale)
        {
            Matrix m = Identity;
            // Z is scaled too, though Vector2.Transform reads only the X and Y columns.
            m.M11 = scale;
            m.M22 = scale;
            m.M33 = scale;
            return m;
        }

        /// <summary>
        /// Rotation about the Z axis by radians; with screen Y pointing down a positive angle turns
        /// clockwise on screen, as SpriteBatch rotation does.
        /// </summary>
        public static Matrix CreateRotationZ(float radians)
        {
            float cos = (float)Math.Cos(radians);
            float sin = (float)Math.Sin(radians);
            Matrix m = Identity;
            m.M11 = cos;
            m.M12 = sin;
            m.M21 = -sin;
            m.M22 = cos;
            return m;
        }

        /// <summary>
        /// A full row-by-column product; CreateScale(2) * CreateTranslation(10, 0, 0) maps (1, 0)
        /// to (12, 0), while the reverse order gives (22, 0).
        /// </summary>
        public static Matrix operator *(Matrix a, Matrix b)
        {
            Matrix r;
            r.M11 = a.M11 * b.M11 + a.M12 * b.M21 + a.M13 * b.M31 + a.M14 * b.M41;
            r.M12 = a.M11 * b.M12 + a.M12 * b.M22 + a.M13 * b.M32 + a.M14 * b.M42;
            r.M13 = a.M11 * b.M13 + a.M12 * b.M23 + a.M13 * b.M33 + a.M14 * b.M43;
            r.M14 = a.M11 * b.M14 + a.M12 * b.M24 + a.M13 * b.M34 + a.M14 * b.M44;
            r.M21 = a.M21 * b.M11 + a.M22 * b.M21 + a.M23 * b.M31 + a.M24 * b.M41;
            r.M22 = a.M21 * b.M12 + a.M22 * b.M22 + a.M23 * b.M32 + a.M24 * b.M42;
            r.M23 = a.M21 * b.M13 + a.M22 * b.M23 + a.M23 * b.M33 + a.M24 * b.M43;
            r.M24 = a.M21 * b.M14 + a.M22 * b.M24 + a.M23 * b.M34 + a.M24 * b.M44;
            r.M31 = a.M31 * b.M11 + a.M32 * b.M21 + a.M33 * b.M31 + a.M34 * b.M41;
            r.M32 = a.M31 * b.M12 + a.M32 * b.M22 + a.M33 * b.M32 + a.M34 * b.M42;
            r.M33 = a.M31 * b.M13 + a.M32 * b.M23 + a.M33 * b.M33 + a.M34 * b.M43;
            r.M34 = a.M31 * b.M14 + a.M32 * b.M24 + a.M33 * b.M34 + a.M34 * b.M44;
            r.M41 = a.M41 * b.M11 + a.M42 * b.M21 + a.M43 * b.M31 + a.M44 * b.M41;
            r.M42 = a.M41 * b.M12 + a.M42 * b.M22 + a.M43 * b.M32 + a.M44 * b.M42;
            r.M43 = a.M41 * b.M13 + a.M42 * b.M23 + a.M43 * b.M33 + a.M44 * b.M43;
            r.M44 = a.M41 * b.M14 + a.M42 * b.M24 + a.M43 * b.M34 + a.M44 * b.M44;
            return r;
        }
    }
}
