/*
 * Sends the wearer's profile and unit choices to one connected watch, found by its identifier.
 * Each send builds a payload, writes it to its own characteristic with index -1, and raises the
 * matching result event from the write's callback with the write's success. If the watch is not
 * connected, the send only logs a warning and raises no event. Both events start with an empty
 * handler, so they can be raised without a null check.
 */
using System;
using System.IO;
using DORDARIO_Lib.Native;

namespace DORDARIO_Lib
{
	/// <summary>
	/// The MudMaster's settings on the watch: the wearer's profile and the units, each a
	/// characteristic of its own after the GATT targets.
	/// </summary>
	public class MudMasterIF
	{
		private const int PROFILE_CHARACTERISTIC = 0x84;
		private const int UNIT_CHARACTERISTIC = 0x85;

		public static MudMasterIF Instance { get; } = new MudMasterIF();

		public event EventHandler<OnSendProfileSettingResultsEventArgs> OnSendProfileSettingResults = delegate { };
		public event EventHandler<OnSendUnitSettingResultsEventArgs> OnSendUnitSettingResults = delegate { };

		private MudMasterIF()
		{
		}

		public void SendProfileSetting(ProfileSetting setting, string identifier)
		{
			ConnectingWatch watch = BLEManager.FindConnectingWatch(identifier);
			if (watch == null) {
				Log.Warn(string.Empty, "MudMasterIF.SendProfileSetting| {0} is not connected", identifier);
				return;
			}
			// BinaryWriter writes little-endian, so the payload is 16 bytes: GoalStep as 8 (long),
			// then Height and Weight as 4 each; for example, Height 170 becomes AA 00 00 00.
			byte[] value = Encode(writer => {
				writer.Write(setting.GoalStep);
				writer.Write(setting.Height);
				writer.Write(setting.Weight);
			});
			watch.Write(PROFILE_CHARACTERISTIC, -1, value, success =>
				OnSendProfileSettingResults(this, new OnSendProfileSettingResultsEventArgs { Results = success, Watch = watch }));
		}

		/// <summary> Sends the units: 1 for miles, inHg or °F, else 0, one byte each. </summary>
		public void SendUnitSetting(UnitSetting setting, string identifier)
		{
			ConnectingWatch watch = BLEManager.FindConnectingWatch(identifier);
			if (watch == null) {
				Log.Warn(string.Empty, "MudMasterIF.SendUnitSetting| {0} is not connected", identifier);
				return;
			}
			// Each cast keeps only the low 8 bits of the int, so the payload is always three
			// bytes; 256 would be sent as 0.
			byte[] value = new byte[] { (byte)setting.Distance, (byte)setting.Barometer, (byte)setting.Temperature };
			watch.Write(UNIT_CHARACTERISTIC, -1, value, success =>
				OnSendUnitSettingResults(this, new OnSendUnitSettingResultsEventArgs { Results = success, Watch = watch }));
		}

		private static byte[] Encode(Action<BinaryWriter> write)
		{
			// The writer wraps the stream, so disposing it also disposes the stream; the bytes are
			// taken with ToArray before either is disposed.
			using (var stream = new MemoryStream())
			using (var writer = new BinaryWriter(stream)) {
				write(writer);
				writer.Flush();
				return stream.ToArray();
			}
		}
	}
}
