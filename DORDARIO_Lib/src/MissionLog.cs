using System;

namespace DORDARIO_Lib
{
	/// <summary> What the wearer did on the watch's mission log. </summary>
	public enum MissionLogCommand
	{
		RunAndJog,
		TriathlonMode,
		Stop
	}

	public class OnMisssionLogUpdatedEventArgs : EventArgs
	{
		public MissionLogCommand Command { get; set; }

		public DateTime EndDateAndTime { get; set; }
	}
}
