/*
 * Shows the screen used while a watch connects, and switches to a data-transfer overlay when the
 * watch reports an update. InitContent builds one AbsoluteLayout that holds two groups: a rotating
 * loading circle with the watch name and logos, and a hidden black overlay with a progress bar and
 * a cancel button. OnAppearingFinished starts a looping rotation, and ShowConnectedPage replaces
 * it with a completion animation whose finish callback moves on to the home page. The air-data
 * callbacks use ShowAirDataProgress to switch between the two groups, resize the progress bar and
 * show dialogs; mIsShowAirDataProgress remembers which group is showing.
 */
using System;
using System.Threading.Tasks;
using DORDARIO_Lib;
using DORDARIO_Lib.Native;
using static DORDARIO_Lib.WatchConstants;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;
using AdobeAnalytics;
using KindOfConnection = DORDARIO_Lib.Native.KindOfConnection;

namespace ObvaLix
{
	abstract class ConnectingPage : GarrezoAppPage
	{
		/// <summary>
		/// Commit and AbortAnimation both use these names, so aborting a handle before committing
		/// stops two animations with the same name from running at once.
		/// </summary>
		private static string ANIMATION_CONNECTING_HANDLE = "ANIMATION_CONNECTING";
		private static string ANIMATION_COMPLETE_HANDLE = "ANIMATION_COMPLETE";

		protected override string ScreenNameForAnalytics => ScreenNameResources.sr_connecting;
		/// <summary>
		/// Create sets this in an object initializer after the constructor has run, so it is still
		/// at its default value inside InitContent; OnAppearingFinished reads it for analytics.
		/// </summary>
		public WatchModel WatchModel { get; set; }

		Xamarin.Forms.View mWatchName;
		Xamarin.Forms.View mLogo;
		Xamarin.Forms.View mShapeCircle;
		Xamarin.Forms.View mCircle;
		DordarioImage mImageLogo;
		DordarioLabel mLabelComplete;

		AbsoluteLayout mLayoutAirData;
		BoxView mAirDataBackground;
		DordarioFlipAnimationImage mFlipAnimationImage;
		View mProgressForeground;
		DordarioButton mAirDataCancelButton;
		/// <summary>
		/// True while the transfer overlay is showing; ShowAirDataProgress re-enables the cancel
		/// button only when this value changes.
		/// </summary>
		bool mIsShowAirDataProgress;
		/// <summary>
		/// This and mAirDataCancel are copied from the latest Map or Sony progress event and passed
		/// back by the cancel button's handler.
		/// </summary>
		string mAirDataCancelIdentifier;
		AirData mAirDataCancel;

		/// <summary>
		/// Full width of the progress track and of the overlay; the white foreground bar is this
		/// width times the progress fraction.
		/// </summary>
		double WIDTH_PROGRESS = 200;
		/// <summary>
		/// The base constructor reads this through InitContent, so a subclass override runs before
		/// that subclass's own constructor body and must not rely on fields set there.
		/// </summary>
		protected virtual ImageSource ImageLogoSource => (ImageSource)"cmn_gm_title_logo_connect";

		protected ConnectingPage(string watchName)
		{
			ExpandContentToNavigationBar = true;
			Content = InitContent(watchName);
		}

		/// <summary>
		/// Each listed model gets its own subclass, and any other model falls back to the QXMZ1
		/// page while still recording the real model in WatchModel.
		/// </summary>
		public static ConnectingPage Create(WatchModel aWatchModel, string name)
		{
			switch (aWatchModel)
			{
				case WatchModel.QXSB1: return new ConnectingPageQXSB1(name) { WatchModel = aWatchModel };
				case WatchModel.QXST8: return new ConnectingPageQXST8(name) { WatchModel = aWatchModel };
				case WatchModel.QXSA8: return new ConnectingPageQXSA8(name) { WatchModel = aWatchModel };
				case WatchModel.QXGX7: return new ConnectingPageQXGX7(name) { WatchModel = aWatchModel };
				case WatchModel.QXGV1: return new ConnectingPageQXGV1(name) { WatchModel = aWatchModel };
				case WatchModel.QXSV3: return new ConnectingPageQXSV3(name) { WatchModel = aWatchModel };
				case WatchModel.QXUS9: return new ConnectingPageQXUS9(name) { WatchModel = aWatchModel };
				case WatchModel.QXSH5: return new ConnectingPageQXSH5(name) { WatchModel = aWatchModel };
				case WatchModel.QXGY8: return new ConnectingPageQXGY8(name) { WatchModel = aWatchModel };
				case WatchModel.QXGV3: return new ConnectingPageQXGV3(name) { WatchModel = aWatchModel };
				case WatchModel.QXSQ9: return new ConnectingPageQXSQ9(name) { WatchModel = aWatchModel };
				case WatchModel.QXSL9: return new ConnectingPageQXSL9(name) { WatchModel = aWatchModel };
				case WatchModel.QXSD9: return new ConnectingPageQXSD9(name) { WatchModel = aWatchModel };
				case WatchModel.QXSN8: return new ConnectingPageQXSN8(name) { WatchModel = aWatchModel };
				case WatchModel.QXGN4: return new ConnectingPageQXGN4(name) { WatchModel = aWatchModel };
				case WatchModel.QXMZ1: return new ConnectingPageQXMZ1(name) { WatchModel = aWatchModel };
				case WatchModel.QXTF6: return new ConnectingPageQXTF6(name) { WatchModel = aWatchModel };
				case WatchModel.QXTF7: return new ConnectingPageQXTF7(name) { WatchModel = aWatchModel };
				case WatchModel.QXUN5: return new ConnectingPageQXUN5(name) { WatchModel = aWatchModel };
				default: return new ConnectingPageQXMZ1(name) { WatchModel = aWatchModel };
			}
		}

		/// <summary>
		/// The three circle images share the same 100 by 100 bounds, centred by proportional
		/// position, so they stack on top of each other; the text items are centred only
		/// horizontally and keep absolute Y values.
		/// </summary>
		private Layout InitContent(string watchName)
		{
			double centerX = App.Model.Navigation.ContentsArea.Width / 2;
			// Only this centre is used below, to place the completion label 80 units under the
			// middle of the content area; for a height of 600 the label's top lands at 380.
			double centerY = App.Model.Navigation.ContentsArea.Height / 2;

			var theme = App.Model.AppTheme();


			mWatchName = new DordarioLabel
			{
				Margin = new Thickness(0, 118, 0, 0),
				Text = watchName,
				AutomationId = "ATLabel_WatchName",
				FontSize = 15
			};
			AbsoluteLayout.SetLayoutFlags(mWatchName, AbsoluteLayoutFlags.XProportional);
			AbsoluteLayout.SetLayoutBounds(mWatchName, new Rectangle(0.5, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			mImageLogo = new DordarioImage
			{
				Source = ImageLogoSource,
				Margin = new Thickness(0, 80, 0, 0),
			};
			AbsoluteLayout.SetLayoutFlags(mImageLogo, AbsoluteLayoutFlags.XProportional);
			AbsoluteLayout.SetLayoutBounds(mImageLogo, new Rectangle(0.5, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));


			mLogo = new DordarioImage
			{
				Source = "cmn_figure_newloading_logo",
				Margin = new Thickness(0, 0, 0, 10),
			};
			AbsoluteLayout.SetLayoutFlags(mLogo, AbsoluteLayoutFlags.PositionProportional);
			AbsoluteLayout.SetLayoutBounds(mLogo, new Rectangle(0.5, 0.5, 100, 100));

			mShapeCircle = new DordarioImage
			{
				Source = "cmn_figure_newloading_base",
				Margin = new Thickness(0, 0, 0, 10),
			};
			AbsoluteLayout.SetLayoutFlags(mShapeCircle, AbsoluteLayoutFlags.PositionProportional);
			AbsoluteLayout.SetLayoutBounds(mShapeCircle, new Rectangle(0.5, 0.5, 100, 100));

			// Starts fully transparent so that only the base circle rotates while connecting;
			// StartCompleteAnimation fades it in.
			mCircle = new DordarioImage
			{
				Source = "cmn_figure_newloading_fix",
				Opacity = 0.0,
				Margin = new Thickness(0, 0, 0, 10),
			};
			AbsoluteLayout.SetLayoutFlags(mCircle, AbsoluteLayoutFlags.PositionProportional);
			AbsoluteLayout.SetLayoutBounds(mCircle, new Rectangle(0.5, 0.5, 100, 100));

			mLabelComplete = new DordarioLabel
			{
				AutomationId = "ATLabel_Complete",
				FontSize = 13,
				Opacity = 0,
				Margin = new Thickness(0, 0, 0, 0)
			};
			AbsoluteLayout.SetLayoutFlags(mLabelComplete, AbsoluteLayoutFlags.XProportional);
			AbsoluteLayout.SetLayoutBounds(mLabelComplete, new Rectangle(0.5, centerY + 50 + 30, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// Covers the whole page through proportional bounds of 0,0,1,1 when shown, hiding the
			// connecting visuals behind the overlay.
			mAirDataBackground = new BoxView
			{
				IsVisible = false,
				BackgroundColor = Color.FromRgb(0, 0, 0)
			};
			AbsoluteLayout.SetLayoutFlags(mAirDataBackground, AbsoluteLayoutFlags.All);
			AbsoluteLayout.SetLayoutBounds(mAirDataBackground, new Rectangle(0, 0, 1, 1));

			// Groups the transfer visuals into one 200 by 100 box centred on the page, so a single
			// IsVisible change shows or hides all of them.
			mLayoutAirData = new AbsoluteLayout
			{
				IsVisible = false
			};
			AbsoluteLayout.SetLayoutFlags(mLayoutAirData, AbsoluteLayoutFlags.PositionProportional);
			AbsoluteLayout.SetLayoutBounds(mLayoutAirData, new Rectangle(0.5, 0.5, WIDTH_PROGRESS, 100));

			var shelf = new DordarioImage
			{
				Source = "cmn_figure_progressbar",
			};
			AbsoluteLayout.SetLayoutFlags(shelf, AbsoluteLayoutFlags.XProportional);
			AbsoluteLayout.SetLayoutBounds(shelf, new Rectangle(0.5, 0, 134, 38));
			mLayoutAirData.Children.Add(shelf);

			mFlipAnimationImage = new DordarioFlipAnimationImage
			{
				AutomationId = "ATImage_AirDataProgress",
				FlipAnimationSource = "cmn_pbar",
				FlipAnimationImageCount = 6,
				FlipAnimationDuration = 1200,
				FlipAnimationRepeatCount = 0,
				HeightRequest = 4,
				WidthRequest = 49
			};
			AbsoluteLayout.SetLayoutFlags(mFlipAnimationImage, AbsoluteLayoutFlags.XProportional);
			AbsoluteLayout.SetLayoutBounds(mFlipAnimationImage, new Rectangle(0.5, 17, mFlipAnimationImage.WidthRequest, mFlipAnimationImage.HeightRequest));
			mLayoutAirData.Children.Add(mFlipAnimationImage);


			var updatingAirData = new DordarioLabel
			{
				AutomationId = "ATLabel_UpdatingAirData",
				Text = AppResources.data_transfer_in_progress,
				FontSize = 12,
				TextColor = Color.White
			};
			AbsoluteLayout.SetLayoutFlags(updatingAirData, AbsoluteLayoutFlags.XProportional);
			AbsoluteLayout.SetLayoutBounds(updatingAirData, new Rectangle(0.5, 63, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			mLayoutAirData.Children.Add(updatingAirData);

			// The translucent track and the white foreground share the bottom edge and the 4-unit
			// height; the foreground is added later so it draws on top, and only its width
			// changes.
			var sharp = new BoxView
			{
				BackgroundColor = Color.FromRgba(255, 255, 255, 0.3),
			};
			AbsoluteLayout.SetLayoutFlags(sharp, AbsoluteLayoutFlags.YProportional);
			AbsoluteLayout.SetLayoutBounds(sharp, new Rectangle(0, 1, WIDTH_PROGRESS, 4));
			mLayoutAirData.Children.Add(sharp);

			mProgressForeground = new BoxView
			{
				BackgroundColor = Color.White,
			};
			AbsoluteLayout.SetLayoutFlags(mProgressForeground, AbsoluteLayoutFlags.YProportional);
			AbsoluteLayout.SetLayoutBounds(mProgressForeground, new Rectangle(0, 1, WIDTH_PROGRESS, 4));
			mLayoutAirData.Children.Add(mProgressForeground);

			mAirDataCancelButton = new DordarioButton
			{
				IsVisible = false,
				AutomationId = "ATButton_AirDataCancel",
				Text = AppResources.cancel,
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center,
				TextColor = Color.White,
				BackgroundColor = Color.FromRgb(85, 85, 85),
				FontSize = 14,
				Margin = new Thickness(15, 0, 15, 15)
			};
			// Spans the full page width, 50 units high and pinned to the bottom, with the margin
			// insetting it from the sides and the bottom.
			AbsoluteLayout.SetLayoutFlags(mAirDataCancelButton, AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.YProportional);
			AbsoluteLayout.SetLayoutBounds(mAirDataCancelButton, new Rectangle(0, 1, 1, 50));
			// Disabling the button after one press stops repeated cancel requests;
			// ShowAirDataProgress turns it back on the next time the overlay is shown or hidden.
			mAirDataCancelButton.Clicked += (sender, args) =>
			{
				App.Model.CancelAirDataUpdate(mAirDataCancelIdentifier, mAirDataCancel);
				mAirDataCancelButton.IsEnabled = false;
			};


			AbsoluteLayout.SetLayoutFlags(updatingAirData, AbsoluteLayoutFlags.XProportional);
			AbsoluteLayout.SetLayoutBounds(updatingAirData, new Rectangle(0.5, 63, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			mLayoutAirData.Children.Add(updatingAirData);

			var result = new AbsoluteLayout
			{
				BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_BACKGROUND_OVERLAY),
			};

			// Children added later draw above earlier ones, so the black background, the overlay
			// and the cancel button are added last to cover the connecting visuals.
			result.Children.Add(mShapeCircle);
			result.Children.Add(mCircle);
			result.Children.Add(mLogo);
			result.Children.Add(mWatchName);
			result.Children.Add(mImageLogo);
			result.Children.Add(mLabelComplete);
			result.Children.Add(mAirDataBackground);
			result.Children.Add(mLayoutAirData);
			result.Children.Add(mAirDataCancelButton);

			return result;
		}

		/// <summary>
		/// The cancel button is always hidden here; OnAirDataWriteProgressUpdated calls this first
		/// and only then decides whether the button is visible.
		/// </summary>
		void ShowAirDataProgress(bool aShow)
		{
			mShapeCircle.IsVisible = !aShow;
			mCircle.IsVisible = !aShow;
			mLogo.IsVisible = !aShow;
			mWatchName.IsVisible = !aShow;
			mImageLogo.IsVisible = !aShow;
			mLabelComplete.IsVisible = !aShow;
			mAirDataBackground.IsVisible = aShow;
			mLayoutAirData.IsVisible = aShow;
			mFlipAnimationImage.IsVisible = aShow;
			mAirDataCancelButton.IsVisible = false;
			if (mIsShowAirDataProgress != aShow)
			{
				mAirDataCancelButton.IsEnabled = true;
			}
			mIsShowAirDataProgress = aShow;
		}

		protected override void OnAppearingStarted()
		{
			base.OnAppearingStarted();

			SendScreenTracker(AppResources.sr_connecting);
		}

		/// <summary>
		/// Hides the navigation bar content, reports the start of the Bluetooth connection with the
		/// model name, then starts the looping rotation.
		/// </summary>
		protected override void OnAppearingFinished()
		{
			base.OnAppearingFinished();

			NavigationBar.Content.IsVisible = false;

			var manager = AdobeMobileAnalytics.Instance;
			var analytics = WatchUtils.GetModelName(WatchModel);
			manager.ActionStartBLEConnection(analytics);

			StartConnectingAnimation();
		}

		/// <summary>
		/// Stops both named animations when the page goes away, so their callbacks no longer touch
		/// this page's views.
		/// </summary>
		protected override void OnDisappearingFinished()
		{
			AbortAnimation(ANIMATION_COMPLETE_HANDLE);
			AbortAnimation(ANIMATION_CONNECTING_HANDLE);
			base.OnDisappearingFinished();
		}

		/// <summary>
		/// Dummy and ReBackup connections show the registration message and every other kind shows
		/// the connection message; the home page is opened only when the completion animation
		/// finishes.
		/// </summary>
		public void ShowConnectedPage(KindOfConnection aKindOfConnection)
		{

			SendScreenTracker(AppResources.sr_connected);

			if (aKindOfConnection == KindOfConnection.Dummy || aKindOfConnection == KindOfConnection.ReBackup)
			{
				mLabelComplete.Text = AppResources.registration_was_successful;
			}
			else
			{
				mLabelComplete.Text = AppResources.connection_completed;
			}

			System.Action<double, bool> finished = (t1, t2) =>
			{
				App.Model.GoToHomePageAfterConnected(aKindOfConnection, true, PageFadeOutAnimation);
			};
			StartCompleteAnimation(finished, 0);
		}


		/// <summary>
		/// Asks the user to confirm an update and returns true when they choose yes. Rom updates
		/// use variant 2 for four listed models, variant 4 for QXGX7 and the default text
		/// otherwise; Map, Sony and Dordario have their own messages, and any other kind keeps the
		/// default Rom text. Any global alert is dismissed first so the dialog is not shown behind
		/// it.
		/// </summary>
		public async Task<bool> OnAirDataUpdateAsked(OnAirDataUpdateAskedEventArgs e)
		{
			bool result;
			string MessageConfirm = AppResources.confirmation_message_of_the_watch_rom_update;
			switch (e.AirData)
			{
				case AirData.Rom:
					if (e.Watch.WatchModel == WatchModel.QXSA8 ||
						e.Watch.WatchModel == WatchModel.QXGY8 ||
						e.Watch.WatchModel == WatchModel.QXSN8 ||
						e.Watch.WatchModel == WatchModel.QXGN4)
					{
						MessageConfirm = AppResources.confirmation_message_of_the_watch_rom_update_2;
					}
					else if (e.Watch.WatchModel == WatchModel.QXGX7)
					{
						MessageConfirm = AppResources.confirmation_message_of_the_watch_rom_update_4;
					}
					else
					{
						MessageConfirm = AppResources.confirmation_message_of_the_watch_rom_update;
					}
					break;
				case AirData.Map:
					MessageConfirm = AppResources.confirmation_message_of_the_map_update;
					break;
				case AirData.Sony:
					MessageConfirm = AppResources.confirmation_message_of_the_sonyfirm_update;
					break;
				case AirData.Dordario:
					MessageConfirm = AppResources.confirmation_message_of_the_casiofirm_update;
					break;
			}
			DismissGlobalAlert();
			result = await DisplayAlert(
				AppResources.do_you_want_to_update,
				MessageConfirm,
				AppResources.yes,
				AppResources.no);

			return result;
		}

		/// <summary>
		/// Only the two temperature reasons add an extra sentence, chosen by whether the data is
		/// Rom; every other reason shows the base message. The overlay is hidden before the alert
		/// appears.
		/// </summary>
		public void OnAirDataCannotUpdated(OnAirDataCannotUpdatedEventArgs e)
		{
			DORDARIO_Lib.Log.Debug(string.Empty, "ConnectingPage.OnAirDataCannotUpdated| Watch={0}, AirData={1}", e.Watch.ModelName, e.AirData);

			string message = AppResources.cannot_update_the_watch_software;
			switch (e.Reason)
			{
				case AirDataCannotUpdatedReason.Canceled:
					message = AppResources.cannot_update_the_watch_software;
					break;
				case AirDataCannotUpdatedReason.TemperatureHigh:
				case AirDataCannotUpdatedReason.TemperatureLow:
					if (e.AirData == AirData.Rom)
					{
						message = AppResources.cannot_update_the_watch_software + AppResources.applib_please_connect_the_wtch_in_suitable_temperature_condition;
					}
					else
					{
						message = AppResources.cannot_update_the_watch_software + AppResources.applib_please_connect_the_wtch_in_suitable_battery_temperature_condition;
					}
					break;
			}

			ShowAirDataProgress(false);

			DismissGlobalAlert();
			ShowAlert(null, message, AppResources.yes);
			mIsShowAirDataProgress = false;
		}

		/// <summary>
		/// A progress value below 100 shows the overlay, and a value of 100 leaves the current view
		/// as it is.
		/// </summary>
		public void OnAirDataWriteProgressUpdated(OnAirDataWriteProgressUpdatedEventArgs e)
		{
			DORDARIO_Lib.Log.Debug(string.Empty, "AppModel.OnAirDataWriteProgressUpdated| Watch={0}, AirData={1}, Progress={2}", e.Watch.ModelName, e.AirData, e.Progress);

			if (e.Progress < 100)
			{
				ShowAirDataProgress(true);
			}

			// Only Map and Sony transfers can be cancelled, and only while progress is between 1
			// and 94 inclusive. For example, 50 shows the button, and 95 or a Rom transfer hides
			// it.
			if (e.AirData == AirData.Map || e.AirData == AirData.Sony)
			{
				mAirDataCancelIdentifier = e.Watch.Identifier;
				mAirDataCancel = e.AirData;
				mAirDataCancelButton.IsVisible = e.Progress >= 1 && e.Progress <= 94;
			}
			else
			{
				mAirDataCancelButton.IsVisible = false;
			}
			// The cast makes this a floating-point division, so a progress of 37 becomes 0.37 and
			// the bar width becomes 74.
			UpdateProgress((double)e.Progress / 100.0);
		}

		/// <summary>
		/// A successful TimeZone update gets its own message, other successful updates share one
		/// message, and any failure shows the same text as a cancelled update.
		/// </summary>
		public async void OnAirDataUpdateCompleted(OnAirDataUpdateCompletedEventArgs e)
		{
			DORDARIO_Lib.Log.Debug(string.Empty, "AppModel.OnAirDataUpdateCompleted| Watch={0}, AirData={1}", e.Watch.ModelName, e.AirData);

			string message;
			if (e.Success)
			{
				if (e.AirData == AirData.TimeZone)
				{
					message = AppResources.the_time_zone_data_was_updated;
				}
				else
				{
					message = AppResources.the_watch_software_updated;
				}
			}
			else
			{
				message = AppResources.cannot_update_the_watch_software;
			}

			ShowAirDataProgress(false);

			DismissGlobalAlert();
			ShowAlert(null, message, AppResources.yes);
			mIsShowAirDataProgress = false;
		}

		/// <summary>
		/// The width grows in a straight line with the fraction and is not clamped: 0.5 gives 100
		/// and 1.0 gives the full 200. The bar stays 4 units high at the bottom edge.
		/// </summary>
		void UpdateProgress(double aProgress)
		{
			double width = WIDTH_PROGRESS * aProgress;
			AbsoluteLayout.SetLayoutFlags(mProgressForeground, AbsoluteLayoutFlags.YProportional);
			AbsoluteLayout.SetLayoutBounds(mProgressForeground, new Rectangle(0, 1, width, 4));
		}

		/// <summary>
		/// Aborting both handles and resetting the two opacities lets this restart cleanly even
		/// after a completion animation has run. The animation updates every 20 ms for up to 10
		/// minutes.
		/// </summary>
		public void StartConnectingAnimation()
		{
			AbortAnimation(ANIMATION_COMPLETE_HANDLE);
			AbortAnimation(ANIMATION_CONNECTING_HANDLE);

			mCircle.Opacity = 0.0;
			mLabelComplete.Opacity = 0;

			var animation = new Animation();

			AddCircleAnimation(animation, mShapeCircle, 0);

			animation.Commit(this, ANIMATION_CONNECTING_HANDLE, 20, 10 * 60 * 1000);
		}

		/// <summary>
		/// The callback writes each animated value straight into the view's Rotation, and the loop
		/// runs from 0 to 360 degrees within the same 10-minute length used by the Commit call.
		/// </summary>
		void AddCircleAnimation(Animation aAnimation, View aWave, double aOffset)
		{
			Action<double> action = v =>
			{
				aWave.Rotation = v;
			};
			AnimUtils.AddLoopAnimation(aAnimation, action, 10 * 60 * 1000, 0, 2400, 2400, 0, 360, Easing.Linear);
		}

		/// <summary>
		/// All six tracks run inside one 1600 ms animation. The solid circle scales from 1.13 down
		/// to 1.0 (1.065 at v of 0.5) while fading in, the base circle shrinks to 0.89 and fades
		/// out, and the label slides up 5 units into place while fading in.
		/// </summary>
		public void StartCompleteAnimation(Action<double, bool> aFinish, double aOffset)
		{
			uint start = 0;
			uint end = 1600 + start;

			Animation finishAnimation = new Animation();

			AnimUtils.AddAnimation(finishAnimation,
			v =>
			{
				mCircle.Scale = 0.13 * (1 - v) + 1;
			}, end, start, 500, 0, 1, Easing.CubicOut);

			AnimUtils.AddAnimation(finishAnimation,
			v =>
			{
				mCircle.Opacity = v;
			}, end, start, 500, 0, 1, Easing.Linear);
			AnimUtils.AddAnimation(finishAnimation,
			v =>
			{
				mShapeCircle.Scale = v;
			}, end, start, 500, 1, 0.89, Easing.CubicOut);
			AnimUtils.AddAnimation(finishAnimation,
			v =>
			{
				mShapeCircle.Opacity = v;
			}, end, start, 500, 1, 0, Easing.Linear);

			AnimUtils.AddAnimation(finishAnimation,
			v =>
			{
				mLabelComplete.TranslationY = v;
			}, end, start, 300, -5, 0, Easing.CubicInOut);
			AnimUtils.AddAnimation(finishAnimation,
			v =>
			{
				mLabelComplete.Opacity = v;
			}, end, start, 300, 0, 1, Easing.CubicOut);

			// The finished callback passes both Commit arguments unchanged to aFinish, so the
			// caller's continuation runs only after the whole animation completes.
			finishAnimation.Commit(this, ANIMATION_COMPLETE_HANDLE, 20, end, finished: (arg1, arg2) => aFinish(arg1, arg2));
		}

		/// <summary>
		/// Returning true marks the hardware back press as handled, so it cannot take the user off
		/// this page.
		/// </summary>
		protected override bool OnBackButtonPressed()
		{
			return true;
		}
	}
}
