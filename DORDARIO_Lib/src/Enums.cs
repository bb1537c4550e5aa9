namespace DORDARIO_Lib
{
	public enum AlarmCondition
	{
		OFF,
		On
	}

	public enum CountDownAlarmSetType
	{
		OneTime,
		Daily,
		Schedule
	}

	/// <summary>
	/// A watch mode that one slot of the mode customize setting calls up.
	/// </summary>
	public enum CustomizeFunctionMode
	{
		None,
		Alarm,
		Timer,
		Stopwatch,
		WorldTime,
		SunriseSunset,
		Recall,
		Barometer,
		Temperature
	}

	/// <summary>
	/// What one slot of the mode customize setting shows on the display.
	/// </summary>
	public enum CustomizeDisplayMode
	{
		None,
		DayDate,
		YearMonthDay,
		HourMinSec,
		WorldTimeline,
		Sunriseset,
		StepCountToday,
		PressureGraph,
		BarometricGraphDate
	}

	/// <summary>
	/// The screen pair that the watch shows in its dual task display.
	/// </summary>
	public enum DualTaskMode
	{
		Basic,
		TimeAndNavigation,
		TimeAndBarometer,
		TimeAndSunrise,
		TimeAndWorld
	}

	public enum RunningMode
	{
		NORMAL,
		DEMO,
		HawaiiQaMode,
		Loading
	}

	public enum CountryCode
	{
		Unknown,
		AU,
		CH,
		CN,
		HK,
		HkMoTw,
		JP,
		TW,
		US
	}

	public enum LocationManagerState
	{
		IDLE,
		NOT_ENABLED
	}

	public enum ReminderSetType
	{
		Independent
	}

	public enum ReminderRepeatType
	{
	}
}
