// Stands in for the Android host: the main thread's looper, the application and its activities,
// their lifecycle as Android calls it, files under a folder of this machine and kept preferences.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Threading;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.OS
{
	/// <summary>
	/// The main thread's message queue. The host loop (or a test) pumps it with Loop or RunPending;
	/// timers, BeginInvokeOnMainThread and awaits on the main thread post to it.
	/// </summary>
	public sealed class Looper : Java.Lang.Object
	{
		readonly BlockingCollection<Action> mQueue = new BlockingCollection<Action> ();
		Thread mThread;

		public static Looper MainLooper { get; } = new Looper ();

		/// <summary>
		/// Before Prepare has run, any thread counts as the main thread here, whereas Android's
		/// IsCurrentThread compares the caller with the looper's own thread.
		/// </summary>
		public bool IsCurrentThread { get { return mThread == null || mThread == Thread.CurrentThread; } }

		/// <summary>
		/// Makes the calling thread the main thread, once.
		/// </summary>
		public static void Prepare ()
		{
			// A second call does nothing, whichever thread makes it. Android's Prepare throws when
			// the calling thread already has a looper, and it gives any other thread a looper of
			// its own.
			if (MainLooper.mThread != null)
				return;
			MainLooper.mThread = Thread.CurrentThread;
			SynchronizationContext.SetSynchronizationContext (new LooperSynchronizationContext ());
		}

		public void Post (Action action)
		{
			if (!mQueue.IsAddingCompleted)
				mQueue.Add (action);
		}

		/// <summary>
		/// Runs the queued messages, and those they post, until the queue is empty.
		/// </summary>
		public int RunPending ()
		{
			int count = 0;
			while (mQueue.TryTake (out var action)) {
				action ();
				count++;
			}
			return count;
		}

		/// <summary>
		/// Runs messages as they come, for the given time or until Quit.
		/// </summary>
		public void Loop (TimeSpan duration)
		{
			var end = DateTime.UtcNow + duration;
			while (!mQueue.IsCompleted) {
				var left = end - DateTime.UtcNow;
				if (left <= TimeSpan.Zero || !mQueue.TryTake (out var action, left))
					break;
				action ();
			}
		}

		public void Quit ()
		{
			mQueue.CompleteAdding ();
		}

		class LooperSynchronizationContext : SynchronizationContext
		{
			public override void Post (SendOrPostCallback d, object state)
			{
				MainLooper.Post (() => d (state));
			}

			public override SynchronizationContext CreateCopy ()
			{
				return this;
			}
		}
	}

	public class Handler : Java.Lang.Object
	{
		public bool Post (Action action)
		{
			Looper.MainLooper.Post (action);
			return true;
		}

		public bool PostDelayed (Action action, long delayMillis)
		{
			Timer timer = null;
			timer = new Timer (_ => { timer.Dispose (); Looper.MainLooper.Post (action); }, null, delayMillis, Timeout.Infinite);
			return true;
		}
	}
}

namespace Android.Content
{
	public enum FileCreationMode
	{
		Private = 0,
		Append = 32768,
	}

	public partial class Context
	{
		static string mDataRoot;

		/// <summary>
		/// The folder of this machine that holds the app's files: ANDROID_DATA_DIR, or a folder
		/// named after the package under the temporary folder.
		/// </summary>
		internal static string DataRoot {
			get {
				return mDataRoot ??= System.Environment.GetEnvironmentVariable ("ANDROID_DATA_DIR")
					?? Path.Combine (Path.GetTempPath (), "android-data", Android.App.Application.Context?.PackageName ?? "app");
			}
		}

		public virtual Context ApplicationContext { get { return Android.App.Application.Context; } }

		public virtual string PackageName { get { return Android.App.Application.Context?.GetType ().Namespace?.ToLowerInvariant () ?? "app"; } }

		public virtual Java.IO.File FilesDir { get { return Dir ("files"); } }

		public virtual Java.IO.File CacheDir { get { return Dir ("cache"); } }

		public virtual Android.Content.Res.AssetManager Assets { get { return Android.Content.Res.AssetManager.Instance; } }

		public const string ActivityService = "activity";
		public const string BluetoothService = "bluetooth";
		public const string ClipboardService = "clipboard";
		public const string ConnectivityService = "connectivity";
		public const string LocationService = "location";
		public const string NotificationService = "notification";
		public const string PowerService = "power";
		public const string WindowService = "window";

		static readonly Dictionary<string, Java.Lang.Object> mServices = new Dictionary<string, Java.Lang.Object> ();

		public virtual Android.Content.Res.Resources Resources { get { return Android.Content.Res.Resources.System; } }

		public virtual Android.Content.PM.PackageManager PackageManager { get { return HostPackageManager.Instance; } }

		public virtual ContentResolver ContentResolver { get; } = new ContentResolver ();

		public virtual Android.Content.PM.ApplicationInfo ApplicationInfo { get { return new Android.Content.PM.ApplicationInfo { Label = Android.App.Application.Context?.GetType ().Assembly.GetName ().Name }; } }

		public virtual Android.Content.PM.Permission CheckSelfPermission (string permission)
		{
			// Every permission reads as granted in this stub. Android reports Denied for a
			// dangerous permission the user has not granted. RequestPermissions answers from this
			// as well.
			return Android.Content.PM.Permission.Granted;
		}

		public virtual Java.IO.File GetDir (string name, FileCreationMode mode)
		{
			return Dir ("app_" + name);
		}

		/// <summary>
		/// The system's managers, one of each kind.
		/// </summary>
		public virtual Java.Lang.Object GetSystemService (string name)
		{
			lock (mServices) {
				if (!mServices.TryGetValue (name, out var service)) {
					switch (name) {
					case ActivityService: service = new Android.App.ActivityManager (); break;
					case AlarmService: service = new Android.App.AlarmManager (); break;
					case BluetoothService: service = new Android.Bluetooth.BluetoothManager (); break;
					case ClipboardService: service = new ClipboardManager (); break;
					case ConnectivityService: service = new Android.Net.ConnectivityManager (); break;
					case LocationService: service = new Android.Locations.LocationManager (); break;
					case NotificationService: service = new Android.App.NotificationManager (); break;
					case PowerService: service = new PowerManager (); break;
					case WindowService: service = Android.Views.WindowManager.Instance; break;
					default: return null;
					}
					mServices [name] = service;
				}
				return service;
			}
		}

		/// <summary>
		/// Starts the activity that the intent names and runs its lifecycle up to resumed; an
		/// intent that names none goes to the system's chooser (Launcher.Chooser).
		/// </summary>
		public virtual void StartActivity (Intent intent)
		{
			if (intent.Component != null && typeof (Android.App.Activity).IsAssignableFrom (intent.Component))
				Looper.MainLooper.Post (() => Android.App.Launcher.StartActivity (intent));
			else if (intent.Component == null)
				Android.App.Launcher.ToChooser (intent);
		}

		static readonly List<(BroadcastReceiver Receiver, string Action)> mReceivers = new List<(BroadcastReceiver, string)> ();

		/// <summary>
		/// A receiver registered here hears the broadcasts sent with SendBroadcast (the host sends
		/// its own, such as the Bluetooth adapter's state). The sticky battery broadcast tells a
		/// full battery.
		/// </summary>
		public virtual Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter)
		{
			if (receiver != null)
				lock (mReceivers)
					mReceivers.Add ((receiver, filter.Action));
			if (filter.Action != Intent.ActionBatteryChanged)
				return null;
			// The sticky battery intent always carries level 100 of scale 100 here, whereas
			// Android's carries the device's current charge.
			return new Intent (Intent.ActionBatteryChanged).PutExtra (Android.OS.BatteryManager.ExtraLevel, 100).PutExtra (Android.OS.BatteryManager.ExtraScale, 100);
		}

		public virtual void UnregisterReceiver (BroadcastReceiver receiver)
		{
			// A receiver that was never registered is ignored here, whereas Android throws
			// IllegalArgumentException for it.
			lock (mReceivers)
				mReceivers.RemoveAll (r => r.Receiver == receiver);
		}

		/// <summary>
		/// Each receiver registered for the intent's action gets it on the main thread.
		/// </summary>
		public virtual void SendBroadcast (Intent intent)
		{
			lock (mReceivers)
				foreach (var (receiver, action) in mReceivers.Where (r => r.Action == intent.Action).ToList ())
					Looper.MainLooper.Post (() => receiver.OnReceive (this, intent));
		}

		public virtual ISharedPreferences GetSharedPreferences (string name, FileCreationMode mode)
		{
			return SharedPreferences.Get (Path.Combine (Dir ("shared_prefs").AbsolutePath, name + ".json"));
		}

		static Java.IO.File Dir (string name)
		{
			var path = Path.Combine (DataRoot, name);
			Directory.CreateDirectory (path);
			return new Java.IO.File (path);
		}
	}

	public interface ISharedPreferencesEditor : IJavaObject
	{
		ISharedPreferencesEditor PutString (string key, string value);
		ISharedPreferencesEditor PutInt (string key, int value);
		ISharedPreferencesEditor PutLong (string key, long value);
		ISharedPreferencesEditor PutBoolean (string key, bool value);
		ISharedPreferencesEditor PutFloat (string key, float value);
		ISharedPreferencesEditor Remove (string key);
		ISharedPreferencesEditor Clear ();
		bool Commit ();
		void Apply ();
	}

	public partial interface ISharedPreferences
	{
		bool Contains (string key);
		string GetString (string key, string defValue);
		int GetInt (string key, int defValue);
		long GetLong (string key, long defValue);
		bool GetBoolean (string key, bool defValue);
		float GetFloat (string key, float defValue);
		ISharedPreferencesEditor Edit ();
	}

	/// <summary>
	/// Preferences kept in a JSON file, written on Commit or Apply.
	/// </summary>
	class SharedPreferences : Java.Lang.Object, ISharedPreferences
	{
		static readonly Dictionary<string, SharedPreferences> mOpened = new Dictionary<string, SharedPreferences> ();
		readonly string mPath;
		readonly Dictionary<string, JsonElement> mValues;

		SharedPreferences (string path)
		{
			mPath = path;
			mValues = File.Exists (path) ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>> (File.ReadAllText (path)) : new Dictionary<string, JsonElement> ();
		}

		public static SharedPreferences Get (string path)
		{
			lock (mOpened) {
				if (!mOpened.TryGetValue (path, out var prefs))
					mOpened [path] = prefs = new SharedPreferences (path);
				return prefs;
			}
		}

		public bool Contains (string key) { lock (mValues) return mValues.ContainsKey (key); }
		/// <summary>
		/// A key that holds another kind of value gives the default in this stub, whereas Android's
		/// typed getters throw ClassCastException for it.
		/// </summary>
		public string GetString (string key, string defValue) { return Read (key, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString () : defValue; }
		public int GetInt (string key, int defValue) { return Read (key, out var v) && v.ValueKind == JsonValueKind.Number ? v.GetInt32 () : defValue; }
		public long GetLong (string key, long defValue) { return Read (key, out var v) && v.ValueKind == JsonValueKind.Number ? v.GetInt64 () : defValue; }
		public float GetFloat (string key, float defValue) { return Read (key, out var v) && v.ValueKind == JsonValueKind.Number ? v.GetSingle () : defValue; }
		public bool GetBoolean (string key, bool defValue) { return Read (key, out var v) && (v.ValueKind == JsonValueKind.True || v.ValueKind == JsonValueKind.False) ? v.GetBoolean () : defValue; }
		public ISharedPreferencesEditor Edit () { return new Editor (this); }

		bool Read (string key, out JsonElement value)
		{
			lock (mValues)
				return mValues.TryGetValue (key, out value);
		}

		class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			readonly SharedPreferences mOwner;
			readonly Dictionary<string, JsonElement> mChanges = new Dictionary<string, JsonElement> ();
			readonly List<string> mRemoved = new List<string> ();
			bool mClear;

			public Editor (SharedPreferences owner) { mOwner = owner; }

			ISharedPreferencesEditor Put (string key, object value) { mChanges [key] = JsonSerializer.SerializeToElement (value); return this; }
			public ISharedPreferencesEditor PutString (string key, string value) { return Put (key, value); }
			public ISharedPreferencesEditor PutInt (string key, int value) { return Put (key, value); }
			public ISharedPreferencesEditor PutLong (string key, long value) { return Put (key, value); }
			public ISharedPreferencesEditor PutBoolean (string key, bool value) { return Put (key, value); }
			public ISharedPreferencesEditor PutFloat (string key, float value) { return Put (key, value); }
			public ISharedPreferencesEditor Remove (string key) { mRemoved.Add (key); return this; }
			public ISharedPreferencesEditor Clear () { mClear = true; return this; }
			/// <summary>
			/// Apply writes the file at once on the calling thread. Android updates the values in
			/// memory at once and writes them to disk in the background.
			/// </summary>
			public void Apply () { Commit (); }

			public bool Commit ()
			{
				var values = mOwner.mValues;
				lock (values) {
					if (mClear)
						values.Clear ();
					foreach (var key in mRemoved)
						values.Remove (key);
					foreach (var change in mChanges)
						values [change.Key] = change.Value;
					Directory.CreateDirectory (Path.GetDirectoryName (mOwner.mPath));
					File.WriteAllText (mOwner.mPath, JsonSerializer.Serialize (values));
				}
				return true;
			}
		}
	}
}

namespace Android.Content.Res
{
	/// <summary>
	/// The assets that the app ships: the Assets folder beside the app's assembly.
	/// </summary>
	public sealed class AssetManager : Java.Lang.Object
	{
		internal static readonly AssetManager Instance = new AssetManager ();

		internal static string Root {
			get {
				var app = Android.App.Application.Context;
				var dir = app != null ? Path.GetDirectoryName (app.GetType ().Assembly.Location) : AppContext.BaseDirectory;
				return Path.Combine (dir, "Assets");
			}
		}

		public Stream Open (string fileName)
		{
			return File.OpenRead (Path.Combine (Root, fileName));
		}

		public string[] List (string path)
		{
			var dir = Path.Combine (Root, path);
			return Directory.Exists (dir) ? Directory.EnumerateFileSystemEntries (dir).Select (Path.GetFileName).ToArray () : new string [0];
		}
	}
}

namespace Android.App
{
	public partial class Application : ContextWrapper
	{
		readonly List<IActivityLifecycleCallbacks> mCallbacks = new List<IActivityLifecycleCallbacks> ();

		public Application ()
		{
		}

		public Application (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public static Context Context { get; internal set; }

		public virtual void OnCreate ()
		{
		}

		public virtual void OnTerminate ()
		{
		}

		public virtual void OnLowMemory ()
		{
		}

		public virtual void OnTrimMemory ([GeneratedEnum] TrimMemory level)
		{
		}

		public virtual void OnConfigurationChanged (Android.Content.Res.Configuration newConfig)
		{
		}

		public void RegisterActivityLifecycleCallbacks (IActivityLifecycleCallbacks callback)
		{
			mCallbacks.Add (callback);
		}

		public void UnregisterActivityLifecycleCallbacks (IActivityLifecycleCallbacks callback)
		{
			mCallbacks.Remove (callback);
		}

		internal void Dispatch (Action<IActivityLifecycleCallbacks> call)
		{
			foreach (var callback in mCallbacks.ToArray ())
				call (callback);
		}

		public interface IActivityLifecycleCallbacks : IJavaObject
		{
			void OnActivityCreated (Activity activity, Bundle savedInstanceState);
			void OnActivityStarted (Activity activity);
			void OnActivityResumed (Activity activity);
			void OnActivityPaused (Activity activity);
			void OnActivityStopped (Activity activity);
			void OnActivitySaveInstanceState (Activity activity, Bundle outState);
			void OnActivityDestroyed (Activity activity);
		}
	}

	public partial class Activity
	{
		public Application Application { get; internal set; }

		public Intent Intent { get; set; } = new Intent ();

		public ComponentName ComponentName { get { return new ComponentName (GetType ()); } }

		public bool IsDestroyed { get; private set; }

		public Android.Views.Window Window { get; } = new Android.Views.Window ();

		public Android.Views.IWindowManager WindowManager { get { return Android.Views.WindowManager.Instance; } }

		/// <summary>
		/// Inflates the app's layout file into the window (see LayoutFile).
		/// </summary>
		public void SetContentView (int layoutResID)
		{
			((Android.Views.ViewGroup) Window.DecorView).AddView (Android.Views.LayoutFile.Inflate (this, layoutResID));
		}

		public T FindViewById<T> (int id) where T : Android.Views.View
		{
			return Window.DecorView.FindViewById<T> (id);
		}

		public Android.Views.View FindViewById (int id)
		{
			return Window.DecorView.FindViewById (id);
		}

		public virtual void OnBackPressed ()
		{
			Finish ();
		}

		public bool IsFinishing { get; private set; }

		public override Context ApplicationContext { get { return Application; } }

		protected virtual void OnCreate (Bundle savedInstanceState)
		{
			Application?.Dispatch (c => c.OnActivityCreated (this, savedInstanceState));
		}

		protected virtual void OnStart ()
		{
			Application?.Dispatch (c => c.OnActivityStarted (this));
		}

		protected virtual void OnResume ()
		{
			Application?.Dispatch (c => c.OnActivityResumed (this));
		}

		protected virtual void OnPause ()
		{
			Application?.Dispatch (c => c.OnActivityPaused (this));
		}

		protected virtual void OnStop ()
		{
			Application?.Dispatch (c => c.OnActivityStopped (this));
		}

		protected virtual void OnDestroy ()
		{
			Application?.Dispatch (c => c.OnActivityDestroyed (this));
		}

		public virtual void Finish ()
		{
			// Finishing only sets the flag here. Android goes on to pause, stop and destroy the
			// activity, and this stub leaves that to Launcher.Stop for the launched activity.
			IsFinishing = true;
		}

		/// <summary>
		/// The host has no other apps to pick or set things with: the started activity answers
		/// Canceled.
		/// </summary>
		public void StartActivityForResult (Intent intent, int requestCode)
		{
			// The intent is ignored and only the posted result arrives, once the main looper runs.
			// Android would launch the activity that the intent names.
			Looper.MainLooper.Post (() => OnActivityResult (requestCode, Result.Canceled, null));
		}

		protected virtual void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
		}

		/// <summary>
		/// The user answers with what CheckSelfPermission tells.
		/// </summary>
		public void RequestPermissions (string[] permissions, int requestCode)
		{
			Looper.MainLooper.Post (() => OnRequestPermissionsResult (requestCode, permissions, permissions.Select (CheckSelfPermission).ToArray ()));
		}

		public virtual void OnRequestPermissionsResult (int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
		{
		}

		internal void PerformCreate (Bundle savedInstanceState) { OnCreate (savedInstanceState); }
		internal void PerformStart () { OnStart (); }
		internal void PerformResume () { OnResume (); }
		internal void PerformPause () { OnPause (); }
		internal void PerformStop () { OnStop (); }
		internal void PerformDestroy () { OnDestroy (); IsDestroyed = true; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ApplicationAttribute : Attribute
	{
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Theme { get; set; }
		public bool MainLauncher { get; set; }
		public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
		public bool NoHistory { get; set; }
	}

	/// <summary>
	/// Does what Android does at a start: creates the [Application] class and the
	/// [Activity(MainLauncher = true)] activity of an assembly and calls their lifecycle methods.
	/// As the activity manager can, it starts another [Activity] of the app by its class name.
	/// </summary>
	public static class Launcher
	{
		static readonly List<Activity> mStarted = new List<Activity> ();

		public static Application Application { get; private set; }

		public static Activity Activity { get; private set; }

		static readonly List<Intent> mChooser = new List<Intent> ();

		/// <summary>
		/// The intents started that name no activity, as the system's chooser gets them: the
		/// user of the host reads them here.
		/// </summary>
		public static IReadOnlyList<Intent> Chooser { get { lock (mChooser) return mChooser.ToArray (); } }

		internal static void ToChooser (Intent intent)
		{
			lock (mChooser)
				mChooser.Add (intent);
		}

		/// <summary>
		/// The activities started, in order.
		/// </summary>
		public static IReadOnlyList<Activity> Started { get { return mStarted; } }

		public static Activity Start (Assembly assembly, string activityName = null)
		{
			Looper.Prepare ();
			var types = assembly.GetTypes ();
			var appType = types.FirstOrDefault (t => t.IsDefined (typeof (ApplicationAttribute), false)) ?? typeof (Application);
			Application = (Application) Create (appType);
			Application.Context = Application;
			Application.OnCreate ();

			var activityType = activityName == null
				? types.First (t => t.GetCustomAttribute<ActivityAttribute> (false)?.MainLauncher == true)
				: types.First (t => t.IsDefined (typeof (ActivityAttribute), false) && (t.Name == activityName || t.FullName == activityName));
			Activity = (Activity) Create (activityType);
			mStarted.Add (Activity);
			Activity.Application = Application;
			Activity.PerformCreate (null);
			Activity.PerformStart ();
			Activity.PerformResume ();
			Looper.MainLooper.RunPending ();
			return Activity;
		}

		public static void Stop ()
		{
			Activity.PerformPause ();
			Activity.PerformStop ();
			Activity.PerformDestroy ();
			Looper.MainLooper.RunPending ();
		}

		internal static void StartActivity (Intent intent)
		{
			var activity = (Activity) Create (intent.Component);
			mStarted.Add (activity);
			activity.Application = Application;
			activity.Intent = intent;
			activity.PerformCreate (null);
			activity.PerformStart ();
			activity.PerformResume ();
		}

		internal static object Create (Type type)
		{
			var ctor = type.GetConstructor (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new [] { typeof (IntPtr), typeof (JniHandleOwnership) }, null);
			return ctor != null ? ctor.Invoke (new object [] { Java.Lang.Object.NewPeerHandle (), JniHandleOwnership.DoNotTransfer }) : Activator.CreateInstance (type, true);
		}
	}
}
