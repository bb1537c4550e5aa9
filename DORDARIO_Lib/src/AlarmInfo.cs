namespace DORDARIO_Lib
{
	/// <summary>
	/// One daily alarm. Alarm 1 also carries the hourly time signal.
	/// </summary>
	public class AlarmInfo
	{
		public AlarmCondition AlarmCondition { get; internal set; }

		public uint Hour { get; internal set; }

		public uint Minute { get; internal set; }

		public bool Signal { get; internal set; }
	}
}
