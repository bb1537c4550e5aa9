/*
 * Bridges watch-library events to the user: once the library reports that it has finished
 * initializing, this singleton subscribes to time-zone changes and watch-time mismatch reports and
 * turns them into alerts or notifications. OnLibraryInitCompleted must run first, because it
 * stores the two manager references and attaches both handlers. Both handlers find the page to
 * prompt on through CurrentPage, the top of the model's navigation stack. The mismatch handler
 * also reuses the stored BLE manager to force a time adjustment. Dispose detaches the handlers.
 */
using System;
using BraroVex;
using DORDARIO_Lib;
using Xamarin.Forms;
using ObvaLix.Resx;

namespace ObvaLix
{

    public sealed class AppController : IDisposable
    {
        /// <summary>
        /// Returns the one instance built eagerly by the static field initializer; the private
        /// constructor blocks any other instance.
        /// </summary>
        public static AppController Instance
        {
            get { return mInstance; }
        }

        /// <summary>
        /// Current Page
        /// </summary>
        private GarrezoAppPage CurrentPage
        {
            // Gives null when the app, model or navigation is missing, the stack is empty, or the
            // top page is not a GarrezoAppPage; with three pages, PageAt(2) is used.
            get
            {
                if (Application.Current == null || App.Model == null)
                {
                    return null;
                }
                DordarioNavigationPage navigation = App.Model.Navigation;
                if (navigation == null || navigation.CountPages <= 0)
                {
                    return null;
                }
                return navigation.PageAt(navigation.CountPages - 1) as GarrezoAppPage;
            }
        }

        private AppController()
        {
        }

        /// <summary>
        /// Each call attaches the two handlers again, while each controller field is filled only on
        /// the first call that finds it null.
        /// </summary>
        public void OnLibraryInitCompleted()
        {
            mBLEManager = BLEManager.Instance;
            mBLEManager.OnWatchTimeStateUpdated += OnWatchTimeStateUpdatedAsync;
            mGTSManager = GTSManager.Instance;
            mGTSManager.OnTimeZoneChanged += GTSManager_OnTimeZoneChanged;
            if (RangemanIFController == null)
            {
                RangemanIFController = ObvaLix.RangemanIFController.Instance;
            }
            if (StepTrackerIFController == null)
            {
                StepTrackerIFController = ObvaLix.StepTrackerIFController.Instance;
            }
            if (GShockIFController == null)
            {
                GShockIFController = ObvaLix.GShockIFController.Instance;
            }
            if (MudMasterIFController == null)
            {
                MudMasterIFController = ObvaLix.MudMasterIFController.Instance;
            }
            if (FrogManIFController == null)
            {
                FrogManIFController = ObvaLix.FrogManIFController.Instance;
            }
            if (CountryCheckController == null)
            {
                CountryCheckController = ObvaLix.CountryCheckController.Instance;
            }
        }

        private void GTSManager_OnTimeZoneChanged(object sender, DORDARIO_Lib.Native.OnTimeZoneChangedEventArgs e)
        {
            // Alerts are raised only after the EULA is agreed and the privacy question is
            // answered; earlier events are dropped.
            if (AppSettings.Instance.IsEulaAgreed && AppModel.PrivacySetting.IsAnswered)
            {
                switch (e.Type)
                {
                    case DORDARIO_Lib.Native.ChangeTimeZoneType.ChangeCity:
                    // Unknown shares the city-change message, and the looked-up city feeds only
                    // the log line, so a null city still notifies.
                    case DORDARIO_Lib.Native.ChangeTimeZoneType.Unknown:
                        DORDARIO_Lib.City city = DORDARIO_Lib.CityData.Instance.GetCity(e.CityNo);
                        DORDARIO_Lib.Log.Debug(string.Empty, "GTSManager_OnTimeZoneChanged() Type=ChangeCity, CityNo={0:x}, City is {1}", e.CityNo, city == null ? "null" : "not null");

                        NotifyTimezoneChanged(AppResources.the_time_zone_was_changed);
                        break;
                    // Any type not listed falls out of the switch without notifying.
                    case DORDARIO_Lib.Native.ChangeTimeZoneType.DstEnableDisable:
                        NotifyTimezoneChanged(AppResources.the_time_zone_unknown);
                        break;
                }
            }
        }

        /// <summary>
        /// A foreground app shows an in-app alert, skipped when there is no current page; otherwise
        /// a system notification is posted. A null Application.Current forces the notification
        /// path.
        /// </summary>
        private void NotifyTimezoneChanged(string message)
        {
            var isApplicationInForeground = DependencyService.Get<IDependencyUtils>().IsApplicationInForeground();
            if (Application.Current == null)
            {
                isApplicationInForeground = false;
            }
            if (isApplicationInForeground)
            {
                CurrentPage?.DisplayAlert(string.Empty, message, AppResources.ok);
            }
            else
            {
                NotificationsManager.NotifyMessage(message, NotificationsManager.NotifyType.TimezoneChanged);
            }
        }

        /// <summary>
        /// Runs as an async void event handler, so it prompts only when the watch reports a
        /// difference and the user has not turned the alert off for that watch.
        /// </summary>
        private async void OnWatchTimeStateUpdatedAsync(object sender, DORDARIO_Lib.Native.OnWatchTimeStateUpdatedEventArgs e)
        {
            if (e.Different && !AppSettings.Instance.IsNotDisplayWatchTimeStateUpdatedAlert(e.Watch.Identifier))
            {
                string message = AppResources.the_time_displayed_in_the_application_may_differ_depending_on_the_operation_of_the_watch;
                // As in NotifyTimezoneChanged, the prompt is skipped when CurrentPage is null.
                GarrezoAppPage page = CurrentPage;
                if (page == null)
                {
                    return;
                }
                bool result = await page.DisplayAlert(null, message, AppResources.sync_now, AppResources.no);
                if (result)
                {
                    // Choosing sync forces a time adjustment only for a watch with an identifier,
                    // but the analytics event is recorded either way.
                    if(e.Watch.Identifier != null)
                    {
                        mBLEManager.ForcedTimeAdjust(e.Watch.Identifier);
                    }
                    AdobeAnalytics.AdobeMobileAnalytics adobe = new AdobeAnalytics.AdobeMobileAnalytics();
                    adobe.ActionTimeMayDiffer(true);
                }
                else
                {
                    // Declining stores a per-watch flag, so the check above suppresses later
                    // prompts for this identifier.
                    AppSettings.Instance.SetNotDisplayWatchTimeStateUpdatedAlert(e.Watch.Identifier, true);
                    AdobeAnalytics.AdobeMobileAnalytics adobe = new AdobeAnalytics.AdobeMobileAnalytics();
                    adobe.ActionTimeMayDiffer(false);
                }
            }
        }

        public void Dispose()
        {
            // The flag makes repeat calls no-ops, and only managers set by OnLibraryInitCompleted
            // are detached.
            if (!mIsDisposed)
            {
                mIsDisposed = true;

                if (mGTSManager != null)
                {
                    mGTSManager.OnTimeZoneChanged -= GTSManager_OnTimeZoneChanged;
                }
                if (mBLEManager != null)
                {
                    mBLEManager.OnWatchTimeStateUpdated -= OnWatchTimeStateUpdatedAsync;
                }
            }
        }

        private static AppController mInstance = new AppController();
        private BLEManager mBLEManager = null;
        private GTSManager mGTSManager = null;
        private bool mIsDisposed = false;

        /// <summary>
        /// Static controller references, filled once each in OnLibraryInitCompleted from their own
        /// singletons.
        /// </summary>
        private static RangemanIFController RangemanIFController = null;
        private static StepTrackerIFController StepTrackerIFController = null;
        private static GShockIFController GShockIFController = null;
        private static MudMasterIFController MudMasterIFController = null;
        private static FrogManIFController FrogManIFController = null;
        private static CountryCheckController CountryCheckController = null;
    }

}
