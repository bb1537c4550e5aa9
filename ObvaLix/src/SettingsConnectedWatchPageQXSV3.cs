/*
 * Builds the settings page for one connected watch model as two titled groups of tappable lines:
 * one for phone side features and one for watch settings. Each line pushes its own settings page
 * when clicked. The watch group's lines are stored in fields so the connection handler can switch
 * them after the layout exists, while the app group's lines stay local and are never touched
 * again. Each group is returned as a title label stacked over a styled block of separators and
 * lines. Enabled state is reset for the connected or disconnected case on every call, and summer
 * time is then refined from the watch's home city.
 */
using System;

using Xamarin.Forms;
using BraroVex;
using DordarioEventLogger;
using DORDARIO_Lib;
using ObvaLix.Resx;
using static DORDARIO_Lib.WatchConstants;
using AdobeAnalytics;

namespace ObvaLix
{
    /// <summary>
    /// Settings page for this watch model; the line fields are filled in CreateWatchGroupLayout,
    /// which therefore has to run before ChangeButtonState dereferences them.
    /// </summary>
    class SettingsConnectedWatchPageQXSV3 : SettingsConnectedWatchPage
    { 
        /// <summary>
        /// These are fields rather than locals because ChangeButtonState toggles them after
        /// CreateWatchGroupLayout has built them; until then they are null.
        /// </summary>
        private DordarioSettingLineButton lineOperationSound;
        private DordarioSettingLineButton lineConnectTime;
        private DordarioSettingLineButton lineSynchroTime;
        private DordarioSettingLineButton lineAdjustHandset;
        private DordarioSettingLineButton lineLightingTime;
        private DordarioSettingLineButton lineSummerTime;
        private DordarioSettingLineButton lineGuidanceList;

        /// <summary>
        /// Passed to AdjustHandsetPage.Create so the hand alignment page matches this watch model.
        /// </summary>
        readonly WatchConstants.WatchModel mWatchModel = WatchConstants.WatchModel.QXSV3;

        /// <summary>
        /// Nothing is added to the base construction; all model specific content comes from the
        /// overrides below.
        /// </summary>
        public SettingsConnectedWatchPageQXSV3(IWatch watch) : base(watch)
        {
            
        }

        /// <summary>
        /// App group entries open phone side settings and are never disabled by ChangeButtonState,
        /// so they work without a connection.
        /// </summary>
        protected override StackLayout CreateAPPGroupLayout(IDordarioTheme aTheme, IWatch aWatch)
        {
            // The title colour is read from the theme passed in, so it follows the active theme
            // instead of being fixed.
            DordarioLabel lnAPPLabel = new DordarioLabel() { 
                AutomationId = "ATLabel_Apprication", 
                Style = SettingsStyle.SettingGroupTitleStyle(), 
                TextColor = aTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE), 
                Text = AppResources.app
            };

            // The second argument identifies the line; keep it stable if other code looks lines up
            // by it.
            DordarioSettingLineButton lnPhoneFinderLine = CreateLineButton(AppResources.phone_finder_settings, "FindMe");
            // A new page object is built on every click rather than being kept and reused.
            lnPhoneFinderLine.Clicked += (s, a) =>
            {
                SettingsPhoneFinderPage settingsPhoneFinderPage = new SettingsPhoneFinderPage();
                Navigation.Push(settingsPhoneFinderPage, true);
            };

            // Like the phone finder line, this keeps no field, because connection changes never
            // need to reach it.
            DordarioSettingLineButton lnAutoTimeAdjustmentLine = CreateLineButton(AppResources.operating_check_of_auto_time_adjustment_function, "AutomaticTimeAdjustment");
            lnAutoTimeAdjustmentLine.Clicked += (s, a) =>
            {
                SettingsAutoTimeAdjustmentTimePage settingsAutoTimeAdjustmentTimePage = new SettingsAutoTimeAdjustmentTimePage();
                Navigation.Push(settingsAutoTimeAdjustmentTimePage, true);
            };

            // Both lines are framed by plain separators, with no line separator style between
            // them, unlike the watch group.
            StackLayout lnAPPGroup = new StackLayout()
            {
                Style = SettingsStyle.SettingGroupStyle(aTheme),
                Children = {
                    new DordarioSeparator(),
                    lnPhoneFinderLine,
                    new DordarioSeparator(),
                    lnAutoTimeAdjustmentLine,
                    new DordarioSeparator()
                }
            };

            // Spacing 0 keeps the group title directly on top of its block; the watch group uses
            // the same pairing.
            StackLayout lnAPPGroups = new StackLayout()
            {
                Spacing = 0,
                Children = {
                    lnAPPLabel,
                    lnAPPGroup
                }
            };

            return lnAPPGroups;
        }

        /// <summary>
        /// The seven watch lines are created in the same order they appear in the group, and each
        /// one is stored in its field for later enabling.
        /// </summary>
        protected override StackLayout CreateWatchGroupLayout(IDordarioTheme aTheme, IWatch aWatch)
        {

            DordarioLabel lnWATCHLabel = new DordarioLabel() { 
                AutomationId = "ATLabel_Watch", 
                Style = SettingsStyle.SettingGroupTitleStyle(), 
                TextColor = aTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE), 
                Text = AppResources.watch 
            };

            // Each call assigns fresh buttons to the fields, so after a second call
            // ChangeButtonState would only reach the newest buttons.
            lineOperationSound = CreateLineButton(AppResources.set_the_operation_sound, "OperationSound");
            lineOperationSound.Clicked += (s, a) =>
            {
                SettingsOperationSoundPage settingsOperationSoundPage = new SettingsOperationSoundPage();
                Navigation.Push(settingsOperationSoundPage, true);
            };

            lineConnectTime = CreateLineButton(AppResources.set_the_time_for_connecting, "ConnectTime");
            lineConnectTime.Clicked += (s, a) =>
            {
                SettingsConnectTimePage settingsConnectTimePage = new SettingsConnectTimePage();
                Navigation.Push(settingsConnectTimePage, true);
            };

            lineSynchroTime = CreateLineButton(AppResources.time_adjustment, "SynchroTime");
            lineSynchroTime.Clicked += (s, a) =>
            {
                SettingsSynchroTimePage settingsSynchroTimePage = new SettingsSynchroTimePage();
                Navigation.Push(settingsSynchroTimePage, true);
            };
            
            // Like the hand alignment line, this opens a page tied to this model, while the other
            // lines open pages built without model information.
            lineLightingTime = CreateLineButton(AppResources.set_illumination_duration, "LightingTime");
            lineLightingTime.Clicked += (s, a) =>
            {
                SettingsLightPageQXSV3 settingsLightPage = new SettingsLightPageQXSV3();
                Navigation.Push(settingsLightPage, true);
            };
            
            lineAdjustHandset = CreateLineButton(AppResources.adjusting_the_home_positions, "AdjustHandset");
            lineAdjustHandset.Clicked += (s, a) =>
            {
                AdjustHandsetPage adjustHandsetPage = AdjustHandsetPage.Create(mWatchModel);
                Navigation.Push(adjustHandsetPage, true);
            };

            // This is the only line whose enabled state ChangeButtonState derives from watch data
            // rather than from the connection alone.
            lineSummerTime = CreateLineButton(AppResources.summer_time_setting_for_home_time, "SummerTime");
            lineSummerTime.Clicked += (s, a) =>
            {
                SettingsHomeTimePage settingsHomeTimePage = new SettingsHomeTimePage();
                Navigation.Push(settingsHomeTimePage, true);
            };

            // The notification list is left out of ChangeButtonState, so it stays usable while
            // disconnected.
            lineGuidanceList = CreateLineButton(AppResources.past_notification_list, "GuidanceList");
            lineGuidanceList.Clicked += (s, a) =>
            {
                // The lambda captures aWatch as it was when the layout was built, not the watch
                // passed to later connection updates.
                SettingsGuidanceListPage guidanceListPage = new SettingsGuidanceListPage(aWatch);
                Navigation.Push(guidanceListPage, true);
            };

            // Full separators frame the group at top and bottom, while the styled separators
            // between rows are line separators.
            StackLayout lnWATCHGroup = new StackLayout()
            {
                Style = SettingsStyle.SettingGroupStyle(aTheme),
                Children = {
                    new DordarioSeparator(),
                    lineOperationSound,
                    new DordarioSeparator() { Style = SettingsStyle.SettingLineSeparatorStyle() },
                    lineConnectTime,
                    new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
                    lineSynchroTime,
                    new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
                    lineLightingTime,
                    new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
                    lineAdjustHandset,
                    new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
                    lineSummerTime,
                    new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
                    lineGuidanceList,
                    new DordarioSeparator()
                }
            };

            // This wraps the group in the same title and block structure used by
            // CreateAPPGroupLayout.
            StackLayout lnWATCHGroups = new StackLayout()
            {
                Spacing = 0,
                Children = {
                    lnWATCHLabel,
                    lnWATCHGroup
                }
            };

            // containerを作る
            return lnWATCHGroups;
        }

        /// <summary>
        /// When disconnected every watch setting is disabled; when connected all are enabled, and
        /// summer time then depends on the home city.
        /// </summary>
        protected override void ChangeButtonState(bool aConnectionStatus, IWatch aWatch)
        {
            // In the disconnected case exactly six of the seven stored lines are switched off.
            if (!aConnectionStatus)
            {
                lineOperationSound.IsEnabled = false;
                lineConnectTime.IsEnabled = false;
                lineSynchroTime.IsEnabled = false;
                lineLightingTime.IsEnabled = false;
                lineAdjustHandset.IsEnabled = false;
                lineSummerTime.IsEnabled = false;
            }
            else
            {
                // All six are enabled first, so the checks below only ever need to override the
                // summer time line.
                lineOperationSound.IsEnabled = true;
                lineConnectTime.IsEnabled = true;
                lineSynchroTime.IsEnabled = true;
                lineLightingTime.IsEnabled = true;
                lineAdjustHandset.IsEnabled = true;
                lineSummerTime.IsEnabled = true;
                // Summer time is enabled only when the connected watch's home city has a summer
                // time period; with no watch it stays disabled.
                if (aWatch != null)
                {
                    // A watch of some other type leaves summer time enabled from the assignment
                    // above.
                    if (aWatch is ConnectingWatch watch)
                    {
                        // For example, a home city whose DstPeriod type is Off disables the line,
                        // and any other period type enables it.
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
    }
}
