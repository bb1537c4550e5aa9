using System;
using System.IO;

namespace DORDARIO_Lib
{
	/// <summary>
	/// The answers to the privacy notice.
	/// </summary>
	public class PrivacySetting
	{
		public bool IsAnswered { get; set; }

		public bool Mandatory { get; set; }

		public bool OptionGoogleAnalytics { get; set; }

		public bool OptionAdobeAnalytics { get; set; }
	}

	/// <summary>
	/// The library's state: its running mode (normal, or demo with a model to show) and the privacy
	/// setting, which it keeps in its data folder.
	/// </summary>
	public class Library
	{
		public static readonly Library Instance = new Library();

		/// <summary>Where the library keeps its data.</summary>
		internal static string DataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "DORDARIO_Lib");

		private const string PRIVACY_FILE = "privacy_setting";

		private PrivacySetting mPrivacySetting;

		private Library()
		{
			RunningMode = RunningMode.NORMAL;
		}

		public event EventHandler<OnPrivacySettingCompletedEventArgs> OnPrivacySettingCompleted;

		public RunningMode RunningMode { get; private set; }

		/// <summary>The model that the demo mode shows.</summary>
		internal WatchConstants.WatchModel DemoWatchModel { get; private set; }

		public PrivacySetting PrivacySetting
		{
			get {
				if (mPrivacySetting == null) {
					mPrivacySetting = new PrivacySetting();
					string path = Path.Combine(DataFolder, PRIVACY_FILE);
					if (File.Exists(path)) {
						var flags = File.ReadAllText(path);
						mPrivacySetting.IsAnswered = flags.Length > 3 && flags[0] == '1';
						mPrivacySetting.Mandatory = flags.Length > 3 && flags[1] == '1';
						mPrivacySetting.OptionGoogleAnalytics = flags.Length > 3 && flags[2] == '1';
						mPrivacySetting.OptionAdobeAnalytics = flags.Length > 3 && flags[3] == '1';
					}
				}
				return mPrivacySetting;
			}
		}

		public void SetRunningMode(RunningMode aRunningMode, WatchConstants.WatchModel aWatchModel)
		{
			RunningMode = aRunningMode;
			DemoWatchModel = aWatchModel;
		}

		public void ResetRunningMode()
		{
			RunningMode = RunningMode.NORMAL;
			DemoWatchModel = WatchConstants.WatchModel.Unknown;
		}

		/// <summary>
		/// Stores the setting; OnPrivacySettingCompleted tells whether it was stored.
		/// </summary>
		public void SetPrivacySetting(PrivacySetting aSetting)
		{
			mPrivacySetting = aSetting;
			bool success = true;
			try {
				Directory.CreateDirectory(DataFolder);
				File.WriteAllText(Path.Combine(DataFolder, PRIVACY_FILE), string.Concat(
					aSetting.IsAnswered ? '1' : '0', aSetting.Mandatory ? '1' : '0',
					aSetting.OptionGoogleAnalytics ? '1' : '0', aSetting.OptionAdobeAnalytics ? '1' : '0'));
			} catch (IOException ex) {
				Log.Warn("Library", "SetPrivacySetting: {0}", ex.Message);
				success = false;
			}
			OnPrivacySettingCompleted?.Invoke(this, new OnPrivacySettingCompletedEventArgs { Success = success });
		}
	}
}
