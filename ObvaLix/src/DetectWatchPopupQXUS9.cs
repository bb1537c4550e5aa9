/*
 * Gives the shared detect-watch popup its QXUS9 values through overridden properties: a logo
 * resource name, a short model name derived from the fixed model constant, and the image's top
 * margin.
 */
using DORDARIO_Lib;

namespace ObvaLix
{
    /// <summary>
    /// 機種別：共通画面 （000_共通）
    /// QXUS9
    /// </summary>
    sealed class DetectWatchPopupQXUS9 : DetectWatchPopup
    {
        private readonly WatchConstants.WatchModel mWatchModel = WatchConstants.WatchModel.QXUS9;

        protected override string BrandLogName
        {
            get
            {
                return "cmn_mtg_title_logo_pop";
            }
        }

        protected override string ModelName
        {
            get
            {
                // Computed on each read from mWatchModel.
                return WatchUtils.GetShortModelName(mWatchModel);
            }
        }

        protected override double TopMaginOfImage
        {
            get
            {
                // The float literal 42.0f widens to the double 42.0.
                return 42.0f;
            }
        }
    }
}
