/*
 * Specializes the watch-detection popup for the QXTF7 by supplying its brand logo name, the
 * model's short name and a 42-unit top margin for the image.
 */
using DORDARIO_Lib;

namespace ObvaLix
{
	class DetectWatchPopupQXTF7 : DetectWatchPopup
	{
		protected override string BrandLogName => "cmn_garrezo_title_logo_pop";
		protected override string ModelName => WatchUtils.GetShortModelName(WatchConstants.WatchModel.QXTF7);
		protected override double TopMaginOfImage => 42.0;
		public DetectWatchPopupQXTF7() : base() { }
	}
}
