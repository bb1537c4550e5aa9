/*
 * Enumerations shared by the native layer and its event arguments: how a watch is connected,
 * connection and Bluetooth states, how the watch alerts for a message, kinds of time zone change,
 * and data a watch sends or receives.
 */
namespace DORDARIO_Lib.Native
{
	/// <summary>
	/// Why and how a watch is connected.
	/// </summary>
	public enum KindOfConnection
	{
		None,
		PAIRING_TRUE,
		PAIRING_FALSE,
		PAIRING_FALSE_EDIT_MODE,
		FIND_ME,
		CENTRAL_PERIPHERAL,
		MDMR_ALONE,
		MDMR_BROADCAST,
		MDMR_CONNECTED,
		MDMR_MASTER,
		MDMR_SLAVE,
		MTGB_BUDDY,
		MTGB_WIZARD,
		MTLK_1_PERIPHERAL,
		MTLK_2_CENTRAL,
		MTLK_2_PERIPHERAL,
		MUDMASTER_PARTNER,
		TimeConnect,
		OrdinaryConnection,
		FrogManSurveyConnection,
		CAD4169ProQXConnection,
		CAD4225TERToughMagMotionConnection,
		LongRangeSatelliteTimeAdjustmentConnection,
		AVAILABLE_NO_CONNECTION,
		DISCONNECT,
		Demo,
		Dummy,
		FakeConnection,
		KocCancelConnecting,
		Offline,
		ReBackup,
		Router,
		SYNCH_MASTER,
		WebApi
	}

	public enum ConnectionState
	{
		Disconnected,
		CONNECTING,
		CONNECTED
	}

	public enum BLEManagerState
	{
		IDLE,
		NOT_ENABLED,
		RESETTING
	}

	/// <summary>
	/// LibraryUtils.NotifyMessage sends this value as the message's first byte, so reordering the
	/// members changes what the watch receives.
	/// </summary>
	public enum NotifyMessageType
	{
		SINGLE_VIBRATION,
		BEEP_SOUND
	}

	public enum ChangeTimeZoneType
	{
		/// <summary>
		/// GTSManager reports this when no listed city is in the new zone, leaving CityNo at 0.
		/// </summary>
		Unknown,
		ChangeCity,
		/// <summary>
		/// Summer time went on or off while the zone stayed the same.
		/// </summary>
		DstEnableDisable
	}

	public enum CurrentTimeStateUpdatedResult
	{
		Succeeded,
		Failed
	}

	/// <summary>
	/// Data that a watch can receive over the air.
	/// </summary>
	public enum AirData
	{
		Rom,
		Map,
		Sony,
		Dordario,
		TimeZone,
		StepRemind,
		SolarCell,
		MagneticInfluence,
		LowBatterty,
		CriticalBattery
	}

	public enum AirDataCannotUpdatedReason
	{
		Canceled,
		TemperatureHigh,
		TemperatureLow
	}

	/// <summary>
	/// The kinds of log data a watch sends.
	/// </summary>
	public enum WatchData
	{
		AllHistory,
		ST,
		LogAndPointMemory,
		Route,
		ExerciseDataDive,
		GetExerciseQW5594,
		GetAltitude
	}
}
