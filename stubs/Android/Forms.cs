// Stands in for Xamarin.Forms.Platform.Android: Forms.Init sets headless platform services, so
// that pages and controls are built, laid out, animated and timed without a screen.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
	/// <summary>
	/// Sets up Xamarin.Forms without a screen: Init stores the context on every call but installs
	/// services only once, and those services post work to the main looper, drive animation and
	/// timers from thread-pool timers, and estimate text sizes.
	/// </summary>
	public static class Forms
	{
		public static bool IsInitialized { get; private set; }

		public static Android.Content.Context Context { get; private set; }

		public static void Init (Android.Content.Context activity, Bundle bundle)
		{
			Context = activity;
			if (IsInitialized)
				return;
			Looper.Prepare ();
			Device.PlatformServices = new Platform.Android.AndroidPlatformServices ();
			Device.Info = new Platform.Android.AndroidDeviceInfo ();
			Device.SetIdiom (TargetIdiom.Phone);
			DependencyService.Register<ISystemResourcesProvider, Platform.Android.ResourcesProvider> ();
			Registrar.RegisterAll (new [] { typeof (ExportRendererAttribute), typeof (ExportCellAttribute), typeof (ExportImageSourceHandlerAttribute) });
			IsInitialized = true;
		}
	}
}

namespace Xamarin.Forms.Platform.Android
{
	class AndroidPlatformServices : IPlatformServices
	{
		static readonly HttpClient mClient = new HttpClient ();

		public bool IsInvokeRequired { get { return !Looper.MainLooper.IsCurrentThread; } }

		/// <summary>
		/// Fixed at Light, where Xamarin.Forms on Android reads the device's night-mode setting.
		/// </summary>
		public OSAppTheme RequestedTheme { get { return OSAppTheme.Light; } }

		public string RuntimePlatform { get { return Device.Android; } }

		public void BeginInvokeOnMainThread (Action action)
		{
			Looper.MainLooper.Post (action);
		}

		public Ticker CreateTicker ()
		{
			return new LooperTicker ();
		}

		public Assembly[] GetAssemblies ()
		{
			return AppDomain.CurrentDomain.GetAssemblies ();
		}

		public string GetHash (string input)
		{
			return GetMD5Hash (input);
		}

		public string GetMD5Hash (string input)
		{
			var bytes = MD5.HashData (Encoding.UTF8.GetBytes (input));
			return Convert.ToHexString (bytes).ToLowerInvariant ();
		}

		public double GetNamedSize (NamedSize size, Type targetElementType, bool useOldSizes)
		{
			switch (size) {
			case NamedSize.Micro: return 10;
			case NamedSize.Small: return 14;
			case NamedSize.Medium: return 17;
			case NamedSize.Large: return 22;
			case NamedSize.Body: return 16;
			case NamedSize.Caption: return 12;
			case NamedSize.Header: return 96;
			case NamedSize.Subtitle: return 16;
			case NamedSize.Title: return 24;
			default: return 14;
			}
		}

		public Color GetNamedColor (string name)
		{
			return Color.Default;
		}

		public Task<Stream> GetStreamAsync (Uri uri, CancellationToken cancellationToken)
		{
			return mClient.GetStreamAsync (uri, cancellationToken);
		}

		public IIsolatedStorageFile GetUserStoreForApplication ()
		{
			return new IsolatedStorageFile (global::Android.App.Application.Context.FilesDir.AbsolutePath);
		}

		/// <summary>
		/// Empty here, where Xamarin.Forms on Android starts an activity to view the URI.
		/// </summary>
		public void OpenUriAction (Uri uri)
		{
		}

		public void StartTimer (TimeSpan interval, Func<bool> callback)
		{
			Timer timer = null;
			timer = new Timer (_ => Looper.MainLooper.Post (() => {
				if (!callback ())
					timer.Dispose ();
			}), null, interval, interval);
		}

		public void QuitApplication ()
		{
			Looper.MainLooper.Quit ();
		}

		public SizeRequest GetNativeSize (VisualElement view, double widthConstraint, double heightConstraint)
		{
			// Text is measured at half an em a character, one line high; other views have no size of their own.
			double fontSize = view is IFontElement font ? font.FontSize : 0;
			string text = view is Label l ? l.Text : view is Button b ? b.Text : view is InputView input ? input.Text ?? input.Placeholder : null;
			if (string.IsNullOrEmpty (text))
				return new SizeRequest (new Size (0, fontSize * 1.2));
			// Example: 10 characters at font size 17 give 85 wide and 20.4 high, unless a finite
			// width constraint is smaller. Xamarin.Forms asks the view's renderer instead.
			double width = Math.Min (text.Length * fontSize * 0.5, double.IsInfinity (widthConstraint) ? double.MaxValue : widthConstraint);
			return new SizeRequest (new Size (width, fontSize * 1.2));
		}
	}

	class LooperTicker : Ticker
	{
		Timer mTimer;

		protected override void EnableTimer ()
		{
			mTimer = new Timer (_ => Looper.MainLooper.Post (() => SendSignals ()), null, 0, 16);
		}

		protected override void DisableTimer ()
		{
			mTimer?.Dispose ();
			mTimer = null;
		}
	}

	class AndroidDeviceInfo : DeviceInfo
	{
		/// <summary>
		/// Fixed values, where Xamarin.Forms reads the device's display metrics.
		/// </summary>
		public override Size PixelScreenSize { get { return new Size (1080, 1920); } }

		public override Size ScaledScreenSize { get { return new Size (360, 640); } }

		public override double ScalingFactor { get { return 3; } }
	}

	class ResourcesProvider : ISystemResourcesProvider
	{
		public IResourceDictionary GetSystemResources ()
		{
			var resources = new ResourceDictionary ();
			foreach (var key in new [] { Device.Styles.BodyStyleKey, Device.Styles.TitleStyleKey, Device.Styles.SubtitleStyleKey, Device.Styles.CaptionStyleKey, Device.Styles.ListItemTextStyleKey, Device.Styles.ListItemDetailTextStyleKey })
				resources [key] = new Style (typeof (Label));
			return resources;
		}
	}

	class IsolatedStorageFile : IIsolatedStorageFile
	{
		readonly string mRoot;

		public IsolatedStorageFile (string root)
		{
			mRoot = root;
		}

		string PathOf (string path) { return Path.Combine (mRoot, path); }

		public Task CreateDirectoryAsync (string path) { Directory.CreateDirectory (PathOf (path)); return Task.CompletedTask; }
		public Task<bool> GetDirectoryExistsAsync (string path) { return Task.FromResult (Directory.Exists (PathOf (path))); }
		public Task<bool> GetFileExistsAsync (string path) { return Task.FromResult (File.Exists (PathOf (path))); }
		public Task<DateTimeOffset> GetLastWriteTimeAsync (string path) { return Task.FromResult (new DateTimeOffset (File.GetLastWriteTimeUtc (PathOf (path)))); }
		public Task<Stream> OpenFileAsync (string path, FileMode mode, FileAccess access) { return Task.FromResult<Stream> (File.Open (PathOf (path), mode, access)); }
		public Task<Stream> OpenFileAsync (string path, FileMode mode, FileAccess access, FileShare share) { return Task.FromResult<Stream> (File.Open (PathOf (path), mode, access, share)); }
	}
}

namespace Xamarin.Forms
{
	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportRendererAttribute : HandlerAttribute
	{
		public ExportRendererAttribute (Type handler, Type target) : base (handler, target)
		{
		}
	}

	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportCellAttribute : HandlerAttribute
	{
		public ExportCellAttribute (Type handler, Type target) : base (handler, target)
		{
		}
	}

	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportImageSourceHandlerAttribute : HandlerAttribute
	{
		public ExportImageSourceHandlerAttribute (Type handler, Type target) : base (handler, target)
		{
		}
	}
}
