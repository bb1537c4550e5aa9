/*
 * A QXGV3 watch-detection popup that gives the base DetectWatchPopup a fixed brand logo name, the
 * short model name and the image's top margin.
 */
using Xamarin.Forms;
using ObvaLix.Resx;
using DORDARIO_Lib;
using static DORDARIO_Lib.WatchConstants;
using BraroVex;

namespace ObvaLix
{
    internal sealed class DetectWatchPopupQXGV3: DetectWatchPopup
    {
        protected override string BrandLogName
        {
            get{
                return "cmn_gshock_title_logo_pop";
            }
        }
        protected override string ModelName
        {
            get{
                // mWatchModel has a field initializer, and C# runs those before the base
                // constructor, so this getter already has QXGV3 even if the base constructor reads
                // ModelName.
                return WatchUtils.GetShortModelName(mWatchModel);
            }
        }
        protected override double TopMaginOfImage
        {
            get{
                return 42;
            }
        }

        public DetectWatchPopupQXGV3() : base()
        {
        }

        private readonly WatchModel mWatchModel = WatchModel.QXGV3;
    }
}
