using System;
using System.Collections.Generic;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// "Last adjusted" tab of the status page: the date and time of the last automatic time
    /// adjustment over the graph of the adjustments recorded for the watch.
    /// </summary>
    internal class HomeStatusAdjustViewQXSV3 : HomeStatusAdjustView
    {
        private static readonly System.Globalization.CultureInfo CULTUREINFO_US = new System.Globalization.CultureInfo("en-US");

        public HomeStatusAdjustViewQXSV3(bool aOblong, string aIdentifier, DateTime aToday)
        {
            mDateLabel = new DordarioLabel { AutomationId = "ATLabel_AdjustDate", FontSize = 20, Text = " " };
            mTimeLabel = new DordarioLabel { AutomationId = "ATLabel_AdjustTime", FontSize = 12, Text = " " };
            mGraphView = CreateGraphView(aIdentifier, DordarioGraphView.GraphState.adjust, aToday);
            mGraphView.TitleLabelText = AppResources.self_adjust;
            AddViews(this, mDateLabel, mTimeLabel, mGraphView);
        }

        /// <summary>
        /// A graph of the watch's recorded status of one kind, up to the given day.
        /// </summary>
        internal static DordarioGraphView CreateGraphView(string aIdentifier, DordarioGraphView.GraphState aState, DateTime aToday)
        {
            var points = new List<double>();
            HomeStatusUtilsUS9.CreateGraphEdgePoint(aIdentifier, points, aState, aToday);
            var labels = new List<string>();
            HomeStatusUtilsUS9.CreateVerticalLabelStrings(aIdentifier, labels, aState, aToday);
            int count = HomeStatusUtilsUS9.StatusCount(aIdentifier, aState, aToday);

            return new DordarioGraphView
            {
                State = aState,
                TotalDataCount = count,
                GraphData = points,
                VerticalPeriodLabelText = labels,
                HorizontalPeriodLabelText = CreatePeriodLabels(aState, count, aToday),
                InputTransparent = true
            };
        }

        /// <summary>
        /// The date under each vertical line of the graph, today's last. The lines stand a day, two
        /// days, a week or a month apart over 3 days, 6 days, 3 weeks or 3 months of adjustments,
        /// and 10 days, a month or 3 months apart over 1, 4 or 12 months of charges.
        /// </summary>
        private static List<string> CreatePeriodLabels(DordarioGraphView.GraphState aState, int aCount, DateTime aToday)
        {
            int lines = 4;
            int days;
            if (aState == DordarioGraphView.GraphState.charge)
            {
                lines = (aCount <= 120) ? 4 : 5;
                days = (aCount <= 120) ? 10 : (aCount <= 360) ? 30 : 90;
            }
            else
            {
                days = (aCount <= 4) ? 1 : (aCount <= 7) ? 2 : (aCount <= 22) ? 7 : 30;
            }
            var labels = new List<string>();
            for (int i = lines - 1; i >= 0; i--)
            {
                labels.Add(aToday.AddDays(-i * days).ToString(AppResources.mmm_dd, CULTUREINFO_US));
            }
            return labels;
        }

        /// <summary>
        /// The date, the time under it and the graph below both.
        /// </summary>
        internal static void AddViews(RelativeLayout aLayout, View aDate, View aTime, View aGraph)
        {
            aLayout.Children.Add(aDate, Constraint.Constant(15), Constraint.Constant(20));
            aLayout.Children.Add(aTime, Constraint.Constant(15), Constraint.Constant(50));
            aLayout.Children.Add(aGraph, Constraint.Constant(0), Constraint.Constant(90), Constraint.RelativeToParent(p => p.Width), Constraint.Constant(200));
        }
    }
}
