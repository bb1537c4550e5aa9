/*
 * Gives the base detect-watch popup this watch model's values: a logo image name, a short model
 * name taken from the fixed QXSB1 model constant, and a top image margin of 50.
 */
using DORDARIO_Lib;

namespace ObvaLix
{
    /// <summary>
    /// DetectWatchPopup
    /// </summary>
    internal sealed class DetectWatchPopupQXSB1 : DetectWatchPopup
    {
        /// <summary>
        /// Main logo image.
        /// </summary>
        protected override string BrandLogName 
        {
            get
            {
                return "cmn_gm_title_logo_pop";
            }
        }

        protected override string ModelName 
        {
            get
            {
                // The short name comes from WatchUtils for mWatchModel, which is always QXSB1
                // here.
                return WatchUtils.GetShortModelName(mWatchModel);
            }
        }

        protected override double TopMaginOfImage
        {
            get
            {
                return 50;
            }
        }

        private readonly WatchConstants.WatchModel mWatchModel = WatchConstants.WatchModel.QXSB1;
    }

}
