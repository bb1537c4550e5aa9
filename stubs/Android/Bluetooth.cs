// Stands in for Android.Bluetooth and the watch on the other end: one watch that answers a scan,
// connects, keeps what is written to each characteristic and answers a read with it. The phone's
// user can turn the adapter off and on; the watch's user can make it connect for a reason, ask
// to find the phone, take mission stamps (the times of points, which it keeps) and start or stop
// a mission log, and sees the message that the phone last told it to show. Once its software
// (Rom) is written, the watch restarts: it drops the link and advertises again a moment later.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Java.Util;

namespace Android.Bluetooth
{
	public enum ProfileState
	{
		Disconnected = 0,
		Connecting = 1,
		Connected = 2,
		Disconnecting = 3,
	}

	public enum Bond
	{
		None = 10,
		Bonding = 11,
		Bonded = 12,
	}

	public enum GattStatus
	{
		Success = 0,
		Failure = 257,
	}

	public enum State
	{
		Off = 10,
		TurningOn = 11,
		On = 12,
		TurningOff = 13,
	}

	public enum ProfileType
	{
		Gatt = 7,
		GattServer = 8,
	}

	public sealed class BluetoothManager : Java.Lang.Object
	{
		public BluetoothAdapter Adapter { get { return BluetoothAdapter.DefaultAdapter; } }

		public ProfileState GetConnectionState (BluetoothDevice device, [GeneratedEnum] ProfileType profile)
		{
			return device.IsConnected ? ProfileState.Connected : ProfileState.Disconnected;
		}

		public IList<BluetoothDevice> GetDevicesMatchingConnectionStates ([GeneratedEnum] ProfileType profile, int[] states)
		{
			var state = BluetoothDevice.Watch.IsConnected ? ProfileState.Connected : ProfileState.Disconnected;
			return Array.IndexOf (states, (int) state) >= 0 ? new List<BluetoothDevice> { BluetoothDevice.Watch } : new List<BluetoothDevice> ();
		}
	}

	public sealed class BluetoothAdapter : Java.Lang.Object
	{
		public const string ActionStateChanged = "android.bluetooth.adapter.action.STATE_CHANGED";
		public const string ExtraState = "android.bluetooth.adapter.extra.STATE";
		public const string ExtraPreviousState = "android.bluetooth.adapter.extra.PREVIOUS_STATE";

		public static BluetoothAdapter DefaultAdapter { get; } = new BluetoothAdapter ();

		public bool IsEnabled { get { return State == State.On; } }

		public State State { get; private set; } = State.On;

		/// <summary>
		/// Turns Bluetooth on, as the phone's user does; each step is broadcast as Android does.
		/// </summary>
		public bool Enable ()
		{
			return Switch (State.TurningOn, State.On);
		}

		/// <summary>
		/// Turns Bluetooth off: the watch's link drops, and each step is broadcast.
		/// </summary>
		public bool Disable ()
		{
			return Switch (State.TurningOff, State.Off);
		}

		bool Switch (State step, State state)
		{
			if (State == state)
				return false;
			foreach (var next in new [] { step, state }) {
				var previous = State;
				State = next;
				if (next == State.Off)
					BluetoothDevice.Watch.Unlink (true);
				Android.App.Application.Context?.SendBroadcast (new Intent (ActionStateChanged).PutExtra (ExtraState, (int) next).PutExtra (ExtraPreviousState, (int) previous));
			}
			return true;
		}

		public Android.Bluetooth.LE.BluetoothLeScanner BluetoothLeScanner { get; } = new Android.Bluetooth.LE.BluetoothLeScanner ();

		public BluetoothDevice GetRemoteDevice (string address)
		{
			return address == BluetoothDevice.Watch.Address ? BluetoothDevice.Watch : null;
		}
	}

	public sealed class BluetoothDevice : Java.Lang.Object
	{
		/// <summary>
		/// The one watch in range. Its name and address can be set with ANDROID_WATCH_NAME and
		/// ANDROID_WATCH_ADDRESS.
		/// </summary>
		internal static readonly BluetoothDevice Watch = new BluetoothDevice (
			System.Environment.GetEnvironmentVariable ("ANDROID_WATCH_NAME") ?? "WATCH",
			System.Environment.GetEnvironmentVariable ("ANDROID_WATCH_ADDRESS") ?? "00:00:00:00:00:01");

		/// <summary>
		/// The host's user takes the watch out of range (or back): out of range it answers no scan.
		/// </summary>
		public static bool IsWatchInRange { get; set; } = true;

		/// <summary>
		/// Where, in the watch's service, it tells why it connected (the library's name of the
		/// kind of connection), asks to find the phone (1 to ring, 0 to stop), keeps its mission
		/// stamps (the ticks of each, 8 bytes) and reports a mission log command (the end time's
		/// ticks, then the library's name of the command); and where the phone tells it a message to
		/// show (how it calls attention to it, 1 byte, then the text).
		/// </summary>
		static readonly UUID Service = UUID.FromString ("26eb0000-b012-49a8-b1f8-394fb2032b0f");
		static readonly UUID Reason = UUID.FromString ("26eb5300-b012-49a8-b1f8-394fb2032b0f");
		static readonly UUID FindMe = UUID.FromString ("26eb5400-b012-49a8-b1f8-394fb2032b0f");
		static readonly UUID Stamps = UUID.FromString ("26eb5500-b012-49a8-b1f8-394fb2032b0f");
		static readonly UUID MissionLog = UUID.FromString ("26eb5600-b012-49a8-b1f8-394fb2032b0f");
		static readonly UUID Message = UUID.FromString ("26eb9100-b012-49a8-b1f8-394fb2032b0f");

		readonly Dictionary<UUID, Dictionary<UUID, byte[]>> mStore = new Dictionary<UUID, Dictionary<UUID, byte[]>> ();
		BluetoothGatt mGatt;

		BluetoothDevice (string name, string address)
		{
			Name = name;
			Address = address;
		}

		public string Name { get; }

		public string Address { get; }

		internal bool IsConnected { get; set; }

		public Bond BondState { get { return Bond.None; } }

		public BluetoothGatt ConnectGatt (Context context, bool autoConnect, BluetoothGattCallback callback)
		{
			var gatt = new BluetoothGatt (this, callback);
			IsConnected = true;
			mGatt = gatt;
			Looper.MainLooper.Post (() => callback.OnConnectionStateChange (gatt, GattStatus.Success, ProfileState.Connected));
			return gatt;
		}

		/// <summary>
		/// The watch connects by itself for the reason given, which it tells for this link only.
		/// A link that is up is dropped first.
		/// </summary>
		public void ConnectFor (string reason)
		{
			if (IsConnected)
				Unlink (true);
			Write (Service, Reason, Encoding.UTF8.GetBytes (reason));
			BluetoothAdapter.DefaultAdapter.BluetoothLeScanner.Advertise (this);
		}

		/// <summary>
		/// The watch asks the connected phone to ring, or to stop ringing.
		/// </summary>
		public void FindPhone (bool start)
		{
			Write (Service, FindMe, new byte [] { (byte) (start ? 1 : 0) });
			mGatt?.Notify (Service, FindMe);
		}

		/// <summary>
		/// The watch tells the connected phone of its mission log: the command given (the
		/// library's name of it) and when it ends.
		/// </summary>
		public void ReportMissionLog (string command, DateTime end)
		{
			Write (Service, MissionLog, BitConverter.GetBytes (end.Ticks).Concat (Encoding.UTF8.GetBytes (command)).ToArray ());
			mGatt?.Notify (Service, MissionLog);
		}

		/// <summary>
		/// The watch's user takes points: the watch keeps their times, in place of those it kept.
		/// </summary>
		public void TakeStamps (params DateTime[] times)
		{
			Write (Service, Stamps, times.SelectMany (t => BitConverter.GetBytes (t.Ticks)).ToArray ());
		}

		/// <summary>
		/// The message that the watch shows, the one last told; null before any.
		/// </summary>
		public string ShownMessage {
			get {
				var value = Read (Service, Message);
				return value.Length > 0 ? Encoding.UTF8.GetString (value, 1, value.Length - 1) : null;
			}
		}

		/// <summary>
		/// The link is gone, and with it the reason told for it; dropped by the watch's side,
		/// the phone hears of it.
		/// </summary>
		internal void Unlink (bool dropped)
		{
			var gatt = mGatt;
			IsConnected = false;
			mGatt = null;
			Write (Service, Reason, null);
			if (dropped && gatt != null)
				gatt.OnDropped ();
		}

		/// <summary>
		/// Where the watch takes the version of its software (Rom), the last write of an update.
		/// </summary>
		internal static readonly UUID RomVersion = UUID.FromString ("26eb5101-b012-49a8-b1f8-394fb2032b0f");

		/// <summary>
		/// While the watch restarts, it answers no scan.
		/// </summary>
		internal bool IsRestarting { get; private set; }

		/// <summary>
		/// The watch restarts with its new software: the link drops, and a moment later it
		/// advertises again (heard only in range).
		/// </summary>
		internal void Restart ()
		{
			IsRestarting = true;
			Unlink (true);
			new Handler ().PostDelayed (() => {
				IsRestarting = false;
				BluetoothAdapter.DefaultAdapter.BluetoothLeScanner.Advertise (this);
			}, 1000);
		}

		internal byte[] Read (UUID service, UUID characteristic)
		{
			lock (mStore)
				return mStore.TryGetValue (service, out var values) && values.TryGetValue (characteristic, out var value) ? value : new byte [0];
		}

		internal void Write (UUID service, UUID characteristic, byte[] value)
		{
			lock (mStore) {
				if (!mStore.TryGetValue (service, out var values))
					mStore [service] = values = new Dictionary<UUID, byte[]> ();
				values [characteristic] = value?.ToArray () ?? new byte [0];
			}
		}
	}

	public abstract class BluetoothGattCallback : Java.Lang.Object
	{
		public virtual void OnConnectionStateChange (BluetoothGatt gatt, [GeneratedEnum] GattStatus status, [GeneratedEnum] ProfileState newState) { }
		public virtual void OnServicesDiscovered (BluetoothGatt gatt, [GeneratedEnum] GattStatus status) { }
		public virtual void OnCharacteristicRead (BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, [GeneratedEnum] GattStatus status) { }
		public virtual void OnCharacteristicWrite (BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, [GeneratedEnum] GattStatus status) { }
		public virtual void OnCharacteristicChanged (BluetoothGatt gatt, BluetoothGattCharacteristic characteristic) { }
		public virtual void OnDescriptorWrite (BluetoothGatt gatt, BluetoothGattDescriptor descriptor, [GeneratedEnum] GattStatus status) { }
		public virtual void OnMtuChanged (BluetoothGatt gatt, int mtu, [GeneratedEnum] GattStatus status) { }
	}

	public sealed class BluetoothGatt : Java.Lang.Object
	{
		readonly BluetoothGattCallback mCallback;
		readonly Dictionary<UUID, BluetoothGattService> mServices = new Dictionary<UUID, BluetoothGattService> ();
		readonly HashSet<BluetoothGattCharacteristic> mNotifying = new HashSet<BluetoothGattCharacteristic> ();

		internal BluetoothGatt (BluetoothDevice device, BluetoothGattCallback callback)
		{
			Device = device;
			mCallback = callback;
		}

		public BluetoothDevice Device { get; }

		public IList<BluetoothGattService> Services { get { return mServices.Values.ToList (); } }

		public bool DiscoverServices ()
		{
			Looper.MainLooper.Post (() => mCallback.OnServicesDiscovered (this, GattStatus.Success));
			return true;
		}

		/// <summary>
		/// The watch offers whatever service the app asks for.
		/// </summary>
		public BluetoothGattService GetService (UUID uuid)
		{
			if (!mServices.TryGetValue (uuid, out var service))
				mServices [uuid] = service = new BluetoothGattService (uuid, GattServiceType.Primary);
			return service;
		}

		public bool ReadCharacteristic (BluetoothGattCharacteristic characteristic)
		{
			characteristic.SetValue (Device.Read (characteristic.Service.Uuid, characteristic.Uuid));
			Looper.MainLooper.Post (() => mCallback.OnCharacteristicRead (this, characteristic, GattStatus.Success));
			return true;
		}

		public bool WriteCharacteristic (BluetoothGattCharacteristic characteristic)
		{
			var value = characteristic.GetValue ();
			Device.Write (characteristic.Service.Uuid, characteristic.Uuid, value);
			Looper.MainLooper.Post (() => {
				mCallback.OnCharacteristicWrite (this, characteristic, GattStatus.Success);
				if (mNotifying.Contains (characteristic))
					mCallback.OnCharacteristicChanged (this, characteristic);
				if (characteristic.Uuid.Equals (BluetoothDevice.RomVersion))
					Device.Restart ();
			});
			return true;
		}

		public bool SetCharacteristicNotification (BluetoothGattCharacteristic characteristic, bool enable)
		{
			if (enable)
				mNotifying.Add (characteristic);
			else
				mNotifying.Remove (characteristic);
			return true;
		}

		public bool WriteDescriptor (BluetoothGattDescriptor descriptor)
		{
			Looper.MainLooper.Post (() => mCallback.OnDescriptorWrite (this, descriptor, GattStatus.Success));
			return true;
		}

		public bool RequestMtu (int mtu)
		{
			Looper.MainLooper.Post (() => mCallback.OnMtuChanged (this, mtu, GattStatus.Success));
			return true;
		}

		public void Disconnect ()
		{
			if (Device.IsConnected)
				Device.Unlink (false);
			OnDropped ();
		}

		internal void OnDropped ()
		{
			Looper.MainLooper.Post (() => mCallback.OnConnectionStateChange (this, GattStatus.Success, ProfileState.Disconnected));
		}

		/// <summary>
		/// The watch changed a characteristic: a subscriber hears its new value.
		/// </summary>
		internal void Notify (UUID service, UUID uuid)
		{
			var characteristic = mNotifying.FirstOrDefault (c => c.Service.Uuid.Equals (service) && c.Uuid.Equals (uuid));
			if (characteristic == null)
				return;
			characteristic.SetValue (Device.Read (service, uuid));
			Looper.MainLooper.Post (() => mCallback.OnCharacteristicChanged (this, characteristic));
		}

		public void Close ()
		{
		}
	}

	public enum GattServiceType
	{
		Primary = 0,
		Secondary = 1,
	}

	public class BluetoothGattService : Java.Lang.Object
	{
		readonly Dictionary<UUID, BluetoothGattCharacteristic> mCharacteristics = new Dictionary<UUID, BluetoothGattCharacteristic> ();

		public BluetoothGattService (UUID uuid, [GeneratedEnum] GattServiceType serviceType)
		{
			Uuid = uuid;
		}

		public UUID Uuid { get; }

		public IList<BluetoothGattCharacteristic> Characteristics { get { return mCharacteristics.Values.ToList (); } }

		public BluetoothGattCharacteristic GetCharacteristic (UUID uuid)
		{
			if (!mCharacteristics.TryGetValue (uuid, out var characteristic))
				mCharacteristics [uuid] = characteristic = new BluetoothGattCharacteristic (uuid, this);
			return characteristic;
		}
	}

	public class BluetoothGattCharacteristic : Java.Lang.Object
	{
		readonly Dictionary<UUID, BluetoothGattDescriptor> mDescriptors = new Dictionary<UUID, BluetoothGattDescriptor> ();
		byte[] mValue = new byte [0];

		internal BluetoothGattCharacteristic (UUID uuid, BluetoothGattService service)
		{
			Uuid = uuid;
			Service = service;
		}

		public UUID Uuid { get; }

		public BluetoothGattService Service { get; }

		public byte[] GetValue () { return mValue; }

		public bool SetValue (byte[] value)
		{
			mValue = value ?? new byte [0];
			return true;
		}

		public BluetoothGattDescriptor GetDescriptor (UUID uuid)
		{
			if (!mDescriptors.TryGetValue (uuid, out var descriptor))
				mDescriptors [uuid] = descriptor = new BluetoothGattDescriptor (uuid, this);
			return descriptor;
		}
	}

	public class BluetoothGattDescriptor : Java.Lang.Object
	{
		public static readonly byte[] EnableNotificationValue = { 1, 0 };
		public static readonly byte[] DisableNotificationValue = { 0, 0 };
		byte[] mValue = new byte [0];

		internal BluetoothGattDescriptor (UUID uuid, BluetoothGattCharacteristic characteristic)
		{
			Uuid = uuid;
			Characteristic = characteristic;
		}

		public UUID Uuid { get; }

		public BluetoothGattCharacteristic Characteristic { get; }

		public byte[] GetValue () { return mValue; }

		public bool SetValue (byte[] value)
		{
			mValue = value ?? new byte [0];
			return true;
		}
	}
}

namespace Android.Bluetooth.LE
{
	public enum ScanCallbackType
	{
		AllMatches = 1,
	}

	public enum ScanFailure
	{
		AlreadyStarted = 1,
	}

	public sealed class ScanResult : Java.Lang.Object
	{
		internal ScanResult (BluetoothDevice device)
		{
			Device = device;
		}

		public BluetoothDevice Device { get; }

		public int Rssi { get { return -50; } }
	}

	public abstract class ScanCallback : Java.Lang.Object
	{
		public virtual void OnScanResult ([GeneratedEnum] ScanCallbackType callbackType, ScanResult result) { }
		public virtual void OnBatchScanResults (IList<ScanResult> results) { }
		public virtual void OnScanFailed ([GeneratedEnum] ScanFailure errorCode) { }
	}

	public sealed class BluetoothLeScanner : Java.Lang.Object
	{
		readonly List<ScanCallback> mScans = new List<ScanCallback> ();

		/// <summary>
		/// The watch in range answers at once, and again whenever it advertises; with Bluetooth
		/// off, or while the watch restarts, nothing is heard.
		/// </summary>
		public void StartScan (ScanCallback callback)
		{
			lock (mScans)
				mScans.Add (callback);
			Answer (callback, BluetoothDevice.Watch);
		}

		public void StopScan (ScanCallback callback)
		{
			lock (mScans)
				mScans.Remove (callback);
		}

		internal void Advertise (BluetoothDevice device)
		{
			lock (mScans)
				foreach (var callback in mScans)
					Answer (callback, device);
		}

		static void Answer (ScanCallback callback, BluetoothDevice device)
		{
			if (BluetoothAdapter.DefaultAdapter.IsEnabled && BluetoothDevice.IsWatchInRange && !device.IsRestarting)
				Looper.MainLooper.Post (() => callback.OnScanResult (ScanCallbackType.AllMatches, new ScanResult (device)));
		}
	}
}

namespace Java.Util
{
	public sealed class UUID : Java.Lang.Object
	{
		readonly Guid mValue;

		UUID (Guid value)
		{
			mValue = value;
		}

		public static UUID FromString (string name)
		{
			return new UUID (Guid.Parse (name));
		}

		public override bool Equals (object obj) { return obj is UUID other && other.mValue == mValue; }
		public override int GetHashCode () { return mValue.GetHashCode (); }
		public override string ToString () { return mValue.ToString (); }
	}
}
