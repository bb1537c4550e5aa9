/*
 * Drives the home card that prompts the user to connect a QX-SV3 watch. It shows a nickname label,
 * a guide button, an instruction balloon, a target pointer and a connector line, each registered
 * as a card element. The connection state is read from the watch provider on every access, and it
 * picks the watch drawing mode, the balloon text and whether the pointer shows. OnAppearingStarted
 * sets the texts and initial visibility. LayoutContents places everything around a watch centred
 * at 44% of the height, InitTransitionAnimations schedules fades on a 1.7 s timeline, and
 * OnTransitionAnimationFinished forces the end state. DisposeItem unhooks the button handler and
 * drops the views.
 */
using BraroVex;
using System;
using Xamarin.Forms;
using DORDARIO_Lib;
using SkiaSharp;
using DordarioEventLogger;

namespace ObvaLix {
	/// <summary>
	/// QX-SV3 ホームに出す接続確認カード
	/// </summary>
	class HomeGuideCardQXSV3 : CardItem {
		static readonly Color WATCH_NAME_TEXT_COLOR = Color.White;

		readonly GarrezoAppPage Owner;
		readonly IWatchProvider mWatchProvider;

		DordarioLabel mWatchNameLabel;
		HomeGuideUsageButton mShowGuideButton;
		DordarioBalloonView mBalloonView;
		DordarioImage mPopPointer;
		DordarioAnimatableImage mPopLine;

		IWatch Watch {
			get {
				// Returns null when no provider was given, so every connection check below treats
				// that case as not connecting.
				if (mWatchProvider != null) {
					return mWatchProvider.GetWatch();
				} else {
					return null;
				}
			}
		}

		WatchView.WatchMode CurrentWatchMode {
			get {
				// A connecting watch gets the post-connect menu mode; a registered watch, any
				// other watch or a null watch gets the pre-connect mode.
				if (Watch is ConnectingWatch) {
					return WatchView.WatchMode.DordarioMenu_GuideTop_Postconnect;
				} else {
					return WatchView.WatchMode.DordarioMenu_GuideTop_Preconnect;
				}
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public HomeGuideCardQXSV3(GarrezoAppPage owner, IWatchProvider watchProvider) {
			Owner = owner;
			mWatchProvider = watchProvider;

			TabTitle = Resx.AppResources.guide_a;

			var theme = App.Model.AppTheme();

			// アニメーション定数の初期化
			SwipeAnimDuration = 400;	// ジェスチャアニメーション時間（Millis）
			// The 1700 ms show timeline is the base for the animation windows below, which are
			// expressed as fractions of it.
			PageShowAnimDuration = 1700;	// ページ表示アニメーション時間（Millis）
			PageHideAnimDuration = 300;	// ページ消去アニメーション時間（Millis）

			// 要素の初期化
			mWatchNameLabel = new DordarioLabel {
				AutomationId = "ATLabel_Nickname",
				Text = "",
				TextColor = WATCH_NAME_TEXT_COLOR,
				FontSize = 14,
				HorizontalTextAlignment = TextAlignment.Center,
			};
			Elements.Add(new CardItemElement { View = mWatchNameLabel });

			mShowGuideButton = new HomeGuideUsageButton(Resx.AppResources.view_guide) {
				AutomationId = "ATButton_Guide",
			};
			// Subscribed here and removed in DisposeItem, which unhooks it before dropping the
			// button.
			mShowGuideButton.Clicked += MShowGuideButton_Clicked;
			Elements.Add(new CardItemElement { View = mShowGuideButton });

			mBalloonView = new DordarioBalloonView();
			Elements.Add(new CardItemElement { View = mBalloonView });

			mPopPointer = new DordarioImage { Source = "cmn_figure_attention_connect_animetarget" };
			Elements.Add(new CardItemElement { View = mPopPointer });

			mPopLine = new DordarioAnimatableImage(60, 75) { Source = "cmn_figure_attention_disconnect" };
			Elements.Add(new CardItemElement { View = mPopLine });
		}

		/// <summary>
		/// レイアウト処理を追加
		/// 時計や時計接続ボタンは共通機能なので、共通機能のアニメーション制御フローに統合している
		/// </summary>
		/// <param name="isPageTransition">ページ遷移からの指示かどうか</param>
		public override void OnAppearingStarted(bool isPageTransition = false) {
			Log.Debug("", "HomeGuideCardQXSV3.OnAppearingStarted({0})", isPageTransition);

			// The base runs first. After it, a page transition only switches the watch mode, while
			// any other appearance hides the balloon, pointer, line, button and label at opacity 0
			// until the transition code reveals them.
			base.OnAppearingStarted(isPageTransition);

			// アニメーション制御ではないので、表示状態を個別に設定
			if (isPageTransition) {
				// ページ遷移しているので、時計は現在のカードで設定するモードで前表示
				CardNavigation.WatchView.ChangeDordarioMenuMode(CurrentWatchMode);
			} else {
				// 時計の自動接続トライ中は時計や矢印オブジェクトを最初から表示しない
				mBalloonView.Opacity = 0;
				mPopPointer.Opacity = 0;
				mPopLine.Opacity = 0;
				mShowGuideButton.IsVisible = false;
				mShowGuideButton.Opacity = 0;
				mWatchNameLabel.IsVisible = false;
				mWatchNameLabel.Opacity = 0;
			}

			// ターゲットマークの表示は接続状態で決める
			mPopPointer.IsVisible = !(Watch is ConnectingWatch);

			// A registered or connecting watch shows its nickname, any other watch shows its short
			// model name, and no watch leaves the label empty.
			var nickname = string.Empty;
			if (Watch != null) {
				if (Watch is RegisteredWatch) {
					nickname = ((RegisteredWatch)Watch).NickName;
				} else if (Watch is ConnectingWatch) {
					nickname = ((ConnectingWatch)Watch).NickName;
				} else {
					nickname = WatchUtils.GetShortModelName(Watch.WatchModel);
				}
			}
			mWatchNameLabel.Text = nickname;

			// 吹き出しのタイトルと説明も設定
			string title;
			string message;
			if (Watch is ConnectingWatch) {
				title = Resx.AppResources.shortpress;
				message = Resx.AppResources.to_cancel_the_connection_please_press_connect_button;
			} else {
				title = Resx.AppResources.hold_35_s;
				message = Resx.AppResources.to_connect_please_push_this_button_on_the_watch;
			}
			mBalloonView.Title = title;
			mBalloonView.Message = message;
			mBalloonView.UpdateLayout();
		}

		/// <summary>
		/// Bounds情報からレイアウトする
		/// </summary>
		public override void LayoutContents(double parentWidth, double parentHeight) {
			base.LayoutContents(parentWidth, parentHeight);

			// 接続状態を示す時計（画像や使用も含む）はホームに固定
			var watchWidth = CardNavigation.WatchView.BODY_WIDTH;
			var watchHeight = CardNavigation.WatchView.BODY_HEIGHT;
			var watchPosX = parentWidth / 2;
			// The watch centre sits mid-width and at 44% of the height; e.g. a parentHeight of 700
			// puts it at Y 308.
			var watchPosY = parentHeight * 0.44;

			WatchBounds = new Rectangle(
				watchPosX - watchWidth / 2,
				watchPosY - watchHeight / 2,
				watchWidth,
				watchHeight
			);

			// ニックネーム（時計のモデル名）は画面上部に固定
			var watchNameHeight = mWatchNameLabel.FontSize + 10;
			// The nickname row spans the full width, is 24 high for font size 14, and sits 72
			// below the status bar.
			FindElement(mWatchNameLabel).Bounds = new Rectangle(
				0,
				72 + DordarioViewConstants.STATUS_BAR_HEIGHT,
				parentWidth,
				watchNameHeight
			);

			// 吹き出しはXがコード位置、Yが吹き出しの上端になるように接線位置を決める
			var balloonRect = new Rectangle(
				watchPosX - 130,
				watchPosY + 116,
				260,
				78
			);
			// The 260×78 balloon is centred on the watch X; e.g. with a watch centre Y of 308, its
			// top is at 424.
			FindElement(mBalloonView).Bounds = balloonRect;

			// 接続解除の吹き出しコードはサイズをアニメーション制御でずらす
			var lineRect = new Rectangle(
				balloonRect.X,
				balloonRect.Y - mPopLine.DisplayingHeight,
				mPopLine.DisplayingWidth,
				mPopLine.DisplayingHeight
			);
			// The line sits directly on top of the balloon, left-aligned with it, and takes its
			// size from the line's displaying dimensions.
			FindElement(mPopLine).Bounds = lineRect;

			// 接続解除の吹き出しターゲットはサイズはアニメーション制御しない
			var popPointerRect = new Rectangle(
				lineRect.X,
				lineRect.Y,
				60,
				60
			);
			// The 60×60 pointer shares the line's top-left corner.
			FindElement(mPopPointer).Bounds = popPointerRect;

			// ガイドを見るボタン
			var is16_9 = App.ScreenType == App.AppScreenType.ScreenType16_9;
			var buttonWidth = mShowGuideButton.Width;
			var buttonHeight = mShowGuideButton.Height;
			var buttonPosX = (parentWidth - buttonWidth) / 2;
			// The button is horizontally centred, and its top is the tab height plus 40 (16:9
			// screens) or 10 (other screens) above the bottom, less its bottom offset.
			var buttonPosY = parentHeight - CardNavigationControl.TAB_HEIGHT - (is16_9 ? 40 : 10) - mShowGuideButton.OffsetBottom;
			FindElement(mShowGuideButton).Bounds = new Rectangle(buttonPosX, buttonPosY, buttonWidth, buttonHeight);
		}

		protected override void DisposeItem() {
			mWatchNameLabel = null;
			// Unhooking before nulling the button means the button's Clicked list no longer holds
			// this card.
			mShowGuideButton.Clicked -= MShowGuideButton_Clicked;
			mShowGuideButton = null;
			mBalloonView = null;
			mPopPointer = null;
			mPopLine = null;

			base.DisposeItem();
		}

		// 画面遷移のアニメーション
		public override void InitTransitionAnimations(bool willAppear, bool aAnimate) {
			Log.Debug("", "HomeGuideCardQXSV3.InitTransitionAnimations({0}, {1})", willAppear, aAnimate);

			base.InitTransitionAnimations(willAppear, aAnimate);

			if (willAppear && aAnimate) {
				// 時計
				// 0.0s - 0.4s　フェードイン表示
				var watchView = CardNavigation.WatchView;
				// Windows are fractions of PageShowAnimDuration: from 0 to 400/1700 ≈ 0.235 the
				// watch mode fades in.
				AddPageCardAnimation(new CardAnimation(0, 400.0 / PageShowAnimDuration,
					(progress) => { watchView.FadeDordarioMenuMode(CurrentWatchMode, progress); }, 0.0, 1.0));

				// 対象時計Connecting以前アニメーション
				if (!(Watch is ConnectingWatch)) {
					// 吹き出しターゲット(白い丸) フェードイン表示
					// 0.5s - 1.3s　小さい状態からフェードイン表示、元の大きさに移行
					mPopPointer.Opacity = 0;
					// Only when the watch is not connecting, the pointer fades in and grows from
					// 90% to 100% between 500/1700 ≈ 0.29 and 1300/1700 ≈ 0.76.
					AddPageCardAnimation(new CardAnimation(500.0 / PageShowAnimDuration, 1300.0 / PageShowAnimDuration,
						(progress) => { mPopPointer.Opacity = progress; }, 0.0, 1.0));
					// 吹き出しターゲット(白い丸) 大きさ遷移90% → 100%
					var scaleBegin = 0.90;
					mPopPointer.Scale = scaleBegin;
					AddPageCardAnimation(new CardAnimation(
						500.0 / PageShowAnimDuration, 1300.0 / PageShowAnimDuration,
					    (progress) => { mPopPointer.Scale = progress; }, scaleBegin, 1.0, Easing.CubicOut));
				}

				// ガイドボタン　表示
				// 0.5s - 0.9s　フェードイン表示
				mWatchNameLabel.IsVisible = true;
				// Both are made visible before they fade in, because OnAppearingStarted may have
				// hidden them.
				mShowGuideButton.IsVisible = true;
				AddPageCardAnimation(new CardAnimation(500.0 / PageShowAnimDuration, 900.0 / PageShowAnimDuration,
					(progress) => { mWatchNameLabel.Opacity = progress; mShowGuideButton.Opacity = progress; }, 0.0, 1.0));

				// 吹き出しコード（色つきの）フェードイン表示
				// 1.0s - 1.4s　フェードイン表示
				AddPageCardAnimation(new CardAnimation(1000.0 / PageShowAnimDuration, 1400.0 / PageShowAnimDuration,
					(progress) => { mPopLine.Opacity = progress; }, 0.0, 1.0));
				// 吹き出しコードのサイズ指定を利用
				var popLineShowHeightBegin = mPopLine.Height * 0.1;
				// The line is revealed top-down by growing its clip height from 10% to full
				// between 1.0 s and 1.4 s.
				mPopLine.ClippingRect = new Rectangle(0, 0, mPopLine.Width, popLineShowHeightBegin);
				AddPageCardAnimation(new CardAnimation(1000.0 / PageShowAnimDuration, 1400.0 / PageShowAnimDuration, (progress) => {
					mPopLine.ClippingRect = new Rectangle(0, 0, mPopLine.Width, progress);
				}, popLineShowHeightBegin, mPopLine.Height, Easing.CubicOut));

				// 吹き出し　表示
				// 1.3s - 1.7s　フェードイン表示
				AddPageCardAnimation(new CardAnimation(1300.0 / PageShowAnimDuration, 1700.0 / PageShowAnimDuration,
					(progress) => { mBalloonView.Opacity = progress; }, 0.0, 1.0));
			} else if (!willAppear && aAnimate) {
				// Opacities are captured before hiding so that Math.Min keeps already transparent
				// elements from reappearing as progress runs from 1 to 0; e.g. a pointer at 0
				// stays at 0.
				var balloonOpacity = mBalloonView.Opacity;
				var pointerOpacity = mPopPointer.Opacity;
				var lineOpacity = mPopLine.Opacity;
				AddPageCardAnimation(new CardAnimation(0.0, 1.0,
					(progress) => {
						mBalloonView.Opacity = Math.Min(balloonOpacity, progress);
						mPopPointer.Opacity = Math.Min(pointerOpacity, progress);
						mPopLine.Opacity = Math.Min(lineOpacity, progress);
						mWatchNameLabel.Opacity = progress;
						mShowGuideButton.Opacity = progress;
					}, 1.0, 0.0));
			}
		}

		// 画面遷移の最終処理
		public override void OnTransitionAnimationFinished(bool willAppear) {
			Log.Debug("", "HomeGuideCardQXSV3.OnTransitionAnimationFinished({0})", willAppear);

			base.OnTransitionAnimationFinished(willAppear);

			// Pins every element to its end state: everything is fully shown with the full clip,
			// and the pointer shows only when the watch is not connecting.
			if (willAppear) {
				mShowGuideButton.IsVisible = true;
				mWatchNameLabel.IsVisible = true;
				mShowGuideButton.Opacity = 1.0;
				mWatchNameLabel.Opacity = 1.0;
				mBalloonView.Opacity = 1.0;
				mPopPointer.Opacity = Watch is ConnectingWatch ? 0 : 1;
				mPopLine.Opacity = 1.0;
				mPopLine.ClippingRect = new Rectangle(0, 0, mPopLine.Width, mPopLine.Height);

				// 念のためモードを再度初期値にする
				CardNavigation.WatchView.ChangeDordarioMenuMode(CurrentWatchMode);
			} else {
				mShowGuideButton.Opacity = 0.0;
				mWatchNameLabel.Opacity = 0.0;
				mBalloonView.Opacity = 0.0;
				mPopPointer.Opacity = 0.0;
				mPopLine.Opacity = 0.0;
			}
		}

		// 「つかいかたを見る」ボタンを押した
		void MShowGuideButton_Clicked(object sender, EventArgs e) {
			// Opens the guide category page for the watch current at click time, which is null
			// when there is no provider.
			Owner.Navigation.Push(GuideCategoryPage.Create(Watch));
		}
	}
}
