/*
 * Supplies the QXSL9 values for the Bluetooth-on guidance page, namely the model, analytics screen
 * name and balloon texts, and adjusts its content and animation. InitContentLayout builds the base
 * layout, then sets the preview's home city and battery state. InitAnimation places a balloon
 * below the watch preview, adds the model's connect-guide animation above and to its right, and
 * starts that animation with the balloon.
 */
using Xamarin.Forms;
using DORDARIO_Lib;

using Resx = ObvaLix.Resx;

namespace ObvaLix
{
	class BtOnGuidancePageQXSL9 : BtOnGuidancePage
	{
		protected override string ScreenNameForAnalytics
		{
			get
			{
				return Resx.AppResources.sr_bton_guide_new_ + WatchUtils.GetShortModelName(WatchConstants.WatchModel.QXSL9);
			}
		}

		protected override WatchConstants.WatchModel WatchModel
		{
			get
			{
				return WatchConstants.WatchModel.QXSL9;
			}
		}

		protected override string GuideTitle
		{
			get
			{
				return Resx.AppResources.hold_15_s;
			}
		}

		protected override string GuideMessage
		{
			get
			{
				return Resx.AppResources.hold_down_the_connect_button_and_connect_to_the_watch;
			}
		}

		protected override string AlternativeMessage
		{
			get
			{
				return Resx.AppResources.since_the_watch_cannot_be_connected_while_the_stopwatch_or_timer_is_running;
			}
		}

		public BtOnGuidancePageQXSL9(ShowType aShowType, IWatch aWatch) : base(aShowType, aWatch)
		{
		}

		protected override Layout InitContentLayout()
		{
			var contentLayout = base.InitContentLayout();

			City homeCity = null;
			// When the watch is not a RegisteredWatch, homeCity stays null and null is passed to
			// AdjustHomeCity.
			if (this.mWatch is RegisteredWatch)
			{
				// スキャン直後のWatchは、NowAppStatusが生成されていないのでDbWatchから取得する
				RegisteredWatch dbWatch = this.mWatch as RegisteredWatch;
				homeCity = dbWatch.HTCity;
			}
			this.mWatchView.AdjustHomeCity(homeCity);
			// The battery level is set to Invalid for every watch shown here.
			this.mWatchView.AdjustBatteryLevel(WatchConstants.BatteryLevel.Invalid);

			return contentLayout;
		}

		protected override void InitAnimation()
		{
			this.mBalloonView = new DordarioBalloonView()
			{
				AutomationId = "ATBalloonView_Guide",
				Title = this.GuideTitle,
				TitleNonJapaneseFontFamily = this.GuideTitleNonJapaneseFontFamily,
				Message = this.GuideMessage,
				MessageNonJapaneseFontFamily = this.GuideMessageNonJapaneseFontFamily,
				AlternativeMessage = this.AlternativeMessage,
			};

			// Runs after all texts are set and before the balloon is positioned and added.
			this.mBalloonView.UpdateLayout();

			// The balloon's top is 116 below the vertical middle of the watch body.
			double balloonViewY = this.mWatchTop + this.mWatchView.BODY_HEIGHT / 2 + 116;
			AbsoluteLayout.SetLayoutFlags(this.mBalloonView, AbsoluteLayoutFlags.XProportional);
			AbsoluteLayout.SetLayoutBounds(this.mBalloonView, new Rectangle(0.5, balloonViewY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			this.RootLayout.Children.Add(this.mBalloonView);

			this.AnimConnectGuideView = ObvaLix.AnimConnectGuideView.Create(this.WatchModel);

			// The animation is offset 90 right of the content centre and 146 above the balloon's
			// top, in absolute coordinates.
			double animatedViewX = App.Model.Navigation.ContentsArea.Width / 2 + 90;
			double animatedViewY = balloonViewY - 146;

			AbsoluteLayout.SetLayoutFlags(this.AnimConnectGuideView, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(this.AnimConnectGuideView, new Rectangle(animatedViewX, animatedViewY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			this.RootLayout.Children.Add(this.AnimConnectGuideView);

			// Starts only after both the balloon and the animation view are in RootLayout.
			this.AnimConnectGuideView.StartAnimation(this.mBalloonView);
		}
	}
}
