/*
 * Operation-sound settings row added to the rows managed by SettingsBasicDataPage.
 */
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// 時計の操作音のオン・オフ
    /// </summary>
    class SettingsOperationSoundPage : SettingsBasicDataPage
    {
        protected override string ScreenNameForAnalytics => ScreenNameResources.set_the_operation_sound;

        public SettingsOperationSoundPage()
        {
            Title = AppResources.set_the_operation_sound;
        }

        /// <summary>
        /// One switch whose initial state is IsOperationSoundOn and whose toggle writes the new
        /// value back to mBasicData.
        /// </summary>
        protected override void CreateRows(StackLayout aRows, IDordarioTheme aTheme)
        {
            aRows.Children.Add(CreateSwitchRow(AppResources.set_the_watch_operation_sound, "OperationSound",
                mBasicData.IsOperationSoundOn, (on) => mBasicData.IsOperationSoundOn = on));
        }
    }
}
