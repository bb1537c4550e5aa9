using System;
using System.Collections.Generic;
using Android.App;
using Android.Bluetooth;
using Android.Bluetooth.LE;
using Android.Content;
using DORDARIO_Lib.Native;
using Java.Util;

namespace DORDARIO_Lib.Droid
{
	/// <summary>
	/// The BLEManager of Android: scans with the adapter's LE scanner, links a watch with
	/// BluetoothGatt and reads and writes its characteristics one at a time, as GATT allows.
	/// Each GATT target is one characteristic of the watch service; a slot of it (1 to 5) is a
	/// characteristic of its own. It also keeps the extension modules' receptors that other
	/// modules look up by name, and follows the adapter being turned off and on.
	/// </summary>
	public class AndroidBLEManager : BLEManager
	{
		/// <summary> The watch service; a characteristic is this UUID with the target and slot in its first group. </summary>
		private const string SERVICE_UUID = "26eb0000-b012-49a8-b1f8-394fb2032b0f";
		private const string CHARACTERISTIC_UUID_FORMAT = "26eb{0:x2}{1:x2}-b012-49a8-b1f8-394fb2032b0f";

		/// <summary> The descriptor that turns a characteristic's notifications on. </summary>
		private const string CLIENT_CONFIG_UUID = "00002902-0000-1000-8000-00805f9b34fb";

		/// <summary> The characteristics that the watch notifies, turned on one after another at connect. </summary>
		private static readonly int[] NOTIFIED_CHARACTERISTICS = { FIND_ME_CHARACTERISTIC, MISSION_LOG_CHARACTERISTIC };

		public event EventHandler<OnExternalObjectDisposingEventArgs> OnExternalObjectDisposing = delegate { };

		private readonly Dictionary<string, Java.Lang.Object> mExternalObjects = new Dictionary<string, Java.Lang.Object>();
		private readonly BluetoothAdapter mAdapter;
		private readonly WatchScanCallback mScanCallback;
		private readonly WatchGattCallback mGattCallback;

		/// <summary> Requests waiting for the link; the first one is in flight. </summary>
		private readonly Queue<GattRequest> mRequests = new Queue<GattRequest>();
		private BluetoothGatt mGatt;
		private string mGattIdentifier;

		public AndroidBLEManager()
		{
			mAdapter = BluetoothAdapter.DefaultAdapter;
			mScanCallback = new WatchScanCallback(this);
			mGattCallback = new WatchGattCallback(this);
			if (mAdapter == null || !mAdapter.IsEnabled) {
				SetBLEManagerState(BLEManagerState.NOT_ENABLED);
			}
			Application.Context?.RegisterReceiver(new AdapterStateReceiver(this), new IntentFilter(BluetoothAdapter.ActionStateChanged));
		}

		public Java.Lang.Object FindExternalObject(string name)
		{
			Java.Lang.Object obj;
			return mExternalObjects.TryGetValue(name, out obj) ? obj : null;
		}

		public void AddExternalObject(string name, Java.Lang.Object obj)
		{
			mExternalObjects[name] = obj;
		}

		protected override void StartScan()
		{
			mAdapter.BluetoothLeScanner.StartScan(mScanCallback);
		}

		protected override void StopScan()
		{
			mAdapter.BluetoothLeScanner.StopScan(mScanCallback);
		}

		protected override void ConnectDevice(string identifier)
		{
			BluetoothDevice device = mAdapter.GetRemoteDevice(identifier);
			if (device == null) {
				// Not in range: the connection fails.
				OnDeviceDisconnected(identifier);
				return;
			}
			mGattIdentifier = identifier;
			mGatt = device.ConnectGatt(Application.Context, false, mGattCallback);
		}

		protected override void DisconnectDevice(string identifier)
		{
			if (mGatt != null && mGattIdentifier == identifier) {
				mGatt.Disconnect();
			}
		}

		protected override void ReadDevice(string identifier, int characteristic, int index)
		{
			Enqueue(new GattRequest { Identifier = identifier, Characteristic = characteristic, Index = index });
		}

		protected override void WriteDevice(string identifier, int characteristic, int index, byte[] value)
		{
			Enqueue(new GattRequest { Identifier = identifier, Characteristic = characteristic, Index = index, Value = value });
		}

		private void Enqueue(GattRequest request)
		{
			lock (mRequests) {
				mRequests.Enqueue(request);
				if (mRequests.Count > 1) {
					return;
				}
			}
			Send(request);
		}

		/// <summary> Issues a request; one the link refuses is answered as failed at once. </summary>
		private void Send(GattRequest request)
		{
			BluetoothGattCharacteristic characteristic = null;
			bool sent = false;
			if (mGatt != null && mGattIdentifier == request.Identifier) {
				characteristic = mGatt.GetService(UUID.FromString(SERVICE_UUID))?.GetCharacteristic(CharacteristicUuid(request.Characteristic, request.Index));
			}
			if (characteristic != null) {
				if (request.Value == null) {
					sent = mGatt.ReadCharacteristic(characteristic);
				} else {
					characteristic.SetValue(request.Value);
					sent = mGatt.WriteCharacteristic(characteristic);
				}
			}
			if (!sent) {
				Complete(false, null);
			}
		}

		/// <summary> The request in flight is answered: report it and send the next. </summary>
		private void Complete(bool success, byte[] value)
		{
			GattRequest request;
			GattRequest next = null;
			lock (mRequests) {
				if (mRequests.Count == 0) {
					return;
				}
				request = mRequests.Dequeue();
				if (mRequests.Count > 0) {
					next = mRequests.Peek();
				}
			}
			if (request.Value == null) {
				OnDeviceRead(request.Identifier, request.Characteristic, request.Index, success, value);
			} else {
				OnDeviceWritten(request.Identifier, request.Characteristic, request.Index, success);
			}
			if (next != null) {
				Send(next);
			}
		}

		/// <summary> The link is down: requests still waiting fail, and the watch is gone. </summary>
		private void OnGattDisconnected(BluetoothGatt gatt)
		{
			gatt.Close();
			if (gatt.Device.Address != mGattIdentifier) {
				return;
			}
			string identifier = mGattIdentifier;
			mGatt = null;
			mGattIdentifier = null;
			while (true) {
				lock (mRequests) {
					if (mRequests.Count == 0) {
						break;
					}
				}
				Complete(false, null);
			}
			OnDeviceDisconnected(identifier);
		}

		private static UUID CharacteristicUuid(int characteristic, int index)
		{
			return UUID.FromString(string.Format(CHARACTERISTIC_UUID_FORMAT, characteristic + 1, Math.Max(index, 0)));
		}

		private class GattRequest
		{
			public string Identifier;
			public int Characteristic;
			public int Index;
			/// <summary> What a write sends; null for a read. </summary>
			public byte[] Value;
		}

		private class WatchScanCallback : ScanCallback
		{
			private readonly AndroidBLEManager mManager;

			public WatchScanCallback(AndroidBLEManager manager)
			{
				mManager = manager;
			}

			public override void OnScanResult(ScanCallbackType callbackType, ScanResult result)
			{
				mManager.OnDeviceDiscovered(result.Device.Address, result.Device.Name);
			}
		}

		private class WatchGattCallback : BluetoothGattCallback
		{
			private readonly AndroidBLEManager mManager;

			public WatchGattCallback(AndroidBLEManager manager)
			{
				mManager = manager;
			}

			public override void OnConnectionStateChange(BluetoothGatt gatt, GattStatus status, ProfileState newState)
			{
				if (status == GattStatus.Success && newState == ProfileState.Connected) {
					mManager.mGatt = gatt;
					gatt.DiscoverServices();
				} else if (newState == ProfileState.Disconnected || status != GattStatus.Success) {
					mManager.OnGattDisconnected(gatt);
				}
			}

			public override void OnServicesDiscovered(BluetoothGatt gatt, GattStatus status)
			{
				BluetoothGattService service = gatt.GetService(UUID.FromString(SERVICE_UUID));
				if (status == GattStatus.Success && service != null) {
					// The watch asks to find the phone and reports its mission log by notifying; the
					// link counts once the last of them is heard.
					Subscribe(gatt, 0);
				} else {
					gatt.Disconnect();
				}
			}

			public override void OnDescriptorWrite(BluetoothGatt gatt, BluetoothGattDescriptor descriptor, GattStatus status)
			{
				// GATT takes one descriptor write at a time: the next is sent once this one is answered.
				int next = Array.FindIndex(NOTIFIED_CHARACTERISTICS, c => CharacteristicUuid(c, -1).Equals(descriptor.Characteristic.Uuid)) + 1;
				if (next < NOTIFIED_CHARACTERISTICS.Length) {
					Subscribe(gatt, next);
				} else {
					mManager.OnDeviceConnected(mManager.mGattIdentifier);
				}
			}

			public override void OnCharacteristicChanged(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic)
			{
				foreach (int notified in NOTIFIED_CHARACTERISTICS) {
					if (characteristic.Uuid.Equals(CharacteristicUuid(notified, -1))) {
						mManager.OnDeviceNotified(mManager.mGattIdentifier, notified, characteristic.GetValue());
					}
				}
			}

			/// <summary> Turns on the notifications of the characteristic at that place in NOTIFIED_CHARACTERISTICS. </summary>
			private static void Subscribe(BluetoothGatt gatt, int place)
			{
				BluetoothGattCharacteristic notified = gatt.GetService(UUID.FromString(SERVICE_UUID)).GetCharacteristic(CharacteristicUuid(NOTIFIED_CHARACTERISTICS[place], -1));
				gatt.SetCharacteristicNotification(notified, true);
				BluetoothGattDescriptor config = notified.GetDescriptor(UUID.FromString(CLIENT_CONFIG_UUID));
				config.SetValue(BluetoothGattDescriptor.EnableNotificationValue);
				gatt.WriteDescriptor(config);
			}

			public override void OnCharacteristicRead(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, GattStatus status)
			{
				mManager.Complete(status == GattStatus.Success, characteristic.GetValue());
			}

			public override void OnCharacteristicWrite(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, GattStatus status)
			{
				mManager.Complete(status == GattStatus.Success, null);
			}
		}

		/// <summary> Bluetooth turned off or on: only an adapter that is on is usable. </summary>
		private class AdapterStateReceiver : BroadcastReceiver
		{
			private readonly AndroidBLEManager mManager;

			public AdapterStateReceiver(AndroidBLEManager manager)
			{
				mManager = manager;
			}

			public override void OnReceive(Context context, Intent intent)
			{
				var state = (State)intent.GetIntExtra(BluetoothAdapter.ExtraState, (int)State.Off);
				mManager.SetBLEManagerState((state == State.On) ? BLEManagerState.IDLE : BLEManagerState.NOT_ENABLED);
			}
		}
	}
}
