using System;
using Android.App;
using Android.Content;
using Android.OS;

namespace DORDARIO_Lib.Droid
{
	/// <summary>
	/// Starts the library in an Android process: from the application (Init) or from a service
	/// (InitForService). OnInitCompleted tells that the library is ready, so the Android
	/// BLEManager can be created. Init schedules, with the alarm service, the app's daily start
	/// of the time adjustment check, a service that starts the library with InitForService.
	/// </summary>
	public class AndroidLibrary
	{
		/// <summary> The action that starts the time adjustment check (TimeAdjustmentPushService). </summary>
		private const string TIME_ADJUSTMENT_PUSH_ACTION = "com.dordario.gshockconnected.TimeAdjustmentPushService";

		public event EventHandler OnInitCompleted = delegate { };

		/// <summary> Raised when the library's service ends; the app then starts it anew. </summary>
		public event EventHandler OnServiceDestroyed = delegate { };

		public void Init(Context context)
		{
			Log.Debug(string.Empty, "AndroidLibrary.Init()");
			// Scheduled once: the alarm service keeps it, and later starts find it there.
			var intent = new Intent(TIME_ADJUSTMENT_PUSH_ACTION);
			if (PendingIntent.GetService(context, 0, intent, PendingIntentFlags.NoCreate) == null) {
				var alarmManager = (AlarmManager)context.GetSystemService(Context.AlarmService);
				PendingIntent operation = PendingIntent.GetService(context, 0, intent, PendingIntentFlags.UpdateCurrent);
				alarmManager.SetRepeating(AlarmType.ElapsedRealtimeWakeup, SystemClock.ElapsedRealtime() + AlarmManager.IntervalDay, AlarmManager.IntervalDay, operation);
			}
			OnInitCompleted(this, EventArgs.Empty);
		}

		/// <summary> A service may run without the app: it gets the BLEManager that the app would create. </summary>
		public void InitForService()
		{
			if (BLEManager.Instance == null) {
				new AndroidBLEManager();
			}
			Init(Application.Context);
		}
	}
}
