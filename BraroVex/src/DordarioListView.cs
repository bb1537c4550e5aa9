using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// List view whose scroll thumb follows the theme's base colour (light or dark) under ThemeKey.
    /// </summary>
    public class DordarioListView : ListView, IControlProperty
    {
        public static readonly string ThemeKey = "DordarioListView";

        public static readonly BindableProperty BaseThemeColorProperty = BindableProperty.Create(
            "BaseThemeColor", typeof(BaseThemeColor), typeof(DordarioListView), BaseThemeColor.Light, BindingMode.TwoWay);

        public DordarioListView()
        {
            var current = Application.Current as IBraroVex;
            if (current != null) {
                SetTheme(current.GetTheme());
            }
        }

        public void SetTheme(IDordarioTheme aTheme)
        {
            SetValue(BaseThemeColorProperty, aTheme.GetBaseThemeColor(ThemeKey));
        }
    }
}
