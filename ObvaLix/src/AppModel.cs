/*
 * Acts as the app-wide controller for a Xamarin.Forms watch app. It owns the navigation stack and
 * turns BLE, location, find-me, air-data, privacy and step-tracker events into page changes,
 * popups and analytics calls. Connection events enter through OnConnectionStateUpdated, which
 * dispatches to OnConnectingToWatch, OnConnectedToWatch, OnFailedToConnectWatch or
 * OnDisconnectedWatch. It decides using the previous state kept in mConnectionState and the link
 * kind kept in mKindOfConnection. The current theme in mAppTheme is shared with
 * CreateBackgroundView, so ChangeTheme is called before any page and its background are created.
 * After a connect, per-model BASIC-read handlers, the step-tracker read chain, the digital
 * attention chain and the self-check run, and Dispose removes the manager and library
 * subscriptions made in the constructor.
 */
using System;
using BraroVex;
using DORDARIO_Lib;
using DORDARIO_Lib.Native;
using System.Reflection;
using System.Collections.Generic;
using System.Transactions;
using System.Threading.Tasks;

namespace ObvaLix
{
	using SyvoVik;
	using SyvoVik.FrogMan.Native;
	using SyvoVik.GravityMaster.Native;
	using SyvoVik.StepTracker.Native;
	using ObvaLix.Resx;
	using Realms;
	using GravityMaster = SyvoVik.GravityMaster.GravityMaster;
	using StepTracker = SyvoVik.StepTracker.StepTracker;
	using Xamarin.Forms;
using System.Globalization;

	/// <summary>
	/// Several members reach this instance through App.Model instead of this, so they assume the
	/// instance held there is this one.
	/// </summary>
	public sealed class AppModel : IDisposable
	{
		public static readonly WatchConstants.WatchModel[] TARGET_WATCH_MODELS = {
			WatchConstants.WatchModel.QR_7,
			WatchConstants.WatchModel.MTG_B2000
		};

		public static readonly WatchConstants.WatchModel[] ENABLE_AIRDATA_MODELS = {
			WatchConstants.WatchModel.QR_7,
			WatchConstants.WatchModel.GXW_56,
			WatchConstants.WatchModel.GAS_B100,
			WatchConstants.WatchModel.GWG_B1000,
			WatchConstants.WatchModel.IDSA_720,
			WatchConstants.WatchModel.GWF_A1000,
			WatchConstants.WatchModel.GBD_H1000,
			WatchConstants.WatchModel.GST_B100,
			WatchConstants.WatchModel.GWG_B1000_5JF,
			WatchConstants.WatchModel.GMW_B5000,
			WatchConstants.WatchModel.F_3320,
			WatchConstants.WatchModel.GWF_D1000,
			WatchConstants.WatchModel.GWF_D1000_56,
			WatchConstants.WatchModel.GST_B300,
			WatchConstants.WatchModel.GST_B200,
		    WatchConstants.WatchModel.GW_A1100,
		    WatchConstants.WatchModel.GA_1100,
		    WatchConstants.WatchModel.EQS_A500DC
		};

       /// <summary>
       /// Gives false only for MTG_B2000. Every other value, Unknown included, gives true.
       /// </summary>
       public static bool EnableAirDataModel(WatchConstants.WatchModel watchModel )
        {
            if (watchModel == WatchConstants.WatchModel.MTG_B2000)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gives true only for GWF_A1000. OnWatchTimeStateUpdated uses it to choose between running
        /// SelfCheck and showing the time-adjust prompt.
        /// </summary>
        public bool EnableSelfCheckModel(WatchConstants.WatchModel watchModel )
        {
            if (watchModel == WatchConstants.WatchModel.GWF_A1000)
            {
                return true;
            }
            return false;
        }

		/// <summary>
		/// Holds the last decoded BASIC characteristic. Whichever per-model response handler
		/// succeeds last overwrites it.
		/// </summary>
		private WatchSettingForBasicData mBasicData;
		/// <summary>
		/// Null on a fresh launch. Otherwise it holds the saved page stack that the constructor
		/// rebuilds the navigation from.
		/// </summary>
		private List<DordarioContentPageSaveData> mSaveData;
		private DordarioNavigationPage mNavigation;
		/// <summary>
		/// Assigned only through the NativeAppInterface property setter, which also subscribes to
		/// its app events.
		/// </summary>
		private INativeAppInterface mNativeAppInterface;
		/// <summary>
		/// When true, OnDisconnectedWatch pops to a ModelSelectPage instead of returning home, and
		/// clears the flag again.
		/// </summary>
		private bool mIsDisconnectedForAnotherWatch;
		/// <summary>
		/// Holds the state from the previous connection event. OnConnectionStateUpdated writes it
		/// only after handling the new event, so an IDLE event can tell whether it followed
		/// CONNECTING.
		/// </summary>
		private ConnectionState mConnectionState;
		/// <summary>
		/// Holds the stored link kind. It is only updated for main-link kinds and is reset to
		/// PAIRING_FALSE_EDIT_MODE when a connect starts or a disconnect is handled.
		/// </summary>
		private KindOfConnection mKindOfConnection;
		/// <summary>
		/// Unlike mKindOfConnection, this keeps every kind reported by the last CONNECTED event,
		/// secondary kinds included.
		/// </summary>
		private KindOfConnection mKindOfConnectionRaw;
		/// <summary>
		/// Records whether the watch was registered when its CONNECTING event arrived.
		/// OnFailedToConnectWatch compares it with the registration found after the failure.
		/// </summary>
		private bool mIsConnectingWatchRegistered;
		/// <summary>
		/// Set while a planned disconnect for an over-the-air update is waiting for the watch to
		/// reconnect. It stops OnConnectingToWatch from pushing a second ConnectingPage.
		/// </summary>
		private bool mIsDisconnectedForUpdateWatchSoft;
		/// <summary>
		/// A one-shot timer started on an update disconnect and stopped by any later CONNECTING or
		/// IDLE event. It is null when no wait is pending.
		/// </summary>
		private StoppableTimer mUpdateWatchTimer;
		/// <summary>
		/// Keeps the update-disconnect event so AirDataTimerEventHandler knows which watch failed
		/// to return.
		/// </summary>
		private ConnectionStateUpdateEventArgs mAirDataConnection;
		/// <summary>
		/// Set only when OnAirDataUpdateAsked pushed its own ConnectingPage for an always-connect
		/// watch. OnAirDataCannotUpdated then returns home and clears it.
		/// </summary>
		private bool mIsCreateConnectedPage;
		/// <summary>
		/// Marks that a find-me popup was shown here, so a find-me stop event only hides a popup
		/// this class opened.
		/// </summary>
		private bool mIsFindMePopup;
		/// <summary>
		/// Makes Dispose idempotent, because both an explicit call and the finalizer reach it.
		/// </summary>
		private bool mIsDisposed;
		/// <summary>
		/// Holds the digital attention checker for the current connection.
		/// RemovePrevisousPageAndShowDigitalAttentionIfNeed creates a new one.
		/// </summary>
		private DigitalAttention mDigitalAttention;
		/// <summary>
		/// Holds the result of the step now shown, so a user choice on the overlay can be recorded
		/// on it before the chain moves on.
		/// </summary>
		private DigitalAttentionResult mDigitalAttentionResult;
		/// <summary>
		/// Holds the step the chain runs next. ProcessAlgorithm3 leaves it pointing at itself's
		/// predecessor value, so a late close calls ProcessAlgorithm3 again.
		/// </summary>
		private Action mNextDigitalAttentionAlgorithm;
		/// <summary>
		/// Keeps the magnetic-field result of the last self-check, or one set through
		/// SetSelfCheckResult, until the user's choice is recorded.
		/// </summary>
		private SelfCheckResult selfCheckResult;
		/// <summary>
		/// In demo mode, mission stamps are read from and written to this field instead of
		/// AppSettings.
		/// </summary>
		private MissionStamp mLastMissionStampForDemo;
		private TopDivingLog mLastDivingLog;
		/// <summary>
		/// Holds the demo location point. RequestDemoMode resets it and ClearLastLocationPoint
		/// empties it.
		/// </summary>
		private AppSettings.LocationPoint mLastLocationPointForDemo;
		private bool mIsCalledTFPageForQXSA8;

		private readonly Library mLibrary = Library.Instance;
		public System.Globalization.CultureInfo CULTUREINFO_AD = new System.Globalization.CultureInfo("en-US");

		/// <summary>
		/// Parsing and formatting of times use this fixed culture so that digits and separators do
		/// not depend on the device's culture.
		/// </summary>
		public static readonly System.Globalization.CultureInfo CULTUREINFO_US
			= new System.Globalization.CultureInfo("en-US");

		private readonly BLEManager mBLEManager = BLEManager.Instance;
		private readonly LocationManager mLocationManager = LocationManager.Instance;

		/// <summary>
		/// Becomes null after Dispose, so members that dereference Navigation need the model to
		/// still be live.
		/// </summary>
		public DordarioNavigationPage Navigation
		{
			get { return mNavigation; }
		}

		/// <summary>
		/// This is the top of the navigation stack. It is null when the stack is absent or when the
		/// top page is not a GarrezoAppPage.
		/// </summary>
		private GarrezoAppPage CurrentPage
		{
			get
			{
				// After Dispose the navigation is null, so this gives null and every CurrentPage?.
				// helper does nothing.
				if (Navigation == null) {
					return null;
				}
				return Navigation.PageAt(Navigation.CountPages - 1) as GarrezoAppPage;
			}
		}

		private DordarioTheme mAppTheme = new AppTheme();

		/// <summary>
		/// Looser than IsConnectedStrictly: it is true as soon as the manager has a connecting
		/// watch, even while the state is still CONNECTING.
		/// </summary>
		public bool IsConnected
		{
			get { return mBLEManager.ConnectingWatch != null; }
		}

		public bool IsConnectedStrictly
		{
			// Unlike IsConnected, this also requires a CONNECTED state and excludes a FIND_ME
			// link.
			get { return mBLEManager.ConnectingWatch != null && mBLEManager.ConnectionState == ConnectionState.CONNECTED && mKindOfConnection != KindOfConnection.FIND_ME; }
		}

		public IWatch ConnectingWatch
		{
			get { return mBLEManager.ConnectingWatch; }
		}

		/// <summary>
		/// OnConnectingToWatch reads this to pick the page title and then sets it back to null, so
		/// each value affects one connect only.
		/// </summary>
		public IWatch DetectWatch
		{
			get;
			set;
		}

		/// <summary>
		/// Returns the raw kind from the last CONNECTED event. It stays PAIRING_FALSE_EDIT_MODE
		/// between a CONNECTING event and the next CONNECTED one.
		/// </summary>
		public KindOfConnection LastKindOfConnection
		{
			get { return mKindOfConnectionRaw; }
		}

		/// <summary>
		/// Delegates to WatchUtils. Both connected-state helpers below depend on it to split
		/// watches into always-connect and part-time groups.
		/// </summary>
		public bool IsAlwaysConnectWatchModel(WatchConstants.WatchModel aWatchModel)
		{
			return WatchUtils.IsAlwaysConnectWatchModel(aWatchModel);
		}

		/// <summary>
		/// Searches from the top of the stack down and returns the watch of the first settings or
		/// home page found. It is null when there is neither.
		/// </summary>
		public IWatch SelectedWatch
		{
			get
			{
				// Walks down from the top, so a settings page above a home page wins. A home page
				// for another watch further down is never reached.
				for (int i = Navigation.CountPages - 1; i >= 0; --i) {
					DordarioContentPage page = Navigation.PageAt(i);
					if (page is SettingsConnectedWatchPage) {
						return ((SettingsConnectedWatchPage)page).Watch;
					}
					if (page is HomePage) {
						return ((HomePage)page).Watch;
					}
				}
				return null;
			}
		}

		public WatchConstants.WatchModel SelectedWatchModel
		{
			get
			{
				// Reads through App.Model, not this. It gives Unknown when no settings or home
				// page is on the stack.
				IWatch watch = App.Model.SelectedWatch;
				if (watch != null) {
					return watch.WatchModel;
				}
				return WatchConstants.WatchModel.Unknown;
			}
		}

		/// <summary>
		/// Holds the identifier of the watch whose update disconnect is pending. A CONNECTING event
		/// from another identifier clears the pending flag.
		/// </summary>
		private string mUpdateWatchIdentifier = string.Empty;

		/// <summary>
		/// Returns the current theme instance. CreateBackgroundView calls it, and it is null after
		/// Dispose.
		/// </summary>
		public DordarioTheme AppTheme()
		{
			return mAppTheme;
		}

		/// <summary>
		/// While this is true, SelfCheck returns at once and ShowTimeAdjustForMZ1 suppresses its
		/// dialog. doTimeAdjustmentSynchronizing sets it.
		/// </summary>
		public bool IsSelfCheckSyncTime
		{
			get;
			set;
		}

		/// <summary>
		/// OnWatchTimeStateUpdated reads this and clears it before running SelfCheck.
		/// </summary>
		public bool IsSelfCheckSyncTimeComplete
		{
			get;
			set;
		}

		/// <summary>
		/// Each call replaces the theme instance. Listeners are notified only when the theme family
		/// changes: QXSA8, QXGV1 or the default.
		/// </summary>
		public void ChangeTheme(WatchConstants.WatchModel aWatchModel)
		{
			// For example, with the default theme active, GST_B100 gives changed = true and
			// notifies listeners. A later GXW_56 builds a new QXSA8 instance but leaves changed
			// false.
			bool changed = false;
			switch (aWatchModel) {
			case WatchConstants.WatchModel.GXW_56:
			case WatchConstants.WatchModel.GST_B100:
			case WatchConstants.WatchModel.GST_B300:
			case WatchConstants.WatchModel.GST_B200:
			case WatchConstants.WatchModel.QXSA8:
			case WatchConstants.WatchModel.QXGY8:
			case WatchConstants.WatchModel.QXSN8:
			case WatchConstants.WatchModel.QXGN4:
				changed = !(mAppTheme is AppThemeQXSA8);
				mAppTheme = new AppThemeQXSA8();
				break;
			case WatchConstants.WatchModel.GWG_B1000:
			case WatchConstants.WatchModel.GWG_B1000_5JF:
				changed = !(mAppTheme is AppThemeQXGV1);
				mAppTheme = new AppThemeQXGV1();
				break;
			default:
				// The default branch reports a change only when leaving one of the two special
				// families. Default to default stays silent.
				changed = mAppTheme is AppThemeQXSA8 || mAppTheme is AppThemeQXGV1;
				mAppTheme = new AppTheme();
				break;
			}
			if (changed) {
				NotifyThemeChanged();
			}
		}

		/// <summary>
		/// This uses the same family rule as the model overload, and the supplied instance is
		/// always stored.
		/// </summary>
		public void ChangeTheme(DordarioTheme aTheme)
		{
			bool changed = false;
			if (aTheme is AppThemeQXSA8) {
				changed = !(mAppTheme is AppThemeQXSA8);
			} else if (aTheme is AppThemeQXGV1) {
				changed = !(mAppTheme is AppThemeQXGV1);
			} else {
				changed = mAppTheme is AppThemeQXSA8 || mAppTheme is AppThemeQXGV1;
			}
			// The supplied instance replaces the stored one even when the family is unchanged and
			// no notification is sent.
			mAppTheme = aTheme;
			if (changed) {
				NotifyThemeChanged();
			}
		}

		/// <summary>
		/// Public so callers can force a repaint. It passes whatever theme is stored, which is null
		/// after Dispose.
		/// </summary>
		public void NotifyThemeChanged()
		{
			ThemeChanged.Invoke(mAppTheme);
		}

		/// <summary>
		/// Listeners receive the new theme through the interface type, not the concrete class.
		/// </summary>
		public delegate void ThemeChangedHandler(IDordarioTheme newTheme);

		/// <summary>
		/// The empty delegate means Invoke never sees a null handler list.
		/// </summary>
		private ThemeChangedHandler ThemeChanged = delegate (IDordarioTheme a) { };

		/// <summary>
		/// In normal mode the stamp is looked up by the watch identifier, so watch must be non-null
		/// there. In demo mode watch is not read.
		/// </summary>
		public MissionStamp LoadLastMissionStamp(IWatch watch)
		{
			if (IsDemoMode) {
				return mLastMissionStampForDemo;
			}
			return AppSettings.Instance.LoadLastMissionStamp(watch.Identifier);
		}

		/// <summary>
		/// Demo writes stay in memory and are lost when demo data is reset on the next
		/// RequestDemoMode.
		/// </summary>
		public void SaveLastMissionStamp(IWatch watch, MissionStamp missionStamp)
		{
			if (IsDemoMode) {
				mLastMissionStampForDemo = missionStamp;
				return;
			}
			AppSettings.Instance.SaveLastMissionStamp(watch.Identifier, missionStamp);
		}

		/// <summary>
		/// In demo mode this returns the in-memory mLastDivingLog instead of stored data.
		/// </summary>
		public TopDivingLog LoadLastDivingLog(IWatch watch)
		{
			if (IsDemoMode) {
				return mLastDivingLog;
			}
			return AppSettings.Instance.LoadLastDivingLog(watch.Identifier);
		}

		/// <summary>
		/// Never returns null. When there is no stored point, or the lookup failed, it returns an
		/// empty LocationPoint.
		/// </summary>
		public AppSettings.LocationPoint LoadLastLocationPoint(string watchIdentifier)
		{
			if (IsDemoMode) {
				return mLastLocationPointForDemo;
			}
			// A non-null FailReason marks a failed lookup. It is treated the same as no info at
			// all.
			LocationAndHeightInfo info = LocationAndHeightManager.Instance.GetLocationAndHeightInfoOnPreservationLocation(watchIdentifier);
			if (info != null && info.FailReason == null) {
				// Only the date and the two coordinates are copied into the returned point.
				return new AppSettings.LocationPoint() {
					DateTime = info.DateTime,
					Latitude = info.Latitude,
					Longitude = info.Longitude
				};
			}
			return new AppSettings.LocationPoint();
		}

		/// <summary>
		/// Only the demo copy is cleared here.
		/// </summary>
		public void ClearLastLocationPoint(string watchIdentifier)
		{
			if (IsDemoMode) {
				mLastLocationPointForDemo = new AppSettings.LocationPoint();
			}
		}

		/// <summary>
		/// Forwards the controller's clear event. Only the demo copy is affected.
		/// </summary>
		private void MudMasterIFController_OnLocationPointCleared(string watchIdentifier)
		{
			ClearLastLocationPoint(watchIdentifier);
		}

		public bool IsReadyToShowSNSActivity
		{
			get
			{
				// Three conditions must all hold before any state check: the stack exists, user
				// interaction is enabled, and there is at least one page. Otherwise the result is
				// false.
				if (mNavigation != null && mNavigation.IsUserInteractionEnable && mNavigation.CountPages > 0) {
					DordarioContentPage page = mNavigation.PageAt(mNavigation.CountPages - 1);
					bool isAppeared = page.State == DordarioContentPage.PageState.Appeared;
					if (IsDemoMode) {
						return isAppeared;
					}
					// For example, CONNECTED with MDMR_MASTER gives false even when the page has
					// appeared. CONNECTING always gives false.
					switch (mBLEManager.ConnectionState) {
					case ConnectionState.Disconnected:
						return isAppeared;
					case ConnectionState.CONNECTED:
						return isAppeared && (mBLEManager.KindOfConnection == KindOfConnection.PAIRING_TRUE || mBLEManager.KindOfConnection == KindOfConnection.PAIRING_FALSE);
					default:
						return false;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// Uses exactly the same rule as IsReadyToShowSNSActivity.
		/// </summary>
		public bool IsReadyToShowSNSInterval
		{
			get { return IsReadyToShowSNSActivity; }
		}

		/// <summary>
		/// This and the two step-tracker fields below cache singletons, so the handlers added in
		/// the constructor attach to shared instances.
		/// </summary>
		FindMeManager mFindMeManager = FindMeManager.Instance;

		StepTracker mExtSTLibrary = StepTracker.Instance;
		StepTrackerIF mStepTrackerIF = StepTrackerIF.Instance;

		// カウントダウンアラーム名称データ
		private WatchCountDownAlarmNameData[] mCountDownAlarmNameData = new WatchCountDownAlarmNameData[5];

		// カウントダウンアラーム設定データ
		private WatchSettingForCountDownAlarmData[] mCountDownAlarmSettingData = new WatchSettingForCountDownAlarmData[5];

		/// <summary>
		/// Index range is 0..4 because the arrays hold five entries. Other indices throw
		/// IndexOutOfRangeException.
		/// </summary>
		public WatchCountDownAlarmNameData CountDownAlarmNameData(int aAlarmNum)
		{
			return mCountDownAlarmNameData [aAlarmNum];
		}

		/// <summary>
		/// Uses the same 0..4 range as the getter. The stored object is kept by reference.
		/// </summary>
		public void SetCountDownAlarmNameData(int aAlarmNum, WatchCountDownAlarmNameData aAlarmNameData)
		{
			mCountDownAlarmNameData [aAlarmNum] = aAlarmNameData;
		}
		/// <summary>
		/// Returns null for a slot that was never set, because the array starts empty.
		/// </summary>
		public WatchSettingForCountDownAlarmData CountDownAlarmData(int aAlarmNum)
		{
			return mCountDownAlarmSettingData [aAlarmNum];
		}

		public void SetCountDownAlarmData(int aAlarmNum, WatchSettingForCountDownAlarmData aAlarmData)
		{
			mCountDownAlarmSettingData [aAlarmNum] = aAlarmData;
		}

		/// <summary>
		/// Returns one key string on iOS and another on every other platform.
		/// </summary>
		public string AMapApiKey
		{
			get {
				if (Device.RuntimePlatform == Device.iOS) return "YOUR_AMAP_IOS_API_KEY";
				else return "YOUR_AMAP_ANDROID_API_KEY";
			}

		}

		/// <summary>
		/// The constructor builds the navigation before subscribing to events, so a handler that
		/// fires early already finds a stack for CurrentPage.
		/// </summary>
		public AppModel(System.Collections.Generic.List<DordarioContentPageSaveData> saveData)
		{
            Log.Debug (string.Empty, "AppModel.AppModel| saveData is {0}null", saveData == null ? string.Empty : "not ");
			mSaveData = saveData;
			// Snapshots the manager's state so that the first event compares against the real
			// previous state and not a default.
			mConnectionState = mBLEManager.ConnectionState;
			mKindOfConnection = mBLEManager.KindOfConnection;
			// The background comes from the theme current at construction, which is the default
			// theme here.
			View backgroundView = CreateBackgroundView();
			// A fresh launch starts on SplashPage. A restore rebuilds the saved pages.
			if (mSaveData == null) {
				mNavigation = new DordarioNavigationPage(new SplashPage(), backgroundView, true);
			} else {
				mNavigation = new DordarioNavigationPage(mSaveData, backgroundView);
			}
			mNavigation.PopDelay = 100;
			// Lets a background change flow back into ChangeTheme through
			// OnBackgroundChangedHandler.
			mNavigation.OnBackgroundChanged += OnBackgroundChangedHandler;
			mBLEManager.OnBLEManagerStateUpdated += OnBLEManagerStateUpdated;
			mBLEManager.OnConnectionStateUpdated += OnConnectionStateUpdated;
			mBLEManager.OnWatchRegisteredUpdated += OnWatchRegisteredUpdated;
      //FEATURE WATCH Time Stamp
      mBLEManager.OnWatchTimeStateUpdated += OnWatchTimeStateUpdated;

			mFindMeManager.OnFindMeStateUpdated += OnFindMeStateUpdated;
			// The four air-data events drive ConnectingPage through update asking, refusal,
			// progress and completion.
			mBLEManager.OnAirDataUpdateAsked += OnAirDataUpdateAsked;
			mBLEManager.OnAirDataCannotUpdated += OnAirDataCannotUpdated;
			mBLEManager.OnAirDataWriteProgressUpdated += OnAirDataWriteProgressUpdated;
			mBLEManager.OnAirDataUpdateCompleted += OnAirDataUpdateCompleted;
			mIsDisconnectedForUpdateWatchSoft = false;
			mLocationManager.OnLocationManagerStateUpdated += OnLocationManagerStateUpdated;
			mLocationManager.OnConvertGPSLatLngToChinaLatLng += MLocationManager_OnConvertGPSLatLngToChinaLatLng;
			mLibrary.OnPrivacySettingCompleted += MLibrary_OnPrivacySettingCompleted;
			// The interval-timer and stopwatch events form the chain that ends with showing the
			// connected page for the QXSA8 family.
			mStepTrackerIF.OnSendIntervalTimerData += OnSendIntervalTimerData;
			mStepTrackerIF.OnSendStopWatchData += OnSendStopWatchData;
			mCountDownAlarmNameData = new WatchCountDownAlarmNameData[5];
			mCountDownAlarmSettingData = new WatchSettingForCountDownAlarmData[5];
			// Routes the controller's clear event to ClearLastLocationPoint.
			MudMasterIFController.Instance.OnLocationPointCleared += MudMasterIFController_OnLocationPointCleared;
		}
		/// <summary>
		/// The finalizer also calls Dispose. The flag makes unsubscribing run only once.
		/// </summary>
		~AppModel()
		{
			Dispose();
		}
		/// <summary>
		/// After the first call, the theme, native interface and navigation are set to null. Later
		/// calls to members that use them see null.
		/// </summary>
		public void Dispose()
		{
			if (!mIsDisposed) {
				mIsDisposed = true;
				MudMasterIFController.Instance.OnLocationPointCleared -= MudMasterIFController_OnLocationPointCleared;
				mLibrary.OnPrivacySettingCompleted -= MLibrary_OnPrivacySettingCompleted;
				mBLEManager.OnBLEManagerStateUpdated -= OnBLEManagerStateUpdated;
				mBLEManager.OnConnectionStateUpdated -= OnConnectionStateUpdated;
				mBLEManager.OnWatchRegisteredUpdated -= OnWatchRegisteredUpdated;
        //FEATURE WATCH Time Stamp
        mBLEManager.OnWatchTimeStateUpdated -= OnWatchTimeStateUpdated;
				mFindMeManager.OnFindMeStateUpdated -= OnFindMeStateUpdated;
				mBLEManager.OnAirDataUpdateAsked -= OnAirDataUpdateAsked;
				mBLEManager.OnAirDataCannotUpdated -= OnAirDataCannotUpdated;
				mBLEManager.OnAirDataWriteProgressUpdated -= OnAirDataWriteProgressUpdated;
				mBLEManager.OnAirDataUpdateCompleted -= OnAirDataUpdateCompleted;
				mLocationManager.OnLocationManagerStateUpdated -= OnLocationManagerStateUpdated;
				mLocationManager.OnConvertGPSLatLngToChinaLatLng -= MLocationManager_OnConvertGPSLatLngToChinaLatLng;
				// The native interface is only subscribed when it was set, so a null one is
				// skipped.
				if (mNativeAppInterface != null) {
					mNativeAppInterface.AppEventHandler -= MNativeAppInterface_AppEventHandler;
				}
				mAppTheme = null;
				mNativeAppInterface = null;
				mNavigation = null;
				mStepTrackerIF.OnSendIntervalTimerData -= OnSendIntervalTimerData;
				mStepTrackerIF.OnSendStopWatchData -= OnSendStopWatchData;
				// All six per-model BASIC handlers are removed, because a handler stays attached
				// after a failed read.
				if (mBLEManager.ConnectingWatch != null) {
					mBLEManager.ConnectingWatch.OnUpdatedResponse -= Watch_OnUpdatedResponse;
					mBLEManager.ConnectingWatch.OnUpdatedResponse -= Watch_OnUpdatedResponseBasic;
					mBLEManager.ConnectingWatch.OnUpdatedResponse -= Watch_OnUpdatedResponseQXGX7;
					mBLEManager.ConnectingWatch.OnUpdatedResponse -= Watch_OnUpdatedResponseQXGV1;
					mBLEManager.ConnectingWatch.OnUpdatedResponse -= Watch_OnUpdatedResponseQXSD9;
                    mBLEManager.ConnectingWatch.OnUpdatedResponse -= Watch_OnUpdatedResponseQXMZ1;
				}
			}
		}

		private void OnBLEManagerStateUpdated(object sender, BLEManagerStateUpdateEventArgs e)
		{
			Log.Debug (string.Empty, "AppModel.OnBLEManagerStateUpdated() BLEManagerState={0}, LocationManagerState={1}", e.BLEManagerState.ToString (), mLocationManager.LocationManagerState.ToString ());
			// While a connect is shown, Bluetooth state changes are ignored so the connect flow is
			// not interrupted by popups.
			if (CurrentPage is ConnectingPage) {
				return;
			}

			// Before the EULA is agreed and the privacy question answered, no popup is shown or
			// hidden.
			if (!AppSettings.Instance.IsEulaAgreed || !mLibrary.PrivacySetting.IsAnswered) {
				return;
			}

			// The first-page popup appears for Bluetooth off, or for Bluetooth idle with location
			// off when scanning needs location.
			if (e.BLEManagerState == BLEManagerState.NOT_ENABLED
                || (e.BLEManagerState == BLEManagerState.IDLE
                     && mLocationManager.LocationManagerState == LocationManagerState.NOT_ENABLED
                     && mLocationManager.IsNeedLocationEnabledForScan)) {
				// Androidの場合は位置情報ONになるタイミングでAlert自動消去されるし、Alert文言も両方OFFの時の文言に変更されるのでこれで良い
				// iOSでは常に同じAlert文言が出しっぱなしになるのでNGだが今は仕方ない
				BackToFirstPageForBtOffPopup();
			} else {
				// Any other state removes both popups.
				HideBtOffPopup();
				HideLocationOffPopup();
			}
		}

		/// <summary>
		/// Unlike the Bluetooth handler, this one has no ConnectingPage guard.
		/// </summary>
		private void OnLocationManagerStateUpdated(object sender, LocationManagerStateUpdateEventArgs e)
		{
			Log.Debug (string.Empty, "AppModel.OnLocationManagerStateUpdated() BLEManagerState={0}, LocationManagerState={1}", mBLEManager.BLEManagerState.ToString (), e.LocationManagerState.ToString ());

			if (!AppSettings.Instance.IsEulaAgreed || !mLibrary.PrivacySetting.IsAnswered) {
				return;
			}

			// For example, Bluetooth IDLE with location switched off and required for scanning
			// returns to the first page. With Bluetooth NOT_ENABLED only the location popup is
			// hidden, and the Bluetooth popup stays.
			if (mBLEManager.BLEManagerState == BLEManagerState.IDLE
                && e.LocationManagerState == LocationManagerState.NOT_ENABLED
                && mLocationManager.IsNeedLocationEnabledForScan) {
				BackToFirstPageForBtOffPopup();
			} else if (mBLEManager.BLEManagerState == BLEManagerState.NOT_ENABLED) {
				HideLocationOffPopup();
			} else {
				HideBtOffPopup();
				HideLocationOffPopup();
			}
		}

		/// <summary>
		/// Wraps the input in a LocationCoordinate, converts it with
		/// AlbMapUtils.ConvertToAlbCoordinate, and copies the result back into the library's LatLng
		/// type. The input value is not changed.
		/// </summary>
		private DORDARIO_Lib.Native.LatLng MLocationManager_OnConvertGPSLatLngToChinaLatLng(DORDARIO_Lib.Native.LatLng gpsLatLng)
		{
            LocationCoordinate p1 = new LocationCoordinate()
            {
                Latitude = gpsLatLng.Latitude,
                Longitude = gpsLatLng.Longitude
            };

            LocationCoordinate p2 = AlbMapUtils.ConvertToAlbCoordinate(p1);

            DORDARIO_Lib.Native.LatLng chinaLatLng = new DORDARIO_Lib.Native.LatLng()
            {
                Latitude = p2.Latitude,
                Longitude = p2.Longitude
            };
			Log.Debug ("other", "[AppModel]OnConvertGPSLatLngToChinaLatLng:({0},{1}) -> ({2},{3})", gpsLatLng.Latitude, gpsLatLng.Longitude, chinaLatLng.Latitude, chinaLatLng.Longitude);
			return chinaLatLng;
		}

		/// <summary>
		/// Null-safe. It is true only when the watch is an always-connect model and its own state
		/// is CONNECTED.
		/// </summary>
		private bool IsAlwaysConnectWatchModelConnectedState(ConnectingWatch aConnectingWatch)
		{
			return aConnectingWatch != null && App.Model.IsAlwaysConnectWatchModel (aConnectingWatch.WatchModel) && aConnectingWatch.ConnectionState == ConnectionState.CONNECTED;
		}

		/// <summary>
		/// The part-time counterpart. For a non-null CONNECTED watch exactly one of the two helpers
		/// is true, and for a null or unconnected watch neither is.
		/// </summary>
		private bool IsParttimeConnectWatchModelConnectedState(ConnectingWatch aConnectingWatch)
		{
			return aConnectingWatch != null && !IsAlwaysConnectWatchModel (aConnectingWatch.WatchModel) && aConnectingWatch.ConnectionState == ConnectionState.CONNECTED;
		}

		/// <summary>
		/// Every event is logged before any gating, so the event log also covers events that cause
		/// no screen change.
		/// </summary>
		private void OnConnectionStateUpdated(object sender, ConnectionStateUpdateEventArgs e)
		{
			Log.Debug (string.Empty, "AppModel.OnConnectionStateUpdated| Watch={0}, Kind={1}, State={2}, IsDisconnectedForUpdateWatchSoft={3}", e.Watch.ModelName, e.KindOfConnection, e.ConnectionState, e.IsDisconnectedForUpdateWatchSoft);

			// The watch info and the method, kind, state and update flag go into one event-log
			// entry.
			DordarioEventLogger.DordarioEventLogWatchInfo watchLogInfo = new DordarioEventLogger.DordarioEventLogWatchInfo ();
			watchLogInfo.Identifier = e.Watch.Identifier;
			watchLogInfo.Name = e.Watch.ModelName;

			DordarioEventLogger.DordarioEventLog log = new DordarioEventLogger.DordarioEventLog ();
			log.Source = "AppModel";
			log.Target = "(none)";
			log.Level = DordarioEventLogger.DordarioEventLogLevel.Info;
			log.Wathes.Add (watchLogInfo);
			log.Info ["Method"] = "OnConnectionStateUpdated";
			log.Info ["KindOfConnection"] = string.Format ("{0}", e.KindOfConnection);
			log.Info ["ConnectionState"] = string.Format ("{0}", e.ConnectionState);
			log.Info ["IsDisconnectedForUpdateWatchSoft"] = string.Format ("{0}", e.IsDisconnectedForUpdateWatchSoft);
		
			// Connecting-watch details are added only when the manager currently has a connecting
			// watch.
			if (mBLEManager.ConnectingWatch != null) {
				log.Info ["ConnectingWatch"] = mBLEManager.ConnectingWatch.NickName ?? "";
				log.Info ["IsAlwaysConnectWatchModelConnectedState"] = string.Format ("{0}", IsAlwaysConnectWatchModelConnectedState (mBLEManager.ConnectingWatch));
			}

			DordarioEventLogger.DordarioEventLoggerUtil.GetLogger ().AddEventLog (log);

			// Before the EULA and privacy answers exist, only the state is recorded and no screen
			// changes happen.
			if (!AppSettings.Instance.IsEulaAgreed || !mLibrary.PrivacySetting.IsAnswered) {
				mConnectionState = e.ConnectionState;
				mKindOfConnection = e.KindOfConnection;
				return;
			}

			// While an always-connect watch is connected, IDLE and CONNECTING events return early.
			// mConnectionState is not updated for them either.
			if (IsAlwaysConnectWatchModelConnectedState (mBLEManager.ConnectingWatch)) {
				Log.Debug (string.Empty, "AppModel.OnConnectionStateUpdated 2| IsAlwaysConnectWatchModelConnectedState Watch={0}, Kind={1}, State={2}", e.Watch.ModelName, e.KindOfConnection, e.ConnectionState);

				// For a central-peripheral link the watch time is read again, even when the event
				// itself returns early below.
				if (e.KindOfConnection == KindOfConnection.CENTRAL_PERIPHERAL) {
					mBLEManager.ConnectingWatch.ReadCharacteristic (WatchConstants.GattTarget.CHECK_TIME, -1);
				}

				// Only CONNECTED continues past this switch. Other states of the always-connect
				// watch change neither pages nor mConnectionState.
				switch (e.ConnectionState) {
				case ConnectionState.CONNECTED:
					break;
				case ConnectionState.Disconnected:
				case ConnectionState.CONNECTING:
					return;
				}
			}

			// This is recorded here because OnFailedToConnectWatch decides how to recover from
			// whether the watch was registered when the attempt began.
			mIsConnectingWatchRegistered = mBLEManager.RegisteredWatches.Find (w => w.Identifier == e.Watch.Identifier) != null;
			// This guard protects a part-time watch's home page. A registered always-connect watch
			// that reports anything but CONNECTED is ignored, so that page stays.
			HomePage homePage = FindHomePage ();
			if (homePage != null && !App.Model.IsAlwaysConnectWatchModel (homePage.Watch.WatchModel) && mIsConnectingWatchRegistered && App.Model.IsAlwaysConnectWatchModel (e.Watch.WatchModel)) {
				Log.Debug (string.Empty, "AppModel.OnConnectionStateUpdated 3| homePage.WatchModel={0}, WatchModel={1}, State={2}, Kind={3}", homePage.Watch.WatchModel, e.Watch.ModelName, e.ConnectionState, e.KindOfConnection);
				switch (e.ConnectionState) {
				case ConnectionState.CONNECTED:
					break;
				case ConnectionState.Disconnected:
				case ConnectionState.CONNECTING:
					return;
				}
			}

			switch (e.ConnectionState) {
			case ConnectionState.CONNECTING:
				// Demo mode is left without popping pages, because a ConnectingPage is pushed
				// next.
				EscapeDemoMode (false);
				// Closes any native extra page, so the connect screen is not hidden behind it.
				Xamarin.Forms.DependencyService.Get<IDependencyUtils>().CloseExtraPage ();
				// The pending update-disconnect flag only applies to the watch that was being
				// updated. A different watch clears it.
				if (mIsDisconnectedForUpdateWatchSoft && e.Watch.Identifier != mUpdateWatchIdentifier) {
					mIsDisconnectedForUpdateWatchSoft = false;
				}
				// Any CONNECTING event cancels a pending update wait. A reconnect within the time
				// limit therefore never reports a failure.
				if (mUpdateWatchTimer != null) {
					Log.Debug (string.Empty, "AppModel.OnConnectionStateUpdated StoppableTimer Stop1 Watch={0}, Kind={1}, State={2}", e.Watch.ModelName, e.KindOfConnection, e.ConnectionState);
					mUpdateWatchTimer.Stop ();
					mUpdateWatchTimer = null;
				}
				// While the watch reconnects after a firmware-update disconnect, no new
				// ConnectingPage is pushed.
				if (!mIsDisconnectedForUpdateWatchSoft) {
					OnConnectingToWatch (e.Watch);
				}
				break;
			// A successful connect also ends any pending update wait flag.
			case ConnectionState.CONNECTED:
				mIsDisconnectedForUpdateWatchSoft = false;
                OnConnectedToWatch(e.Watch, e.KindOfConnection);
				break;
			case ConnectionState.Disconnected:
				// The flag is reset first and set again below only if this IDLE event is itself an
				// update disconnect.
				mIsDisconnectedForUpdateWatchSoft = false;
                // ダイジタルアテンション
                App.ProcessDigitalAttentionNextConnected = true;

				// A stale wait from an earlier update disconnect is stopped before a new one may
				// start.
				if (mUpdateWatchTimer != null) {
					Log.Debug(string.Empty, "AppModel.OnConnectionStateUpdated StoppableTimer Stop2| Watch={0}, Kind={1}, State={2}", e.Watch.ModelName, e.KindOfConnection, e.ConnectionState);
					mUpdateWatchTimer.Stop();
					mUpdateWatchTimer = null;
				}
				// This is a planned disconnect for an over-the-air update. The timer reports a
				// connect failure if no reconnect arrives in time.
				if (e.IsDisconnectedForUpdateWatchSoft) {
					Log.Debug(string.Empty, "AppModel.OnConnectionStateUpdated IsDisconnectedForUpdateWatchSoft2| Watch={0}, Kind={1}, State={2}, IsDisconnectedForUpdateWatchSoft={3}", e.Watch.ModelName, e.KindOfConnection, e.ConnectionState, e.IsDisconnectedForUpdateWatchSoft);
					mIsDisconnectedForUpdateWatchSoft = true;
					mUpdateWatchIdentifier = e.Watch.Identifier;
					Log.Debug(string.Empty, "AppModel.OnConnectionStateUpdated StoppableTimer start1| Watch={0}, Kind={1}, State={2}", e.Watch.ModelName, e.KindOfConnection, e.ConnectionState);
					// The handler runs on Start's continuation after the delay. A Stop from a
					// later CONNECTING or IDLE event suppresses it.
					mUpdateWatchTimer = new StoppableTimer(60000/*Navi達へのAirData更新時間の最大値が36秒で決められたので60秒とする*/);
					mUpdateWatchTimer.Handler += AirDataTimerEventHandler;
					mUpdateWatchTimer.Start();
					// The event is kept so the timer handler can name the watch if it never
					// returns.
					mAirDataConnection = e;
				}
				else {
					Log.Debug(string.Empty, "AppModel.OnConnectionStateUpdated !IsDisconnectedForUpdateWatchSoft3| State={0}, mConnectingState={1}",e.ConnectionState, mConnectionState);
					// For example, CONNECTING then IDLE calls OnFailedToConnectWatch, and
					// CONNECTED then IDLE calls OnDisconnectedWatch.
					if (mConnectionState == ConnectionState.CONNECTING) {
						OnFailedToConnectWatch (e.Watch);
					}
                    else if (mConnectionState == ConnectionState.Disconnected) 
                    {
                        GravityMaster.Instance.DismissConnectionOperationPopup();
                    }
                    else {
						OnDisconnectedWatch (e.Watch);
					}
				}
                                
				break;
			}
			// The new state is stored only at the end. The IDLE branch above therefore compares
			// against the previous state: CONNECTING then IDLE means the connect failed, IDLE then
			// IDLE only dismisses the popup, and anything else is a disconnect.
			mConnectionState = e.ConnectionState;
		}

        //FEATURE WATCH Time Stamp
        private void OnWatchTimeStateUpdated(object sender, OnWatchTimeStateUpdatedEventArgs e)
        {
            // For the self-check model connected as central-peripheral, a completed forced sync
            // always re-runs the check. Otherwise the check runs only when the watch time differs.
            // Other models only get the time-adjust prompt.
            if(EnableSelfCheckModel(mBLEManager.ConnectingWatch.WatchModel))
            {
                // Only the central-peripheral link of the self-check model gets the special rules.
                // Other kinds of that model run the check on every time event.
                if (mKindOfConnection == KindOfConnection.CENTRAL_PERIPHERAL)
                {
                    if (App.Model.IsSelfCheckSyncTimeComplete)
                    {
                        App.Model.IsSelfCheckSyncTimeComplete = false;
                        SelfCheck();
                        return;
                    }
                    else
                    {
                        // For example, no completed sync and no time difference returns without
                        // checking. A difference falls through to run SelfCheck.
                        if (!e.Different)
                        {
                            return;
                        }
                    }
                }
                // The flag is cleared before the check. SelfCheck itself still returns early while
                // a forced sync is flagged.
                App.Model.IsSelfCheckSyncTimeComplete = false;
                SelfCheck();
            }
            else
            {
                // Other models go to the time-adjust prompt, which only acts for a connected
                // GW_A1100.
                ShowTimeAdjustForMZ1();
            }
        }

		/// <summary>
		/// Only logs. Registration changes cause no page or state change here.
		/// </summary>
		private void OnWatchRegisteredUpdated(object sender, WatchRegisteredUpdateEventArgs e)
		{
			Log.Debug (string.Empty, "AppModel.OnWatchRegisteredUpdated()");
		}

		/// <summary>
		/// The update reconnect did not arrive before the timer ran out, so this is treated as a
		/// failed connect and the state is forced back to IDLE.
		/// </summary>
		private void AirDataTimerEventHandler(StoppableTimer sender)
		{
			Log.Debug (string.Empty, "AppModel.AirDataTimerEventHandler()");
			// The reference is cleared first, so a later CONNECTING or IDLE event does not stop a
			// finished timer.
			mUpdateWatchTimer = null;
			mIsDisconnectedForUpdateWatchSoft = false;
			OnFailedToConnectWatch (mAirDataConnection.Watch);
			// Forcing the stored state to IDLE makes a later IDLE event count as IDLE after IDLE
			// instead of a second failure.
			mConnectionState = ConnectionState.Disconnected;
		}

		/// <summary>
		/// The awaited Task.Run only posts work to the main thread, so it completes as soon as the
		/// post is made. The end log can therefore come before the user has answered.
		/// </summary>
		private async void OnAirDataUpdateAsked(object sender, OnAirDataUpdateAskedEventArgs e)
		{
			Log.Debug (string.Empty, "AppModel.OnAirDataUpdateAsked| Watch={0}, AirData={1}", e.Watch.ModelName, e.AirData.ToString());

			if (!AppSettings.Instance.IsEulaAgreed || !mLibrary.PrivacySetting.IsAnswered) {
				return;
			}

			// Reset on every ask, so only the always-connect path below can mark the page as
			// created here.
			mIsCreateConnectedPage = false;
			// An always-connect watch has no ConnectingPage on top from a connect flow, so one is
			// pushed here before the question is asked.
			if (IsAlwaysConnectWatchModelConnectedState (mBLEManager.ConnectingWatch)) {
				await Task.Run( () => {
					Xamarin.Forms.Device.BeginInvokeOnMainThread( async () => {
						Log.Debug (string.Empty, "AppModel.OnAirDataUpdateAsked IsAlwaysConnectWatchModelConnectedState| Watch={0}, AirData={1}", e.Watch.ModelName, e.AirData.ToString());
						// An existing ConnectingPage is reused as it is, and in that case no
						// question is asked by this path.
						ConnectingPage connectingPage = CurrentPage as ConnectingPage;
						if (connectingPage == null) {
							Log.Debug (string.Empty, "AppModel.OnAirDataUpdateAsked Create ConnectingPage| Watch={0}, AirData={1}", e.Watch.ModelName, e.AirData.ToString());
							// The theme changes before the page and its background are built, so
							// both match the connected model.
							string shortModelName = WatchUtils.GetShortModelName (mBLEManager.ConnectingWatch.WatchModel);
							App.Model.ChangeTheme (mBLEManager.ConnectingWatch.WatchModel);
							connectingPage = ConnectingPage.Create (mBLEManager.ConnectingWatch.WatchModel, shortModelName);
							// The question is asked in the push-completed callback, so the page is
							// on screen before it asks.
							Navigation.Push (connectingPage, CreateBackgroundView (), false, null, async () => {
								Log.Debug (string.Empty, "AppModel.OnAirDataUpdateAsked OnAirDataUpdateAsked| Watch={0}, AirData={1}", e.Watch.ModelName, e.AirData.ToString());
								// Marks that this path owns the page, so a cannot-update event
								// later returns home.
								mIsCreateConnectedPage = true;
								bool updatedFlg = false;
								// Waits for the page to return the user's yes or no to the update.
								updatedFlg = await connectingPage.OnAirDataUpdateAsked (e);
								// The answer is sent only if the watch is still connected.
								// Otherwise it is dropped.
								if (mBLEManager.ConnectingWatch != null) {
									Log.Debug (string.Empty, "AppModel.OnAirDataUpdateAsked SetAirDataUpdateAskResult| update={0}", updatedFlg);
									mBLEManager.SetAirDataUpdateAskResult (mBLEManager.ConnectingWatch.Identifier, e.AirData, updatedFlg);
								}
								// A declined update leaves the pushed page and returns to the home
								// page of the last connected watch.
								if (!updatedFlg) {
									mIsCreateConnectedPage = false;
									BackToHomePage (mBLEManager.LastConnectedWatch);
								}
							}, true);
						}
					});
				});
				Log.Debug (string.Empty, "AppModel.OnAirDataUpdateAsked end | Watch={0}, AirData={1}", e.Watch.ModelName, e.AirData.ToString());
				return;
			}

			// For part-time watches the answer is false unless a ConnectingPage is on top. In that
			// case the update is refused.
			await Task.Run( () => {
				Xamarin.Forms.Device.BeginInvokeOnMainThread( async () => {
					bool updatedFlg = false;
					ConnectingPage connectingPage = CurrentPage as ConnectingPage;
					if (connectingPage != null) {
						updatedFlg = await connectingPage.OnAirDataUpdateAsked (e);
					}
					if (mBLEManager.ConnectingWatch != null) {
						mBLEManager.SetAirDataUpdateAskResult (mBLEManager.ConnectingWatch.Identifier, e.AirData, updatedFlg);
					}
				});
			});
			Log.Debug (string.Empty, "AppModel.OnAirDataUpdateAsked end | Watch={0}, AirData={1}", e.Watch.ModelName, e.AirData.ToString());
		}

		private void OnAirDataCannotUpdated(object sender, OnAirDataCannotUpdatedEventArgs e)
		{
			Log.Debug (string.Empty, "AppModel.OnAirDataCannotUpdated| Watch={0}, AirData={1}", e.Watch.ModelName, e.AirData);

			if (!AppSettings.Instance.IsEulaAgreed || !mLibrary.PrivacySetting.IsAnswered) {
				return;
			}

			mIsDisconnectedForUpdateWatchSoft = false;

			// Open alerts are dismissed before the page is told, so the refusal notice is not
			// covered.
			CurrentPage.DismissAlert ();
			CurrentPage.DismissGlobalAlert ();
			ConnectingPage connectingPage = CurrentPage as ConnectingPage;
			if (connectingPage != null) {
				connectingPage.OnAirDataCannotUpdated (e);
				Log.Debug (string.Empty, "AppModel.OnAirDataCannotUpdated| mIsCreateConnectedPage={0}", mIsCreateConnectedPage);
				// Returns home only when the page was created by the always-connect path of
				// OnAirDataUpdateAsked.
				if (mIsCreateConnectedPage) {
					mIsCreateConnectedPage = false;
					BackToHomePage (mBLEManager.LastConnectedWatch);
				}
			}
		}

		private void OnAirDataWriteProgressUpdated(object sender, OnAirDataWriteProgressUpdatedEventArgs e)
		{
			Log.Debug (string.Empty, "AppModel.OnAirDataWriteProgressUpdated| Watch={0}, AirData={1}", e.Watch.ModelName, e.AirData.ToString());
			if (!AppSettings.Instance.IsEulaAgreed || !mLibrary.PrivacySetting.IsAnswered) {
				return;
			}

			// For always-connect watches this branch only logs. Progress is forwarded the same way
			// for both groups.
			if (IsAlwaysConnectWatchModelConnectedState (mBLEManager.ConnectingWatch)) {
				Log.Debug (string.Empty, "AppModel.OnAirDataWriteProgressUpdated IsAlwaysConnectWatchModelConnectedState| Watch={0}, AirData={1}", e.Watch.ModelName, e.AirData.ToString());
			}
			ConnectingPage connectingPage = CurrentPage as ConnectingPage;
			if (connectingPage != null) {
				connectingPage.OnAirDataWriteProgressUpdated (e);
			}
		}

		private void OnAirDataUpdateCompleted(object sender, OnAirDataUpdateCompletedEventArgs e)
		{
			Log.Debug (string.Empty, "AppModel.OnAirDataUpdateCompleted| Watch={0}, AirData={1}", e.Watch.ModelName, e.AirData.ToString());
			if (!AppSettings.Instance.IsEulaAgreed || !mLibrary.PrivacySetting.IsAnswered) {
				return;
			}

			// Completion ends any pending update wait. Unlike a refusal, it never returns home by
			// itself.
			mIsDisconnectedForUpdateWatchSoft = false;

			CurrentPage.DismissAlert ();
			CurrentPage.DismissGlobalAlert ();
			ConnectingPage connectingPage = CurrentPage as ConnectingPage;
			if (connectingPage != null) {
				connectingPage.OnAirDataUpdateCompleted (e);
			}
		}

		private void OnConnectingToWatch(IWatch watch)
		{
			Log.Debug (string.Empty, "AppModel.OnConnectingToWatch| Watch={0}", watch.ModelName);
			// Both kinds are reset to the neutral edit-mode kind, so nothing reads the previous
			// link's kind during the new connect.
			mKindOfConnection = KindOfConnection.PAIRING_FALSE_EDIT_MODE;
			mKindOfConnectionRaw = KindOfConnection.PAIRING_FALSE_EDIT_MODE;
			// Alerts, action sheets and overlays on the current page are cleared before the
			// ConnectingPage covers it.
			CurrentPage.DismissAlert ();
			CurrentPage.DismissActionSheet ();
			CurrentPage.HideOverlay ();
			EscapeDemoMode (false);

			// The model short name is kept only when DetectWatch is the same watch that is
			// connecting. Otherwise, including when DetectWatch is null, the connecting watch's
			// nickname becomes the title.
			string shortModelName = WatchUtils.GetShortModelName (watch.WatchModel);
			if (DetectWatch != null) {
				if (DetectWatch.Identifier != mBLEManager.ConnectingWatch.Identifier) {
					shortModelName = mBLEManager.ConnectingWatch.NickName;
				}
			} else {
				shortModelName = mBLEManager.ConnectingWatch.NickName;
			}
			// Cleared so a detected watch only affects the connect that directly follows it.
			DetectWatch = null;

			// The theme is applied before the push, so the ConnectingPage's background matches the
			// model.
			App.Model.ChangeTheme (watch.WatchModel);
			Navigation.Push (ConnectingPage.Create (watch.WatchModel, shortModelName), CreateBackgroundView (), false, null, null, true);
		}

		/// <summary>
		/// Pushes without a background argument, so the current background stays.
		/// </summary>
		public void GotoTimeAdjustment()
		{
			var timeAdjustmentPage = new SettingsAutoTimeAdjustmentTimePage();
		    Navigation.Push(timeAdjustmentPage, true, null, null, false);
		}

		/// <summary>
		/// Settingsボタンをクリックすると設定ページへ遷移（ヘルプサイドメニューの[TIME ADJUSTMENT]ポップアップのOKボタンクリックに使用）
		/// </summary>
		public void GotoSettingByClick()
		{
			// When not connected, the last connected watch's page is built with its theme and a
			// new background. This path needs a last connected watch.
			if (!App.Model.IsConnected){
				var watch = DORDARIO_Lib.BLEManager.Instance.LastConnectedWatch;
				App.Model.ChangeTheme (watch.WatchModel);
				var settingPage = SettingsConnectedWatchPage.Create(watch, true);
				Navigation.Push(settingPage, CreateBackgroundView(), true, null, null, false);
			} else {
				// When connected, the settings page for the connecting watch is pushed without
				// changing theme or background.
				var watch = DORDARIO_Lib.BLEManager.Instance.ConnectingWatch;
				var settingPage = SettingsConnectedWatchPage.Create (watch, true);
				Navigation.Push (settingPage, true, null, null, false);
			}
		}

		private async void OnConnectedToWatch(IWatch watch, KindOfConnection kindOfConnection)
		{
			Log.Debug (string.Empty, "AppModel.OnConnectedToWatch| Watch={0}, Kind={1}", watch.ModelName, kindOfConnection);
            // The raw kind is always kept. LastKindOfConnection exposes it even when
            // mKindOfConnection was not replaced.
            mKindOfConnectionRaw = kindOfConnection;

            var analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
			// The opt-in is read once here and passed to every analytics call in this method.
			bool optin = mLibrary.PrivacySetting.OptionAdobeAnalytics;

			// Secondary kinds do not overwrite the stored connection kind, so the kind used for
			// the main connection survives. Always-connect watches ignore FIND_ME and broadcast
			// kinds. Part-time watches ignore the MDMR connected and alone kinds and the second
			// peripheral kind.
			if (IsAlwaysConnectWatchModelConnectedState (mBLEManager.ConnectingWatch)) {
				switch (kindOfConnection) {
				case KindOfConnection.FIND_ME:
				case KindOfConnection.MDMR_BROADCAST:
				case KindOfConnection.MTLK_1_PERIPHERAL:
					break;
				default:
					mKindOfConnection = kindOfConnection;
					break;
				}
			} else if (IsParttimeConnectWatchModelConnectedState (mBLEManager.ConnectingWatch)) {
				switch (kindOfConnection) {
				case KindOfConnection.MDMR_CONNECTED:
				case KindOfConnection.MTLK_2_PERIPHERAL:
				case KindOfConnection.MDMR_ALONE:
					break;
				default:
					mKindOfConnection = kindOfConnection;
					break;
				}
			} else {
				mKindOfConnection = kindOfConnection;
			}
			// Watch info is added on each CONNECTED event, whatever the kind.
			AppSettings.Instance.AddWatchInfo (watch.Identifier);

			// Stays NONE unless a branch below picks a kind to report.
			var kind = AdobeAnalytics.KindOfConnection.NONE;
			// The switch uses the raw kind, not the stored one. Kinds not listed, such as FIND_ME
			// or MDMR_CONNECTED, produce no analytics call here.
			switch (kindOfConnection) {
			case KindOfConnection.PAIRING_FALSE:
			case KindOfConnection.PAIRING_TRUE:
			case KindOfConnection.MDMR_MASTER:
			case KindOfConnection.MDMR_SLAVE:
			case KindOfConnection.CENTRAL_PERIPHERAL:
			case KindOfConnection.MTLK_2_CENTRAL:
				// For these eight models the connected page is not shown here. The interval-timer
				// read starts a chain that ends in OnSendStopWatchData showing it.
				if (watch.WatchModel == WatchConstants.WatchModel.GXW_56 ||
                watch.WatchModel == WatchConstants.WatchModel.GST_B100 ||
                watch.WatchModel == WatchConstants.WatchModel.GST_B300 ||
                watch.WatchModel == WatchConstants.WatchModel.GST_B200 ||
                watch.WatchModel == WatchConstants.WatchModel.QXSA8 ||
                watch.WatchModel == WatchConstants.WatchModel.QXGY8 ||
                watch.WatchModel == WatchConstants.WatchModel.QXSN8 ||
                watch.WatchModel == WatchConstants.WatchModel.QXGN4) {
					// The four flags are cleared on connect and set on a main-link disconnect.
					IsCalledTFPageForQXSA8 = false;
					IsCalledTFPageForQXGY8 = false;
					IsCalledTFPageForQXSN8 = false;
					IsCalledTFPageForQXGN4 = false;
					// Each handler subscribed below removes itself after a successful BASIC read.
					// After a failed read it stays subscribed until Dispose.
					ConnectingWatch connectingWatch = mBLEManager.ConnectingWatch;
					if (connectingWatch != null) {
						// The interval-timer read is requested before the BASIC read. Its result
						// arrives through OnSendIntervalTimerData.
						mStepTrackerIF.ReadIntervalTimerData(connectingWatch.Identifier);
						connectingWatch.OnUpdatedResponse += Watch_OnUpdatedResponse;
						connectingWatch.ReadCharacteristic(WatchConstants.GattTarget.BASIC, -1);
					}
				} else if (watch.WatchModel == WatchConstants.WatchModel.F_3320) {
					ConnectingWatch connectingWatch = mBLEManager.ConnectingWatch;
					if (connectingWatch != null) {
						connectingWatch.OnUpdatedResponse += Watch_OnUpdatedResponseBasic;
						connectingWatch.ReadCharacteristic(WatchConstants.GattTarget.BASIC, -1);
					}
				} else if (watch.WatchModel == WatchConstants.WatchModel.GAS_B100) {
					ConnectingWatch connectingWatch = mBLEManager.ConnectingWatch;
					if (connectingWatch != null) {
						connectingWatch.OnUpdatedResponse += Watch_OnUpdatedResponseQXGX7;
						connectingWatch.ReadCharacteristic(WatchConstants.GattTarget.BASIC, -1);
					}
				} else if (watch.WatchModel == WatchConstants.WatchModel.GWG_B1000 ||
					watch.WatchModel == WatchConstants.WatchModel.GWG_B1000_5JF) {
					ConnectingWatch connectingWatch = mBLEManager.ConnectingWatch;
					if (connectingWatch != null) {
						connectingWatch.OnUpdatedResponse += Watch_OnUpdatedResponseQXGV1;
						connectingWatch.ReadCharacteristic(WatchConstants.GattTarget.BASIC, -1);
					}
				} else if (watch.WatchModel == WatchConstants.WatchModel.GWF_D1000 ||
					watch.WatchModel == WatchConstants.WatchModel.GWF_D1000_56) {
					ConnectingWatch connectingWatch = mBLEManager.ConnectingWatch;
					if (connectingWatch != null) {
						connectingWatch.OnUpdatedResponse += Watch_OnUpdatedResponseQXSD9;
						connectingWatch.ReadCharacteristic(WatchConstants.GattTarget.BASIC, -1);
					}
				} else if (watch.WatchModel == WatchConstants.WatchModel.GW_A1100) {
					ConnectingWatch connectingWatch = mBLEManager.ConnectingWatch;
					if (connectingWatch != null) {
						connectingWatch.OnUpdatedResponse += Watch_OnUpdatedResponseQXMZ1;
						connectingWatch.ReadCharacteristic(WatchConstants.GattTarget.BASIC, -1);
					}
				} else if (watch.WatchModel == WatchConstants.WatchModel.GWF_A1000) {
                    // Connection analytics are sent here only for MDMR master and slave links. The
                    // kind comes from mKindOfConnection, which was updated above.
                    if ((kindOfConnection == KindOfConnection.MDMR_MASTER) || (kindOfConnection == KindOfConnection.MDMR_SLAVE)) {
                        kind = mKindOfConnection.Equals(KindOfConnection.PAIRING_TRUE) ? AdobeAnalytics.KindOfConnection.PAIRING_TRUE : AdobeAnalytics.KindOfConnection.PAIRING_FALSE;
                        analytics.ActionFinishBLEConnection(kind, optin);
                    }

                    // The automatic self-check only runs for these three link kinds.
                    if ((kindOfConnection == KindOfConnection.MDMR_SLAVE) ||
                        (kindOfConnection == KindOfConnection.CENTRAL_PERIPHERAL) ||
                        (kindOfConnection == KindOfConnection.MTLK_2_CENTRAL)) {
                        // The self-check runs automatically at most once per 24 hours per watch.
                        if (AppSettings.Instance.LastSelfCheckOver24Hours(watch.Identifier)) {
                            SelfCheck();
                        }
                    }

                    // Shows the connected page directly, because this model has no BASIC handler.
                    ConnectingPage connectingPage = CurrentPage as ConnectingPage;
                    connectingPage?.ShowConnectedPage(mKindOfConnection);
				} else {
                    // Models without a special branch report success at once and show the
                    // connected page.
                    Log.Debug(string.Empty, "AppModel.OnConnectedToWatch 2| Watch={0}, Kind={1}", watch.ModelName, kindOfConnection);
                    kind = mKindOfConnection.Equals (KindOfConnection.PAIRING_TRUE) ? AdobeAnalytics.KindOfConnection.PAIRING_TRUE : AdobeAnalytics.KindOfConnection.PAIRING_FALSE;
					analytics.ActionFinishBLEConnection (kind, optin);

					ConnectingPage connectingPage = CurrentPage as ConnectingPage;
					connectingPage?.ShowConnectedPage (mKindOfConnection);
				}
				break;
			// Broadcast links always report with true in place of the stored opt-in.
			case KindOfConnection.MDMR_BROADCAST:
			case KindOfConnection.MDMR_ALONE:
				Log.Debug(string.Empty, "AppModel.OnConnectedToWatch 3| Watch={0}, Kind={1}", watch.ModelName, kindOfConnection);
				analytics.ActionFinishBLEConnection (AdobeAnalytics.KindOfConnection.MDMR_BROADCAST, true);
				break;
			// Both peripheral kinds are reported as MTLK_1_PERIPHERAL.
			case KindOfConnection.MTLK_1_PERIPHERAL:
			case KindOfConnection.MTLK_2_PERIPHERAL:
				Log.Debug(string.Empty, "AppModel.OnConnectedToWatch 4| Watch={0}, Kind={1}", watch.ModelName, kindOfConnection);
				analytics.ActionFinishBLEConnection (AdobeAnalytics.KindOfConnection.MTLK_1_PERIPHERAL, optin);
				break;
			case KindOfConnection.MTGB_BUDDY:
				kind = AdobeAnalytics.KindOfConnection.MTGB_BUDDY;
				analytics.ActionFinishBLEConnection (kind, optin);
				break;
			// The wizard link goes straight back to the last connected watch's home page after
			// reporting.
			case KindOfConnection.MTGB_WIZARD:
				kind = AdobeAnalytics.KindOfConnection.MTGB_WIZARD;
				analytics.ActionFinishBLEConnection (kind, optin);
				BackToHomePage (mBLEManager.LastConnectedWatch);
				break;
            }

            // These kinds get a time check on every connect, so OnWatchTimeStateUpdated can react
            // to it.
            if ((kindOfConnection == KindOfConnection.MDMR_CONNECTED) ||
                (kindOfConnection == KindOfConnection.MTLK_2_PERIPHERAL) ||
                (kindOfConnection == KindOfConnection.MDMR_ALONE)) {
                // Needs a connecting watch. The manager has one while it reports CONNECTED.
                Log.Debug("", "AppModel.OnConnectedToWatch| calling ConnectingWatch.ReadCharacteristic(CHECK_TIME)");
                mBLEManager.ConnectingWatch.ReadCharacteristic(WatchConstants.GattTarget.CHECK_TIME, -1);
            }
		}

		private void OnFindMeStateUpdated(object sender, FindMeStateUpdateEventArgs e)
		{
			Log.Debug (string.Empty, "AppModel.OnFindMeStateUpdated| Start={0}, InternalTrigger={1}", e.Start, e.InternalTrigger);
			if (e.Start) {
				// Only internally triggered find-me starts show the popup. External starts are
				// ignored here.
				if (e.InternalTrigger) {
					OnFindMeState ();
					mIsFindMePopup = true;
				}
			}
			else {
				// A stop only acts when this class opened the popup. This prevents an unrelated
				// alert from being dismissed.
				if (mIsFindMePopup) {
					HideFindMePopup ();
					mIsFindMePopup = false;
					// An always-connect watch stays where it is after find-me ends.
					if (IsAlwaysConnectWatchModelConnectedState (mBLEManager.ConnectingWatch)) {
						return;
					}
					IWatch watch;
					// While a connect is in progress the connecting watch is shown. Otherwise the
					// last connected watch is shown.
					watch = (mBLEManager.ConnectionState != ConnectionState.CONNECTING) ? (IWatch)mBLEManager.LastConnectedWatch : mBLEManager.ConnectingWatch;
					BackToHomePage (watch);
				}
			}
		}

		private async void OnFindMeState()
		{
			// Find-me is reported as a finished connection before the popup opens.
			var analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
			bool optin = mLibrary.PrivacySetting.OptionAdobeAnalytics;
			analytics.ActionFinishBLEConnection (AdobeAnalytics.KindOfConnection.FIND_ME, optin);
			await ShowFindMePopup ();
		}

		/// <summary>
		/// Serves the QXSA8 family. On success it stores the 24-hour and auto-light settings for
		/// the watch and unsubscribes, and a failure leaves it subscribed for a later BASIC
		/// response.
		/// </summary>
		private void Watch_OnUpdatedResponse(object sender, UpdatedResponseEventArgs e)
		{
			if (e.Target != WatchConstants.GattTarget.BASIC) {
				return;
			}

			if (e.Result == WatchConstants.GattResult.Success) {
				ConnectingWatch connectingWatch = mBLEManager.ConnectingWatch;
				if (connectingWatch != null) {
					// e.Value holds the raw BASIC bytes that WatchSettingForBasicData decodes.
					mBasicData = new WatchSettingForBasicData (e.Value);
					AppSettings.Instance.SetIsSet24H (connectingWatch.Identifier, mBasicData.IsSet24H);
                    AppSettings.Instance.SetIsEnabledAutoLight(connectingWatch.Identifier, mBasicData.EnabledAutoLight);
					connectingWatch.OnUpdatedResponse -= Watch_OnUpdatedResponse;
				}
			}

			var analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
			bool optin = mLibrary.PrivacySetting.OptionAdobeAnalytics;
			// Besides the finished-connection report, this handler alone also sends a WatchConnect
			// track action with empty data.
			if (e.Result == WatchConstants.GattResult.Success) {
				var kind = mKindOfConnection.Equals (KindOfConnection.PAIRING_TRUE) ? AdobeAnalytics.KindOfConnection.PAIRING_TRUE : AdobeAnalytics.KindOfConnection.PAIRING_FALSE;
				analytics.ActionFinishBLEConnection (kind, optin);

				var data = new Dictionary<string,string> ();
				analytics.TrackAction (AdobeAnalytics.AdobeTrackAction.WatchConnect, data);
			} else {
				analytics.ActionFailedBLEConnection ();
			}
		}

		/// <summary>
		/// Serves F_3320. It stores the same settings as the QXSA8 handler and then always shows
		/// the connected page, whether the read succeeded or failed.
		/// </summary>
		private void Watch_OnUpdatedResponseBasic(object sender, UpdatedResponseEventArgs e)
		{
			if (e.Target != WatchConstants.GattTarget.BASIC) {
				return;
			}

			if (e.Result == WatchConstants.GattResult.Success) {
				ConnectingWatch connectingWatch = mBLEManager.ConnectingWatch;
				if (connectingWatch != null) {
					mBasicData = new WatchSettingForBasicData (e.Value);
					AppSettings.Instance.SetIsSet24H (connectingWatch.Identifier, mBasicData.IsSet24H);
                    AppSettings.Instance.SetIsEnabledAutoLight(connectingWatch.Identifier, mBasicData.EnabledAutoLight);
					connectingWatch.OnUpdatedResponse -= Watch_OnUpdatedResponseBasic;
				}
			}

			var analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
			bool optin = mLibrary.PrivacySetting.OptionAdobeAnalytics;
			if (e.Result == WatchConstants.GattResult.Success) {
				var kind = mKindOfConnection.Equals (KindOfConnection.PAIRING_TRUE) ? AdobeAnalytics.KindOfConnection.PAIRING_TRUE : AdobeAnalytics.KindOfConnection.PAIRING_FALSE;
				analytics.ActionFinishBLEConnection (kind, optin);
			} else {
				analytics.ActionFailedBLEConnection ();
			}

			ConnectingPage connectingPage = CurrentPage as ConnectingPage;
			connectingPage?.ShowConnectedPage (mKindOfConnection);
		}

		/// <summary>
		/// Serves GAS_B100 and behaves like the F_3320 handler.
		/// </summary>
		private void Watch_OnUpdatedResponseQXGX7(object sender, UpdatedResponseEventArgs e)
		{
			if (e.Target != WatchConstants.GattTarget.BASIC) {
				return;
			}

			if (e.Result == WatchConstants.GattResult.Success) {
				ConnectingWatch connectingWatch = mBLEManager.ConnectingWatch;
				if (connectingWatch != null) {
					mBasicData = new WatchSettingForBasicData (e.Value);
					AppSettings.Instance.SetIsSet24H (connectingWatch.Identifier, mBasicData.IsSet24H);
                    AppSettings.Instance.SetIsEnabledAutoLight(connectingWatch.Identifier, mBasicData.EnabledAutoLight);
					connectingWatch.OnUpdatedResponse -= Watch_OnUpdatedResponseQXGX7;
				}
			}

			var analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
			bool optin = mLibrary.PrivacySetting.OptionAdobeAnalytics;
			if (e.Result == WatchConstants.GattResult.Success) {
				var kind = mKindOfConnection.Equals (KindOfConnection.PAIRING_TRUE) ? AdobeAnalytics.KindOfConnection.PAIRING_TRUE : AdobeAnalytics.KindOfConnection.PAIRING_FALSE;
				analytics.ActionFinishBLEConnection (kind, optin);
			} else {
				analytics.ActionFailedBLEConnection ();
			}

            ConnectingPage connectingPage = CurrentPage as ConnectingPage;
			connectingPage?.ShowConnectedPage (mKindOfConnection);
		}

		/// <summary>
		/// Serves the GWG_B1000 pair. Unlike the other handlers, it stores only the 24-hour setting
		/// and not auto-light.
		/// </summary>
		private void Watch_OnUpdatedResponseQXGV1(object sender, UpdatedResponseEventArgs e)
		{
			if (e.Target != WatchConstants.GattTarget.BASIC) {
				return;
			}

			if (e.Result == WatchConstants.GattResult.Success) {
				ConnectingWatch connectingWatch = mBLEManager.ConnectingWatch;
				if (connectingWatch != null) {
					mBasicData = new WatchSettingForBasicData (e.Value);
					AppSettings.Instance.SetIsSet24H (connectingWatch.Identifier, mBasicData.IsSet24H);
					connectingWatch.OnUpdatedResponse -= Watch_OnUpdatedResponseQXGV1;
				}
			}

			var analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
			bool optin = mLibrary.PrivacySetting.OptionAdobeAnalytics;
			if (e.Result == WatchConstants.GattResult.Success) {
				var kind = mKindOfConnection.Equals (KindOfConnection.PAIRING_TRUE) ? AdobeAnalytics.KindOfConnection.PAIRING_TRUE : AdobeAnalytics.KindOfConnection.PAIRING_FALSE;
				analytics.ActionFinishBLEConnection (kind, optin);
			} else {
				analytics.ActionFailedBLEConnection ();
			}

            ConnectingPage connectingPage = CurrentPage as ConnectingPage;
			connectingPage?.ShowConnectedPage (mKindOfConnection);
		}

        /// <summary>
        /// Watch From QXSD9 Response.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event.</param>
        private void Watch_OnUpdatedResponseQXSD9(object sender, UpdatedResponseEventArgs e)
        {
            // Serves the GWF_D1000 pair with the same steps as the F_3320 handler.
            if (e.Target != WatchConstants.GattTarget.BASIC)
            {
                return;
            }

            if (e.Result == WatchConstants.GattResult.Success)
            {
                ConnectingWatch connectingWatch = mBLEManager.ConnectingWatch;
                if (connectingWatch != null)
                {
                    mBasicData = new WatchSettingForBasicData(e.Value);
                    AppSettings.Instance.SetIsSet24H(connectingWatch.Identifier, mBasicData.IsSet24H);
                    AppSettings.Instance.SetIsEnabledAutoLight(connectingWatch.Identifier, mBasicData.EnabledAutoLight);
                    connectingWatch.OnUpdatedResponse -= Watch_OnUpdatedResponseQXSD9;
                }
            }

            var analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            bool optin = mLibrary.PrivacySetting.OptionAdobeAnalytics;
            if (e.Result == WatchConstants.GattResult.Success)
            {
                var kind = mKindOfConnection.Equals(KindOfConnection.PAIRING_TRUE) ? AdobeAnalytics.KindOfConnection.PAIRING_TRUE : AdobeAnalytics.KindOfConnection.PAIRING_FALSE;
                analytics.ActionFinishBLEConnection(kind, optin);
            }
            else
            {
                analytics.ActionFailedBLEConnection();
            }

            ConnectingPage connectingPage = CurrentPage as ConnectingPage;
            connectingPage?.ShowConnectedPage(mKindOfConnection);
        }

        /// <summary>
        /// Watch From QXMZ1 Response.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event.</param>
        private void Watch_OnUpdatedResponseQXMZ1(object sender, UpdatedResponseEventArgs e)
        {
            if (e.Target != WatchConstants.GattTarget.BASIC)
            {
                return;
            }

            // Serves GW_A1100. Settings are stored as in the other handlers, but analytics depend
            // on the stored kind below.
            if (e.Result == WatchConstants.GattResult.Success)
            {
                ConnectingWatch connectingWatch = mBLEManager.ConnectingWatch;
                if (connectingWatch != null)
                {
                    mBasicData = new WatchSettingForBasicData(e.Value);
                    AppSettings.Instance.SetIsSet24H(connectingWatch.Identifier, mBasicData.IsSet24H);
                    AppSettings.Instance.SetIsEnabledAutoLight(connectingWatch.Identifier, mBasicData.EnabledAutoLight);
                    connectingWatch.OnUpdatedResponse -= Watch_OnUpdatedResponseQXMZ1;
                }
            }

            //接続完了伝票の送信
            switch (mKindOfConnection)
            {
                // Only these four kinds send connection analytics. For example, a
                // CENTRAL_PERIPHERAL link sends none, yet still shows the connected page.
                case KindOfConnection.PAIRING_FALSE:
                case KindOfConnection.PAIRING_TRUE:
                case KindOfConnection.MDMR_MASTER:
                case KindOfConnection.MDMR_SLAVE:
                    {
                        var analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
                        bool optin = mLibrary.PrivacySetting.OptionAdobeAnalytics;
                        if (e.Result == WatchConstants.GattResult.Success)
                        {
                            var kind = mKindOfConnection.Equals(KindOfConnection.PAIRING_TRUE) ? AdobeAnalytics.KindOfConnection.PAIRING_TRUE : AdobeAnalytics.KindOfConnection.PAIRING_FALSE;
                            analytics.ActionFinishBLEConnection(kind, optin);
                        }
                        else
                        {
                            analytics.ActionFailedBLEConnection();
                        }
                    }
                    break;

                default:
                    break;
            }

			ConnectingPage connectingPage = CurrentPage as ConnectingPage;
			connectingPage?.ShowConnectedPage (mKindOfConnection);
        }

        /// <summary>
        /// Forwards directly to the manager.
        /// </summary>
        public void CancelAirDataUpdate(string identifier, AirData airData)
		{
			mBLEManager.CancelAirDataUpdate(identifier, airData);
		}

		/// <summary>
		/// Reads "m:s" into seconds, so "05:30" gives 330. It returns -1 for null or for any part
		/// count other than two.
		/// </summary>
		public static long ParseTime2(string time)
		{
			long parseTime = -1;
			if (time != null){
				string[] timeList = time.Split(':');
				if (timeList.Length == 2) {
					// Non-digit parts make long.Parse throw. Seconds above 59 are accepted, so
					// "1:75" gives 60 + 75 = 135.
					parseTime = long.Parse(timeList[0], CULTUREINFO_US) * 60 + long.Parse(timeList[1], CULTUREINFO_US);
				}
			}
			return parseTime;
		}

		/// <summary>
		/// Reads "h:m:s" into seconds, so "01:02:03" gives 3723. It returns -1 for null or for any
		/// part count other than three.
		/// </summary>
		public static long ParseTime3(string time)
		{
			long parseTime = -1;
			if (time != null){
				string[] timeList = time.Split(':');
				if (timeList.Length == 3) {
					// Parts are not range-checked, so "0:0:90" gives 90 and "0:61:0" gives 3660.
					parseTime = long.Parse(timeList[0], CULTUREINFO_US) * 3600 + long.Parse(timeList[1], CULTUREINFO_US) * 60 + long.Parse(timeList[2], CULTUREINFO_US);
				}
			}
			return parseTime;
		}

		/// <summary>
		/// Reads "s", "m:s" or "h:m:s" into seconds, working from the rightmost part with a factor
		/// that grows by 60. For example "1:02:03" gives 3 + 2*60 + 1*3600 = 3723. A result of 0
		/// (such as "00:00"), more than three parts, or null all return -1. Non-numeric parts make
		/// long.Parse throw.
		/// </summary>
		public static long ParseTime(string time)
		{
            Log.Debug(string.Empty, "AppModel.ParseTime() time = {0}", time);
			long parseTime = -1;
			if (time != null){
				// Starting at 0 makes 0 the sentinel. With four or more parts the loop is skipped,
				// the sum stays 0, and the result becomes -1.
				parseTime = 0;
				int offset = 1;
				string[] timeList = time.Split(':');
				// An empty string splits into one empty part, and long.Parse throws on it.
				if (timeList.Length >= 1 && timeList.Length <= 3) {
					for (int i = timeList.Length - 1; i >= 0; i--) {
						parseTime += long.Parse(timeList[i], CULTUREINFO_US) * offset;
						// The factor goes 1, 60, 3600 as the loop moves left.
						offset *= 60;
					}
				}
				if (parseTime == 0) {
					parseTime = -1;
				}
			}
			return parseTime;
		}

		private async void OnFailedToConnectWatch(IWatch watch)
		{
			// This lookup happens after the failure. Comparing it with
			// mIsConnectingWatchRegistered gives four cases: still registered, unregistered during
			// the attempt, still unregistered, and registered during the attempt.
			RegisteredWatch watchInfo = mBLEManager.RegisteredWatches.Find (w => w.Identifier == watch.Identifier);
			Log.Debug (string.Empty, "AppModel.OnFailedToConnectWatch| Watch={0}, Registerd={1}, mIsConnectingWatchRegistered={2}", watch.ModelName, watchInfo != null, mIsConnectingWatchRegistered);

			// A failed connect clears the same four flags that a successful connect clears.
			IsCalledTFPageForQXSA8 = false;
			IsCalledTFPageForQXGY8 = false;
			IsCalledTFPageForQXSN8 = false;
			IsCalledTFPageForQXGN4 = false;

			// Broadcast-only links are not counted as failed connections.
			if (mKindOfConnection != KindOfConnection.MDMR_BROADCAST && mKindOfConnection != KindOfConnection.MDMR_ALONE) {
				var analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
				analytics.ActionFailedBLEConnection ();
			}

            // A registered watch moves the UI into its failed state before any alert is shown, as
            // the Japanese comment explains. An unregistered watch shows the alert first and then
            // pops.
            if (mIsConnectingWatchRegistered) {
                // アラートが表示されていても関係なくUIを接続失敗状態に遷移させたいため、Alert表示よりも先に処理する

                if (watchInfo == null) {
                    // 接続処理中に登録削除された場合
                    AppSettings.Instance.DeleteWatchInfo(watch.Identifier);
                    // The watch was deleted during the attempt, so its app-side info is removed
                    // and the fallback is the last connected watch.
                    var watchInfoLast = mBLEManager.LastConnectedWatch;
                    // With no watch left to return to, the stack is rebuilt around ModelSelectPage
                    // and the current page is popped onto it.
                    if (watchInfoLast == null) {
                        // All background pages are removed first. Then ModelSelectPage is inserted
                        // at index 0 with the default theme, and the pop reveals it.
                        Navigation.RemoveAllBackgroundPages(() => {
                            ChangeTheme(WatchConstants.WatchModel.QR_7);
                            Navigation.InsertPage(new ModelSelectPage(false), 0, CreateBackgroundView());
                            Navigation.Pop();
                        });
                    }
                    else {
                        BackToHomePage(watchInfoLast);
                    }
                }
                else {
                    // Still registered: return to its home page, then remove background pages and
                    // show the Bluetooth popup if needed.
                    BackToHomePage(watchInfo, RemovePrevisousPageAndShowBtOFFPopupIfNeed);
                }
            }
            else {
                if (watchInfo == null) {
                    // A new pairing that failed shows the alert and waits for OK before moving.
                    await CurrentPage.DisplayAlert(AppResources.failed_to_connect, AppResources.please_try_again, AppResources.ok);
                    // For IDLE or RESETTING Bluetooth the failed ConnectingPage is popped. Any
                    // other state goes to the first page with the Bluetooth popup.
                    if (mBLEManager.BLEManagerState == BLEManagerState.IDLE) {
                        Navigation.Pop();
                    } else if (mBLEManager.BLEManagerState == BLEManagerState.RESETTING) {
                        Navigation.Pop();
                    } else {
                        BackToFirstPageForBtOffPopup();
                    }
                }
                else {
                    // The watch was registered during the attempt, so the connect is shown as a
                    // finished pairing.
                    ConnectingPage connectingPage = CurrentPage as ConnectingPage;
                    connectingPage?.ShowConnectedPage (KindOfConnection.PAIRING_TRUE);
                }
            }
		}

		// 接続成功後、自動的に切断された場合のPop動作制御用
		// Bluetooth再起動時の通信相手切断の場合、
		// リモートより明示的にLastConnectWatchが切断要求された場合、
		// 接続中にWatchSettingPageリポップ時に切断された場合
		private bool mIsDisconnectedForSettingsPage = false;

		/// <summary>
		/// The next disconnect handled by OnDisconnectedWatch then passes forcePop false to
		/// BackToHomePage.
		/// </summary>
		public void SetDisconnectedForSettingsPage()
		{
			mIsDisconnectedForSettingsPage = true;
		}

		/// <summary>
		/// This is a one-shot flag. It returns the inverse of the flag set by
		/// SetDisconnectedForSettingsPage, then clears it. The result is passed on as forcePop.
		/// </summary>
		private bool IsDisconnectedForSettingsPage()
		{
			// For example, after SetDisconnectedForSettingsPage the first call returns false and
			// every later call returns true until it is set again.
			bool ret = !mIsDisconnectedForSettingsPage;
			mIsDisconnectedForSettingsPage = false;
			return ret;
		}

		private void OnDisconnectedWatch(IWatch watch)
		{
			Log.Debug (string.Empty, "AppModel.OnDisconnectedWatch| Watch={0}, mKindOfConnection={1}", watch.ModelName, mKindOfConnection);
			// Interaction is re-enabled first, because a disconnect during a blocked operation
			// would otherwise leave the UI locked.
			Navigation.IsUserInteractionEnable = true;
			// The switch uses the stored kind, so a secondary kind that was never stored does not
			// drive this navigation. Kinds not listed cause no navigation.
			switch (mKindOfConnection) {
			case KindOfConnection.PAIRING_FALSE:
			case KindOfConnection.PAIRING_TRUE:
            case KindOfConnection.MDMR_MASTER:
            case KindOfConnection.MDMR_SLAVE:
            case KindOfConnection.CENTRAL_PERIPHERAL:
            case KindOfConnection.MTLK_2_CENTRAL:
                // Set on a main-link disconnect and cleared on the next connect or failure.
                IsCalledTFPageForQXSA8 = true;
                IsCalledTFPageForQXGY8 = true;
				IsCalledTFPageForQXSN8 = true;
				IsCalledTFPageForQXGN4 = true;
                if (mIsDisconnectedForAnotherWatch) {
					mIsDisconnectedForAnotherWatch = false;
					DordarioContentPage page = null;
					// The loop does not stop at the first match, so page ends up as the topmost
					// ModelSelectPage. Only the exact type matches.
					for (int i = 0; i < Navigation.CountPages; ++i) {
						DordarioContentPage p = Navigation.PageAt (i);
                        if (p.GetType().Equals(typeof(ModelSelectPage)))
						{
							page = p;
						}
					}
					// When no ModelSelectPage is on the stack, it is inserted at the bottom with a
					// new HomePage above it, so PopTo has a target.
					if (page == null) {
						// Both pages go in at index 0, and page is then the new HomePage, which
						// PopTo targets.
						Navigation.InsertPage(new ModelSelectPage(false), 0, null);
						page = NewHomePage(false);
						Navigation.InsertPage (page, 0, null);
					}
					// The disconnect overlay is checked after the pop finishes, so it appears on
					// the destination page.
					Navigation.PopTo(page, false, null, () => { ShowBtDisconnectOverlayIfNeed(); }, true);
				} else {
					// A pending request to leave the TF page closes the native extra page once and
					// then clears.
					if (IsShouldReturnHomeFromTF) {
						Xamarin.Forms.DependencyService.Get<IDependencyUtils>().CloseExtraPage ();
						IsShouldReturnHomeFromTF = false;
					}
					// While a privacy withdraw is in progress, the stack is left untouched so that
					// flow is not cut off.
					PrivacyNoticeWithdrawPage withdrawPage = FindPage(typeof(PrivacyNoticeWithdrawPage)) as PrivacyNoticeWithdrawPage;
					if (withdrawPage == null || !withdrawPage.IsBusy) {
						// Navigation only happens when Bluetooth is IDLE. In other Bluetooth
						// states only the overlay below is dismissed.
						if (mBLEManager.BLEManagerState == BLEManagerState.IDLE)
						{
							if (mBLEManager.LastConnectedWatch != null) {
								// A null watch makes BackToHomePage reuse any HomePage on the
								// stack. forcePop comes from the one-shot settings-page flag.
								BackToHomePage (null, () => { ShowBtDisconnectOverlayIfNeed(); }, IsDisconnectedForSettingsPage());
							} else {
								// With no last connected watch there is no home to return to, so
								// the first page is rebuilt.
								GoToFirstPage (false);
							}
						}
						// Any magnetic environment overlay from digital attention is removed from
						// whatever page is now on top.
						CurrentPage?.DisconnectDAMagneticEnvironmentOverlay();
					}
				}
				break;
			// The broadcast kinds simply return to the last connected watch.
			case KindOfConnection.MDMR_BROADCAST:
            case KindOfConnection.MDMR_ALONE:
				Log.Debug (string.Empty, "AppModel.OnDisconnectedWatch 3 | BLEManager.LastConnectedWatch={0}", mBLEManager.LastConnectedWatch);
				BackToHomePage (mBLEManager.LastConnectedWatch);
				break;
			// Peripheral links also show the get-time popup once the home page appears.
			case KindOfConnection.MTLK_1_PERIPHERAL:
			case KindOfConnection.MTLK_2_PERIPHERAL:
				Log.Debug (string.Empty, "AppModel.OnDisconnectedWatch 4 | BLEManager.LastConnectedWatch={0}", mBLEManager.LastConnectedWatch);
				BackToHomePage (mBLEManager.LastConnectedWatch, ShowGetTimeConnectPopup);
				break;
			case KindOfConnection.MUDMASTER_PARTNER:
				BackToHomePage (mBLEManager.LastConnectedWatch);
				break;
			case KindOfConnection.MTGB_BUDDY:
				BackToHomePage (mBLEManager.LastConnectedWatch);
				break;
			case KindOfConnection.MTGB_WIZARD:
				BackToHomePage (mBLEManager.LastConnectedWatch);
				break;
			}
			// This resets to the neutral kind, so a later IDLE event is not handled again as a
			// disconnect of the old kind.
			mKindOfConnection = KindOfConnection.PAIRING_FALSE_EDIT_MODE;
		}

        /// <summary>
        /// Maps a background back to its theme family: an image selects QXSA8, a non-black box
        /// selects QXGV1, and black selects the default.
        /// </summary>
        private void OnBackgroundChangedHandler (View background)
		{
			// An Image background selects the QXSA8 family through GXW_56. For example, the grey
			// BoxView made for QXGV1 maps back through GWG_B1000.
			if (background is Image) {
				App.Model.ChangeTheme (WatchConstants.WatchModel.GXW_56);
			} else {
				if (background.BackgroundColor != Color.Black) {
					App.Model.ChangeTheme (WatchConstants.WatchModel.GWG_B1000);
				} else {
					// QR_7 falls into ChangeTheme's default branch, which gives the plain theme.
					App.Model.ChangeTheme (WatchConstants.WatchModel.QR_7);
				}
			}
		}

		public void SetWatchSettingMode()
		{
			// Does nothing when no watch is connecting.
			if (ConnectingWatch != null) {
				mBLEManager.SetWatchSettingMode (ConnectingWatch.Identifier);
			}
		}

		public void ClearWatchSettingMode()
		{
			// Only a warning is logged when the top page is not a HomePage. The mode is cleared in
			// every case.
			DordarioContentPage page = mNavigation.PageAt (mNavigation.CountPages - 1);
			if (!(page is HomePage)) {
				Log.Warn ("Other", "BLEManager.ClearWatchSettingMode was called by unexpected page");
			}
			mBLEManager.ClearWatchSettingMode ();
		}

		public void UpdateLastConnectedWatch(IWatch watch)
		{
			// Only RegisteredWatch instances can become the last connected watch. Other IWatch
			// values are ignored.
			if (watch is RegisteredWatch) {
				mBLEManager.LastConnectedWatch = (RegisteredWatch)watch;
			}
		}

		private void ShowBtOffPopup()
		{
			// The home page is reset to its default card before the popup covers it.
			ShowDefaultCard ();
			CurrentPage?.ShowBtOffPopup();
		}

		private void HideBtOffPopup()
		{
			CurrentPage?.HideBtOffPopup();
		}

		private void ShowBtRebootOverlay()
		{
			CurrentPage?.ShowBtRebootOverlay();
		}

		private void HideBtRebootOverlay()
		{
			CurrentPage?.HideBtRebootOverlay();
		}

		private void ShowLocationOffPopup()
		{
			CurrentPage?.ShowLocationOffPopup();
		}

		private void HideLocationOffPopup()
		{
			// Dismisses whatever alert is open on the current page, not only a location popup.
			CurrentPage?.DismissAlert();
		}
		private void ShowBtDisconnectOverlay()
		{
			CurrentPage?.ShowBtDisconnectOverlay();
		}

		private void HideBtDisconnectOverlay()
		{
			CurrentPage?.HideBtDisconnectOverlay();
		}

		private void ShowGetTimeConnectPopup()
		{
			CurrentPage?.ShowGetTimeConnectPopup();
		}
		/// <summary>
		/// Returns null when there is no current GarrezoAppPage.
		/// </summary>
		private Task ShowFindMePopup()
		{
			return CurrentPage?.ShowFindMePopup();
		}

		private void HideFindMePopup()
		{
			// Like HideLocationOffPopup, this dismisses any open alert.
			CurrentPage?.DismissAlert();
		}

		public void ShowBluetoothOffPopupIfNeed()
		{
			// Bluetooth off takes priority. The other overlays are hidden before its popup is
			// shown.
			var needShow = mBLEManager.BLEManagerState == BLEManagerState.NOT_ENABLED;
			if (needShow) {
				HideLocationOffPopup ();
				HideBtRebootOverlay ();
				HideBtDisconnectOverlay ();
				ShowBtOffPopup ();
			} else {
				HideBtOffPopup ();
				// When Bluetooth is on, the location check decides what to show next.
				ShowLocationOffPopupIfNeed ();
			}
		}

		public bool ShowBluetoothRebootPopupIfNeed()
		{
			// Returns whether the reboot overlay was shown. The location popup is left alone when
			// no reboot is in progress.
			var needShow = mBLEManager.BLEManagerState == BLEManagerState.RESETTING;
			if (needShow) {
				HideLocationOffPopup ();
				HideBtOffPopup ();
				HideBtDisconnectOverlay ();
				ShowBtRebootOverlay ();
			} else {
				HideBtRebootOverlay ();
			}
			return needShow;
		}

		public bool ShowLocationOffPopupIfNeed()
		{
			// Uses the same three-part condition as the Bluetooth and location event handlers.
			var needShow = mBLEManager.BLEManagerState == BLEManagerState.IDLE && mLocationManager.LocationManagerState == LocationManagerState.NOT_ENABLED && mLocationManager.IsNeedLocationEnabledForScan;
			if (needShow) {
				HideBtRebootOverlay ();
				HideBtOffPopup ();
				HideBtDisconnectOverlay ();
				ShowLocationOffPopup ();
			} else {
				HideLocationOffPopup ();
			}
			return needShow;
		}

		public bool ShowBtDisconnectOverlayIfNeed()
		{
			// Shows the disconnect overlay whenever Bluetooth is IDLE, and hides it otherwise.
			var needShow = mBLEManager.BLEManagerState == BLEManagerState.IDLE;
			if (needShow) {
				HideLocationOffPopup ();
				HideBtOffPopup ();
				HideBtRebootOverlay ();
				ShowBtDisconnectOverlay ();
			} else {
				HideBtDisconnectOverlay ();
			}
			return needShow;
		}

		public void ShowTimeAdjustmentSynchronizingOverlay()
		{
			CurrentPage?.ShowTimeAdjustmentSynchronizingOverlay();
		}

		public void HideTimeAdjustmentSynchronizingOverlay()
		{
			CurrentPage?.HideTimeAdjustmentSynchronizingOverlay();
		}

		public void doTimeAdjustmentSynchronizing()
		{
			// The flag is set before forcing the sync, so SelfCheck and the MZ1 prompt stay quiet
			// while the time is being written.
			App.Model.IsSelfCheckSyncTime = true;
			IList<RegisteredWatch> registeredWatchList = mBLEManager.RegisteredWatches;
			foreach (RegisteredWatch registeredWatch in registeredWatchList)
			{
				// Models are matched by their enum names, so only MTG_B2000 and GWF_A1000 watches
				// are synced.
				if (registeredWatch.WatchModel.ToString().Equals ("MTG_B2000") || registeredWatch.WatchModel.ToString().Equals ("GWF_A1000")) {
                    mBLEManager.ForcedTimeAdjust(registeredWatch.Identifier);
				}
			}
		}
		
		public void SetReconnectionEnabled(bool enable)
		{
			// Passing true asks the manager to reconnect registered watches. Passing false cancels
			// that request.
			if (enable) {
				mBLEManager.RequestReconnectRegisteredWatches ();
			} else {
				mBLEManager.RequestCancelReconnectRegisteredWatches ();
			}
		}

		public static PrivacySetting PrivacySetting
		{
			get { return Library.Instance.PrivacySetting; }
		}

		/// <summary>
		/// There is a single slot. A second WritePrivacySetting before completion replaces the
		/// first callback, so only the latest is called.
		/// </summary>
		private Action<bool> mPrivacySettingFinished = null;

		public void WritePrivacySetting(PrivacySetting setting, Action<bool> finished = null)
		{
			mPrivacySettingFinished = finished;
			// The result arrives later through MLibrary_OnPrivacySettingCompleted, which hands it
			// to the stored callback.
			mLibrary.SetPrivacySetting (setting);
		}

		/// <summary>
		/// The callback is cleared before it is invoked, so it runs once and may register a new
		/// callback safely.
		/// </summary>
		private void MLibrary_OnPrivacySettingCompleted(object sender, OnPrivacySettingCompletedEventArgs e)
		{
			if (mPrivacySettingFinished != null) {
				var temp = mPrivacySettingFinished;
				mPrivacySettingFinished = null;
				temp.Invoke (e.Success);
			}
		}

		public void DeleteWatch(RegisteredWatch registeredWatch)
		{
			string identifier = registeredWatch.Identifier;
			// App-side info is removed before the registration itself is deleted.
			AppSettings.Instance.DeleteWatchInfo (identifier);
			registeredWatch.Delete ();
		}

		public void GoToHomePageAfterConnected(KindOfConnection aKindOfConnection, bool animated, PageTransitionAnimationCreator animCreator = null)
		{
			GarrezoAppPage page = CurrentPage;
			// A HomePage already on top is only refreshed. No page is pushed.
			if (page is HomePage)
			{
				IWatch watch;
				if (mBLEManager.ConnectingWatch != null) {
					watch = mBLEManager.ConnectingWatch;
				} else {
					watch = mBLEManager.LastConnectedWatch;
				}
				HomePage homePage = page as HomePage;
				homePage.UpdateView();
			}
			else
			{
				// In demo mode RemovePreviousPages returns before running this callback, so no
				// HomePage is pushed.
				RemovePreviousPages(() => {
					// Without a connecting watch, the last connected watch's home page is pushed.
					// It then removes background pages and shows the Bluetooth popup if needed.
					if (mBLEManager.ConnectingWatch == null) {
						ChangeTheme(mBLEManager.LastConnectedWatch.WatchModel);
						Navigation.Push(HomePage.Create(mBLEManager.LastConnectedWatch, false), CreateBackgroundView(), animated, animCreator, RemovePrevisousPageAndShowBtOFFPopupIfNeed, false);
					} else {
						ChangeTheme(mBLEManager.ConnectingWatch.WatchModel);
						// The HomePage is built in pairing mode only for a PAIRING_TRUE link.
						bool pairing = aKindOfConnection == KindOfConnection.PAIRING_TRUE;
                        // IDSA_720 with digital attention enabled starts the digital attention
                        // chain after the push. Other models only remove background pages.
                        if(mBLEManager.ConnectingWatch.WatchModel == DORDARIO_Lib.WatchConstants.WatchModel.IDSA_720 && AppSettings.Instance.DordarioMenuDigitalAttentionEnabled) {
                            Navigation.Push(HomePage.Create(mBLEManager.ConnectingWatch, pairing), 
                                            CreateBackgroundView(), 
                                            animated, 
                                            animCreator, 
                                            RemovePrevisousPageAndShowDigitalAttentionIfNeed,
                                            false);
                        }
                        else {
                            Navigation.Push(HomePage.Create(mBLEManager.ConnectingWatch, pairing), 
                                            CreateBackgroundView(), 
                                            animated, 
                                            animCreator, 
                                            Navigation.RemoveAllBackgroundPages,
                                            false);
                        }
					}
				});
			}
		}

		private void RemovePrevisousPageAndShowBtOFFPopupIfNeed()
		{
			// Removes the pages under the new top page first, then checks Bluetooth.
			Navigation.RemoveAllBackgroundPages ();
			ShowBluetoothOffPopupIfNeed ();
		}

        private void RemovePrevisousPageAndShowDigitalAttentionIfNeed() {
			Navigation.RemoveAllBackgroundPages ();
			// This runs once per connection. The flag is set again on every IDLE event.
			if (mBLEManager.ConnectionState == ConnectionState.CONNECTED && App.ProcessDigitalAttentionNextConnected) {
				App.ProcessDigitalAttentionNextConnected = false;
				// A new checker is built for the connected watch on each run of the chain.
				mDigitalAttention = new DigitalAttention(mBLEManager.ConnectingWatch.Identifier);
				ProcessAlgorithm1();
			}
		}

		/// <summary>
		/// Digital attention runs as a chain of steps: battery, then solar cell, then magnetic
		/// field. The next step is queued before an overlay is shown, and it runs when the overlay
		/// is closed, through SetToCloseChargeWarning or NotifyDAContactSupportOverlayClose. When
		/// no overlay is needed it runs at once.
		/// </summary>
		private void ProcessAlgorithm1()
		{
			// TYPE_B is checked before TYPE_A, so when both are present the overlay with the
			// support-center button is shown.
			mDigitalAttentionResult = mDigitalAttention.CheckBattery();
			mNextDigitalAttentionAlgorithm = ProcessAlgorithm2;
			if (mDigitalAttentionResult.DisplayTypeSet.Contains(DigitalAttentionDisplayType.TYPE_B))
			{
				ShowDAChargingOverlay(true, false);
			}
			else if (mDigitalAttentionResult.DisplayTypeSet.Contains(DigitalAttentionDisplayType.TYPE_A))
			{
				ShowDAChargingOverlay(false, false);
			}
			else
			{
				ProcessNextAlgorithm();
			}
		}

		private void ProcessNextAlgorithm()
		{
			// Null-safe, so a close before any chain has started does nothing.
			mNextDigitalAttentionAlgorithm?.Invoke();
		}

		public void SetToCloseChargeWarning()
		{
			// The user's choice is recorded on the current result before the chain moves on.
			mDigitalAttentionResult?.SetToCloseChargeWarning();
			ProcessNextAlgorithm();
		}

		public void SetToShowSupportCenter()
		{
			// Both results are recorded and then cleared. The digital attention chain does not
			// advance here.
			mDigitalAttentionResult?.SetToShowSupportCenter();
			mDigitalAttentionResult = null;
            selfCheckResult?.SetToShowSupportCenter();
            selfCheckResult = null;
		}

        public void SetToCloseMagneticField()
        {
            // Mirrors SetToShowSupportCenter, recording the close choice instead.
            mDigitalAttentionResult?.SetToCloseMagneticField();
            mDigitalAttentionResult = null;
            selfCheckResult?.SetToCloseMagneticField();
            selfCheckResult = null;
        }

        public void NotifyDAContactSupportOverlayClose()
		{
			// Advances the chain without recording a choice.
			ProcessNextAlgorithm();
		}

		private void ProcessAlgorithm2()
		{
			mDigitalAttentionResult = mDigitalAttention.CheckSolarCell();
			mNextDigitalAttentionAlgorithm = ProcessAlgorithm3;
			if (mDigitalAttentionResult.DisplayTypeSet.Contains(DigitalAttentionDisplayType.TYPE_B))
			{
				// Solar TYPE_B passes true for the solar-cell flag. TYPE_A passes false for both
				// flags.
				ShowDAChargingOverlay(true, true);
			}
			else if (mDigitalAttentionResult.DisplayTypeSet.Contains(DigitalAttentionDisplayType.TYPE_A))
			{
				ShowDAChargingOverlay(false, false);
			}
			else
			{
				ProcessNextAlgorithm();
			}
		}

		/// <summary>
		/// This is the last step, so no next step is queued.
		/// </summary>
		private void ProcessAlgorithm3()
		{
			// Only TYPE_C shows an overlay here. Any other result ends the chain silently.
			mDigitalAttentionResult = mDigitalAttention.CheckMagneticField();
			if (mDigitalAttentionResult.DisplayTypeSet.Contains(DigitalAttentionDisplayType.TYPE_C))
			{
				ShowDAMagneticEnvironmentOverlay();
			}
		}

		private void ShowDAChargingOverlay(bool isSupportCenterButton, bool isSupportCenterSolarCell)
		{
			CurrentPage?.ShowDAChargingOverlay(isSupportCenterButton, isSupportCenterSolarCell);
		}

		private void ShowDAMagneticEnvironmentOverlay()
		{
			CurrentPage?.ShowDAMagneticEnvironmentOverlay();
		}

        /// <summary>
        /// 自己診断アルゴリズムを実行する
        /// </summary>
		private void SelfCheck()
        {
            // Runs only for a real, connected GWF_A1000, and not while a forced time sync is in
            // progress.
            if (!App.Model.IsDemoMode && mBLEManager.ConnectionState == ConnectionState.CONNECTED)
            {
                // When CONNECTED the manager has a connecting watch, which this method reads
                // throughout.
                if(mBLEManager.ConnectingWatch.WatchModel != WatchConstants.WatchModel.GWF_A1000)
                {
                    return;
                }

                if (App.Model.IsSelfCheckSyncTime)
                {
                    return;
                }

                // Each run sends a start action and a silent-communication action before any
                // check.
                AdobeAnalytics.AdobeMobileAnalytics analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
                analytics.TrackAction(AdobeAnalytics.AdobeTrackAction.SelfCheck_Start, new Dictionary<string, string>());

                Dictionary<string, string> data = new Dictionary<string, string>();
                data.Add("communication_reason", "SELF CHECK");
                analytics.TrackAction(AdobeAnalytics.AdobeTrackAction.AppToSilentCommunicationToA1, data);

                // A new checker is created per run for the connected watch.
                DORDARIO_Lib.SelfCheck selfCheck = new DORDARIO_Lib.SelfCheck(mBLEManager.ConnectingWatch.Identifier);

                List<AppSettings.SelfCheckLogHistory> selfCheckLogHistories = new List<AppSettings.SelfCheckLogHistory>();

                var timeAdjustStatus = false;
                var batteryStatusLevelA = false;
                var batteryStatusLevelB = false;
                var solarStatusLevelA = false;
                var solarStatusLevelB = false;
                var handsStatusLevelA = false;
                var handsStatusLevelB = false;

                // A difference between home-city time and watch time counts as a time-adjust
                // finding and gets its own log entry.
                var hadDifferencesBetweenHomeCityTimeAndWatchTime = mBLEManager.IsDifferentWatchTimeState(mBLEManager.ConnectingWatch.Identifier);
                // 時刻ズレ
                if (hadDifferencesBetweenHomeCityTimeAndWatchTime)
                {
                    timeAdjustStatus = true;
                    AppSettings.SelfCheckLogHistory addData = new AppSettings.SelfCheckLogHistory
                    {
                        DateTime = DORDARIO_Lib.BLEManager.Instance.ConnectingWatch.HTCityTimeInfo.DateTime,
                        Type = AppSettings.SelfCheckLogHistory.DisplayType.TimeAdjust
                    };
                    selfCheckLogHistories.Add(addData);
                }

                // Level B records the support-center choice on the result. Level A records the
                // close-charge choice.
                var batteryResult = selfCheck.CheckBattery();
                // Two or more display types mean level B, which shows support-center guidance.
                // Exactly one means level A.
                if(batteryResult.DisplayTypeSet.Count >= 2)
                {
                    batteryStatusLevelB = true;
                    batteryResult.SetToShowSupportCenter();
                    AppSettings.SelfCheckLogHistory addData = new AppSettings.SelfCheckLogHistory
                    {
                        DateTime = DORDARIO_Lib.BLEManager.Instance.ConnectingWatch.HTCityTimeInfo.DateTime,
                        Type = AppSettings.SelfCheckLogHistory.DisplayType.PossibilityOfBatteryB
                    };
                    selfCheckLogHistories.Add(addData);
                }
                else if(batteryResult.DisplayTypeSet.Count >= 1)
                {
                    batteryStatusLevelA = true;
                    batteryResult.SetToCloseChargeWarning();
                    AppSettings.SelfCheckLogHistory addData = new AppSettings.SelfCheckLogHistory
                    {
                        DateTime = DORDARIO_Lib.BLEManager.Instance.ConnectingWatch.HTCityTimeInfo.DateTime,
                        Type = AppSettings.SelfCheckLogHistory.DisplayType.PossibilityOfBatteryA
                    };
                    selfCheckLogHistories.Add(addData);
                }

                // Solar findings are logged with the same battery A and B entry types.
                var solarCellResult = selfCheck.CheckSolarCell();
                if(solarCellResult.DisplayTypeSet.Count >= 2)
                {
                    solarStatusLevelB = true;
                    solarCellResult.SetToShowSupportCenter();
                    AppSettings.SelfCheckLogHistory addData = new AppSettings.SelfCheckLogHistory
                    {
                        DateTime = DORDARIO_Lib.BLEManager.Instance.ConnectingWatch.HTCityTimeInfo.DateTime,
                        Type = AppSettings.SelfCheckLogHistory.DisplayType.PossibilityOfBatteryB
                    };
                    selfCheckLogHistories.Add(addData);
                }
                else if(solarCellResult.DisplayTypeSet.Count >= 1)
                {
                    solarStatusLevelA = true;
                    solarCellResult.SetToCloseChargeWarning();
                    AppSettings.SelfCheckLogHistory addData = new AppSettings.SelfCheckLogHistory
                    {
                        DateTime = DORDARIO_Lib.BLEManager.Instance.ConnectingWatch.HTCityTimeInfo.DateTime,
                        Type = AppSettings.SelfCheckLogHistory.DisplayType.PossibilityOfBatteryA
                    };
                    selfCheckLogHistories.Add(addData);
                }

                // The magnetic result is kept in selfCheckResult. Level A records the close choice
                // here, and level B leaves the choice to the overlay.
                selfCheckResult = selfCheck.CheckMagneticField();
                if(selfCheckResult.DisplayTypeSet.Count >= 2)
                {
                    handsStatusLevelB = true;
                    AppSettings.SelfCheckLogHistory addData = new AppSettings.SelfCheckLogHistory
                    {
                        DateTime = DORDARIO_Lib.BLEManager.Instance.ConnectingWatch.HTCityTimeInfo.DateTime,
                        Type = AppSettings.SelfCheckLogHistory.DisplayType.PossibilityOfMagneticInfluenceB
                    };
                    selfCheckLogHistories.Add(addData);
                }
                else if(selfCheckResult.DisplayTypeSet.Count >= 1)
                {
                    handsStatusLevelA = true;
                    selfCheckResult.SetToCloseMagneticField();
                    AppSettings.SelfCheckLogHistory addData = new AppSettings.SelfCheckLogHistory
                    {
                        DateTime = DORDARIO_Lib.BLEManager.Instance.ConnectingWatch.HTCityTimeInfo.DateTime,
                        Type = AppSettings.SelfCheckLogHistory.DisplayType.PossibilityOfMagneticInfluenceA
                    };
                    selfCheckLogHistories.Add(addData);
                }

                // The previous log is read before the new one is added. The repeat-magnetic
                // decision therefore reflects only the earlier run.
                var lastSelfCheck = AppSettings.Instance.GetLastSelfCheck(mBLEManager.ConnectingWatch.Identifier, false);
                // Only a level-A magnetic entry in the previous log sets this flag.
                var tryMagneticField = false;
                if(lastSelfCheck != null)
                {
                    foreach(var history in lastSelfCheck.Histories)
                    {
                        if(history.Type == AppSettings.SelfCheckLogHistory.DisplayType.PossibilityOfMagneticInfluenceA)
                        {
                            tryMagneticField = true;
                        }
                    }
                }

                // A log entry is added on every run, even when no finding was collected.
                AppSettings.Instance.AddSelfCheckLog(mBLEManager.ConnectingWatch.Identifier, DORDARIO_Lib.BLEManager.Instance.ConnectingWatch.HTCityTimeInfo.DateTime, AppSettings.SelfCheckLog.CheckType.Auto, selfCheckLogHistories, selfCheck.Algorithm3FlagIsA);

                // When the status card of the QXUS9 home page is showing, it reloads the last log
                // so the new entry appears.
                var homePage = CurrentPage as HomePageQXUS9;
                if (homePage != null)
                {
                    if (homePage.CardNavigation.CurrentCard is HomeStatusCardQXUS9)
                    {
                        ((HomeStatusCardQXUS9)homePage.CardNavigation.CurrentCard).getLastSelfCheckLog();
                    }
                }
                var selfCheck11 = new AdobeAnalytics.SelfCheck
                {
                    TimeAjustStatus = timeAdjustStatus,
                    BattelyStatus = batteryStatusLevelA || batteryStatusLevelB,
                    SolarStatus = solarStatusLevelA || solarStatusLevelB,
                    HandStatus = handsStatusLevelA || handsStatusLevelB,
                    WatchStatus = false
            };
                // The overall watch status is true when any one of the four findings is present.
                selfCheck11.WatchStatus = selfCheck11.TimeAjustStatus || selfCheck11.BattelyStatus || selfCheck11.SolarStatus || selfCheck11.HandStatus;
                analytics.ActionSelfChackResult(selfCheck11);
                // * Magnetic Field
                if (handsStatusLevelA)
                {
                    // If the previous run already reported level-A magnetism, the overlay is shown
                    // with false.
                    CurrentPage?.ShowDAMagneticSelfCheckEnvironmentOverlay(!tryMagneticField);
                }
                // Several overlays may be requested in one run. For example, battery level A plus
                // a time difference shows the charging overlay and then the time-adjust dialog.
                if (handsStatusLevelB)
                {
                    CurrentPage?.ShowDAMagneticSelfCheckEnvironmentOverlay(false);
                }
                // * Low Battery
                if (batteryStatusLevelA)
                {
                    CurrentPage?.ShowDAChargingSelfCheckOverlay(false, false, true);
                }
                if (batteryStatusLevelB)
                {
                    CurrentPage?.ShowDAChargingSelfCheckOverlay(true, false, true);
                }
                // * Solar
                if (solarStatusLevelA)
                {
                    CurrentPage?.ShowDAChargingSelfCheckOverlay2(false, false, true);
                }
                if (solarStatusLevelB)
                {
                    CurrentPage?.ShowDAChargingSelfCheckOverlay2(true, false, true);
                }
                // * Time Adjustment
                if (timeAdjustStatus)
                {
                    Xamarin.Forms.DependencyService.Get<IDependencyUtils>().ShowSelfCheckTimeAdjustmentFailedDialog();
                }
            }
		}

        private void ShowTimeAdjustForMZ1()
        {
            if (!App.Model.IsDemoMode && mBLEManager.ConnectionState == ConnectionState.CONNECTED)
            {
                // Only a connected GW_A1100 outside demo mode gets this prompt.
                if (mBLEManager.ConnectingWatch.WatchModel != WatchConstants.WatchModel.GW_A1100)
                {
                    return;
                }

                var timeAdjustStatus = false;
                var hadDifferencesBetweenHomeCityTimeAndWatchTime = mBLEManager.IsDifferentWatchTimeState(mBLEManager.ConnectingWatch.Identifier);
                // 時刻ズレ
                if (hadDifferencesBetweenHomeCityTimeAndWatchTime)
                {
                    timeAdjustStatus = true;
                }

                if (timeAdjustStatus)
                {
                    // A forced sync in progress suppresses the dialog, even though a time
                    // difference was found.
                    if (App.Model.IsSelfCheckSyncTime)
                    {
                        return;
                    }
                    Xamarin.Forms.DependencyService.Get<IDependencyUtils>().ShowSelfCheckTimeAdjustmentFailedDialog();
                }
            }
        }

		public void SetSelfCheckResult(DORDARIO_Lib.SelfCheckResult result)
		{
			// Stores a result from elsewhere, so SetToShowSupportCenter or SetToCloseMagneticField
			// can record the user's choice on it.
			selfCheckResult = result;
		}
		public void BackToHomePageIsConnected() {
			// When connected, only the top page is popped. Otherwise the full BackToHomePage
			// search runs.
			if (IsConnected) {
				Navigation.Pop ();
			} else {
				BackToHomePage ();
			}
		}

		/// <summary>
		/// Reuses an existing HomePage when it shows the same watch, or when no watch is given.
		/// Otherwise a new one is inserted at that page's position, or at the bottom, and the stack
		/// pops to it. With no watch and no last-connected watch, nothing happens.
		/// </summary>
		public void BackToHomePage(IWatch watch = null, Action homeAppearedTask = null, bool forcePop = false)
		{
			// A HomePage already on top is refreshed in place, whatever watch was passed.
			HomePage homePage = CurrentPage as HomePage;

            if (homePage == null) {
				homePage = FindHomePage();
				if (homePage == null) {
					if (watch == null) {
						// With no HomePage on the stack, a missing watch falls back to the last
						// connected one.
						watch = mBLEManager.LastConnectedWatch;
					}
					if (watch != null) {
						ChangeTheme(watch.WatchModel);
						HomePage homePageNew = HomePage.Create(watch, false);
						// The new HomePage is inserted at the bottom, so the pop removes every
						// page above it.
						Navigation.InsertPage(homePageNew, 0, CreateBackgroundView());
						Navigation.PopTo(homePageNew, false, null, homeAppearedTask, forcePop);
					}
				} else {
					if (watch == null) {
						// For the same watch, or no watch, the existing HomePage is reused and
						// refreshed when it appears.
						Navigation.PopTo(homePage, false, null, () => { homePage.UpdateView(); homeAppearedTask?.Invoke(); }, forcePop);
					} else if (homePage.Watch.Identifier == watch.Identifier) {
						Navigation.PopTo(homePage, false, null, () => { homePage.UpdateView(); homeAppearedTask?.Invoke(); }, forcePop);
					} else {
						// For another watch, a new HomePage takes the old one's index. The old one
						// ends up above it and is popped away.
						uint index = (uint)Navigation.PageIndex(homePage);
						ChangeTheme(watch.WatchModel);
						HomePage newHomePage = HomePage.Create(watch, false);
						Navigation.InsertPage(newHomePage, index, CreateBackgroundView());
						Navigation.PopTo(newHomePage, false, null, homeAppearedTask, forcePop);
					}
		        }
			}
			else {
			    homePage.UpdateView();
				homeAppearedTask?.Invoke();
			}
		}

        // ChangeMainHomePageByClickSteptrackPushのみが適用ルール
        // ※処理を修正する場合はApp.GoToFirstPageとmain-ios.cs / main-android.csの処理をチェックして下さい。
        public void GoToFirstPage(bool aForceFirstPage = false)
        {
			// The library is initialised and permissions requested before any first page is built.
			IDependencyUtils utils = Xamarin.Forms.DependencyService.Get<IDependencyUtils> ();
			utils.InitLibrary ();
			utils.RequestAppPermissions ();

            var connectionState = mBLEManager.ConnectionState;
            switch (connectionState)
            {
            // When disconnected, a pending step-track notification wins, then a mudmaster one.
            // Otherwise the last connected watch or ModelSelectPage is shown.
            case ConnectionState.Disconnected:
                // 定刻通知から起動時
                if (AppSettings.Instance.IsSteptrackStepCompleteNotificationClick && !"".Equals(AppSettings.Instance.SteptrackLastPushWatchIdentifier))
                {
                    var tmp = false;
                    DordarioContentPage page = null;
                    // FirstPageの状態を定刻通知のボタンを押した時点の状態に戻す
                    foreach (RegisteredWatch w in mBLEManager.RegisteredWatches)
                    {
                        if (w.Identifier.Equals(AppSettings.Instance.SteptrackLastPushWatchIdentifier))
                        {
                            ChangeTheme(w.WatchModel);
                            page = HomePage.Create(w, false);
                            Navigation.InsertPage(page, 0, CreateBackgroundView());
                            // The notified watch's home page is inserted at the bottom and popped
                            // to, and both notification settings are cleared.
                            Navigation.PopTo(page, false, null, ShowBluetoothOffPopupIfNeed, false);
                            AppSettings.Instance.SteptrackLastPushWatchIdentifier = "";
                            AppSettings.Instance.IsSteptrackStepCompleteNotificationClick = false;
                            tmp = true;
                            break;
                        }
                    }

                    // The notified watch is no longer registered, so the usual last-connected or
                    // model-select fallback is used.
                    if (!tmp)
                    {
                        // 該当する時計がいない場合はラストコネクト→なしの順で表示
                        if (mBLEManager.LastConnectedWatch != null)
                        {
                            ChangeTheme(mBLEManager.LastConnectedWatch.WatchModel);
                            page = HomePage.Create(mBLEManager.LastConnectedWatch, false);
                            Navigation.InsertPage(page, 0, CreateBackgroundView());
                        }
                        else
                        {
                            ChangeTheme(WatchConstants.WatchModel.QR_7);
                            page = new ModelSelectPage(false);
                            Navigation.InsertPage(page, 0, CreateBackgroundView());
                        }
                        Navigation.PopTo(page, false, null, ShowBluetoothOffPopupIfNeed, false);
                    }
                }
                else if (AppSettings.Instance.IsStepCompleteNotificationClick && !"".Equals(AppSettings.Instance.MudmasterLastPushWatchIdentifier))
                {
                    // For the mudmaster notification only the identifier is cleared. The click
                    // flag stays set.
                    var found = false;
                    DordarioContentPage page = null;
                    foreach (RegisteredWatch w in mBLEManager.RegisteredWatches)
                    {
                        if (w.Identifier.Equals(AppSettings.Instance.MudmasterLastPushWatchIdentifier))
                        {
                            ChangeTheme(w.WatchModel);
                            page = HomePage.Create(w, false);
                            Navigation.InsertPage(page, 0, CreateBackgroundView());
                            Navigation.PopTo(page, false, null, ShowBluetoothOffPopupIfNeed, false);
                            AppSettings.Instance.MudmasterLastPushWatchIdentifier = "";
                            found = true;
                            break;
                        }
                    }

                    if (!found)
                    {
                        if (mBLEManager.LastConnectedWatch != null)
                        {
                            ChangeTheme(mBLEManager.LastConnectedWatch.WatchModel);
                            page = HomePage.Create(mBLEManager.LastConnectedWatch, false);
                            Navigation.InsertPage(page, 0, CreateBackgroundView());
                        }
                        else
                        {
                            ChangeTheme(WatchConstants.WatchModel.QR_7);
                            page = new ModelSelectPage(false);
                            Navigation.InsertPage(page, 0, CreateBackgroundView());
                        }
                        Navigation.PopTo(page, false, null, ShowBluetoothOffPopupIfNeed, false);
                    }
                }
                else
                {
                    // No pending notification, so the last connected watch is preferred and
                    // ModelSelectPage is the fallback.
                    DordarioContentPage page = null;
					if (mBLEManager.LastConnectedWatch != null)
					{
						ChangeTheme(mBLEManager.LastConnectedWatch.WatchModel);
						page = HomePage.Create(mBLEManager.LastConnectedWatch, false);
						Navigation.InsertPage(page, 0, CreateBackgroundView());
					}
					else
					{
						ChangeTheme(WatchConstants.WatchModel.QR_7);
						page = new ModelSelectPage(false);
						Navigation.InsertPage(page, 0, CreateBackgroundView());
					}
					Navigation.PopTo(page, false, null, ShowBluetoothOffPopupIfNeed, false);
				}
				break;
            // The stored kind is reset as in OnConnectingToWatch, and a ConnectingPage is pushed
            // when a watch is connecting.
            case ConnectionState.CONNECTING:
				mKindOfConnection = KindOfConnection.PAIRING_FALSE_EDIT_MODE;
				if (mBLEManager.ConnectingWatch != null)
				{
					ChangeTheme(mBLEManager.ConnectingWatch.WatchModel);
					Navigation.Push(ConnectingPage.Create(mBLEManager.ConnectingWatch.WatchModel, mBLEManager.ConnectingWatch.NickName), CreateBackgroundView(), false, null, null, false);
				}
                break;
            case ConnectionState.CONNECTED:
                 {
                    // Any pending step-track or mudmaster notification is discarded while
                    // connected.
                    if (AppSettings.Instance.IsSteptrackStepCompleteNotificationClick)
                    {
                        AppSettings.Instance.SteptrackLastPushWatchIdentifier = "";
                        AppSettings.Instance.IsSteptrackStepCompleteNotificationClick = false;
                    }
                    if (AppSettings.Instance.IsStepCompleteNotificationClick)
                    {
                        AppSettings.Instance.MudmasterLastPushWatchIdentifier = "";
                    }
                    GarrezoAppPage page = null;
					// for Switch the application to other one during starting.
					Action removeActionAfterChangeWindow = () => { };
                    switch (mKindOfConnection)
                    {
                        case KindOfConnection.MDMR_MASTER:
                        case KindOfConnection.MDMR_SLAVE:
                        case KindOfConnection.CENTRAL_PERIPHERAL:
                        case KindOfConnection.MTLK_2_CENTRAL:
                        // Main-link kinds only get a new HomePage when forced. Otherwise the
                        // current stack stays.
                        if (aForceFirstPage)
                        {
                            ChangeTheme(mBLEManager.ConnectingWatch.WatchModel);
                            page = HomePage.Create(mBLEManager.ConnectingWatch, false);
                            // for Switch the application to other one during starting.
                            removeActionAfterChangeWindow += Navigation.RemoveAllBackgroundPages;
                        }
                        break;
                        case KindOfConnection.PAIRING_TRUE:
                        case KindOfConnection.PAIRING_FALSE:
                        {
                            ChangeTheme(mBLEManager.ConnectingWatch.WatchModel);
                            page = HomePage.Create(mBLEManager.ConnectingWatch, false);
                            // IDSA_720 runs the digital attention chain instead of the time-adjust
                            // push handling.
                            if(mBLEManager.ConnectingWatch.WatchModel == WatchConstants.WatchModel.IDSA_720) {
                                removeActionAfterChangeWindow += RemovePrevisousPageAndShowDigitalAttentionIfNeed;
                            }
                            else if (AppSettings.Instance.IsTimeAdjustmentNotificationClick) {
                                // The flag stops the end of this method from opening settings a
                                // second time.
                                IsRemovePagesWhenTimeAdjustmentPushClick = true;
                                removeActionAfterChangeWindow += RemovePagesWhenTimeAdjustmentPushClick;
                            }
                            else {
                                // for Switch the application to other one during starting.
                                removeActionAfterChangeWindow += Navigation.RemoveAllBackgroundPages;
                            }
                        }
						break;
						case KindOfConnection.MDMR_BROADCAST:
						{
							ChangeTheme(mBLEManager.ConnectingWatch.WatchModel);
							page = HomePage.Create(mBLEManager.ConnectingWatch, false);
							// for Switch the application to other one during starting.
							removeActionAfterChangeWindow += Navigation.RemoveAllBackgroundPages;
						}
                        break;
                        case KindOfConnection.MTLK_1_PERIPHERAL:
                        {
                            ChangeTheme(mBLEManager.ConnectingWatch.WatchModel);
                            page = HomePage.Create(mBLEManager.ConnectingWatch, false);
                            // for Switch the application to other one during starting.
                            removeActionAfterChangeWindow += Navigation.RemoveAllBackgroundPages;
                            // After the background pages are removed, the get-time popup is shown.
                            removeActionAfterChangeWindow += ShowGetTimeConnectPopup;
                        }
						break;
						// Find-me shows a ConnectingPage with the find-me popup on top, not a home
						// page.
						case KindOfConnection.FIND_ME:
						{
							ChangeTheme(mBLEManager.ConnectingWatch.WatchModel);
							page = ConnectingPage.Create(mBLEManager.ConnectingWatch.WatchModel, mBLEManager.ConnectingWatch.NickName);
							removeActionAfterChangeWindow += () => {ShowFindMePopup ();};
						}
						break;
                        // In a CONNECTED state this neutral kind has no first page, so it is
                        // rejected.
                        case KindOfConnection.PAIRING_FALSE_EDIT_MODE:
                        // UnsupportedOperationException
                            throw new InvalidOperationException();
                        default:
                        // UnsupportedOperationException
                        throw new InvalidOperationException();
                    }

                    // page stays null only for a main-link kind that was not forced. In that case
                    // nothing is pushed.
                    if (page != null) {
						Navigation.Push(page, CreateBackgroundView(), false, null, removeActionAfterChangeWindow, false);
					}
				}
				break;
            }

            // Models in this list never get the startup time-adjust prompt. A pending push click
            // is handled before the saved dialog flag.
            if ((!App.Model.IsDemoMode) && (mBLEManager != null && mBLEManager.LastConnectedWatch != null))
            {
				// The check uses the last connected watch, which may differ from the page just
				// shown.
				if ((mBLEManager.LastConnectedWatch.WatchModel == WatchConstants.WatchModel.GXW_56) ||  //計画再起動なし時刻調整機能の仕様変更
					(mBLEManager.LastConnectedWatch.WatchModel == WatchConstants.WatchModel.GST_B100) ||
					(mBLEManager.LastConnectedWatch.WatchModel == WatchConstants.WatchModel.GST_B300) ||
					(mBLEManager.LastConnectedWatch.WatchModel == WatchConstants.WatchModel.GWF_D1000) ||
					(mBLEManager.LastConnectedWatch.WatchModel == WatchConstants.WatchModel.GWF_D1000_56))
				{
					return;
				}
                else if (AppSettings.Instance.IsTimeAdjustmentNotificationClick)
                {
                    // When the pages are removed after the push,
                    // RemovePagesWhenTimeAdjustmentPushClick opens the settings instead, so it is
                    // not opened twice.
                    if (!IsRemovePagesWhenTimeAdjustmentPushClick) 
                    {
                        GotoSettingByClick();
                    }
                    AppSettings.Instance.IsTimeAdjustmentNotificationClick = false;
                    return;
                }
                else if (AppSettings.Instance.TimeAdjustmentDialogShouldShow)
                {
                    // A stored dialog request is shown on the push path once and then cleared.
                    ShowTimeAdjustmentDialog(true);
                    AppSettings.Instance.TimeAdjustmentDialogShouldShow = false;
                    return;
                }
                else
                {
                    //起動時のタイムアジャストメント実施ポップアップの起動①（条件にマッチしたらポップアップ出力されてtrueが返却）
                    ShowTimeAdjustmentDialog(false);
                }
            }
        }

        private void RemovePagesWhenTimeAdjustmentPushClick()
        {
            // The flag is checked inside the callback, so settings open once even if the callback
            // were run twice.
            Action action = () => {
                if (IsRemovePagesWhenTimeAdjustmentPushClick)
                {
                    GotoSettingByClick();
                    IsRemovePagesWhenTimeAdjustmentPushClick = false;
                }
            };
            Navigation.RemoveAllBackgroundPages(action);
        }

        public void ChangeMainHomePageByClickSteptrackPush()
        {
            // Does nothing unless a step-track notification click is pending and the model is
            // live.
            if (AppSettings.Instance.IsSteptrackStepCompleteNotificationClick && Navigation != null && mBLEManager != null)
            {
                var connectionState = mBLEManager.ConnectionState;
                switch (connectionState)
                {
                    // Only an IDLE state with a matching registered watch navigates. With no
                    // match, both settings stay set.
                    case ConnectionState.Disconnected:
                        {
							DordarioContentPage page = null;
                            foreach (RegisteredWatch w in mBLEManager.RegisteredWatches)
                            {
                                if (w.Identifier.Equals(AppSettings.Instance.SteptrackLastPushWatchIdentifier))
                                {
                                    ChangeTheme(w.WatchModel);
                                    page = HomePage.Create(w, false);
                                    Navigation.InsertPage(page, 0, CreateBackgroundView());
                                    Navigation.PopTo(page, false, null, ShowBluetoothOffPopupIfNeed, false);
                                    AppSettings.Instance.SteptrackLastPushWatchIdentifier = "";
                                    AppSettings.Instance.IsSteptrackStepCompleteNotificationClick = false;
                                    return;
                                }
                            }
                        }
                        break;
                    // While connecting or connected, the pending click is discarded without
                    // navigation.
                    case ConnectionState.CONNECTING:
                        AppSettings.Instance.SteptrackLastPushWatchIdentifier = "";
                        AppSettings.Instance.IsSteptrackStepCompleteNotificationClick = false;
                        break;
                    case ConnectionState.CONNECTED:
                        AppSettings.Instance.SteptrackLastPushWatchIdentifier = "";
                        AppSettings.Instance.IsSteptrackStepCompleteNotificationClick = false;
                        break;
                }
            }
            return;
        }

        public void ChangeMainHomePageByClickMudmasterPush()
        {
            if (AppSettings.Instance.IsStepCompleteNotificationClick && Navigation != null && mBLEManager != null)
            {
                var connectionState = mBLEManager.ConnectionState;
                switch (connectionState)
                {
                    case ConnectionState.Disconnected:
                        {
                            // On iOS, when the notification belongs to the last connected watch,
                            // only the step card is shown and the stack stays as it is.
                            if (Device.RuntimePlatform == Device.iOS
                                && mBLEManager.LastConnectedWatch.Identifier.Equals(AppSettings.Instance.MudmasterLastPushWatchIdentifier))
                            {
                                // This path needs a last connected watch to compare against. The
                                // step card opens on the current page.
                                App.Model.IsClickStepCompleteNotifycation = true;
                                ShowMudmasterStepCard();
                                AppSettings.Instance.IsStepCompleteNotificationClick = false;
                                AppSettings.Instance.MudmasterLastPushWatchIdentifier = "";
                                return;
                            }

                            DordarioContentPage page = null;
                            foreach (RegisteredWatch w in mBLEManager.RegisteredWatches)
                            {
                                if (w.Identifier.Equals(AppSettings.Instance.MudmasterLastPushWatchIdentifier))
                                {
                                    ChangeTheme(w.WatchModel);
                                    page = HomePage.Create(w, false);
                                    Navigation.InsertPage(page, 0, CreateBackgroundView());
                                    Navigation.PopTo(page, false, null, ShowBluetoothOffPopupIfNeed, false);
                                    AppSettings.Instance.MudmasterLastPushWatchIdentifier = "";
                                    return;
                                }
                            }
                        }
                        break;
                    case ConnectionState.CONNECTING:
                        AppSettings.Instance.MudmasterLastPushWatchIdentifier = "";
                        AppSettings.Instance.IsStepCompleteNotificationClick = false;
                        break;
                    case ConnectionState.CONNECTED:
                        // On iOS the step card opens only for the connected watch that was
                        // notified, and both settings are then cleared.
                        if (Device.RuntimePlatform == Device.iOS)
                        {
                            if (mBLEManager.ConnectingWatch.Identifier.Equals(AppSettings.Instance.MudmasterLastPushWatchIdentifier) && AppSettings.Instance.IsStepCompleteNotificationClick)
                            {
                                App.Model.IsClickStepCompleteNotifycation = true;
                                ShowMudmasterStepCard();
                            }
                            AppSettings.Instance.MudmasterLastPushWatchIdentifier = "";
                            AppSettings.Instance.IsStepCompleteNotificationClick = false;
                        }
                        else
                        {
                            // On other platforms the click flag is kept when the notification
                            // matches the connected watch, and only the identifier is cleared.
                            if (!mBLEManager.ConnectingWatch.Identifier.Equals(AppSettings.Instance.MudmasterLastPushWatchIdentifier))
                            {
                                AppSettings.Instance.IsStepCompleteNotificationClick = false;
                            }
                            AppSettings.Instance.MudmasterLastPushWatchIdentifier = "";
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Returns true only when the dialog was shown. It fires only when TimeAdjustmentIsOn is
        /// false and the local hour is 13 or later. The non-push path also needs a week since the
        /// stored date, and it evaluates both flags because it uses a non-short-circuit &amp;.
        /// </summary>
        public bool ShowTimeAdjustmentDialog(bool isFirstFromPush) {
            bool ret = false;
            // Reads the registered watches directly from the manager singleton.
            List<RegisteredWatch> registeredWatchList = BLEManager.Instance.RegisteredWatches;
            // With no registered watches, the stored date is cleared so the next registration
            // starts over.
            if (registeredWatchList.Count == 0) 
            {
                // With no registered watch the stored date is emptied and no dialog appears.
                AppSettings.Instance.TimeAdjustmentTimeForThai = "";
                return ret;
            }

            //接続した時計がADDを持っているかどうか
            var isAllRegisteredWatchNoHistories = TimeUtil.IsAllRegisteredWatchNoHistories(registeredWatchList);
            // When no registered watch has a history, nothing is shown and the stored date stays.
            if (isAllRegisteredWatchNoHistories)
            {
                return ret;
            }

            //タタのタイムアジャストのスイッチ情報
            var isTimeAdjustmentTimeSwitchOff = !(AppSettings.Instance.TimeAdjustmentIsOn);

            //Appが持っている前回時刻合わせ実施時刻情報
            string timeAdjustmentTimeForThai = AppSettings.Instance.TimeAdjustmentTimeForThai;

            //現在時刻
            /***
            ここで使用する現在時刻はスマホの時刻を取得しています。NOTE：スマホと時計が違う場合がある。
            スマートフォンから時計へ時刻を送る処理は「OnConnectedToWatch」で行います。
            ***/
            DateTime nowDate = DateTime.Now;

            // 毎回ポップアップ表示させない為に初回起動のみに時刻を記録している
            if ("".Equals(timeAdjustmentTimeForThai))
            {
                // The first call with an empty stored date only records today, in the fixed
                // yyyy/MM/dd en-US format, and shows nothing.
                AppSettings.Instance.TimeAdjustmentTimeForThai = nowDate.ToString("yyyy/MM/dd", new CultureInfo("en-US"));
                return ret;
            }

            //現在の時間
            var nowTimeHour = nowDate.Hour.ToString();

            // 前回保存した日付と1週間経っているか判定
            var isTimeAdjustmentWeekFromNow = TimeUtil.IsTimeAdjustmentWeekFromNow(timeAdjustmentTimeForThai, nowDate.Date);

            //1) 最後に時刻合わせを実施した日から 7 日以上経過しているか
            //3) 時刻合わせの設定がオフではないか
            //4) 現在時刻が 13:00 の場合

            // プッシュ通知が元のタイムアジャストメントポップアップ実施の①
            if (isFirstFromPush) 
            {
                // The push path skips the one-week rule and only checks the switch and the hour.
                if (isTimeAdjustmentTimeSwitchOff && int.Parse(nowTimeHour) >= 13)
                {
                    var isTimeAdjustmentNormal = TimeUtil.IsTimeAdjustmentNormal(nowDate, registeredWatchList);
                    IDependencyUtils utils = Xamarin.Forms.DependencyService.Get<IDependencyUtils>();
                    utils.ShowTimeAdjustmentCheckDialog(isTimeAdjustmentNormal);
                    // After showing the dialog, today's date becomes the start of the next
                    // week-long wait.
                    AppSettings.Instance.TimeAdjustmentTimeForThai = nowDate.ToString("yyyy/MM/dd", new CultureInfo("en-US"));
                    ret = true;
                }
            }
            // 通常のタイムアジャストメントポップアップ実施の①
            else 
            {
                // Both flags are always evaluated before the hour check.
                if (isTimeAdjustmentTimeSwitchOff & isTimeAdjustmentWeekFromNow && int.Parse(nowTimeHour) >= 13)
                {
                    var isTimeAdjustmentNormal = TimeUtil.IsTimeAdjustmentNormal(nowDate, registeredWatchList);
                    IDependencyUtils utils = Xamarin.Forms.DependencyService.Get<IDependencyUtils>();
                    utils.ShowTimeAdjustmentCheckDialog(isTimeAdjustmentNormal);
                    AppSettings.Instance.TimeAdjustmentTimeForThai = nowDate.ToString("yyyy/MM/dd", new CultureInfo("en-US"));
                    ret = true;
                }
            }

            return ret;
        }

        public void RemovePreviousPages(Action action = null) {

			// In demo mode the stack is kept, so escaping demo can pop back to the pages below.
			if (mLibrary.RunningMode == RunningMode.DEMO) {
				// Returning early also skips the callback, so a caller's follow-up step never runs
				// in demo mode.
				return;
			}

			Navigation.RemoveAllBackgroundPages (action);
		}

		private void BackToFirstPageForBtOffPopup()
		{
			// Demo mode is left first, without popping, so the page search below sees the real
			// stack.
			EscapeDemoMode (false);
			// The first page is the HomePage when any watch is registered, otherwise
			// ModelSelectPage. If neither is on the stack, the first page is rebuilt.
			Type pageType = (mBLEManager.RegisteredWatches.Count > 0) ? typeof(HomePage) : typeof(ModelSelectPage);
			GarrezoAppPage page = FindPageRev (pageType);
			if (page == null) {
				GoToFirstPage(false);
				return;
			}

			// A single page cannot be popped to, so a HomePage is only refreshed before the
			// Bluetooth check.
			if (Navigation.CountPages == 1) {
                // use immobilize. 
                if (page is HomePage) {
                    HomePage homePage = page as HomePage;
                    homePage.UpdateView();
                }
                ShowBluetoothOffPopupIfNeed ();
			} else {
				Navigation.PopTo (page, false, null, ShowBluetoothOffPopupIfNeed, false);
			}
		}

		/// <summary>
		/// Creates the home page, preferring the watch from a pending step-count notification and
		/// then the connected watch. It then falls back to the last connected watch, or to the
		/// first registered watch when that one is gone.
		/// </summary>
		private HomePage NewHomePage(bool isNewWatch)
		{
			// A pending step-track click picks the notified watch and clears both settings. A
			// mudmaster click clears only its identifier.
			if (AppSettings.Instance.IsSteptrackStepCompleteNotificationClick)
			{
				foreach (RegisteredWatch w in mBLEManager.RegisteredWatches)
				{
					if (w.Identifier.Equals(AppSettings.Instance.SteptrackLastPushWatchIdentifier))
					{
						AppSettings.Instance.SteptrackLastPushWatchIdentifier = "";
						AppSettings.Instance.IsSteptrackStepCompleteNotificationClick = false;
						return HomePage.Create(w, false);
					}
				}

				if (mBLEManager.ConnectionState == ConnectionState.CONNECTED)
				{
					return HomePage.Create(mBLEManager.ConnectingWatch, isNewWatch);
				}
				else
				{
					// This fallback needs a last connected watch and at least one registered
					// watch.
					string identifier = mBLEManager.LastConnectedWatch.Identifier;
					RegisteredWatch lastWatch = mBLEManager.RegisteredWatches.Find(w => w.Identifier == identifier);
					// For example, if the last connected watch was deleted, RegisteredWatches[0]
					// is used instead.
					RegisteredWatch watch = (lastWatch != null) ? lastWatch : mBLEManager.RegisteredWatches [0];
					return HomePage.Create(watch, false);
				}
			}
			else if (AppSettings.Instance.IsStepCompleteNotificationClick)
			{
				foreach (RegisteredWatch w in mBLEManager.RegisteredWatches)
				{
					if (w.Identifier.Equals(AppSettings.Instance.MudmasterLastPushWatchIdentifier))
					{
						AppSettings.Instance.MudmasterLastPushWatchIdentifier = "";
						return HomePage.Create(w, false);
					}
				}

				if (mBLEManager.ConnectionState == ConnectionState.CONNECTED)
				{
					return HomePage.Create(mBLEManager.ConnectingWatch, isNewWatch);
				}
				else
				{
					string identifier = mBLEManager.LastConnectedWatch.Identifier;
					RegisteredWatch lastWatch = mBLEManager.RegisteredWatches.Find(w => w.Identifier == identifier);
					RegisteredWatch watch = (lastWatch != null) ? lastWatch : mBLEManager.RegisteredWatches [0];
					return HomePage.Create(watch, false);
				}
			}
			else
			{
				if (mBLEManager.ConnectionState == ConnectionState.CONNECTED)
				{
					return HomePage.Create(mBLEManager.ConnectingWatch, isNewWatch);
				}
				else
				{
					string identifier = mBLEManager.LastConnectedWatch.Identifier;
					RegisteredWatch lastWatch = mBLEManager.RegisteredWatches.Find(w => w.Identifier == identifier);
					RegisteredWatch watch = (lastWatch != null) ? lastWatch : mBLEManager.RegisteredWatches [0];
					return HomePage.Create(watch, false);
				}
			}
		}

		public bool ExistsHomePage()
		{
			return FindHomePage() != null;
		}

		/// <summary>
		/// Searches from the bottom and returns the lowest HomePage. Subclasses match through the
		/// is test.
		/// </summary>
		private HomePage FindHomePage()
		{
			for (int i = 0; i < Navigation.CountPages; ++i) {
				DordarioContentPage page = Navigation.PageAt (i);
				if (page is HomePage) {
					return page as HomePage;
				}
			}
			return null;
		}

		/// <summary>
		/// Searches from the top of the stack and matches only subclasses, not the exact type.
		/// FindPageRev searches from the bottom and matches the exact type as well.
		/// </summary>
		public GarrezoAppPage FindPage(Type typeOfPage)
		{
			for (int i = Navigation.CountPages - 1; i >= 0; --i) {
				DordarioContentPage page = Navigation.PageAt (i);
				// For example, FindPage(typeof(HomePage)) finds a HomePageQXGX7 but never a plain
				// HomePage.
				if (page.GetType().GetTypeInfo().IsSubclassOf(typeOfPage)) {
					return page as GarrezoAppPage;
				}
			}
			return null;
		}

		public GarrezoAppPage FindPageRev(Type typeOfPage)
		{
			for (int i = 0; i < Navigation.CountPages; ++i) {
				DordarioContentPage page = Navigation.PageAt (i);
				// Accepts the exact type or any subclass, and returns the lowest match.
				bool sameClass = page.GetType ().Equals (typeOfPage);
				bool sameSuperClass = page.GetType ().GetTypeInfo ().IsSubclassOf(typeOfPage);
				if (sameClass || sameSuperClass) {
					return page as GarrezoAppPage;
				}
			}
			return null;
		}

		/// <summary>
		/// Static so that pages can call it before App.Model exists. Without a model it gives the
		/// black default.
		/// </summary>
		public static View CreateBackgroundView()
		{
			AppModel app = App.Model;
			DordarioTheme theme = (app != null) ? app.AppTheme () : null;
            View result = null;
			// QXSA8 uses a stretched, opaque image resource. QXGV1 uses a grey box, and anything
			// else, null included, uses black.
			if (theme is AppThemeQXSA8) {
                Image image = new Image();
                image.Source = "qx_sa8_basicbg";
                image.Aspect = Aspect.Fill;
                image.Opacity = 1;
                result = image;
			} else if (theme is AppThemeQXGV1) {
				BoxView boxView = new BoxView ();
				boxView.BackgroundColor = Color.FromRgb (222,222,222);
				result = boxView;
			} else {
				BoxView boxView = new BoxView ();
				boxView.BackgroundColor = Color.Black;
				result = boxView;
			}
			return result;
		}

		private void ShowDefaultCard()
		{
			// Does nothing unless a HomePage is on top.
			HomePage homePage = CurrentPage as HomePage;
			if (homePage != null) {
				homePage.ShowDefaultCard ();
			}
		}

		private void ShowMudmasterStepCard()
		{
			// Same top-page rule as ShowDefaultCard.
			HomePage homePage = CurrentPage as HomePage;
			if (homePage != null) {
				homePage.ShowMudmasterStepCard();
			}
		}

		public INativeAppInterface NativeAppInterface
		{
			get { return mNativeAppInterface; }
			// Each non-null value subscribes once, and Dispose removes that subscription.
			set {
				mNativeAppInterface = value;
				if (mNativeAppInterface != null) {
					mNativeAppInterface.AppEventHandler += MNativeAppInterface_AppEventHandler;
				}
			}
		}

		private void MNativeAppInterface_AppEventHandler (NativeAppEvent eventId, System.EventArgs eventArgs)
		{
			// The demo escape button, tapped while the app is interactive, ends demo mode.
			if (eventId == NativeAppEvent.DemoEscapeButtonClick && mNavigation.IsUserInteractionEnable) {
				EscapeDemoMode (true);
			}
		}

		/// <summary>
		/// Demo data is reset on every entry. The stamp sits at 0,0 with a minimum date, and the
		/// location point is dated in the previous year.
		/// </summary>
		public bool RequestDemoMode(WatchConstants.WatchModel model)
		{
			// Already in demo: returns true without resetting demo data or pushing a page.
			if (mLibrary.RunningMode == RunningMode.DEMO) {
				return true;
			}
			// The running mode is only switched from NORMAL. Other modes continue without a
			// switch.
			if (mLibrary.RunningMode == RunningMode.NORMAL) {
				mLibrary.SetRunningMode (RunningMode.DEMO, model);
			}
			GTSManager.Instance.StartUpdate ();							// Start UpdateRemainingTime of GTS Promotion

			mLastMissionStampForDemo.Valid = true;
			mLastMissionStampForDemo.Latitude = 0;
			mLastMissionStampForDemo.Longitude = 0;
			mLastMissionStampForDemo.DateTime = System.DateTime.MinValue;
			mLastMissionStampForDemo.UnknownCount = 0;

			mLastLocationPointForDemo = new AppSettings.LocationPoint();
			mLastLocationPointForDemo.DateTime = new System.DateTime (System.DateTime.Now.Year - 1, 11, 5, 12, 16, 0);
			mLastLocationPointForDemo.Latitude = 47.573055555555555;
			mLastLocationPointForDemo.Longitude = 7.5770277777777775;

			App.Model.ChangeTheme(model);
			// The demo HomePage is pushed on top of the stack, so escaping later can pop back
			// below it.
			Navigation.Push(NewHomePage(true), CreateBackgroundView(), true, null, null, false);

			if (NativeAppInterface != null) {
				NativeAppInterface.HandleCommand (NativeAppCommand.StartDemoEscapeButton, null);
			}

			// Every path returns true.
			return true;
		}

		public void EscapeDemoMode(bool popPage = true)
		{
			// Normal mode returns at once, so neither pages nor the native button are touched.
			if (mLibrary.RunningMode == RunningMode.NORMAL) {
				return;
			}

			if (mLibrary.RunningMode == RunningMode.DEMO) {
				mLibrary.ResetRunningMode ();
			}

			// Pops to the page just below the topmost HomePage, which is the page that was open
			// before demo started. An index of 0 or below only closes the extra page.
			if (popPage) {
				int index = -1;
				for (int i = Navigation.CountPages - 1; i >= 0; --i) {
					DordarioContentPage page = Navigation.PageAt (i);
					if (page is HomePage) {
						index = i - 1;
						break;
					}
				}
				if (index > 0) {
					// Animation is used only while the app is in the foreground.
					bool animated = Navigation.IsForeground;
					Navigation.PopTo (Navigation.PageAt (index), animated, null, () => {
						Xamarin.Forms.DependencyService.Get<IDependencyUtils>().CloseExtraPage ();
					} , true);
				} else {
					Xamarin.Forms.DependencyService.Get<IDependencyUtils>().CloseExtraPage ();
				}
			}

			// The native escape button is stopped whether or not pages were popped.
			if (NativeAppInterface != null) {
				NativeAppInterface.HandleCommand (NativeAppCommand.StopDemoEscapeButton, null);
			}
		}

		public bool IsDemoMode
		{
			// Read on each call from the library, not cached.
			get {
				return mLibrary.RunningMode == RunningMode.DEMO;
			}
		}

		/// <summary>
		/// Cleared on connect and on a failed connect. Set on a main-link disconnect.
		/// </summary>
		public bool IsCalledTFPageForQXSA8
		{
			get { return mIsCalledTFPageForQXSA8; }
			set { mIsCalledTFPageForQXSA8 = value; }
		}

		public bool IsCalledTFPageForQXGY8
		{
			get;
			set;
		}

		public bool IsCalledDialogForQXGY8
		{
			get;
			set;
		}

		public bool IsCalledDialogForQXSA8
		{
			get;
			set;
		}

		public bool IsCalledTFPageForQXSN8
		{
			get;
			set;
		}

		public bool IsCalledTFPageForQXGN4
		{
			set { mIsCalledTFPageForQXGN4 = value; }
		}

		public bool IsBackFromTimeAdjustment
		{
			get;
			set;
		}

        public bool IsRemovePagesWhenTimeAdjustmentPushClick
        {
            get;
            set;
        }

        public bool IsSettingPage
		{
			get;
			set;
		}

		public bool IsClickStepCompleteNotifycation
		{
			get;
			set;
		}

		/// <summary>
		/// Forwards the sensor data to the activity card of the lowest HomePageQXGX7 or subclass.
		/// It does nothing when there is none.
		/// </summary>
		public void GPSModeResultCallback(WatchSettingForSensorData aSensorData) {
			HomePageQXGX7 homePage = null;

			// Matches HomePageQXGX7 or a subclass, from the bottom of the stack.
			for (int i = 0; i < Navigation.CountPages; ++i) 
			{
				DordarioContentPage page = Navigation.PageAt(i);
				bool sameClass = page.GetType().Equals(typeof(HomePageQXGX7));
				bool sameSuperClass = page.GetType().GetTypeInfo().IsSubclassOf(typeof(HomePageQXGX7));
				if (sameClass || sameSuperClass) 
				{
					homePage = page as HomePageQXGX7;
					break;
				}
			}

			if (homePage != null) {
				HomeActivityCardQXGX7 activityCard = homePage.ActivityCard;
				activityCard.GPSModeResultCallback (aSensorData);
			}
		}

		private bool mIsCalledTFPageForQXGN4 = false;

		// FEATURE_WATCH QX-GY8 HPMG用ここから
		private bool mIsShouldReturnHomeFromTF = false;

		/// <summary>
		/// OnDisconnectedWatch reads and clears this to close the native extra page.
		/// </summary>
		public bool IsShouldReturnHomeFromTF
		{
			get { return mIsShouldReturnHomeFromTF; }
			set { mIsShouldReturnHomeFromTF = value; }
		}

		// FEATURE_WATCH QX-GY8 HPMG用ここまで

        private void OnSendIntervalTimerData (object sender, OnSendIntervalTimerDataEventArgs args)
		{
			DORDARIO_Lib.Log.Debug ("", "AppModel#OnSendIntervalTimerData");

			// A failed read skips the forwarding and the stopwatch read, and shows the connected
			// page at once.
			if (args.Results == true) {
                SyvoVik.StepTracker.Native.IntervalData intervalData = new SyvoVik.StepTracker.Native.IntervalData ();
				// The title is sent empty. IDs and values are copied as received.
				intervalData.Title = "";
				long total = 0, value = 0;
				intervalData.SetCount = args.IntervalData.SetCount;
				intervalData.Item1Id = args.IntervalData.Item1Id;
				intervalData.Item1Val = args.IntervalData.Item1Val;
				value = ParseTime2 (args.IntervalData.Item1Val);
				// Items that fail to parse come back as -1 and add nothing to the total.
				total += (value >= 0) ? value : 0;

				intervalData.Item2Id = args.IntervalData.Item2Id;
				intervalData.Item2Val = args.IntervalData.Item2Val;
				value = ParseTime2 (args.IntervalData.Item2Val);
				total += (value >= 0) ? value : 0;

				intervalData.Item3Id = args.IntervalData.Item3Id;
				intervalData.Item3Val = args.IntervalData.Item3Val;
				value = ParseTime2 (args.IntervalData.Item3Val);
				total += (value >= 0) ? value : 0;

				intervalData.Item4Id = args.IntervalData.Item4Id;
				intervalData.Item4Val = args.IntervalData.Item4Val;
				value = ParseTime2 (args.IntervalData.Item4Val);
				total += (value >= 0) ? value : 0;

				intervalData.Item5Id = args.IntervalData.Item5Id;
				intervalData.Item5Val = args.IntervalData.Item5Val;
				value = ParseTime2 (args.IntervalData.Item5Val);
				total += (value >= 0) ? value : 0;

				// For example, items 01:30 and 00:45 give total = 135 s, shown as "00:02:15".
				intervalData.TotalTime = string.Format(CULTUREINFO_US, "{0:00}:{1:00}:{2:00}",
					total / 3600, total / 60 % 60, total % 60);

				// Gross is one round multiplied by the set count. With 135 s and SetCount 3 this
				// gives 405 s, shown as "00:06:45".
				long gross = total * args.IntervalData.SetCount;
				intervalData.GrossTime = string.Format(CULTUREINFO_US, "{0:00}:{1:00}:{2:00}",
					gross / 3600, gross / 60 % 60, gross % 60);

				// The built data goes to the step tracker for the watch that sent it.
				mExtSTLibrary.SendIntervalTimerData (intervalData, args.Watch.Identifier);
				ConnectingWatch connectingWatch = mBLEManager.ConnectingWatch;
				// After the interval data is forwarded, the stopwatch read is chained so both
				// syncs run in turn.
				if (connectingWatch != null) {
					mStepTrackerIF.ReadStopWatchData (connectingWatch.Identifier);
				}
			} else {
				ConnectingPage connectingPage = CurrentPage as ConnectingPage;
				connectingPage?.ShowConnectedPage (mKindOfConnection);
			}
		}

		private void OnSendStopWatchData (object sender, OnSendStopWatchDataEventArgs args)
		{
			DORDARIO_Lib.Log.Debug ("", "AppModel#OnSendStopWatchData");
			// A failed read skips the forwarding but still shows the connected page below.
			if (args.Results == true) {
				// TotalTime is not a sum. It is the last item, in order 1..10, whose time parses
				// above zero. It stays "00:00:00" when none does.
				string total = "00:00:00";
				long value = 0;
				SyvoVik.StepTracker.Native.StopWatchData stopWatchData = new SyvoVik.StepTracker.Native.StopWatchData ();
				stopWatchData.Enable = args.StopWatchData.Enable;
				stopWatchData.Item1Val = args.StopWatchData.Item1Val;
				value = ParseTime3 (args.StopWatchData.Item1Val);
				if (value > 0) {
					total = args.StopWatchData.Item1Val;
				}

				stopWatchData.Item2Val = args.StopWatchData.Item2Val;
				value = ParseTime3 (args.StopWatchData.Item2Val);
				if (value > 0) {
					total = args.StopWatchData.Item2Val;
				}

				stopWatchData.Item3Val = args.StopWatchData.Item3Val;
				value = ParseTime3 (args.StopWatchData.Item3Val);
				if (value > 0) {
					total = args.StopWatchData.Item3Val;
				}

				stopWatchData.Item4Val = args.StopWatchData.Item4Val;
				value = ParseTime3 (args.StopWatchData.Item4Val);
				if (value > 0) {
					total = args.StopWatchData.Item4Val;
				}

				stopWatchData.Item5Val = args.StopWatchData.Item5Val;
				value = ParseTime3 (args.StopWatchData.Item5Val);
				if (value > 0) {
					total = args.StopWatchData.Item5Val;
				}

				stopWatchData.Item6Val = args.StopWatchData.Item6Val;
				value = ParseTime3 (args.StopWatchData.Item6Val);
				if (value > 0) {
					total = args.StopWatchData.Item6Val;
				}

				stopWatchData.Item7Val = args.StopWatchData.Item7Val;
				value = ParseTime3 (args.StopWatchData.Item7Val);
				if (value > 0) {
					total = args.StopWatchData.Item7Val;
				}

				stopWatchData.Item8Val = args.StopWatchData.Item8Val;
				value = ParseTime3 (args.StopWatchData.Item8Val);
				if (value > 0) {
					total = args.StopWatchData.Item8Val;
				}

				stopWatchData.Item9Val = args.StopWatchData.Item9Val;
				value = ParseTime3 (args.StopWatchData.Item9Val);
				if (value > 0) {
					total = args.StopWatchData.Item9Val;
				}

				stopWatchData.Item10Val = args.StopWatchData.Item10Val;
				// For example, items 3 = "00:01:00" and 5 = "00:00:00" give total "00:01:00",
				// because item 5 parses to 0.
				value = ParseTime3 (args.StopWatchData.Item10Val);
				if (value > 0) {
					total = args.StopWatchData.Item10Val;
				}

				stopWatchData.TotalTime = total;
				// The last successful item string is sent exactly as received.
				mExtSTLibrary.SendStopWatchData (stopWatchData, args.Watch.Identifier);
			}
			// Ends the post-connect read chain for the QXSA8 family. It runs after a success and
			// after a failure.
			ConnectingPage connectingPage = CurrentPage as ConnectingPage;
			connectingPage?.ShowConnectedPage (mKindOfConnection);
		}

        /// <summary>
        /// A Realm-persisted copy of a mission stamp. Realm requires the public parameterless
        /// constructor, and the time is kept as DateTimeOffset.
        /// </summary>
        public class RealmMissionStamp : RealmObject
        {
            public string Key
            {
                get;
                set;
            }

            public DateTimeOffset DateTimeOffset
            {
                get;
                set;
            }

            public double Latitude
            {
                get;
                set;
            }

            public double Longitude
            {
                get;
                set;
            }

            public int UnknownCount
            {
                get;
                set;
            }

            public bool Valid
            {
                get;
                set;
            }

            public RealmMissionStamp()
            {
            }
        }

        /// <summary>
        /// A one-shot delay timer. Each Start waits once and raises Handler at most once.
        /// </summary>
        public class StoppableTimer
        {
            /// <summary>
            /// Delay in milliseconds, passed to Task.Delay.
            /// </summary>
            public int WaitTime { get; set; }

            /// <summary>
            /// Both flags are volatile because Start's continuation may read them on another
            /// thread.
            /// </summary>
            private volatile bool mIsRunning;
            private volatile bool mBusy;

            public delegate void OnMesureTextHandler(StoppableTimer sender);

            /// <summary>
            /// Raised with the timer itself as sender, so one handler can serve several timers.
            /// </summary>
            public event OnMesureTextHandler Handler;

            /// <summary>
            /// Guards against the handler running again while it is still executing. Start only
            /// awaits one delay, so each Start call raises the handler at most once.
            /// </summary>
            protected virtual void OnTimerElapsed()
            {
                if (!mBusy)
                {
                    mBusy = true;
                    if (Handler != null)
                    {
                        Handler.Invoke(this);
                    }

                    mBusy = false;
                }

                return;
            }

            /// <summary>
            /// The wait is set once here. Start reads it each time it is called.
            /// </summary>
            public StoppableTimer(int aWaitTime)
            {
                WaitTime = aWaitTime;
            }

            /// <summary>
            /// Waits WaitTime ms, then raises Handler unless Stop was called during the wait. Stop
            /// does not cancel the pending delay; it only clears the running flag.
            /// </summary>
            public async void Start()
            {
                // Each Start resets both flags, so a timer that was stopped can be started again.
                mBusy = false;
                mIsRunning = true;
                await System.Threading.Tasks.Task.Delay(WaitTime);
                if (mIsRunning)
                {
                    OnTimerElapsed();
                }
            }

            public void Stop()
            {
                // Only clears the flag. The pending delay still finishes but raises nothing.
                mIsRunning = false;
            }
        }
    }
}
