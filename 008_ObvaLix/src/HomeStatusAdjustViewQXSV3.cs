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

            return new DordarioGraphView
            {
                State = aState,
                TotalDataCount = HomeStatusUtilsUS9.StatusCount(aIdentifier, aState, aToday),
                GraphData = points,
                VerticalPeriodLabelText = labels,
                InputTransparent = true
            };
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
