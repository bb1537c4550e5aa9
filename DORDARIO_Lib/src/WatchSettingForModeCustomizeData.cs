/*
 * Holds the watch's function-mode and display-mode lists, read from and written as a 16-byte
 * value. The first eight bytes are function modes and the next eight are display modes. The
 * constructor feeds every byte through SetFunctionMode or SetDisplayMode at the list's current
 * end, so None bytes are dropped and the later modes close up. Write pads each list back to eight
 * bytes with None through the getters. For example, the function bytes A, None, B, then five None,
 * load as [A, B] and are written back as A, B and six None.
 */
using System.Collections.Generic;
using System.IO;

namespace DORDARIO_Lib
{
	/// <summary>
	/// The watch's mode lists: up to eight function modes and eight display modes, in the order the
	/// watch shows them. Setting None at an index takes that entry out and moves the later ones up;
	/// reading past the end gives None.
	/// </summary>
	public class WatchSettingForModeCustomizeData : WatchCharacteristicData
	{
		/// <summary>
		/// Caps each list, since Set only appends while Count is below it, and fixes how many bytes
		/// Write emits for each list.
		/// </summary>
		public const int SLOT_COUNT = 8;

		/// <summary>
		/// Never holds None: Set removes on None and stores only other modes, so Count is the
		/// number of modes in use.
		/// </summary>
		private readonly List<CustomizeFunctionMode> mFunctionModes = new List<CustomizeFunctionMode>();
		private readonly List<CustomizeDisplayMode> mDisplayModes = new List<CustomizeDisplayMode>();

		public WatchSettingForModeCustomizeData(byte[] aValue)
		{
			// 16 bytes: eight function-mode bytes followed by eight display-mode bytes.
			using (var reader = Reader(aValue, SLOT_COUNT * 2)) {
				for (int i = 0; i < SLOT_COUNT; i++) {
					// Passing Count as the index makes every non-None byte an append; a None byte
					// at Count is out of range, so it is ignored.
					SetFunctionMode(mFunctionModes.Count, (CustomizeFunctionMode)reader.ReadByte());
				}
				for (int i = 0; i < SLOT_COUNT; i++) {
					SetDisplayMode(mDisplayModes.Count, (CustomizeDisplayMode)reader.ReadByte());
				}
			}
		}

		internal override WatchConstants.GattTarget Target
		{
			get { return WatchConstants.GattTarget.PresetModeDisplay; }
		}

		public CustomizeFunctionMode GetFunctionMode(int aIndex)
		{
			// Any index outside 0..Count-1, negative ones included, reads as None rather than
			// throwing.
			return Get(mFunctionModes, aIndex, CustomizeFunctionMode.None);
		}

		public void SetFunctionMode(int aIndex, CustomizeFunctionMode aMode)
		{
			// The None test is done here and passed in, so the generic Set needs no equality
			// comparison on T.
			Set(mFunctionModes, aIndex, aMode, aMode == CustomizeFunctionMode.None);
		}

		public CustomizeDisplayMode GetDisplayMode(int aIndex)
		{
			return Get(mDisplayModes, aIndex, CustomizeDisplayMode.None);
		}

		public void SetDisplayMode(int aIndex, CustomizeDisplayMode aMode)
		{
			Set(mDisplayModes, aIndex, aMode, aMode == CustomizeDisplayMode.None);
		}

		private static T Get<T>(List<T> aList, int aIndex, T aNone)
		{
			return aIndex >= 0 && aIndex < aList.Count ? aList[aIndex] : aNone;
		}

		/// <summary>
		/// None at a valid index removes that entry and shifts the rest up; a mode at a valid index
		/// replaces it; a mode at exactly Count is appended while fewer than eight are held;
		/// anything else is ignored. For example, with [A, B], Set(2, C) gives [A, B, C], but
		/// Set(5, C) changes nothing.
		/// </summary>
		private static void Set<T>(List<T> aList, int aIndex, T aMode, bool aIsNone)
		{
			if (aIsNone) {
				if (aIndex >= 0 && aIndex < aList.Count) {
					aList.RemoveAt(aIndex);
				}
			} else if (aIndex >= 0 && aIndex < aList.Count) {
				aList[aIndex] = aMode;
			} else if (aIndex == aList.Count && aList.Count < SLOT_COUNT) {
				aList.Add(aMode);
			}
		}

		/// <summary>
		/// Writes the same layout the constructor reads, eight function bytes and then eight
		/// display bytes, and fills positions past Count with None.
		/// </summary>
		internal override void Write(BinaryWriter aWriter)
		{
			for (int i = 0; i < SLOT_COUNT; i++) {
				aWriter.Write((byte)GetFunctionMode(i));
			}
			for (int i = 0; i < SLOT_COUNT; i++) {
				aWriter.Write((byte)GetDisplayMode(i));
			}
		}
	}
}
