/*
 * Specializes the watch-detection popup for the QXGY8 model through three overrides: a fixed brand
 * logo resource name, a short model name and a top image margin of 42.0.
 */
using System.Runtime.InteropServices.ComTypes;
using Xamarin.Forms;
using BraroVex;

namespace ObvaLix
{
    /// <summary>
    /// Detect watch popup
    /// </summary>
    internal sealed class DetectWatchPopupQXGY8 : DetectWatchPopup
    {
        protected override string BrandLogName
        {
            get
            {
                return "cmn_gshock_title_logo_pop";
            
            }
        }

        protected override string ModelName
        {
           get
            {
                // Computed on every read from mWatchModel rather than stored.
                return DORDARIO_Lib.WatchUtils.GetShortModelName(mWatchModel);
                }
            
        }

        protected override double TopMaginOfImage
        {
            get
            {
                return 42.0;
            
            }
        }

        /// <summary>
        /// Field initializers run before the base constructor, so ModelName already yields the
        /// QXGY8 name even if the base constructor reads it.
        /// </summary>
        private readonly DORDARIO_Lib.WatchConstants.WatchModel mWatchModel = DORDARIO_Lib.WatchConstants.WatchModel.QXGY8;

        public DetectWatchPopupQXGY8()
        {
        }
    }
}
