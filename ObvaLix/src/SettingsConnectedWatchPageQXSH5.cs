/*
 * Settings page for a connected QXSH5 watch that fills three hooks of SettingsConnectedWatchPage.
 * CreateAPPGroupLayout builds the app group, whose four buttons are locals that this class never
 * disables. CreateWatchGroupLayout builds the watch group and keeps its eight buttons in fields,
 * with each Clicked handler pushing a settings page. ChangeButtonState later enables or disables
 * those fields based on the connection status and, for summer time, on the home city's
 * daylight-saving setting. It therefore relies on CreateWatchGroupLayout having run first.
 */
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using System;
using Xamarin.Forms;
using static DORDARIO_Lib.WatchConstants;

namespace ObvaLix
{
    /// <summary>
    /// 接続時の時計設定ページ
    /// </summary>
    internal sealed class SettingsConnectedWatchPageQXSH5
        : SettingsConnectedWatchPage
    {
        /// <summary>
        /// Assigned only in CreateWatchGroupLayout and read in ChangeButtonState; they stay null
        /// until the watch group is built.
        /// </summary>
        DordarioSettingLineButton lineWatchShowSettings;
        DordarioSettingLineButton lineOperationSound;
        DordarioSettingLineButton lineConnectTime;
        DordarioSettingLineButton lineSynchroTime;
        DordarioSettingLineButton lineLight;
        DordarioSettingLineButton linePowerSave;
        DordarioSettingLineButton lineAdjustHandset;
        DordarioSettingLineButton lineSummerTime;

        /// <summary>
        /// Passed to AdjustHandsetPage.Create so the home-position page is chosen for this model;
        /// every other page here is constructed directly.
        /// </summary>
        readonly WatchModel mWatchModel = WatchModel.QXSH5;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingsConnectedWatchPageQXSH5(IWatch watch) : base(watch)
        {
        }
        /// <summary>
        /// APPグループレイアウトを生成
        /// </summary>
        protected override StackLayout CreateAPPGroupLayout(IDordarioTheme aTheme, IWatch aWatch)
        {
            var appGroupTitle = new DordarioLabel
            {
                AutomationId = "ATLabel_Apprication",
                Style = SettingsStyle.SettingGroupTitleStyle(),
                TextColor = aTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                Text = AppResources.app,
            };

            var lineFlightLog = CreateLineButton(AppResources.usage_of_the_flight_log, "MissionStamp");
            lineFlightLog.Clicked += (s, a) =>
            {
                // Home-time city info is read from a ConnectingWatch when the page was given one,
                // and otherwise from the watch treated as a RegisteredWatch.
                CityTimeInfo htCityTimeInfo = null;
                if (aWatch is ConnectingWatch)
                {
                    var watch = aWatch as ConnectingWatch;
                    htCityTimeInfo = watch.HTCityTimeInfo;
                }
                else
                {
                    var register = aWatch as RegisteredWatch;
                    htCityTimeInfo = register.HTCityTimeInfo;
                }

                // The info is sent first, then the shared App.Model flag is set, and only then is
                // the walkthrough shown, so the flag is already set when that screen opens.
                SendAppDate(htCityTimeInfo);
                App.Model.IsShouldReturnHomeFromTF = true;
                ShowWalkThrough(false);
            };

            var lineUnitSetting = CreateLineButton(AppResources.unit_setting, "UnitSetting");
            lineUnitSetting.Clicked += (s, a) =>
            {
                // Sets the same flag as the flight-log button before showing unit setting; the
                // phone-finder and operation-check buttons push their pages without touching it.
                App.Model.IsShouldReturnHomeFromTF = true;
                ShowUnitSetting();
            };

            var lineFindmySetting = CreateLineButton(AppResources.phone_finder_settings, "FindMe");
            lineFindmySetting.Clicked += (s, a) =>
            {
                var page = new SettingsPhoneFinderPage();
                // Goes through the page's Navigation, unlike the two buttons above that call
                // base-class methods.
                Navigation.Push(page);
            };

            var lineOperationCheck = CreateLineButton(AppResources.operating_check_of_auto_time_adjustment_function, "AutomaticTimeAdjustment");
            lineOperationCheck.Clicked += (s, a) =>
            {
                var page = new SettingsAutoTimeAdjustmentTimePage();
                Navigation.Push(page);
            };
            // Plain separators bound the group and surround the operation-check row; styled line
            // separators split the other rows.
            var group = new StackLayout
            {
                Style = SettingsStyle.SettingGroupStyle(aTheme),
                Children =
                {
                    new DordarioSeparator(),
                    lineFlightLog,
                    new DordarioSeparator{Style = SettingsStyle.SettingLineSeparatorStyle()},
                    lineUnitSetting,
                    new DordarioSeparator{Style = SettingsStyle.SettingLineSeparatorStyle()},
                    lineFindmySetting,
                    new DordarioSeparator(),
                    lineOperationCheck,
                    new DordarioSeparator(),
                }
            };

            // Spacing 0 keeps the title directly above its group.
            return new StackLayout
            {
                Spacing = 0,
                Children =
                {
                    appGroupTitle,
                    group
                }
            };
        }

        /// <summary>
        /// Watchedグループレイアウトを生成
        /// </summary>
        protected override StackLayout CreateWatchGroupLayout(IDordarioTheme aTheme, IWatch aWatch)
        {
            var watchGroupTitle = new DordarioLabel
            {
                AutomationId = "ATLabel_Watch",
                Style = SettingsStyle.SettingGroupTitleStyle(),
                TextColor = aTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                Text = AppResources.watch,
            };

            // Kept in a field, unlike the app-group buttons, so ChangeButtonState can toggle it.
            lineWatchShowSettings = CreateLineButton(AppResources.watch_display_settings, "WatchShowSettings");
            lineWatchShowSettings.Clicked += (s, a) =>
            {
                // Display and light settings open QXSH5-specific pages; the other watch buttons
                // open shared pages.
                var page = new SettingsDisplayWatchPageQXSH5();
                Navigation.Push(page);
            };

            lineOperationSound = CreateLineButton(AppResources.set_the_operation_sound, "OperationSound");
            lineOperationSound.Clicked += (s, a) =>
            {
                var page = new SettingsOperationSoundPage();
                Navigation.Push(page);
            };

            lineConnectTime = CreateLineButton(AppResources.set_the_time_for_connecting, "ConnectTime");
            lineConnectTime.Clicked += (s, a) =>
            {
                var page = new SettingsConnectTimePage();
                Navigation.Push(page);
            };

            lineSynchroTime = CreateLineButton(AppResources.time_adjustment, "SynchroTime");
            lineSynchroTime.Clicked += (s, a) =>
            {
                var page = new SettingsSynchroTimePage();
                Navigation.Push(page);
            };

            lineLight = CreateLineButton(AppResources.light_settings, "Light");
            lineLight.Clicked += (s, a) =>
            {
                var page = new SettingsLightPageQXSH5();
                Navigation.Push(page);
            };

            linePowerSave = CreateLineButton(AppResources.power_saving_settings, "PowerSave");
            linePowerSave.Clicked += (s, a) =>
            {
                var page = new SettingsPowerSavesPage();
                Navigation.Push(page);
            };

            lineAdjustHandset = CreateLineButton(AppResources.adjusting_the_home_positions, "AdjustHandset");
            lineAdjustHandset.Clicked += (s, a) =>
            {
                var page = AdjustHandsetPage.Create(mWatchModel);
                Navigation.Push(page);
            };

            lineSummerTime = CreateLineButton(AppResources.summer_time_setting_for_home_time, "SummerTime");
            lineSummerTime.Clicked += (s, a) =>
            {
                var page = new SettingsHomeTimePage();
                Navigation.Push(page);
            };

            // Plain separators at both ends and styled ones between each of the eight rows, in the
            // same order as the fields.
            var group = new StackLayout
            {
                Style = SettingsStyle.SettingGroupStyle(aTheme),
                Children =
                {
                    new DordarioSeparator(),
                    lineWatchShowSettings,
                    new DordarioSeparator{Style = SettingsStyle.SettingLineSeparatorStyle()},
                    lineOperationSound,
                    new DordarioSeparator{Style = SettingsStyle.SettingLineSeparatorStyle()},
                    lineConnectTime,
                    new DordarioSeparator{Style = SettingsStyle.SettingLineSeparatorStyle()},
                    lineSynchroTime,
                    new DordarioSeparator{Style = SettingsStyle.SettingLineSeparatorStyle()},
                    lineLight,
                    new DordarioSeparator{Style = SettingsStyle.SettingLineSeparatorStyle()},

                    linePowerSave,
                    new DordarioSeparator{Style = SettingsStyle.SettingLineSeparatorStyle()},
                    lineAdjustHandset,
                    new DordarioSeparator{Style = SettingsStyle.SettingLineSeparatorStyle()},
                    lineSummerTime,
                    new DordarioSeparator(),
                }
            };

            return new StackLayout
            {
                Spacing = 0,
                Children =
                {
                    watchGroupTitle,
                    group
                }
            };
        }

        /// <summary>
        /// コネクションをチェックしてボタンの制御
        /// </summary>
        protected override void ChangeButtonState(bool aConnectionStatus, IWatch aWatch)
        {

            // When disconnected, all eight watch buttons are disabled and the method stops; the
            // app-group buttons are left as they are.
            if (!aConnectionStatus)
            {
                lineWatchShowSettings.IsEnabled = false;
                lineOperationSound.IsEnabled = false;
                lineConnectTime.IsEnabled = false;
                lineSynchroTime.IsEnabled = false;
                lineLight.IsEnabled = false;

                linePowerSave.IsEnabled = false;
                lineAdjustHandset.IsEnabled = false;
                lineSummerTime.IsEnabled = false;
                return;
            }

            // When connected, seven buttons are enabled unconditionally, and summer time depends
            // on the watch checks below.
            lineWatchShowSettings.IsEnabled = true;
            lineOperationSound.IsEnabled = true;
            lineConnectTime.IsEnabled = true;
            lineSynchroTime.IsEnabled = true;
            lineLight.IsEnabled = true;

            linePowerSave.IsEnabled = true;
            lineAdjustHandset.IsEnabled = true;
            // Summer time is enabled only for a ConnectingWatch whose home city DST period type is
            // not Off; a null watch disables it.
            if (aWatch != null)
            {
                var connectingWatch = aWatch as ConnectingWatch;
                // A non-null watch that is not a ConnectingWatch, such as a RegisteredWatch, skips
                // both branches, so lineSummerTime keeps its earlier state, for example false
                // after a previous disconnected call.
                if (connectingWatch != null)
                {
                    // A home city whose DST type is Off disables the button even while connected;
                    // any other type enables it.
                    if (connectingWatch.HTCity.DstPeriod.Type == CityConstants.DstPeriodType.Off)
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
                lineSummerTime.IsEnabled = false;
            }
        }
    }
}
