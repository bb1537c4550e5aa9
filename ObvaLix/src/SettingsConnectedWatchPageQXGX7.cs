/*
 * Builds the settings screen for a connected watch of one model out of two titled groups, app rows
 * and watch rows, where each row opens its own settings page or view when tapped. The base page
 * calls the two group builders and calls ChangeButtonState whenever the connection state changes.
 * The watch rows are kept in fields so that ChangeButtonState can enable or disable them later.
 * For that reason CreateWatchGroupLayout must run before ChangeButtonState, or the fields are
 * still null when it reads them.
 */
using System;
using Xamarin.Forms;
using BraroVex;
using DORDARIO_Lib;

namespace ObvaLix
{
    internal class SettingsConnectedWatchPageQXGX7 : SettingsConnectedWatchPage
    {	  
		/// <summary>
		/// Fields are assigned only in CreateWatchGroupLayout and read by ChangeButtonState. If the
		/// group is rebuilt, the new buttons replace the old ones here, so state changes reach only
		/// the latest rows.
		/// </summary>
		private DordarioSettingLineButton lineWatchShowSettings;

		private DordarioSettingLineButton lineOperationSound;

		private DordarioSettingLineButton lineConnectTime;

		private DordarioSettingLineButton lineSynchroTime;

		private DordarioSettingLineButton lineLight;

		private DordarioSettingLineButton lineTIDEGraph;

		private DordarioSettingLineButton lineGPSMeasureInterval;

		private DordarioSettingLineButton lineEphemerisAutomation;

		private DordarioSettingLineButton lineSummerTime;

		/// <summary>
		/// The model value is fixed to QXGX7 for every instance of this page and cannot be changed
		/// after construction.
		/// </summary>
		private readonly WatchConstants.WatchModel mWatchModel = WatchConstants.WatchModel.QXGX7;

		/// <summary>
		/// Everything is built through the overridden layout methods, so the constructor only
		/// passes the watch on to the base page.
		/// </summary>
		public SettingsConnectedWatchPageQXGX7(IWatch watch) : base(watch)
        {
		}

		/// <summary>
		/// Returns a zero-spacing stack with a title label over the five app rows. None of these
		/// rows is kept in a field, so ChangeButtonState never touches them and they stay usable
		/// while the watch is disconnected.
		/// </summary>
		protected override StackLayout CreateAPPGroupLayout(IDordarioTheme aTheme, IWatch watch)
		{
			// The AutomationId gives UI automation a fixed handle on the label, whatever the
			// localized text is.
			DordarioLabel dordarioLabel = new DordarioLabel();
			((Element)dordarioLabel).AutomationId = "ATLabel_Apprication";
			((NavigableElement)dordarioLabel).Style = SettingsStyle.SettingGroupTitleStyle();
			((Label)dordarioLabel).TextColor = aTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE);
			((Label)dordarioLabel).Text = ObvaLix.Resx.AppResources.app;
			DordarioLabel dordarioLabel2 = dordarioLabel;

			// Each row comes from the base factory, which takes the localized caption and a fixed
			// identifier string. The click handler is attached right after creation, before the
			// row is added to any layout.
			DordarioSettingLineButton obj = SettingsConnectedWatchPage.CreateLineButton(ObvaLix.Resx.AppResources.tutorial, "WalkThrough");
			((DordarioCompoundControl)obj).Clicked += delegate
			{
				// This shared model flag is raised before the walkthrough opens. The tide graph
				// row raises the same flag, and nothing on this page clears it.
				App.Model.IsShouldReturnHomeFromTF = true;
				ShowWalkThroughQXGX7(false);
			};
			DordarioSettingLineButton settingWalkThrough = obj;

			obj = SettingsConnectedWatchPage.CreateLineButton(ObvaLix.Resx.AppResources.app_display_settings, "AppShowSettings");
			((DordarioCompoundControl)obj).Clicked += delegate
			{
				// A new page instance is created on every tap, so each visit starts from a freshly
				// built page and not from an earlier one.
				SettingsDisplayAppPageQXGX7 settingsAppShowPage = new SettingsDisplayAppPageQXGX7();
				base.Navigation.Push((DordarioContentPage)settingsAppShowPage);
			};
			DordarioSettingLineButton settingAppDisplay = obj;

			obj = SettingsConnectedWatchPage.CreateLineButton(ObvaLix.Resx.AppResources.automatic_log_capture, "LogAutomation");
			((DordarioCompoundControl)obj).Clicked += delegate
			{
				SettingsLogAutomationPage settingFindMe = new SettingsLogAutomationPage();
				base.Navigation.Push((DordarioContentPage)settingFindMe);
			};
			DordarioSettingLineButton settingLogCapture = obj;

			obj = SettingsConnectedWatchPage.CreateLineButton(ObvaLix.Resx.AppResources.phone_finder_settings, "FindMe");
			((DordarioCompoundControl)obj).Clicked += delegate 
			{
				SettingsPhoneFinderPage settingFindMe = new SettingsPhoneFinderPage();
				// Unlike the other rows, this push passes its extra arguments explicitly instead
				// of using the short overload.
				base.Navigation.Push((DordarioContentPage)settingFindMe, true, null, null, false);
			};
			DordarioSettingLineButton settingFindMe2 = obj;

			obj = SettingsConnectedWatchPage.CreateLineButton(ObvaLix.Resx.AppResources.operating_check_of_auto_time_adjustment_function, "AutomaticTimeAdjustment");
			((DordarioCompoundControl)obj).Clicked += delegate
			{
				SettingsAutoTimeAdjustmentTimePage lineAutomaticTimeAdjustment = new SettingsAutoTimeAdjustmentTimePage();
				base.Navigation.Push((DordarioContentPage)lineAutomaticTimeAdjustment);
			};
			DordarioSettingLineButton lineAutomaticTimeAdjustment2 = obj;
			// The separator above the last row is a plain DordarioSeparator rather than the line
			// style, so that row is set apart visually from the rows above it.
			StackLayout stackLayout = new StackLayout{
				Style = SettingsStyle.SettingGroupStyle(aTheme),
                Children = {
					new DordarioSeparator(),
					settingWalkThrough,
					new DordarioSeparator
					{
						Style = SettingsStyle.SettingLineSeparatorStyle()
					},
					settingAppDisplay,
					new DordarioSeparator
					{
						Style = SettingsStyle.SettingLineSeparatorStyle()
					},
					settingLogCapture,
					new DordarioSeparator
					{
						Style = SettingsStyle.SettingLineSeparatorStyle()
					},
					settingFindMe2,
					new DordarioSeparator(),
					lineAutomaticTimeAdjustment2,
                    new DordarioSeparator()
                }
            };
			// Spacing 0 keeps the title directly above the bordered group, with no gap between
			// them.
			StackLayout stackLayout2 = new StackLayout
			{
				Spacing = 0,
				Children = {
					dordarioLabel2,
					stackLayout
				}
			};
			return stackLayout2;
		}

		/// <summary>
		/// Fills the nine watch-row fields, attaches their handlers, and then hands off to the
		/// private overload, which reads those fields. Because of that order, the assignments must
		/// stay above the call at the end.
		/// </summary>
		protected override StackLayout CreateWatchGroupLayout(IDordarioTheme aTheme, IWatch aWatch)
		{
			DordarioLabel dordarioLabel = new DordarioLabel();
			((Element)dordarioLabel).AutomationId = "ATLabel_Watch";
			((NavigableElement)dordarioLabel).Style = SettingsStyle.SettingGroupTitleStyle();
			((Label)dordarioLabel).TextColor = aTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE);
			((Label)dordarioLabel).Text = ObvaLix.Resx.AppResources.watch;
			DordarioLabel dordarioLabel2 = dordarioLabel;

			// Every call overwrites this field with a new button, and any earlier button left in
			// an old layout stays disconnected from ChangeButtonState.
			lineWatchShowSettings = SettingsConnectedWatchPage.CreateLineButton(ObvaLix.Resx.AppResources.watch_display_settings, "WatchShowSettings");
            ((DordarioCompoundControl)lineWatchShowSettings).Clicked += delegate
            {
                SettingsDisplayWatchPageQXGX7 lineWatchShow = new SettingsDisplayWatchPageQXGX7();
                base.Navigation.Push((DordarioContentPage)lineWatchShow);
            };

            lineOperationSound = SettingsConnectedWatchPage.CreateLineButton(ObvaLix.Resx.AppResources.set_the_operation_sound, "OperationSound");
            ((DordarioCompoundControl)lineOperationSound).Clicked += delegate
            {
                SettingsOperationSoundPage lineOperationSound6 = new SettingsOperationSoundPage();
                base.Navigation.Push((DordarioContentPage)lineOperationSound6);
            };

			lineConnectTime = SettingsConnectedWatchPage.CreateLineButton(ObvaLix.Resx.AppResources.set_the_time_for_connecting, "ConnectTime");
			((DordarioCompoundControl)lineConnectTime).Clicked += delegate
			{
				SettingsConnectTimePage lineConnectTime5 = new SettingsConnectTimePage();
				base.Navigation.Push((DordarioContentPage)lineConnectTime5);
			};

			lineSynchroTime = SettingsConnectedWatchPage.CreateLineButton(ObvaLix.Resx.AppResources.time_adjustment, "SynchroTime");
            ((DordarioCompoundControl)lineSynchroTime).Clicked += delegate
            {
                SettingsSynchroTimePage lineSynchroTime3 = new SettingsSynchroTimePage();
                base.Navigation.Push((DordarioContentPage)lineSynchroTime3);
            };

			lineLight = SettingsConnectedWatchPage.CreateLineButton(ObvaLix.Resx.AppResources.light_settings, "Light");
            ((DordarioCompoundControl)lineLight).Clicked += delegate
            {
                SettingsLightPageQXGX7 lineLight2 = new SettingsLightPageQXGX7();
                base.Navigation.Push((DordarioContentPage)lineLight2);
            };

			lineTIDEGraph = SettingsConnectedWatchPage.CreateLineButton(ObvaLix.Resx.AppResources.set_the_location_of_the_tide_graph_display, "TIDEGraph");
            ((DordarioCompoundControl)lineTIDEGraph).Clicked += delegate
            {
				// The same return flag as the walkthrough row is raised before the tide graph view
				// opens.
				App.Model.IsShouldReturnHomeFromTF = true;
                // The closure captures aWatch from when the layout was built, so a tap sends that
                // watch's identifier even if another watch is connected later.
                ShowTIDEGraphQXGX7(aWatch.Identifier);
			};

			lineGPSMeasureInterval = SettingsConnectedWatchPage.CreateLineButton(ObvaLix.Resx.AppResources.gps_measurement_interval_settings, "GPSMeasureInterval");
			((DordarioCompoundControl)lineGPSMeasureInterval).Clicked += delegate 
			{
				SettingsGPSMIPage page = new SettingsGPSMIPage();
				base.Navigation.Push((DordarioContentPage)page);
			};

			lineEphemerisAutomation = SettingsConnectedWatchPage.CreateLineButton(ObvaLix.Resx.AppResources.ephemeris_automatic_acquisition, "EphemerisAutomation");
			((DordarioCompoundControl)lineEphemerisAutomation).Clicked += delegate 
			{
				SettingsEphemerisPage page2 = new SettingsEphemerisPage();
				base.Navigation.Push((DordarioContentPage)page2);
			};

			lineSummerTime = SettingsConnectedWatchPage.CreateLineButton(ObvaLix.Resx.AppResources.summer_time_setting_for_home_time, "SummerTime");
            ((DordarioCompoundControl)lineSummerTime).Clicked += delegate
            {
                SettingsHomeTimePage lineSummerTime7 = new SettingsHomeTimePage();
                base.Navigation.Push((DordarioContentPage)lineSummerTime7);
            };

            // The private overload with only the theme arranges the rows that were just assigned
            // to the fields.
            StackLayout stackLayout = CreateWatchGroupLayout(aTheme);
            StackLayout stackLayout2 = new StackLayout
            {
                Spacing = 0,
                Children = {
        dordarioLabel2,
        stackLayout
      }
            };
            
            return stackLayout2;
		}

		/// <summary>
		/// Adds the nine watch rows in display order, so the order of the Add calls is the order on
		/// screen. A plain separator sits above the first row and below the last. Between each pair
		/// of rows sits a line-style separator, eight in all.
		/// </summary>
		private StackLayout CreateWatchGroupLayout(IDordarioTheme aTheme)
		{
			StackLayout stackLayout = new StackLayout();
			((NavigableElement)stackLayout).Style = SettingsStyle.SettingGroupStyle(aTheme);
			((Layout<View>)stackLayout).Children.Add((View)(object)new DordarioSeparator());
			((Layout<View>)stackLayout).Children.Add((View)(object)lineWatchShowSettings);
			((Layout<View>)stackLayout).Children.Add((View)(object)new DordarioSeparator
			{
				Style = SettingsStyle.SettingLineSeparatorStyle()
			});
			((Layout<View>)stackLayout).Children.Add((View)(object)lineOperationSound);
			((Layout<View>)stackLayout).Children.Add((View)(object)new DordarioSeparator
			{
				Style = SettingsStyle.SettingLineSeparatorStyle()
			});
			((Layout<View>)stackLayout).Children.Add((View)(object)lineConnectTime);
			((Layout<View>)stackLayout).Children.Add((View)(object)new DordarioSeparator
			{
				Style = SettingsStyle.SettingLineSeparatorStyle()
			});
			((Layout<View>)stackLayout).Children.Add((View)(object)lineSynchroTime);
			((Layout<View>)stackLayout).Children.Add((View)(object)new DordarioSeparator
			{
				Style = SettingsStyle.SettingLineSeparatorStyle()
			});
			((Layout<View>)stackLayout).Children.Add((View)(object)lineLight);
			((Layout<View>)stackLayout).Children.Add((View)(object)new DordarioSeparator
			{
				Style = SettingsStyle.SettingLineSeparatorStyle()
			});
			((Layout<View>)stackLayout).Children.Add((View)(object)lineTIDEGraph);
			((Layout<View>)stackLayout).Children.Add((View)(object)new DordarioSeparator
			{
				Style = SettingsStyle.SettingLineSeparatorStyle()
			});
			((Layout<View>)stackLayout).Children.Add((View)(object)lineGPSMeasureInterval);
			((Layout<View>)stackLayout).Children.Add((View)(object)new DordarioSeparator
			{
				Style = SettingsStyle.SettingLineSeparatorStyle()
			});
			((Layout<View>)stackLayout).Children.Add((View)(object)lineEphemerisAutomation);
			((Layout<View>)stackLayout).Children.Add((View)(object)new DordarioSeparator
			{
				Style = SettingsStyle.SettingLineSeparatorStyle()
			});
			((Layout<View>)stackLayout).Children.Add((View)(object)lineSummerTime);
			((Layout<View>)stackLayout).Children.Add((View)(object)new DordarioSeparator());
			// The caller wraps this stack under the group title.
			return stackLayout;
		}

		/// <summary>
		/// Enables or disables only the nine watch rows, and the app rows are never changed. When
		/// disconnected, all nine are disabled and the method returns early. When connected, eight
		/// rows are enabled and the summer-time row is decided by the watch.
		/// </summary>
		protected override void ChangeButtonState(bool aConnectionStatus, IWatch aWatch)
		{
			if (!aConnectionStatus)
			{
				lineWatchShowSettings.IsEnabled = false;
				lineConnectTime.IsEnabled = false;
				lineOperationSound.IsEnabled = false;
				lineLight.IsEnabled = false;
				lineSynchroTime.IsEnabled = false;
				lineTIDEGraph.IsEnabled = false;
				lineGPSMeasureInterval.IsEnabled = false;
				lineEphemerisAutomation.IsEnabled = false;
				lineSummerTime.IsEnabled = false;
				// Returning here means none of the watch-dependent checks run while the watch is
				// disconnected.
				return;
			}
			lineWatchShowSettings.IsEnabled = true;
			lineConnectTime.IsEnabled = true;
			lineOperationSound.IsEnabled = true;
			lineLight.IsEnabled = true;
			lineSynchroTime.IsEnabled = true;
			lineTIDEGraph.IsEnabled = true;
			lineEphemerisAutomation.IsEnabled = true;
			lineGPSMeasureInterval.IsEnabled = true;
			// When connected, the summer-time row is handled in three ways. A null watch disables
			// it. A ConnectingWatch sets it from its home city's DST type. Any other non-null
			// watch leaves it unchanged. For example, after a disconnect followed by a connect
			// with a non-ConnectingWatch, the row stays disabled.
			if (aWatch != null)
			{
				if (aWatch is ConnectingWatch)
				{
					// This reads HTCity and DstPeriod without null checks, so both must be set on
					// the connecting watch. A PERMANENT DST period disables the row, and any other
					// type enables it.
					if ((aWatch as ConnectingWatch).HTCity.DstPeriod.Type == CityConstants.DstPeriodType.PERMANENT)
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
