/*
 * Shows a two-row readout of total time and total dive count, each row a caption label with its
 * value label to the right. The constructor builds the labels with "-" as placeholder values and
 * stacks the two rows vertically. The TotalTime and TotalDive setters format a value with US
 * culture and push it straight into the matching value label. UpdateLayout then positions the
 * labels, indenting both values by the same measured caption width so the two value columns line
 * up.
 */
using BraroVex;
using Xamarin.Forms;
using System.Globalization;

namespace ObvaLix
{
    internal class HomeMissionDescriptionButtonQXMZ1 : DordarioCompoundControl
    {
        private static readonly string FONT_DESIGN = DordarioLabel.HELVETICA_NEUE_MEDIUM;
        /// <summary>
        /// A fixed US culture makes the number and time formatting the same on every device locale.
        /// </summary>
        private static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");

        private DordarioLabel mTimeCaption, mDiveCaption, mTotalTime, mTotalDive;

        /// <summary>
        /// Each label shows "-" until the matching setter is called.
        /// </summary>
        private string totalTimeText = "-", totalDiveText = "-";
        /// <summary>
        /// The custom format writes the hours component, a literal "h ", two-digit minutes and
        /// "min"; for example, 3 hours 7 minutes becomes "3h 07min".
        /// </summary>
        internal System.TimeSpan TotalTime { set { totalTimeText = value.ToString(@"h'h 'mm'min'", CULTUREINFO_US); mTotalTime.Text = totalTimeText; } }
        /// <summary>
        /// Writes the plain digits with no grouping separator; for example, 1234 becomes "1234".
        /// </summary>
        internal long TotalDive { set { totalDiveText = value.ToString(CULTUREINFO_US); mTotalDive.Text = totalDiveText; } }

        public HomeMissionDescriptionButtonQXMZ1(bool aIsSouth)
        {
            // The aIsSouth flag picks the South or North suffix for each AutomationId, so two
            // instances can be told apart in UI automation.
            mTimeCaption = new DordarioLabel { AutomationId = (aIsSouth ? "ATLabel_TimeCaptionSouth" : "ATLabel_TimeCaptionNorth"), DesignFont = FONT_DESIGN, FontSize = 10, Text = "TOTAL TIME" };
            mTotalTime = new DordarioLabel { AutomationId = (aIsSouth ? "ATLabel_TotalTimeSouth" : "ATLabel_TotalTimeNorth"), DesignFont = FONT_DESIGN, FontSize = 10, Text = totalTimeText };

            var timeLayout = new AbsoluteLayout { Children = { mTimeCaption, mTotalTime } };

            mDiveCaption = new DordarioLabel { AutomationId = (aIsSouth ? "ATLabel_DiveCaptionSouth" : "ATLabel_DiveCaptionNorth"), DesignFont = FONT_DESIGN, FontSize = 10, Text = "TOTAL DIVE" };
            mTotalDive = new DordarioLabel { AutomationId = (aIsSouth ? "ATLabel_TotalDiveSouth" : "ATLabel_TotalDiveNorth"), DesignFont = FONT_DESIGN, FontSize = 10, Text = totalDiveText };

            var diveLayout = new AbsoluteLayout { Children = { mDiveCaption, mTotalDive } };

            var lLabelLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 2.5,
                Children = { timeLayout, diveLayout }
            };

            WidthRequest = 166;
            HeightRequest = 42.5;
            Margin = new Thickness(0, 10);

            Children.Add(lLabelLayout);
            if (Application.Current is IBraroVex app) {
                var lTheme = app.GetTheme();
            }
        }

        internal void UpdateLayout()
        {
            var lUtils = DependencyService.Get<IDependencyUtils>();
            // Both value labels are offset by the width of the time caption, not each row's own
            // caption, so the values share one left edge; a 60-unit caption puts them at x = 66.
            var lTextWidth = lUtils.GetMeasureText(mTimeCaption) + 6;

            AbsoluteLayout.SetLayoutFlags(mTimeCaption, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mTimeCaption, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            AbsoluteLayout.SetLayoutFlags(mTotalTime, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mTotalTime, new Rectangle(lTextWidth, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            AbsoluteLayout.SetLayoutFlags(mDiveCaption, AbsoluteLayoutFlags.None);
            // The dive caption sits at (0, 0) of its own row layout, so it does not overlap the
            // time caption.
            AbsoluteLayout.SetLayoutBounds(mDiveCaption, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            AbsoluteLayout.SetLayoutFlags(mTotalDive, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mTotalDive, new Rectangle(lTextWidth, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

        }
    }
}
