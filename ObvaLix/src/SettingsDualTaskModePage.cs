/*
 * Shows the current dual task mode as one row. Tapping the row opens SettingsDualTaskModeOverlay.
 * Picking a mode stores it in mBasicData, hides the overlay, rebuilds the row with the new label
 * and reveals the send button.
 */
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// デュアルタスク表示の設定: 行をタップして選択リストから選ぶ
    /// </summary>
    class SettingsDualTaskModePage : SettingsBasicDataPage
    {
        private static readonly string[] mContents = { AppResources.basic, AppResources.time_and_navigation, AppResources.time_and_barometer,
            AppResources.time_and_sunrise, AppResources.time_and_world };

        private SettingsDualTaskModeOverlay mOverlay;

        protected override string ScreenNameForAnalytics => ScreenNameResources.watch_display;

        public SettingsDualTaskModePage()
        {
            Title = AppResources.go_to_dual_task_mode;
        }

        protected override void CreateRows(StackLayout aRows, IDordarioTheme aTheme)
        {
            // The mode value indexes the same ordered string array that the overlay uses, so the
            // label matches the overlay entry.
            var line = SettingsConnectedWatchPage.CreateLineButton(mContents[(int)mBasicData.DualTaskMode], "DualTaskMode");
            line.Clicked += (s, e) =>
            {
                // A new overlay is made on each tap, starting from the mode held in mBasicData.
                mOverlay = new SettingsDualTaskModeOverlay(mBasicData.DualTaskMode);
                // The overlay bounds are set to the navigation content area plus 5 in each
                // dimension.
                AbsoluteLayout.SetLayoutBounds(mOverlay, new Rectangle(0, 0, Navigation.ContentsArea.Width + 5, Navigation.ContentsArea.Height + 5));
                mOverlay.ItemSelected += (so, eo) =>
                {
                    mBasicData.DualTaskMode = mOverlay.SelectMode;
                    Navigation.HideOverlay(mOverlay);
                    // The row is rebuilt by calling CreateRows again, which gives a new line
                    // button showing the chosen mode's label.
                    aRows.Children.Clear();
                    CreateRows(aRows, aTheme);
                    ShowSendButton();
                };
                Navigation.ShowOverlay(mOverlay);
            };
            aRows.Children.Add(line);
        }
    }
}
