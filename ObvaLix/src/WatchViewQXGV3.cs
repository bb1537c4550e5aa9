/*
 * Draws an LCD-style digital watch as a stack of image views, built from static part descriptors
 * that give each image its resource id, size, origin flags, offset and, for switchable segments,
 * an array of alternate images. The constructor fills the id-to-resource map and lets
 * InitWatchParts add the per-mode part lists. It then creates the body and base layer and calls
 * one Init method, which turns each listed part into a DordarioImage. Each image is filed in
 * mModeChangeListMap (per-mode views to show, hide or fade), in a 12-slot digit array per mode, or
 * in one of the single body, base-layer, DST and Bluetooth holders. Update, AdjustHand,
 * AdjustHomeCity and IsConnected swap image sources through ChangeAlternativeImage, which caches
 * the applied index on each part so unchanged segments are not reloaded. The menu and guide
 * methods switch the display mode by toggling visibility and opacity of the registered views, and
 * the fade methods blend them by a progress value from 0 to 1.
 */
using BraroVex;
using DordarioEventLogger;
using DORDARIO_Lib;
using System;
using System.Collections.Generic;
using System.Globalization;

using Xamarin.Forms;
using Xamarin.Essentials;

namespace ObvaLix
{
	//================================ QXG V3
	// 属性のサイズ・Opacityは、常に再設定する（モード切替のため一時ゼロにしてからだと、Androidではそろわなくなるときがある）

	internal class WatchViewQXGV3 : WatchView
	{
		//================================ プロパティ
		internal override double BODY_WIDTH { get { return 224.0; } }
		/// <summary>
		/// Matches the 224 by 424 size of the background parts defined below.
		/// </summary>
		internal override double BODY_HEIGHT { get { return 424.0; } }

		//-------- Watch プロパティ
		internal override bool IsConnected
		{
			// Acts only when a Bluetooth indicator was registered and the value differs; without
			// the indicator the new value is not stored in mIsConnected either.
			set
			{
				//Bluettooth反射灯
				if ((mBlutoothImage != null) && (mIsConnected != value))
				{
					// Stored first so that repeated sets with the same value skip the image
					// update.
					mIsConnected = value;
					// The bool overload picks index 1 of BlutoothParts (the indicator) for true
					// and index 0 (blank) for false.
					ChangeAlternativeImage(mBlutoothImage, mIsConnected);
				}
			}
		}

		/// <summary>
		/// Both hand lists are empty, so this model declares no rotating hands and no flash hands.
		/// </summary>
		protected override List<HandType> HandTypes() { return (mHandTypes); }
		protected override List<HandType> FlashHandTypes() { return (mFlashHandTypes); }
		/// <summary>
		/// This model has no flash glass, so its size is zero.
		/// </summary>
		protected override double FlashGlassSize() { return (0.0); }


		//================================ フィールド
		private DordarioImage mBaseLayerImage;

		/// <summary>
		/// Keyed by each view's hash code; FadeWatchMode builds it on the first call for a new
		/// from/to pair, and ChangeDordarioMenuMode drops it.
		/// </summary>
		private Dictionary<int, View> mImageFrom;		//WatchMode.CasioMenu専用
		/// <summary>
		/// Same as mImageFrom but for the target mode; FadeWatchMode also makes these views visible
		/// when it fills the map.
		/// </summary>
		private Dictionary<int, View> mImageTo;			//WatchMode.CasioMenu専用

		/// <summary>
		/// For each mode, the views that ChangePartsVisibleProperty and FadeWatchMode show, hide or
		/// fade; only the ...SetModChgLst creators add to it, and every Init method except the
		/// Bluetooth one replaces it with an empty map first.
		/// </summary>
		private Dictionary<WatchMode, List<PartAndView>> mModeChangeListMap;			//モードレス画像と、それと紐付くPartその他のList()
		/// <summary>
		/// For each mode, a 12-slot array indexed by DigitPos: 0 AM/PM, 1-2 hour, 3-4 minute, 5-6
		/// second, 7-8 month, 9-10 day, 11 weekday; slots whose part was never created stay null.
		/// </summary>
		private Dictionary<WatchMode, PartAndView[]> mModeChangeDigitArrayMap;		//モード付き数字画像と、それと紐付くPartその他のList()

		/// <summary>
		/// Each single holder is set by AppendModeChangeDigitList and overwritten if a later part
		/// of the same kind is created; the constructor clears them before building.
		/// </summary>
		private PartAndView mDSTImage;				//DST（モード問わず単一）
		private PartAndView mBlutoothImage;			//Blutooth（モード問わず単一）
		/// <summary>
		/// Receives Outer-category parts created through the Create methods, which in the menu
		/// setup is the white background; the normal background goes straight into mWatchBody
		/// instead.
		/// </summary>
		private PartAndView mWatchBodyPart;				//ボディ（単一）
		/// <summary>
		/// Receives Face-category parts created through the Create methods; in the menu setup that
		/// is the white base layer from the world-time fade list.
		/// </summary>
		private PartAndView mBaseLayerPart;				//LCD基盤（モード問わず単一）

		//Watch状態
		private bool mIsConnected;

		//================================ フィールド(const)
		//-------- Watch モードごとのPartsリソース Map [ボディパーツ、フェイスパーツ]
		private readonly Dictionary<WatchMode, List<wParts>> mBody_Fades = new Dictionary<WatchMode, List<wParts>>()
		{
		};
		/// <summary>
		/// Instance dictionaries that start empty or with one Default entry; InitWatchParts adds
		/// the entries for the mode being built, so each instance carries only its own mode's
		/// lists.
		/// </summary>
		private readonly Dictionary<WatchMode, List<wParts>> mBody_Buttons = new Dictionary<WatchMode, List<wParts>>()
		{
		};
		/// <summary>
		/// The Default entry lists the LCD indicators; InitWatchParts adds one guide face per guide
		/// category or guide detail mode.
		/// </summary>
		private readonly Dictionary<WatchMode, List<wParts>> mFace_Bases = new Dictionary<WatchMode, List<wParts>>()
		{
			{ WatchMode.Default,		new List<wParts>{ mParts_Face_PS, mParts_Face_Blutooth, mParts_Face_DST, mParts_Face_Alarm, mParts_Face_SNZ} }
		};
		/// <summary>
		/// The Default entry lists 14 parts; the 12 with a DigitPos fill the digit array, while the
		/// colon and hyphen keep DigitPos -1 and stay fixed.
		/// </summary>
		private readonly Dictionary<WatchMode, List<wParts>> mFace_Digitals = new Dictionary<WatchMode, List<wParts>>()
		{
			{ WatchMode.Default,		new List<wParts>{ mParts_Face_DateWeek, mParts_Face_DateM1, mParts_Face_DateM0, mParts_Face_DateHyphen, 
															mParts_Face_DateD1, mParts_Face_DateD0, mParts_Face_TimeP, mParts_Face_TimeH1, mParts_Face_TimeH0, 
															mParts_Face_TimeColon, mParts_Face_TimeM1, mParts_Face_TimeM0, mParts_Face_TimeS1, mParts_Face_TimeS0} },
		};

		//-------- 各モードのPartのおおきさ
		private static readonly Dictionary<WatchMode, double> mMaxOpacities = new Dictionary<WatchMode, double>()
		{
			{ WatchMode.DordarioMenu_GuideTop_Preconnect, 1.0 },
			{ WatchMode.DordarioMenu_GuideTop_Postconnect, 1.0 },
			{ WatchMode.DordarioMenu_WorldTimeTop, 1.0 },
			{ WatchMode.DordarioMenu_TimeAndPlace, 1.0 },
			{ WatchMode.DordarioMenu_Utility, 1.0 },
			{ WatchMode.GuideCate_WatchMode, 1.0 },
			{ WatchMode.GuideCate_WorldTime, 1.0 },
			{ WatchMode.GuideCate_Alarm, 1.0 },
			{ WatchMode.GuideCate_StopWatch, 1.0 },
			{ WatchMode.GuideCate_Timer, 1.0 },
		};
		/// <summary>
		/// Read with GetValueOrDefault, so any mode not listed gives scale 0.0; mMaxOpacities above
		/// works the same way for opacity.
		/// </summary>
		private static readonly Dictionary<WatchMode, double> mMaxScales = new Dictionary<WatchMode, double>()
		{
			{ WatchMode.DordarioMenu_GuideTop_Preconnect, 1.0 },
			{ WatchMode.DordarioMenu_GuideTop_Postconnect, 1.0 },
			{ WatchMode.DordarioMenu_WorldTimeTop, 1.0 },
			{ WatchMode.DordarioMenu_TimeAndPlace, 1.0 },
			{ WatchMode.DordarioMenu_Utility, 1.0 },
		};

		//-------- アイコンパターン（例えば、DSTの"0"と"1"）
		private enum DigitalPart
		{
			/// <summary>
			/// ChangeDigitalPartImage maps each value to slots: AmPm to slot 0, Hour to 1-2, Minute
			/// to 3-4, Second to 5-6, Month to 7-8, Day to 9-10, Week to 11.
			/// </summary>
			AmPm,
			Hour,
			Minute,
			Second,
			Week,
			Day,
			Month,
		}

		/// <summary>
		/// Two-entry arrays are indexed by a bool: entry 0 is the blank image (off), entry 1 the
		/// indicator (on).
		/// </summary>
		private static readonly PartsId[] DSTParts =
		{
			PartsId.L0_w_blank,
			PartsId.L31_w_lcd_dst
		};
		private static readonly PartsId[] BlutoothParts =
		{
			PartsId.L0_w_blank,
			PartsId.L31_w_lcd_blutooth
		};
		private static readonly PartsId[] Time_AMPM =
		{
			PartsId.L0_w_blank,
			PartsId.L31_w_num_p
		};
		/// <summary>
		/// Ordered Sunday first so that the 0-6 index from the invariant culture's abbreviated day
		/// names, and AdjustHand's H_Week value, picks the matching image.
		/// </summary>
		private static readonly PartsId[] WeekDays =
		{
			PartsId.L31_w_sunday,
			PartsId.L31_w_monday,
			PartsId.L31_w_tuesday,
			PartsId.L31_w_wednesday,
			PartsId.L31_w_thursday,
			PartsId.L31_w_friday,
			PartsId.L31_w_saturday,
		};
		/// <summary>
		/// Entry 0 is the blank image instead of a zero, so a leading zero in a tens slot
		/// disappears: hour 7 shows blank then 7, not 07.
		/// </summary>
		private static readonly PartsId[] Digits_SizeL_0Suppress =
		{
			PartsId.L0_w_blank,
			PartsId.L31_w_num_01,
			PartsId.L31_w_num_02,
			PartsId.L31_w_num_03,
			PartsId.L31_w_num_04,
			PartsId.L31_w_num_05,
			PartsId.L31_w_num_06,
			PartsId.L31_w_num_07,
			PartsId.L31_w_num_08,
			PartsId.L31_w_num_09,
		};
		/// <summary>
		/// Full digit set for positions that always show a digit, including zero.
		/// </summary>
		private static readonly PartsId[] Digits_SizeL =
		{
			PartsId.L31_w_num_00,
			PartsId.L31_w_num_01,
			PartsId.L31_w_num_02,
			PartsId.L31_w_num_03,
			PartsId.L31_w_num_04,
			PartsId.L31_w_num_05,
			PartsId.L31_w_num_06,
			PartsId.L31_w_num_07,
			PartsId.L31_w_num_08,
			PartsId.L31_w_num_09,
		};
		/// <summary>
		/// Separate digit images used for the two seconds positions.
		/// </summary>
		private static readonly PartsId[] Digits_SizeM =
		{
			PartsId.L31_w_num_min_00,
			PartsId.L31_w_num_min_01,
			PartsId.L31_w_num_min_02,
			PartsId.L31_w_num_min_03,
			PartsId.L31_w_num_min_04,
			PartsId.L31_w_num_min_05,
			PartsId.L31_w_num_min_06,
			PartsId.L31_w_num_min_07,
			PartsId.L31_w_num_min_08,
			PartsId.L31_w_num_min_09,
		};
		/// <summary>
		/// Dot digits with a blank zero, used for the tens of month and day.
		/// </summary>
		private static readonly PartsId[] Digits_SizeS_0Suppress =
		{
			PartsId.L0_w_blank,
			PartsId.L31_w_dotnum_01,
			PartsId.L31_w_dotnum_02,
			PartsId.L31_w_dotnum_03,
			PartsId.L31_w_dotnum_04,
			PartsId.L31_w_dotnum_05,
			PartsId.L31_w_dotnum_06,
			PartsId.L31_w_dotnum_07,
			PartsId.L31_w_dotnum_08,
			PartsId.L31_w_dotnum_09,
		};
		/// <summary>
		/// Dot digits including zero, used for the units of month and day.
		/// </summary>
		private static readonly PartsId[] Digits_SizeS =
		{
			PartsId.L31_w_dotnum_00,
			PartsId.L31_w_dotnum_01,
			PartsId.L31_w_dotnum_02,
			PartsId.L31_w_dotnum_03,
			PartsId.L31_w_dotnum_04,
			PartsId.L31_w_dotnum_05,
			PartsId.L31_w_dotnum_06,
			PartsId.L31_w_dotnum_07,
			PartsId.L31_w_dotnum_08,
			PartsId.L31_w_dotnum_09,
		};


		//================================ WatchParts位置、大きさの定数

		//-------- Parts_本体
		private static readonly wParts mParts_Body_Bg = new WPartsQXGV3(PartsCate.Outer)
		{
			ResId = PartsId.L1_w_bg,
			Width = 224,
			Height = 424,
		};
		/// <summary>
		/// Used only in the menu's world-time submode, where FadeDordarioMenuMode4SwapCity blends
		/// it against the normal background.
		/// </summary>
		private static readonly wParts mParts_Body_Bg_White = new WPartsQXGV3(PartsCate.Outer)
		{
			ResId = PartsId.L1_w_bg_white,
			Width = 224,
			Height = 424,
		};

		//-------- Parts_LCDリソース
		private static readonly wParts mParts_Face_BaseLayer = new WPartsQXGV3(PartsCate.Face)
		{
			ResId = PartsId.L2_w_base,
		};

		/// <summary>
		/// Base-layer counterpart of the white background, blended the same way in the world-time
		/// submode.
		/// </summary>
		private static readonly wParts mParts_Face_BaseLayer_White = new WPartsQXGV3(PartsCate.Face)
		{
			ResId = PartsId.L2_w_base_white,
		};

		/// <summary>
		/// Guide button overlays one to four; InitWatchParts decides which of them each guide mode
		/// lists.
		/// </summary>
		private static readonly wParts mParts_Body_Button1 = new WPartsQXGV3(PartsCate.GuideButton)
		{
			ResId = PartsId.L28_w_guide_btns1,
		};
		private static readonly wParts mParts_Body_Button2 = new WPartsQXGV3(PartsCate.GuideButton)
		{
			ResId = PartsId.L27_w_guide_btns2,
		};
		private static readonly wParts mParts_Body_Button3 = new WPartsQXGV3(PartsCate.GuideButton)
		{
			ResId = PartsId.L26_w_guide_btns3,
		};
		private static readonly wParts mParts_Body_Button4 = new WPartsQXGV3(PartsCate.GuideButton)
		{
			ResId = PartsId.L25_w_guide_btns4,     
		};

		/// <summary>
		/// Registered as mDSTImage because of its category and resource id; AdjustHomeCity switches
		/// it between blank and shown.
		/// </summary>
		private static readonly wParts mParts_Face_DST = new WPartsQXGV3(PartsCate.LCDDisplay)
		{
			ResId = PartsId.L31_w_lcd_dst,
			AltImages = DSTParts,
		};
		/// <summary>
		/// Registered as mBlutoothImage; the IsConnected setter switches it.
		/// </summary>
		private static readonly wParts mParts_Face_Blutooth = new WPartsQXGV3(PartsCate.LCDDisplay)
		{
			ResId = PartsId.L31_w_lcd_blutooth,
			AltImages = BlutoothParts,
		};
		/// <summary>
		/// Fixed indicator with no alternates, so it keeps its ResId image once created.
		/// </summary>
		private static readonly wParts mParts_Face_PS = new WPartsQXGV3(PartsCate.LCDDisplay)
		{
			ResId = PartsId.L31_w_lcd_ps,
		};
		private static readonly wParts mParts_Face_Alarm = new WPartsQXGV3(PartsCate.LCDDisplay)
		{
			ResId = PartsId.L31_w_lcd_alarm,
		};
		private static readonly wParts mParts_Face_SNZ = new WPartsQXGV3(PartsCate.LCDDisplay)
		{
			ResId = PartsId.L31_w_lcd_snz,
		};

		//以下のPartにやる気のないxArt、Non_Artリソースはない。
		private static readonly wParts mParts_Face_DateWeek = new WPartsQXGV3(PartsCate.FaceWeek)
		{
			ResId = PartsId.L0_w_blank,
			AltImages = WeekDays,
			DigitPos = 11,
		};
		/// <summary>
		/// DigitPos picks the digit-array slot; OffsetX set here runs after the WPartsQXGV3
		/// constructor and replaces its 0.0 default.
		/// </summary>
		private static readonly wParts mParts_Face_DateM1 = new WPartsQXGV3(PartsCate.FaceDate)
		{
			ResId = PartsId.L0_w_blank,
			AltImages = Digits_SizeS_0Suppress,
			DigitPos = 7,

			OffsetX = 11.0,
		};
		/// <summary>
		/// Month units sit 9 to the right of the tens, matching the 9-wide FaceDate images.
		/// </summary>
		private static readonly wParts mParts_Face_DateM0 = new WPartsQXGV3(PartsCate.FaceDate)
		{
			ResId = PartsId.L0_w_blank,
			AltImages = Digits_SizeS,
			DigitPos = 8,

			OffsetX = 20.0,
		};
		/// <summary>
		/// Separator between month and day; without a DigitPos it is never swapped.
		/// </summary>
		private static readonly wParts mParts_Face_DateHyphen = new WPartsQXGV3(PartsCate.DateHyphen)
		{
			ResId = PartsId.L31_w_dotnum_colon,
		};
		/// <summary>
		/// Day tens and units use the same image sets as the month, 14 further right.
		/// </summary>
		private static readonly wParts mParts_Face_DateD1 = new WPartsQXGV3(PartsCate.FaceDate)
		{
			ResId = PartsId.L0_w_blank,
			AltImages = Digits_SizeS_0Suppress,
			DigitPos = 9,

			OffsetX = 34.0,
		};
		private static readonly wParts mParts_Face_DateD0 = new WPartsQXGV3(PartsCate.FaceDate)
		{
			ResId = PartsId.L0_w_blank,
			AltImages = Digits_SizeS,
			DigitPos = 10,

			OffsetX = 43.0,
		};

		/// <summary>
		/// AM/PM mark in slot 0: blank for AM and in 24-hour mode, the P image for PM.
		/// </summary>
		private static readonly wParts mParts_Face_TimeP = new WPartsQXGV3(PartsCate.TimeP)
		{
			ResId = PartsId.L0_w_blank,
			AltImages = Time_AMPM,
			DigitPos = 0,
		};
		/// <summary>
		/// The four large time digits step OffsetX -30, -15, 5, 20, leaving a wider gap between
		/// hours and minutes for the colon.
		/// </summary>
		private static readonly wParts mParts_Face_TimeH1 = new WPartsQXGV3(PartsCate.FaceTime)
		{
			ResId = PartsId.L0_w_blank,
			AltImages = Digits_SizeL_0Suppress,
			DigitPos = 1,

			OffsetX = -30.0,
		};
		private static readonly wParts mParts_Face_TimeH0 = new WPartsQXGV3(PartsCate.FaceTime)
		{
			ResId = PartsId.L0_w_blank,
			AltImages = Digits_SizeL,
			DigitPos = 2,

			OffsetX = -15.0,
		};
		/// <summary>
		/// Fixed colon between hours and minutes; no DigitPos, so it is never swapped.
		/// </summary>
		private static readonly wParts mParts_Face_TimeColon = new WPartsQXGV3(PartsCate.TimeColon)
		{
			ResId = PartsId.L31_w_num_colon,
		};
		private static readonly wParts mParts_Face_TimeM1 = new WPartsQXGV3(PartsCate.FaceTime)
		{
			ResId = PartsId.L0_w_blank,
			AltImages = Digits_SizeL,
			DigitPos = 3,

			OffsetX = 5.0,
		};
		private static readonly wParts mParts_Face_TimeM0 = new WPartsQXGV3(PartsCate.FaceTime)
		{
			ResId = PartsId.L0_w_blank,
			AltImages = Digits_SizeL,
			DigitPos = 4,

			OffsetX = 20.0,
		};
		/// <summary>
		/// Seconds digits sit 12 apart, the width of the FaceSecond images.
		/// </summary>
		private static readonly wParts mParts_Face_TimeS1 = new WPartsQXGV3(PartsCate.FaceSecond)
		{
			ResId = PartsId.L0_w_blank,
			AltImages = Digits_SizeM,
			DigitPos = 5,

			OffsetX = 34.0,
		};
		private static readonly wParts mParts_Face_TimeS0 = new WPartsQXGV3(PartsCate.FaceSecond)
		{
			ResId = PartsId.L0_w_blank,
			AltImages = Digits_SizeM,
			DigitPos = 6,

			OffsetX = 46.0,
		};

		/// <summary>
		/// Guide face overlays; InitWatchParts places each one in mFace_Bases under the guide mode
		/// that shows it.
		/// </summary>
		private static readonly wParts mParts_Guide_WatchMode = new WPartsQXGV3(PartsCate.LCDDisplay)
		{
			ResId = PartsId.L31_w_guide_base,
		};
		private static readonly wParts mParts_Guide_WorldTime = new WPartsQXGV3(PartsCate.LCDDisplay)
		{
			ResId = PartsId.L31_w_guide_worldtime,
		};
		private static readonly wParts mParts_Guide_Alarm = new WPartsQXGV3(PartsCate.LCDDisplay)
		{
			ResId = PartsId.L31_w_guide_alarm,
		};
		private static readonly wParts mParts_Guide_StopWatch = new WPartsQXGV3(PartsCate.LCDDisplay)
		{
			ResId = PartsId.L31_w_guide_stopwatch,
		};
		private static readonly wParts mParts_Guide_Timer = new WPartsQXGV3(PartsCate.LCDDisplay)
		{
			ResId = PartsId.L31_w_guide_timer,
		};
		private static readonly wParts mParts_Guide_Adjust = new WPartsQXGV3(PartsCate.LCDDisplay)
		{
			ResId = PartsId.L31_w_guide_adjust,
		};
		private static readonly wParts mParts_Guide_Connect = new WPartsQXGV3(PartsCate.LCDDisplay)
		{
			ResId = PartsId.L31_w_guide_connect,
		};


		//================================ アナログ針の種類
		private static readonly List<HandType> mHandTypes = new List<HandType>()
		{
		};
		/// <summary>
		/// Empty, so no hand is flashed in this model.
		/// </summary>
		private static readonly List<HandType> mFlashHandTypes = new List<HandType>()
		{
		};

		//================================ WatchPart
		private class WPartsQXGV3 : wParts
		{
			//================================ プロパティ
			internal override bool IsFlashHands { get { return false; } }
			/// <summary>
			/// Relies on the declared order of PartsCate: every category between FaceWeek and
			/// FaceTimeRight counts, plus TimeP.
			/// </summary>
			internal bool IsDigitalDigit
			{
				get
				{
					return (((mPartsCategory >= PartsCate.FaceWeek) && (mPartsCategory <= PartsCate.FaceTimeRight)) ||
							(mPartsCategory == PartsCate.TimeP));
				}
			}
			/// <summary>
			/// DST and Bluetooth share the LCDDisplay category with other indicators, so they are
			/// told apart by resource id.
			/// </summary>
			internal bool IsDSTPart { get { return ((mPartsCategory == PartsCate.LCDDisplay) && (ResId == PartsId.L31_w_lcd_dst)); } }
			internal bool IsBlutoothPart { get { return ((mPartsCategory == PartsCate.LCDDisplay) && (ResId == PartsId.L31_w_lcd_blutooth)); } }
			/// <summary>
			/// Outer parts become mWatchBodyPart and Face parts mBaseLayerPart in
			/// AppendModeChangeDigitList.
			/// </summary>
			internal bool IsExterior { get { return (mPartsCategory == PartsCate.Outer); } }
			internal bool IsBaseLayer { get { return (mPartsCategory == PartsCate.Face); } }

			//-------- 複数画像群（フェイスアニメーション、アナデジなど）
			internal PartsId[] AltImages { get;  set; }
			/// <summary>
			/// -1 means the ResId image is shown or nothing has been applied yet;
			/// ChangeAlternativeImage compares against it to skip repeated loads.
			/// </summary>
			internal int AltIndex { get; set; } = -1;
			/// <summary>
			/// -1 marks parts that are not placed in the digit array.
			/// </summary>
			internal int DigitPos { get; set; } = -1;

			//================================ メソッド
			internal WPartsQXGV3(PartsCate aPartCategory) : base(aPartCategory)
			{
				// Sets size and offset per category; object initializers run afterwards, so an
				// OffsetX or Width set there wins. Digit and separator categories also zero mSize
				// and set origin flags, while Outer and FaceTimeRight keep the base defaults.
				switch (mPartsCategory)
				{
					case PartsCate.Face:
						OffsetX = 0.0;
						OffsetY = 0.0;
						Width = 100.0;
						Height = 66.0;
						break;

					case PartsCate.GuideButton:
						OffsetX = 0.0;
						OffsetY = 0.0;
						Width = 224.0;
						Height = 100.0;
						break;

					case PartsCate.LCDDisplay:
						OffsetX = 0.0;
						OffsetY = 0.0;
						Width = 100.0;
						Height = 66.0;
						break;

					case PartsCate.TimeP:
						mSize = 0.0;
						OffsetX = -45.0;
						OffsetY = 28.0;
						Width = 6.0;
						Height = 29.0;
						IsLeftOrigin = true;
						IsBottomOrigin = true;
						break;

					case PartsCate.DateHyphen:
						mSize = 0.0;
						OffsetX = 25.0;
						OffsetY = -23.0;
						Width = 4.0;
						Height = 14.0;
						IsRightOrigin = true;
						IsTopOrigin = true;
						break;

					case PartsCate.TimeColon:
						mSize = 0.0;
						OffsetX = -10.0;
						OffsetY = 28.0;
						Width = 5.0;
						Height = 26.0;
						IsRightOrigin = true;
						IsBottomOrigin = true;
						break;

					case PartsCate.FaceWeek:
						mSize = 0.0;
						OffsetX = -31.0;
						OffsetY = -23.0;
						Width = 27.0;
						Height = 15.0;
						IsLeftOrigin = true;
						IsTopOrigin = true;
						break;

					case PartsCate.FaceSecond:
						mSize = 0.0;
						OffsetX = 0.0;
						OffsetY = 28.0;
						Width = 12.0;
						Height = 19.0;
						IsRightOrigin = true;
						IsBottomOrigin = true;
						break;

					case PartsCate.FaceTime:
						mSize = 0.0;
						OffsetX = 0.0;
						OffsetY = 28.0;
						Width = 15.0;
						Height = 26.0;
						IsRightOrigin = true;
						IsBottomOrigin = true;
						break;

					case PartsCate.FaceDate:
						mSize = 0.0;
						OffsetX = 0.0;
						OffsetY = -23.0;
						Width = 9.0;
						Height = 14.0;
						IsRightOrigin = true;
						IsTopOrigin = true;
						break;

					case PartsCate.FaceTimeRight:
						break;
				}
			}

			/// <summary>
			/// Puts the category in the top byte, XORs in ResId shifted by 8, DigitPos and the
			/// OffsetX hash, so two blank-resource digits of one category still differ by DigitPos
			/// and offset; shifted-out bits are dropped.
			/// </summary>
			public override int GetHashCode()
			{
				int c;

				c = ((int)mPartsCategory) << 24;
				c = c ^ ((int)ResId) << 8;
				c = c ^ DigitPos;
				c = c ^ (OffsetX.GetHashCode());

				return (c);
			}
		}


		//================================ ModeChange対象にするParts、WatchImageグループ
		private class PartAndView
		{
			//================================ プロパティ
			internal WPartsQXGV3 Part { get; private set; }
			internal View View { get; private set; }


			//================================ メソッド
			internal PartAndView(WPartsQXGV3 aPart = null, View aView = null)
			{
				Part = aPart;
				View = aView;
			}
		}


		//================================ メソッド
		//-------- WatchMode別
		public WatchViewQXGV3(WatchMode aWatchMode)
		{
			// The map must exist before InitWatchModelResources adds to it and before any part
			// image looks up its resource path.
			mPartsResources = new Dictionary<PartsId, string>();
			InitWatchModelResources();

			// The listed modes stop after loading resources: no body, parts or maps are built, and
			// mCurrentWatchMode and the maps keep their default values.
			switch (aWatchMode)
			{
				case WatchMode.DordarioMenu_GuideTop_Preconnect:
				case WatchMode.DordarioMenu_GuideTop_Postconnect:
				case WatchMode.DordarioMenu_MissionStamp:
				case WatchMode.DordarioMenu_ActivityTop:
				case WatchMode.DordarioMenu_StatusTop:
				case WatchMode.DordarioMenu_WorldTimeTop:
				case WatchMode.DordarioMenu_TimeAndPlace:
				case WatchMode.DordarioMenu_CountdownAlarm:
				case WatchMode.DordarioMenu_Utility:
				case WatchMode.AdjustHand_Select:
				case WatchMode.AdjustHand_Execute_Hand1:
				case WatchMode.AdjustHand_Execute_Hand1_2:
				case WatchMode.AdjustHand_Execute_Hand2_3_4_6:
				case WatchMode.AdjustHand_Execute_Hand2_3_4_7:
				case WatchMode.AdjustHand_Execute_Hand2_4:
				case WatchMode.AdjustHand_Execute_Hand3:
				case WatchMode.AdjustHand_Execute_Hand4:
				case WatchMode.AdjustHand_Execute_Hand5:
				case WatchMode.AdjustHand_Execute_Hand5_7_8:
				case WatchMode.AdjustHand_Execute_Hand6:
				case WatchMode.AdjustHand_Execute_Hand6_8_10:
				case WatchMode.AdjustHand_Execute_Hand9:
				case WatchMode.GuideCate_WorldTime:
				case WatchMode.GuideCate_StopWatch:
				case WatchMode.GuideCate_Timer:
				case WatchMode.GuideCate_Alarm:
				case WatchMode.GuideCate_DataRecall:
				case WatchMode.GuideCate_WatchMode:
					//ValidateFailの可能性が高いときには、ブレークする。
					break;


				default:
					mCurrentWatchMode = aWatchMode;

					// Created here, before InitWatchParts and the Init methods register digit
					// parts into it; the single holders are cleared so that only parts made now
					// land in them.
					mModeChangeDigitArrayMap = new Dictionary<WatchMode, PartAndView[]>();
					mDSTImage = null;
					mBlutoothImage = null;
					mWatchBodyPart = null;
					mBaseLayerPart = null;

					// Must run before the Init methods, because it adds the per-mode lists they
					// read.
					InitWatchParts(mCurrentWatchMode);
					switch (mCurrentWatchMode)
					{
						// Every branch first adds the background and the base layer, so the parts
						// added by the Init methods are laid out relative to an existing
						// mWatchBody.
						case WatchMode.DordarioMenu:
							mWatchBody = new DordarioImage
							{
								Source = (ImageSource)GetImageSource(mParts_Body_Bg),
								Opacity = mParts_Body_Bg.Opacity,
							};
							AddChildrenOrigin(mParts_Body_Bg, mWatchBody);

							{
								mBaseLayerImage = CreateParts_simple(mParts_Face_BaseLayer);
							}

							// Builds the per-submode views that ChangeDordarioMenuMode and the
							// fade methods later switch.
							InitWatch_forDordarioMenu();
							break;

						case WatchMode.GuideCategory:
							mWatchBody = new DordarioImage
							{
								Source = (ImageSource)GetImageSource(mParts_Body_Bg),
								Opacity = mParts_Body_Bg.Opacity,
							};
							AddChildrenOrigin(mParts_Body_Bg, mWatchBody);

							{
								mBaseLayerImage = CreateParts_simple(mParts_Face_BaseLayer);
							}

							InitWatch_forGuideCategory();
							break;

						case WatchMode.BtOnGuidance:
							mWatchBody = new DordarioImage
							{
								Source = (ImageSource)GetImageSource(mParts_Body_Bg),
								Opacity = mParts_Body_Bg.Opacity,
							};
							AddChildrenOrigin(mParts_Body_Bg, mWatchBody);

							{
								mBaseLayerImage = CreateParts_simple(mParts_Face_BaseLayer);
							}

							// Bluetooth guidance uses a single fixed display mode with the face
							// digits always present.
							InitWatch_forBlutoothOn();
							break;

						default:
							mWatchBody = new DordarioImage
							{
								Source = (ImageSource)GetImageSource(mParts_Body_Bg),
								Opacity = mParts_Body_Bg.Opacity,
							};
							AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
							{
								mBaseLayerImage = CreateParts_simple(mParts_Face_BaseLayer);
							}

							InitWatch(mCurrentWatchMode);
							break;
					}

					// Added last, after mWatchBody exists, because the flash layer is positioned
					// relative to it.
					AddChildrenRelativeWatchBodyForFlashLayer();
					break;
			}
		}
		/// <summary>
		/// Stores both times so Prepare4Transition can redraw without a new tick, then redraws
		/// every digit of the current display mode; only the home time reaches the display.
		/// </summary>
		public override void Update(DateTime aHomeTime, DateTime aWorldTime)
		{
			mHomeCityDateTime = aHomeTime;
			mWorldCityDateTime = aWorldTime;

			//------------------------------------------- デジタルパーツすべて更新
			ChangeDigitArrayImage(mCurrentWatchDisplayMode, aHomeTime, aWorldTime);
		}

		/// <summary>
		/// Turns a hand value into digit images for the current display mode; each case wraps the
		/// value into the range its slots can show.
		/// </summary>
		internal override void AdjustHand(DORDARIO_Lib.HandType aHandType, double aValue)
		{
			Log.Debug("", "WatchViewQXGV3.AdjustHand({0}, {1})", aHandType, aValue);

			//デジタル表示。
			switch (aHandType)
			{
				case DORDARIO_Lib.HandType.H_Hour:
					int h = (int)aValue;
					// Hours 0 to 11 and 24 count as AM (index 0, blank); 12 to 23 count as PM
					// (index 1).
					int ampm = (h < 12) || (h == 24) ? 0 : 1;
					ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.AmPm, ampm);
					// Maps 1-24 onto 1-12 and keeps 0: 13 gives ((12 % 12) + 1) = 1, 24 gives 12,
					// 12 stays 12; 0 is drawn as a blank tens digit followed by 0.
					h = (h == 0) ? h : (((h - 1) % 12) + 1);
					ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Hour, h);
					break;

				case DORDARIO_Lib.HandType.H_24_Hour:
					// The 24-hour value wraps with % 24 and leaves the AM/PM slot unchanged.
					ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Hour, (int)aValue % 24);
					break;

				case DORDARIO_Lib.HandType.H_Minute:
					ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Minute, (int)aValue % 60);
					break;

				case DORDARIO_Lib.HandType.H_Second:
					ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Second, (int)aValue % 60);
					break;

				case DORDARIO_Lib.HandType.H_Week:
					// Gives 0-6, which the Week case uses as a direct index into WeekDays.
					ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Week, (int)aValue % 7);
					break;
				case DORDARIO_Lib.HandType.H_Date:
					// Rounds to the nearest whole day before wrapping into 1-31 as the hours do:
					// 31.6 becomes 32 and wraps to 1; 0 stays 0.
					int dd = (int)(aValue + 0.5);
					dd = (dd == 0) ? dd : (((dd - 1) % 31) + 1);
					ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Day, dd);
					break;
				case DORDARIO_Lib.HandType.H_Month:
					int mon = (int)aValue;
					// Wraps into 1-12, so 13 gives 1; 0 stays 0.
					mon = (mon == 0) ? mon : (((mon - 1) % 12) + 1);
					ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Month, mon);
					break;

				default:
					// Any other hand type rotates an image from the current display mode's hand
					// map when one exists; this model declares no hands.
					Dictionary<DORDARIO_Lib.HandType, DordarioImage> map = GetHandMap(mCurrentWatchDisplayMode);
					if (map != null)
					{
						ChangeImageAngle(map, aHandType, aValue);
					}
					break;
			}
		}

		/// <summary>
		/// The DST indicator follows the home city's Dst flag; a null city leaves it unchanged.
		/// </summary>
		internal override void AdjustHomeCity(City aCity)
		{
			if (aCity == null)
			{
				return;
			}

			Log.Debug("", "WatchViewQXGV3.AdjustHomeCity() : Dst={0}", aCity.CityTimeInfo.Dst);
			CityTimeInfo currentTimeInfo = aCity.CityTimeInfo;

			//-------- DST表示
			ChangeAlternativeImage(mDSTImage, currentTimeInfo.Dst);
		}


		/// <summary>
		/// Clears the target mode's cached digit indexes first, because the redraw skips any part
		/// whose cached index already matches; then it draws the digits from the last times stored
		/// by Update, so they are correct for the whole transition.
		/// </summary>
		internal override void Prepare4Transition(WatchMode aWatchMode)
		{
			//モードチェンジ前処理
			Log.Debug("", "WatchViewQXGV3.Prepare4Transition({0})", aWatchMode);

			//-------- 全アニメーションをクリア
			InitDigitArrayIndex(aWatchMode);

			//-------- デジタルを確定させておく（遷移中に動かないから）
			ChangeDigitArrayImage(aWatchMode, mHomeCityDateTime, mWorldCityDateTime);
		}
		/// <summary>
		/// Only a view built for DordarioMenu reacts. It switches the display mode, shows only the
		/// target's registered views, sets the scale, resets the fade state, hides the white
		/// overlays and clears the digit caches.
		/// </summary>
		internal override void ChangeDordarioMenuMode(WatchMode aWatchMode)
		{
			//Body、Faceのデジタル部分すべて対応する

			if (mCurrentWatchMode != WatchMode.DordarioMenu)
			{
				return;
			}

			Log.Debug("", "WatchViewQXGV3.ChangeCasioMenuMode({0})", aWatchMode);

			WatchMode beforeWatchMode = mCurrentWatchDisplayMode;
			mCurrentWatchDisplayMode = aWatchMode;
			// Views registered for the target mode become visible at its mMaxOpacities value;
			// views of every other mode are hidden.
			ChangePartsVisibleProperty(aWatchMode);

			//-------- 最終状態のものを表示（Body、Faceのアナログ部分すべて対応する）
			{
				//-------- ベゼルサイズ
				base.Scale = mMaxScales.GetValueOrDefault(aWatchMode);

				//-------- フェードインパターンであとで以下の作業が必要
				mWatchModeFrom = WatchMode.Default;
				// Setting both to Default makes the next FadeWatchMode call see a new pair and
				// rebuild its view maps.
				mWatchModeTo = WatchMode.Default;

				{
					mImageFrom?.Clear();
					mImageFrom = null;

					mImageTo?.Clear();
					mImageTo = null;
				}

				{
					// Expects both white holders to be set, as the menu setup does through the
					// world-time fade list; they start hidden, and FadeDordarioMenuMode4SwapCity
					// raises them.
					mWatchBodyPart.View.Opacity = 0.0;
					mBaseLayerPart.View.Opacity = 0.0;
				}
			}

			// -------- デジタル部全クリア
			InitDigitArrayIndex(aWatchMode);
		}

		/// <summary>
		/// Blends from the current display mode to the given one; progress 0 shows the source and 1
		/// the target.
		/// </summary>
		internal override void FadeDordarioMenuMode(WatchMode aWatchMode, double aProgress)
		{
			FadeWatchMode(mCurrentWatchDisplayMode, aWatchMode, aProgress);
		}

		/// <summary>
		/// On the first call for a from/to pair it collects both modes' views into hash-keyed maps
		/// and makes the target views visible. Every call then fades out views found only in the
		/// source and fades in views found only in the target; views in both keep their opacity.
		/// </summary>
		private void FadeWatchMode(WatchMode aDisplayModeFrom, WatchMode aDisplayModeTo, double aProgress)
		{
			//-------- 初回リクエスト
			if ((mWatchModeFrom != aDisplayModeFrom) || (mWatchModeTo != aDisplayModeTo))
			{
				//-------- FROM
				{
					mWatchModeFrom = aDisplayModeFrom;
					mImageFrom = new Dictionary<int, View>();

					List<PartAndView> listFrom;
					if (mModeChangeListMap.TryGetValue(aDisplayModeFrom, out listFrom))
					{
						for (int i = 0; i < listFrom.Count; i++)
						{
							PartAndView one = listFrom[i];
							// Keyed by the view's hash code; Dictionary.Add throws if two views in
							// one list share a hash code.
							mImageFrom.Add(one.View.GetHashCode(), one.View);
						}
					}
				}

				//-------- TO
				{
					mWatchModeTo = aDisplayModeTo;
					mImageTo = new Dictionary<int, View>();
					List<PartAndView> listTo;
					if (mModeChangeListMap.TryGetValue(aDisplayModeTo, out listTo))
					{
						for (int i = 0; i < listTo.Count; i++)
						{
							PartAndView one = listTo[i];
							mImageTo.Add(one.View.GetHashCode(), one.View);

							// Target views are made visible here so they can fade in from zero;
							// source views are not hidden, only faded.
							one.View.IsVisible = true;
						}
					}
				}
			}

			//-------- 2回目以降
			if ((mImageFrom != null) && (mImageTo != null))
			{
				//-------- FROM
				double opacity = mMaxOpacities.GetValueOrDefault(aDisplayModeFrom);
				foreach (KeyValuePair<int, View> keyValue in mImageFrom)
				{
					if (!mImageTo.ContainsKey(keyValue.Key))
					{
						// With progress 0.25 and a source maximum of 1.0, the source views get
						// opacity 0.75; modes missing from mMaxOpacities give 0.
						keyValue.Value.Opacity = opacity * (1.0 - aProgress);
					}
				}

				//-------- TO
				opacity = mMaxOpacities.GetValueOrDefault(aDisplayModeTo);
				foreach (KeyValuePair<int, View> keyValue in mImageTo)
				{
					if (!mImageFrom.ContainsKey(keyValue.Key))
					{
						// With progress 0.25 and a target maximum of 1.0, the target views get
						// opacity 0.25.
						keyValue.Value.Opacity = opacity * aProgress;
					}
				}
			}
		}

		/// <summary>
		/// Works only in the world-time submode and when both white parts exist: progress 0.3 sets
		/// the normal body and base layer to 0.7 and their white versions to 0.3.
		/// </summary>
		internal void FadeDordarioMenuMode4SwapCity(double aProgress)
		{
			if ((mCurrentWatchDisplayMode == WatchMode.DordarioMenu_WorldTimeTop) && (mWatchBodyPart != null) && (mBaseLayerPart != null))
			{
				mWatchBody.Opacity = (1.0 - aProgress);
				mWatchBodyPart.View.Opacity = aProgress;
				mBaseLayerImage.Opacity = (1.0 - aProgress);
				mBaseLayerPart.View.Opacity = aProgress;
			}
		}


		/// <summary>
		/// Guide counterpart of ChangeDordarioMenuMode; it changes only the display mode and
		/// visibility, not scale, fades or digit caches.
		/// </summary>
		internal override void ChangeGuideCategory(WatchMode aWatchMode)
		{
			//Body、Faceのデジタル部分すべて対応する

			if (mCurrentWatchMode != WatchMode.GuideCategory)
			{
				return;
			}

			Log.Debug("", "WatchViewQXGV3.ChangeGuideCategory({0})", aWatchMode);

			mCurrentWatchDisplayMode = aWatchMode;
			ChangePartsVisibleProperty(aWatchMode);
		}


		/// <summary>
		/// Used for modes without a dedicated setup. Parts made by CreatePartsFromList are not
		/// added to mModeChangeListMap, so visibility switching leaves them alone, but indicators
		/// and digits are still registered.
		/// </summary>
		protected override void InitWatch(WatchMode aWatchMode)
		{
			mModeChangeListMap = new Dictionary<WatchMode, List<PartAndView>>();

			mCurrentWatchDisplayMode = aWatchMode;
			CreatePartsFromList(aWatchMode, mBody_Buttons);
			CreatePartsFromList(aWatchMode, mFace_Bases);

			// The bool overload writes index 0 (blank) and then resets the cache, so both
			// indicators start off.
			ChangeAlternativeImage(mDSTImage, false);
			ChangeAlternativeImage(mBlutoothImage, false);
		}

		/// <summary>
		/// Face bases are created once under DordarioMenu and never switched. Each menu submode
		/// gets its own fade, button and digit views, and its own digit array in
		/// mModeChangeDigitArrayMap.
		/// </summary>
		protected override void InitWatch_forDordarioMenu()
		{
			mModeChangeListMap = new Dictionary<WatchMode, List<PartAndView>>();

			CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mBody_Fades);
			CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mBody_Fades);
			CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mBody_Fades);
			CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_TimeAndPlace, mBody_Fades);
			CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_Utility, mBody_Fades);

			CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mBody_Buttons);
			CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mBody_Buttons);
			CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mBody_Buttons);
			CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_TimeAndPlace, mBody_Buttons);
			CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_Utility, mBody_Buttons);

			CreatePartsFromList(WatchMode.DordarioMenu, mFace_Bases);
			CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_Digitals);
			CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_Digitals);
			CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mFace_Digitals);
			CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_TimeAndPlace, mFace_Digitals);
			CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_Utility, mFace_Digitals);

			ChangeAlternativeImage(mDSTImage, false);
			ChangeAlternativeImage(mBlutoothImage, false);
		}

		/// <summary>
		/// This model has no hand adjustment setup.
		/// </summary>
		protected override void InitWatch_forAdjustHand()
		{
		}
		/// <summary>
		/// WatchMode and WorldTime show buttons 1-4, Alarm, StopWatch and Timer show buttons 1-3,
		/// and each category gets one guide face. The display mode is not set here, so what is
		/// shown follows the first ChangeGuideCategory call.
		/// </summary>
		protected override void InitWatch_forGuideCategory()
		{
			mModeChangeListMap = new Dictionary<WatchMode, List<PartAndView>>();

			//------------------------------------------------ BODY・FROM↔４つのボタン、３つのボタンのfade、移動する
			//-------- ４つのボタン
			CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_WatchMode, mBody_Buttons);
			CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_WorldTime, mBody_Buttons);

			//-------- ３つのボタン
			CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Alarm, mBody_Buttons);
			CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_StopWatch, mBody_Buttons);
			CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Timer, mBody_Buttons);

			//------------------------------------------------ FACE・TO↔６つのポップ
			//ポップ
			CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_WatchMode, mFace_Bases);
			CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_WorldTime, mFace_Bases);
			CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Alarm, mFace_Bases);
			CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_StopWatch, mFace_Bases);
			CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Timer, mFace_Bases);

			//-------- その他。
			ChangeAlternativeImage(mBlutoothImage, false);
		}

		/// <summary>
		/// Uses BtOnGuidance as the only display mode, with no views registered for switching; the
		/// digit caches are cleared at the end so the first Update draws every slot.
		/// </summary>
		private void InitWatch_forBlutoothOn()
		{
			mCurrentWatchDisplayMode = WatchMode.BtOnGuidance;

			CreatePartsFromList(WatchMode.BtOnGuidance, mFace_Bases);
			CreatePartsFromList(WatchMode.BtOnGuidance, mFace_Digitals);

			ChangeAlternativeImage(mDSTImage, false);
			ChangeAlternativeImage(mBlutoothImage, false);
			InitDigitArrayIndex(WatchMode.BtOnGuidance);
		}


		/// <summary>
		/// Only invalidates the cached indexes; the images stay as they are until the next
		/// ChangeAlternativeImage. Null slots are skipped, and a mode with no digit array is
		/// ignored.
		/// </summary>
		private void InitDigitArrayIndex(WatchMode aWatchMode)
		{
			PartAndView[] partViews;
			if (mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out partViews))
			{
				//Text表示に戻す
				foreach (PartAndView one in partViews)
				{
					if (one != null)
					{
						one.Part.AltIndex = -1;
					}
				}
			}
		}


		/// <summary>
		/// Goes through every registered mode: its views are visible only if it is the target, and
		/// only the target's views get their opacity reset to that mode's maximum.
		/// </summary>
		protected override void ChangePartsVisibleProperty(WatchMode aWatchMode)
		{
			//------------------------------------------------ Opacity調整
			List<WatchMode> keys = new List<WatchMode>(mModeChangeListMap.Keys);

			// Modes missing from mMaxOpacities give 0.0, so their views become visible but fully
			// transparent.
			double opacity = mMaxOpacities.GetValueOrDefault(aWatchMode);

			for (int i = 0; i < keys.Count; i++)
			{
				WatchMode key = keys[i];
				List<PartAndView> partViews;
				if (mModeChangeListMap.TryGetValue(key, out partViews))
				{
					foreach (PartAndView one in partViews)
					{
						one.View.IsVisible = (key == aWatchMode);
						if (key == aWatchMode)
						{
							one.View.Opacity = opacity;
						}
					}
				}
			}//for (i)
		}
		/// <summary>
		/// Splits a value into two digit indexes and applies them to the slots that aPart selects
		/// in the given mode's digit array; a mode without an array is ignored.
		/// </summary>
		private void ChangeDigitalPartImage(WatchMode aWatchMode, DigitalPart aPart, int aValue)
		{
			// Pads to two characters: 7 becomes "07" and gives {0, 7}; with a zero-suppress tens
			// array that draws blank then 7. Longer strings use only their first two characters.
			string sValue = aValue.ToString("00");
			int[] digits = new int[] { ("0123456789").IndexOf(sValue[0]), ("0123456789").IndexOf(sValue[1]) };

			PartAndView[] partViews;
			if (mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out partViews))
			{
				PartAndView[] target = new PartAndView[2];

				switch (aPart)
				{
					case DigitalPart.AmPm:
						// AM/PM and weekday use the value itself as the index for one slot; the
						// null second target is skipped by the null check.
						digits[0] = aValue;
						digits[1] = 0;

						target[0] = partViews[0];
						target[1] = null;
						break;
					case DigitalPart.Hour:
						target[0] = partViews[1];
						target[1] = partViews[2];

						break;
					case DigitalPart.Minute:
						target[0] = partViews[3];
						target[1] = partViews[4];

						break;
					case DigitalPart.Second:
						target[0] = partViews[5];
						target[1] = partViews[6];

						break;
					case DigitalPart.Week:
						digits[0] = aValue;
						digits[1] = 0;

						target[0] = partViews[11];
						target[1] = null;
						break;
					case DigitalPart.Day:
						target[0] = partViews[9];
						target[1] = partViews[10];

						break;
					case DigitalPart.Month:
						target[0] = partViews[7];
						target[1] = partViews[8];

						break;
				}
				ChangeAlternativeImage(target, digits);
			}
		}
		/// <summary>
		/// Redraws all 12 digit slots of a mode in one pass from a fixed-width formatted string,
		/// using the home time only.
		/// </summary>
		private void ChangeDigitArrayImage(WatchMode aWatchMode, DateTime aHomeTime, DateTime aWorldTim)
		{
			//デジタル系Partすべて対応（時刻、0サプレス、曜日、etc）

			//Home or World両対応とする
			string onTimes;
			string worldTimes;

			// The invariant culture gives Sun through Sat, matching the Sunday-first order of
			// WeekDays.
			string[] daysOfWeek = CultureInfo.InvariantCulture.DateTimeFormat.AbbreviatedDayNames;
			int[] index = new int[12];

			if (Is24HourClock)
			{
				// The fixed-width format puts the AM/PM letter at 0, hour at 2-3, minute at 5-6,
				// second at 8-9, month at 11-12, day at 14-15 and the weekday from 17.
				onTimes = aHomeTime.ToString("t HH mm ss MM dd ddd", CultureInfo.InvariantCulture);
				worldTimes = aWorldTim.ToString("t HH mm ss MM dd ddd", CultureInfo.InvariantCulture);
				// In 24-hour mode slot 0 gets index 0, the blank image.
				index[0] = 0;//24時間表示。AP表記なし。
			}
			else
			{
				onTimes = aHomeTime.ToString("t hh mm ss MM dd ddd", CultureInfo.InvariantCulture);
				worldTimes = aWorldTim.ToString("t hh mm ss MM dd ddd", CultureInfo.InvariantCulture);
				// 'A' gives index 0 (blank) and 'P' gives 1 (the P mark).
				index[0] = ("AP").IndexOf(onTimes[0]);
			}

			// In 12-hour mode, 13:05:09 on month 03, day 07, a Thursday, formats as "P 01 05 09 03
			// 07 Thu" and gives {1,0,1,0,5,0,9,0,3,0,7,4}; the leading zeros hit the blank entries
			// of the zero-suppress arrays.
			index[1] = ("0123456789").IndexOf(onTimes[2]);
			index[2] = ("0123456789").IndexOf(onTimes[3]);
			index[3] = ("0123456789").IndexOf(onTimes[5]);
			index[4] = ("0123456789").IndexOf(onTimes[6]);
			index[5] = ("0123456789").IndexOf(onTimes[8]);
			index[6] = ("0123456789").IndexOf(onTimes[9]);
			index[7] = ("0123456789").IndexOf(onTimes[11]);
			index[8] = ("0123456789").IndexOf(onTimes[12]);
			index[9] = ("0123456789").IndexOf(onTimes[14]);
			index[10] = ("0123456789").IndexOf(onTimes[15]);
			// An unknown abbreviation would give -1, which shows the part's ResId image.
			index[11] = Array.IndexOf(daysOfWeek, onTimes.Substring(17));


			PartAndView[] digitalViews;
			if (mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out digitalViews))
			{
				ChangeAlternativeImage(digitalViews, index);
			}
		}

		/// <summary>
		/// Pairs parts and indexes up to the shorter array; null parts are skipped by the
		/// single-part overload.
		/// </summary>
		private void ChangeAlternativeImage(PartAndView[] aParts, int[] aIndexes)
		{
			for (int i = 0; i < aParts.Length && i < aIndexes.Length; i++)
			{
				ChangeAlternativeImage(aParts[i], aIndexes[i]);
			}
		}
		/// <summary>
		/// Maps true to 1 and false to 0, then resets the cached index to -1, so the next call for
		/// this indicator is never skipped by the cache check.
		/// </summary>
		private void ChangeAlternativeImage(PartAndView aPart, bool aValue)
		{
			if (aPart != null)
			{
				int index = (aValue) ? 1 : 0;
				ChangeAlternativeImage(aPart, index);

				//bool同様。
				aPart.Part.AltIndex = -1;
			}
		}

		/// <summary>
		/// Changes the view's source only when the index differs from the cached one. A negative
		/// index selects the part's ResId, and any other index selects that entry of AltImages, so
		/// callers must keep it within that array.
		/// </summary>
		private void ChangeAlternativeImage(PartAndView aPart, int aIndex)
		{
			if (aPart != null)
			{
				WPartsQXGV3 parts = aPart.Part;
				if (parts.AltIndex != aIndex)
				{
					//初期化パターン or vs_Non_Art
					PartsId resId;
					if (aIndex < 0)
					{
						resId = parts.ResId;
					}

					//xArt
					else
					{
						resId = parts.AltImages[aIndex];
					}

					string resPath;
					// If the resource is missing or the view is not a DordarioImage, both the
					// image and the cached index stay unchanged, so the next call tries again.
					if (mPartsResources.TryGetValue(resId, out resPath))
					{
						DordarioImage image = aPart.View as DordarioImage;
						if (image != null)
						{
							image.Source = resPath;
							parts.AltIndex = aIndex;
						}
					}
				}
			}
		}

		/// <summary>
		/// Creates one part's image and lays it out relative to the body; it registers only
		/// indicators and digits, not the mode list, so visibility switching ignores it.
		/// </summary>
		protected override DordarioImage CreateParts(WatchMode aWatchMode, Dictionary<WatchMode, wParts> aPartMap)
		{
			WPartsQXGV3 parts = GetParts(aWatchMode, aPartMap) as WPartsQXGV3;
			if (parts != null)
			{
				DordarioImage image = CreatePartsImage(parts);
				AddChildrenRelativeWatchBody(parts, image);

				AppendModeChangeDigitList(aWatchMode, parts, image);
				return (image);
			}
			return (null);
		}
		/// <summary>
		/// List version of CreateParts; entries that are not WPartsQXGV3 are skipped without an
		/// image.
		/// </summary>
		protected override void CreatePartsFromList(WatchMode aWatchMode, Dictionary<WatchMode, List<wParts>> aPartMap)
		{
			List<wParts> partsList = GetPartsList(aWatchMode, aPartMap);
			if (partsList != null)
			{
				for (int i = 0; i < partsList.Count; i++)
				{
					WPartsQXGV3 parts = partsList[i] as WPartsQXGV3;
					if (parts != null)
					{
						DordarioImage image = CreatePartsImage(parts);
						AddChildrenRelativeWatchBody(parts, image);

						AppendModeChangeDigitList(aWatchMode, parts, image);
					}
				}
			}
		}
		/// <summary>
		/// Like CreateParts, but also adds the view to the mode's list so visibility and fades
		/// switch it.
		/// </summary>
		protected override DordarioImage CreatePartsAndSetModChgLst(WatchMode aWatchMode, Dictionary<WatchMode, wParts> aPartMap)
		{
			WPartsQXGV3 parts = GetParts(aWatchMode, aPartMap) as WPartsQXGV3;
			if (parts != null)
			{
				DordarioImage image = CreatePartsImage(parts);
				AddChildrenRelativeWatchBody(parts, image);

				AppendModeChangeImageList(aWatchMode, parts, image);
				AppendModeChangeDigitList(aWatchMode, parts, image);
				return (image);
			}
			return (null);
		}
		/// <summary>
		/// List version of CreatePartsAndSetModChgLst; the same part listed under several modes
		/// gets a separate view for each mode.
		/// </summary>
		protected override void CreatePartsFromListAndSetModChgLst(WatchMode aWatchMode, Dictionary<WatchMode, List<wParts>> aPartMap)
		{
			List<wParts> partsList = GetPartsList(aWatchMode, aPartMap);
			if (partsList != null)
			{
				for (int i = 0; i < partsList.Count; i++)
				{
					WPartsQXGV3 parts = partsList[i] as WPartsQXGV3;
					if (parts != null)
					{
						DordarioImage image = CreatePartsImage(parts);
						AddChildrenRelativeWatchBody(parts, image);

						AppendModeChangeImageList(aWatchMode, parts, image);
						AppendModeChangeDigitList(aWatchMode, parts, image);
					}
				}
			}
		}

		/// <summary>
		/// Creates the mode's list on first use; each call appends, so the same view added twice
		/// would appear twice.
		/// </summary>
		private void AppendModeChangeImageList(WatchMode aWatchMode, WPartsQXGV3 aPart, View aView)
		{
			List<PartAndView> listPrts;
			if ((!mModeChangeListMap.TryGetValue(aWatchMode, out listPrts)))
			{
				listPrts = new List<PartAndView>();
				mModeChangeListMap.Add(aWatchMode, listPrts);
			}

			PartAndView one = new PartAndView(aPart, aView);
			listPrts.Add(one);
		}

		/// <summary>
		/// The first matching test wins: exterior, base layer, Bluetooth, DST, then digits. Parts
		/// that match none and have DigitPos -1, such as buttons, guide faces and separators, are
		/// not kept here.
		/// </summary>
		private void AppendModeChangeDigitList(WatchMode aWatchMode, WPartsQXGV3 aPart, DordarioImage aImage)
		{
			if (aPart.IsExterior)
			{
				PartAndView one = new PartAndView(aPart, aImage);
				mWatchBodyPart = one;
			}
			else if (aPart.IsBaseLayer)
			{
				PartAndView one = new PartAndView(aPart, aImage);
				mBaseLayerPart = one;
			}
			else if (aPart.IsBlutoothPart)
			{
				PartAndView one = new PartAndView(aPart, aImage);
				mBlutoothImage = one;
			}
			else if (aPart.IsDSTPart)
			{
				PartAndView one = new PartAndView(aPart, aImage);
				mDSTImage = one;
			}
			else if ((aPart.IsDigitalDigit) && (aPart.DigitPos >= 0))
			{
				PartAndView[] partViews;
				if (!mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out partViews))
				{
					// Twelve slots cover DigitPos 0-11; a larger DigitPos would throw.
					partViews = new PartAndView[12];
					mModeChangeDigitArrayMap.Add(aWatchMode, partViews);
				}

				PartAndView one = new PartAndView(aPart, aImage);
				partViews[aPart.DigitPos] = one;
			}
		}


		/// <summary>
		/// Adds a white rounded rectangle, 100 by 66 and initially transparent, centred on
		/// mWatchBody; a 224 by 424 body at the origin puts it at x = 112 - 50 = 62 and y = 212 -
		/// 33 = 179.
		/// </summary>
		protected override void AddChildrenRelativeWatchBodyForFlashLayer()
		{
			//トップビューと、サブビューと、親ビューで、座標が異なるので変換

			//Body Offset 差分
			mWatchFaceFlash = new DordarioShapeView()
			{
				BackgroundColor = Color.White,
				WidthRequest = 100.0,
				HeightRequest = 66.0,
				Opacity = 0.0,

				Shape = DordarioShapeView.ShapeType.RoundRect,
				CornerRadius = 5.0f
			};

			Children.Add(mWatchFaceFlash,
									  Constraint.RelativeToView(mWatchBody,
																(parent, sibling) =>
																	{
																		// Recomputed from the body's current bounds whenever
																		// the layout runs, so the flash stays centred if the
																		// body moves.
																		return sibling.X + sibling.Width / 2 - 100.0 / 2;
																	}),
									  Constraint.RelativeToView(mWatchBody,
																(parent, sibling) =>
																	{
																		return sibling.Y + sibling.Height / 2 - 66.0 / 2;
																	}),
									  Constraint.Constant(100.0),
									  Constraint.Constant(66.0)
									 );
		}


		/// <summary>
		/// Adds only the lists the given mode needs to the instance dictionaries; Dictionary.Add
		/// throws on a repeated key, so this must run once per instance. Modes not listed add
		/// nothing.
		/// </summary>
		protected override void InitWatchParts(WatchMode aWatchMode)
		{
			switch (aWatchMode)
			{
				case WatchMode.DordarioMenu:
					mBody_Fades.Add(WatchMode.DordarioMenu_WorldTimeTop, new List<wParts>
					{
						mParts_Body_Bg_White,
						mParts_Face_BaseLayer_White,
					});
					mBody_Buttons.Add(WatchMode.DordarioMenu_TimeAndPlace, new List<wParts>
					{
						mParts_Body_Button1,
					});
					break;

				case WatchMode.GuideCategory:
					{
						List<wParts> _btns1_4 = new List<wParts>
						{
							mParts_Body_Button1,
							mParts_Body_Button2,
							mParts_Body_Button3,
							mParts_Body_Button4,
						};
						List<wParts> _btns1_3 = new List<wParts>
						{
							mParts_Body_Button1,
							mParts_Body_Button2,
							mParts_Body_Button3,
						};
						// The two four-button modes share one list instance, as do the three
						// three-button modes; CreatePartsFromListAndSetModChgLst still makes
						// separate views for each mode.
						mBody_Buttons.Add(WatchMode.GuideCate_WatchMode, _btns1_4);
						mBody_Buttons.Add(WatchMode.GuideCate_WorldTime, _btns1_4);
						mBody_Buttons.Add(WatchMode.GuideCate_Alarm, _btns1_3);
						mBody_Buttons.Add(WatchMode.GuideCate_StopWatch, _btns1_3);
						mBody_Buttons.Add(WatchMode.GuideCate_Timer, _btns1_3);

						mFace_Bases.Add(WatchMode.GuideCate_WatchMode, new List<wParts>
						{
							mParts_Guide_WatchMode,
						});
						mFace_Bases.Add(WatchMode.GuideCate_WorldTime, new List<wParts>
						{
							mParts_Guide_WorldTime,
						});
						mFace_Bases.Add(WatchMode.GuideCate_Alarm, new List<wParts>
						{
							mParts_Guide_Alarm,
						});
						mFace_Bases.Add(WatchMode.GuideCate_StopWatch, new List<wParts>
						{
							mParts_Guide_StopWatch,
						});
						mFace_Bases.Add(WatchMode.GuideCate_Timer, new List<wParts>
						{
							mParts_Guide_Timer,
						});
					}
					break;

				case WatchMode.GuideDetail_TimeRecept:
					{
						List<wParts> _btn1 = new List<wParts>
						{
							mParts_Body_Button1,
						};
						mBody_Buttons.Add(WatchMode.GuideDetail_TimeRecept, _btn1);

						List<wParts> _parts =  new List<wParts>
						{
							mParts_Guide_Adjust,	//横平だけど顔に含む
						};
						mFace_Bases.Add(WatchMode.GuideDetail_TimeRecept, _parts);
					}
					break;

				case WatchMode.GuideDetail_Connect:
					{
						List<wParts> _btn1 = new List<wParts>
						{
							mParts_Body_Button3,
						};
						mBody_Buttons.Add(WatchMode.GuideDetail_Connect, _btn1);

						List<wParts> _parts =  new List<wParts>
						{
							mParts_Guide_Connect,   //横平だけど顔に含む
						};
						mFace_Bases.Add(WatchMode.GuideDetail_Connect, _parts);
					}
					break;
			}
		}


		/// <summary>
		/// Registers a resource name for every part id used above, including the blank id, so
		/// ChangeAlternativeImage finds an entry for blank slots too; Add throws on a duplicate id,
		/// so this runs once on the fresh map.
		/// </summary>
		protected override void InitWatchModelResources()
		{
			mPartsResources.Add(PartsId.L31_w_guide_base, "qx_gv1_guide_face_cate_base");
			mPartsResources.Add(PartsId.L31_w_guide_worldtime, "qx_gv1_guide_face_cate_wt");
			mPartsResources.Add(PartsId.L31_w_guide_alarm, "qx_gv1_guide_face_cate_al");
			mPartsResources.Add(PartsId.L31_w_guide_stopwatch, "qx_gv1_guide_face_cate_sw");
			mPartsResources.Add(PartsId.L31_w_guide_timer, "qx_gv1_guide_face_cate_tr");
			mPartsResources.Add(PartsId.L31_w_guide_adjust, "qx_gv1_guide_face_detail_adjust");
			mPartsResources.Add(PartsId.L31_w_guide_connect, "qx_gv1_guide_face_detail_connect");

			mPartsResources.Add(PartsId.L31_w_lcd_dst, "qx_gv1_face_dst");
			mPartsResources.Add(PartsId.L31_w_lcd_alarm, "qx_gv1_face_alm");
			mPartsResources.Add(PartsId.L31_w_lcd_blutooth, "qx_gv1_face_ble");
			mPartsResources.Add(PartsId.L31_w_lcd_ps, "qx_gv1_face_ps");
			mPartsResources.Add(PartsId.L31_w_lcd_snz, "qx_gv1_face_snz");

			mPartsResources.Add(PartsId.L31_w_dotnum_colon, "qx_gv1_face_dotcolon");
			mPartsResources.Add(PartsId.L31_w_dotnum_00, "qx_gv1_face_dotnum_00");
			mPartsResources.Add(PartsId.L31_w_dotnum_01, "qx_gv1_face_dotnum_01");
			mPartsResources.Add(PartsId.L31_w_dotnum_02, "qx_gv1_face_dotnum_02");
			mPartsResources.Add(PartsId.L31_w_dotnum_03, "qx_gv1_face_dotnum_03");
			mPartsResources.Add(PartsId.L31_w_dotnum_04, "qx_gv1_face_dotnum_04");
			mPartsResources.Add(PartsId.L31_w_dotnum_05, "qx_gv1_face_dotnum_05");
			mPartsResources.Add(PartsId.L31_w_dotnum_06, "qx_gv1_face_dotnum_06");
			mPartsResources.Add(PartsId.L31_w_dotnum_07, "qx_gv1_face_dotnum_07");
			mPartsResources.Add(PartsId.L31_w_dotnum_08, "qx_gv1_face_dotnum_08");
			mPartsResources.Add(PartsId.L31_w_dotnum_09, "qx_gv1_face_dotnum_09");

			mPartsResources.Add(PartsId.L31_w_sunday, "qx_gv1_face_su");
			mPartsResources.Add(PartsId.L31_w_monday, "qx_gv1_face_mo");
			mPartsResources.Add(PartsId.L31_w_tuesday, "qx_gv1_face_tu");
			mPartsResources.Add(PartsId.L31_w_wednesday, "qx_gv1_face_we");
			mPartsResources.Add(PartsId.L31_w_thursday, "qx_gv1_face_th");
			mPartsResources.Add(PartsId.L31_w_friday, "qx_gv1_face_fr");
			mPartsResources.Add(PartsId.L31_w_saturday, "qx_gv1_face_sa");

			mPartsResources.Add(PartsId.L31_w_num_colon, "qx_gv1_face_num_colon");
			mPartsResources.Add(PartsId.L31_w_num_p, "qx_gv1_face_num_p");
			mPartsResources.Add(PartsId.L31_w_num_00, "qx_gv1_face_num_00");
			mPartsResources.Add(PartsId.L31_w_num_01, "qx_gv1_face_num_01");
			mPartsResources.Add(PartsId.L31_w_num_02, "qx_gv1_face_num_02");
			mPartsResources.Add(PartsId.L31_w_num_03, "qx_gv1_face_num_03");
			mPartsResources.Add(PartsId.L31_w_num_04, "qx_gv1_face_num_04");
			mPartsResources.Add(PartsId.L31_w_num_05, "qx_gv1_face_num_05");
			mPartsResources.Add(PartsId.L31_w_num_06, "qx_gv1_face_num_06");
			mPartsResources.Add(PartsId.L31_w_num_07, "qx_gv1_face_num_07");
			mPartsResources.Add(PartsId.L31_w_num_08, "qx_gv1_face_num_08");
			mPartsResources.Add(PartsId.L31_w_num_09, "qx_gv1_face_num_09");

			mPartsResources.Add(PartsId.L31_w_num_min_00, "qx_gv1_face_num_min_00");
			mPartsResources.Add(PartsId.L31_w_num_min_01, "qx_gv1_face_num_min_01");
			mPartsResources.Add(PartsId.L31_w_num_min_02, "qx_gv1_face_num_min_02");
			mPartsResources.Add(PartsId.L31_w_num_min_03, "qx_gv1_face_num_min_03");
			mPartsResources.Add(PartsId.L31_w_num_min_04, "qx_gv1_face_num_min_04");
			mPartsResources.Add(PartsId.L31_w_num_min_05, "qx_gv1_face_num_min_05");
			mPartsResources.Add(PartsId.L31_w_num_min_06, "qx_gv1_face_num_min_06");
			mPartsResources.Add(PartsId.L31_w_num_min_07, "qx_gv1_face_num_min_07");
			mPartsResources.Add(PartsId.L31_w_num_min_08, "qx_gv1_face_num_min_08");
			mPartsResources.Add(PartsId.L31_w_num_min_09, "qx_gv1_face_num_min_09");

			mPartsResources.Add(PartsId.L28_w_guide_btns1, "qx_gv3_watch_guide_btns1");
			mPartsResources.Add(PartsId.L27_w_guide_btns2, "qx_gv3_watch_guide_btns2");
			mPartsResources.Add(PartsId.L26_w_guide_btns3, "qx_gv3_watch_guide_btns3");
			mPartsResources.Add(PartsId.L25_w_guide_btns4, "qx_gv3_watch_guide_btns4");

			mPartsResources.Add(PartsId.L2_w_base, "qx_gv1_watch_face_base");
			mPartsResources.Add(PartsId.L2_w_base_white, "qx_gv1_watch_face_base_wt");
			mPartsResources.Add(PartsId.L1_w_bg, "qx_gv3_watch_bg");
			mPartsResources.Add(PartsId.L1_w_bg_white, "qx_gv3_watch_wt_bg");

			mPartsResources.Add(PartsId.L0_w_blank, "");
		}
	}
}
