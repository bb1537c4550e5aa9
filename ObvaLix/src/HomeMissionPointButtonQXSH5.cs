/*
 * Draws red text followed by a small arrow image inside a 200x30 compound control, using an inner
 * AbsoluteLayout. UpdateLayout must be called after the text changes: it measures the text,
 * centres the label vertically against the 14-high arrow using font metrics, and puts the arrow 12
 * to the right of the text. It then either centres the pair within the fixed width or shrinks the
 * control to fit. OffsetBottom uses the font height that UpdateLayout stores.
 */
using Xamarin.Forms;
using BraroVex;

namespace ObvaLix
{
    internal class HomeMissionPointButtonQXSH5 : DordarioCompoundControl
    {
        static readonly string FONT_DESIGN = DordarioLabel.CO2_REGULAR;
        readonly double mDecent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(FONT_DESIGN, 17);
        double mFontHeight;
        /// <summary>
        /// With font height 20 and descent 4 this gives (30 - 20) / 2 + 20 - 4 = 21; until
        /// UpdateLayout runs, mFontHeight is 0.
        /// </summary>
        internal double OffsetBottom => (30 - mFontHeight) / 2.0 + mFontHeight - mDecent;

        private DordarioLabel mLabel = new DordarioLabel
        {
            AutomationId = "ATLabel_HomeMissionPoint",
            DesignFont = FONT_DESIGN,
            FontSize = 17,
            TextColor = Color.FromHex("#E30B20")
        };
        private DordarioImage mImage = new DordarioImage { WidthRequest = 11, HeightRequest = 14, Source = "cmn_button_red_arrow" };
        private AbsoluteLayout mLayout;

        public HomeMissionPointButtonQXSH5()
        {
            mLayout = new AbsoluteLayout
            {
                Children =
                {
                    mLabel,
                    mImage
                }
            };

            WidthRequest = 200;
            HeightRequest = 30;
            Children.Add(mLayout);

            var app = Xamarin.Forms.Application.Current as IBraroVex;
            if (app != null)
            {
                IDordarioTheme theme = app.GetTheme();
            }
        }

        internal void UpdateLayout(string aText, bool aFixWidth)
        {
            var dependency = DependencyService.Get<IDependencyUtils>();
            mLabel.Text = aText;
            var textWidth = dependency.GetMeasureText(mLabel);
            mFontHeight = dependency.GetHeight2(mLabel, -1);
            AbsoluteLayout.SetLayoutFlags(mLabel, AbsoluteLayoutFlags.None);
            // The text height above the descent is centred on the 14-tall image; height 20 and
            // descent 4 give an offset of -1.
            var verticalOffset = (14 - (mFontHeight - mDecent)) / 2.0;
            AbsoluteLayout.SetLayoutBounds(mLabel, new Rectangle(0, verticalOffset, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            AbsoluteLayout.SetLayoutFlags(mImage, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mImage, new Rectangle(textWidth + 12, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            if (aFixWidth)
            {
                // For text width 100: (200 - (100 + 12 + 11)) / 2 = 38.5 left margin; the pair is
                // centred vertically by the proportional Y of 0.5.
                var remainSpace = (WidthRequest - (textWidth + 12 + mImage.WidthRequest)) / 2.0;
                AbsoluteLayout.SetLayoutFlags(mLayout, AbsoluteLayoutFlags.YProportional);
                AbsoluteLayout.SetLayoutBounds(mLayout, new Rectangle(remainSpace, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            }
            else
            {
                // Without a fixed width, the control shrinks to text plus gap plus arrow, e.g. 100
                // + 12 + 11 = 123.
                WidthRequest = textWidth + 12 + mImage.WidthRequest;
                AbsoluteLayout.SetLayoutFlags(mLayout, AbsoluteLayoutFlags.PositionProportional);
                AbsoluteLayout.SetLayoutBounds(mLayout, new Rectangle(0, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            }
        }
    }
}
