/*
 * Declares every IDordarioTheme lookup abstract, so a concrete theme must answer all eight key
 * lookups itself; controls pass their own ThemeKey, as DordarioSeparator does.
 */
using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// Base of the app's themes; each theme fills its own tables.
    /// </summary>
    public abstract class DordarioTheme : IDordarioTheme
    {
        public abstract Color GetTextColor(string aThemeKey);

        /// <summary>
        /// DordarioSeparator and DordarioSettingLineButton set their BackgroundColor from this in
        /// SetTheme.
        /// </summary>
        public abstract Color GetBackgroundColor(string aThemeKey);

        public abstract string GetDesignFont(string aThemeKey);

        public abstract string GetImageString(string aThemeKey);

        public abstract string GetText(string aThemeKey);

        public abstract BaseThemeColor GetBaseThemeColor(string aThemeKey);

        public abstract double GetSize(string aThemeKey);

        public abstract double GetOpacity(string aThemeKey);
    }
}
