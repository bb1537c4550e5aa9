namespace SyvoVik.StepTracker.Native
{
	// Define Result enum
	public enum ConnectionStatus
	{
		/// <summary>
		/// The order gives the values 0, 1, 2, matching the Rangeman enum.
		/// </summary>
		Disconnected,
		Connecting,
		Connected,
	}
}
