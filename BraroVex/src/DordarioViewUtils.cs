using System;

namespace BraroVex
{
    public static class DordarioViewUtils
    {
        /// <summary>
        /// Layout values closer than this are taken as equal.
        /// </summary>
        private static readonly double TOLERANCE = 0.5;

        public static bool IsSameSize(double a, double b)
        {
            return Math.Abs(a - b) < TOLERANCE;
        }

        public static bool IsSameSize(double aX1, double aY1, double aX2, double aY2)
        {
            return IsSameSize(aX1, aX2) && IsSameSize(aY1, aY2);
        }
    }
}
