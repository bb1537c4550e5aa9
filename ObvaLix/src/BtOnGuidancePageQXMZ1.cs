/*
 * Start page of the connect guide for the QXMZ1 watch, showing the watch image, its model name,
 * two buttons that open guide screens, and an animated balloon with connect instructions.
 * InitContentLayout builds RootLayout and sets mWatchView and mWatchTop. InitAnimation then uses
 * those values to place the balloon and the connect animation, so it depends on the layout being
 * built first. Each button handler stops the running animation, records an analytics action and
 * pushes a modal page with a slide-up transition. Dispose detaches both handlers and clears view
 * references before the base class disposes.
 */
using System;
using System.Collections.Generic;
using AdobeAnalytics;
using Xamarin.Forms;
using BraroVex;
using DORDARIO_Lib;
using DordarioEventLogger;
using ObvaLix.Resx;

namespace ObvaLix
{
	class BtOnGuidancePageQXMZ1 : BtOnGuidancePage
	{
		/// <summary>
		/// The single model that every override and child view on this page is built for; the base
		/// reads it through WatchModel.
		/// </summary>
		private const WatchConstants.WatchModel WATCH_MODEL = WatchConstants.WatchModel.QXMZ1;

		private HomeGuideUsageButton mShowGuideButton;

		private HomeGuideUsageButton mPurposeGuideButton;

		protected override String ScreenNameForAnalytics
		{
			get
			{
				string model = WatchUtils.GetShortModelName(WATCH_MODEL);
				// The analytics screen name is the resource prefix followed by the short model
				// name.
				return AppResources.sr_bton_guide_new_ + model;
			}
		}

		protected override WatchConstants.WatchModel WatchModel
		{
			get { return WATCH_MODEL; }
		}

		protected override string GuideTitle
		{
			get { return AppResources.hold_25_s; }
		}

		protected override string GuideMessage
		{
			get { return AppResources.hold_down_the_connect_button_and_connect_to_the_watch_c; }
		}

		public BtOnGuidancePageQXMZ1(BtOnGuidancePage.ShowType aShowType, IWatch aWatch) : base(aShowType, aWatch)
		{
		}

		public override void Dispose()
		{
			// Handlers are detached and references cleared before base.Dispose runs, so neither
			// button keeps a delegate pointing back to this page.
			DisposeView();
			RootLayout = null;
			base.Dispose();
		}

		protected override Layout InitContentLayout()
		{
			DordarioTheme theme = App.Model.AppTheme();
			double width = App.Model.Navigation.ContentsArea.Width;
			double height = App.Model.Navigation.ContentsArea.Height;

			AbsoluteLayout panel = new AbsoluteLayout() { WidthRequest = width, HeightRequest = height };
			RootLayout = panel;

			// Only the slide-up presentation gets its own background; proportional bounds of
			// 0,0,1,1 stretch it over the whole panel.
			if (mShowType == ShowType.ModalSlideUp)
			{
				// バックグラウンドを作る
				View bgImage = AppModel.CreateBackgroundView();
				AbsoluteLayout.SetLayoutFlags(bgImage, AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.HeightProportional);
				AbsoluteLayout.SetLayoutBounds(bgImage, new Rectangle(0, 0, 1, 1));
				RootLayout.Children.Add(bgImage);
			}

			// 時計の画像
			mWatchView = WatchView.Create(WatchModel, WatchMode);
			double mWatchWidth = mWatchView.BODY_WIDTH;
			double mWatchHeight = mWatchView.BODY_HEIGHT;
			// 時計の位置
			mWatchTop = App.Model.Navigation.ContentsArea.Height * 0.44 - mWatchView.BODY_HEIGHT / 2;
			AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(mWatchView, new Rectangle((width - mWatchWidth) / 2, mWatchTop, mWatchWidth, mWatchHeight));
			RootLayout.Children.Add(mWatchView);

			double MARGIN = 20;
			// 時計のモデル名
			double lineSpacingExtra = 3;
			// The top margin shrinks by PlatformMargin, and the proportional x of 0.5 centres the
			// label horizontally.
			double top = 92 - PlatformMargin;
			mWatchNameLabel = new DordarioLabel
			{
				AutomationId = "ATLabel_ModelName",
				Margin = new Thickness(MARGIN, top, MARGIN, 0),
				Text = WatchUtils.GetShortModelName(WatchModel),
				TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
				FontSize = 14,
				LineSpacingExtra = lineSpacingExtra
			};
			AbsoluteLayout.SetLayoutFlags(mWatchNameLabel, AbsoluteLayoutFlags.PositionProportional);
			AbsoluteLayout.SetLayoutBounds(mWatchNameLabel, new Rectangle(0.5, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			RootLayout.Children.Add(mWatchNameLabel);

			// Buttons
			mShowGuideButton = new HomeGuideUsageButton(AppResources.view_guide)
			{
				AutomationId = "ATButton_Guide",
				CaptionAutomationId = "ATLabel_Guide"
			};
			mShowGuideButton.Clicked += ShowGuideButton_Clicked;
			RootLayout.Children.Add(mShowGuideButton);
			mPurposeGuideButton = new HomeGuideUsageButton(AppResources.view_by_objective)
			{
				AutomationId = "ATButton_PurposeGuide",
				CaptionAutomationId = "ATLabel_PurposeGuide"
			};
			mPurposeGuideButton.Clicked += PurposeGuideButton_Clicked;
			RootLayout.Children.Add(mPurposeGuideButton);

			bool is16_9 = App.ScreenType == App.AppScreenType.ScreenType16_9;
			// The two buttons share the width minus 45 units of spacing, widened by the button's
			// own offsets; a 375-wide area with zero offsets gives (375 - 45) / 2 = 165.
			double buttonWidth = (width - 90.0 / 2.0) / 2.0 + mShowGuideButton.OffsetLeft + mShowGuideButton.OffsetRight;
			mShowGuideButton.UpdateLayout(buttonWidth);
			// This is the Y of the button row, placed above the tab bar with a 40-unit gap on 16:9
			// screens and 10 otherwise, less the button's bottom offset.
			double bHeight = height - CardNavigationControl.TAB_HEIGHT - ((is16_9 ? 40 : 10) /*上隙間*/)
				- mShowGuideButton.OffsetBottom;

			AbsoluteLayout.SetLayoutFlags(mShowGuideButton, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(mShowGuideButton, new Rectangle(15 - mShowGuideButton.OffsetLeft, bHeight, buttonWidth, AbsoluteLayout.AutoSize));
			mPurposeGuideButton.UpdateLayout(buttonWidth);
			// The right button ends 15 units from the right edge; with the numbers above it starts
			// at 375 - 165 - 15 = 195, which leaves a 15-unit gap after the left button spanning
			// 15 to 180.
			double right = width - buttonWidth - 15 + mShowGuideButton.OffsetRight;
			AbsoluteLayout.SetLayoutFlags(mPurposeGuideButton, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(mPurposeGuideButton, new Rectangle(right, bHeight, buttonWidth, AbsoluteLayout.AutoSize));
			
			return RootLayout;
		}

		private void DisposeView()
		{
			mWatchView = null;
			mWatchNameLabel = null;
			AnimConnectGuideView = null;

			// Unsubscribes before nulling each button, so the page is not kept reachable through
			// its Clicked event.
			if (mShowGuideButton != null) 
			{
				mShowGuideButton.Clicked -= ShowGuideButton_Clicked;
				mShowGuideButton = null;
			}

			if (mPurposeGuideButton != null)
			{
				mPurposeGuideButton.Clicked -= PurposeGuideButton_Clicked;
				mPurposeGuideButton = null;
			}
		}

		/// <summary>
		/// Must run after InitContentLayout, because it reads mWatchTop and mWatchView and adds to
		/// RootLayout.
		/// </summary>
		protected override void InitAnimation()
		{
			mBalloonView = new DordarioBalloonView
			{
				AutomationId = "ATBalloonView_Guide",
				Title = GuideTitle,
				TitleNonJapaneseFontFamily = GuideTitleNonJapaneseFontFamily,
				Message = GuideMessage,
				MessageNonJapaneseFontFamily = GuideMessageNonJapaneseFontFamily,
				AlternativeMessage = AlternativeMessage
			};
			mBalloonView.UpdateLayout();

			// The balloon's top sits 116 units below the watch's vertical centre, and
			// XProportional with 0.5 centres it horizontally.
			double balloonTop = mWatchTop + mWatchView.BODY_HEIGHT / 2 + 116;
			AbsoluteLayout.SetLayoutFlags(mBalloonView, AbsoluteLayoutFlags.XProportional);
			AbsoluteLayout.SetLayoutBounds(mBalloonView, new Rectangle(0.5, balloonTop, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			RootLayout.Children.Add(mBalloonView);

			AnimConnectGuideView = ObvaLix.AnimConnectGuideView.Create(WatchModel);
			double left = App.Model.Navigation.ContentsArea.Width / 2 + 76;
			// The animation view starts 76 units right of centre, with its bottom edge on the
			// balloon's top.
			double top = balloonTop - AnimConnectGuideView.HeightRequest;
			AbsoluteLayout.SetLayoutFlags(AnimConnectGuideView, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(AnimConnectGuideView, new Rectangle(left, top, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			RootLayout.Children.Add(AnimConnectGuideView);

			// Started only after both views are in RootLayout, with the balloon passed in so the
			// animation can drive it.
			AnimConnectGuideView.StartAnimation(mBalloonView);
		}

		private void ShowGuideButton_Clicked(object sender, EventArgs e)
		{
			// Stops the animation before leaving the page; nulling the field lets later clicks on
			// either button skip the abort.
			if (AnimConnectGuideView != null)
			{
				AnimConnectGuideView.AbortAnimation();
				AnimConnectGuideView = null;
			}

			AdobeMobileAnalytics analytics = AdobeMobileAnalytics.Instance;
			analytics.ActionShowGuide();
			var nextPage = GuideCategoryPage.Create(WatchModel, GuideCategoryPage.ShowType.ModalSlideUp);
			Navigation.Push(nextPage, animeated: true, aTransitionAnimationCreator: new PageTransitionAnimationCreator(GarrezoAppPage.SlideUpAnimation));
		}

		private void PurposeGuideButton_Clicked(object sender, EventArgs e)
		{
			if (AnimConnectGuideView != null)
			{
				AnimConnectGuideView.AbortAnimation();
				AnimConnectGuideView = null;
			}

			AdobeMobileAnalytics analytics = AdobeMobileAnalytics.Instance;
			// The empty dictionary tracks the action with no extra context data.
			analytics.TrackAction(AdobeTrackAction.PurposeGuide, new Dictionary<string, string>());

			// Both handlers push their next page modally with the same slide-up transition.
			var nextPage = Guide4PurposePage.Create(WatchModel, Guide4PurposePage.ShowType.ModalSlideUp);
			Navigation.Push(nextPage, animeated: true, aTransitionAnimationCreator: new PageTransitionAnimationCreator(GarrezoAppPage.SlideUpAnimation));
		}
	}
}
