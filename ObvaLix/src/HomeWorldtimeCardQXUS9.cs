/*
 * Drives a home-screen card that shows a home-time and a world-time city for the current watch,
 * and lets the user swap the two cities on a connected watch. Lifecycle overrides refresh the
 * labels and clocks, and the transition overrides fade the city views in or out. A swap click runs
 * a long animation that moves the hands and labels and then waits. Send writes the swap to the
 * watch, and its write response plays the finish animation on success or the cancel animation on
 * failure. The three view lists, the two cloned cities and the two animation names hold the swap
 * state that every exit path clears.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Essentials;
using Xamarin.Forms;
using AdobeAnalytics;
using Native = DORDARIO_Lib.Native;

namespace ObvaLix
{
	/// <summary>
	/// Card item whose views are built once in InitContent and placed again on every LayoutContents
	/// call. While a swap is pending, flick navigation stays disabled until a finish, cancel or
	/// revert turns it back on.
	/// </summary>
	class HomeWorldtimeCardQXUS9 : CardItem
	{
		/// <summary>
		/// Supplies the current watch on each read. It may return null, a connected watch or a
		/// registered-only watch, so callers recheck the type every time.
		/// </summary>
		private readonly IWatchProvider mWatchProvider;

		/// <summary>
		/// World-time city view, laid over the full width of both halves so its labels can slide
		/// across into the home half during a swap.
		/// </summary>
		private HomeWorldtimeCityInfoViewQXUS9 mWtInfoView;
		private DordarioImage mWtInfoViewBg;

		/// <summary>
		/// Home-time city view with the same full-width bounds as the world-time view. It is
		/// input-transparent so taps reach the world-time button below it.
		/// </summary>
		private HomeWorldtimeCityInfoViewQXUS9 mHtInfoView;
		private DordarioImage mHtInfoViewBg;

		/// <summary>
		/// Swap, send and cancel buttons. The send and cancel buttons are only reachable while a
		/// swap is pending.
		/// </summary>
		private DordarioImageButton mSwapButton;
		private DordarioButton mWorldtimeButton;

		private DordarioButton mSendButton;
		private DordarioButton mCancelButton;
		private DordarioLabel mMessageLabel;

		/// <summary>
		/// The mask is faded in over the card during a swap. The cancel view shows a screenshot
		/// that hides the instant reset during the cancel animation.
		/// </summary>
		private BoxView mMaskView;
		private DordarioImage mCancelView;

		/// <summary>
		/// Loading overlay shown while the swap write is in flight. It is non-null only between a
		/// send and its write response or disappearance.
		/// </summary>
		private LoadingOverlay mOverlay;

		/// <summary>
		/// Copies of the world and home cities cloned when the swap animation starts. The finish
		/// and revert paths show each copy in the opposite view, then set both back to null.
		/// </summary>
		private City mWtCityForSwap;
		private City mHtCityForSwap;
		/// <summary>
		/// Names returned by StartAnimation, kept so OnAnimationAborted can tell whether an aborted
		/// animation belongs to the swap.
		/// </summary>
		private string mSwapAnimName;
		private string mSwapFinishAnimName;
		/// <summary>
		/// Views dimmed or hidden for the swap and views shown only during it. These lists are
		/// filled at the start of the swap animation and cleared by every exit path, so their
		/// contents define the swap state.
		/// </summary>
		private List<View> mFadedOutViews = new List<View>();
		private List<View> mFadedInViews = new List<View>();

		/// <summary>
		/// Views that the swap moves by translation. The list is filled and cleared together with
		/// the two opacity lists.
		/// </summary>
		private List<View> mTranslatedViews = new List<View>();

		/// <summary>
		/// True from the start of the swap animation until the finish, cancel or revert path clears
		/// the faded-in list. The back button, the cancel button and the swap button all branch on
		/// it.
		/// </summary>
		private bool IsInSwapCity
		{
			get
			{
				return mFadedInViews.Count > 0;
			}
		}

		/// <summary>
		/// Label showing when the watch time was last adjusted, and its backing image. The label
		/// text is rebuilt by RefreshTimeAdjusted.
		/// </summary>
		private DordarioLabel mAdjustedLabel;
		private DordarioImage mAdjustedLabelBackGround;
		/// <summary>
		/// UTC creation time of the card. It is the fallback timestamp for the adjusted label and
		/// the demo-mode base time.
		/// </summary>
		private DateTime mDateCreated;

		private CardNavigationControl mCardNavigation;
		/// <summary>
		/// Setting the navigation control also passes it to both city views. The views were built
		/// with the field's earlier value, which is null at construction, so this setter is what
		/// links them.
		/// </summary>
		public override CardNavigationControl CardNavigation
		{
			get
			{
				return mCardNavigation;
			}
			set
			{
				mCardNavigation = value;
				mHtInfoView.CardNavigation = mCardNavigation;
				mWtInfoView.CardNavigation = mCardNavigation;
			}
		}

		/// <summary>
		/// Shared BLE manager, used for the time-sync event and for registered-watch lookups.
		/// </summary>
		private readonly BLEManager mBLEManager = BLEManager.Instance;

		/// <summary>
		/// Reads the provider on every access, so consecutive reads can return different watches.
		/// It is null when there is no provider.
		/// </summary>
		internal IWatch Watch
		{
			get
			{
				if (mWatchProvider != null)
				{
					return mWatchProvider.GetWatch();
				}
				return null;
			}
		}

		/// <summary>
		/// Subscribes to the BLE time-state event before building the views. DisposeItem removes
		/// the subscription.
		/// </summary>
		public HomeWorldtimeCardQXUS9(IWatchProvider watchProvider, HomePage homePage)
		{
			mWatchProvider = watchProvider;
			TabTitle = Resx.AppResources.world_time_big;
			mDateCreated = DateTime.UtcNow;

			// Animation durations in milliseconds for card swipes and page show and hide.
			SwipeAnimDuration = 400;
			PageShowAnimDuration = 400;
			PageHideAnimDuration = 300;

			// Obtain event.
			mBLEManager.OnCurrentTimeStateUpdated += BLEmanager_OnCurrentTimeStateUpdated;

			InitContent();
		}

		/// <summary>
		/// Handles the end of a self-check time sync. It acts only when that sync flag is set and
		/// the event is for this card's watch, and it clears the flag so a later event for the same
		/// watch is ignored.
		/// </summary>
		private void BLEmanager_OnCurrentTimeStateUpdated(object sender, Native.OnCurrentTimeStateUpdatedEventArgs e)
		{
			if (App.Model.IsSelfCheckSyncTime && Watch != null && e.Watch.Identifier == Watch.Identifier)
			{
				App.Model.HideTimeAdjustmentSynchronizingOverlay();
				App.Model.IsSelfCheckSyncTime = false;
				App.Model.IsSelfCheckSyncTimeComplete = true;
				// Any result other than Succeeded is treated as a failure and shows the
				// synchronization error alert.
				if (e.Result == Native.CurrentTimeStateUpdatedResult.Succeeded)
				{
					CardNavigation.Owner.DisplayAlert(null, Resx.AppResources.the_watch_time_has_been_adjusted, Resx.AppResources.ok);
				}
				else
				{
					CardNavigation.Owner.DisplayAlert(Resx.AppResources.synchronization_error, Resx.AppResources.unable_to_synchronize_please_check_the_status_of_the_watch, Resx.AppResources.ok);
				}
			}
		}

		/// <summary>
		/// Detaches every click handler and the BLE event before dropping the references, so no
		/// handler fires on a disposed card.
		/// </summary>
		protected override void DisposeItem()
		{
			mWtInfoView = null;
			mHtInfoView = null;

			mWtInfoViewBg = null;
			mHtInfoViewBg = null;

			mSwapButton.Clicked -= MSwapButton_Clicked;
			mSwapButton = null;
			mWorldtimeButton.Clicked -= MWorldtimeButton_Clicked;
			mWorldtimeButton = null;

			mSendButton.Clicked -= MSendButton_Clicked;
			mSendButton = null;

			mCancelButton.Clicked -= MCancelButton_Clicked;
			mCancelButton = null;
			mMessageLabel = null;

			mMaskView = null;
			mCancelView = null;

			mBLEManager.OnCurrentTimeStateUpdated -= BLEmanager_OnCurrentTimeStateUpdated;

			base.DisposeItem();
		}

		/// <summary>
		/// Adds the views as card elements in back-to-front order. The mask goes behind the watch,
		/// and the swap button and cancel view are added last so they sit on top.
		/// </summary>
		private void InitContent()
		{
			Log.Debug("", "HomeWorldtimeCardQXUS9.InitContent()");
			var theme = App.Model.AppTheme();

			// Mask.
			mMaskView = new BoxView()
			{
				BackgroundColor = Color.Black,
				InputTransparent = true,
			};
			// The mask is input-transparent, so touches pass through it even when it is shown
			// during a swap.
			Elements.Add(new CardItemElement() { View = mMaskView, IsBehindWatch = true });

			// Adjusted text label and adjusted label background.
			mAdjustedLabelBackGround = new DordarioImage()
			{
				AutomationId = "ATLabel_TimeAdjustedBackGround",
				WidthRequest = 209,
				Source = "qx_us9_wt_base"
			};
			Elements.Add(new CardItemElement() { View = mAdjustedLabelBackGround });

			mAdjustedLabel = new DordarioLabel()
			{
				AutomationId = "ATLabel_TimeAdjusted",
				DesignFont = theme.GetDesignFont(AppTheme.FONT_ALPHA_REGULAR),
				TextColor = Color.FromHex("#CCCCCC"),
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Center,
				FontSize = 11,
				Text = Resx.AppResources.time_adjusted + mDateCreated.ToLocalTime().ToString(" MMM.dd,yyyy H:mm", CULTUREINFO_US)
			};
			Elements.Add(new CardItemElement() { View = mAdjustedLabel });

			// World time.
			mWtInfoViewBg = new DordarioImage()
			{
				Source = "cmn_timebase_worldtime"
			};
			Elements.Add(new CardItemElement() { View = mWtInfoViewBg });

			// Hometime.
			mHtInfoViewBg = new DordarioImage()
			{
				Source = "cmn_timebase_hometime",
				InputTransparent = true
			};
			Elements.Add(new CardItemElement() { View = mHtInfoViewBg });

			// Both city views receive the navigation field, which is still null here; the
			// CardNavigation setter assigns it to them later.
			mHtInfoView = new HomeWorldtimeCityInfoViewQXUS9(mCardNavigation, true)
			{
				InputTransparent = true,
			};
			Elements.Add(new CardItemElement() { View = mHtInfoView });

			// The second constructor argument marks the view as home time (true) or world time
			// (false).
			mWtInfoView = new HomeWorldtimeCityInfoViewQXUS9(mCardNavigation, false);
			Elements.Add(new CardItemElement() { View = mWtInfoView });

			// Transparent button over the world-time half. It opens the world time settings page
			// and is shown only for a connected watch.
			mWorldtimeButton = new DordarioButton()
			{
				AutomationId = "ATImage_Disclosure",
				BackgroundColor = Color.Transparent,
			};
			mWorldtimeButton.Clicked += MWorldtimeButton_Clicked;
			Elements.Add(new CardItemElement() { View = mWorldtimeButton });

			mSendButton = new DordarioButton()
			{
				AutomationId = "ATButton_Send",
				Style = SettingsStyle.SettingButtonStyle(),
				BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
				FontSize = 14,
				TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
				Source = "cmn_button_icon_send_watch_analog",
				Text = Resx.AppResources.send_setting_to_watch,
			};
			mSendButton.Clicked += MSendButton_Clicked;
			Elements.Add(new CardItemElement() { View = mSendButton });

			mCancelButton = new DordarioButton()
			{
				AutomationId = "ATButton_Cancel",
				BackgroundColor = Color.Transparent,
				Text = Resx.AppResources.cancel,
				TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
				FontSize = 13,
				VerticalTextAlignment = TextAlignment.Start,
				HorizontalTextAlignment = TextAlignment.Start,
				HeightRequest = 65,
				Spacing = 0,
			};
			mCancelButton.Clicked += MCancelButton_Clicked;
			Elements.Add(new CardItemElement() { View = mCancelButton });

			mMessageLabel = new DordarioLabel()
			{
				AutomationId = "ATLabel_Guide",
				Text = Resx.AppResources.the_main_hands_lower_dial_small_hands_are_switched,
				TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
				FontSize = 12,
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Start,
				InputTransparent = true,
			};
			Elements.Add(new CardItemElement() { View = mMessageLabel });

			// Padding enlarges the tap area of the small swap icon to 44 by 34.
			mSwapButton = new DordarioImageButton()
			{
				AutomationId = "ATButton_Swap",
				Source = "cmn_button_exchange_time2",
				WidthRequest = 24,
				HeightRequest = 14,
				Padding = new Thickness(10, 15),
			};
			mSwapButton.Clicked += MSwapButton_Clicked;
			Elements.Add(new CardItemElement() { View = mSwapButton });

			// Starts hidden and transparent. The cancel animation fills it with a screenshot.
			mCancelView = new DordarioImage()
			{
				Opacity = 0,
				IsVisible = false,
			};
			Elements.Add(new CardItemElement() { View = mCancelView });
		}

		/// <summary>
		/// Places every element from the parent size. The watch sits centred at 35% of the height,
		/// and the city panels sit 62 above the bottom.
		/// </summary>
		public override void LayoutContents(double parentWidth, double parentHeight)
		{
			Log.Debug("", "HomeWorldtimeCardQXUS9.LayoutContents({0}, {1})", parentWidth, parentHeight);
			base.LayoutContents(parentWidth, parentHeight);
			var service = DependencyService.Get<IDependencyUtils>(DependencyFetchTarget.GlobalInstance);
			// Watch bounds.
			WatchBounds = new Rectangle((parentWidth - CardNavigation.WATCH_WIDTH) / 2, parentHeight * 0.35 - CardNavigation.WATCH_HEIGHT / 2, CardNavigation.WATCH_WIDTH, CardNavigation.WATCH_HEIGHT);

			// Info views top.
			var infoView_top = parentHeight - 62d - 165d;
			// With a width of 375 and a height of 667, the panel top is 440 and centerX is 187.5.
			// The left edge is then 187.5 - 4 - 148 = 35.5, so the two 148-wide halves with an 8
			// gap span 35.5 to 339.5.
			var centerX = parentWidth / 2;
			var infoViewWidth = 148d;
			var infoViewHeight = 165d;
			var infoView_left = centerX - 4 - infoViewWidth;

			// Status label position.
			var adjustedWidth = 169d;
			// The measured label height sizes both the label position and its background, and
			// places the label 16 above the panels.
			var adjustedMaxHeight = service.GetHeight2(mAdjustedLabel, -1);
			var adjustedX = (parentWidth - adjustedWidth) / 2;
			var adjustedY = infoView_top - 16 - adjustedMaxHeight;

			FindElement(mAdjustedLabel).Bounds = new Rectangle(adjustedX, adjustedY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);

			// Adjusted label background layout.
			var bgWidth = 209d;
			var bgHeight = adjustedMaxHeight;
			var bgX = (parentWidth - bgWidth) / 2;
			var bgY = adjustedY - 2;

			FindElement(mAdjustedLabelBackGround).Bounds = new Rectangle(bgX, bgY, AbsoluteLayout.AutoSize, bgHeight);

			// WorldTime & HomeTime position.
			var infoViewBounds = new Rectangle(infoView_left, infoView_top, infoViewWidth * 2 + 8, infoViewHeight);
			// Both city views get the combined 304-wide bounds. The backgrounds and the world-time
			// button get only the left half.
			FindElement(mWtInfoView).Bounds = infoViewBounds;

			var wtInfoViewBounds = new Rectangle(infoView_left, infoView_top, infoViewWidth, infoViewHeight);
			FindElement(mWtInfoViewBg).Bounds = wtInfoViewBounds;
			FindElement(mWorldtimeButton).Bounds = wtInfoViewBounds;

			// The 44-square swap button is centred in the 8 gap between the halves and sits 60.5
			// below the panel top, at (165.5, 500.5) in the 375 by 667 example.
			var swapBtnBounds = new Rectangle((parentWidth - 44) / 2, infoView_top + 60.5, 44, 44);

			FindElement(mSwapButton).Bounds = swapBtnBounds;

			FindElement(mHtInfoView).Bounds = infoViewBounds;
			// The home background is the left-half rectangle shifted by one half plus the gap,
			// 156, so in the example it starts at 191.5.
			FindElement(mHtInfoViewBg).Bounds = wtInfoViewBounds.Offset(infoViewWidth + 8, 0);

			// Each city view then lays out its children against the combined width.
			mHtInfoView.LayoutContents(infoViewBounds.Width);
			mWtInfoView.LayoutContents(infoViewBounds.Width);

			// Send button.
			FindElement(mSendButton).Bounds = new Rectangle(0, parentHeight, parentWidth, 65);

			// Cancel button.
			var cancelX = 15d;
			// The cancel button sits just below the status bar, 15 in from the left.
			var cancelY = 0d + DordarioViewConstants.STATUS_BAR_HEIGHT;
			FindElement(mCancelButton).Bounds = new Rectangle(cancelX, cancelY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);

			// Message label.
			var messageX = 15d;
			var messageY = 80d + DordarioViewConstants.STATUS_BAR_HEIGHT;
			// On 4:3 screens the guide message moves up 30 so it fits above the watch.
			if (App.ScreenType == App.AppScreenType.ScreenType4_3)
			{
				messageY -= 30;
			}

			FindElement(mMessageLabel).Bounds = new Rectangle(messageX, messageY, parentWidth - messageX * 2, AbsoluteLayout.AutoSize);

			// Mask and cancel view.
			FindElement(mMaskView).Bounds = new Rectangle(0, parentHeight, parentWidth, parentHeight);
			// The send button and the mask above are framed starting at parentHeight, just below
			// the card; the swap animation brings them into view with a negative TranslationY. The
			// cancel view covers the whole card so its screenshot hides everything behind it.
			FindElement(mCancelView).Bounds = new Rectangle(0, 0, parentWidth, parentHeight);
		}

		/// <summary>
		/// Refreshes the adjusted label and the cities before the card shows, then puts the
		/// swap-only views at zero opacity so they start hidden.
		/// </summary>
		public override void OnAppearingStarted(bool isPageTransition = false)
		{
			Log.Debug("", "HomeWorldtimeCardQXUS9.OnAppearingStarted({0})", isPageTransition);
			base.OnAppearingStarted(isPageTransition);

			RefreshTimeAdjusted();
			RefreshCityInfo();

			// Cancel start state.
			mCancelButton.Opacity = 0;
			mMaskView.Opacity = 0;
			mMessageLabel.Opacity = 0;
			mCancelView.IsVisible = false;

			// Only page transitions switch the watch view to this card's menu mode here; card
			// swipes get it at the end of the transition animation.
			if (isPageTransition)
			{
				CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
			}
		}

		public override void OnAppearingFinished()
		{
			Log.Debug("", "HomeWorldtimeCardQXUS9.OnAppearingFinished()");
			base.OnAppearingFinished();
			// The swap-only views are hidden, and the swap button is shown only when the watch is
			// connected.
			mCancelButton.IsVisible = false;
			mMessageLabel.IsVisible = false;
			mMaskView.IsVisible = false;
			bool isConnected = Watch is ConnectingWatch;
			mSwapButton.IsVisible = isConnected;
		}

		public override void OnDisappearingStarted(bool isPageTransition = false)
		{
			Log.Debug("", "HomeWorldtimeCardQXUS9.OnDisappearingStarted()");
			base.OnDisappearingStarted(isPageTransition);

			// Stop receiving.
			var watch = Watch as ConnectingWatch;
			// Drops the write-response handler and the overlay so a late response no longer drives
			// this card once it leaves.
			if (watch != null)
			{
				watch.OnWriteResponse -= Watch_OnWriteResponse;
			}

			if (mOverlay != null)
			{
				CardNavigation.Owner.Navigation.HideOverlay(mOverlay);
				mOverlay = null;
			}

			// A swap still pending when the card disappears is reset at once rather than animated.
			if (IsInSwapCity)
			{
				RevertViewsAfterSwapAnimation();
			}
		}

		public override void OnDisappearingFinished()
		{
			Log.Debug("", "HomeWorldtimeCardQXUS9.OnDisappearingFinished()");
			base.OnDisappearingFinished();
		}

		/// <summary>
		/// The back button cancels a pending swap on the visible card and reports it as handled. In
		/// every other case the base class decides.
		/// </summary>
		public override bool OnBackButtonPressed()
		{
			var handled = false;
			if (CardNavigation.CurrentCard == this)
			{
				if (IsInSwapCity)
				{
					MCancelButton_Clicked(null, null);
					handled = true;
				}
			}

			if (!handled)
			{
				handled = base.OnBackButtonPressed();
			}

			return handled;
		}

		/// <summary>
		/// Builds the time-adjusted text from a base time plus the home city's TimeZone, added as
		/// minutes; a value of 540 adds nine hours. Formatting uses the fixed US culture so the
		/// month abbreviation does not depend on the device language.
		/// </summary>
		private void RefreshTimeAdjusted()
		{
			if (App.Model.IsDemoMode)
			{
				// In demo mode the watch is cast directly to a connected watch, and the card's
				// creation time is the base.
				var connectingWatch = (ConnectingWatch)Watch;

				var dt = mDateCreated.AddMinutes(connectingWatch.HTCityTimeInfo.TimeZone);
				
				mAdjustedLabel.Text = Resx.AppResources.time_adjusted + dt.ToString(" MMM.dd,yyyy H:mm", CULTUREINFO_US);
				mAdjustedLabelBackGround.IsVisible = true;

			}
			else if (Watch == null)
			{
				mAdjustedLabel.Text = " ";
				mAdjustedLabelBackGround.IsVisible = false;
			}
			else
			{
				// A connected watch takes its last update time from the matching registered entry
				// and its home zone from the live watch. A registered-only watch supplies both
				// itself.
				RegisteredWatch register = null;
				CityTimeInfo cityTimeInfo = null;
				if (Watch is ConnectingWatch)
				{
					register = mBLEManager.GetRegisteredWatch(Watch.Identifier);
					cityTimeInfo = ((ConnectingWatch)Watch).HTCityTimeInfo;
				}
				else if (Watch is RegisteredWatch)
				{
					register = (RegisteredWatch)Watch;
					cityTimeInfo = register.HTCityTimeInfo;
				}

				// If neither branch found a registered watch, the label keeps its previous text.
				if (register != null)
				{
					var dt = register.LastUpdatedTime.AddMinutes(cityTimeInfo.TimeZone);
					
					mAdjustedLabel.Text = Resx.AppResources.time_adjusted + dt.ToString(" MMM.dd,yyyy H:mm", CULTUREINFO_US);
					mAdjustedLabelBackGround.IsVisible = true;
				}
			}

			// Opacity is restored here because the swap animation fades this label to zero.
			mAdjustedLabel.Opacity = 1;
		}

		public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
		{
			Log.Debug("", "HomeWorldtimeCardQXUS9.InitTransitionAnimations({0}, {1})", willAppear, aAnimate);
			base.InitTransitionAnimations(willAppear, aAnimate);
			// Disappearing without a slide fades the five city views out over the page animation.
			// Disappearing with a slide, or appearing without animation, adds nothing here.
			if (willAppear == false)
			{
				if (aAnimate == false)
				{
					var opacityWIV = mWtInfoView.Opacity;
					var opacityHIV = mHtInfoView.Opacity;
					var opacityWIVB = mWtInfoViewBg.Opacity;
					var opacityHIVB = mHtInfoViewBg.Opacity;
					var opacitySB = mSwapButton.Opacity;
					// Fade out simply.
					CardAnimation anim = new CardAnimation(0, 1, (v) =>
					{
						// Math.Min keeps views that were already dim from brightening. A view
						// captured at 0.5 stays at 0.5 until v drops below it.
						mWtInfoView.Opacity = Math.Min(opacityWIV, v);
						mHtInfoView.Opacity = Math.Min(opacityHIV, v);
						mWtInfoViewBg.Opacity = Math.Min(opacityWIVB, v);
						mHtInfoViewBg.Opacity = Math.Min(opacityHIVB, v);
						mSwapButton.Opacity = Math.Min(opacitySB, v);
					}, 1, 0);
					AddPageCardAnimation(anim);
				}
			}
			else
			{
				if (aAnimate)
				{
					// The connection state is read once when the animation is built, not on each
					// frame.
					var isConnected = mWatchProvider.GetWatch() is ConnectingWatch;
					// Casio menu mode, opacity 0 to 1.
					CardAnimation anim = new CardAnimation(0, 1, (v) =>
					{
						mCardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop, v);

						// A connected watch fades every city view to full. Otherwise only the two
						// info views rise, to half opacity, while the backgrounds and the swap
						// button stay hidden.
						if (isConnected)
						{
							mWtInfoView.Opacity = v;
							mHtInfoView.Opacity = v;
							mWtInfoViewBg.Opacity = v;
							mHtInfoViewBg.Opacity = v;
							mSwapButton.Opacity = v;
						}
						else
						{
							var z = 0.5 * v;
							mWtInfoView.Opacity = z;
							mHtInfoView.Opacity = z;
							mWtInfoViewBg.Opacity = 0;
							mHtInfoViewBg.Opacity = 0;
							mSwapButton.Opacity = 0;
						}
					}, 0, 1);
					AddPageCardAnimation(anim);
				}
			}
		}

		/// <summary>
		/// Sets the end state that the transition animations approach, so the result is the same
		/// whether or not an animation ran.
		/// </summary>
		public override void OnTransitionAnimationFinished(bool willAppear)
		{
			Log.Debug("", "HomeWorldtimeCardQXUS9.OnTransitionAnimationFinished({0})", willAppear);
			base.OnTransitionAnimationFinished(willAppear);
			if (willAppear == false)
			{
				mWtInfoView.Opacity = 0;
				mHtInfoView.Opacity = 0;
				mWtInfoViewBg.Opacity = 0;
				mHtInfoViewBg.Opacity = 0;
				mSwapButton.Opacity = 0;
			}
			else
			{
				// Same connected and disconnected split as the appearing animation, so the last
				// animated frame matches this end state.
				var isConnected = Watch is ConnectingWatch;

				if (isConnected)
				{
					mWtInfoView.Opacity = 1;
					mHtInfoView.Opacity = 1;
					mWtInfoViewBg.Opacity = 1;
					mHtInfoViewBg.Opacity = 1;
					mSwapButton.Opacity = 1;
				}
				else
				{
					var opacity = 0.5;
					mWtInfoView.Opacity = opacity;
					mHtInfoView.Opacity = opacity;
					mWtInfoViewBg.Opacity = 0;
					mHtInfoViewBg.Opacity = 0;
					mSwapButton.Opacity = 0;
				}

				// Switches the watch view to this card's menu mode and hides any leftover cancel
				// screenshot.
				mCardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);

				mCancelView.IsVisible = false;
			}
		}

		/// <summary>
		/// Chooses the cities to show: the watch's home and world cities, or two fixed entries from
		/// the city data when either is missing. It re-registers both views with the clock updater.
		/// </summary>
		private void RefreshCityInfo()
		{
			City wtCity = null;
			City htCity = null;
			var isConnected = false;
			if (Watch != null)
			{
				if (Watch is ConnectingWatch)
				{
					isConnected = true;
					var watch = Watch as ConnectingWatch;
					htCity = watch.HTCity;
					wtCity = watch.WTCity;
				}
				else if (Watch is RegisteredWatch)
				{
					var watch = Watch as RegisteredWatch;
					htCity = watch.HTCity;
					wtCity = watch.WTCity;
				}
			}

			// The updater is stopped while registrations change and restarted only if it was
			// running before, so this method never starts it on its own.
			var clockUpdater = CardNavigation.IsClockUpdaterRunning;
			CardNavigation.StopClockUpdater();
			CardNavigation.UnregisterClock(mHtInfoView);
			CardNavigation.UnregisterClock(mWtInfoView);

			// Both cities must be non-null; if only one is missing, the watch's cities are
			// replaced by the fixed pair.
			if (htCity != null && wtCity != null)
			{
				mHtInfoView.SetCity(htCity);
				mWtInfoView.SetCity(wtCity);

				CardNavigation.RegisterClock(mHtInfoView, htCity);
				CardNavigation.RegisterClock(mWtInfoView, wtCity);

			}
			else
			{
				// Fixed city entries looked up by index in the shared city data.
				var hCity = CityData.Instance.GetCity(281);
				var wCity = CityData.Instance.GetCity(202);
				mHtInfoView.SetCity(hCity);
				mWtInfoView.SetCity(wCity);

				CardNavigation.RegisterClock(mHtInfoView, hCity);
				CardNavigation.RegisterClock(mWtInfoView, wCity);
			}

			mHtInfoView.SetIsConnected(isConnected);
			mWtInfoView.SetIsConnected(isConnected);

			// Disconnected watches get hidden backgrounds, a hidden swap button and a world-time
			// button that is hidden and ignores input.
			mSwapButton.Opacity = isConnected ? 1 : 0;
			mWorldtimeButton.IsVisible = isConnected;
			mWorldtimeButton.InputTransparent = !isConnected;
			mHtInfoViewBg.Opacity = isConnected ? 1 : 0;
			mWtInfoViewBg.Opacity = isConnected ? 1 : 0;
			mSwapButton.Opacity = isConnected ? 1 : 0;

			if (clockUpdater)
			{
				CardNavigation.StartClockUpdater();
			}
		}

		/// <summary>
		/// Logs the settings action first, then opens the world time page only for a connected
		/// watch and only when no swap is pending.
		/// </summary>
		private void MWorldtimeButton_Clicked(object sender, EventArgs e)
		{
			City wtCity = null;
			City htCity = null;
			if (Watch != null)
			{
				if (Watch is ConnectingWatch)
				{
					var watch = Watch as ConnectingWatch;
					htCity = watch.HTCity;
					wtCity = watch.WTCity;
				}
				else if (Watch is RegisteredWatch)
				{
					var watch = Watch as RegisteredWatch;
					htCity = watch.HTCity;
					wtCity = watch.WTCity;
				}
			}

			var analytics = AdobeMobileAnalytics.Instance;
			// Both city lookups are used before the watch type is checked. With no watch these
			// cities are null, and null names are sent.
			analytics.ActionStartWorldTimeSetting(htCity?.CityName, wtCity?.CityName);

			if (!IsInSwapCity && Watch is ConnectingWatch)
			{
				WorldtimePage page = new WorldtimePage();
				CardNavigation.Owner.Navigation.Push(page);
			}
		}

		/// <summary>
		/// Logs the switching action, then does nothing without a connected watch. A watch that
		/// cannot swap cities gets an alert, and a second click during a pending swap is ignored.
		/// </summary>
		private async void MSwapButton_Clicked(object sender, EventArgs e)
		{
			City wtCity = null;
			City htCity = null;
			if (Watch != null)
			{
				if (Watch is ConnectingWatch)
				{
					var watch = Watch as ConnectingWatch;
					htCity = watch.HTCity;
					wtCity = watch.WTCity;
				}
				else if (Watch is RegisteredWatch)
				{
					var watch = Watch as RegisteredWatch;
					htCity = watch.HTCity;
					wtCity = watch.WTCity;
				}
			}
			var analytics = AdobeMobileAnalytics.Instance;
			analytics.ActionStartWorldTimeSwitching(htCity?.CityName, wtCity?.CityName);

			// The connection is checked on a fresh read from the provider, not the Watch value
			// used for logging.
			var connectingWatch = mWatchProvider.GetWatch() as ConnectingWatch;
			if (connectingWatch == null)
			{
				return;
			}
			if (!connectingWatch.EnabledSwapHTWTCity)
			{
				await CardNavigation.Owner.DisplayAlert("", Resx.AppResources.city_swapping_is_not, Resx.AppResources.ok);
			}
			else
			{
				// Starting the swap animation also fills the swap lists that IsInSwapCity reads.
				if (!IsInSwapCity)
				{
					ExecuteSwapHtWtAnimation();
				}
			}
		}

		/// <summary>
		/// Shows the loading overlay and subscribes to write responses before sending the swap
		/// command, so the response cannot arrive before the handler is attached.
		/// </summary>
		private void MSendButton_Clicked(object sender, EventArgs e)
		{
			var watch = Watch as ConnectingWatch;
			if (watch != null)
			{
				mOverlay = new LoadingOverlay();
				CardNavigation.Owner.Navigation.ShowOverlay(mOverlay);
				watch.OnWriteResponse += Watch_OnWriteResponse;
				watch.WriteSwapHTWTCity();

				var analytics = AdobeMobileAnalytics.Instance;
				analytics.ActionStartBLECommunication(watch.ModelName, ReasonOfConnection.SwapHTWTCity, "event108");
			}
		}

		/// <summary>
		/// Responds only to the swap write target; other write responses pass through untouched.
		/// The handler detaches itself on the first matching response.
		/// </summary>
		private void Watch_OnWriteResponse(object sender, WriteResponseEventArgs e)
		{
			if (e.Target == WatchConstants.GattTarget.WriteSwapHTWTCity)
			{
				var watch = Watch as ConnectingWatch;
				if (watch != null)
				{
					watch.OnWriteResponse -= Watch_OnWriteResponse;
				}

				// Without an overlay the card has already left or reverted, so no animation is
				// started and only analytics run.
				if (mOverlay != null)
				{
					// RequestHide receives the result, and its callback removes the overlay before
					// choosing between the finish and cancel animations.
					var success = e.Result == WatchConstants.GattResult.Success;
					// Hide the overlay and execute finish animation when it disappeared, or the
					// cancel animation when the write failed.
					mOverlay.RequestHide(() =>
					{
						CardNavigation.Owner.Navigation.HideOverlay(mOverlay);
						mOverlay = null;
						if (success)
						{
							ExecuteSwapHtWtFinishAnimation();
						}
						else
						{
							ExecuteSwapHtWtCancelAnimation();
						}
					}, success);
				}

				// A successful write logs the watch's home and world city names as they read after
				// the write.
				var analytics = AdobeMobileAnalytics.Instance;
				if (e.Result == WatchConstants.GattResult.Success)
				{
					var attachedData = new Dictionary<string, string>();
					attachedData.Add("after_ht_city", watch.HTCity.CityName);
					attachedData.Add("after_wt_city", watch.WTCity.CityName);
					analytics.ActionSuccessBLECommunication(null, "event118");
					analytics.TrackState(AdobeTrackState.DataWrite, attachedData);
				}
				else
				{
					analytics.ActionFailedBLECommunication();
				}
			}
		}

		/// <summary>
		/// Cancelling only acts while a swap is pending. The back button reaches here too, with
		/// null arguments.
		/// </summary>
		private void MCancelButton_Clicked(object sender, EventArgs e)
		{
			if (IsInSwapCity)
			{
				ExecuteSwapHtWtCancelAnimation();
			}
		}

		/// <summary>
		/// If the swap or the finish animation is aborted, its completion callback does not run, so
		/// the views are reset directly.
		/// </summary>
		public override void OnAnimationAborted(string name)
		{
			Log.Debug("", "HomeWorldtimeCardQXUS9.OnAnimationAborted({0})", name);
			base.OnAnimationAborted(name);
			if (name == mSwapAnimName || name == mSwapFinishAnimName)
			{
				RevertViewsAfterSwapAnimation();
			}
		}

		/// <summary>
		/// Plays the end of a successful swap. The views get the exchanged cities, the hidden views
		/// fade back in, the send button leaves and the watch moves back up.
		/// </summary>
		private void ExecuteSwapHtWtFinishAnimation()
		{
			Log.Debug("", "HomeWorldtimeCardQXUS9.ExecuteSwapHtWtFinishAnimation()");
			// A card that is not current is reverted without animation.
			if (CardNavigation.CurrentCard != this)
			{
				// Probably not visible, finish instantly.
				RevertViewsAfterSwapAnimation();
				return;
			}

			var homePage = CardNavigation.Owner as HomePage;
			homePage.IsUserInteractionEnable = false;

			// The adjusted label is refreshed here because the swap write is expected to have
			// updated the watch's last update time.
			RefreshTimeAdjusted();

			mWtInfoView.CityNameLabel.TranslationX = 0;
			mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXUS9.WT_CITY_NAME_COLOR;
			mWtInfoView.DateView.TranslationX = 0;
			mWtInfoView.ClockView.TranslationX = 0;

			// The world-time view now shows the cloned home city, and the home-time view shows the
			// cloned world city.
			mWtInfoView.SetCity(mHtCityForSwap);
			mHtInfoView.CityNameLabel.TranslationX = 0;
			mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXUS9.HT_CITY_NAME_COLOR;
			mHtInfoView.DateView.TranslationX = 0;
			mHtInfoView.ClockView.TranslationX = 0;
			mHtInfoView.SetCity(mWtCityForSwap);

			var animation = new Animation();
			var totalMilli = 700U;

			// Send button in.
			animation.Add(0, 700.0 / totalMilli, new Animation((y) =>
			{
				mSendButton.TranslationY = y;
			}, mSendButton.TranslationY, 0, Easing.CubicOut));

			// Status bar show.
			homePage.CurrentHomeTopBar.TranslationY = 0;
			// Each faded-out view returns to at least o but is never dimmed below its current
			// opacity, while the swap-only views fade by 1 - o.
			animation.Add(0, 700.0 / totalMilli, new Animation((o) =>
			{
				foreach (var view in mFadedOutViews)
				{
					view.Opacity = Math.Max(view.Opacity, o);
				}
				homePage.CurrentHomeTopBar.Opacity = o;
				foreach (var view in mFadedInViews)
				{
					view.Opacity = (1 - o);
				}
				CardNavigation.ChangeTabOpacity(o);
			}, 0, 1));

			// Caption text in.
			animation.Add(0, 700.0 / totalMilli, new Animation((x) =>
			{
				mWtInfoView.Caption.TranslationX = x;
			}, mWtInfoView.Caption.TranslationX, 0, Easing.CubicOut));

			// Watch shift up.
			var watchOffset = WatchOffset();
			// The watch moves from its current translation back to the offset between the two
			// cards' watch bounds.
			animation.Add(0, 700.0 / totalMilli, new Animation((y) =>
			{
				CardNavigation.WatchView.TranslationY = y;
			}, CardNavigation.WatchView.TranslationY, watchOffset.Y, Easing.CubicOut));

			// The completion clears the swap state, re-registers clocks from the live watch, hides
			// the swap-only views and then turns input and flick navigation back on.
			mSwapFinishAnimName = CardNavigation.Owner.StartAnimation(animation, totalMilli, null, () =>
			{
				mSwapFinishAnimName = null;

				mFadedInViews.Clear();
				mFadedOutViews.Clear();
				mTranslatedViews.Clear();

				// Clocks are registered only if the watch is still connected.
				var watch = mWatchProvider.GetWatch() as ConnectingWatch;
				if (watch != null)
				{
					CardNavigation.RegisterClock(mHtInfoView, watch.HTCity);
					CardNavigation.RegisterClock(mWtInfoView, watch.WTCity);
					CardNavigation.StartClockUpdater();
				}

				mHtCityForSwap = null;
				mWtCityForSwap = null;

				mMaskView.IsVisible = false;
				mCancelButton.IsVisible = false;
				mMessageLabel.IsVisible = false;
				mMaskView.TranslationY = 0;

				// Input and flick stay locked for the whole finish animation and are
				// unlocked when it ends.
				CardNavigation.Owner.IsUserInteractionEnable = true;
				CardNavigation.IsFlickEnable = true;

				CardNavigation.StartWatchMoveAnimationTimer();
			}, 30U);
		}

		/// <summary>
		/// Cancels a pending swap. It captures the screen, shows the capture over the card, resets
		/// every view underneath in a single step, then fades the capture out.
		/// </summary>
		private void ExecuteSwapHtWtCancelAnimation()
		{
			Log.Debug("", "HomeWorldtimeCardQXUS9.ExecuteSwapHtWtCancelAnimation()");
			if (CardNavigation.CurrentCard != this)
			{
				// Probably not visible, finish instantly.
				RevertViewsAfterSwapAnimation();
				return;
			}

			// Input is locked until either the animation completes or the capture fails.
			CardNavigation.Owner.IsUserInteractionEnable = false;

			// Capture the screen.
			var service = DependencyService.Get<IDependencyUtils>(DependencyFetchTarget.GlobalInstance);
			var task = service.CaptureScreen("worldtime_cencel.png");
			// The capture is awaited off the main thread, and all view changes are marshalled back
			// with BeginInvokeOnMainThread.
			Task.Run(async () =>
			{
				var sw = new System.Diagnostics.Stopwatch();
				sw.Start();

				// A faulted or cancelled capture becomes null, which takes the instant-revert
				// branch.
				var result = await task.ContinueWith(t => t.Status == TaskStatus.RanToCompletion ? t.Result : null);
				if (result != null)
				{
					// Screenshot image obtained.
					Device.BeginInvokeOnMainThread(() =>
					{
						sw.Stop();
						// The capture time, capped at 700, is subtracted from the 1700 total and
						// from the fade's 1000 start. With a 300 ms capture the animation runs
						// 1400 and the fade starts at 700. The cap keeps 1000U - w from wrapping
						// below zero.
						var w = Math.Min((uint)sw.ElapsedMilliseconds, 700U);
						var progressTotal = 1700U;
						var progressRest = progressTotal - w;

						var homePage = CardNavigation.Owner as HomePage;
						var animation = new Animation();

						// Show cancel screenshot.
						mCancelView.Opacity = 1;
						// The screenshot becomes the source of the full-card cancel view at full
						// opacity.
						mCancelView.Source = result;
						mCancelView.IsVisible = true;

						// First: CityNameLabel move back.
						var first = true;
						// Does the whole reset once, on its first call, while the screenshot still
						// covers the card. If the watch has disconnected it gives up, and the
						// screenshot fades out over unchanged views.
						Action<double> a10 = (v) =>
						{
							if (first)
							{
								first = false;

								var watch = mWatchProvider.GetWatch() as ConnectingWatch;
								if (watch == null)
								{
									// Giveup.
									return;
								}

								mWtInfoView.CityNameLabel.TranslationX = 0;
								mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXUS9.WT_CITY_NAME_COLOR;
								mWtInfoView.DateView.TranslationX = 0;
								mWtInfoView.ClockView.TranslationX = 0;

								mHtInfoView.CityNameLabel.TranslationX = 0;
								mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXUS9.HT_CITY_NAME_COLOR;
								mHtInfoView.DateView.TranslationX = 0;
								mHtInfoView.ClockView.TranslationX = 0;

								// Send button.
								mSendButton.TranslationY = 0;

								// The top bar is skipped here because the second step fades it in
								// under the screenshot.
								foreach (var view in mFadedOutViews)
								{
									if (view != homePage.CurrentHomeTopBar)
									{
										view.Opacity = 1;
									}
								}
				
								foreach (var view in mFadedInViews)
								{
									view.Opacity = 0;
								}

								CardNavigation.ChangeTabOpacity(1);

								// Caption text in.
								mWtInfoView.Caption.TranslationX = 0;

								// Watch shift up.
								var watchOffset = WatchOffset();
								CardNavigation.WatchView.TranslationY = watchOffset.Y;

								mFadedInViews.Clear();
								mFadedOutViews.Clear();
								mTranslatedViews.Clear();

								CardNavigation.RegisterClock(mHtInfoView, watch.HTCity);
								CardNavigation.RegisterClock(mWtInfoView, watch.WTCity);
								CardNavigation.StartClockUpdater();

								mHtCityForSwap = null;
								mWtCityForSwap = null;

								mMaskView.IsVisible = false;
								mCancelButton.IsVisible = false;
								mMaskView.TranslationY = 0;
							}
						};
						AnimUtils.AddAnimation(animation, a10, progressRest, 200, 100, 0, 1, Easing.Linear);

						// Fades the top bar in as 1 - v while the screenshot opacity falls from 1
						// to 0.
						Action<double> a20 = (v) =>
						{
							// Status bar appear.
							homePage.CurrentHomeTopBar.Opacity = 1 - v;

							// Cancel view fade out.
							mCancelView.Opacity = v;
						};
						AnimUtils.AddAnimation(animation, a20, progressRest, 1000U - w, 700, 1, 0, Easing.Linear);

						homePage.CurrentHomeTopBar.TranslationY = 0;

						// The name is stored in the finish slot so an abort also leads to a
						// revert. The completion releases the screenshot and unlocks input and
						// flick navigation.
						mSwapFinishAnimName = CardNavigation.Owner.StartAnimation(animation, progressRest, null, () =>
						{
							mSwapFinishAnimName = null;

							mCancelView.Source = null;
							CardNavigation.Owner.IsUserInteractionEnable = true;
							mCancelView.IsVisible = false;
							CardNavigation.IsFlickEnable = true;

							CardNavigation.StartWatchMoveAnimationTimer();
						}, 20U);

					});
				}
				else
				{
					// Without a screenshot the views are reset instantly and input is unlocked.
					Device.BeginInvokeOnMainThread(() =>
					{
						RevertViewsAfterSwapAnimation();
						CardNavigation.Owner.IsUserInteractionEnable = true;
					});
				}
			});
		}

		/// <summary>
		/// Runs the swap preview over 6500 ms. It dims the card, moves the watch down, slides the
		/// city texts across, turns the watch hands from one city's time to the other's, flashes
		/// the watch and brings in the send button. The card then waits for send or cancel.
		/// </summary>
		private void ExecuteSwapHtWtAnimation()
		{
			Log.Debug("", "HomeWorldtimeCardQXUS9.ExecuteSwapHtWtAnimation()");
			var watchView = CardNavigation.WatchView;
			// The watch-move timer and the clock updater are stopped so nothing else moves the
			// hands while they animate.
			CardNavigation.StopWatchMoveAnimationTimer();

			var homePage = CardNavigation.Owner as HomePage;
			homePage.IsUserInteractionEnable = false;

			mMaskView.IsVisible = true;
			mCancelButton.IsVisible = true;
			mMessageLabel.IsVisible = true;

			// Move mask to initial position.
			mMaskView.TranslationY = -mMaskView.Height;

			// Clock registrations are removed so the updater does not overwrite the animated
			// hands.
			CardNavigation.StopClockUpdater();
			CardNavigation.UnregisterClock(mHtInfoView);
			CardNavigation.UnregisterClock(mWtInfoView);

			// These lists record what the revert and finish paths must restore: the faded-out
			// views go back to full and the faded-in views go back to zero.
			mFadedOutViews.Clear();
			mFadedOutViews.Add(homePage.CurrentHomeTopBar);
			mFadedOutViews.Add(mAdjustedLabel);
			mFadedOutViews.Add(mAdjustedLabelBackGround);
			mFadedOutViews.Add(mSwapButton);
			mFadedOutViews.Add(mWtInfoView.DisclosureIcon);
			mFadedOutViews.Add(CardNavigation.LeftBorder);
			mFadedOutViews.Add(CardNavigation.RightBorder);
			mFadedOutViews.Add(CardNavigation.CenterBorder);
			mFadedOutViews.Add(CardNavigation.TabLeftEdge);
			mFadedOutViews.Add(CardNavigation.TabRightEdge);
			mFadedOutViews.Add(mHtInfoViewBg);
			mFadedOutViews.Add(mWtInfoViewBg);
			mFadedOutViews.Add(homePage.TitleImage);
			mFadedOutViews.Add(mHtInfoView.BackgroundView);
			mFadedOutViews.Add(mWtInfoView.BackgroundView);
			mFadedOutViews.Add(watchView.BodyImage);

			mFadedInViews.Clear();
			mFadedInViews.Add(mMaskView);
			mFadedInViews.Add(mCancelButton);
			mFadedInViews.Add(mMessageLabel);

			mTranslatedViews.Clear();
			mTranslatedViews.Add(CardNavigation.WatchView);
			mTranslatedViews.Add(mHtInfoView.CityNameLabel);
			mTranslatedViews.Add(mHtInfoView.DateView);
			mTranslatedViews.Add(mHtInfoView.ClockView);
			mTranslatedViews.Add(mWtInfoView.CityNameLabel);
			mTranslatedViews.Add(mWtInfoView.DateView);
			mTranslatedViews.Add(mWtInfoView.ClockView);
			mTranslatedViews.Add(mWtInfoView.Caption);
			mTranslatedViews.Add(mSendButton);

			// Each segment below gives its start and end as milliseconds over this total. For
			// example, 200 / 6500 to 800 / 6500 is a fraction of the whole animation.
			var animation = new Animation();
			var progressTotal = 6500U;

			var watch = mWatchProvider.GetWatch() as ConnectingWatch;
			// Calling without a null check needs a connected watch; MSwapButton_Clicked checks for
			// one before calling.
			mWtCityForSwap = watch.WTCity.Clone;
			mHtCityForSwap = watch.HTCity.Clone;

			int sec = -1;

			// United watch second hand should have been moved first.
			animation.Add(0, 3500.0 / progressTotal, new Animation((v) =>
			{
				// For the first 3500 ms the second hand follows the live home-city second, and it
				// updates only when that second changes. A second of 15 gives 90 degrees.
				var second = watch.HTCityTimeInfo.DateTime.Second;
				if (sec != second)
				{
					sec = second;
					watchView.AdjustHand(HandType.Unit_Second, sec * 6.0);
				}
			}, 0, 1));

			// Fade out all.
			animation.Add(200.0 / progressTotal, 800.0 / progressTotal, new Animation((o) =>
			{
				// Everything fades from 1 to 0 while the mask rises from 0 to 1.
				homePage.CurrentHomeTopBar.Opacity = o;
				mAdjustedLabel.Opacity = o;
				mAdjustedLabelBackGround.Opacity = o;

				homePage.TitleImage.Opacity = o;
				mSwapButton.Opacity = o;

				mHtInfoViewBg.Opacity = o;
				mWtInfoViewBg.Opacity = o;
				mHtInfoView.BackgroundView.Opacity = o;
				mWtInfoView.BackgroundView.Opacity = o;

				mMaskView.Opacity = (1 - o);
				CardNavigation.LeftBorder.Opacity = o;
				CardNavigation.RightBorder.Opacity = o;
				CardNavigation.CenterBorder.Opacity = o;
				CardNavigation.TabLeftEdge.Opacity = o;
				CardNavigation.TabRightEdge.Opacity = o;
				CardNavigation.ChangeTabOpacity(o);
			}, 1, 0, null, () =>
			{
				// Once the fade-out ends, the top bar is moved up by its height.
				homePage.CurrentHomeTopBar.TranslationY = -homePage.CurrentHomeTopBar.BarHeight;
			}));

			// Dim the watch image.
			animation.Add(200.0 / progressTotal, 800.0 / progressTotal, new Animation((o) =>
			{
				// The watch body fades only to half opacity, so the hands stay visible.
				watchView.BodyImage.Opacity = o;
			}, 1, 0.5));

			// Watch shift down.
			var watchOffset = WatchOffset();
			// The watch slides from the card offset down to its own position.
			animation.Add(500.0 / progressTotal, 1500.0 / progressTotal, new Animation((y) =>
			{
				watchView.TranslationY = y;
			}, watchOffset.Y, 0, Easing.CubicOut));

			// Caption text moving
			var dw = 148d;
			// The caption's target is centred in a 148-wide half. A 60-wide caption ends at 44,
			// and it moves by the difference from its current X.
			var captionEndX = (dw - mWtInfoView.Caption.Width) / 2;
			var captionMoveX = captionEndX - mWtInfoView.Caption.X;

			// The caption slides from its current position to that centred target.
			animation.Add(500.0 / progressTotal, 1500.0 / progressTotal, new Animation((x) =>
			{
				mWtInfoView.Caption.TranslationX = x;
			}, 0, captionMoveX, Easing.CubicOut));

			// Cancel button in and disclosure icon out.
			animation.Add(500.0 / progressTotal, 1500.0 / progressTotal, new Animation((o) =>
			{
				// The cancel button and the guide fade in while the disclosure icon fades out.
				mCancelButton.Opacity = o;
				mMessageLabel.Opacity = o;
				mWtInfoView.DisclosureIcon.Opacity = 1 - o;
			}, 0, 1));

			// Label move left-right.
			var textMoveWidth = dw + 8;

			// 156 is one half plus the gap, so the world label moves right onto the home half and
			// the home label moves left onto the world half.
			animation.Add(1800.0 / progressTotal, 2500.0 / progressTotal, new Animation((x) =>
			{
				mWtInfoView.CityNameLabel.TranslationX = x;
				mHtInfoView.CityNameLabel.TranslationX = -x;
			}, 0, textMoveWidth, Easing.CubicOut));

			animation.Add(1800.0 / progressTotal, 2500.0 / progressTotal, new Animation((v) =>
			{
				// The world label moves from its start color to white while the home label moves
				// from white to that color, so the two labels trade colors. Math.Min keeps each
				// channel at or below 0xff.
				var wtCityColorR = Math.Min(0xff, 0xe3 + (int)(0x1c * v));
				var wtCityColorG = Math.Min(0xff, 0x0b + (int)(0xf4 * v));
				var wtCityColorB = Math.Min(0xff, 0x20 + (int)(0xdf * v));
				var htCityColorR = Math.Min(0xff, 0xff + (int)(-0x1c * v));
				var htCityColorG = Math.Min(0xff, 0xff + (int)(-0xf4 * v));
				var htCityColorB = Math.Min(0xff, 0xff + (int)(-0xdf * v));
				mWtInfoView.CityNameLabel.TextColor = Color.FromRgb(wtCityColorR, wtCityColorG, wtCityColorB);
				mHtInfoView.CityNameLabel.TextColor = Color.FromRgb(htCityColorR, htCityColorG, htCityColorB);
			}, 0, 1, Easing.CubicOut));

			// Other views move left-right.
			animation.Add(2000.0 / progressTotal, 2700.0 / progressTotal, new Animation((x) =>
			{
				// The dates and clocks follow the labels across, 200 ms later.
				mWtInfoView.DateView.TranslationX = x;
				mWtInfoView.ClockView.TranslationX = x;

				mHtInfoView.DateView.TranslationX = -x;
				mHtInfoView.ClockView.TranslationX = -x;
			}, 0, textMoveWidth, Easing.CubicOut));

			var htTime = mHtCityForSwap.CityTimeInfo.DateTime;
			var wtTime = mWtCityForSwap.CityTimeInfo.DateTime;
			// It must be based on the current time here, because it is just time to convert if you are just copying the date and time of WorldTime.
			// +HTCITY_DELAY corresponds to the time until the conversion completes and the current time moves forward.
			var HTCITY_DELAY = 6;
			// Times are seconds of the day plus the delay. At 10:00:00 this gives 36006.
			int htSeconds = htTime.Hour * 60 * 60 + htTime.Minute * 60 + htTime.Second + HTCITY_DELAY;
			int wtSeconds = wtTime.Hour * 60 * 60 + wtTime.Minute * 60 + wtTime.Second + HTCITY_DELAY;

			// Moving distances are wrapped into 0 to 86399 so the hands always turn forward. For
			// home 10:00:00 and world 01:30:00 the home hands travel 55800 seconds and the other
			// set 30600.
			int htMovingSeconds = wtSeconds - htSeconds;
			if (htMovingSeconds < 0)
			{
				htMovingSeconds += 60 * 60 * 24;
			}
			// The second hand turns at most 180 seconds, three full turns, plus the leftover
			// seconds, so it lands on the target second without spinning through the whole
			// difference.
			double htSecondHandMoving = Math.Min(180, htMovingSeconds) + htMovingSeconds % 60;

			int wtMovingSeconds = htSeconds - wtSeconds;
			if (wtMovingSeconds < 0)
			{
				wtMovingSeconds += 60 * 60 * 24;
			}

			// Calculate date wheel and week indicator angle difference.
			var htNow = mHtCityForSwap.CityTimeInfo.DateTime;
			var wtNow = mWtCityForSwap.CityTimeInfo.DateTime;

			// Date wheel angles.
			var dateWheelStartAngle = watchView.GetDateWheelAngle(htNow.Day);
			// Date wheel and week differences are wrapped into 0 to 360 so both wheels turn
			// forward.
			var dateWheelAngles = watchView.GetDateWheelAngle(wtNow.Day) - dateWheelStartAngle;
			if (dateWheelAngles < 0)
			{
				dateWheelAngles += 360;
			}

			// Week indicator angles.
			var weekStartAngle = watchView.GetCalendarAngle(htNow.DayOfWeek);
			var weekAngles = watchView.GetCalendarAngle(wtNow.DayOfWeek) - weekStartAngle;
			if (weekAngles < 0)
			{
				weekAngles += 360;
			}

			// From 3500 to 4500 ms the unit hands go from home time to world time while the home
			// hands go from world time to home time.
			animation.Add(3500.0 / progressTotal, 4500.0 / progressTotal, new Animation((v) =>
			{
				// c1 is fractional because v is a double, so the minute and hour hands move
				// smoothly. Each minute is 6 degrees, each hour on the 12-hour dial is 30 degrees,
				// and each hour on the 24-hour dial is 15 degrees.
				var c1 = (htSeconds + htMovingSeconds * v) % (60 * 60 * 24);
				var angleOfSecond = ((htSeconds + htSecondHandMoving * v) % 60) * 6;
				var angleOfMinute = ((c1 / 60) % 60) * 6;
				var angleOfHour = ((c1 / 60 / 60) % 12) * 30;
				var angleOfDay = ((c1 / 60 / 60) % 24) * 15;
				watchView.AdjustHand(HandType.Unit_Second, angleOfSecond);
				watchView.AdjustHand(HandType.Unit_Minute, angleOfMinute);
				watchView.AdjustHand(HandType.Unit_Hour, angleOfHour);
				watchView.AdjustHand(HandType.Unit_Day, angleOfDay);

				var dateWheelAngle = dateWheelStartAngle + dateWheelAngles * v;
				watchView.AdjustHand(HandType.Date, dateWheelAngle);

				var weekAngle = weekStartAngle + weekAngles * v;
				watchView.AdjustWeek(weekAngle);

				// Same conversion for the home hands, starting at world time and adding the
				// opposite distance.
				var c2 = (wtSeconds + wtMovingSeconds * v) % (60 * 60 * 24);
				var angleOfMinute2 = ((c2 / 60) % 60) * 6;
				var angleOfHour2 = ((c2 / 60 / 60) % 12) * 30;
				var angleOfDay2 = ((c2 / 60 / 60) % 24) * 15;
				watchView.AdjustHand(HandType.Home_Minute, angleOfMinute2);
				watchView.AdjustHand(HandType.Home_Hour, angleOfHour2);
				watchView.AdjustHand(HandType.Home_Day, angleOfDay2);

			}, 0, 1, Easing.CubicInOut));

			Action<double> a1 = (t) =>
			{
				// (1 - cos 2πt) / 2 rises from 0 to 1 at t = 0.5 and returns to 0, so the flash
				// starts and ends dark.
				var value = (1 - Math.Cos(2 * Math.PI * t)) / 2;

				watchView.FlashHands(value);
				watchView.FlashFace(value);
			};
			// First and last value must be same.
			Action a2 = () =>
			{
				watchView.FlashHands(0);
				watchView.FlashFace(0);
			};
			// The end callback forces the flash to zero in case the last frame does not land
			// exactly on 0.
			animation.Add(4800.0 / progressTotal, 5400.0 / progressTotal, new Animation(a1, 0, 1, Easing.Linear, a2));

			// Send button fade out.
			animation.Add(5800.0 / progressTotal, 6500.0 / progressTotal, new Animation((y) =>
			{
				// Moves the send button up by its own height, from below the card into view.
				mSendButton.TranslationY = y;
			}, 0, -mSendButton.Height, Easing.CubicOut));

			// At the end input is unlocked but flick navigation stays disabled, which keeps the
			// user on this card until send or cancel.
			mSwapAnimName = CardNavigation.Owner.StartAnimation(animation, progressTotal, null, () =>
			{
				mSwapAnimName = null;
				CardNavigation.Owner.IsUserInteractionEnable = true;
				CardNavigation.IsFlickEnable = false;
			}, 30U);
		}

		/// <summary>
		/// Resets all swap state at once with no animation. The disappear, abort and failed-capture
		/// paths, and finish or cancel on a card that is not current, all use it.
		/// </summary>
		private void RevertViewsAfterSwapAnimation()
		{
			Log.Debug("", "HomeWorldtimeCardQXUS9.RevertViewsAfterSwapAnimation()");

			// First: CityNameLabel move back.
			mWtInfoView.CityNameLabel.TranslationX = 0;
			mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXUS9.WT_CITY_NAME_COLOR;
			mWtInfoView.DateView.TranslationX = 0;
			mWtInfoView.ClockView.TranslationX = 0;

			// The views get the opposite city from the stored copies, and a connected watch's
			// cities below. If no swap copy was stored, the city is null.
			mWtInfoView.SetCity(mHtCityForSwap);
			mHtInfoView.CityNameLabel.TranslationX = 0;
			mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXUS9.HT_CITY_NAME_COLOR;
			mHtInfoView.DateView.TranslationX = 0;
			mHtInfoView.ClockView.TranslationX = 0;
			mHtInfoView.SetCity(mWtCityForSwap);

			// Send button.
			mSendButton.TranslationY = 0;

			// Every faded-out view, the top bar included, returns to full opacity.
			foreach (var view in mFadedOutViews)
			{
				view.Opacity = 1;
			}

			var homePage = CardNavigation.Owner as HomePage;
			homePage.CurrentHomeTopBar.TranslationY = 0;
			homePage.CurrentHomeTopBar.Opacity = 1;

			foreach (var view in mFadedInViews)
			{
				view.Opacity = 0;
			}

			var watchView = CardNavigation.WatchView;
			watchView.FlashHands(0);
			watchView.FlashFace(0);

			CardNavigation.ChangeTabOpacity(1);

			// Caption text in.
			mWtInfoView.Caption.TranslationX = 0;

			// Watch shift up.
			var watchOffset = WatchOffset();
			CardNavigation.WatchView.TranslationY = watchOffset.Y;

			mFadedInViews.Clear();
			mFadedOutViews.Clear();
			mTranslatedViews.Clear();

			// With a connected watch, both views then get the watch's current cities, which
			// replaces the swapped copies set above, and the clocks restart.
			var watch = mWatchProvider.GetWatch() as ConnectingWatch;
			if (watch != null)
			{
				mHtInfoView.SetCity(watch.HTCity);
				mWtInfoView.SetCity(watch.WTCity);
				CardNavigation.RegisterClock(mHtInfoView, watch.HTCity);
				CardNavigation.RegisterClock(mWtInfoView, watch.WTCity);
				CardNavigation.StartClockUpdater();
			}

			// Clearing the copies, the finish animation name and the screenshot leaves no swap
			// state behind.
			mHtCityForSwap = null;
			mWtCityForSwap = null;

			mMaskView.IsVisible = false;
			mCancelButton.IsVisible = false;
			mMessageLabel.IsVisible = false;
			mMaskView.TranslationY = 0;
			mSwapFinishAnimName = null;
			mCancelView.Source = null;
			mCancelView.IsVisible = false;
			// Flick navigation and the watch-move timer are turned back on, since the swap
			// animation disabled them.
			CardNavigation.IsFlickEnable = true;
			CardNavigation.StartWatchMoveAnimationTimer();
		}

		/// <summary>
		/// Returns the vector from the watch bounds of card item 1 to those of card item 2. The
		/// swap moves the watch from this offset to zero and back.
		/// </summary>
		private Point WatchOffset()
		{
			var homeUnit = CardNavigation.CardItems[1].WatchBounds;
			var worldUnit = CardNavigation.CardItems[2].WatchBounds;

			return new Point(worldUnit.X - homeUnit.X, worldUnit.Y - homeUnit.Y);
		}

		/// <summary>
		/// Fixed US culture so the adjusted-time format gives the same month abbreviation on every
		/// device.
		/// </summary>
		private static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");
	}
}
