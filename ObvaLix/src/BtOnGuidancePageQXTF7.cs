/*
 * Configures the Bluetooth-on guidance page for the QXTF7 model by supplying its analytics screen
 * name, model and balloon texts to the base page. After the base builds the content layout, the
 * watch view receives the registered watch's home city, or null, and an abundant battery level.
 * InitAnimation then places a message balloon below the watch's center and an animated connect
 * guide just above the balloon, and starts that animation tied to the balloon.
 */
namespace ObvaLix
{
    using DORDARIO_Lib;
    using BraroVex;
    using Resx;
    using Xamarin.Forms;

    class BtOnGuidancePageQXTF7 : BtOnGuidancePage
    {
        #region ### Properties and Fields ###

        /// <summary>
        /// The screen name is the shared prefix followed by the model's short name.
        /// </summary>
        protected override string ScreenNameForAnalytics => ScreenNameResources.sr_bton_guide_new_ + WatchUtils.GetShortModelName(WatchConstants.WatchModel.QXTF7);
        protected override WatchConstants.WatchModel WatchModel => WatchConstants.WatchModel.QXTF7;

        protected override string GuideTitle => AppResources.hold_3_s;
        protected override string GuideMessage => AppResources.to_connect_please_push_this_button_on_the_watch;

        #endregion

        #region ### Constructors ###

        public BtOnGuidancePageQXTF7(ShowType aShowType, IWatch aWatch)
            : base(aShowType, aWatch) {
        }

        #endregion

        protected override Layout InitContentLayout() {
            // Watch view.
            var layout = base.InitContentLayout();

            // Home City
            City hc = null;
            // Only a RegisteredWatch supplies a home city; for any other watch, hc stays null and
            // null is passed on.
            if (mWatch is RegisteredWatch) {
                RegisteredWatch rw = mWatch as RegisteredWatch;
                hc = rw.HTCity;
            }
            mWatchView.AdjustHomeCity(hc);

            // Battery state
            mWatchView.AdjustBatteryLevel(WatchConstants.BatteryLevel.Abundant);

            // Returns.
            return layout;
        }
        protected override void InitAnimation() {
            // Message balloon.
            mBalloonView = new DordarioBalloonView() {
                AutomationId = "ATBalloonView_Guide",
                Title = GuideTitle,
                TitleNonJapaneseFontFamily = GuideTitleNonJapaneseFontFamily,
                Message = GuideMessage,
                MessageNonJapaneseFontFamily = GuideMessageNonJapaneseFontFamily,
                AlternativeMessage = AlternativeMessage,
            };
            mBalloonView.UpdateLayout();
            // The balloon's top sits 116 below the watch's vertical center.
            double balloonY = mWatchTop + mWatchView.BODY_HEIGHT / 2.0 + 116.0;
            AbsoluteLayout.SetLayoutFlags(mBalloonView, AbsoluteLayoutFlags.XProportional);
            AbsoluteLayout.SetLayoutBounds(mBalloonView, new Rectangle(0.5, balloonY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            RootLayout.Children.Add(mBalloonView);

            // Connect guide view on balloon top.
            AnimConnectGuideView = AnimConnectGuideView.Create(WatchModel);
            AnimConnectGuideView.HeightRequest = 98.0;
            // The balloon is centered horizontally, so this aligns the guide's left edge with the
            // balloon's left edge; for example, a width of 375 and a balloon of 300 give 37.5.
            double guideX = App.Model.Navigation.ContentsArea.Width / 2.0 - mBalloonView.WidthRequest / 2.0;
            // The guide's bottom meets the balloon's top, so a balloonY of 400 gives 302; this
            // relies on the height set just above.
            double guideY = balloonY - AnimConnectGuideView.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(AnimConnectGuideView, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(AnimConnectGuideView, new Rectangle(guideX, guideY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            RootLayout.Children.Add(AnimConnectGuideView);

            // Start animation
            AnimConnectGuideView.StartAnimation(mBalloonView);
        }
    }
}
