using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using DORDARIO_Lib.Internal;
using DORDARIO_Lib.Native;
using Realms;
using Xamarin.Forms;

namespace DORDARIO_Lib
{
	/// <summary>
	/// Scans for watches, connects them and keeps the registry of paired watches. The GATT
	/// transport belongs to the platform: its subclass (AndroidBLEManager) is created once the
	/// library is initialised, becomes Instance, and reports every transport result back through
	/// the On…Device methods. Events are raised on the UI thread, after the call that caused them.
	/// </summary>
	public abstract class BLEManager
	{
		/// <summary> Identifier of the watch that demo mode shows. </summary>
		public const string VIRTUAL_WATCH_IDENTIFIER = "virtual_watch_identifier";

		/// <summary> The registry: a Realm database in the library's data folder. </summary>
		private const string REGISTERED_WATCHES_FILE = "registered_watches.realm";

		/// <summary> A watch time further than this from the home city's time counts as different. </summary>
		private static readonly TimeSpan TIME_DIFFERENCE_LIMIT = TimeSpan.FromSeconds(60);

		/// <summary>
		/// Where the watch tells why it connected (the name of its KindOfConnection; blank when the
		/// phone connected it), read at connect, asks to find the phone (1 to ring, 0 to stop) and
		/// reports a mission log command (the end time as the watch's clock, then the name of its
		/// MissionLogCommand); the platform hears the last two as notifications.
		/// </summary>
		protected internal const int REASON_CHARACTERISTIC = 0x52;
		protected internal const int FIND_ME_CHARACTERISTIC = 0x53;
		protected internal const int MISSION_LOG_CHARACTERISTIC = 0x55;

		public static BLEManager Instance { get; private set; }

		public event EventHandler<ConnectionStateUpdateEventArgs> OnConnectionStateUpdated = delegate { };
		public event EventHandler<BLEManagerStateUpdateEventArgs> OnBLEManagerStateUpdated = delegate { };
		public event EventHandler<WatchDiscoveredEventArgs> OnWatchDiscovered = delegate { };
		public event EventHandler<WatchRegisteredUpdateEventArgs> OnWatchRegisteredUpdated = delegate { };
		public event EventHandler<OnWatchTimeStateUpdatedEventArgs> OnWatchTimeStateUpdated = delegate { };
		public event EventHandler<OnCurrentTimeStateUpdatedEventArgs> OnCurrentTimeStateUpdated = delegate { };
		public event EventHandler<ConnectionWaitedEventArgs> OnConnectionWaited = delegate { };
		public event EventHandler<OnAirDataUpdateAskedEventArgs> OnAirDataUpdateAsked = delegate { };
		public event EventHandler<OnAirDataCannotUpdatedEventArgs> OnAirDataCannotUpdated = delegate { };
		public event EventHandler<OnAirDataWriteProgressUpdatedEventArgs> OnAirDataWriteProgressUpdated = delegate { };
		public event EventHandler<OnAirDataUpdateCompletedEventArgs> OnAirDataUpdateCompleted = delegate { };
		public event EventHandler<OnMisssionLogUpdatedEventArgs> OnMissionLogUpdated = delegate { };
		public event EventHandler<OnMissionStampUpdatedEventArgs> OnMissionStampUpdated = delegate { };

		/// <summary> Watches seen by the running scan, by identifier. </summary>
		private readonly Dictionary<string, ConnectingWatch> mDiscoveredWatches = new Dictionary<string, ConnectingWatch>();

		/// <summary> Time state of each watch: true when its last time check differed. </summary>
		private readonly Dictionary<string, bool> mDifferentTimeStates = new Dictionary<string, bool>();

		/// <summary> Watches whose time is adjusted on their next connection. </summary>
		private readonly List<string> mPendingTimeAdjusts = new List<string>();

		/// <summary> The connecting watch took new software and restarts. </summary>
		internal bool mIsWatchRestarting;

		private ConnectingWatch mConnectingWatch;
		private ConnectingWatch mDemoWatch;
		private ConnectionState mConnectionState = ConnectionState.Disconnected;
		private bool mIsScanning;
		private bool mIsReconnecting;
		private bool mIsConnectedByWatch;
		private string mWatchSettingModeIdentifier;

		protected BLEManager()
		{
			Instance = this;
			if (RegisteredWatches.Count == 0) {
				LoadRegisteredWatches();
			}
		}

		/// <summary> The connected (or connecting) watch; in demo mode, the virtual watch. </summary>
		public ConnectingWatch ConnectingWatch
		{
			get {
				if (Library.Instance.RunningMode == RunningMode.DEMO) {
					return DemoWatch;
				}
				return mConnectingWatch;
			}
		}

		public List<ConnectingWatch> ConnectingWatches
		{
			get {
				var list = new List<ConnectingWatch>();
				if (ConnectingWatch != null) {
					list.Add(ConnectingWatch);
				}
				return list;
			}
		}

		public List<RegisteredWatch> RegisteredWatches
		{
			get { return RegisteredWatch.sRegisteredWatches; }
		}

		public RegisteredWatch LastConnectedWatch
		{
			get { return mLastConnectedWatch; }
			set {
				mLastConnectedWatch = value;
				SaveRegisteredWatches();
			}
		}
		private RegisteredWatch mLastConnectedWatch;

		public ConnectionState ConnectionState
		{
			get {
				if (Library.Instance.RunningMode == RunningMode.DEMO) {
					return ConnectionState.CONNECTED;
				}
				return mConnectionState;
			}
		}

		public KindOfConnection KindOfConnection { get; private set; } = KindOfConnection.PAIRING_FALSE;

		public BLEManagerState BLEManagerState { get; private set; } = BLEManagerState.IDLE;

		public RegisteredWatch GetRegisteredWatch(string identifier)
		{
			return RegisteredWatches.Find(w => w.Identifier == identifier);
		}

		/// <summary>
		/// Starts a scan. Each watch found raises OnWatchDiscovered with every watch seen so far.
		/// </summary>
		public void RequestScanWatches()
		{
			Log.Debug(string.Empty, "BLEManager.RequestScanWatches()");
			mDiscoveredWatches.Clear();
			RestartScan();
		}

		/// <summary>
		/// Keeps scanning in the background and connects the first registered watch that is seen.
		/// </summary>
		public void RequestReconnectRegisteredWatches()
		{
			mIsReconnecting = true;
			RestartScan();
		}

		public void RequestCancelReconnectRegisteredWatches()
		{
			mIsReconnecting = false;
		}

		/// <summary>
		/// Connects the watch: CONNECTING at once, then CONNECTED once its cities are read and its
		/// time adjusted, or Disconnected when the link fails. A new watch connects as PAIRING_TRUE and is
		/// registered; a registered one connects as PAIRING_FALSE, unless the watch tells at connect
		/// the kind of connection that it made by itself.
		/// </summary>
		public void ConnectWatch(string identifier)
		{
			Log.Debug(string.Empty, "BLEManager.ConnectWatch({0})", identifier);
			if (mConnectingWatch != null || BLEManagerState != BLEManagerState.IDLE) {
				return;
			}
			ConnectingWatch watch;
			if (!mDiscoveredWatches.TryGetValue(identifier, out watch)) {
				RegisteredWatch registered = GetRegisteredWatch(identifier);
				if (registered == null) {
					return;
				}
				watch = new ConnectingWatch(this, identifier, registered.WatchModel, registered.NickName);
			}
			StopScanIfRunning();
			mConnectingWatch = watch;
			KindOfConnection = (GetRegisteredWatch(identifier) == null) ? KindOfConnection.PAIRING_TRUE : KindOfConnection.PAIRING_FALSE;
			mIsConnectedByWatch = false;
			SetConnectionState(watch, ConnectionState.CONNECTING);
			ConnectDevice(identifier);
		}

		public void DisconnectWatch(string identifier)
		{
			Log.Debug(string.Empty, "BLEManager.DisconnectWatch({0})", identifier);
			if (mConnectingWatch != null && mConnectingWatch.Identifier == identifier) {
				DisconnectDevice(identifier);
			}
		}

		/// <summary> The answer to OnConnectionWaited: connects the watch when asked to. </summary>
		public void SetWaitForConnectionResult(string identifier, bool connect)
		{
			if (connect && identifier != null) {
				ConnectWatch(identifier);
			}
		}

		/// <summary> True when the last time check of the watch found its time off. </summary>
		public bool IsDifferentWatchTimeState(string identifier)
		{
			bool different;
			return identifier != null && mDifferentTimeStates.TryGetValue(identifier, out different) && different;
		}

		/// <summary>
		/// Writes the home city's time to the watch now if it is connected, else on its next
		/// connection. OnCurrentTimeStateUpdated tells the start and the result.
		/// </summary>
		public void ForcedTimeAdjust(string identifier)
		{
			if (mConnectingWatch != null && mConnectingWatch.Identifier == identifier && mConnectionState == ConnectionState.CONNECTED) {
				AdjustTime(mConnectingWatch, true);
			} else if (!mPendingTimeAdjusts.Contains(identifier)) {
				mPendingTimeAdjusts.Add(identifier);
			}
		}

		/// <summary> Marks the watch whose settings pages are open. </summary>
		public void SetWatchSettingMode(string identifier)
		{
			mWatchSettingModeIdentifier = identifier;
		}

		public void ClearWatchSettingMode()
		{
			mWatchSettingModeIdentifier = null;
		}

		/// <summary>
		/// The answer to OnAirDataUpdateAsked: AirDataManager writes the data to the watch, or
		/// goes on without.
		/// </summary>
		public void SetAirDataUpdateAskResult(string identifier, AirData airData, bool update)
		{
			Log.Debug(string.Empty, "BLEManager.SetAirDataUpdateAskResult({0}, {1}, {2})", identifier, airData, update);
			AirDataManager.Instance.SetUpdateAskResult(identifier, airData, update);
		}

		public void CancelAirDataUpdate(string identifier, AirData airData)
		{
			Log.Debug(string.Empty, "BLEManager.CancelAirDataUpdate({0}, {1})", identifier, airData);
			AirDataManager.Instance.Cancel(identifier, airData);
		}

		// ---- Raised for AirDataManager ----

		internal void RaiseAirDataUpdateAsked(OnAirDataUpdateAskedEventArgs args)
		{
			PostToMainThread(() => OnAirDataUpdateAsked(this, args));
		}

		internal void RaiseAirDataCannotUpdated(OnAirDataCannotUpdatedEventArgs args)
		{
			PostToMainThread(() => OnAirDataCannotUpdated(this, args));
		}

		internal void RaiseAirDataWriteProgressUpdated(OnAirDataWriteProgressUpdatedEventArgs args)
		{
			PostToMainThread(() => OnAirDataWriteProgressUpdated(this, args));
		}

		internal void RaiseAirDataUpdateCompleted(OnAirDataUpdateCompletedEventArgs args)
		{
			PostToMainThread(() => OnAirDataUpdateCompleted(this, args));
		}

		// ---- The platform's side ----

		protected abstract void StartScan();
		protected abstract void StopScan();
		protected abstract void ConnectDevice(string identifier);
		protected abstract void DisconnectDevice(string identifier);
		protected abstract void ReadDevice(string identifier, int characteristic, int index);
		protected abstract void WriteDevice(string identifier, int characteristic, int index, byte[] value);

		protected void SetBLEManagerState(BLEManagerState state)
		{
			if (BLEManagerState == state) {
				return;
			}
			BLEManagerState = state;
			if (state != BLEManagerState.IDLE) {
				StopScanIfRunning();
			} else if (mIsReconnecting) {
				RestartScan();
			}
			PostToMainThread(() => OnBLEManagerStateUpdated(this, new BLEManagerStateUpdateEventArgs { BLEManagerState = state }));
		}

		/// <summary> A scan saw a watch that advertises under the given name. </summary>
		protected void OnDeviceDiscovered(string identifier, string name)
		{
			PostToMainThread(() => {
				if (!mIsScanning) {
					return;
				}
				if (mIsReconnecting && mConnectingWatch == null && GetRegisteredWatch(identifier) != null) {
					ConnectWatch(identifier);
					return;
				}
				if (mDiscoveredWatches.ContainsKey(identifier)) {
					return;
				}
				mDiscoveredWatches[identifier] = new ConnectingWatch(this, identifier, GetWatchModel(name), name);
				OnWatchDiscovered(this, new WatchDiscoveredEventArgs { Watches = new List<IWatch>(mDiscoveredWatches.Values) });
			});
		}

		/// <summary>
		/// The link is up: the watch's reason to connect and its cities are read before it counts
		/// as connected; a watch that connects for a long-range satellite time adjustment tells its
		/// mission stamps too.
		/// </summary>
		protected void OnDeviceConnected(string identifier)
		{
			PostToMainThread(() => {
				var watch = mConnectingWatch;
				if (watch != null && watch.Identifier == identifier) {
					watch.Read(REASON_CHARACTERISTIC, -1, (success, value) => {
						KindOfConnection kind;
						if (success && value != null && Enum.TryParse(Encoding.UTF8.GetString(value), out kind)) {
							KindOfConnection = kind;
							mIsConnectedByWatch = true;
							if (kind == KindOfConnection.LongRangeSatelliteTimeAdjustmentConnection) {
								watch.ReadMissionStamps(stamps => OnMissionStampUpdated(this, new OnMissionStampUpdatedEventArgs { Watch = watch, KindOfConnection = kind, StampList = stamps }));
							}
						}
						watch.ReadCities();
					});
				}
			});
		}

		/// <summary>
		/// The watch changed a characteristic that the platform listens to: it asks to find the
		/// phone, or to stop, or reports a mission log command.
		/// </summary>
		protected void OnDeviceNotified(string identifier, int characteristic, byte[] value)
		{
			PostToMainThread(() => {
				var watch = mConnectingWatch;
				if (watch == null || watch.Identifier != identifier || value == null) {
					return;
				}
				MissionLogCommand command;
				if (characteristic == FIND_ME_CHARACTERISTIC && value.Length > 0) {
					FindMeManager.Instance.UpdateFindMeState(value[0] != 0, true);
				} else if (characteristic == MISSION_LOG_CHARACTERISTIC && value.Length > 8
					&& Enum.TryParse(Encoding.UTF8.GetString(value, 8, value.Length - 8), out command)) {
					OnMissionLogUpdated(this, new OnMisssionLogUpdatedEventArgs { Command = command, EndDateAndTime = ConnectingWatch.DecodeTime(value) });
				}
			});
		}

		/// <summary>
		/// The link is down, or never came up (then the connect failed). A watch that restarts
		/// is connected again once it is back.
		/// </summary>
		protected void OnDeviceDisconnected(string identifier)
		{
			PostToMainThread(() => {
				var watch = mConnectingWatch;
				if (watch == null || watch.Identifier != identifier) {
					return;
				}
				mConnectingWatch = null;
				bool restarting = mIsWatchRestarting;
				mIsWatchRestarting = false;
				if (mConnectionState == ConnectionState.CONNECTED) {
					UpdateRegisteredWatch(watch);
				}
				watch.OnDisconnected();
				SetConnectionState(watch, ConnectionState.Disconnected, restarting);
				if (restarting) {
					RequestReconnectRegisteredWatches();
				}
			});
		}

		protected void OnDeviceRead(string identifier, int characteristic, int index, bool success, byte[] value)
		{
			PostToMainThread(() => {
				var watch = mConnectingWatch;
				if (watch != null && watch.Identifier == identifier) {
					watch.OnRead(characteristic, index, success, value);
				}
			});
		}

		protected void OnDeviceWritten(string identifier, int characteristic, int index, bool success)
		{
			PostToMainThread(() => {
				var watch = mConnectingWatch;
				if (watch != null && watch.Identifier == identifier) {
					watch.OnWritten(characteristic, index, success);
				}
			});
		}

		// ---- Used by ConnectingWatch ----

		/// <summary>
		/// Sends a read to the watch. The demo watch answers from its own store. A watch that is
		/// not linked answers with a failure.
		/// </summary>
		internal void Read(ConnectingWatch watch, int characteristic, int index)
		{
			if (watch == mDemoWatch) {
				byte[] value = watch.GetDemoValue(characteristic, index);
				PostToMainThread(() => watch.OnRead(characteristic, index, true, value));
			} else if (watch != mConnectingWatch) {
				PostToMainThread(() => watch.OnRead(characteristic, index, false, null));
			} else {
				ReadDevice(watch.Identifier, characteristic, index);
			}
		}

		internal void Write(ConnectingWatch watch, int characteristic, int index, byte[] value)
		{
			if (watch == mDemoWatch) {
				watch.SetDemoValue(characteristic, index, value);
				PostToMainThread(() => watch.OnWritten(characteristic, index, true));
			} else if (watch != mConnectingWatch) {
				PostToMainThread(() => watch.OnWritten(characteristic, index, false));
			} else {
				WriteDevice(watch.Identifier, characteristic, index, value);
			}
		}

		/// <summary>
		/// The watch's cities are known: a new watch is registered, its status is read, its air data
		/// updated, then the time is adjusted and the watch counts as connected. A watch that
		/// connected by itself keeps its clock, unless ForcedTimeAdjust asked for it: the app checks
		/// the time itself.
		/// </summary>
		internal void OnCitiesRead(ConnectingWatch watch)
		{
			if (watch != mConnectingWatch) {
				return;
			}
			RegisteredWatch registered = GetRegisteredWatch(watch.Identifier);
			if (registered == null) {
				registered = new RegisteredWatch(watch.Identifier, watch.WatchModel);
				lock (RegisteredWatches) {
					RegisteredWatches.Add(registered);
				}
				PostToMainThread(() => OnWatchRegisteredUpdated(this, new WatchRegisteredUpdateEventArgs { Watch = registered }));
			}
			UpdateRegisteredWatch(watch);
			LastConnectedWatch = registered;
			bool notify = mPendingTimeAdjusts.Remove(watch.Identifier);
			watch.ReadStatus();
			AirDataManager.Instance.Update(watch, () => {
				if (mIsConnectedByWatch && !notify) {
					SetConnectionState(watch, ConnectionState.CONNECTED);
				} else {
					AdjustTime(watch, notify);
				}
			});
		}

		/// <summary> A CHECK_TIME read compared the watch's time with the home city's time. </summary>
		internal void OnTimeChecked(ConnectingWatch watch, DateTime watchTime)
		{
			bool different = (watchTime - watch.HTCityTimeInfo.DateTime).Duration() > TIME_DIFFERENCE_LIMIT;
			mDifferentTimeStates[watch.Identifier] = different;
			OnWatchTimeStateUpdated(this, new OnWatchTimeStateUpdatedEventArgs {
				Watch = watch,
				Different = different
			});
		}

		/// <summary> The record of a watch takes what the watch holds now. </summary>
		private void UpdateRegisteredWatch(ConnectingWatch watch)
		{
			RegisteredWatch registered = GetRegisteredWatch(watch.Identifier);
			if (registered != null) {
				registered.NickName = watch.NickName;
				registered.HTCity = watch.HTCity;
				registered.WTCity = watch.WTCity;
				registered.LastUpdatedTime = DateTime.UtcNow;
				SaveRegisteredWatches();
			}
		}

		/// <summary>
		/// Keeps the registry: for each watch its identifier, model, nickname, cities, last update
		/// (UTC ticks), time adjustment history and last sensor setting, and which one was connected last.
		/// </summary>
		internal void SaveRegisteredWatches()
		{
			try {
				Directory.CreateDirectory(Library.DataFolder);
				using (Realm realm = Realm.GetInstance(new RealmConfiguration(Path.Combine(Library.DataFolder, REGISTERED_WATCHES_FILE)))) {
					realm.Write(() => {
						realm.RemoveRange(realm.All<WatchRealmObject>());
						lock (RegisteredWatches) {
							foreach (RegisteredWatch watch in RegisteredWatches) {
								realm.Add(new WatchRealmObject {
									Identifier = watch.Identifier,
									WatchModel = watch.WatchModel.ToString(),
									NickName = watch.NickName,
									Cities = Convert.ToBase64String(ConnectingWatch.EncodeCities(watch.HTCity, watch.WTCity)),
									LastUpdatedTime = watch.LastUpdatedTime.Ticks,
									TimeAdjustmentHistories = string.Join("|", watch.TimeAdjustmentHistories),
									SensorData = (watch.mSensorData != null) ? Convert.ToBase64String(watch.mSensorData) : null,
									IsLastConnected = watch == mLastConnectedWatch
								});
							}
						}
					});
				}
			} catch (IOException ex) {
				Log.Warn("BLEManager", "SaveRegisteredWatches: {0}", ex.Message);
			}
		}

		private void LoadRegisteredWatches()
		{
			using (Realm realm = Realm.GetInstance(new RealmConfiguration(Path.Combine(Library.DataFolder, REGISTERED_WATCHES_FILE)))) {
				foreach (WatchRealmObject kept in realm.All<WatchRealmObject>().ToList()) {
					var watch = new RegisteredWatch(kept.Identifier, (WatchConstants.WatchModel)Enum.Parse(typeof(WatchConstants.WatchModel), kept.WatchModel));
					List<City> cities = ConnectingWatch.DecodeCities(Convert.FromBase64String(kept.Cities));
					watch.NickName = kept.NickName;
					watch.HTCity = (cities.Count > 0) ? cities[0] : null;
					watch.WTCity = (cities.Count > 1) ? cities[1] : null;
					watch.LastUpdatedTime = new DateTime(kept.LastUpdatedTime, DateTimeKind.Utc);
					watch.TimeAdjustmentHistories.AddRange((kept.TimeAdjustmentHistories ?? string.Empty).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
					watch.mSensorData = (kept.SensorData != null) ? Convert.FromBase64String(kept.SensorData) : null;
					RegisteredWatches.Add(watch);
					if (kept.IsLastConnected) {
						mLastConnectedWatch = watch;
					}
				}
			}
		}

		/// <summary> The model a watch advertises in its name, e.g. "GW-B5600". </summary>
		private static WatchConstants.WatchModel GetWatchModel(string name)
		{
			foreach (WatchConstants.WatchModel model in Enum.GetValues(typeof(WatchConstants.WatchModel))) {
				if (name != null && (name == WatchUtils.GetShortModelName(model) || name.EndsWith(" " + WatchUtils.GetShortModelName(model)))) {
					return model;
				}
			}
			return WatchConstants.WatchModel.Unknown;
		}

		/// <summary> The watch connected now, if it has the identifier. </summary>
		internal static ConnectingWatch FindConnectingWatch(string identifier)
		{
			ConnectingWatch watch = Instance?.ConnectingWatch;
			return (watch != null && watch.Identifier == identifier) ? watch : null;
		}

		/// <summary> The state of the watch with the identifier: Disconnected unless it is the connected one. </summary>
		internal static ConnectionState GetWatchStatus(string identifier)
		{
			ConnectingWatch watch = FindConnectingWatch(identifier);
			return (watch != null) ? watch.ConnectionState : ConnectionState.Disconnected;
		}

		internal static void PostToMainThread(Action action)
		{
			Device.BeginInvokeOnMainThread(action);
		}

		private ConnectingWatch DemoWatch
		{
			get {
				WatchConstants.WatchModel model = Library.Instance.DemoWatchModel;
				if (mDemoWatch == null || mDemoWatch.WatchModel != model) {
					mDemoWatch = new ConnectingWatch(this, VIRTUAL_WATCH_IDENTIFIER, model, WatchUtils.GetShortModelName(model));
					mDemoWatch.SetDemoCities();
				}
				return mDemoWatch;
			}
		}

		/// <summary>
		/// Sets the watch's clock. The first adjustment of a connection makes the watch
		/// CONNECTED; one asked for by ForcedTimeAdjust tells its start and result.
		/// </summary>
		private void AdjustTime(ConnectingWatch watch, bool notify)
		{
			if (notify) {
				PostToMainThread(() => OnCurrentTimeStateUpdated(this, new OnCurrentTimeStateUpdatedEventArgs { Watch = watch, Start = true }));
			}
			watch.WriteTime(success => {
				if (success) {
					mDifferentTimeStates[watch.Identifier] = false;
					GetRegisteredWatch(watch.Identifier)?.TimeAdjustmentHistories.Insert(0, watch.HTCityTimeInfo.DateTime.ToString("yyyy/MM/dd/HH:mm", CultureInfo.InvariantCulture));
					SaveRegisteredWatches();
				}
				if (notify) {
					OnCurrentTimeStateUpdated(this, new OnCurrentTimeStateUpdatedEventArgs {
						Watch = watch,
						Start = false,
						Result = success ? CurrentTimeStateUpdatedResult.Succeeded : CurrentTimeStateUpdatedResult.Failed
					});
				}
				if (watch == mConnectingWatch && mConnectionState == ConnectionState.CONNECTING) {
					SetConnectionState(watch, ConnectionState.CONNECTED);
				}
			});
		}

		private void SetConnectionState(ConnectingWatch watch, ConnectionState state, bool restarting = false)
		{
			mConnectionState = state;
			var args = new ConnectionStateUpdateEventArgs {
				Watch = watch,
				ConnectionState = state,
				KindOfConnection = KindOfConnection,
				IsDisconnectedForUpdateWatchSoft = restarting
			};
			PostToMainThread(() => OnConnectionStateUpdated(this, args));
		}

		/// <summary> A scan starts anew, so the watches in range are reported again. </summary>
		private void RestartScan()
		{
			if (BLEManagerState != BLEManagerState.IDLE) {
				return;
			}
			StopScanIfRunning();
			mIsScanning = true;
			StartScan();
		}

		private void StopScanIfRunning()
		{
			if (mIsScanning) {
				mIsScanning = false;
				StopScan();
			}
		}
	}
}
