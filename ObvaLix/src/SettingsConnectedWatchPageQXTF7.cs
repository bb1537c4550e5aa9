/*
 * Defines the connected-watch settings page for one watch model by supplying the base page's
 * application and watch setting groups and its connection-dependent button states. Each group is a
 * title label over a styled stack of rows divided by separators, and each row opens its own
 * settings page. The watch rows are kept in fields so ChangeButtonState can enable or disable
 * them. The summer-time row also depends on the home city's daylight-saving period type.
 */
using BraroVex;
using Xamarin.Forms;
using DORDARIO_Lib;
using ObvaLix.Resx;

namespace ObvaLix
{
    class SettingsConnectedWatchPageQXTF7 : SettingsConnectedWatchPage
    {
        /// <summary>
        /// These stay null until CreateWatchGroupLayout assigns them, and ChangeButtonState
        /// dereferences them without checks, so the group must be built before any state change.
        /// </summary>
        DordarioSettingLineButton lineWatchShowSettings;
        DordarioSettingLineButton lineOperationSound;
        DordarioSettingLineButton lineConnectTime;
        DordarioSettingLineButton lineSynchroTime;
        DordarioSettingLineButton lineLight;
        DordarioSettingLineButton linePowerSave;
        DordarioSettingLineButton lineAdjustHandset;
        DordarioSettingLineButton lineSummerTime;

        public SettingsConnectedWatchPageQXTF7(DORDARIO_Lib.IWatch watch) : base(watch)
        {
        }
        /// <summary>
        /// The three application rows are locals rather than fields, so connection state never
        /// disables them.
        /// </summary>
        protected override StackLayout CreateAPPGroupLayout(IDordarioTheme aTheme, IWatch aWatch)
        {
            var TitleLabel = new DordarioLabel();
            TitleLabel.AutomationId = "ATLabel_Apprication";
            TitleLabel.Style = SettingsStyle.SettingGroupTitleStyle();
            TitleLabel.TextColor = aTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE);
            TitleLabel.Text = AppResources.app;

            var newsettings = CreateLineButton(AppResources.about_time_and_place, "WalkThrough");
            newsettings.Clicked += (s, a) =>
            {
                // The shared model flag is set before the walkthrough opens, so it is already true
                // when that flow starts.
                App.Model.IsShouldReturnHomeFromTF = true;
                this.ShowWalkThroughQXGV1(false);
            };

            var findMe = CreateLineButton(AppResources.phone_finder_settings, "FindMe");
            findMe.Clicked += (s, a) =>
            {
                var nextPage = new SettingsPhoneFinderPage();
                Navigation.Push(nextPage, true);
            };

            var chkTimeAdj = CreateLineButton(AppResources.operating_check_of_auto_time_adjustment_function, "AutomaticTimeAdjustment");
            chkTimeAdj.Clicked += (s, a) =>
            {
                var nextPage = new SettingsAutoTimeAdjustmentTimePage();
                Navigation.Push(nextPage, true);
            };

            // Full separators bound the top and bottom of the group, and styled line separators go
            // between rows; the Children order is the on-screen order.
            var aspLayout = new StackLayout
            {
                Style = SettingsStyle.SettingGroupStyle(aTheme),
                Children = {
                    new DordarioSeparator(),
                    newsettings,
                    new DordarioSeparator{ Style = SettingsStyle.SettingLineSeparatorStyle() },
                    findMe,
                    new DordarioSeparator{ Style = SettingsStyle.SettingLineSeparatorStyle() },
                    chkTimeAdj,
                    new DordarioSeparator()
                }
            };

            // With spacing 0, the title sits directly on the group.
            var TitledGroup = new StackLayout
            {
                Spacing = 0,
                Children = { TitleLabel, aspLayout }
            };

            return TitledGroup;
        }

        /// <summary>
        /// Builds the eight watch rows, each pushing its settings page with animation, and stores
        /// them in the fields.
        /// </summary>
        protected override StackLayout CreateWatchGroupLayout(IDordarioTheme aTheme, IWatch aWatch)
        {
            var TitleLabel = new DordarioLabel();
            TitleLabel.AutomationId = "ATLabel_Watch";
            TitleLabel.Style = SettingsStyle.SettingGroupTitleStyle();
            TitleLabel.TextColor = aTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE);
            TitleLabel.Text = AppResources.watch;

            lineWatchShowSettings = CreateLineButton(AppResources.watch_display_settings, "WatchShowSettings");
            lineWatchShowSettings.Clicked += (s, a) =>
            {
                var nextPage = new SettingsDisplayWatchPageQXTF7();
                Navigation.Push(nextPage, true);
            };
            lineOperationSound = CreateLineButton(AppResources.set_the_operation_sound, "OperationSound");
            lineOperationSound.Clicked += (s, a) =>
            {
                var nextPage = new SettingsOperationSoundPage();
                Navigation.Push(nextPage, true);
            };
            lineConnectTime = CreateLineButton(AppResources.set_the_time_for_connecting, "ConnectTime");
            lineConnectTime.Clicked += (s, a) =>
            {
                var nextPage = new SettingsConnectTimePage();
                Navigation.Push(nextPage, true);
            };
            lineSynchroTime = CreateLineButton(AppResources.time_adjustment, "SynchroTime");
            lineSynchroTime.Clicked += (s, a) =>
            {
                var nextPage = new SettingsSynchroTimePage();
                Navigation.Push(nextPage, true);
            };
            lineLight = CreateLineButton(AppResources.set_illumination_duration, "Light");
            lineLight.Clicked += (s, a) =>
            {
                var nextPage = new SettingsLightPageQXTF7();
                Navigation.Push(nextPage, true);
            };
            linePowerSave = CreateLineButton(AppResources.power_saving_settings, "PowerSave");
            linePowerSave.Clicked += (s, a) =>
            {
                var nextPage = new SettingsPowerSavesPage();
                Navigation.Push(nextPage, true);
            };
            lineAdjustHandset = CreateLineButton(AppResources.adjusting_the_home_positions, "AdjustHandset");
            lineAdjustHandset.Clicked += (s, a) =>
            {
                // The home-position page comes from a factory given this watch model instead of a
                // direct constructor.
                var nextPage = ObvaLix.AdjustHandsetPage.Create(DORDARIO_Lib.WatchConstants.WatchModel.QXTF7);
                this.Navigation.Push(nextPage, true);
            };

            lineSummerTime = CreateLineButton(AppResources.summer_time_setting_for_home_time, "SummerTime");
            lineSummerTime.Clicked += (s, a) =>
            {
                var nextPage = new SettingsHomeTimePage();
                Navigation.Push(nextPage, true);
            };

            var watchLayout = new StackLayout
            {
                Style = SettingsStyle.SettingGroupStyle(aTheme),
                Children = {
                    new DordarioSeparator(),
                    lineWatchShowSettings,
                    new DordarioSeparator{ Style = SettingsStyle.SettingLineSeparatorStyle() },
                    lineOperationSound,
                    new DordarioSeparator{ Style = SettingsStyle.SettingLineSeparatorStyle() },
                    lineConnectTime,
                    new DordarioSeparator{ Style = SettingsStyle.SettingLineSeparatorStyle() },
                    lineSynchroTime,
                    new DordarioSeparator{ Style = SettingsStyle.SettingLineSeparatorStyle() },
                    lineLight,
                    new DordarioSeparator{ Style = SettingsStyle.SettingLineSeparatorStyle() },
                    linePowerSave,
                    new DordarioSeparator{ Style = SettingsStyle.SettingLineSeparatorStyle() },
                    lineAdjustHandset,
                    new DordarioSeparator{ Style = SettingsStyle.SettingLineSeparatorStyle() },
                    lineSummerTime,
                    new DordarioSeparator()
                }
            };

            var TitledGroup = new StackLayout
            {
                Spacing = 0,
                Children = { TitleLabel, watchLayout }
            };

            return TitledGroup;
        }

        /// <summary>
        /// Called with the connection state, this sets every watch row's IsEnabled; the application
        /// rows are left alone.
        /// </summary>
        protected override void ChangeButtonState(bool aConnectionStatus, IWatch aWatch)
        {
            if (!aConnectionStatus)
            {
                // When disconnected, all eight rows are disabled and the method returns before the
                // summer-time check.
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

            // When connected, seven rows are enabled unconditionally; summer time is decided
            // separately below.
            lineWatchShowSettings.IsEnabled = true;
            lineOperationSound.IsEnabled = true;
            lineConnectTime.IsEnabled = true;
            lineSynchroTime.IsEnabled = true;
            lineLight.IsEnabled = true;
            linePowerSave.IsEnabled = true;
            lineAdjustHandset.IsEnabled = true;

            // 間欠動作中は、サマータイム設定はグレーアウト.
            // 間欠動作を省くと、スマホから世界標準時取得してサマータイム設定cmd投下で、
            // 間欠動作中に“位置調整中”の診断になることに対応
            if (aWatch != null)
            {
                // A non-null watch that is not a ConnectingWatch leaves lineSummerTime at whatever
                // state it already had.
                var cWatch = aWatch as DORDARIO_Lib.ConnectingWatch;
                if (cWatch != null)
                {
                    // An INTERMITTENCE daylight-saving period on the home city disables the row;
                    // any other type enables it.
                    if (cWatch.HTCity.DstPeriod.Type == DORDARIO_Lib.CityConstants.DstPeriodType.INTERMITTENCE)
                    {
                        this.lineSummerTime.IsEnabled = false;
                    }
                    else
                    {
                        this.lineSummerTime.IsEnabled = true;
                    }
                }
            }
            else
            {
                // A connected state with no watch disables summer time.
                lineSummerTime.IsEnabled = false;
            }
        }

    }
}
