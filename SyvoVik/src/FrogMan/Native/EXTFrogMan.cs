/*
 * Declares the value types and the contract shared code uses with a platform FrogMan
 * implementation. Shared code passes six observer objects and a virtual watch identifier to
 * IFrogMan.LibraryInitialize. The implementation raises six request events. Values and commands
 * flow back into it through the void methods, such as OnTideAppDateResults, OnWatchStatus and
 * ReceptDivingLog. The Show... methods and InitService return object, so what comes back is
 * defined only by the platform side.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace SyvoVik.FrogMan.Native
{
    /// <summary>
    /// Four display strings; in a default instance all four are null.
    /// </summary>
    public struct ConnectMessages
    {
        public string Title;
        public string Detail;
        public string ButtonTitleOK;
        public string ButtonTitleNG;
    }

    /*
* N-API Header : EXTFrogManWatchIFObserver.h
* Observer of watch I/F
*/
    public interface EXTFrogManWatchIFObserver
    {
        void SendGoogleAnalyticsScreenName(string screenName);
        void OnWatchConnection(bool connect);
    }

    /*
     * N-API Header : EXTFrogManWatchStatusObserver.h
     * Observer of watch status
     */
    public interface EXTFrogManWatchStatusObserver
    {
        void GetWatchStatus(string watchIdentifier);
    }

    /*
     * N-API Header : EXTFrogManWatchConnectionObserver.h
     * Observer of watch connection
     */
    public interface EXTFrogManWatchConnectionObserver
    {
        void KeepConnection();
    }

    /*
     * N-API Header : EXTFrogManWatchCountObserver.h
     * Observer of watch count
     */
    public interface EXTFrogManWatchCountObserver
    {
        void GetWatchCount();
    }

    /*
     * N-API Header : EXTFrogManTideAppDateObserver.h
     */
    public interface EXTFrogManTideAppDateObserver
    {
        /// <summary>
        /// Takes plain doubles, unlike the nullable coordinates of GetCountryCodeSyncHandler, so a
        /// position must be supplied to call it.
        /// </summary>
        void GetTideAppDate(double latitide, double longitude);
    }

    /*
     * N-API Header : EXTFrogManTideObserver.h
     */
    public interface EXTFrogManTideObserver
    {
        void SendTideData(TideData tideData);
    }

    /*
     * N-API Header : EXTFrogManLocationIndicatorGuideObserver.h
     */
    public interface EXTFrogManLocationIndicatorGuideObserver
    {
        void ShouldShowLocationIndicatorGuide(string watchIdentifier, bool showGuideView);
    }

    /// <summary>
    /// A default TopDivingLog has Valid false, zero coordinates and counts, and a null TideName.
    /// </summary>
    public struct TopDivingLog
    {
        public bool Valid;
        public double Longitude;
        public double Latitude;
        public string TideName;
        public long TotalTime;
        public long TotalDive;
        public int PointType;
        public int AllPointCount;
    }

    public struct DivingPoint
    {
        public int LogId;
        public int LogType;
        public DateTime StartDate;
        public DateTime EndDate;
    }

    /// <summary>
    /// HighTideHour and HighTideMinute are uint and cannot be negative, while the time-zone and DST
    /// fields are signed int.
    /// </summary>
    public struct TideData
    {
        public int PortId;
        public int PortListNo;
        public string CityName;
        public int TimeZone;
        public int DSTDiff;
        public int DSTRule;
        public bool Dst;
        public double Latitude;
        public double Longitude;
        public uint HighTideHour;
        public uint HighTideMinute;
        public DateTime HighTideUTCDate;
        public int PointType;
    }

    /// <summary>
    /// Implicit values run 0 to 3. Unpaired (3) exists only in this enum, not in the same-named
    /// GarreZo or MudMaster enums, so casting 3 across to those gives an unnamed value.
    /// </summary>
    public enum ConnectionStatus
    {
        Disconnected,
        Connecting,
        Connected,
        Unpaired
    }

    /// <summary>
    /// Events flow out of the implementation, while every method carries values or commands into
    /// it.
    /// </summary>
    public interface IFrogMan
    {
        event EventHandler<SendTideDataRequestEventArgs> SendTideDataRequest;
        event EventHandler<TideAppDateRequestEventArgs> GetTideAppDateRequest;
        event EventHandler<WatchStatusRequestEventArgs> GetWatchStatusRequest;
        event EventHandler<OnKeepConnectionEventArgs> OnKeepConnection;
        event EventHandler<ShowLocationIndicatorGuideEventArgs> ShowLocationIndicatorGuideRequest;
        event EventHandler<OnGetWatchCountEventArgs> OnGetWatchCount;

        /// <summary>
        /// The observer interfaces declared above are exactly the six parameter types here.
        /// </summary>
        void LibraryInitialize(EXTFrogManTideObserver tideObserver,
                               EXTFrogManTideAppDateObserver tideAppDateObserver,
                               EXTFrogManWatchStatusObserver watchStatusObserver,
                               EXTFrogManWatchIFObserver watchIFObserver,
                               EXTFrogManWatchConnectionObserver watchConnectionObserver,
                               EXTFrogManLocationIndicatorGuideObserver locationIndicatorGuideObserver,
                               string virtualWatchIdentifier);

        /// <summary>
        /// TopDivingLog is a struct returned by value, so the caller gets its own copy.
        /// </summary>
        TopDivingLog SendHomeMenuData(string watchIdentifier);

        object ShowWalkThrough(bool showSlideUp, CommonConstants.WatchName watchName);

        void SendAppDate(DateTime date, int timeZoneMinute);

        void OnTideDataReuslts(bool result, string watchIdentifier);

        /// <summary>
        /// The DST window comes as two separate DateTime values, while the offset and DST fields
        /// are plain ints.
        /// </summary>
        void OnTideAppDateResults(DateTime date,
                                        int timeZoneMinute,
                                        int dstDiff,
                                        int dstRule,
                                        bool dstStatus,
                                        DateTime dstStart,
                                        DateTime dstEnd);

        void OnWatchStatus(ConnectionStatus results, string watchIdentifier);

        object ShowTideSetting(string watchIdentifier);

        object ShowDivingLogList(string watchIdentifier);

        object ShowDivingLogDetail(string watchIdentifier);

        /// <summary>
        /// Receives the caller's List reference, not a copy of its elements.
        /// </summary>
        void ReceptDivingLog(List<DivingPoint> divingPointList, string watchIdentifier);

        object ShowLocationIndicatorDialog(string watchIdentifier);

        /// <summary>
        /// The watch-count observer is passed here, apart from the six observers given to
        /// LibraryInitialize.
        /// </summary>
        object InitService(EXTFrogManWatchCountObserver observer);

        void OnWatchCountResults(int watchCount);

        object ShowDisplayMapSetting(string watchIdentifier);
    }

    /*
 * N-API Header : EXTFrogManIsDisplayed.h
 */
    public interface IsDisplayedOutput
    {
        /// <summary>
        /// A separate single-method output interface carrying one bool.
        /// </summary>
        void SetIsDisplayed(bool isDisplayed);
    }
}
