/*
 * Describes how one watch model is drawn: the size and offset of each image part, which variant of
 * a part (normal, white, red or half opacity) each display mode uses, and how hand images are
 * turned to show a time. Static wParts objects carry an image id and its geometry. Per-instance
 * dictionaries keyed by WatchMode pick the part for a mode; each starts with at most a Default
 * entry, and InitWatchParts adds entries for the sub-modes of the top-level mode being built. The
 * constructor registers resource names, fills those tables, creates the body, then calls one
 * Init... method that stacks the layers and registers a hand map per sub-mode in
 * mModeChangeHandSetMap. Later calls (AdJustHands..., AdjustWeek, Change...Mode) look hands up
 * through those maps to set angles and switch which parts show.
 */
using System;
using System.Collections.Generic;

namespace ObvaLix
{
	/// <summary>
	/// WatchView for QX_SQ9
	/// </summary>
	class WatchViewQXSQ9 : WatchView
	{

		/// <summary>
		/// Fixed body width in the same units as every part size below. mParts_Body_Bg and
		/// mParts_Body_Guide are given 270 by hand in their initializers, so changing this property
		/// alone leaves both body images at 270 while anything sized from BODY_WIDTH moves to the
		/// new value.
		/// </summary>
		internal override double BODY_WIDTH
		{
			get
			{
				return 270;
			}
		}

		/// <summary>
		/// Body height. With the 270 width this gives a 3:5 body (90 × 3 by 90 × 5). The two
		/// full-body parts repeat 450 by hand, and the WatchOutSide part's OffsetY of 110 is
		/// measured down from the top of this height rather than from the dial center.
		/// </summary>
		internal override double BODY_HEIGHT
		{
			get
			{
				return 450;
			}
		}

		/// <summary>
		/// WPartsQXSQ9
		/// </summary>
		class WPartsQXSQ9 : wParts
		{
			/// <summary>
			/// Only the four hand categories flash. Windows, dial layers and buttons never do.
			/// </summary>
			internal override bool IsFlashHands
			{
				get
				{
                    // The four categories tested here are the same four cases in the constructor's
                    // switch that size a rotating hand. A hand category added to that switch must
                    // also be added to this test, or IsFlashHands returns false for parts of that
                    // category. Windows, layers and buttons fall through to false.
                    return ((mPartsCategory == PartsCate.FunctionHand)
							|| (mPartsCategory == PartsCate.WorldTime24hHand)
							|| (mPartsCategory == PartsCate.WorldTimeHands)
							|| (mPartsCategory == PartsCate.HomeTimeHands));
				}
			}

			/// <summary>
			/// Initializes a new instance of the <see cref="WPartsQXSQ9"/> class.
			/// </summary>
			internal WPartsQXSQ9(PartsCate aPartCategory)
				: base(aPartCategory)
			{ 
				// Sizes are in body units (the body is 270 x 450). Offsets are measured from the
				// dial center. Parts drawn at the same offset share a center.
				switch (mPartsCategory)
				{
                    // Face parts (date wheel, both dial layers and the connection mark) are
                    // squares 150 across, centered on the dial. Every case that sets mSize copies
                    // it to both Width and Height, so those parts are square. A category with no
                    // case here, such as Outer, keeps whatever the base class set, and its Width
                    // and Height come only from the object initializer that follows the
                    // constructor.
                    case PartsCate.Face:
						mSize = 150;
                        OffsetX = 0;
                        OffsetY = 0;
						Width = mSize;
						Height = mSize;
						break;
                    case PartsCate.WorldTimeWindow:
						// 80 across, so with its center at y 36.5 the window's box spans y -3.5 to
						// 76.5 and x -40 to 40.
						mSize = 80;
                        OffsetX = 0;
                        // Same center as the world time hands (0, 36.5), so those hands turn over
                        // this window.
                        OffsetY = 36.5;
						Width = mSize;
						Height = mSize;
						break;
                    case PartsCate.FunctionWindow:
						// 84 across around y -37, so its box spans y -79 to 5. Both windows sit on
						// the vertical axis 73.5 apart, less than their half sizes added (40 + 42
						// = 82), so the two boxes overlap by 8.5 units near the dial center;
						// changing either size or offset changes that overlap.
						mSize = 84;
                        OffsetX = 0;
                        // Same center as the function hand (0, -37), so that hand turns over this
                        // window.
                        OffsetY = -37.0;
						Width = mSize;
						Height = mSize;
						break;
                    case PartsCate.FunctionHand:
                        // 36 across, less than half of the 84 window it shares a center with, so
                        // the whole hand image stays inside the function window box.
                        mSize = 36;
                        OffsetX = 0;
                        OffsetY = -37.0;
                        Width = mSize;
                        Height = mSize;
						break;
                    case PartsCate.WorldTime24hHand:
                        // 18 across, the smallest part here. Its center lies about 32.4 from the
                        // world time window center (0, 36.5): dx 30.5 and dy -11 give sqrt(930.25
                        // + 121) ≈ 32.4, inside the window's half size of 40.
                        mSize = 18;
                        // The 24h hand sits off the world time axis, at (30.5, 25.5).
                        OffsetX = 30.5;
                        OffsetY = 25.5;
                        Width = mSize;
                        Height = mSize;
						break;
                    case PartsCate.WorldTimeHands:
                        // 42 across, about half of the 80 window whose center (0, 36.5) these
                        // hands share; every WorldTimeHands part, whether normal, white, red or
                        // half, takes this geometry.
                        mSize = 42;
                        OffsetX = 0;
                        OffsetY = 36.5;
                        Width = mSize;
                        Height = mSize;
						break;
                    case PartsCate.HomeTimeHands:
						// Home time hands are 140 across, within the dial face (150) and the base
						// (164).
						mSize = 140;
                        OffsetX = 0;
                        OffsetY = 0;
                        Width = mSize;
                        Height = mSize;
						break;
					// Guide buttons set no mSize. Their width and height are set directly.
					case PartsCate.GuideButton:
						// Guide buttons are centered on the dial center. The box is 250 by 170, so
						// it is 20 narrower than the 270 body and well under its 450 height. Every
						// GuideButton part shares this one box; the images differ only in ResId.
						OffsetX = 0;
						OffsetY = 0;
						Width = 250;
						Height = 170;
						break;
                    case PartsCate.WatchOutSide:
						// Like the guide buttons, this case sets Width and Height directly and no
						// mSize. The OffsetY of 110 is read from the body top only because
						// IsTopOrigin is set in this same case, before the break.
						OffsetX = 0;
						OffsetY = 110;
						Width = 52;
						Height = 30;
                        // Positioned from the top of the body, not the dial center.
                        IsTopOrigin = true;
						break;
					case PartsCate.FaceBaseLayer:
						// 164 across, 14 wider than the 150 face, which leaves 7 units of base on
						// each side of the dial face. The constructor creates this layer directly
						// with CreateParts_simple rather than through a mode table.
						mSize = 164;
                        OffsetX = 0;
                        OffsetY = 0;
						Width = mSize;
						Height = mSize;
						break;
                    case PartsCate.TokijiLayer:
                        // 174 across, the largest part centered on the dial, 10 wider than the 164
                        // base (5 per side). FlashGlassSize returns the same 174, so changing one
                        // without the other makes the flash glass and the marker layer differ in
                        // size.
                        mSize = 174;
                        OffsetX = 0;
                        OffsetY = 0;
						Width = mSize;
						Height = mSize;
						break;
				}
			}
		}

        // HandAnglesQXSQ9

		class HandAnglesQXSQ9 : HandAngles
		{
            /// <summary>
            /// Initializes a new instance of the <see cref="HandAnglesQXSQ9"/> class.
            /// </summary>
            /// <param name="aType">A type.</param>
			internal HandAnglesQXSQ9(HWType aType) : base(aType)
			{
				// World time hands get fixed angles from CalcAngles(10, 8, 36). Home time keeps
				// the base class defaults.
				if (aType == HWType.WorldTime)
				{
					// Only the WorldTime type calls CalcAngles here. The three values are handed
					// to the base class unchanged, and ChangeAdjustHandMode passes the resulting
					// object to AdjustHandAnglesWorldTime as the world time alignment pose. A
					// HomeTime instance runs only the base constructor.
					CalcAngles(10, 8, 36);
				}
			}
		}
        /// <summary>
        /// Gets the type of the hand.c
        /// </summary>
        /// <returns>The hand types.</returns>
        protected override List<DORDARIO_Lib.HandType> HandTypes()
        {
            // Returns the shared static list itself, not a copy. A caller that edits the returned
            // list changes it for every instance of this view. It holds seven hand types: the
            // three home time hands, the three world time hands and CAL_WEEKDAY.
            return mHandTypes;
        }

        /// <summary>
        /// Gets the type of the flash hand.
        /// </summary>
        /// <returns>The flash hand types.</returns>
        protected override List<DORDARIO_Lib.HandType> FlashHandTypes()
        {
            // Shared in the same way as HandTypes. This list equals HandTypes without CAL_WEEKDAY,
            // six hand types in all, and CAL_DAY is in neither list, so the date wheel is never
            // among the returned hands.
            return mFlashHandTypes;
        }

        /// <summary>
        /// Matches the size of the marker layer (TokijiLayer, 174), so the flash glass covers the
        /// full dial.
        /// </summary>
        protected override double FlashGlassSize()
        {
            return 174.0;
        }

		/// <summary>
		/// WatchView for all mode
		/// </summary>
		private readonly Dictionary<WatchView.WatchMode, wParts> mFace_DateWheel = new Dictionary<WatchMode, wParts>
		{
			{ WatchView.WatchMode.Default,                 mParts_Face_DateWheel },
		};

		/// <summary>
        /// Mojiban layer parts  (Body)
		/// </summary>
        private readonly Dictionary<WatchView.WatchMode, List<wParts>> mFace_MojibanLayer = new Dictionary<WatchMode, List<wParts>>
		{
            { WatchView.WatchMode.Default,           new List<wParts>{mParts_Face_Timepiece_Black, mParts_Face_Timepiece} },
		};

        /// <summary>
        /// World Time window base parts
        /// </summary>
        private readonly Dictionary<WatchView.WatchMode, wParts> mFace_WTBaseLayer = new Dictionary<WatchMode, wParts>
		{
			{ WatchView.WatchMode.Default,                       	    mParts_Win_WTBase },
		};

        /// <summary>
        /// Function window base parts
        /// </summary>
        private readonly Dictionary<WatchView.WatchMode, wParts> mFace_FuncBaseLayer = new Dictionary<WatchMode, wParts>
		{
			{ WatchView.WatchMode.Default,                       	    mParts_Face_FuncBase },
		};

        /// <summary>
        /// Mojiban / Tokiji / Hiwari window windows
        /// </summary>
        private readonly Dictionary<WatchView.WatchMode, List<wParts>> mFace_TokijiLayer = new Dictionary<WatchMode, List<wParts>>
		{
            { WatchView.WatchMode.Default,           new List<wParts>{mParts_Face_Funme_Inactive, mParts_Face_Tokiji_Inactive} },
		};

        /// <summary>
        /// World Time Hour12
        /// </summary>
        private readonly Dictionary<WatchView.WatchMode, wParts> mHand_WorldTimeHour12 = new Dictionary<WatchMode, wParts>
        {
            { WatchView.WatchMode.Default,              mParts_Hand_WorldTimeHour12 },
        };

        /// <summary>
        /// World Time Minutes
        /// </summary>
        private readonly Dictionary<WatchView.WatchMode, wParts> mHand_WorldTimeMinute = new Dictionary<WatchMode, wParts>
        {
            { WatchView.WatchMode.Default,              mParts_Hand_WorldTimeMinute },
        };

        /// <summary>
        /// World Time AP(24h)
        /// </summary>
        private readonly Dictionary<WatchView.WatchMode, wParts> mHand_WorldTimeAP = new Dictionary<WatchMode, wParts>
        {
            { WatchView.WatchMode.Default,              mParts_Hand_WorldTimeAP },
        };

        /// <summary>
        /// HandFunction1
        /// </summary>
        private readonly Dictionary<WatchView.WatchMode, wParts> mHand_Function1 = new Dictionary<WatchMode, wParts>
        {
            { WatchView.WatchMode.Default,          mParts_Hand_FuncHand },
        };

        /// <summary>
        /// Home Time Hour12
        /// </summary>
        private readonly Dictionary<WatchView.WatchMode, wParts> mHand_HomeTimeHour12 = new Dictionary<WatchMode, wParts>
        {
            { WatchView.WatchMode.Default,              mParts_Hand_HomeTimeHour12 },
        };

        /// <summary>
        /// Home Time Minutes
        /// </summary>
        private readonly Dictionary<WatchView.WatchMode, wParts> mHand_HomeTimeMinute = new Dictionary<WatchMode, wParts>
        {
            { WatchView.WatchMode.Default,              mParts_Hand_HomeTimeMinute },
        };

        /// <summary>
        /// Starts empty. InitWatchParts adds the connection mark for the modes that show it.
        /// </summary>
        private readonly Dictionary<WatchView.WatchMode, wParts> mFace_EffectLayer = new Dictionary<WatchView.WatchMode, wParts>
        {
        };

		/// <summary>
		/// Home Time Second
		/// </summary>
        private readonly Dictionary<WatchView.WatchMode, wParts> mHand_HomeTimeSecond = new Dictionary<WatchMode, wParts>
		{
            { WatchView.WatchMode.Default,              mParts_Hand_HomeTimeSecond },
		};
							
		/// <summary>
		/// Body (visible by mode)
		/// </summary>
        private readonly Dictionary<WatchView.WatchMode, List<wParts>> mBody_Buttons = new Dictionary<WatchMode, List<wParts>>
		{
		};

        #region " parts "

        /// <summary>
        /// Full body size, equal to BODY_WIDTH and BODY_HEIGHT.
        /// </summary>
        private static readonly wParts mParts_Body_Bg =
			new WPartsQXSQ9(PartsCate.Outer)
				{ ResId = PartsId.L1_w_bg, Width = 270, Height = 450 };
		/// <summary>
		/// Guide background with the same 270 by 450 size as mParts_Body_Bg. The constructor uses
		/// it for GuideCategory and for any top-level mode that reaches its inner default, and in
		/// those branches no base layer is created on top of it.
		/// </summary>
		private static readonly wParts mParts_Body_Guide = new WPartsQXSQ9(PartsCate.Outer)
			{ ResId = PartsId.L29_w_guide_base, Width = 270, Height = 450 };

        /// <summary>
        /// Created once per view by the constructor through CreateParts_simple, only in the
        /// DordarioMenu, AdjustHand and BtOnGuidance branches, and always before the body is
        /// attached. Its FaceBaseLayer category makes it 164 across.
        /// </summary>
        private static readonly wParts mParts_Face_BaseLayer = new WPartsQXSQ9(PartsCate.FaceBaseLayer)
            { ResId = PartsId.L2_w_base };

        /// <summary>
        /// Default date wheel, the only entry mFace_DateWheel starts with. In DordarioMenu one
        /// image of it is created and put under CAL_DAY in all five menu hand maps, so the date
        /// wheel turns the same way in every menu sub-mode.
        /// </summary>
        private static readonly wParts mParts_Face_DateWheel = new WPartsQXSQ9(PartsCate.Face)
            { ResId = PartsId.L3_w_datewheel };
        /// <summary>
        /// White date wheel. InitWatchParts uses it for the AdjustHand_Select and
        /// AdjustHand_Execute_Hand4 steps; the other three alignment steps take the half variant
        /// below.
        /// </summary>
        private static readonly wParts mParts_Face_DateWheel_White = new WPartsQXSQ9(PartsCate.Face)
            { ResId = PartsId.L3_w_datewheel_white };
        /// <summary>
        /// The _Half variants reuse the normal image at 0.5 opacity, so they need no resource of
        /// their own.
        /// </summary>
        private static readonly wParts mParts_Face_DateWheel_Half = new WPartsQXSQ9(PartsCate.Face)
            { ResId = PartsId.L3_w_datewheel, Opacity = 0.5 };

		/// <summary>
		/// Black dial layer. It comes first in both mojiban lists (Default and AdjustHand), so it
		/// is created before the dial and drawn under it. It has no half variant, which keeps it at
		/// full opacity while the dial above it is dimmed.
		/// </summary>
		private static readonly wParts mParts_Face_Timepiece_Black = new WPartsQXSQ9(PartsCate.Face)
			{ ResId = PartsId.L5_w_mojiban_black };
        /// <summary>
        /// Dial used by the Default mojiban list. AdjustHand replaces it with
        /// mParts_Face_Timepiece_Half, which has the same ResId at 0.5 opacity.
        /// </summary>
        private static readonly wParts mParts_Face_Timepiece = new WPartsQXSQ9(PartsCate.Face)
            { ResId = PartsId.L6_w_mojiban };
        private static readonly wParts mParts_Face_Timepiece_Half = new WPartsQXSQ9(PartsCate.Face)
            { ResId = PartsId.L6_w_mojiban, Opacity = 0.5 };
        /// <summary>
        /// World time window base. Its White, Red and Half variants differ only in ResId or
        /// Opacity, so all four share the 80-wide box centered at (0, 36.5) that the
        /// WorldTimeWindow category sets.
        /// </summary>
        private static readonly wParts mParts_Win_WTBase = new WPartsQXSQ9(PartsCate.WorldTimeWindow)
			{ ResId = PartsId.L8_w_base_wt };
        private static readonly wParts mParts_Win_WTBase_White = new WPartsQXSQ9(PartsCate.WorldTimeWindow)
            { ResId = PartsId.L8_w_base_wt_white };
        /// <summary>
        /// Red variant, used only by DordarioMenu_WorldTimeTop, the same sub-mode that gets the red
        /// world time hour, minute and 24h hands.
        /// </summary>
        private static readonly wParts mParts_Win_WTBase_Red = new WPartsQXSQ9(PartsCate.WorldTimeWindow)
            { ResId = PartsId.L8_w_base_wt_red };
        private static readonly wParts mParts_Win_WTBase_Half = new WPartsQXSQ9(PartsCate.WorldTimeWindow)
            { ResId = PartsId.L8_w_base_wt, Opacity = 0.5 };
        /// <summary>
        /// Function window base. It is the Default for every mode; in AdjustHand it is white only
        /// in the Hand2 step and half in the other four steps.
        /// </summary>
        private static readonly wParts mParts_Face_FuncBase = new WPartsQXSQ9(PartsCate.FunctionWindow)
            { ResId = PartsId.L8_w_base_mode };
        private static readonly wParts mParts_Face_FuncBase_White = new WPartsQXSQ9(PartsCate.FunctionWindow)
            { ResId = PartsId.L8_w_base_mode_white };
        private static readonly wParts mParts_Face_FuncBase_Half = new WPartsQXSQ9(PartsCate.FunctionWindow)
            { ResId = PartsId.L8_w_base_mode, Opacity = 0.5 };
		/// <summary>
		/// Both marker parts use the TokijiLayer category, so each is 174 across and centered.
		/// Every marker list built in this file puts a Funme part first and a Tokiji part second,
		/// so the Funme image is always created first.
		/// </summary>
		private static readonly wParts mParts_Face_Funme_Inactive = new WPartsQXSQ9(PartsCate.TokijiLayer)
			{ ResId = PartsId.L9_w_hour_minute };
        private static readonly wParts mParts_Face_Funme_White = new WPartsQXSQ9(PartsCate.TokijiLayer)
            { ResId = PartsId.L9_w_hour_minute_white };
        private static readonly wParts mParts_Face_Funme_Half = new WPartsQXSQ9(PartsCate.TokijiLayer)
            { ResId = PartsId.L9_w_hour_minute, Opacity = 0.5 };
		private static readonly wParts mParts_Face_Tokiji_Inactive = new WPartsQXSQ9(PartsCate.TokijiLayer)
			{ ResId = PartsId.L9_w_tokiji };
        private static readonly wParts mParts_Face_Tokiji_White = new WPartsQXSQ9(PartsCate.TokijiLayer)
            { ResId = PartsId.L9_w_tokiji_white };
        private static readonly wParts mParts_Face_Tokiji_Half = new WPartsQXSQ9(PartsCate.TokijiLayer)
            { ResId = PartsId.L9_w_tokiji, Opacity = 0.5 };
		/// <summary>
		/// World time hour hand for Default. Each world time hand part (hour, minute, 24h) has
		/// normal, white, red and half versions, and InitWatchParts picks one of them per sub-mode.
		/// </summary>
		private static readonly wParts mParts_Hand_WorldTimeHour12 = new WPartsQXSQ9(PartsCate.WorldTimeHands)
			{ ResId = PartsId.L10_w_hand_wt_h };
        private static readonly wParts mParts_Hand_WorldTimeHour12_White = new WPartsQXSQ9(PartsCate.WorldTimeHands)
            { ResId = PartsId.L10_w_hand_wt_h_white };
        private static readonly wParts mParts_Hand_WorldTimeHour12_Red = new WPartsQXSQ9(PartsCate.WorldTimeHands)
            { ResId = PartsId.L10_w_hand_wt_h_red };
        private static readonly wParts mParts_Hand_WorldTimeHour12_Half = new WPartsQXSQ9(PartsCate.WorldTimeHands)
            { ResId = PartsId.L10_w_hand_wt_h, Opacity = 0.5 };
		private static readonly wParts mParts_Hand_WorldTimeMinute = new WPartsQXSQ9(PartsCate.WorldTimeHands)
			{ ResId = PartsId.L11_w_hand_wt_m };
        private static readonly wParts mParts_Hand_WorldTimeMinute_White = new WPartsQXSQ9(PartsCate.WorldTimeHands)
            { ResId = PartsId.L11_w_hand_wt_m_white };
        private static readonly wParts mParts_Hand_WorldTimeMinute_Red = new WPartsQXSQ9(PartsCate.WorldTimeHands)
            { ResId = PartsId.L11_w_hand_wt_m_red };
        private static readonly wParts mParts_Hand_WorldTimeMinute_Half = new WPartsQXSQ9(PartsCate.WorldTimeHands)
            { ResId = PartsId.L11_w_hand_wt_m, Opacity = 0.5 };
		/// <summary>
		/// The hand maps file this part's images under HOUR3, and AdJustHandsWorldTime gives HOUR3
		/// the 24-hour angle, so one turn of this hand takes a full day while the hour hand beside
		/// it turns twice.
		/// </summary>
		private static readonly wParts mParts_Hand_WorldTimeAP = new WPartsQXSQ9(PartsCate.WorldTime24hHand)
			{ ResId = PartsId.L12_w_hand_ap };
        private static readonly wParts mParts_Hand_WorldTimeAP_White = new WPartsQXSQ9(PartsCate.WorldTime24hHand)
            { ResId = PartsId.L12_w_hand_ap_white };
        private static readonly wParts mParts_Hand_WorldTimeAP_Red = new WPartsQXSQ9(PartsCate.WorldTime24hHand)
            { ResId = PartsId.L12_w_hand_ap_red };
        private static readonly wParts mParts_Hand_WorldTimeAP_Half = new WPartsQXSQ9(PartsCate.WorldTime24hHand)
            { ResId = PartsId.L12_w_hand_ap, Opacity = 0.5 };
        /// <summary>
        /// The hand maps put this part's images under CAL_WEEKDAY, so the weekday angle from
        /// GetCalendarAngle, AdjustWeek or the fixed 312 pose in ChangeAdjustHandMode turns this
        /// function hand inside the function window.
        /// </summary>
        private static readonly wParts mParts_Hand_FuncHand = new WPartsQXSQ9(PartsCate.FunctionHand)
			{ ResId = PartsId.L13_w_hand_func };
        private static readonly wParts mParts_Hand_FuncHand_White = new WPartsQXSQ9(PartsCate.FunctionHand)
            { ResId = PartsId.L13_w_hand_func_white };
        private static readonly wParts mParts_Hand_FuncHand_Red = new WPartsQXSQ9(PartsCate.FunctionHand)
            { ResId = PartsId.L13_w_hand_func_red };
        private static readonly wParts mParts_Hand_FuncHand_Half = new WPartsQXSQ9(PartsCate.FunctionHand)
            { ResId = PartsId.L13_w_hand_func, Opacity = 0.5 };
		/// <summary>
		/// Home time parts are all 140 across and centered on the dial; hour, minute and second
		/// differ only in ResId. Their white versions are the ones used by the menu sub-modes,
		/// BtOnGuidance and two of the alignment steps.
		/// </summary>
		private static readonly wParts mParts_Hand_HomeTimeHour12 = new WPartsQXSQ9(PartsCate.HomeTimeHands)
			{ ResId = PartsId.L18_w_hand_main_h };
        private static readonly wParts mParts_Hand_HomeTimeHour12_White = new WPartsQXSQ9(PartsCate.HomeTimeHands)
            { ResId = PartsId.L18_w_hand_main_h_white };
        private static readonly wParts mParts_Hand_HomeTimeHour12_Red = new WPartsQXSQ9(PartsCate.HomeTimeHands)
            { ResId = PartsId.L18_w_hand_main_h_red };
        private static readonly wParts mParts_Hand_HomeTimeHour12_Half = new WPartsQXSQ9(PartsCate.HomeTimeHands)
            { ResId = PartsId.L18_w_hand_main_h, Opacity = 0.5 };
		private static readonly wParts mParts_Hand_HomeTimeMinute = new WPartsQXSQ9(PartsCate.HomeTimeHands)
			{ ResId = PartsId.L19_w_hand_main_m };
        private static readonly wParts mParts_Hand_HomeTimeMinute_White = new WPartsQXSQ9(PartsCate.HomeTimeHands)
            { ResId = PartsId.L19_w_hand_main_m_white };
        private static readonly wParts mParts_Hand_HomeTimeMinute_Red = new WPartsQXSQ9(PartsCate.HomeTimeHands)
            { ResId = PartsId.L19_w_hand_main_m_red };
        private static readonly wParts mParts_Hand_HomeTimeMinute_Half = new WPartsQXSQ9(PartsCate.HomeTimeHands)
            { ResId = PartsId.L19_w_hand_main_m, Opacity = 0.5 };
		/// <summary>
		/// Connection mark drawn at dial size. It is shown only in the preconnect menu and the
		/// Bluetooth guide.
		/// </summary>
		private static readonly wParts mParts_Face_GuideCMark = new WPartsQXSQ9(PartsCate.Face)
			{ ResId = PartsId.L7_w_guide_connect_cmark };
		
		/// <summary>
		/// Registered as SECOND1 in every hand map built here and turned to SecondAngle by
		/// AdJustHandsHomeTime. Like the hour and minute hands it has white, red and half variants.
		/// </summary>
		private static readonly wParts mParts_Hand_HomeTimeSecond = new WPartsQXSQ9(PartsCate.HomeTimeHands)
            { ResId = PartsId.L24_w_hand_main_s };
        private static readonly wParts mParts_Hand_HomeTimeSecond_White = new WPartsQXSQ9(PartsCate.HomeTimeHands)
            { ResId = PartsId.L24_w_hand_main_s_white };
        private static readonly wParts mParts_Hand_HomeTimeSecond_Red = new WPartsQXSQ9(PartsCate.HomeTimeHands)
            { ResId = PartsId.L24_w_hand_main_s_red };
        private static readonly wParts mParts_Hand_HomeTimeSecond_Half = new WPartsQXSQ9(PartsCate.HomeTimeHands)
            { ResId = PartsId.L24_w_hand_main_s, Opacity = 0.5 };
		/// <summary>
		/// Button1 is in every button list InitWatchParts builds: the MissionStamp menu sub-mode,
		/// all four guide categories and GuideDetail_TimeRecept. Every GuideButton part fills the
		/// same 250 by 170 box at the dial center.
		/// </summary>
		private static readonly wParts mParts_Body_Button1 = new WPartsQXSQ9(PartsCate.GuideButton)
			{ ResId = PartsId.L28_w_guide_btns1 };
		/// <summary>
		/// Used by the WorldTime, StopWatch, Timer and Alarm guide categories, and by no menu
		/// sub-mode.
		/// </summary>
		private static readonly wParts mParts_Body_Button3 = new WPartsQXSQ9(PartsCate.GuideButton)
			{ ResId = PartsId.L26_w_guide_btns3 };
		/// <summary>
		/// Used by the WorldTime, StopWatch and Timer guide categories and by
		/// GuideDetail_TimeRecept; the Alarm list leaves it out.
		/// </summary>
		private static readonly wParts mParts_Body_Button4 = new WPartsQXSQ9(PartsCate.GuideButton)
			{ ResId = PartsId.L25_w_guide_btns4 };
		/// <summary>
		/// Button A is a WatchOutSide part, placed from the top origin rather than from the dial
		/// center.
		/// </summary>
		private static readonly wParts mParts_Body_ButtonA = new WPartsQXSQ9(PartsCate.WatchOutSide)
			{ ResId = PartsId.L25_w_guide_btnsa };

		#endregion

		#region "mode change angle list" - 

		// TimeZone調整モードでのLowerベゼル目盛り早送り対象針
		private static readonly List<DORDARIO_Lib.HandType> mHandTypes = new List<DORDARIO_Lib.HandType>{ DORDARIO_Lib.HandType.SECOND1, 
			DORDARIO_Lib.HandType.MINUTE1, DORDARIO_Lib.HandType.HOUR1, DORDARIO_Lib.HandType.MINUTE2, DORDARIO_Lib.HandType.HOUR2,
            DORDARIO_Lib.HandType.HOUR3, DORDARIO_Lib.HandType.CAL_WEEKDAY };

        // HandType of hand which flush at Time Zone Adjust mode
        private static readonly List<DORDARIO_Lib.HandType> mFlashHandTypes = new List<DORDARIO_Lib.HandType>{ 
            DORDARIO_Lib.HandType.SECOND1, DORDARIO_Lib.HandType.MINUTE1, DORDARIO_Lib.HandType.HOUR1, 
            DORDARIO_Lib.HandType.MINUTE2, DORDARIO_Lib.HandType.HOUR2,
            DORDARIO_Lib.HandType.HOUR3 };

		#endregion

        /// <summary>
        /// WatchView constructor
        /// </summary>
        /// <param name="aWatchMode"></param>
        public WatchViewQXSQ9(WatchMode aWatchMode)
        {
            // The table must exist before InitWatchModelResources adds to it. Each Add there
            // throws on a duplicate PartsId.
            mPartsResources = new Dictionary<PartsId, string>();
            // All resource names are registered before any image is requested; the first
            // GetImageSource and Create... calls come later in this constructor.
            InitWatchModelResources();

            // calculate real size
            //
            switch(aWatchMode)
            {
            // For these sub-mode values the constructor registers resources and stops.
            // mCurrentWatchMode, mModeChangeHandSetMap and the mode tables are left untouched, and
            // no body or layer is created, so the Change...Mode methods compare against whatever
            // mCurrentWatchMode already holds.
            case WatchView.WatchMode.DordarioMenu_GuideTop_Preconnect:
            case WatchView.WatchMode.DordarioMenu_GuideTop_Postconnect:
            case WatchView.WatchMode.DordarioMenu_MissionStamp:
            case WatchView.WatchMode.DordarioMenu_ActivityTop:
            case WatchView.WatchMode.DordarioMenu_StatusTop:
            case WatchView.WatchMode.DordarioMenu_DivingLogTop:
            case WatchView.WatchMode.DordarioMenu_WorldTimeTop:
            case WatchView.WatchMode.DordarioMenu_TimeAndPlace:
            case WatchView.WatchMode.DordarioMenu_CountdownAlarm:
            case WatchView.WatchMode.DordarioMenu_Utility:
            case WatchView.WatchMode.AdjustHand_Select:
            case WatchView.WatchMode.AdjustHand_Execute_Hand1:
            case WatchView.WatchMode.AdjustHand_Execute_Hand1_2:
            case WatchView.WatchMode.AdjustHand_Execute_Hand1_2_3_6:
            case WatchView.WatchMode.AdjustHand_Execute_Hand1_3_5:
            case WatchView.WatchMode.AdjustHand_Execute_Hand2:
            case WatchView.WatchMode.AdjustHand_Execute_Hand2_3_4_6:
            case WatchView.WatchMode.AdjustHand_Execute_Hand2_3_4_7:
            case WatchView.WatchMode.AdjustHand_Execute_Hand2_4:
            case WatchView.WatchMode.AdjustHand_Execute_Hand3:
            case WatchView.WatchMode.AdjustHand_Execute_Hand4:
            case WatchView.WatchMode.AdjustHand_Execute_Hand5:
            case WatchView.WatchMode.AdjustHand_Execute_Hand5_7_8:
            case WatchView.WatchMode.AdjustHand_Execute_Hand6:
            case WatchView.WatchMode.AdjustHand_Execute_Hand6_7_8:
            case WatchView.WatchMode.AdjustHand_Execute_Hand6_8_10:
            case WatchView.WatchMode.AdjustHand_Execute_Hand9:
            case WatchView.WatchMode.GuideCate_WorldTime:
            case WatchView.WatchMode.GuideCate_StopWatch:
            case WatchView.WatchMode.GuideCate_Timer:
            case WatchView.WatchMode.GuideCate_Alarm:
            case WatchView.WatchMode.GuideCate_DataRecall:
            case WatchView.WatchMode.GuideCate_WatchMode:
                // calculate afterwards
                break;
            // Only the top-level modes (CasioMenu, AdjustHand, GuideCategory, BtOnGuidance and
            // others) build the view.
            default:
        		// Stored before InitWatchParts and the Init... calls run. ChangeDordarioMenuMode,
        		// ChangeAdjustHandMode and ChangeGuideCategory compare their check against this
        		// value and return early on any other mode.
        		mCurrentWatchMode = aWatchMode;

                // Created before Init..., which adds one hand map per sub-mode to it.
                mModeChangeHandSetMap = new Dictionary
                    <WatchMode, Dictionary<DORDARIO_Lib.HandType, BraroVex.DordarioImage>>();

            	// Fills the per-mode part tables before any layer is created, because the Init...
            	// methods look parts up by mode in those tables.
            	InitWatchParts(mCurrentWatchMode);

            	// watch configuration
                switch (mCurrentWatchMode)
                {
                    // DordarioMenu, AdjustHand and BtOnGuidance all build on mParts_Body_Bg with
                    // the base layer under the dial; GuideCategory and the inner default use the
                    // guide background and skip the base layer.
                    case WatchView.WatchMode.DordarioMenu:
                        mWatchBody = new BraroVex.DordarioImage
                            { Source = (Xamarin.Forms.ImageSource)GetImageSource(mParts_Body_Bg), Opacity = mParts_Body_Bg.Opacity };
                        // Base layer is created before the body is attached and the layers are
                        // stacked. The same order is used in the branches below.
                        CreateParts_simple(mParts_Face_BaseLayer);
                        AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                        // Builds the menu layers and registers five hand maps, one for each menu
                        // sub-mode that has images.
                        InitWatch_forDordarioMenu();
                        break;
                    case WatchView.WatchMode.AdjustHand:
                        // In hand-alignment mode the body is drawn at half opacity, whatever the
                        // part's own Opacity.
                        mWatchBody = new BraroVex.DordarioImage
                            { Source = (Xamarin.Forms.ImageSource)GetImageSource(mParts_Body_Bg), Opacity = 0.5 };
                        CreateParts_simple(mParts_Face_BaseLayer);
                        AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                        InitWatch_forAdjustHand();
                        break;
                    // Guide categories get only button overlays on the guide background. No dial
                    // layers or hands are created and no hand map is added, so hand lookups in
                    // this view find no map.
                    case WatchView.WatchMode.GuideCategory:
                        mWatchBody = new BraroVex.DordarioImage
                            { Source = (Xamarin.Forms.ImageSource)GetImageSource(mParts_Body_Guide) };
                        AddChildrenOrigin(mParts_Body_Guide, mWatchBody);
                        InitWatch_forGuideCategory();
                        break;
                    case WatchView.WatchMode.BtOnGuidance:
                        mWatchBody = new BraroVex.DordarioImage
                            { Source = (Xamarin.Forms.ImageSource)GetImageSource(mParts_Body_Bg), Opacity = mParts_Body_Bg.Opacity };
                        CreateParts_simple(mParts_Face_BaseLayer);
                        AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                        InitWatch_forBlutoothOn();
                        break;
                    // Any other top-level mode lands here. Example: for GuideDetail_TimeRecept,
                    // InitWatchParts adds a Button1 plus Button4 list, and InitWatch then creates
                    // those two buttons on the guide background.
                    default:
                        mWatchBody = new BraroVex.DordarioImage
                            { Source = (Xamarin.Forms.ImageSource)GetImageSource(mParts_Body_Guide) };
                        AddChildrenOrigin(mParts_Body_Guide, mWatchBody);
                        InitWatch(mCurrentWatchMode);
                        break;
                }

				// add children relative to mWatchBody
				//
				// zoom affect
				// FlashLayer Size
				//
				AddChildrenRelativeWatchBodyForFlashLayer();
                	// Ends the outer default section; the nested switch above has its own breaks.
                	break;
            }
        }

        #region " AdJustHands xxxTime "

        // home time 
        protected override void AdJustHandsHomeTime(DateTime aDateTime)
        {
            // Hands are looked up through the Default display mode map. If it is null, nothing
            // moves and the stored home time is not updated.
            Dictionary<DORDARIO_Lib.HandType, BraroVex.DordarioImage> _handMap = GetHandMap(GetWatchDisplayMode(WatchMode.Default));

            if (_handMap != null)
            {
                mHomeCityDateTime = aDateTime;      // ok

                // calc angles
                HandAngles _haHomeTime = new HandAngles(aDateTime);                 // ok
                // The date wheel follows the day of the month and the weekday hand follows
                // GetCalendarAngle, for example Sunday at 312.
                double _dateWheelAngle = GetDateWheelAngle(aDateTime.Day);
                // Example: a Wednesday is DayOfWeek 3, so the weekday hand goes to 312 − 3 × 12 =
                // 276.
                double _calendarAngle = GetCalendarAngle(aDateTime.DayOfWeek);

                // HOUR1, MINUTE1 and SECOND1 are the home time hands. The world time keys HOUR2,
                // MINUTE2 and HOUR3 are left as they are, for AdJustHandsWorldTime to set.
                ChangeImageAngle(_handMap, DORDARIO_Lib.HandType.HOUR1, _haHomeTime.Hour12Angle); // ok
                ChangeImageAngle(_handMap, DORDARIO_Lib.HandType.MINUTE1, _haHomeTime.MinuteAngle);// ok
                ChangeImageAngle(_handMap, DORDARIO_Lib.HandType.SECOND1, _haHomeTime.SecondAngle);// ok
                // CAL_DAY turns the date wheel image and CAL_WEEKDAY the function hand image,
                // because that is how every Init... method fills the hand maps.
                ChangeImageAngle(_handMap, DORDARIO_Lib.HandType.CAL_DAY, _dateWheelAngle);// ok
                ChangeImageAngle(_handMap, DORDARIO_Lib.HandType.CAL_WEEKDAY, _calendarAngle);
            }
        }

        // world time
        protected override void AdJustHandsWorldTime(DateTime aDateTime)
        {
            // Same lookup as the home time method. A null map skips every update, so
            // mWorldCityDateTime keeps its previous value.
            Dictionary<DORDARIO_Lib.HandType, BraroVex.DordarioImage> _handMap = GetHandMap(GetWatchDisplayMode(WatchMode.Default));

            if (_handMap != null)
            {
                mWorldCityDateTime = aDateTime;

                // calc angles
                HandAngles _haWorldTime = new HandAngles(aDateTime);

                // The 24h hand (HOUR3) takes the 24-hour angle. The other world time hands use
                // 12-hour and minute angles.
                ChangeImageAngle(_handMap, DORDARIO_Lib.HandType.HOUR3, _haWorldTime.Hour24Angle);
                // HOUR2 and MINUTE2 are the world time hour and minute images, both centered on
                // the world time window; the date wheel and weekday hand are not touched by this
                // method.
                ChangeImageAngle(_handMap, DORDARIO_Lib.HandType.HOUR2, _haWorldTime.Hour12Angle);
                ChangeImageAngle(_handMap, DORDARIO_Lib.HandType.MINUTE2, _haWorldTime.MinuteAngle);
            }
        }

        /// <summary>
        /// Sets the weekday hand to a raw angle without converting a day. A null map makes this do
        /// nothing.
        /// </summary>
        internal override void AdjustWeek(double aAngle)
        {
            Dictionary<DORDARIO_Lib.HandType, BraroVex.DordarioImage> _handMap = GetHandMap(GetWatchDisplayMode(WatchMode.Default));
            if (_handMap != null)
            {
                // Only CAL_WEEKDAY moves; the date wheel and all six time hands keep their angles,
                // unlike in AdJustHandsHomeTime, which sets the weekday together with the others.
                ChangeImageAngle(_handMap, DORDARIO_Lib.HandType.CAL_WEEKDAY, aAngle);
            }
        }


        #endregion

        #region "ChangeWatchDisplayMode"

        internal override void ChangeDordarioMenuMode(WatchMode aWatchMode)
        {
            // Menu display changes apply only to a view built in CasioMenu mode. Any other view
            // ignores them.
            if (mCurrentWatchMode != WatchView.WatchMode.DordarioMenu)
            {
                return;
            }

            DORDARIO_Lib.Log.Debug("", "WatchViewQXSQ9.ChangeCasioMenuMode({0})", 
                new object[] { aWatchMode });

            // calcurate counter rotation angle
            //
            mCurrentWatchDisplayMode = aWatchMode;

            // DimAlpha
            ChangePartsVisibleProperty(aWatchMode);

            // remove map FAU
            mWatchModeFrom = WatchMode.Default;
            mWatchModeTo = WatchMode.Default;
            // Clear empties the dictionary object itself before the field is dropped, so any other
            // reference to the same map also sees it empty. Setting the field to null then marks
            // that no map is held; both maps are handled the same way.
            if (mImageMapFrom != null)
            {
                mImageMapFrom.Clear();
                mImageMapFrom = null;
            }
            if (mImageMapTo != null)
            {
                mImageMapTo.Clear();
                mImageMapTo = null;
            }
        }

        internal override void ChangeAdjustHandMode(WatchMode aWatchMode)
        {
            // check - should be AdjustHand Mode
            //
            if (mCurrentWatchMode != WatchView.WatchMode.AdjustHand)
            {
                return;
            }

            DORDARIO_Lib.Log.Debug("", "WatchViewQXSQ9.ChangeAdjustHandMode({0})", new object[] { aWatchMode });

            // calcurate counter rotation angle
            //
            mCurrentWatchDisplayMode = aWatchMode;

            // calcurate HomeTime angles at first
            Dictionary<DORDARIO_Lib.HandType, BraroVex.DordarioImage> _handMap = GetHandMap(GetWatchDisplayMode(WatchMode.Default));

            // These angles are fixed poses for alignment and don't depend on the current time.
            HandAnglesQXSQ9 _haHomeTime = new HandAnglesQXSQ9(HandAngles.HWType.HomeTime);
            HandAnglesQXSQ9 _haWorldTime = new HandAnglesQXSQ9(HandAngles.HWType.WorldTime);
            // Each hand-alignment step leaves one group of hands untouched, so the user still sees
            // where it points. Hand1_3_5 skips home time, Hand2 skips the weekday hand, Hand4
            // skips the date wheel, and Hand6_7_8 skips world time.
            switch(mCurrentWatchDisplayMode)
            {
                // Each skipped group is the group InitWatchParts draws in white for that step:
                // home hands in Hand1_3_5, the function hand in Hand2, the date wheel in Hand4 and
                // world time in Hand6_7_8. Changing one table without the other breaks that
                // pairing.
                case WatchMode.AdjustHand_Execute_Hand1_3_5:

                    AdjustHandAnglesWorldTime(_handMap, _haWorldTime);
                    // Fixed reference pose for alignment: the date wheel at day 5 and the weekday
                    // hand at 312, which is GetCalendarAngle(Sunday).
                    ChangeImageAngle(_handMap, DORDARIO_Lib.HandType.CAL_DAY, GetDateWheelAngle(5));
                    ChangeImageAngle(_handMap, DORDARIO_Lib.HandType.CAL_WEEKDAY, 312.0);

                    break;
                case WatchMode.AdjustHand_Execute_Hand2:

                    AdjustHandAnglesHomeTime(_handMap, _haHomeTime);
                    AdjustHandAnglesWorldTime(_handMap, _haWorldTime);
                    ChangeImageAngle(_handMap, DORDARIO_Lib.HandType.CAL_DAY, GetDateWheelAngle(5));

                    break;
                case WatchMode.AdjustHand_Execute_Hand4:

                    AdjustHandAnglesHomeTime(_handMap, _haHomeTime);
                    AdjustHandAnglesWorldTime(_handMap, _haWorldTime);
                    ChangeImageAngle(_handMap, DORDARIO_Lib.HandType.CAL_WEEKDAY, 312.0);

                    break;
                case WatchMode.AdjustHand_Execute_Hand6_7_8:

                    AdjustHandAnglesHomeTime(_handMap, _haHomeTime);
                    ChangeImageAngle(_handMap, DORDARIO_Lib.HandType.CAL_DAY, GetDateWheelAngle(5));
                    ChangeImageAngle(_handMap, DORDARIO_Lib.HandType.CAL_WEEKDAY, 312.0);

                    break;
                // AdjustHand_Select and any other sub-mode get the full pose: home and world time
                // hands, the date wheel at day 5 and the weekday hand at 312. Angles are set in
                // every branch before the visibility change that ends this method.
                default:
                    AdjustHandAnglesHomeTime(_handMap, _haHomeTime);
                    AdjustHandAnglesWorldTime(_handMap, _haWorldTime);
                    ChangeImageAngle(_handMap, DORDARIO_Lib.HandType.CAL_DAY, GetDateWheelAngle(5));
                    ChangeImageAngle(_handMap, DORDARIO_Lib.HandType.CAL_WEEKDAY, 312.0);
                    break;
            }

            // DimAlpha
            ChangePartsVisiblePropertyWOOpacity(mCurrentWatchDisplayMode);
        }

        internal override void ChangeGuideCategory(WatchMode aWatchMode)
        {
            // Only a view built in GuideCategory mode reacts to this call.
            if (mCurrentWatchMode != WatchView.WatchMode.GuideCategory)
            {
                return;
            }

            DORDARIO_Lib.Log.Debug("", "WatchViewQXSQ9.ChangeGuideCategory({0})", new object[] { aWatchMode });

            // No angles are set here. Guide categories have only button images, so changing the
            // display mode changes which buttons are visible and nothing else.
            mCurrentWatchDisplayMode = aWatchMode;

            ChangePartsVisibleProperty(mCurrentWatchDisplayMode);
        }

        #endregion

        #region "Init"
        /// <param name="aWatchMode">A value of WatchMode</param>
        protected override void InitWatch(WatchMode aWatchMode)
        {
            // Default path: only body buttons for the mode are created, on the guide background.
            mCurrentWatchDisplayMode = aWatchMode;

            // Body
            CreatePartsFromList(aWatchMode, mBody_Buttons);
        }

        /// <summary>
        /// Layers are created bottom to top: date wheel, dial, effect, window bases, markers, then
        /// hands. Reordering these calls changes which image draws on top.
        /// </summary>
        protected override void InitWatch_forDordarioMenu()
        {
            // A new image-list map is made each time the menu is built. Calls ending in
            // SetModChgLst pass a menu sub-mode; CreateParts and CreatePartsFromList pass
            // DordarioMenu itself for layers that are shared by every sub-mode.
            mModeChangeImageListMap = new Dictionary
                <WatchMode, List<BraroVex.DordarioImage>>();

            // temporally
            BraroVex.DordarioImage _image1A = CreateParts(WatchMode.DordarioMenu, mFace_DateWheel);


            // The dial pair, like the function window base below, is created once for the whole
            // menu rather than per sub-mode, so every menu sub-mode shows the same images for
            // them.
            CreatePartsFromList(WatchMode.DordarioMenu, mFace_MojibanLayer);

            // mFace_EffectLayer has no Default entry; for the menu it holds only the
            // GuideTop_Preconnect entry (the connection mark) that InitWatchParts adds.
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_EffectLayer);
            
            // One world time window image per listed sub-mode, five in all. Of these sub-modes
            // only WorldTimeTop has its own entry in mFace_WTBaseLayer, the red base.
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mFace_WTBaseLayer);

            CreateParts(WatchMode.DordarioMenu, mFace_FuncBaseLayer);

            // Four of these five sub-modes map to the one shared list of Funme_Inactive and
            // Tokiji_White from InitWatchParts; DordarioMenu_Utility has no entry of its own in
            // mFace_TokijiLayer.
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_TokijiLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_TokijiLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mFace_TokijiLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mFace_TokijiLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_Utility, mFace_TokijiLayer);


            // Each hand gets five images, one per sub-mode in the order Preconnect, Postconnect,
            // MissionStamp, WorldTimeTop, Utility; the letters A to E in the variable names follow
            // that order and decide which hand map below takes each image.
            BraroVex.DordarioImage _image2A = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_WorldTimeHour12);
            BraroVex.DordarioImage _image2B = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_WorldTimeHour12);
            BraroVex.DordarioImage _image2C = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mHand_WorldTimeHour12);
            BraroVex.DordarioImage _image2D = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_WorldTimeHour12);
            BraroVex.DordarioImage _image2E = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_WorldTimeHour12);

            BraroVex.DordarioImage _image3A = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_WorldTimeMinute);
            BraroVex.DordarioImage _image3B = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_WorldTimeMinute);
            BraroVex.DordarioImage _image3C = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mHand_WorldTimeMinute);
            BraroVex.DordarioImage _image3D = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_WorldTimeMinute);
            BraroVex.DordarioImage _image3E = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_WorldTimeMinute);

            // In WorldTimeTop the hour, minute and 24h hands resolve to their red variants,
            // matching the red window base created above.
            BraroVex.DordarioImage _image4A = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_WorldTimeAP);
            BraroVex.DordarioImage _image4B = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_WorldTimeAP);
            BraroVex.DordarioImage _image4C = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mHand_WorldTimeAP);
            BraroVex.DordarioImage _image4D = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_WorldTimeAP);
            BraroVex.DordarioImage _image4E = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_WorldTimeAP);

            // A single function hand image for the whole menu. Every map below uses it as
            // CAL_WEEKDAY.
            BraroVex.DordarioImage _image5A = CreateParts(WatchMode.DordarioMenu, mHand_Function1);



            // The home time hands resolve to white variants in Preconnect, Postconnect,
            // MissionStamp and WorldTimeTop; the tables hold no Utility entry for them.
            BraroVex.DordarioImage _image7A = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeHour12);
            BraroVex.DordarioImage _image7B = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeHour12);
            BraroVex.DordarioImage _image7C = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mHand_HomeTimeHour12);
            BraroVex.DordarioImage _image7D = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeHour12);
            BraroVex.DordarioImage _image7E = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_HomeTimeHour12);

            BraroVex.DordarioImage _image8A = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeMinute);
            BraroVex.DordarioImage _image8B = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeMinute);
            BraroVex.DordarioImage _image8C = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mHand_HomeTimeMinute);
            BraroVex.DordarioImage _image8D = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeMinute);
            BraroVex.DordarioImage _image8E = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_HomeTimeMinute);


			// Second hands follow the same five-image pattern as the hour and minute hands above.
			BraroVex.DordarioImage _image10A = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeSecond);
			BraroVex.DordarioImage _image10B = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeSecond);
            BraroVex.DordarioImage _image10C = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mHand_HomeTimeSecond);
            BraroVex.DordarioImage _image10D = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeSecond);
            BraroVex.DordarioImage _image10E = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_HomeTimeSecond);

            // Buttons appear only in the MissionStamp sub-mode. Its table entry is added in
            // InitWatchParts.
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mBody_Buttons);

            // Initial HandSet :: GuideTop_PreConnect
            Dictionary<DORDARIO_Lib.HandType, BraroVex.DordarioImage> _handMap
                = new Dictionary<DORDARIO_Lib.HandType, BraroVex.DordarioImage>
                {
                    { DORDARIO_Lib.HandType.CAL_DAY,  _image1A },
                    
                    { DORDARIO_Lib.HandType.HOUR3,   _image4A },
                    { DORDARIO_Lib.HandType.HOUR2,   _image2A },
                    { DORDARIO_Lib.HandType.MINUTE2, _image3A },
                    
                    { DORDARIO_Lib.HandType.CAL_WEEKDAY,  _image5A },

                    { DORDARIO_Lib.HandType.HOUR1,   _image7A },
                    { DORDARIO_Lib.HandType.MINUTE1, _image8A },
                    { DORDARIO_Lib.HandType.SECOND1, _image10A },
                };
            // mModeChangeHandSetMap.Add throws if a sub-mode is registered twice.
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, _handMap);

            // Same eight keys as the Preconnect map. CAL_DAY and CAL_WEEKDAY point to the same two
            // images (_image1A and _image5A) in all five menu maps, so turning either one through
            // any map turns it for every sub-mode.
            Dictionary<DORDARIO_Lib.HandType, BraroVex.DordarioImage> _handMap2
                = new Dictionary<DORDARIO_Lib.HandType, BraroVex.DordarioImage>
                {
                    { DORDARIO_Lib.HandType.CAL_DAY,  _image1A },
                    { DORDARIO_Lib.HandType.HOUR3,   _image4B },
                    { DORDARIO_Lib.HandType.HOUR2,   _image2B },
                    { DORDARIO_Lib.HandType.MINUTE2, _image3B },
                    { DORDARIO_Lib.HandType.CAL_WEEKDAY,  _image5A },

                    { DORDARIO_Lib.HandType.HOUR1,   _image7B },
                    { DORDARIO_Lib.HandType.MINUTE1, _image8B },
                    { DORDARIO_Lib.HandType.SECOND1, _image10B },
                };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, _handMap2);

            // MissionStamp map, built from the C images. MissionStamp is also the only menu
            // sub-mode with a button list.
            Dictionary<DORDARIO_Lib.HandType, BraroVex.DordarioImage> _handMap3
                = new Dictionary<DORDARIO_Lib.HandType, BraroVex.DordarioImage>
                {
                    { DORDARIO_Lib.HandType.CAL_DAY,  _image1A },
                    { DORDARIO_Lib.HandType.HOUR3,   _image4C },
                    { DORDARIO_Lib.HandType.HOUR2,   _image2C },
                    { DORDARIO_Lib.HandType.MINUTE2, _image3C },
                    { DORDARIO_Lib.HandType.CAL_WEEKDAY,  _image5A },

                    { DORDARIO_Lib.HandType.HOUR1,   _image7C },
                    { DORDARIO_Lib.HandType.MINUTE1, _image8C },
                    { DORDARIO_Lib.HandType.SECOND1, _image10C },
                };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_MissionStamp, _handMap3);

            // WorldTimeTop map, built from the D images; its world time entries are the red hand
            // images.
            Dictionary<DORDARIO_Lib.HandType, BraroVex.DordarioImage> _handMap4
                = new Dictionary<DORDARIO_Lib.HandType, BraroVex.DordarioImage>
                {
                    { DORDARIO_Lib.HandType.CAL_DAY,  _image1A },
                    { DORDARIO_Lib.HandType.HOUR3,   _image4D },
                    { DORDARIO_Lib.HandType.HOUR2,   _image2D },
                    { DORDARIO_Lib.HandType.MINUTE2, _image3D },
                    { DORDARIO_Lib.HandType.CAL_WEEKDAY,  _image5A },

                    { DORDARIO_Lib.HandType.HOUR1,   _image7D },
                    { DORDARIO_Lib.HandType.MINUTE1, _image8D },
                    { DORDARIO_Lib.HandType.SECOND1, _image10D },
                };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_WorldTimeTop, _handMap4);

            Dictionary<DORDARIO_Lib.HandType, BraroVex.DordarioImage> _handMap5
                = new Dictionary<DORDARIO_Lib.HandType, BraroVex.DordarioImage>
                {
                    { DORDARIO_Lib.HandType.CAL_DAY,  _image1A },
                    { DORDARIO_Lib.HandType.HOUR3,   _image4E },
                    { DORDARIO_Lib.HandType.HOUR2,   _image2E },
                    { DORDARIO_Lib.HandType.MINUTE2, _image3E },
                    { DORDARIO_Lib.HandType.CAL_WEEKDAY,  _image5A },

                    { DORDARIO_Lib.HandType.HOUR1,   _image7E },
                    { DORDARIO_Lib.HandType.MINUTE1, _image8E },
                    { DORDARIO_Lib.HandType.SECOND1, _image10E },
                };
            // Fifth and last menu map. Menu values the constructor lists, such as
            // DordarioMenu_CountdownAlarm or DordarioMenu_StatusTop, get no map here.
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_Utility, _handMap5);
        }

        /// <summary>
        /// In alignment mode every layer, the date wheel included, gets its own image per sub-mode,
        /// because each step highlights different parts (white, half opacity or normal).
        /// </summary>
        protected override void InitWatch_forAdjustHand()
        {
            // Five alignment steps are built: AdjustHand_Select, Hand1_3_5, Hand2, Hand4 and
            // Hand6_7_8. Every layer except the dial pair gets one image per step, so each step
            // can show its own white or half variants.
            mModeChangeImageListMap = new Dictionary
                <WatchMode, List<BraroVex.DordarioImage>>();

            // to be adjusted by modes
            BraroVex.DordarioImage _image1A = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mFace_DateWheel);
            // Date wheel variants follow InitWatchParts: white for Select and Hand4, half for
            // Hand1_3_5, Hand2 and Hand6_7_8.
            BraroVex.DordarioImage _image1B = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_3_5, mFace_DateWheel);
            BraroVex.DordarioImage _image1C = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2, mFace_DateWheel);
            BraroVex.DordarioImage _image1D = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mFace_DateWheel);
            BraroVex.DordarioImage _image1E = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6_7_8, mFace_DateWheel);

            // The dial pair is created once for the whole mode. Its AdjustHand entry puts the half
            // dial over the full-opacity black layer, so every step shows the same dimmed dial.
            CreatePartsFromList(WatchMode.AdjustHand, mFace_MojibanLayer);

            // World time window base: half in four steps and white only in Hand6_7_8, the step
            // whose world time hands are left unposed.
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mFace_WTBaseLayer);            
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_3_5, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6_7_8, mFace_WTBaseLayer);

            // Function window base: white only in Hand2, half elsewhere, matching the white
            // function hand of that step.
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mFace_FuncBaseLayer);            
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_3_5, mFace_FuncBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2, mFace_FuncBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mFace_FuncBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6_7_8, mFace_FuncBaseLayer);

            // Markers are white in Hand1_3_5 and use the shared half list in the other four steps.
            CreatePartsFromListAndSetModChgLst(WatchMode.AdjustHand_Select, mFace_TokijiLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_3_5, mFace_TokijiLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2, mFace_TokijiLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mFace_TokijiLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6_7_8, mFace_TokijiLayer);


            BraroVex.DordarioImage _image2A = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_WorldTimeHour12);
            BraroVex.DordarioImage _image2B = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_3_5, mHand_WorldTimeHour12);
            BraroVex.DordarioImage _image2C = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2, mHand_WorldTimeHour12);
            BraroVex.DordarioImage _image2D = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_WorldTimeHour12);
            BraroVex.DordarioImage _image2E = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6_7_8, mHand_WorldTimeHour12);

            BraroVex.DordarioImage _image3A = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_WorldTimeMinute);
            BraroVex.DordarioImage _image3B = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_3_5, mHand_WorldTimeMinute);
            BraroVex.DordarioImage _image3C = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2, mHand_WorldTimeMinute);
            BraroVex.DordarioImage _image3D = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_WorldTimeMinute);
            BraroVex.DordarioImage _image3E = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6_7_8, mHand_WorldTimeMinute);

            BraroVex.DordarioImage _image4A = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_WorldTimeAP);
            BraroVex.DordarioImage _image4B = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_3_5, mHand_WorldTimeAP);
            BraroVex.DordarioImage _image4C = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2, mHand_WorldTimeAP);
            BraroVex.DordarioImage _image4D = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_WorldTimeAP);
            BraroVex.DordarioImage _image4E = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6_7_8, mHand_WorldTimeAP);

            // Unlike the menu, which has one function hand image for every sub-mode, each
            // alignment step gets its own function hand image (_image5A to _image5E).
            BraroVex.DordarioImage _image5A = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_Function1);
            BraroVex.DordarioImage _image5B = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_3_5, mHand_Function1);
            BraroVex.DordarioImage _image5C = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2, mHand_Function1);
            BraroVex.DordarioImage _image5D = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_Function1);
            BraroVex.DordarioImage _image5E = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6_7_8, mHand_Function1);

            BraroVex.DordarioImage _image7A = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_HomeTimeHour12);
            BraroVex.DordarioImage _image7B = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_3_5, mHand_HomeTimeHour12);
            BraroVex.DordarioImage _image7C = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2, mHand_HomeTimeHour12);
            BraroVex.DordarioImage _image7D = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_HomeTimeHour12);
            BraroVex.DordarioImage _image7E = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6_7_8, mHand_HomeTimeHour12);

            BraroVex.DordarioImage _image8A = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_HomeTimeMinute);
            BraroVex.DordarioImage _image8B = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_3_5, mHand_HomeTimeMinute);
            BraroVex.DordarioImage _image8C = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2, mHand_HomeTimeMinute);
            BraroVex.DordarioImage _image8D = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_HomeTimeMinute);
            BraroVex.DordarioImage _image8E = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6_7_8, mHand_HomeTimeMinute);

            // 60 sec
			BraroVex.DordarioImage _image10A = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_HomeTimeSecond);
			BraroVex.DordarioImage _image10B = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_3_5, mHand_HomeTimeSecond);
			BraroVex.DordarioImage _image10C = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2, mHand_HomeTimeSecond);
			BraroVex.DordarioImage _image10D = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_HomeTimeSecond);
			BraroVex.DordarioImage _image10E = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6_7_8, mHand_HomeTimeSecond);

            // Initial HandSet :: GuideTop_PreConnect
            Dictionary<DORDARIO_Lib.HandType, BraroVex.DordarioImage> _handMap
                = new Dictionary<DORDARIO_Lib.HandType, BraroVex.DordarioImage>
                {
                    { DORDARIO_Lib.HandType.CAL_DAY,  _image1A }, // ok
                    { DORDARIO_Lib.HandType.HOUR3,   _image4A }, // ok
                    { DORDARIO_Lib.HandType.HOUR2,   _image2A }, // ok
                    { DORDARIO_Lib.HandType.MINUTE2, _image3A }, // ok
                    { DORDARIO_Lib.HandType.CAL_WEEKDAY,  _image5A }, // ok
                    { DORDARIO_Lib.HandType.HOUR1,   _image7A }, // ok
                    { DORDARIO_Lib.HandType.MINUTE1, _image8A }, // ok
                    { DORDARIO_Lib.HandType.SECOND1, _image10A },// ok
                };
            // The Select map holds the A images; the four step maps that follow use B to E, and
            // each map holds only images created for its own step, the date wheel included.
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Select, _handMap);

            Dictionary<DORDARIO_Lib.HandType, BraroVex.DordarioImage> _handMap2
                = new Dictionary<DORDARIO_Lib.HandType, BraroVex.DordarioImage>
                {
                    { DORDARIO_Lib.HandType.CAL_DAY,  _image1B },
                    { DORDARIO_Lib.HandType.HOUR3,   _image4B },
                    { DORDARIO_Lib.HandType.HOUR2,   _image2B },
                    { DORDARIO_Lib.HandType.MINUTE2, _image3B },
                    { DORDARIO_Lib.HandType.CAL_WEEKDAY,  _image5B },
                    { DORDARIO_Lib.HandType.HOUR1,   _image7B },
                    { DORDARIO_Lib.HandType.MINUTE1, _image8B },
                    { DORDARIO_Lib.HandType.SECOND1, _image10B },
                };
            // Hand1_3_5 map. ChangeAdjustHandMode poses everything in it except HOUR1, MINUTE1 and
            // SECOND1.
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand1_3_5, _handMap2);

            Dictionary<DORDARIO_Lib.HandType, BraroVex.DordarioImage> _handMap3
                = new Dictionary<DORDARIO_Lib.HandType, BraroVex.DordarioImage>
                {
                    { DORDARIO_Lib.HandType.CAL_DAY,  _image1C },
                    { DORDARIO_Lib.HandType.HOUR3,   _image4C },
                    { DORDARIO_Lib.HandType.HOUR2,   _image2C },
                    { DORDARIO_Lib.HandType.MINUTE2, _image3C },
                    { DORDARIO_Lib.HandType.CAL_WEEKDAY,  _image5C },
                    { DORDARIO_Lib.HandType.HOUR1,   _image7C },
                    { DORDARIO_Lib.HandType.MINUTE1, _image8C },
                    { DORDARIO_Lib.HandType.SECOND1, _image10C },
                };
            // Hand2 map. ChangeAdjustHandMode leaves its CAL_WEEKDAY image, the white function
            // hand, unposed.
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand2, _handMap3);

            Dictionary<DORDARIO_Lib.HandType, BraroVex.DordarioImage> _handMap4
                = new Dictionary<DORDARIO_Lib.HandType, BraroVex.DordarioImage>
                {
                    { DORDARIO_Lib.HandType.CAL_DAY,  _image1D },
                    { DORDARIO_Lib.HandType.HOUR3,   _image4D },
                    { DORDARIO_Lib.HandType.HOUR2,   _image2D },
                    { DORDARIO_Lib.HandType.MINUTE2, _image3D },
                    { DORDARIO_Lib.HandType.CAL_WEEKDAY,  _image5D },
                    { DORDARIO_Lib.HandType.HOUR1,   _image7D },
                    { DORDARIO_Lib.HandType.MINUTE1, _image8D },
                    { DORDARIO_Lib.HandType.SECOND1, _image10D },
                };
            // Hand4 map. Its CAL_DAY image is the white date wheel, which ChangeAdjustHandMode
            // leaves unposed.
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand4, _handMap4);

            Dictionary<DORDARIO_Lib.HandType, BraroVex.DordarioImage> _handMap6
                = new Dictionary<DORDARIO_Lib.HandType, BraroVex.DordarioImage>
                {
                    { DORDARIO_Lib.HandType.CAL_DAY,  _image1E },
                    { DORDARIO_Lib.HandType.HOUR3,   _image4E },
                    { DORDARIO_Lib.HandType.HOUR2,   _image2E },
                    { DORDARIO_Lib.HandType.MINUTE2, _image3E },
                    { DORDARIO_Lib.HandType.CAL_WEEKDAY,  _image5E },
                    { DORDARIO_Lib.HandType.HOUR1,   _image7E },
                    { DORDARIO_Lib.HandType.MINUTE1, _image8E },
                    { DORDARIO_Lib.HandType.SECOND1, _image10E },
                };
            // Hand6_7_8 map. Its world time images are white and are left unposed in that step.
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand6_7_8, _handMap6);
        }

        /// <summary>
        /// Guide screens show only button overlays. Each category gets its own button list from
        /// InitWatchParts.
        /// </summary>
        protected override void InitWatch_forGuideCategory()
        {
            mModeChangeImageListMap = new Dictionary
                <WatchMode, List<BraroVex.DordarioImage>>();

            // Only these four categories get buttons. GuideCate_DataRecall and
            // GuideCate_WatchMode, listed with them in the constructor, have no entry in
            // mBody_Buttons.
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_WorldTime, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_StopWatch, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Timer, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Alarm, mBody_Buttons);
        }
        /// <summary>
        /// Builds one image per layer and registers a single hand map under BtOnGuidance.
        /// </summary>
        private void InitWatch_forBlutoothOn()
        {
            // temporally
            mCurrentWatchDisplayMode = WatchMode.BtOnGuidance;

            // This mode builds one fixed set of images: no mModeChangeImageListMap is made and no
            // SetModChgLst call is used, and every Create call passes BtOnGuidance.
            BraroVex.DordarioImage _image1 = CreateParts(WatchMode.BtOnGuidance, mFace_DateWheel);

            CreatePartsFromList(WatchMode.BtOnGuidance, mFace_MojibanLayer);

            // mFace_EffectLayer has no Default entry, so the BtOnGuidance entry added in
            // InitWatchParts, the connection mark, is the only one it holds here.
            CreateParts(WatchMode.BtOnGuidance, mFace_EffectLayer);

            CreateParts(WatchMode.BtOnGuidance, mFace_WTBaseLayer);

            CreateParts(WatchMode.BtOnGuidance, mFace_FuncBaseLayer);


            // The marker list for this mode is its own Funme_Inactive plus Tokiji_White list from
            // InitWatchParts, not the one shared by the menu sub-modes.
            CreatePartsFromList(WatchMode.BtOnGuidance, mFace_TokijiLayer);
            BraroVex.DordarioImage _image2 = CreateParts(WatchMode.BtOnGuidance, mHand_WorldTimeHour12);
            BraroVex.DordarioImage _image3 = CreateParts(WatchMode.BtOnGuidance, mHand_WorldTimeMinute);
            BraroVex.DordarioImage _image4 = CreateParts(WatchMode.BtOnGuidance, mHand_WorldTimeAP);

            BraroVex.DordarioImage _image5 = CreateParts(WatchMode.BtOnGuidance, mHand_Function1);

            // Home time hands resolve to their white variants for this mode; world time hands and
            // the function hand have only Default entries in their tables.
            BraroVex.DordarioImage _image7 = CreateParts(WatchMode.BtOnGuidance, mHand_HomeTimeHour12);

            BraroVex.DordarioImage _image8 = CreateParts(WatchMode.BtOnGuidance, mHand_HomeTimeMinute);

            BraroVex.DordarioImage _image10 = CreateParts(WatchMode.BtOnGuidance, mHand_HomeTimeSecond);

            // Initial HandSet :: BtOnGuidance
            Dictionary<DORDARIO_Lib.HandType, BraroVex.DordarioImage> _handMap
                = new Dictionary<DORDARIO_Lib.HandType, BraroVex.DordarioImage>
                {
                    { DORDARIO_Lib.HandType.CAL_DAY,  _image1 },
                    { DORDARIO_Lib.HandType.HOUR3,   _image4 },
                    { DORDARIO_Lib.HandType.HOUR2,   _image2 },
                    { DORDARIO_Lib.HandType.MINUTE2, _image3 },
                    { DORDARIO_Lib.HandType.CAL_WEEKDAY,  _image5 },
                    { DORDARIO_Lib.HandType.HOUR1,   _image7 },
                    { DORDARIO_Lib.HandType.MINUTE1, _image8 },
                    { DORDARIO_Lib.HandType.SECOND1, _image10 },
                };
            // Registered under BtOnGuidance, the same value this method stores in
            // mCurrentWatchDisplayMode, and the only hand map this mode adds.
            mModeChangeHandSetMap.Add(WatchMode.BtOnGuidance, _handMap);
        }

        /// <summary>
        /// Weekday to dial angle: 312 degrees minus 12 per day from Sunday (DayOfWeek 0). Sunday
        /// gives 312, Monday 300, Saturday 240.
        /// </summary>
        internal override double GetCalendarAngle(DayOfWeek aDayOfWeek)
        {
            // The int cast turns the enum into 0..6, so the result stays between 240 and 312 and
            // never wraps past 360.
            return 312 + (int)aDayOfWeek * (-12.0);
        }

        /// <param name="aWatchMode">A value of WatchMode</param>
        protected override void InitWatchParts(WatchMode aWatchMode)
        {
            // Adds entries to the instance tables. Dictionary.Add throws on a duplicate key, so
            // this must run only once per instance, as the constructor does.
            switch (aWatchMode)
            {
            // Menu entries: the connection mark for Preconnect, the red world time set for
            // WorldTimeTop, white markers and white home hands for most sub-modes, and one button
            // list for MissionStamp. Sub-modes with no entry in a table have only its Default
            // entry there.
            case WatchView.WatchMode.DordarioMenu:

                mFace_EffectLayer.Add(WatchView.WatchMode.DordarioMenu_GuideTop_Preconnect,
                    mParts_Face_GuideCMark);

                // The red base is paired with the red hour, minute and 24h hands added below for
                // the same sub-mode.
                mFace_WTBaseLayer.Add(WatchView.WatchMode.DordarioMenu_WorldTimeTop,
                    mParts_Win_WTBase_Red);

				// One list instance is shared by four menu sub-modes, so changing it changes all
				// of them.
				List<wParts> _listTokiji = new List<wParts> { mParts_Face_Funme_Inactive, mParts_Face_Tokiji_White };
				mFace_TokijiLayer.Add(WatchView.WatchMode.DordarioMenu_GuideTop_Preconnect,
	                _listTokiji);
                mFace_TokijiLayer.Add(WatchView.WatchMode.DordarioMenu_GuideTop_Postconnect,
	                _listTokiji);
                mFace_TokijiLayer.Add(WatchView.WatchMode.DordarioMenu_MissionStamp,
	                _listTokiji);
                mFace_TokijiLayer.Add(WatchView.WatchMode.DordarioMenu_WorldTimeTop,
	                _listTokiji);

                // World time top highlights the world time hands and window in red.
                mHand_WorldTimeHour12.Add(WatchView.WatchMode.DordarioMenu_WorldTimeTop,
                    mParts_Hand_WorldTimeHour12_Red);

                mHand_WorldTimeMinute.Add(WatchView.WatchMode.DordarioMenu_WorldTimeTop,
                    mParts_Hand_WorldTimeMinute_Red);

                mHand_WorldTimeAP.Add(WatchView.WatchMode.DordarioMenu_WorldTimeTop,
                    mParts_Hand_WorldTimeAP_Red);

                // The hour hand gets a fifth white entry, for DordarioMenu_CountdownAlarm, that
                // the minute and second tables do not have.
                mHand_HomeTimeHour12.Add(WatchView.WatchMode.DordarioMenu_GuideTop_Preconnect,
                    mParts_Hand_HomeTimeHour12_White);
                mHand_HomeTimeHour12.Add(WatchView.WatchMode.DordarioMenu_GuideTop_Postconnect,
                    mParts_Hand_HomeTimeHour12_White);
                mHand_HomeTimeHour12.Add(WatchView.WatchMode.DordarioMenu_MissionStamp,
                     mParts_Hand_HomeTimeHour12_White);
                mHand_HomeTimeHour12.Add(WatchView.WatchMode.DordarioMenu_WorldTimeTop,
                    mParts_Hand_HomeTimeHour12_White);
                mHand_HomeTimeHour12.Add(WatchView.WatchMode.DordarioMenu_CountdownAlarm,
                    mParts_Hand_HomeTimeHour12_White);

                mHand_HomeTimeMinute.Add(WatchView.WatchMode.DordarioMenu_GuideTop_Preconnect,
                    mParts_Hand_HomeTimeMinute_White);
                mHand_HomeTimeMinute.Add(WatchView.WatchMode.DordarioMenu_GuideTop_Postconnect,
                    mParts_Hand_HomeTimeMinute_White);
                mHand_HomeTimeMinute.Add(WatchView.WatchMode.DordarioMenu_MissionStamp,
                    mParts_Hand_HomeTimeMinute_White);
                mHand_HomeTimeMinute.Add(WatchView.WatchMode.DordarioMenu_WorldTimeTop,
                    mParts_Hand_HomeTimeMinute_White);

                mHand_HomeTimeSecond.Add(WatchView.WatchMode.DordarioMenu_GuideTop_Preconnect,
					 mParts_Hand_HomeTimeSecond_White);
                mHand_HomeTimeSecond.Add(WatchView.WatchMode.DordarioMenu_GuideTop_Postconnect,
					 mParts_Hand_HomeTimeSecond_White);
                mHand_HomeTimeSecond.Add(WatchView.WatchMode.DordarioMenu_MissionStamp,
                     mParts_Hand_HomeTimeSecond_White);
                mHand_HomeTimeSecond.Add(WatchView.WatchMode.DordarioMenu_WorldTimeTop,
                     mParts_Hand_HomeTimeSecond_White);

                // MissionStamp gets a new list holding only Button1; no other menu sub-mode has a
                // button entry.
                mBody_Buttons.Add(WatchView.WatchMode.DordarioMenu_MissionStamp,
                    new List<wParts> { mParts_Body_Button1 });
            	break;

            // BtOnGuidance entries: the connection mark, a new marker list and white home time
            // hands. The date wheel, dial, windows, world time hands and function hand keep their
            // Default parts.
            case WatchView.WatchMode.BtOnGuidance:

                mFace_EffectLayer.Add(WatchView.WatchMode.BtOnGuidance,
                                      mParts_Face_GuideCMark);

                mFace_TokijiLayer.Add(WatchView.WatchMode.BtOnGuidance,
                                      new List<wParts> { mParts_Face_Funme_Inactive, mParts_Face_Tokiji_White });

                mHand_HomeTimeHour12.Add(WatchView.WatchMode.BtOnGuidance,
                                         mParts_Hand_HomeTimeHour12_White);
                mHand_HomeTimeMinute.Add(WatchView.WatchMode.BtOnGuidance,
                                         mParts_Hand_HomeTimeMinute_White);
                mHand_HomeTimeSecond.Add(WatchView.WatchMode.BtOnGuidance,
                                         mParts_Hand_HomeTimeSecond_White);
                break;

            // Alignment entries for the five steps. Example for Hand4: date wheel white, while
            // both window bases, the markers and every hand are half, so the date wheel is the one
            // part that stands out in that step.
            case WatchView.WatchMode.AdjustHand:

                mFace_DateWheel.Add(WatchView.WatchMode.AdjustHand_Select,
                    mParts_Face_DateWheel_White);
                mFace_DateWheel.Add(WatchView.WatchMode.AdjustHand_Execute_Hand1_3_5,
                    mParts_Face_DateWheel_Half);
                mFace_DateWheel.Add(WatchView.WatchMode.AdjustHand_Execute_Hand2,
                    mParts_Face_DateWheel_Half);
                mFace_DateWheel.Add(WatchView.WatchMode.AdjustHand_Execute_Hand4,
                    mParts_Face_DateWheel_White);
                mFace_DateWheel.Add(WatchView.WatchMode.AdjustHand_Execute_Hand6_7_8,
                    mParts_Face_DateWheel_Half);

				// Alignment mode dims the dial face but keeps the black layer under it at full
				// opacity.
				mFace_MojibanLayer.Add(WatchView.WatchMode.AdjustHand,
	                new List<wParts> { mParts_Face_Timepiece_Black, mParts_Face_Timepiece_Half });

                mFace_WTBaseLayer.Add(WatchView.WatchMode.AdjustHand_Select,
                    mParts_Win_WTBase_Half);
                mFace_WTBaseLayer.Add(WatchView.WatchMode.AdjustHand_Execute_Hand1_3_5,
                    mParts_Win_WTBase_Half);
                mFace_WTBaseLayer.Add(WatchView.WatchMode.AdjustHand_Execute_Hand2,
                    mParts_Win_WTBase_Half);
                mFace_WTBaseLayer.Add(WatchView.WatchMode.AdjustHand_Execute_Hand4,
                    mParts_Win_WTBase_Half);
                // Only the Hand6_7_8 step shows the world time window in white. The other steps
                // dim it.
                mFace_WTBaseLayer.Add(WatchView.WatchMode.AdjustHand_Execute_Hand6_7_8,
                    mParts_Win_WTBase_White);

                mFace_FuncBaseLayer.Add(WatchView.WatchMode.AdjustHand_Select,
                    mParts_Face_FuncBase_Half);
                mFace_FuncBaseLayer.Add(WatchView.WatchMode.AdjustHand_Execute_Hand1_3_5,
                    mParts_Face_FuncBase_Half);
                // Only the Hand2 step shows the function window in white.
                mFace_FuncBaseLayer.Add(WatchView.WatchMode.AdjustHand_Execute_Hand2,
                    mParts_Face_FuncBase_White);
                mFace_FuncBaseLayer.Add(WatchView.WatchMode.AdjustHand_Execute_Hand4,
                    mParts_Face_FuncBase_Half);
                mFace_FuncBaseLayer.Add(WatchView.WatchMode.AdjustHand_Execute_Hand6_7_8,
                    mParts_Face_FuncBase_Half);

                // Shared half-opacity markers for every alignment step except Hand1_3_5, which
                // uses white markers.
                List<wParts> _listTokijiHalf = new List<wParts>{   mParts_Face_Funme_Half, 
                                                    mParts_Face_Tokiji_Half };
				mFace_TokijiLayer.Add(WatchView.WatchMode.AdjustHand_Select,
				                      _listTokijiHalf);
                mFace_TokijiLayer.Add(WatchView.WatchMode.AdjustHand_Execute_Hand1_3_5,
                    new List<wParts>{mParts_Face_Funme_White, mParts_Face_Tokiji_White});
                mFace_TokijiLayer.Add(WatchView.WatchMode.AdjustHand_Execute_Hand2,
					                      _listTokijiHalf);
                mFace_TokijiLayer.Add(WatchView.WatchMode.AdjustHand_Execute_Hand4,
					                      _listTokijiHalf);
                mFace_TokijiLayer.Add(WatchView.WatchMode.AdjustHand_Execute_Hand6_7_8,
					                      _listTokijiHalf);

                // In Select every hand (world time, function and home time) is white, while both
                // window bases and the markers are half.
                mHand_WorldTimeHour12.Add(WatchView.WatchMode.AdjustHand_Select,
                    mParts_Hand_WorldTimeHour12_White);
                mHand_WorldTimeHour12.Add(WatchView.WatchMode.AdjustHand_Execute_Hand1_3_5,
                    mParts_Hand_WorldTimeHour12_Half);
                mHand_WorldTimeHour12.Add(WatchView.WatchMode.AdjustHand_Execute_Hand2,
                    mParts_Hand_WorldTimeHour12_Half);
                mHand_WorldTimeHour12.Add(WatchView.WatchMode.AdjustHand_Execute_Hand4,
                    mParts_Hand_WorldTimeHour12_Half);
                mHand_WorldTimeHour12.Add(WatchView.WatchMode.AdjustHand_Execute_Hand6_7_8,
                    mParts_Hand_WorldTimeHour12_White);

                mHand_WorldTimeMinute.Add(WatchView.WatchMode.AdjustHand_Select,
                    mParts_Hand_WorldTimeMinute_White);
                mHand_WorldTimeMinute.Add(WatchView.WatchMode.AdjustHand_Execute_Hand1_3_5,
                    mParts_Hand_WorldTimeMinute_Half);
                mHand_WorldTimeMinute.Add(WatchView.WatchMode.AdjustHand_Execute_Hand2,
                    mParts_Hand_WorldTimeMinute_Half);
                mHand_WorldTimeMinute.Add(WatchView.WatchMode.AdjustHand_Execute_Hand4,
                    mParts_Hand_WorldTimeMinute_Half);
                mHand_WorldTimeMinute.Add(WatchView.WatchMode.AdjustHand_Execute_Hand6_7_8,
                    mParts_Hand_WorldTimeMinute_White);

                mHand_WorldTimeAP.Add(WatchView.WatchMode.AdjustHand_Select,
                    mParts_Hand_WorldTimeAP_White);
                mHand_WorldTimeAP.Add(WatchView.WatchMode.AdjustHand_Execute_Hand1_3_5,
                    mParts_Hand_WorldTimeAP_Half);
                mHand_WorldTimeAP.Add(WatchView.WatchMode.AdjustHand_Execute_Hand2,
                    mParts_Hand_WorldTimeAP_Half);
                mHand_WorldTimeAP.Add(WatchView.WatchMode.AdjustHand_Execute_Hand4,
                    mParts_Hand_WorldTimeAP_Half);
                mHand_WorldTimeAP.Add(WatchView.WatchMode.AdjustHand_Execute_Hand6_7_8,
                    mParts_Hand_WorldTimeAP_White);

                // The function hand is white in Select and Hand2 and half in the other three
                // steps.
                mHand_Function1.Add(WatchView.WatchMode.AdjustHand_Select,
                    mParts_Hand_FuncHand_White);
                mHand_Function1.Add(WatchView.WatchMode.AdjustHand_Execute_Hand1_3_5,
                    mParts_Hand_FuncHand_Half);
                mHand_Function1.Add(WatchView.WatchMode.AdjustHand_Execute_Hand2,
                    mParts_Hand_FuncHand_White);
                mHand_Function1.Add(WatchView.WatchMode.AdjustHand_Execute_Hand4,
                    mParts_Hand_FuncHand_Half);
                mHand_Function1.Add(WatchView.WatchMode.AdjustHand_Execute_Hand6_7_8,
                    mParts_Hand_FuncHand_Half);

                // Home time hands are white in Select and Hand1_3_5 and half in Hand2, Hand4 and
                // Hand6_7_8; second, minute and hour follow the same pattern.
                mHand_HomeTimeHour12.Add(WatchView.WatchMode.AdjustHand_Select,
                    mParts_Hand_HomeTimeHour12_White);
                mHand_HomeTimeHour12.Add(WatchView.WatchMode.AdjustHand_Execute_Hand1_3_5,
                    mParts_Hand_HomeTimeHour12_White);
                mHand_HomeTimeHour12.Add(WatchView.WatchMode.AdjustHand_Execute_Hand2,
                    mParts_Hand_HomeTimeHour12_Half);
                mHand_HomeTimeHour12.Add(WatchView.WatchMode.AdjustHand_Execute_Hand4,
                    mParts_Hand_HomeTimeHour12_Half);
                mHand_HomeTimeHour12.Add(WatchView.WatchMode.AdjustHand_Execute_Hand6_7_8,
                    mParts_Hand_HomeTimeHour12_Half);

                mHand_HomeTimeMinute.Add(WatchView.WatchMode.AdjustHand_Select,
                    mParts_Hand_HomeTimeMinute_White);
                mHand_HomeTimeMinute.Add(WatchView.WatchMode.AdjustHand_Execute_Hand1_3_5,
                    mParts_Hand_HomeTimeMinute_White);
                mHand_HomeTimeMinute.Add(WatchView.WatchMode.AdjustHand_Execute_Hand2,
                    mParts_Hand_HomeTimeMinute_Half);
                mHand_HomeTimeMinute.Add(WatchView.WatchMode.AdjustHand_Execute_Hand4,
                    mParts_Hand_HomeTimeMinute_Half);
                mHand_HomeTimeMinute.Add(WatchView.WatchMode.AdjustHand_Execute_Hand6_7_8,
                    mParts_Hand_HomeTimeMinute_Half);

                mHand_HomeTimeSecond.Add(WatchView.WatchMode.AdjustHand_Select,
                    mParts_Hand_HomeTimeSecond_White);
                mHand_HomeTimeSecond.Add(WatchView.WatchMode.AdjustHand_Execute_Hand1_3_5,
                    mParts_Hand_HomeTimeSecond_White);
                mHand_HomeTimeSecond.Add(WatchView.WatchMode.AdjustHand_Execute_Hand2,
                    mParts_Hand_HomeTimeSecond_Half);
                mHand_HomeTimeSecond.Add(WatchView.WatchMode.AdjustHand_Execute_Hand4,
                    mParts_Hand_HomeTimeSecond_Half);
                mHand_HomeTimeSecond.Add(WatchView.WatchMode.AdjustHand_Execute_Hand6_7_8,
                    mParts_Hand_HomeTimeSecond_Half);
                break;

            case WatchView.WatchMode.GuideCategory:

                // The world time guide is the only one that also shows the outside button A, which
                // sits on a top-origin part.
                mBody_Buttons.Add(WatchView.WatchMode.GuideCate_WorldTime,
                    new List<wParts> { mParts_Body_Button1, mParts_Body_Button3, mParts_Body_Button4, mParts_Body_ButtonA });

                // Stopwatch and Timer share one list instance, so changing it affects both.
                List<wParts> _listGC = new List<wParts> { mParts_Body_Button1, mParts_Body_Button3, mParts_Body_Button4 };
                mBody_Buttons.Add(WatchView.WatchMode.GuideCate_StopWatch, _listGC);
                mBody_Buttons.Add(WatchView.WatchMode.GuideCate_Timer, _listGC);
                // Alarm gets its own list with only Button1 and Button3.
                mBody_Buttons.Add(WatchView.WatchMode.GuideCate_Alarm,
                    new List<wParts> { mParts_Body_Button1, mParts_Body_Button3 });

                break;

            // A top-level mode handled by the constructor's inner default, where InitWatch creates
            // buttons from this entry on the guide background.
            case WatchView.WatchMode.GuideDetail_TimeRecept:

                mBody_Buttons.Add(WatchView.WatchMode.GuideDetail_TimeRecept,
                    new List<wParts> { mParts_Body_Button1, mParts_Body_Button4 });
                break;

			// Any other mode adds nothing. Every table keeps only its Default entry, and
			// mFace_EffectLayer and mBody_Buttons stay empty.
			default:
				break;
            }
        }

        /// <summary>
        /// Maps each PartsId to its image resource name. Every ResId used by a part above needs an
        /// entry here.
        /// </summary>
        protected override void InitWatchModelResources()
        {
            // The order of these Adds does not matter, only that every key is unique. Half-opacity
            // parts reuse the normal ids and need no entry of their own.
            mPartsResources.Add(PartsId.L29_w_guide_base, "qx_sq9_guide_base");

            // Guide button images; button A's id is registered here like the three numbered
            // buttons.
            mPartsResources.Add(PartsId.L28_w_guide_btns1, "qx_sq9_watch_guide_btns1");
            mPartsResources.Add(PartsId.L26_w_guide_btns3, "qx_sq9_watch_guide_btns3");
            mPartsResources.Add(PartsId.L25_w_guide_btns4, "qx_sq9_watch_guide_btns4");
            mPartsResources.Add(PartsId.L25_w_guide_btnsa, "qx_sq9_watch_guide_btnsa");

            // Home time second hand: normal, white and red ids, each mapped to its own name.
            mPartsResources.Add(PartsId.L24_w_hand_main_s, "qx_sq9_watch_hand_main_s");
            mPartsResources.Add(PartsId.L24_w_hand_main_s_white, "qx_sq9_watch_hand_main_s_white");
            mPartsResources.Add(PartsId.L24_w_hand_main_s_red, "qx_sq9_watch_hand_main_s_red");
            
            mPartsResources.Add(PartsId.L19_w_hand_main_m, "qx_sq9_watch_hand_main_m");
            mPartsResources.Add(PartsId.L19_w_hand_main_m_white, "qx_sq9_watch_hand_main_m_white");
            mPartsResources.Add(PartsId.L19_w_hand_main_m_red, "qx_sq9_watch_hand_main_m_red");

            mPartsResources.Add(PartsId.L18_w_hand_main_h, "qx_sq9_watch_hand_main_h");
            mPartsResources.Add(PartsId.L18_w_hand_main_h_white, "qx_sq9_watch_hand_main_h_white");
            mPartsResources.Add(PartsId.L18_w_hand_main_h_red, "qx_sq9_watch_hand_main_h_red");
            
            // Function hand ids in normal, white and red form, used by the function hand parts.
            mPartsResources.Add(PartsId.L13_w_hand_func, "qx_sq9_watch_hand_cal");
            mPartsResources.Add(PartsId.L13_w_hand_func_white, "qx_sq9_watch_hand_cal_white");
            mPartsResources.Add(PartsId.L13_w_hand_func_red, "qx_sq9_watch_hand_cal_red");

            mPartsResources.Add(PartsId.L12_w_hand_ap, "qx_sq9_watch_hand_ap");
            mPartsResources.Add(PartsId.L12_w_hand_ap_white, "qx_sq9_watch_hand_ap_white");
            mPartsResources.Add(PartsId.L12_w_hand_ap_red, "qx_sq9_watch_hand_ap_red");

            mPartsResources.Add(PartsId.L11_w_hand_wt_m, "qx_sq9_watch_hand_wt_m");
            mPartsResources.Add(PartsId.L11_w_hand_wt_m_white, "qx_sq9_watch_hand_wt_m_white");
            mPartsResources.Add(PartsId.L11_w_hand_wt_m_red, "qx_sq9_watch_hand_wt_m_red");

            mPartsResources.Add(PartsId.L10_w_hand_wt_h, "qx_sq9_watch_hand_wt_h");
            mPartsResources.Add(PartsId.L10_w_hand_wt_h_white, "qx_sq9_watch_hand_wt_h_white");
            mPartsResources.Add(PartsId.L10_w_hand_wt_h_red, "qx_sq9_watch_hand_wt_h_red");

            // Only normal and white marker ids are registered; the half marker parts point back to
            // the normal ids at 0.5 opacity.
            mPartsResources.Add(PartsId.L9_w_tokiji, "qx_sq9_watch_tokiji");
			mPartsResources.Add(PartsId.L9_w_tokiji_white, "qx_sq9_watch_tokiji_white");
            mPartsResources.Add(PartsId.L9_w_hour_minute, "qx_sq9_watch_hour_minutes");
			mPartsResources.Add(PartsId.L9_w_hour_minute_white, "qx_sq9_watch_hour_minutes_white");

            // Function window and world time window bases. Only the world time window has a red
            // id.
            mPartsResources.Add(PartsId.L8_w_base_mode, "qx_sq9_watch_base_cal");
            mPartsResources.Add(PartsId.L8_w_base_mode_white, "qx_sq9_watch_base_cal_white");
            mPartsResources.Add(PartsId.L8_w_base_wt, "qx_sq9_watch_base_wt");
            mPartsResources.Add(PartsId.L8_w_base_wt_white, "qx_sq9_watch_base_wt_white");
            mPartsResources.Add(PartsId.L8_w_base_wt_red, "qx_sq9_watch_base_wt_red");

            mPartsResources.Add(PartsId.L7_w_guide_connect_cmark, "qx_sq9_watch_guide_connect_cmark");

            // Dial and black dial layer, both used in every mojiban list.
            mPartsResources.Add(PartsId.L6_w_mojiban, "qx_sq9_watch_mojiban");
            mPartsResources.Add(PartsId.L5_w_mojiban_black, "qx_sq9_watch_mojiban_black");

            mPartsResources.Add(PartsId.L3_w_datewheel, "qx_sq9_watch_datewheel");
            mPartsResources.Add(PartsId.L3_w_datewheel_white, "qx_sq9_watch_datewheel_white");
            mPartsResources.Add(PartsId.L3_w_datewheel_red, "qx_sq9_watch_datewheel_red");

            // Base layer under the dial and the full body background; the guide background was
            // registered first, above.
            mPartsResources.Add(PartsId.L2_w_base, "qx_sq9_watch_base");

            mPartsResources.Add(PartsId.L1_w_bg, "qx_sq9_watch_bg");

            mPartsResources.Add(PartsId.L0_w_blank, "");
            
        }
        #endregion
    }
}
