/*
 * Lists the past notifications stored for one watch, which AppSettings looks up by the watch's
 * identifier. Each time the page starts to appear it rebuilds its whole content. Each history
 * entry becomes one row holding the entry's time and the label that mTexts gives for its type. The
 * rows are made by CreateHistoryRow of SettingsGuidanceSelfCheckListPage.
 */
using System.Collections.Generic;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// 過去のお知らせ一覧: 時計に出したお知らせ (充電不足, 電池・ソーラーセルの劣化, 磁気の影響) を新しい順に並べる
    /// </summary>
    class SettingsGuidanceListPage : GarrezoAppPage
    {
        /// <summary>
        /// Maps each history type to its label. A type missing from this map makes the lookup in
        /// OnAppearingStarted throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<AppSettings.DAHistory.DisplayType, string> mTexts = new Dictionary<AppSettings.DAHistory.DisplayType, string>
        {
            { AppSettings.DAHistory.DisplayType.LackOfCharge, AppResources.lack_of_charge },
            { AppSettings.DAHistory.DisplayType.PossibilityOfBatteryDeterioration, AppResources.possibility_of_battery_deterioration },
            { AppSettings.DAHistory.DisplayType.PossibilityOfSolarCellDeterioration, AppResources.possibility_of_solar_cell_deterioration },
            { AppSettings.DAHistory.DisplayType.PossibilityOfMagneticInfluence, AppResources.possibility_of_magnetic_influence },
        };

        private readonly IWatch mWatch;

        protected override string ScreenNameForAnalytics => ScreenNameResources.past_notification_list;

        public SettingsGuidanceListPage(IWatch aWatch)
        {
            mWatch = aWatch;
            Title = AppResources.past_notification_list;
        }

        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();
            var theme = App.Model.AppTheme();
            var group = new StackLayout { Style = SettingsStyle.SettingGroupStyle(theme) };
            // Rows appear in the order in which GetDAHistoryList returns them; this page does no
            // sorting.
            var histories = AppSettings.Instance.GetDAHistoryList(mWatch.Identifier);
            for (int i = 0; i < histories.Count; i++)
            {
                // Separators go only between rows, so n entries give n-1 separators, and an empty
                // list leaves an empty group.
                if (i > 0)
                {
                    group.Children.Add(new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() });
                }
                // The index i makes each row's AutomationIds unique: for example, entry 2 gets
                // ATLabel_Date2 and ATLabel_Text2.
                group.Children.Add(SettingsGuidanceSelfCheckListPage.CreateHistoryRow(theme, i, histories[i].DateTime, mTexts[histories[i].Type]));
            }
            // The 20-unit top margin leaves space above the group, because this page has no group
            // title.
            Content = new ScrollView { Content = new StackLayout { Spacing = 0, Margin = new Thickness(0, 20, 0, 0), Children = { group } } };
        }
    }
}
