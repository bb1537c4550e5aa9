using System;
using System.Collections.Generic;
using System.Linq;

namespace DORDARIO_Lib
{
	/// <summary>
	/// One day of a watch's status history: Date is yyyyMMdd, SelfAdjust and SelfCharge count the
	/// watch's own time adjustments and charges of that day.
	/// </summary>
	public class WatchStatus
	{
		public int Date;
		public int SelfAdjust;
		public int SelfCharge;
	}

	/// <summary>
	/// A software update of the watch itself.
	/// </summary>
	public class SelfUpdateStatus
	{
		public DateTime Date { get; set; }

		public string Version { get; set; }
	}

	/// <summary>
	/// The status history that each watch reports, by watch identifier.
	/// </summary>
	public class StatusData
	{
		public static readonly StatusData Instance = new StatusData();

		private readonly Dictionary<string, List<WatchStatus>> mWatchStatus = new Dictionary<string, List<WatchStatus>>();
		private readonly Dictionary<string, List<SelfUpdateStatus>> mSelfUpdates = new Dictionary<string, List<SelfUpdateStatus>>();
		private readonly Dictionary<string, DateTime> mLastAdjust = new Dictionary<string, DateTime>();
		private readonly Dictionary<string, DateTime> mLastCharge = new Dictionary<string, DateTime>();

		private StatusData()
		{
		}

		/// <summary>Newest first.</summary>
		public List<WatchStatus> WatchStatusList(string aIdentifier)
		{
			List<WatchStatus> list;
			return mWatchStatus.TryGetValue(aIdentifier ?? "", out list) ? list.OrderByDescending(s => s.Date).ToList() : new List<WatchStatus>();
		}

		/// <summary>Newest first.</summary>
		public List<SelfUpdateStatus> SelfUpdateStatusList(string aIdentifier)
		{
			List<SelfUpdateStatus> list;
			return mSelfUpdates.TryGetValue(aIdentifier ?? "", out list) ? list.OrderByDescending(s => s.Date).ToList() : new List<SelfUpdateStatus>();
		}

		/// <summary>DateTime.MinValue when the watch has not adjusted itself yet.</summary>
		public DateTime LastAdjustDate(string aIdentifier)
		{
			DateTime date;
			return mLastAdjust.TryGetValue(aIdentifier ?? "", out date) ? date : DateTime.MinValue;
		}

		public DateTime LastChargeDate(string aIdentifier)
		{
			DateTime date;
			return mLastCharge.TryGetValue(aIdentifier ?? "", out date) ? date : DateTime.MinValue;
		}

		/// <summary>
		/// Counts a self adjustment or a charge that the watch reports, on the local day it
		/// happened.
		/// </summary>
		internal void AddStatus(string aIdentifier, DateTime aDate, bool aAdjusted, bool aCharged)
		{
			List<WatchStatus> list;
			if (!mWatchStatus.TryGetValue(aIdentifier, out list)) {
				mWatchStatus[aIdentifier] = list = new List<WatchStatus>();
			}
			int day = aDate.Year * 10000 + aDate.Month * 100 + aDate.Day;
			var status = list.FirstOrDefault(s => s.Date == day);
			if (status == null) {
				status = new WatchStatus { Date = day };
				list.Add(status);
				list.Sort((a, b) => a.Date.CompareTo(b.Date));
			}
			if (aAdjusted) {
				status.SelfAdjust++;
				mLastAdjust[aIdentifier] = aDate;
			}
			if (aCharged) {
				status.SelfCharge++;
				mLastCharge[aIdentifier] = aDate;
			}
		}

		/// <summary>The watch's history becomes the given days.</summary>
		internal void Replace(string aIdentifier, List<WatchStatus> aStatusList)
		{
			mWatchStatus[aIdentifier] = aStatusList.OrderBy(s => s.Date).ToList();
			mLastAdjust.Remove(aIdentifier);
			mLastCharge.Remove(aIdentifier);
			foreach (WatchStatus status in mWatchStatus[aIdentifier]) {
				var date = new DateTime(status.Date / 10000, status.Date / 100 % 100, status.Date % 100);
				if (status.SelfAdjust > 0) {
					mLastAdjust[aIdentifier] = date;
				}
				if (status.SelfCharge > 0) {
					mLastCharge[aIdentifier] = date;
				}
			}
		}

		internal void AddSelfUpdate(string aIdentifier, DateTime aDate, string aVersion)
		{
			List<SelfUpdateStatus> list;
			if (!mSelfUpdates.TryGetValue(aIdentifier, out list)) {
				mSelfUpdates[aIdentifier] = list = new List<SelfUpdateStatus>();
			}
			list.Add(new SelfUpdateStatus { Date = aDate, Version = aVersion });
		}
	}
}
