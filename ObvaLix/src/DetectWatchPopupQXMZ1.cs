/*
 * Supplies the logo image name, the short model name and a 42-unit image top margin that the
 * DetectWatchPopup base class uses.
 */
using DORDARIO_Lib;

namespace ObvaLix
{
	/// <summary>
	/// 再登録ウインドウQXMZ1.
	/// </summary>
	class DetectWatchPopupQXMZ1 : DetectWatchPopup
	{
		protected override string BrandLogName
		{
			get
			{
				return "cmn_frogman_title_logo_pop";
			}
		}

		protected override string ModelName
		{
			get
			{
				return WatchUtils.GetShortModelName(WatchConstants.WatchModel.QXMZ1);
			}
		}

		protected override double TopMaginOfImage {
			get {
				return 42;
			}
		}
	}
}
