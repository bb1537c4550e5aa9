/*
 * Detect-watch popup settings: a brand logo image name, a top image margin of 42, and the short
 * model name that WatchUtils gives for QXTF6.
 */
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ObvaLix
{
    internal class DetectWatchPopupQXTF6 : DetectWatchPopup
    {
        protected override string BrandLogName => "cmn_garrezo_title_logo_pop";
        protected override double TopMaginOfImage => 42;
        protected override string ModelName => WatchUtils.GetShortModelName(WatchConstants.WatchModel.QXTF6);
    }
}
