/*
 * Time adjustment settings page that shows two explanatory labels between separators and nothing
 * interactive. Its content is built each time the page appears and dropped when it disappears.
 */
using AdobeAnalytics;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
	class SettingsSynchroTimePageQXUS9 : GarrezoAppPage
    {
        protected override string ScreenNameForAnalytics => ScreenNameResources.time_adjustment;

        public SettingsSynchroTimePageQXUS9()
        {
            this.Title = AppResources.time_adjustment;
        }

        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();

            // The theme supplies only the second label's color; the first relies entirely on the
            // description style.
            var theme = App.Model.AppTheme();

            DordarioLabel text1 = new DordarioLabel()
			{
                AutomationId = "ATLabel_Description1",
                Style = SettingsStyle.DescriptionTextStyle(),
                Margin = new Thickness(15, 45, 15, 30),
                LineSpacingExtra = 3,
                Text = AppResources.when_connected_the_time_of_the_watch_is_corrected_automatically,
            };

            DordarioLabel text2 = new DordarioLabel()
			{
                AutomationId = "ATLabel_Description2",
                Style = SettingsStyle.DescriptionTextStyle(),
                Margin = new Thickness(15, 10),
                LineSpacingExtra = 3,
                TextColor = theme.GetTextColor(AppTheme.COLOR_DESCRIPTION_TEXT),
                Text = AppResources.this_obtains_the_time_accurately,
			};

			// Spacing 0 leaves the label margins and separators as the only vertical gaps.
			StackLayout contents = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Fill,
				Spacing = 0,
                Children = {
					text1,
					new DordarioSeparator(),
                    text2,
                    new DordarioSeparator()
                }

			};

            Content = contents;
		}

		protected override void OnDisappearingFinished()
		{
			// Clearing Content releases the labels, and OnAppearingStarted rebuilds them the next
			// time the page appears.
			this.Content = null;
			base.OnDisappearingFinished();
		}
	}
}
