using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// Thin line between rows; its colour comes from the theme.
    /// </summary>
    public class DordarioSeparator : BoxView, IControlProperty
    {
        public static readonly string ThemeKey = "DordarioSeparator";

        public DordarioSeparator()
        {
            var current = Application.Current as IBraroVex;
            if (current != null) {
                SetTheme(current.GetTheme());
            }
        }

        public void SetTheme(IDordarioTheme aTheme)
        {
            BackgroundColor = aTheme.GetBackgroundColor(ThemeKey);
        }
    }
}
