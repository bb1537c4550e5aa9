/*
 * Builds the settings page for a connected watch of the QXGY8 model by overriding two group
 * builders of SettingsConnectedWatchPage: an application group and a watch group. Each group is a
 * title label above a list of line buttons joined by separators. Each button's click handler
 * either pushes a new settings page or calls a helper with the watch identifier captured when the
 * group was built. The watch group's buttons are kept in fields so that ChangeButtonState can
 * enable or disable them as the connection changes. ChangeButtonState does not touch the
 * application group's buttons. The model's theme-changed notification is raised each time the page
 * starts to appear.
 */
using System;
using System.Collections.Generic;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    internal class SettingsConnectedWatchPageQXGY8 : SettingsConnectedWatchPage
    {
        /// <summary>
        /// These fields are set by CreateWatchGroupLayout and read by ChangeButtonState, so the
        /// watch group must be built before any connection state is applied; until then every one
        /// of them is null.
        /// </summary>
        DordarioSettingLineButton lineSettingProfile;
        DordarioSettingLineButton lineWatchShowSettings;
        DordarioSettingLineButton lineOperationSound;
        DordarioSettingLineButton lineConnectTime;
        DordarioSettingLineButton lineSynchroTime;
        DordarioSettingLineButton lineLight;
        DordarioSettingLineButton lineSummerTime;

        readonly WatchConstants.WatchModel mWatchModel = WatchConstants.WatchModel.QXGY8;

        /// <summary>
        /// Only forwards the watch to the base page; this class does no setup of its own.
        /// </summary>
        public SettingsConnectedWatchPageQXGY8(IWatch watch) : base(watch)
        {
        }

        /// <summary>
        /// Builds the application group: tutorial, activity map display settings, phone finder
        /// settings and the auto time adjustment check, in that order. None of these buttons is
        /// stored in a field, so the connection handling in this class never disables them.
        /// </summary>
        protected override StackLayout CreateAPPGroupLayout(IDordarioTheme aTheme, IWatch aWatch)
        {
            DordarioLabel casioLabel = new DordarioLabel();

            casioLabel.AutomationId = "ATLabel_Apprication";
            casioLabel.Style = SettingsStyle.SettingGroupTitleStyle();
            casioLabel.TextColor = aTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE);
            casioLabel.Text = ObvaLix.Resx.AppResources.app;

            DordarioLabel titleLabel = casioLabel;
            DordarioSettingLineButton lineTutorial = SettingsConnectedWatchPage.CreateLineButton(ObvaLix.Resx.AppResources.tutorial, "WalkThrough");
            lineTutorial.Clicked += (object s, EventArgs e) =>
            {
                // Sets the model flag before opening the walkthrough. The activity map and profile
                // buttons do the same, while the buttons that push pages here leave the flag
                // alone.
                App.Model.IsShouldReturnHomeFromTF = true;
                ShowWalkThroughQXSA8(false, true);
            };

            DordarioSettingLineButton lineActivityMapDisplaySettings = SettingsConnectedWatchPage.CreateLineButton(ObvaLix.Resx.AppResources.activity_map_display_settings, "SettingActivityMapDisplay");
            lineActivityMapDisplaySettings.Clicked += (object s, EventArgs e) =>
            {
                // The service is looked up on every click and is given the identifier of the watch
                // passed to this builder, which the lambda captures.
                IDependencyUtils utils = DependencyService.Get<IDependencyUtils>();
                App.Model.IsShouldReturnHomeFromTF = true;
                utils.ShowDisplayMapSetting(aWatch.Identifier);
            };

            DordarioSettingLineButton linePhoneFinderSettings = SettingsConnectedWatchPage.CreateLineButton(ObvaLix.Resx.AppResources.phone_finder_settings, "FindMe");
            linePhoneFinderSettings.Clicked += (s, a) =>
            {
                // A new page instance is created and pushed on every click, so each visit starts
                // fresh. The auto time adjustment button below works the same way.
                SettingsPhoneFinderPage page = new SettingsPhoneFinderPage();
                Navigation.Push(page, true);
            };

            DordarioSettingLineButton lineAutoTimeAdjustment = SettingsConnectedWatchPage.CreateLineButton(ObvaLix.Resx.AppResources.operating_check_of_auto_time_adjustment_function, "AutomaticTimeAdjustment");
            lineAutoTimeAdjustment.Clicked += (s, a) =>
            {
                SettingsAutoTimeAdjustmentTimePage page = new SettingsAutoTimeAdjustmentTimePage();
                Navigation.Push(page, true);
            };

            // The group opens and closes with unstyled separators. Line-styled separators sit
            // between the first three rows, and an unstyled one divides phone finder from auto
            // time adjustment.
            StackLayout groupLayout = new StackLayout();
            groupLayout.Style = SettingsStyle.SettingGroupStyle(aTheme);
            groupLayout.Children.Add(new DordarioSeparator());
            groupLayout.Children.Add(lineTutorial);
            {
                IList<View> views = groupLayout.Children;
                DordarioSeparator separator = new DordarioSeparator();
                separator.Style = SettingsStyle.SettingLineSeparatorStyle();
                views.Add(separator);
            }
            groupLayout.Children.Add(lineActivityMapDisplaySettings);
            {
                IList<View> views = groupLayout.Children;
                DordarioSeparator separator = new DordarioSeparator();
                separator.Style = SettingsStyle.SettingLineSeparatorStyle();
                views.Add(separator);
            }
            groupLayout.Children.Add(linePhoneFinderSettings);
            groupLayout.Children.Add(new DordarioSeparator());
            groupLayout.Children.Add(lineAutoTimeAdjustment);
            groupLayout.Children.Add(new DordarioSeparator());

            // Zero spacing keeps the title directly on top of its group.
            StackLayout layout = new StackLayout
            {
                Spacing = 0
            };

            layout.Children.Add(titleLabel);
            layout.Children.Add(groupLayout);

            return layout;
        }

        /// <summary>
        /// Builds the watch group of seven buttons and stores each one in a field. The profile
        /// button sets the model flag and opens the profile setting for this watch's identifier;
        /// each of the other six pushes its own new settings page.
        /// </summary>
        protected override StackLayout CreateWatchGroupLayout(IDordarioTheme aTheme, IWatch aWatch)
        {
            DordarioLabel casioLabel = new DordarioLabel();

            casioLabel.AutomationId = "ATLabel_Watch";
            casioLabel.Style = SettingsStyle.SettingGroupTitleStyle();
            casioLabel.TextColor = aTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE);
            casioLabel.Text = ObvaLix.Resx.AppResources.watch;
            var titleLabel = casioLabel;

            lineSettingProfile = SettingsConnectedWatchPage.CreateLineButton(ObvaLix.Resx.AppResources.profile_settings, "SettingProfile");
            lineSettingProfile.Clicked += (object s, EventArgs e) =>
            {
                App.Model.IsShouldReturnHomeFromTF = true;
                ShowProfileSettingQXSA8(aWatch.Identifier);
            };

            lineWatchShowSettings = SettingsConnectedWatchPage.CreateLineButton(ObvaLix.Resx.AppResources.watch_display_settings, "WatchShowSettings");
            lineWatchShowSettings.Clicked += (object s, EventArgs e) =>
            {
                SettingsDisplayWatchPageQXGY8 page2 = new SettingsDisplayWatchPageQXGY8();
                Navigation.Push(page2, true);
            };

            lineOperationSound = SettingsConnectedWatchPage.CreateLineButton(ObvaLix.Resx.AppResources.set_the_operation_sound, "OperationSound");
            lineOperationSound.Clicked += (s, a) =>
            {
                SettingsOperationSoundPage aPage = new SettingsOperationSoundPage();
                Navigation.Push(aPage, true);
            };

            lineConnectTime = SettingsConnectedWatchPage.CreateLineButton(ObvaLix.Resx.AppResources.set_the_time_for_connecting, "ConnectTime");
            lineConnectTime.Clicked += (s, g) =>
            {
                SettingsConnectTimePage aPage = new SettingsConnectTimePage();
                Navigation.Push(aPage, true);
            };

            lineSynchroTime = SettingsConnectedWatchPage.CreateLineButton(ObvaLix.Resx.AppResources.time_adjustment, "SynchroTime");
            lineSynchroTime.Clicked += (s, f) =>
            {
                SettingsSynchroTimePage aPage = new SettingsSynchroTimePage();
                Navigation.Push(aPage, true);
            };

            lineLight = SettingsConnectedWatchPage.CreateLineButton(ObvaLix.Resx.AppResources.light_settings, "Light");
            lineLight.Clicked += (s, a) =>
            {
                SettingsLightPageQXGY8 aPage = new SettingsLightPageQXGY8();
                Navigation.Push(aPage, true);
            };

            // This button's enabled state also depends on the home city's summer-time period,
            // which ChangeButtonState checks after enabling the others.
            lineSummerTime = SettingsConnectedWatchPage.CreateLineButton(ObvaLix.Resx.AppResources.summer_time_setting_for_home_time, "SummerTime");
            lineSummerTime.Clicked += (s, a) =>
            {
                SettingsHomeTimePage aPage = new SettingsHomeTimePage();
                Navigation.Push(aPage, true);
            };

            // Rows are divided by line-styled separators, with unstyled ones only at the top and
            // bottom of the group.
            StackLayout groupLayout = new StackLayout();
            groupLayout.Style = SettingsStyle.SettingGroupStyle(aTheme);
            groupLayout.Children.Add(new DordarioSeparator());

            groupLayout.Children.Add(lineSettingProfile);
            {
                IList<View> views = groupLayout.Children;
                DordarioSeparator separator = new DordarioSeparator();
                separator.Style = SettingsStyle.SettingLineSeparatorStyle();
                views.Add(separator);
            }
            groupLayout.Children.Add(lineWatchShowSettings);
            {
                IList<View> views = groupLayout.Children;
                DordarioSeparator separator = new DordarioSeparator();
                separator.Style = SettingsStyle.SettingLineSeparatorStyle();
                views.Add(separator);
            }

            groupLayout.Children.Add(lineOperationSound);
            {
                IList<View> views = groupLayout.Children;
                DordarioSeparator separator = new DordarioSeparator();
                separator.Style = SettingsStyle.SettingLineSeparatorStyle();
                views.Add(separator);
            }
            groupLayout.Children.Add(lineConnectTime);
            {
                IList<View> views = groupLayout.Children;
                DordarioSeparator separator = new DordarioSeparator();
                separator.Style = SettingsStyle.SettingLineSeparatorStyle();
                views.Add(separator);
            }
            groupLayout.Children.Add(lineSynchroTime);
            {
                IList<View> views = groupLayout.Children;
                DordarioSeparator separator = new DordarioSeparator();
                separator.Style = SettingsStyle.SettingLineSeparatorStyle();
                views.Add(separator);
            }

            groupLayout.Children.Add(lineLight);
            {
                IList<View> views = groupLayout.Children;
                DordarioSeparator separator = new DordarioSeparator();
                separator.Style = SettingsStyle.SettingLineSeparatorStyle();
                views.Add(separator);
            }

            groupLayout.Children.Add(lineSummerTime);

            groupLayout.Children.Add(new DordarioSeparator());

            StackLayout layout = new StackLayout
            {
                Spacing = 0
            };

            layout.Children.Add(titleLabel);
            layout.Children.Add(groupLayout);
            return layout;
        }

        /// <summary>
        /// When disconnected, all seven watch buttons are disabled and the method returns early.
        /// When connected, all seven are enabled first, and then the summer-time button is decided
        /// again from the watch.
        /// </summary>
        protected override void ChangeButtonState(Boolean aConnectionStatus, IWatch aWatch)
        {
            if (!aConnectionStatus)
            {
                lineSettingProfile.IsEnabled = false;
                lineWatchShowSettings.IsEnabled = false;
                lineOperationSound.IsEnabled = false;
                lineConnectTime.IsEnabled = false;
                lineSynchroTime.IsEnabled = false;
                lineLight.IsEnabled = false;
                lineSummerTime.IsEnabled = false;
                return;
            }
            else
            {
                lineSettingProfile.IsEnabled = true;
                lineWatchShowSettings.IsEnabled = true;
                lineOperationSound.IsEnabled = true;
                lineConnectTime.IsEnabled = true;
                lineSynchroTime.IsEnabled = true;
                lineLight.IsEnabled = true;
                lineSummerTime.IsEnabled = true;
                // サマータイム無効状態制御
                if (aWatch != null)
                {
                    // The summer-time cases: a null watch disables it, a ConnectingWatch whose
                    // home city has an OFF_FIX DST period disables it, and any other
                    // ConnectingWatch enables it. A non-null watch of another type keeps the
                    // enabled state set just above.
                    ConnectingWatch connectingWatch = aWatch as ConnectingWatch;
                    if (connectingWatch != null)
                    {
                        // HTCity and its DstPeriod are read without null checks, so a
                        // ConnectingWatch reaching this line needs both to be set.
                        if (connectingWatch.HTCity.DstPeriod.Type == CityConstants.DstPeriodType.OFF_FIX)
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
                    // Reached when no watch is given even though the connection is up, so summer
                    // time stays unavailable without a watch object.
                    lineSummerTime.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// The base handling runs first, and then the model raises its theme-changed notification
        /// on every appearance of the page.
        /// </summary>
        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();
            App.Model.NotifyThemeChanged();
        }
    }
}
