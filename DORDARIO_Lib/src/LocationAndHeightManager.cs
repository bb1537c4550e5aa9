using System;
using System.Collections.Generic;

namespace DORDARIO_Lib
{
	/// <summary>
	/// A position and height that a watch keeps; FailReason says why there is none.
	/// </summary>
	public class LocationAndHeightInfo
	{
		public DateTime DateTime { get; set; }

		public double Latitude { get; set; }

		public double Longitude { get; set; }

		public double Height { get; set; }

		public string FailReason { get; set; }
	}

	/// <summary>
	/// The positions that watches keep (the preservation location) and whether each watch corrects
	/// its altimeter by them, by watch identifier.
	/// </summary>
	public class LocationAndHeightManager
	{
		public static readonly LocationAndHeightManager Instance = new LocationAndHeightManager();

		private readonly Dictionary<string, LocationAndHeightInfo> mPreservation = new Dictionary<string, LocationAndHeightInfo>();
		private readonly Dictionary<string, bool> mAutoCorrect = new Dictionary<string, bool>();

		private LocationAndHeightManager()
		{
		}

		public LocationAndHeightInfo GetLocationAndHeightInfoOnPreservationLocation(string aIdentifier)
		{
			LocationAndHeightInfo info;
			return mPreservation.TryGetValue(aIdentifier ?? "", out info) ? info : null;
		}

		public void DeleteLocationAndHeightInfoOnPreservationLocation(string aIdentifier)
		{
			mPreservation.Remove(aIdentifier ?? "");
		}

		public bool GetAutoCorrectAltimeter(string aIdentifier)
		{
			bool value;
			return mAutoCorrect.TryGetValue(aIdentifier ?? "", out value) && value;
		}

		internal void SetLocationAndHeightInfo(string aIdentifier, LocationAndHeightInfo aInfo)
		{
			mPreservation[aIdentifier] = aInfo;
		}

		internal void SetAutoCorrectAltimeter(string aIdentifier, bool aValue)
		{
			mAutoCorrect[aIdentifier] = aValue;
		}
	}
}
