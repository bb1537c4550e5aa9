/*
 * Builds a read-only page from a title, an analytics screen name and any number of texts, each
 * shown as a label followed by a separator inside a scroll view.
 */
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// 説明文だけの設定画面: 説明文を区切り線で分けて並べる
    /// </summary>
    abstract class SettingsDescriptionPage : GarrezoAppPage
    {
        /// <summary>
        /// Returned as the analytics screen name, so each subclass reports its own screen.
        /// </summary>
        private readonly string mScreenName;

        protected override string ScreenNameForAnalytics => mScreenName;

        protected SettingsDescriptionPage(string aTitle, string aScreenName, params string[] aTexts)
        {
            Title = aTitle;
            mScreenName = aScreenName;
            var theme = App.Model.AppTheme();
            var contents = new StackLayout { Spacing = 0, Margin = new Thickness(0, 30, 0, 0) };
            // Automation ids are numbered from 1, so three texts give Description1 to
            // Description3. An empty array leaves an empty scroll view.
            for (int i = 0; i < aTexts.Length; i++)
            {
                contents.Children.Add(new DordarioLabel
                {
                    AutomationId = "ATLabel_Description" + (i + 1),
                    Style = SettingsStyle.DescriptionTextStyle(),
                    LineSpacingExtra = 3,
                    TextColor = theme.GetTextColor(AppTheme.COLOR_DESCRIPTION_TEXT),
                    Text = aTexts[i],
                });
                contents.Children.Add(new DordarioSeparator());
            }
            Content = new ScrollView { Content = contents };
        }
    }
}
