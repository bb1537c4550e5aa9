using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// Switch whose track colours come from the theme; the on colour is also the Forms OnColor.
    /// </summary>
    public class DordarioSwitch : Switch, IControlProperty
    {
        public static readonly string ThemeKeyTrackOnKey = "DordarioSwitchTrackOnKey";
        public static readonly string ThemeKeyTrackOffKey = "DordarioSwitchTrackOffKey";

        public static readonly BindableProperty TrackOnColorProperty = BindableProperty.Create(
            "TrackOnColor", typeof(Color), typeof(DordarioSwitch), Color.Red, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((DordarioSwitch)b).OnColor = (Color)n);

        public static readonly BindableProperty TrackOffColorProperty = BindableProperty.Create(
            "TrackOffColor", typeof(Color), typeof(DordarioSwitch), Color.Black, BindingMode.TwoWay);

        public Color TrackOnColor {
            get { return (Color)GetValue(TrackOnColorProperty); }
            set { SetValue(TrackOnColorProperty, value); }
        }

        public Color TrackOffColor {
            get { return (Color)GetValue(TrackOffColorProperty); }
            set { SetValue(TrackOffColorProperty, value); }
        }

        public DordarioSwitch()
        {
            OnColor = TrackOnColor;
            var current = Application.Current as IBraroVex;
            if (current != null) {
                SetTheme(current.GetTheme());
            }
        }

        public void SetTheme(IDordarioTheme aTheme)
        {
            TrackOnColor = aTheme.GetBackgroundColor(ThemeKeyTrackOnKey);
            TrackOffColor = aTheme.GetBackgroundColor(ThemeKeyTrackOffKey);
        }
    }
}
