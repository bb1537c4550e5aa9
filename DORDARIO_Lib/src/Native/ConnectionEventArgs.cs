using System;
using System.Collections.Generic;

namespace DORDARIO_Lib.Native
{
	/// <summary> A watch asks whether to connect; BLEManager.SetWaitForConnectionResult answers. </summary>
	public class ConnectionWaitedEventArgs : EventArgs
	{
		public IWatch Watch { get; set; }
	}

	/// <summary> The watch took mission stamps (the times it was at a point) on a connection. </summary>
	public class OnMissionStampUpdatedEventArgs : EventArgs
	{
		public IWatch Watch { get; set; }

		public KindOfConnection KindOfConnection { get; set; }

		public List<DateTime> StampList { get; set; }
	}

	/// <summary> An external object that AndroidBLEManager keeps is about to go. </summary>
	public class OnExternalObjectDisposingEventArgs : EventArgs
	{
	}
}
