/*
 * Supplies the QXSQ9 values for the watch detection popup: the logo image name, the short model
 * name that WatchUtils gives for the QXSQ9 model, and a top image margin of 50.
 */
using Xamarin.Forms;

using DORDARIO_Lib;

namespace ObvaLix
{
    /// <summary>
    /// Watch detection popup for QXSQ9 project.
    /// </summary>
    internal sealed class DetectWatchPopupQXSQ9 : DetectWatchPopup
    {
        /// <summary>
        /// Watch model
        /// </summary>
        readonly WatchConstants.WatchModel mWatchModel
            = WatchConstants.WatchModel.QXSQ9;

        protected override string BrandLogName
        {
            get { return "cmn_gm_title_logo_pop"; }
        }

        protected override string ModelName
        {
            get { return WatchUtils.GetShortModelName(mWatchModel); }
        }

        protected override double TopMaginOfImage
        {
            get { return 50.0; }
        }
    }
}
