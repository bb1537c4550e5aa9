/*
 * Declares the event payloads, connection-type codes, home-menu result struct and platform
 * contract behind the GravityMaster facade. The facade resolves the contract through
 * DependencyService. The implementation raises the two events, and every other member is a call
 * into it.
 */
using System;
using Xamarin.Forms;

namespace SyvoVik.GravityMaster.Native
{
    public class OnIsDisplayedResultEventArgs : System.EventArgs
    {
        public bool IsDisplayed;
    }

    public class OnGeocodingResultEventArgs : System.EventArgs
    {
        public bool Success;
        public int FixDataCount;
    }

    /// <summary>
    /// Explicit values run from -1 for Unknown through 9, so an int from elsewhere casts straight
    /// across. An unset ConnectionType is Pairing (0), not Unknown.
    /// </summary>
    public enum ConnectionType
    {
        Unknown = -1,
        Pairing = 0,
        Reconnect = 1,
        FindMe = 2,
        AutoTimeConnection = 3,
        ReconnectForGetCurrentTime = 4,
        TimeSignal = 5,
        TimeSignailFg636b = 6,
        TimeSignalCad4169ProGbdH1000 = 7,
        TimeSignalCad4255 = 8,
        LongRangeSatelliteTimeAdjustment = 9
    }

    /*
 * N-API Header : EXTGravityMasterWatchIFObserver.h
 * Observer of watch I/F
 */
    public interface EXTGravityMasterWatchIFObserver
    {
        void SendGoogleAnalyticsScreenName(string screenName);
        void OnWatchConnection(bool connect);
    }

    /// <summary>
    /// A default MissionStamp has Valid false, zero coordinates and DateTime.MinValue.
    /// </summary>
    public struct MissionStamp
    {
        public bool Valid;
        public double Longitude;
        public double Latitude;
        public DateTime DateTime;
        public int UnknownCount;
    }

    public interface IGravityMaster
    {
        event EventHandler<OnIsDisplayedResultEventArgs> OnIsDisplayedResult;
        event EventHandler<OnGeocodingResultEventArgs> OnGeocodingResult;

        MissionStamp SendHomeMenuData(string watchIdentifier);

        object ShowMissionDetail(string watchIdentifier);

        object ShowMissionAllData(string watchIdentifier, CommonConstants.WatchName watchName);

        object ShowWalkThrough(bool showSlideUp, CommonConstants.WatchName watchName);

        void SendAppDate(DateTime date, int timeZoneMinute);

        void DismissConnectionOperationPopup();

        void UnknownDatafix(string watchIdentifier);

        object ShowUnitSetting();
    }
}
