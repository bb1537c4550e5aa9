using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Widget;

namespace BraroVex.Droid
{
    /// <summary>
    /// Colours of the Android switch that stands for a DordarioSwitch.
    /// </summary>
    public class DordarioSwitchRenderer
    {
        /// <summary>
        /// The thumb takes one colour; the track takes trackOnColor while checked and
        /// trackOffColor otherwise.
        /// </summary>
        public static void ApplyColorSet(Context context, Switch switchView, Color thumbColor, Color trackOnColor, Color trackOffColor)
        {
            switchView.ThumbTintList = ColorStateList.ValueOf(thumbColor);
            switchView.TrackTintList = new ColorStateList(
                new int[][] { new int[] { Android.Resource.Attribute.StateChecked }, new int[0] },
                new int[] { trackOnColor, trackOffColor });
        }
    }
}
