/*
 * Supplies QXSQ9 guide texts to BtOnGuidancePage and overrides InitAnimation. It places a guide
 * balloon below the watch, then puts a connect-guide animation view with its bottom at the
 * balloon's top, to the right of center. It starts the animation with the balloon once both are
 * added to RootLayout.
 */
using static DordarioEventLogger.Constants;
using DORDARIO_Lib;
using Xamarin.Forms;
using static DORDARIO_Lib.WatchConstants;
using static BraroVex.DordarioLabel;
using static ObvaLix.WatchView;

namespace ObvaLix
{
    internal class BtOnGuidancePageQXSQ9 : BtOnGuidancePage
    {

        protected override string ScreenNameForAnalytics
        {
            get { return Resx.AppResources.sr_bton_guide_new_ + WatchUtils.GetShortModelName(WatchModel.QXSQ9); }
        }

        protected override WatchModel WatchModel
        {
            get { return WatchModel.QXSQ9; }
        }

        protected override string GuideTitle
        {
            get { return Resx.AppResources.hold_25_s; }
        }

        protected override string GuideMessage
        {
            get { return Resx.AppResources.to_connect_the_watch_press_and_hold_c2; }
        }

        public BtOnGuidancePageQXSQ9(ShowType aShowType, IWatch aWatch) : base(aShowType, aWatch) { }


        protected override void InitAnimation()
        {
            // Treats the watch body as centered at 44% of the contents height; for a 600-high area
            // that center is 264, and the top is 264 minus half the body height.
            double topOfWatch = Navigation.ContentsArea.Height * 0.44 - mWatchView.BODY_HEIGHT / 2;


                DordarioBalloonView balloon = new DordarioBalloonView
                {
                    AutomationId = "ATBalloonView_Guide",
                    Title = GuideTitle,
                    TitleNonJapaneseFontFamily = GuideTitleNonJapaneseFontFamily,
                    Message = GuideMessage,
                    MessageNonJapaneseFontFamily = GuideMessageNonJapaneseFontFamily,
                };

            balloon.UpdateLayout();

            // Adding half the body height returns to the watch center, so the balloon's top lands
            // 116 below it; for a 600-high area, 264 + 116 = 380.
            var	relToWatchViewYFromCenter = mWatchView.BODY_HEIGHT / 2 + 116.0;
            var	BtOnGuidanceBallonViewY = topOfWatch + relToWatchViewYFromCenter;

            AbsoluteLayout.SetLayoutFlags(balloon, AbsoluteLayoutFlags.XProportional);
            AbsoluteLayout.SetLayoutBounds(balloon, new Rectangle(0.5, BtOnGuidanceBallonViewY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            RootLayout.Children.Add(balloon);


            // The view comes from a factory keyed by WatchModel, which is QXSQ9 here.
            AnimConnectGuideView = AnimConnectGuideView.Create(WatchModel);

            // The animation is placed 72 right of the horizontal center, and subtracting its
            // HeightRequest puts its bottom edge on the balloon's top.
            double anim_x = (double)App.Model.Navigation.ContentsArea.Width  / 2 + 72;
            double anim_y = BtOnGuidanceBallonViewY - AnimConnectGuideView.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(AnimConnectGuideView, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(AnimConnectGuideView, new Rectangle(anim_x, anim_y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            RootLayout.Children.Add(AnimConnectGuideView);
            // The animation starts only after both views are in RootLayout, and it receives the
            // balloon it is paired with.
            AnimConnectGuideView.StartAnimation(balloon);

        }
    }
}
