/*
 * Supplies the QXGN4 values for the watch detection popup: the brand logo image name, the short
 * model name derived from the model constant, and a fixed 42-unit top margin above the image.
 */
using Xamarin.Forms;
using DORDARIO_Lib;
using ObvaLix.Resx;

namespace ObvaLix
{
    internal sealed class DetectWatchPopupQXGN4 : DetectWatchPopup
    {
        /// <summary> 機種 </summary>
        private readonly WatchConstants.WatchModel mWatchModel = WatchConstants.WatchModel.QXGN4;

        /// <summary>
        /// ブランド名画像
        /// </summary>
        protected override string BrandLogName { get { return "cmn_gshock_title_logo_pop"; } }

        /// <summary>
        /// モデル名
        /// </summary>
        protected override string ModelName { get { return WatchUtils.GetShortModelName(mWatchModel); } }

        /// <summary>
        /// イメージまでのマージン値
        /// </summary>
        protected override double TopMaginOfImage { get { return 42; } }
    }
}
