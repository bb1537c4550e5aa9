/*
 * Watch-detection popup for the QXSA8 model, giving the base popup its brand logo image name,
 * short model name and a 42 image top margin.
 */
using DORDARIO_Lib;

namespace ObvaLix
{
    sealed class DetectWatchPopupQXSA8 : DetectWatchPopup
    {
        readonly WatchConstants.WatchModel mWatchModel = WatchConstants.WatchModel.QXSA8;
        protected override string BrandLogName { get => "cmn_gshock_title_logo_pop"; }
        protected override string ModelName { get => WatchUtils.GetShortModelName(mWatchModel); }
        protected override double TopMaginOfImage { get => 42; }
    }
}
