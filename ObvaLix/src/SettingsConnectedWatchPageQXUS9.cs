/*
 * Settings page for a connected QXUS9 watch, built from two groups of line buttons. The app group
 * covers the tutorial, phone finder and auto time adjustment check; the watch group covers
 * operation sound, time adjustment, home positions, summer time and the self-check log. Each
 * button pushes its own settings page when clicked. CreateWatchGroupLayout stores its buttons in
 * fields that ChangeButtonState later enables or disables by connection state. The watch group
 * must therefore be built before ChangeButtonState runs, or those fields are still null.
 */
using AdobeAnalytics;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    class SettingsConnectedWatchPageQXUS9 : SettingsConnectedWatchPage
    {
        DordarioSettingLineButton lineOperationSound;
        DordarioSettingLineButton lineSynchroTime;
        DordarioSettingLineButton lineAdjustHandset;
        DordarioSettingLineButton lineSummerTime;
        DordarioSettingLineButton lineGuidanceList;

		/// <summary>
		/// Fixed model handed to AdjustHandsetPage.Create when the home-positions button is
		/// clicked.
		/// </summary>
		readonly WatchConstants.WatchModel mWatchModel = WatchConstants.WatchModel.QXUS9;

		public SettingsConnectedWatchPageQXUS9(IWatch watch) : base(watch)
        {
        }

		protected override StackLayout CreateAPPGroupLayout(IDordarioTheme aTheme, IWatch aWatch)
		{
			DordarioLabel appTitle = new DordarioLabel
			{
                AutomationId = "ATLabel_Apprication",
                Style = SettingsStyle.SettingGroupTitleStyle(),
                TextColor = aTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
				Text = AppResources.app,
			};
			DordarioSettingLineButton walkThroughButton = CreateLineButton(AppResources.tutorial, "WalkThrough");
			walkThroughButton.Clicked += (s, a) =>
			{
                // Unlike the other buttons, the tutorial page is pushed together with a background
                // view from AppModel.
                WalkthroughPageQXUS9 walkthroughPage = new WalkthroughPageQXUS9(false);
				Navigation.Push(walkthroughPage, AppModel.CreateBackgroundView());
			};

			DordarioSettingLineButton findPhoneButton = CreateLineButton(AppResources.phone_finder_settings, "FindMe");
			findPhoneButton.Clicked += (s, a) =>
			{
				SettingsPhoneFinderPage page = new SettingsPhoneFinderPage();
				Navigation.Push(page);
			};

			DordarioSettingLineButton autoTimeAdjButton = CreateLineButton(AppResources.operating_check_of_auto_time_adjustment_function, "AutomaticTimeAdjustment");
			autoTimeAdjButton.Clicked += (s, a) =>
			{
				SettingsAutoTimeAdjustmentTimePage page = new SettingsAutoTimeAdjustmentTimePage();
				Navigation.Push(page);
			};


			// Full-width separators frame the group top and bottom, with a line-styled separator
			// between the tutorial and phone finder rows.
			StackLayout stackLine = new StackLayout
			{
				Style = SettingsStyle.SettingGroupStyle(aTheme),
				Children = {
					new DordarioSeparator(),
					walkThroughButton,
					new DordarioSeparator
					{
						Style = SettingsStyle.SettingLineSeparatorStyle()
					},
					findPhoneButton,
					new DordarioSeparator(),
					autoTimeAdjButton,
					new DordarioSeparator()
				}
			};

			StackLayout layout = new StackLayout
			{
				Spacing = 0,
				Children = { appTitle, stackLine }
			};

			return layout;
		}

		protected override StackLayout CreateWatchGroupLayout(IDordarioTheme aTheme, IWatch aWatch)
        {
            DordarioLabel watchTitle = new DordarioLabel
            {
                AutomationId = "ATLabel_Watch",
                Style = SettingsStyle.SettingGroupTitleStyle(),
                TextColor = aTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                Text = AppResources.watch,
            };

            // These buttons are kept in fields rather than locals because ChangeButtonState
            // toggles them after the layout is built.
            lineOperationSound = CreateLineButton(AppResources.set_the_operation_sound, "OperationSound");
            lineOperationSound.Clicked += (s, a) => {
                SettingsOperationSoundPage page = new SettingsOperationSoundPage();
                Navigation.Push(page);
            };

            lineSynchroTime = CreateLineButton(AppResources.time_adjustment, "SynchroTime");
            lineSynchroTime.Clicked += (s, a) =>
            {
                SettingsSynchroTimePageQXUS9 page = new SettingsSynchroTimePageQXUS9();
                Navigation.Push(page);
            };

            lineAdjustHandset = CreateLineButton(AppResources.adjusting_the_home_positions, "AdjustHandset");
            lineAdjustHandset.Clicked += (s, a) =>
            {
                AdjustHandsetPage page = AdjustHandsetPage.Create(mWatchModel);
                Navigation.Push(page);
            };

            lineSummerTime = CreateLineButton(AppResources.summer_time_setting_for_home_time, "SummerTime");
            lineSummerTime.Clicked += (s, a) =>
            {
                SettingsHomeTimePage page = new SettingsHomeTimePage();
                Navigation.Push(page);
            };

            // Records an analytics state before opening the self-check list, and passes the
            // current watch to that page.
            lineGuidanceList = CreateLineButton(AppResources.self_check_log, "self_check_log");
            lineGuidanceList.Clicked += (s, a) =>
            {
                var analytics = AdobeMobileAnalytics.Instance;
                analytics.TrackState(AdobeTrackState.ADBStateGuidanceSelfCheckList);
                SettingsGuidanceSelfCheckListPage page = new SettingsGuidanceSelfCheckListPage(aWatch);
                Navigation.Push(page);
            };

			// Line-styled separators go between rows, and plain separators close the top and
			// bottom.
			StackLayout stackView = new StackLayout
			{
				Style = SettingsStyle.SettingGroupStyle(aTheme),
				Children = {
					new DordarioSeparator(),
					lineOperationSound,
					new DordarioSeparator{Style = SettingsStyle.SettingLineSeparatorStyle()},
					lineSynchroTime,
					new DordarioSeparator{Style = SettingsStyle.SettingLineSeparatorStyle()},
					lineAdjustHandset,
					new DordarioSeparator{Style = SettingsStyle.SettingLineSeparatorStyle()},
					lineSummerTime,
					new DordarioSeparator{Style = SettingsStyle.SettingLineSeparatorStyle()},
					lineGuidanceList,
					new DordarioSeparator()
				}
			};

			StackLayout layout = new StackLayout
            {
                Spacing = 0,
                Children = { watchTitle, stackView }
            };

            return layout;
        }

		/// <summary>
		/// When disconnected, operation sound, home positions and summer time are disabled, but
		/// time adjustment stays enabled. The self-check log button is never changed here.
		/// </summary>
		protected override void ChangeButtonState(bool aConnectionStatus, IWatch aWatch)
		{
			if (!aConnectionStatus)
			{
				lineOperationSound.IsEnabled = false;
				lineSynchroTime.IsEnabled = true;
				lineAdjustHandset.IsEnabled = false;
                lineSummerTime.IsEnabled = false;
				return;
			}

			// When connected, all four buttons are enabled first, then summer time is narrowed by
			// the watch state below.
			lineOperationSound.IsEnabled = true;
			lineSynchroTime.IsEnabled = true;
			lineAdjustHandset.IsEnabled = true;
            lineSummerTime.IsEnabled = true;
			if (aWatch != null)
            {
				// A watch that is not a ConnectingWatch leaves summer time enabled. For a
				// ConnectingWatch, it is disabled only when the home city's DST period type is
				// Off.
				var watch = aWatch as ConnectingWatch;
				if (watch != null)
				{
					if(watch.HTCity.DstPeriod.Type == CityConstants.DstPeriodType.Off)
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
				// 接続していない為, SummerTimeボタンを無効にする.
				lineSummerTime.IsEnabled = false;
			}
		}
    }
}
