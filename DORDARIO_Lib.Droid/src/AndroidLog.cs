namespace DORDARIO_Lib.Droid
{
	/// <summary>
	/// The log of the Android side: lines go to the Android log under their tag.
	/// </summary>
	public class AndroidLog
	{
		public void Debug(string tag, string message)
		{
			Android.Util.Log.Debug(tag, message);
		}
	}
}
