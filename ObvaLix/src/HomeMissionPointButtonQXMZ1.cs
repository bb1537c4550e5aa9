/*
 * Shows a red text label followed by a small arrow image, sized to a 30-unit-high button.
 * UpdateLayout sets the text, measures it, centres the text against the 14-unit image, and places
 * the image 10 units after the text. It then either centres the group inside the fixed width or
 * shrinks the control to fit the group. OffsetBottom reads the font height stored by UpdateLayout,
 * so it is only meaningful after that call.
 */
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    internal class HomeMissionPointButtonQXMZ1 : DordarioCompoundControl
    {
        private static readonly string FONT_DESIGN = DordarioLabel.CO2_REGULAR;

        /// <summary>
        /// Holds the font descent at size 17, matching the label's FontSize; the text placement and
        /// OffsetBottom both subtract it.
        /// </summary>
        private readonly double mDecent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(FONT_DESIGN, 17);

        private DordarioLabel mLabel;
        private DordarioImage mImage;
        private AbsoluteLayout mLayout;
        private double mFontHeight;

        /// <summary>
        /// Gives the text baseline's distance from the top when the text is centred in the 30-unit
        /// height; with a height of 20 and a descent of 4, (30-20)/2+20-4 = 21.
        /// </summary>
        internal double OffsetBottom { get { return ((30 - mFontHeight) / 2) + mFontHeight - mDecent; } }

        public HomeMissionPointButtonQXMZ1()
        {
            mLabel = new DordarioLabel { AutomationId = "ATLabel_HomeMissionPoint", DesignFont = FONT_DESIGN, FontSize = 17, TextColor = Color.FromHex("#E30B20") };
            mImage = new DordarioImage { WidthRequest = 8, HeightRequest = 14, Source = "cmn_button_red_arrow" };
            mLayout = new AbsoluteLayout { Children = { mLabel, mImage } };

            WidthRequest = 200;
            HeightRequest = 30;
            Children.Add(mLayout);

            if (Application.Current is IBraroVex app) {
                var lTheme = app.GetTheme();
            }
        }

        internal void UpdateLayout(string aText, bool aFixWidth)
        {
            var lUtils = DependencyService.Get<IDependencyUtils>();
            mLabel.Text = aText;
            var width = lUtils.GetMeasureText(mLabel);
            mFontHeight = lUtils.GetHeight2(mLabel, -1);

            AbsoluteLayout.SetLayoutFlags(mLabel, AbsoluteLayoutFlags.None);
            // Centres the text above its baseline against the 14-unit image; with a height of 20
            // and a descent of 4, top = (14-16)/2 = -1.
            var top = (14 - (mFontHeight - mDecent)) / 2;
            AbsoluteLayout.SetLayoutBounds(mLabel, new Rectangle(0, top, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            AbsoluteLayout.SetLayoutFlags(mImage, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mImage, new Rectangle(width + 10, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            if (aFixWidth)
            {
                // Centres text, gap and arrow horizontally within the control; a text width of 100
                // in a width of 200 gives (200-118)/2 = 41.
                var left = (WidthRequest - (width + 10 + mImage.WidthRequest)) / 2;
                AbsoluteLayout.SetLayoutFlags(mLayout, AbsoluteLayoutFlags.YProportional);
                AbsoluteLayout.SetLayoutBounds(mLayout, new Rectangle(left, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            }
            else
            {
                // Shrinks the control to exactly the text plus the 10-unit gap plus the image
                // width, then centres the group vertically.
                WidthRequest = width + 10 + mImage.WidthRequest;
                AbsoluteLayout.SetLayoutFlags(mLayout, AbsoluteLayoutFlags.PositionProportional);
                AbsoluteLayout.SetLayoutBounds(mLayout, new Rectangle(0, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            }
        }
    }
}
