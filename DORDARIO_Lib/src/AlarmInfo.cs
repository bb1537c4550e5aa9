namespace DORDARIO_Lib
{
	/// <summary>
	/// One daily alarm. Alarm 1 also carries the hourly time signal.
	/// </summary>
	public class AlarmInfo
	{
		public AlarmCondition AlarmCondition { get; set; }

		public uint Hour { get; set; }

		public uint Minute { get; set; }

		public bool Signal { get; set; }
	}
}
