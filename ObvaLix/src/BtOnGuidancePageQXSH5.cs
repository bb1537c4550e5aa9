/*
 * Supplies the QXSH5 texts and model to the BT ON guidance page and adds a balloon plus a
 * connect-guide animation on top of the base layout. InitContentLayout lets the base build the
 * layout before adjusting the watch view's home city and battery display. InitAnimation places the
 * balloon and the guide view relative to the watch, then starts the animation with that balloon.
 */
using DORDARIO_Lib;
using BraroVex;
using SyvoVik;
using ObvaLix.Resx;
using Xamarin.Forms;
using static ObvaLix.WatchView;

namespace ObvaLix
{
    /// <summary>
    /// BT ONガイダンスページ（QXSH5）
    /// </summary>
    internal class BtOnGuidancePageQXSH5 : BtOnGuidancePage
    {
        /// <summary>
        /// アナリティクス用の画面名を返します。
        /// </summary>
        protected override string ScreenNameForAnalytics
        {
            get
            {
                // The analytics name is the resource prefix followed by the short QXSH5 model
                // name.
                return AppResources.sr_bton_guide_new_ + WatchUtils.GetShortModelName(WatchConstants.WatchModel.QXSH5);
            }
        }

        /// <summary>
        /// 機種種別を返します。
        /// </summary>
        protected override WatchConstants.WatchModel WatchModel { get { return WatchConstants.WatchModel.QXSH5; } }
        
        /// <summary>
        /// ガイドのタイトルを返します。
        /// </summary>
        protected override string GuideTitle { get { return AppResources.hold_15_s; } }

        /// <summary>
        /// ガイドのメッセージを返します。
        /// </summary>
        protected override string GuideMessage { get { return AppResources.hold_down_the_connect_button_and_connect_to_the_watch; } }

        /// <summary>
        /// 追加メッセージを返します。
        /// </summary>
        protected override string AlternativeMessage { get { return AppResources.since_the_watch_cannot_be_connected_while_the_stopwatch_or_timer_is_running; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="aShowType">表示種別</param>
        /// <param name="aWatch">ウォッチの参照</param>
        public BtOnGuidancePageQXSH5(ShowType aShowType, IWatch aWatch) : base(aShowType, aWatch)
        {
        }

        /// <summary>
        /// ビューレイアウトを初期化します。
        /// </summary>
        /// <returns>ビューレイアウト</returns>
        protected override Layout InitContentLayout()
        {
            // The base layout is built before the watch view is adjusted, and that same layout is
            // returned.
            Layout content =  base.InitContentLayout();
            // Only a RegisteredWatch supplies a home city, so for any other watch null is passed
            // to AdjustHomeCity.
            City city = null;
            if (mWatch is RegisteredWatch)
            {
                RegisteredWatch machine = mWatch as RegisteredWatch;
                city = machine.HTCity;
            }
            mWatchView.AdjustHomeCity(city);
            // The battery level is always shown as Unknown on this page.
            mWatchView.AdjustBatteryLevel(WatchConstants.BatteryLevel.Unknown);
            return content;
        }

        /// <summary>
        /// アニメーションを初期化します。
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
            // Places the balloon 116 below the watch's vertical centre, which is mWatchTop plus
            // half the body height.
            double balloonY = mWatchTop + (mWatchView.BODY_HEIGHT / 2) + 116;
            AbsoluteLayout.SetLayoutFlags(mBalloonView, AbsoluteLayoutFlags.XProportional);
            AbsoluteLayout.SetLayoutBounds(mBalloonView, new Rectangle(0.5, balloonY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            RootLayout.Children.Add(mBalloonView);

            AnimConnectGuideView = AnimConnectGuideView.Create(WatchModel);

            double watchHeight = mWatchView.Height;
            // Recomputed from the contents area: with height 600 and watch height 300, watchTop is
            // 264 - 150 = 114 and watchBottom is 264, so targetBottom is 380.
            double watchTop = App.Model.Navigation.ContentsArea.Height * 0.44f - watchHeight / 2;
            double watchBottom = watchTop + watchHeight / 2;
            double targetBottom = watchBottom + 116;
            double screenWidth = App.Model.Navigation.ContentsArea.Width;
            // The 260-wide target is centred, so for width 375 its X is 57.5. The guide view then
            // goes to X 34 and Y 380 - 146 = 234, where 146 matches the second value the QXSH5
            // guide view passes to its base.
            Rectangle buttonTarget = new Rectangle((screenWidth - 260) / 2, targetBottom, 260, 78);
            var animConnectGuideViewX = buttonTarget.X - 23.5;
            var animConnectGuideViewY = buttonTarget.Y - 146;
            AbsoluteLayout.SetLayoutFlags(AnimConnectGuideView, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(AnimConnectGuideView, new Rectangle(animConnectGuideViewX, animConnectGuideViewY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            // Added after the balloon, so the guide view is drawn over it. The balloon is handed
            // to StartAnimation so it fades in along with the guide.
            RootLayout.Children.Add(AnimConnectGuideView);

            AnimConnectGuideView.StartAnimation(mBalloonView);
        }
    }
}
