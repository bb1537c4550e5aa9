/*
 * Supplies the QXGX-7 model's texts for the Bluetooth-on guidance page and adjusts the layout the
 * base page builds. After the base layout is built, the override restyles the label and hides the
 * guide button in modal slide-up mode, then sets the watch preview's clock mode and battery
 * display.
 */
using System;

using Xamarin.Forms;

using DORDARIO_Lib;
using AdobeAnalytics;

namespace ObvaLix
{
	// QXGX-7用BLEオン案内ページ
	internal sealed class BtOnGuidancePageQXGX7 : BtOnGuidancePage
	{
        /// <summary>アクセス解析用の画面名</summary>
        protected override String ScreenNameForAnalytics
        {
            get
            {
                // The analytics screen name is the shared resource prefix followed by the short
                // model name.
                return Resx.AppResources.sr_bton_guide_new_ + WatchUtils.GetShortModelName(mWatchModel);
            }
        }

        /// <summary>計測器機種名</summary>
        protected override WatchConstants.WatchModel WatchModel { get { return mWatchModel; } }

        /// <summary>案内タイトル</summary>
        protected override String GuideTitle
        {
            get
            {
                return Resx.AppResources.hold_25_s;
            }
        }

        /// <summary>案内先</summary>
        protected override String GuideMessage
        {
            get
            {
                return Resx.AppResources.to_connect_please_push_this_button_on_the_watch;
            }
        }

        private readonly WatchConstants.WatchModel mWatchModel = WatchConstants.WatchModel.QXGX7;

        /// <summary>QXGX-7用BLEオン案内ページ</summary>
        /// <param name="aShowType">表示種別</param>
		public BtOnGuidancePageQXGX7(ShowType aShowType, IWatch aWatch)
            : base(aShowType, aWatch)
        {
        }

        protected override Layout InitContentLayout()
        {
            // The base layout is built first, so the changes below override its settings on the
            // label, button and watch view.
            var aLayout = base.InitContentLayout();

            if(mShowType == ShowType.ModalSlideUp)
            {
                mWatchNameLabel.Text = Resx.AppResources.this_operation_requires_connection_with_your_watch;
                mWatchNameLabel.FontSize = 13;
                mWatchNameLabel.TextColor = Color.White;
                // The top margin shrinks by PlatformMargin: if it were 20, the top margin would be
                // 74.
                mWatchNameLabel.Margin = new Thickness(15, (94 - PlatformMargin), 15, 0);

                // 「ボタン操作を行う」は非表示に
                mGuideButton.IsVisible = false;
            }

            bool is24h = false;

            // Only a registered watch has a stored 24-hour setting, looked up by its Identifier;
            // any other watch keeps the 12-hour default.
            if (mWatch is RegisteredWatch) 
            {
                is24h = AppSettings.Instance.GetIsSet24H(mWatch.Identifier);
            }

            mWatchView.Is24HourClock = is24h;
            // The preview always shows a high battery level, whatever the passed watch reports.
            mWatchView.AdjustBatteryLevel(WatchConstants.BatteryLevel.HIGH);

            return aLayout;

        }
    }
}
