/*
 * Declares the callback interfaces passed to IMudMaster.SetupLibrary, one per parameter, and the
 * watch count observer passed to InitService; five of the eight take a watch identifier.
 */
namespace SyvoVik.MudMaster.Native
{
	public interface EXTMudMasterWatchIFObserver
    {
        void SendGoogleAnalyticsScreenName(string screenName);
    }

	public interface EXTMudMasterWatchConnectionObserver
	{
		void KeepConnection();
	}

	public interface EXTMudMasterWatchCountObserver
    {
        void GetWatchCount();
    }

	public interface EXTMudMasterUpdateWatchStatusObserver
	{
		void UpdateWatchStatus(string watchIdentifier);
	}

	public interface EXTMudMasterProfileSettingObserver
	{
		/// <summary>
		/// ProfileSetting here is the MudMaster struct with long fields, not the StepTracker one
		/// with int fields.
		/// </summary>
		void SendProfileSetting(ProfileSetting profileSetting, string watchIdentifier);
	}

	public interface EXTMudMasterUnitSettingObserver
	{
		void SendUnitSetting(UnitSetting unitSetting, string watchIdentifier);
	}

	public interface EXTMudMasterClearLocationPointObserver
	{
		void ClearLocationPoint(string watchIdentifier);
	}

	public interface EXTMudMasterLocationIndicatorGuideObserver
	{
		void ShowLocationIndicatorGuide(string watchIdentifier);
	}
}
