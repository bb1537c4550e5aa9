/*
 * Handles the broadcast sent when a step-completion notification is tapped. It records the tap in
 * settings, starts the main activity in a new task and, if the shared model exists, switches its
 * home page.
 */
using Android.Content;
using Android.App;

namespace ObvaLix.Droid
{
    [BroadcastReceiver(Enabled = true, Name = "com.dordario.gshockconnected.MudmasterStepNotificationBroadcastReceiver"), IntentFilter(new string[] { "MudmasterStepNotificationBroadcastReceiver" })]
    public class MudmasterStepNotificationBroadcastReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            AppSettings.Instance.IsStepCompleteNotificationClick = true;
            Intent intent2 = new Intent(context, typeof(MainActivity));
            intent2.SetFlags(ActivityFlags.NewTask);
            context.StartActivity(intent2);
            // The model can be null here, for example when this broadcast has just started the
            // app's process; in that case the settings flag alone records the tap.
            if (App.Model != null)
            {
                App.Model.ChangeMainHomePageByClickMudmasterPush();
            }
        }
    }
}
