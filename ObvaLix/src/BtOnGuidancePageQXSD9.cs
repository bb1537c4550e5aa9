/*
 * Supplies QXSD9-specific values to BtOnGuidancePage: the model, the analytics screen name, and
 * the balloon title and message. After the base builds its content, it sets the watch view's
 * 24-hour flag and shows an empty battery. InitAnimation places a balloon below the watch body,
 * positions the connect-guide animation relative to that balloon, then starts the animation with
 * the balloon.
 */
using Xamarin.Forms;
using Xamarin.Essentials;

using DORDARIO_Lib;
using BraroVex;

using ObvaLix.Resx;

namespace ObvaLix
{
    class BtOnGuidancePageQXSD9 : BtOnGuidancePage
    {
        private readonly WatchConstants.WatchModel mWatchModel = WatchConstants.WatchModel.QXSD9;

        protected override string ScreenNameForAnalytics
        {
            // The screen name is the resource prefix followed by the short model name for QXSD9.
            get { return AppResources.sr_bton_guide_new_ + WatchUtils.GetShortModelName(mWatchModel); }
        }
        protected override WatchConstants.WatchModel WatchModel
        {
            get { return mWatchModel; }
        }
        protected override string GuideTitle
        {
            get { return AppResources.hold_2_s; }
        }
        protected override string GuideMessage
        {
            get { return AppResources.to_connect_the_watch_press_and_hold_r2; }
        }

        public BtOnGuidancePageQXSD9(ShowType aShowType, IWatch aWatch)
            : base(aShowType, aWatch)
        {
        }

        protected override Layout InitContentLayout()
        {
            Layout layout = base.InitContentLayout();

            // 24Hour Clock
            bool aIs24H = false;
            // Only a RegisteredWatch has a stored 24-hour setting, so any other watch is drawn
            // with a 12-hour clock.
            if (mWatch is RegisteredWatch) {
                aIs24H = AppSettings.Instance.GetIsSet24H(mWatch.Identifier);
            }
            mWatchView.Is24HourClock = aIs24H;

            mWatchView.AdjustBatteryLevel(WatchConstants.BatteryLevel.Empty);
            return layout;
        }

        protected override void InitAnimation()
        {
            // watch
            double watchViewC = base.Navigation.ContentsArea.Height * 0.44 /*ちとでかいんでこのくらい*/
                - mWatchView.BODY_HEIGHT / 2.0;

            DordarioBalloonView balloon = new DordarioBalloonView() {
                AutomationId = "ATBalloonView_Guide",
                Title = GuideTitle,
                TitleNonJapaneseFontFamily = GuideTitleNonJapaneseFontFamily,
                Message = GuideMessage,
                MessageNonJapaneseFontFamily = GuideMessageNonJapaneseFontFamily,
            };
            // The balloon's layout is updated once its title and message are set, before it is
            // positioned.
            balloon.UpdateLayout();
            // The balloon's top sits 116 below the bottom of the watch body.
            double balloonY = watchViewC + mWatchView.BODY_HEIGHT / 2.0 + 116.0;
            AbsoluteLayout.SetLayoutFlags(balloon, WatchView.DefaultLayoutFlags);
            AbsoluteLayout.SetLayoutBounds(balloon,
                new Rectangle(0.5, balloonY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            RootLayout.Children.Add(balloon);

            // watch-direction animation
            AnimConnectGuideView = AnimConnectGuideView.Create(WatchModel);
            // The animation is placed 90 right of the screen center and 146 above the balloon top,
            // with absolute coordinates.
            double animX = App.Model.Navigation.ContentsArea.Width / 2.0 + 90.0;
            double animY = balloonY - 146.0;
            AbsoluteLayout.SetLayoutFlags(AnimConnectGuideView, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(AnimConnectGuideView,
                new Rectangle(animX, animY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            RootLayout.Children.Add(AnimConnectGuideView);

            // The balloon created above is passed in, so it is built and added to RootLayout
            // before the animation starts.
            AnimConnectGuideView.StartAnimation(balloon);
        }
    }

}
