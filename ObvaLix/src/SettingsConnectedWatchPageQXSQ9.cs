/*
 * Supplies the QXSQ9 contents of the connected-watch settings page: an application group and a
 * watch group, each a title label stacked over a bordered list of line buttons divided by
 * separators. Most buttons push a settings page through Navigation.Push. The flight log and unit
 * buttons instead set App.Model.IsShouldReturnHomeFromTF before opening their screens. The six
 * watch-group buttons are kept in fields so ChangeButtonState can enable or disable them as the
 * connection changes. Because ChangeButtonState dereferences those fields, it relies on
 * CreateWatchGroupLayout having run first.
 */
using System;

using Xamarin.Forms;
using BraroVex;
using ObvaLix.Resx;
using DORDARIO_Lib;

namespace ObvaLix
{
    class SettingsConnectedWatchPageQXSQ9 : SettingsConnectedWatchPage
    {
        #region ApprecationButton

        /// <summary>
        /// Assigned in CreateWatchGroupLayout and toggled by ChangeButtonState; the
        /// application-group buttons are locals and are never toggled here.
        /// </summary>
        DordarioSettingLineButton lineOperationSound;
        DordarioSettingLineButton lineConnectTime;
        DordarioSettingLineButton lineSynchroTime;
        DordarioSettingLineButton lineLight;
        DordarioSettingLineButton lineAdjustHandset;
        DordarioSettingLineButton lineSummerTime;

        #endregion

        /// <summary>
        /// All construction is left to the base class, which receives the watch.
        /// </summary>
        public SettingsConnectedWatchPageQXSQ9(IWatch watch) : base(watch)
        { }

        #region Create Layout

        /// <summary>
        /// Create layout of Apprecation.
        /// </summary>
        /// <returns>The group1 layout.</returns>
        protected override StackLayout CreateAPPGroupLayout(IDordarioTheme aTheme, IWatch aWatch)
        {
            // Group title shown above the bordered list; its color comes from the theme passed in.
            var anAppGroupStackLayoutText = new DordarioLabel()
            {
                AutomationId = "ATLabel_Apprication",
                Style = SettingsStyle.SettingGroupTitleStyle(),
                TextColor = aTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                Text = AppResources.app
            };

            //Flight Log
            var anAppGroupLineButtonFlightLog = CreateLineButton(AppResources.usage_of_the_flight_log, "MissionStamp");
            // Passes the home-time city's time info to SendAppDate, then flags a return to home
            // and opens the walkthrough with false.
            anAppGroupLineButtonFlightLog.Clicked += (s, a) =>
            {
                CityTimeInfo aTimeInfo = null;

                // A ConnectingWatch and a RegisteredWatch both expose HTCityTimeInfo, but through
                // different types, so the watch is cast to whichever one applies; any watch that
                // is not a ConnectingWatch is taken as a RegisteredWatch.
                if (aWatch is ConnectingWatch)
                {
                    var tempWatchP = aWatch as ConnectingWatch;
                    aTimeInfo = tempWatchP.HTCityTimeInfo;
                }
                else
                {
                    var tempWatchR = aWatch as RegisteredWatch;
                    aTimeInfo = tempWatchR.HTCityTimeInfo;
                }

                SendAppDate(aTimeInfo);

                App.Model.IsShouldReturnHomeFromTF = true;

                ShowWalkThrough(false);
            };


            //Setting Unit
            var anAppGroupLineButtonUnit = CreateLineButton(AppResources.unit_setting, "UnitSetting");
            anAppGroupLineButtonUnit.Clicked += (s, a) =>
            {
                // Set before the unit screen opens, in the same way as for the flight log button
                // above.
                App.Model.IsShouldReturnHomeFromTF = true;

                ShowUnitSetting();
            };

            //Phone Finder
            var anAppGroupLineButtonPF = CreateLineButton(AppResources.phone_finder_settings, "FindMe");
            // These rows only push a new page and read nothing from the watch.
            anAppGroupLineButtonPF.Clicked += (s, a) =>
            {
                var aPushPage = new SettingsPhoneFinderPage();
                Navigation.Push(aPushPage);
            };

            //Auto Time Adjustment
            var anAppGroupLineButtonAutoTimeAdjustment = CreateLineButton(AppResources.operating_check_of_auto_time_adjustment_function, "AutomaticTimeAdjustment");
            anAppGroupLineButtonAutoTimeAdjustment.Clicked += (s, a) =>
            {
                var aPushPage = new SettingsAutoTimeAdjustmentTimePage();
                Navigation.Push(aPushPage);
            };

            // A plain separator opens and closes the list and styled line separators divide the
            // first rows; the row for auto time adjustment is set off by plain separators on both
            // sides.
            var anAppGroupStackLayout = new StackLayout()
            {
                Style = SettingsStyle.SettingGroupStyle(aTheme),
				Children = {
					new DordarioSeparator(),
                    anAppGroupLineButtonFlightLog,
					new DordarioSeparator {Style = SettingsStyle.SettingLineSeparatorStyle() },
					anAppGroupLineButtonUnit,
					new DordarioSeparator {Style = SettingsStyle.SettingLineSeparatorStyle() },
					anAppGroupLineButtonPF,
                    new DordarioSeparator(),
                    anAppGroupLineButtonAutoTimeAdjustment,
                    new DordarioSeparator(),
				}
            };

            // Spacing 0 keeps the title directly on top of its group; the watch group below is
            // wrapped the same way.
            var layoutStack = new StackLayout()
            {
                Spacing = 0,
                Children =
                {
                    anAppGroupStackLayoutText,
				    anAppGroupStackLayout
                }
            };

            return layoutStack;

        }

        /// <summary>
        /// Create layout of Watch.
        /// </summary>
        /// <returns>The group2 layout.</returns>
        protected override StackLayout CreateWatchGroupLayout(IDordarioTheme aTheme, IWatch aWatch)
        {
            var watchGroupStackLayoutText = new DordarioLabel()
            {
                AutomationId = "ATLabel_Watch",
                Style = SettingsStyle.SettingGroupTitleStyle(),
                TextColor = aTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                Text = AppResources.watch
            };

            //Operation Sound
            lineOperationSound = CreateLineButton(AppResources.set_the_operation_sound, "OperationSound");
            // Each watch row opens its own settings page, and ChangeButtonState disables all of
            // them when the watch is not connected.
            lineOperationSound.Clicked += (s, a) =>
            {
                var aPushPage = new SettingsOperationSoundPage();
                Navigation.Push(aPushPage);
            };

            //Connect Time
            lineConnectTime = CreateLineButton(AppResources.set_the_time_for_connecting, "ConnectTime");
            lineConnectTime.Clicked += (s, a) =>
            {
                var aPushPage = new SettingsConnectTimePage();
                Navigation.Push(aPushPage);
            };

            //Time Adjustment
            lineSynchroTime = CreateLineButton(AppResources.time_adjustment, "SynchroTime");
            lineSynchroTime.Clicked += (s, a) =>
            {
                var aPushPage = new SettingsSynchroTimePage();
                Navigation.Push(aPushPage);
            };

            //Light
            lineLight = CreateLineButton(AppResources.light_settings, "Light");
            lineLight.Clicked += (s, a) =>
            {
                var aPushPage = new SettingsLightPageQXSQ9();
                Navigation.Push(aPushPage);
            };

            //Home Positions
            lineAdjustHandset = CreateLineButton(AppResources.adjusting_the_home_positions, "AdjustHandset");
            lineAdjustHandset.Clicked += (s, a) =>
            {
                // Home-position adjustment is built through a factory keyed by the QXSQ9 model
                // rather than constructed directly.
                var aPushPage = AdjustHandsetPage.Create(WatchConstants.WatchModel.QXSQ9);
                Navigation.Push(aPushPage);
            };

            //Summer Time
            lineSummerTime = CreateLineButton(AppResources.summer_time_setting_for_home_time, "SummerTime");
            lineSummerTime.Clicked += (s, a) =>
            {
                var aPushPage = new SettingsHomeTimePage();
                Navigation.Push(aPushPage);
            };

			// Plain separators at both ends and styled separators between all six rows.
			var watchGroupStackLayout = new StackLayout()
            {
                Style = SettingsStyle.SettingGroupStyle(aTheme),
                Children = {
					new DordarioSeparator(),
					lineOperationSound,
					new DordarioSeparator {Style = SettingsStyle.SettingLineSeparatorStyle() },
					lineConnectTime,
					new DordarioSeparator {Style = SettingsStyle.SettingLineSeparatorStyle() },
					lineSynchroTime,
					new DordarioSeparator {Style = SettingsStyle.SettingLineSeparatorStyle() },
					lineLight,
					new DordarioSeparator {Style = SettingsStyle.SettingLineSeparatorStyle() },
					lineAdjustHandset,
					new DordarioSeparator {Style = SettingsStyle.SettingLineSeparatorStyle() },
					lineSummerTime,
					new DordarioSeparator(),
				}
            };

            var layoutStack = new StackLayout()
            {
                Spacing = 0,
                Children =
                {
                    watchGroupStackLayoutText,
				    watchGroupStackLayout
                }
            };

            return layoutStack;
        }

        #endregion

        #region Watch Connection

        protected override void ChangeButtonState(bool aConnectionStatus, IWatch aWatch)
        {
            // When connected, the five watch settings rows are enabled, while summer time depends
            // on the watch.
            if (aConnectionStatus)
            {
                lineOperationSound.IsEnabled = true;
                lineConnectTime.IsEnabled = true;
                lineSynchroTime.IsEnabled = true;
                lineLight.IsEnabled = true;
                lineAdjustHandset.IsEnabled = true;
                // Summer time is enabled for a ConnectingWatch unless its home city's DST period
                // type is PERMANENT, and a null watch disables it; a non-null watch of another
                // type leaves the button as it was.
                if (aWatch != null)
                {
                    var tempWatchP = aWatch as ConnectingWatch;
                    if (tempWatchP != null)
                    {
                        if (tempWatchP.HTCity.DstPeriod.Type == CityConstants.DstPeriodType.PERMANENT)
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
            else
            {
                // When not connected, every watch-group row is disabled whatever the watch is.
                lineOperationSound.IsEnabled = false;
                lineConnectTime.IsEnabled = false;
                lineSynchroTime.IsEnabled = false;
                lineLight.IsEnabled = false;
                lineAdjustHandset.IsEnabled = false;
                lineSummerTime.IsEnabled = false;
            }

        }

		#endregion
	}
}
