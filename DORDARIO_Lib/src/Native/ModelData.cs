using System;
using System.Collections.Generic;

namespace DORDARIO_Lib.Native
{
	/// <summary> An interval timer: up to five items, each an id and a time "hh:mm:ss". </summary>
	public struct IntervalData
	{
		public int SetCount;
		public int Item1Id;
		public int Item2Id;
		public int Item3Id;
		public int Item4Id;
		public int Item5Id;
		public string Item1Val;
		public string Item2Val;
		public string Item3Val;
		public string Item4Val;
		public string Item5Val;
	}

	/// <summary> The stopwatch's ten split times. </summary>
	public struct StopWatchData
	{
		public bool Enable;
		public string Item1Val;
		public string Item2Val;
		public string Item3Val;
		public string Item4Val;
		public string Item5Val;
		public string Item6Val;
		public string Item7Val;
		public string Item8Val;
		public string Item9Val;
		public string Item10Val;
	}

	/// <summary> The wearer's profile: step goal, height (cm) and weight (kg). </summary>
	public struct ProfileSetting
	{
		public long GoalStep;
		public int Height;
		public int Weight;
	}

	/// <summary> Units shown by the watch: 1 for miles, inHg or °F, else 0. </summary>
	public struct UnitSetting
	{
		public int Distance;
		public int Barometer;
		public int Temperature;
	}

	/// <summary> The tide of a harbor, sent to the watch. </summary>
	public struct TideData
	{
		public string Identifier;
		public string CityName;
		public int HarborListNo;
		public int HarborId;
		public int TimeZone;
		public int DSTDiff;
		public int DSTRule;
		public bool Dst;
		public double Latitude;
		public double Longitude;
		public uint HighTideHour;
		public uint HighTideMinute;
		public DateTime HighTideUTCDate;
	}

	/// <summary> A route sent to the watch; each course point is "latitude,longitude". </summary>
	public struct RouteData
	{
		public int StartPointFlag;
		public int EndPointFlag;
		public int TransitPointCount;
		public int NodeCount;
		public string CourseName;
		public DateTime Date;
		public List<string> CourseData;
	}

	/// <summary> The header of one day's log group on the watch. </summary>
	public struct LogHeaderInfo
	{
		public int DataCount;
		public DateTime Date;
	}

	/// <summary> One logged point of a log group. </summary>
	public struct LogData
	{
		public DateTime LogHeaderDate;
		public DateTime Date;
		public double Latitude;
		public double Longitude;
		public float Altitude;
		public long Pressure;
		public long Temperature;
	}

	/// <summary> One point the wearer saved on the watch. </summary>
	public struct PointMemoryData
	{
		public DateTime Date;
		public double Latitude;
		public double Longitude;
		public float Altitude;
		public long Pressure;
		public long Temperature;
		public long IconID;
	}
}
