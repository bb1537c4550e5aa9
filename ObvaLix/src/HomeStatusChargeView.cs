using System;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// "Last charged" tab of the status page: the date and time of the last charge, the battery
    /// level of a connected watch, and the graph of the charges recorded for the watch.
    /// </summary>
    internal class HomeStatusChargeView : HomeStatusAdjustView
    {
        private readonly DordarioBatteryMeter mBatteryMeter;

        public HomeStatusChargeView(bool aOblong, string aIdentifier, DateTime aToday)
        {
            mDateLabel = new DordarioLabel { AutomationId = "ATLabel_ChargeDate", FontSize = 20, Text = " " };
            mTimeLabel = new DordarioLabel { AutomationId = "ATLabel_ChargeTime", FontSize = 12, Text = " " };
            mGraphView = HomeStatusAdjustViewQXSV3.CreateGraphView(aIdentifier, DordarioGraphView.GraphState.charge, aToday);
            mGraphView.TitleLabelText = AppResources.self_charge;
            HomeStatusAdjustViewQXSV3.AddViews(this, mDateLabel, mTimeLabel, mGraphView);

            mBatteryMeter = new DordarioBatteryMeter
            {
                AutomationId = "ATLabel_ChargeLevel",
                State = DordarioBatteryMeter.MetterState.Charged,
                LeftGageImage = "cmn_icon_status_battery_left",
                CenterGageImage = "cmn_icon_status_battery_center",
                RightGageImage = "cmn_icon_status_battery_right",
                LeftGageImageLow = "cmn_icon_status_battery_left_red",
                HeightRequest = 10,
            };
            Children.Add(mBatteryMeter, Constraint.RelativeToParent(p => p.Width - 100), Constraint.Constant(55));
        }

        public bool IsBatteryMeterVisible
        {
            set { mBatteryMeter.IsVisible = value; }
        }

        /// <summary>
        /// A level below 0 leaves the meter as it is (no connected watch).
        /// </summary>
        internal void Update(DateTime aDateTime, int aBatteryLevel)
        {
            Update(aDateTime);
            if (aBatteryLevel >= 0)
            {
                mBatteryMeter.BatteryLevel = aBatteryLevel;
                mBatteryMeter.StartAnimation();
            }
        }
    }
}
