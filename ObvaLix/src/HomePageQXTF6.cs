/*
 * Builds the home screen for this watch model as three swipeable cards (guide, world time,
 * utility) and plays a reveal after the watch connects. When the page starts appearing with the
 * world time card in front and updated watch data, PrepareConnectedAnimation builds a 3000 ms
 * animation and a mask image. OnAppearingFinished then plays it with the clock updater paused and
 * user input blocked. Its completion callback, or OnAppearingAnimationAborted, removes the mask
 * and restores input. OnDisappearingStarted records whether the Bluetooth-off popup was up, so the
 * next appearance can show it again once.
 */
using BraroVex;
using Xamarin.Forms;
using System.Collections.Generic;
using DordarioEventLogger;
using DORDARIO_Lib;

namespace ObvaLix
{
	class HomePageQXTF6 : HomePage
	{
		/// <summary>
		/// Kept so the page can pass this card's watch bounds and animations into the reveal, and
		/// reset the card when the reveal is aborted.
		/// </summary>
		private HomeWorldtimeCardQXTF6 mWorldTimeCard;

		/// <summary>
		/// Captured from IsBtOffPopup when the page starts disappearing, and read on the next
		/// appearance.
		/// </summary>
		private bool mIsShowBtOffOverlay;

		#region プロパティ

		protected override string ScreenNameForAnalytics { get { return Resx.ScreenNameResources.sr_gshock_home; } }
		protected override string BackgroundSourceName { get { return "qx_st8_bg"; } }

		#endregion

		#region コンストラクタ

		public HomePageQXTF6
		(
			IWatch watch,
			bool isNewWatch
		)
		:
		base(watch, isNewWatch)
		{
			
		}

		#endregion

		#region 初期化

		protected override List<CardItem> CreateCardItems()
		{
			mWorldTimeCard  = new HomeWorldtimeCardQXTF6(this, this);
			// The list order is the order in which the navigation control receives the cards.
			var cardItems = new List<CardItem>
			{
				new HomeGuideCardQXTF6(this, this),
				mWorldTimeCard,
				new HomeUtilityCardQXTF6(this),
			};
			return cardItems;
		}

		protected override CardNavigationControl CreateNavigationControl
		(
			GarrezoAppPage owner,
			IWatchProvider watchProvider,
			string backgroundImage,
			IList<CardItem> cardItems,
			uint defaultItemIndex = 0
		)
		{
			// Substitutes the model-specific navigation control and passes every argument through
			// unchanged.
			return new CardNavigationControlQXTF6(owner, watchProvider, backgroundImage, cardItems, defaultItemIndex);
		}

		#endregion

		#region ライフサイクル

		/// <summary>
		/// Limits the Bluetooth-off popup to at most one showing per appearance; it is set back to
		/// true on each disappearance.
		/// </summary>
		private bool mIsFirstTime = true;

		protected override void OnAppearingStarted()
		{
			Log.Debug("", "HomePageQXTF6.OnAppearingStarted()");

			base.OnAppearingStarted();

			// 遷移で戻って来たときはディフォルトのページを表示(ツール,ワールドタイム)
			if (Navigation.PageAt(Navigation.CountPages - 1) is ConnectingPage)
			{
				// Snapped without animation, so the default card is in place before
				// InnerUpdateView and the cards' own appearing logic run.
				CardNavigation.SetCardIndex(DefaultCardIndex, animate: false);
			}

			// The result decides below whether the reveal is prepared; it is used only while the
			// world time card is current.
			bool isUpdated = InnerUpdateView();

			CardNavigation.OnAppearingStarted();

			if (CardNavigation.CurrentCard is HomeWorldtimeCardQXTF6)
			{
				// 接続中で時計情報が更新されていたら位置はずっとワールドタイムにして
				// 現在の時刻の針はサイレントで更新したいので、アニメーションを中断する
				if (isUpdated)
				{
					if (mAppearingAnimName != null)
					{
						// A reveal still running from an earlier appearance is stopped before a
						// new one is built, so two animations never drive the same mask.
						AbortAnimation(mAppearingAnimName);
						mAppearingAnimName = null;
					}
					// Input stays blocked until the reveal completes or is aborted.
					Navigation.IsUserInteractionEnable = false;

					PrepareConnectedAnimation();
				}
			}

			// BT Off画面が表示されていた場合はここでポップアップを表示させる(切断でログイン画面から戻ってきた場合)
			if (mIsShowBtOffOverlay && mIsFirstTime)
			{
				mIsFirstTime = false;
				App.Model.ShowBluetoothOffPopupIfNeed();
			}
		}

		protected override void OnAppearingFinished()
		{
			Log.Debug("", "HomePageQXTF6.OnAppearingFinished()");

			base.OnAppearingFinished();

			UpdateNavigationBar();

			CardNavigation.OnAppearingFinished();

			// Non-null only when PrepareConnectedAnimation ran during this appearance.
			if (mAppearingAnimation != null)
			{
				Navigation.IsUserInteractionEnable = false;

				// 遷移時間をこちらでカウントする時はClockUpdaterはご遠慮願う
				CardNavigation.StopClockUpdater();

				// On completion all reveal state is cleared. The battery indicator and clock
				// updater start only at this point, after the animated hand movement has finished.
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
				});
			}
			else
			{
				// No reveal, so the clock, battery indicator and input resume at once.
				CardNavigation.StartClockUpdater();
				StartBatteryIndicatorAnimation();
				Navigation.IsUserInteractionEnable = true;
			}
		}

		protected override void OnAppearingAnimationAborted()
		{
			Log.Debug("", "HomePageQXTF6.OnAppearingAnimationAborted()");

			// Cleans up only if a reveal was prepared. The watch view, which
			// PrepareConnectedAnimation hid, is made fully opaque again.
			if (mAppearingAnimation != null)
			{
				mAppearingAnimation = null;

				if (mWatchMask != null)
				{
					mLayout.Children.Remove(mWatchMask);
					mWatchMask = null;
				}

				CardNavigation.WatchView.Opacity = 1.0;
				Navigation.IsUserInteractionEnable = true;

				mWorldTimeCard.OnAppearingAnimationAborted();
			}
		}

		protected override void OnDisappearingStarted()
		{
			Log.Debug("", "HomePageQXTF6.OnDisappearingStarted()");

			mIsShowBtOffOverlay = IsBtOffPopup();
			mIsFirstTime = true;

			base.OnDisappearingStarted();
		}

		#endregion

		#region 補助メソッド

		protected override void PrepareConnectedAnimation()
		{
			// The timeline fractions below are milliseconds divided by 3000, for example 700 /
			// 3000 ≈ 0.233 and 2800 / 3000 ≈ 0.933.
			mAppearingAnimation = new Animation();
			mAppearingAnimDuration = 3000U;

			var watchBounds = mWorldTimeCard.WatchBounds;
			double maskWidth = CardNavigation.WatchView.BODY_WIDTH;
			double maskHeight = CardNavigation.WatchView.BODY_HEIGHT;
			// The mask image covers the watch area and starts with a near-square clip (radius
			// 0.1). It is added to the page layout after the watch view.
			mWatchMask = new DordarioAnimatableImage(maskWidth, maskHeight)
			{
				Source = "qx_tf6_watch_bg",
				ClippingRadius = 0.1,
			};
			AbsoluteLayout.SetLayoutFlags(mWatchMask, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(mWatchMask, watchBounds);

			var layout = Content as AbsoluteLayout;
			layout.Children.Add(mWatchMask);
			var view = CardNavigation.WatchView;
			// The real watch view is hidden here and made visible on the animation's first tick (0
			// to about 10 ms).
			view.Opacity = 0;
			bool isWatchLayedOut = false;

			mAppearingAnimation.Add(
				0,
				10 / (float)mAppearingAnimDuration,
				new Animation((double p) => { if (!isWatchLayedOut) { isWatchLayedOut = true; view.Opacity = 1; } }, 0, 1));

			// The clip radius grows from 0.1 to 90 between 700 and 1500 ms, holds, then shrinks
			// from 90 to half the mask height between 2300 and 2800 ms.
			double maxRadius = 90.0;
			// Rect表示アニメーション
			mAppearingAnimation.Add(
				700 / (float)mAppearingAnimDuration,
				1500 / (float)mAppearingAnimDuration,
				new Animation(
					(double r) => { mWatchMask.ClippingRadius = r; },
					0.1,
					maxRadius,
					Easing.CubicOut
				)
			);
			// 丸縮小アニメーション
			mAppearingAnimation.Add(
				2300 / (float)mAppearingAnimDuration,
				2800 / (float)mAppearingAnimDuration,
				new Animation(
					(double r) => { mWatchMask.ClippingRadius = r; },
					maxRadius,
					maskHeight / 2.0,
					Easing.CubicInOut
				)
			);

			// In parallel the mask fades linearly from 1 to 0 between 700 and 2800 ms, and is then
			// hidden.
			mAppearingAnimation.Add(
				700 / (float)mAppearingAnimDuration,
				2800 / (float)mAppearingAnimDuration,
				new Animation(
					(double o) => { mWatchMask.Opacity = o; },
					1.0,
					0.0,
					null,
					() =>
					{
						mWatchMask.Opacity = 0;
						mWatchMask.IsVisible = false;
					}
				)
			);

			// The card adds its own watch animations onto the same timeline with the same
			// duration.
			mWorldTimeCard.AddWatchAnimations(mAppearingAnimation, mAppearingAnimDuration);
		}

		#endregion
	}
}
