/*
 * A guide balloon of type TitleAndLinkNone whose title and detail text both use size 12, spaced 6
 * apart.
 */
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix {
	/// <summary>
	/// QXSV3・吹き出し内の説明文ラベル
	/// </summary>
	class GuideDescriptionLabelQXSV3 : GuideBalloonView {
		public GuideDescriptionLabelQXSV3() : base(WinType.TitleAndLinkNone) {
			// フォントサイズの調整
			TitleFontSize = 12;
			DetailFontSize = 12;
			TitleDetailSpacing = 6;
		}
	}
}
