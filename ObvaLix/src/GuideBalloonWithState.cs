/*
 * Builds a vertical guide balloon with a title view on top and one label per detail string. The
 * detail at the marked index sits in a horizontal row behind an arrow image. All detail labels are
 * kept in an array in input order, so the width, height and automation-id members can reach them
 * even when a label is nested inside its row. The reported width is the wider of title and
 * details, capped by any WidthRequest that MaximumWidthRequest sets. The reported height sums the
 * title and each detail row.
 */
using BraroVex;
using Xamarin.Forms;
using System;

namespace ObvaLix
{
    class GuideBalloonWithState : StackLayout
    {
        GuideBalloonView mTitle;
        /// <summary>
        /// Holds each detail's label in input order, including the marked one, which lives inside
        /// its row layout rather than directly in Children.
        /// </summary>
        readonly DordarioLabel[] mDetails;
        int mMarked;
        double mMaxWidth = -1;
        internal string TitleAutomationId
        {
            set
            {
                mTitle.TitleAutomationId = value;
            }
        }
        internal string DetailAutomationId
        {
            set
            {
                for (int i = 0; i < mDetails.Length; i++)
                {
                    // Appends the index, so a value of "d" gives "d0", "d1" and so on.
                    mDetails[i].AutomationId = value + i;
                }
            }
        }
        internal double MaximumWidthRequest
        {
            set
            {
                // The title is narrowed directly, but wide details are limited by setting this
                // layout's own WidthRequest, which GetWidth then uses as a cap.
                mMaxWidth = value;
                double titleWidth = mTitle.GetWidth();
                double detailWidth = GetDetailWidth(mDetails);
                if (titleWidth > mMaxWidth)
                {
                    mTitle.SetWidth(mMaxWidth);
                }
                if (detailWidth > mMaxWidth)
                {
                    WidthRequest = mMaxWidth;
                }
            }
        }
        readonly IDependencyUtils mUtil = DependencyService.Get<IDependencyUtils>();
        public GuideBalloonWithState(string aTitle, string[] aDetails, int aMarked)
        {
            var theme = App.Model.AppTheme();
            //Title
            mTitle = new GuideBalloonView(GuideBalloonView.WinType.TitleAndButton);
            Children.Add(mTitle);
            mTitle.Title = aTitle;
            //details
            mDetails = new DordarioLabel[aDetails.Length];
            for (int i = 0; i < aDetails.Length; i++)
            {
                // An index outside the detail range, such as -1, leaves every row without an
                // arrow.
                if (i != aMarked)
                {
                    // Normal balloon
                    var label = new DordarioLabel()
                    {
                        Style = GuideStyle.GuideLabelStyle(),
                        Margin = new Thickness(11, 0, 0, 0),
                        TextColor = theme.GetTextColor(AppTheme.COLOR_GUIDE_BALLOON_DETAIL),
                        Text = aDetails[i]
                    };
                    Children.Add(label);
                    mDetails[i] = label;
                }
                else
                {
                    // Balloon with arrow
                    var armIcon = new DordarioImage
                    {
                        VerticalOptions = LayoutOptions.Center,
                        WidthRequest = 6,
                        HeightRequest = 7,
                        Source = "qx_sa8_guide_cate_time_arrow"
                    };
                    var label = new DordarioLabel()
                    {
                        VerticalOptions = LayoutOptions.Center,
                        Style = GuideStyle.GuideLabelStyle(),
                        TextColor = theme.GetTextColor(AppTheme.COLOR_GUIDE_BALLOON_DETAIL),
                        Text = aDetails[i]
                    };
                    var layout = new StackLayout()
                    {
                        Orientation = StackOrientation.Horizontal,
                        Spacing = 5,
                        Children = { armIcon, label },
                    };
                    Children.Add(layout);
                    mDetails[i] = label;
                }
            }
            mMarked = aMarked;
            Orientation = StackOrientation.Vertical;
            VerticalOptions = LayoutOptions.Center;
            // Subtracts the title font's descent from a 6-unit gap, so a descent of 2 gives a
            // spacing of 4.
            Spacing = 6 - mUtil.GetFontMetricsDescent(mTitle.TitleDesignFont, mTitle.TitleFontSize);
        }
        internal void SetWidth(double aWidth)
        {
            mTitle.SetWidth(aWidth);
        }
        internal double GetWidth()
        {
            double t = mTitle.GetWidth();
            double d = GetDetailWidth(mDetails);
            double result = Math.Max(t,d);
            // WidthRequest defaults to -1 in Xamarin.Forms, so the cap applies only once it is
            // set; a title of 120, details of 150 and a request of 130 give 130.
            if (WidthRequest > -1) result = Math.Min(result, WidthRequest);
            return result;
        }
        internal double GetTitleHeight()
        {
            return mTitle.GetHeight();
        }
        internal double GetHeight()
        {
            double h = mTitle.GetHeight();
            for (int i = 0; i < mDetails.Length; i++)
            {
                // Adds a fixed 6 per detail row, independent of the Spacing computed in the
                // constructor.
                h += 6 + mUtil.GetHeight2(mDetails[i], -1);
            }
            return h;
        }

        /// <summary>
        /// A method to get control's width that measured as widest design
        /// </summary>
        double GetDetailWidth(DordarioLabel[] aLabels)
        {
    
            double detailW = 0;
            for (int i = 0; i < aLabels.Length; i++)
            {
                var label = aLabels[i]; 
                double lw = mUtil.GetMeasureText(label) + label.Margin.Left + label.Margin.Right;
                // The marked label has no left margin but sits beside the arrow; 11 equals the
                // arrow's width request of 6 plus the row spacing of 5, matching the 11 left
                // margin of normal labels.
                if (i == mMarked) lw += 11;
                detailW = Math.Max(lw, detailW);
            }
            return detailW;
        }
    }
}
