/*
 * Settings page for QXSD9 and, through the protected constructor and virtual page factories, for
 * derived models. The App group opens unit settings, activity map display, phone finder and the
 * auto time adjustment check. The Watch group opens profile, display, mode customization,
 * operation sound, connect time, time adjustment, hand positions and summer time. Unit, map and
 * profile open platform screens through DependencyService after setting IsShouldReturnHomeFromTF;
 * the others push Forms pages. Only the Watch group rows are kept in fields, so only they change
 * state with the connection.
 */
using System;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// QXSD9 の接続時の時計設定ページ。単位・プロフィール・地図表示はネイティブ画面で開く。
    /// </summary>
    class SettingsConnectedWatchPageQXSD9 : SettingsConnectedWatchPage
    {
        /// <summary>
        /// These are assigned in CreateWatchGroupLayout. The base class builds the layout before
        /// its first UpdateButtonState call, so they are set before ChangeButtonState reads them.
        /// </summary>
        DordarioSettingLineButton lineSettingProfile;
        DordarioSettingLineButton lineWatchShowSettings;
        DordarioSettingLineButton lineModeCustomize;
        DordarioSettingLineButton lineOperationSound;
        DordarioSettingLineButton lineConnectTime;
        DordarioSettingLineButton lineSynchroTime;
        DordarioSettingLineButton lineAdjustHandset;
        DordarioSettingLineButton lineSummerTime;

        /// <summary>
        /// 針位置調整画面の機種
        /// </summary>
        private readonly WatchConstants.WatchModel mWatchModel;

        /// <summary>
        /// The public constructor fixes QXSD9 as the model passed to the hand-position page.
        /// </summary>
        public SettingsConnectedWatchPageQXSD9(IWatch watch) : this(watch, WatchConstants.WatchModel.QXSD9) { }

        /// <summary>
        /// For subclasses that reuse these rows with their own model. QXUN5, for example, passes
        /// QXUN5 here.
        /// </summary>
        protected SettingsConnectedWatchPageQXSD9(IWatch watch, WatchConstants.WatchModel aWatchModel) : base(watch)
        {
            mWatchModel = aWatchModel;
        }

        /// <summary>
        /// 時計の表示設定画面
        /// </summary>
        protected virtual GarrezoAppPage CreateDisplayWatchPage()
        {
            // QXUN5 overrides this factory and the mode customization one, so its rows open its
            // own pages.
            return new SettingsDisplayWatchPageQXSD9();
        }

        /// <summary>
        /// モードカスタマイズ画面
        /// </summary>
        protected virtual GarrezoAppPage CreateModeCustomizePage()
        {
            return new SettingsModeCustomizePageQXSD9();
        }

        /// <summary>
        /// None of the App group rows is stored or disabled, so they stay usable while no watch is
        /// connected.
        /// </summary>
        protected override StackLayout CreateAPPGroupLayout(IDordarioTheme aTheme, IWatch aWatch)
        {
            DordarioLabel appGroup = new DordarioLabel
            {
                AutomationId = "ATLabel_Apprication",
                Style = SettingsStyle.SettingGroupTitleStyle(),
                TextColor = aTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                Text = ObvaLix.Resx.AppResources.app
            };

            DordarioSettingLineButton unitSettingButton = CreateLineButton(ObvaLix.Resx.AppResources.unit_setting, "UnitSetting");
            unitSettingButton.Clicked += (s, e) =>
            {
                // The flag is set on the app model before the platform screen opens. The map
                // display and profile rows repeat the same two steps.
                App.Model.IsShouldReturnHomeFromTF = true;
                // The identifier comes from the aWatch captured when the group was built, not from
                // the watch that is connected when the click happens.
                DependencyService.Get<IDependencyUtils>().ShowUnitSettingQXSD9(aWatch.Identifier, false, true);
            };

            DordarioSettingLineButton settingActivityMapDisplayButton = CreateLineButton(ObvaLix.Resx.AppResources.activity_map_display_settings, "SettingActivityMapDisplay");
            settingActivityMapDisplayButton.Clicked += (s, e) =>
            {
                App.Model.IsShouldReturnHomeFromTF = true;
                DependencyService.Get<IDependencyUtils>().ShowDisplayMapSettingQXSD9(aWatch.Identifier);
            };

            DordarioSettingLineButton findMeButton = CreateLineButton(ObvaLix.Resx.AppResources.phone_finder_settings, "FindMe");
            findMeButton.Clicked += (s, a) =>
            {
                SettingsPhoneFinderPage phoneFinderPage = new SettingsPhoneFinderPage();
                Navigation.Push(phoneFinderPage);
            };

            DordarioSettingLineButton autoTimeAdjustementButton = CreateLineButton(ObvaLix.Resx.AppResources.operating_check_of_auto_time_adjustment_function, "AutomaticTimeAdjustment");
            autoTimeAdjustementButton.Clicked += (s, a) =>
            {
                SettingsAutoTimeAdjustmentTimePage autoTimeAdjustmentTimePage = new SettingsAutoTimeAdjustmentTimePage();
                Navigation.Push(autoTimeAdjustmentTimePage);
            };

            // Full separators frame the group top and bottom, and line-style separators sit
            // between rows.
            var layout = new StackLayout
            {
                Style = SettingsStyle.SettingGroupStyle(aTheme),
                Children =
                {
                    new DordarioSeparator(),
                    unitSettingButton,
                    new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
                    settingActivityMapDisplayButton,
                    new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
                    findMeButton,
                    new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
                    autoTimeAdjustementButton,
                    new DordarioSeparator()
                }
            };

            // With spacing 0 the group title sits directly above its framed rows.
            var layoutMain = new StackLayout { Spacing = 0 };
            layoutMain.Children.Add(appGroup);
            layoutMain.Children.Add(layout);
            return layoutMain;
        }

        protected override StackLayout CreateWatchGroupLayout(IDordarioTheme aTheme, IWatch aWatch)
        {
            DordarioLabel watchGroup = new DordarioLabel
            {
                AutomationId = "ATLabel_Watch",
                Style = SettingsStyle.SettingGroupTitleStyle(),
                TextColor = aTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                Text = ObvaLix.Resx.AppResources.watch
            };

            lineSettingProfile = CreateLineButton(ObvaLix.Resx.AppResources.profile_settings, "SettingProfile");
            lineSettingProfile.Clicked += (s, e) =>
            {
                App.Model.IsShouldReturnHomeFromTF = true;
                DependencyService.Get<IDependencyUtils>().ShowProfileSettingQXSD9(aWatch.Identifier);
            };

            lineWatchShowSettings = CreateLineButton(ObvaLix.Resx.AppResources.watch_display_settings, "WatchShowSettings");
            // A new page comes from the virtual factory on each click, so subclasses get their own
            // display page.
            lineWatchShowSettings.Clicked += (s, e) => Navigation.Push(CreateDisplayWatchPage());

            lineModeCustomize = CreateLineButton(ObvaLix.Resx.AppResources.changing_the_mode_customization_settings, "ModeCustomize");
            lineModeCustomize.Clicked += (s, e) => Navigation.Push(CreateModeCustomizePage());

            lineOperationSound = CreateLineButton(ObvaLix.Resx.AppResources.set_the_operation_sound, "OperationSound");
            lineOperationSound.Clicked += (s, a) =>
            {
                SettingsOperationSoundPage operationSoundPage = new SettingsOperationSoundPage();
                Navigation.Push(operationSoundPage);
            };

            lineConnectTime = CreateLineButton(ObvaLix.Resx.AppResources.set_the_time_for_connecting, "ConnectTime");
            lineConnectTime.Clicked += (s, a) =>
            {
                SettingsConnectTimePage connectTimePage = new SettingsConnectTimePage();
                Navigation.Push(connectTimePage);
            };

            lineSynchroTime = CreateLineButton(ObvaLix.Resx.AppResources.time_adjustment, "SynchroTime");
            lineSynchroTime.Clicked += (s, a) =>
            {
                SettingsSynchroTimePage synchroTimePage = new SettingsSynchroTimePage();
                Navigation.Push(synchroTimePage);
            };

            lineAdjustHandset = CreateLineButton(ObvaLix.Resx.AppResources.adjusting_the_home_positions, "AdjustHandset");
            lineAdjustHandset.Clicked += (s, a) =>
            {
                // mWatchModel picks the hand-position page, so derived models get theirs without
                // overriding this handler.
                AdjustHandsetPage adjustHandsetPage = AdjustHandsetPage.Create(mWatchModel);
                Navigation.Push(adjustHandsetPage);
            };

            lineSummerTime = CreateLineButton(ObvaLix.Resx.AppResources.summer_time_setting_for_home_time, "SummerTime");
            lineSummerTime.Clicked += (s, a) =>
            {
                var summerTimePage = new SettingsHomeTimePage();
                Navigation.Push(summerTimePage);
            };

            var layout = new StackLayout
            {
                Style = SettingsStyle.SettingGroupStyle(aTheme),
                Children =
                {
                    new DordarioSeparator(),
                    lineSettingProfile,
                    new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
                    lineWatchShowSettings,
                    new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
                    lineModeCustomize,
                    new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
                    lineOperationSound,
                    new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
                    lineConnectTime,
                    new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
                    lineSynchroTime,
                    new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
                    lineAdjustHandset,
                    new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
                    lineSummerTime,
                    new DordarioSeparator()
                }
            };

            var layoutMain = new StackLayout { Spacing = 0 };
            layoutMain.Children.Add(watchGroup);
            layoutMain.Children.Add(layout);
            return layoutMain;
        }

        /// <summary>
        /// 未接続なら時計の行をすべて無効にする。接続中はすべて有効, 夏時間はホーム都市に夏時間がある時だけ。
        /// </summary>
        protected override void ChangeButtonState(bool aConnectionStatus, IWatch aWatch)
        {
            // The seven rows from profile to hand positions simply follow the connection state.
            lineSettingProfile.IsEnabled = aConnectionStatus;
            lineWatchShowSettings.IsEnabled = aConnectionStatus;
            lineModeCustomize.IsEnabled = aConnectionStatus;
            lineOperationSound.IsEnabled = aConnectionStatus;
            lineConnectTime.IsEnabled = aConnectionStatus;
            lineSynchroTime.IsEnabled = aConnectionStatus;
            lineAdjustHandset.IsEnabled = aConnectionStatus;
            // The summer time row also needs a watch, so a null watch disables it even while
            // connected.
            lineSummerTime.IsEnabled = aConnectionStatus && aWatch != null;
            // Example: connected, with the home-time city's DstPeriod type Off, means the row is
            // disabled. Connected with another DST type keeps it enabled. If aWatch is not a
            // ConnectingWatch, the result from the line above stands.
            if (aConnectionStatus && aWatch is ConnectingWatch watch && watch.HTCity.DstPeriod.Type == CityConstants.DstPeriodType.Off)
            {
                lineSummerTime.IsEnabled = false;
            }
        }
    }
}
