/*
 * Supplies BtOnGuidancePage with the QXUN5 connection-guide details: the model, the analytics
 * screen name, and the balloon's title and message. InitContentLayout builds the base layout
 * first, then sets the watch view's clock format and battery display. InitAnimation positions the
 * balloon relative to the watch body and the animation relative to the balloon. It starts the
 * animation only after both have been added to RootLayout.
 */
using DORDARIO_Lib;
using DordarioEventLogger;
using ObvaLix.Resx;
using BraroVex;
using Xamarin.Forms;
using static DORDARIO_Lib.WatchConstants;

namespace ObvaLix
{
    /// <summary>
    /// アプリ接続中画面 QXUN5
    /// </summary>
    internal class BtOnGuidancePageQXUN5 : BtOnGuidancePage
    {
        // 機種
        readonly WatchModel mWatchModel                   = WatchModel.QXUN5;

        // BtOnGuidancePage クラスの要請
        protected override string ScreenNameForAnalytics      => AppResources.sr_bton_guide_new_ + WatchUtils.GetShortModelName(mWatchModel);
        protected override WatchModel WatchModel              => mWatchModel;

        protected override string GuideTitle
        {
            get { return AppResources.hold_2_s; }
        }

        protected override string GuideMessage
        {
            get { return AppResources.to_connect_the_watch_press_and_hold_ready; }
        }

        public BtOnGuidancePageQXUN5(ShowType aShowType, IWatch aWatch) : base(aShowType, aWatch) { }

        protected override Layout InitContentLayout()
        {
            var result = base.InitContentLayout();

            // 24H 表示設定
            var show24H = false;

            // The 24-hour setting is looked up by identifier only for a RegisteredWatch. For any
            // other watch, Is24HourClock stays false.
            if (mWatch is RegisteredWatch) {
                show24H = AppSettings.Instance.GetIsSet24H(mWatch.Identifier);
            }
            mWatchView.Is24HourClock = show24H;

            // A fixed full battery level is shown, and no reading from mWatch is used.
            mWatchView.AdjustBatteryLevel(BatteryLevel._100);

            return result;
        }

        // アニメーションを開始する
        protected override void InitAnimation()
        {
            // 画像
            var watch_y = Navigation.ContentsArea.Height * 0.44 - mWatchView.BODY_HEIGHT / 2;

            var guide = new DordarioBalloonView
            {
                AutomationId                = "ATBalloonView_Guide",
                Title                       = GuideTitle,
                TitleNonJapaneseFontFamily  = GuideTitleNonJapaneseFontFamily,
                Message                     = GuideMessage,
                MessageNonJapaneseFontFamily = GuideMessageNonJapaneseFontFamily
            };
            guide.UpdateLayout();
            AbsoluteLayout.SetLayoutFlags(guide, AbsoluteLayoutFlags.XProportional);
            // The balloon's top is 116 units below the watch body's centre, and it is centred
            // horizontally by the proportional x of 0.5.
            var guide_y = watch_y + mWatchView.BODY_HEIGHT / 2 + 116;
            AbsoluteLayout.SetLayoutBounds(guide, new Rectangle(0.5, guide_y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            RootLayout.Children.Add(guide);

            // アニメーション画像
            this.AnimConnectGuideView = AnimConnectGuideView.Create(WatchModel);

            // Absolute placement puts the animation 90 units right of the content's centre and 146
            // units above the balloon's top.
            var anim_x = (App.Model.Navigation.ContentsArea.Width / 2) + 90;
            var anim_y = guide_y - 146;
            AbsoluteLayout.SetLayoutFlags(this.AnimConnectGuideView, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(this.AnimConnectGuideView, new Rectangle(anim_x, anim_y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            RootLayout.Children.Add(this.AnimConnectGuideView);

            // 吹き出し上でアニメーションを開始する
            this.AnimConnectGuideView.StartAnimation(guide);
        }
    }
}
