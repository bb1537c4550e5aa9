/*
 * Home page variant that builds three cards (guide, world time, utility) and its own navigation
 * control, and can play an intro animation that reveals the watch view behind a rounded mask
 * image. OnAppearingStarted prepares that animation only when the world time card is current and
 * InnerUpdateView reports a change. OnAppearingFinished then runs it with user interaction and the
 * clock updater suspended. Its completion callback, or OnAppearingAnimationAborted, restores both
 * and removes the mask. OnDisappearingStarted stores the result of IsBtOffPopup so that the next
 * appearance can call ShowBluetoothOffPopupIfNeed once.
 */
using BraroVex;
using DORDARIO_Lib;
using ObvaLix.Resx;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Runtime;



namespace ObvaLix
{
	// =================================================================
	// HomePageQXST8
	// ホームページ for QX-ST8
	// =================================================================
	internal sealed partial class HomePageQXST8 : HomePage
	{
		protected override string ScreenNameForAnalytics { get { return AppResources.sr_garrezo_home; } }
		protected override string BackgroundSourceName { get { return "qx_st8_bg"; } }

		protected override List<CardItem> CreateCardItems()
		{
			List<CardItem> cards = new List<CardItem>();
			cards.Add(new HomeGuideCardQXST8( this , this ));
			// Kept in a field because PrepareConnectedAnimation and OnAppearingAnimationAborted
			// use it without a null check, so they rely on this method having run first.
			mWorldTimeCard = new HomeWorldtimeCardQXST8( this , this);
			cards.Add(mWorldTimeCard);
			cards.Add(new HomeUtilityCardQXST8(this));
			return cards;
		}
		protected override CardNavigationControl CreateNavigationControl(GarrezoAppPage owner, IWatchProvider watchProvider, string backgroundImage, IList<CardItem> cardItems, uint defaultItemIndex=0 )
		{
			return new CardNavigationControlQXST8(owner, watchProvider, backgroundImage, cardItems, defaultItemIndex);
		}

		public HomePageQXST8( IWatch watch, bool isNewWatch ) : base( watch, isNewWatch ) {
		}



		private HomeWorldtimeCardQXST8	mWorldTimeCard;
		private bool					mIsShowBtOffOverlay = false;
		/// <summary>
		/// Reset to true on every disappearance and cleared after the popup call, so that call runs
		/// at most once per appearance.
		/// </summary>
		private bool                    mIsFirstTime = true;
		/// <summary>
		/// ページ表示開始時
		/// </summary>
		protected override void OnAppearingStarted()
		{


			base.OnAppearingStarted();
			// ペアリングページからの戻りの場合はデフォルトのカードを表示
			if( this.Navigation.PageAt(this.Navigation.CountPages-1) is ConnectingPage ) {
				CardNavigation.SetCardIndex( DefaultCardIndex, false );
			}

			// The result is kept because a pending animation only makes sense when the shown clock
			// actually changed.
			bool clockChanged = InnerUpdateView();
			CardNavigation.OnAppearingStarted();
			if (CardNavigation.CurrentCard is HomeWorldtimeCardQXST8)
			{
				if (clockChanged)
				{
					// A still-running intro animation is aborted first, so two animations never
					// drive the same watch view and mask.
					if (mAppearingAnimName != null)
					{
						AbortAnimation(mAppearingAnimName);
						mAppearingAnimName = null;
					}

					// Interaction stays disabled until the animation's completion callback or
					// OnAppearingAnimationAborted turns it back on.
					this.Navigation.IsUserInteractionEnable = false;
					PrepareConnectedAnimation();
				}
			}
            if(mIsShowBtOffOverlay && mIsFirstTime){
                mIsFirstTime = false;
                App.Model.ShowBluetoothOffPopupIfNeed();
            }

        }


		/// <summary>
		/// ページ表示完了時
		/// </summary>
		protected override void OnAppearingFinished()
		{
			base.OnAppearingFinished();
			UpdateNavigationBar();
			CardNavigation.OnAppearingFinished();

			// 各インジケーターのアニメーション開始
			if (mAppearingAnimation != null)
			{
				this.Navigation.IsUserInteractionEnable = false;
				// The clock updater is paused so it doesn't redraw the watch during the intro; the
				// completion callback restarts it.
				CardNavigation.StopClockUpdater();

				mAppearingAnimName = StartAnimation(mAppearingAnimation, mAppearingAnimDuration, null, (() =>
				{
					mAppearingAnimName = null;
					mAppearingAnimation = null;
					StartBatteryIndicatorAnimation();
					CardNavigation.StartClockUpdater();
					this.Navigation.IsUserInteractionEnable = true;

					if (mWatchMask != null)
					{
						mLayout.Children.Remove(mWatchMask);
						mWatchMask = null;
					}
				}));
			}
			else
			{
				CardNavigation.StartClockUpdater();
				StartBatteryIndicatorAnimation();
				this.Navigation.IsUserInteractionEnable = true;
			}
		}


		protected override void OnAppearingAnimationAborted()
		{
			// This does nothing when no animation was prepared, so an abort without a pending
			// intro leaves the page untouched.
			if (mAppearingAnimation != null)
			{
				mAppearingAnimation = null;
				if (mWatchMask != null)
				{
					mLayout.Children.Remove(mWatchMask);
					mWatchMask = null;
				}
				// PrepareConnectedAnimation hid the watch view, and the aborted first track may
				// never have shown it again.
				CardNavigation.WatchView.Opacity = 1;
				mWorldTimeCard.OnAppearingAnimationAborted();
				this.Navigation.IsUserInteractionEnable = true;
			}
		}

		/// <summary>
		/// ページ非表示開始時
		/// </summary>
		protected override void OnDisappearingStarted()
		{
			Log.Debug("", "HomePageQXST8.OnDisappearingStarted()");
			mIsShowBtOffOverlay = IsBtOffPopup();
            mIsFirstTime = true;
            base.OnDisappearingStarted();
		}


		protected override void PrepareConnectedAnimation()
		{
			mAppearingAnimation = new Animation();
			// Track bounds below are milliseconds divided by this duration, e.g. 700/3000 ≈ 0.233
			// to 1500/3000 = 0.5.
			mAppearingAnimDuration = 3000;

			WatchView watchView = CardNavigation.WatchView;
			watchView.Opacity = 0;

			// ウォッチの配置実験
			Xamarin.Forms.Rectangle watchBounds = mWorldTimeCard.WatchBounds;
			AbsoluteLayout.SetLayoutBounds(watchView, watchBounds);

			// マスク用の角丸画像を作る
			double watchWidth = CardNavigation.WATCH_WIDTH;
			double watchHeight = CardNavigation.WATCH_HEIGHT;
			mWatchMask = new DordarioAnimatableImage(watchWidth, watchHeight)
			{
				Source = "qx_st8_watch_bg",
				ClippingRadius = 0.1
			};
			AbsoluteLayout.SetLayoutFlags(mWatchMask, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(mWatchMask, watchBounds);
			var layout = this.Content as AbsoluteLayout;
			layout.Children.Add(mWatchMask);

			// The first track covers only 10/3000 of the run, so this flag makes the watch view
			// visible just once, on the first tick.
			bool isWatchLayedOut = false;

			// 出現アニメーション
			mAppearingAnimation.Add(0, 10.0f / mAppearingAnimDuration, new Animation(p =>
			{
				if (!isWatchLayedOut)
				{
					isWatchLayedOut = true;
					watchView.Opacity = 1;
				}
			}, 0, 1));

			double cornerRadius = 100;
			// The mask radius grows from 0.1 to 100 between 700 and 1500 ms, then from 2300 to
			// 2800 ms to half the watch height.
			mAppearingAnimation.Add(700.0f / mAppearingAnimDuration, 1500.0f / mAppearingAnimDuration,
				new Animation(r =>
				{
					mWatchMask.ClippingRadius = r;
				}, 0.1, cornerRadius, Easing.CubicOut));

			mAppearingAnimation.Add(2300.0f / mAppearingAnimDuration, 2800.0f / mAppearingAnimDuration,
				new Animation(r =>
				{
					mWatchMask.ClippingRadius = r;
				}, cornerRadius, watchHeight / 2, Easing.CubicInOut));

			// Fades the mask out between 700 and 2800 ms; the finished callback forces opacity 0
			// and hides the mask in case the last tick stopped short of 0.
			mAppearingAnimation.Add(700.0f / mAppearingAnimDuration, 2800.0f / mAppearingAnimDuration,
				new Animation(o =>
				{
					mWatchMask.Opacity = o;
				}, 1.0, 0.0, null, () =>
				{
					mWatchMask.Opacity = 0;
					mWatchMask.IsVisible = false;
				}));

			// The card adds its own tracks to this same parent animation and needs the duration to
			// turn its timings into fractions.
			mWorldTimeCard.AddWatchAnimations(mAppearingAnimation, mAppearingAnimDuration);
		}
	}
}
