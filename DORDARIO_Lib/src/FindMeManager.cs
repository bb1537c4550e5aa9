using System;

namespace DORDARIO_Lib
{
	/// <summary>
	/// Phone finding: a watch asks the phone to ring (Start true) or to stop; InternalTrigger tells
	/// that the request came from the watch over the library's own link.
	/// </summary>
	public class FindMeManager
	{
		public static readonly FindMeManager Instance = new FindMeManager();

		private FindMeManager()
		{
		}

		public event EventHandler<FindMeStateUpdateEventArgs> OnFindMeStateUpdated;

		internal void UpdateFindMeState(bool aStart, bool aInternalTrigger)
		{
			OnFindMeStateUpdated?.Invoke(this, new FindMeStateUpdateEventArgs { Start = aStart, InternalTrigger = aInternalTrigger });
		}
	}
}
