/*
 * Builds a per-watch settings page that shows the boolean flags of a SelfCheck object as switches,
 * lets the user run three checks, and reports each check's result in alert dialogs. The
 * constructor creates one SelfCheck from the watch identifier, and every control on the page reads
 * from or writes to it. OnAppearingStarted builds the whole view tree, wires each switch so a
 * toggle writes its value straight into the SelfCheck, and ends with LoadSettings. LoadSettings
 * copies the SelfCheck values back into the controls, with the mIsLoadingSettings flag set so
 * those updates are not written back. Each check button runs its check, awaits ShowResultDialog,
 * which may call methods on the result, and then calls LoadSettings so the page shows the values
 * the check left behind.
 */
using System;
using Xamarin.Forms;
using BraroVex;
using DORDARIO_Lib;

namespace ObvaLix
{
    /// <summary>
    /// Page for one registered watch. It has no save step: each switch change is pushed to the
    /// shared SelfCheck as soon as it happens.
    /// </summary>
    public class DordarioMenuSelfCheckSettingsPage : GarrezoAppPage
    {
        /// <summary>
        /// Watch passed to the constructor. The constructor reads its nickname for the title and
        /// its identifier to build mDigitalAttention.
        /// </summary>
        RegisteredWatch mRegisteredWatch;
        /// <summary>
        /// Single SelfCheck instance for this page. Every switch handler, every button and
        /// LoadSettings read or write this same object.
        /// </summary>
        SelfCheck mDigitalAttention;
        /// <summary>
        /// Re-entrancy guard. Setting a Xamarin.Forms Switch's IsToggled to a different value
        /// raises Toggled. While this flag is true, every Toggled handler returns early, so
        /// LoadSettings can refresh the switches without writing each value back into the
        /// SelfCheck.
        /// </summary>
        bool mIsLoadingSettings = false;

        /// <summary>
        /// Switch fields are kept so LoadSettings can refresh them after a check.
        /// OnAppearingStarted reassigns them every time it rebuilds the page.
        /// </summary>
        DordarioSwitch mForceUnderBatteryLevel5Switch;

        DordarioSwitch mA1FlagIsA1Switch;
        DordarioSwitch mA1JudgeDateIsOver30DaysSwitch;
        DordarioSwitch mA2FlagIsA2Switch;
        DordarioSwitch mA2JudgeDateIsOver30DaysSwitch;
        DordarioSwitch mA3FlagIsA3Switch;
        DordarioSwitch mA3JudgeDateIsOver30DaysSwitch;
        DordarioSwitch mAlgorithm3ForceOneYearPassedSincePairingSwitch;
        /// <summary>
        /// Shows which Algorithm(3) check items are saved. Only LoadSettings sets its text, from a
        /// bit mask.
        /// </summary>
        Label mAlgorithm3SavedCheckItemValueLabel;
        DordarioSwitch mEnableUpdateDataOnConnectionSwitch;

        /// <summary>
        /// Sets the title from the watch nickname and creates the SelfCheck once. No controls exist
        /// yet; they are built later in OnAppearingStarted.
        /// </summary>
        public DordarioMenuSelfCheckSettingsPage(RegisteredWatch aRegisteredWatch)
        {
            Title = aRegisteredWatch.NickName;
            mRegisteredWatch = aRegisteredWatch;
            mDigitalAttention = new SelfCheck(aRegisteredWatch.Identifier);
            StatusBarBackgroundVisible = true;
        }

        /// <summary>
        /// Builds every row, group and button, then replaces the page Content and calls
        /// LoadSettings. All switch and label fields must be assigned before that call, because
        /// LoadSettings dereferences each of them.
        /// </summary>
        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();

            // Theme is fetched once and supplies the cell background colour and the group-title
            // text colour for every row below.
            DordarioTheme theme = App.Model.AppTheme();

            // Each row has the same shape: a name label, a switch whose initial state comes from
            // the SelfCheck, a Toggled handler that writes back, and a horizontal StackLayout with
            // the theme's cell background.
            DordarioLabel batteryLability5 = new DordarioLabel
            {
                Style = SettingsStyle.SettingCellNameStyle(),
                Text = "Force under Battery level 5"
            };

            // The initial IsToggled value is set in the object initializer, before the Toggled
            // handler is attached. Setting it therefore writes nothing back to the SelfCheck.
            mForceUnderBatteryLevel5Switch = new DordarioSwitch
            {
                VerticalOptions = LayoutOptions.Center,
                IsToggled = mDigitalAttention.UnderBatteryLevel5Force,
            };
            // Writes the new value straight to the SelfCheck property unless LoadSettings is
            // running. The same guard-then-assign pattern is repeated for every switch below.
            mForceUnderBatteryLevel5Switch.Toggled += (object sender, ToggledEventArgs e) =>
            {
                if (mIsLoadingSettings)
                {
                    return;
                }

                mDigitalAttention.UnderBatteryLevel5Force = e.Value;
            };

            // Horizontal row pairing the label and switch. It is placed inside a group layout
            // further down, not added to the page here.
            StackLayout forceUnderBattery5StackLayout = new StackLayout
            {
                Style = SettingsStyle.SettingCellSingleStyle(),
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_CELL),
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center,
                Children =
                {
                    batteryLability5,
                    mForceUnderBatteryLevel5Switch
                }
            };

            // Algorithm1
            DordarioLabel algorithm1GroupLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_Algorithm1",
                Text = "Algorithm(1)",
                TextColor = theme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                Style = SettingsStyle.SettingGroupTitleStyle()
            };

            // Algorithm(1) group has two rows: the A1 flag and the 30-day judge-date switch.
            DordarioLabel algorithm1FlagIsALabel = new DordarioLabel
            {
                AutomationId = "ATLabel_A1FlagIsA1",
                Style = SettingsStyle.SettingCellNameStyle(),
                Text = "Flag is 'A1'"
            };

            // Mirrors Algorithm1FlagIsA on the SelfCheck.
            mA1FlagIsA1Switch = new DordarioSwitch
            {
                AutomationId = "ATSwitch_A1FlagIsA1",
                VerticalOptions = LayoutOptions.Center,
                IsToggled = mDigitalAttention.Algorithm1FlagIsA,
            };
            // Writes Algorithm1FlagIsA unless the change came from LoadSettings.
            mA1FlagIsA1Switch.Toggled += (object sender, ToggledEventArgs e) =>
            {
                if (mIsLoadingSettings)
                {
                    return;
                }

                mDigitalAttention.Algorithm1FlagIsA = e.Value;
            };

            StackLayout a1FlagIsA1StackLayout = new StackLayout
            {
                Style = SettingsStyle.SettingCellSingleStyle(),
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_CELL),
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center,
                Children =
                {
                    algorithm1FlagIsALabel,
                    mA1FlagIsA1Switch
                }
            };

            DordarioLabel algorithm1JudgeDateIsOver30DaysLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_A1JudgeDateIsOver30Days",
                Style = SettingsStyle.SettingCellNameStyle(),
                Text = "Judge date is Over 30 days"
            };

            // Mirrors Algorithm1JudgeDateIsOver30Days on the SelfCheck.
            mA1JudgeDateIsOver30DaysSwitch = new DordarioSwitch
            {
                AutomationId = "ATSwitch_A1JudgeDateIsOver30Days",
                VerticalOptions = LayoutOptions.Center,
                IsToggled = mDigitalAttention.Algorithm1JudgeDateIsOver30Days,
            };
            // Writes Algorithm1JudgeDateIsOver30Days unless the change came from LoadSettings.
            mA1JudgeDateIsOver30DaysSwitch.Toggled += (object sender, ToggledEventArgs e) =>
            {
                if (mIsLoadingSettings)
                {
                    return;
                }

                mDigitalAttention.Algorithm1JudgeDateIsOver30Days = e.Value;
            };

            StackLayout a1JudgeDateIsOver30DaysStackLayout = new StackLayout
            {
                Style = SettingsStyle.SettingCellSingleStyle(),
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_CELL),
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center,
                Children =
                {
                    algorithm1JudgeDateIsOver30DaysLabel,
                    mA1JudgeDateIsOver30DaysSwitch
                }
            };

            // Algorithm2
            DordarioLabel algorithm2GroupLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_Algorithm2",
                Text = "Algorithm(2)",
                TextColor = theme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                Style = SettingsStyle.SettingGroupTitleStyle()
            };

            // Algorithm(2) group repeats the two-row layout of Algorithm(1), bound to the
            // Algorithm2 properties.
            DordarioLabel algorithm2FlagIsALabel = new DordarioLabel
            {
                AutomationId = "ATLabel_A2FlagIsA2",
                Style = SettingsStyle.SettingCellNameStyle(),
                Text = "Flag is 'A2'"
            };

            // Mirrors Algorithm2FlagIsA on the SelfCheck.
            mA2FlagIsA2Switch = new DordarioSwitch
            {
                AutomationId = "ATSwitch_A2FlagIsA2",
                VerticalOptions = LayoutOptions.Center,
                IsToggled = mDigitalAttention.Algorithm2FlagIsA,
            };
            // Writes Algorithm2FlagIsA unless the change came from LoadSettings.
            mA2FlagIsA2Switch.Toggled += (object sender, ToggledEventArgs e) =>
            {
                if (mIsLoadingSettings)
                {
                    return;
                }

                mDigitalAttention.Algorithm2FlagIsA = e.Value;
            };

            // Row holding the Algorithm(2) flag label and switch.
            StackLayout a2FlagIsA1StackLayout = new StackLayout
            {
                Style = SettingsStyle.SettingCellSingleStyle(),
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_CELL),
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center,
                Children =
                {
                    algorithm2FlagIsALabel,
                    mA2FlagIsA2Switch
                }
            };

            DordarioLabel algorithm2JudgeDateIsOver30DaysLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_A2JudgeDateIsOver30Days",
                Style = SettingsStyle.SettingCellNameStyle(),
                Text = "Judge date is Over 30 days"
            };

            // Mirrors Algorithm2JudgeDateIsOver30Days on the SelfCheck.
            mA2JudgeDateIsOver30DaysSwitch = new DordarioSwitch
            {
                AutomationId = "ATSwitch_A2JudgeDateIsOver30Days",
                VerticalOptions = LayoutOptions.Center,
                IsToggled = mDigitalAttention.Algorithm2JudgeDateIsOver30Days,
            };
            // Writes Algorithm2JudgeDateIsOver30Days unless the change came from LoadSettings.
            mA2JudgeDateIsOver30DaysSwitch.Toggled += (object sender, ToggledEventArgs e) =>
            {
                if (mIsLoadingSettings)
                {
                    return;
                }

                mDigitalAttention.Algorithm2JudgeDateIsOver30Days = e.Value;
            };

            StackLayout a2JudgeDateIsOver30DaysStackLayout = new StackLayout
            {
                Style = SettingsStyle.SettingCellSingleStyle(),
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_CELL),
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center,
                Children =
                {
                    algorithm2JudgeDateIsOver30DaysLabel,
                    mA2JudgeDateIsOver30DaysSwitch
                }
            };

            // Algorithm3
            DordarioLabel algorithm3GroupLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_Algorithm3",
                Text = "Algorithm(3)",
                TextColor = theme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                Style = SettingsStyle.SettingGroupTitleStyle()
            };

            // Algorithm(3) group has the same two rows plus a forced-one-year switch and a
            // read-only saved-item row.
            DordarioLabel algorithm3FlagIsALabel = new DordarioLabel
            {
                AutomationId = "ATLabel_A3FlagIsA3",
                Style = SettingsStyle.SettingCellNameStyle(),
                Text = "Flag is 'A3'"
            };

            // Mirrors Algorithm3FlagIsA on the SelfCheck.
            mA3FlagIsA3Switch = new DordarioSwitch
            {
                AutomationId = "ATSwitch_A3FlagIsA3",
                VerticalOptions = LayoutOptions.Center,
                IsToggled = mDigitalAttention.Algorithm3FlagIsA,
            };
            // Writes Algorithm3FlagIsA unless the change came from LoadSettings.
            mA3FlagIsA3Switch.Toggled += (object sender, ToggledEventArgs e) =>
            {
                if (mIsLoadingSettings)
                {
                    return;
                }

                mDigitalAttention.Algorithm3FlagIsA = e.Value;
            };

            // Row holding the Algorithm(3) flag label and switch.
            StackLayout a3FlagIsA1StackLayout = new StackLayout
            {
                Style = SettingsStyle.SettingCellSingleStyle(),
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_CELL),
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center,
                Children =
                {
                    algorithm3FlagIsALabel,
                    mA3FlagIsA3Switch
                }
            };

            DordarioLabel algorithm3JudgeDateIsOver30DaysLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_A3JudgeDateIsOver30Days",
                Style = SettingsStyle.SettingCellNameStyle(),
                Text = "Judge date is Over 30 days"
            };

            // Mirrors Algorithm3JudgeDateIsOver30Days on the SelfCheck.
            mA3JudgeDateIsOver30DaysSwitch = new DordarioSwitch
            {
                AutomationId = "ATSwitch_A3JudgeDateIsOver30Days",
                VerticalOptions = LayoutOptions.Center,
                IsToggled = mDigitalAttention.Algorithm3JudgeDateIsOver30Days,
            };
            // Writes Algorithm3JudgeDateIsOver30Days unless the change came from LoadSettings.
            mA3JudgeDateIsOver30DaysSwitch.Toggled += (object sender, ToggledEventArgs e) =>
            {
                if (mIsLoadingSettings)
                {
                    return;
                }

                mDigitalAttention.Algorithm3JudgeDateIsOver30Days = e.Value;
            };

            StackLayout a3JudgeDateIsOver30DaysStackLayout = new StackLayout
            {
                Style = SettingsStyle.SettingCellSingleStyle(),
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_CELL),
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center,
                Children =
                {
                    algorithm3JudgeDateIsOver30DaysLabel,
                    mA3JudgeDateIsOver30DaysSwitch
                }
            };

            DordarioLabel algorithm3ForceOneYearPassedSincePairingLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_Force1yearPassedSincePairingLabel",
                Style = SettingsStyle.SettingCellNameStyle(),
                Text = "Force 1 year passed since pairing"
            };

            // Mirrors Algorithm3ForceOneYearPassedSincePairing. This switch appears only in the
            // Algorithm(3) group.
            mAlgorithm3ForceOneYearPassedSincePairingSwitch = new DordarioSwitch
            {
                AutomationId = "ATSwitch_Force1yearPassedSincePairing",
                VerticalOptions = LayoutOptions.Center,
                IsToggled = mDigitalAttention.Algorithm3ForceOneYearPassedSincePairing,
            };
            // Writes Algorithm3ForceOneYearPassedSincePairing unless the change came from
            // LoadSettings.
            mAlgorithm3ForceOneYearPassedSincePairingSwitch.Toggled += (object sender, ToggledEventArgs e) =>
            {
                if (mIsLoadingSettings)
                {
                    return;
                }

                mDigitalAttention.Algorithm3ForceOneYearPassedSincePairing = e.Value;
            };

            StackLayout a3ForceOneYearPassedSincePairingStackLayout = new StackLayout
            {
                Style = SettingsStyle.SettingCellSingleStyle(),
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_CELL),
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center,
                Children =
                {
                    algorithm3ForceOneYearPassedSincePairingLabel,
                    mAlgorithm3ForceOneYearPassedSincePairingSwitch
                }
            };

            DordarioLabel algorithm3SavedCheckItemLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_SavedCheckItemLabel",
                Style = SettingsStyle.SettingCellNameStyle(),
                Text = "Saved check item"
            };

            // Value side of the saved-item row. Its text is left empty here and filled in by
            // LoadSettings at the end of OnAppearingStarted and after each check.
            mAlgorithm3SavedCheckItemValueLabel = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.White
            };

            // Read-only row. It pairs the name label with the value label, and no switch or
            // handler is attached.
            StackLayout a3SavedCheckItemStackLayout = new StackLayout
            {
                Style = SettingsStyle.SettingCellSingleStyle(),
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_CELL),
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center,
                Children =
                {
                    algorithm3SavedCheckItemLabel,
                    mAlgorithm3SavedCheckItemValueLabel
                }
            };

            DordarioLabel enableUpdateDataOnConnectionLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_EnableUpdateDataOnConnection",
                Style = SettingsStyle.SettingCellNameStyle(),
                Text = "Enable update data on connection"
            };

            // Mirrors EnableUpdateData on the SelfCheck and sits in its own group after the
            // algorithm groups.
            mEnableUpdateDataOnConnectionSwitch = new DordarioSwitch
            {
                AutomationId = "ATSwitch_EnableUpdateDataOnConnection",
                VerticalOptions = LayoutOptions.Center,
                IsToggled = mDigitalAttention.EnableUpdateData,
            };
            // Writes EnableUpdateData unless LoadSettings is running.
            mEnableUpdateDataOnConnectionSwitch.Toggled += (object sender, ToggledEventArgs e) =>
            {
                if (mIsLoadingSettings)
                {
                    return;
                }

                mDigitalAttention.EnableUpdateData = e.Value;
            };

            StackLayout enableUpdateDataOnConnectionStackLayout = new StackLayout
            {
                Style = SettingsStyle.SettingCellSingleStyle(),
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_CELL),
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center,
                Children =
                {
                    enableUpdateDataOnConnectionLabel,
                    mEnableUpdateDataOnConnectionSwitch
                }
            };

            // The four action buttons share the same text colour, size, height and side margins.
            // Only their text, AutomationId and click handler differ.
            DordarioButton replaceTestDataButton = new DordarioButton
            {
                AutomationId = "ATButton_ReplaceTestData",
                Text = "REPLACE TEST DATA",
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
                FontSize = 14,
                HeightRequest = 50,
                Margin = new Thickness(15, 0, 15, 0)
            };
            // ReplaceTestData returns a bool, and the alert shows the "done" resource on true and
            // the "retry" resource on false. This handler does not call LoadSettings afterwards.
            replaceTestDataButton.Clicked += async (sender, args) =>
            {
                bool isSuccess = mDigitalAttention.ReplaceTestData();
                await DisplayAlert(
                    "ReplaceTestData",
                    isSuccess ? Resx.AppResources.done : Resx.AppResources.retry,
                    Resx.AppResources.ok);
            };

            DordarioButton checkBatteryButton = new DordarioButton
            {
                AutomationId = "ATButton_CheckBatteryButton",
                Text = "Check battery (Algorithm 1)",
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
                FontSize = 14,
                HeightRequest = 50,
                Margin = new Thickness(15, 0, 15, 0)
            };
            // Order matters. The check runs first, then the result dialog is awaited, because it
            // may call SetTo... methods on the result. LoadSettings runs last, so the switches and
            // saved-item label show the SelfCheck's state after both steps.
            checkBatteryButton.Clicked += async (sender, args) =>
            {
                SelfCheckResult result = mDigitalAttention.CheckBattery();
                await ShowResultDialog(result);
                LoadSettings();
            };

            DordarioButton checkSolarCellButton = new DordarioButton
            {
                AutomationId = "ATButton_CheckSolarCellButton",
                Text = "Check solar cell (Algorithm 2)",
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
                FontSize = 14,
                HeightRequest = 50,
                Margin = new Thickness(15, 0, 15, 0)
            };
            // Same run, dialog, reload sequence as the battery button, using CheckSolarCell.
            checkSolarCellButton.Clicked += async (sender, args) =>
            {
                SelfCheckResult result = mDigitalAttention.CheckSolarCell();
                await ShowResultDialog(result);
                LoadSettings();
            };

            DordarioButton checkMagneticFieldButton = new DordarioButton
            {
                AutomationId = "ATButton_CheckMagneticFieldButton",
                Text = "Check magnetic field (Algorithm 3)",
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
                FontSize = 14,
                HeightRequest = 50,
                Margin = new Thickness(15, 0, 15, 0)
            };
            // Same sequence using CheckMagneticField. Its reload also updates the Algorithm(3)
            // saved-item label.
            checkMagneticFieldButton.Clicked += async (sender, args) =>
            {
                SelfCheckResult result = mDigitalAttention.CheckMagneticField();
                await ShowResultDialog(result);
                LoadSettings();
            };

            // Each group is wrapped in full-width separators at top and bottom. Rows inside a
            // group are divided by separators that use the line-separator style.
            StackLayout forceSettingsStackLayout = new StackLayout
            {
                Style = SettingsStyle.SettingGroupStyle(theme),
                Children =
                {
                    new DordarioSeparator(),
                    forceUnderBattery5StackLayout,
                    new DordarioSeparator()
                }
            };
            // Algorithm(1) group: flag row, line separator, judge-date row.
            StackLayout algorithm1SettingsStackLayout = new StackLayout
            {
                Style = SettingsStyle.SettingGroupStyle(theme),
                Children =
                {
                    new DordarioSeparator(),
                    a1FlagIsA1StackLayout,
                    new DordarioSeparator
                    {
                        Style = SettingsStyle.SettingLineSeparatorStyle()
                    },
                    a1JudgeDateIsOver30DaysStackLayout,
                    new DordarioSeparator()
                }
            };
            // Algorithm(2) group with the same layout as Algorithm(1).
            StackLayout algorithm2SettingsStackLayout = new StackLayout
            {
                Style = SettingsStyle.SettingGroupStyle(theme),
                Children =
                {
                    new DordarioSeparator(),
                    a2FlagIsA1StackLayout,
                    new DordarioSeparator
                    {
                        Style = SettingsStyle.SettingLineSeparatorStyle()
                    },
                    a2JudgeDateIsOver30DaysStackLayout,
                    new DordarioSeparator()
                }
            };
            // Algorithm(3) group: four rows, each pair divided by a line separator.
            StackLayout algorithm3SettingsStackLayout = new StackLayout
            {
                Style = SettingsStyle.SettingGroupStyle(theme),
                Children =
                {
                    new DordarioSeparator(),
                    a3FlagIsA1StackLayout,
                    new DordarioSeparator
                    {
                        Style = SettingsStyle.SettingLineSeparatorStyle()
                    },
                    a3JudgeDateIsOver30DaysStackLayout,
                    new DordarioSeparator
                    {
                        Style = SettingsStyle.SettingLineSeparatorStyle()
                    },
                    a3ForceOneYearPassedSincePairingStackLayout,
                    new DordarioSeparator
                    {
                        Style = SettingsStyle.SettingLineSeparatorStyle()
                    },
                    a3SavedCheckItemStackLayout,
                    new DordarioSeparator()
                }
            };
            // Group holding only the update-on-connection row.
            StackLayout connectionSettingsStackLayout = new StackLayout
            {
                Style = SettingsStyle.SettingGroupStyle(theme),
                Children =
                {
                    new DordarioSeparator(),
                    enableUpdateDataOnConnectionStackLayout,
                    new DordarioSeparator()
                }
            };
            // Top-to-bottom page order: an untitled spacer, the force-battery group, the three
            // titled algorithm groups, another untitled spacer and the connection group. These are
            // followed by a 35-unit gap and the four buttons, each separated by 15-unit gaps.
            // Spacing 0 means only these BoxViews set the vertical gaps.
            StackLayout contentsStackLayout = new StackLayout
            {
                Spacing = 0,
                Children =
                {
                    new BoxView
                    {
                        Style = SettingsStyle.SettingGroupNoTitleStyle()
                    },
                    forceSettingsStackLayout,
                    algorithm1GroupLabel,
                    algorithm1SettingsStackLayout,
                    algorithm2GroupLabel,
                    algorithm2SettingsStackLayout,
                    algorithm3GroupLabel,
                    algorithm3SettingsStackLayout,
                    new BoxView
                    {
                        Style = SettingsStyle.SettingGroupNoTitleStyle()
                    },
                    connectionSettingsStackLayout,
                    new BoxView()
                    {
                        HeightRequest = 35,
                    },
                    replaceTestDataButton,
                    new BoxView()
                    {
                        HeightRequest = 15
                    },
                    checkBatteryButton,
                    new BoxView()
                    {
                        HeightRequest = 15
                    },
                    checkSolarCellButton,
                    new BoxView()
                    {
                        HeightRequest = 15
                    },
                    checkMagneticFieldButton
                }
            };

            // The whole stack is wrapped in a ScrollView because the content is taller than one
            // screen on most devices.
            Content = new ScrollView { Content = contentsStackLayout };
            // Runs after every field above has been assigned, so none of the references in
            // LoadSettings is null.
            LoadSettings();
        }

        /// <summary>
        /// Chooses a dialog from the size and contents of result.DisplayTypeSet. For charge or
        /// magnetic results it tells the result which button the user picked. Example: a set of
        /// {NeedChargeAlert, NeedSupportCenter} has count 2 and shows a two-button alert. Tapping
        /// "Support center" makes DisplayAlert return true, which calls SetToShowSupportCenter and
        /// shows a second alert. Tapping "Close" returns false and calls SetToCloseChargeWarning.
        /// </summary>
        async System.Threading.Tasks.Task ShowResultDialog(SelfCheckResult result)
        {
            int typeCount = result.DisplayTypeSet.Count;
            // Empty set: only the algorithm log is shown, and no SetTo... method is called.
            if (typeCount == 0)
            {
                await DisplayAlert("No diaplay data", result.AlgorithmLog, "OK");
                return;
            }

            // Charge alert alone: one-button alert, then the result is marked as closed after the
            // user dismisses it.
            if (typeCount == 1 && result.DisplayTypeSet.Contains(SelfCheckDisplayType.NeedChargeAlert))
            {
                await DisplayAlert("Charge warning " + result.AlgorithmNum, result.AlgorithmLog, "Close");
                // Runs only after the awaited alert has been dismissed.
                result.SetToCloseChargeWarning();
                return;
            }

            // Both members must be present and the count must be exactly 2, so no third display
            // type can be in the set.
            if (typeCount == 2 && result.DisplayTypeSet.Contains(SelfCheckDisplayType.NeedChargeAlert) && result.DisplayTypeSet.Contains(SelfCheckDisplayType.NeedSupportCenter))
            {
                // With accept and cancel buttons, DisplayAlert returns true for the first
                // ("Support center") and false for "Close".
                bool raio = await DisplayAlert("Charge warning " + result.AlgorithmNum, result.AlgorithmLog, "Support center", "Close");
                if (raio)
                {
                    result.SetToShowSupportCenter();
                    await DisplayAlert("Support center", "", "Close");
                }
                else
                {
                    result.SetToCloseChargeWarning();
                }

                return;
            }

            // Magnetic-field notice alone. Its title does not include AlgorithmNum, unlike the
            // other branches.
            if (typeCount == 1 && result.DisplayTypeSet.Contains(SelfCheckDisplayType.NeedCloseMagneticface))
            {
                await DisplayAlert("Magnetic field", result.AlgorithmLog, "Close");
                result.SetToCloseMagneticField();
                return;
            }

            // Magnetic-field version of the two-button support-center branch above.
            if (typeCount == 2 && result.DisplayTypeSet.Contains(SelfCheckDisplayType.NeedCloseMagneticface) && result.DisplayTypeSet.Contains(SelfCheckDisplayType.NeedSupportCenter))
            {
                bool raio = await DisplayAlert("Magnetic field " + result.AlgorithmNum, result.AlgorithmLog, "Support center", "Close");
                if (raio)
                {
                    result.SetToShowSupportCenter();
                    await DisplayAlert("Support center", "", "Close");
                }
                else
                {
                    result.SetToCloseMagneticField();
                }

                return;
            }

            // Fallback for every other combination, for example NeedSupportCenter alone,
            // NeedChargeAlert with NeedCloseMagneticface, or three or more types. No SetTo...
            // method is called on the result.
            await DisplayAlert("Unknown", result.AlgorithmLog, "Close");
        }

        /// <summary>
        /// Copies the SelfCheck state into the switches and the saved-item label. It requires
        /// OnAppearingStarted to have created all of them first.
        /// </summary>
        void LoadSettings()
        {
            // Set before any IsToggled assignment, so the Toggled events raised below are ignored
            // by the handlers.
            mIsLoadingSettings = true;

            mForceUnderBatteryLevel5Switch.IsToggled = mDigitalAttention.UnderBatteryLevel5Force;

            mA1FlagIsA1Switch.IsToggled = mDigitalAttention.Algorithm1FlagIsA;
            mA2FlagIsA2Switch.IsToggled = mDigitalAttention.Algorithm2FlagIsA;
            mA3FlagIsA3Switch.IsToggled = mDigitalAttention.Algorithm3FlagIsA;
            mA1JudgeDateIsOver30DaysSwitch.IsToggled = mDigitalAttention.Algorithm1JudgeDateIsOver30Days;
            mA2JudgeDateIsOver30DaysSwitch.IsToggled = mDigitalAttention.Algorithm2JudgeDateIsOver30Days;
            mA3JudgeDateIsOver30DaysSwitch.IsToggled = mDigitalAttention.Algorithm3JudgeDateIsOver30Days;
            mAlgorithm3ForceOneYearPassedSincePairingSwitch.IsToggled = mDigitalAttention.Algorithm3ForceOneYearPassedSincePairing;

            // Bit mask of saved Algorithm(3) check items. Only bits 1, 2, 4 and 8 are shown.
            int a3SavedFlag = mDigitalAttention.Algorithm3MatchCheckItemFlags;
            // Each set bit adds its own roman-numeral marker in bit order. Example: 5 is 1 and 4,
            // which gives "[ ⅰ  ⅲ ]". 0 gives "[nothing]". A value with only higher bits set, such
            // as 16, is non-zero and gives "[]".
            mAlgorithm3SavedCheckItemValueLabel.Text = a3SavedFlag == 0 ? "[nothing]" :
                "[" +
                ((a3SavedFlag & 1) == 0 ? "" : " ⅰ ") +
                ((a3SavedFlag & 2) == 0 ? "" : " ⅱ ") +
                ((a3SavedFlag & 4) == 0 ? "" : " ⅲ ") +
                ((a3SavedFlag & 8) == 0 ? "" : " ⅳ ") +
                "]";

            // Cleared after all controls are updated, so later user toggles are written to the
            // SelfCheck again.
            mIsLoadingSettings = false;
        }

        /// <summary>
        /// Reports whether layout is finished by delegating entirely to VerifyStackLayoutCompletion
        /// from the base page.
        /// </summary>
        public override bool VerifyLayoutCompletion()
        {
            return VerifyStackLayoutCompletion();
        }
    }
}
