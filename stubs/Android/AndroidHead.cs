// Stands in for the Mono.Android and AndroidX types that the Android
// head (ObvaLix.Droid) and its implementations (SyvoVik.Droid) name: services, receivers, dialogs, notifications,
// drawing and views. Nothing is shown; a call that would reach the system answers null, 0 or false.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
	public enum Result
	{
		Canceled = 0,
		Ok = -1,
		FirstUser = 1,
	}

	public enum StartCommandResult
	{
		Sticky = 1,
		NotSticky = 2,
		RedeliverIntent = 3,
	}

	[Flags]
	public enum StartCommandFlags
	{
		Redelivery = 1,
		Retry = 2,
	}

	[Flags]
	public enum PendingIntentFlags
	{
		OneShot = 1073741824,
		NoCreate = 536870912,
		CancelCurrent = 268435456,
		UpdateCurrent = 134217728,
		Immutable = 67108864,
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ServiceAttribute : Attribute
	{
		public string Label { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute (string[] actions)
		{
			Actions = actions;
		}

		public string[] Actions { get; }
	}

	public abstract class Service : ContextWrapper
	{
		protected Service ()
		{
		}

		protected Service (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public virtual void OnCreate ()
		{
		}

		public virtual void OnDestroy ()
		{
		}

		public virtual StartCommandResult OnStartCommand (Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId)
		{
			return StartCommandResult.Sticky;
		}

		public abstract IBinder OnBind (Intent intent);

		/// <summary>
		/// Empty here, so the service is not stopped and OnDestroy is not called; Android stops a
		/// started service and then calls its OnDestroy.
		/// </summary>
		public void StopSelf ()
		{
		}
	}

	public class Dialog : Java.Lang.Object, IDialogInterface
	{
		public Dialog (Context context)
		{
			Context = context;
		}

		public Context Context { get; }

		public bool IsShowing { get; private set; }

		public virtual void Show ()
		{
			IsShowing = true;
			mOnShowListener?.OnShow (this);
		}

		public virtual void Dismiss ()
		{
			IsShowing = false;
		}

		public void SetCancelable (bool flag)
		{
		}

		public void SetOnShowListener (IDialogInterfaceOnShowListener listener)
		{
			mOnShowListener = listener;
		}

		IDialogInterfaceOnShowListener mOnShowListener;
	}

	/// <summary>
	/// A dialog that keeps its texts and buttons; the user of the host (the host program or a
	/// test) finds the dialogs shown in Showing and answers one with Click.
	/// </summary>
	public class AlertDialog : Dialog
	{
		const int ItemsHandler = int.MinValue;
		static readonly List<AlertDialog> mShowing = new List<AlertDialog> ();
		readonly Dictionary<int, EventHandler<DialogClickEventArgs>> mHandlers = new Dictionary<int, EventHandler<DialogClickEventArgs>> ();
		readonly Dictionary<int, string> mButtons = new Dictionary<int, string> ();

		AlertDialog (Context context) : base (context)
		{
		}

		public static IReadOnlyList<AlertDialog> Showing { get { lock (mShowing) return mShowing.ToArray (); } }

		public string Title { get; private set; }

		public string Message { get; private set; }

		public string[] Items { get; private set; }

		/// <summary>
		/// The button texts by DialogButtonType.
		/// </summary>
		public IReadOnlyDictionary<int, string> Buttons { get { return mButtons; } }

		public override void Show ()
		{
			lock (mShowing)
				mShowing.Add (this);
			base.Show ();
		}

		public override void Dismiss ()
		{
			lock (mShowing)
				mShowing.Remove (this);
			base.Dismiss ();
		}

		/// <summary>
		/// Taps a button (a DialogButtonType) or an item (its index), as Android does: the dialog
		/// closes and the handler runs.
		/// </summary>
		public void Click (int which)
		{
			Dismiss ();
			var handler = which >= 0 ? mHandlers [ItemsHandler] : mHandlers [which];
			handler?.Invoke (this, new DialogClickEventArgs (which));
		}

		/// <summary>
		/// Returns a new button, tied to no dialog, on each call, so changes to it reach nothing;
		/// Android returns the dialog's own button, or null for one it lacks.
		/// </summary>
		public Android.Widget.Button GetButton (int whichButton)
		{
			return new Android.Widget.Button (Context);
		}

		public class Builder : Java.Lang.Object
		{
			readonly AlertDialog mDialog;

			public Builder (Context context)
			{
				mDialog = new AlertDialog (context);
			}

			public Builder SetTitle (string title) { mDialog.Title = title; return this; }
			public Builder SetMessage (string message) { mDialog.Message = message; return this; }
			public Builder SetCancelable (bool cancelable) { return this; }
			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) { return SetButton (DialogButtonType.Positive, text, handler); }
			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler) { return SetButton (DialogButtonType.Negative, text, handler); }
			public Builder SetNeutralButton (string text, EventHandler<DialogClickEventArgs> handler) { return SetButton (DialogButtonType.Neutral, text, handler); }

			public Builder SetItems (string[] items, EventHandler<DialogClickEventArgs> handler)
			{
				mDialog.Items = items;
				mDialog.mHandlers [ItemsHandler] = handler;
				return this;
			}

			Builder SetButton (DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler)
			{
				mDialog.mButtons [(int) which] = text;
				mDialog.mHandlers [(int) which] = handler;
				return this;
			}

			public AlertDialog Create () { return mDialog; }

			public AlertDialog Show ()
			{
				mDialog.Show ();
				return mDialog;
			}
		}
	}

	[Flags]
	public enum NotificationDefaults
	{
		Sound = 1,
		Vibrate = 2,
		Lights = 4,
		All = -1,
	}

	public class Notification : Java.Lang.Object
	{
		public string Title { get; internal set; }

		public string Text { get; internal set; }

		public class Builder : Java.Lang.Object
		{
			public Builder (Context context)
			{
			}

			public Builder (Context context, string channelId)
			{
			}

			public Builder SetSmallIcon (int icon) { return this; }
			public Builder SetContentTitle (string title) { return this; }
			public Builder SetContentText (string text) { return this; }
			public Builder SetTicker (string tickerText) { return this; }
			public Builder SetStyle (BigTextStyle style) { return this; }
			public Builder SetAutoCancel (bool autoCancel) { return this; }
			public Builder SetContentIntent (PendingIntent intent) { return this; }
			public Builder SetDefaults (NotificationDefaults defaults) { return this; }
			/// <summary>
			/// The builder keeps nothing, so the notification built has a null Title and Text;
			/// Android's builder puts the given title, text and settings into it.
			/// </summary>
			public Notification Build () { return new Notification (); }
		}

		public class BigTextStyle : Java.Lang.Object
		{
			public BigTextStyle ()
			{
			}

			public BigTextStyle (Builder builder)
			{
			}

			public BigTextStyle BigText (string text) { return this; }
			public BigTextStyle SetBigContentTitle (string title) { return this; }
			public Notification Build () { return new Notification (); }
		}
	}

	public class NotificationManager : Java.Lang.Object
	{
		/// <summary>
		/// Does nothing, whereas Android posts the notification; NotificationManagerCompat here is
		/// the one that keeps notifications in Active.
		/// </summary>
		public void Notify (int id, Notification notification)
		{
		}

		public void Cancel (int id)
		{
		}
	}

	/// <summary>
	/// A service's pending intent starts it when sent, and stays while the host holds it (NoCreate
	/// finds it); the others send nothing.
	/// </summary>
	public sealed class PendingIntent : Java.Lang.Object
	{
		static readonly List<PendingIntent> mServices = new List<PendingIntent> ();
		Context mContext;
		Intent mIntent;
		int mRequestCode;

		/// <summary>
		/// These hold no context or intent and ignore the flags, so Send on them does nothing;
		/// Android starts the activity or sends the broadcast.
		/// </summary>
		public static PendingIntent GetActivity (Context context, int requestCode, Intent intent, [GeneratedEnum] PendingIntentFlags flags) { return new PendingIntent (); }
		public static PendingIntent GetBroadcast (Context context, int requestCode, Intent intent, [GeneratedEnum] PendingIntentFlags flags) { return new PendingIntent (); }
		public static PendingIntent GetService (Context context, int requestCode, Intent intent, [GeneratedEnum] PendingIntentFlags flags)
		{
			var created = new PendingIntent { mContext = context, mIntent = intent, mRequestCode = requestCode };
			lock (mServices) {
				var kept = mServices.FirstOrDefault (p => p.IsSameAs (created));
				if (kept == null && !flags.HasFlag (PendingIntentFlags.NoCreate))
					mServices.Add (kept = created);
				return kept;
			}
		}

		public void Send ()
		{
			mContext?.StartService (mIntent);
		}

		/// <summary>
		/// Android takes two pending intents of one request code and intent for the same.
		/// </summary>
		internal bool IsSameAs (PendingIntent other)
		{
			// Android compares intents with Intent.filterEquals, which also weighs data, type,
			// package and categories; here only request code, action and component count.
			return other.mRequestCode == mRequestCode && other.mIntent?.Action == mIntent?.Action && other.mIntent?.Component == mIntent?.Component;
		}
	}

	public class ActivityManager : Java.Lang.Object
	{
		public bool IsLowRamDevice { get { return false; } }

		public bool IsBackgroundRestricted { get { return false; } }

		public static void GetMyMemoryState (RunningAppProcessInfo outState)
		{
		}

		public void GetMemoryInfo (MemoryInfo outInfo)
		{
		}

		public class RunningAppProcessInfo : Java.Lang.Object
		{
			public int Importance { get; set; }
			public int ImportanceReasonCode { get; set; }
			public int LastTrimLevel { get; set; }
			public int Lru { get; set; }
			public int Pid { get; set; } = System.Environment.ProcessId;
			public int Uid { get; set; }
		}

		public class MemoryInfo : Java.Lang.Object
		{
			public long AvailMem { get; set; }
			public long TotalMem { get; set; }
			public bool LowMemory { get; set; }
			public long Threshold { get; set; }
		}
	}
}

namespace Android.Content
{
	[Flags]
	public enum ActivityFlags
	{
		ClearTop = 67108864,
		NewTask = 268435456,
		SingleTop = 536870912,
		NoHistory = 1073741824,
		NoAnimation = 65536,
		ClearTask = 32768,
	}

	public enum TrimMemory
	{
		Complete = 80,
		Moderate = 60,
		Background = 40,
		UiHidden = 20,
		RunningCritical = 15,
		RunningLow = 10,
		RunningModerate = 5,
	}

	public enum DialogButtonType
	{
		Positive = -1,
		Negative = -2,
		Neutral = -3,
	}

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs (int which)
		{
			Which = which;
		}

		public int Which { get; }
	}

	public interface IDialogInterface : IJavaObject
	{
		void Dismiss ();
	}

	public interface IDialogInterfaceOnShowListener : IJavaObject
	{
		void OnShow (IDialogInterface dialog);
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class BroadcastReceiverAttribute : Attribute
	{
		public string Name { get; set; }
		public bool Enabled { get; set; }
	}

	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		protected BroadcastReceiver ()
		{
		}

		protected BroadcastReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public abstract void OnReceive (Context context, Intent intent);
	}

	public class IntentFilter : Java.Lang.Object
	{
		public IntentFilter (string action)
		{
			Action = action;
		}

		internal string Action { get; }
	}

	public class ActivityNotFoundException : Java.Lang.Exception
	{
	}

	public class ContentResolver : Java.Lang.Object
	{
	}

	public class ClipData : Java.Lang.Object
	{
		readonly List<Item> mItems = new List<Item> ();

		public static ClipData NewPlainText (string label, string text)
		{
			var clip = new ClipData ();
			clip.mItems.Add (new Item { Text = text });
			return clip;
		}

		public int ItemCount { get { return mItems.Count; } }

		public Item GetItemAt (int index) { return mItems [index]; }

		public class Item : Java.Lang.Object
		{
			public Android.Net.Uri Uri { get; set; }

			public string Text { get; set; }
		}
	}

	/// <summary>
	/// The phone's clipboard: it keeps the clip last put on it.
	/// </summary>
	public class ClipboardManager : Java.Lang.Object
	{
		public ClipData PrimaryClip { get; set; }
	}
}

namespace Android.Content.PM
{
	public enum Permission
	{
		Granted = 0,
		Denied = -1,
	}

	public enum ScreenOrientation
	{
		Unspecified = -1,
		Landscape = 0,
		Portrait = 1,
		Sensor = 4,
	}

	[Flags]
	public enum PackageInfoFlags
	{
		Activities = 1,
		Permissions = 4096,
		MetaData = 128,
	}

	public class ApplicationInfo : Java.Lang.Object
	{
		internal string Label { get; set; }

		public Java.Lang.ICharSequence LoadLabel (PackageManager pm) { return new Java.Lang.String (Label); }
	}

	public class PackageInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
		public string VersionName { get; set; }
		public long LongVersionCode { get; set; }
		public int VersionCode { get { return (int) LongVersionCode; } }
	}

	public abstract class PackageManager : Java.Lang.Object
	{
		public const string FeatureBluetooth = "android.hardware.bluetooth";
		public const string FeatureBluetoothLe = "android.hardware.bluetooth_le";
		public const string FeatureLocation = "android.hardware.location";
		public const string FeatureLocationGps = "android.hardware.location.gps";
		public const string FeatureLocationNetwork = "android.hardware.location.network";

		public abstract bool HasSystemFeature (string name);
		public abstract PackageInfo GetPackageInfo (string packageName, [GeneratedEnum] PackageInfoFlags flags);
	}
}

namespace Android.Content.Res
{
	public enum Orientation
	{
		Undefined = 0,
		Portrait = 1,
		Landscape = 2,
	}

	public class Configuration : Java.Lang.Object
	{
		public float FontScale { get; set; } = 1;

		public Orientation Orientation { get; set; } = Orientation.Portrait;
	}

	/// <summary>
	/// Colours for the states of a view: the first state set that the view's states hold
	/// gives its colour (the host draws nothing, so it only keeps them).
	/// </summary>
	public class ColorStateList : Java.Lang.Object
	{
		readonly int[][] mStates;
		readonly int[] mColors;

		public ColorStateList (int[][] states, int[] colors)
		{
			mStates = states;
			mColors = colors;
		}

		public static ColorStateList ValueOf (Android.Graphics.Color color)
		{
			return new ColorStateList (new [] { new int [0] }, new int [] { color });
		}
	}

	/// <summary>
	/// The resources of the screen that the host stands for.
	/// </summary>
	public class Resources : Java.Lang.Object
	{
		internal static readonly Resources System = new Resources ();

		public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics ();

		public Configuration Configuration { get; } = new Configuration ();

		/// <summary>
		/// Looks the name up in the app's Resource class, where the ids of its resources stand:
		/// Resource.Drawable.name for ("name", "drawable"). 0 when there is none.
		/// </summary>
		public int GetIdentifier (string name, string defType, string defPackage)
		{
			var app = Android.App.Application.Context?.GetType ().Assembly;
			var resource = app?.GetTypes ().FirstOrDefault (t => t.Name == "Resource" && !t.IsNested);
			var section = resource?.GetNestedType (char.ToUpperInvariant (defType [0]) + defType.Substring (1));
			// defPackage is ignored, and a qualified name such as "package:type/entry", which
			// Android accepts, finds no field and gives 0.
			var field = section?.GetField (name);
			return field != null ? (int) field.GetValue (null) : 0;
		}

		/// <summary>
		/// Always 0; Android returns the dimension in pixels and throws Resources.NotFoundException
		/// for an id it does not have.
		/// </summary>
		public int GetDimensionPixelSize (int id) { return 0; }
	}
}

namespace Android.Util
{
	public class DisplayMetrics : Java.Lang.Object
	{
		/// <summary>
		/// Fixed values of a 1080 by 1920 screen at density 3, whatever machine the host runs on;
		/// Android reads them from the device.
		/// </summary>
		public float Density { get; set; } = 3;
		public float ScaledDensity { get; set; } = 3;
		public int WidthPixels { get; set; } = 1080;
		public int HeightPixels { get; set; } = 1920;
	}
}

namespace Android.Content
{
	public sealed class ComponentName : Java.Lang.Object
	{
		internal ComponentName (Type type)
		{
			ClassName = type.FullName;
			PackageName = type.Namespace?.ToLowerInvariant ();
		}

		public string ClassName { get; }
		public string PackageName { get; }
	}

	class HostPackageManager : Android.Content.PM.PackageManager
	{
		internal static readonly HostPackageManager Instance = new HostPackageManager ();

		/// <summary>
		/// The phone has Bluetooth LE and location.
		/// </summary>
		public override bool HasSystemFeature (string name)
		{
			return name == FeatureBluetooth || name == FeatureBluetoothLe || name == FeatureLocation || name == FeatureLocationGps || name == FeatureLocationNetwork;
		}

		public override Android.Content.PM.PackageInfo GetPackageInfo (string packageName, Android.Content.PM.PackageInfoFlags flags)
		{
			var version = Android.App.Application.Context?.GetType ().Assembly.GetName ().Version;
			return new Android.Content.PM.PackageInfo { PackageName = packageName, VersionName = version?.ToString (3), LongVersionCode = version?.Build ?? 0 };
		}
	}
}

namespace Android.OS
{
	public interface IBinder : IJavaObject
	{
	}

	public class Binder : Java.Lang.Object, IBinder
	{
	}

	public sealed partial class Messenger : Java.Lang.Object
	{
	}

	public enum BuildVersionCodes
	{
		M = 23,
		N = 24,
		O = 26,
		P = 28,
		Q = 29,
		R = 30,
	}

	/// <summary>
	/// The phone that the host stands for.
	/// </summary>
	public static class Build
	{
		public static string Manufacturer { get { return "host"; } }
		public static string Model { get { return System.Environment.MachineName; } }
		public static string Display { get { return System.Environment.OSVersion.VersionString; } }
		public static IList<string> SupportedAbis { get { return new [] { System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture.ToString ().ToLowerInvariant () }; } }

		public static class VERSION
		{
			/// <summary>
			/// Fixed at API level 29 and release "10" whatever the host runs on, so checks for any
			/// level above 29 are false.
			/// </summary>
			public static BuildVersionCodes SdkInt { get { return BuildVersionCodes.Q; } }
			public static string Release { get { return "10"; } }
		}
	}

	public class PowerManager : Java.Lang.Object
	{
		public const string ActionDeviceIdleModeChanged = "android.os.action.DEVICE_IDLE_MODE_CHANGED";
		public const string ActionPowerSaveModeChanged = "android.os.action.POWER_SAVE_MODE_CHANGED";

		public static PowerManager FromContext (Context context) { return new PowerManager (); }

		/// <summary>
		/// Fixed: power saving and device idle are never on, the screen always counts as on, and
		/// any package counts as ignoring battery optimizations.
		/// </summary>
		public bool IsPowerSaveMode { get { return false; } }
		public bool IsDeviceIdleMode { get { return false; } }
		public bool IsInteractive { get { return true; } }

		public bool IsIgnoringBatteryOptimizations (string packageName) { return true; }
	}

	public class BatteryManager : Java.Lang.Object
	{
		public const string ExtraLevel = "level";
		public const string ExtraScale = "scale";
	}

	/// <summary>
	/// The space of the folder that holds the app's data on this machine.
	/// </summary>
	public class StatFs : Java.Lang.Object
	{
		readonly DriveInfo mDrive;

		public StatFs (string path)
		{
			mDrive = new DriveInfo (System.IO.Path.GetPathRoot (System.IO.Path.GetFullPath (path)));
		}

		public long AvailableBytes { get { return mDrive.AvailableFreeSpace; } }
		public long TotalBytes { get { return mDrive.TotalSize; } }
		/// <summary>
		/// Fixed at 4096 bytes, where Android gives the file system's own block size; the block
		/// counts derive from it, so 10,000,000 free bytes give 2441 blocks.
		/// </summary>
		public long BlockSizeLong { get { return 4096; } }
		public long AvailableBlocksLong { get { return AvailableBytes / BlockSizeLong; } }
		public long BlockCountLong { get { return TotalBytes / BlockSizeLong; } }
	}

	public static class SystemClock
	{
		static readonly System.Diagnostics.Stopwatch mClock = System.Diagnostics.Stopwatch.StartNew ();

		/// <summary>
		/// How far the host's user has moved the clock on (AlarmManager.Pass).
		/// </summary>
		internal static long Passed;

		public static long ElapsedRealtime ()
		{
			// Counts from the first use of SystemClock in this process, plus what Pass added, not
			// from boot as on Android, so it starts near 0.
			return mClock.ElapsedMilliseconds + Passed;
		}
	}

	public sealed class StrictMode : Java.Lang.Object
	{
		public static void SetVmPolicy (VmPolicy policy)
		{
		}

		public sealed class VmPolicy : Java.Lang.Object
		{
			public sealed class Builder : Java.Lang.Object
			{
				public Builder DetectAll () { return this; }
				public Builder DetectLeakedClosableObjects () { return this; }
				public Builder PenaltyLog () { return this; }
				public Builder PenaltyListener (Java.Util.Concurrent.IExecutor executor, IOnVmViolationListener listener) { return this; }
				public VmPolicy Build () { return new VmPolicy (); }
			}
		}

		public interface IOnVmViolationListener : IJavaObject
		{
			void OnVmViolation (Android.OS.Strictmode.Violation v);
		}
	}

	public class Environment : Java.Lang.Object
	{
		public static string DirectoryDownloads { get { return "Download"; } }

		public static Java.IO.File DataDirectory { get { return new Java.IO.File (Context.DataRoot); } }

		public static Java.IO.File GetExternalStoragePublicDirectory (string type)
		{
			var path = System.IO.Path.Combine (Context.DataRoot, "external", type);
			// Creates the folder under the host's data root; Android returns the public folder's
			// path without creating it.
			Directory.CreateDirectory (path);
			return new Java.IO.File (path);
		}
	}
}

namespace Android.OS.Strictmode
{
	public abstract class Violation : Java.Lang.Throwable
	{
	}
}

namespace Java.Util.Concurrent
{
	public interface IExecutor : IJavaObject
	{
		void Execute (Java.Lang.IRunnable command);
	}

	public interface IExecutorService : IExecutor
	{
	}

	public static class Executors
	{
		public static IExecutorService NewSingleThreadExecutor () { return new SingleThreadExecutor (); }

		/// <summary>
		/// Runs each command in turn on a worker thread.
		/// </summary>
		sealed class SingleThreadExecutor : Java.Lang.Object, IExecutorService
		{
			System.Threading.Tasks.Task mLast = System.Threading.Tasks.Task.CompletedTask;

			public void Execute (Java.Lang.IRunnable command)
			{
				// Each command runs after the one before it ends, even one that threw, but on a
				// thread-pool thread rather than one fixed worker thread as in Java's executor.
				lock (this)
					mLast = mLast.ContinueWith (_ => command.Run ());
			}
		}
	}
}

namespace Android.Net
{
	public enum NetCapability
	{
		Internet = 12,
		Validated = 16,
	}

	public enum TransportType
	{
		Cellular = 0,
		Wifi = 1,
		Ethernet = 3,
	}

	public class Network : Java.Lang.Object
	{
	}

	public class NetworkInfo : Java.Lang.Object
	{
		public bool IsConnected { get { return true; } }
	}

	/// <summary>
	/// This machine's network: connected, with internet.
	/// </summary>
	public class NetworkCapabilities : Java.Lang.Object
	{
		public bool HasCapability ([GeneratedEnum] NetCapability capability) { return true; }
		public bool HasTransport ([GeneratedEnum] TransportType transportType) { return transportType == TransportType.Ethernet; }
	}

	public class NetworkRequest : Java.Lang.Object
	{
		public class Builder : Java.Lang.Object
		{
			public Builder AddCapability ([GeneratedEnum] NetCapability capability) { return this; }
			public Builder AddTransportType ([GeneratedEnum] TransportType transportType) { return this; }
			public NetworkRequest Build () { return new NetworkRequest (); }
		}
	}

	public class ConnectivityManager : Java.Lang.Object
	{
		public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";

		/// <summary>
		/// Empty: the callback is never called, whereas Android calls OnAvailable for each matching
		/// network after registering.
		/// </summary>
		public void RegisterNetworkCallback (NetworkRequest request, NetworkCallback networkCallback)
		{
		}

		public void UnregisterNetworkCallback (NetworkCallback networkCallback)
		{
		}

		public NetworkInfo ActiveNetworkInfo { get; } = new NetworkInfo ();

		public Network[] GetAllNetworks () { return new [] { mNetwork }; }

		public NetworkCapabilities GetNetworkCapabilities (Network network) { return new NetworkCapabilities (); }

		readonly Network mNetwork = new Network ();

		public class NetworkCallback : Java.Lang.Object
		{
			public virtual void OnAvailable (Network network)
			{
			}

			public virtual void OnLost (Network network)
			{
			}
		}
	}
}

namespace Android.Graphics
{
	public class RectF : Java.Lang.Object
	{
		public RectF ()
		{
		}

		public RectF (RectF r) : this (r.Left, r.Top, r.Right, r.Bottom)
		{
		}

		public RectF (float left, float top, float right, float bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public float Left { get; set; }
		public float Top { get; set; }
		public float Right { get; set; }
		public float Bottom { get; set; }

		public float Width () { return Right - Left; }
		public float Height () { return Bottom - Top; }

		public void Offset (float dx, float dy)
		{
			Left += dx;
			Right += dx;
			Top += dy;
			Bottom += dy;
		}

		public void OffsetTo (float newLeft, float newTop)
		{
			Offset (newLeft - Left, newTop - Top);
		}
	}

	public class Paint : Java.Lang.Object
	{
		public Paint ()
		{
		}

		public Color Color { get; set; }
		public Typeface Typeface { get; private set; }
		public float StrokeWidth { get; set; }
		public float TextSize { get; set; }
		public bool AntiAlias { get; set; }

		public void SetStyle (Style style)
		{
		}

		public Typeface SetTypeface (Typeface typeface)
		{
			Typeface = typeface;
			return typeface;
		}

		/// <summary>
		/// Text is measured at half an em a character.
		/// </summary>
		public float MeasureText (string text) { return (text?.Length ?? 0) * TextSize * 0.5f; }

		public FontMetrics GetFontMetrics ()
		{
			// Fixed fractions of the text size, not the typeface's metrics: at TextSize 40, Ascent
			// is -37.2, Descent 9.6, Top -42.4, Bottom 10.8, and Leading stays 0.
			return new FontMetrics { Ascent = -0.93f * TextSize, Descent = 0.24f * TextSize, Top = -1.06f * TextSize, Bottom = 0.27f * TextSize };
		}

		public class FontMetrics : Java.Lang.Object
		{
			public float Ascent { get; set; }
			public float Descent { get; set; }
			public float Top { get; set; }
			public float Bottom { get; set; }
			public float Leading { get; set; }
		}

		public sealed class Style : Java.Lang.Enum
		{
			public static Style Fill { get; } = new Style ();
			public static Style Stroke { get; } = new Style ();
			public static Style FillAndStroke { get; } = new Style ();

			Style () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
			}
		}
	}
}

namespace Android.Views
{
	public enum LayerType
	{
		None = 0,
		Software = 1,
		Hardware = 2,
	}
}

namespace Android.Widget
{
	public abstract class CompoundButton : Button
	{
		bool mChecked;

		protected CompoundButton (Android.Content.Context context) : base (context)
		{
		}

		public bool Checked {
			get { return mChecked; }
			set {
				if (mChecked == value)
					return;
				mChecked = value;
				CheckedChange?.Invoke (this, new CheckedChangeEventArgs (value));
			}
		}

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (bool isChecked)
			{
				IsChecked = isChecked;
			}

			public bool IsChecked { get; }
		}
	}

	public class Switch : CompoundButton
	{
		public Switch (Android.Content.Context context) : base (context)
		{
		}

		public Android.Content.Res.ColorStateList ThumbTintList { get; set; }

		public Android.Content.Res.ColorStateList TrackTintList { get; set; }
	}

	public class Button : TextView
	{
		public Button (Android.Content.Context context) : base (context)
		{
		}

		public void SetAllCaps (bool allCaps)
		{
		}
	}
}

namespace Android.Locations
{
	public class LocationManager : Java.Lang.Object
	{
		public const string GpsProvider = "gps";
		public const string NetworkProvider = "network";

		/// <summary>
		/// The providers that the phone's user has turned on; all are off at first.
		/// </summary>
		static readonly HashSet<string> mEnabled = new HashSet<string> ();

		/// <summary>
		/// Turns a provider on, or off, as the phone's user does in the location settings.
		/// </summary>
		public static void Enable (string provider)
		{
			lock (mEnabled)
				mEnabled.Add (provider);
		}

		public static void Disable (string provider)
		{
			lock (mEnabled)
				mEnabled.Remove (provider);
		}

		public bool IsProviderEnabled (string provider)
		{
			lock (mEnabled)
				return mEnabled.Contains (provider);
		}

		public bool IsLocationEnabled { get { return GetProviders (true).Count > 0; } }

		/// <summary>
		/// No provider has fixed a location.
		/// </summary>
		public Location GetLastKnownLocation (string provider)
		{
			return null;
		}

		public IList<string> GetProviders (bool enabledOnly)
		{
			return new List<string> { GpsProvider, NetworkProvider }.FindAll (p => !enabledOnly || IsProviderEnabled (p));
		}
	}
}

namespace AndroidX.RecyclerView.Widget
{
	public class RecyclerView : Android.Views.ViewGroup
	{
		public RecyclerView (Android.Content.Context context) : base (context)
		{
		}

		public abstract class Adapter : Java.Lang.Object
		{
			public abstract int ItemCount { get; }
			public abstract ViewHolder OnCreateViewHolder (Android.Views.ViewGroup parent, int viewType);
			public abstract void OnBindViewHolder (ViewHolder holder, int position);

			public void NotifyItemMoved (int fromPosition, int toPosition)
			{
			}

			public void NotifyItemChanged (int position)
			{
			}

			public void NotifyDataSetChanged ()
			{
			}
		}

		public abstract class ViewHolder : Java.Lang.Object
		{
			protected ViewHolder (Android.Views.View itemView)
			{
				ItemView = itemView;
			}

			public Android.Views.View ItemView { get; }

			public int AdapterPosition { get; internal set; } = -1;
		}

		public Adapter GetAdapter () { return mAdapter; }

		public void SetAdapter (Adapter adapter) { mAdapter = adapter; }

		public ViewHolder FindViewHolderForAdapterPosition (int position) { return null; }

		Adapter mAdapter;
	}

	public class ItemTouchHelper : Java.Lang.Object
	{
		public const int Up = 1;
		public const int Down = 2;

		public ItemTouchHelper (Callback callback)
		{
		}

		public void AttachToRecyclerView (RecyclerView recyclerView)
		{
		}

		public abstract class Callback : Java.Lang.Object
		{
			public virtual bool IsItemViewSwipeEnabled { get { return true; } }
			public virtual bool IsLongPressDragEnabled { get { return true; } }

			public virtual void ClearView (RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder)
			{
			}
		}

		public abstract class SimpleCallback : Callback
		{
			protected SimpleCallback (int dragDirs, int swipeDirs)
			{
			}

			public abstract bool OnMove (RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, RecyclerView.ViewHolder target);
			public abstract void OnSwiped (RecyclerView.ViewHolder viewHolder, int direction);
		}
	}
}

namespace AndroidX.Leanback.Widget
{
	public class VerticalGridView : AndroidX.RecyclerView.Widget.RecyclerView
	{
		public VerticalGridView (Android.Content.Context context) : base (context)
		{
		}
	}
}

namespace Android.Text
{
	public abstract class Layout : Java.Lang.Object
	{
		public Alignment GetAlignment () { return Alignment.AlignNormal; }

		public enum Alignment
		{
			AlignNormal = 0,
			AlignOpposite = 1,
			AlignCenter = 2,
		}
	}

	public class TextPaint : Android.Graphics.Paint
	{
	}

	/// <summary>
	/// A text laid out in lines of a width, at half an em a character.
	/// </summary>
	public class StaticLayout : Layout
	{
		readonly float mLineWidth;
		readonly string mText;
		readonly int mCharsPerLine;

		public StaticLayout (string source, TextPaint paint, int width, Alignment align, float spacingmult, float spacingadd, bool includepad)
		{
			mText = source ?? "";
			float charWidth = Math.Max (1, paint.TextSize * 0.5f);
			// Lines break after a fixed count of characters, not at words, and spacing and padding
			// are ignored: width 300 at TextSize 40 gives 15 characters a line, so 40 characters
			// make 3 lines and GetLineMax (2) is 200.
			mCharsPerLine = Math.Max (1, (int) (width / charWidth));
			mLineWidth = charWidth;
		}

		public int LineCount { get { return Math.Max (1, (mText.Length + mCharsPerLine - 1) / mCharsPerLine); } }

		public float GetLineMax (int line)
		{
			int start = line * mCharsPerLine;
			return Math.Max (0, Math.Min (mCharsPerLine, mText.Length - start)) * mLineWidth;
		}
	}

	public static class TextUtils
	{
		public sealed class TruncateAt : Java.Lang.Enum
		{
			public static TruncateAt End { get; } = new TruncateAt ();

			TruncateAt () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
			}
		}

		/// <summary>
		/// The text cut to what fits in the width, at half an em a character, ending in an ellipsis.
		/// </summary>
		public static string Ellipsize (string text, TextPaint p, float avail, TruncateAt where)
		{
			// At TextSize 20 an avail of 100 fits 10 characters, so a 15-character text becomes
			// its first 9 and an ellipsis; Android measures the real glyphs.
			int fits = (int) (avail / Math.Max (1, p.TextSize * 0.5f));
			if (text == null || text.Length <= fits)
				return text ?? "";
			return text.Substring (0, Math.Max (0, fits - 1)) + "\u2026";
		}
	}
}

namespace Android.Provider
{
	public static class MediaStore
	{
		public static class Audio
		{
			public static class Media
			{
				public static Android.Net.Uri ExternalContentUri { get; } = Android.Net.Uri.Parse ("content://media/external/audio/media");
			}
		}
	}

	public static class Settings
	{
		public static class System
		{
			public const string AirplaneModeOn = "airplane_mode_on";

			public static int GetInt (ContentResolver cr, string name, int def) { return def; }
		}

		public static class Secure
		{
			public const string LocationMode = "location_mode";

			/// <summary>
			/// Location mode is a fixed 3 whatever LocationManager.Enable and Disable have set,
			/// though that class starts with every provider off; other names give def.
			/// </summary>
			public static int GetInt (ContentResolver cr, string name, int def) { return name == LocationMode ? 3 : def; }
		}

		public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";
		public const string ActionBluetoothSettings = "android.settings.BLUETOOTH_SETTINGS";
		public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
		public const string ActionManageOverlayPermission = "android.settings.action.MANAGE_OVERLAY_PERMISSION";

		public static bool CanDrawOverlays (Context context)
		{
			return true;
		}
	}
}

namespace Android
{
	public static class Manifest
	{
		public static class Permission
		{
			public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
			public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
			public const string ReadCalendar = "android.permission.READ_CALENDAR";
			public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
			public const string WriteCalendar = "android.permission.WRITE_CALENDAR";
			public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
		}
	}
}

namespace AndroidX.Core.Content
{
	public static class ContextCompat
	{
		/// <summary>
		/// The user has granted the app what it asks for.
		/// </summary>
		public static Android.Content.PM.Permission CheckSelfPermission (Context context, string permission)
		{
			// Always Granted, for any permission; Android gives Denied until the user grants it.
			return Android.Content.PM.Permission.Granted;
		}
	}

	public class FileProvider : Java.Lang.Object
	{
		public static Android.Net.Uri GetUriForFile (Context context, string authority, Java.IO.File file)
		{
			// Puts the file's whole path after the authority; Android maps it through the
			// provider's configured paths and throws for a file outside them.
			return Android.Net.Uri.Parse ("content://" + authority + "/" + file.Path);
		}
	}
}

namespace AndroidX.Core.App
{
	public class NotificationCompat : Java.Lang.Object
	{
		public class Builder : Java.Lang.Object
		{
			readonly Android.App.Notification mNotification = new Android.App.Notification ();

			public Builder (Context context, string channelId)
			{
			}

			public Builder SetContentTitle (string title) { mNotification.Title = title; return this; }
			public Builder SetContentText (string text) { mNotification.Text = text; return this; }
			public Builder SetTicker (string tickerText) { return this; }
			public Builder SetOngoing (bool ongoing) { return this; }
			public Builder SetSmallIcon (int icon) { return this; }
			public Builder SetAutoCancel (bool autoCancel) { return this; }
			public Builder SetContentIntent (Android.App.PendingIntent intent) { return this; }
			public Builder SetStyle (Style style) { return this; }
			public Android.App.Notification Build () { return mNotification; }
		}

		public abstract class Style : Java.Lang.Object
		{
		}

		public class BigTextStyle : Style
		{
			public BigTextStyle BigText (string text) { return this; }
			public BigTextStyle SetBigContentTitle (string title) { return this; }
		}
	}

	/// <summary>
	/// Keeps the notifications posted, by id, for the host's user to see in Active.
	/// </summary>
	public sealed class NotificationManagerCompat : Java.Lang.Object
	{
		static readonly Dictionary<int, Android.App.Notification> mActive = new Dictionary<int, Android.App.Notification> ();

		public static IReadOnlyDictionary<int, Android.App.Notification> Active { get { lock (mActive) return new Dictionary<int, Android.App.Notification> (mActive); } }

		public static NotificationManagerCompat From (Context context)
		{
			return new NotificationManagerCompat ();
		}

		public void Notify (int id, Android.App.Notification notification)
		{
			lock (mActive)
				mActive [id] = notification;
		}

		public void Cancel (int id)
		{
			lock (mActive)
				mActive.Remove (id);
		}
	}
}

namespace Android.Graphics
{
	public struct Color
	{
		readonly int mArgb;

		public Color (int argb)
		{
			mArgb = argb;
		}

		public static Color Transparent { get { return new Color (0); } }
		public static Color White { get { return Argb (255, 255, 255, 255); } }
		public static Color Black { get { return Argb (255, 0, 0, 0); } }

		public byte A { get { return (byte) (mArgb >> 24); } }
		public byte R { get { return (byte) (mArgb >> 16); } }
		public byte G { get { return (byte) (mArgb >> 8); } }
		public byte B { get { return (byte) mArgb; } }

		public int ToArgb () { return mArgb; }

		public static Color Argb (int alpha, int red, int green, int blue) { return new Color ((alpha << 24) | (red << 16) | (green << 8) | blue); }
		public static Color Rgb (int red, int green, int blue) { return Argb (255, red, green, blue); }

		public static implicit operator int (Color color) { return color.mArgb; }
	}
}

namespace Xamarin.Forms.Platform.Android
{
	public static class ColorExtensions
	{
		public static global::Android.Graphics.Color ToAndroid (this Color self)
		{
			return global::Android.Graphics.Color.Argb ((int) (self.A * 255), (int) (self.R * 255), (int) (self.G * 255), (int) (self.B * 255));
		}
	}
}
