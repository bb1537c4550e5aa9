using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// A detect-watch popup variant for the QXSH5 model: it supplies the brand logo name, a model
    /// name derived from that watch model, and a fixed top margin for the image.
    /// </summary>
    sealed class DetectWatchPopupQXSH5 : DetectWatchPopup
    {
        /// <summary>
        /// A fixed model value; ModelName derives its short display name from it.
        /// </summary>
        readonly WatchConstants.WatchModel mWatchModel = WatchConstants.WatchModel.QXSH5;

        public DetectWatchPopupQXSH5() : base()
        {
        }

        protected override string BrandLogName { get { return "cmn_gm_title_logo_pop"; } }

        protected override string ModelName { get { return WatchUtils.GetShortModelName(mWatchModel); } }

        protected override double TopMaginOfImage { get { return 50; } }
    }
}
