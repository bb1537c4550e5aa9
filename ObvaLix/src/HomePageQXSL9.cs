/*
 * Runs the home screen for this watch model: it builds a guide card, a world time card and a
 * utility card, and plays a box-opening animation over the world time card when the page appears
 * already connected. OnAppearingStarted resets the card index after returning from ConnectingPage
 * and refreshes the view; if the view reports a connection while the world time card is shown, it
 * drops the dial appearing animation, locks interaction and calls PrepareConnectedAnimation.
 * OnAppearingFinished then plays whatever mAppearingAnimation holds and restores the clock,
 * battery indicator and interaction when it ends. A Bluetooth-off flag captured on disappearing
 * decides whether the popup appears on the next appearance.
 */
using System.Collections.Generic;

using Xamarin.Forms;

using DORDARIO_Lib;
using BraroVex;
using DordarioEventLogger;

namespace ObvaLix
{
	class HomePageQXSL9 : HomePage
	{
		/// <summary>
		/// Kept in a field as well as in the card list because PrepareConnectedAnimation reads its
		/// WatchBounds and registers its animations through it, and OnAppearingAnimationAborted
		/// notifies it.
		/// </summary>
		private HomeWorldtimeCardQXSL9 mWorldTimeCard;
		/// <summary>
		/// Set from IsBtOffPopup each time the page starts disappearing and read on the next
		/// OnAppearingStarted.
		/// </summary>
		private bool mIsShowBtOffOverlay;

		protected override string ScreenNameForAnalytics { get { return ObvaLix.Resx.AppResources.sr_garrezo_home; } }
		protected override string BackgroundSourceName { get { return "qx_st8_bg"; } }

		#region CardNavigation

		protected override List<CardItem> CreateCardItems()
		{
			// Created before the list so the field is set by the time the list is built; it sits
			// second in the list.
			mWorldTimeCard = new HomeWorldtimeCardQXSL9(this, this);

			var cards = new List<CardItem>();
			cards.Add(new HomeGuideCardQXSL9(this, this));
			cards.Add(mWorldTimeCard);
			cards.Add(new HomeUtilityCardQXSL9(this));
			return cards;
		}

		protected override CardNavigationControl CreateNavigationControl(GarrezoAppPage owner, IWatchProvider watchProvider, string backgroundImage, IList<CardItem> cardItems, uint defaultItemIndex = 0)
		{
			return new CardNavigationControlQXSL9(owner, watchProvider, backgroundImage, cardItems, defaultItemIndex);
		}

		#endregion


		/// <summary>
		/// Reset to true on every disappearing, so the Bluetooth popup check runs at most once per
		/// appearance.
		/// </summary>
		private bool mIsFirstTime = true;

		public HomePageQXSL9(IWatch watch, bool isNewWatch) : base(watch, isNewWatch)
		{
		}

		protected override void OnAppearingStarted()
		{
			Log.Debug("", "HomePageQXSL9.OnAppearingStarted()");
			base.OnAppearingStarted();

			// ConnectingPageから戻ってきた場合には、表示するカードを初期位置に戻す
			if (Navigation.PageAt(Navigation.CountPages - 1) is ConnectingPage)
			{
				CardNavigation.SetCardIndex(DefaultCardIndex, false);
			}

			// The returned flag is used as the connection state that decides below whether the
			// connected animation is prepared.
			bool isConnected = InnerUpdateView();
			CardNavigation.OnAppearingStarted();

			if (CardNavigation.CurrentCard is HomeWorldtimeCardQXSL9)
			{
				// 接続した場合は、接続演出を行う
				if (isConnected)
				{
					// 文字盤を表示するアニメは無効とする
					if (mAppearingAnimName != null)
					{
						// The name is cleared so nothing later treats the aborted dial animation
						// as still running.
						AbortAnimation(mAppearingAnimName);
						mAppearingAnimName = null;
					}
					// Stays off until the completion callback in OnAppearingFinished, or
					// OnAppearingAnimationAborted, turns it back on.
					Navigation.IsUserInteractionEnable = false;

					PrepareConnectedAnimation();
				}
			}
			// 最初に表示されたときのみ、「BTをONにしてください」 を表示する
			if (mIsShowBtOffOverlay && mIsFirstTime)
			{
				mIsFirstTime = false;

				App.Model.ShowBluetoothOffPopupIfNeed();
			}
		}

		protected override void OnAppearingFinished()
		{
			Log.Debug("", "HomePageQXSL9.OnAppearingFinished()");
			base.OnAppearingFinished();

			// ConnectingPageから表示を戻って来たときでも、
			// アイコン表示を、もう一度、初期化する。
			// これは、ブログラムでの表示切り替えがうまくいかないため。
			UpdateNavigationBar();

			CardNavigation.OnAppearingFinished();

			// 文字盤の表示アニメ中
			if (mAppearingAnimation != null)
			{
				Navigation.IsUserInteractionEnable = false;
				CardNavigation.StopClockUpdater();
				// The clock updater stays stopped while the animation runs. The completion
				// callback clears the animation fields, restarts the battery indicator and clock,
				// re-enables interaction and removes the mask from the layout.
				mAppearingAnimName = StartAnimation(mAppearingAnimation,
													mAppearingAnimDuration,
													null,
													delegate {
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
													},
													30);
			}
			else
			{
				// No pending animation, so the clock, battery indicator and interaction start at
				// once.
				CardNavigation.StartClockUpdater();
				StartBatteryIndicatorAnimation();
				Navigation.IsUserInteractionEnable = true;
			}
		}

		/// <summary>
		/// Restores what the completion callback would have left. It removes the mask, makes the
		/// watch view fully opaque again after PrepareConnectedAnimation set it to 0, re-enables
		/// interaction and lets the world time card reset its part.
		/// </summary>
		protected override void OnAppearingAnimationAborted()
		{
			Log.Debug("", "HomePageQXSL9.OnAppearingAnimationAborted()");

			// 文字盤の表示アニメ中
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
				mWorldTimeCard.OnAppearingAnimationAborted();
			}
		}

		protected override void OnDisappearingStarted()
		{
			Log.Debug("", "HomePageQXSL9.OnDisappearingStarted()");
			mIsShowBtOffOverlay = IsBtOffPopup();
			mIsFirstTime = true;

			base.OnDisappearingStarted();
		}


		/// <summary>
		/// Builds a 3000 ms animation whose segments are given as fractions of that duration. For
		/// example, 700f/3000 ≈ 0.233 to 1500f/3000 = 0.5 opens the mask from radius 0.1 to 90. A
		/// second segment, 2300–2800 ms, widens it from 90 to half the body height, while the mask
		/// fades from 1 to 0 over 700–2800 ms.
		/// </summary>
		protected override void PrepareConnectedAnimation()
		{
			mAppearingAnimation = new Animation();
			mAppearingAnimDuration = 3000;

			Rectangle boxArea = mWorldTimeCard.WatchBounds;
			double width = CardNavigation.WatchView.BODY_WIDTH;
			double height = CardNavigation.WatchView.BODY_HEIGHT;

			// QX-SL9 箱のマスクの設定
			mWatchMask = new DordarioAnimatableImage(width, height) {
				Source = "qx_sl9_watch_bg",
				ClippingRadius = 0.1
			};
			AbsoluteLayout.SetLayoutFlags(mWatchMask, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(mWatchMask, boxArea);

			var absoluteLayout = Content as AbsoluteLayout;
			absoluteLayout.Children.Add(mWatchMask);

			// 文字盤を非表示にしておく
			WatchView watch = CardNavigation.WatchView;
			watch.Opacity = 0;

			// Captured by the first segment so the dial is made visible once, on its first tick in
			// the opening 10 ms, not on every tick.
			bool isWatchLayedOut = false;

			// マスクの拡大に合わせて、文字盤を表示する
			mAppearingAnimation.Add(0,
									10f / mAppearingAnimDuration,
									new Animation(
										(p) => {
											if (!isWatchLayedOut)
											{
												isWatchLayedOut = true;
												watch.Opacity = 1;
											}
										},
										0,
										1));

			// 箱→上下にめくれる
			double openRadius = 90;
			mAppearingAnimation.Add(700f / mAppearingAnimDuration,
									1500f / mAppearingAnimDuration,
									new Animation(
										(r) => mWatchMask.ClippingRadius = r,
										0.1,
										openRadius,
										Easing.CubicOut));
			mAppearingAnimation.Add(2300f / mAppearingAnimDuration,
									2800f / mAppearingAnimDuration,
									new Animation(
										(r) => mWatchMask.ClippingRadius = r,
										openRadius,
										height / 2,
										Easing.CubicInOut));

			// 文字盤の表示を開始をして、宙を開けることに、マスクの表示を消していく
			mAppearingAnimation.Add(700f / mAppearingAnimDuration,
									2800f / mAppearingAnimDuration,
									new Animation(
										(o) => mWatchMask.Opacity = o,
										1,
										0,
										null,
										() =>
										{
											// Pins the final values and hides the mask; the
											// completion callback in OnAppearingFinished then
											// removes it from the layout.
											mWatchMask.Opacity = 0;
											mWatchMask.IsVisible = false;
										}));

			// 世界時間のテロップやコンテンツのアニメーションを登録する
			mWorldTimeCard.AddWatchAnimations(mAppearingAnimation, mAppearingAnimDuration);
		}
	}
}
