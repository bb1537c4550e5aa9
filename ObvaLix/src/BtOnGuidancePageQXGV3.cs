/*
 * Specializes the Bluetooth-on guidance screen for the QXGV3 watch model. The property overrides
 * supply the model, the analytics name, and the balloon's title, message and fonts, and
 * InitAnimation reads them to build the guide. InitContentLayout builds on the base layout. On a
 * modal slide-up it turns the watch name label into a notice that a connection is needed and hides
 * the guide button. It then sets the watch view's clock mode, home city and battery display.
 * InitAnimation puts a balloon below the watch and the connect animation just above that balloon.
 */
using Xamarin.Forms;
using DORDARIO_Lib;
using static BraroVex.DordarioLabel;
using ObvaLix.Resx;

namespace ObvaLix
{
    /// <summary>
    /// 画面：BT入切ガイダンス画面 [QXG-V3]
    /// </summary>
    internal class BtOnGuidancePageQXGV3 : BtOnGuidancePage
    {
        /// <summary>
        /// アナリティクス用スクリーン名を取得する
        /// </summary>
        protected override string ScreenNameForAnalytics
        {
            // The short model name comes from the WatchModel override, so this name changes along
            // with it.
            get { return AppResources.sr_bton_guide_new_ + WatchUtils.GetShortModelName(WatchModel); }
        }

        /// <summary>
        /// 時計モデル名を取得する
        /// </summary>
        protected override WatchConstants.WatchModel WatchModel
        {
            get { return WatchConstants.WatchModel.QXGV3; }
        }

        /// <summary>
        /// ガイド画面に表示するタイトル文字列を取得する
        /// </summary>
        protected override string GuideTitle
        {
            get { return AppResources.hold_3_s; }
        }

        /// <summary>
        /// 非日本語環境でガイド画面に表示するタイトルテキストのフォントを取得する
        /// </summary>
        protected override DordarioLabelFontFamily GuideTitleNonJapaneseFontFamily
        {
            get { return DordarioLabelFontFamily.RegularRobotoArial; }
        }

        /// <summary>
        /// ガイド画面に表示するメッセージ文字列を取得する
        /// </summary>
        protected override string GuideMessage
        {
            get { return AppResources.to_connect_please_push_this_button_on_the_watch; }
        }

        /// <summary>
        /// 非日本語環境でガイド画面に表示するメッセージテキストのフォントを取得する
        /// </summary>
        protected override DordarioLabelFontFamily GuideMessageNonJapaneseFontFamily
        {
            get { return DordarioLabelFontFamily.RegularRobotoArial; }
        }

        #region public メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="aShowType">表示タイプ</param>
        /// <param name="aWatch">時計オブジェクト</param>
        public BtOnGuidancePageQXGV3(ShowType aShowType, IWatch aWatch)
            : base(aShowType, aWatch)
        {
        }

        #endregion

        #region protected メソッド

        /// <summary>
        /// コンテンツ領域のレイアウトを初期化する
        /// </summary>
        /// <returns>コンテンツ領域のレイアウト</returns>
        protected override Layout InitContentLayout()
        {
            // UIベースのレイアウト初期化処理
            Layout layout = base.InitContentLayout();

            // Only the modal slide-up presentation changes the label and the button; the other
            // show types keep what the base layout set.
            if (mShowType == ShowType.ModalSlideUp)
            {
                // 通信中メッセージ
                mWatchNameLabel.Text = AppResources.this_operation_requires_connection_with_your_watch;
                mWatchNameLabel.FontSize = 13;
                mWatchNameLabel.TextColor = Color.FromRgb(0x1A, 0x1A, 0x1A);
                // The top margin is 94 less PlatformMargin, so it shrinks by whatever that
                // property returns.
                mWatchNameLabel.Margin = new Thickness(15, 94 - PlatformMargin, 15, 0);

                // 説明ボタン非表示
                mGuideButton.IsVisible = false;
            }

            // 時計表示を調整
            var is24HourClock = false;
            // These defaults (a 12-hour clock and no home city) stay in place for any watch that
            // is not a RegisteredWatch.
            var homeCity = (City)null;

            if (mWatch is RegisteredWatch)
            {
                // The 24-hour setting is stored per watch and looked up by its identifier.
                is24HourClock = AppSettings.Instance.GetIsSet24H(mWatch.Identifier);

                var registeredWatch = (RegisteredWatch)mWatch;
                homeCity = registeredWatch.HTCity;
            }

            mWatchView.Is24HourClock = is24HourClock;
            mWatchView.AdjustHomeCity(homeCity);
            // On this screen the battery is always drawn at Phase0, whatever the watch's real
            // level.
            mWatchView.AdjustBatteryLevel(WatchConstants.BatteryLevel.Phase0);

            // ガイド画面
            return layout;
        }

        /// <summary>
        /// アニメーションを初期化する
        /// </summary>
        protected override void InitAnimation()
        {
            // 吹き出しの配置位置（上寄せ配置）
            var balloonPosY = App.Model.Navigation.ContentsArea.Height * 0.44 - mWatchView.BODY_HEIGHT / 2; // 時計の中央
            // Each text and font comes from a property override, so other models can change the
            // content without changing this layout code.
            var balloonView = new DordarioBalloonView()
            {
                AutomationId = "ATBalloonView_Guide",
                Title = GuideTitle,
                TitleNonJapaneseFontFamily = GuideTitleNonJapaneseFontFamily,
                Message = GuideMessage,
                MessageNonJapaneseFontFamily = GuideMessageNonJapaneseFontFamily
            };
            // The layout is updated before WidthRequest is read below to center the animation.
            balloonView.UpdateLayout();

            // The two half-body terms cancel, so this is 0.44 of the content height plus 116; a
            // height of 600 gives 264 + 116 = 380.
            var balloonViewPosY = balloonPosY + mWatchView.BODY_HEIGHT / 2 + 116; // 時計の中央 + 時計の高さ + 時計とのマージン
            AbsoluteLayout.SetLayoutFlags(balloonView, AbsoluteLayoutFlags.XProportional);
            // XProportional makes only the 0.5 proportional, which centers the balloon, while the
            // Y value stays absolute.
            AbsoluteLayout.SetLayoutBounds(balloonView, new Rectangle(0.5, balloonViewPosY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize)); // 横中央
            RootLayout.Children.Add(balloonView);

            // アニメーション
            AnimConnectGuideView = AnimConnectGuideView.Create(WatchModel);
            // This uses the balloon's width, not the animation's, so the animation's left edge
            // lines up with the balloon's left edge plus 4.
            var animViewPosX = App.Model.Navigation.ContentsArea.Width / 2 - balloonView.WidthRequest / 2 + 4; // 横中央
            // Subtracting the animation's height puts its bottom edge on the balloon's top edge.
            var animViewPosY = balloonViewPosY - AnimConnectGuideView.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(AnimConnectGuideView, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(AnimConnectGuideView, new Rectangle(animViewPosX, animViewPosY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            // It is added after the balloon, so it comes later in the children order.
            RootLayout.Children.Add(AnimConnectGuideView);

            // アニメーション開始
            AnimConnectGuideView.StartAnimation(balloonView);
        }

        /// <summary>
        /// ContentPageが表示された時の処理
        /// </summary>
        protected override void OnAppearingStarted()
        {
            // The base handling runs first, and the separator color is set after it.
            base.OnAppearingStarted();

            // ナビゲーションバー下部のセパレーターを非表示に
            NavigationBar.SeparatorColor = Color.Transparent;
        }

        #endregion
    }
}
