/*
 * A QXUS9 battery indicator: a fixed 29×14 image whose source is chosen from the battery level it
 * reports. Changing the image also stops any running indicator animation and sets mRepeat.
 */
using DordarioEventLogger;
using DORDARIO_Lib;
using BraroVex;
using AdobeAnalytics;
using ObvaLix.Resx;
using Realms;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// 充電インジケーター表示向けクラス
    /// </summary>
    internal class BatteryIndicatorViewQXUS9 : BatteryIndicatorView
    {
        public BatteryIndicatorViewQXUS9(IAnimatable aAnimatable)
            : base(aAnimatable)
        {
            Margin = new Thickness(0.0);
            WidthRequest = 29.0;
            HeightRequest = 14.0;
        }

        /// <summary>
        /// インジケーターの画像を更新する.
        /// 残量に応じた画像を指定.
        /// </summary>
        protected override void UpdateIndicatorImage()
        {
            DordarioTheme theme = App.Model.AppTheme();
            string uri;
            // Levels 1 and 2 share image 2, and level 0 shows image 1. Both LEVEL_CHARGE and any
            // level not listed fall back to image 0.
            switch (BatteryLevel)
            {
                case WatchConstants.BatteryLevel.LEVEL_6:
                    uri = "cmn_icon_alwaysbattery_6";
                    break;
                case WatchConstants.BatteryLevel.LEVEL_5:
                    uri = "cmn_icon_alwaysbattery_5";
                    break;
                case WatchConstants.BatteryLevel.LEVEL_4:
                    uri = "cmn_icon_alwaysbattery_4";
                    break;
                case WatchConstants.BatteryLevel.LEVEL_3:
                    uri = "cmn_icon_alwaysbattery_3";
                    break;
                case WatchConstants.BatteryLevel.LEVEL_2:
                case WatchConstants.BatteryLevel.LEVEL_1:
                    uri = "cmn_icon_alwaysbattery_2";
                    break;
                case WatchConstants.BatteryLevel.LEVEL_0:
                    uri = "cmn_icon_alwaysbattery_1";
                    break;

                case WatchConstants.BatteryLevel.LEVEL_CHARGE:
                default:
                    uri = "cmn_icon_alwaysbattery_0";
                    break;
            }
            // Any running animation is stopped and mRepeat set before the new image source is
            // assigned.
            StopAnimation();
            mRepeat = true;
            Source = uri;
        }
    }
}
