/*
 * Bridges shared code to a platform FrogMan implementation fetched from DependencyService in the
 * constructor. Events flow up: each platform event is re-raised on this wrapper with the wrapper
 * as sender. Calls flow down: every public method passes its arguments straight to the platform
 * object and returns its result unchanged. No state is kept between an event and a later call such
 * as OnWatchStatus, so any pairing of requests and replies is left to the callers.
 */
using System;
using Xamarin.Forms;
using System.Collections.Generic;

using SyvoVik.FrogMan.Native;

namespace SyvoVik.FrogMan
{
    public class FrogMan
    {
        /// <summary>
        /// Platform implementation resolved in the constructor; every method below delegates to it.
        /// </summary>
        private readonly IFrogMan mFrogMan;

        /// <summary>
        /// Shared instance built when the type is first initialised; the constructor is public, so
        /// any further instance subscribes its own set of forwarders.
        /// </summary>
        public static FrogMan Instance { get; } = new FrogMan();


        //-------PCL Events--------
        public event EventHandler<SendTideDataRequestEventArgs> SendTideDataRequest = delegate { };
        /// <summary>
        /// Each event starts with an empty delegate, so raising it with no subscribers does nothing
        /// instead of throwing.
        /// </summary>
        public event EventHandler<TideAppDateRequestEventArgs> GetTideAppDateRequest = delegate { };
        public event EventHandler<WatchStatusRequestEventArgs> GetWatchStatusRequest = delegate { };
        public event EventHandler<OnKeepConnectionEventArgs> OnKeepConnection = delegate { };
        public event EventHandler<ShowLocationIndicatorGuideEventArgs> ShowLocationIndicatorGuideRequest = delegate { };

        public event EventHandler<OnGetWatchCountEventArgs> OnGetWatchCount = delegate { };

        /// <summary>
        /// Subscribes forwarders to the six platform events; no code here ever removes them.
        /// </summary>
        public FrogMan()
        {
            mFrogMan = DependencyService.Get<IFrogMan>();
            mFrogMan.SendTideDataRequest += (object sender, SendTideDataRequestEventArgs args) =>
            {
                SendTideDataRequest(this, args);
            };
            mFrogMan.GetTideAppDateRequest += (object sender, TideAppDateRequestEventArgs args) =>
            {
                GetTideAppDateRequest(this, args);
            };
            mFrogMan.GetWatchStatusRequest += (object sender, WatchStatusRequestEventArgs args) =>
            {
                GetWatchStatusRequest(this, args);
            };
            mFrogMan.OnKeepConnection += (object sender, OnKeepConnectionEventArgs args) =>
            {
                OnKeepConnection(this, args);
            };
            mFrogMan.ShowLocationIndicatorGuideRequest += (object sender, ShowLocationIndicatorGuideEventArgs args) =>
            {
                ShowLocationIndicatorGuideRequest(this, args);
            };

            mFrogMan.OnGetWatchCount += (object sender, OnGetWatchCountEventArgs args) =>
            {
                OnGetWatchCount(this, args);
            };
        }

        //-------PCL Functions--------
        public void LibraryInitialize(EXTFrogManTideObserver tideObserver,
                                                EXTFrogManTideAppDateObserver tideAppDateObserver,
                                                EXTFrogManWatchStatusObserver watchStatusObserver,
                                                EXTFrogManWatchIFObserver watchIFObserver,
                                                EXTFrogManWatchConnectionObserver watchConnectionObserver,
                                                EXTFrogManLocationIndicatorGuideObserver locationIndicatorGuideObserver,
                                                string virtualWatchIdentifier)
        {
            // Observers and the virtual watch identifier go to the platform unchanged and in
            // declared order; no null checks are made here.
            mFrogMan.LibraryInitialize(tideObserver, tideAppDateObserver, watchStatusObserver, watchIFObserver, watchConnectionObserver, locationIndicatorGuideObserver, virtualWatchIdentifier);
        }

        public TopDivingLog SendHomeMenuData(string watchIdentifier)
        {
            // Returns the platform's TopDivingLog for the given watch as is.
            return mFrogMan.SendHomeMenuData(watchIdentifier);
        }

        public object ShowWalkThrough(bool showSlideUp, CommonConstants.WatchName watchName)
        {
            // The platform's result comes back typed as object, so callers must know its concrete
            // type to use it.
            return mFrogMan.ShowWalkThrough(showSlideUp, watchName);
        }

        public void SendAppDate(DateTime date, int timeZoneMinute)
        {
            // The date and minute value go through unchanged; no range check is made here.
            mFrogMan.SendAppDate(date, timeZoneMinute);
        }

        public void OnTideDataReuslts(bool results, string watchIdentifier)
        {
            // Reports a result flag for one watch to the platform; the spelling matches the
            // IFrogMan member it calls.
            mFrogMan.OnTideDataReuslts(results, watchIdentifier);
        }

        public void OnTideAppDateResults(DateTime date,
                                                  int timeZoneMinute,
                                                  int dstDiff,
                                                  int dstRule,
                                                  bool dstStatus,
                                                  DateTime dstBegin,
                                                  DateTime dstEnd)
        {
            // Forwards the date, zone minutes and the five daylight-saving values to the platform
            // in the same order they were received.
            mFrogMan.OnTideAppDateResults(date, timeZoneMinute, dstDiff, dstRule, dstStatus, dstBegin, dstEnd);
        }

        public void OnWatchStatus(ConnectionStatus results, string watchIdentifier)
        {
            // Passes the connection status for one watch straight to the platform.
            mFrogMan.OnWatchStatus(results, watchIdentifier);
        }

        public object ShowTideSetting(string watchIdentifier)
        {
            // Like the other Show methods, returns the platform's result typed as object without
            // inspecting it.
            return mFrogMan.ShowTideSetting(watchIdentifier);
        }



        public object ShowDivingLogList(string watchIdentifier)
        {
            // Only the watch identifier is forwarded; the platform decides which log to list.
            return mFrogMan.ShowDivingLogList(watchIdentifier);
        }

        public object ShowDivingLogDetail(string watchIdentifier)
        {
            return mFrogMan.ShowDivingLogDetail(watchIdentifier);
        }

        /// <summary>
        /// This wrapper makes no copy of the list before passing it on, so later changes by the
        /// caller are not isolated here.
        /// </summary>
        public void ReceptDivingLog(List<DivingPoint> divingPointList, string watchIdentifier)
        {
            mFrogMan.ReceptDivingLog(divingPointList, watchIdentifier);
        }

        public object ShowLocationIndicatorDialog(string watchIdentifier)
        {
            return mFrogMan.ShowLocationIndicatorDialog(watchIdentifier);
        }

        /// <summary>
        /// Returns whatever the platform's service setup produces, typed as object; the observer is
        /// forwarded unchecked.
        /// </summary>
        public object InitService(EXTFrogManWatchCountObserver observer)
        {
            return mFrogMan.InitService(observer);
        }

        public void OnWatchCountResults(int watchCount)
        {
            // Hands a count back to the platform; the value is not checked, so zero or negative
            // counts pass through.
            mFrogMan.OnWatchCountResults(watchCount);
        }

        public object ShowDisplayMapSetting(string watchIdentifier)
        {
            // Forwards the identifier and returns the platform's result as object.
            return mFrogMan.ShowDisplayMapSetting(watchIdentifier);
        }
    }
}
