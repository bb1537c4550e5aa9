/*
 * Defines the connected-watch settings screen for this model with two groups of line buttons, each
 * of which pushes its own settings page onto Navigation when clicked. The application group's
 * buttons are kept as locals, while the five watch-group buttons are stored in fields so
 * ChangeButtonState can toggle them by connection state. ChangeButtonState reads those fields, so
 * it has to run after CreateWatchGroupLayout has assigned them. The summer-time line is further
 * gated on the home city's DST period type.
 */
using System;
using BraroVex;
using DORDARIO_Lib;
using Xamarin.Forms;
using ObvaLix.Resx;

namespace ObvaLix
{
    class SettingsConnectedWatchPageQXST8 : SettingsConnectedWatchPage
    {
        private DordarioSettingLineButton lineOperationSound;
        private DordarioSettingLineButton lineConnectTime;
        private DordarioSettingLineButton lineSynchroTime;
        private DordarioSettingLineButton lineAdjustHandset;
        private DordarioSettingLineButton lineSummerTime;

        public SettingsConnectedWatchPageQXST8(IWatch watch) : base(watch)
        {
        }

        /// <summary>
        /// Builds a title label above a styled group holding two buttons divided by plain
        /// separators. ChangeButtonState never touches these buttons, so their enabled state stays
        /// as created whatever the connection status.
        /// </summary>
        protected override StackLayout CreateAPPGroupLayout(IDordarioTheme aTheme, IWatch aWatch)
        {
            var appTitleLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_Apprication",
                Style = SettingsStyle.SettingGroupTitleStyle(),
                TextColor = aTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                Text = AppResources.app
            };

            var phoneFinder = CreateLineButton(
                AppResources.phone_finder_settings,
                "FindMe"
            );
            // A new page instance is created on every click, so no page state carries over between
            // visits.
            phoneFinder.Clicked += (s, a) =>
            {
                var page = new SettingsPhoneFinderPage();
                Navigation.Push(page);
            };

            var autoTimeAdjustment = CreateLineButton(
                AppResources.operating_check_of_auto_time_adjustment_function,
                "AutomaticTimeAdjustment"
            );
            autoTimeAdjustment.Clicked += (s, a) =>
            {
                var page = new SettingsAutoTimeAdjustmentTimePage();
                Navigation.Push(page);
            };

            var appContents = new StackLayout
            {
                Style = SettingsStyle.SettingGroupStyle(aTheme),
                Children =
                {
                    new DordarioSeparator(),
                    phoneFinder,
                    new DordarioSeparator(),
                    autoTimeAdjustment,
                    new DordarioSeparator(),
                },
            };

            var layout = new StackLayout
            {
                Spacing = 0,
                Children =
                {
                    appTitleLabel,
                    appContents,
                },
            };

            return layout;
        }

        /// <summary>
        /// Same title-plus-group structure as the application group, but the five buttons go into
        /// fields so that ChangeButtonState can enable or disable them later.
        /// </summary>
        protected override StackLayout CreateWatchGroupLayout(IDordarioTheme aTheme, IWatch aWatch)
        {
            var watchTitleLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_Watch",
                Style = SettingsStyle.SettingGroupTitleStyle(),
                TextColor = aTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                Text = AppResources.watch
            };

            lineOperationSound = CreateLineButton(
                AppResources.set_the_operation_sound,
                "OperationSound"
            );
            lineOperationSound.Clicked += (s, a) =>
            {
                var page = new SettingsOperationSoundPageQXST8();
                Navigation.Push(page);
            };

            lineConnectTime = CreateLineButton(
                AppResources.set_the_time_for_connecting,
                "ConnectTime"
            );
            lineConnectTime.Clicked += (s, a) =>
            {
                var page = new SettingsConnectTimePage();
                Navigation.Push(page);
            };

            lineSynchroTime = CreateLineButton(
                AppResources.time_adjustment,
                "SynchroTime"
            );
            lineSynchroTime.Clicked += (s, a) =>
            {
                var page = new SettingsSynchroTimePage();
                Navigation.Push(page);
            };

            lineAdjustHandset = CreateLineButton(
                AppResources.adjusting_the_home_positions,
                "AdjustHandset"
            );
            lineAdjustHandset.Clicked += (s, a) =>
            {
                // Unlike the other lines, this page comes from a factory call given this model's
                // constant rather than from a constructor.
                var page = AdjustHandsetPage.Create(WatchConstants.WatchModel.QXST8);
                Navigation.Push(page);                
            };

            lineSummerTime = CreateLineButton(
                AppResources.summer_time_setting_for_home_time,
                "SummerTime"
            );
            lineSummerTime.Clicked += (s, a) =>
            {
                var page = new SettingsHomeTimePage();
                Navigation.Push(page);
            };

            // Full separators close the group at top and bottom, while the four separators between
            // lines use the line separator style.
            var watchContents = new StackLayout
            {
                Style = SettingsStyle.SettingGroupStyle(aTheme),
                Children =
                {
                    new DordarioSeparator(),
                    lineOperationSound,
                new DordarioSeparator() { Style = SettingsStyle.SettingLineSeparatorStyle() },
                    lineConnectTime,
                new DordarioSeparator() { Style = SettingsStyle.SettingLineSeparatorStyle() },
                    lineSynchroTime,
                new DordarioSeparator() { Style = SettingsStyle.SettingLineSeparatorStyle() },
                    lineAdjustHandset,
                new DordarioSeparator() { Style = SettingsStyle.SettingLineSeparatorStyle() },
                    lineSummerTime,
                    new DordarioSeparator(),
                },
            };

            var layout = new StackLayout
            {
                Spacing = 0,
                Children =
                {
                    watchTitleLabel,
                    watchContents,
                },
            };

            return layout;
        }

        /// <summary>
        /// When disconnected, all five watch lines are disabled. When connected, four are enabled
        /// and the summer-time line depends on the watch: a null watch disables it, and a
        /// ConnectingWatch enables it unless its home city's DST period type is WorldTime. Any
        /// other non-null watch type leaves the summer-time line in whatever state it already had.
        /// </summary>
        protected override void ChangeButtonState(bool aConnectionStatus, IWatch aWatch)
        {
            if (!aConnectionStatus)
            {
                lineOperationSound.IsEnabled = false;
                lineConnectTime.IsEnabled = false;
                lineSynchroTime.IsEnabled = false;
                lineAdjustHandset.IsEnabled = false;
                lineSummerTime.IsEnabled = false;
            }
            else
            {
                lineOperationSound.IsEnabled = true;
                lineConnectTime.IsEnabled = true;
                lineSynchroTime.IsEnabled = true;

                lineAdjustHandset.IsEnabled = true;

                if (aWatch != null)
                {
                    var cw = aWatch as ConnectingWatch;
                    if (cw != null)
                    {
                        if (cw.HTCity.DstPeriod.Type == CityConstants.DstPeriodType.WorldTime)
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
}
