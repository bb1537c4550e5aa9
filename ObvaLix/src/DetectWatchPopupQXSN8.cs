/*
 * Detect-watch popup that supplies DetectWatchPopup with a logo image name, the QXSN8 short model
 * name from WatchUtils and a 42-unit top margin for the image.
 */
using DORDARIO_Lib;
using Xamarin.Forms;
using static DORDARIO_Lib.WatchConstants;

namespace ObvaLix
{
    sealed class DetectWatchPopupQXSN8 : DetectWatchPopup
    {
        private readonly WatchModel mWatchModel = WatchModel.QXSN8;

        protected override string BrandLogName { get { return "cmn_gshock_title_logo_pop"; } }
        protected override string ModelName { get { return WatchUtils.GetShortModelName(mWatchModel); } }
        protected override double TopMaginOfImage { get { return 42; } }
        public DetectWatchPopupQXSN8() : base() { }
    }

}
