/*
 * Draws a 200×30 link-style button with a red label and an arrow image to its right. UpdateLayout
 * measures the text through the dependency service, places the label and the arrow 12 past the
 * text, then either centres the content in the fixed width or shrinks the width to fit it.
 * OffsetBottom depends on the font height stored by UpdateLayout, so it is only meaningful after
 * that call.
 */
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    class HomeMissionPointButtonQXSB1 : DordarioCompoundControl
	{
		static readonly string FONT_DESIGN = DordarioLabel.CO2_REGULAR;
        /// <summary>
        /// The descent is measured once at size 17, so it stays correct only while the label's
        /// FontSize is also 17.
        /// </summary>
        readonly double mDecent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(FONT_DESIGN, 17);

		DordarioLabel mLabel;
		DordarioImage mImage;
		AbsoluteLayout mLayout;

		double mFontHeight;
		/// <summary>
		/// Centres the font height in the 30-high box and subtracts the descent. A height of 20 and
		/// descent of 4 gives 5 + 20 − 4 = 21; before UpdateLayout the height is 0, so the result
		/// is 15 − descent.
		/// </summary>
		public double OffsetBottom => (30 - mFontHeight) / 2 + mFontHeight - mDecent;

		public HomeMissionPointButtonQXSB1()
		{
            mLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_HomeMissionPoint",
				DesignFont = FONT_DESIGN,
                FontSize = 17,
                TextColor = Color.FromHex("#E30B20"),
            };

            mImage = new DordarioImage
            {
                WidthRequest = 11,
                HeightRequest = 14,
                Source = "cmn_button_arrow",
            };

            mLayout = new AbsoluteLayout
            {
                Children = {
                    mLabel, mImage
                }
            };

            WidthRequest = 200;
            HeightRequest = 30;

            Children.Add(mLayout);

            var themeProvider = Application.Current as IBraroVex;
            if (themeProvider != null)
            {
                var theme = themeProvider.GetTheme();
            }
        }

		public void UpdateLayout(string aText, bool aFixWidth)
		{
			var ds = DependencyService.Get<IDependencyUtils>();

			mLabel.Text = aText;

			double w = ds.GetMeasureText(mLabel);
            mFontHeight = ds.GetHeight2(mLabel, -1);

			AbsoluteLayout.SetLayoutFlags(mLabel, AbsoluteLayoutFlags.None);
            // Centres the text above its descent in a 14-high band matching the arrow height; a
            // height of 20 and descent of 4 gives (14 − 16) / 2 = −1.
            double offsetTop = (14 - (mFontHeight - mDecent))/2;
			AbsoluteLayout.SetLayoutBounds(mLabel, new Rectangle(0, offsetTop, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			AbsoluteLayout.SetLayoutFlags(mImage, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(mImage, new Rectangle(w + 12, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			if (aFixWidth)
			{
				// Centres the text plus gap plus arrow inside the fixed width; text 100 wide gives
				// (200 − 123) / 2 = 38.5.
				double offset = (WidthRequest - (w  + 12 + mImage.WidthRequest)) / 2;

				AbsoluteLayout.SetLayoutFlags(mLayout, AbsoluteLayoutFlags.YProportional);
				AbsoluteLayout.SetLayoutBounds(mLayout, new Rectangle(offset, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			}
			else
			{
				// Shrinks the control to exactly text + 12 + arrow width, so the content starts at
				// the left edge.
				WidthRequest = w + 12 + mImage.WidthRequest;

				AbsoluteLayout.SetLayoutFlags(mLayout, AbsoluteLayoutFlags.PositionProportional);
				AbsoluteLayout.SetLayoutBounds(mLayout, new Rectangle(0, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			}
		}
	}
}
