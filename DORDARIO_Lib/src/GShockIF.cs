using System;
using System.Collections.Generic;
using DORDARIO_Lib.Native;

namespace DORDARIO_Lib
{
	/// <summary>
	/// The reminders of a watch: five slots, each a title and a setting held in
	/// characteristics of their own after the GATT targets.
	/// </summary>
	public class GShockIF
	{
		private const int REMINDER_NAME_CHARACTERISTIC = 0x88;
		private const int REMINDER_SETTING_CHARACTERISTIC = 0x89;
		private const int REMINDER_COUNT = 5;

		public static GShockIF Instance { get; } = new GShockIF();

		public event EventHandler<OnReminderSettingListResultsEventArgs> OnReminderSettingListResults = delegate { };
		public event EventHandler<OnSendReminderSettingResultsEventArgs> OnSendReminderSettingResults = delegate { };

		private GShockIF()
		{
		}

		public ConnectionState GetWatchStatus(string identifier)
		{
			return BLEManager.GetWatchStatus(identifier);
		}

		/// <summary> Reads the five reminders of the connected watch, one slot after the other. </summary>
		public void RequestRemiderSettingList()
		{
			ConnectingWatch watch = BLEManager.Instance?.ConnectingWatch;
			var list = new List<ReminderData>();
			if (watch == null) {
				BLEManager.PostToMainThread(() => OnReminderSettingListResults(this, new OnReminderSettingListResultsEventArgs { Results = false, ReminderList = list }));
				return;
			}
			ReadReminder(watch, 1, list);
		}

		/// <summary> Writes a reminder's title, then its setting, to the slot of its number. </summary>
		public void SendReminderSetting(WatchReminderNameData nameData, WatchSettingForReminderData settingData)
		{
			ConnectingWatch watch = BLEManager.Instance?.ConnectingWatch;
			if (watch == null) {
				BLEManager.PostToMainThread(() => OnSendReminderSettingResults(this, new OnSendReminderSettingResultsEventArgs { Results = false }));
				return;
			}
			watch.Write(REMINDER_NAME_CHARACTERISTIC, nameData.ReminderNo, nameData.ToBytes(), nameSuccess => {
				watch.Write(REMINDER_SETTING_CHARACTERISTIC, settingData.ReminderNo, settingData.ToBytes(), settingSuccess => {
					OnSendReminderSettingResults(this, new OnSendReminderSettingResultsEventArgs { Results = nameSuccess && settingSuccess, Watch = watch });
				});
			});
		}

		private void ReadReminder(ConnectingWatch watch, int reminderNo, List<ReminderData> list)
		{
			watch.Read(REMINDER_NAME_CHARACTERISTIC, reminderNo, (nameSuccess, nameValue) => {
				watch.Read(REMINDER_SETTING_CHARACTERISTIC, reminderNo, (settingSuccess, settingValue) => {
					if (!nameSuccess || !settingSuccess) {
						OnReminderSettingListResults(this, new OnReminderSettingListResultsEventArgs { Results = false, Watch = watch, ReminderList = list });
						return;
					}
					list.Add(new ReminderData {
						ReminderNameData = new WatchReminderNameData(BlankIfEmpty(nameValue, reminderNo)),
						SettingForReminderData = new WatchSettingForReminderData(BlankIfEmpty(settingValue, reminderNo))
					});
					if (reminderNo < REMINDER_COUNT) {
						ReadReminder(watch, reminderNo + 1, list);
					} else {
						OnReminderSettingListResults(this, new OnReminderSettingListResultsEventArgs { Results = true, Watch = watch, ReminderList = list });
					}
				});
			});
		}

		/// <summary> A slot never written is an invalid reminder that holds only its number. </summary>
		private static byte[] BlankIfEmpty(byte[] value, int reminderNo)
		{
			return (value == null || value.Length == 0) ? new byte[] { 0, (byte)reminderNo } : value;
		}
	}
}
