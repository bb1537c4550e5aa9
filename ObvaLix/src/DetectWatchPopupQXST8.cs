/*
 * Specializes the watch-detection popup for the QXST8 model with a fixed brand logo resource, a
 * model name taken from the QXST8 short name, and a 42-unit top margin for the image.
 */
using Xamarin.Forms;
using Xamarin.Essentials;
using DORDARIO_Lib;
using BraroVex;

namespace ObvaLix
{
	sealed class DetectWatchPopupQXST8 : DetectWatchPopup
	{
		readonly WatchConstants.WatchModel mWatchModel = WatchConstants.WatchModel.QXST8;
		protected override string BrandLogName
		{
			get { return "cmn_gshock_title_logo_pop"; }
		}

		protected override string ModelName
		{
			get { return WatchUtils.GetShortModelName(mWatchModel); }
		}

		protected override double TopMaginOfImage
		{
			get { return 42d; }
		}
	}
}
