/*
 * An alarm page that always adds a grey snooze note under the alarm time.
 */
using System;
using Xamarin.Forms;
using BraroVex;
using DORDARIO_Lib;
using ObvaLix.Resx;

namespace ObvaLix
{
    /// <summary>
    /// Alarm page for the alarms that have the snooze function (QXGX7 alarms 1 to 4).
    /// </summary>
    public class UtilityAlarmSnoozePage : UtilityAlarmPage
    {
        /// <summary>
        /// Passes no title, so the base page uses the alarm text followed by the index.
        /// </summary>
        public UtilityAlarmSnoozePage(WatchSettingForALMData aALMData, uint aIndex, Action<WatchSettingForALMData> aAlarmResultCallback)
            : base(aALMData, aIndex, aAlarmResultCallback)
        {
        }

        protected override Layout CreateOptionalLayout()
        {
            // A new layout is built on each call, and the base page makes that call each time the
            // page appears.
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
