/*
 * Runs the automatic time-adjustment check in the background once the device library finishes
 * initialising, may post one notification, then stops itself. The date of the last check is kept
 * in AppSettings as yyyy/MM/dd text. When that value is empty, the service only seeds it with
 * today. On later runs it notifies when TimeUtil.IsTimeAdjustmentWeekFromNow accepts the stored
 * date. Posting a notification also stores today and sets TimeAdjustmentDialogShouldShow.
 * StoreCommentDialogRenderer consumes that flag, and NotificationBroadcastReceiver clears it on
 * tap.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Log = Android.Util.Log;
using AndroidX.Core.App;
using DORDARIO_Lib;
using DORDARIO_Lib.Droid;
using ObvaLix.Resx;
using System.Globalization;
using System.Text;

namespace ObvaLix.Droid
{
    [Service(Label = "TimeAdjustmentPushService")]
    [IntentFilter(new String[] { "com.dordario.gshockconnected.TimeAdjustmentPushService" })]
    public class TimeAdjustmentPushService : Service
    {
        // Library instance whose InitForService completion starts the whole check.
        internal readonly AndroidLibrary DroidLibrary = new AndroidLibrary();

        private IBinder binder;

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            // The handler is attached before InitForService, so a completion raised during that
            // call is not missed.
            DroidLibrary.OnInitCompleted += OnLibraryInitCompleted;
            DroidLibrary.InitForService();
            // NotSticky means Android does not restart the service for this start if the process
            // is killed.
            return StartCommandResult.NotSticky;
        }

        void OnLibraryInitCompleted(object sender, EventArgs e)
        {
            TimeAdjustmentPush(this);
            // The service stops after a single check.
            StopSelf();
        }

        private void TimeAdjustmentPush(Context context)
        {
            var mRegisteredWatches = BLEManager.Instance.RegisteredWatches;
            Log.Debug("TimeAdjustmentPushReceiver", "TimeAdjustmentPushReceiver mRegisteredWatches:" + mRegisteredWatches.Count);

            // With no registered watches the stored date is cleared, so the next run that finds a
            // watch starts over by seeding today.
            if (mRegisteredWatches.Count == 0)
            {
                AppSettings.Instance.TimeAdjustmentTimeForThai = "";
                return;
            }

            // The stored date is left untouched when no registered watch has any history.
            if (TimeUtil.IsAllRegisteredWatchNoHistories(mRegisteredWatches))
                return;

            var timeAdjustmentIsOn = !AppSettings.Instance.TimeAdjustmentIsOn;
            var timeAdjustmentTimeForThai = AppSettings.Instance.TimeAdjustmentTimeForThai;
            var now = DateTime.Now;

            // An empty stored date means a first run: today is saved as the baseline and no
            // notification is sent.
            if ("".Equals(timeAdjustmentTimeForThai))
            {
                var localDateTh = "";

                try
                {
                    localDateTh = now.ToString("yyyy/MM/dd", new CultureInfo("en-US"));
                }
                catch (Exception E)
                {
                    // If formatting fails, nothing is stored, so the next run tries to seed again.
                    return;
                }

                AppSettings.Instance.TimeAdjustmentTimeForThai = localDateTh;
                return;
            }

            var isTimeAdjustmentWeekFromNow = TimeUtil.IsTimeAdjustmentWeekFromNow(timeAdjustmentTimeForThai, now.Date);
            Log.Debug("TimeAdjustmentPushReceiver", "TimeAdjustmentPushReceiver timeAdjustmentIsOn:" + timeAdjustmentIsOn + " isTimeAdjustmentWeekFromNow:" + isTimeAdjustmentWeekFromNow);

            if (timeAdjustmentIsOn && isTimeAdjustmentWeekFromNow)
            {
                var isTimeAdjustmentNormal = TimeUtil.IsTimeAdjustmentNormal(now, mRegisteredWatches);

                var localDateTh = "";

                try
                {
                    localDateTh = now.ToString("yyyy/MM/dd", new CultureInfo("en-US"));
                }
                catch (Exception E)
                {
                    return;
                }

                // Storing today restarts the interval. The flag asks the app to show the
                // time-adjustment dialog once.
                AppSettings.Instance.TimeAdjustmentTimeForThai = localDateTh;
                AppSettings.Instance.TimeAdjustmentDialogShouldShow = true;

                // A normal result uses the all-watches-normal text and sets TimeAdjustmentIsShow.
                // Otherwise the warning text is followed by a tap prompt on a new line, and
                // TimeAdjustmentIsShow is left unchanged.
                if (isTimeAdjustmentNormal)
                {
                    var content = AppResources.the_auto_time_adjustment_function_is_working_normally_on_all_registered_watches;
                    SendNotification(context, AppResources.an_operating_check_of_the_auto_time_adjustment_function_was_performed, content);
                    AppSettings.Instance.TimeAdjustmentIsShow = true;
                }
                else
                {
                    var contentLiveData = new StringBuilder(AppResources.more_than_3_days_have_passed_on_some_of_the_watches_since_the_last_successful_auto_time_adjustment);
                    contentLiveData.Append("\r\n");
                    contentLiveData.Append(AppResources.tap_to_confirm);
                    var content = contentLiveData.ToString();
                    SendNotification(context, AppResources.an_operating_check_of_the_auto_time_adjustment_function_was_performed, content);
                }
            }
        }

        private void SendNotification(Context context, string title, string content)
        {
            // A tap on the notification broadcasts to NotificationBroadcastReceiver. Request code
            // 0 with UpdateCurrent reuses one PendingIntent and refreshes its extras.
            Intent intent = new Intent(context, typeof(NotificationBroadcastReceiver));
            PendingIntent pendingIntent = PendingIntent.GetBroadcast(context, 0, intent, PendingIntentFlags.UpdateCurrent);

            // Below API 26 there are no notification channels, so the framework builder is used
            // with the default sound. From API 26 on, the compat builder posts to the channel id
            // "message".
            if ((int)Android.OS.Build.VERSION.SdkInt < 26)
            {
                Notification.Builder builder = new Notification.Builder(context);
                builder.SetSmallIcon(Resource.Drawable.middle_icon)
                    .SetContentTitle(title)
                    .SetContentText(content)
                    .SetTicker(content)
                    .SetContentIntent(pendingIntent)
                    .SetAutoCancel(true)
                    .SetDefaults(NotificationDefaults.Sound);

                Notification notification = new Notification.BigTextStyle(builder).Build();
                NotificationManager notificationManager = (NotificationManager)context.GetSystemService(Context.NotificationService);
                // Both paths post with id 5, so a new notification replaces an earlier one that is
                // still showing.
                notificationManager.Notify(5, notification);
            }
            else
            {
                NotificationCompat.Builder builder = new NotificationCompat.Builder(context, "message")
                    .SetSmallIcon(Resource.Drawable.middle_icon)
                    .SetContentTitle(title)
                    .SetContentText(content)
                    .SetTicker(content)
                    .SetStyle(new NotificationCompat.BigTextStyle().SetBigContentTitle(title).BigText(content))
                    .SetContentIntent(pendingIntent)
                    .SetOngoing(false)
                    .SetAutoCancel(true);
                NotificationManagerCompat notificationManager = NotificationManagerCompat.From(context);
                notificationManager.Notify(5, builder.Build());
            }
        }

        // Each bind creates a new binder that hands back this service instance.
        public override IBinder OnBind(Intent intent)
        {
            binder = new TimeAdjustmentPushServiceBinder(this);
            return binder;
        }
    }

    /// <summary>
    /// Gives a client bound in the same process direct access to the service object.
    /// </summary>
    public class TimeAdjustmentPushServiceBinder : Binder
    {
        readonly TimeAdjustmentPushService service;

        public TimeAdjustmentPushServiceBinder(TimeAdjustmentPushService service)
        {
            this.service = service;
        }

        public TimeAdjustmentPushService GetTimeAdjustmentPushService()
        {
            return service;
        }
    }
}
