// Stand-in for the Xamarin.Essentials package, whose portable assembly throws for every platform
// member: the members that the app calls, done as the package does them on Android, over the
// Android stand-in (the package's facts, the phone's build, its clipboard, its activity start).
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;

namespace Xamarin.Essentials
{
	public static class AppInfo
	{
		public static string Name
		{
			get { return Application.Context.ApplicationInfo.LoadLabel(Application.Context.PackageManager).ToString(); }
		}

		public static string VersionString
		{
			get { return Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, Android.Content.PM.PackageInfoFlags.MetaData).VersionName; }
		}
	}

	public static class DeviceInfo
	{
		public static string Model
		{
			get { return Android.OS.Build.Model; }
		}

		public static string VersionString
		{
			get { return Android.OS.Build.VERSION.Release; }
		}
	}

	public static class Clipboard
	{
		public static Task SetTextAsync(string text)
		{
			var clipboard = (ClipboardManager)Application.Context.GetSystemService(Context.ClipboardService);
			clipboard.PrimaryClip = ClipData.NewPlainText("Text", text);
			return Task.CompletedTask;
		}
	}

	public static class Launcher
	{
		/// <summary>
		/// Opens the uri in the app that the phone has for it: an intent to view it, which names no
		/// activity.
		/// </summary>
		public static Task OpenAsync(Uri uri)
		{
			var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(uri.OriginalString));
			intent.SetFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask);
			Application.Context.StartActivity(intent);
			return Task.CompletedTask;
		}
	}
}
