/*
 * Detect-watch popup variant for the QXGV1 model that supplies the brand logo resource name, a
 * short model name derived from mWatchModel, and a 42-unit top margin for the image.
 */
using DORDARIO_Lib;

namespace ObvaLix
{
    internal sealed class DetectWatchPopupQXGV1 : DetectWatchPopup
    {
#pragma warning disable 108
        #region Watch Model
        private readonly WatchConstants.WatchModel mWatchModel = WatchConstants.WatchModel.QXGV1;
        #endregion

        #region Properties
        protected override string BrandLogName => "cmn_garrezo_title_logo_pop";
        protected override string ModelName => WatchUtils.GetShortModelName(mWatchModel);
        protected override double TopMaginOfImage => 42;
        #endregion
    }
}
