/*
 * Builds the settings page for the QXTF6 watch model by overriding the base page's group builders
 * and its button-state hook. An application group holds lines that open the phone finder and auto
 * time adjustment pages; a watch group holds eight lines that open the watch's own setting pages.
 * Each group is a title label above a styled stack of line buttons with separators between them.
 * The watch lines are kept in fields so ChangeButtonState can enable or disable them as the
 * connection changes, while the application lines are never touched by it.
 */
using System;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    internal class SettingsConnectedWatchPageQXTF6 : SettingsConnectedWatchPage
    {
        /// <summary>
        /// Assigned only in CreateWatchGroupLayout, so ChangeButtonState must not run before that
        /// method or these fields are still null.
        /// </summary>
        private DordarioSettingLineButton lineWatchShowSettings;
        private DordarioSettingLineButton lineOperationSound;
        private DordarioSettingLineButton lineConnectTime;
        private DordarioSettingLineButton lineSynchroTime;
        private DordarioSettingLineButton lineLight;
        private DordarioSettingLineButton linePowerSave;
        private DordarioSettingLineButton lineAdjustHandset;
        private DordarioSettingLineButton lineSummerTime;

        // Constructor.
        public SettingsConnectedWatchPageQXTF6(IWatch watch)
            : base(watch)
        {
        }

        /// <summary>
        /// Neither line here depends on the watch or is stored in a field, so ChangeButtonState
        /// cannot change them and they keep the state this method gives them.
        /// </summary>
        protected override StackLayout CreateAPPGroupLayout(IDordarioTheme aTheme, IWatch aWatch)
        {
            var Title = new DordarioLabel { AutomationId = "ATLabel_Apprication", 
                                         Style = SettingsStyle.SettingGroupTitleStyle(), 
                                         TextColor = aTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE), 
                                         Text = AppResources.app };

            var lineFindMe = CreateLineButton(AppResources.phone_finder_settings, "FindMe");

            // Each tap builds a new page instance and hands it to Navigation.Push; the other lines
            // follow the same pattern.
            lineFindMe.Clicked += (s, a) =>
            {
                var page = new SettingsPhoneFinderPage();
                Navigation.Push(page);
            };

            // 時刻合わせ確認設定ライン
            var lineAutoTimeAdjustment = CreateLineButton(AppResources.operating_check_of_auto_time_adjustment_function, "AutomaticTimeAdjustment");

            lineAutoTimeAdjustment.Clicked += (s, a) =>
            {
                var page = new SettingsAutoTimeAdjustmentTimePage();
                Navigation.Push(page);
            };

            // Plain separators frame the group and the line-separator style goes between lines;
            // the title sits outside the styled stack in a zero-spacing wrapper so it lies
            // directly above it.
            var stack = new StackLayout { Style = SettingsStyle.SettingGroupStyle(aTheme) };
            stack.Children.Add(new DordarioSeparator());
            stack.Children.Add(lineFindMe);
            stack.Children.Add(new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() });
            stack.Children.Add(lineAutoTimeAdjustment);
            stack.Children.Add(new DordarioSeparator());

            StackLayout ret = new StackLayout { Spacing = 0 };
            ret.Children.Add(Title);
            ret.Children.Add(stack);

            return ret;
        }

        /// <summary>
        /// Unlike the application lines, these are stored in fields because ChangeButtonState
        /// toggles them.
        /// </summary>
        protected override StackLayout CreateWatchGroupLayout(IDordarioTheme aTheme, IWatch aWatch)
        {
            var Title = new DordarioLabel { AutomationId = "ATLabel_Watch", Style = SettingsStyle.SettingGroupTitleStyle(),
                TextColor = aTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                Text = AppResources.watch};

            //時計
            lineWatchShowSettings = CreateLineButton(AppResources.watch_display_settings, "WatchShowSettings");

            lineWatchShowSettings.Clicked += (s, a) =>
            {
                var page = new SettingsDisplayWatchPageQXTF6();
                Navigation.Push(page);
            };

            // 操作音設定ライン
            lineOperationSound = CreateLineButton(AppResources.set_the_operation_sound, "OperationSound");

            lineOperationSound.Clicked += (s, a) =>
            {
                var page = new SettingsOperationSoundPage();
                Navigation.Push(page);
            };

            // 接続時間設定ライン
            lineConnectTime = CreateLineButton(AppResources.set_the_time_for_connecting, "ConnectTime");

            lineConnectTime.Clicked += (s, a) =>
            {
                var page = new SettingsConnectTimePage();
                Navigation.Push(page);
            };

            // 時刻合わせ設定ライン
            lineSynchroTime = CreateLineButton(AppResources.time_adjustment, "SynchroTime");

            lineSynchroTime.Clicked += (s, a) =>
            {
                var page = new SettingsSynchroTimePage();
                Navigation.Push(page);
            };

            // ライト設定ライン
            lineLight = CreateLineButton(AppResources.light_settings, "Light");

            lineLight.Clicked += (s, a) =>
            {
                var page = new SettingsLightPageQXTF6();
                Navigation.Push(page);
            };

            // パワーセーブ設定ライン
            linePowerSave = CreateLineButton(AppResources.power_saving_settings, "PowerSave");

            linePowerSave.Clicked += (s, a) =>
            {
                var page = new SettingsPowerSavesPage();
                Navigation.Push(page);
            };

            // 針位置の微調整ライン
            lineAdjustHandset = CreateLineButton(AppResources.adjusting_the_home_positions, "AdjustHandset");

            lineAdjustHandset.Clicked += (s, a) =>
            {
                // The handset adjustment page comes from a factory given the model instead of
                // being constructed directly.
                AdjustHandsetPage page = AdjustHandsetPage.Create(WatchConstants.WatchModel.QXTF6);
                Navigation.Push(page);
            };

            // サマータイム設定ライン
            lineSummerTime = CreateLineButton(AppResources.summer_time_setting_for_home_time, "SummerTime");

            lineSummerTime.Clicked += (s, a) =>
            {
                var page = new SettingsHomeTimePage();
                Navigation.Push(page);
            };

            // Same framing as the application group: plain separators at both ends, styled
            // separators between each of the eight lines.
            var stack = new StackLayout { Style = SettingsStyle.SettingGroupStyle(aTheme) };
            stack.Children.Add(new DordarioSeparator());
            stack.Children.Add(lineWatchShowSettings);
            stack.Children.Add(new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() });
            stack.Children.Add(lineOperationSound);
            stack.Children.Add(new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() });
            stack.Children.Add(lineConnectTime);
            stack.Children.Add(new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() });
            stack.Children.Add(lineSynchroTime);
            stack.Children.Add(new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() });
            stack.Children.Add(lineLight);
            stack.Children.Add(new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() });
            stack.Children.Add(linePowerSave);
            stack.Children.Add(new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() });
            stack.Children.Add(lineAdjustHandset);
            stack.Children.Add(new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() });
            stack.Children.Add(lineSummerTime);
            stack.Children.Add(new DordarioSeparator());

            StackLayout ret = new StackLayout { Spacing = 0 };
            ret.Children.Add(Title);
            ret.Children.Add(stack);

            return ret;
        }

        /// <summary>
        /// Disconnected: every watch line is disabled and the method returns early, so the
        /// summer-time logic below never runs.
        /// </summary>
        protected override void ChangeButtonState(Boolean aConnectionStatus, IWatch aWatch)
        {
            // 未接続
            if (!aConnectionStatus)
            {
                lineWatchShowSettings.IsEnabled    = false;
                lineOperationSound.IsEnabled       = false;
                lineConnectTime.IsEnabled          = false;
                lineSynchroTime.IsEnabled          = false;
                lineLight.IsEnabled                = false;
                linePowerSave.IsEnabled            = false;
                lineAdjustHandset.IsEnabled        = false;
                lineSummerTime.IsEnabled           = false;

                return;
            }

            // Default
            lineWatchShowSettings.IsEnabled = true;
            lineOperationSound.IsEnabled = true;
            lineConnectTime.IsEnabled = true;
            lineSynchroTime.IsEnabled = true;
            lineLight.IsEnabled = true;
            linePowerSave.IsEnabled = true;
            lineAdjustHandset.IsEnabled = true;


            // Summer time is disabled when no watch is given. A non-null watch that is not a
            // ConnectingWatch leaves the line as it was, for example still disabled from an
            // earlier disconnected call.
            if (aWatch != null)
            {
                var cwatch = (aWatch as ConnectingWatch);
                if (cwatch != null)
                {
                    // HTCity and its DstPeriod are dereferenced without checks; a FIXED DST period
                    // type disables the line and any other type enables it.
                    if (cwatch.HTCity.DstPeriod.Type == CityConstants.DstPeriodType.FIXED)
                    {
                        lineSummerTime.IsEnabled = false;
                    }
                    else
                    {
                        lineSummerTime.IsEnabled = true;
                    }
                }
            }
            else
            {
                // With no watch to inspect, summer time stays off even though the page is
                // connected.
                lineSummerTime.IsEnabled = false;
            }

        }
    }
}
