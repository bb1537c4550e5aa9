using Android.Content;

namespace ObvaLix.Droid
{
    /// <summary>
    /// Converts dp to pixels with the density of the screen; Init must run first.
    /// </summary>
    public static class ViewUtils
    {
        private static float sDensity = 1;

        public static void Init(Context context)
        {
            sDensity = context.Resources.DisplayMetrics.Density;
        }

        public static int DpToPixels(int dp)
        {
            return (int)(dp * sDensity + 0.5f);
        }
    }
}
