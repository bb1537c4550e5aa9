using System;
using System.Linq;
using System.Threading;
using DORDARIO_Lib.Native;

namespace DORDARIO_Lib
{
	/// <summary>
	/// Watches the phone's time zone: when it moves to another zone (ChangeCity, with the number of
	/// the listed city in the new zone, else Unknown) or its summer time goes on or off
	/// (DstEnableDisable), OnTimeZoneChanged tells.
	/// </summary>
	public class GTSManager
	{
		public static readonly GTSManager Instance = new GTSManager();

		private Timer mTimer;
		private string mZoneId;
		private bool mDst;

		private GTSManager()
		{
		}

		public event EventHandler<OnTimeZoneChangedEventArgs> OnTimeZoneChanged;

		/// <summary>
		/// (Re)starts the watch from the zone the phone is in now.
		/// </summary>
		public void StartUpdate()
		{
			var local = TimeZoneInfo.Local;
			mZoneId = local.Id;
			mDst = local.IsDaylightSavingTime(CityTimeInfo.UtcNow());
			if (mTimer == null) {
				mTimer = new Timer(_ => Update(), null, TimeSpan.FromMinutes(1), TimeSpan.FromMinutes(1));
			}
		}

		internal void Update()
		{
			TimeZoneInfo.ClearCachedData();
			var local = TimeZoneInfo.Local;
			bool dst = local.IsDaylightSavingTime(CityTimeInfo.UtcNow());
			if (local.Id != mZoneId) {
				mZoneId = local.Id;
				mDst = dst;
				var city = CityData.Instance.AllCityList.FirstOrDefault(c => c.TimeZone.Id == local.Id);
				OnTimeZoneChanged?.Invoke(this, new OnTimeZoneChangedEventArgs {
					Type = city != null ? ChangeTimeZoneType.ChangeCity : ChangeTimeZoneType.Unknown,
					CityNo = city != null ? city.CityNo : 0,
				});
			} else if (dst != mDst) {
				mDst = dst;
				OnTimeZoneChanged?.Invoke(this, new OnTimeZoneChangedEventArgs { Type = ChangeTimeZoneType.DstEnableDisable });
			}
		}
	}
}
