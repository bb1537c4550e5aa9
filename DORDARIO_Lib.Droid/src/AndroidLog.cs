namespace DORDARIO_Lib.Droid
{
	/// <summary>
	/// The log of the Android side: its lines go to the library's log under their tag.
	/// </summary>
	public class AndroidLog
	{
		public void Debug(string tag, string message)
		{
			Log.Debug(tag, message);
		}
	}
}
