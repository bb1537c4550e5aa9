/*
 * Specializes the detected-watch popup for the QXUN5 model: a fixed logo resource name, a model
 * name built from the model constant by WatchUtils.GetShortModelName, and an image top margin of
 * 42.
 */
using System;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// QXUN5（GW-B5600）のポップアップ表示を行う．
    /// DetectWatchPopupを継承する．
    /// </summary>
    sealed class DetectWatchPopupQXUN5 : DetectWatchPopup
    {
        // MTB-598
        readonly DORDARIO_Lib.WatchConstants.WatchModel mWatchModel = DORDARIO_Lib.WatchConstants.WatchModel.QXUN5;

        #region **** プロパティ ****

        protected override string BrandLogName => "cmn_gm_title_logo_connect";

        protected override string ModelName => DORDARIO_Lib.WatchUtils.GetShortModelName(mWatchModel);

        protected override double TopMaginOfImage => 42;
        #endregion
    }
}
