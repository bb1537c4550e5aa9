/*
 * Sets up app-wide state when the process starts and tears it down when it ends. At creation it
 * starts the UI framework, copies a data file from the app assets into private storage, attaches
 * handlers to the native library's init and service-destroyed events, and starts that library
 * unless the OS restricts background work. When the library reports it is ready,
 * OnLibraryInitCompleted creates the BLE manager, starts each per-feature watch library, wires BLE
 * events to popups and notifications, and stores receptor objects under fixed names. As the
 * activity lifecycle callback, the class counts resumes and pauses to decide foreground state,
 * which drives a floating demo-exit overlay, and it tracks secondary activities so they can be
 * finished along with the main one. The nested receivers and callbacks only write network, screen,
 * power and StrictMode events to the event log.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using DORDARIO_Lib;
using DORDARIO_Lib.Droid;
using SyvoVik.GravityMaster.Native;
using SyvoVik.GarreZo;
using SyvoVik.GarreZo.Native;
using SyvoVik.Rangeman;
using SyvoVik.Rangeman.Native;
using SyvoVik.StepTracker;
using SyvoVik.StepTracker.Native;
using Android.Widget;
using System.Collections.Generic;
using DordarioEventLogger;
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using SyvoVik.MudMaster;
using SyvoVik.MudMaster.Native;
using SyvoVik.FrogMan.Native;
using SyvoVik.FrogMan;
using System.Collections.Concurrent;
using Java.Util.Concurrent;
using Android.OS;
using Android.Views;
using Android.Net;
using Xamarin.Forms.Platform.Android;
using Log = DORDARIO_Lib.Log;
using Activity = Android.App.Activity;
using BraroVex;

namespace ObvaLix.Droid
{
    [Application]
    public class MyApplication : Application, Application.IActivityLifecycleCallbacks, INativeAppInterface, EXTGravityMasterWatchIFObserver
    {
        /// <summary>
        /// Tag
        /// </summary>
        private static readonly string Tag = "ObvaLix.Droid.MyApplication";

        /// <summary>
        /// Fixed names under which each library's InitService result is stored in, and looked up
        /// from, the BLE manager in OnLibraryInitCompleted. Because of the lookup by name, a later
        /// completion finds the existing object and does not add a duplicate.
        /// </summary>
        private static readonly string EXTStepTrackerWatchIFReceptorObjectName = "EXTStepTrackerWatchIFReceptor";
        private static readonly string EXTMudMasterWatchIFReceptorObjectName = "EXTMudMasterWatchIFReceptor";
        private static readonly string EXTFrogManWatchIFReceptorObjectName = "EXTFrogManWatchIFReceptor";

        /// <summary>
        /// アプリケーションインターフェース
        /// </summary>
        public event NativeAppEventHandlerImpl AppEventHandler;

        /// <summary>
        /// Number of resumed activities.
        /// </summary>
        private int CountVisibleActivities { set; get; } = 0;

        /// <summary>
        /// Android ライブラリインスタンス 
        /// </summary>
        internal readonly AndroidLibrary DroidLibrary = new AndroidLibrary();

        /// <summary>
        /// Androidログ
        /// </summary>
        private readonly AndroidLog mLog = new AndroidLog();

        /// <summary>
        /// Android Gravity Master ライブラリ
        /// </summary>
        private readonly SyvoVik.Droid.GravityMaster.AndroidGravityMaster mExtGMLibrary = new SyvoVik.Droid.GravityMaster.AndroidGravityMaster();

        /// <summary>
        /// Rangeman watch IF observer
        /// </summary>
        private ExtRMWatchIFObserver mExtRMWatchIFObserver = new ExtRMWatchIFObserver();

        /// <summary>
        /// StepTracker watch IF observer
        /// </summary>
        private ExtSTWatchIFObserver mExtSTWatchIFObserver = new ExtSTWatchIFObserver();

        /// <summary>
        /// MudMaster watch IF observer
        /// </summary>
        private ExtMDWatchIFObserver mExtMDWatchIFObserver = new ExtMDWatchIFObserver();

        /// <summary>
        /// FrogMan watch IF observer
        /// </summary>
        private EXTFMWatchIFObserver mEXTFMWatchIFObserver = new EXTFMWatchIFObserver();

        /// <summary>
        /// True while the native library still needs its handlers attached and Init called.
        /// OnCreate and OnActivityCreated each do that work only while the flag is true, and then
        /// clear it. OnServiceDestroyed sets it back, so the next creation of MainActivity restarts
        /// the library.
        /// </summary>
        private bool mIsInitDroidLibrary = true;

        /// <summary>
        /// LocationManager インスタンス
        /// </summary>
        private LocationManager mLocationManager;

        /// <summary>
        /// 歩数計モード用 クラス
        /// </summary>
        private StepTrackerIFController mStepTrackIF;

        /// <summary>
        /// 登山モード用 クラス
        /// </summary>
        private MudMasterIFController mMudMasterIF;

        /// <summary>
        /// AndroidBLEManagerクラスインスタンス
        /// </summary>
        private AndroidBLEManager mBLEManager;

        /// <summary>
        /// MainActivityインスタンス
        /// </summary>
        private MainActivity mMainActivity;

        /// <summary>
        /// UTCに設定する都市情報
        /// </summary>
        private DORDARIO_Lib.City mUTCCity;

        /// <summary>
        /// UTCに設定する都市
        /// </summary>
        private readonly uint UTC_CITY_NO;

        /// <summary>
        /// LifeCycleログ
        /// </summary>
        private readonly DordarioEventLog mEventLog4LifeCycle = new DordarioEventLog
        {
            Source = "OS",
            Target = "MyApplication",
            Level = DordarioEventLogLevel.Info
        };

        /// <summary>
        /// 返却された接続要求ウォッチ識別ID
        /// </summary>
        private string mConnectionWaitedWatchIdentifier;

        /// <summary>
        /// Assigned only on API 23 and above, where the validated-network callback is registered,
        /// and kept so that the same manager can unregister it.
        /// </summary>
        private ConnectivityManager mConnectivityManager;

        /// <summary>
        /// Broadcast receiver for connectivity changes, used only below API 23.
        /// </summary>
        private MyNetworkReceiver mNetworkReceiver;

        private MyNetworkCallback mNetworkCallback;

        /// <summary>
        /// A single instance that receives four system broadcasts, so one unregister call removes
        /// them all.
        /// </summary>
        private SystemEventReceiver mSystemEventReceiver;

        /// <summary>
        /// Passed to StrictMode by SetVmPolicy, which delivers violations to it on mExecutor.
        /// </summary>
        private MyVmViolationListener mMyVmViolationListener;

        /// <summary>
        /// A single-thread executor, so violation callbacks run one at a time and never overlap.
        /// </summary>
        private IExecutorService mExecutor = Java.Util.Concurrent.Executors.NewSingleThreadExecutor();

        public const int JOB_ID = 2;

        /// <summary>
        /// DemoCancelButtonの有効/無効状態
        /// </summary>
        private bool IsDemoEscapeButtonActive { set; get; } = false;

        /// <summary>
        /// アプリケーションが起動中のフォアグラウンドかどうか
        /// </summary>
        public static bool IsApplicationInForeground()
        {
            // Each OnActivityResumed raises mResumed and each OnActivityPaused raises mPaused, so
            // the app counts as foreground only while a resume has no matching pause yet. Example:
            // A resumes (1,0) gives true; A pauses (1,1) gives false; B resumes (2,1) gives true
            // again.
            return (mResumed > mPaused);
        }

        /// <summary>
        /// 初期化済み？
        /// </summary>
        public bool IsLibraryInitCalled { get; private set; }
        /// <summary>
        /// Set only in OnLibraryInitCompleted. IsLibraryInitCalled, by contrast, only records that
        /// LibraryInit reached DroidLibrary.Init, so it can be true while this is still false.
        /// </summary>
        public bool IsLibraryInitialized { get; private set; }

        /// <summary>
        /// DEV 表示
        /// </summary>
        private LinearLayout mDemoEscapeButton;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MyApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Chooses the monitoring mechanism by API level. Below 23 it registers a broadcast
        /// receiver for the connectivity action. Otherwise it registers a NetworkCallback limited
        /// to networks that have internet capability and are validated.
        /// </summary>
        private void RegisterNetworkCallback()
        {
            if ((int)Build.VERSION.SdkInt < 23)
            {
                mNetworkReceiver = new MyNetworkReceiver();
                RegisterReceiver(mNetworkReceiver, new IntentFilter(ConnectivityManager.ConnectivityAction));
            }
            else
            {
                var request = new NetworkRequest.Builder()
                    .AddCapability(NetCapability.Internet)
                    .AddCapability(NetCapability.Validated)
                    .Build();
                mNetworkCallback = new MyNetworkCallback();
                mConnectivityManager = GetSystemService(ConnectivityService) as ConnectivityManager;
                mConnectivityManager.RegisterNetworkCallback(request, mNetworkCallback);
            }
        }

        /// <summary>
        /// Follows RegisterNetworkCallback branch for branch, using the same SDK test. It must run
        /// after that method, because each branch uses a field that only the matching register
        /// branch assigns. The fields are nulled afterwards.
        /// </summary>
        private void UnregisterNetworkCallback()
        {
            if ((int)Build.VERSION.SdkInt < 23)
            {
                UnregisterReceiver(mNetworkReceiver);
                mNetworkReceiver = null;
            }
            else
            {
                mConnectivityManager.UnregisterNetworkCallback(mNetworkCallback);
                mConnectivityManager = null;
                mNetworkCallback = null;
            }
        }

        /// <summary>
        /// The receiver is registered four times, each with its own single-action filter. Android
        /// unregisters by receiver instance, so UnregisterSystemEventReceiver needs only one call.
        /// </summary>
        private void RegisterSystemEventReceiver()
        {
            mSystemEventReceiver = new SystemEventReceiver();
            RegisterReceiver(mSystemEventReceiver, new IntentFilter(Intent.ActionScreenOn));
            RegisterReceiver(mSystemEventReceiver, new IntentFilter(Intent.ActionScreenOff));
            RegisterReceiver(mSystemEventReceiver, new IntentFilter(PowerManager.ActionDeviceIdleModeChanged));
            RegisterReceiver(mSystemEventReceiver, new IntentFilter(PowerManager.ActionPowerSaveModeChanged));
        }

        private void UnregisterSystemEventReceiver()
        {
            UnregisterReceiver(mSystemEventReceiver);
            mSystemEventReceiver = null;
        }

        /// <summary>
        /// Calls to this method are kept only when DETECT_VM_VIOLATION is defined. It enables every
        /// StrictMode VM check and hands each violation to the listener on the single-thread
        /// executor instead of using a crashing penalty.
        /// </summary>
        [Conditional("DETECT_VM_VIOLATION")]
        private void SetVmPolicy()
        {
            mMyVmViolationListener = new MyVmViolationListener();
            StrictMode.SetVmPolicy(new StrictMode.VmPolicy.Builder()
                .DetectAll()
                .PenaltyListener(mExecutor, mMyVmViolationListener)
                .Build());
        }

        /// <summary>
        /// ライフサイクル
        /// </summary>
        public override void OnCreate()
        {
            base.OnCreate();
            mLog.Debug("MyApplication", "OnCreate()");

            // Initialize Xamarin.Forms
            global::Xamarin.Forms.Forms.Init(this, null);

            // The shared lifecycle log object is cleared before each use, so keys from an earlier
            // entry, such as Activity or Pid, do not carry over. This marker line pairs with the
            // closing marker written in OnTerminate.
            mEventLog4LifeCycle.Info.Clear();
            mEventLog4LifeCycle.Info["LifeCycle"] = "==V====V====V====V====V==";
            DordarioEventLoggerUtil.GetLogger().AddEventLog(mEventLog4LifeCycle);

            mEventLog4LifeCycle.Info.Clear();
            mEventLog4LifeCycle.Info["LifeCycle"] = "OnCreate";
            DordarioEventLoggerUtil.GetLogger().AddEventLog(mEventLog4LifeCycle);

            ViewUtils.Init(ApplicationContext);

            // Reset here, because afterwards the count changes only in the lifecycle callbacks
            // registered below.
            CountVisibleActivities = 0;

            IsDemoEscapeButtonActive = false;

            // コールバック受信オブジェクトを登録
            RegisterActivityLifecycleCallbacks(this);

            /// Java Version
            Java.IO.File flDataDir = new Java.IO.File(global::Android.App.Application.Context.FilesDir, "egm");
            // Mkdirs creates the egm folder under the app files directory if it is missing. The
            // copy runs only when the target file does not exist yet, so an existing file is kept
            // as it is.
            flDataDir.Mkdirs();
            Java.IO.File pgmFile = new Java.IO.File(flDataDir, "egm96-15.pgm");
            if (!pgmFile.Exists())
            {
                // Opens the asset with the same name as the target file and streams it in
                // 1024-byte chunks. Read returns 0 at end of stream, which ends the loop, and only
                // the bytes actually read are written.
                using (Stream instream = Assets.Open(pgmFile.Name))
                using (global::Java.IO.FileOutputStream outstream = new global::Java.IO.FileOutputStream(pgmFile))
                {
                    byte[] buffer = new byte[1024];
                    int read;
                    while ((read = instream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        outstream.Write(buffer, 0, read);
                    }
                }
            }

            // CVBライブラリの初期化
            if (mIsInitDroidLibrary)
            {
                // Handlers are attached before any Init call so the completion event cannot be
                // missed. The flag is then cleared so that OnActivityCreated does not attach them
                // a second time.
                DroidLibrary.OnInitCompleted += OnLibraryInitCompleted;
                DroidLibrary.OnServiceDestroyed += OnServiceDestroyed;
                mIsInitDroidLibrary = false;

                PowerManager powerManager = PowerManager.FromContext(this);
                ActivityManager activityManager = GetSystemService(ActivityService) as ActivityManager;

                // 診断ログ
                var eventLog = new DordarioEventLog
                {
                    Source = "MyApplication",
                    Target = "none",
                    Level = DordarioEventLogLevel.Info
                };
                // The diagnostic text is split on newlines, and each line becomes its own event
                // log entry. One log object is reused, with its Info cleared for every line.
                string[] diagnosticTextArray = global::Xamarin.Forms.DependencyService.Get<IDependencyUtils>().GetDiagnosticText().Split('\n');
                foreach (var diagnosticText in diagnosticTextArray)
                {
                    eventLog.Info.Clear();
                    eventLog.Info["Diag"] = diagnosticText;
                    DordarioEventLoggerUtil.GetLogger().AddEventLog(eventLog);
                }

                bool callLibraryInit = true;
                // From API 23 the battery-optimization exemption is only logged. It does not
                // affect whether the library starts.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
                {
                    bool isIgnoringBatteryOptimizations = powerManager.IsIgnoringBatteryOptimizations(PackageName);
                    mLog.Debug("MyApplication", $" isIgnoringBatteryOptimizations={isIgnoringBatteryOptimizations}");
                }
                if (Build.VERSION.SdkInt >= BuildVersionCodes.P)
                {
                    mLog.Debug("MyApplication", $" IsBackgroundRestricted={activityManager.IsBackgroundRestricted}");
                    // On API 28 and up, restricted background activity makes LibraryInit throw, so
                    // it is not called here. The handlers stay attached, so a later successful
                    // LibraryInit still reaches OnLibraryInitCompleted.
                    if (activityManager.IsBackgroundRestricted)
                    {
                        // LibraryInitを呼び出さない
                        callLibraryInit = false;
                    }
                }
                if (callLibraryInit)
                {
                    LibraryInit();
                }
            }
            App.ProcessDigitalAttentionNextConnected = true;

            // Network and system-event monitoring are registered last, after the library start,
            // and OnTerminate undoes them first.
            RegisterNetworkCallback();

            RegisterSystemEventReceiver();
        }

        /// <summary>
        /// Public entry point for starting the native library. Once Init has been reached,
        /// IsLibraryInitCalled turns repeated calls into no-ops. On API 28+, a background
        /// restriction makes it throw InvalidOperationException before it touches the library or
        /// the flag, so a caller can retry later. The exception message carries the
        /// battery-optimization exemption state.
        /// </summary>
        public void LibraryInit()
        {
            mLog.Debug("MyApplication", "LibraryInit()");

            if (!IsLibraryInitCalled)
            {
                if (Build.VERSION.SdkInt >= BuildVersionCodes.P)
                {
                    if ((GetSystemService(ActivityService) as ActivityManager).IsBackgroundRestricted)
                    {
                        PowerManager powerManager = PowerManager.FromContext(this);
                        bool isIgnoringBatteryOptimizations = powerManager.IsIgnoringBatteryOptimizations(PackageName);
                        throw new System.InvalidOperationException($"isIgnoringBatteryOptimizations == {isIgnoringBatteryOptimizations} && am.IsBackgroundRestricted");
                    }
                }

                // The flag is set only after Init returns, so an exception thrown from Init leaves
                // it false and the next call tries again.
                DroidLibrary.Init(this);
                this.IsLibraryInitCalled = true;
            }
        }

        /// <summary>
        /// ライフサイクル
        /// </summary>
        public override void OnTerminate()
        {
            // Teardown runs in the reverse order of OnCreate's registrations: the system receiver,
            // then network monitoring, then the lifecycle callbacks. The demo overlay is removed
            // and its active flag cleared, and a closing marker entry ends the log sequence.
            base.OnTerminate();
            mLog.Debug("MyApplication", "OnTerminate()");

            mEventLog4LifeCycle.Info.Clear();
            mEventLog4LifeCycle.Info["LifeCycle"] = "OnTerminate";
            DordarioEventLoggerUtil.GetLogger().AddEventLog(mEventLog4LifeCycle);

            UnregisterSystemEventReceiver();

            UnregisterNetworkCallback();

            // コールバック送信オブジェクトの登録を解除
            UnregisterActivityLifecycleCallbacks(this);

            StopDemoEscapeButton();

            mEventLog4LifeCycle.Info.Clear();
            mEventLog4LifeCycle.Info["LifeCycle"] = "==^====^====^====^====^==";
            DordarioEventLoggerUtil.GetLogger().AddEventLog(mEventLog4LifeCycle);
        }

        /// <summary>
        /// ライフサイクル
        /// </summary>
        public override void OnLowMemory()
        {
            mLog.Debug("MyApplication", string.Format("OnLowMemory()"));
            mEventLog4LifeCycle.Info.Clear();
            mEventLog4LifeCycle.Info["LifeCycle"] = "OnLowMemory";
            DordarioEventLoggerUtil.GetLogger().AddEventLog(mEventLog4LifeCycle);

            base.OnLowMemory();
        }

        /// <summary>
        /// ライフサイクル
        /// </summary>
        public override void OnTrimMemory([GeneratedEnum] TrimMemory level)
        {
            mLog.Debug("MyApplication", string.Format("OnTrimMemory(level={0}", level));

            // GetMyMemoryState fills the new info object with this process's memory state. Its
            // fields are logged beside the trim level in a single entry.
            ActivityManager.RunningAppProcessInfo info = new ActivityManager.RunningAppProcessInfo();
            ActivityManager.GetMyMemoryState(info);
            mEventLog4LifeCycle.Info.Clear();
            mEventLog4LifeCycle.Info["LifeCycle"] = string.Format("OnTrimMemory({0})", level);
            mEventLog4LifeCycle.Info["Pid"] = string.Format("{0}", info.Pid);
            mEventLog4LifeCycle.Info["Uid"] = string.Format("{0}", info.Uid);
            mEventLog4LifeCycle.Info["LastTrimLevel"] = string.Format("{0}", info.LastTrimLevel);
            mEventLog4LifeCycle.Info["Importance"] = string.Format("{0}", info.Importance);
            mEventLog4LifeCycle.Info["Lru"] = string.Format("{0}", info.Lru);
            mEventLog4LifeCycle.Info["ImportanceReasonCode"] = string.Format("{0}", info.ImportanceReasonCode);
            DordarioEventLoggerUtil.GetLogger().AddEventLog(mEventLog4LifeCycle);
            base.OnTrimMemory(level);
        }

        /// <summary>
        /// QX/GBD-100SA用SNS画面表示
        /// </summary>
        /// <param name="intent">SNSアクティビティ起動Intent</param>
        internal void ShowSNSActivity(Intent intent)
        {
            // Does nothing until OnLibraryInitCompleted has created the BLE manager. If a manager
            // exists but no watch is connecting, the identifier passed on is null.
            if (mBLEManager != null)
            {
                string identifier = null;
                if (mBLEManager.ConnectingWatch != null)
                {
                    identifier = mBLEManager.ConnectingWatch.Identifier;

                }
                global::Xamarin.Forms.DependencyService.Get<IDependencyUtils>().ShowSNSActivityQXSA8(intent, identifier, null);
            }
        }

        /// <summary>
        /// QX/GBD-100SA用SNS間隔時間設定
        /// </summary>
        /// <param name="intent">SNSが開いているアクティビティに返却するIntent</param>
        internal void ShowSNSInterval(Intent intent)
        {
            // Uses the same guard and identifier lookup as ShowSNSActivity, but forwards to the
            // interval-setting entry point.
            if (mBLEManager != null)
            {
                string identifier = null;
                if (mBLEManager.ConnectingWatch != null)
                {
                    identifier = mBLEManager.ConnectingWatch.Identifier;

                }
                global::Xamarin.Forms.DependencyService.Get<IDependencyUtils>().ShowSNSIntervalQXSA8(intent, identifier, null);
            }
        }

        /// <summary>
        /// ライブラリの初期化完了
        /// </summary>
        private void OnLibraryInitCompleted(object sender, EventArgs args)
        {
            mLog.Debug("MyApplication", "OnLibraryInitCompleted()");

            // Detaches itself first, so each attachment yields exactly one run. The handler is
            // attached again only after OnServiceDestroyed has reset mIsInitDroidLibrary.
            DroidLibrary.OnInitCompleted -= OnLibraryInitCompleted;

            // The BLE manager is created just below and nowhere else, so every member that reads
            // mBLEManager sees null until this handler has run.
            this.IsLibraryInitialized = true;

            // AndroidライブラリBLEManagerを準備
            mBLEManager = new AndroidBLEManager();

            // Android Gravity Masterライブラリ初期化処理
            mExtGMLibrary.LibraryInitialize(this, this, "virtual_watch_identifier");

            // Androidレンジマン ライブラリを初期化する。
            SyvoVik.Rangeman.Rangeman.Instance.LibraryInitialize(mExtRMWatchIFObserver, null, null, null, null, null, null, null, "virtual_watch_identifier");
            // ステップトラッカーライブラリを初期化する。
            StepTracker.Instance.LibraryInitialize(mExtSTWatchIFObserver, null, null, null, null, null, "virtual_watch_identifier");
            // Androidカシオ QXライブラリの初期化メソッド
            QXGV1.Instance.LibraryInitialize(null, "virtual_watch_identifier");
            // MudMasterライブラリを初期化する。
            MudMaster.Instance.SetupLibrary(mExtMDWatchIFObserver, null, null, null, null, null, null, "virtual_watch_identifier");
            // FrogManライブラリを初期化する
            FrogMan.Instance.LibraryInitialize(null, null, null, mEXTFMWatchIFObserver, null, null, "virtual_watch_identifier");

            // 都市情報を保持
            AndroidCityData cityData = new AndroidCityData();
            mUTCCity = cityData.GetCity(UTC_CITY_NO);

            // Wiring for BLE events. A watch asking to connect opens the popup, a mission stamp
            // can lead to a notification, and a disconnect or BLE becoming not enabled closes the
            // popup.
            mBLEManager.OnConnectionWaited += OnConnectionWaited;
            mBLEManager.OnMissionStampUpdated += OnMissionStampUpdated;
            mBLEManager.OnConnectionStateUpdated += OnConnectionStateUpdated;
            mBLEManager.OnBLEManagerStateUpdated += OnBLEManagerStateUpdated;

            // 歩数計インタフェースの生成処理
            mStepTrackIF = StepTrackerIFController.Instance;
            // Step-goal results from both the step-tracker and the climbing-mode controllers end
            // in a notification and record which watch pushed them.
            mStepTrackIF.OnReceiveStepTrackerDataResults += OnReceiveStepTrackerDataResults;

            // 登山モードインタフェースの生成処理
            mMudMasterIF = MudMasterIFController.Instance;
            mMudMasterIF.OnReceiveMudMasterStepDataResultsForPush += OnReceiveMudMasterStepDataResultsForPush;

            // 歩数計データ受信IFを生成して他モジュールから参照できる様に登録する

            if (mBLEManager.FindExternalObject(EXTStepTrackerWatchIFReceptorObjectName) == null)
            {
                // Reached only when nothing is stored under the step-tracker name, so a later
                // completion reuses the existing receptor. A null result is logged as a warning
                // and nothing is stored.
                var recv = StepTracker.Instance.InitService(null);
                if (recv != null)
                {
                    mBLEManager.AddExternalObject(EXTStepTrackerWatchIFReceptorObjectName, (Java.Lang.Object)recv);
                    // Each successful add attaches the disposing handler once more. With all three
                    // receptors added it is subscribed three times, and each disposing event
                    // detaches one of those copies.
                    mBLEManager.OnExternalObjectDisposing += MBLEManager_OnExternalObjectDisposing;
                }
                else
                {
                    Log.Warn(Tag, "EXTStepTrackerWatchIFReceptor is null");
                    // 未対応のウォッチをペアリングした場合、常にここにフローが来る
                }
            }

            // Same find-or-create pattern as the step-tracker receptor, applied to the
            // climbing-mode library.
            if (mBLEManager.FindExternalObject(EXTMudMasterWatchIFReceptorObjectName) == null)
            {
                var recv = MudMaster.Instance.InitService(null);
                if (recv != null)
                {
                    mBLEManager.AddExternalObject(EXTMudMasterWatchIFReceptorObjectName, (Java.Lang.Object)recv);
                    mBLEManager.OnExternalObjectDisposing += MBLEManager_OnExternalObjectDisposing;
                }
                else
                {
                    Log.Warn(Tag, "EXTMudMasterWatchIFReceptor is null");
                    // 未対応のウォッチをペアリングした場合、常にここにフローが来る
                }
            }

            // Same find-or-create pattern again, applied to the FrogMan library.
            if (mBLEManager.FindExternalObject(EXTFrogManWatchIFReceptorObjectName) == null)
            {
                var recv = FrogMan.Instance.InitService(null);
                if (recv != null)
                {
                    mBLEManager.AddExternalObject(EXTFrogManWatchIFReceptorObjectName, (Java.Lang.Object)recv);
                    mBLEManager.OnExternalObjectDisposing += MBLEManager_OnExternalObjectDisposing;
                }
                else
                {
                    Log.Warn(Tag, "EXTFrogManWatchIFReceptor is null");
                    // 未対応のウォッチをペアリングした場合、常にここにフローが来る
                }
            }

            // The app controller is notified last, once the BLE manager, the libraries and the
            // receptors above are in place.
            AppController.Instance.OnLibraryInitCompleted();
            AppSettings.Instance.SetOnce();

            mLocationManager = LocationManager.Instance;
        }

        private void OnReceiveMudMasterStepDataResultsForPush(object sender, MudMasterIFController.OnReceiveMudMasterStepDataResultsEventArgsForPush e)
        {
            // Only a completed step goal is acted on. The pushing watch's identifier is saved to
            // settings before the notification is shown.
            if (e.IsStepComplete)
            {
                AppSettings.Instance.MudmasterLastPushWatchIdentifier = e.Identifier;
                // Notificationを表示
                ShowMudMasterStepTrackStepCompeleteMessage();
            }
        }
        private void OnReceiveStepTrackerDataResults(object sender, StepTrackerIFController.OnReceiveStepTrackerDataResultsEventArgs e)
        {
            // Same rule as the climbing-mode handler: act only on a completed goal and save the
            // identifier before notifying.
            if (e.IsStepComplete)
            {
                AppSettings.Instance.SteptrackLastPushWatchIdentifier = e.Identifier;
                // Notificationを表示
                ShowStepTrackStepCompeleteMessage();
            }
        }

        /// <summary>
        /// ステップトラック達成通知
        /// </summary>
        private void ShowStepTrackStepCompeleteMessage()
        {
            StringBuilder sb = new StringBuilder(Resx.AppResources.congratulations_the_target_number_of_steps_has_been_achieved);
            // タップ時の処理
            Intent intent = new Intent(this, typeof(SteptrackStepNotificationBroadcastReceiver));
            // Tapping the notification sends a broadcast to the step-tracker receiver. With
            // request code 0 and UpdateCurrent, a repeat reuses the existing PendingIntent and
            // replaces its extras.
            PendingIntent pendingIntent = PendingIntent.GetBroadcast(this, 0, intent, PendingIntentFlags.UpdateCurrent);

            // Below API 26 the platform builder is used with the default sound. From 26 on, the
            // compat builder posts to the "message" channel, whose settings decide the sound.
            if (Build.VERSION.SdkInt < BuildVersionCodes.O)
            {
                Notification.Builder builder = new Notification.Builder(this);
                builder.SetSmallIcon(Resource.Mipmap.ic_status)
               .SetContentTitle("G-SHOCK")
               .SetContentText(sb.ToString())
               .SetTicker(sb.ToString())
               .SetContentIntent(pendingIntent)
               .SetAutoCancel(true)
               .SetDefaults(NotificationDefaults.Sound);

                Notification notification = new Notification.BigTextStyle(builder).Build();

                NotificationManager manager = (NotificationManager)GetSystemService(NotificationService);
                // The fixed notification id 6 means a newer step-goal notification replaces an
                // older one. The climbing-mode version below uses the same id, so only one of the
                // two is shown at a time.
                manager.Notify(6, notification);
            }
            else
            {
                AndroidX.Core.App.NotificationCompat.Builder builder = new AndroidX.Core.App.NotificationCompat.Builder(this, "message")
                   .SetSmallIcon(Resource.Mipmap.ic_status)
                   .SetContentTitle("G-SHOCK")
                   .SetContentText(sb.ToString())
                   .SetTicker(sb.ToString())
                   .SetStyle(new AndroidX.Core.App.NotificationCompat.BigTextStyle()
                                  .SetBigContentTitle("G-SHOCK")
                                  .BigText(sb.ToString()))
                   .SetContentIntent(pendingIntent)
                   .SetOngoing(false)
                   .SetAutoCancel(true);
                AndroidX.Core.App.NotificationManagerCompat.From(this).Notify(6, builder.Build());
            }
        }

        /// <summary>
        /// ステップトラック達成通知
        /// </summary>
        private void ShowMudMasterStepTrackStepCompeleteMessage()
        {
            // Builds the same notification as ShowStepTrackStepCompeleteMessage, with the same
            // text and id 6. The only difference is the broadcast receiver that handles the tap.
            StringBuilder sb = new StringBuilder(Resx.AppResources.congratulations_the_target_number_of_steps_has_been_achieved);
            // タップ時の処理
            Intent intent = new Intent(this, typeof(MudmasterStepNotificationBroadcastReceiver));
            PendingIntent pendingIntent = PendingIntent.GetBroadcast(this, 0, intent, PendingIntentFlags.UpdateCurrent);

            if (Build.VERSION.SdkInt < BuildVersionCodes.O)
            {
                Notification.Builder builder = new Notification.Builder(this);
                builder.SetSmallIcon(Resource.Mipmap.ic_status)
               .SetContentTitle("G-SHOCK")
               .SetContentText(sb.ToString())
               .SetTicker(sb.ToString())
               .SetContentIntent(pendingIntent)
               .SetAutoCancel(true)
               .SetDefaults(NotificationDefaults.Sound);

                Notification notification = new Notification.BigTextStyle(builder).Build();

                NotificationManager manager = (NotificationManager)GetSystemService(NotificationService);
                manager.Notify(6, notification);
            }
            else
            {
                AndroidX.Core.App.NotificationCompat.Builder builder = new AndroidX.Core.App.NotificationCompat.Builder(this, "message")
                   .SetSmallIcon(Resource.Mipmap.ic_status)
                   .SetContentTitle("G-SHOCK")
                   .SetContentText(sb.ToString())
                   .SetTicker(sb.ToString())
                   .SetStyle(new AndroidX.Core.App.NotificationCompat.BigTextStyle()
                                  .SetBigContentTitle("G-SHOCK")
                                  .BigText(sb.ToString()))
                   .SetContentIntent(pendingIntent)
                   .SetOngoing(false)
                   .SetAutoCancel(true);
                AndroidX.Core.App.NotificationManagerCompat.From(this).Notify(6, builder.Build());
            }
        }

        /// <summary>
        /// ライブラリのサービス停止
        /// </summary>
        private void OnServiceDestroyed(object sender, EventArgs args)
        {
            // Detaches both library handlers and finishes the main activity if one is held. It
            // also sets mIsInitDroidLibrary, so the next creation of MainActivity re-attaches the
            // handlers and calls Init again. IsLibraryInitCalled and IsLibraryInitialized keep
            // their current values.
            mLog.Debug("MyApplication", "OnServiceDestroyed()");

            DroidLibrary.OnInitCompleted -= OnLibraryInitCompleted;
            DroidLibrary.OnServiceDestroyed -= OnServiceDestroyed;
            if (mMainActivity != null)
            {
                mMainActivity.Finish();
            }

            mIsInitDroidLibrary = true;
        }

        /// <summary>
        /// UnhandledException イベントハンドラーを登録
        /// </summary>
        [Conditional("__LOG_EXCEPTION__")]
        private void RegisterUnhandledExceptionEventHandler()
        {
            // Calls to this method and to its unregister counterpart are kept only when
            // __LOG_EXCEPTION__ is defined.
            AppDomain.CurrentDomain.UnhandledException += HandleExceptions;
        }

        /// <summary>
        /// UnhandledException イベントハンドラーを登録解除
        /// </summary>
        [Conditional("__LOG_EXCEPTION__")]
        private void UnregisterUnhandledExceptionEventHandler()
        {
            AppDomain.CurrentDomain.UnhandledException -= HandleExceptions;
        }

        private static void HandleExceptions(object sender, UnhandledExceptionEventArgs e)
        {
            // Reports the exception twice. First it goes out as an analytics event whose detail
            // joins the message and stack trace with a "|ST: " separator. Then it goes into an
            // error-level event log entry, with each field falling back to an empty string when
            // null.
            Exception ex = e.ExceptionObject as Exception;
            DORDARIO_Lib.Analytics.Instance.SendEventTracker("Exception", ex.GetType().Name, ex.Message + "|ST: " + ex.StackTrace, 0L);
            Log.Debug("MyApplication", string.Format("HandleExceptions() Name={0}", ex.GetType().Name));
            DordarioEventLog eventLog = new DordarioEventLog
            {
                Source = "MyApplication",
                Target = "none",
                Level = DordarioEventLogLevel.Error
            };
            eventLog.Info["HandleExceptions"] = ex.GetType().Name ?? "";
            eventLog.Info["Message"] = ex.Message ?? "";
            eventLog.Info["StackTrace"] = ex.StackTrace ?? "";
            DordarioEventLoggerUtil.GetLogger().AddEventLog(eventLog);
        }

        int INativeAppInterface.HandleCommand(NativeAppCommand cmd, object args)
        {
            // Only the two demo-button commands are handled. Any other command is ignored, and 0
            // is returned in every case.
            switch (cmd)
            {
                case NativeAppCommand.StartDemoEscapeButton:
                    StartDemoEscapeButton();
                    break;
                case NativeAppCommand.StopDemoEscapeButton:
                    StopDemoEscapeButton();
                    break;
            }
            return 0;
        }

        /// <summary>
        /// 脱デモボタン表示
        /// </summary>
        private void StartDemoEscapeButton()
        {
            // The flag is set before ResumeDemoEscapeButton runs, because that method creates the
            // overlay only while the flag is true. Lifecycle callbacks then hide and reshow the
            // overlay but leave the flag unchanged.
            IsDemoEscapeButtonActive = true;

            ResumeDemoEscapeButton();
        }

        /// <summary>
        /// 脱デモボタン非表示
        /// </summary>
        private void StopDemoEscapeButton()
        {
            // Removes the overlay first and then clears the flag, so a later activity resume does
            // not recreate the button.
            PauseDemoEscapeButton();

            IsDemoEscapeButtonActive = false;
        }

        /// <summary>
        /// 脱デモボタン表示
        /// 
        /// OnActivityResumedのタイミングで実行
        /// </summary>
        private void ResumeDemoEscapeButton()
        {
            // The null check stops a second resume from adding another view to the window manager
            // while one is already shown.
            if (IsDemoEscapeButtonActive && mDemoEscapeButton == null)
            {
                DordarioTheme theme = App.Model.AppTheme();
                global::Xamarin.Forms.Color buttonBgColor = theme.GetBackgroundColor(AppTheme.COLOR_UNSET_BUTTON);
                global::Xamarin.Forms.Color buttonTextColor = theme.GetTextColor(AppTheme.COLOR_UNSET_BUTTON);

                // Overlay
                IWindowManager manager = GetSystemService(WindowService).JavaCast<IWindowManager>();

                int size = 2;
                // Corner radii are four x/y pairs in the order top-left, top-right, bottom-right,
                // bottom-left. {2,2,0,0,0,0,2,2} rounds only the left corners, by 2 pixels; the
                // button is anchored to the right edge.
                float[] cornerRadii = new float[] { size, size, 0, 0, 0, 0, size, size };
                var background = new global::Android.Graphics.Drawables.GradientDrawable();
                background.SetCornerRadii(cornerRadii);
                background.SetStroke(0, global::Android.Graphics.Color.White);
                background.SetColor(buttonBgColor.ToAndroid());

                var imageView = new ImageView(ApplicationContext);
                imageView.SetImageResource(Resource.Drawable.quitting_button_arrow);
                var textView = new TextView(ApplicationContext);
                textView.ContentDescription = "ATLabel_Unset";
                textView.SetTextColor(buttonTextColor.ToAndroid());
                textView.SetTextSize(global::Android.Util.ComplexUnitType.Dip, 10);
                textView.Gravity = global::Android.Views.GravityFlags.CenterVertical;
                textView.Text = Resx.AppResources.unset;
                int px5 = ViewUtils.DpToPixels(5);
                int px10 = ViewUtils.DpToPixels(10);
                int px25 = ViewUtils.DpToPixels(25);
                // Sizes are given in dp and converted to pixels. The overlay's y position is the
                // status bar and navigation bar height constants plus 5 dp.
                int offset = ViewUtils.DpToPixels((int)(BraroVex.DordarioViewConstants.STATUS_BAR_HEIGHT + BraroVex.DordarioViewConstants.NAVIGATION_BAR_HEIGHT + 5));
                mDemoEscapeButton = new LinearLayout(this.ApplicationContext);
                mDemoEscapeButton.ContentDescription = "ATButton_Unset";
                mDemoEscapeButton.Orientation = global::Android.Widget.Orientation.Horizontal;
                mDemoEscapeButton.SetBackground(background);
                mDemoEscapeButton.Click += MDemoEscapeButton_Click;
                var imageParam = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                imageParam.LeftMargin = px10;
                imageParam.RightMargin = px5;
                imageParam.Gravity = global::Android.Views.GravityFlags.CenterVertical;
                mDemoEscapeButton.AddView(imageView, imageParam);
                var textParam = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                textParam.RightMargin = px10;
                textParam.Gravity = global::Android.Views.GravityFlags.CenterVertical;
                mDemoEscapeButton.AddView(textView, textParam);
                // The overlay window wraps its content in width, is 25 dp high, sits at x 0 and y
                // offset, and is anchored top right. Below API 26 the window type is Phone; from
                // 26 it is ApplicationOverlay, which the platform requires for overlays there.
                // NotFocusable together with NotTouchModal lets touches outside the button reach
                // the windows beneath.
                var overlayParam = new WindowManagerLayoutParams(
                    ViewGroup.LayoutParams.WrapContent,
                    px25,
                    0,
                    offset,
                    Build.VERSION.SdkInt < BuildVersionCodes.O ? WindowManagerTypes.Phone : WindowManagerTypes.ApplicationOverlay,
                    WindowManagerFlags.NotFocusable | WindowManagerFlags.NotTouchModal,
                    global::Android.Graphics.Format.Transparent
                    )
                {
                    Gravity = global::Android.Views.GravityFlags.Right | global::Android.Views.GravityFlags.Top
                };
                manager.AddView(mDemoEscapeButton, overlayParam);
            }
        }

        private void MDemoEscapeButton_Click(object sender, EventArgs e)
        {
            // A click is forwarded as DemoEscapeButtonClick. Once MainActivity is destroyed the
            // handler is cleared, so clicks after that do nothing.
            if (AppEventHandler != null)
            {
                AppEventHandler(NativeAppEvent.DemoEscapeButtonClick, null);
            }
        }

        /// <summary>
        /// 脱デモボタン非表示
        ///
        /// OnActivityPausedのタイミングで実行
        /// </summary>
        private void PauseDemoEscapeButton()
        {
            // Does nothing when no overlay is shown, so several lifecycle paths can call it safely
            // in sequence. Clearing the field lets the next resume create a fresh button.
            if (mDemoEscapeButton != null)
            {
                // Overlay
                IWindowManager manager = GetSystemService(WindowService).JavaCast<IWindowManager>();
                manager.RemoveView(mDemoEscapeButton);

                mDemoEscapeButton = null;
            }
        }

        /// <summary>
        /// Returns text width in density-independent units. The font size is multiplied by the
        /// display density to get a pixel size for Paint, and the measured pixel width is divided
        /// back and rounded up. Example: size 10 at density 2.0 gives a 20 px text size; a measured
        /// width of 55.2 px becomes 27.6, which is returned as 28.
        /// </summary>
        private int TextWidth(string aText, int aFontSize)
        {
            double result = -1;

            using (global::Android.Graphics.Typeface tf = global::Android.Graphics.Typeface.SansSerif)
            using (global::Android.Graphics.Paint paint = new global::Android.Graphics.Paint())
            {
                string text = aText;
                double pD = global::Android.App.Application.Context.Resources.DisplayMetrics.Density;
                paint.SetTypeface(tf);
                paint.TextSize = (float)(aFontSize * pD);
                result = paint.MeasureText(text);
                result = result / pD;
            }

            return (int)Math.Ceiling(result);
        }

        /// <summary>
        /// These counters are static, so they span all activities. They only ever grow, and
        /// IsApplicationInForeground compares them to see whether a resume is still unmatched.
        /// </summary>
        private static int mResumed = 0;
        private static int mPaused = 0;
        /// <summary>
        /// Holds every activity other than the splash and main activities, keyed by class name.
        /// Only the first instance of each class is stored, and the key is removed when any
        /// activity of that class is destroyed.
        /// </summary>
        private static Dictionary<string, Activity> mFlightLogActivities = new Dictionary<string, Activity>();
        public static bool HasExtraPageActivities
        {
            get
            {
                return mFlightLogActivities.Count > 0;
            }
        }
        /// <summary>
        /// Asks each tracked activity that is not already finishing or destroyed to finish. Entries
        /// stay in the dictionary until OnActivityDestroyed removes them, so HasExtraPageActivities
        /// can still be true right after this call.
        /// </summary>
        public static void CloseExtraPageActivity()
        {
            foreach (var kv in mFlightLogActivities)
            {
                var activity = kv.Value;
                if (!activity.IsFinishing && !activity.IsDestroyed)
                {
                    activity.Finish();
                }
            }
        }

        /// <summary>
        /// activity が CreateされてからStartされるまでの間に呼ばれる
        /// </summary>
        /// <param name="activity"></param>
        /// <param name="savedInstanceState"></param>
        public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
        {
            mLog.Debug("MyApplication", string.Format("OnActivityCreated() activity={0}, savedInstanceState={1}",
                activity.ComponentName.ClassName, savedInstanceState));

            mEventLog4LifeCycle.Info.Clear();
            mEventLog4LifeCycle.Info["Activity"] = activity.ComponentName.ClassName;
            mEventLog4LifeCycle.Info["LifeCycle"] = "OnActivityCreated";
            DordarioEventLoggerUtil.GetLogger().AddEventLog(mEventLog4LifeCycle);

            // IsFlightLogActivity accepts every activity that is neither the splash nor the main
            // activity, so all of those are tracked.
            if (IsFlightLogActivity(activity))
            {
                if (mFlightLogActivities.ContainsKey(activity.ComponentName.ClassName) == false)
                {
                    mFlightLogActivities.Add(activity.ComponentName.ClassName, activity);
                }
            }

            // MainActivity or MainActivityImpl
            if (activity is MainActivity)
            {
                // CSAライブラリの初期化
                if (mIsInitDroidLibrary)
                {
                    // This is the restart path after OnServiceDestroyed. The handlers are
                    // re-attached and Init is called directly rather than through LibraryInit, so
                    // neither the background-restriction check nor IsLibraryInitCalled applies
                    // here.
                    DroidLibrary.OnInitCompleted += OnLibraryInitCompleted;
                    DroidLibrary.OnServiceDestroyed += OnServiceDestroyed;
                    DroidLibrary.Init(this);
                    mIsInitDroidLibrary = false;
                }
                // Held so that OnServiceDestroyed can finish it.
                mMainActivity = activity as MainActivity;
            }
        }

        /// <summary>
        /// activity が完全に終了するときに呼ばれる、ここで終了処理をするのがいいと思う。
        /// アプリ終了の前に任意で呼ばれるだけで、必ずこのメソッドが呼ばれるわけではないらしい・・
        /// </summary>
        /// <param name="activity"></param>
        public void OnActivityDestroyed(Activity activity)
        {
            mLog.Debug("MyApplication", string.Format("OnActivityDestroyed() activity={0}", activity.ComponentName.ClassName));

            mEventLog4LifeCycle.Info.Clear();
            mEventLog4LifeCycle.Info["Activity"] = activity.ComponentName.ClassName;
            mEventLog4LifeCycle.Info["LifeCycle"] = "OnActivityDestroyed";
            DordarioEventLoggerUtil.GetLogger().AddEventLog(mEventLog4LifeCycle);

            // MainActivity or MainActivityImpl
            if (activity is MainActivity)
            {
                // 仮想ウォッチ対策
                global::Xamarin.Forms.Forms.Init(this, null);
                // When the main activity goes away, demo mode is exited, every subscriber to
                // AppEventHandler is dropped, and the other tracked activities are asked to
                // finish.
                App.Model.EscapeDemoMode(false);

                this.AppEventHandler = null;

                CloseExtraPageActivity();
                mMainActivity = null;
            }

            // Activity終了
            mFlightLogActivities.Remove(activity.ComponentName.ClassName);
        }

        /// <summary>
        /// 他のアプリケーションが起動された時に呼ばれる
        /// </summary>
        /// <param name="activity"></param>
        public void OnActivityPaused(Activity activity)
        {
            mLog.Debug("MyApplication", string.Format("OnActivityPaused() activity={0}",
                activity.ComponentName.ClassName));

            // The pause is counted immediately, but hiding the overlay waits one second and then
            // rechecks foreground state. When moving between two app activities, the next resume
            // arrives first, so the button stays. Returning false makes the timer run only once.
            // Pauses of the splash activity skip this check.
            mPaused++;
            if (!(activity is SplashActivity))
            {
                // DEVボタンを非表示にする
                global::Xamarin.Forms.Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                {
                    if (!IsApplicationInForeground())
                    {
                        PauseDemoEscapeButton();
                    }
                    return false;
                });
            }

            SetEnabledWaitForConnection(activity);
        }

        public void OnActivityResumed(Activity activity)
        {
            mLog.Debug("MyApplication", string.Format("OnActivityResumed() activity={0}",
                activity.ComponentName.ClassName));

            // Goes up here and down in OnActivityStopped, which never lets it fall below zero.
            CountVisibleActivities += 1;

            // Once the resume is counted, the overlay is recreated only if demo mode is active and
            // the app is in the foreground.
            mResumed++;
            if (IsApplicationInForeground())
            {
                // DEVボタンを表示する
                ResumeDemoEscapeButton();
            }

            SetEnabledWaitForConnection(activity);
        }

        /// <summary>
        /// Wait For Connection が有効な場合には、自分自身のアクティビティがフォアグラウンド
        /// </summary>
        private void SetEnabledWaitForConnection(Activity activity)
        {
        }

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
        {
            mLog.Debug("MyApplication", string.Format("OnActivitySaveInstanceState() activity={0}, outState={1}",
                activity.ComponentName.ClassName, outState));
        }

        public void OnActivityStarted(Activity activity)
        {
            mLog.Debug("MyApplication", string.Format("OnActivityStarted() activity={0}",
                activity.ComponentName.ClassName));
        }

        /// <summary>
        /// 自分以外のアプリケーションに移行した時に呼ばれる。
        ///
        /// OnActivityPausedメソッドよりも遅く呼ばれる。
        /// </summary>
        /// <param name="activity"></param>
        public void OnActivityStopped(Activity activity)
        {
            mLog.Debug("MyApplication", string.Format("OnActivityStopped() activity={0}",
                activity.ComponentName.ClassName));

            // The zero guard stops the count from going negative if a stop arrives without a
            // matching resume.
            if (CountVisibleActivities > 0)
            {
                CountVisibleActivities -= 1;
            }

            // Unlike OnActivityPaused, this hides the overlay at once, with no delay, whenever no
            // resume is unmatched.
            if (!IsApplicationInForeground())
            {
                // DEVボタンを非表示にする
                PauseDemoEscapeButton();
            }
        }

        public override void OnConfigurationChanged(global::Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            var newOrientation = newConfig.Orientation;
        }

        private bool IsFlightLogActivity(Activity activity)
        {
            // Any activity that is neither the splash nor the main activity counts, including
            // activities this class has no other code for.
            return !((activity is SplashActivity) || (activity is MainActivity));
        }

        /// <summary>
        /// Calls to this method are kept only in builds that define DEBUG.
        /// </summary>
        [Conditional("DEBUG")]
        private void LogActivityLifecycle()
        {
            mLog.Debug("MyApplication", string.Format("IsApplicationInForeground()={0}",
                IsApplicationInForeground()));
        }

        public void OnWatchConnection(bool connect)
        {
            // ダイアログの返却
            BLEManager.Instance.SetWaitForConnectionResult(mConnectionWaitedWatchIdentifier, connect);
            mConnectionWaitedWatchIdentifier = null;
        }
        private void OnConnectionWaited(object sender, DORDARIO_Lib.Native.ConnectionWaitedEventArgs e)
        {
            // The identifier is kept until OnWatchConnection answers. A second request arriving
            // before then overwrites it.
            mConnectionWaitedWatchIdentifier = e.Watch.Identifier;
            mExtGMLibrary.ConnectionOperationPopup(
                        "",
                        "ConnectionOperationPopup",
                        Resx.AppResources.ok,
                        Resx.AppResources.cancel
                        );

        }

        private void OnMissionStampUpdated(object sender, DORDARIO_Lib.Native.OnMissionStampUpdatedEventArgs e)
        {
            // Acts only for long-range satellite time-adjustment connections that carry at least
            // one stamp, and only when the GPS or the network location provider is enabled.
            if (e.KindOfConnection == DORDARIO_Lib.Native.KindOfConnection.LongRangeSatelliteTimeAdjustmentConnection && e.StampList.Count > 0)
            {
                global::Android.Locations.LocationManager lm = (global::Android.Locations.LocationManager)ApplicationContext.GetSystemService(LocationService);
                bool GPS = lm.IsProviderEnabled(global::Android.Locations.LocationManager.GpsProvider);
                bool Network = lm.IsProviderEnabled(global::Android.Locations.LocationManager.NetworkProvider);
                // This is a non-short-circuit OR, but both flags are already computed, so the
                // result is the same as with ||.
                if ((GPS | Network))
                {
                    string wid = e.Watch.Identifier;
                    List<DateTime> pointList = new List<DateTime>();
                    // Only the first stamp is forwarded, as a one-element list.
                    pointList.Add(e.StampList[0]);
                    // Because of the kind check above, this conversion always yields
                    // LongRangeSatelliteTimeAdjustment.
                    SyvoVik.GravityMaster.Native.ConnectionType conType = ConvertConnectionFromConnectionType(
                                                                                        e.KindOfConnection);
                    // The first three models send the stamp to mExtGMLibrary, and the next three
                    // send it through QXGV1.Instance with the type cast to int. Any other model
                    // forwards nothing, but the notification below is still shown.
                    switch (e.Watch.WatchModel)
                    {
                        case WatchConstants.WatchModel.PRO_TREKCB30WQ:
                        case WatchConstants.WatchModel.PRO_TREK_WSD_F30S_CM_A:
                        case WatchConstants.WatchModel.PRO_TREK_WSD_F30_CM_A:
                            mExtGMLibrary.ReceptacleMissionStamp(wid, pointList, conType);
                            break;
                        case WatchConstants.WatchModel.QX_DW6900QX:
                        case WatchConstants.WatchModel.QX_GW9400EJ:
                        case WatchConstants.WatchModel.QX_GW5600GU:
                            SyvoVik.GarreZo.QXGV1.Instance.SendPoints(pointList, wid, (int)conType);
                            break;
                    }
                    ShowMissionStampUpdatedMessage();
                }
            }
        }

        private void ShowMissionStampUpdatedMessage()
        {
            Log.Debug("", "MyApplication.ShowMissionStampUpdatedMessage");

            // Joins two resource strings with a line break and sends them as a MissionStump
            // notification.
            StringBuilder sb = new StringBuilder(Resx.AppResources.the_watch_time_has_been_adjusted);
            sb.AppendLine();
            sb.Append(Resx.AppResources.point_memory_performed);

            NotificationsManager.NotifyMessage(sb.ToString(), NotificationsManager.NotifyType.MissionStump);
        }

        private void OnConnectionStateUpdated(object sender, DORDARIO_Lib.Native.ConnectionStateUpdateEventArgs e)
        {
            // A disconnect and, in the handler below, BLE becoming not enabled both close the
            // popup that OnConnectionWaited opened.
            if (e.ConnectionState == DORDARIO_Lib.Native.ConnectionState.Disconnected)
            {
                // ダイアログを閉じる
                mExtGMLibrary.DismissConnectionOperationPopup();
            }
        }

        /// <summary>
        /// BLEの状態(CASIO_Lib.Native.BLEManagerState)
        /// </summary>
        private void OnBLEManagerStateUpdated(object sender, DORDARIO_Lib.Native.BLEManagerStateUpdateEventArgs e)
        {
            if (e.BLEManagerState == DORDARIO_Lib.Native.BLEManagerState.NOT_ENABLED)
            {
                // ダイアログを閉じる
                mExtGMLibrary.DismissConnectionOperationPopup();
            }
        }

        /// <summary> Screen名を指定してGoogle Analyticsへ送信</summary>
        /// <param name="screenName"> 付けたい名前を指定する。</param>
        public void SendGoogleAnalyticsScreenName(string screenName)
        {
            DORDARIO_Lib.Analytics.Instance.SendScreenTracker(screenName);
        }

        private void MBLEManager_OnExternalObjectDisposing(object sender, DORDARIO_Lib.Native.OnExternalObjectDisposingEventArgs e)
        {
            // Senders that are not an AndroidBLEManager are ignored. For a manager, each event
            // detaches one copy of this handler and unregisters the step-tracker service,
            // whichever receptor is being disposed.
            var mng = sender as AndroidBLEManager;
            if (mng != null)
            {
                mng.OnExternalObjectDisposing -= MBLEManager_OnExternalObjectDisposing;
                StepTracker.Instance.UnregisterService();
            }
        }

        /// <summary>
        /// KindOfConnectionから接続種別をを取得
        /// </summary>
        /// <param name="kind">CASIO_Lib.Native.KindOfConnection</param>
        /// <returns>ConnectionType</returns>
        private ConnectionType ConvertConnectionFromConnectionType(DORDARIO_Lib.Native.KindOfConnection kind)
        {
            // Maps connection kinds one to one. Any kind not listed becomes the value -1 cast to
            // ConnectionType.
            switch (kind)
            {
                case DORDARIO_Lib.Native.KindOfConnection.OrdinaryConnection:
                    return ConnectionType.TimeSignal;

                case DORDARIO_Lib.Native.KindOfConnection.FrogManSurveyConnection:
                    return ConnectionType.TimeSignailFg636b;

                case DORDARIO_Lib.Native.KindOfConnection.CAD4169ProQXConnection:
                    return ConnectionType.TimeSignalCad4169ProGbdH1000;

                case DORDARIO_Lib.Native.KindOfConnection.CAD4225TERToughMagMotionConnection:
                    return ConnectionType.TimeSignalCad4255;

                case DORDARIO_Lib.Native.KindOfConnection.LongRangeSatelliteTimeAdjustmentConnection:
                    return ConnectionType.LongRangeSatelliteTimeAdjustment;

                default:
                    return (ConnectionType)(-1);
            }
        }

        /// <summary>
        /// Path used below API 23. On each connectivity broadcast it reads the active network; a
        /// missing network counts as not connected, and the entry is then logged as a warning.
        /// </summary>
        private class MyNetworkReceiver : BroadcastReceiver
        {
            public override void OnReceive(Context context, Intent intent)
            {
                bool isValidated = (context.GetSystemService(ConnectivityService) as ConnectivityManager).ActiveNetworkInfo?.IsConnected ?? false; // NET_CAPABILITY_VALIDATED
                DordarioEventLog log = new DordarioEventLog
                {
                    Source = "ConnectivityManager",
                    Target = "MyNetworkReceiver",
                    Level = (isValidated) ? DordarioEventLogLevel.Info : DordarioEventLogLevel.Warn
                };
                log.Info["InternetValidated"] = $"{isValidated}";
                DordarioEventLoggerUtil.GetLogger().AddEventLog(log);
            }
        }

        /// <summary>
        /// Path used on API 23 and up, registered for validated networks with internet capability.
        /// Both availability and loss write two log entries.
        /// </summary>
        private class MyNetworkCallback : ConnectivityManager.NetworkCallback
        {
            public override void OnAvailable(Network network)
            {
                AddEventLog("OnAvailable", network);
            }

            public override void OnLost(Network network)
            {
                AddEventLog("OnLost", network);
            }

            /// <summary>
            /// The first entry records the method name, the network's text form and a key set to
            /// True for each transport the network has. The same log object is then cleared and
            /// reused for a second entry that states whether any network now has both the internet
            /// and validated capabilities. That entry is a warning when none does.
            /// </summary>
            private void AddEventLog(string method, Network network)
            {
                ConnectivityManager connectivityManager = Application.Context.GetSystemService(Context.ConnectivityService) as ConnectivityManager;
                DordarioEventLog log = new DordarioEventLog
                {
                    Source = "ConnectivityManager",
                    Target = "MyNetworkCallback",
                    Level = DordarioEventLogLevel.Info
                };
                log.Info["method"] = method;
                log.Info["network"] = (network != null) ? network.ToString() : null;
                NetworkCapabilities networkCapabilities = connectivityManager.GetNetworkCapabilities(network);
                // Capabilities can be null for a network the manager no longer knows, and then no
                // transport keys are written.
                if (networkCapabilities != null)
                {
                    foreach (TransportType type in Enum.GetValues(typeof(TransportType)))
                    {
                        if (networkCapabilities.HasTransport(type))
                        {
                            log.Info[Enum.GetName(typeof(TransportType), type)] = true.ToString();
                        }
                    }
                }
                DordarioEventLoggerUtil.GetLogger().AddEventLog(log);

                List<Network> validatedNetworks = new List<Network>();
                // Scans every network rather than only the one in the callback, so the second
                // entry shows whether the device as a whole has validated internet.
                foreach (var n in connectivityManager.GetAllNetworks())
                {
                    if (n != null)
                    {
                        networkCapabilities = connectivityManager.GetNetworkCapabilities(n);
                        if (networkCapabilities != null &&
                                networkCapabilities.HasCapability(NetCapability.Internet) &&
                                networkCapabilities.HasCapability(NetCapability.Validated))
                        {
                            validatedNetworks.Add(n);
                        }
                    }
                }
                bool isValidated = validatedNetworks.Count > 0; // NET_CAPABILITY_VALIDATED
                log.Level = (isValidated) ? DordarioEventLogLevel.Info : DordarioEventLogLevel.Warn;
                log.Info.Clear();
                log.Info["InternetValidated"] = $"{isValidated}";
                DordarioEventLoggerUtil.GetLogger().AddEventLog(log);
            }
        }

        private class SystemEventReceiver : BroadcastReceiver
        {
            /// <summary>
            /// Logs screen on/off, or idle-mode and power-save changes with their current values
            /// read from PowerManager. IsInteractive is added to every entry, including actions
            /// outside the four cases.
            /// </summary>
            public override void OnReceive(Context context, Intent intent)
            {
                DordarioEventLog log = new DordarioEventLog
                {
                    Source = "OS",
                    Target = "SystemEventReceiver",
                    Level = DordarioEventLogLevel.Info
                };
                PowerManager powerManager = PowerManager.FromContext(context);
                switch (intent.Action)
                {
                    case Intent.ActionScreenOn:
                        log.Info["Screen"] = "On";
                        break;
                    case Intent.ActionScreenOff:
                        log.Info["Screen"] = "Off";
                        break;
                    case PowerManager.ActionDeviceIdleModeChanged:
                        log.Info["IsDeviceIdleMode"] = $"{powerManager.IsDeviceIdleMode}";
                        break;
                    case PowerManager.ActionPowerSaveModeChanged:
                        log.Info["IsPowerSaveMode"] = $"{powerManager.IsPowerSaveMode}";
                        break;
                }
                log.Info["IsInteractive"] = $"{powerManager.IsInteractive}";
                DordarioEventLoggerUtil.GetLogger().AddEventLog(log);
            }
        }

        /// <summary>
        /// Reuses one log object for every violation and clears its Info first. It derives from
        /// Java.Lang.Object so that StrictMode can take it as a listener.
        /// </summary>
        public class MyVmViolationListener : Java.Lang.Object, StrictMode.IOnVmViolationListener
        {
            private DordarioEventLog mEventLog = new DordarioEventLog
            {
                Source = "OS",
                Target = "MyApplication",
                Level = DordarioEventLogLevel.Error
            };

            public void OnVmViolation(global::Android.OS.Strictmode.Violation v)
            {
                mEventLog.Info.Clear();
                mEventLog.Info["Method"] = "OnVmViolation";
                // The violation is read as a Java Throwable for its message and as a .NET
                // Exception for its stack trace. It is then also written to the Android error log
                // with the throwable attached.
                mEventLog.Info["Message"] = (v as Java.Lang.Throwable).Message;
                mEventLog.Info["StackTrace"] = (v as Exception).StackTrace;
                DordarioEventLoggerUtil.GetLogger().AddEventLog(mEventLog);

                global::Android.Util.Log.Error("MyApplication", v as Java.Lang.Throwable, "OnVmViolation");
            }
        }
    }
}
