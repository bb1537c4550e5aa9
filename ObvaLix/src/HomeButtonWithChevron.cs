/*
 * A fixed 148×44 button with a 14-point label on the left and an 8×14 chevron image pinned to the
 * right edge, both using the theme's font and colour. The label's vertical position is computed
 * from font metrics obtained through the dependency service, so that the text sits centred in the
 * 44 height.
 */
using BraroVex;
using DordarioEventLogger;
using Xamarin.Forms;

namespace ObvaLix {
	// チェブロンをもったボタン
	class HomeButtonWithChevron : DordarioCompoundControl {
		private readonly Color mFontColor;
		private readonly string mFontDesign;

		private DordarioLabel mLabel;

		/// <summary>テキストの高さを取得する</summary>
		/// <value>テキストの高さ</value>
		public double TextHeight => mDependencyUtil.GetHeight2(mLabel, -1);

		/// <summary>フォントの下側の空白の高さを取得する</summary>
		/// <value>下側の空白の高さ</value>
		public double TextDecent => mDependencyUtil.GetFontMetricsDescent(mFontDesign, 14);

		/// <summary>
		/// Must be set before TextHeight or TextDecent is read; the constructor assigns it before
		/// it builds the label.
		/// </summary>
		private readonly IDependencyUtils mDependencyUtil;

		/// <summary>クリックしたときのターゲットの幅を取得する</summary>
		/// <value>クリックしたときのターゲットの幅</value>
		internal double TargetOffsetX => 15;

		/// <summary>クリックしたときのターゲットの高さを取得する</summary>
		/// <value>クリックしたときのターゲットの高さ</value>
		internal double TargetOffsetY => 15;

		/// <summary>コンストラクタ</summary>
		/// <param name="aText">テキスト</param>
		public HomeButtonWithChevron(string aText) {
			mDependencyUtil = DependencyService.Get<IDependencyUtils>();

			var app = Application.Current as IBraroVex;
			var theme = app.GetTheme();
			mFontDesign = theme.GetDesignFont(AppTheme.FONT_CO2_REGULAR);
			mFontColor = theme.GetTextColor(AppTheme.COLOR_STATUS_CHEVRON_BUTTON);

			mLabel = new DordarioLabel {
				DesignFont = mFontDesign,
				TextColor = mFontColor,
				FontSize = 14,
				Text = aText
			};
			AbsoluteLayout.SetLayoutFlags(mLabel, AbsoluteLayoutFlags.None);
			// Centres the part of the text above the descent: e.g. a TextHeight of 20 and a
			// descent of 4 give (44 − 16) / 2 = 14 as the label top.
			var labelHeight = (44.0 - (TextHeight - TextDecent)) / 2;
			AbsoluteLayout.SetLayoutBounds(mLabel, new Rectangle(15, labelHeight, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			var img = new DordarioImage {
				VerticalOptions = LayoutOptions.Center,
				Margin = new Thickness(0, 0, 15, 0),
				WidthRequest = 8,
				HeightRequest = 14,
				Source = "cmn_button_status_arrow",
			};
			AbsoluteLayout.SetLayoutFlags(img, AbsoluteLayoutFlags.PositionProportional);
			// The proportional position (1.0, 0.5) with a 15 right margin keeps the chevron
			// vertically centred against the right edge.
			AbsoluteLayout.SetLayoutBounds(img, new Rectangle(1.0, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			WidthRequest = 148;
			HeightRequest = 44;
			Children.Add(mLabel);
			Children.Add(img);
		}
	}
}
