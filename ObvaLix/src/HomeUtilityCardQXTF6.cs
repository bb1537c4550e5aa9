/*
 * Shows the utility card of the home screen, with Alarm and Timer entries beside the watch image.
 * Each entry is a CaptionView, which ignores input and sits behind the watch, plus a transparent
 * button in front that pushes the alarm list or timer page. LayoutContents places both rows around
 * the vertical center. OnAppearingStarted turns on the buttons and chevrons only for a
 * ConnectingWatch. The transition methods animate the pill backgrounds, the caption fade and the
 * watch menu mode, and OnTransitionAnimationFinished sets their final values directly.
 */
using DordarioEventLogger;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ObvaLix
{
    class HomeUtilityCardQXTF6 : CardItem
	{
		#region フィールド

		/// <summary>
		/// Queried on each appearance to decide whether the entries are enabled.
		/// </summary>
		private readonly IWatchProvider mWatchProvider;

		private CaptionView mAlarmCaptionView;
		private DordarioCompoundControl mAlarmButton;
		private CaptionView mTimerCaptionView;
		private DordarioCompoundControl mTimerButton;		// FindElementでタップ判定ができないためとりあえずのつなぎ

		#endregion

		#region 初期化

		public HomeUtilityCardQXTF6(IWatchProvider watchProvider)
		{
			TabTitle = AppResources.utility_a;

			// アニメーションの時間
			SwipeAnimDuration = 600;
			// Show animation length in ms; the timeline fractions in InitTransitionAnimations are
			// divided by this value.
			PageShowAnimDuration = 700;
			PageHideAnimDuration = 300;

			mWatchProvider = watchProvider;

			{
				mAlarmCaptionView = new CaptionView();
				mAlarmCaptionView.InputTransparent = true;
				mAlarmCaptionView.Caption.AutomationId = "ATLabel_Alarm";
				mAlarmCaptionView.Caption.Text = AppResources.alarm_b;
				// Captions are drawn behind the watch and let taps pass through; the matching
				// button is added in front of the watch.
				Elements.Add(new CardItemElement() { View = mAlarmCaptionView, IsBehindWatch = true });

				this.mAlarmButton = new DordarioCompoundControl
				{
					AutomationId = "ATButton_Alarm",
					BackgroundColor = Color.Transparent
				};

				this.mAlarmButton.Clicked += MAlarmCaptionView_Clicked;
				Elements.Add(new CardItemElement() { View = mAlarmButton, IsBehindWatch = false });
			}

			{
				mTimerCaptionView = new CaptionView();
				mTimerCaptionView.InputTransparent = true;
				mTimerCaptionView.Caption.AutomationId = "ATLabel_Timer";
				mTimerCaptionView.Caption.Text = AppResources.timer_b;
				Elements.Add(new CardItemElement() { View = mTimerCaptionView, IsBehindWatch = true });

				this.mTimerButton = new DordarioCompoundControl
				{
					AutomationId = "ATButton_Timer",
					BackgroundColor = Color.Transparent
				};
				this.mTimerButton.Clicked += MTimerCaptionView_Clicked;
				Elements.Add(new CardItemElement() { View = mTimerButton, IsBehindWatch = false });
			}
		}

		/// <summary>
		/// Pushes a new alarm list page onto the navigation of the page that owns the card
		/// navigation.
		/// </summary>
		private void MAlarmCaptionView_Clicked(object sender, EventArgs e)
		{
			UtilityAlarmListPageQXTF6 page = new UtilityAlarmListPageQXTF6();

			CardNavigation.Owner.Navigation.Push(page);
		}

		private void MTimerCaptionView_Clicked(object sender, EventArgs e)
		{
			UtilityTimerHMSPage page = new UtilityTimerHMSPage();

			CardNavigation.Owner.Navigation.Push(page);
		}

		public override void LayoutContents(double parentWidth, double parentHeight)
		{
			base.LayoutContents(parentWidth, parentHeight);

			double width = CardNavigation.WatchView.BODY_WIDTH;
			double height = CardNavigation.WatchView.BODY_HEIGHT;

			// The watch is centered horizontally at 15% of the parent width and vertically
			// centered. For example, a parent width of 375 and a body width of 150 give X = 56.25
			// - 75 = -18.75.
			WatchBounds = new Rectangle(parentWidth * 0.15 - width / 2, (parentHeight - height) / 2, width, height);

            double centerY = parentHeight / 2;

            // Each row is 100 high, with a 5-unit gap around the center. For a parent height of
            // 600, the alarm row spans 197.5 to 297.5 and the timer row spans 302.5 to 402.5.
            Rectangle rect1 = new Rectangle(0, centerY - 2.5 - 100, parentWidth, 100);
            FindElement(mAlarmCaptionView).Bounds = rect1;
            // The caption needs its row size here, because the chevron and text are placed from
            // the right edge.
            mAlarmCaptionView.LayoutContent(rect1.Width, rect1.Height);

            // The tap area starts at the watch's right edge, so touches on the watch itself are
            // not caught by this button.
            Rectangle rect2 = new Rectangle(WatchBounds.Right, centerY - 2.5 - 100, parentWidth - WatchBounds.Right, 100);
            FindElement(mAlarmButton).Bounds = rect2;

            Rectangle rect3 = new Rectangle(0, centerY + 2.5, parentWidth, 100);
            FindElement(mTimerCaptionView).Bounds = rect3;
            mTimerCaptionView.LayoutContent(rect3.Width, rect3.Height);

            Rectangle rect4 = new Rectangle(WatchBounds.Right, centerY + 2.5, parentWidth - WatchBounds.Right, 100);
            FindElement(mTimerButton).Bounds = rect4;
        }

		public override void OnAppearingStarted(bool isPageTransition = false)
		{
			base.OnAppearingStarted(isPageTransition);

			// On a page transition the watch is switched straight into the utility menu mode.
			if (isPageTransition)
			{
				CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
			}

			// Read by CaptionView.LayoutContent to decide whether the pill background rests in
			// place or is shifted one width to the left.
			mAlarmCaptionView.IsPageTransition = isPageTransition;
			mTimerCaptionView.IsPageTransition = isPageTransition;

			// 接続状態によって右矢印を出すかどうか。
			var lWatch = mWatchProvider.GetWatch();
			// Chevrons and buttons are on only for a ConnectingWatch; any other result, including
			// null, turns both off.
			if (lWatch is ConnectingWatch)
			{
				mAlarmCaptionView.IsDisclosureIconVisible = true;
				mTimerCaptionView.IsDisclosureIconVisible = true;
				this.mAlarmButton.IsEnabled = true;
				this.mTimerButton.IsEnabled = true;
			}
			else
			{
				mAlarmCaptionView.IsDisclosureIconVisible = false;
				mTimerCaptionView.IsDisclosureIconVisible = false;
				this.mAlarmButton.IsEnabled = false;
				this.mTimerButton.IsEnabled = false;
			}
		}

        /// <summary>
        /// Handlers are detached so the buttons no longer reference this card's methods.
        /// </summary>
        protected override void DisposeItem()
        {
            this.mAlarmCaptionView = null;
            this.mTimerCaptionView = null;

            this.mAlarmButton.Clicked -= MAlarmCaptionView_Clicked;
            this.mTimerButton.Clicked -= MTimerCaptionView_Clicked;
            base.DisposeItem();
        }

		#endregion

		#region 遷移アニメーション

		public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
		{
			base.InitTransitionAnimations(willAppear, aAnimate);

			// The same array is captured by every callback below, so both rows animate in step.
			var captionViews = new CaptionView[] { mAlarmCaptionView, mTimerCaptionView };

			if (willAppear)
			{
				// Both rows start fully faded, with the pill off to the left, before the show
				// animation runs.
				foreach (var v in captionViews)
				{
					v.SetFadeAnimationPosition(0);
					v.SetBackgroundAnimationPosition(0);
				}

				// ピル型の背景が下から出てくる
				var background = new CardAnimation(
					0,
					700 / (double)this.PageShowAnimDuration,
					(double position) =>
					{
						foreach (var v in captionViews)
						{
							v.SetBackgroundAnimationPosition(position);
						}
					},
					0,
					1,
					Easing.Linear,
					null,
					() =>
					{
						foreach (var v in captionViews)
						{
							v.SetBackgroundAnimationPosition(1);
						}
					}
				);
				// Pill backgrounds slide in over the whole 700 ms (0 to 1), and captions fade in
				// between 200 and 600 ms (about 0.29 to 0.86). Each completion callback sets the
				// end value.
				this.AddPageCardAnimation(background);

				var fade = new CardAnimation(
					200 / (double)this.PageShowAnimDuration,
					600 / (double)this.PageShowAnimDuration,
					(double position) =>
					{
						foreach (var v in captionViews)
						{
							v.SetFadeAnimationPosition(position);
						}
					},
					0,
					1,
					Easing.Linear,
					null,
					() =>
					{
						foreach (var v in captionViews)
						{
							v.SetFadeAnimationPosition(1);
						}
					}
				);
				this.AddPageCardAnimation(fade);

				// ウォッチをユーティリティーモードに変える
				CardNavigation.WatchView.Prepare4Transition(WatchView.WatchMode.DordarioMenu_Utility);
				// The watch fades into the utility menu mode from 400 ms on, after
				// Prepare4Transition has readied it.
				var animWatchTransition = new CardAnimation(
					400 / (double)this.PageShowAnimDuration,
					800 / (double)this.PageShowAnimDuration,
					(double position) =>
					{
						CardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility, position);
					},
					0,
					1,
					Easing.Linear,
					null,
					() =>
					{
						CardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility, 1);
					}
				);
				this.AddPageCardAnimation(animWatchTransition);
			}
			else
			{
				// On hide, the captions fade from 1 to 0 across the whole hide duration; the pill
				// background is left unchanged.
				var fade = new CardAnimation(
					0,
					1,
					(double position) =>
					{
						foreach (var v in captionViews)
						{
							v.SetFadeAnimationPosition(position);
						}
					},
					1,
					0,
					Easing.Linear,
					null,
					() =>
					{
						foreach (var v in captionViews)
						{
							v.SetFadeAnimationPosition(0);
						}
					}
				);
				this.AddPageCardAnimation(fade);
			}
		}

		public override void OnTransitionAnimationFinished(bool willAppear)
		{
			base.OnTransitionAnimationFinished(willAppear);

			// Sets the end values directly, whatever point the animations reached, and fixes the
			// watch in the utility menu mode.
			if (willAppear)
			{
				var captionViews = new CaptionView[] { mAlarmCaptionView, mTimerCaptionView };
				foreach (var v in captionViews)
				{
					v.SetFadeAnimationPosition(1);
					v.SetBackgroundAnimationPosition(1);
				}
				CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
			}
		}

		#endregion

		#region ○○ユーティリティーテキスト

		/// <summary>
		/// A row view that stacks a translucent black pill background, a right-aligned caption and
		/// a chevron. Whether the chevron is visible decides the caption's position and whether it
		/// fades to full or half opacity.
		/// </summary>
		private class CaptionView : AbsoluteLayout
		{
			#region フィールド

			/// <summary>
			/// The last laid-out width, used as the pill's slide distance in
			/// SetBackgroundAnimationPosition; it is zero until LayoutContent runs.
			/// </summary>
			private double mWidth;
			private bool mIsDisclosureIconVisible = false;

			#endregion

			#region プロパティ

			internal BoxView BackgroundView { get; private set; }
			internal DordarioLabel Caption { get; private set; }
			internal DordarioImage DisclosureIcon { get; private set; }

			internal bool IsDisclosureIconVisible
			{
				set
				{
					// Acts only on a change. A re-layout follows because the caption moves when
					// the chevron appears or disappears.
					if (value != mIsDisclosureIconVisible)
					{
						mIsDisclosureIconVisible = value;
						DisclosureIcon.Opacity = mIsDisclosureIconVisible ? 1 : 0;
						LayoutContent(Width, Height);
					}
				}
			}

			internal bool IsPageTransition { get; set; }

			#endregion

			#region 初期化

			public CaptionView()
				: base()
			{
				var theme = App.Model.AppTheme();

				// An alpha of 127 out of 255 gives roughly half-transparent black; the view stays
				// hidden until the background animation passes 0.2.
				BackgroundView = new BoxView() { BackgroundColor = Color.FromRgba(0, 0, 0, 127), InputTransparent = true };
				Children.Add(BackgroundView);
				BackgroundView.IsVisible = false;
				Caption = new DordarioLabel()
				{
					TextColor = theme.GetTextColor(AppTheme.COLOR_UTILITY_CHEVRON_BUTTON),
					DesignFont = theme.GetDesignFont(AppTheme.FONT_CO2_REGULAR),
					FontSize = 17,
					HorizontalTextAlignment = TextAlignment.End
				};
				Children.Add(Caption);
				DisclosureIcon = new DordarioImage() { Source = "cmn_button_red_arrow", Opacity = 0.0 };
				Children.Add(DisclosureIcon);
			}

			#endregion

			#region ライフサイクル

			internal void LayoutContent(double width, double height)
			{
				IDependencyUtils DependencyUtil = DependencyService.Get<IDependencyUtils>(DependencyFetchTarget.GlobalInstance);

				mWidth = width;

				AbsoluteLayout.SetLayoutFlags(BackgroundView, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(BackgroundView, new Rectangle(0, 0, width, height));
				// Outside a page transition the pill rests one width to the left, off its row,
				// until it is animated in.
				BackgroundView.TranslationX = IsPageTransition ? 0 : -width;

				var centerY = height / 2;

				// まずはシェブロンの位置
				var rectDisclosure = new Rectangle(width - 20 - 8, centerY - 7, 8, 14);
				// The chevron is 8 by 14, placed 20 from the right edge and vertically centered; a
				// width of 375 and height of 100 give X 347 and Y 43.
				AbsoluteLayout.SetLayoutFlags(DisclosureIcon, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(DisclosureIcon, rectDisclosure);

				// テキストの幅を測る
				double captionWidth = DependencyUtil.GetMeasureText(this.Caption) + 1;
				// The measured text width plus 1 sets the label box width, and the height is
				// measured at that width.
				double captionHeight = DependencyUtil.GetHeight2(this.Caption, captionWidth);

				// テキストの位置はシェブロン付か否かで変わる
				Rectangle rectText;
				if (mIsDisclosureIconVisible)
				{
					// With the chevron, the text ends 12 to its left. For a caption width of 61
					// that gives X = 347 - 12 - 61 = 274, otherwise 375 - 20 - 61 = 294. Y is the
					// chevron top plus 0.5.
					rectText = new Rectangle(rectDisclosure.X - 12 - captionWidth, rectDisclosure.Y + 0.5, captionWidth, captionHeight);
				}
				else
				{
					rectText = new Rectangle(width - 20 - captionWidth, rectDisclosure.Y + 0.5, captionWidth, captionHeight);
				}

				AbsoluteLayout.SetLayoutFlags(Caption, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(Caption, rectText);
			}

			internal void SetFadeAnimationPosition(double opacity)
			{
				if (mIsDisclosureIconVisible)
				{
					Caption.Opacity = opacity;
					DisclosureIcon.Opacity = opacity;
				}
				else
				{
					// Without a chevron, the caption reaches only half opacity and the chevron
					// stays hidden.
					Caption.Opacity = 0.5 * opacity;
					DisclosureIcon.Opacity = 0;
				}
			}

			internal void SetBackgroundAnimationPosition(double position)
			{
				// The slide uses CubicOut while opacity stays linear. At position 0.5 the eased
				// value is 0.875, so with mWidth 375 the pill sits 46.875 left of its place at
				// half opacity.
				var p = Easing.CubicOut.Ease(position);
				BackgroundView.TranslationX = -mWidth * (1.0 - p);
				BackgroundView.Opacity = position;
				// Hidden at 0.2 or below, so at the start a pill lying fully off its row is not
				// drawn.
				if (position <= 0.2)
				{
					BackgroundView.IsVisible = false;
				}
				else
				{
					BackgroundView.IsVisible = true;
				}
			}

			#endregion
		}


		#endregion
	}
}
