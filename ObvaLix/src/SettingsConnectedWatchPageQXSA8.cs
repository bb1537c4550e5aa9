/*
 * Builds the settings page for a connected QXSA8 watch as two groups, app and watch, each a title
 * label over a styled list of line buttons; each button opens another settings page or a platform
 * screen. The watch-group buttons are kept in fields so that ChangeButtonState can enable or
 * disable them from the connection status. That means CreateWatchGroupLayout must have run before
 * ChangeButtonState, or the fields are still null. Some handlers set
 * App.Model.IsShouldReturnHomeFromTF before leaving the page. Every time the page starts
 * appearing, it raises a theme-changed notification on the app model.
 */
using System;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// Settings connected watch page QXS a8.
    /// </summary>
    class SettingsConnectedWatchPageQXSA8 : SettingsConnectedWatchPage
    {
        /// <summary>
        /// The eight watch-group lines are assigned only in CreateWatchGroupLayout and read in
        /// ChangeButtonState. They stay null until that layout is built.
        /// </summary>
        DordarioSettingLineButton lineSettingProfile;
        DordarioSettingLineButton lineWatchShowSettings;
        DordarioSettingLineButton lineOperationSound;
        DordarioSettingLineButton lineConnectTime;
        DordarioSettingLineButton lineSynchroTime;
        DordarioSettingLineButton lineLight;
        DordarioSettingLineButton lineAdjustHandset;
        DordarioSettingLineButton lineSummerTime;

        /// <summary>
        /// Passed to AdjustHandsetPage.Create so the home-position page is built for this watch
        /// model.
        /// </summary>
        private readonly WatchConstants.WatchModel mWatchModel = WatchConstants.WatchModel.QXSA8;

        /// <summary>
        /// Hands the watch to the base page and adds no state of its own.
        /// </summary>
        public SettingsConnectedWatchPageQXSA8(IWatch watch) : base(watch) { }

        /// <summary>
        /// None of the app-group buttons is stored in a field, so ChangeButtonState never disables
        /// them and they stay usable whatever the connection status.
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

            DordarioSettingLineButton upgradeManualButton = CreateLineButton(ObvaLix.Resx.AppResources.tutorial, "WalkThrough");
            // The flag is set before the walkthrough opens. The two boolean arguments are passed
            // through as written.
            upgradeManualButton.Clicked += (s, e) => { App.Model.IsShouldReturnHomeFromTF = true; ShowWalkThroughQXSA8(false, true); };

            DordarioSettingLineButton settingActivityMapDisplayButton = CreateLineButton(ObvaLix.Resx.AppResources.activity_map_display_settings, "SettingActivityMapDisplay");
            settingActivityMapDisplayButton.Clicked += (s, e) =>
            {
                // The platform service is resolved on each click rather than once when the page is
                // built.
                IDependencyUtils dependencyUtils = DependencyService.Get<IDependencyUtils>();
                App.Model.IsShouldReturnHomeFromTF = true;
                // The identifier comes from the aWatch captured when the group was built, not from
                // any watch passed in later.
                dependencyUtils.ShowDisplayMapSetting(aWatch.Identifier);
            };

            // Each click pushes a new page instance. The phone-finder and auto-time-adjustment
            // lines do not set the return-home flag.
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

            // The order of Children is the on-screen order. Plain separators frame the group at
            // its top and bottom, and line-style separators go between the rows.
            var layout = new StackLayout
            {
                Style = SettingsStyle.SettingGroupStyle(aTheme),
                Children =
                {
                    new DordarioSeparator(),
                    upgradeManualButton,
                    new DordarioSeparator
                    {
                        Style = SettingsStyle.SettingLineSeparatorStyle()
                    },
                    settingActivityMapDisplayButton,
                    new DordarioSeparator
                    {
                        Style = SettingsStyle.SettingLineSeparatorStyle()
                    },
                    findMeButton,
                    new DordarioSeparator
                    {
                        Style = SettingsStyle.SettingLineSeparatorStyle()
                    },
                    autoTimeAdjustementButton,
                    new DordarioSeparator()
                }
            };

            // Spacing 0 puts the group title directly against the list below it.
            var layoutMain = new StackLayout { Spacing = 0 };
            layoutMain.Children.Add(appGroup);
            layoutMain.Children.Add(layout);
            return layoutMain;
        }

        /// <summary>
        /// Like the app group, but each line button is also stored in a field so its enabled state
        /// can be changed later.
        /// </summary>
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
            // Only this line in the watch group sets the return-home flag before leaving the page.
            lineSettingProfile.Clicked += (s, e) => { App.Model.IsShouldReturnHomeFromTF = true; ShowProfileSettingQXSA8(aWatch.Identifier); };

            lineWatchShowSettings = CreateLineButton(ObvaLix.Resx.AppResources.watch_display_settings, "WatchShowSettings");
            lineWatchShowSettings.Clicked += (s, e) =>
            {
                SettingsDisplayWatchPageQXSA8 settingsWatchPageQXSA8 = new SettingsDisplayWatchPageQXSA8();
                Navigation.Push(settingsWatchPageQXSA8);
            };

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

            lineLight = CreateLineButton(ObvaLix.Resx.AppResources.light_settings, "Light");
            lineLight.Clicked += (s, a) =>
            {
                SettingsLightPageQXSA8 lightPage = new SettingsLightPageQXSA8();
                Navigation.Push(lightPage);
            };

            lineAdjustHandset = CreateLineButton(ObvaLix.Resx.AppResources.adjusting_the_home_positions, "AdjustHandset");
            lineAdjustHandset.Clicked += (s, a) =>
            {
                // The factory is called on every click, so each visit gets a new page for the
                // QXSA8 model.
                AdjustHandsetPage adjustHandsetPageA = AdjustHandsetPage.Create(mWatchModel);
                Navigation.Push(adjustHandsetPageA);
            };

            lineSummerTime = CreateLineButton(ObvaLix.Resx.AppResources.summer_time_setting_for_home_time, "SummerTime");
            lineSummerTime.Clicked += (s, a) =>
            {
                var summerTimePage = new SettingsHomeTimePage();
                Navigation.Push(summerTimePage);
            };

            // The order in the layout (profile, display, sound, connect time, time adjustment,
            // light, home positions, summer time) differs from the order in which
            // ChangeButtonState toggles the lines. Only the list here sets what is shown.
            var layout = new StackLayout
            {
                Style = SettingsStyle.SettingGroupStyle(aTheme),
                Children =
                {
                    new DordarioSeparator(),
                    lineSettingProfile,
                    new DordarioSeparator {
                        Style = SettingsStyle.SettingLineSeparatorStyle()
                    },
                    lineWatchShowSettings,
                    new DordarioSeparator {
                        Style = SettingsStyle.SettingLineSeparatorStyle()
                    },
                    lineOperationSound,
                    new DordarioSeparator {
                        Style = SettingsStyle.SettingLineSeparatorStyle()
                    },
                    lineConnectTime,
                    new DordarioSeparator {
                        Style = SettingsStyle.SettingLineSeparatorStyle()
                    },
                    lineSynchroTime,
                    new DordarioSeparator {
                        Style = SettingsStyle.SettingLineSeparatorStyle()
                    },
                    lineLight,
                    new DordarioSeparator {
                        Style = SettingsStyle.SettingLineSeparatorStyle()
                    },
                    lineAdjustHandset,
                    new DordarioSeparator {
                        Style = SettingsStyle.SettingLineSeparatorStyle()
                    },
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
        /// If the watch is disconnected, all eight watch lines are disabled. If it is connected,
        /// all eight are enabled first and the summer-time line is then decided again from the
        /// watch. For example, a connected ConnectingWatch whose HTCity DST period type is Off
        /// leaves seven lines enabled and summer time disabled.
        /// </summary>
        protected override void ChangeButtonState(bool aConnectionStatus, IWatch aWatch)
        {
            if (aConnectionStatus == false)
            {
                lineSettingProfile.IsEnabled = false;
                lineWatchShowSettings.IsEnabled = false;
                lineConnectTime.IsEnabled = false;
                lineOperationSound.IsEnabled = false;
                lineLight.IsEnabled = false;
                lineSynchroTime.IsEnabled = false;
                lineAdjustHandset.IsEnabled = false;
                lineSummerTime.IsEnabled = false;
            }
            else
            {
                lineSettingProfile.IsEnabled = true;
                lineWatchShowSettings.IsEnabled = true;
                lineConnectTime.IsEnabled = true;
                lineOperationSound.IsEnabled = true;
                lineLight.IsEnabled = true;
                lineSynchroTime.IsEnabled = true;
                lineAdjustHandset.IsEnabled = true;
                lineSummerTime.IsEnabled = true;

                // A null watch while connected disables summer time. A non-null watch that is not
                // a ConnectingWatch leaves it enabled from the step above.
                if (aWatch != null)
                {
                    if (aWatch is ConnectingWatch watch)
                    {
                        // Summer time is enabled only when the HTCity DST period type is anything
                        // other than Off.
                        if (watch.HTCity.DstPeriod.Type == CityConstants.DstPeriodType.Off)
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

        /// <summary>
        /// The base work runs first, and then the theme-changed notification is raised on every
        /// appearance, not only the first.
        /// </summary>
        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();
            App.Model.NotifyThemeChanged();
        }
    }
}
