using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// The summer time button of a city's info: shows the city's DST setting (AUTO/ON/OFF) as a
    /// select box; its owner changes the setting on Clicked.
    /// </summary>
    class WorldTimeDSTButton : DordarioButton
    {
        public WorldTimeDSTButton()
        {
            DordarioTheme theme = App.Model.AppTheme();
            WidthRequest = 75.0;
            HeightRequest = 28.0;
            FontSize = 11.0;
            FontFamily = theme.GetDesignFont(AppTheme.FONT_WORLD_HOME_SUMMERTIME);
            TextColor = theme.GetTextColor(AppTheme.COLOR_WORLD_HOME_DST);
            BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_WORLD_HOME_DST);
            CornerRadius = 4;
            Padding = new Thickness(8, 0);
            Source = theme.GetImageString(AppTheme.IMAGE_WORLD_HOME_DST);
            Spacing = 4.0;
        }
    }
}
