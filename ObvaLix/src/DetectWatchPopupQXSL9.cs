/*
 * Supplies the base watch-detection popup with this model's brand logo image name, its short model
 * name from WatchUtils, and the image's top margin.
 */
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ObvaLix
{
    internal class DetectWatchPopupQXSL9 : DetectWatchPopup
    {
        protected override string BrandLogName => "cmn_gshock_title_logo_pop";
        protected override string ModelName => WatchUtils.GetShortModelName(WatchConstants.WatchModel.QXSL9);
        protected override double TopMaginOfImage => 42;
    }
}
