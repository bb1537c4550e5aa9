namespace DORDARIO_Lib
{
	public enum WatchDataTransmitProgressState
	{
		Receiving,
		Sending
	}

	/// <summary> Whether a route starts at its first point. </summary>
	public enum StartPointFlagEnum
	{
		NotStartPoint,
		StartPoint
	}

	/// <summary> Whether a route's last point is its goal. </summary>
	public enum EndPointFlagEnum
	{
		NotArrivalReached,
		ArrivalReached
	}

	public enum DataEnableFlagEnum
	{
		Disabled,
		Enabled
	}
}
