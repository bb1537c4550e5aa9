/*
 * Keeps a reference to the application model handed to its constructor, stored in a single private
 * field.
 */
using DORDARIO_Lib;

// NOTICE
// クラス名とメソッド名は、Androidのアプリ側で参照されているので必要があれば変更するではなくアプリ側に連絡を取るようにしてください。

namespace ObvaLix
{
	/// <summary>
	/// OSからのイベント受信クラス
	/// </summary>
	public class NativeEventReceiver
	{
		AppModel mModel;

		public NativeEventReceiver(AppModel aModel)
		{
			mModel = aModel;
		}
	}
}
