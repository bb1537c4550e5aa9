using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// Holds the content of a DordarioContentPage below its navigation bar.
    /// </summary>
    public class DordarioPageContentView : ContentView
    {
        public static readonly BindableProperty IsMultitouchEnabledProperty = BindableProperty.Create(
            "IsMultitouchEnabled", typeof(bool), typeof(DordarioPageContentView), true, BindingMode.TwoWay);

        public bool IsMultitouchEnabled {
            get { return (bool)GetValue(IsMultitouchEnabledProperty); }
        }

        /// <summary>
        /// Lets the renderer take only one touch at a time from now on.
        /// </summary>
        public void DisableMultitouch()
        {
            SetValue(IsMultitouchEnabledProperty, false);
        }
    }
}
