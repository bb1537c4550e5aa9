/*
 * Persists app-wide and per-watch settings in one local Realm database and gives the rest of the
 * program a single shared AppSettings object to reach them. Every method opens its own Realm with
 * the one shared RealmConfiguration, queries by a string key or a watch identifier, and either
 * copies values out or upserts them inside a write transaction. Simple values live in three
 * key-value tables holding a bool, an int or a string; per-watch values live in one WatchInfo row
 * per identifier; alert and self-check histories are rows filtered by identifier and ordered by
 * stored ticks. SetOnce runs one-time initializers guarded by marker rows. DoMigration upgrades an
 * older database step by step when Realm opens a file stored at a lower schema version.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Realms;
using DORDARIO_Lib;
using DORDARIO_Lib.Native;
using SyvoVik.FrogMan.Native;
using SyvoVik.GravityMaster.Native;

namespace ObvaLix
{
    /// <summary>
    /// Callers reach this class through Instance, because the constructor has no access modifier
    /// and is therefore private. All state lives in the database; the only in-memory state is the
    /// shared configuration.
    /// </summary>
    public class AppSettings
    {
        /// <summary>
        /// Shared by every Realm.GetInstance call in this class. A change to any RealmObject class
        /// below needs a higher SchemaVersion here and, where existing rows need values, a matching
        /// step in DoMigration.
        /// </summary>
        private RealmConfiguration mRealmConfig;

        private static AppSettings mInstance = null;

        public static AppSettings Instance
        {
            get
            {
                // Created on first access; every later access returns the same object, so the
                // configuration is built once.
                if (mInstance == null)
                {
                    mInstance = new AppSettings();
                }

                return mInstance;
            }
        }

        AppSettings()
        {
            // Realm compares 25 with the version stored in the database file. When the file is
            // older, Realm calls DoMigration with the file's version before the realm can be used.
            mRealmConfig = new RealmConfiguration("gshock.db")
            {
                SchemaVersion = 25,
                MigrationCallback = DoMigration
            };
        }

        public void DeleteSettings()
        {
            // Deletes the whole database by file name, so every flag, watch row and history entry
            // goes at once; it builds a fresh configuration with the same file name instead of
            // using mRealmConfig.
            Realm.DeleteRealm(new RealmConfiguration("gshock.db"));
        }

		// ==============================================================
		// AppSettings.DoMigration
		// ==============================================================
		private void DoMigration(Migration migration, ulong oldSchemaVersion)
		{
			// Steps are cumulative and run in ascending order: each block fires when the stored
			// version is below its target. A file at version 4 runs the blocks for 5, 6, 9, 21 and
			// 22; a file at version 0 runs all of them. Realm runs this callback inside its own
			// write transaction, so objects from migration.NewRealm are changed and added without
			// calling Write. Versions between the listed targets, and those above 22, have no
			// per-row work here.
			Log.Debug(string.Empty, "AppSettings.DoMigration(oldSchemaVersion={0})", oldSchemaVersion);

			// From version 0 to 1
			if (oldSchemaVersion < 1)
			{
				// Version 1 step: every old mission-stamp record is copied into a new WatchInfo
				// row before the old table is cleared.
				IQueryable<AppModel.RealmMissionStamp> queryResults = migration.NewRealm.All<AppModel.RealmMissionStamp>();

				// Count() is evaluated again on each pass; it stays stable because the loop adds
				// WatchInfo rows, not RealmMissionStamp rows.
				for (int i = 0; i < queryResults.Count(); i++)
				{
					AppModel.RealmMissionStamp oldInfo = queryResults.ElementAt(i);
					string identifier = oldInfo.Key;
					string oldKey = "LAST_MISSION_STAMP_";
					// The old key carried a fixed prefix in front of the watch identifier; Replace
					// removes every occurrence of it, so "LAST_MISSION_STAMP_X1" becomes the
					// identifier "X1".
					identifier = identifier.Replace(oldKey, string.Empty);

					WatchInfo newInfo = new WatchInfo()
					{
						Identifier = identifier,
						FlightLogDateTimeOffset = oldInfo.DateTimeOffset,
						FlightLogLatitude = oldInfo.Latitude,
						FlightLogLongitude = oldInfo.Longitude,
						FlightLogUnknownCount = oldInfo.UnknownCount,
						FlightLogValid = oldInfo.Valid
					};


					// Added with update false, so each old record yields its own WatchInfo row;
					// the log below reads back from the added object.
					var added = migration.NewRealm.Add(newInfo, false);
					Log.Debug(string.Empty, "AppSettings.DoMigration() (SchemaVersion==0) Add WatchInfo [Identifier={0},FlightLogDateTimeOffset={1},"
						+ "FlightLogLatitude={2},FlightLogLongitude={3},FlightLogUnknownCount={4},FlightLogValid={5}]",
							added.Identifier,
							added.FlightLogDateTimeOffset.ToString(CultureInfo.InvariantCulture),
							added.FlightLogLatitude,
							added.FlightLogLongitude,
							added.FlightLogUnknownCount,
							added.FlightLogValid);
				}

				// Runs only after every record has been copied; clearing first would leave nothing
				// to convert. The class is named here by string, separately from the typed query
				// above.
				migration.NewRealm.RemoveAll("RealmMissionStamp");
			}
			// From version 1 to 2
			if (oldSchemaVersion < 2)
			{
				// SF BZ0001-A-0079対応
				IQueryable<WatchInfo> queryResults = migration.NewRealm.All<WatchInfo>();

				// Applies to every WatchInfo row, including the rows just created by the version 1
				// step, so each migrated watch gets IsFirstTimeWalkThrough true and IsSet24H
				// false.
				for (int i = 0; i < queryResults.Count(); i++)
				{
					WatchInfo info = queryResults.ElementAt(i);
					info.IsFirstTimeWalkThrough = true;
					info.IsSet24H = false;

					Log.Debug(string.Empty, "AppSettings.DoMigration() (SchemaVersion==1) WatchInfo [Identifier={0},IsFirstTimeWalkThrough={1},IsSet24H={2}]",
						info.Identifier, info.IsFirstTimeWalkThrough.ToString(), info.IsSet24H.ToString());
				}
			}

			// Version 5 step: IsEnabledAutoLight starts false on every existing watch row.
			// Versions 3 and 4 have no step.
			if (oldSchemaVersion < 5)
			{
				IQueryable<WatchInfo> queryResults = migration.NewRealm.All<WatchInfo>();

				for (int i = 0; i < queryResults.Count(); i++)
				{
					WatchInfo info = queryResults.ElementAt(i);
					info.IsEnabledAutoLight = false;

					Log.Debug(string.Empty, "AppSettings.DoMigration() (SchemaVersion==5) WatchInfo "
						+ "[Identifier={0},IsEnabledAutoLight={1}",
						info.Identifier, info.IsEnabledAutoLight.ToString());
				}
			}

			// Version 6 step for every existing watch row.
			if (oldSchemaVersion < 6)
			{
				IQueryable<WatchInfo> queryResults = migration.NewRealm.All<WatchInfo>();

				for (int i = 0; i < queryResults.Count(); i++)
				{
					WatchInfo info = queryResults.ElementAt(i);
					// MinValue is the same sentinel a new WatchInfo gets, so GetLastImportDate
					// returns MinValue for these rows until SetLastImportDate stores a real time.
					info.LastImportDate = DateTimeOffset.MinValue;
					Log.Debug(string.Empty, "AppSettings.DoMigration() (SchemaVersion==6) WatchInfo [Identifier={0},LastImportDate={1}",
						info.Identifier, info.LastImportDate.ToString(CULTUREINFO_US));
				}
			}

			// Versions 7 and 8 need no per-row work of their own; this block covers every file
			// below 9.
			if(oldSchemaVersion < 9)
            {
				IQueryable<WatchInfo> queryResults = migration.NewRealm.All<WatchInfo>();

				for (int i = 0; i < queryResults.Count(); i++)
				{
					WatchInfo info = queryResults.ElementAt(i);
					// Matches the WatchInfo default of true, so older rows behave like rows
					// created after the upgrade.
					info.IsFirstTimeTimeStampAlert = true;
					Log.Debug(string.Empty, "AppSettings.DoMigration() (SchemaVersion==7) WatchInfo [Identifier={0},IsFirstTimeTimeStampAlert={1}]",
						info.Identifier, info.IsFirstTimeTimeStampAlert.ToString());
				}
			}

			// Version 21 step: diving-log fields and the alert-suppression flag are reset on every
			// watch row.
			if (oldSchemaVersion < 21)
			{
				IQueryable<WatchInfo> queryResults = migration.NewRealm.All<WatchInfo>();

				for (int i = 0; i < queryResults.Count(); i++)
				{
					WatchInfo info = queryResults.ElementAt(i);
					// These values equal the WatchInfo defaults for a new row: an empty tide name,
					// zero coordinates and zero totals.
					info.DivingLogTideName = "";
					info.DivingLogLatitude = 0.0;
					info.DivingLogLongitude = 0.0;
					info.DivingLogTotalTime = 0;
					info.DivingLogTotalDive = 0;
					info.DoNotDisplayWatchTimeStateUpdatedAlert = false;
					Log.Debug(string.Empty, "AppSettings.DoMigration() (SchemaVersion==7) WatchInfo [Identifier={0},DivingLogTideName={1}]",
						info.Identifier, info.DivingLogTideName.ToString());
				}
			}
			// Version 22 step touches only SelfCheckLog rows, not WatchInfo.
			if (oldSchemaVersion < 22)
			{
				IQueryable<SelfCheckLog> queryResults = migration.NewRealm.All<SelfCheckLog>();

				for (int i = 0; i < queryResults.Count(); i++)
				{
					SelfCheckLog info = queryResults.ElementAt(i);
					// Clearing the flag means GetSelfCheckList and GetLastSelfCheck may relabel
					// this entry's magnetic A items as B when the next older entry also holds an A
					// item.
					info.Algorithm3FlagIsA = false;
					Log.Debug(string.Empty, "AppSettings.DoMigration() (SchemaVersion==22) SelfCheckLog [Identifier={0},Algorithm3FlagIsA={1}",
						info.Identifier, info.Algorithm3FlagIsA.ToString());
				}
			}
		}

		/**
		 * <summary>セルフチェック結果のデモデータを挿入</summary>
		 */
		public void AddSelfCheckDemoData()
        {
            // The demo entry uses the identifier DEMO_MODE, the current local time, the Self type,
            // no history items and a false Algorithm3FlagIsA. It goes through AddSelfCheckLog, so
            // it counts toward the 100-entry cap for that identifier.
            List<SelfCheckLogHistory> histories = new List<SelfCheckLogHistory>();
            AddSelfCheckLog("DEMO_MODE", DateTime.Now, AppSettings.SelfCheckLog.CheckType.Self, histories, false);
        }

        /**
         * <summary>セルフチェック結果のデモデータを削除</summary>
         */
        public void RemoveSelfCheckDemoData()
        {
            // Removes every self-check entry stored under the demo identifier, however many
            // AddSelfCheckDemoData calls created.
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                var subscriptions = realm.All<SelfCheckLog>()
                    .Where(s => s.Identifier == "DEMO_MODE");
                // The query is counted outside the transaction; the removal itself must run inside
                // Write. An empty result is logged as a warning, not treated as an error.
                if (subscriptions.Count() > 0)
                {
                    realm.Write(() =>
                    {
                        realm.RemoveRange(subscriptions);
                        Log.Debug("AppSettings", "AppSettings.RemoveSelfCheckDemoData({0})", "DEMO_MODE");
                    });
                }
                else
                {
                    Log.Warn("AppSettings", "AppSettings.RemoveSelfCheckDemoData({0}) not found", "DEMO_MODE");
                }
            }
        }

        // RealmのFlag値を取得
        private bool IsFlagValue(string key)
        {
            // A missing key reads as false and logs a warning, so an unset flag and a stored false
            // look the same to callers of the bool properties.
            bool ret = false;
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                var results = realm.All<RealmFlag>()
                    .Where(s => s.Id == key);

                int count = results.Count();
                if (count > 0)
                {
                    // Takes the first match. The Id has no primary key attribute, so one row per
                    // key holds only because the setters look up before adding.
                    RealmFlag info = results.First();
                    ret = info.Value;
                }
                else
                {
                    Log.Warn(string.Empty, "AppSettings.IsFlagValue(key={0}) not found.", key);
                }
            }
            return ret;
        }

        // RealmへFlag値を書き込む
        private void SetFlagValue(string key, bool value)
        {
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                var subscriptions = realm.All<RealmFlag>()
                    .Where(s => s.Id == key);
                // Existence is checked before the transaction. The row to change is fetched inside
                // Write, because a managed Realm object may only be modified inside a write
                // transaction.
                bool isUpdate = (subscriptions.Count() > 0) ? true : false;

                realm.Write(() =>
                {
                    // Either a new unmanaged row carrying the key or the existing managed row;
                    // isUpdate picks the matching mode of Add for the case.
                    RealmFlag info = (isUpdate == false) ? (new RealmFlag { Id = key }) : (subscriptions.First());
                    info.Value = value;
                    RealmFlag added = realm.Add(info, update: isUpdate);

                    Log.Debug(string.Empty, "AppSettings.SetFlagValue(key={0}, value={1}) succeed.", added.Id, added.Value);
                });
            }
        }

        private int GetIntValue(string key)
        {
            // A missing key reads as 0 and logs a warning; the goal, count and elevation-source
            // properties all share this default.
            int ret = 0;
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                var results = realm.All<RealmInt>()
                    .Where(s => s.Id == key);

                int count = results.Count();
                if (count > 0)
                {
                    RealmInt info = results.First();
                    ret = info.Value;
                }
                else
                {
                    Log.Warn(string.Empty, "AppSettings.IsFlagValue(key={0}) not found.", key);
                }
            }
            return ret;
        }

        private void SetIntValue(string key, int value)
        {
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                var subscriptions = realm.All<RealmInt>()
                    .Where(s => s.Id == key);
                // Same upsert pattern as SetFlagValue: look up first, then create or modify inside
                // one write transaction.
                bool isUpdate = (subscriptions.Count() > 0) ? true : false;

                realm.Write(() =>
                {
                    RealmInt info = (isUpdate == false) ? (new RealmInt { Id = key }) : (subscriptions.First());
                    info.Value = value;
                    RealmInt added = realm.Add(info, update: isUpdate);

                    Log.Debug(string.Empty, "AppSettings.SetFlagValue(key={0}, value={1}) succeed.", added.Id, added.Value);
                });
            }
        }

        /// <summary>
        /// 日付を保存する
        /// </summary>
        /// <param name="key">キー</param>
        /// <param name="dateTime">日付</param>
        public void SetDateTimeValue(string key, string dateTime)
        {
            // Stores the string exactly as given; nothing parses or checks it. Callers choose the
            // format and must read it back the same way. Despite the name, some keys keep strings
            // that are not dates.
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                var subscriptions = realm.All<RealmDate>()
                    .Where(s => s.Id == key);
                bool isUpdate = (subscriptions.Count() > 0) ? true : false;

                realm.Write(() =>
                {
                    RealmDate info = (isUpdate == false) ? (new RealmDate { Id = key }) : (subscriptions.First());
                    info.Value = dateTime;
                    RealmDate added = realm.Add(info, update: isUpdate);

                    Log.Debug("AppSettings", "AppSettings.SetDateTimeValue() => {0} value={1}", added.Id, added.Value);
                });
            }
        }

        /// <summary>
        /// 日付を取り出す
        /// </summary>
        /// <param name="key">キー</param>
        private string GetDateTimeValue(string key)
        {
            // A missing key yields an empty string, not null, so callers can test for empty
            // without a null check.
            string ret = "";
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                var results = realm.All<RealmDate>()
                    .Where(s => s.Id == key);

                int count = results.Count();
                if (count > 0)
                {
                    RealmDate info = results.First();
                    ret = info.Value;
                }
                else
                {
                    Log.Warn(string.Empty, "AppSettings.IsFlagValue(key={0}) not found.", key);
                }
            }
            return ret;
        }

        // 機能追加時に１回だけ実行する処理
        private void RunOnceFlagValue(string key, Action action)
        {
            // The flag row under this key is the marker: no row, or a stored false, means the
            // action has not run yet.
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                var results = realm.All<RealmFlag>()
                    .Where(s => s.Id == key);

                int count = results.Count();
                if (count <= 0)
                {
                    // The action runs before the marker is written. If it throws, no marker is
                    // stored and the action runs again on the next call. Actions passed here open
                    // their own Realm while this one is still open.
                    action.Invoke();
                    realm.Write(() =>
                    {
                        // update false: this branch is reached only when the check above found no
                        // row with the key.
                        realm.Add(new RealmFlag()
                        {
                            Id = key,
                            Value = true
                        },
    update: false);
                    });
                    Log.Debug(string.Empty, "AppSettings.RunOnceFlagValue({0}) executed.", key);
                    return;
                }
                else
                {
                    RealmFlag info = results.First();
                    // A stored false also counts as not run, so writing false to a marker key
                    // makes its action run once more on the next SetOnce.
                    if (info.Value == false)
                    {
                        action.Invoke();

                        info.Value = true;
                        realm.Write(() =>
                        {
                            realm.Add(info, update: true);
                        });
                        Log.Debug(string.Empty, "AppSettings.RunOnceFlagValue({0}) executed.", key);
                        return;
                    }
                }

                // Reached only when the marker exists and is already true.
                Log.Debug(string.Empty, "AppSettings.RunOnceFlagValue({0}) ignored (already executed).", key);
            }
        }

        // 機能追加時に１回だけ実行する処理
        private void RunOnceIntValue(string key, Action action)
        {
            // Only the existence of an int row under the key counts here; its stored value is
            // never checked. When a row exists the method returns without running the action and
            // without logging.
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                var results = realm.All<RealmInt>()
                    .Where(s => s.Id == key);

                int count = results.Count();
                if (count <= 0)
                {
                    // The action runs before the marker row with value 0 is added; a throwing
                    // action leaves no marker.
                    action.Invoke();
                    realm.Write(() =>
                    {
                        // 変数を初期化する
                        RealmInt addRealmInt = new RealmInt
                        {
                            Id = key,
                            Value = 0
                        };
                        realm.Add(addRealmInt, update: false);
                        Log.Debug(string.Empty, "AppSettings.RunOnceIntValue({0}) executed", key);
                    });
                    return;
                }
            }
        }

        /// <summary>
        /// Runs each one-time initializer in the order listed; each is guarded by its own marker
        /// key, so calling this on every start-up has effect only the first time for each key.
        /// </summary>
        public void SetOnce()
        {
            SetOnceAirDataDefault();
            SetOnceDordarioMenuDigitalAttentionEnabled();
            SetOnceEulaAgreed();
            // A second marker key sets the digital-attention flag to true again, once, on
            // databases that already hold the first marker.
            SetOnceDordarioMenuDigitalAttentionEnabled2();
            // This marker lives in the int table, so it goes through RunOnceIntValue rather than
            // the flag table.
            SetOnceDataSourceForElevation();
        }

        private void SetOnceAirDataDefault()
        {
            // The marker is written only after SetAirDataDefault returns.
            RunOnceFlagValue("AIR_DATA_DEFAULT_SET", () => { SetAirDataDefault(); });
        }

        private void SetAirDataDefault()
        {
            AirDataManager manager = AirDataManager.Instance;
            // For every model in AppModel.TARGET_WATCH_MODELS, five AirData items are turned off,
            // each through SetEnabledUpdateAndWrite on the shared AirDataManager.
            foreach (var model in AppModel.TARGET_WATCH_MODELS) {
                manager.SetEnabledUpdateAndWrite(AirData.LowBatterty, model, false);
                manager.SetEnabledUpdateAndWrite(AirData.CriticalBattery, model, false);
                manager.SetEnabledUpdateAndWrite(AirData.SolarCell, model, false);
                manager.SetEnabledUpdateAndWrite(AirData.MagneticInfluence, model, false);
                manager.SetEnabledUpdateAndWrite(AirData.StepRemind, model, false);
            }
        }

        /// <summary>
        /// プロパティ：外向けデジタル通知 を返却
        /// </summary>
        /// <returns>当プロパティ</returns>
        public bool DordarioMenuDigitalAttentionEnabled
        {
            // Unset reads as false; the first SetOnce stores true.
            get { return IsFlagValue("FLAG_DORDARIO_MENU_DIGITAL_ATTENTION_ENABLED"); }
            set { SetFlagValue("FLAG_DORDARIO_MENU_DIGITAL_ATTENTION_ENABLED", value); }
        }

        /// <summary>
        /// 外向けデジタル通知の初期操作
        /// </summary>
        private void SetOnceDordarioMenuDigitalAttentionEnabled()
        {
            RunOnceFlagValue("RUN_ONCE_KEY_DORDARIO_MENU_DIGITAL_ATTENTION_ENABLED", () => {
                DordarioMenuDigitalAttentionEnabled = true;
            });
        }

        private void SetOnceDordarioMenuDigitalAttentionEnabled2()
        {
            RunOnceFlagValue("RUN_ONCE_KEY_DORDARIO_MENU_DIGITAL_ATTENTION_ENABLED2", () => {
                DordarioMenuDigitalAttentionEnabled = true;
            });
        }

        public List<DAHistoryInfo> GetDAHistoryList(string identifier)
        {
            // Results are copied into plain DAHistoryInfo objects because the Realm is disposed at
            // the end of the using block and its objects cannot be read afterwards.
            List<DAHistoryInfo> ret = new List<DAHistoryInfo>();
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                // Ordering uses the stored tick column because the DateTime wrapper is [Ignored]
                // and cannot be queried; the newest entry comes first.
                var results = realm.All<DAHistory>()
                    .Where(s => s.Identifier == identifier)
                    .OrderByDescending(h => h.DateTimeAsLong);

                Log.Debug("AppSettings", "AppSettings.GetDAHistoryList({0}) return {1} history.", identifier, results.Count());
                foreach (var history in results)
                {
                    Log.Debug("AppSettings", "AppSettings.GetDAHistoryList() {0}", history.ToString());
                    ret.Add(new DAHistoryInfo() { Type = history.Type, DateTime = history.DateTime });
                }

                return ret;
            }
        }

        public void AddDAHistory(string identifier, DateTime datetime, DAHistory.DisplayType type)
        {
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                realm.Write(() =>
                {
                    // Appends without checking for duplicates, so the same identifier, time and
                    // type can be stored more than once. Nothing caps this list;
                    // RemoveOldDAHistory trims it by age.
                    var data = new DAHistory() { Identifier = identifier, DateTime = datetime, Type = type };
                    var added = realm.Add(data, update: false);

                    Log.Debug("AppSettings", "AppSettings.AddDAHistory() => {0}", added.ToString());
                });
            }
        }

        public void RemoveOldDAHistory(string identifier, DateTime threshold)
        {
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                var subscriptions = realm.All<DAHistory>()
                    .Where(s => (s.Identifier == identifier) && (s.DateTimeAsLong < threshold.Ticks));
                if (subscriptions.Count() > 0)
                {
                    realm.Write(() =>
                    {
                        realm.RemoveRange(subscriptions);
                        Log.Debug("AppSettings", "AppSettings.RemoveOldDAHistory({0})", identifier);
                    });
                }
                else
                {
                    // Nothing to delete is logged as a warning and is not an error.
                    Log.Warn("AppSettings", "AppSettings.RemoveOldDAHistory({0}) not found", identifier);
                }
            }
        }

        public SelfCheckLog AddSelfCheckLog(string identifier, DateTime datetime, SelfCheckLog.CheckType type, List<SelfCheckLogHistory> histories, bool algorithm3FlagIsA)
        {
            // Keeps at most 100 entries per identifier. The count is taken before the transaction;
            // at 100 or more, the oldest entry and its history rows are removed before the new
            // entry is added. With 100 stored, the result is 99 old entries plus the new one.
            SelfCheckLog added = null;
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                var subscriptions = realm.All<SelfCheckLog>()
                    .Where(s => s.Identifier == identifier)
                    .OrderByDescending(h => h.DateTimeAsLong);
                int count = subscriptions.Count();
                realm.Write(() =>
                {
                    if (count >= 100)
                    {
                        // The query is ordered newest first, so Last() is the oldest entry.
                        SelfCheckLog last = subscriptions.Last();
                        // History rows are removed one by one before their parent; removing only
                        // the parent would leave them in the history table.
                        foreach (SelfCheckLogHistory history in last.histories){
                            realm.Remove(history);
                        }
                        realm.Remove(last);
                    }

                    // Only DateTimeAsLong and TypeAsInt are stored; the DateTime and Type setters
                    // fill them from the arguments.
                    var data = new SelfCheckLog() { Identifier = identifier, DateTime = datetime, Type = type, Algorithm3FlagIsA = algorithm3FlagIsA};
                    added = realm.Add(data, update: false);
                    // data is managed after Add, so its histories list accepts rows added here.
                    // Each history item becomes its own row first, and the added row is then
                    // linked into the list.
                    foreach (SelfCheckLogHistory history in histories)
                    {
                        SelfCheckLogHistory realmHistory = realm.Add(history, update: false);
                        data.histories.Add(realmHistory);
                    }

                    Log.Debug("AppSettings", "AppSettings.SelfCheckLog() => {0}", added.ToString());
                });
            }

            return added;
        }

        public List<SelfCheckLogInfo> GetSelfCheckList(string identifier)
        {
            // Returns every entry newest first as plain copies. For entry i, the next older entry
            // i + 1 is checked for any PossibilityOfMagneticInfluenceA item; if one is found and
            // entry i has Algorithm3FlagIsA false, entry i's A items are reported as
            // PossibilityOfMagneticInfluenceB. The stored rows are never changed.
            List<SelfCheckLogInfo> ret = new List<SelfCheckLogInfo>();
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                var results = realm.All<SelfCheckLog>()
                    .Where(s => s.Identifier == identifier)
                    .OrderByDescending(h => h.DateTimeAsLong);

                Log.Debug("AppSettings", "AppSettings.GetDAHistoryList({0}) return {1} history.", identifier, results.Count());
                for (int i = 0; i < results.Count(); i++)
                {
                    SelfCheckLog perv = results.ElementAt(i);
                    
                    bool algorithm3isA = false;
                    // The oldest entry has no older neighbour, so algorithm3isA stays false and
                    // its items keep their stored types.
                    if (i < results.Count() - 1)
                    {
                        SelfCheckLog next = results.ElementAt(i + 1);
                        foreach (SelfCheckLogHistory history in next.histories)
                        {
                            if (history.Type == SelfCheckLogHistory.DisplayType.PossibilityOfMagneticInfluenceA)
                            {
                                algorithm3isA = true;
                            }
                        }
                    }

                    List<SelfCheckLogHistoryInfo> histories = new List<SelfCheckLogHistoryInfo>();
                    foreach (SelfCheckLogHistory history in perv.histories)
                    {
                        SelfCheckLogHistoryInfo hi = new SelfCheckLogHistoryInfo();
                        // With two entries, newest N and older O: O holds an A item and N holds an
                        // A item with its flag false, so N's A is returned as B while O's A stays
                        // A. With N's flag true, N's A also stays A.
                        if(history.Type == SelfCheckLogHistory.DisplayType.PossibilityOfMagneticInfluenceA 
                            && algorithm3isA
                            && perv.Algorithm3FlagIsA == false){
                           hi.Type = SelfCheckLogHistory.DisplayType.PossibilityOfMagneticInfluenceB;
                        }
                        else
                        {
                            hi.Type = history.Type;
						}
                        histories.Add(hi);
                    }
                    ret.Add(new SelfCheckLogInfo() { Type = perv.Type, DateTime = perv.DateTime, Histories = histories });
                }

                return ret;
            }
        }

        public SelfCheckLogInfo GetLastSelfCheck(string identifier, bool getLast)
        {
			// Returns null when the identifier has no entries. Otherwise the newest entry is
			// returned with the same A-to-B relabelling as GetSelfCheckList, decided by the second
			// newest entry.
			SelfCheckLogInfo ret = null;
			using (var realm = Realm.GetInstance(mRealmConfig))
			{
                var results = realm.All<SelfCheckLog>()
                    .Where(s => s.Identifier == identifier)
                    .OrderByDescending(h => h.DateTimeAsLong);

                int c = results.Count();
                if (c > 0)
                {
                    SelfCheckLog last = results.First();
                    bool algorithm3isA = false;
                    // With getLast false, or with only one entry, the second entry is not read and
                    // no relabelling happens.
                    if (getLast && c > 1)
                    {
                        SelfCheckLog perv = results.ElementAt(1);
                        foreach (SelfCheckLogHistory history in perv.histories)
                        {
                            if (history.Type == SelfCheckLogHistory.DisplayType.PossibilityOfMagneticInfluenceA)
                            {
                                algorithm3isA = true;
                            }
                        }
                    }

                    Log.Debug("AppSettings", "AppSettings.GetLastSelfCheck() {0}", last.ToString());
                    List<SelfCheckLogHistoryInfo> histories = new List<SelfCheckLogHistoryInfo>();
                    foreach (SelfCheckLogHistory history in last.histories)
                    {
                        SelfCheckLogHistoryInfo hi = new SelfCheckLogHistoryInfo();
                        if (history.Type == SelfCheckLogHistory.DisplayType.PossibilityOfMagneticInfluenceA
                            && algorithm3isA
                            && last.Algorithm3FlagIsA == false)
                        {
                            hi.Type = SelfCheckLogHistory.DisplayType.PossibilityOfMagneticInfluenceB;
                        }
                        else
                        {
                            hi.Type = history.Type;
                        }
                        histories.Add(hi);
                    }
                    ret = new SelfCheckLogInfo() { Type = last.Type, DateTime = last.DateTime, Histories = histories };
                }

				return ret;
			}
		}

        public SelfCheckLogInfo GetLastSelfCheck(string identifier)
        {
            // Defaults to relabelling, so the result matches the first item GetSelfCheckList would
            // return.
            return GetLastSelfCheck(identifier, true);
        }

		public bool LastSelfCheckOver24Hours(string identifier)
		{
			// getLast false skips the second-entry lookup because only the time is needed. No
			// entry at all returns false.
			SelfCheckLogInfo log = GetLastSelfCheck(identifier, false);
            if(log == null)
            {
                return false;
            }

            DateTime to = DateTime.Now;
            // 1440 minutes is 24 hours. With now at 10:00, a last check at 10:00 the day before
            // returns true, and one at 10:01 the day before returns false. The comparison uses raw
            // ticks, so stored times must come from the same local clock as DateTime.Now.
            to = to.AddMinutes(-1440);
			return (log.DateTime <= to);
		}

        //EULA
        /// <summary>
        /// プロパティ：プライバシーポリシー同意 を返却
        /// </summary>
        /// <returns>当プロパティ</returns>
        public bool IsEulaAgreed
        {
            // Unset reads as false; the first SetOnce stores an explicit false.
            get { return IsFlagValue("FLAG_PRIVACY_POLICY_ACCEPTED"); }
            set { SetFlagValue("FLAG_PRIVACY_POLICY_ACCEPTED", value); }
        }

        /// <summary>
        /// プライバシーポリシー同意の初期操作
        /// </summary>
        private void SetOnceEulaAgreed()
        {
            RunOnceFlagValue("RUN_ONCE_KEY_PRIVACY_POLICY_ACCEPTED", () =>
            {
                // Writing false creates the row, so later reads find it instead of logging a
                // missing-key warning; the value stays false until the setter stores true.
                IsEulaAgreed = false;
            });
        }

        public bool IsOptionPermitExtra
        {
            get { return IsFlagValue("FLAG_PRIVACY_NOTICE_OPTION_PERMIT_EXTRA"); }
            set { SetFlagValue("FLAG_PRIVACY_NOTICE_OPTION_PERMIT_EXTRA", value); }
        }

        public bool IsOptionPermitMarketing
        {
            get { return IsFlagValue("FLAG_PRIVACY_NOTICE_OPTION_PERMIT_MARKETING"); }
            set { SetFlagValue("FLAG_PRIVACY_NOTICE_OPTION_PERMIT_MARKETING", value); }
        }

		/// <summary>
		/// プロパティ：アプリと腕時計の時刻差の補正を促す次回のダイアログを非表示にするフラグ
		/// </summary>
		/// <param name="aIdentifier">端末ID</param>
		/// <returns>当プロパティ</returns>
		public bool IsNotDisplayWatchTimeStateUpdatedAlert(string aIdentifier)
		{
			// No WatchInfo row for the identifier reads as false, and this lookup does not create
			// a row.
			bool flag = false;
			using (var realm = Realm.GetInstance(mRealmConfig))
			{
				IQueryable<WatchInfo> queryResult = realm.All<WatchInfo>().Where(s => s.Identifier == aIdentifier);

				int count = queryResult.Count();
				if (count > 0)
				{
					WatchInfo info = queryResult.First();
					flag = info.DoNotDisplayWatchTimeStateUpdatedAlert;
				}
			}
			Log.Debug(string.Empty, "AppSettings.IsNotDisplayWatchTimeStateUpdatedAlert({0}) return {1}",
				aIdentifier, flag.ToString());

			return flag;
		}

		/// <summary>
		/// アプリと腕時計の時刻差の補正を促す次回のダイアログを非表示にするフラグ設定
		/// </summary>
		/// <param name="aIdentifier">端末ID</param>
		/// <param name="aFlag">アプリと腕時計の時刻差の補正を促す次回のダイアログを非表示にするかどうか</param>
		public void SetNotDisplayWatchTimeStateUpdatedAlert(string aIdentifier, bool aFlag)
		{
			using (var realm = Realm.GetInstance(mRealmConfig))
			{
				var subscriptions = realm.All<WatchInfo>().Where(s => s.Identifier == aIdentifier);
				// When the identifier has no row, a new one is created, so this setter also
				// registers the watch with default values for every other field.
				bool isUpdate = (subscriptions.Count() > 0) ? true : false;

				realm.Write(() =>
				{
					WatchInfo info = (isUpdate == false) ? (new WatchInfo { Identifier = aIdentifier }) : (subscriptions.First());
					info.DoNotDisplayWatchTimeStateUpdatedAlert = aFlag;
					WatchInfo added = realm.Add(info, update: isUpdate);

					Log.Debug(string.Empty, "AppSettings.SetNotDisplayWatchTimeStateUpdatedAlert({0}, {1})", added.Identifier, added.DoNotDisplayWatchTimeStateUpdatedAlert.ToString());
				});
			}
		}

        /// <summary>
        /// Fixed en-US culture for month names in log output, independent of the device culture.
        /// Being static, it is initialized before DoMigration or any instance method can use it.
        /// </summary>
        private static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");

        public void AddOneYearCommentShowNum(string datetime, int count)
        {
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                realm.Write(() =>
                {
                    // Adds a new row on every call, even for a key already stored, so
                    // GetOneYearCommentShowNum may return several rows for one key.
                    var data = new OneYearCommentForThai() { DateTimeForYear = datetime, ShowCount = count};
                    var added = realm.Add(data, update: false);

                    Log.Debug("AppSettings", "AppSettings.AddDAHistory() => {0}", added.ToString());
                });
            }
        }

        public List<OneYearCommentForThai> GetOneYearCommentShowNum(string datetime)
        {
            List<OneYearCommentForThai> ret = new List<OneYearCommentForThai>();
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                // Exact match on the stored key string; the highest ShowCount comes first, so
                // index 0 holds the largest count.
                var results = realm.All<OneYearCommentForThai>()
                    .Where(s => s.DateTimeForYear == datetime)
                    .OrderByDescending(h => h.ShowCount);

                Log.Debug("AppSettings", "AppSettings.GetOneYearCommentShowNum({0}) return {1} history.", datetime, results.Count());
				foreach (var history in results)
				{
					Log.Debug("AppSettings", "AppSettings.GetDAHistoryList() {0}", history.ToString());
					// New unmanaged copies, readable after the Realm is disposed.
					ret.Add(new OneYearCommentForThai() { DateTimeForYear = history.DateTimeForYear, ShowCount = history.ShowCount});
				}

				return ret;
            }
        }

        /// <summary>
        /// プロパティ：ユーザーがコメントを司会するフラグ
        /// </summary>
        /// <returns>当プロパティ</returns>
        public bool CommentIsOk
        {
            get { return IsFlagValue("COMMENT_IS_OK"); }
            set { SetFlagValue("COMMENT_IS_OK", value); }
        }

        /// <summary>
        /// プロパティ：マッドマスター機能が列二つの当日表示済のフラグ
        /// </summary>
        /// <returns>当プロパティ</returns>
        public string ShowTodayDateMudMasterForThai
        {
            // Empty string until a value is stored; the value is whatever string the caller saved.
            get { return GetDateTimeValue("TODAY_IS_SHOW_MUDMASTER_THAI"); }
            set { SetDateTimeValue("TODAY_IS_SHOW_MUDMASTER_THAI", value); }
        }

        /// <summary>
        /// プロパティ：マッドマスター機能が列二つの当日表示済のフラグ（達成のポップアップ用）
        /// </summary>
        /// <returns>当プロパティ</returns>
        public string ShowTodayDateForPushMudMasterForThai
        {
            get { return GetDateTimeValue("TODAY_IS_SHOW_FOR_PUSH_MUDMASTER_THAI"); }
            set { SetDateTimeValue("TODAY_IS_SHOW_FOR_PUSH_MUDMASTER_THAI", value); }
        }

        public int GoalStepForPushMudMaster
        {
            // Unset reads as 0.
            get { return GetIntValue("GOAL_STEP_FOR_PUSH_MUDMASTER"); }
            set { SetIntValue("GOAL_STEP_FOR_PUSH_MUDMASTER", value); }
        }

        /// <summary>
        /// プロパティ：マッドマスターの目標達成の設定フラグ
        /// </summary>
        /// <returns>当プロパティ</returns>
        public int GoalStepMudMaster
        {
            get { return GetIntValue("GOAL_STEP_MUDMASTER"); }
            set { SetIntValue("GOAL_STEP_MUDMASTER", value); }
        }

        /// <summary>
        /// プロパティ：ステップトラック機能が列二つの当日表示済のフラグ
        /// </summary>
        /// <returns>当プロパティ</returns>
        public string ShowTodayDateStepTrackerForThai
        {
            get { return GetDateTimeValue("TODAY_IS_SHOW_STEPTRACKER_THAI"); }
            set { SetDateTimeValue("TODAY_IS_SHOW_STEPTRACKER_THAI", value); }
        }

        /// <summary>
        /// プロパティ：ステップトラック機能が列二つの当日表示済のフラグ（達成のポップアップ用）
        /// </summary>
        /// <returns>当プロパティ</returns>
        public string ShowTodayDateForPushStepTrackerForThai
        {
            get { return GetDateTimeValue("TODAY_IS_SHOW_FOR_PUSH_STEPTRACKE_THAI"); }
            set { SetDateTimeValue("TODAY_IS_SHOW_FOR_PUSH_STEPTRACKE_THAI", value); }
        }

        public int GoalStepForPushStepTracker
        {
            get { return GetIntValue("GOAL_STEP_FOR_PUSH_STEPTRACKER"); }
            set { SetIntValue("GOAL_STEP_FOR_PUSH_STEPTRACKER", value); }
        }

        /// <summary>
        /// プロパティ：ステップトラックの目標達成の設定フラグ
        /// </summary>
        /// <returns>当プロパティ</returns>
        public int GoalStepStepTracker
        {
            get { return GetIntValue("GOAL_STEP_STEPTRACKER"); }
            set { SetIntValue("GOAL_STEP_STEPTRACKER", value); }
        }

        /// <summary>
        /// プロパティ：時刻調整のフラグ
        /// </summary>
        /// <returns>当プロパティ</returns>
        public bool TimeAdjustmentIsOn
        {
            // The key contains a full-width underscore character; every reader and writer of this
            // flag must use this exact string.
            get { return IsFlagValue("TIME_ADJUSTMENT_ONE_WEEK_PUSH＿PUSH"); }
            set { SetFlagValue("TIME_ADJUSTMENT_ONE_WEEK_PUSH＿PUSH", value); }
        }

        /// <summary>
        /// プロパティ：インストール時刻
        /// </summary>
        /// <returns>当プロパティ</returns>
        public string FirstInstallTimeForThai
        {
            get { return GetDateTimeValue("FIRST_INSTALL_TIME_THAI"); }
            set { SetDateTimeValue("FIRST_INSTALL_TIME_THAI", value); }
        }

        /// <summary>
        /// プロパティ：前回キャンセルボタンを押した時刻
        /// </summary>
        /// <returns>当プロパティ</returns>
        public string CancelCommentTimeForThai
        {
            get { return GetDateTimeValue("LATELY_CANCEL_COMMENT_DIALOG_TIME_THAI"); }
            set { SetDateTimeValue("LATELY_CANCEL_COMMENT_DIALOG_TIME_THAI", value); }
        }

        /// <summary>
        /// プロパティ：ステップ達成ダイアログの表示回数
        /// </summary>
        /// <returns>当プロパティ</returns>
        public int StepCompleteDialogShowCount
        {
            get { return GetIntValue("STEP_COMPLETE_DIALOG_SHOW_COUNT"); }
            set { SetIntValue("STEP_COMPLETE_DIALOG_SHOW_COUNT", value); }
        }

        /// <summary>
        /// プロパティ：時刻調整の時刻
        /// </summary>
        /// <returns>当プロパティ</returns>
        public string TimeAdjustmentTimeForThai
        {
            get { return GetDateTimeValue("TIME_ADJUSTMENT_ONE_WEEK_PUSH_TIME_THAI"); }
            set { SetDateTimeValue("TIME_ADJUSTMENT_ONE_WEEK_PUSH_TIME_THAI", value); }
        }

        /// <summary>
        /// プロパティ：最新のステップトラック機能に接続の腕進化するID
        /// </summary>
        /// <returns>当プロパティ</returns>
        public string SteptrackLastPushWatchIdentifier
        {
            // Stored in the same string table as the dates; the value here is a watch identifier
            // string, empty when never set.
            get { return GetDateTimeValue("STEPTRACK_LAST_PUSH_WACTH_IDENTIFIER"); }
            set { SetDateTimeValue("STEPTRACK_LAST_PUSH_WACTH_IDENTIFIER", value); }
        }

        /// <summary>
        /// プロパティ：最新のマッドマスター機能に接続の腕進化するID
        /// </summary>
        /// <returns>当プロパティ</returns>
        public string MudmasterLastPushWatchIdentifier
        {
            get { return GetDateTimeValue("MUDMASTER_LAST_PUSH_WACTH_IDENTIFIER"); }
            set { SetDateTimeValue("MUDMASTER_LAST_PUSH_WACTH_IDENTIFIER", value); }
        }

        /// <summary>
        /// プロパティ：時刻調整メッセージを表示するフラグ
        /// </summary>
        /// <returns>当プロパティ</returns>
        public bool TimeAdjustmentIsShow
        {
            get { return IsFlagValue("FLAG_TIME_ADJUSTMENT_PUSH_SHOW"); }
            set { SetFlagValue("FLAG_TIME_ADJUSTMENT_PUSH_SHOW", value); }
        }

        /// <summary>
        /// プロパティ：時刻調整メッセージを表示するフラグ
        /// </summary>
        /// <returns>当プロパティ</returns>
        public bool TimeAdjustmentDialogShouldShow
        {
            get { return IsFlagValue("FLAG_TIME_ADJUSTMENT_DIALOG_SHOULD_SHOW"); }
            set { SetFlagValue("FLAG_TIME_ADJUSTMENT_DIALOG_SHOULD_SHOW", value); }
        }

        /// <summary>
        /// プロパティ：ステップトラックの日付、時刻調整ポップを表示するフラグ
        /// </summary>
        /// <returns>当プロパティ</returns>
        public bool IsShowStepTrackerDateTimePopup
        {
            get { return IsFlagValue("FLAG_SHOW_STEP_TRACKER_DATE_TIME_POPUP"); }
            set { SetFlagValue("FLAG_SHOW_STEP_TRACKER_DATE_TIME_POPUP", value); }
        }

        /// <summary>
        /// プロパティ：時刻調整ステータスバーを表示する時から、ユーザーがクリックしたかどうか
        /// </summary>
        /// <returns>当プロパティ</returns>
        public bool IsTimeAdjustmentNotificationClick
        {
            get { return IsFlagValue("FLAG_IS_TIME_ADJUSTMENT_NOTIFICATION_CLICK"); }
            set { SetFlagValue("FLAG_IS_TIME_ADJUSTMENT_NOTIFICATION_CLICK", value); }
        }

        public bool IsStepCompleteNotificationClick
        {
            get { return IsFlagValue("FLAG_IS_STEP_COMPLETE_NOTIFICATION_CLICK"); }
            set { SetFlagValue("FLAG_IS_STEP_COMPLETE_NOTIFICATION_CLICK", value); }
        }
        /// <summary>
		/// プロパティ：ステップトラック通知をクリックしたかどうか
        /// </summary>
        /// <returns>当プロパティ</returns>
		public bool IsSteptrackStepCompleteNotificationClick
        {
            get { return IsFlagValue("FLAG_IS_STEP_COMPLETE_NOTIFICATION_CLICK_STEPTRACK"); }
            set { SetFlagValue("FLAG_IS_STEP_COMPLETE_NOTIFICATION_CLICK_STEPTRACK", value); }
        }

        /// <summary>
        /// プロパティ：アクティビティの地図を表示するかどうか
        /// </summary>
        /// <returns>当プロパティ</returns>
        public bool IsShowMapOfActivity
        {
            get { return IsFlagValue("FLAG_SHOW_MAP_OF_ACTIVITY_IS_ON_THE_APP_SHOWS_THE_LOCATION_ENABLED"); }
            set { SetFlagValue("FLAG_SHOW_MAP_OF_ACTIVITY_IS_ON_THE_APP_SHOWS_THE_LOCATION_ENABLED", value); }
        }

        /// <summary>
        /// プロパティ：セルフチェック結果ポップアップを今後表示しないフラグ
        /// </summary>
        /// <returns>当プロパティ</returns>
        public bool IsSelfCheckPopShowNoMore
        {
            get { return IsFlagValue("FLAG_SELF_CHECK_POP_SHOW_NO_MORE"); }
            set { SetFlagValue("FLAG_SELF_CHECK_POP_SHOW_NO_MORE", value); }
        }

        /// <summary>
        /// プロパティ：ローケーショ権限ポップを表示する時から、ユーザーがクリックしたかどうか
        /// </summary>
        /// <returns>当プロパティ</returns>
        public bool IsShowAccessFineLocationPermission
        {
            get { return IsFlagValue("FLAG_SHOW_ACCESS_FINE_LOCATION_PERMISSION_ENABLED"); }
            set { SetFlagValue("FLAG_SHOW_ACCESS_FINE_LOCATION_PERMISSION_ENABLED", value); }
        }


        private void SetOnceDataSourceForElevation() {
            // Stores 1 as the elevation data source the first time SetOnce runs. The int row under
            // this same key also serves as the run-once marker.
            RunOnceIntValue("TYPE_ELEVATION", () => {
                DataSourceForElevation = 1;
            });
        }

        public int DataSourceForElevation {
            get {
                // Unset reads as 0.
                return GetIntValue("TYPE_ELEVATION");
            }
            set {
                int v = value;
                // Only 0, 1 and 2 are kept; anything else is stored as 0. For example 3 becomes 0,
                // -1 becomes 0, and 2 stays 2.
                if (v < 0
                    || v > 2) {
                    v = 0;
                }
                SetIntValue("TYPE_ELEVATION", v);
            }
        }
        //--------------------------------------------------------------------------
        // WatchInfo
        //--------------------------------------------------------------------------
        public void AddWatchInfo(string identifier)
        {
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                IQueryable<WatchInfo> queryResult = realm.All<WatchInfo>().Where(s => s.Identifier == identifier);
                // Adds a row with all default values only when the identifier is new; an existing
                // row is left unchanged.
                if (queryResult.Count() <= 0)
                {
                    realm.Write(() =>
                    {
                        WatchInfo newInfo = new WatchInfo()
                        {
                            Identifier = identifier,
                        };

                        WatchInfo added = realm.Add(newInfo, update: false);
                        Log.Debug(string.Empty, "AppSettings.AddWatchInfo({0})", added.Identifier);
                    });
                }
            }
        }

        public void DeleteWatchInfo(string identifier)
        {
            // Only logs; the WatchInfo row and all its values remain stored.
            Log.Debug(string.Empty, "AppSettings.DeleteWatchInfo({0}) ... nothing to do.", identifier);
        }

        //--------------------------------------------------------------------------
        // FlightLog
        //--------------------------------------------------------------------------
        // MissionStamp読み出し
        public MissionStamp LoadLastMissionStamp(string identifier)
        {
            // Returns a default MissionStamp when the watch has no row, so callers always get an
            // object, never null.
            MissionStamp stamp = new MissionStamp();
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                var queryResult = realm.All<WatchInfo>().Where(s => s.Identifier == identifier);

                if (queryResult.Count() > 0)
                {
                    WatchInfo info = queryResult.First();
                    // Takes the clock value of the stored DateTimeOffset and drops its offset.
                    stamp.DateTime = info.FlightLogDateTimeOffset.DateTime;
                    stamp.Latitude = info.FlightLogLatitude;
                    stamp.Longitude = info.FlightLogLongitude;
                    stamp.UnknownCount = info.FlightLogUnknownCount;
                    stamp.Valid = info.FlightLogValid;
                }
            }
            Log.Debug(string.Empty, "AppSettings.LoadLastMissionStamp({0}) return DateTime={1},Latitude={2},Longitude={3},UnknownCount={4},Valid={5}",
                identifier, stamp.DateTime.ToString(CultureInfo.InvariantCulture), stamp.Latitude, stamp.Longitude, stamp.UnknownCount, stamp.Valid);
            return stamp;
        }

        // MissionStamp保存
        public void SaveLastMissionStamp(string identifier, MissionStamp missionStamp)
        {
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                var subscriptions = realm.All<WatchInfo>()
                  .Where(s => s.Identifier == identifier);
                bool isUpdate = (subscriptions.Count() > 0) ? true : false;

                // Creates the row when the watch is new. The stamp's DateTime converts implicitly
                // to the DateTimeOffset field, which uses the local offset unless the value's kind
                // is UTC.
                realm.Write(() =>
                {
                    // 永続化先のスマートナビを確定
                    WatchInfo info = (isUpdate == false) ? (new WatchInfo { Identifier = identifier }) : (subscriptions.First());

                    // 情報書き換え
                    info.FlightLogDateTimeOffset = missionStamp.DateTime;
                    info.FlightLogLatitude = missionStamp.Latitude;
                    info.FlightLogLongitude = missionStamp.Longitude;
                    info.FlightLogUnknownCount = missionStamp.UnknownCount;
                    info.FlightLogValid = missionStamp.Valid;

                    // 上書き保存
                    var added = realm.Add(info, update: isUpdate);
                    Log.Debug(string.Empty, "AppSettings.SaveLastMissionStamp({0}) DateTime={1},Latitude={2},Longitude={3},UnknownCount={4},Valid={5}", added.Identifier,
                        added.FlightLogDateTimeOffset.ToString(CultureInfo.InvariantCulture), added.FlightLogLatitude, added.FlightLogLongitude,
                        added.FlightLogUnknownCount, added.FlightLogValid);
                });
            }
        }
        //--------------------------------------------------------------------------
        // DiveLog
        //--------------------------------------------------------------------------
        // Diving Log読み出し
        public TopDivingLog LoadLastDivingLog(string identifier)
        {
            // Returns TopDivingLog defaults when the watch has no row; values are copied so the
            // result outlives the Realm.
            TopDivingLog stamp = new TopDivingLog();
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                var queryResult = realm.All<WatchInfo>().Where(s => s.Identifier == identifier);

                if (queryResult.Count() > 0)
                {
                    WatchInfo info = queryResult.First();
                    stamp.TideName = info.DivingLogTideName;
                    stamp.Latitude = info.DivingLogLatitude;
                    stamp.Longitude = info.DivingLogLongitude;
                    stamp.TotalTime = info.DivingLogTotalTime;
                    stamp.TotalDive = info.DivingLogTotalDive;
                }
            }
            Log.Debug(string.Empty, "AppSettings.LoadLastDivingLog({0}) return TideName={1},Latitude={2},Longitude={3},TotalTime={4},TotalDive={5}",
                identifier, stamp.TideName, stamp.Latitude, stamp.Longitude, stamp.TotalTime, stamp.TotalDive);
            return stamp;
        }
        //--------------------------------------------------------------------------
        // WalkThrough
        //--------------------------------------------------------------------------
        // WalkThrough初回起動
        public bool GetFirstTimeWalkThrough(string identifier)
        {
            // Defaults to true, matching the WatchInfo default, so an unknown watch is treated as
            // first time.
            bool firstTimeFlag = true;
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                var queryResult = realm.All<WatchInfo>().Where(s => s.Identifier == identifier);

                int count = queryResult.Count();
                if (count > 0)
                {
                    WatchInfo info = queryResult.First();
                    firstTimeFlag = info.IsFirstTimeWalkThrough;
                }
            }
            Log.Debug(string.Empty, "AppSettings.GetFirstTimeWalkThrough({0}) return {1}",
                identifier, firstTimeFlag.ToString());

            return firstTimeFlag;
        }

        public void SetFirstTimeWalkThrough(string identifier, bool flag)
        {
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                var subscriptions = realm.All<WatchInfo>().Where(s => s.Identifier == identifier);
                bool isUpdate = (subscriptions.Count() > 0) ? true : false;

                realm.Write(() =>
                {
                    WatchInfo info = (isUpdate == false) ? (new WatchInfo { Identifier = identifier }) : (subscriptions.First());
                    info.IsFirstTimeWalkThrough = flag;
                    WatchInfo added = realm.Add(info, update: isUpdate);

                    Log.Debug(string.Empty, "AppSettings.SetFirstTimeWalkThrough({0}, {1})", added.Identifier, added.IsFirstTimeWalkThrough.ToString());
                });
            }
        }

        //--------------------------------------------------------------------------
        // 24時間計か
        //--------------------------------------------------------------------------

        public bool GetIsSet24H(string identifier)
        {
            // An unknown watch reads as false, the same as a stored false.
            bool isSet24H = false;
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                var queryResult = realm.All<WatchInfo>().Where(s => s.Identifier == identifier);

                int count = queryResult.Count();
                if (count > 0)
                {
                    WatchInfo info = queryResult.First();
                    isSet24H = info.IsSet24H;
                }
            }
            Log.Debug(string.Empty, "AppSettings.GetIsSet24H({0}) return {1}",
                identifier, isSet24H.ToString());

            return isSet24H;
        }

        public void SetIsSet24H(string identifier, bool flag)
        {
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                var subscriptions = realm.All<WatchInfo>().Where(s => s.Identifier == identifier);
                bool isUpdate = (subscriptions.Count() > 0) ? true : false;

                realm.Write(() =>
                {
                    WatchInfo info = (isUpdate == false) ? (new WatchInfo { Identifier = identifier }) : (subscriptions.First());
                    info.IsSet24H = flag;
                    WatchInfo added = realm.Add(info, update: isUpdate);

                    Log.Debug(string.Empty, "AppSettings.SetIsSet24H({0}, {1})", added.Identifier, added.IsSet24H.ToString());
                });
            }
        }


        //--------------------------------------------------------------------------
        // V2500HR自動点灯
        //--------------------------------------------------------------------------

        public void SetIsEnabledAutoLight(string identifier, bool flag)
        {
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                var subscriptions = realm.All<WatchInfo>().Where(s => s.Identifier == identifier);
                // Upsert like the other per-watch setters: a missing row is created with this flag
                // and defaults everywhere else.
                bool isUpdate = (subscriptions.Count() > 0) ? true : false;

                realm.Write(() =>
                {
                    WatchInfo info = (isUpdate == false) ? (new WatchInfo { Identifier = identifier }) : (subscriptions.First());
                    info.IsEnabledAutoLight = flag;
                    WatchInfo added = realm.Add(info, update: isUpdate);

                    Log.Debug(string.Empty, "AppSettings.SetIsEnabledAutoLight({0}, {1})", added.Identifier, added.IsEnabledAutoLight.ToString());
                });
            }
        }

        //--------------------------------------------------------------------------
        // 同期日時
        //--------------------------------------------------------------------------
        // 同期日時
        public DateTimeOffset GetLastImportDate(string identifier)
        {
            // MinValue is returned both for an unknown watch and for a watch whose row was never
            // given an import time.
            DateTimeOffset lastImport = DateTimeOffset.MinValue;
            // The format only shapes the log line; the returned value is not formatted.
            string format = "yyyy / MMM / dd / HH:mm";
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                var queryResult = realm.All<WatchInfo>().Where(s => s.Identifier == identifier);

                int count = queryResult.Count();
                if (count > 0)
                {
                    WatchInfo info = queryResult.First();
                    lastImport = info.LastImportDate;
                }
            }
            Log.Debug(string.Empty, "AppSettings.GetLastImportDate({0}) return {1}",
                identifier, lastImport.DateTime.ToString(format, CULTUREINFO_US));

            return lastImport;
        }

        public void SetLastImportDate(string identifier, DateTimeOffset date)
        {
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                var subscriptions = realm.All<WatchInfo>().Where(s => s.Identifier == identifier);
                bool isUpdate = (subscriptions.Count() > 0) ? true : false;

                string format = "yyyy / MMM / dd / HH:mm";
                realm.Write(() =>
                {
                    WatchInfo info = (isUpdate == false) ? (new WatchInfo { Identifier = identifier }) : (subscriptions.First());
                    // Keeps the clock digits and replaces the offset with zero: 09:30 at +09:00 is
                    // stored as 09:30 at +00:00, so GetLastImportDate's DateTime reads 09:30
                    // again. DateTimeOffset.DateTime has unspecified kind, so this constructor
                    // accepts the zero offset.
                    info.LastImportDate = new DateTimeOffset(date.DateTime, new TimeSpan(0, 0, 0));
                    WatchInfo added = realm.Add(info, update: isUpdate);

                    Log.Debug(string.Empty, "AppSettings.SetLastImportDate({0}, {1})",
                        added.Identifier, added.LastImportDate.DateTime.ToString(format, CULTUREINFO_US));
                });
            }
        }

        //--------------------------------------------------------------------------
        // 前回入力した時刻
        //--------------------------------------------------------------------------
        public bool GetFirstTimeTimeStampAlert(string identifier)
        {
            // Defaults to true for an unknown watch, matching the WatchInfo default.
            bool firstTimeFlag = true;
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                var queryResult = realm.All<WatchInfo>().Where(s => s.Identifier == identifier);

                int count = queryResult.Count();
                if (count > 0)
                {
                    WatchInfo info = queryResult.First();
                    firstTimeFlag = info.IsFirstTimeTimeStampAlert;
                }
            }
            Log.Debug(string.Empty, "AppSettings.GetFirstTimeTimeStampAlert({0}) return {1}",
                identifier, firstTimeFlag.ToString());

            return firstTimeFlag;
        }

        public void SetFirstTimeTimeStampAlert(string identifier, bool flag)
        {
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                var subscriptions = realm.All<WatchInfo>().Where(s => s.Identifier == identifier);
                bool isUpdate = (subscriptions.Count() > 0) ? true : false;

                realm.Write(() =>
                {
                    WatchInfo info = (isUpdate == false) ? (new WatchInfo { Identifier = identifier }) : (subscriptions.First());
                    info.IsFirstTimeTimeStampAlert = flag;
                    WatchInfo added = realm.Add(info, update: isUpdate);

                    Log.Debug(string.Empty, "AppSettings.SetFirstTimeTimeStampAlert({0}, {1})", added.Identifier, added.IsFirstTimeTimeStampAlert.ToString());
                });
            }
        }

        //--------------------------------------------------------------------------
        // 海抜高度計補正値
        //--------------------------------------------------------------------------
        /// <summary>
        /// 海抜高度計補正値
        /// </summary>
        /// <param name="identifier">端末ID</param>
        /// <returns>当プロパティ</returns>
        public int GetManualCorrectAltimeter(string identifier)
        {
            // An unknown watch reads as 0, the same as a stored 0.
            int manualCorrectAltimeter = 0;
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                var queryResult = realm.All<WatchInfo>().Where(s => s.Identifier == identifier);

                int count = queryResult.Count();
                if (count > 0)
                {
                    WatchInfo info = queryResult.First();
                    manualCorrectAltimeter = info.ManualCorrectAltimeter;
                }
            }
            Log.Debug(string.Empty, "AppSettings.GetManualCorrectAltimeter({0}) return {1}",
                identifier, manualCorrectAltimeter.ToString());

            return manualCorrectAltimeter;
        }

        /// <summary>
        /// 海抜高度計補正値設定
        /// </summary>
        /// <param name="identifier">端末ID</param>
        /// <param name="manualCorrectAltimeter">海抜高度計補正値</param>
        public void SetManualCorrectAltimeter(string identifier, int manualCorrectAltimeter)
        {
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                var subscriptions = realm.All<WatchInfo>().Where(s => s.Identifier == identifier);
                bool isUpdate = (subscriptions.Count() > 0) ? true : false;

                realm.Write(() =>
                {
                    WatchInfo info = (isUpdate == false) ? (new WatchInfo { Identifier = identifier }) : (subscriptions.First());
                    info.ManualCorrectAltimeter = manualCorrectAltimeter;
                    WatchInfo added = realm.Add(info, update: isUpdate);

                    Log.Debug(string.Empty, "AppSettings.SetManualCorrectAltimeter({0}, {1})",
                        added.Identifier, added.ManualCorrectAltimeter.ToString());
                });
            }
        }

        //--------------------------------------------------------------------------
        // 海抜高度計補正値
        //--------------------------------------------------------------------------

        /// <summary>
        /// 海抜高度計補正値同期日時取得
        /// </summary>
        /// <param name="identifier">端末ID</param>
        /// <returns>当プロパティ</returns>
        public DateTimeOffset GetLastManualCorrectAltimeterDate(string identifier)
        {
            DateTimeOffset lastManualCorrectAltimeterDate = DateTimeOffset.MinValue;
            string format = "yyyy / MMM / dd / HH:mm";
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                var queryResult = realm.All<WatchInfo>().Where(s => s.Identifier == identifier);

                int count = queryResult.Count();
                if (count > 0)
                {
                    WatchInfo info = queryResult.First();
                    lastManualCorrectAltimeterDate = info.LastManualCorrectAltimeterDate;
                }
            }
            Log.Debug(string.Empty, "AppSettings.GetLastManualCorrectAltimeterDate({0}) return {1}",
                identifier, lastManualCorrectAltimeterDate.DateTime.ToString(format, CULTUREINFO_US));

            return lastManualCorrectAltimeterDate;
        }

        /// <summary>
        /// 海抜高度計補正値同期日時設定
        /// </summary>
        /// <param name="identifier">端末ID</param>
        /// <param name="date">海抜高度計補正値同期日時</param>
        public void SetLastManualCorrectAltimeterDate(string identifier, DateTimeOffset date)
        {
            using (var realm = Realm.GetInstance(mRealmConfig))
            {
                var subscriptions = realm.All<WatchInfo>().Where(s => s.Identifier == identifier);
                bool isUpdate = (subscriptions.Count() > 0) ? true : false;

                string format = "yyyy / MMM / dd / HH:mm";
                realm.Write(() =>
                {
                    WatchInfo info = (isUpdate == false) ? (new WatchInfo { Identifier = identifier }) : (subscriptions.First());
                    // Same zero-offset storage as SetLastImportDate, so the getter returns the
                    // caller's clock digits.
                    info.LastManualCorrectAltimeterDate = new DateTimeOffset(date.DateTime, new TimeSpan(0, 0, 0));
                    WatchInfo added = realm.Add(info, update: isUpdate);

                    Log.Debug(string.Empty, "AppSettings.SetLastManualCorrectAltimeterDate({0}, {1})",
                        added.Identifier, added.LastManualCorrectAltimeterDate.DateTime.ToString(format, CULTUREINFO_US));
                });
            }
        }

        /// <summary>
        /// プロパティ：緯度・経度の表示形式フラグ
        /// </summary>
        /// <returns>当プロパティ</returns>
        public bool IsDecimalForLongitudeLatitude
        {
            // Unset reads as false.
            get { return IsFlagValue("FLAG_LONGITUDE_LATITUDE"); }
            set { SetFlagValue("FLAG_LONGITUDE_LATITUDE", value); }
        }

        //--------------------------------------------------------------------------
        // DAアラート履歴
        //--------------------------------------------------------------------------
        public class DAHistoryInfo
        {
            /// <summary>
            /// Plain copy of a DAHistory entry returned by GetDAHistoryList; it holds no Realm
            /// reference.
            /// </summary>
            public DAHistory.DisplayType Type { get; set; }
            public DateTime DateTime { get; set; }
        }

        //--------------------------------------------------------------------------
        // features
        //--------------------------------------------------------------------------
        // Feature

        private class RealmFlag : RealmObject
        {
            /// <summary>
            /// Lookup key. There is no primary key attribute, so one row per Id holds only because
            /// the setters look up before adding.
            /// </summary>
            public string Id { get; set; }

            public bool Value { get; set; }
        }

        private class RealmInt : RealmObject
        {
            /// <summary>
            /// Same keying rule as RealmFlag; RunOnceIntValue also treats a row's mere presence as
            /// a marker.
            /// </summary>
            public string Id { get; set; }

            public int Value { get; set; }
        }

        /// <summary>
        /// 時間データ、周期データ保存用のRealmDataクラス
        /// </summary>
        private class RealmDate : RealmObject
        {
            /// <summary>
            /// プロパティ：キー値を返却
            /// </summary>
            /// <returns>当プロパティ</returns>
            public string Id { get; set; }

            /// <summary>
            /// プロパティ：データを返却
            /// </summary>
            /// <returns>当プロパティ</returns>
            public string Value { get; set; }
        }

        // 調整ダイアログ表示日数(Check判定用)クラス
        public class OneYearCommentForThai : RealmObject
        {
            /// <summary>
            /// Compared by exact string match; several rows may share one value.
            /// </summary>
            public string DateTimeForYear { get; set; }

            public int ShowCount { get; set; }
        }

        // テーブル定義：腕時計毎の情報
        class WatchInfo : RealmObject
        {
            /// <summary>
            /// 識別情報
            /// </summary>
            public string Identifier { get; set; }
            
            // FlightLog
            
            /// <summary>
            /// FlightLog : 日時
            /// </summary>
            public DateTimeOffset FlightLogDateTimeOffset { get; set; } = DateTimeOffset.MinValue;
            /// <summary>
            /// FlightLog : 緯度
            /// </summary>
            public double FlightLogLatitude { get; set; }
            /// <summary>
            /// FlightLog : 経度
            /// </summary>
            public double FlightLogLongitude { get; set; }
            /// <summary>
            /// FlightLog : 未確定水平位置合わせ回数
            /// </summary>
            public int FlightLogUnknownCount { get; set; }
            /// <summary>
            /// FlightLog : GPS取得フラグ
            /// </summary>
            public bool FlightLogValid { get; set; } = true;

            // DivingLog

            /// <summary>
            /// DivingLog : 潮位
            /// </summary>
            public string DivingLogTideName { get; set; } = string.Empty;
            /// <summary>
            /// DivingLog : 緯度
            /// </summary>
            public double DivingLogLatitude { get; set; }
            /// <summary>
            /// DivingLog : 経度
            /// </summary>
            public double DivingLogLongitude { get; set; }
            /// <summary>
            /// DivingLog : ダイバーズ積算時間
            /// </summary>
            public long DivingLogTotalTime { get; set; }
            /// <summary>
            /// DivingLog : ダイバーズ積算回数
            /// </summary>
            public long DivingLogTotalDive { get; set; }

            /// <summary>
            /// WalkThrough : 初回表示フラグ
            /// </summary>
            public bool IsFirstTimeWalkThrough { get; set; } = true;

            /// <summary>
            /// Setting : 24H
            /// </summary>
            public bool IsSet24H { get; set; }

            /// <summary>
            /// Setting : 自動点灯機能
            /// </summary>
            public bool IsEnabledAutoLight { get; set; }

			/// <summary>
			/// LastimportDate
			/// </summary>
			public DateTimeOffset LastImportDate { get; set; } = DateTimeOffset.MinValue;
            /// <summary>
			/// DaylightsavingAlert
			/// </summary>
			public bool DoNotDisplayWatchTimeStateUpdatedAlert { get; set; }
            
            /// <summary>
			///	TimeStampFlag
			/// </summary>
			public bool IsFirstTimeTimeStampAlert { get; set; } = true;
            /// <summary>
            ///	海抜高度計差異値
            /// </summary>
            public int ManualCorrectAltimeter { get; set; }

            /// <summary>
			/// 海抜高度計補正値同期日時
			/// </summary>
			public DateTimeOffset LastManualCorrectAltimeterDate { get; set; } = DateTimeOffset.MinValue;

        }

        /// <summary>
        /// Alert history row. DateTime and Type are computed wrappers over the stored tick and int
        /// columns, and queries must use those columns.
        /// </summary>
        public class DAHistory : RealmObject
        {
            public enum DisplayType
            {
                /// <summary>
                /// Stored as int by declaration order, so LackOfCharge is 0 and
                /// PossibilityOfMagneticInfluence is 3. Inserting or reordering members changes the
                /// meaning of rows already saved.
                /// </summary>
                LackOfCharge,
                PossibilityOfBatteryDeterioration,
                PossibilityOfSolarCellDeterioration,
                PossibilityOfMagneticInfluence,
            }

            public string Identifier { get; set; }

            /// <summary>
            /// Ticks of the DateTime; the kind is not stored, so values read back have unspecified
            /// kind.
            /// </summary>
            public long DateTimeAsLong { get; set; }
            [Ignored]
            public DateTime DateTime
            {
                get { return new DateTime(DateTimeAsLong); }
                set { DateTimeAsLong = value.Ticks; }
            }

            public int TypeAsInt { get; set; }
            [Ignored]
            public DisplayType Type
            {
                // Enum.ToObject accepts any int, so a stored number without a matching member
                // yields an unnamed enum value rather than an error.
                get { return (DisplayType)System.Enum.ToObject(typeof(DisplayType), TypeAsInt); }
                set { TypeAsInt = (int)value; }
            }

            public override string ToString()
            {
                // Invariant culture and a fixed pattern keep the log text the same on every
                // device.
                CultureInfo ci = CultureInfo.InvariantCulture;
                var format = "yyyy/MM/dd HH:mm";
                string dateTime = DateTime.ToString(format, ci);

                return string.Format("ID={0}, DateTime={1}, Type={2}", Identifier, dateTime, Type.ToString());
            }
        }

        public class SelfCheckLog : RealmObject
        {
            public enum CheckType
            {
                Self,
                Auto,
            }

            public string Identifier { get; set; }

            public long DateTimeAsLong { get; set; }

            /// <summary>
            /// When true, the readers never relabel this entry's A items as B, whatever the older
            /// entry holds.
            /// </summary>
            public bool Algorithm3FlagIsA { get; set; }
            [Ignored]
            public DateTime DateTime
            {
                get { return new DateTime(DateTimeAsLong); }
                set { DateTimeAsLong = value.Ticks; }
            }

            public int TypeAsInt { get; set; }
            [Ignored]
            public CheckType Type
            {
                get { return (CheckType)System.Enum.ToObject(typeof(CheckType), TypeAsInt); }
                set { TypeAsInt = (int)value; }
            }

            /// <summary>
            /// Getter-only list managed by Realm. It is filled in AddSelfCheckLog, and its rows
            /// have to be removed separately when the entry is deleted.
            /// </summary>
            public IList<SelfCheckLogHistory> histories { get; }

            public override string ToString()
            {
                CultureInfo ci = CultureInfo.InvariantCulture;
                var format = "yyyy/MM/dd HH:mm";
                string dateTime = DateTime.ToString(format, ci);

                return string.Format("ID={0}, DateTime={1}, Type={2}", Identifier, dateTime, Type.ToString());
            }
        }

        public class SelfCheckLogHistory : RealmObject
        {
            public enum DisplayType
            {
                TimeAdjust,
                PossibilityOfBatteryA,
                PossibilityOfBatteryB,
                /// <summary>
                /// Persisted as ints by order, so A is 3 and B is 4. The readers map A to B only in
                /// their returned copies, never in storage.
                /// </summary>
                PossibilityOfMagneticInfluenceA,
                PossibilityOfMagneticInfluenceB,
            }

            public long DateTimeAsLong { get; set; }
            [Ignored]
            public DateTime DateTime
            {
                get { return new DateTime(DateTimeAsLong); }
                set { DateTimeAsLong = value.Ticks; }
            }

            public int TypeAsInt { get; set; }
            [Ignored]
            public DisplayType Type
            {
                get { return (DisplayType)System.Enum.ToObject(typeof(DisplayType), TypeAsInt); }
                set { TypeAsInt = (int)value; }
            }

            public override string ToString()
            {
				CultureInfo ci = CultureInfo.InvariantCulture;
				var format = "yyyy/MM/dd HH:mm";
				string dateTime = DateTime.ToString(format, ci);

				return string.Format("DateTime={0}, Type={1}", dateTime, Type.ToString());
            }
        }

        public class SelfCheckLogInfo
        {
            public SelfCheckLog.CheckType Type { get; set; }
            public DateTime DateTime { get; set; }
            /// <summary>
            /// A field, not a property; holds the copies produced by GetSelfCheckList and
            /// GetLastSelfCheck.
            /// </summary>
            public IList<SelfCheckLogHistoryInfo> Histories;
        }
        public class SelfCheckLogHistoryInfo
        {
            public SelfCheckLogHistory.DisplayType Type { get; set; }
        }

        public class LocationPoint {
            public double Latitude { get; set; }
            public double Longitude { get; set; }
            public DateTime DateTime { get; set; } = DateTime.MinValue;
            public bool IsValid
            {
                get
                {
                    // A point counts as valid only once DateTime is set to something other than
                    // MinValue, so a new LocationPoint starts invalid.
                    return ! (DateTime == DateTime.MinValue);
                }
            }
        }
    }


}
