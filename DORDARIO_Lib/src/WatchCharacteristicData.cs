using System;
using System.IO;
using System.Text;

namespace DORDARIO_Lib
{
	/// <summary>
	/// The value of a characteristic that the app writes to the watch. Each subclass reads the
	/// bytes of its characteristic in its constructor and writes them back in the same layout,
	/// little-endian; bytes missing at the end read as zero.
	/// </summary>
	public abstract class WatchCharacteristicData
	{
		internal abstract WatchConstants.GattTarget Target { get; }

		internal byte[] ToBytes()
		{
			using (var stream = new MemoryStream())
			using (var writer = new BinaryWriter(stream)) {
				Write(writer);
				writer.Flush();
				return stream.ToArray();
			}
		}

		internal abstract void Write(BinaryWriter aWriter);

		/// <summary>A reader that gives zeros past the end of the value.</summary>
		internal static BinaryReader Reader(byte[] aValue, int aLength)
		{
			var bytes = new byte[Math.Max(aLength, aValue == null ? 0 : aValue.Length)];
			if (aValue != null) {
				Array.Copy(aValue, bytes, aValue.Length);
			}
			return new BinaryReader(new MemoryStream(bytes), Encoding.UTF8);
		}

		internal static bool Bit(int aFlags, int aBit)
		{
			return (aFlags & (1 << aBit)) != 0;
		}

		internal static int Flags(params bool[] aBits)
		{
			int flags = 0;
			for (int i = 0; i < aBits.Length; i++) {
				if (aBits[i]) {
					flags |= 1 << i;
				}
			}
			return flags;
		}

		/// <summary>A text as its length in bytes and its UTF-8 bytes, cut to a number of characters.</summary>
		internal static void WriteText(BinaryWriter aWriter, string aText, int aMaxLength)
		{
			var text = aText ?? "";
			if (text.Length > aMaxLength) {
				text = text.Substring(0, aMaxLength);
			}
			var bytes = Encoding.UTF8.GetBytes(text);
			aWriter.Write((byte)bytes.Length);
			aWriter.Write(bytes);
		}

		internal static string ReadText(BinaryReader aReader)
		{
			int length = aReader.ReadByte();
			return Encoding.UTF8.GetString(aReader.ReadBytes(length));
		}

		internal static void WriteDate(BinaryWriter aWriter, DateTime aDate)
		{
			aWriter.Write((ushort)aDate.Year);
			aWriter.Write((byte)aDate.Month);
			aWriter.Write((byte)aDate.Day);
			aWriter.Write((byte)aDate.Hour);
			aWriter.Write((byte)aDate.Minute);
		}

		/// <summary>A date of year 0 reads as DateTime.MinValue.</summary>
		internal static DateTime ReadDate(BinaryReader aReader)
		{
			int year = aReader.ReadUInt16();
			int month = aReader.ReadByte();
			int day = aReader.ReadByte();
			int hour = aReader.ReadByte();
			int minute = aReader.ReadByte();
			return year == 0 ? DateTime.MinValue : new DateTime(year, month, day, hour, minute, 0);
		}
	}
}
