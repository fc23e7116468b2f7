/*
 * Mutable two-component float vector whose Length is the Euclidean norm; for example, (3, 4) gives
 * sqrt(9 + 16) = 5.
 */
using System;

namespace GarriNix.Extension
{
    /// <summary>
    /// A two-dimensional float vector.
    /// </summary>
    public class Vector2Extension
    {
        public float X;
        public float Y;

        public Vector2Extension(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float Length()
        {
            return (float) Math.Sqrt(X * X + Y * Y);
        }
    }
}
