// Stands in for Android's alarm service and the start of a service: alarms go off on the host's
// elapsed-time clock, which the host's user moves on with AlarmManager.Pass, and a pending intent
// of a service starts it as Android does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
	public enum AlarmType
	{
		RtcWakeup = 0,
		Rtc = 1,
		ElapsedRealtimeWakeup = 2,
		ElapsedRealtime = 3,
	}

	/// <summary>
	/// Alarms are kept on the elapsed-time clock (SystemClock.ElapsedRealtime), whatever their type.
	/// </summary>
	public class AlarmManager : Java.Lang.Object
	{
		public const long IntervalDay = 86400000;

		static readonly List<Alarm> mAlarms = new List<Alarm> ();

		/// <summary>
		/// An alarm of the same pending intent is replaced, as Android does.
		/// </summary>
		public void SetRepeating ([GeneratedEnum] AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation)
		{
			lock (mAlarms) {
				mAlarms.RemoveAll (a => a.Operation.IsSameAs (operation));
				mAlarms.Add (new Alarm { At = triggerAtMillis, Interval = intervalMillis, Operation = operation });
			}
		}

		public void Cancel (PendingIntent operation)
		{
			lock (mAlarms)
				mAlarms.RemoveAll (a => a.Operation.IsSameAs (operation));
		}

		/// <summary>
		/// The host's clock moves on by the time given, as with the phone left alone: each alarm
		/// goes off when its time comes, a repeating one at each interval, and the main thread
		/// runs what it starts before the clock moves on.
		/// </summary>
		public static void Pass (TimeSpan time)
		{
			long end = SystemClock.ElapsedRealtime () + (long) time.TotalMilliseconds;
			while (true) {
				Alarm next;
				lock (mAlarms) {
					next = mAlarms.Where (a => a.At <= end).OrderBy (a => a.At).FirstOrDefault ();
					if (next == null)
						break;
					if (next.Interval > 0)
						next.At += next.Interval;
					else
						mAlarms.Remove (next);
				}
				SystemClock.Passed += Math.Max (0, next.At - next.Interval - SystemClock.ElapsedRealtime ());
				next.Operation.Send ();
				Looper.MainLooper.RunPending ();
			}
			SystemClock.Passed += Math.Max (0, end - SystemClock.ElapsedRealtime ());
		}

		class Alarm
		{
			public long At;
			public long Interval;
			public PendingIntent Operation;
		}
	}
}

namespace Android.Content
{
	public partial class Context
	{
		public const string AlarmService = "alarm";

		/// <summary>
		/// Starts the service that the intent names, or that lists its action in an [IntentFilter]
		/// in the app's assembly: on the main thread, a new instance is created (OnCreate) and
		/// given the start (OnStartCommand).
		/// </summary>
		public virtual ComponentName StartService (Intent intent)
		{
			var type = intent.Component ?? Application.Context?.GetType ().Assembly.GetTypes ().FirstOrDefault (t => typeof (Service).IsAssignableFrom (t)
				&& t.GetCustomAttributes<IntentFilterAttribute> (false).Any (f => f.Actions.Contains (intent.Action)));
			if (type == null)
				return null;
			Looper.MainLooper.Post (() => {
				var service = (Service) Launcher.Create (type);
				service.OnCreate ();
				service.OnStartCommand (intent, 0, 1);
			});
			return new ComponentName (type);
		}
	}
}
