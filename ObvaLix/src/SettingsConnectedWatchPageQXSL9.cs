using System;
using BraroVex;
using DORDARIO_Lib;
using Xamarin.Forms;
using ObvaLix.Resx;

namespace ObvaLix
{
	/// <summary>
	/// Class to define of Settings page of connection mode with onboard watch related to QXSL9
	/// </summary>
	class SettingsConnectedWatchPageQXSL9 : SettingsConnectedWatchPage
	{
		DordarioSettingLineButton lineWatchShowSettings;
		DordarioSettingLineButton lineOperationSound;
		DordarioSettingLineButton lineConnectTime;
		DordarioSettingLineButton lineSynchroTime;
		DordarioSettingLineButton lineLight;
		DordarioSettingLineButton linePowerSave;
		DordarioSettingLineButton lineAdjustHandset;
		DordarioSettingLineButton lineSummerTime;

		public SettingsConnectedWatchPageQXSL9(IWatch watch) : base(watch) { }

		/// <summary>
		/// Create Application settings group's layout
		/// </summary>
		/// <returns>View object of class StackLayout</returns>
		/// <param name="aTheme">
		/// Theme
		/// </param>
		/// <param name="aWatch">
		/// Connect Watch
		/// </param>
		protected override StackLayout CreateAPPGroupLayout(IDordarioTheme aTheme, IWatch aWatch)
		{
			// Create each lines
			var lineGroundTitle = new DordarioLabel
			{
				AutomationId = "ATLabel_Apprication",
				Style = SettingsStyle.SettingGroupTitleStyle(),
				TextColor = aTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
				Text = AppResources.app,
			};

			var lineFindMe = CreateLineButton(AppResources.phone_finder_settings, "FindMe");
			lineFindMe.Clicked += (s, a) =>
			{
				// Transition to the target view
				var nextPage = new SettingsPhoneFinderPage();
				Navigation.Push(nextPage);

			};

			var lineAutomaticTimeAdjustment = CreateLineButton(AppResources.operating_check_of_auto_time_adjustment_function, "AutomaticTimeAdjustment");
			lineAutomaticTimeAdjustment.Clicked += (s, a) =>
			{
				// Transition to the target view
				var page = new SettingsAutoTimeAdjustmentTimePage();
				Navigation.Push(page);
			};

			// Create groud layout
			return new StackLayout()
			{
				Spacing = 0,
				Children =
				{
					lineGroundTitle,
					new StackLayout()
					{
						Style = SettingsStyle.SettingGroupStyle(aTheme),
						Children =
						{
							new DordarioSeparator(),
							lineFindMe,
							new DordarioSeparator(),
							lineAutomaticTimeAdjustment,
							new DordarioSeparator(),
						}
					}
				}
			};
		}

		/// <summary>
		/// Create each lines of Watch group.
		/// </summary>
		/// <returns>View object of class StackLayout</returns>
		/// <param name="aTheme">
		/// Theme
		/// </param>
		/// <param name="aWatch">
		/// Connect watch
		/// </param>
		protected override StackLayout CreateWatchGroupLayout(IDordarioTheme aTheme, IWatch aWatch)
		{
			// Create each lines
			var lineGroundTitle = new DordarioLabel
			{
				AutomationId = "ATLabel_Watch",
				Style = SettingsStyle.SettingGroupTitleStyle(),
				TextColor = aTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
				Text = AppResources.watch,
			};

			lineWatchShowSettings = CreateLineButton(AppResources.watch_display_settings, "WatchShowSettings");
			lineWatchShowSettings.Clicked += (s, a) =>
			{
				// Transition to the target view
				var nextPage = new SettingsDisplayWatchPageQXSL9();
				Navigation.Push(nextPage);
			};

			lineOperationSound = CreateLineButton(AppResources.set_the_operation_sound, "OperationSound");
			lineOperationSound.Clicked += (s, a) =>
			{
				// Transition to the target view
				var nextPage = new SettingsOperationSoundPage();
				Navigation.Push(nextPage);
			};

			lineConnectTime = CreateLineButton(AppResources.set_the_time_for_connecting, "ConnectTime");
			lineConnectTime.Clicked += (s, a) =>
			{
				// Transition to the target view
				var page = new SettingsConnectTimePage();
				Navigation.Push(page);
			};

			lineSynchroTime = CreateLineButton(AppResources.time_adjustment, "SynchroTime");
			lineSynchroTime.Clicked += (s, a) =>
			{
				// Transition to the target view
				var nextPage = new SettingsSynchroTimePage();
				Navigation.Push(nextPage);
			};

			lineLight = CreateLineButton(AppResources.light_settings, "Light");
			lineLight.Clicked += (s, a) =>
			{
				// Transition to the target view
				var nextPage = new SettingsLightPageQXSL9();
				Navigation.Push(nextPage);
			};

			linePowerSave = CreateLineButton(AppResources.power_saving_settings, "PowerSave");
			linePowerSave.Clicked += (s, a) =>
			{
				// Transition to the target view
				var page = new SettingsPowerSavesPage();
				Navigation.Push(page);
			};

			lineAdjustHandset = CreateLineButton(AppResources.adjusting_the_home_positions, "AdjustHandset");
			lineAdjustHandset.Clicked += (s, a) =>
			{
				// Transition to the target view
				var page = AdjustHandsetPage.Create(DORDARIO_Lib.WatchConstants.WatchModel.QXSL9);
				Navigation.Push(page);
			};

			lineSummerTime = CreateLineButton(AppResources.summer_time_setting_for_home_time, "SummerTime");
			lineSummerTime.Clicked += (s, a) =>
			{
				// Transition to the target view
				var nextPage = new SettingsHomeTimePage();
				Navigation.Push(nextPage);
			};

			// Create groud layout
			return new StackLayout()
			{
				Spacing = 0,
				Children =
				{
					lineGroundTitle,
					new StackLayout()
					{
						Style = SettingsStyle.SettingGroupStyle(aTheme),
						Children =
						{
							new DordarioSeparator(),
							lineWatchShowSettings,
							new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
							lineOperationSound,
							new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
							lineConnectTime,
							new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
							lineSynchroTime,
							new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
							lineLight,
							new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
							linePowerSave,
							new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
							lineAdjustHandset,
							new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
							lineSummerTime,
							new DordarioSeparator(),
						}
					}
				}
			};
		}

		/// <summary>
		/// Change each buttons enable / disable.
		/// </summary>
		/// <param name="aConnectionStatus">Watch connection status (true: connection, false: unconnection)</param>
		/// <param name="aWatch">Watch object</param>
		protected override void ChangeButtonState(bool aConnectionStatus, IWatch aWatch)
		{
			// These fields are assigned in CreateWatchGroupLayout, so that layout must be built
			// before this is called or the assignments throw.
			if (aConnectionStatus)
			{
				lineWatchShowSettings.IsEnabled = true;
				lineOperationSound.IsEnabled = true;
				lineConnectTime.IsEnabled = true;
				lineSynchroTime.IsEnabled = true;
				lineLight.IsEnabled = true;
				linePowerSave.IsEnabled = true;
				lineAdjustHandset.IsEnabled = true;

				// Summer time is enabled only when the watch is a ConnectingWatch whose home city
				// has a DST period other than Off; a null watch disables it.
				if (aWatch != null)
				{
					// Connecting watch
					var connectingWatch = aWatch as ConnectingWatch;

					// If the watch is not a ConnectingWatch the summer-time line keeps whatever
					// enabled state it had before.
					if (connectingWatch != null)
					{
						// Home zone summary time use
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
			else
			{
				// All watch lines are disabled while disconnected; the app group's lines are not
				// tracked here and stay usable.
				lineWatchShowSettings.IsEnabled = false;
				lineOperationSound.IsEnabled = false;
				lineConnectTime.IsEnabled = false;
				lineSynchroTime.IsEnabled = false;
				lineLight.IsEnabled = false;
				linePowerSave.IsEnabled = false;
				lineAdjustHandset.IsEnabled = false;
				lineSummerTime.IsEnabled = false;
			}
		}

	}
}
