/*
 * Home-screen card that shows the current watch's name, a button that opens the guide for that
 * watch, and a balloon with a pointer image and a line above it. The text and visibility depend on
 * whether the watch is a ConnectingWatch. OnAppearingStarted fills in the text and either switches
 * the watch view mode at once or hides the elements for a first-show animation. LayoutContents
 * places everything relative to the watch body, InitTransitionAnimations queues fades on one
 * shared timeline, and OnTransitionAnimationFinished forces the end state. Watch is read from the
 * provider on every access, so each method sees the provider's current watch.
 */
using System;
using Xamarin.Forms;
using ObvaLix.Resx;
using DORDARIO_Lib;
using BraroVex;


namespace ObvaLix
{
	internal class HomeGuideCardQXUS9 : CardItem
	{
		/// <summary>
		/// Owner's Navigation pushes the guide page when the button is clicked.
		/// </summary>
		readonly GarrezoAppPage Owner;

		// 登録上限まで登録されている状態 or 登録無しで起動した場合のみ非null
		readonly IWatchProvider mWatchProvider;

		static readonly Color WATCH_NAME_TEXT_COLOR = Color.White;

		// ウォッチ名
		DordarioLabel mWatchNameLabel;

		HomeGuideUsageButton mShowGuideButton;

		// テキスト下部の吹き出し
		DordarioBalloonView mBalloonView;
		// 吹き出しの矢印
		DordarioImage mPopPointer;
		// 吹き出しの線
		DordarioAnimatableImage mPopLine;


		/// <summary>
		/// Null when no provider was given; otherwise the provider's watch at the time of the call.
		/// </summary>
		IWatch Watch => (mWatchProvider != null) ? mWatchProvider.GetWatch() : null;

		/// <summary>
		/// Postconnect only for a ConnectingWatch; any other watch, including null, gives
		/// Preconnect.
		/// </summary>
		WatchView.WatchMode CurrentWatchMode => (Watch is ConnectingWatch) ? WatchView.WatchMode.DordarioMenu_GuideTop_Postconnect : WatchView.WatchMode.DordarioMenu_GuideTop_Preconnect;

		public HomeGuideCardQXUS9(GarrezoAppPage owner, IWatchProvider watchProvider)
		{
			Owner = owner;
			mWatchProvider = watchProvider;
			TabTitle = AppResources.guide_a;

			DordarioTheme g_Theme = App.Model.AppTheme();

			SwipeAnimDuration = 400;
			// The appear animations give their start and end as milliseconds divided by this
			// value, so 1700 is the length of the whole show timeline.
			PageShowAnimDuration = 1700;
			PageHideAnimDuration = 300;

			mWatchNameLabel = new DordarioLabel
			{
				AutomationId = "ATLabel_Nickname",
				Text = "",
				TextColor = WATCH_NAME_TEXT_COLOR,
				FontSize = 14,
				HorizontalTextAlignment = TextAlignment.Center
			};
			Elements.Add(new CardItemElement { View = mWatchNameLabel });

			mShowGuideButton = new HomeGuideUsageButton(AppResources.view_guide)
			{
				AutomationId="ATButton_Guide"
			};
			mShowGuideButton.Clicked += MShowGuideButton_Clicked;
			Elements.Add(new CardItemElement { View = mShowGuideButton });


			mBalloonView = new DordarioBalloonView();
			Elements.Add(new CardItemElement { View = mBalloonView });

			mPopPointer = new DordarioImage
			{
				Source = "cmn_figure_attention_connect_animetarget",
			};
			Elements.Add(new CardItemElement { View = mPopPointer });

			mPopLine = new DordarioAnimatableImage(1, 53)
			{
				BackgroundColor = g_Theme.GetBackgroundColor(AppTheme.COLOR_GUIDE_BALLOON_TITLE),
			};
			Elements.Add(new CardItemElement { View = mPopLine });
		}

		public override void OnAppearingStarted(bool isPageTransition = false)
		{
			DORDARIO_Lib.Log.Debug("", "HomeGuideCardQXUS9.OnAppearingStarted({0})", isPageTransition);

			base.OnAppearingStarted(isPageTransition);

			// Elements hidden here become visible again in InitTransitionAnimations or
			// OnTransitionAnimationFinished.
			if (isPageTransition)
			{
				// ページ遷移によるアニメーション用に、即時に形態切り替えしておく
				CardNavigation.WatchView.ChangeDordarioMenuMode(CurrentWatchMode);
			}
			else
			{
				// 初めての表示用アニメーション。最初に最小状態にしておく
				mBalloonView.Opacity = 0.0;
				mPopPointer.Opacity = 0.0;
				mPopLine.Opacity = 0.0;
				mShowGuideButton.IsVisible = false;
				mShowGuideButton.Opacity = 0.0;
				mWatchNameLabel.IsVisible = false;
				mWatchNameLabel.Opacity = 0.0;
			}

			// The pointer is hidden only for a ConnectingWatch, and the show animation and the
			// finished state follow the same rule.
			mPopPointer.IsVisible = !(Watch is ConnectingWatch);

			String watchName = "";
			// RegisteredWatch is tested first. Any other type falls back to the short model name,
			// and no watch leaves the label empty.
			if (Watch != null)
			{
				// ニックネームがある場合はそちらを表示
				if (Watch is RegisteredWatch)
				{
					watchName = ((RegisteredWatch)Watch).NickName;
				}
				else if (Watch is ConnectingWatch)
				{
					watchName = ((ConnectingWatch)Watch).NickName;
				}
				else
				{
					watchName = WatchUtils.GetShortModelName(Watch.WatchModel);
				}
			}
			mWatchNameLabel.Text = watchName;


			string balloonTitle, balloonMessage;
			// A ConnectingWatch gets a message with no title. Every other case, including null,
			// gets the hold-button title and prompt.
			if (Watch is ConnectingWatch)
			{
				balloonTitle = null;
				balloonMessage = AppResources.main_191224_01;
			}
			else
			{
				balloonTitle = AppResources.hold_25_s;
				balloonMessage = AppResources.hold_down_the_connect_button_and_connect_to_the_watch_c;
			}

			mBalloonView.Title = balloonTitle;
			mBalloonView.Message = balloonMessage;
			// Runs after both Title and Message are set, so the layout uses the new text.
			mBalloonView.UpdateLayout();

		}

		public override void LayoutContents(double parentWidth ,double parentHeight)
		{
			base.LayoutContents(parentWidth ,parentHeight);

			// メイン画像
			double setImgWidth = CardNavigation.WatchView.BODY_WIDTH;
			double setImgHeight = CardNavigation.WatchView.BODY_HEIGHT;
			double setImgCenterX = parentWidth / 2;
			// The watch body is centred horizontally with its centre at 44% of the height; for
			// example, parentHeight 700 puts the centre at 308.
			double setImgCenterY = parentHeight * 0.44;
			WatchBounds = new Rectangle(setImgCenterX - setImgWidth / 2, setImgCenterY - setImgHeight / 2, setImgWidth, setImgHeight);

			// Full-width strip at 72 plus the status bar height, as tall as the font size plus 10
			// (24 for size 14).
			FindElement(mWatchNameLabel).Bounds = new Rectangle(0, 72 + DordarioViewConstants.STATUS_BAR_HEIGHT, parentWidth, mWatchNameLabel.FontSize   + 10);

			//吹き出し表示
			Rectangle balloonRect = new Rectangle(setImgCenterX - 130, setImgCenterY + 116, 260, 78);
			FindElement(mBalloonView).Bounds = balloonRect;

			// 吹き出し縦のクリップ
			double popLineWidth = mPopLine.DisplayingWidth;
			double popLineHeight = mPopLine.DisplayingHeight;

			// The line sits 106.5 right of the centre, and its bottom edge touches the balloon's
			// top.
			Rectangle popLineRect = new Rectangle(setImgCenterX + 104 + 2.5, balloonRect.Y - popLineHeight, popLineWidth, popLineHeight);
			FindElement(mPopLine).Bounds = popLineRect;
		
			// 吹き出しポインタ
			Rectangle popPointerRect = new Rectangle(setImgCenterX + 76 + 1, balloonRect.Y - 83 - 1, 60, 60);
			FindElement(mPopPointer).Bounds = popPointerRect;


			// ボタン
			bool is16_9 = App.ScreenType == App.AppScreenType.ScreenType16_9;

			// Uses the button's current rendered size, so buttonX centres whatever size it has
			// now.
			double btnWidth = mShowGuideButton.Width;
			double btnHeight = mShowGuideButton.Height;
			double buttonX = (parentWidth - btnWidth) / 2;
			// タブの真上に配置
			double buttonY = parentHeight - CardNavigationControl.TAB_HEIGHT - (is16_9 ? 40 : 10) - mShowGuideButton.OffsetBottom;
			FindElement(mShowGuideButton).Bounds = new Rectangle(buttonX, buttonY, btnWidth, btnHeight);
		}

		protected override void DisposeItem()
		{
			mWatchNameLabel = null;
			// The handler is removed before the reference is dropped so the button no longer calls
			// back into this card.
			mShowGuideButton.Clicked -= MShowGuideButton_Clicked;
			mShowGuideButton = null;

			mBalloonView = null;
			mPopPointer = null;
			mPopLine = null;

			base.DisposeItem();
		}


		public override void InitTransitionAnimations(bool willAppear, bool aAnimate )
		{
			DORDARIO_Lib.Log.Debug("", "HomeGuideCardQXUS9.InitTransitionAnimations({0}, {1})", willAppear, aAnimate);

			base.InitTransitionAnimations(willAppear, aAnimate);

			if (willAppear)
			{
				if (aAnimate)
				{
					WatchView watchView = CardNavigation.WatchView;
					
					CardAnimation watchViewFadeAnime = new CardAnimation(
						0.0, 400.0 / PageShowAnimDuration,
						(o) =>
						{
							watchView.FadeDordarioMenuMode(CurrentWatchMode, o);
						}, 0.0, 1.0
					);
					AddPageCardAnimation(watchViewFadeAnime);

					if (!(Watch is ConnectingWatch))
					{
						// ---------------- 吹き出し矢印、吹き出し線 ----------------
						// 初期状態にしておく
						mPopPointer.Opacity = 0.0;

						CardAnimation popPointerOpacityAnime = new CardAnimation(
							500.0 / PageShowAnimDuration, 1300.0 / PageShowAnimDuration,
							(o) =>
							{
								mPopPointer.Opacity = o;
							}, 0.0, 1.0
						);
						AddPageCardAnimation(popPointerOpacityAnime);

						// The pointer grows from 90% to full size with CubicOut while it fades in.
						double popPointerScaleOrg = 0.9;
						mPopPointer.Scale = popPointerScaleOrg;

						CardAnimation popPointerScaleAnime = new CardAnimation(
							500.0 / PageShowAnimDuration, 1300.0 / PageShowAnimDuration,
							(s) =>
							{
								mPopPointer.Scale = s;
							}, popPointerScaleOrg, 1, Easing.CubicOut
						);
						AddPageCardAnimation(popPointerScaleAnime);
					}


					// ---------------- テキスト、ボタン  ----------------

					mWatchNameLabel.IsVisible = true;
					mShowGuideButton.IsVisible = true;

					CardAnimation watchNameFadeInAnime = new CardAnimation(
						500.0 / PageShowAnimDuration, 900.0 / PageShowAnimDuration,
						(o) =>
						{
							mWatchNameLabel.Opacity = o;
							mShowGuideButton.Opacity = o;
						}, 0.0, 1.0
					);
					AddPageCardAnimation(watchNameFadeInAnime);

					// For a ConnectingWatch the line stays hidden and has no animation.
					if (Watch is ConnectingWatch)
					{
						mPopLine.Opacity = 0.0;
					}
					else
					{
						// ---------------- 吹き出し線 ----------------
						CardAnimation popLineOpacityAnime = new CardAnimation(
							1000.0 / PageShowAnimDuration, 1400.0 / PageShowAnimDuration,
							(o) =>
							{
								mPopLine.Opacity = o;
							}, 0.0, 1.0
						);
						AddPageCardAnimation(popLineOpacityAnime);

						// The visible part of the line grows from 10% of its height to full; a
						// height of 53 starts at 5.3.
						double popLineClipStart1 = mPopLine.Height * 0.1;
						mPopLine.ClippingRect = new Rectangle(0.0, 0.0, mPopLine.Width, popLineClipStart1);

						CardAnimation popLineClipAnime = new CardAnimation(
							1000.0 / PageShowAnimDuration, 1400.0 / PageShowAnimDuration,
							(h) =>
							{
								mPopLine.ClippingRect = new Rectangle(0.0, 0.0, mPopLine.Width, h);
							}, popLineClipStart1, mPopLine.Height, Easing.CubicOut
						);
						AddPageCardAnimation(popLineClipAnime);
					}

					// ---------------- 吹き出し  ----------------
					CardAnimation balloonFadeAnime = new CardAnimation(
						1300.0 / PageShowAnimDuration, 1700.0 / PageShowAnimDuration,
						(o) =>
						{
							mBalloonView.Opacity = o;
						}, 0.0, 1.0
					);
					AddPageCardAnimation(balloonFadeAnime);
				}
			}
			else
			{
				if (aAnimate)
				{
					// The current opacities are captured so that Math.Min below never raises an
					// element above where it was; for example, a pointer already at 0 stays 0.
					double balloonOpacity = mBalloonView.Opacity;
					double pointerOpacity = mPopPointer.Opacity;
					double lineOpacity = mPopLine.Opacity;

					// Spans the whole 0–1 range with the value running from 1 to 0, so all
					// elements fade out together.
					CardAnimation watchViewFadeAnime = new CardAnimation(
						0.0, 1.0,
						(o) =>
						{
							mBalloonView.Opacity = Math.Min(balloonOpacity, o);
							mPopPointer.Opacity = Math.Min(pointerOpacity, o);
							// For a ConnectingWatch the line's opacity is left unchanged.
							if (!(Watch is ConnectingWatch))
							{
								mPopLine.Opacity = Math.Min(lineOpacity, o);
							}
							mWatchNameLabel.Opacity = o;

							mShowGuideButton.Opacity = o;
						}, 1.0, 0.0
					);
					AddPageCardAnimation(watchViewFadeAnime);
				}
			}
		}


		public override void OnTransitionAnimationFinished(bool willAppear)
		{
			DORDARIO_Lib.Log.Debug("", "HomeGuideCardQXUS9.OnTransitionAnimationFinished({0})", willAppear);

			base.OnTransitionAnimationFinished(willAppear);

			// The end state is set whether or not the animations ran, and the line's clip is reset
			// to its full size.
			if (willAppear)
			{
				mShowGuideButton.IsVisible = true;
				mWatchNameLabel.IsVisible = true;

				mShowGuideButton.Opacity = 1.0;
				mWatchNameLabel.Opacity = 1.0;

				mBalloonView.Opacity = 1.0;
				mPopPointer.Opacity = (Watch is ConnectingWatch) ? 0.0 : 1.0;
				mPopLine.Opacity = (Watch is ConnectingWatch) ? 0.0 : 1.0;
				mPopLine.ClippingRect = new Rectangle(0, 0, mPopLine.Width, mPopLine.Height);

				// ここでフェード幕を開けて、ガイド中に中央クルクルがフェードアウトで消えれるようにしておく
				CardNavigation.WatchView.ChangeDordarioMenuMode(CurrentWatchMode);
			}
			else
			{
				// Only opacity is zeroed; IsVisible is left as it was.
				mShowGuideButton.Opacity = 0.0;
				mWatchNameLabel.Opacity = 0.0;
				mBalloonView.Opacity = 0.0;
				mPopPointer.Opacity = 0.0;
				mPopLine.Opacity = 0.0;
			}
		}



		/// <summary>
		/// Opens the guide category page for the current Watch, which may be null.
		/// </summary>
		void MShowGuideButton_Clicked(object sender, EventArgs e)
		{
			// ガイドに遷移
			Owner.Navigation.Push(GuideCategoryPage.Create(Watch));
		}

	}
}
