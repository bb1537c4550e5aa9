/*
 * A process-wide facade over the platform StepTracker implementation that Xamarin.Forms
 * DependencyService supplies. The private constructor looks up that implementation once and
 * subscribes to its seven events. Each one is re-raised on a facade event with the facade as
 * sender, so shared code subscribes to StepTracker.Instance instead of the platform object. Every
 * public method is a one-line pass-through: arguments go to the platform implementation in the
 * same order and any return value comes back untouched. No caching, validation or state is kept
 * here. Because everything hangs off the static Instance, the platform implementation must be
 * registered before Instance is first read.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace SyvoVik.StepTracker
{
    public  class StepTracker
    {
        /// <summary>
        /// Built by the static initializer, so the lookup and event wiring run a single time. The
        /// constructor has no access modifier, so it is private and no other instance can be made.
        /// </summary>
        public static StepTracker Instance { get; } = new StepTracker();

        /// <summary>
        /// This field is readonly and assigned only in the constructor, so every wrapper below uses
        /// the same platform object.
        /// </summary>
        private readonly Native.IStepTracker mStepTracker = null;

        /// <summary>
        /// Each facade event starts with an empty handler, so raising it with no outside
        /// subscribers does not throw a NullReferenceException.
        /// </summary>
        public event EventHandler<Native.IntervalTimerDataRequestEventArgs> IntervalTimerDataRequest = (@as, by) => { };

        public event EventHandler<Native.StopWatchDataRequestEventArgs> StopWatchDataRequest = (@as, by) => { };

        public event EventHandler<Native.SettingDataRequestEventArgs> SettingDataRequest = (@as, by) => { };

        public event EventHandler<Native.WatchStatusRequestEventArgs> GetWatchStatusRequest = (@as, by) => { };

        /// <summary>
        /// Displayed results from the platform are re-raised here for outside subscribers.
        /// </summary>
        public event EventHandler<Native.OnIsDisplayedResultEventArgs> OnIsDisplayedResult = (@as, by) => { };

        /// <summary>
        /// OnKeepConnectionEventArgs has no fields, so subscribers act on the event itself.
        /// </summary>
        public event EventHandler<Native.OnKeepConnectionEventArgs> OnKeepConnection = (@as, by) => { };

        public event EventHandler<Native.OnGetWatchCountEventArgs> OnGetWatchCount = (@as, by) => { };


        /// <summary>
        /// The constructor subscribes once to each of the seven platform events and never
        /// unsubscribes. The singleton therefore forwards them for as long as the platform object
        /// raises them.
        /// </summary>
        StepTracker()
        {
            // DependencyService.Get returns the implementation registered for the running
            // platform, or null if none is registered. In that case the next line throws, which
            // surfaces as a TypeInitializationException when Instance is first read.
            mStepTracker = DependencyService.Get<Native.IStepTracker>();
            mStepTracker.IntervalTimerDataRequest += ((sender, args) =>
            {
                // The sender becomes the facade, but args pass through as the same object. A
                // subscriber that changes its fields changes them for every later subscriber too.
                IntervalTimerDataRequest(this, args);
            });
            mStepTracker.StopWatchDataRequest += ((sender, args) =>
            {
                StopWatchDataRequest(this, args);
            });
            mStepTracker.SettingDataRequest += ((sender, args) =>
            {
                SettingDataRequest(this, args);
            });
            mStepTracker.GetWatchStatusRequest += ((sender, args) =>
            {
                GetWatchStatusRequest(this, args);
            });
            mStepTracker.OnIsDisplayedResult += ((sender, args) =>
            {
                OnIsDisplayedResult(this, args);
            });
            mStepTracker.OnKeepConnection += ((sender, args) =>
            {
                OnKeepConnection(this, args);
            });
            mStepTracker.OnGetWatchCount += ((sender, args) =>
            {
                OnGetWatchCount(this, args);
            });
        }

        /**
         * Library Initialize
         * watchObserver : watch I/F observer : Native EXTStepTrackerWatchIFObserver
         * intervalTimerObserver : IntervalTimer Observer : Native EXTStepTrackerIntervalTimerObserver
         * stopWatchObserver : StopWatch Observer : Native EXTStepTrackerStopWatchObserver
         * settingObserver : Setting Observer : Native EXTStepTrackerSettingObserver
         * watchStatusObserver : Status Observer : Native EXTStepTrackerWatchStatusObserver
         * watchConnectionObserver : Connection Observer : Native EXTStepTrackerWatchConnectionObserver
         * virtualWatchIdentifier : Virtual watch identifier : Native UUID
         */
        public void LibraryInitialize(Native.EXTStepTrackerWatchIFObserver watchObserver,
                                  Native.EXTStepTrackerIntervalTimerObserver intervalTimerObserver,
                                  Native.EXTStepTrackerStopWatchObserver stopWatchObserver,
                                  Native.EXTStepTrackerSettingObserver settingObserver,
                                  Native.EXTStepTrackerWatchStatusObserver watchStatusObserver,
                                  Native.EXTStepTrackerWatchConnectionObserver watchConnectionObserver,
                                  string virtualWatchIdentifier)
        {
            // The facade keeps no reference to any of these observers; only the platform
            // implementation receives them.
            mStepTracker.LibraryInitialize(watchObserver,
                                        intervalTimerObserver,
                                        stopWatchObserver,
                                        settingObserver,
                                        watchStatusObserver,
                                        watchConnectionObserver,
                                        virtualWatchIdentifier);
        }

        /**
         * Send Home Menu Data
         * watchIdentifier : Native UUID
         */
        public Native.WatchIFReceptorOutput SendActivityHomeMenuData(string watchIdentifier)
        {
            // Nothing is cached, so each call reaches the platform again.
            return mStepTracker.SendActivityHomeMenuData(watchIdentifier);
        }

        public object ShowActivityCalendarData(string watchIdentifier,
                                           CommonConstants.WatchName watchName)
        {
            // The facade never inspects the returned object; its concrete type is whatever the
            // platform implementation produces.
            return mStepTracker.ShowActivityCalendarData(watchIdentifier, watchName);
        }

        public object ShowActivityCalendarDetailData(string watchIdentifier,
                                                 CommonConstants.WatchName watchName)
        {
            return mStepTracker.ShowActivityCalendarDetailData(watchIdentifier, watchName);
        }

        public object ShowIntervalList(string watchIdentifier,
                                   CommonConstants.WatchName watchName)
        {
            return mStepTracker.ShowIntervalList(watchIdentifier, watchName);
        }

        public object ShowIntervalDetail(string watchIdentifier,
                                     CommonConstants.WatchName watchName)
        {
            return mStepTracker.ShowIntervalDetail(watchIdentifier, watchName);
        }

        public object ShowIntervaDifferenceDialog(string watchIdentifier)
        {
            // Takes only the identifier, unlike the list and detail wrappers above, which also
            // pass a watch name.
            return mStepTracker.ShowIntervaDifferenceDialog(watchIdentifier);
        }

        public object ShowStopWatchSetting(string watchIdentifier,
                                       CommonConstants.WatchName watchName)
        {
            return mStepTracker.ShowStopWatchSetting(watchIdentifier, watchName);
        }

        public object ShowStopWatchLog(string watchIdentifier)
        {
            return mStepTracker.ShowStopWatchLog(watchIdentifier);
        }

        public object ShowStopWatchDialog(string watchIdentifier)
        {
            return mStepTracker.ShowStopWatchDialog(watchIdentifier);
        }

        public object ShowWalkThrough(bool showSlideUp,
                                 bool callSetting)
        {
            // Unlike the FrogMan and GravityMaster ShowWalkThrough, this takes a second bool
            // instead of a watch name.
            return mStepTracker.ShowWalkThrough(showSlideUp, callSetting);
        }

        public object ShowShareLog(string watchIdentifier)
        {
            return mStepTracker.ShowShareLog(watchIdentifier);
        }

        public object ShowProfileSetting(string watchIdentifier,
                                    CommonConstants.WatchName watchName)
        {
            return mStepTracker.ShowProfileSetting(watchIdentifier, watchName);
        }

        public object ShowFirstTimeDialog(string watchIdentifier,
                                     CommonConstants.WatchName watchName)
        {
            return mStepTracker.ShowFirstTimeDialog(watchIdentifier, watchName);
        }

        public void SendAppDate(DateTime date, int timeZoneMinute)
        {
            // The date and minute count are forwarded as given; no time-zone conversion happens
            // here.
            mStepTracker.SendAppDate(date, timeZoneMinute);
        }


        public void OnIntervalTimerDataResults(bool results, string watchIdentifier)
        {
            // Nothing here catches exceptions, so any thrown by the platform implementation
            // reaches the caller directly.
            mStepTracker.OnIntervalTimerDataResults(results, watchIdentifier);
        }

        public void SendIntervalTimerData(Native.IntervalData intervalData,
                                      string watchIdentifier)
        {
            mStepTracker.SendIntervalTimerData(intervalData, watchIdentifier);
        }

        public void SendStepTrackerDataResults(List<Native.ExerciseHourLog> exerciseHourLog,
                                        List<Native.ExerciseDailyLog> exerciseDailyLog,
                                        string watchIdentifier)
        {
            // Both lists are passed by reference without copying or checks, so null or empty lists
            // reach the implementation as they are.
            mStepTracker.SendStepTrackerDataResults(exerciseHourLog, exerciseDailyLog, watchIdentifier);
        }
        public void OnStopWatchDataResults(bool results, string watchIdentifier)
        {
            mStepTracker.OnStopWatchDataResults(results, watchIdentifier);
        }

        public void SendStopWatchData(Native.StopWatchData stopWatchData, string watchIdentifier)
        {
            mStepTracker.SendStopWatchData(stopWatchData, watchIdentifier);
        }

        public void SendStopWatchLogData(List<Native.StopWatchLogData> stopWatchLogData,
                                      string watchIdentifier)
        {
            mStepTracker.SendStopWatchLogData(stopWatchLogData, watchIdentifier);
        }

        public void OnSettingDataResults(bool results, string watchIdentifier)
        {
            mStepTracker.OnSettingDataResults(results, watchIdentifier);
        }

        public void OnWatchStatus(Native.ConnectionStatus results, string watchIdentifier)
        {
            mStepTracker.OnWatchStatus(results, watchIdentifier);
        }

        public object InitService(Native.EXTStepTrackerWatchCountObserver observer)
        {
            // The watch-count observer is registered here rather than in LibraryInitialize, and
            // the returned object is handed back unchanged.
            return mStepTracker.InitService(observer);
        }

        public void UnregisterService()
        {
            // The facade's own subscriptions made in the constructor are not removed by this call,
            // and Instance stays in place.
            mStepTracker.UnregisterService();
        }

        // Android
        public object ShowSNSActivity(object intent, string watchIdentifier, object apiDataId)
        {
            // intent and apiDataId are typed object, so the compiler does no type checking on
            // them. The platform implementation alone interprets them.
            return mStepTracker.ShowSNSActivity(intent, watchIdentifier, apiDataId);
        }

        // Android
        public object ShowSNSInterval(object intent, string watchIdentifier, object apiDataId)
        {
            return mStepTracker.ShowSNSInterval(intent, watchIdentifier, apiDataId);
        }

        public void OnWatchCountResults(int watchCount)
        {
            // The count is forwarded as a plain int with no range check, so zero or negative
            // values pass through.
            mStepTracker.OnWatchCountResults(watchCount);
        }
        
        /*
        displayMapSetting : Dialog display
        *watchIdentifier : Native UUID.
        */
        public object ShowDisplayMapSetting(string watchIdentifier)
        {
            // Like the other Show... wrappers, this passes only its arguments and returns the
            // platform's object untouched.
            return mStepTracker.ShowDisplayMapSetting(watchIdentifier);
        }

    }
}
