/*
 * An alarm page that, when built with the snooze flag set, adds a grey note under the alarm time
 * saying the snooze function belongs to this alarm.
 */
using System;
using Xamarin.Forms;
using BraroVex;
using DORDARIO_Lib;
using ObvaLix.Resx;

namespace ObvaLix
{
    /// <summary>
    /// Alarm page of the list pages (QXGV1, QXGV3, QXTF7); the alarm that has the snooze function
    /// says so under its time.
    /// </summary>
    public class UtilityAlarmPageGXGV1 : UtilityAlarmPage
    {
        private readonly bool mIsSnooze;

        /// <summary>
        /// A null title falls back to the base page's alarm text plus index; the snooze flag
        /// defaults to off.
        /// </summary>
        public UtilityAlarmPageGXGV1(WatchSettingForALMData aALMData, uint aIndex, Action<WatchSettingForALMData> aAlarmResultCallback, string aTitle, bool aIsSnooze = false)
            : base(aALMData, aIndex, aAlarmResultCallback, aTitle)
        {
            mIsSnooze = aIsSnooze;
        }

        protected override Layout CreateOptionalLayout()
        {
            // Without the flag the base page adds no extra rows and keeps only the switch, picker
            // and send button.
            if (!mIsSnooze)
            {
                return null;
            }
            return new StackLayout
            {
                Children =
                {
                    new DordarioLabel
                    {
                        AutomationId = "ATLabel_Snooze",
                        Text = AppResources.snooze_function_is_attached_to_this_alarm,
                        FontSize = 12,
                        Margin = new Thickness(15, 0, 15, 0),
                        TextColor = Color.FromRgb(170, 170, 170)
                    }
                }
            };
        }
    }
}
