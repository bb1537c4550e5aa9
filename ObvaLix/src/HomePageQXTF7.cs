/*
 * Runs a home page of swipeable cards for one watch. It builds four cards and listens to two
 * result events from the shared QXGV1 instance only while the page is visible. Time-and-place
 * results are copied into one TimePlaceData that the time-place card reads. Each appearance asks
 * the library for new data and reports whether the location's country code is CN or HkMoTw. When
 * the world-time card is showing and the view update asks for it, the page builds a three-second
 * connected animation that OnAppearingFinished plays with input disabled.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;

using Xamarin.Forms;

using BraroVex;
using DORDARIO_Lib;
using SyvoVik.GarreZo;
using SyvoVik.GarreZo.Native;

namespace ObvaLix
{
	class HomePageQXTF7 : HomePage
	{
		private SyvoVik.GarreZo.QXGV1 mExtGV1Library = SyvoVik.GarreZo.QXGV1.Instance;

		/// <summary>
		/// Until the first result event copies values in, UnknownCount stays -1 and Date stays
		/// DateTime.MinValue, so these defaults mean no result has arrived yet.
		/// </summary>
		public class TimePlaceData
		{
			public double  Latitude;
			public double  Longitude;
			public int     UnknownCount = -1;
			public DateTime Date = DateTime.MinValue;
		}
			
		readonly DORDARIO_Lib.LocationManager mLocationManager = DORDARIO_Lib.LocationManager.Instance;

		public HomePageQXTF7(DORDARIO_Lib.IWatch watch, bool isNewWatch) : base(watch, isNewWatch)
		{
		}

		LoadingOverlay mLoadingOverlay;

		HomeWorldtimeCardQXTF7 mWorldTimeCard;

		protected override string GetTimeConnectPopupMessage
		{
			get
			{
				var message = new System.Text.StringBuilder(Resx.AppResources.the_watch_time_has_been_adjusted);

				// The point-memory line is added on a new line only when the dependency service
				// reports that location info is set.
				var dependencyUtils = DependencyService.Get<IDependencyUtils>();
				var isSetLocation = dependencyUtils.IsSetLocationInfo();
				if(isSetLocation)
				{
					message.AppendLine();
					message.Append(Resx.AppResources.point_memory_performed);
				}

				return message.ToString();
			}
		}


		protected override void OnAppearingStarted()
		{
			Log.Debug("", "HomePageQXTF7.OnAppearingStarted()");

			base.OnAppearingStarted ();

			// These subscriptions are removed in OnDisappearingStarted, so handlers do not pile up
			// when the page appears again.
			mExtGV1Library.OnHomeMenuOnTPResults += OnHomeMenuOnTPResults;

			mExtGV1Library.OnUnknownDataResults += HandleOnUnknownDataResults;

			UpdateData ();
			// If the top page is a ConnectingPage, the cards jump back to the default card without
			// animation.
			if (Navigation.PageAt (Navigation.CountPages - 1) is ConnectingPage)
			{
				CardNavigation.SetCardIndex (DefaultCardIndex, false);
			}

			var startConnectedAnimation = InnerUpdateView ();
			CardNavigation.OnAppearingStarted ();

			var isCNC = mLocationManager.GetCountryCode() == CountryCode.CN || mLocationManager.GetCountryCode() == CountryCode.HkMoTw;
			OnIsDisplayedResult (isCNC);

			// Any appearing animation still running is aborted first, so two animations never
			// drive the same views.
			if (CardNavigation.CurrentCard is HomeWorldtimeCardQXTF7)
			{
				if (startConnectedAnimation)
				{
					if (mAppearingAnimName != null)
					{
						AbortAnimation (mAppearingAnimName);
						mAppearingAnimName = null;
					}
					Navigation.IsUserInteractionEnable = false;
					PrepareConnectedAnimation();
				}
			}
				

			// OnDisappearingStarted records whether the Bluetooth-off popup was up and resets
			// mIsFirstTime, so the popup is offered at most once per return to this page.
			if (mIsShowBtOffOverlay && mIsFirstTime)
			{
				mIsFirstTime = false;
				App.Model.ShowBluetoothOffPopupIfNeed ();
			}
		}


		bool mIsCalledWalkthrough;

		protected override void OnAppearingFinished ()
		{
			Log.Debug("", "HomePageQXTF7.OnAppearingFinished()");

			base.OnAppearingFinished ();

			UpdateNavigationBar ();
			CardNavigation.OnAppearingFinished ();
			// mAppearingAnimation is set only by PrepareConnectedAnimation. The clock updater is
			// stopped during playback, and the finish callback restarts it, re-enables input and
			// removes the mask image.
			if(mAppearingAnimation != null)
			{
				Navigation.IsUserInteractionEnable = false;
				CardNavigation.StopClockUpdater ();
				mAppearingAnimName = StartAnimation (
				    mAppearingAnimation,
				    mAppearingAnimDuration,
				        null,
				    () =>
				    {
				        mAppearingAnimName = null;
				        mAppearingAnimation = null;
				        StartBatteryIndicatorAnimation ();
				        CardNavigation.StartClockUpdater ();
				        Navigation.IsUserInteractionEnable = true;
				        if (mWatchMask != null)
				        {
				            mLayout.Children.Remove (mWatchMask);
				            mWatchMask = null;
				        }
				    },
					30u);
			}
			else
			{
				CardNavigation.StartClockUpdater ();
				StartBatteryIndicatorAnimation ();
				Navigation.IsUserInteractionEnable = true;
			}
		}

		/// <summary>
		/// Runs only outside demo mode and only for the world-time card. Once mIsCalledWalkthrough
		/// is true, later calls do not schedule a second wait.
		/// </summary>
		internal void ShowWalkthroughPage(CardItem aCardItem)
		{
			if (!App.Model.IsDemoMode)
			{
				var isClockCard = aCardItem is HomeWorldtimeCardQXTF7;
				if (isClockCard)
				{
					if (!mIsCalledWalkthrough)
					{
						mIsCalledWalkthrough = OneceCallWalkthroughPage ();
					}
				}
			}
		}

		/// <summary>
		/// Returns false on Android when the app is in the background, so a later call tries again.
		/// Otherwise it returns true whether or not the first-time flag was set.
		/// </summary>
		private bool OneceCallWalkthroughPage()
		{
			var dependencyUtils = DependencyService.Get<IDependencyUtils>();
			var isForeground = dependencyUtils.IsApplicationInForeground();
			if (!isForeground && Device.RuntimePlatform == Device.Android)
			{
				return false;
			}

			if(AppSettings.Instance.GetFirstTimeWalkThrough(Watch.Identifier))
			{
				IsUserInteractionEnable = false;
				Task.Run(async () =>
				{
					// Waits up to 10000 ms, polling every 50 ms, for this page to be the only page
					// on the stack; if that never happens the walkthrough is not shown, the
					// first-time flag stays set, input is re-enabled and a later call can retry.
					var timeout = 10000;
					var start = DateTime.Now;
					var navigation = Navigation;
						while (navigation.CountPages > 1 || navigation.PageIndex(this) != 0)
					{
						await Task.Delay(50);
						var elapsed = (DateTime.Now - start).TotalMilliseconds;
						if (elapsed > timeout)
						{
							break;
						}
					}

					// Checked again because the loop also ends on timeout.
					if (navigation.CountPages == 1 && navigation.PageIndex(this) == 0)
					{
						Device.BeginInvokeOnMainThread(() =>
						{
							// The page may be disposed before this runs on the main thread. In
							// that case the flags are reset and nothing is pushed.
							if (State == PageState.Disposed)
							{
								mIsCalledWalkthrough = false;
								IsUserInteractionEnable = true;
								return;
							}
							var wtPage = new WalkthroughPageQXTF7(showFeatures: true);
							Navigation.Push(wtPage, AppModel.CreateBackgroundView());
							// The first-time flag is cleared only after the push, so a failed wait
							// leaves the walkthrough pending.
							AppSettings.Instance.SetFirstTimeWalkThrough(Watch.Identifier, false);
							IsUserInteractionEnable = true;
						});
					}
					else
					{
						Device.BeginInvokeOnMainThread(() =>
						{
							mIsCalledWalkthrough = false;
							IsUserInteractionEnable = true;
						});
					}
				});
			}
			return true;
		}

		/// <summary>
		/// Moves the page to the state the animation would have ended in: mask removed, watch view
		/// fully visible, input enabled, and the card told to stop its own parts.
		/// </summary>
		protected override void OnAppearingAnimationAborted()
		{
			Log.Debug("", "HomePageQXTF7.OnAppearingAnimationAborted()");

			if (mAppearingAnimation != null)
			{
				mAppearingAnimation = null;

				if (mWatchMask != null)
				{
					mLayout.Children.Remove(mWatchMask);
					mWatchMask = null;
				}

				CardNavigation.WatchView.Opacity = 1;

				Navigation.IsUserInteractionEnable = true;

				mWorldTimeCard.OnAppearingAnimationAborted ();
			}
		}

		bool mIsShowBtOffOverlay = false;
		bool mIsFirstTime = true;
		protected override void OnDisappearingStarted ()
		{
			Log.Debug("", "HomePageQXTF7.OnDisappearingStarted()");

			// Read again by the next OnAppearingStarted.
			mIsShowBtOffOverlay = IsBtOffPopup ();
			mIsFirstTime = true;

			mExtGV1Library.OnHomeMenuOnTPResults -= OnHomeMenuOnTPResults;
			mExtGV1Library.OnUnknownDataResults -= HandleOnUnknownDataResults;

			base.OnDisappearingStarted ();


		}
		/// <summary>
		/// Positions passed to Add are fractions of the 3000 ms duration, so 700f/3000 is about
		/// 0.233 and 1500f/3000 is 0.5. In the first 10 ms the watch view is shown under the mask.
		/// From 700 to 1500 ms the mask's clipping radius grows from 0.1 to 90, and from 2300 to
		/// 2800 ms it grows to half the watch height. From 700 to 2800 ms the mask also fades out
		/// and is then hidden.
		/// </summary>
		protected override void PrepareConnectedAnimation()
		{
			mAppearingAnimation = new Animation ();

			mAppearingAnimDuration = 3000;

			var watchBounds = mWorldTimeCard.WatchBounds;
			var watchWidth = CardNavigation.WatchView.BODY_WIDTH;
			var watchHeight = CardNavigation.WatchView.BODY_HEIGHT;
			mWatchMask = new DordarioAnimatableImage (watchWidth, watchHeight)
			{
				Source = "qx_tf7_watch_bg",
				ClippingRadius = 0.1,
			};
			AbsoluteLayout.SetLayoutFlags(mWatchMask, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(mWatchMask, watchBounds);

			var layout = Content as AbsoluteLayout;
			layout.Children.Add(mWatchMask);

			var watchView = CardNavigation.WatchView;
			watchView.Opacity = 0;
			// Makes the opacity change happen only on the first callback rather than on every
			// frame.
			var isWatchLayedOut = false;
			mAppearingAnimation.Add(0f, 10f / mAppearingAnimDuration, new Animation(
				(p) =>
				{
					if (!isWatchLayedOut)
					{
						isWatchLayedOut = true;
						watchView.Opacity = 1;
					}
				},
				0, 1)
			);

			var circuitLowClippingRadius = 90.0;
			mAppearingAnimation.Add(700f / mAppearingAnimDuration, 1500f / mAppearingAnimDuration, new Animation(
				(r) =>
				{
					mWatchMask.ClippingRadius = r;
				},
				0.1, circuitLowClippingRadius, Easing.CubicOut)
			);

			mAppearingAnimation.Add(2300f / mAppearingAnimDuration, 2800f / mAppearingAnimDuration, new Animation(
				(r) =>
				{
					mWatchMask.ClippingRadius = r;
				},
				circuitLowClippingRadius, watchHeight / 2, Easing.CubicInOut)
			);

			mAppearingAnimation.Add(700f / mAppearingAnimDuration, 2800f / mAppearingAnimDuration, new Animation(
				(o) =>
				{
					mWatchMask.Opacity = o;
				},
				1, 0, null,
				() =>
				{
					mWatchMask.Opacity = 0;
					mWatchMask.IsVisible = false;
				})
			);

			// The world-time card adds its own steps to the same timeline and duration.
			mWorldTimeCard.AddWatchAnimations(mAppearingAnimation, mAppearingAnimDuration);
		}

		public delegate void HandleOnIsDisplayedResult(bool isChina);
		/// <summary>
		/// The empty default delegate lets OnIsDisplayedResult raise the event with no subscribers
		/// without a null check.
		/// </summary>
		public event HandleOnIsDisplayedResult OnIsDisplayedResultEvent = delegate {};
		void OnIsDisplayedResult(bool isChina)
		{
			OnIsDisplayedResultEvent(isChina);
		}

		private void HideLoadingOverlay()
		{
			if (mLoadingOverlay != null)
			{
				Navigation.HideOverlay (mLoadingOverlay);
				mLoadingOverlay = null;
			}
		}

		bool IsExecHomeMenuOnTPCompleted { get; set; }

		TimePlaceData mLastTimePlaceData = new TimePlaceData();
		public TimePlaceData LastTimePlaceData { get { return mLastTimePlaceData; } }

		/// <summary>
		/// Sends the city-time info, clears the completion flag, then starts the library request.
		/// The awaited task polls every 10 ms until OnHomeMenuOnTPResults sets the flag.
		/// </summary>
		public async void UpdateData()
		{
			SendAppDate (HTCityTimeInfo ());

			IsExecHomeMenuOnTPCompleted = false;

			mExtGV1Library.ExecHomeMenuOnTP(Watch.Identifier, SyvoVikUtils.ConvertWatchName(App.Model.SelectedWatchModel));

			Task t1 = Task.Run (async () => {
				while (IsExecHomeMenuOnTPCompleted == false) {
					await Task.Delay (10);
				}
			});
			await t1;
		}

		private void OnHomeMenuOnTPResults(object sender, OnHomeMenuOnTPResultsEventArgs args)
		{
			// Set first so the wait in UpdateData ends.
			IsExecHomeMenuOnTPCompleted = true;

			LastTimePlaceData.Date         = args.Date;
			LastTimePlaceData.UnknownCount = args.UnknownCount;
			LastTimePlaceData.Latitude     = args.Lat;
			LastTimePlaceData.Longitude    = args.Lng;

			// Data is copied on the raising thread, but the card refresh runs on the main thread.
			// Only the first HomeTimePlaceCardQXTF7 found is refreshed.
			Device.BeginInvokeOnMainThread (() =>
			{
				foreach(var card in CardNavigation.CardItems)
				{
					if (card is HomeTimePlaceCardQXTF7)
					{
						var timePlaceCard = card as HomeTimePlaceCardQXTF7;
						timePlaceCard.UpdateTimePlaceInfo(); 
						break;
					} 
				}
			});
		}

		private void HandleOnUnknownDataResults(object sender, OnUnknownDataResultsEventArgs args)
		{
			Device.BeginInvokeOnMainThread (() =>
			{
				HideLoadingOverlay ();
				// The loading overlay is always hidden, but data is requested again only when the
				// result is true.
				if (args.Result) 			{				
					UpdateData(); 			}
			});
		}

		protected override CardNavigationControl CreateNavigationControl(GarrezoAppPage owner, IWatchProvider watchProvider, string backgroundImage, IList<CardItem> cardItems, uint defaultItemIndex = 0)
		{
			return new CardNavigationControlQXTF7(owner, watchProvider, backgroundImage, cardItems, defaultItemIndex);
		}

		protected override List<CardItem> CreateCardItems()
		{
			// Kept in a field because the animation and abort methods call into this card
			// directly.
			mWorldTimeCard = new HomeWorldtimeCardQXTF7(this, this);

			// The order sets each card's index: guide 0, world time 1, time place 2, utility 3.
			var cardItems = new List<CardItem>();
			cardItems.Add(new HomeGuideCardQXTF7(this, this));
			cardItems.Add(mWorldTimeCard);
			cardItems.Add(new HomeTimePlaceCardQXTF7 (this, this));
			cardItems.Add(new HomeUtilityCardQXTF7(this));

			return cardItems;
		}

		protected override string ScreenNameForAnalytics
		{
			get
			{
				return Resx.ScreenNameResources.sr_gshock_home;
			}
		}


		protected override string BackgroundSourceName
		{
			get
			{
				return "qx_st8_bg";
			}
		}

	}
}
