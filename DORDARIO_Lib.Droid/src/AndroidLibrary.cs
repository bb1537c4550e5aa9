using System;
using Android.App;
using Android.Content;

namespace DORDARIO_Lib.Droid
{
	/// <summary>
	/// Starts the library in an Android process: from the application (Init) or from a service
	/// (InitForService). OnInitCompleted tells that the library is ready, so the Android
	/// BLEManager can be created.
	/// </summary>
	public class AndroidLibrary
	{
		public event EventHandler OnInitCompleted = delegate { };

		/// <summary> Raised when the library's service ends; the app then starts it anew. </summary>
		public event EventHandler OnServiceDestroyed = delegate { };

		public void Init(Context context)
		{
			Log.Debug(string.Empty, "AndroidLibrary.Init()");
			OnInitCompleted(this, EventArgs.Empty);
		}

		/// <summary> A service may run without the app: it gets the BLEManager that the app would create. </summary>
		public void InitForService()
		{
			if (BLEManager.Instance == null) {
				new AndroidBLEManager();
			}
			Init(Application.Context);
		}
	}
}
