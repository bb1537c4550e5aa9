/*
 * Configures the Bluetooth enabling guidance page for the QXGN4 model. Property overrides give the
 * shared base page its model, its guide strings and an analytics screen name built from a resource
 * prefix plus the short model name. InitContentLayout lets the base build the layout first and
 * then changes the controls it created, so it relies on mWatchNameLabel, mGuideButton and
 * mWatchView being set by then. OnAppearingStarted only clears the navigation separator after the
 * base handling.
 */
using Xamarin.Forms;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;

namespace ObvaLix
{
    /// <summary>
    /// QXGN4 Bluetooth接続有効化ガイダンス画面
    /// </summary>
    internal class BtOnGuidancePageQXGN4 : BtOnGuidancePage
    {
        /// <summary> 画面遷移に使うスクリーン名 </summary>
        protected override string ScreenNameForAnalytics
        {
            get
            {
                return AppResources.sr_bton_guide_new_ + WatchUtils.GetShortModelName(WatchModel);
            }
        }

        /// <summary> 対象機種 </summary>
        protected override WatchConstants.WatchModel WatchModel { get { return WatchConstants.WatchModel.QXGN4; } }

        /// <summary> 【OK】ボタン表示用 ガイダンス名称 </summary>
        protected override string GuideTitle { get { return AppResources.hold_2_s; } }

        /// <summary> 【OK】ボタン表示用 接続要求メッセージ </summary>
        protected override string GuideMessage { get { return AppResources.hold_down_the_connect_button_and_connect_to_the_watch; } }

        /// <summary> 【OK】ボタン表示用 接続できない場合のメッセージ </summary>
        protected override string AlternativeMessage { get { return AppResources.since_the_watch_cannot_be_connected_while_the_stopwatch_or_timer_is_running; } }

        /// <summary>
        /// プリフィックスCで起動した場合のコンストラクタ
        /// </summary>
        /// <param name="aShowType">A or C </param>
        /// <param name="aWatch"></param>
        public BtOnGuidancePageQXGN4(ShowType aShowType, IWatch aWatch) : base(aShowType, aWatch) { }

        /// <summary>
        /// レイアウト生成
        /// </summary>
        /// <returns></returns>
        protected override Layout InitContentLayout()
        {
            Layout rev = base.InitContentLayout();
            // Only the modal slide-up presentation rewrites the watch name label and hides the
            // guide button; other show types keep what the base built.
            if (mShowType == ShowType.ModalSlideUp)//プリフィックスCの場合Aの場合は、ベース側で生成済み
            {
                mWatchNameLabel.Text = AppResources.this_operation_requires_connection_with_your_watch;
                mWatchNameLabel.FontSize = 13;
                mWatchNameLabel.TextColor = Color.FromRgb(26, 26, 26);
                // The top margin is 94 less PlatformMargin, so the label moves up by whatever that
                // margin is on the current platform.
                mWatchNameLabel.Margin = new Thickness(15, 94 - PlatformMargin, 15, 0);

                //非表示
                mGuideButton.IsVisible = false;
            }

            bool is24h = false;
            City ht = null;

            // Only a registered watch has stored settings; for any other watch the view keeps a
            // 12-hour clock and a null home city.
            if (mWatch is RegisteredWatch)
            {
                is24h = AppSettings.Instance.GetIsSet24H(mWatch.Identifier);
                RegisteredWatch rw = mWatch as RegisteredWatch;
                ht = rw.HTCity;
            }

            mWatchView.Is24HourClock = is24h;
            mWatchView.AdjustHomeCity(ht);
            // The battery level is always shown as unknown on this page.
            mWatchView.AdjustBatteryLevel(WatchConstants.BatteryLevel.Unknown);

            return rev;
        }

        protected override void OnAppearingStarted()
        {
             base.OnAppearingStarted();

            //ナビゲーションセパレータ非表示
            NavigationBar.SeparatorColor = Color.Transparent;
        }
    }

}
