/*
 * Builds the QXSB1 settings page's two groups of setting rows, application and watch, by
 * overriding layout hooks of the base page, and enables or disables the watch rows according to
 * the connection state. Each row is a line button whose Clicked handler either pushes a settings
 * page or calls an action of the base page. The five watch rows are stored in fields because
 * ChangeButtonState changes them later, so CreateWatchGroupLayout must run before
 * ChangeButtonState. The application rows stay local and this class does not change them after
 * creating them.
 */
using System;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;
using DordarioEventLogger;
using static DORDARIO_Lib.WatchConstants;

namespace ObvaLix
{
    /// <summary>
    /// QXSB1 Settings page of connect the watch.
    /// </summary>
    sealed class SettingsConnectedWatchPageQXSB1 : SettingsConnectedWatchPage
    {
        #region fields

        /// <summary>
        /// These fields are assigned in CreateWatchGroupLayout and enabled or disabled in
        /// ChangeButtonState; they are null until that layout has been built.
        /// </summary>
        private DordarioSettingLineButton lineOperationSound;
        private DordarioSettingLineButton lineConnectTime;
        private DordarioSettingLineButton lineSynchroTime;
        private DordarioSettingLineButton lineAdjustHandset;
        private DordarioSettingLineButton lineSummerTime;

        /// <summary>
        /// Watch model passed to AdjustHandsetPage.Create so that the handset page is built for
        /// this model.
        /// </summary>
        private readonly WatchModel mWatchModel = WatchModel.QXSB1;

        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsConnectedWatchPageQXSB1"/> class.
        /// </summary>
        /// <param name="watch">Watch.</param>
        public SettingsConnectedWatchPageQXSB1(IWatch watch) : base(watch)
        {

        }

        #endregion

        #region methods

        /// <summary>
        /// Create a layout for Application.
        /// </summary>
        /// <returns>The layout for Application.</returns>
        /// <param name="aTheme">A theme of the design system.</param>
        /// <param name="aWatch">Watch.</param>
        protected override StackLayout CreateAPPGroupLayout(IDordarioTheme aTheme, IWatch aWatch)
        {
            var appGroupTitle = new DordarioLabel()
            {
                AutomationId = "ATLabel_Apprication",
                Style = SettingsStyle.SettingGroupTitleStyle(),
                TextColor = aTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                Text = AppResources.app
            };

            DordarioSettingLineButton lineMissionStamp = SettingsConnectedWatchPage.CreateLineButton(AppResources.usage_of_the_flight_log, "MissionStamp");
            // The handler captures the aWatch that was passed when the layout was built, not any
            // watch given later.
            lineMissionStamp.Clicked += (s, a) =>
            {
                CityTimeInfo sendCityTimeInfo = null;
                // Home-time city info is read from a ConnectingWatch when aWatch is one; otherwise
                // aWatch is cast to RegisteredWatch.
                if (aWatch is ConnectingWatch)
                {
                    ConnectingWatch connectingWatch = aWatch as ConnectingWatch;
                    sendCityTimeInfo = connectingWatch.HTCityTimeInfo;
                }
                else
                {
                    RegisteredWatch registeredWatch = aWatch as RegisteredWatch;
                    sendCityTimeInfo = registeredWatch.HTCityTimeInfo;
                }
                // The steps run in this order: the date is sent first, then the return flag is
                // set, then the walkthrough is shown with false.
                SendAppDate(sendCityTimeInfo);
                App.Model.IsShouldReturnHomeFromTF = true;
                ShowWalkThrough(false);
            };

            DordarioSettingLineButton lineUnitSetting = SettingsConnectedWatchPage.CreateLineButton(AppResources.unit_setting, "UnitSetting");
            lineUnitSetting.Clicked += (s, a) =>
            {
                // Sets the same flag as the mission-stamp row before unit settings are shown.
                App.Model.IsShouldReturnHomeFromTF = true;
                ShowUnitSetting();
            };

            DordarioSettingLineButton lineAutoTimeAdjustment = SettingsConnectedWatchPage.CreateLineButton(AppResources.operating_check_of_auto_time_adjustment_function, "AutomaticTimeAdjustment");
            lineAutoTimeAdjustment.Clicked += (s, a) =>
            {
                var page = new SettingsAutoTimeAdjustmentTimePage();
                Navigation.Push(page);
            };

            // Default separators close the group at top and bottom. The styled line separator
            // appears only between the first two rows; the unit-setting row and the
            // auto-adjustment row are split by a default separator.
            var lineApplicationGroup = new StackLayout
            {
                Style = SettingsStyle.SettingGroupStyle(aTheme),
                Children = {
                    new DordarioSeparator(),
                    lineMissionStamp,
                    new DordarioSeparator{Style = SettingsStyle.SettingLineSeparatorStyle()},
                    lineUnitSetting,
                    new DordarioSeparator(),
                    lineAutoTimeAdjustment,
                    new DordarioSeparator()
                }
            };

            // Spacing 0 keeps the title directly on top of its rows.
            var appGroupLayout = new StackLayout()
            {
                Spacing = 0,
                Children = {
                    appGroupTitle,
                    lineApplicationGroup
                }
            };
            return appGroupLayout;
        }

        /// <summary>
        /// Create a layout for watch.
        /// </summary>
        /// <returns>The layout for watch.</returns>
        /// <param name="aTheme">A theme of the design system.</param>
        /// <param name="aWatch">Watch.</param>
        protected override StackLayout CreateWatchGroupLayout(IDordarioTheme aTheme, IWatch aWatch)
        {
            var watchGroupTitle = new DordarioLabel()
            {
                AutomationId = "ATLabel_Watch",
                Style = SettingsStyle.SettingGroupTitleStyle(),
                TextColor = aTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                Text = AppResources.watch
            };

            // Assigned to a field rather than a local so ChangeButtonState can reach it; each call
            // of this method replaces the fields with new rows.
            lineOperationSound = SettingsConnectedWatchPage.CreateLineButton(AppResources.set_the_operation_sound, "OperationSound");
            lineOperationSound.Clicked += (s, a) =>
            {
                var page = new SettingsOperationSoundPage();
                Navigation.Push(page);
            };

            lineConnectTime = SettingsConnectedWatchPage.CreateLineButton(AppResources.set_the_time_for_connecting, "ConnectTime");
            lineConnectTime.Clicked += (s, a) =>
            {
                var page = new SettingsConnectTimePage();
                Navigation.Push(page);
            };

            lineSynchroTime = SettingsConnectedWatchPage.CreateLineButton(AppResources.time_adjustment, "SynchroTime");
            lineSynchroTime.Clicked += (s, a) =>
            {
                var page = new SettingsSynchroTimePage();
                Navigation.Push(page);
            };

            lineAdjustHandset = SettingsConnectedWatchPage.CreateLineButton(AppResources.adjusting_the_home_positions, "AdjustHandset");
            lineAdjustHandset.Clicked += (s, a) =>
            {
                // This page comes from a factory keyed by watch model, while the other rows
                // construct their page directly.
                var page = AdjustHandsetPage.Create(mWatchModel);
                Navigation.Push(page);
            };

            lineSummerTime = SettingsConnectedWatchPage.CreateLineButton(AppResources.summer_time_setting_for_home_time, "SummerTime");
            lineSummerTime.Clicked += (s, a) =>
            {
                var page = new SettingsHomeTimePage();
                Navigation.Push(page);
            };

            // Styled line separators go between every pair of rows, with default separators at the
            // top and bottom.
            var lineWatchGroup = new StackLayout
            {
                Style = SettingsStyle.SettingGroupStyle(aTheme),
                Children = {
                    new DordarioSeparator(),
                    lineOperationSound,
                    new DordarioSeparator{Style = SettingsStyle.SettingLineSeparatorStyle()},
                    lineConnectTime,
                    new DordarioSeparator{Style = SettingsStyle.SettingLineSeparatorStyle()},
                    lineSynchroTime,
                    new DordarioSeparator{Style = SettingsStyle.SettingLineSeparatorStyle()},
                    lineAdjustHandset,
                    new DordarioSeparator{Style = SettingsStyle.SettingLineSeparatorStyle()},
                    lineSummerTime,
                    new DordarioSeparator()
                }
            };

            var watchGroupLayout = new StackLayout()
            {
                Spacing = 0,
                Children = {
                    watchGroupTitle,
                    lineWatchGroup
                }
            };

            return watchGroupLayout;
        }

        /// <summary>
        /// Change buttons state.
        /// </summary>
        /// <param name="aConnectionStatus">Whether it is connectiong or not.</param>
        /// <param name="aWatch">Watch.</param>
        protected override void ChangeButtonState(bool aConnectionStatus, IWatch aWatch)
        {
            // Disconnected: all five watch rows are disabled, including summer time.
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
                // Connected: these four rows are enabled unconditionally; the summer-time row
                // depends on the watch passed in.
                lineOperationSound.IsEnabled = true;
                lineConnectTime.IsEnabled = true;
                lineSynchroTime.IsEnabled = true;
                lineAdjustHandset.IsEnabled = true;

                // The summer-time row is enabled only for a ConnectingWatch whose home city has a
                // DST period type other than Off, and it is disabled for a null watch. A non-null
                // watch that is not a ConnectingWatch leaves the row in its previous state.
                if (aWatch != null)
                {
                    ConnectingWatch connectingWatch = aWatch as ConnectingWatch;
                    if (connectingWatch != null)
                    {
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

        #endregion

    }
}
