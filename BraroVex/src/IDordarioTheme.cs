using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// Themed values looked up by key, one table per kind of value.
    /// </summary>
    public interface IDordarioTheme
    {
        Color GetTextColor(string aThemeKey);

        Color GetBackgroundColor(string aThemeKey);

        string GetDesignFont(string aThemeKey);

        string GetImageString(string aThemeKey);

        string GetText(string aThemeKey);

        BaseThemeColor GetBaseThemeColor(string aThemeKey);

        double GetSize(string aThemeKey);

        double GetOpacity(string aThemeKey);
    }
}
