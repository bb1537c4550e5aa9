using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using DORDARIO_Lib.Native;

namespace DORDARIO_Lib
{
	/// <summary>
	/// A watch that is found, connecting or connected. All reads and writes of the watch go
	/// through it; each is answered asynchronously on the UI thread by OnUpdatedResponse or
	/// OnWriteResponse. The home city lives in the watch's HT_Setting characteristic and the five
	/// world cities in WT_Set (world city 1 is WTCity), so a swap or a city write changes both
	/// the watch and these properties once the watch has taken it.
	/// </summary>
	public class ConnectingWatch : IWatch
	{
		public event EventHandler<UpdatedResponseEventArgs> OnUpdatedResponse = delegate { };
		public event EventHandler<WriteResponseEventArgs> OnWriteResponse = delegate { };

		private readonly BLEManager mManager;

		/// <summary> Reads and writes sent and not answered yet, oldest first. </summary>
		private readonly List<Request> mRequests = new List<Request>();

		/// <summary> What the demo watch holds in place of characteristics. </summary>
		private readonly Dictionary<string, byte[]> mDemoValues = new Dictionary<string, byte[]>();

		/// <summary> The levels a watch reports in its status, lowest first, then charging. </summary>
		internal static readonly WatchConstants.BatteryLevel[] BATTERY_LEVELS = {
			WatchConstants.BatteryLevel.LEVEL_0, WatchConstants.BatteryLevel.LEVEL_1, WatchConstants.BatteryLevel.LEVEL_2,
			WatchConstants.BatteryLevel.LEVEL_3, WatchConstants.BatteryLevel.LEVEL_4, WatchConstants.BatteryLevel.LEVEL_5,
			WatchConstants.BatteryLevel.LEVEL_6, WatchConstants.BatteryLevel.LEVEL_CHARGE
		};

		/// <summary> The watch's status characteristic, read on connecting. </summary>
		private const int STATUS_CHARACTERISTIC = 0x40;

		/// <summary> Where the watch keeps its mission stamps, read on a long-range satellite time adjustment connection. </summary>
		private const int MISSION_STAMP_CHARACTERISTIC = 0x54;

		private WT5CityInfo mWT5CityInfo = new WT5CityInfo();
		private bool mIsWritingCities;

		internal ConnectingWatch(BLEManager manager, string identifier, WatchConstants.WatchModel watchModel, string nickName)
		{
			mManager = manager;
			Identifier = identifier;
			WatchModel = watchModel;
			NickName = nickName;
		}

		public string Identifier { get; private set; }

		public WatchConstants.WatchModel WatchModel { get; private set; }

		public string ModelName
		{
			get { return WatchUtils.GetModelName(WatchModel); }
		}

		public string NickName { get; private set; }

		public City HTCity { get; private set; }

		public City WTCity
		{
			get { return mWT5CityInfo.WTCity1; }
		}

		public CityTimeInfo HTCityTimeInfo
		{
			get { return HTCity?.CityTimeInfo; }
		}

		public CityTimeInfo WTCityTimeInfo
		{
			get { return WTCity?.CityTimeInfo; }
		}

		/// <summary> A copy of the five world cities; WriteWT5City writes a changed copy back. </summary>
		public WT5CityInfo WT5CityInfo
		{
			get { return Copy(mWT5CityInfo); }
		}

		/// <summary> The cities can be swapped while the watch is connected, both are known and no city write is in flight. </summary>
		public bool EnabledSwapHTWTCity
		{
			get { return HTCity != null && WTCity != null && !mIsWritingCities && ConnectionState == ConnectionState.CONNECTED; }
		}

		public WatchConstants.BatteryLevel BatteryLevel { get; private set; }

		public ConnectionState ConnectionState
		{
			get { return (mManager.ConnectingWatch == this) ? mManager.ConnectionState : ConnectionState.Disconnected; }
		}

		public KindOfConnection KindOfConnection
		{
			get { return mManager.KindOfConnection; }
		}

		public void ReadCharacteristic(WatchConstants.GattTarget target)
		{
			ReadCharacteristic(target, -1);
		}

		/// <summary> Reads a characteristic; index picks one of its slots (1 to 5), -1 the whole. </summary>
		public void ReadCharacteristic(WatchConstants.GattTarget target, int index)
		{
			Read((int)target, index, (success, value) => {
				if (success && target == WatchConstants.GattTarget.CHECK_TIME && value != null && value.Length >= 8) {
					mManager.OnTimeChecked(this, DecodeTime(value));
				} else if (success && target == WatchConstants.GattTarget.SensorData) {
					KeepSensorData(value);
				} else if (success && index > 0 && (value == null || value.Length == 0)) {
					// A slot never written is blank, and holds only its number.
					value = new byte[] { (byte)index };
				}
				OnUpdatedResponse(this, new UpdatedResponseEventArgs {
					Result = success ? WatchConstants.GattResult.Success : WatchConstants.GattResult.Failure,
					Target = target,
					Value = value
				});
			});
		}

		/// <summary>
		/// Writes a setting to its characteristic; a countdown alarm or its name goes to the slot
		/// of its number.
		/// </summary>
		public void WriteCharacteristic(WatchCharacteristicData data)
		{
			int index = -1;
			if (data is WatchSettingForCountDownAlarmData) {
				index = ((WatchSettingForCountDownAlarmData)data).CountDownAlarmNo;
			} else if (data is WatchCountDownAlarmNameData) {
				index = ((WatchCountDownAlarmNameData)data).CountDownAlarmNo;
			}
			WatchConstants.GattTarget target = data.Target;
			byte[] value = data.ToBytes();
			Write((int)target, index, value, success => {
				if (success && target == WatchConstants.GattTarget.SensorData) {
					KeepSensorData(value);
				}
				OnWriteResponse(this, new WriteResponseEventArgs { Result = success ? WatchConstants.GattResult.Success : WatchConstants.GattResult.Failure, Target = target });
			});
		}

		/// <summary> Exchanges the home city and world city 1 on the watch. </summary>
		public void WriteSwapHTWTCity()
		{
			if (!EnabledSwapHTWTCity) {
				BLEManager.PostToMainThread(() => OnWriteResponse(this, new WriteResponseEventArgs { Result = WatchConstants.GattResult.Failure, Target = WatchConstants.GattTarget.WriteSwapHTWTCity }));
				return;
			}
			var wt5CityInfo = WT5CityInfo;
			City htCity = wt5CityInfo.WTCity1;
			wt5CityInfo.WTCity1 = HTCity;
			mIsWritingCities = true;
			Write((int)WatchConstants.GattTarget.HT_Setting, -1, EncodeCities(htCity), htSuccess => {
				Write((int)WatchConstants.GattTarget.WT_Set, -1, EncodeCities(wt5CityInfo), wtSuccess => {
					mIsWritingCities = false;
					if (htSuccess && wtSuccess) {
						HTCity = htCity;
						mWT5CityInfo = wt5CityInfo;
					}
					OnWriteResponse(this, new WriteResponseEventArgs {
						Result = (htSuccess && wtSuccess) ? WatchConstants.GattResult.Success : WatchConstants.GattResult.Failure,
						Target = WatchConstants.GattTarget.WriteSwapHTWTCity
					});
				});
			});
		}

		public void WriteWT5City(WT5CityInfo wt5CityInfo)
		{
			var cities = Copy(wt5CityInfo);
			Write((int)WatchConstants.GattTarget.WT_Set, -1, EncodeCities(cities), success => {
				if (success) {
					mWT5CityInfo = cities;
				}
				OnWriteResponse(this, new WriteResponseEventArgs { Result = success ? WatchConstants.GattResult.Success : WatchConstants.GattResult.Failure, Target = WatchConstants.GattTarget.WT_Set });
			});
		}

		public void WriteHTCityDstSetting(CityConstants.DstSetting dstSetting)
		{
			City htCity = HTCity.Clone;
			htCity.DstSetting = dstSetting;
			Write((int)WatchConstants.GattTarget.HT_Setting, -1, EncodeCities(htCity), success => {
				if (success) {
					HTCity = htCity;
				}
				OnWriteResponse(this, new WriteResponseEventArgs { Result = success ? WatchConstants.GattResult.Success : WatchConstants.GattResult.Failure, Target = WatchConstants.GattTarget.HT_Setting });
			});
		}

		/// <summary> Tells the watch that the app still uses the link. </summary>
		public void KeepConnection()
		{
			Log.Debug(string.Empty, "ConnectingWatch.KeepConnection| Identifier={0}", Identifier);
		}

		// ---- Used inside the library ----

		/// <summary> Reads a characteristic; onRead gets the result on the UI thread. </summary>
		internal void Read(int characteristic, int index, Action<bool, byte[]> onRead)
		{
			mRequests.Add(new Request { Characteristic = characteristic, Index = index, OnRead = onRead });
			mManager.Read(this, characteristic, index);
		}

		/// <summary> Writes a characteristic; onWritten gets the result on the UI thread. </summary>
		internal void Write(int characteristic, int index, byte[] value, Action<bool> onWritten)
		{
			mRequests.Add(new Request { Characteristic = characteristic, Index = index, OnWritten = onWritten });
			mManager.Write(this, characteristic, index, value);
		}

		internal void OnRead(int characteristic, int index, bool success, byte[] value)
		{
			Request request = mRequests.Find(r => r.OnRead != null && r.Characteristic == characteristic && r.Index == index);
			if (request != null) {
				mRequests.Remove(request);
				request.OnRead(success, value);
			}
		}

		internal void OnWritten(int characteristic, int index, bool success)
		{
			Request request = mRequests.Find(r => r.OnWritten != null && r.Characteristic == characteristic && r.Index == index);
			if (request != null) {
				mRequests.Remove(request);
				request.OnWritten(success);
			}
		}

		/// <summary> The link is gone: whatever is still unanswered fails. </summary>
		internal void OnDisconnected()
		{
			mIsWritingCities = false;
			while (mRequests.Count > 0) {
				Request request = mRequests[0];
				mRequests.RemoveAt(0);
				if (request.OnRead != null) {
					request.OnRead(false, null);
				} else {
					request.OnWritten(false);
				}
			}
		}

		/// <summary>
		/// Connecting: reads the home city, then the world cities, then tells BLEManager. A new
		/// watch holds none yet: it gets the phone's home city and UTC as world city 1, written to
		/// it. A failed read ends the connection.
		/// </summary>
		internal void ReadCities()
		{
			Read((int)WatchConstants.GattTarget.HT_Setting, -1, (htSuccess, htValue) => {
				if (!htSuccess) {
					mManager.DisconnectWatch(Identifier);
					return;
				}
				List<City> htCities = DecodeCities(htValue);
				HTCity = (htCities.Count > 0) ? htCities[0] : CityData.Instance.HTCity.Clone;
				if (htCities.Count == 0) {
					Write((int)WatchConstants.GattTarget.HT_Setting, -1, EncodeCities(HTCity), success => { });
				}
				Read((int)WatchConstants.GattTarget.WT_Set, -1, (wtSuccess, wtValue) => {
					if (!wtSuccess) {
						mManager.DisconnectWatch(Identifier);
						return;
					}
					List<City> wtCities = DecodeCities(wtValue);
					if (wtCities.Count == 0) {
						wtCities.Add(CityData.Instance.GetCity(0));
					}
					mWT5CityInfo = new WT5CityInfo {
						WTCity1 = wtCities[0],
						WTCity2 = (wtCities.Count > 1) ? wtCities[1] : null,
						WTCity3 = (wtCities.Count > 2) ? wtCities[2] : null,
						WTCity4 = (wtCities.Count > 3) ? wtCities[3] : null,
						WTCity5 = (wtCities.Count > 4) ? wtCities[4] : null
					};
					if (wtValue == null || wtValue.Length == 0) {
						Write((int)WatchConstants.GattTarget.WT_Set, -1, EncodeCities(mWT5CityInfo), success => { });
					}
					mManager.OnCitiesRead(this);
				});
			});
		}

		/// <summary>
		/// Reads the watch's status: its battery level (an index of BATTERY_LEVELS), then for each
		/// day a yyyyMMdd date and the counts of its own adjustments and charges. The history
		/// replaces the one kept, unless the self-check keeps test data.
		/// </summary>
		internal void ReadStatus()
		{
			Read(STATUS_CHARACTERISTIC, -1, (success, value) => {
				if (!success || value == null) {
					return;
				}
				if (value.Length > 0) {
					BatteryLevel = (value[0] < BATTERY_LEVELS.Length) ? BATTERY_LEVELS[value[0]] : WatchConstants.BatteryLevel.Unknown;
				}
				if (new SelfCheck(Identifier).EnableUpdateData) {
					var history = new List<WatchStatus>();
					for (int i = 1; i + 6 <= value.Length; i += 6) {
						history.Add(new WatchStatus { Date = BitConverter.ToInt32(value, i), SelfAdjust = value[i + 4], SelfCharge = value[i + 5] });
					}
					StatusData.Instance.Replace(Identifier, history);
					// A watch that reports no day yet has today, the day it is connected on.
					if (history.Count == 0) {
						StatusData.Instance.AddStatus(Identifier, HTCityTimeInfo.DateTime, false, false);
					}
				}
			});
		}

		/// <summary> Reads the mission stamps that the watch took: the times of its points, each encoded as its clock. </summary>
		internal void ReadMissionStamps(Action<List<DateTime>> onRead)
		{
			Read(MISSION_STAMP_CHARACTERISTIC, -1, (success, value) => {
				if (success && value != null) {
					var stamps = new List<DateTime>();
					for (int i = 0; i + 8 <= value.Length; i += 8) {
						stamps.Add(DecodeTime(value, i));
					}
					onRead(stamps);
				}
			});
		}

		/// <summary> Sets the watch's clock (its CHECK_TIME characteristic) to the home city's time. </summary>
		internal void WriteTime(Action<bool> onWritten)
		{
			Write((int)WatchConstants.GattTarget.CHECK_TIME, -1, EncodeTime(HTCityTimeInfo.DateTime), onWritten);
		}

		internal byte[] GetDemoValue(int characteristic, int index)
		{
			byte[] value;
			return mDemoValues.TryGetValue(DemoKey(characteristic, index), out value) ? value : new byte[0];
		}

		internal void SetDemoValue(int characteristic, int index, byte[] value)
		{
			mDemoValues[DemoKey(characteristic, index)] = value;
		}

		/// <summary> The demo watch shows the phone's home city, and UTC as its world city. </summary>
		internal void SetDemoCities()
		{
			HTCity = CityData.Instance.HTCity.Clone;
			mWT5CityInfo.WTCity1 = CityData.Instance.GetCity(0);
		}

		/// <summary> The watch's record keeps the sensor setting last read or written. </summary>
		private void KeepSensorData(byte[] value)
		{
			RegisteredWatch registered = mManager.GetRegisteredWatch(Identifier);
			if (registered != null) {
				registered.mSensorData = value;
				mManager.SaveRegisteredWatches();
			}
		}

		private static WT5CityInfo Copy(WT5CityInfo info)
		{
			return new WT5CityInfo {
				WTCity1 = info.WTCity1,
				WTCity2 = info.WTCity2,
				WTCity3 = info.WTCity3,
				WTCity4 = info.WTCity4,
				WTCity5 = info.WTCity5
			};
		}

		private static string DemoKey(int characteristic, int index)
		{
			return string.Format("{0}/{1}", characteristic, index);
		}

		private static byte[] EncodeCities(WT5CityInfo info)
		{
			return EncodeCities(info.WTCity1, info.WTCity2, info.WTCity3, info.WTCity4, info.WTCity5);
		}

		/// <summary>
		/// Cities on the watch, up to the first missing one: for each, its number, DST setting,
		/// latitude, longitude and name bytes (the last three rebuild a free-set city).
		/// </summary>
		internal static byte[] EncodeCities(params City[] cities)
		{
			using (var stream = new MemoryStream())
			using (var writer = new BinaryWriter(stream, Encoding.UTF8)) {
				foreach (City city in cities) {
					if (city == null) {
						break;
					}
					writer.Write(city.CityNo);
					writer.Write((int)city.DstSetting);
					writer.Write(city.Latitude);
					writer.Write(city.Longitude);
					byte[] name = city.WatchCityNameBinary ?? Encoding.UTF8.GetBytes(city.CityName ?? string.Empty);
					writer.Write(name.Length);
					writer.Write(name);
				}
				writer.Flush();
				return stream.ToArray();
			}
		}

		internal static List<City> DecodeCities(byte[] value)
		{
			var cities = new List<City>();
			if (value == null) {
				return cities;
			}
			using (var reader = new BinaryReader(new MemoryStream(value), Encoding.UTF8)) {
				while (reader.BaseStream.Position < reader.BaseStream.Length) {
					uint cityNo = reader.ReadUInt32();
					var dstSetting = (CityConstants.DstSetting)reader.ReadInt32();
					double latitude = reader.ReadDouble();
					double longitude = reader.ReadDouble();
					byte[] name = reader.ReadBytes(reader.ReadInt32());
					City city = CityData.Instance.GetCity(cityNo) ?? CityData.Instance.CreateCity(name, latitude, longitude);
					if (city == null) {
						break;
					}
					city.DstSetting = dstSetting;
					cities.Add(city);
				}
			}
			return cities;
		}

		/// <summary> The watch's clock: the ticks of the home city's local time. </summary>
		private static byte[] EncodeTime(DateTime time)
		{
			return BitConverter.GetBytes(time.Ticks);
		}

		internal static DateTime DecodeTime(byte[] value, int index = 0)
		{
			return new DateTime(BitConverter.ToInt64(value, index));
		}

		private class Request
		{
			public int Characteristic;
			public int Index;
			public Action<bool, byte[]> OnRead;
			public Action<bool> OnWritten;
		}
	}
}
