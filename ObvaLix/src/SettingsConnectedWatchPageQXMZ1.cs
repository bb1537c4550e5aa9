/*
 * Settings page for a connected QXMZ1 watch that builds the base page's app group and watch group.
 * Each group is a title label over a column of line buttons set between separators. Every button
 * opens its settings page through Navigation.Push, except the tide line, which calls
 * ShowTideSettingQXMZ1 with the watch identifier. ChangeButtonState enables or disables the
 * watch-group lines based on the connection status and the home city's summer-time source. The
 * watch-group buttons are kept in fields because ChangeButtonState reads them, and they are
 * assigned only in CreateWatchGroupLayout, so that method must run first.
 */
using System;
using Xamarin.Forms;
using DORDARIO_Lib;
using BraroVex;
using static ObvaLix.SettingsStyle;

namespace ObvaLix
{
	internal class SettingsConnectedWatchPageQXMZ1 : SettingsConnectedWatchPage
	{

		private DordarioSettingLineButton lineOperationSound;
		private DordarioSettingLineButton lineSynchroTime;
		private DordarioSettingLineButton lineTIDEGraph;
		private DordarioSettingLineButton lineAdjustHandset;
		private DordarioSettingLineButton lineSummerTime;
		private readonly DORDARIO_Lib.BLEManager mBLEManager = DORDARIO_Lib.BLEManager.Instance;

		public SettingsConnectedWatchPageQXMZ1(IWatch watch) : base(watch) { }

		protected override StackLayout CreateAPPGroupLayout(IDordarioTheme aTheme, IWatch watch)
		{
			DordarioLabel lblAppSettings = new DordarioLabel
			{
				AutomationId = "ATLabel_Apprication",
				Style = SettingGroupTitleStyle(),
				DesignFont = aTheme.GetDesignFont(AppTheme.FONT_ALPHA_REGULAR),
				TextColor = aTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
				Text = Resx.AppResources.app
			};

			// ChangeButtonState never touches the two app-group lines, so their state does not
			// follow the connection status.
			DordarioSettingLineButton btnPhoneFinder = SettingsConnectedWatchPage.CreateLineButton(Resx.AppResources.phone_finder_settings, "FindMe");
			btnPhoneFinder.Clicked += (s, a) =>
			{
				SettingsPhoneFinderPage page = new SettingsPhoneFinderPage();
				Navigation.Push(page);
			};

			DordarioSettingLineButton btnAutomaticTimeAdjustment = SettingsConnectedWatchPage.CreateLineButton(Resx.AppResources.operating_check_of_auto_time_adjustment_function, "AutomaticTimeAdjustment");
			btnAutomaticTimeAdjustment.Clicked += (s, a) =>
			{
				SettingsAutoTimeAdjustmentTimePage page = new SettingsAutoTimeAdjustmentTimePage();
				Navigation.Push(page);
			};

			// Only default-style separators are used here, unlike the watch group, which places
			// SettingLineSeparatorStyle separators between its lines.
			StackLayout phoneFinderLayout = new StackLayout
			{
				Style = SettingGroupStyle(aTheme),
				Children =
				{
					new DordarioSeparator(),
					btnPhoneFinder,
					new DordarioSeparator(),
					btnAutomaticTimeAdjustment,
					new DordarioSeparator(),
				},
			};

			StackLayout layout = new StackLayout
			{
				Spacing = 0,
				Children =
				{
					lblAppSettings,
					phoneFinderLayout
				},
			};

			return layout;
		}

		protected override StackLayout CreateWatchGroupLayout(IDordarioTheme aTheme, IWatch aWatch)
		{
			DordarioLabel lblWatchSettings = new DordarioLabel
			{
				AutomationId = "ATLabel_Watch",
				Style = SettingGroupTitleStyle(),
				DesignFont = aTheme.GetDesignFont(AppTheme.FONT_ALPHA_REGULAR),
				TextColor = aTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
				Text = Resx.AppResources.watch
			};


			lineOperationSound = SettingsConnectedWatchPage.CreateLineButton(Resx.AppResources.set_the_operation_sound, "OperationSound");
			lineOperationSound.Clicked += (s, a) =>
			{
				SettingsOperationSoundPage osPage = new SettingsOperationSoundPage();
				Navigation.Push(osPage);
			};

			lineSynchroTime = SettingsConnectedWatchPage.CreateLineButton(Resx.AppResources.time_adjustment, "SynchroTime");
			lineSynchroTime.Clicked += (s, a) =>
			{
				SettingsSynchroTimePageQXMZ1 synchroPage = new SettingsSynchroTimePageQXMZ1();
				Navigation.Push(synchroPage);
			};

			lineTIDEGraph = SettingsConnectedWatchPage.CreateLineButton(Resx.AppResources.set_the_location_of_the_tide_graph_display, "TIDEGraph");
			lineTIDEGraph.Clicked += (s, e) =>
			{
				// The flag is set on the shared model before the tide settings are opened.
				App.Model.IsShouldReturnHomeFromTF = true;
				ShowTideSettingQXMZ1(aWatch.Identifier);
			};

			lineAdjustHandset = SettingsConnectedWatchPage.CreateLineButton(Resx.AppResources.adjusting_the_home_positions, "AdjustHandset");
			lineAdjustHandset.Clicked += (s, a) =>
			{
				// The handset adjustment page is created for the QXMZ1 model directly, not from
				// aWatch.
				AdjustHandsetPage handset = AdjustHandsetPage.Create(WatchConstants.WatchModel.QXMZ1);
				Navigation.Push(handset);
			};

			lineSummerTime = SettingsConnectedWatchPage.CreateLineButton(Resx.AppResources.summer_time_setting_for_home_time, "SummerTime");
			lineSummerTime.Clicked += (s, a) =>
			{
				SettingsHomeTimePage summmerPage = new SettingsHomeTimePage();
				Navigation.Push(summmerPage);
			};

			StackLayout watchSettingsLayout = new StackLayout
			{
				Style = SettingGroupStyle(aTheme),
				Children =
				{
					new DordarioSeparator(),
					lineOperationSound,
					new DordarioSeparator{ Style = SettingLineSeparatorStyle() },
					lineSynchroTime,
					new DordarioSeparator{ Style = SettingLineSeparatorStyle() },
					lineTIDEGraph,
					new DordarioSeparator{ Style = SettingLineSeparatorStyle() },
					lineAdjustHandset,
					new DordarioSeparator{ Style = SettingLineSeparatorStyle() },
					lineSummerTime,
					new DordarioSeparator(),
				},
			};

			StackLayout layout = new StackLayout
			{
				Spacing = 0,
				Children =
				{
					lblWatchSettings,
					watchSettingsLayout
				}
			};
			return layout;
		}

		/// <summary>
		/// When disconnected, only the time-adjustment line stays enabled. When connected, every
		/// watch-group line except summer time is enabled, and summer time depends on the watch
		/// checked below.
		/// </summary>
		protected override void ChangeButtonState(bool aConnectionStatus, IWatch aWatch)
		{
			// XM-MEN-054 5/5
			if (!aConnectionStatus)
			{
				lineOperationSound.IsEnabled = false;
				lineSynchroTime.IsEnabled = true;
				lineTIDEGraph.IsEnabled = false;
				lineAdjustHandset.IsEnabled = false;
				lineSummerTime.IsEnabled = false;
			}
			else
			{
				lineOperationSound.IsEnabled = true;
				lineSynchroTime.IsEnabled = true;
				lineTIDEGraph.IsEnabled = true;
				lineAdjustHandset.IsEnabled = true;

				if (aWatch != null)
				{
					// Summer time is enabled only when the watch is a ConnectingWatch whose home
					// city's DST period type is not FromWatch. A non-null watch of any other type
					// leaves lineSummerTime in its previous state, and a null watch disables it.
					if (aWatch is ConnectingWatch watch)
					{
						if (watch.HTCity.DstPeriod.Type == CityConstants.DstPeriodType.FromWatch)  //夏時間が有効な場合(夏時間入力時にWatchからTimeRangeを受信する機種)
						{
							lineSummerTime.IsEnabled = false;
						}
						else //夏時間が有効でない場合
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
