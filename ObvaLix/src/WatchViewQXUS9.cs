/*
 * Builds and animates a layered image of one watch model, choosing per display mode which color or
 * half-opacity variant of each dial, window and hand is drawn. The constructor fills the asset
 * table, lets InitWatchParts add mode-specific variants to the instance dictionaries, draws body
 * and base, then calls one InitWatch_for* builder that creates images bottom-up and registers
 * per-sub-mode hand maps and fade lists. Later calls switch or cross-fade sub-modes and turn hands
 * through the hand map of mCurrentWatchDisplayMode. The part definitions are static and shared;
 * the selecting dictionaries are per instance.
 */
using DORDARIO_Lib;
using BraroVex;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// Layered watch view for this model. Each visible element is a wParts. The per-mode
    /// dictionaries below choose which image variant (normal, white, red or half-opacity) is drawn
    /// for each display mode.
    /// </summary>
    internal class WatchViewQXUS9 : WatchView
    {
        /// <summary>
        /// Logical size of the whole body image, in the same units as the Width and Height of the
        /// parts; it matches mParts_Body_Bg and mParts_Body_Guide.
        /// </summary>
        internal override double BODY_WIDTH { get { return 270; } }
        /// <summary>
        /// The body is 425 high against 270 wide, a ratio of about 1.57, so the whole image is
        /// taller than it is wide; both values are fixed for this model and do not depend on the
        /// mode.
        /// </summary>
        internal override double BODY_HEIGHT { get { return 425; } }

        /// <summary>
        /// The hands this model rotates. HAND_DATEWHEEL is included, so the date wheel is turned
        /// like a hand.
        /// </summary>
        protected override List<HandType> HandTypes()
        {
            // The same static list instance is returned on every call and is not copied, so any
            // caller that changed it would change the hand set of every view of this model.
            return mHandTypes;
        }
        /// <summary>
        /// A subset of HandTypes, with no function hand, world-time 12h or minute hand, or date
        /// wheel.
        /// </summary>
        protected override List<HandType> FlashHandTypes()
        {
            // Returns the shared static list of five hand types; each of the five also appears in
            // mHandTypes, so the flash layer never asks for a hand the hand maps lack.
            return mFlashHandTypes;
        }
        /// <summary>
        /// Size of the glass used by the flash layer. It falls between the Face part (160) and the
        /// home-time hands (170).
        /// </summary>
        protected override double FlashGlassSize()
        {
            // 172 is 2 more than the 170 square used by the HomeTimeHands and WatchOutSide
            // categories and 12 more than the 160 Face square, so the flash glass slightly exceeds
            // the largest hand square.
            return 172;
        }

        //Copy Param
        private readonly Dictionary<WatchMode, wParts> mFace_DateWheel = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Face_DateWheel_Normal }
        };
        /// <summary>
        /// Dial layer. Hand-adjust mode adds a three-part stack of its own under the AdjustHand
        /// key.
        /// </summary>
        private readonly Dictionary<WatchMode, List<wParts>> mFace_MojibanLayer =
            new Dictionary<WatchMode, List<wParts>>()
            {
                {WatchMode.Default, new List<wParts>()
                                    {
                                        mParts_Face_Timepiece
                                    }
                }
            };
        /// <summary>
        /// Function window base plus the four sub-dial marks. The guide category modes replace this
        /// with lists that each leave out one mark.
        /// </summary>
        private readonly Dictionary<WatchMode, List<wParts>> mFace_FuncBaseLayer = new Dictionary<WatchMode, List<wParts>>()
        {
            {WatchMode.Default, new List<wParts>()
                                {
                                    mParts_Face_FuncBase,
                                    mParts_Face_FuncBase_Week,
                                    mParts_Face_FuncBase_Alarm,
                                    mParts_Face_FuncBase_Timer,
                                    mParts_Face_FuncBase_STW
                                }
            }
        };
        /// <summary>
        /// Holds only Default at start. InitWatchParts adds keys only for the AdjustHand parent
        /// mode, one per pose: White for Select and Hand4, Half for Hand1_2_3_6, Hand5_7_8 and
        /// Hand9.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts> mHand_Function1 = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Hand_FuncHand }
        };
        /// <summary>
        /// Holds only Default at start. InitWatchParts adds a red back for the menu's WorldTimeTop
        /// sub-mode and a white back for the AdjustHand Hand5_7_8 pose, and no other key.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts> mFace_WTBaseLayer = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Win_WTBase }
        };
        /// <summary>
        /// The menu's WorldTimeTop sub-mode gets the red variant. AdjustHand gets White for Select
        /// and Hand5_7_8 and Half for Hand1_2_3_6, Hand4 and Hand9.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts> mHand_WorldTimeAP = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Hand_WorldTimeAP }
        };
        /// <summary>
        /// InitWatchParts fills this with the same keys and the same colors as mHand_WorldTimeAP,
        /// so the small 24h hand and the world-time hour hand always switch color together.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts> mHand_WorldTimeHour12 = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Hand_WorldTimeHour12 }
        };
        /// <summary>
        /// Also filled with the same keys and colors as mHand_WorldTimeAP and
        /// mHand_WorldTimeHour12, so all three world-time hands share one look in every mode.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts> mHand_WorldTimeMinute = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Hand_WorldTimeMinute }
        };
        /// <summary>
        /// No Default entry. Modes that InitWatchParts gives no key may get no 24h window.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts> mFace_24hBaseLayer = new Dictionary<WatchMode, wParts>();
        /// <summary>
        /// Only AdjustHand adds keys here: White for Select and Half for the four execute poses.
        /// The menu, Bluetooth and guide modes add none and use the initial content.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts> mHand_HomeTimeHour24 = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Hand_HomeTimeHour24 }
        };
        /// <summary>
        /// Default is the inactive time-index image. AdjustHand adds White only for Hand1_2_3_6 and
        /// Half for Select, Hand4, Hand5_7_8 and Hand9.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts> mFace_TokijiLayer = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Face_Tokiji_Inactive }
        };
        /// <summary>
        /// White is added for the four menu sub-modes other than Utility, for Bluetooth guidance,
        /// and for AdjustHand Select and Hand1_2_3_6; Half is added for Hand4, Hand5_7_8 and Hand9.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts> mHand_HomeTimeHour12 = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Hand_HomeTimeHour12 }
        };
        /// <summary>
        /// InitWatchParts gives this the same keys and variants as mHand_HomeTimeHour12, case by
        /// case, so the home-time hour and minute hands change color together.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts> mHand_HomeTimeMinute = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Hand_HomeTimeMinute }
        };
        /// <summary>
        /// Guide overlays. Several menu modes add an empty list here, which gives them no overlay
        /// at all.
        /// </summary>
        private readonly Dictionary<WatchMode, List<wParts>> mFace_EffectLayer = new Dictionary<WatchMode, List<wParts>>()
        {
            {WatchMode.Default, new List<wParts>()
                                {
                                    mParts_Face_GuideBlutooth,
                                    mParts_Face_GuideOnOff,
                                    mParts_Face_GuideRC,
                                    mParts_Face_GuideYesNo
                                }
            }
        };
        /// <summary>
        /// The keys and variants added by InitWatchParts match the home-time hour and minute maps
        /// exactly, so all three main hands show the same color in each mode.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts> mHand_HomeTimeSecond = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Hand_HomeTimeSecond }
        };
        /// <summary>
        /// No Default entry; guide buttons exist only for the guide modes added in InitWatchParts.
        /// </summary>
        private readonly Dictionary<WatchMode, List<wParts>> mBody_Buttons = new Dictionary<WatchMode, List<wParts>>();
        /// <summary>
        /// No Default entry; the guide face image exists only for the guide modes added in
        /// InitWatchParts.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts> mFace_Base = new Dictionary<WatchMode, wParts>();

        /// <summary>
        /// Function-hand angle in degrees for each battery level. Levels that share an angle point
        /// to the same mark: BLCHARGING and BL100 both give 198, and BL40_TO_30, BL20 and
        /// BL10or100percentWarning all give 252. Each step between marks is 18 degrees (198, 216,
        /// 234, 252).
        /// </summary>
        private static readonly Dictionary<WatchConstants.BatteryLevel, double> mBatteryAngles =
            new Dictionary<WatchConstants.BatteryLevel, double>()
            {
                { WatchConstants.BatteryLevel.BLNONE, 0 },
                { WatchConstants.BatteryLevel.BLCHARGING, 198 },
                { WatchConstants.BatteryLevel.BL100, 198 },
                { WatchConstants.BatteryLevel.BL90_TO_80, 216 },
                { WatchConstants.BatteryLevel.BL60_TO_50, 234 },
                { WatchConstants.BatteryLevel.BL40_TO_30, 252 },
                { WatchConstants.BatteryLevel.BL20, 252 },
                { WatchConstants.BatteryLevel.BL10or100percentWarning, 252 }
            };

        /// <summary>
        /// Peak opacity used while cross-fading between menu sub-modes. A mode missing from this
        /// map reads as 0 through GetValueOrDefault, so its parts would fade to invisible. Add any
        /// new fadeable sub-mode here.
        /// </summary>
        private static readonly Dictionary<WatchMode, double> mMaxOpacities = new Dictionary<WatchMode, double>()
        {
            { WatchMode.DordarioMenu_GuideTop_Preconnect, 1.0 },
            { WatchMode.DordarioMenu_GuideTop_Postconnect, 1.0 },
            { WatchMode.DordarioMenu_StatusTop, 1.0 },
            { WatchMode.DordarioMenu_WorldTimeTop, 1.0 },
            { WatchMode.DordarioMenu_Utility, 1.0 }
        };

        /// <summary>
        /// The body parts set Width and Height in the initializer. The object initializer runs
        /// after the WPartsQXUS9 constructor, so these values win over any size set by the
        /// category.
        /// </summary>
        private static readonly wParts mParts_Body_Bg = new WPartsQXUS9(PartsCate.Outer)
        {
            ResId = PartsId.L1_w_bg,
            Width = 270,
            Height = 425
        };
        /// <summary>
        /// Used only as the body of the GuideCategory parent mode; in that branch the constructor
        /// does not copy the part's Opacity onto mWatchBody, unlike the other body branches.
        /// </summary>
        private static readonly wParts mParts_Body_Guide = new WPartsQXUS9(PartsCate.Outer)
        {
            ResId = PartsId.L29_w_guide_base,
            Width = 270,
            Height = 425
        };
        /// <summary>
        /// Every parent-mode branch creates this with CreateParts_simple right after the body, so
        /// it lies under every part that the InitWatch_for* methods add afterwards.
        /// </summary>
        private static readonly wParts mParts_Face_BaseLayer = new WPartsQXUS9(PartsCate.Face)
        {
            ResId = PartsId.L2_w_base
        };
        /// <summary>
        /// The Default entry of mFace_DateWheel. AdjustHand adds the white variant only for its
        /// Select and Hand9 poses; no other mode adds a date-wheel key.
        /// </summary>
        private static readonly wParts mParts_Face_DateWheel_Normal = new WPartsQXUS9(PartsCate.WatchOutSide)
        {
            ResId = PartsId.L3_w_datewheel
        };
        /// <summary>
        /// Added by InitWatchParts for the AdjustHand Select and Hand9 poses only, so those two
        /// pose copies of the date wheel are built from the white image.
        /// </summary>
        private static readonly wParts mParts_Face_DateWheel_White = new WPartsQXUS9(PartsCate.WatchOutSide)
        {
            ResId = PartsId.L3_w_datewheel_white
        };
        /// <summary>
        /// The "_Half" parts reuse the normal image at 0.5 opacity rather than using a separate
        /// asset.
        /// </summary>
        private static readonly wParts mParts_Face_DateWheel_Half = new WPartsQXUS9(PartsCate.WatchOutSide)
        {
            ResId = PartsId.L3_w_datewheel, Opacity = 0.5
        };
        /// <summary>
        /// First item of the three-part dial stack that InitWatchParts adds under the AdjustHand
        /// key, so the half-opacity dial that follows is laid over this black one.
        /// </summary>
        private static readonly wParts mParts_Face_TimepieceBlack = new WPartsQXUS9(PartsCate.WatchOutSide)
        {
            ResId = PartsId.L5_w_mojiban_black
        };
        /// <summary>
        /// The only entry of the Default dial list; it is drawn at full opacity, unlike the
        /// half-opacity copy used in the AdjustHand stack.
        /// </summary>
        private static readonly wParts mParts_Face_Timepiece = new WPartsQXUS9(PartsCate.WatchOutSide)
        {
            ResId = PartsId.L6_w_mojiban
        };
        /// <summary>
        /// Second item of the AdjustHand dial stack; at 0.5 opacity the black dial below shows
        /// through it, which darkens the dial during hand adjustment.
        /// </summary>
        private static readonly wParts mParts_Face_Timepiece_Half = new WPartsQXUS9(PartsCate.WatchOutSide)
        {
            ResId = PartsId.L6_w_mojiban, Opacity = 0.5
        };
        /// <summary>
        /// The window base comes first in the Default function-window list and in all four
        /// guide-category lists, so the marks added after it are drawn on top.
        /// </summary>
        private static readonly wParts mParts_Face_FuncBase = new WPartsQXUS9(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode
        };
        /// <summary>
        /// Used only in the list InitWatchParts adds for the AdjustHand Hand4 pose, together with
        /// the white versions of the four marks.
        /// </summary>
        private static readonly wParts mParts_Face_FuncBase_White = new WPartsQXUS9(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_white
        };
        /// <summary>
        /// Week mark; of the four guide-category lists only the world-time list leaves it out.
        /// </summary>
        private static readonly wParts mParts_Face_FuncBase_Week = new WPartsQXUS9(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_week
        };
        private static readonly wParts mParts_Face_FuncBase_Week_White = new WPartsQXUS9(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_week_white
        };
        private static readonly wParts mParts_Face_FuncBase_Week_Red = new WPartsQXUS9(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_week_red
        };
        /// <summary>
        /// Alarm mark; of the four guide-category lists only the alarm list leaves it out.
        /// </summary>
        private static readonly wParts mParts_Face_FuncBase_Alarm = new WPartsQXUS9(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_al
        };
        private static readonly wParts mParts_Face_FuncBase_Alarm_White = new WPartsQXUS9(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_al_white
        };
        private static readonly wParts mParts_Face_FuncBase_Alarm_Red = new WPartsQXUS9(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_al_red
        };
        /// <summary>
        /// Timer mark; of the four guide-category lists only the timer list leaves it out.
        /// </summary>
        private static readonly wParts mParts_Face_FuncBase_Timer = new WPartsQXUS9(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_tr
        };
        private static readonly wParts mParts_Face_FuncBase_Timer_White = new WPartsQXUS9(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_tr_white
        };
        private static readonly wParts mParts_Face_FuncBase_Timer_Red = new WPartsQXUS9(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_tr_red
        };
        /// <summary>
        /// Stopwatch mark; of the four guide-category lists only the stopwatch list leaves it out.
        /// </summary>
        private static readonly wParts mParts_Face_FuncBase_STW = new WPartsQXUS9(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_st
        };
        private static readonly wParts mParts_Face_FuncBase_STW_White = new WPartsQXUS9(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_st_white
        };
        /// <summary>
        /// The only STW variant that uses the L9 calendar-window resource instead of an L8
        /// base-mode id.
        /// </summary>
        private static readonly wParts mParts_Face_FuncBase_STW_Red = new WPartsQXUS9(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L9_w_calwindow_red_stw
        };
        private static readonly wParts mParts_Face_FuncBase_Half = new WPartsQXUS9(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode, Opacity = 0.5
        };
        /// <summary>
        /// The _White2 parts are the white images drawn at 0.5 opacity, the white counterpart of
        /// the _Half parts built from the normal images.
        /// </summary>
        private static readonly wParts mParts_Face_FuncBase_White2 = new WPartsQXUS9(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_white, Opacity = 0.5
        };
        private static readonly wParts mParts_Face_FuncBase_Week_Half = new WPartsQXUS9(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_week, Opacity = 0.5
        };
        private static readonly wParts mParts_Face_FuncBase_Alarm_Half = new WPartsQXUS9(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_al, Opacity = 0.5
        };
        private static readonly wParts mParts_Face_FuncBase_Timer_Half = new WPartsQXUS9(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_tr, Opacity = 0.5
        };
        private static readonly wParts mParts_Face_FuncBase_STW_Half = new WPartsQXUS9(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_st, Opacity = 0.5
        };
        private static readonly wParts mParts_Face_FuncBase_Week_White2 = new WPartsQXUS9(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_week_white, Opacity = 0.5
        };
        private static readonly wParts mParts_Face_FuncBase_Alarm_White2 = new WPartsQXUS9(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_al_white, Opacity = 0.5
        };
        private static readonly wParts mParts_Face_FuncBase_Timer_White2 = new WPartsQXUS9(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_tr_white, Opacity = 0.5
        };
        private static readonly wParts mParts_Face_FuncBase_STW_White2 = new WPartsQXUS9(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_st_white, Opacity = 0.5
        };
        /// <summary>
        /// Added by InitWatchParts as the world-time window back of the AdjustHand Hand5_7_8 pose.
        /// It carries an L8 id, but its WorldTimeWindow category sizes it at 64 like the other
        /// world-time windows.
        /// </summary>
        private static readonly wParts mParts_Win_WTBase_Back_White = new WPartsQXUS9(PartsCate.WorldTimeWindow)
        {
            ResId = PartsId.L8_w_base_mode_wt_white
        };
        /// <summary>
        /// World-time window back for the menu's WorldTimeTop sub-mode, paired there with the red
        /// world-time hands. The category, not the L8 prefix of the id, gives it the 64 square at
        /// (-30.5, 26.5).
        /// </summary>
        private static readonly wParts mParts_Win_WTBase_Back_Red = new WPartsQXUS9(PartsCate.WorldTimeWindow)
        {
            ResId = PartsId.L8_w_base_mode_wt_red
        };
        private static readonly wParts mParts_Win_WTBase_Back_White2 = new WPartsQXUS9(PartsCate.WorldTimeWindow)
        {
            ResId = PartsId.L8_w_base_mode_wt_white, Opacity = 0.5
        };
        /// <summary>
        /// This function hand shows the weekday, the battery level and a fixed adjust position,
        /// depending on the caller.
        /// </summary>
        private static readonly wParts mParts_Hand_FuncHand = new WPartsQXUS9(PartsCate.FunctionHand)
        {
            ResId = PartsId.L9_w_hand_mode
        };
        /// <summary>
        /// Added for the AdjustHand Select and Hand4 poses.
        /// </summary>
        private static readonly wParts mParts_Hand_FuncHand_White = new WPartsQXUS9(PartsCate.FunctionHand)
        {
            ResId = PartsId.L9_w_hand_mode_white
        };
        private static readonly wParts mParts_Hand_FuncHand_Red = new WPartsQXUS9(PartsCate.FunctionHand)
        {
            ResId = PartsId.L9_w_hand_mode_red
        };
        /// <summary>
        /// Added for the AdjustHand Hand1_2_3_6, Hand5_7_8 and Hand9 poses.
        /// </summary>
        private static readonly wParts mParts_Hand_FuncHand_Half = new WPartsQXUS9(PartsCate.FunctionHand)
        {
            ResId = PartsId.L9_w_hand_mode, Opacity = 0.5
        };
        /// <summary>
        /// Default world-time window, 64 square at (-30.5, 26.5); the world-time hour and minute
        /// hands use the same square and center, so they turn about the window's middle.
        /// </summary>
        private static readonly wParts mParts_Win_WTBase = new WPartsQXUS9(PartsCate.WorldTimeWindow)
        {
            ResId = PartsId.L10_w_base_wt
        };
        private static readonly wParts mParts_Win_WTBase_Half = new WPartsQXUS9(PartsCate.WorldTimeWindow)
        {
            ResId = PartsId.L10_w_base_wt, Opacity = 0.5
        };
        /// <summary>
        /// Small 24h (AM/PM) world-time hand, with its own pivot and size set by the
        /// WorldTime24hHand category.
        /// </summary>
        private static readonly wParts mParts_Hand_WorldTimeAP = new WPartsQXUS9(PartsCate.WorldTime24hHand)
        {
            ResId = PartsId.L11_w_hand_ap
        };
        /// <summary>
        /// Added for the AdjustHand Select and Hand5_7_8 poses.
        /// </summary>
        private static readonly wParts mParts_Hand_WorldTimeAP_White = new WPartsQXUS9(PartsCate.WorldTime24hHand)
        {
            ResId = PartsId.L11_w_hand_ap_white
        };
        /// <summary>
        /// Added for the menu's WorldTimeTop sub-mode, together with the red world-time hour and
        /// minute hands and the red window back.
        /// </summary>
        private static readonly wParts mParts_Hand_WorldTimeAP_Red = new WPartsQXUS9(PartsCate.WorldTime24hHand)
        {
            ResId = PartsId.L11_w_hand_ap_red
        };
        private static readonly wParts mParts_Hand_WorldTimeAP_Half = new WPartsQXUS9(PartsCate.WorldTime24hHand)
        {
            ResId = PartsId.L11_w_hand_ap, Opacity = 0.5
        };
        /// <summary>
        /// Default world-time hour hand. Its WorldTimeHour category gives it the same 64 square and
        /// (-30.5, 26.5) center as the world-time window.
        /// </summary>
        private static readonly wParts mParts_Hand_WorldTimeHour12 = new WPartsQXUS9(PartsCate.WorldTimeHour)
        {
            ResId = PartsId.L12_w_hand_wt_h
        };
        private static readonly wParts mParts_Hand_WorldTimeHour12_White = new WPartsQXUS9(PartsCate.WorldTimeHour)
        {
            ResId = PartsId.L12_w_hand_wt_h_white
        };
        private static readonly wParts mParts_Hand_WorldTimeHour12_Red = new WPartsQXUS9(PartsCate.WorldTimeHour)
        {
            ResId = PartsId.L12_w_hand_wt_h_red
        };
        private static readonly wParts mParts_Hand_WorldTimeHour12_Half = new WPartsQXUS9(PartsCate.WorldTimeHour)
        {
            ResId = PartsId.L12_w_hand_wt_h, Opacity = 0.5
        };
        /// <summary>
        /// Default world-time minute hand, sized and centered by WorldTimeMinute exactly like the
        /// hour hand, so both hands share one pivot.
        /// </summary>
        private static readonly wParts mParts_Hand_WorldTimeMinute = new WPartsQXUS9(PartsCate.WorldTimeMinute)
        {
            ResId = PartsId.L13_w_hand_wt_m
        };
        private static readonly wParts mParts_Hand_WorldTimeMinute_White = new WPartsQXUS9(PartsCate.WorldTimeMinute)
        {
            ResId = PartsId.L13_w_hand_wt_m_white
        };
        private static readonly wParts mParts_Hand_WorldTimeMinute_Red = new WPartsQXUS9(PartsCate.WorldTimeMinute)
        {
            ResId = PartsId.L13_w_hand_wt_m_red
        };
        private static readonly wParts mParts_Hand_WorldTimeMinute_Half = new WPartsQXUS9(PartsCate.WorldTimeMinute)
        {
            ResId = PartsId.L13_w_hand_wt_m, Opacity = 0.5
        };
        /// <summary>
        /// The 24h window added by InitWatchParts for the menu, Bluetooth guidance, three guide
        /// categories and both guide-detail modes; AdjustHand adds only the white one, for
        /// Hand1_2_3_6.
        /// </summary>
        private static readonly wParts mParts_Face_HomeTimeHour24 = new WPartsQXUS9(PartsCate.HomeTime24hWindow)
        {
            ResId = PartsId.L14_w_base_24
        };
        private static readonly wParts mParts_Face_HomeTimeHour24_White = new WPartsQXUS9(PartsCate.HomeTime24hWindow)
        {
            ResId = PartsId.L14_w_base_24_white
        };
        private static readonly wParts mParts_Face_HomeTimeHour24_Red = new WPartsQXUS9(PartsCate.HomeTime24hWindow)
        {
            ResId = PartsId.L14_w_base_24_red
        };
        private static readonly wParts mParts_Face_HomeTimeHour24_Half = new WPartsQXUS9(PartsCate.HomeTime24hWindow)
        {
            ResId = PartsId.L14_w_base_24, Opacity = 0.5
        };
        private static readonly wParts mParts_Face_HomeTimeHour24_White2 = new WPartsQXUS9(PartsCate.HomeTime24hWindow)
        {
            ResId = PartsId.L14_w_base_24_white, Opacity = 0.5
        };
        /// <summary>
        /// Default 24h hand, 34 square at (-30.5, -22.5) like its window. The menu builds it once
        /// and puts the same image into all five sub-mode hand maps.
        /// </summary>
        private static readonly wParts mParts_Hand_HomeTimeHour24 = new WPartsQXUS9(PartsCate.HomeTime24hHand)
        {
            ResId = PartsId.L15_w_hand_24
        };
        private static readonly wParts mParts_Hand_HomeTimeHour24_White = new WPartsQXUS9(PartsCate.HomeTime24hHand)
        {
            ResId = PartsId.L15_w_hand_24_white
        };
        private static readonly wParts mParts_Hand_HomeTimeHour24_Red = new WPartsQXUS9(PartsCate.HomeTime24hHand)
        {
            ResId = PartsId.L15_w_hand_24_red
        };
        private static readonly wParts mParts_Hand_HomeTimeHour24_Half = new WPartsQXUS9(PartsCate.HomeTime24hHand)
        {
            ResId = PartsId.L15_w_hand_24, Opacity = 0.5
        };
        /// <summary>
        /// Default time-index layer. It is also the last item of the AdjustHand dial stack, where
        /// this full-opacity image is laid over the half-opacity dial.
        /// </summary>
        private static readonly wParts mParts_Face_Tokiji_Inactive = new WPartsQXUS9(PartsCate.WatchOutSide)
        {
            ResId = PartsId.L17_w_tokiji
        };
        private static readonly wParts mParts_Face_Tokiji_White = new WPartsQXUS9(PartsCate.WatchOutSide)
        {
            ResId = PartsId.L17_w_tokiji_white
        };
        private static readonly wParts mParts_Face_Tokiji_Half = new WPartsQXUS9(PartsCate.WatchOutSide)
        {
            ResId = PartsId.L17_w_tokiji, Opacity = 0.5
        };
        /// <summary>
        /// Home-time hands use the 170 square centered at (0, 2), the same center as the Face
        /// parts, so hour, minute and second hands pivot at the face center.
        /// </summary>
        private static readonly wParts mParts_Hand_HomeTimeHour12 = new WPartsQXUS9(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L18_w_hand_main_h
        };
        private static readonly wParts mParts_Hand_HomeTimeHour12_White = new WPartsQXUS9(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L18_w_hand_main_h_white
        };
        private static readonly wParts mParts_Hand_HomeTimeHour12_Half = new WPartsQXUS9(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L18_w_hand_main_h, Opacity = 0.5
        };
        /// <summary>
        /// Default home-time minute hand, sharing the 170 square and (0, 2) center of the
        /// HomeTimeHands category with the hour and second hands.
        /// </summary>
        private static readonly wParts mParts_Hand_HomeTimeMinute = new WPartsQXUS9(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L19_w_hand_main_m
        };
        private static readonly wParts mParts_Hand_HomeTimeMinute_White = new WPartsQXUS9(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L19_w_hand_main_m_white
        };
        private static readonly wParts mParts_Hand_HomeTimeMinute_Half = new WPartsQXUS9(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L19_w_hand_main_m, Opacity = 0.5
        };
        private static readonly wParts mParts_Face_GuideGradation = new WPartsQXUS9(PartsCate.Face)
        {
            ResId = PartsId.L20_w_guide_connect_gradation
        };
        /// <summary>
        /// One of the four overlays in the Default effect list, and one of the three in the list
        /// InitWatchParts adds for the alarm guide.
        /// </summary>
        private static readonly wParts mParts_Face_GuideBlutooth = new WPartsQXUS9(PartsCate.Face)
        {
            ResId = PartsId.L21_w_guide_blt
        };
        private static readonly wParts mParts_Face_GuideBlutooth_White = new WPartsQXUS9(PartsCate.Face)
        {
            ResId = PartsId.L21_w_guide_blt_white
        };
        private static readonly wParts mParts_Face_GuideBlutooth_Red = new WPartsQXUS9(PartsCate.Face)
        {
            ResId = PartsId.L21_w_guide_blt_red
        };
        /// <summary>
        /// In the Default effect list and in both guide-detail lists; the alarm guide list does not
        /// include it.
        /// </summary>
        private static readonly wParts mParts_Face_GuideOnOff = new WPartsQXUS9(PartsCate.Face)
        {
            ResId = PartsId.L21_w_guide_onoff
        };
        private static readonly wParts mParts_Face_GuideOnOff_White = new WPartsQXUS9(PartsCate.Face)
        {
            ResId = PartsId.L21_w_guide_onoff_white
        };
        private static readonly wParts mParts_Face_GuideOnOff_Red = new WPartsQXUS9(PartsCate.Face)
        {
            ResId = PartsId.L21_w_guide_onoff_red
        };
        /// <summary>
        /// In the Default list, the alarm guide list and both guide-detail lists, that is every
        /// non-empty overlay list except those holding only the connect marker.
        /// </summary>
        private static readonly wParts mParts_Face_GuideRC = new WPartsQXUS9(PartsCate.Face)
        {
            ResId = PartsId.L21_w_guide_rc
        };
        private static readonly wParts mParts_Face_GuideRC_White = new WPartsQXUS9(PartsCate.Face)
        {
            ResId = PartsId.L21_w_guide_rc_white
        };
        private static readonly wParts mParts_Face_GuideRC_Red = new WPartsQXUS9(PartsCate.Face)
        {
            ResId = PartsId.L21_w_guide_rc_red
        };
        /// <summary>
        /// Appears in exactly the same overlay lists as the remote-control guide part.
        /// </summary>
        private static readonly wParts mParts_Face_GuideYesNo = new WPartsQXUS9(PartsCate.Face)
        {
            ResId = PartsId.L21_w_guide_yn
        };
        private static readonly wParts mParts_Face_GuideYesNo_White = new WPartsQXUS9(PartsCate.Face)
        {
            ResId = PartsId.L21_w_guide_yn_white
        };
        private static readonly wParts mParts_Face_GuideYesNo_Red = new WPartsQXUS9(PartsCate.Face)
        {
            ResId = PartsId.L21_w_guide_ym_red
        };
        /// <summary>
        /// Default home-time second hand; in the menu each sub-mode gets its own copy, so the
        /// second hand can fade with the sub-mode.
        /// </summary>
        private static readonly wParts mParts_Hand_HomeTimeSecond = new WPartsQXUS9(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L24_w_hand_main_s
        };
        private static readonly wParts mParts_Hand_HomeTimeSecond_White = new WPartsQXUS9(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L24_w_hand_main_s_white
        };
        private static readonly wParts mParts_Hand_HomeTimeSecond_Red = new WPartsQXUS9(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L24_w_hand_main_s_red
        };
        private static readonly wParts mParts_Hand_HomeTimeSecond_Half = new WPartsQXUS9(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L24_w_hand_main_s, Opacity = 0.5
        };
        /// <summary>
        /// GuideButton gives it 260 by 160 at (0, 2). It is in all four guide-category button lists
        /// and in the TimeRecept detail list.
        /// </summary>
        private static readonly wParts mParts_Body_Button1 = new WPartsQXUS9(PartsCate.GuideButton)
        {
            ResId = PartsId.L28_w_guide_btns1
        };
        /// <summary>
        /// In all four guide-category button lists and in the Connect detail list.
        /// </summary>
        private static readonly wParts mParts_Body_Button3 = new WPartsQXUS9(PartsCate.GuideButton)
        {
            ResId = PartsId.L26_w_guide_btns3
        };
        /// <summary>
        /// Only in the button list shared by the world-time, stopwatch and timer guides; the alarm
        /// guide list holds the first two buttons only.
        /// </summary>
        private static readonly wParts mParts_Body_Button4 = new WPartsQXUS9(PartsCate.GuideButton)
        {
            ResId = PartsId.L25_w_guide_btns4
        };
        private static readonly wParts mParts_Body_ButtonR = new WPartsQXUS9(PartsCate.GuideButton)
        {
            ResId = PartsId.L25_w_guide_btnsr
        };
        /// <summary>
        /// Guide face images use the Face category, a 160 square at (0, 2); each is the mFace_Base
        /// entry of exactly one guide mode.
        /// </summary>
        private static readonly wParts mParts_Guide_WorldTime = new WPartsQXUS9(PartsCate.Face)
        {
            ResId = PartsId.L31_w_guide_worldtime
        };
        private static readonly wParts mParts_Guide_Alarm = new WPartsQXUS9(PartsCate.Face)
        {
            ResId = PartsId.L31_w_guide_alarm
        };
        private static readonly wParts mParts_Guide_StopWatch = new WPartsQXUS9(PartsCate.Face)
        {
            ResId = PartsId.L31_w_guide_stopwatch
        };
        private static readonly wParts mParts_Guide_Timer = new WPartsQXUS9(PartsCate.Face)
        {
            ResId = PartsId.L31_w_guide_timer
        };
        /// <summary>
        /// The guide face InitWatchParts adds for GuideDetail_TimeRecept.
        /// </summary>
        private static readonly wParts mParts_Guide_Adjust = new WPartsQXUS9(PartsCate.Face)
        {
            ResId = PartsId.L31_w_guide_adjust
        };
        /// <summary>
        /// The guide face InitWatchParts adds for GuideDetail_Connect.
        /// </summary>
        private static readonly wParts mParts_Guide_Connect = new WPartsQXUS9(PartsCate.Face)
        {
            ResId = PartsId.L31_w_guide_connect
        };
        /// <summary>
        /// Connect marker. Its category is WatchOutSide, so it is sized at 170 and not at the 160
        /// used by the other guide parts.
        /// </summary>
        private static readonly wParts mParts_Face_GuideC_Red = new WPartsQXUS9(PartsCate.WatchOutSide)
        {
            ResId = PartsId.L21_w_guide_connect_c
        };

        /// <summary>
        /// The order lists the hands this model supports. Every hand map built in the
        /// InitWatch_for* methods holds exactly these nine keys.
        /// </summary>
        private static readonly List<HandType> mHandTypes = new List<HandType>()
        {
            HandType.HAND_SECOND,
            HandType.HAND_MINUTE,
            HandType.HAND_HOMETIME_12H,
            HandType.HAND_HOMETIME_24H,
            HandType.HAND_FUNCTION_1,
            HandType.HAND_WORLDTIME_MINUTE,
            HandType.HAND_WORLDTIME_12H,
            HandType.HAND_WORLDTIME_24H,
            HandType.HAND_DATEWHEEL
        };
        /// <summary>
        /// Backing list for FlashHandTypes. Like mHandTypes it is static, so one instance serves
        /// every view of this model.
        /// </summary>
        private static readonly List<HandType> mFlashHandTypes = new List<HandType>()
        {
            HandType.HAND_SECOND,
            HandType.HAND_MINUTE,
            HandType.HAND_HOMETIME_12H,
            HandType.HAND_HOMETIME_24H,
            HandType.HAND_WORLDTIME_24H
        };


        #region Constructor
        /// <summary>
        /// aWatchMode picks which set of parts is built; a view shows only one parent mode for its
        /// whole life.
        /// </summary>
        public WatchViewQXUS9(WatchMode aWatchMode) : base()
        {
            // The resource table must exist and be filled before any part is created, because
            // every part is looked up by its PartsId in this table.
            mPartsResources = new Dictionary<PartsId, string>();
            // It runs before the mode switch, so the table is filled even for sub-mode values that
            // then create no parts.
            InitWatchModelResources();

            // create new parts
            switch (aWatchMode)
            {
                // These menu, hand-adjust and guide sub-modes are only ever shown inside a view
                // built for their parent mode, so a view built directly for one of them creates no
                // parts at all and leaves mCurrentWatchMode unset.
                case WatchMode.DordarioMenu_GuideTop_Preconnect:
                // Each of these labels falls through to the single break that follows, so none of
                // them reaches the body, face or flash-layer code.
                case WatchMode.DordarioMenu_GuideTop_Postconnect:
                case WatchMode.DordarioMenu_MissionStamp:
                case WatchMode.DordarioMenu_ActivityTop:
                case WatchMode.DordarioMenu_StatusTop:
                case WatchMode.DordarioMenu_DivingLogTop:
                case WatchMode.DordarioMenu_WorldTimeTop:
                case WatchMode.DordarioMenu_TimeAndPlace:
                case WatchMode.DordarioMenu_CountdownAlarm:
                case WatchMode.DordarioMenu_Utility:
                case WatchMode.AdjustHand_Select:
                case WatchMode.AdjustHand_Execute_Hand1:
                case WatchMode.AdjustHand_Execute_Hand1_2:
                case WatchMode.AdjustHand_Execute_Hand1_2_3_6:
                case WatchMode.AdjustHand_Execute_Hand1_3_5:
                case WatchMode.AdjustHand_Execute_Hand2:
                case WatchMode.AdjustHand_Execute_Hand2_3_4_6:
                case WatchMode.AdjustHand_Execute_Hand2_3_4_7:
                case WatchMode.AdjustHand_Execute_Hand2_4:
                case WatchMode.AdjustHand_Execute_Hand3:
                case WatchMode.AdjustHand_Execute_Hand4:
                case WatchMode.AdjustHand_Execute_Hand5:
                case WatchMode.AdjustHand_Execute_Hand5_7_8:
                case WatchMode.AdjustHand_Execute_Hand6:
                case WatchMode.AdjustHand_Execute_Hand6_7_8:
                case WatchMode.AdjustHand_Execute_Hand6_8_10:
                case WatchMode.AdjustHand_Execute_Hand9:
                case WatchMode.GuideCate_WorldTime:
                case WatchMode.GuideCate_StopWatch:
                case WatchMode.GuideCate_Timer:
                case WatchMode.GuideCate_Alarm:
                case WatchMode.GuideCate_DataRecall:
                case WatchMode.GuideCate_WatchMode:
                    break;
                default:
                    // Only the parent modes reach this branch, so mCurrentWatchMode always holds a
                    // top-level mode and never a sub-mode.
                    mCurrentWatchMode = aWatchMode;

                    // A fresh per-view map; the InitWatch_for* methods below add one hand set per
                    // sub-mode to it.
                    mModeChangeHandSetMap = new Dictionary<WatchMode, Dictionary<HandType, DordarioImage>>();

                    // This must run before the parts are created. It adds the mode-specific
                    // entries to the per-mode dictionaries that the CreateParts calls then read.
                    InitWatchParts(mCurrentWatchMode);
                    // Each branch builds the body first and the base layer second, then hands over
                    // to one builder that adds every other part on top of them.
                    switch (mCurrentWatchMode)
                    {
                        // Menu parent mode: body at the part's own opacity, then
                        // InitWatch_forDordarioMenu adds one copy of each switchable part per menu
                        // sub-mode.
                        case WatchMode.DordarioMenu:
                            mWatchBody = new DordarioImage() { Source = GetImageSource(mParts_Body_Bg) };
                            mWatchBody.Opacity = mParts_Body_Bg.Opacity;
                            // Added before any face part, so the body is at the bottom of the draw
                            // order.
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                            CreateParts_simple(mParts_Face_BaseLayer);
                            InitWatch_forDordarioMenu();
                            break;
                        // Hand-adjust parent mode: same body and base as the menu, then five pose
                        // copies of the switchable parts.
                        case WatchMode.AdjustHand:
                            mWatchBody = new DordarioImage() { Source = GetImageSource(mParts_Body_Bg) };
                            // In hand-adjust mode the body is always drawn at half opacity,
                            // whatever the part's own Opacity is.
                            mWatchBody.Opacity = 0.5;
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                            CreateParts_simple(mParts_Face_BaseLayer);
                            InitWatch_forAdjustHand();
                            break;
                        case WatchMode.GuideCategory:
                            // The guide screen uses its own body image in place of the normal
                            // background.
                            mWatchBody = new DordarioImage() { Source = GetImageSource(mParts_Body_Guide) };
                            AddChildrenOrigin(mParts_Body_Guide, mWatchBody);
                            CreateParts_simple(mParts_Face_BaseLayer);
                            // Builds the date wheel and dial once and the category-specific layers
                            // once per guide category.
                            InitWatch_forGuideCategory();
                            break;
                        // Bluetooth guidance keeps the normal body at the part's own opacity and
                        // then builds a single, non-switching set of parts.
                        case WatchMode.BtOnGuidance:
                            mWatchBody = new DordarioImage() { Source = GetImageSource(mParts_Body_Bg) };
                            mWatchBody.Opacity = mParts_Body_Bg.Opacity;
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                            CreateParts_simple(mParts_Face_BaseLayer);
                            InitWatch_forBlutoothOn();
                            break;
                        // Any other parent value, such as the two GuideDetail modes that
                        // InitWatchParts prepares, goes through the generic InitWatch.
                        default:
                            mWatchBody = new DordarioImage() { Source = GetImageSource(mParts_Body_Bg) };
                            mWatchBody.Opacity = mParts_Body_Bg.Opacity;
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                            CreateParts_simple(mParts_Face_BaseLayer);
                            // The parent mode is passed as the key, so the per-mode dictionaries
                            // are read under the same keys InitWatchParts added for the
                            // guide-detail modes.
                            InitWatch(mCurrentWatchMode);
                            break;
                    }
                    // This runs for every parent mode after the body and face are built, so the
                    // flash layer sits above them.
                    AddChildrenRelativeWatchBodyForFlashLayer();
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Sets every home-time hand together with the date wheel and weekday from one DateTime.
        /// The function hand is used as the weekday hand here, so a later AdjustBatteryLevel call
        /// overwrites it.
        /// </summary>
        protected override void AdJustHandsHomeTime(DateTime aDateTime)
        {
            // The map is chosen by the display mode, which is the sub-mode in the menu and adjust
            // screens, so only the hand images of the sub-mode shown are turned.
            var aimageMap = GetHandMap(mCurrentWatchDisplayMode);
            // There is no hand map for the current display mode (for example before a sub-mode was
            // chosen), so nothing is drawn and mHomeCityDateTime also keeps its old value.
            if (aimageMap != null)
            {
                mHomeCityDateTime = aDateTime;
                // All angles come from one HandAngles built from the one DateTime, so the 24h,
                // 12h, minute and second hands cannot disagree with each other.
                var anAngles = new HandAngles(aDateTime);
                // DateTime.Day is always 1 to 31, so the date-wheel lookup never gets a zero or
                // negative day.
                var aDateWheel = GetDateWheelAngle(aDateTime.Day);
                // GetCalendarAngle is the weekday table below; for example a Wednesday gives 42
                // degrees.
                var aCalendarAngle = GetCalendarAngle(aDateTime.DayOfWeek);
                // The 24h hand takes the full-day angle and the 12h hand the half-day angle, both
                // from the same HandAngles.
                ChangeImageAngle(aimageMap, HandType.HAND_HOMETIME_24H, anAngles.Hour24Angle);
                ChangeImageAngle(aimageMap, HandType.HAND_HOMETIME_12H, anAngles.Hour12Angle);
                ChangeImageAngle(aimageMap, HandType.HAND_MINUTE, anAngles.MinuteAngle);
                ChangeImageAngle(aimageMap, HandType.HAND_SECOND, anAngles.SecondAngle);
                ChangeImageAngle(aimageMap, HandType.HAND_DATEWHEEL, aDateWheel);
                // The function hand ends at the weekday angle; for example a Sunday leaves it at
                // 342 degrees until AdjustBatteryLevel or AdjustWeek moves it.
                ChangeImageAngle(aimageMap, HandType.HAND_FUNCTION_1, aCalendarAngle);
            }
        }
        /// <summary>
        /// Moves only the world-time hands; the date wheel and weekday always follow home time.
        /// </summary>
        protected override void AdJustHandsWorldTime(DateTime aDateTime)
        {
            // Uses the same display-mode map as the home-time method, so world-time and home-time
            // hands of the same sub-mode move together.
            var aimageMap = GetHandMap(mCurrentWatchDisplayMode);
            if (aimageMap != null)
            {
                // Stored only when a hand map exists, the same as for home time.
                mWorldCityDateTime = aDateTime;
                // Only Hour24Angle, Hour12Angle and MinuteAngle are read; the second hand is left
                // to home time.
                var anAngles = new HandAngles(aDateTime);
                // No date-wheel or weekday step here, so a world city on another date does not
                // move the date wheel or the function hand.
                ChangeImageAngle(aimageMap, HandType.HAND_WORLDTIME_24H, anAngles.Hour24Angle);
                ChangeImageAngle(aimageMap, HandType.HAND_WORLDTIME_12H, anAngles.Hour12Angle);
                ChangeImageAngle(aimageMap, HandType.HAND_WORLDTIME_MINUTE, anAngles.MinuteAngle);
            }
        }
        /// <summary>
        /// Shares HAND_FUNCTION_1 with the weekday and AdjustWeek; the last caller decides where
        /// the hand points.
        /// </summary>
        internal override void AdjustBatteryLevel(WatchConstants.BatteryLevel aBatteryLevel)
        {
            // With no map for the current display mode nothing is turned, and the battery level is
            // not stored anywhere for later.
            var aImageMap = GetHandMap(mCurrentWatchDisplayMode);
            if (aImageMap != null)
            {
                // A level missing from mBatteryAngles gives 0 through GetValueOrDefault, the same
                // as BLNONE.
                var aBLAngle = mBatteryAngles.GetValueOrDefault(aBatteryLevel);
                // Example: BL60_TO_50 turns the function hand to 234 degrees; BLCHARGING and BL100
                // both put it at 198.
                ChangeImageAngle(aImageMap, HandType.HAND_FUNCTION_1, aBLAngle);
            }
        }

        /// <summary>
        /// aAngle is used as given, in degrees, with no lookup through GetCalendarAngle.
        /// </summary>
        internal override void AdjustWeek(double aAngle)
        {
            // Looks up the map the same way as AdjustBatteryLevel, so it also does nothing when
            // the current display mode has no map.
            var aImageMap = GetHandMap(mCurrentWatchDisplayMode);
            if (aImageMap != null)
            {
                // Example: an angle of 90 points the function hand at the Friday mark of
                // GetCalendarAngle.
                ChangeImageAngle(aImageMap, HandType.HAND_FUNCTION_1, aAngle);
            }
        }

        /// <summary>
        /// Completes a menu sub-mode switch at once: it records the new display mode, copies hand
        /// angles across, shows the new parts and drops the fade caches. It returns without any
        /// change in a view built for another parent mode.
        /// </summary>
        internal override void ChangeDordarioMenuMode(WatchMode aWatchMode)
        {
            //サブからメイン画面への切り替え
            if (mCurrentWatchMode != WatchMode.DordarioMenu) { return; }

            // Store previous display mode
            var aPreviousDisplayMode = mCurrentWatchDisplayMode;
            // The display mode must be updated before the visibility change, which reads the new
            // mode.
            mCurrentWatchDisplayMode = aWatchMode;
            // Copies the hand angles from the parts of the old sub-mode into those of the new one,
            // because each sub-mode owns its own hand images.
            CopyHandsRotation(aPreviousDisplayMode, aWatchMode);
            // Called after CopyHandsRotation, so the parts of the new sub-mode already hold the
            // copied angles when they appear.
            ChangePartsVisibleProperty(aWatchMode);

            // Resetting the from/to pair and dropping both caches makes the next FadeWatchMode
            // call rebuild its sets, rather than reuse images from a finished transition.
            mWatchModeFrom = WatchMode.Default;
            mWatchModeTo = WatchMode.Default;
            // Clear only empties the cache dictionaries; the images stay in the view, and nulling
            // the fields marks that no transition is in progress.
            if (mImageFrom != null)
            {
                mImageFrom.Clear();
                mImageFrom = null;
            }
            if (mImageTo != null)
            {
                mImageTo.Clear();
                mImageTo = null;
            }
        }

        //切り替え中の遷移
        internal override void FadeDordarioMenuMode(WatchMode aWatchMode, double aProgress)
        {
            // Hands are copied on every progress step so that the incoming images already match
            // the outgoing angles while they fade in.
            CopyHandsRotation(mCurrentWatchDisplayMode, aWatchMode);
            // The display mode is not changed here; it stays the outgoing sub-mode until
            // ChangeDordarioMenuMode runs, so AdJustHands calls during a fade still turn the
            // outgoing images. No parent-mode check is made.
            FadeWatchMode(mCurrentWatchDisplayMode, aWatchMode, aProgress);
        }
        /// <summary>
        /// Images of the outgoing and incoming sub-modes, keyed by GetHashCode. They stay cached
        /// between progress steps of one transition.
        /// </summary>
        Dictionary<int, View> mImageFrom;
        /// <summary>
        /// Null between transitions. FadeWatchMode creates both dictionaries together, and
        /// ChangeDordarioMenuMode clears and nulls both together.
        /// </summary>
        Dictionary<int, View> mImageTo;
        /// <summary>
        /// Cross-fades the parts of two sub-modes. aProgress runs from 0 to 1. With a peak opacity
        /// of 1.0 and a progress of 0.25, an outgoing part is at 0.75 and an incoming part at 0.25.
        /// </summary>
        private void FadeWatchMode(WatchMode aDisplayModeFrom, WatchMode aDisplayModeTo, double aProgress)
        {
            // The sets are rebuilt only when the from/to pair changes, so repeated progress calls
            // for the same transition do no allocation.
            if (!(mWatchModeFrom == aDisplayModeFrom && mWatchModeTo == aDisplayModeTo))
            {
                List<DordarioImage> AimageFrom;
                // The pair is stored before the lists are read, so the next call with the same
                // from and to modes skips this whole block.
                mWatchModeFrom = aDisplayModeFrom;
                mImageFrom = new Dictionary<int, View>();
                // A sub-mode with no list in mModeChangeImageListMap leaves its dictionary empty,
                // so none of its parts fade.
                if (mModeChangeImageListMap.TryGetValue(aDisplayModeFrom, out AimageFrom))
                {
                    for (int i = 0; i < AimageFrom.Count; i++)
                    {
                        var iv = AimageFrom[i];
                        // Dictionary.Add throws if two images in one mode's list return the same
                        // hash code.
                        mImageFrom.Add(iv.GetHashCode(), iv);
                    }
                }
                List<DordarioImage> AimageTo;
                mWatchModeTo = aDisplayModeTo;
                mImageTo = new Dictionary<int, View>();
                // Same lookup for the incoming sub-mode; with no list, nothing is made visible and
                // nothing fades in.
                if (mModeChangeImageListMap.TryGetValue(aDisplayModeTo, out AimageTo))
                {
                    for (int i = 0; i < AimageTo.Count; i++)
                    {
                        var iv = AimageTo[i];
                        mImageTo.Add(iv.GetHashCode(), iv);
                        // Incoming images are made visible at the start so they can fade in; their
                        // opacity is set below.
                        iv.IsVisible = true;
                    }
                }
            }

            // Right after ChangeDordarioMenuMode has reset the pair to Default, a call with both
            // modes equal to Default skips the rebuild with both caches still null, and this check
            // then leaves every opacity unchanged.
            if (mImageFrom != null && mImageTo != null)
            {
                // FROM image with decreasing opacity
                double AFadeOutMax = mMaxOpacities.GetValueOrDefault(aDisplayModeFrom);
                foreach (var AKVFrom in mImageFrom)
                {
                    View ATargetFrom = AKVFrom.Value;
                    // An image present in both modes is shared, so it is left at its current
                    // opacity and does not flicker.
                    if (!mImageTo.ContainsKey(AKVFrom.Key)) { ATargetFrom.Opacity = AFadeOutMax * (1D - aProgress); }
                }

                // TO image with increasing opacity
                double AFadeInMax = mMaxOpacities.GetValueOrDefault(aDisplayModeTo);
                // Outgoing parts reach 0 at progress 1 but their IsVisible is not changed here;
                // only incoming parts are shown, when the sets are built.
                foreach (var AKVTo in mImageTo)
                {
                    View ATargetTo = AKVTo.Value;
                    // Example: at progress 0.6 each incoming part not shared with the outgoing set
                    // gets 1.0 × 0.6 = 0.6.
                    if (!mImageFrom.ContainsKey(AKVTo.Key)) { ATargetTo.Opacity = AFadeInMax * aProgress; }
                }
            }
        }

        /// <summary>
        /// Puts the hands into the fixed pose used while one group of hands is being adjusted. Each
        /// case leaves out the hands that the adjusting user is moving, so their current angles are
        /// kept.
        /// </summary>
        internal override void ChangeAdjustHandMode(WatchMode aWatchMode)
        {
            // Only a view built for AdjustHand has the sub-mode hand maps this needs.
            if (mCurrentWatchMode != WatchMode.AdjustHand)
            {
                return;
            }
            // Set before GetHandMap so that the lookup below uses the new pose.
            mCurrentWatchDisplayMode = aWatchMode;
            var aimageMap = GetHandMap(mCurrentWatchDisplayMode);
            // These HandAngles are built from a hand-type selector, not from a clock time, so they
            // give the reference pose for adjustment.
            var aHATime = new HandAngles(HandAngles.HWType.HomeTime);
            var aHAWorld = new HandAngles(HandAngles.HWType.WorldTime);
            switch (mCurrentWatchDisplayMode)
            {
                // Sets both hand groups and the date wheel; this case alone leaves the function
                // hand where it was.
                case WatchMode.AdjustHand_Execute_Hand1:
                    AdjustHandAnglesHomeTime(aimageMap, aHATime);
                    AdjustHandAnglesWorldTime(aimageMap, aHAWorld);
                    // The date wheel is parked at day 5 in every adjust pose except Hand9.
                    ChangeImageAngle(aimageMap, HandType.HAND_DATEWHEEL, GetDateWheelAngle(5));
                    break;
                // Home-time hands are not set in this pose; they keep their angles.
                case WatchMode.AdjustHand_Execute_Hand2_3_4_6:
                    AdjustHandAnglesWorldTime(aimageMap, aHAWorld);
                    // Fixed function-hand angle in degrees used by every adjust pose except Hand1.
                    ChangeImageAngle(aimageMap, HandType.HAND_FUNCTION_1, 282);
                    ChangeImageAngle(aimageMap, HandType.HAND_DATEWHEEL, GetDateWheelAngle(5));
                    break;
                // World-time hands are not set in this pose; they keep their angles.
                case WatchMode.AdjustHand_Execute_Hand5_7_8:
                    AdjustHandAnglesHomeTime(aimageMap, aHATime);
                    ChangeImageAngle(aimageMap, HandType.HAND_FUNCTION_1, 282);
                    ChangeImageAngle(aimageMap, HandType.HAND_DATEWHEEL, GetDateWheelAngle(5));
                    break;
                // The date wheel is not set in this pose; it keeps its angle.
                case WatchMode.AdjustHand_Execute_Hand9:
                    AdjustHandAnglesHomeTime(aimageMap, aHATime);
                    AdjustHandAnglesWorldTime(aimageMap, aHAWorld);
                    ChangeImageAngle(aimageMap, HandType.HAND_FUNCTION_1, 282);
                    break;
                // Select, Hand1_2_3_6, Hand4 and any other pose get the full reference pose: both
                // hand groups, function hand at 282 and the date wheel at day 5.
                default:
                    AdjustHandAnglesHomeTime(aimageMap, aHATime);
                    AdjustHandAnglesWorldTime(aimageMap, aHAWorld);
                    ChangeImageAngle(aimageMap, HandType.HAND_FUNCTION_1, 282);
                    ChangeImageAngle(aimageMap, HandType.HAND_DATEWHEEL, GetDateWheelAngle(5));
                    break;
            }
            // Shows the parts without touching their opacity, so the half-opacity variants keep
            // the 0.5 they were built with.
            ChangePartsVisiblePropertyWOOpacity(mCurrentWatchDisplayMode);
        }

        /// <summary>
        /// Guide sub-modes share one hand map under WatchMode.GuideCategory, because that map holds
        /// only the date wheel.
        /// </summary>
        internal override void ChangeGuideCategory(WatchMode aWatchMode)
        {
            // Only a view built for GuideCategory registered the shared hand map read below.
            if (mCurrentWatchMode != WatchMode.GuideCategory)
            {
                return;
            }
            mCurrentWatchDisplayMode = aWatchMode;
            var aimageMap = GetHandMap(WatchMode.GuideCategory);
            // Guide screens always show the date wheel at day 5.
            ChangeImageAngle(aimageMap, HandType.HAND_DATEWHEEL, GetDateWheelAngle(5));
            // Visibility follows the sub-mode, so the function marks, 24h window, buttons and
            // guide face of the chosen category appear, while the shared dial, date wheel and
            // overlays stay.
            ChangePartsVisibleProperty(mCurrentWatchDisplayMode);
        }

        #region to InitWatch Methods
        /// <summary>
        /// Fallback build for the other parent modes, such as the GuideDetail modes. The hand map
        /// here holds only the date wheel and is not added to mModeChangeHandSetMap, so the date
        /// wheel is set once here.
        /// </summary>
        protected override void InitWatch(WatchMode aWatchMode)
        {
            // Display mode equals the parent mode here, because this generic build has no
            // sub-modes to switch between.
            mCurrentWatchDisplayMode = aWatchMode;

            // The creation order is the draw order, from the bottom layer up; changing it changes
            // which part covers which.
            var imageDateWheel = CreateParts(aWatchMode, mFace_DateWheel);
            CreatePartsFromList(aWatchMode, mFace_MojibanLayer);
            CreatePartsFromList(aWatchMode, mFace_FuncBaseLayer);
            CreateParts(aWatchMode, mFace_WTBaseLayer);
            // For a guide-detail mode this reads the 24h window, overlay list, button and guide
            // face that InitWatchParts added under the parent key.
            CreateParts(aWatchMode, mFace_24hBaseLayer);
            CreateParts(aWatchMode, mFace_TokijiLayer);
            CreatePartsFromList(aWatchMode, mFace_EffectLayer);
            CreatePartsFromList(aWatchMode, mBody_Buttons);
            CreateParts(aWatchMode, mFace_Base);

            // This map holds only the date wheel and is a local, so no other method of this class
            // can reach it after the build.
            var aimageMap = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.HAND_DATEWHEEL, imageDateWheel }
            };
            // Day 5 is the same parked date that the guide and adjust screens use.
            ChangeImageAngle(aimageMap, HandType.HAND_DATEWHEEL, GetDateWheelAngle(5));
        }
        /// <summary>
        /// Builds the main menu. One copy of each switchable part is made per menu sub-mode, so the
        /// sub-modes can be cross-faded. The date wheel, function hand and 24h home-time hand are
        /// built once and shared by all five hand maps, so turning one of them turns it on every
        /// sub-mode.
        /// </summary>
        protected override void InitWatch_forDordarioMenu()
        {
            // A fresh list map for this build; every CreatePartsAndSetModChgLst and
            // CreatePartsFromListAndSetModChgLst call below appends to it.
            mModeChangeImageListMap = new Dictionary<WatchMode, List<DordarioImage>>();
            // Created under the parent key with the plain CreateParts, so the date wheel is one
            // image in no sub-mode's fade list and never fades.
            var imageDateWheel = CreateParts(WatchMode.DordarioMenu, mFace_DateWheel);
            CreatePartsFromList(WatchMode.DordarioMenu, mFace_MojibanLayer);
            CreatePartsFromList(WatchMode.DordarioMenu, mFace_FuncBaseLayer);
            // The function hand is also created once with the plain call, so battery or weekday
            // angles set in one sub-mode stay in every sub-mode.
            var imageHand_Function1 = CreateParts(WatchMode.DordarioMenu, mHand_Function1);

            // Each call creates one image and records it under its sub-mode in
            // mModeChangeImageListMap, which FadeWatchMode reads.
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_StatusTop, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mFace_WTBaseLayer);

            // One 24h world-time hand per sub-mode; only the WorldTimeTop copy has a red variant
            // from InitWatchParts.
            DordarioImage image_HAND_WORLDTIME_24H_1 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_WorldTimeAP);
            DordarioImage image_HAND_WORLDTIME_24H_2 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_WorldTimeAP);
            DordarioImage image_HAND_WORLDTIME_24H_3 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_StatusTop, mHand_WorldTimeAP);
            DordarioImage image_HAND_WORLDTIME_24H_4 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_WorldTimeAP);
            DordarioImage image_HAND_WORLDTIME_24H_5 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_WorldTimeAP);

            // One world-time hour hand per sub-mode; only the WorldTimeTop copy has a red variant.
            DordarioImage image_HAND_WORLDTIME_H_1 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_WorldTimeHour12);
            DordarioImage image_HAND_WORLDTIME_H_2 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_WorldTimeHour12);
            DordarioImage image_HAND_WORLDTIME_H_3 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_StatusTop, mHand_WorldTimeHour12);
            DordarioImage image_HAND_WORLDTIME_H_4 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_WorldTimeHour12);
            DordarioImage image_HAND_WORLDTIME_H_5 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_WorldTimeHour12);

            // One world-time minute hand per sub-mode, following the same colors as the hour
            // hands.
            DordarioImage image_HAND_WORLDTIME_M_1 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_WorldTimeMinute);
            DordarioImage image_HAND_WORLDTIME_M_2 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_WorldTimeMinute);
            DordarioImage image_HAND_WORLDTIME_M_3 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_StatusTop, mHand_WorldTimeMinute);
            DordarioImage image_HAND_WORLDTIME_M_4 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_WorldTimeMinute);
            DordarioImage image_HAND_WORLDTIME_M_5 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_WorldTimeMinute);

            // Read under DordarioMenu, the key InitWatchParts added for this window, and created
            // once, so it does not fade between sub-modes.
            CreateParts(WatchMode.DordarioMenu, mFace_24hBaseLayer);
            var imageHand_HomeTime24_1 = CreateParts(WatchMode.DordarioMenu, mHand_HomeTimeHour24);
            // Time index created once under the parent mode, after the shared 24h hand and before
            // the per-sub-mode home-time hands.
            CreateParts(WatchMode.DordarioMenu, mFace_TokijiLayer);

            // The first four sub-modes get the white hour hand from InitWatchParts; Utility has no
            // key of its own in that map.
            DordarioImage image_HAND_HOMETIME_H_1 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeHour12);
            DordarioImage image_HAND_HOMETIME_H_2 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeHour12);
            DordarioImage image_HAND_HOMETIME_H_3 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_StatusTop, mHand_HomeTimeHour12);
            DordarioImage image_HAND_HOMETIME_H_4 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeHour12);
            DordarioImage image_HAND_HOMETIME_H_5 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_HomeTimeHour12);

            // Minute hands follow the same colors as the hour hands, sub-mode by sub-mode.
            DordarioImage image_HAND_HOMETIME_M_1 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeMinute);
            DordarioImage image_HAND_HOMETIME_M_2 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeMinute);
            DordarioImage image_HAND_HOMETIME_M_3 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_StatusTop, mHand_HomeTimeMinute);
            DordarioImage image_HAND_HOMETIME_M_4 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeMinute);
            DordarioImage image_HAND_HOMETIME_M_5 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_HomeTimeMinute);

            // Preconnect gets only the connect marker; Postconnect, StatusTop and WorldTimeTop get
            // empty lists; Utility has no key of its own.
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_EffectLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_EffectLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_StatusTop, mFace_EffectLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mFace_EffectLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_Utility, mFace_EffectLayer);

            // Second hands are created after the overlays, so they are drawn above them in every
            // sub-mode.
            DordarioImage image_HAND_HOMETIME_S_1 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeSecond);
            DordarioImage image_HAND_HOMETIME_S_2 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeSecond);
            DordarioImage image_HAND_HOMETIME_S_3 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_StatusTop, mHand_HomeTimeSecond);
            DordarioImage image_HAND_HOMETIME_S_4 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeSecond);
            DordarioImage image_HAND_HOMETIME_S_5 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_HomeTimeSecond);

            // Guide buttons are only created under StatusTop, and no entry for them exists in
            // mBody_Buttons, so this call can produce nothing for that mode.
            CreatePartsFromList(WatchMode.DordarioMenu_StatusTop, mBody_Buttons);

            // Every sub-mode map must hold all nine HandTypes, because CopyHandsRotation and the
            // AdJustHands methods look up hands by type.
            var aimageMap_DordarioMenu_GuideTop_Preconnect = new Dictionary<HandType, DordarioImage>
            {
                { HandType.HAND_DATEWHEEL,imageDateWheel },
                { HandType.HAND_WORLDTIME_24H, image_HAND_WORLDTIME_24H_1},
                { HandType.HAND_WORLDTIME_12H, image_HAND_WORLDTIME_H_1},
                { HandType.HAND_WORLDTIME_MINUTE, image_HAND_WORLDTIME_M_1},
                { HandType.HAND_FUNCTION_1, imageHand_Function1},
                { HandType.HAND_HOMETIME_24H, imageHand_HomeTime24_1},
                { HandType.HAND_HOMETIME_12H, image_HAND_HOMETIME_H_1},
                { HandType.HAND_MINUTE, image_HAND_HOMETIME_M_1 },
                { HandType.HAND_SECOND, image_HAND_HOMETIME_S_1 }
            };
            // Dictionary.Add throws on an existing key, so this builder must run only once for a
            // given mModeChangeHandSetMap; the constructor creates a fresh map just before calling
            // it.
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, aimageMap_DordarioMenu_GuideTop_Preconnect);

            // Postconnect uses the "_2" images; the date wheel, function hand and 24h hand are the
            // same shared images as in the Preconnect map.
            var aimageMap_DordarioMenu_GuideTop_Postconnect = new Dictionary<HandType, DordarioImage>()
            {
               { HandType.HAND_DATEWHEEL, imageDateWheel },
                { HandType.HAND_WORLDTIME_24H, image_HAND_WORLDTIME_24H_2},
                { HandType.HAND_WORLDTIME_12H, image_HAND_WORLDTIME_H_2},
                { HandType.HAND_WORLDTIME_MINUTE, image_HAND_WORLDTIME_M_2},
                { HandType.HAND_FUNCTION_1, imageHand_Function1},
                { HandType.HAND_HOMETIME_24H, imageHand_HomeTime24_1},
                { HandType.HAND_HOMETIME_12H, image_HAND_HOMETIME_H_2},
                { HandType.HAND_MINUTE, image_HAND_HOMETIME_M_2 },
                { HandType.HAND_SECOND, image_HAND_HOMETIME_S_2 }
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, aimageMap_DordarioMenu_GuideTop_Postconnect);

            // WorldTimeTop takes the "_4" images, not "_3"; the number follows the creation order
            // above, not the order of the maps.
            var aimageMap_DordarioMenu_WorldTimeTop = new Dictionary<HandType, DordarioImage>()
            {
                 { HandType.HAND_DATEWHEEL, imageDateWheel },
                { HandType.HAND_WORLDTIME_24H, image_HAND_WORLDTIME_24H_4},
                { HandType.HAND_WORLDTIME_12H, image_HAND_WORLDTIME_H_4},
                { HandType.HAND_WORLDTIME_MINUTE, image_HAND_WORLDTIME_M_4},
                { HandType.HAND_FUNCTION_1, imageHand_Function1},
                { HandType.HAND_HOMETIME_24H, imageHand_HomeTime24_1},
                { HandType.HAND_HOMETIME_12H, image_HAND_HOMETIME_H_4},
                { HandType.HAND_MINUTE, image_HAND_HOMETIME_M_4 },
                { HandType.HAND_SECOND, image_HAND_HOMETIME_S_4 }
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_WorldTimeTop, aimageMap_DordarioMenu_WorldTimeTop);
            // StatusTop takes the "_3" images, matching the third creation call of each hand group
            // above.
            var aimageMap_DordarioMenu_StatusTop = new Dictionary<HandType, DordarioImage>()
            {
                 { HandType.HAND_DATEWHEEL, imageDateWheel },
                { HandType.HAND_WORLDTIME_24H, image_HAND_WORLDTIME_24H_3},
                { HandType.HAND_WORLDTIME_12H, image_HAND_WORLDTIME_H_3},
                { HandType.HAND_WORLDTIME_MINUTE, image_HAND_WORLDTIME_M_3},
                { HandType.HAND_FUNCTION_1, imageHand_Function1},
                { HandType.HAND_HOMETIME_24H, imageHand_HomeTime24_1},
                { HandType.HAND_HOMETIME_12H, image_HAND_HOMETIME_H_3},
                { HandType.HAND_MINUTE, image_HAND_HOMETIME_M_3 },
                { HandType.HAND_SECOND, image_HAND_HOMETIME_S_3 }
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_StatusTop, aimageMap_DordarioMenu_StatusTop);
            // Utility takes the "_5" images, the last copy created for each hand group.
            var aimageMap_DordarioMenu_Utility = new Dictionary<HandType, DordarioImage>()
            {
                 { HandType.HAND_DATEWHEEL, imageDateWheel },
                { HandType.HAND_WORLDTIME_24H, image_HAND_WORLDTIME_24H_5},
                { HandType.HAND_WORLDTIME_12H, image_HAND_WORLDTIME_H_5},
                { HandType.HAND_WORLDTIME_MINUTE, image_HAND_WORLDTIME_M_5},
                { HandType.HAND_FUNCTION_1, imageHand_Function1},
                { HandType.HAND_HOMETIME_24H, imageHand_HomeTime24_1},
                { HandType.HAND_HOMETIME_12H, image_HAND_HOMETIME_H_5},
                { HandType.HAND_MINUTE, image_HAND_HOMETIME_M_5 },
                { HandType.HAND_SECOND, image_HAND_HOMETIME_S_5 }
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_Utility, aimageMap_DordarioMenu_Utility);
        }
        /// <summary>
        /// Builds one full copy of the switchable parts for each of the five adjust poses. Here the
        /// date wheel and function hand are also per pose, unlike the menu, because their color or
        /// opacity differs between poses.
        /// </summary>
        protected override void InitWatch_forAdjustHand()
        {
            // A fresh list map; each pose's images are appended under that pose's key so that
            // poses can be shown or faded separately.
            mModeChangeImageListMap = new Dictionary<WatchMode, List<DordarioImage>>();

            // One date wheel per pose; the Select and Hand9 copies use the white image, because
            // InitWatchParts keyed the white variant for those two poses.
            DordarioImage image_HAND_DATEWHEEL_1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mFace_DateWheel);
            DordarioImage image_HAND_DATEWHEEL_2 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mFace_DateWheel);
            DordarioImage image_HAND_DATEWHEEL_3 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mFace_DateWheel);
            DordarioImage image_HAND_DATEWHEEL_4 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mFace_DateWheel);
            DordarioImage image_HAND_DATEWHEEL_5 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mFace_DateWheel);

            // The dial and effect layers are built once under AdjustHand and shared by every pose,
            // so they never fade.
            CreatePartsFromList(WatchMode.AdjustHand, mFace_MojibanLayer);
            // One function-window list per pose; only Hand4 has a list of its own, the all-white
            // one.
            CreatePartsFromListAndSetModChgLst(WatchMode.AdjustHand_Select, mFace_FuncBaseLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mFace_FuncBaseLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mFace_FuncBaseLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mFace_FuncBaseLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mFace_FuncBaseLayer);

            // One function hand per pose, White for Select and Hand4 and Half for the other three.
            DordarioImage image_HAND_FUNCTION_1_1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_Function1);
            DordarioImage image_HAND_FUNCTION_1_2 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mHand_Function1);
            DordarioImage image_HAND_FUNCTION_1_3 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_Function1);
            DordarioImage image_HAND_FUNCTION_1_4 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mHand_Function1);
            DordarioImage image_HAND_FUNCTION_1_5 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mHand_Function1);

            // One world-time window per pose; only Hand5_7_8 has its own key, the white back.
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mFace_WTBaseLayer);

            // Per-pose 24h world-time hands, White for Select and Hand5_7_8 and Half for the rest.
            DordarioImage image_HAND_WORLDTIME_24H_1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_WorldTimeAP);
            DordarioImage image_HAND_WORLDTIME_24H_2 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mHand_WorldTimeAP);
            DordarioImage image_HAND_WORLDTIME_24H_3 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_WorldTimeAP);
            DordarioImage image_HAND_WORLDTIME_24H_4 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mHand_WorldTimeAP);
            DordarioImage image_HAND_WORLDTIME_24H_5 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mHand_WorldTimeAP);

            DordarioImage image_HAND_WORLDTIME_H_1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_WorldTimeHour12);
            DordarioImage image_HAND_WORLDTIME_H_2 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mHand_WorldTimeHour12);
            DordarioImage image_HAND_WORLDTIME_H_3 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_WorldTimeHour12);
            DordarioImage image_HAND_WORLDTIME_H_4 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mHand_WorldTimeHour12);
            DordarioImage image_HAND_WORLDTIME_H_5 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mHand_WorldTimeHour12);

            DordarioImage image_HAND_WORLDTIME_M_1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_WorldTimeMinute);
            DordarioImage image_HAND_WORLDTIME_M_2 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mHand_WorldTimeMinute);
            DordarioImage image_HAND_WORLDTIME_M_3 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_WorldTimeMinute);
            DordarioImage image_HAND_WORLDTIME_M_4 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mHand_WorldTimeMinute);
            DordarioImage image_HAND_WORLDTIME_M_5 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mHand_WorldTimeMinute);

            // One 24h window per pose; only Hand1_2_3_6 has its own key, the white window.
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mFace_24hBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mFace_24hBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mFace_24hBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mFace_24hBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mFace_24hBaseLayer);

            // Per-pose 24h home-time hands, White for Select and Half for the four execute poses.
            DordarioImage image_HAND_HOMETIME_24H_1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_HomeTimeHour24);
            DordarioImage image_HAND_HOMETIME_24H_2 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mHand_HomeTimeHour24);
            DordarioImage image_HAND_HOMETIME_24H_3 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_HomeTimeHour24);
            DordarioImage image_HAND_HOMETIME_24H_4 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mHand_HomeTimeHour24);
            DordarioImage image_HAND_HOMETIME_24H_5 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mHand_HomeTimeHour24);

            // Per-pose time index, White for Hand1_2_3_6 and Half for the other four.
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mFace_TokijiLayer);

            // Per-pose home-time hour hands, White for Select and Hand1_2_3_6 and Half for the
            // other three.
            DordarioImage image_HAND_HOMETIME_12H_1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_HomeTimeHour12);
            DordarioImage image_HAND_HOMETIME_12H_2 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mHand_HomeTimeHour12);
            DordarioImage image_HAND_HOMETIME_12H_3 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_HomeTimeHour12);
            DordarioImage image_HAND_HOMETIME_12H_4 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mHand_HomeTimeHour12);
            DordarioImage image_HAND_HOMETIME_12H_5 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mHand_HomeTimeHour12);

            DordarioImage image_HAND_HOMETIME_MINUTE_1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_HomeTimeMinute);
            DordarioImage image_HAND_HOMETIME_MINUTE_2 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mHand_HomeTimeMinute);
            DordarioImage image_HAND_HOMETIME_MINUTE_3 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_HomeTimeMinute);
            DordarioImage image_HAND_HOMETIME_MINUTE_4 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mHand_HomeTimeMinute);
            DordarioImage image_HAND_HOMETIME_MINUTE_5 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mHand_HomeTimeMinute);

            // Overlays are created once under AdjustHand and are not in any pose's list, so they
            // never fade.
            CreatePartsFromList(WatchMode.AdjustHand, mFace_EffectLayer);

            // Per-pose second hands, created last so they are drawn above the overlays.
            DordarioImage image_HAND_HOMETIME_SECOND_1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_HomeTimeSecond);
            DordarioImage image_HAND_HOMETIME_SECOND_2 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mHand_HomeTimeSecond);
            DordarioImage image_HAND_HOMETIME_SECOND_3 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_HomeTimeSecond);
            DordarioImage image_HAND_HOMETIME_SECOND_4 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mHand_HomeTimeSecond);
            DordarioImage image_HAND_HOMETIME_SECOND_5 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mHand_HomeTimeSecond);

            var aimageMap_AdjustHand_ExecuteHand2_3_4_6 = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.HAND_DATEWHEEL,image_HAND_DATEWHEEL_1 },
                { HandType.HAND_WORLDTIME_24H, image_HAND_WORLDTIME_24H_1},
                { HandType.HAND_WORLDTIME_12H, image_HAND_WORLDTIME_H_1},
                { HandType.HAND_WORLDTIME_MINUTE, image_HAND_WORLDTIME_M_1},
                { HandType.HAND_FUNCTION_1, image_HAND_FUNCTION_1_1},
                { HandType.HAND_HOMETIME_24H, image_HAND_HOMETIME_24H_1},
                { HandType.HAND_HOMETIME_12H, image_HAND_HOMETIME_12H_1},
                { HandType.HAND_MINUTE, image_HAND_HOMETIME_MINUTE_1 },
                { HandType.HAND_SECOND, image_HAND_HOMETIME_SECOND_1 }
            };
            // This is the map for AdjustHand_Select; it holds the "_1" images.
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Select, aimageMap_AdjustHand_ExecuteHand2_3_4_6);

            // Map for Hand1_2_3_6, made from the "_2" image of every hand group.
            var aimageMap_AdjustHand_ExecuteHand1_2_3_6 = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.HAND_DATEWHEEL,image_HAND_DATEWHEEL_2 },
                { HandType.HAND_WORLDTIME_24H, image_HAND_WORLDTIME_24H_2},
                { HandType.HAND_WORLDTIME_12H, image_HAND_WORLDTIME_H_2},
                { HandType.HAND_WORLDTIME_MINUTE, image_HAND_WORLDTIME_M_2},
                { HandType.HAND_FUNCTION_1, image_HAND_FUNCTION_1_2},
                { HandType.HAND_HOMETIME_24H, image_HAND_HOMETIME_24H_2},
                { HandType.HAND_HOMETIME_12H, image_HAND_HOMETIME_12H_2},
                { HandType.HAND_MINUTE, image_HAND_HOMETIME_MINUTE_2 },
                { HandType.HAND_SECOND, image_HAND_HOMETIME_SECOND_2 }
            };
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand1_2_3_6, aimageMap_AdjustHand_ExecuteHand1_2_3_6);

            // Map for Hand4, made from the "_3" images.
            var aimageMap_AdjustHand_ExecuteHand4 = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.HAND_DATEWHEEL,image_HAND_DATEWHEEL_3},
                { HandType.HAND_WORLDTIME_24H, image_HAND_WORLDTIME_24H_3},
                { HandType.HAND_WORLDTIME_12H, image_HAND_WORLDTIME_H_3},
                { HandType.HAND_WORLDTIME_MINUTE, image_HAND_WORLDTIME_M_3},
                { HandType.HAND_FUNCTION_1, image_HAND_FUNCTION_1_3},
                { HandType.HAND_HOMETIME_24H, image_HAND_HOMETIME_24H_3},
                { HandType.HAND_HOMETIME_12H, image_HAND_HOMETIME_12H_3},
                { HandType.HAND_MINUTE, image_HAND_HOMETIME_MINUTE_3 },
                { HandType.HAND_SECOND, image_HAND_HOMETIME_SECOND_3 }
            };
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand4, aimageMap_AdjustHand_ExecuteHand4);

            // The key order differs from the other maps, but a dictionary lookup by HandType does
            // not depend on insertion order.
            var aimageMap_AdjustHand_ExecuteHand5_7_8 = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.HAND_DATEWHEEL,image_HAND_DATEWHEEL_4},
                { HandType.HAND_WORLDTIME_24H, image_HAND_WORLDTIME_24H_4},
                { HandType.HAND_WORLDTIME_12H, image_HAND_WORLDTIME_H_4},
                { HandType.HAND_WORLDTIME_MINUTE, image_HAND_WORLDTIME_M_4},
                { HandType.HAND_HOMETIME_24H, image_HAND_HOMETIME_24H_4},
                { HandType.HAND_FUNCTION_1, image_HAND_FUNCTION_1_4},
                { HandType.HAND_HOMETIME_12H, image_HAND_HOMETIME_12H_4},
                { HandType.HAND_MINUTE, image_HAND_HOMETIME_MINUTE_4 },
                { HandType.HAND_SECOND, image_HAND_HOMETIME_SECOND_4 }
            };
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, aimageMap_AdjustHand_ExecuteHand5_7_8);
            var aimageMap_AdjustHand_ExecuteHand9 = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.HAND_DATEWHEEL,image_HAND_DATEWHEEL_5},
                { HandType.HAND_WORLDTIME_24H, image_HAND_WORLDTIME_24H_5},
                { HandType.HAND_WORLDTIME_12H, image_HAND_WORLDTIME_H_5},
                { HandType.HAND_WORLDTIME_MINUTE, image_HAND_WORLDTIME_M_5},
                { HandType.HAND_HOMETIME_24H, image_HAND_HOMETIME_24H_5},
                { HandType.HAND_FUNCTION_1, image_HAND_FUNCTION_1_5},
                { HandType.HAND_HOMETIME_12H, image_HAND_HOMETIME_12H_5},
                { HandType.HAND_MINUTE, image_HAND_HOMETIME_MINUTE_5 },
                { HandType.HAND_SECOND, image_HAND_HOMETIME_SECOND_5 }
            };
            // Five poses get maps; Hand1, Hand2_3_4_6 and the other adjust poses handled by
            // ChangeAdjustHandMode have no map of their own under their keys.
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand9, aimageMap_AdjustHand_ExecuteHand9);
        }
        /// <summary>
        /// Guide categories switch whole layers (function marks, 24h window, buttons and guide
        /// face), while the hands stay fixed, so only the date wheel is kept in the hand map.
        /// </summary>
        protected override void InitWatch_forGuideCategory()
        {
            // A fresh list map, filled below only with the four guide categories' parts.
            mModeChangeImageListMap = new Dictionary<WatchMode, List<DordarioImage>>();

            // The date wheel is created once under the parent key; it is the only image in this
            // mode's hand map.
            var imageDateWheel = CreateParts(WatchMode.GuideCategory, mFace_DateWheel);
            CreatePartsFromList(WatchMode.GuideCategory, mFace_MojibanLayer);
            // Each category gets a function window list with one mark left out.
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_WorldTime, mFace_FuncBaseLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_StopWatch, mFace_FuncBaseLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Timer, mFace_FuncBaseLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Alarm, mFace_FuncBaseLayer);

            // The world-time call finds no key of its own in mFace_24hBaseLayer, unlike the other
            // three categories.
            CreatePartsAndSetModChgLst(WatchMode.GuideCate_WorldTime, mFace_24hBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.GuideCate_StopWatch, mFace_24hBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.GuideCate_Timer, mFace_24hBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.GuideCate_Alarm, mFace_24hBaseLayer);

            // The time index is shared by all categories and does not fade.
            CreateParts(WatchMode.GuideCategory, mFace_TokijiLayer);
            // Overlays are created once under the parent key, so they do not switch between
            // categories.
            CreatePartsFromList(WatchMode.GuideCategory, mFace_EffectLayer);
            // The world-time, stopwatch and timer calls read the same list instance but register
            // under separate keys, so each category has its own entries in
            // mModeChangeImageListMap.
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_WorldTime, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_StopWatch, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Timer, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Alarm, mBody_Buttons);
            // Each category registers its own guide face image, so switching categories swaps the
            // whole guide picture.
            CreatePartsAndSetModChgLst(WatchMode.GuideCate_WorldTime, mFace_Base);
            CreatePartsAndSetModChgLst(WatchMode.GuideCate_StopWatch, mFace_Base);
            CreatePartsAndSetModChgLst(WatchMode.GuideCate_Timer, mFace_Base);
            CreatePartsAndSetModChgLst(WatchMode.GuideCate_Alarm, mFace_Base);
            var aimageMap = new Dictionary<HandType, DordarioImage>
            {
                { HandType.HAND_DATEWHEEL,imageDateWheel }
            };
            // Registered under the parent key, which is the key ChangeGuideCategory looks up.
            mModeChangeHandSetMap.Add(WatchMode.GuideCategory, aimageMap);
        }
        /// <summary>
        /// Bluetooth-on guidance is a single screen with no sub-modes, so every part is created
        /// once and there is nothing to cross-fade.
        /// </summary>
        private void InitWatch_forBlutoothOn()
        {
            // The display mode is the parent mode, so AdJustHands and AdjustBatteryLevel find the
            // map registered below under the same key.
            mCurrentWatchDisplayMode = WatchMode.BtOnGuidance;
            // Every part is created with plain CreateParts or CreatePartsFromList, so none of them
            // is put into a fade list.
            var imageDateWheel = CreateParts(WatchMode.BtOnGuidance, mFace_DateWheel);
            CreatePartsFromList(WatchMode.BtOnGuidance, mFace_MojibanLayer);
            CreatePartsFromList(WatchMode.BtOnGuidance, mFace_FuncBaseLayer);

            var imageHand_Function1 = CreateParts(WatchMode.BtOnGuidance, mHand_Function1);
            CreateParts(WatchMode.BtOnGuidance, mFace_WTBaseLayer);
            // The world-time hands come from the Default entries, because InitWatchParts adds no
            // world-time key for Bluetooth guidance.
            var image_HAND_WORLDTIME_24H = CreateParts(WatchMode.BtOnGuidance, mHand_WorldTimeAP);
            var image_HAND_WORLDTIME_H = CreateParts(WatchMode.BtOnGuidance, mHand_WorldTimeHour12);
            var image_HAND_WORLDTIME_M = CreateParts(WatchMode.BtOnGuidance, mHand_WorldTimeMinute);

            CreateParts(WatchMode.BtOnGuidance, mFace_24hBaseLayer);
            // The 24h hand also comes from Default, while its window was added under BtOnGuidance.
            var imageHand_HomeTime24_1 = CreateParts(WatchMode.BtOnGuidance, mHand_HomeTimeHour24);
            CreateParts(WatchMode.BtOnGuidance, mFace_TokijiLayer);

            // Hour, minute and second hands use the white variants that InitWatchParts added for
            // this mode.
            var image_HAND_HOMETIME_H = CreateParts(WatchMode.BtOnGuidance, mHand_HomeTimeHour12);
            var image_HAND_HOMETIME_M = CreateParts(WatchMode.BtOnGuidance, mHand_HomeTimeMinute);
            // The overlay list added for this mode holds only the connect marker.
            CreatePartsFromList(WatchMode.BtOnGuidance, mFace_EffectLayer);
            var image_HAND_HOMETIME_S = CreateParts(WatchMode.BtOnGuidance, mHand_HomeTimeSecond);

            var aimageMap = new Dictionary<HandType, DordarioImage>()
            {
               { HandType.HAND_DATEWHEEL, imageDateWheel},
                { HandType.HAND_WORLDTIME_24H, image_HAND_WORLDTIME_24H},
                { HandType.HAND_WORLDTIME_12H, image_HAND_WORLDTIME_H},
                { HandType.HAND_WORLDTIME_MINUTE, image_HAND_WORLDTIME_M},
                { HandType.HAND_HOMETIME_24H, imageHand_HomeTime24_1},
                { HandType.HAND_FUNCTION_1, imageHand_Function1},
                { HandType.HAND_HOMETIME_12H, image_HAND_HOMETIME_H},
                { HandType.HAND_MINUTE, image_HAND_HOMETIME_M },
                { HandType.HAND_SECOND, image_HAND_HOMETIME_S }
            };
            // Registered so that the AdJustHands methods and AdjustBatteryLevel can turn these
            // hands once the view is built.
            mModeChangeHandSetMap.Add(WatchMode.BtOnGuidance, aimageMap);

            // The function hand starts at 0 degrees, which is the Monday mark and also the BLNONE
            // battery angle.
            ChangeImageAngle(aimageMap, HandType.HAND_FUNCTION_1, 0);
        }
        #endregion

        #region Init Map Methods
        /// <summary>
        /// Weekday angle for the function hand, in degrees, with Monday at 0. Tuesday is 18 degrees
        /// on, and after that each day is 24 degrees on (18, 42, 66, 90, 114). Sunday is 342, that
        /// is 18 degrees before Monday.
        /// </summary>
        internal override double GetCalendarAngle(DayOfWeek aDayOfWeek)
        {
            // The switch compares int values, so each case label casts its DayOfWeek member too.
            switch ((int)aDayOfWeek)
            {
                case (int)DayOfWeek.Sunday:
                    return 342;
                case (int)DayOfWeek.Monday:
                    return 0;
                case (int)DayOfWeek.Tuesday:
                    return 18;
                case (int)DayOfWeek.Wednesday:
                    return 42;
                case (int)DayOfWeek.Thursday:
                    return 66;
                case (int)DayOfWeek.Friday:
                    return 90;
                case (int)DayOfWeek.Saturday:
                    return 114;
            }
            // Reached only for a value outside the seven DayOfWeek members; it points the hand at
            // the Monday mark.
            return 0;
        }
        #endregion

        #region Init Parts Methods
        /// <summary>
        /// Adds the mode-specific entries to the per-mode dictionaries for the chosen parent mode.
        /// Each key may be added only once, because Dictionary.Add throws on a duplicate; this is
        /// safe only because the constructor calls this once on fresh instance dictionaries.
        /// </summary>
        protected override void InitWatchParts(WatchMode aWatchMode)
        {
            // Parent modes without a case here add nothing, so they use only the initial Default
            // entries.
            switch (aWatchMode)
            {
                case WatchMode.DordarioMenu:
                    // Red world-time window, AP, hour and minute hands are added together for the
                    // WorldTimeTop sub-mode only.
                    mFace_WTBaseLayer.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Win_WTBase_Back_Red);
                    mHand_WorldTimeAP.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_WorldTimeAP_Red);
                    mHand_WorldTimeHour12.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_WorldTimeHour12_Red);
                    mHand_WorldTimeMinute.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_WorldTimeMinute_Red);

                    // Keyed by CasioMenu itself, because the menu creates this layer once under
                    // that mode.
                    mFace_24hBaseLayer.Add(WatchMode.DordarioMenu, mParts_Face_HomeTimeHour24);
                    // White hour, minute and second hands for four of the five menu sub-modes;
                    // Utility gets no key.
                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_StatusTop, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_StatusTop, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_HomeTimeMinute_White);

                    // The Preconnect screen shows only the connect marker. The three empty lists
                    // that follow give the other sub-modes no overlay.
                    mFace_EffectLayer.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, new List<wParts>()
                { mParts_Face_GuideC_Red });
                    mFace_EffectLayer.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, new List<wParts>());
                    mFace_EffectLayer.Add(WatchMode.DordarioMenu_StatusTop, new List<wParts>());
                    mFace_EffectLayer.Add(WatchMode.DordarioMenu_WorldTimeTop, new List<wParts>());


                    // White second hands for the same four sub-modes as the white hour and minute
                    // hands.
                    mHand_HomeTimeSecond.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.DordarioMenu_StatusTop, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_HomeTimeSecond_White);
                    break;
                // Only five keys are added for Bluetooth guidance; the date-wheel, function and
                // world-time maps keep just their Default entries.
                case WatchMode.BtOnGuidance:

                    mFace_24hBaseLayer.Add(WatchMode.BtOnGuidance, mParts_Face_HomeTimeHour24);
                    mHand_HomeTimeHour12.Add(WatchMode.BtOnGuidance, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeMinute.Add(WatchMode.BtOnGuidance, mParts_Hand_HomeTimeMinute_White);
                    mFace_EffectLayer.Add(WatchMode.BtOnGuidance, new List<wParts>()
                    {
                        mParts_Face_GuideC_Red
                    });

                    mHand_HomeTimeSecond.Add(WatchMode.BtOnGuidance, mParts_Hand_HomeTimeSecond_White);
                    break;

                case WatchMode.AdjustHand:
                    // White date wheel for the Select and Hand9 poses.
                    mFace_DateWheel.Add(WatchMode.AdjustHand_Select, mParts_Face_DateWheel_White);
                    mFace_DateWheel.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Face_DateWheel_White);

                    // Keyed by AdjustHand, because the dial is created once for the parent mode;
                    // this stack includes the time-index layer drawn at full opacity.
                    mFace_MojibanLayer.Add(WatchMode.AdjustHand, new List<wParts>()
                {
                        mParts_Face_TimepieceBlack,
                        mParts_Face_Timepiece_Half,
                        mParts_Face_Tokiji_Inactive
                });

                    // All-white function window with the four white marks, used only by Hand4.
                    var aWPFuncBaseWeekFadeModeWG = new List<wParts>()
                {
                    mParts_Face_FuncBase_White,
                    mParts_Face_FuncBase_Week_White,
                    mParts_Face_FuncBase_Alarm_White,
                    mParts_Face_FuncBase_Timer_White,
                    mParts_Face_FuncBase_STW_White,
                };
                    mFace_FuncBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand4, aWPFuncBaseWeekFadeModeWG);

                    // Every pose gets a function-hand key, so each pose copy is White or Half.
                    mHand_Function1.Add(WatchMode.AdjustHand_Select, mParts_Hand_FuncHand_White);
                    mHand_Function1.Add(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mParts_Hand_FuncHand_Half);
                    mHand_Function1.Add(WatchMode.AdjustHand_Execute_Hand4, mParts_Hand_FuncHand_White);
                    mHand_Function1.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Hand_FuncHand_Half);
                    mHand_Function1.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_FuncHand_Half);

                    // Only Hand5_7_8 gets a world-time window key, the white back.
                    mFace_WTBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Win_WTBase_Back_White);
                    mHand_WorldTimeAP.Add(WatchMode.AdjustHand_Select, mParts_Hand_WorldTimeAP_White);
                    mHand_WorldTimeAP.Add(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mParts_Hand_WorldTimeAP_Half);
                    mHand_WorldTimeAP.Add(WatchMode.AdjustHand_Execute_Hand4, mParts_Hand_WorldTimeAP_Half);
                    mHand_WorldTimeAP.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Hand_WorldTimeAP_White);
                    mHand_WorldTimeAP.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_WorldTimeAP_Half);
                    mHand_WorldTimeHour12.Add(WatchMode.AdjustHand_Select, mParts_Hand_WorldTimeHour12_White);
                    mHand_WorldTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mParts_Hand_WorldTimeHour12_Half);
                    mHand_WorldTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand4, mParts_Hand_WorldTimeHour12_Half);
                    mHand_WorldTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Hand_WorldTimeHour12_White);
                    mHand_WorldTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_WorldTimeHour12_Half);
                    mHand_WorldTimeMinute.Add(WatchMode.AdjustHand_Select, mParts_Hand_WorldTimeMinute_White);
                    mHand_WorldTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mParts_Hand_WorldTimeMinute_Half);
                    mHand_WorldTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand4, mParts_Hand_WorldTimeMinute_Half);
                    mHand_WorldTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Hand_WorldTimeMinute_White);
                    mHand_WorldTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_WorldTimeMinute_Half);

                    // Only Hand1_2_3_6 gets a 24h window key, the white window.
                    mFace_24hBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mParts_Face_HomeTimeHour24_White);
                    mHand_HomeTimeHour24.Add(WatchMode.AdjustHand_Select, mParts_Hand_HomeTimeHour24_White);
                    mHand_HomeTimeHour24.Add(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mParts_Hand_HomeTimeHour24_Half);
                    mHand_HomeTimeHour24.Add(WatchMode.AdjustHand_Execute_Hand4, mParts_Hand_HomeTimeHour24_Half);
                    mHand_HomeTimeHour24.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Hand_HomeTimeHour24_Half);
                    mHand_HomeTimeHour24.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_HomeTimeHour24_Half);

                    // White time index only for Hand1_2_3_6, Half for the four other poses.
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Select, mParts_Face_Tokiji_Half);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mParts_Face_Tokiji_White);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand4, mParts_Face_Tokiji_Half);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Face_Tokiji_Half);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Face_Tokiji_Half);

                    // White hour hand for Select and Hand1_2_3_6, Half for Hand4, Hand5_7_8 and
                    // Hand9.
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Select, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand4, mParts_Hand_HomeTimeHour12_Half);
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Hand_HomeTimeHour12_Half);
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_HomeTimeHour12_Half);
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Select, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand4, mParts_Hand_HomeTimeMinute_Half);
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Hand_HomeTimeMinute_Half);
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_HomeTimeMinute_Half);

                    // Second hands follow the hour and minute hands exactly.
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Select, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Execute_Hand4, mParts_Hand_HomeTimeSecond_Half);
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Hand_HomeTimeSecond_Half);
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_HomeTimeSecond_Half);

                    break;

                case WatchMode.GuideCategory:
                    // Each guide category drops the mark of its own function from the function
                    // window. For the world-time guide that is the week mark.
                    var aWPFuncBasePosWG = new List<wParts>()
                {
                    mParts_Face_FuncBase,
                    mParts_Face_FuncBase_Alarm,
                    mParts_Face_FuncBase_Timer,
                    mParts_Face_FuncBase_STW
                };
                    // The world-time list lacks the week mark; each of the next three lists lacks
                    // the mark of its own category.
                    mFace_FuncBaseLayer.Add(WatchMode.GuideCate_WorldTime, aWPFuncBasePosWG);
                    var aWPFuncBasePosModeStopWatch = new List<wParts>()
                {
                    mParts_Face_FuncBase,
                    mParts_Face_FuncBase_Week,
                    mParts_Face_FuncBase_Alarm,
                    mParts_Face_FuncBase_Timer
                };
                    mFace_FuncBaseLayer.Add(WatchMode.GuideCate_StopWatch, aWPFuncBasePosModeStopWatch);
                    var aWPFuncBasePosModeTimer = new List<wParts>()
                {
                    mParts_Face_FuncBase,
                    mParts_Face_FuncBase_Week,
                    mParts_Face_FuncBase_Alarm,
                    mParts_Face_FuncBase_STW
                };
                    mFace_FuncBaseLayer.Add(WatchMode.GuideCate_Timer, aWPFuncBasePosModeTimer);
                    var aWPFuncBasePosModeAlarm = new List<wParts>()
                {
                    mParts_Face_FuncBase,
                    mParts_Face_FuncBase_Week,
                    mParts_Face_FuncBase_Timer,
                    mParts_Face_FuncBase_STW
                };
                    mFace_FuncBaseLayer.Add(WatchMode.GuideCate_Alarm, aWPFuncBasePosModeAlarm);


                    // The world-time guide has no entry here and so gets no 24h window of its own.
                    mFace_24hBaseLayer.Add(WatchMode.GuideCate_StopWatch, mParts_Face_HomeTimeHour24);
                    mFace_24hBaseLayer.Add(WatchMode.GuideCate_Timer, mParts_Face_HomeTimeHour24);
                    mFace_24hBaseLayer.Add(WatchMode.GuideCate_Alarm, mParts_Face_HomeTimeHour24);

                    // Only the alarm guide gets an overlay list of its own, with three parts and
                    // no on/off guide.
                    mFace_EffectLayer.Add(WatchMode.GuideCate_Alarm, new List<wParts>()
                {
                    mParts_Face_GuideBlutooth,
                    mParts_Face_GuideRC,
                    mParts_Face_GuideYesNo
                });

                    // The same list instance is shared by three modes, so changing it changes all
                    // three.
                    var aWPButtonPats = new List<wParts>()
                {
                    mParts_Body_Button1,
                    mParts_Body_Button3,
                    mParts_Body_Button4
                };
                    // The world-time, stopwatch and timer guides share one list instance of three
                    // buttons.
                    mBody_Buttons.Add(WatchMode.GuideCate_WorldTime, aWPButtonPats);
                    mBody_Buttons.Add(WatchMode.GuideCate_StopWatch, aWPButtonPats);
                    mBody_Buttons.Add(WatchMode.GuideCate_Timer, aWPButtonPats);
                    var aWPButtonPatsModeAlarm = new List<wParts>()
                {
                    mParts_Body_Button1,
                    mParts_Body_Button3
                };
                    // The alarm guide gets its own list with the first two buttons only.
                    mBody_Buttons.Add(WatchMode.GuideCate_Alarm, aWPButtonPatsModeAlarm);

                    // Each of the four categories gets one guide face; the DataRecall and
                    // WatchMode categories get no keys here.
                    mFace_Base.Add(WatchMode.GuideCate_WorldTime, mParts_Guide_WorldTime);
                    mFace_Base.Add(WatchMode.GuideCate_Alarm, mParts_Guide_Alarm);
                    mFace_Base.Add(WatchMode.GuideCate_StopWatch, mParts_Guide_StopWatch);
                    mFace_Base.Add(WatchMode.GuideCate_Timer, mParts_Guide_Timer);
                    break;

                // TimeRecept detail: normal 24h window, three overlays, one button and the adjust
                // guide face, all under the parent key that InitWatch reads.
                case WatchMode.GuideDetail_TimeRecept:
                    mFace_24hBaseLayer.Add(WatchMode.GuideDetail_TimeRecept, mParts_Face_HomeTimeHour24);
                    mFace_EffectLayer.Add(WatchMode.GuideDetail_TimeRecept, new List<wParts>()
                {
                    mParts_Face_GuideOnOff,
                    mParts_Face_GuideRC,
                    mParts_Face_GuideYesNo
                });
                    mBody_Buttons.Add(WatchMode.GuideDetail_TimeRecept, new List<wParts>()
                {
                    mParts_Body_Button1,
                });
                    mFace_Base.Add(WatchMode.GuideDetail_TimeRecept, mParts_Guide_Adjust);
                    break;

                // Connect detail: the same layout as TimeRecept, but with the third button and the
                // connect guide face.
                case WatchMode.GuideDetail_Connect:
                    mFace_24hBaseLayer.Add(WatchMode.GuideDetail_Connect, mParts_Face_HomeTimeHour24);
                    mFace_EffectLayer.Add(WatchMode.GuideDetail_Connect, new List<wParts>()
                {
                    mParts_Face_GuideOnOff,
                    mParts_Face_GuideRC,
                    mParts_Face_GuideYesNo
                });
                    mBody_Buttons.Add(WatchMode.GuideDetail_Connect, new List<wParts>()
                {
                    mParts_Body_Button3,
                });
                    mFace_Base.Add(WatchMode.GuideDetail_Connect, mParts_Guide_Connect);
                    break;
            }
        }
        #endregion

        #region Watch Model Resource
        /// <summary>
        /// Maps each PartsId to the name of its image asset. Every PartsId used by a part above
        /// needs an entry here, and Dictionary.Add throws on a duplicate id.
        /// </summary>
        protected override void InitWatchModelResources()
        {
            // Body
            mPartsResources.Add(PartsId.L29_w_guide_base, "qx_us9_guide_base");

            // Home time
            mPartsResources.Add(PartsId.L24_w_hand_main_s, "qx_us9_watch_hand_main_s");
            // Each color variant has its own asset name; the _Half and _White2 parts need no
            // entry, because they reuse the id of their base image.
            mPartsResources.Add(PartsId.L24_w_hand_main_s_white, "qx_us9_watch_hand_main_s_white");
            mPartsResources.Add(PartsId.L24_w_hand_main_s_red, "qx_us9_watch_hand_main_s_red");
            // The connect marker is in this group, but its part is created with the WatchOutSide
            // category, 170 square.
            mPartsResources.Add(PartsId.L21_w_guide_connect_c, "qx_us9_watch_c_red");
            mPartsResources.Add(PartsId.L19_w_hand_main_m, "qx_us9_watch_hand_main_m");
            mPartsResources.Add(PartsId.L19_w_hand_main_m_white, "qx_us9_watch_hand_main_m_white");
            mPartsResources.Add(PartsId.L19_w_hand_main_m_red, "qx_us9_watch_hand_main_m_red");
            mPartsResources.Add(PartsId.L18_w_hand_main_h, "qx_us9_watch_hand_main_h");
            mPartsResources.Add(PartsId.L18_w_hand_main_h_white, "qx_us9_watch_hand_main_h_white");
            mPartsResources.Add(PartsId.L18_w_hand_main_h_red, "qx_us9_watch_hand_main_h_red");
            mPartsResources.Add(PartsId.L17_w_tokiji, "qx_us9_watch_tokiji");
            mPartsResources.Add(PartsId.L17_w_tokiji_white, "qx_us9_watch_tokiji_white");
            // 24h hand and window assets for home time, each in three colors.
            mPartsResources.Add(PartsId.L15_w_hand_24, "qx_us9_watch_hand_24");
            mPartsResources.Add(PartsId.L15_w_hand_24_white, "qx_us9_watch_hand_24_white");
            mPartsResources.Add(PartsId.L15_w_hand_24_red, "qx_us9_watch_hand_24_red");
            mPartsResources.Add(PartsId.L14_w_base_24, "qx_us9_watch_base_24");
            mPartsResources.Add(PartsId.L14_w_base_24_white, "qx_us9_watch_base_24_white");
            mPartsResources.Add(PartsId.L14_w_base_24_red, "qx_us9_watch_base_24_red");

            // World time
            mPartsResources.Add(PartsId.L13_w_hand_wt_m, "qx_us9_watch_hand_wt_m");
            mPartsResources.Add(PartsId.L13_w_hand_wt_m_white, "qx_us9_watch_hand_wt_m_white");
            mPartsResources.Add(PartsId.L13_w_hand_wt_m_red, "qx_us9_watch_hand_wt_m_red");
            mPartsResources.Add(PartsId.L12_w_hand_wt_h, "qx_us9_watch_hand_wt_h");
            mPartsResources.Add(PartsId.L12_w_hand_wt_h_white, "qx_us9_watch_hand_wt_h_white");
            mPartsResources.Add(PartsId.L12_w_hand_wt_h_red, "qx_us9_watch_hand_wt_h_red");
            mPartsResources.Add(PartsId.L11_w_hand_ap, "qx_us9_watch_hand_ap");
            mPartsResources.Add(PartsId.L11_w_hand_ap_white, "qx_us9_watch_hand_ap_white");
            mPartsResources.Add(PartsId.L11_w_hand_ap_red, "qx_us9_watch_hand_ap_red");
            mPartsResources.Add(PartsId.L10_w_base_wt, "qx_us9_watch_base_wt");
            // The red world-time back is keyed by the L8 id that mParts_Win_WTBase_Back_Red uses.
            mPartsResources.Add(PartsId.L8_w_base_mode_wt_red, "qx_us9_watch_base_wt_red");

            // Calendar
            mPartsResources.Add(PartsId.L9_w_hand_mode, "qx_us9_watch_hand_mode");
            mPartsResources.Add(PartsId.L9_w_hand_mode_white, "qx_us9_watch_hand_mode_white");
            mPartsResources.Add(PartsId.L9_w_hand_mode_red, "qx_us9_watch_hand_mode_red");
            mPartsResources.Add(PartsId.L8_w_base_mode, "qx_us9_watch_base_mode");
            mPartsResources.Add(PartsId.L8_w_base_mode_white, "qx_us9_watch_base_mode_white");
            // The white world-time back is listed here under its L8 id, as used by
            // mParts_Win_WTBase_Back_White.
            mPartsResources.Add(PartsId.L8_w_base_mode_wt_white, "qx_us9_watch_base_wt_white");

            // Face
            mPartsResources.Add(PartsId.L6_w_mojiban, "qx_us9_watch_mojiban");
            mPartsResources.Add(PartsId.L5_w_mojiban_black, "qx_us9_watch_mojiban_black");
            mPartsResources.Add(PartsId.L3_w_datewheel, "qx_us9_watch_datewheel");
            mPartsResources.Add(PartsId.L3_w_datewheel_white, "qx_us9_watch_datewheel_white");
            mPartsResources.Add(PartsId.L3_w_datewheel_red, "qx_us9_watch_datewheel_red");
            mPartsResources.Add(PartsId.L2_w_base, "qx_us9_watch_base");
            // Body background asset, read through mParts_Body_Bg in every parent mode except
            // GuideCategory.
            mPartsResources.Add(PartsId.L1_w_bg, "qx_us9_watch_bg");
        }
        #endregion

        //イメージ用パーツクラス
        private class WPartsQXUS9 : wParts
        {
            //コンストラクタ
            internal WPartsQXUS9(PartsCate aPartCategory) : base(aPartCategory)
            {
                // The category fixes the size and the offset from the face center. Each window and
                // its hand share the same size and offset so that they pivot together. For
                // example, the function window and hand are both 80 at (39, 2), and the world-time
                // window and its hour and minute hands are all 64 at (-30.5, 26.5).
                switch (mPartsCategory)
                {
                    case PartsCate.Face:
                        {
                            // Face is 160, 10 less than the 170 hand square, with both centered at
                            // (0, 2).
                            mSize = 160;
                            OffsetX = 0;
                            OffsetY = 2;
                            Width = mSize;
                            Height = mSize;
                            break;
                        }
                    case PartsCate.WorldTimeWindow:
                        {
                            // World-time window is 64 at (-30.5, 26.5), the same center as the
                            // world-time hour and minute hands.
                            mSize = 64;
                            OffsetX = -30.5;
                            OffsetY = 26.5;
                            Width = mSize;
                            Height = mSize;
                            break;
                        }
                    case PartsCate.HomeTime24hWindow:
                        {
                            // The 24h window is 34 at (-30.5, -22.5): same X as the world-time
                            // window, with Y 26.5 − (−22.5) = 49 away.
                            mSize = 34;
                            OffsetX = -30.5;
                            OffsetY = -22.5;
                            Width = mSize;
                            Height = mSize;
                            break;
                        }
                    case PartsCate.FunctionWindow:
                        {
                            // Function window is 80 at (39, 2); with the face center Y of 2 it
                            // sits on the face's horizontal axis.
                            mSize = 80;
                            OffsetX = 39;
                            OffsetY = 2;
                            Width = mSize;
                            Height = mSize;
                            break;
                        }
                    case PartsCate.FunctionHand:
                        {
                            // The same 80 and (39, 2) as FunctionWindow, so the hand turns about
                            // the window's center.
                            mSize = 80;
                            OffsetX = 39;
                            OffsetY = 2;
                            Width = mSize;
                            Height = mSize;
                            break;
                        }
                    case PartsCate.WorldTimeHour:
                        {
                            // World-time hour hand: 64 at (-30.5, 26.5), matching the world-time
                            // window.
                            mSize = 64;
                            OffsetX = -30.5;
                            OffsetY = 26.5;
                            Width = mSize;
                            Height = mSize;
                            break;
                        }
                    case PartsCate.WorldTimeMinute:
                        {
                            // World-time minute hand: the same square and center as the hour hand.
                            mSize = 64;
                            OffsetX = -30.5;
                            OffsetY = 26.5;
                            Width = mSize;
                            Height = mSize;
                            break;
                        }
                    case PartsCate.HomeTime24hHand:
                        {
                            // 24h hand: 34 at (-30.5, -22.5), matching the 24h window.
                            mSize = 34;
                            OffsetX = -30.5;
                            OffsetY = -22.5;
                            Width = mSize;
                            Height = mSize;
                            break;
                        }
                    case PartsCate.WorldTime24hHand:
                        {
                            // The AP hand is 18 at (-10, 44), a center of its own and not the
                            // world-time window's (-30.5, 26.5).
                            mSize = 18;
                            OffsetX = -10;
                            OffsetY = 44;
                            Width = mSize;
                            Height = mSize;
                            break;
                        }
                    case PartsCate.HomeTimeHands:
                        {
                            // Home-time hands: 170 at (0, 2), the same center as the Face
                            // category.
                            mSize = 170;
                            OffsetX = 0;
                            OffsetY = 2;
                            Width = mSize;
                            Height = mSize;
                            break;
                        }
                    // GuideButton sets Width and Height directly and leaves mSize unset.
                    case PartsCate.GuideButton:
                        {
                            // The 260 width is 10 less than the 270 body width; the 160 height
                            // equals the Face size.
                            OffsetX = 0;
                            OffsetY = 2;
                            Width = 260;
                            Height = 160;
                            break;
                        }
                    // These categories all use the full 170 square centered on the face. A
                    // category missing from this switch, such as Outer, keeps the base class
                    // defaults unless its initializer sets a size.
                    case PartsCate.WatchOutSide:
                    case PartsCate.CalendarWindow:
                    case PartsCate.CalendarHand:
                    case PartsCate.BatteryWindow:
                    case PartsCate.BatteryHand:
                    case PartsCate.WorldTimeHands:
                        {
                            // These categories share the 170 square at (0, 2) of the home-time
                            // hands.
                            mSize = 170;
                            OffsetX = 0;
                            OffsetY = 2;
                            Width = mSize;
                            Height = mSize;
                            break;
                        }
                }
            }
        }
    }
}
