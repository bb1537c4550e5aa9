/*
 * Builds the settings screen for a connected watch of the QXGV1 model as two titled groups of
 * tappable lines. One group holds app actions and the other holds watch settings. Each line either
 * pushes its own settings page or starts a flow after setting a shared App.Model flag. The
 * watch-group lines are kept in fields so that ChangeButtonState can enable or disable them later.
 * That method reads those fields, so it throws a NullReferenceException if it runs before
 * CreateWatchGroupLayout has assigned them.
 */
namespace ObvaLix
{
	using System;
	using DORDARIO_Lib;
	using static DORDARIO_Lib.WatchConstants;
	using BraroVex;
	using ObvaLix.Resx;
	using Xamarin.Forms;

	internal class SettingsConnectedWatchPageQXGV1 : SettingsConnectedWatchPage
	{
		private readonly WatchModel mWatchModel = WatchModel.QXGV1;
		/// <summary>
		/// The seven line fields below are assigned only in CreateWatchGroupLayout and switched on
		/// or off in ChangeButtonState.
		/// </summary>
		private DordarioSettingLineButton lineWatchShowSettings;
		private DordarioSettingLineButton lineOperationSound;
		private DordarioSettingLineButton lineConnectTime;
		private DordarioSettingLineButton lineSynchroTime;
		private DordarioSettingLineButton lineLight;
		private DordarioSettingLineButton linePowerSave;
		private DordarioSettingLineButton lineSummerTime;

		public SettingsConnectedWatchPageQXGV1(IWatch watch)
			: base(watch)
		{
		}

		/// <summary>
		/// Builds the app group. Its three lines are local and never toggled, so they stay usable
		/// whether or not a watch is connected.
		/// </summary>
		protected override StackLayout CreateAPPGroupLayout(IDordarioTheme aTheme, IWatch aWatch)
		{
			var titleLabelAPP = new DordarioLabel
			{
				AutomationId = "ATLabel_Apprication",
				Style = SettingsStyle.SettingGroupTitleStyle(),
				TextColor = aTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
				Text = AppResources.app,
			};

			var tutorialButton = CreateLineButton(AppResources.tutorial, "WalkThrough");
			tutorialButton.Clicked += (s, e) =>
			{
				// Raises the shared App.Model flag before launching the walkthrough with false.
				// The summer-time line sets the same flag before its own flow.
				App.Model.IsShouldReturnHomeFromTF = true;
				this.ShowWalkThroughQXGV1(false);
			};

			var findMeButton = CreateLineButton(AppResources.phone_finder_settings, "FindMe");
			findMeButton.Clicked += (s, a) =>
			{
				var page = new SettingsPhoneFinderPage();
				this.Navigation.Push(page);
			};

			var autoTimeButton = CreateLineButton(AppResources.operating_check_of_auto_time_adjustment_function, "AutomaticTimeAdjustment");
			autoTimeButton.Clicked += (s, a) =>
			{
				var page = new SettingsAutoTimeAdjustmentTimePage();
				this.Navigation.Push(page);
			};

			// Plain separators frame the top and bottom of the group. The styled line separator
			// sits only between the tutorial and find-me lines. Find-me and auto-time are split by
			// a plain separator.
			var button = new StackLayout
			{
				Style = SettingsStyle.SettingGroupStyle(aTheme),
				Children =
					{
						new DordarioSeparator(),
						tutorialButton,
						new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
						findMeButton,
						new DordarioSeparator(),
						autoTimeButton,
						new DordarioSeparator(),
				},
			};

			return new StackLayout
			{
				Spacing = 0,
				Children =
					{
						titleLabelAPP,
						button,
					},
			};
		}

		/// <summary>
		/// Builds the watch group and stores every line in its field, replacing any lines held from
		/// an earlier call.
		/// </summary>
		protected override StackLayout CreateWatchGroupLayout(IDordarioTheme aTheme, IWatch aWatch)
		{
			var titleLabelWatch = new DordarioLabel
			{
				AutomationId = "ATLabel_Watch",
				Style = SettingsStyle.SettingGroupTitleStyle(),
				TextColor = aTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
				Text = AppResources.watch,
			};

			this.lineWatchShowSettings = CreateLineButton(AppResources.watch_display_settings, "WatchShowSettings");
			this.lineWatchShowSettings.Clicked += (s, e) =>
			{
				var page = new SettingsDisplayWatchPageQXGV1();
				this.Navigation.Push(page);
			};

			this.lineOperationSound = CreateLineButton(AppResources.set_the_operation_sound, "OperationSound");
			this.lineOperationSound.Clicked += (s, a) =>
			{
				var page = new SettingsOperationSoundPage();
				this.Navigation.Push(page);
			};

			this.lineConnectTime = CreateLineButton(AppResources.set_the_time_for_connecting, "ConnectTime");
			this.lineConnectTime.Clicked += (s, a) =>
			{
				var page = new SettingsConnectTimePage();
				this.Navigation.Push(page);
			};

			this.lineSynchroTime = CreateLineButton(AppResources.time_adjustment, "SynchroTime");
			this.lineSynchroTime.Clicked += (s, a) =>
			{
				var page = new SettingsSynchroTimePage();
				this.Navigation.Push(page);
			};

			this.lineLight = CreateLineButton(AppResources.light_settings, "Light");
			this.lineLight.Clicked += (s, a) =>
			{
				var page = new SettingsLightPageQXGV1();
				this.Navigation.Push(page);
			};

			this.linePowerSave = CreateLineButton(AppResources.power_saving_settings, "PowerSave");
			this.linePowerSave.Clicked += (s, a) =>
			{
				var page = new SettingsPowerSavesPage();
				this.Navigation.Push(page);
			};

			this.lineSummerTime = CreateLineButton(AppResources.summer_time_setting_for_home_time, "SummerTime");
			this.lineSummerTime.Clicked += (s, a) =>
			{
				App.Model.IsShouldReturnHomeFromTF = true;
				this.ShowHomeTimeDSTSettingQXGV1();
			};

			// Every gap between two watch lines uses the styled line separator. Only the outer
			// edges use plain ones.
			var button = new StackLayout
			{
				Style = SettingsStyle.SettingGroupStyle(aTheme),
				Children =
					{
						new DordarioSeparator(),
						this.lineWatchShowSettings,
						new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
						this.lineOperationSound,
						new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
						this.lineConnectTime,
						new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
						this.lineSynchroTime,
						new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
						this.lineLight,
						new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
						this.linePowerSave,
						new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
						this.lineSummerTime,
						new DordarioSeparator(),
					},
			};

			return new StackLayout
			{
				Spacing = 0,
				Children =
					{
						titleLabelWatch,
						button,
					},
			};
		}

		/// <summary>
		/// If the watch is disconnected, all seven watch lines are disabled. If it is connected,
		/// all are first enabled and then the summer-time line alone is rechecked against the
		/// watch.
		/// </summary>
		protected override void ChangeButtonState(bool aConnectionStatus, IWatch aWatch)
		{
			if (!aConnectionStatus)
			{
				this.lineWatchShowSettings.IsEnabled = false;
				this.lineConnectTime.IsEnabled = false;
				this.lineOperationSound.IsEnabled = false;
				this.lineLight.IsEnabled = false;
				this.lineSynchroTime.IsEnabled = false;
				this.linePowerSave.IsEnabled = false;
				this.lineSummerTime.IsEnabled = false;
			}
			else
			{
				this.lineWatchShowSettings.IsEnabled = true;
				this.lineConnectTime.IsEnabled = true;
				this.lineOperationSound.IsEnabled = true;
				this.lineLight.IsEnabled = true;
				this.lineSynchroTime.IsEnabled = true;
				this.linePowerSave.IsEnabled = true;
				this.lineSummerTime.IsEnabled = true;

				// Three connected cases follow. A null watch disables summer time. A
				// ConnectingWatch takes its state from its home city's DST type. Any other
				// non-null watch keeps the true set just above.
				if (aWatch != null)
				{
					if (aWatch is ConnectingWatch watch)
					{
						// For example, a ConnectingWatch whose HTCity.DstPeriod.Type is Off leaves
						// every line enabled except summer time. Any other type enables summer
						// time as well.
						if (watch.HTCity.DstPeriod.Type == CityConstants.DstPeriodType.Off)
						{
							this.lineSummerTime.IsEnabled = false;
						}
						else
						{
							this.lineSummerTime.IsEnabled = true;
						}
					}
				}
				else
				{
					this.lineSummerTime.IsEnabled = false;
				}
			}
		}

		/// <summary>
		/// Runs the base start-of-appearing work first. It then notifies App.Model of a theme
		/// change and requests a full garbage collection each time the page begins to appear.
		/// </summary>
		protected override void OnAppearingStarted()
		{
			base.OnAppearingStarted();
			App.Model.NotifyThemeChanged();
			GC.Collect();
		}
	}
}
