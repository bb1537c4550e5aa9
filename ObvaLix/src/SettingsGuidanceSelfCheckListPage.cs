/*
 * Shows up to MAX_LOGS self-check logs for one watch, read from AppSettings by the watch's
 * identifier. The content is rebuilt each time the page starts to appear. Each log becomes one row
 * with its time and one text line per result found in that log. CreateHistoryRow builds those rows
 * and is internal, so SettingsGuidanceListPage reuses it for its own rows.
 */
using System;
using System.Collections.Generic;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// セルフチェックのログ: 新しい順に最大 100 件, 日時と結果を並べる
    /// </summary>
    class SettingsGuidanceSelfCheckListPage : GarrezoAppPage
    {
        /// <summary>
        /// Cap on the number of rows shown; logs beyond it are left out.
        /// </summary>
        private const int MAX_LOGS = 100;

        /// <summary>
        /// The A and B variants of a type share one label, so both look the same on screen. A type
        /// missing from this map makes the lookup throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<AppSettings.SelfCheckLogHistory.DisplayType, string> mTexts = new Dictionary<AppSettings.SelfCheckLogHistory.DisplayType, string>
        {
            { AppSettings.SelfCheckLogHistory.DisplayType.TimeAdjust, AppResources.time_adjustment },
            { AppSettings.SelfCheckLogHistory.DisplayType.PossibilityOfBatteryA, AppResources.possibility_of_battery_deterioration },
            { AppSettings.SelfCheckLogHistory.DisplayType.PossibilityOfBatteryB, AppResources.possibility_of_battery_deterioration },
            { AppSettings.SelfCheckLogHistory.DisplayType.PossibilityOfMagneticInfluenceA, AppResources.possibility_of_magnetic_influence },
            { AppSettings.SelfCheckLogHistory.DisplayType.PossibilityOfMagneticInfluenceB, AppResources.possibility_of_magnetic_influence },
        };

        private readonly IWatch mWatch;

        protected override string ScreenNameForAnalytics => AppResources.self_check_log;

        public SettingsGuidanceSelfCheckListPage(IWatch aWatch)
        {
            mWatch = aWatch;
            Title = AppResources.self_check_log;
        }

        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();
            var theme = App.Model.AppTheme();
            var group = new StackLayout { Style = SettingsStyle.SettingGroupStyle(theme) };
            var logs = AppSettings.Instance.GetSelfCheckList(mWatch.Identifier);
            // The loop stops at whichever limit comes first: 150 logs give rows 0 to 99, and 3
            // logs give rows 0 to 2. Logs are taken in the order GetSelfCheckList returns them.
            for (int i = 0; i < logs.Count && i < MAX_LOGS; i++)
            {
                var texts = new List<string>();
                // One log can hold several results; each one adds one text line.
                foreach (var history in logs[i].Histories)
                {
                    texts.Add(mTexts[history.Type]);
                }
                // A log with no results still gets a row, showing the self_check text in place of
                // a result.
                if (texts.Count == 0)
                {
                    // 問題なし
                    texts.Add(AppResources.self_check);
                }
                if (i > 0)
                {
                    group.Children.Add(new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() });
                }
                // Joining with "\n" stacks the results as separate lines inside one label: two
                // results make a two-line row.
                group.Children.Add(CreateHistoryRow(theme, i, logs[i].DateTime, string.Join("\n", texts)));
            }
            Content = new ScrollView
            {
                Content = new StackLayout
                {
                    Spacing = 0,
                    Children =
                    {
                        new DordarioLabel
                        {
                            // The description text sits above the group and is built even when
                            // there are no logs.
                            AutomationId = "ATLabel_Description",
                            Style = SettingsStyle.DescriptionTextStyle(),
                            TextColor = theme.GetTextColor(AppTheme.COLOR_DESCRIPTION_TEXT),
                            Text = AppResources.you_can_view_up_to_100_of_the_latest_selfcheck_logs,
                        },
                        group,
                    },
                },
            };
        }

        /// <summary>
        /// 履歴の 1 行: 日時と内容
        /// </summary>
        internal static View CreateHistoryRow(IDordarioTheme aTheme, int aIndex, DateTime aDateTime, string aText)
        {
            // The date label keeps the status style but overrides its end alignment with Start; a
            // locally set value wins over a Style setter. In the format string, "/" and ":" are
            // the current culture's date and time separators, and HH is the 24-hour clock.
            return new StackLayout
            {
                Padding = new Thickness(15, 10),
                Spacing = 4,
                Children =
                {
                    new DordarioLabel
                    {
                        AutomationId = "ATLabel_Date" + aIndex,
                        Style = SettingsStyle.SettingCellStatusStyle(),
                        HorizontalTextAlignment = TextAlignment.Start,
                        TextColor = aTheme.GetTextColor(AppTheme.COLOR_CELL_SUBTEXT),
                        Text = aDateTime.ToString("yyyy/MM/dd HH:mm"),
                    },
                    new DordarioLabel
                    {
                        AutomationId = "ATLabel_Text" + aIndex,
                        FontSize = 15,
                        TextColor = aTheme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
                        Text = aText,
                    },
                },
            };
        }
    }
}
