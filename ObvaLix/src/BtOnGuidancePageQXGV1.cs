/*
 * Adapts the shared Bluetooth-on guidance page to the QXGV1 watch model by supplying its analytics
 * screen name, guide texts and bold fonts for non-Japanese text. After the base page builds its
 * layout, the content step restyles the watch name label and hides the guide button for the
 * ModalSlideUp style, then fills the watch view from the registered watch's settings. The
 * animation step places a guide balloon and a model-specific connect animation above it on the
 * root layout. On appearing, the navigation bar separator is made transparent.
 */
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix {
    internal class BtOnGuidancePageQXGV1 : BtOnGuidancePage {
        protected override string ScreenNameForAnalytics =>
            Resx.AppResources.sr_bton_guide_new_ + DORDARIO_Lib.WatchUtils.GetShortModelName(WatchConstants.WatchModel.QXGV1);

        protected override WatchConstants.WatchModel WatchModel => WatchConstants.WatchModel.QXGV1;

        protected override string GuideTitle => Resx.AppResources.hold_3_s;

        protected override DordarioLabel.DordarioLabelFontFamily GuideTitleNonJapaneseFontFamily => DordarioLabel.DordarioLabelFontFamily.Bold;

        protected override string GuideMessage => Resx.AppResources.to_connect_please_push_this_button_on_the_watch;

        protected override DordarioLabel.DordarioLabelFontFamily GuideMessageNonJapaneseFontFamily => DordarioLabel.DordarioLabelFontFamily.Bold;

        public BtOnGuidancePageQXGV1(ShowType aShowType, IWatch aWatch) : base(aShowType, aWatch) { }

        protected override Layout InitContentLayout() {
            // The base layout is built first, so the changes below override what it set.
            var lContentLayout = base.InitContentLayout();
            if (mShowType == ShowType.ModalSlideUp) {
                mWatchNameLabel.Text = Resx.AppResources.this_operation_requires_connection_with_your_watch;
                mWatchNameLabel.FontSize = 13;
                mWatchNameLabel.TextColor = Color.FromRgb(0x1A, 0x1A, 0x1A);
                // The top margin shrinks by PlatformMargin; for example, a PlatformMargin of 20
                // gives a top margin of 74.
                mWatchNameLabel.Margin = new Thickness(15, 94 - PlatformMargin, 15, 0);
                mGuideButton.IsVisible = false;
            }

            // An unregistered watch keeps these defaults: a 12-hour clock and a null home city.
            // Battery level is shown as unknown in either case.
            bool is24Hour = false;
            City cityHomeTime = null;
            if (mWatch is RegisteredWatch lRegisteredWatch) {
                is24Hour = AppSettings.Instance.GetIsSet24H(mWatch.Identifier);                                 //現在の表示形式
                RegisteredWatch lRegistWatch = mWatch as RegisteredWatch;
                cityHomeTime = lRegistWatch.HTCity;                                                             // 現在の時計の居住地設定値
            }
            mWatchView.Is24HourClock = is24Hour;
            mWatchView.AdjustHomeCity(cityHomeTime);
            mWatchView.AdjustBatteryLevel(WatchConstants.BatteryLevel.Unknown);

            return lContentLayout;
        }

        protected override void InitAnimation() {
            // The watch center is half a body height above the point at 44% of the content height.
            double lBalloonCenter = App.Model.Navigation.ContentsArea.Height * 0.44;
            double lWatchCenter = lBalloonCenter - mWatchView.BODY_HEIGHT / 2;
            var lBalloonView = new DordarioBalloonView {
                AutomationId = "ATBalloonView_Guide",
                Title = GuideTitle,
                TitleNonJapaneseFontFamily = GuideTitleNonJapaneseFontFamily,
                Message = GuideMessage,
                MessageNonJapaneseFontFamily = GuideMessageNonJapaneseFontFamily
            };
            lBalloonView.UpdateLayout(); // 高さ計測のためにレイアウト更新をかける
            // This works out to the 44% point plus 116. For example, a height of 600 gives 264 +
            // 116 = 380.
            double lBalloonCenterY = lWatchCenter + (mWatchView.BODY_HEIGHT / 2) + 116;
            // Only X is proportional, so 0.5 centers the balloon horizontally while
            // lBalloonCenterY is an absolute Y.
            AbsoluteLayout.SetLayoutFlags(lBalloonView, AbsoluteLayoutFlags.XProportional);
            AbsoluteLayout.SetLayoutBounds(lBalloonView, new Rectangle(0.5, lBalloonCenterY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            RootLayout.Children.Add(lBalloonView);

            AnimConnectGuideView = AnimConnectGuideView.Create(WatchModel);
            // Aligns the animation with the centered balloon's left edge plus 4. For example, a
            // width of 360 and a balloon of 300 give 34.
            double lAnimConnectGuideWidth = (App.Model.Navigation.ContentsArea.Width / 2) - (lBalloonView.WidthRequest / 2) + 4;
            // Sets the animation's bottom edge at the balloon's Y.
            double lAnimConnectGuideHeight = lBalloonCenterY - AnimConnectGuideView.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(AnimConnectGuideView, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(AnimConnectGuideView, new Rectangle(lAnimConnectGuideWidth, lAnimConnectGuideHeight, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            RootLayout.Children.Add(AnimConnectGuideView);
            // Starts only after both views have been added to RootLayout.
            AnimConnectGuideView.StartAnimation(lBalloonView);
        }

        protected override void OnAppearingStarted() {
            base.OnAppearingStarted();
            // Runs after the base call, so the transparent color overrides the base setting.
            NavigationBar.SeparatorColor = Color.Transparent;
        }
    }
}
