/*
 * Runs the home screen for a connected watch: it builds four cards, a card navigation control and
 * a top bar with a connection indicator and a battery level. On appearing it jumps to the default
 * card when it sits just above a ConnectingPage. If the status card is showing and InnerUpdateView
 * returns true, it builds a connected animation, which OnAppearingFinished then plays with input
 * disabled. The walkthrough is pushed at most once per watch, by a background task that waits
 * until this page is alone on the navigation stack. OnDisappearingStarted records whether a
 * Bluetooth-off popup was up, so that the next appearance asks for it once more.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;
using ObvaLix.Resx;

namespace ObvaLix
{
	/// <summary>
	/// Home page variant that supplies its own cards, navigation control, top bar and connected
	/// animation to the HomePage base.
	/// </summary>
	sealed class HomePageQXUS9 : HomePage
	{
		protected override string ScreenNameForAnalytics { get { return AppResources.sr_garrezo_home; } }
		protected override string BackgroundSourceName { get { return "qx_sv3_bg"; } }

        /// <summary>
        /// Assigned only in CreateCardItems; PrepareConnectedAnimation and
        /// OnAppearingAnimationAborted dereference it without a null check.
        /// </summary>
        HomeStatusCardQXUS9 mStatusCard;
        /// <summary>
        /// Captured from IsBtOffPopup when the page starts disappearing; it is false until the
        /// first disappearance, so the first appearance never requests the popup.
        /// </summary>
        bool mIsShowBtOffOverlay;
        /// <summary>
        /// Reset to true on every disappearance and cleared after one request, so the popup is
        /// asked for at most once per return to this page.
        /// </summary>
        bool mIsFirstTime = true;

        HomeTopConnectedBar mHomeTopBar;

        /// <summary>
        /// Card order fixes their indices: guide 0, status 1, world time 2, utility 3.
        /// </summary>
        protected override List<CardItem> CreateCardItems()
        {
            var items = new List<CardItem>();
            items.Add(new HomeGuideCardQXUS9(this, this));
            mStatusCard = new HomeStatusCardQXUS9(this, this);
            items.Add(mStatusCard);
            items.Add(new HomeWorldtimeCardQXUS9(this, this));
            items.Add(new HomeUtilityCardQXUS9(this));
            return items;
        }

        protected override CardNavigationControl CreateNavigationControl(GarrezoAppPage owner, IWatchProvider watchProvider, string backgroundImage, IList<CardItem> cardItems, uint defaultItemIndex = 0)
        {
            return new CardNavigationControlQXUS9(owner, watchProvider, backgroundImage, cardItems, defaultItemIndex);
        }

        /// <summary>
        /// The top bar is created once here and reinstalled through ChangeHomeTopBar on every
        /// appearance.
        /// </summary>
        public HomePageQXUS9(IWatch watch, bool isNewWatch) : base(watch, isNewWatch)
        {
            IsUseNavigationBar = false;
            EnableBatteryIndicator = false;

            var theme = App.Model.AppTheme();
			mHomeTopBar = new HomeTopConnectedBar();
            mHomeTopBar.InitContent(theme);
			mHomeTopBar.LeftButtonTapped += MExchangeButton_ClickedAsync;
        }

        /// <summary>
        /// Set by ShowWalkthroughPage to the result of OneceCallWalkthroughPage; cleared from the
        /// background task when an attempt pushes nothing.
        /// </summary>
        bool mIsCalledWalkthrough = false;
        protected override void OnAppearingStarted()
        {
			base.OnAppearingStarted();

			// ConnectingPage直下からは0番目のインデックスに移動する
			if (Navigation.PageAt(Navigation.CountPages - 1) is ConnectingPage)
			{
				CardNavigation.SetCardIndex(DefaultCardIndex, false);
			}

            // Computed before CardNavigation.OnAppearingStarted but used only further down, when
            // the status card is the current card.
            var isUpdateStore = InnerUpdateView();
            CardNavigation.OnAppearingStarted();

			if (CardNavigation.CurrentCard is HomeStatusCardQXUS9)
			{
                // 画面復帰時のBluetooth通信ログの反映タイミングにより、この条件分岐を使用する
                if (isUpdateStore)
                {
					// A previous appearing animation that is still running is aborted, so its
					// completion cannot clear the animation that is about to be prepared.
					if (mAppearingAnimName != null)
					{
						AbortAnimation(mAppearingAnimName);
						mAppearingAnimName = null;
					}

					// Input stays off until the animation completion in OnAppearingFinished or
					// OnAppearingAnimationAborted turns it back on.
					Navigation.IsUserInteractionEnable = false;
					PrepareConnectedAnimation();
                }
            }

			if(mIsShowBtOffOverlay && mIsFirstTime)
			{
				mIsFirstTime = false;
				App.Model.ShowBluetoothOffPopupIfNeed();
			}
            ChangeHomeTopBar(mHomeTopBar);
		}

        protected override void OnAppearingFinished()
        {
			base.OnAppearingFinished();
			UpdateNavigationBar();
			CardNavigation.OnAppearingFinished();

			// Non-null when PrepareConnectedAnimation prepared an animation that has neither
			// finished nor been aborted.
			if (mAppearingAnimation != null)
			{
				Navigation.IsUserInteractionEnable = false;
				// The clock updater is paused while the watch view is animated and restarted in
				// the completion callback.
				CardNavigation.StopClockUpdater();
				mAppearingAnimName = StartAnimation(mAppearingAnimation, mAppearingAnimDuration, null, () =>
				{
					mAppearingAnimName = null;
					mAppearingAnimation = null;

					StartBatteryIndicatorAnimation();
                    CardNavigation.StartClockUpdater();
					Navigation.IsUserInteractionEnable = true;

                    if (mWatchMask != null)
                    {
						mLayout.Children.Remove(mWatchMask);
                        mWatchMask = null;
                    }
                }, 30);
			}
			else
			{
                CardNavigation.StartClockUpdater();
				StartBatteryIndicatorAnimation();
				Navigation.IsUserInteractionEnable = true;
            }
        }

        /// <summary>
        /// Only the status card triggers the attempt, it is skipped in demo mode, and nothing
        /// happens while an earlier attempt is pending or has succeeded.
        /// </summary>
        internal void ShowWalkthroughPage(CardItem aCardItem)
		{
			if(!App.Model.IsDemoMode)
		    {
	   			bool isShowWithStatusCard = aCardItem is HomeStatusCardQXUS9;
				if (isShowWithStatusCard && !mIsCalledWalkthrough)
				{
					// Holds true once an attempt has been made; it is cleared again if that
					// attempt ends without pushing the walkthrough, so a later call can retry.
					mIsCalledWalkthrough = OneceCallWalkthroughPage();
				}
		    }
		}

		/// <summary>
		/// Returns false only when the Android app is in the background, so a later call retries.
		/// It returns true when the per-watch first-time flag is already false, which blocks any
		/// further attempts.
		/// </summary>
		bool OneceCallWalkthroughPage()
		{
			if(!DependencyService.Get<IDependencyUtils>().IsApplicationInForeground() && 
			    Device.RuntimePlatform == Device.Android)
			{
				return false;
			}

			if (AppSettings.Instance.GetFirstTimeWalkThrough(Watch.Identifier))
			{
				// Page input is disabled until the task below finishes on the main thread, in both
				// the push branch and the timeout branch.
				IsUserInteractionEnable = false;
				Task.Run(async () =>
				{
					var timeout = 10000;
					var start = DateTime.Now;
					var navigation = Navigation;
					// Polls every 50 ms for up to 10 s until this page is the only page on the
					// stack. If the timeout passes first, the check below fails, no walkthrough
					// is pushed, input is re-enabled and mIsCalledWalkthrough is cleared for a retry.
					while (navigation.CountPages > 1 || navigation.PageIndex(this) != 0)
					{
						await Task.Delay(50);
						if ((DateTime.Now - start).TotalMilliseconds > timeout)
						{
							break;
						}
					}
					// The stack is checked again here because the loop also ends when the timeout
					// passes.
					if (navigation.CountPages == 1 && navigation.PageIndex(this) == 0)
					{
						// The push runs on the main thread. If the page was disposed meanwhile,
						// nothing is pushed and the flag is cleared so a later call can retry.
						Device.BeginInvokeOnMainThread(() =>
						{
							if (State != PageState.Disposed)
							{
                				var page = new WalkthroughPageQXUS9(true);
                                Navigation.Push(page, AppModel.CreateBackgroundView(), false, null, null, false);
                                // Clearing the per-watch setting after the push means later visits
                                // for the same watch identifier skip the walkthrough.
                                AppSettings.Instance.SetFirstTimeWalkThrough(Watch.Identifier, false);
							}
							else
							{
								mIsCalledWalkthrough = false;
							}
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
        /// Undoes what PrepareConnectedAnimation set up (mask, hidden watch view, disabled input),
        /// but only while an animation is still pending.
        /// </summary>
        protected override void OnAppearingAnimationAborted()
        {
            if (mAppearingAnimation != null)
            {
                mAppearingAnimation = null;
                if (mWatchMask != null)
                {
                    mLayout.Children.Remove(mWatchMask);
					mWatchMask = null;
                }
                CardNavigation.WatchView.Opacity = 1;
				mStatusCard.OnAppearingAnimationAborted();
                Navigation.IsUserInteractionEnable = true;
            }
        }

        protected override void OnDisappearingStarted()
        {
            // Read before base.OnDisappearingStarted so the popup state is captured before the
            // base class runs its own disappearing steps.
            mIsShowBtOffOverlay = IsBtOffPopup();
			mIsFirstTime = true;
			base.OnDisappearingStarted();
        }

        /// <summary>
        /// Lays out a 4500 ms timeline, with each segment given as milliseconds divided by the
        /// duration. Example: 200 ms becomes about 0.044 and 700 ms about 0.156. The watch view
        /// starts hidden at the status card's watch bounds.
        /// </summary>
        protected override void PrepareConnectedAnimation()
        {
            mAppearingAnimation = new Animation();
            mAppearingAnimDuration = 4500;

            var watchView = CardNavigation.WatchView;
            watchView.Opacity = 0;
            var rect = mStatusCard.WatchBounds;
            AbsoluteLayout.SetLayoutBounds(watchView, rect);

			double width = CardNavigation.WATCH_WIDTH;
			double height = CardNavigation.WATCH_HEIGHT;
			mWatchMask = new DordarioAnimatableImage(width, height)
			{
				Source = "qx_us9_watch_bg",
				ClippingRadius = 0.1
            };

			// Centres the mask horizontally. A content width of 375 and a watch width of 215 would
			// give (375 - 215) / 2 = 80.
			double centerX = (Navigation.ContentsArea.Width - width) / 2;
            var maskRec = new Rectangle(centerX, rect.Top, width, height);
			AbsoluteLayout.SetLayoutFlags(mWatchMask, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(mWatchMask, maskRec);

            var content = Content as AbsoluteLayout;
            content.Children.Add(mWatchMask);

            // Makes the first-segment callback act once: it shows the watch view and shifts it by
            // centerX - rect.Left so it lines up with the mask.
            var isWatchLayedOut = false;

            mAppearingAnimation.Add(0, 10.0f / mAppearingAnimDuration,
                                    new Animation(
                                        (p) =>
                                    {
                                        if (!isWatchLayedOut)
                                        {
                                            isWatchLayedOut = true;
                                            watchView.Opacity = 1;
                                            watchView.TranslationX = centerX - rect.Left;
                                        }
                                    }
                                    )
                                   );


            // The clipping radius grows from 0.1 to 100 between 200 and 700 ms, then moves to
            // height / 2 by 1300 ms. The mask fades from 1 to 0 over 200–1300 ms and is hidden
            // when the fade ends.
            var radius = 100.0;
            mAppearingAnimation.Add(200.0 / mAppearingAnimDuration, 700.0 / mAppearingAnimDuration,
                                    new Animation(
                                        (r) => mWatchMask.ClippingRadius = r,
                                        0.1,
                                        radius,
                                        Easing.CubicOut
                                    )
                                   );
			mAppearingAnimation.Add(700.0 / mAppearingAnimDuration, 1300.0 / mAppearingAnimDuration,
									new Animation(
										(r) => mWatchMask.ClippingRadius = r,
                                        radius,
										height / 2,
										Easing.CubicInOut
									)
								   );
            mAppearingAnimation.Add(200.0 / mAppearingAnimDuration, 1300.0 / mAppearingAnimDuration, new Animation(
                                    (o) => mWatchMask.Opacity = o,
                                    1,
                                    0,
                                    null,
                                    () =>
            {
                mWatchMask.IsVisible = false;
            }
                                    ));
            
			// The status card appends its own segments to the same timeline, using the duration to
			// convert its times.
			mStatusCard.AddWatchAnimations(mAppearingAnimation, mAppearingAnimDuration);
        }

        /// <summary>
        /// Top bar with a centred logo, a right image button, a connection indicator on the left
        /// and a battery indicator below it.
        /// </summary>
        class HomeTopConnectedBar : HomeTopBarBase
		{
			public override double VerticalLayoutCenter => 22.5;
			public override double BarHeight => 56;

			ConnectionIndicatorView mLeftIndicator;
			BatteryIndicatorViewQXUS9 mBatteryIndicator;

            bool mOldConnection;

			internal HomeTopConnectedBar() : base()
			{
			}

			public override void InitContent(IDordarioTheme aTheme)
			{
				var center = new DordarioImage
				{
					AutomationId = "ATNavigationImage_Title",
					WidthRequest = 160,
					HeightRequest = 10,
					Source = "cmn_mtg_title_logo"
				};

				// Centres the 10-unit-high logo on the line VerticalLayoutCenter (22.5) below
				// TopMargin, so y = TopMargin + 17.5.
				var y = TopMargin + VerticalLayoutCenter - center.HeightRequest / 2;
				AbsoluteLayout.SetLayoutFlags(center, AbsoluteLayoutFlags.XProportional);
				AbsoluteLayout.SetLayoutBounds(center, new Rectangle(0.5, y, center.WidthRequest, center.HeightRequest));
				Children.Add(center);

				mImgRight = new DordarioImage { VerticalOptions = LayoutOptions.Center, Margin = new Thickness(8, 0) };

				AbsoluteLayout.SetLayoutFlags(mImgRight, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.YProportional);
				AbsoluteLayout.SetLayoutBounds(mImgRight, new Rectangle(1, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

				var right = new DordarioNavigationBarButton
				{
					AutomationId = "ATNavigationButton_Right",
					WidthRequest = 40,
					HeightRequest = 40,
				};

				right.Children.Add(mImgRight);

				right.Clicked += RightButton_Clicked;
				ChangeRightButton(right);

                mLeftIndicator = new ConnectionIndicatorView();
                mLeftIndicator.Clicked += LeftButton_Clicked;
                AbsoluteLayout.SetLayoutFlags(mLeftIndicator, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(mLeftIndicator, new Rectangle(0, TopMargin, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
				Children.Add(mLeftIndicator);

				mBatteryIndicator = new BatteryIndicatorViewQXUS9(this)
				{
					Margin = new Thickness(0),
				};

				// Centres the battery horizontally under the connection indicator and places it 42
				// units below TopMargin.
				var batteryX = ((mLeftIndicator.WidthRequest - mBatteryIndicator.WidthRequest) / 2);
				var batteryY = TopMargin + 42;
				AbsoluteLayout.SetLayoutFlags(mBatteryIndicator, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(mBatteryIndicator, new Rectangle(batteryX, batteryY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
				Children.Add(mBatteryIndicator);
			}

			/// <summary>
			/// Indicator animations start or stop only when the connection state changes. Because
			/// mOldConnection starts false, a first call with false changes nothing and a first
			/// call with true starts both animations.
			/// </summary>
			public override void UpdateConnected(bool aIsConnected)
			{
				base.UpdateConnected(aIsConnected);

				// The connection indicator cannot be tapped in demo running mode.
				mLeftIndicator.IsEnabled = Library.Instance.RunningMode != RunningMode.DEMO;
				mLeftIndicator.IsConnected = aIsConnected;
				mBatteryIndicator.IsVisible = aIsConnected;

                if (aIsConnected)
                {
                    // The battery level is copied on every connected call, not only when the state
                    // changes.
                    var connWatch = (ConnectingWatch)App.Model.ConnectingWatch;
                    mBatteryIndicator.BatteryLevel = connWatch.BatteryLevel;

                    if (aIsConnected != mOldConnection)
                    {
						mBatteryIndicator.StartAnimationIfNecessary(null);
						mLeftIndicator.StartAnimationIfNecessary();
                    }
                }
                else
                {
                    if (aIsConnected != mOldConnection)
                    {
						mBatteryIndicator.StopAnimation();
                        mLeftIndicator.StopAnimation();
                    }
                }

                mOldConnection = aIsConnected;
			}
		}

    }

}
