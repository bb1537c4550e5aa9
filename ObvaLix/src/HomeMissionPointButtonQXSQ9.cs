/*
 * Builds a 30-high control showing red text followed by a small arrow image, both placed inside an
 * AbsoluteLayout. UpdateLayout sets the text, measures it through the dependency service, and puts
 * the arrow 12 units after the text. It then either centers that group within the current width or
 * shrinks the width to fit the group. OffsetBottom uses the font height measured there, so read it
 * after UpdateLayout.
 */
using System;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    internal class HomeMissionPointButtonQXSQ9 : BraroVex.DordarioCompoundControl
    {
        DordarioLabel mLabel;
        DordarioImage mImage;
        AbsoluteLayout mLayout;
        static readonly String FONT_DESIGN = DordarioLabel.CO2_REGULAR;
        /// <summary>
        /// The descent is measured once per instance, for the same font and size 17 that the label
        /// uses; the offsets below subtract it.
        /// </summary>
        readonly double mDecent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(FONT_DESIGN, 17);
        double mFontHeight;

        public double OffsetBottom
        {
            // Example: font height 20 and descent 4 give (30-20)/2+20-4 = 21. Before UpdateLayout
            // runs, mFontHeight is 0, so the result is 15 minus the descent.
            get => (30 - mFontHeight) / 2 + mFontHeight - mDecent;
        }

        public HomeMissionPointButtonQXSQ9()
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
                Source = "cmn_button_red_arrow",
            };
            mLayout = new AbsoluteLayout
            {
                Children =
                {
                    mLabel,
                    mImage,
                }
            };
            WidthRequest = 200;
            HeightRequest = 30;
            Children.Add(mLayout);

            if (Application.Current is IBraroVex)
            {
                var theme = (Application.Current as IBraroVex).GetTheme();
            }

        }

        public void UpdateLayout(string aText, bool aFixWidth)
        {
            var depUtils = DependencyService.Get<IDependencyUtils>();
            mLabel.Text = aText;

            var w = depUtils.GetMeasureText(mLabel);
            mFontHeight = depUtils.GetHeight2(mLabel, -1);

            AbsoluteLayout.SetLayoutFlags(mLabel, AbsoluteLayoutFlags.None);
            // Centers the part of the text above the descent on the 14-high arrow; for example,
            // height 20 and descent 4 give offY -1.
            var offY = (14 - (mFontHeight - mDecent)) / 2.0;
            AbsoluteLayout.SetLayoutBounds(mLabel, new Rectangle(0, offY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            AbsoluteLayout.SetLayoutFlags(mImage, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mImage, new Rectangle(w + 12, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            if (aFixWidth)
            {
                // Example: text width 100 gives (200-(100+12+11))/2 = 38.5; text wider than 177
                // makes this negative.
                var offLeft = (WidthRequest - (w + 12 + mImage.WidthRequest))/ 2.0;
                AbsoluteLayout.SetLayoutFlags(mLayout, AbsoluteLayoutFlags.YProportional);
                AbsoluteLayout.SetLayoutBounds(mLayout, new Rectangle(offLeft, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            }
            else
            {
                // The width now follows the text, so a later call with aFixWidth true centers
                // within this new width instead of 200.
                WidthRequest = w + 12 + mImage.WidthRequest;
                AbsoluteLayout.SetLayoutFlags(mLayout, AbsoluteLayoutFlags.PositionProportional);
                AbsoluteLayout.SetLayoutBounds(mLayout, new Rectangle(0, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            }
        }
    }
}
