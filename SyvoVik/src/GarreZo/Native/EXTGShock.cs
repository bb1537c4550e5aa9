/*
 * Declares the value types and the platform contract for world time, home time and reminder
 * settings. The platform side reports through two channels. One is calls on the
 * EXTQXGVWatchIFObserver passed to IQXGV1.LibraryInitialize, and the other is the events declared
 * on IQXGV1 itself. Values flow back into the implementation through the IQXGV1 methods named
 * On...Results, and the Show... methods return object whose type the platform decides. RMData,
 * WTData, WTInfo and CityData are plain structs, and their array and string fields are null until
 * set.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace SyvoVik.GarreZo.Native
{
    /*
 * N-API Header : EXTQXGVWatchIFObserver.h
 * Observer of watch I/F
 */
    public interface EXTQXGVWatchIFObserver
    {
        void SendGoogleAnalyticsScreenName(string screenName);
        void RequestWatchStatus(string deviceIdentifier);
        void RequestKeepAlive();
        void OnIsDisplayResults(bool isDisplay);
        void OnUnknownDataResults(bool result, int fixCount);

        // H20
        void OnHomeMenuOnTPResults(int unknownCount, DateTime date, double lat, double lng);

        // H09
        void RequestReminderSettingList();
        void RequestWorldTimeCityList();
        /// <summary>
        /// There are two overloads: this one places the request by coordinates and the next by city
        /// number, and both carry the DST setting.
        /// </summary>
        void RequestWorldTimeInfo(double lat, double lng, int dstSetting);
        void RequestWorldTimeInfo(int cityNo, int dstSetting);
        /// <summary>
        /// RMData arrives by value, so the implementer gets a copy of the struct but shares the
        /// caller's title and wDays arrays.
        /// </summary>
        void SendReminderSetting(RMData rMData);
        void SendWorldTimeSetting(WTData wtData);

        // H09 Ver.P
        void RequestHomeTimeInfo();
        /// <summary>
        /// This is an overload of the parameterless RequestHomeTimeInfo, and an implementer must
        /// provide both.
        /// </summary>
        void RequestHomeTimeInfo(int dstSetting);
        void SendHomeTimeDSTSetting(int dstSetting);
    }

    /// <summary>
    /// Copying an RMData copies only the references to title and wDays, so both copies point at the
    /// same arrays.
    /// </summary>
    public struct RMData
    {
        public DateTime dDate;
        public int dRepeat;
        public int notificationSetting;
        public int rmId;
        public DateTime tEnd;
        public byte[] title;
        public DateTime tStart;
        public int[] wDays;
        public bool status;
    };

    /// <summary>
    /// Like RMData, copying a WTData shares its name byte array between the copies.
    /// </summary>
    public struct WTData
    {
        public int cityNo;
        public int dstSetting;
        public double lat;
        public double lng;
        public byte[] name;
        public int wtId;
    };

    /// <summary>
    /// Holds the city name both as a string and as raw bytes, and two separate minute offsets.
    /// </summary>
    public struct WTInfo
    {
        public int wtId;
        public int cityNo;
        public string countryName;
        public byte[] cityNameBinary;
        public string cityName;
        public double lat;
        public double lng;
        public DateTime utcDate;    // GMT 0
        public int timeZoneMinute;
        public int timeZoneMinuteDSTOff;
        public int dstStatus;
        public DateTime dstStartDate;
        public DateTime dstEndDate;
        public bool dstEnable;
        public string tag;
        public int dstSetting;		// 0:OFF, 1:ON
    };

    /// <summary>
    /// A plain record of one city; in a default instance every string field is null.
    /// </summary>
    public struct CityData
    {
        public string cityName;
        public int cityNo;
        public string countryName;
        public string flagFilename;
        public int group;
        public double lat;
        public double lng;
        public int timezoneMinute;
        public string tag;
    };

    /// <summary>
    /// Three members only, values 0 to 2, so this enum has no counterpart to the FrogMan Unpaired
    /// (3).
    /// </summary>
    public enum ConnectionStatus
    {
        Disconnected,
        Connecting,
        Connected
    }

    /// <summary>
    /// The implementation raises the events listed first, and the methods below take results and
    /// commands into it.
    /// </summary>
    public interface IQXGV1
    {  
        event EventHandler<OnRequestWatchStatusEventArgs> OnRequestWatchStatus;
        event EventHandler<OnHomeMenuOnTPResultsEventArgs> OnHomeMenuOnTPResults;
        event EventHandler<OnIsDisplayedResultEventArgs> OnIsDisplayedResult;
        event EventHandler<OnUnknownDataResultsEventArgs> OnUnknownDataResults;
        event EventHandler<OnRequestKeepAliveEventArgs> OnRequestKeepAlive;

        //H09
        event EventHandler<OnRequestReminderSettingListEventArgs> OnRequestReminderSettingList;
        event EventHandler<OnRequestWorldTimeCityListEventArgs> OnRequestWorldTimeCityList;
        event EventHandler<OnRequestWorldTimeInfoEventArgs> OnRequestWorldTimeInfo;
        event EventHandler<OnSendGoogleAnalyticsScreenNameEventArgs> OnSendGoogleAnalyticsScreenName;
        event EventHandler<OnSendReminderSettingEventArgs> OnSendReminderSetting;
        event EventHandler<OnSendWorldTimeSettingEventArgs> OnSendWorldTimeSetting;

        //H09 Ver.P
        event EventHandler<OnRequestHomeTimeInfoEventArgs> OnRequestHomeTimeInfo;
        event EventHandler<OnSendHomeTimeDSTSettingEventArgs> OnSendHomeTimeDSTSetting;
        /// <summary>
        /// Takes one observer and a virtual watch identifier, where the FrogMan contract takes six
        /// observers.
        /// </summary>
        void LibraryInitialize(EXTQXGVWatchIFObserver watchObserver, string virtualWatchIdentifier);
        void ExecHomeMenuOnTP(string watchIdentifier, CommonConstants.WatchName watchName);
        void OnReminderSettingListResults(List<RMData> rMDataList);
        void OnReminderSettingResults(bool results);
        void OnWatchStatusResults(ConnectionStatus status, string deviceIdentifier);
        void OnWorldTimeCityListResults(List<CityData> cityList);
        void OnWorldTimeInfoResults(WTInfo wtInfo);
        void OnWorldTimeSettingResults(bool result);
        //H09 Ver.P
        void OnHomeTimeInfoResults(WTInfo wtInfo);
        void OnHomeTimeDSTSettingResults(bool results);

        void UpdateUnknownData();

        /// <summary>
        /// timeZoneMinute is a double here, while the FrogMan, GravityMaster and StepTracker
        /// SendAppDate take an int.
        /// </summary>
        void SendAppDate(DateTime date, double timeZoneMinute);
        /// <summary>
        /// connectionType is a plain int rather than an enum, so the compiler enforces no range on
        /// it.
        /// </summary>
        void SendPoints(List<DateTime> dateList, string deviceIdentifier, int connectionType);

        //H20
        object ShowWTSelectPointTop(int wtId, List<WTData> wtList, string deviceIdentifier);

        //H09
        object ShowTimePlaceList(CommonConstants.WatchName watchName);
        /// <summary>
        /// Like the other Show... methods, this returns object, so the caller must know the
        /// platform type to use it.
        /// </summary>
        object ShowTimePlaceDetail(CommonConstants.WatchName watchName);
        object ShowReminderSetting(CommonConstants.WatchName watchName);

        object ShowWalkThrough(bool slideUp, CommonConstants.WatchName watchName);

        //H09 Ver.P
        object ShowHomeTimeDSTSetting();
    }
}
