/*
 * Lists every registered watch with its model name and the first entry of its time-adjustment
 * history. Above the list it states whether all of them were adjusted within CHECK_DAYS days. The
 * whole content is rebuilt in OnAppearingStarted, so it reflects the current registered watches
 * and their times each time the page comes up. The result line switches to the fatal text colour
 * and a warning message as soon as one watch falls short.
 */
using System;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// 自動時刻修正機能の動作確認: 登録した時計ごとに最後に時刻を修正した日時を並べ,
    /// 3 日以上修正できていない時計があればそれを知らせる。
    /// </summary>
    class SettingsAutoTimeAdjustmentTimePage : GarrezoAppPage
    {
        /// <summary>
        /// Age limit in days: a LastUpdatedTime 2.9 days before now passes, while 3.0 days or more
        /// fails.
        /// </summary>
        private const int CHECK_DAYS = 3;

        protected override string ScreenNameForAnalytics => AppResources.operating_check_of_auto_time_adjustment_function;

        public SettingsAutoTimeAdjustmentTimePage()
        {
            Title = AppResources.operating_check_of_auto_time_adjustment_function;
        }

        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();
            var theme = App.Model.AppTheme();
            var group = new StackLayout { Style = SettingsStyle.SettingGroupStyle(theme) };
            // Starts true, so with no registered watches the page reports that all are working
            // normally.
            bool allAdjusted = true;
            var watches = BLEManager.Instance.RegisteredWatches;
            for (int i = 0; i < watches.Count; i++)
            {
                RegisteredWatch watch = watches[i];
                // The &= keeps the result false once any watch fails; the age is measured from
                // DateTime.UtcNow.
                allAdjusted &= (DateTime.UtcNow - watch.LastUpdatedTime).TotalDays < CHECK_DAYS;
                // Entry 0 of the history is shown as the last adjustment, and a dash when the
                // history is empty.
                string last = watch.TimeAdjustmentHistories.Count > 0 ? watch.TimeAdjustmentHistories[0] : "-";
                // Separators go only between rows, never before the first.
                if (i > 0)
                {
                    group.Children.Add(new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() });
                }
                group.Children.Add(new StackLayout
                {
                    Style = SettingsStyle.SettingCellSingleStyle(),
                    Orientation = StackOrientation.Horizontal,
                    Children =
                    {
                        new DordarioLabel
                        {
                            AutomationId = "ATLabel_Watch" + i,
                            Style = SettingsStyle.SettingCellNameStyle(),
                            TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
                            Text = watch.ModelName,
                        },
                        new DordarioLabel
                        {
                            AutomationId = "ATLabel_LastAdjustment" + i,
                            Style = SettingsStyle.SettingCellStatusStyle(),
                            TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_SUBTEXT),
                            Text = last,
                        },
                    },
                });
            }

            // The result text and colour depend on allAdjusted, so this layout is built only after
            // the loop has checked every watch; the list built there is placed below the result.
            var contents = new StackLayout
            {
                Spacing = 0,
                Children =
                {
                    new DordarioLabel
                    {
                        AutomationId = "ATLabel_Description",
                        Style = SettingsStyle.DescriptionTextStyle(),
                        TextColor = theme.GetTextColor(AppTheme.COLOR_DESCRIPTION_TEXT),
                        Text = AppResources.the_watch_checks_if_the_auto_time_adjustment_function_is_working_normally_and_notifies_you_accordingly,
                    },
                    new DordarioLabel
                    {
                        Style = SettingsStyle.SettingGroupTitleStyle(),
                        TextColor = theme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                        Text = AppResources.result_of_auto_time_adjustment_operating_check,
                    },
                    new DordarioLabel
                    {
                        AutomationId = "ATLabel_Result",
                        Style = SettingsStyle.DescriptionTextStyle(),
                        TextColor = theme.GetTextColor(allAdjusted ? AppTheme.COLOR_CELL_TEXT : AppTheme.COLOR_CELL_FATALTEXT),
                        Text = allAdjusted
                            ? AppResources.the_auto_time_adjustment_function_is_working_normally_on_all_registered_watches
                            : AppResources.more_than_3_days_have_passed_on_some_of_the_watches_since_the_last_successful_auto_time_adjustment,
                    },
                    group,
                    new DordarioLabel
                    {
                        Style = SettingsStyle.DescriptionTextStyle(),
                        TextColor = theme.GetTextColor(AppTheme.COLOR_DESCRIPTION_TEXT),
                        Text = AppResources.if_auto_time_adjustment_is_not_possible,
                    },
                },
            };
            Content = new ScrollView { Content = contents };
        }
    }
}
