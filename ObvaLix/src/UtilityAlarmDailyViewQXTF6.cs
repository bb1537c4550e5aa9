/*
 * Wraps one hour-and-minute picker in an absolute layout and sends each picked time to a single
 * callback, always with all three trailing flags set to true. Initialze must run before
 * UpdateSchedule, because it creates the picker that UpdateSchedule writes to.
 */
using System;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    class UtilityAlarmDailyViewQXTF6 : AbsoluteLayout
    {
        private Action<int, int, bool, bool, bool> mAlarmSelectCallback = null;
        private DordarioTimePickerView mPickerView = null;

        public UtilityAlarmDailyViewQXTF6() : base()
        {
        }

        public void Initialze(Action<int, int, bool, bool, bool> aAlarmSelectCallback)
        {
            DordarioTheme theme = App.Model.AppTheme();
            this.mAlarmSelectCallback = aAlarmSelectCallback;

            this.mPickerView = new DordarioTimePickerView()
            {
                AutomationId = "ATPicker_DailyTime",
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                FontSize = 22.0,
                NumberColor = theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
            };

            this.Children.Add(this.mPickerView);
            // Only changes to the picker's Time property are forwarded; other property
            // notifications are ignored, and nothing is sent if no callback was given.
            this.mPickerView.PropertyChanged += (sender, e) => {
                if (e.PropertyName == DordarioTimePickerView.TimeProperty.PropertyName) {
                    if (this.mPickerView != null && mAlarmSelectCallback != null) {
                        mAlarmSelectCallback(this.mPickerView.Time.Hours, this.mPickerView.Time.Minutes, true, true, true);
                    }
                }
            };

            AbsoluteLayout.SetLayoutFlags(this.mPickerView, AbsoluteLayoutFlags.XProportional);
            // With only X proportional, 0.5 centres the picker horizontally, while 60 stays an
            // absolute vertical offset and the size comes from the picker itself.
            AbsoluteLayout.SetLayoutBounds(this.mPickerView, new Rectangle(0.5, 60.0, AutoSize, AutoSize));
        }

        public void UpdateSchedule(int aHour, int aMinute)
        {
            this.mPickerView.Time = new TimeSpan(aHour, aMinute, 0);
        }
    }
}
