// Stands in for the Play expansion-file downloader library (Google.Android.Vending.Expansion.Downloader)
// and for Google Play's licence server behind it, which this host can't reach. The downloader keeps
// its record of each version's download for the run; a start that its record doesn't show as
// downloaded starts the app's download service, whose licence check the server refuses, and the
// client hears FailedUnlicensed through its connection.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;

namespace Android.OS
{
	/// <summary>
	/// A messenger carries the calls to the downloader's client stub or service that made it.
	/// </summary>
	public sealed partial class Messenger
	{
		internal Messenger (object target)
		{
			Target = target;
		}

		internal object Target { get; }
	}
}

namespace Google.Android.Vending.Expansion.Downloader
{
	public enum DownloaderClientState
	{
		Idle = 1,
		FetchingUrl = 2,
		Connecting = 3,
		Downloading = 4,
		Completed = 5,
		PausedNetworkUnavailable = 6,
		PausedByRequest = 7,
		Failed = 16,
		FailedUnlicensed = 15,
		FailedFetchingUrl = 14,
		FailedSdCardFull = 17,
		FailedCanceled = 18,
	}

	public enum DownloaderServiceRequirement
	{
		NoDownloadRequired = 0,
		LvlCheckRequired = 1,
		DownloadRequired = 2,
	}

	public class DownloadProgressInfo : Java.Lang.Object
	{
		public long OverallTotal { get; set; }
		public long OverallProgress { get; set; }
		public long TimeRemaining { get; set; }
		public float CurrentSpeed { get; set; }
	}

	public interface IDownloaderClient
	{
		void OnServiceConnected (Messenger m);
		void OnDownloadStateChanged (DownloaderClientState newState);
		void OnDownloadProgress (DownloadProgressInfo progress);
	}

	public interface IDownloaderService
	{
		void OnClientUpdated (Messenger clientMessenger);
	}

	public interface IDownloaderServiceConnection
	{
		void Connect (Context context);
		void Disconnect (Context context);
		Messenger GetMessenger ();
	}

	/// <summary>
	/// The app's download service: it checks the app's licence with Google Play before it downloads,
	/// and tells its client each state it comes to.
	/// </summary>
	public abstract class DownloaderService : global::Android.App.Service
	{
		/// <summary>
		/// The downloader's record: the last state of each version's download, for the run.
		/// </summary>
		static readonly Dictionary<int, DownloaderClientState> mRecord = new Dictionary<int, DownloaderClientState> ();
		static readonly List<DownloaderService> mRunning = new List<DownloaderService> ();

		DownloaderClientState? mState;
		Messenger mClientMessenger;
		int mVersionCode;

		/// <summary>
		/// The publisher's licence key, which verifies Google Play's answer.
		/// </summary>
		public abstract string PublicKey { get; }

		public abstract byte[] GetSalt ();

		internal Messenger Messenger { get; private set; }

		/// <summary>
		/// Bound through the client's stub (DownloaderClientMarshaller.CreateStub).
		/// </summary>
		public override IBinder OnBind (Intent intent)
		{
			return null;
		}

		internal static DownloaderClientState? RecordOf (int versionCode)
		{
			lock (mRecord)
				return mRecord.TryGetValue (versionCode, out var state) ? state : null;
		}

		internal static DownloaderService Running (Type serviceType)
		{
			lock (mRunning)
				return mRunning.FirstOrDefault (serviceType.IsInstanceOfType);
		}

		/// <summary>
		/// Creates the service of the type, as Android does for startService, and lets it check the
		/// licence on the main looper.
		/// </summary>
		internal static void Start (Type serviceType, int versionCode)
		{
			var service = Running (serviceType);
			if (service == null) {
				service = (DownloaderService) Activator.CreateInstance (serviceType, true);
				service.Messenger = new Messenger (service);
				lock (mRunning)
					mRunning.Add (service);
				service.OnCreate ();
			}
			service.mVersionCode = versionCode;
			Looper.MainLooper.Post (service.CheckLicence);
		}

		void CheckLicence ()
		{
			var packageName = global::Android.App.Application.Context.PackageName;
			if (!LicenseServer.Check (packageName, mVersionCode, PublicKey, GetSalt ()))
				SetState (DownloaderClientState.FailedUnlicensed);
		}

		void SetState (DownloaderClientState state)
		{
			mState = state;
			lock (mRecord)
				mRecord [mVersionCode] = state;
			SendState ();
		}

		/// <summary>
		/// The client's messenger gets the service's state from now on, the present one first.
		/// </summary>
		internal void OnClientUpdated (Messenger clientMessenger)
		{
			mClientMessenger = clientMessenger;
			SendState ();
		}

		void SendState ()
		{
			var stub = mClientMessenger?.Target as DownloaderClientMarshaller.Stub;
			if (stub != null && mState.HasValue) {
				var state = mState.Value;
				Looper.MainLooper.Post (() => stub.OnDownloadStateChanged (state));
			}
		}
	}

	/// <summary>
	/// Google Play's licence server, which this host can't reach: it refuses every check.
	/// </summary>
	static class LicenseServer
	{
		internal static bool Check (string packageName, int versionCode, string publicKey, byte[] salt)
		{
			return false;
		}
	}

	public static class DownloaderClientMarshaller
	{
		/// <summary>
		/// No download is required when the downloader's record says that this version's expansion
		/// files were downloaded; otherwise the download service is started, and it checks the
		/// licence first.
		/// </summary>
		public static DownloaderServiceRequirement StartDownloadServiceIfRequired (Context context, global::Android.App.PendingIntent notificationClient, Type serviceType)
		{
			int versionCode = context.PackageManager.GetPackageInfo (context.PackageName, 0).VersionCode;
			var recorded = DownloaderService.RecordOf (versionCode);
			if (recorded == DownloaderClientState.Completed)
				return DownloaderServiceRequirement.NoDownloadRequired;
			DownloaderService.Start (serviceType, versionCode);
			return recorded == null ? DownloaderServiceRequirement.LvlCheckRequired : DownloaderServiceRequirement.DownloadRequired;
		}

		/// <summary>
		/// The client's connection to the running download service of the type.
		/// </summary>
		public static IDownloaderServiceConnection CreateStub (IDownloaderClient client, Type downloaderService)
		{
			return new Stub (client, downloaderService);
		}

		internal sealed class Stub : Java.Lang.Object, IDownloaderServiceConnection
		{
			readonly IDownloaderClient mClient;
			readonly Type mServiceType;
			readonly Messenger mMessenger;
			bool mConnected;

			public Stub (IDownloaderClient client, Type serviceType)
			{
				mClient = client;
				mServiceType = serviceType;
				mMessenger = new Messenger (this);
			}

			/// <summary>
			/// Binds to the service, as bindService does: the client hears of it on the main looper.
			/// </summary>
			public void Connect (Context context)
			{
				mConnected = true;
				Looper.MainLooper.Post (() => {
					var service = DownloaderService.Running (mServiceType);
					if (mConnected && service != null)
						mClient.OnServiceConnected (service.Messenger);
				});
			}

			public void Disconnect (Context context)
			{
				mConnected = false;
			}

			public Messenger GetMessenger ()
			{
				return mMessenger;
			}

			internal void OnDownloadStateChanged (DownloaderClientState state)
			{
				if (mConnected)
					mClient.OnDownloadStateChanged (state);
			}
		}
	}

	public static class DownloaderServiceMarshaller
	{
		public static IDownloaderService CreateProxy (Messenger messenger)
		{
			return new Proxy ((DownloaderService) messenger.Target);
		}

		sealed class Proxy : Java.Lang.Object, IDownloaderService
		{
			readonly DownloaderService mService;

			public Proxy (DownloaderService service)
			{
				mService = service;
			}

			public void OnClientUpdated (Messenger clientMessenger)
			{
				mService.OnClientUpdated (clientMessenger);
			}
		}
	}
}
