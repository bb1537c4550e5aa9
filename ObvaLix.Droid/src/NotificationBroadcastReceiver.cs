/*
 * Responds to a tap on the notification posted by TimeAdjustmentPushService. It marks the tap,
 * cancels the pending time-adjustment dialog and starts the main activity. When navigation is
 * ready, it opens settings at once and clears the tap flag.
 */
using Android.Content;
using Android.App;

namespace ObvaLix.Droid
{
    [BroadcastReceiver(Enabled = true, Name = "com.dordario.gshockconnected.NotificationBroadcastReceiver"), IntentFilter(new string[] { "NotificationBroadcast" })]
    public class NotificationBroadcastReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            AppSettings.Instance.IsTimeAdjustmentNotificationClick = true;
            AppSettings.Instance.TimeAdjustmentDialogShouldShow = false;
            Intent intent2 = new Intent(context, typeof(MainActivity));
            intent2.SetFlags(ActivityFlags.NewTask);
            context.StartActivity(intent2);

            // Without navigation, IsTimeAdjustmentNotificationClick stays true so the tap can be
            // handled later.
            if (App.Model.Navigation != null)
            {
                App.Model.GotoSettingByClick();
                AppSettings.Instance.IsTimeAdjustmentNotificationClick = false;
            }

            App.Model.IsBackFromTimeAdjustment = false;
        }
    }
}
