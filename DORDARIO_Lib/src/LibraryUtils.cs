using System.Text;
using DORDARIO_Lib.Native;

namespace DORDARIO_Lib
{
	/// <summary>
	/// Messages from the phone to the connected watch: the text and how the watch calls attention
	/// to it, in a characteristic of its own after the GATT targets.
	/// </summary>
	public class LibraryUtils
	{
		private const int NOTIFY_MESSAGE_CHARACTERISTIC = 0x90;

		public static LibraryUtils Instance { get; } = new LibraryUtils();

		private LibraryUtils()
		{
		}

		/// <summary> Sends the text to the connected watch; with no watch connected nothing is sent. </summary>
		public void NotifyMessage(string text, NotifyMessageType type)
		{
			ConnectingWatch watch = BLEManager.Instance?.ConnectingWatch;
			if (watch == null) {
				Log.Debug(string.Empty, "LibraryUtils.NotifyMessage| no watch connected");
				return;
			}
			byte[] textBytes = Encoding.UTF8.GetBytes(text ?? string.Empty);
			byte[] value = new byte[textBytes.Length + 1];
			value[0] = (byte)type;
			textBytes.CopyTo(value, 1);
			watch.Write(NOTIFY_MESSAGE_CHARACTERISTIC, -1, value, success =>
				Log.Debug(string.Empty, "LibraryUtils.NotifyMessage| success={0}", success));
		}
	}
}
