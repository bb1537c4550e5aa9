using System;
using System.Collections.Generic;

namespace SyvoVik.Rangeman.Native
{
    // Define Result enum
    public enum ConnectionStatus
    {
        /// <summary>
        /// Member order sets the values 0, 1, 2; keep it matching the StepTracker ConnectionStatus.
        /// </summary>
        Disconnected,
        Connecting,
        Connected,
    }

    // Custom event arguments
#if OTHER_VERSION // another version of these request args; the callers use the one-class files beside this one
    public class SendTideDataRequestEventArgs : EventArgs
    {
        public TideData TideData { get; set; }
    }

    public class SendRouteDataRequestEventArgs : EventArgs
    {
        public RouteData RouteData { get; set; }
    }

    public class ClearRouteDataRequestEventArgs : EventArgs
    {

    }

    public class CancelRouteDataRequestEventArgs : EventArgs
    {
        
    }

    /// <summary>
    /// Dates of the log groups to fetch; an empty list requests nothing.
    /// </summary>
    public class LogDataRequestEventArgs : EventArgs
    {
		public List<DateTime> LogDateList { get; set; }
    }

    public class TideAppDateRequestEventArgs : EventArgs
    {
        /// <summary>
        /// The property name is spelled Latitide, and handlers must use it as spelled.
        /// </summary>
        public double Latitide { get; set; }
        public double Longitude { get; set; }
    }

    public class SettingDataRequestEventArgs : EventArgs
    {
		public string WatchIdentifier { get; set; }
    }

	public class WatchStatusRequestEventArgs : EventArgs
	{
		public string WatchIdentifier { get; set; }
	}
#endif

    // Define Watch interface
    public interface IRangeman
    {
        // Event handlers
        event EventHandler<OnGeocodingResultEventArgs> OnGeocodingResult;
        event EventHandler<OnLatestActivityResultEventArgs> OnLatestActivityResult;

        event EventHandler<SendTideDataRequestEventArgs> SendTideDataRequest;
        event EventHandler<SendRouteDataRequestEventArgs> SendRouteDataRequest;
        event EventHandler<ClearRouteDataRequestEventArgs> ClearRouteDataRequest;
		event EventHandler<CancelRouteDataRequestEventArgs> CancelRouteDataRequest;
        event EventHandler<LogDataRequestEventArgs> GetLogDataRequest;
        event EventHandler<TideAppDateRequestEventArgs> GetTideAppDateRequest;
        event EventHandler<SettingDataRequestEventArgs> GetSettingDataRequest;
		event EventHandler<WatchStatusRequestEventArgs> GetWatchStatusRequest;
		event EventHandler<OnKeepConnectionEventArgs> OnKeepConnection;
		event EventHandler<OnIsDisplayedResultEventArgs> OnIsDisplayedResult;

        // Interface

		// Library api
		void LibraryInitialize(EXTRangemanWatchIFObserver watchObserver, EXTRangemanTideObserver tideObserver, EXTRangemanLogDataObserver logDataObserver, EXTRangemanRouteObserver routeObserver, EXTRangemanTideAppDateObserver tideAppDateObserver, EXTRangemanSettingDataObserver settingDataObserver, EXTRangemanWatchStatusObserver watchStatusObserver, EXTRangemanWatchConnectionObserver watchConnectionObserver, string virtualWatchIdentifier);

        // Activity
		int SendHomeMenuData(string watchIdentifier);
		object ShowActivityAllData(string watchIdentifier);
		object ShowRouteAllData(string watchIdentifier);
		object ShowWalkThrough(bool showSlideUp, CommonConstants.WatchName watchName);
        void SendAppDate(DateTime date, int timeZoneMinute);
		void UnknownDatafix(string watchIdentifier);
		/// <summary>
		/// Reports whether the tide data sent through SendTideDataRequest reached the watch.
		/// </summary>
		void OnTideDataReuslts(bool result, string watchIdentifier);
		/// <summary>
		/// Progress callback for route transfer; it may be called many times per route before it
		/// finishes.
		/// </summary>
		void OnSendRouteDataResults(int results, float progress, string watchIdentifier);
		void OnLogGroupHeaderDataResults(bool results, List<LogGroupHeader> logGroupHeaderList, string watchIdentifier);
        void OnLogDataResults(bool results, List<LogData> logDataList, List<PointMemoryData> pointMemoryDataList, string watchIdentifier);
        /// <summary>
        /// The DST fields describe the location asked for in GetTideAppDateRequest; dstBegin and
        /// dstEnd apply only when dstStatus is true.
        /// </summary>
        void OnTideAppDateResults(DateTime date, int timeZoneMinute, int dstDiff, 
            int dstRule, bool dstStatus, DateTime dstBegin, DateTime dstEnd);
        void OnSettingDataResults(UnitSetting unitSetting, string watchIdentifier);
        void SendLatestActivityData(string watchIdentifier);
		void OnWatchStatus(ConnectionStatus results, string watchIdentifier);
		object ShowTideSetting(string watchIdentifier);
		void OnClearRouteResults(bool results, string watchIdentifier);
    }

    // Service receptors output data structures
    public struct TideData
    {
        public string CityName;
        public int HarborListNo;
        public int HarborId;
        public int TimeZone;
        public int DSTDiff;
        public int DSTRule;
        public bool Dst;
        public double Latitude;
        public double Longitude;
        public uint HighTideHour;
        public uint HighTideMinute;
        /// <summary>
        /// Stored in UTC, while HighTideHour and HighTideMinute are the local clock values.
        /// </summary>
        public DateTime HighTideUTCDate;
    }

    public struct RouteData
    {
        public int FileFormatVersion;
        public bool StartPointFlag;
        public bool EndPointFlag;
        public int TransitPointCount;
        public int NodeCount;
        public string CourseName;
        public DateTime DateTime;
        /// <summary>
        /// A List in a struct: copies of RouteData share the same list, so changes through one copy
        /// show in the other.
        /// </summary>
        public List<LatLong> CourseData;
    }

	public struct LatLong
	{
		/// <summary>
		/// Coordinates are kept as text here, unlike the double fields elsewhere, so they must be
		/// parsed before any arithmetic.
		/// </summary>
		public string Latitude;
		public string Longitude;
	}

	/// <summary>
	/// Units are passed as strings, unlike the enum-based MudMaster UnitSetting.
	/// </summary>
	public struct UnitSetting
    {
        public string LatLongUnit;
        public string GpsUnit;
        public string AltiUnit;
        public string BaroUnit;
        public string ThermoUnit;
        public int ElevationData;
    }

    public struct LogGroupHeader
    {
        public int DataEnableFlag;
        public int DataCount;
        public DateTime Date;
    }

    public struct PointMemoryData
    {
        public DateTime Date;
        public double Latitude;
        public double Longitude;
        public float Altitude;
        public Int64 Pressure;
        public Int64 Temperature;
        public Int64 IconID;
    }

	public struct LogData
	{
		/// <summary>
		/// Ties each point to its LogGroupHeader by date; Date is the time of the point itself.
		/// </summary>
		public DateTime LogHeaderDate;
		public DateTime Date;
		public double Latitude;
		public double Longitude;
		public float Altitude;
		public Int64 Pressure;
		public Int64 Temperature;
	}
}
