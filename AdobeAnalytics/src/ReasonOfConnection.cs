/*
 * Lists twenty-six connection reasons, numbered from zero in declared order.
 */
namespace AdobeAnalytics
{
	public enum ReasonOfConnection
	{
		LinkCheck,
		HTCityDstSetting,
		WTCity,
		SwapHTWTCity,
		BLESetting,
		BasicSetting,
		AlarmSetting,
		TimerSetting,
		HandSetSetting,
		CityNameForHarbor,
		STWTargetTimeSetting,
		ProgramTMRSetting,
		STWControl,
		ExerciseSetting,
		TideData,
		SensorSetting,
		ReminderName,
		ReminderSetting,
		CountDownAlarmName,
		CountDownAlarmSetting,
		STWTargetLastTimeSetting,
		CorrectSensor,
		ModeCustomizeSetting,
		Interval,
		StopWatch,
		/// <summary>
		/// Adding new members after this one keeps the existing numeric values unchanged.
		/// </summary>
		Profile
	}
}
