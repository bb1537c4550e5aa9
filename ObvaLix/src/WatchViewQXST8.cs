/*
 * Draws one analog watch model as a stack of layered images and turns its hands to show home time,
 * world time or fixed guide poses. Static wParts records hold each image's resource id and
 * opacity, and WPartsQXST8 adds each image's size and offset. Per-instance dictionaries keyed by
 * WatchMode pick which record each layer uses, and InitWatchParts adds the non-default picks
 * before anything is drawn. The constructor then follows one of four build paths, each of which
 * creates the images from bottom to top and stores a HandType-to-image map per display mode in
 * mModeChangeHandSetMap. Later calls find the active map through GetHandMap and
 * GetWatchDisplayMode and rotate images by HandType, while the Change*Mode methods switch among
 * the sub-modes that the chosen parent mode built.
 */
namespace ObvaLix
{
    using System;
    using System.Collections.Generic;
    using DORDARIO_Lib;
    using BraroVex;

    /// <summary>
    /// Fills the WatchView hooks for this model: body size, the hand type lists, the flash glass
    /// size, the part tables, the angle formulas and the resource name table. The per-mode part
    /// dictionaries are instance fields that InitWatchParts fills once for the parent mode passed
    /// to the constructor. Each view object therefore carries the entries of one parent mode, and
    /// its Change*Mode methods only accept that parent's sub-modes.
    /// </summary>
    internal class WatchViewQXST8 : WatchView
    {
        /// <summary>
        /// Body width, in the same units as the part offsets. The body background initializer and
        /// the GuideButton case in WPartsQXST8 also hard-code 292, so these three values must
        /// change together if the artwork changes.
        /// </summary>
        internal override double BODY_WIDTH
        {
            get { return 292; }
        }

        /// <summary>
        /// Body height. The 480 also appears in the body background initializer and in the
        /// GuideButton case of WPartsQXST8, so change all three together.
        /// </summary>
        internal override double BODY_HEIGHT
        {
            get { return 480; }
        }

        /// <summary>
        /// Several levels share one angle: 6 and 5 both map to 60°, 4 and 3 both map to 30°, and 2,
        /// Min and Low all map to 0°.
        /// </summary>
        private static readonly Dictionary<WatchConstants.BatteryLevel, double> mBatteryAngles
            = new Dictionary<WatchConstants.BatteryLevel, double>
            {
                // フル
                { WatchConstants.BatteryLevel.BatteryLevel_Max, 8.0 },
                // 減少
                { WatchConstants.BatteryLevel.BatteryLevel_6, 60.0 },
                { WatchConstants.BatteryLevel.BatteryLevel_5, 60.0 },
                { WatchConstants.BatteryLevel.BatteryLevel_4, 30.0 },
                // 減少
                { WatchConstants.BatteryLevel.BatteryLevel_3, 30.0 },
                { WatchConstants.BatteryLevel.BatteryLevel_2, 0.0 },
                // 残量低~
                { WatchConstants.BatteryLevel.BatteryLevel_Min, 0.0 },
            // MIN=LOW
                { WatchConstants.BatteryLevel.BatteryLevel_Low, 0.0 },
            };

        #region 各パーツ

        // 本体背景
        private static readonly wParts mParts_Body_Bg = new WPartsQXST8(PartsCate.Outer)
        {
            ResId = PartsId.L1_w_bg,
            Width = 292,
            Height = 480
        };

        // 針盤背景
        private static readonly wParts mParts_Face_BaseLayer = new WPartsQXST8(PartsCate.Face)
        {
            ResId = PartsId.L2_w_base
        };

        // 日車(デフォ)
        private static readonly wParts mParts_Face_DateWheel_Normal = new WPartsQXST8(PartsCate.Face)
        {
            ResId = PartsId.L3_w_datewheel
        };

        // 日車(白)
        private static readonly wParts mParts_Face_DateWheel_White = new WPartsQXST8(PartsCate.Face)
        {
            ResId = PartsId.L3_w_datewheel_white
        };

        // 日車(半透明)
        private static readonly wParts mParts_Face_DateWheel_Half = new WPartsQXST8(PartsCate.Face)
        {
            ResId = PartsId.L3_w_datewheel,
            Opacity = 0.5
        };

        // 文字板（フチ）
        private static readonly wParts mParts_Face_MojibanBlack = new WPartsQXST8(PartsCate.Face)
        {
            ResId = PartsId.L5_w_mojiban_black
        };
        // 文字板（文字）
        private static readonly wParts mParts_Face_Mojiban = new WPartsQXST8(PartsCate.Face)
        {
            ResId = PartsId.L6_w_mojiban
        };
        // 文字板（文字）半透明
        private static readonly wParts mParts_Face_Mojiban_Half = new WPartsQXST8(PartsCate.Face)
        {
            ResId = PartsId.L6_w_mojiban,
            Opacity = 0.5
        };

        // ファンクションディスク
        private static readonly wParts mParts_Face_FuncDisk = new WPartsQXST8(PartsCate.BatteryWindow)
        {
            ResId = PartsId.L7_w_base_bat
        };
        // ファンクションディスク（白）
        private static readonly wParts mParts_Face_FuncDisk_White = new WPartsQXST8(PartsCate.BatteryWindow)
        {
            ResId = PartsId.L7_w_base_bat_white
        };
        // ファンクションディスク（赤）
        private static readonly wParts mParts_Face_FuncDisk_Red = new WPartsQXST8(PartsCate.BatteryWindow)
        {
            ResId = PartsId.L7_w_base_bat_red
        };
        // ファンクションディスク（半透明）
        private static readonly wParts mParts_Face_FuncDisk_Half = new WPartsQXST8(PartsCate.BatteryWindow)
        {
            ResId = PartsId.L7_w_base_bat,
            Opacity = 0.5
        };
        // ファンクションディスク（白）
        private static readonly wParts mParts_Face_FuncDisk_White2 = new WPartsQXST8(PartsCate.BatteryWindow)
        {
            ResId = PartsId.L7_w_base_bat_white,
            Opacity = 0.5
        };

        // ファンクションレイヤー（ベース）の針
        private static readonly wParts mParts_Hand_FuncDisk = new WPartsQXST8(PartsCate.BatteryHand)
        {
            ResId = PartsId.L8_w_hand_bat
        };
        // ファンクションレイヤー（ベース）の針（白）
        private static readonly wParts mParts_Hand_FuncDisk_White = new WPartsQXST8(PartsCate.BatteryHand)
        {
            ResId = PartsId.L8_w_hand_bat_white
        };
        // ファンクションレイヤー（ベース）の針（赤）
        private static readonly wParts mParts_Hand_FuncDisk_Red = new WPartsQXST8(PartsCate.BatteryHand)
        {
            ResId = PartsId.L8_w_hand_bat_red
        };
        // ファンクションレイヤー（ベース）の針（半透明）
        private static readonly wParts mParts_Hand_FuncDisk_Half = new WPartsQXST8(PartsCate.BatteryHand)
        {
            ResId = PartsId.L8_w_hand_bat,
            Opacity = 0.5
        };

        //ファンクションディスクベース
        private static readonly wParts mParts_Face_CalWindow = new WPartsQXST8(PartsCate.CalendarWindow)
        {
            ResId = PartsId.L9_w_calwindow
        };
        //ファンクションディスクベース（白）
        private static readonly wParts mParts_Face_CalWindow_White = new WPartsQXST8(PartsCate.CalendarWindow)
        {
            ResId = PartsId.L9_w_calwindow_white
        };
        //ファンクションディスクベース（赤のアラーム時）
        private static readonly wParts mParts_Face_CalWindow_Red_Alarm = new WPartsQXST8(PartsCate.CalendarWindow)
        {
            ResId = PartsId.L9_w_calwindow_red_alm
        };
        //ファンクションディスクベース（赤のタイマー時）
        private static readonly wParts mParts_Face_CalWindow_Red_Timer = new WPartsQXST8(PartsCate.CalendarWindow)
        {
            ResId = PartsId.L9_w_calwindow_red_tmr
        };
        //ファンクションディスクベース（赤のストップウォッチ時）
        private static readonly wParts mParts_Face_CalWindow_Red_STW = new WPartsQXST8(PartsCate.CalendarWindow)
        {
            ResId = PartsId.L9_w_calwindow_red_stw
        };
        //ファンクションディスクベース（赤のカレンダー時）
        private static readonly wParts mParts_Face_CalWindow_Red_Calendar = new WPartsQXST8(PartsCate.CalendarWindow)
        {
            ResId = PartsId.L9_w_calwindow_red_cal
        };
        //ファンクションディスクベース（半透明）
        private static readonly wParts mParts_Face_CalWindow_Half = new WPartsQXST8(PartsCate.CalendarWindow)
        {
            ResId = PartsId.L9_w_calwindow, Opacity = 0.5
        };
        //ファンクションディスクベース（白）
        private static readonly wParts mParts_Face_CalWindow_White2 = new WPartsQXST8(PartsCate.CalendarWindow)
        {
            ResId = PartsId.L9_w_calwindow_white, Opacity = 0.5
        };

        // ファンクションレイヤーの針
        private static readonly wParts mParts_Hand_CalHand = new WPartsQXST8(PartsCate.CalendarHand)
        {
            ResId = PartsId.L10_w_hand_cal
        };
        // ファンクションレイヤーの針（白）
        private static readonly wParts mParts_Hand_CalHand_White = new WPartsQXST8(PartsCate.CalendarHand)
        {
            ResId = PartsId.L10_w_hand_cal_white
        };
        // ファンクションレイヤーの針（赤）
        private static readonly wParts mParts_Hand_CalHand_Red = new WPartsQXST8(PartsCate.CalendarHand)
        {
            ResId = PartsId.L10_w_hand_cal_red
        };
        // ファンクションレイヤーの針（半透明）
        private static readonly wParts mParts_Hand_CalHand_Half = new WPartsQXST8(PartsCate.CalendarHand)
        {
            ResId = PartsId.L10_w_hand_cal,
            Opacity = 0.5
        };

        // ワールドタイム繰窓
        private static readonly wParts mParts_Win_WTBase = new WPartsQXST8(PartsCate.WorldTimeWindow)
        {
            ResId = PartsId.L11_w_base_wt
        };
        // ワールドタイム繰窓（白）
        private static readonly wParts mParts_Win_WTBase_White = new WPartsQXST8(PartsCate.WorldTimeWindow)
        {
            ResId = PartsId.L11_w_base_wt_white
        };
        // ワールドタイム繰窓（赤）
        private static readonly wParts mParts_Win_WTBase_Red = new WPartsQXST8(PartsCate.WorldTimeWindow)
        {
            ResId = PartsId.L11_w_base_wt_red
        };
        // ワールドタイム繰窓（半透明）
        private static readonly wParts mParts_Win_WTBase_Half = new WPartsQXST8(PartsCate.WorldTimeWindow)
        {
            ResId = PartsId.L11_w_base_wt,
            Opacity = 0.5
        };
        // ワールドタイム繰窓（白）
        private static readonly wParts mParts_Win_WTBase_White2 = new WPartsQXST8(PartsCate.WorldTimeWindow)
        {
            ResId = PartsId.L11_w_base_wt_white,
            Opacity = 0.5
        };

        // ワールドタイムのAP針
        private static readonly wParts mParts_Hand_WorldTimeAP = new WPartsQXST8(PartsCate.WorldTime24hHand)
        {
            ResId = PartsId.L12_w_hand_ap
        };
        // ワールドタイムのAP針（白）
        private static readonly wParts mParts_Hand_WorldTimeAP_White = new WPartsQXST8(PartsCate.WorldTime24hHand)
        {
            ResId = PartsId.L12_w_hand_ap_white
        };
        // ワールドタイムのAP針（赤）
        private static readonly wParts mParts_Hand_WorldTimeAP_Red = new WPartsQXST8(PartsCate.WorldTime24hHand)
        {
            ResId = PartsId.L12_w_hand_ap_red
        };
        // ワールドタイムのAP針（半透明）
        private static readonly wParts mParts_Hand_WorldTimeAP_Half = new WPartsQXST8(PartsCate.WorldTime24hHand)
        {
            ResId = PartsId.L12_w_hand_ap,
            Opacity = 0.5
        };

        // ワールドタイムの時針
        private static readonly wParts mParts_Hand_WorldTimeHour12 = new WPartsQXST8(PartsCate.WorldTimeHands)
        {
            ResId = PartsId.L13_w_hand_wt_h
        };
        // ワールドタイムの時針（白）
        private static readonly wParts mParts_Hand_WorldTimeHour12_White = new WPartsQXST8(PartsCate.WorldTimeHands)
        {
            ResId = PartsId.L13_w_hand_wt_h_white
        };
        // ワールドタイムの時針（赤）
        private static readonly wParts mParts_Hand_WorldTimeHour12_Red = new WPartsQXST8(PartsCate.WorldTimeHands)
        {
            ResId = PartsId.L13_w_hand_wt_h_red
        };
        // ワールドタイムの時針（半透明）
        private static readonly wParts mParts_Hand_WorldTimeHour12_Half = new WPartsQXST8(PartsCate.WorldTimeHands)
        {
            ResId = PartsId.L13_w_hand_wt_h,
            Opacity = 0.5
        };

        // ワールドタイムの分針
        private static readonly wParts mParts_Hand_WorldTimeMinute = new WPartsQXST8(PartsCate.WorldTimeHands)
        {
            ResId = PartsId.L14_w_hand_wt_m
        };
        // ワールドタイムの分針（白）
        private static readonly wParts mParts_Hand_WorldTimeMinute_White = new WPartsQXST8(PartsCate.WorldTimeHands)
        {
            ResId = PartsId.L14_w_hand_wt_m_white
        };
        // ワールドタイムの分針（赤）
        private static readonly wParts mParts_Hand_WorldTimeMinute_Red = new WPartsQXST8(PartsCate.WorldTimeHands)
        {
            ResId = PartsId.L14_w_hand_wt_m_red
        };
        // ワールドタイムの分針（半透明）
        private static readonly wParts mParts_Hand_WorldTimeMinute_Half = new WPartsQXST8(PartsCate.WorldTimeHands)
        {
            ResId = PartsId.L14_w_hand_wt_m,
            Opacity = 0.5
        };

        // HT針のの針盤
        private static readonly wParts mParts_Face_Funji = new WPartsQXST8(PartsCate.Face)
        {
            ResId = PartsId.L16_w_gage_hour_minute
        };
        // HT針のの針盤（白）
        private static readonly wParts mParts_Face_Funji_White = new WPartsQXST8(PartsCate.Face)
        {
            ResId = PartsId.L16_w_gage_hour_minute_white
        };
        // HT針のの針盤（半透明）
        private static readonly wParts mParts_Face_Funji_Half = new WPartsQXST8(PartsCate.Face)
        {
            ResId = PartsId.L16_w_gage_hour_minute,
            Opacity = 0.5
        };
        // HT針のの針盤（白半透明）
        private static readonly wParts mParts_Face_Funji_White2 = new WPartsQXST8(PartsCate.Face)
        {
            ResId = PartsId.L16_w_gage_hour_minute_white,
            Opacity = 0.5
        };

        // 時字
        private static readonly wParts mParts_Face_Tokiji_Inactive = new WPartsQXST8(PartsCate.Face)
        {
            ResId = PartsId.L17_w_tokiji
        };
        // 時字（白）
        private static readonly wParts mParts_Face_Tokiji_Normal = new WPartsQXST8(PartsCate.Face)
        {
            ResId = PartsId.L17_w_tokiji_white
        };
        // 時字（半透明）
        private static readonly wParts mParts_Face_Tokiji_Half = new WPartsQXST8(PartsCate.Face)
        {
            ResId = PartsId.L17_w_tokiji,
            Opacity = 0.5
        };
        // 時字（白半透明）
        private static readonly wParts mParts_Face_Tokiji_White2 = new WPartsQXST8(PartsCate.Face)
        {
            ResId = PartsId.L17_w_tokiji_white,
            Opacity = 0.5
        };

        // ホームタイムの時針
        private static readonly wParts mParts_Hand_HomeTimeHour12 = new WPartsQXST8(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L18_w_hand_main_h
        };
        // ホームタイムの時針（白）
        private static readonly wParts mParts_Hand_HomeTimeHour12_White = new WPartsQXST8(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L18_w_hand_main_h_white
        };
        // ホームタイムの時針（半透明）
        private static readonly wParts mParts_Hand_HomeTimeHour12_Half = new WPartsQXST8(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L18_w_hand_main_h,
            Opacity = 0.5
        };

        // ホームタイムの分針
        private static readonly wParts mParts_Hand_HomeTimeMinute = new WPartsQXST8(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L19_w_hand_main_m
        };
        // ホームタイムの分針（白）
        private static readonly wParts mParts_Hand_HomeTimeMinute_White = new WPartsQXST8(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L19_w_hand_main_m_white
        };
        // ホームタイムの分針（半透明）
        private static readonly wParts mParts_Hand_HomeTimeMinute_Half = new WPartsQXST8(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L19_w_hand_main_m,
            Opacity = 0.5
        };

        // グラデーション
        private static readonly wParts mParts_Face_GuideGradation = new WPartsQXST8(PartsCate.Face)
        {
            ResId = PartsId.L20_w_guide_connect_gradation
        };
        // スマホ赤外線イラスト（赤）
        private static readonly wParts mParts_Face_GuideCR = new WPartsQXST8(PartsCate.WatchOutSide)
        {
            ResId = PartsId.L21_w_guide_connect_cr
        };
        // スマホ赤外線イラスト（白）
        private static readonly wParts mParts_Face_GuideC = new WPartsQXST8(PartsCate.WatchOutSide)
        {
            ResId = PartsId.L21_w_guide_connect_c
        };
        // アラームオフ
        private static readonly wParts mParts_Face_GuideAlarm = new WPartsQXST8(PartsCate.WatchOutSide)
        {
            ResId = PartsId.L23_w_guide_alarm_onoff
        };

        // ホームタイムの秒針
        private static readonly wParts mParts_Hand_HomeTimeSecond = new WPartsQXST8(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L24_w_hand_main_s
        };
        // ホームタイムの秒針（白）
        private static readonly wParts mParts_Hand_HomeTimeSecond_White = new WPartsQXST8(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L24_w_hand_main_s_white
        };
        // ホームタイムの秒針（赤）
        private static readonly wParts mParts_Hand_HomeTimeSecond_Red = new WPartsQXST8(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L24_w_hand_main_s_red
        };
        // ホームタイムの秒針（半透明）
        private static readonly wParts mParts_Hand_HomeTimeSecond_Half = new WPartsQXST8(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L24_w_hand_main_s,
            Opacity = 0.5
        };
        // ホームタイムの秒針ガイド
        private static readonly wParts mParts_Hand_HomeTimeSecond_GuideConn = new WPartsQXST8(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L24_w_hand_main_s_white,
            Rotation = 198
        };

        // 左上ボタンガイド
        private static readonly wParts mParts_Body_Button1 = new WPartsQXST8(PartsCate.GuideButton)
        {
            ResId = PartsId.L28_w_guide_btns1
        };
        // 左下ボタンガイド
        private static readonly wParts mParts_Body_Button2 = new WPartsQXST8(PartsCate.GuideButton)
        {
            ResId = PartsId.L27_w_guide_btns2
        };
        // 右下ボタンガイド
        private static readonly wParts mParts_Body_Button3 = new WPartsQXST8(PartsCate.GuideButton)
        {
            ResId = PartsId.L26_w_guide_btns3
        };
        // 右ボタンガイド
        private static readonly wParts mParts_Body_Button4 = new WPartsQXST8(PartsCate.GuideButton)
        {
            ResId = PartsId.L25_w_guide_btns4
        };
        // 右ボタンガイド（BTボタン）
        private static readonly wParts mParts_Body_ButtonR = new WPartsQXST8(PartsCate.GuideButton)
        {
            ResId = PartsId.L25_w_guide_btnsr
        };

        #endregion

        /// <summary>
        /// The date wheel (Type_H7_Date) is not listed, although every hand map binds it.
        /// </summary>
        private static readonly List<HandType> mHandTypes = new List<HandType>
        {
            HandType.Type_H1_Second,
            HandType.Type_H3_Minute,
            HandType.Type_H2_Hour12,
            HandType.Type_H5_Minute,
            HandType.Type_H5_2_Hour,
            HandType.Type_H6_24_Hour,
            HandType.Type_H8_Hour12,
            HandType.Type_H9_FunctionDisk
        };

        /// <summary>
        /// The flash set leaves out the calendar hand (Type_H8_Hour12) and the function disk
        /// (Type_H9_FunctionDisk).
        /// </summary>
        private static readonly List<HandType> mFlashHandTypes = new List<HandType>
        {
            HandType.Type_H1_Second,
            HandType.Type_H3_Minute,
            HandType.Type_H2_Hour12,
            HandType.Type_H5_Minute,
            HandType.Type_H5_2_Hour,
            HandType.Type_H6_24_Hour,
        };

        /// <summary>
        /// Every call returns the same static List instance, not a copy. Any change a caller makes
        /// to the list is seen by every instance of this view and by every later call.
        /// </summary>
        protected override List<HandType> HandTypes()
        {
            return mHandTypes;
        }

        /// <summary>
        /// Like HandTypes, this returns the shared static list itself, so a change made by a caller
        /// is visible to all instances.
        /// </summary>
        protected override List<HandType> FlashHandTypes()
        {
            return mFlashHandTypes;
        }

        /// <summary>
        /// The flash glass diameter is 172, smaller than the 190 face size.
        /// </summary>
        protected override double FlashGlassSize()
        {
            return 172;
        }

        #region 針盤実装

        // 日車
        private readonly Dictionary<WatchMode, wParts> mFace_DateWheel = new Dictionary<WatchMode, wParts>
        {
            { WatchMode.Default, mParts_Face_DateWheel_Normal }
        };

        // ファンクションディスク
        private readonly Dictionary<WatchMode, wParts> mFace_FuncDiskLayer = new Dictionary<WatchMode, wParts>
        {
            { WatchMode.Default, mParts_Face_FuncDisk } ,
        };

        // ファンクションディスク裏
        private readonly Dictionary<WatchMode, wParts> mHand_FuncDisk = new Dictionary<WatchMode, wParts>
        {
            { WatchMode.Default, mParts_Hand_FuncDisk }
        };

        // 文字板
        private readonly Dictionary<WatchMode, List<wParts>> mFace_MojibanLayer
            = new Dictionary<WatchMode, List<wParts>>
            {
                { WatchMode.Default, new List<wParts> { mParts_Face_MojibanBlack, mParts_Face_Mojiban } }
            };

        // ワールドタイム 繰窓
        private readonly Dictionary<WatchMode, wParts> mFace_WTBaseLayer = new Dictionary<WatchMode, wParts>
        {
            { WatchMode.Default, mParts_Win_WTBase }
        };


        // ワールドタイム AP針
        private readonly Dictionary<WatchMode, wParts> mHand_WorldTimeAP = new Dictionary<WatchMode, wParts>
        {
            { WatchMode.Default, mParts_Hand_WorldTimeAP }
        };

        // ワールドタイムの時針
        private readonly Dictionary<WatchMode, wParts> mHand_WorldTimeHour12 = new Dictionary<WatchMode, wParts>
        {
            { WatchMode.Default, mParts_Hand_WorldTimeHour12 }
        };

        // ワールドタイムの分針
        private readonly Dictionary<WatchMode, wParts> mHand_WorldTimeMinute = new Dictionary<WatchMode, wParts>
        {
            { WatchMode.Default, mParts_Hand_WorldTimeMinute }
        };


        // ファンクションディスクベース
        private readonly Dictionary<WatchMode, List<wParts>> mFace_FuncBaseLayer
            = new Dictionary<WatchMode, List<wParts>>
            {
                { WatchMode.Default, new List<wParts> { mParts_Face_CalWindow } }
            };

        // ファンクションレイヤーの針
        private readonly Dictionary<WatchMode, wParts> mHand_Function1 = new Dictionary<WatchMode, wParts>
        {
            { WatchMode.Default, mParts_Hand_CalHand }
        };

        // HT針の針盤
        private readonly Dictionary<WatchMode, wParts> mFace_HourMinuteGaugeLayer
            = new Dictionary<WatchMode, wParts>
            {
                { WatchMode.Default, mParts_Face_Funji }
            };

        // 時字
        private readonly Dictionary<WatchMode, wParts> mFace_TokijiLayer = new Dictionary<WatchMode, wParts>
        {
            { WatchMode.Default, mParts_Face_Tokiji_Inactive }
        };

        // ホームタイムの時針
        private readonly Dictionary<WatchMode, wParts> mHand_HomeTimeHour12 = new Dictionary<WatchMode, wParts>
        {
            { WatchMode.Default, mParts_Hand_HomeTimeHour12 }
        };

        // ホームタイムの分針
        private readonly Dictionary<WatchMode, wParts> mHand_HomeTimeMinute = new Dictionary<WatchMode, wParts>
        {
            { WatchMode.Default, mParts_Hand_HomeTimeMinute }
        };

        // ガイド画面の背景
        private readonly Dictionary<WatchMode, List<wParts>> mFace_EffectLayer
            = new Dictionary<WatchMode, List<wParts>>();

        // ホームタイムの秒針
        private readonly Dictionary<WatchMode, wParts> mHand_HomeTimeSecond = new Dictionary<WatchMode, wParts>
        {
            { WatchMode.Default, mParts_Hand_HomeTimeSecond }
        };

        /* ガイド画面 */

        // ボタン
        private readonly Dictionary<WatchMode, List<wParts>> mBody_Buttons
            = new Dictionary<WatchMode, List<wParts>>();

        #endregion

        /// <summary>
        /// Builds the view for one parent mode. The steps must run in this order: the resource
        /// table, then the per-mode part entries, then the body and base layer, then the
        /// mode-specific layers and hand sets, and last the flash layer. Moving a step earlier
        /// would let a lookup run before the entries it needs have been added.
        /// </summary>
        public WatchViewQXST8(WatchMode aWatchMode)
        {
            // A new resource table is created for each instance. This lets InitWatchModelResources
            // call Add for every id without hitting keys left by another view.
            mPartsResources = new Dictionary<PartsId, string>();
            // This runs before the mode switch, so even the sub-modes that return early below have
            // a filled resource table, although they never draw anything.
            InitWatchModelResources();

            // For these sub-modes the constructor returns before setting mCurrentWatchMode or
            // creating any image. Such a view stays empty; the sub-modes are reached later through
            // the Change*Mode methods on a view built with the parent mode.
            switch (aWatchMode)
            {
                // Ten DordarioMenu sub-modes return here. Only PreConnect, PostConnect,
                // WorldTimeTop and Utility later get a hand set in InitWatch_forDordarioMenu;
                // MissionStamp, ActivityTop, StatusTop, DivingLogTop, TimeAndPlace and
                // CountdownAlarm get none in this class.
                case WatchMode.DordarioMenu_GuideTop_Preconnect:
                case WatchMode.DordarioMenu_GuideTop_Postconnect:
                case WatchMode.DordarioMenu_MissionStamp:
                case WatchMode.DordarioMenu_ActivityTop:
                case WatchMode.DordarioMenu_StatusTop:
                case WatchMode.DordarioMenu_DivingLogTop:
                case WatchMode.DordarioMenu_WorldTimeTop:
                case WatchMode.DordarioMenu_TimeAndPlace:
                case WatchMode.DordarioMenu_CountdownAlarm:
                case WatchMode.DordarioMenu_Utility:
                // Sixteen AdjustHand values return here: Select and fifteen Execute screens.
                // Passing any of them straight to the constructor leaves mWatchBody unset and
                // mModeChangeHandSetMap null.
                case WatchMode.AdjustHand_Select:
                case WatchMode.AdjustHand_Execute_Hand1:
                case WatchMode.AdjustHand_Execute_Hand1_2:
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
                // Six guide categories return here. Only WorldTime, StopWatch, Timer and Alarm get
                // a set in InitWatch_forGuideCategory and a case in ChangeGuideCategory;
                // DataRecall and WatchMode get neither.
                case WatchMode.GuideCate_WorldTime:
                case WatchMode.GuideCate_StopWatch:
                case WatchMode.GuideCate_Timer:
                case WatchMode.GuideCate_Alarm:
                case WatchMode.GuideCate_DataRecall:
                case WatchMode.GuideCate_WatchMode:
                    // Returning here also skips AddChildrenRelativeWatchBodyForFlashLayer, so a
                    // view built for one of these sub-modes has no flash layer either.
                    return;

                // Every mode not listed above takes this path: the three parent modes with their
                // own builders, the detail and guidance modes, Default, and any other value, which
                // ends in InitWatch.
                default:
                    // The parent mode is stored before InitWatchParts, because the Change*Mode
                    // methods only act when mCurrentWatchMode is their own parent mode.
                    mCurrentWatchMode = aWatchMode;
                    // This map is created here, not in a field initializer, so the early-return
                    // path never gets one.
                    mModeChangeHandSetMap = new Dictionary<WatchMode, Dictionary<HandType, DordarioImage>>();
                    // InitWatchParts must run before any Create* call, since it adds the per-mode
                    // parts that CreateParts looks up. It calls Dictionary.Add on instance fields,
                    // so running it twice on one instance would throw on the duplicate keys.
                    InitWatchParts(mCurrentWatchMode);

                    // 初期表示
                    switch (mCurrentWatchMode)
                    {
                        // The menu body uses the background part's own opacity, as the other
                        // non-adjust branches do. All menu layers above the base are then added by
                        // InitWatch_forDordarioMenu.
                        case WatchMode.DordarioMenu:
                            mWatchBody = new DordarioImage
                            {
                                Source = GetImageSource(mParts_Body_Bg),
                                Opacity = mParts_Body_Bg.Opacity,
                            };
                            // The body is added before the face base layer, so it is drawn
                            // underneath everything that follows.
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                            // The base layer comes straight from one static part, with no per-mode
                            // dictionary, so it is the same image in every mode and never dims or
                            // changes colour.
                            CreateParts_simple(mParts_Face_BaseLayer);
                            // This path never calls InitWatch, so mCurrentWatchDisplayMode is not
                            // set during construction. The first ChangeDordarioMenuMode call is
                            // what selects one of the four menu sets.
                            InitWatch_forDordarioMenu();
                            break;

                        // In hand-adjustment mode the whole body is drawn at a fixed 0.5 opacity
                        // instead of the part's own opacity, so the highlighted hands stand out.
                        case WatchMode.AdjustHand:
                            mWatchBody = new DordarioImage
                            {
                                Source = GetImageSource(mParts_Body_Bg),
                                Opacity = 0.5,
                            };
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                            CreateParts_simple(mParts_Face_BaseLayer);
                            // InitWatch_forAdjustHand builds seven complete hand sets at once.
                            // After that, ChangeAdjustHandMode only switches among them and moves
                            // the three dials back to fixed positions.
                            InitWatch_forAdjustHand();
                            break;

                        // Guide-category views draw the body at the part's own opacity, unlike the
                        // adjustment branch above.
                        case WatchMode.GuideCategory:
                            mWatchBody = new DordarioImage
                            {
                                Source = GetImageSource(mParts_Body_Bg),
                                Opacity = mParts_Body_Bg.Opacity,
                            };
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                            CreateParts_simple(mParts_Face_BaseLayer);
                            // This builder applies only home-time angles. The world-time hands
                            // keep the rotation they were created with until ChangeGuideCategory
                            // first runs for a category.
                            InitWatch_forGuideCategory();
                            break;

                        // This is the single-set path for the detail guides, BtOnGuidance, Default
                        // and any other remaining mode. InitWatch stores exactly one hand set,
                        // keyed by that same mode.
                        default:
                            mWatchBody = new DordarioImage()
                            {
                                Source = GetImageSource(mParts_Body_Bg),
                                Opacity = mParts_Body_Bg.Opacity,
                            };
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                            CreateParts_simple(mParts_Face_BaseLayer);
                            // InitWatch sets mCurrentWatchDisplayMode first and then stores its
                            // set. Only after that does it call AdJustHandsHomeTime and
                            // AdJustHandsWorldTime, which look the map up through the display
                            // mode.
                            InitWatch(mCurrentWatchMode);
                            break;
                    }

                    // This runs after every layer exists, so the flash layer is placed above all
                    // of them.
                    AddChildrenRelativeWatchBodyForFlashLayer();
                    break;
                }
        }

        /// <summary>
        /// If there is no hand map for the current display mode, nothing is stored or rotated, and
        /// mHomeCityDateTime keeps its previous value.
        /// </summary>
        protected override void AdJustHandsHomeTime(DateTime aDateTime)
        {
            // The setters rotate only images that belong to the one map returned here. In views
            // with several sets, hand copies that belong to other sets keep their old angles until
            // their own set becomes active and is updated.
            var cMap = GetHandMap(GetWatchDisplayMode(WatchMode.Default));
            if (cMap != null)
            {
                mHomeCityDateTime = aDateTime;

                // 針の向き（回転角度）を設定
                HandAngles cHA = new HandAngles(aDateTime);
                // The date wheel follows the day of month and the calendar hand follows the day of
                // week. Both come from the home time, not the world time.
                double cRotationFD = GetDateWheelAngle(aDateTime.Day);// 日車
                // Example: on a Thursday, GetCalendarAngle gives 42 + 4 × 24 = 138°, and that
                // angle goes to the image bound to Type_H8_Hour12 two lines below.
                double cRotationCalendar = GetCalendarAngle(aDateTime.DayOfWeek);// ファンクションディスクベース
                // All three home hands and both calendar dials are derived from the same
                // aDateTime, so they show one instant. Any fixed guide pose that was set earlier
                // on these images is overwritten when this runs.
                ChangeImageAngle(cMap, HandType.Type_H2_Hour12, cHA.Hour12Angle);// 時針
                ChangeImageAngle(cMap, HandType.Type_H3_Minute, cHA.MinuteAngle);// 分針
                ChangeImageAngle(cMap, HandType.Type_H1_Second, cHA.SecondAngle);// 秒針
                // The Type_H7_Date key is bound to the date-wheel image in every set. This call is
                // the only place where the live day of month reaches the wheel.
                ChangeImageAngle(cMap, HandType.Type_H7_Date, cRotationFD);// 日車
                // Type_H8_Hour12 is bound to the calendar hand image (mHand_Function1) in every
                // hand map of this class, not to an hour hand.
                ChangeImageAngle(cMap, HandType.Type_H8_Hour12, cRotationCalendar);// ファンクションディスクベース
            }
        }

        /// <summary>
        /// The function disk angle comes from the world time, so it turns with the world-time hands
        /// and not with the home-time hands.
        /// </summary>
        protected override void AdJustHandsWorldTime(DateTime aDateTime)
        {
            // This uses the same lookup expression as the home-time setter, so home and world
            // hands are written into the same map as long as the display mode has not changed
            // between the two calls.
            var cMap = GetHandMap(GetWatchDisplayMode(WatchMode.Default));
            if (cMap != null)
            {
                mWorldCityDateTime = aDateTime;

                // 針の向き（回転角度）を設定
                HandAngles cHA = new HandAngles(aDateTime);
                // GetFuncDiskAngle ignores seconds, so calling this every second only moves the
                // disk once a minute.
                double cRotationWT_AP = GetFuncDiskAngle(aDateTime);// ファンクションディスク
                // Hour24Angle drives the small 24-hour hand inside the world-time window. The
                // 12-hour world hand on the next line takes Hour12Angle from the same HandAngles
                // instance.
                ChangeImageAngle(cMap, HandType.Type_H6_24_Hour, cHA.Hour24Angle);// ワールドタイムのAP針
                ChangeImageAngle(cMap, HandType.Type_H5_2_Hour, cHA.Hour12Angle);// ワールドタイムの時針
                ChangeImageAngle(cMap, HandType.Type_H5_Minute, cHA.MinuteAngle);// ワールドタイムの分針
                // Example: at 09:45 the disk gets 60 × (9 % 6) + 45 = 225°. One minute later it
                // gets 226°.
                ChangeImageAngle(cMap, HandType.Type_H9_FunctionDisk, cRotationWT_AP);// ファンクションディスク
            }
        }

        /// <summary>
        /// The angle is applied directly as given, so callers pass an absolute angle such as a
        /// value from GetCalendarAngle, not an offset.
        /// </summary>
        internal override void AdjustWeek(double aAngle)
        {
            // The lookup and the null guard are the same as in the time setters. When there is no
            // set for the display mode, the call has no effect.
            var cMap = GetHandMap(GetWatchDisplayMode(WatchMode.Default));
            if (cMap != null)
            {
                // Only the calendar hand moves. The date wheel and the function disk are left
                // alone, so the day of week can be set apart from the day of month.
                ChangeImageAngle(cMap, HandType.Type_H8_Hour12, aAngle);
            }
        }

        /// <summary>
        /// This model has no battery hand to move; the body is intentionally empty, and
        /// mBatteryAngles is not read here.
        /// </summary>
        internal override void AdjustBatteryLevel(WatchConstants.BatteryLevel aBatteryLevel)
        {
        }

        /// <summary>
        /// Sets the function-disk image to an absolute angle. No conversion or wrap is applied
        /// here, so a caller that wants the usual values passes something in GetFuncDiskAngle's
        /// 0..359 range.
        /// </summary>
        internal override void AdjustFunctionDisk(double aAngle)
        {
            var cMap = GetHandMap(GetWatchDisplayMode(WatchMode.Default));
            if (cMap != null)
            {
                // Only the Type_H9_FunctionDisk image of the current set rotates. Disk copies that
                // belong to other adjustment sets keep their own angles.
                ChangeImageAngle(cMap, HandType.Type_H9_FunctionDisk, aAngle);
            }
        }

        /// <summary>
        /// This only acts when the view was built for CasioMenu; for any other parent mode it does
        /// nothing.
        /// </summary>
        internal override void ChangeDordarioMenuMode(WatchMode aWatchMode)
        {
            if (mCurrentWatchMode == WatchMode.DordarioMenu)
            {
                // The requested sub-mode is logged at debug level before any state changes, so a
                // trace shows the request even if a later step fails.
                DORDARIO_Lib.Log.Debug("", "WatchViewQXST8.ChangeCasioMenuMode({0})", aWatchMode);
                // The display mode is read before and after the switch so that the current hand
                // angles can be copied from the old image set to the new one. Without this, the
                // new set would show the angles it was built with.
                var cPreDisplayMode = GetWatchDisplayMode(WatchMode.Default);
                // The value is stored as given, without checking it. The four menu sub-modes that
                // have hand sets are PreConnect, PostConnect, WorldTimeTop and Utility.
                mCurrentWatchDisplayMode = aWatchMode;
                // The post-switch display mode is read back through the same accessor as the
                // pre-switch one, so both lookups resolve their modes the same way.
                var cPostDisplayMode = GetWatchDisplayMode(WatchMode.Default);

                // 指定ウィンドウの表示に合わせて、各コンポーネントの現在の角度を引き継ぐ
                CopyHandsRotation(cPreDisplayMode, cPostDisplayMode);
                // 指定ウィンドウの表示に合わせて、各パーツの表示を制御
                ChangePartsVisibleProperty(cPostDisplayMode);

                // The transition source and target are reset and the image maps released, so no
                // earlier animation state carries over into the new menu screen.
                mWatchModeFrom = WatchMode.Default;
                mWatchModeTo = WatchMode.Default;
                // The ?. operator skips Clear when the map is already null, which is the case
                // before any transition has run. Clear empties the dictionary object itself, so
                // any other reference to the same map also sees it empty.
                mImageMapFrom?.Clear();
                mImageMapFrom = null;
                mImageMapTo?.Clear();
                mImageMapTo = null;

                return;
            }
        }

        /// <summary>
        /// This only acts when the view was built for AdjustHand.
        /// </summary>
        internal override void ChangeAdjustHandMode(WatchMode aWatchMode)
        {
            if (mCurrentWatchMode == WatchMode.AdjustHand)
            {
                // The display mode is set before the lookup, so cMap is the set of the newly
                // selected screen, not the previous one. Nothing is copied over from the previous
                // set.
                mCurrentWatchDisplayMode = aWatchMode;
                // cMap comes from the hand-set map. The adjustment sub-modes with an entry there
                // are Select, Hand1, Hand2_4, Hand3, Hand5_7_8, Hand6 and Hand9.
                var cMap = GetHandMap(mCurrentWatchDisplayMode);

                // 調整に合わせて補正
                /* ファンクションディスク（本来ここでは動かない針が一部動いてしまう状態への対応）*/
                switch (mCurrentWatchDisplayMode)
                {

                    // The calendar hand is pinned to 42° (the Sunday angle) and the date wheel to
                    // day 5. The function disk is left free in this case only.
                    case WatchMode.AdjustHand_Execute_Hand1:
                        // ファンクションディスクベースを導かれた位置に戻したうえで調整対象を動かす
                        ChangeImageAngle(cMap, HandType.Type_H8_Hour12, 42);// ファンクションディスクベース
                        // GetDateWheelAngle(5) is the fixed date-wheel pose used across this
                        // class: in these resets, in the guide categories and in the detail
                        // guides.
                        ChangeImageAngle(cMap, HandType.Type_H7_Date, GetDateWheelAngle(5));// 日車
                        break;

                    // The function disk and date wheel are reset here, but the calendar hand is
                    // left untouched.
                    case WatchMode.AdjustHand_Execute_Hand3:
                        // 3は秒針が動くとカレンダー/ファンクションが動いてしまうので、位置を戻してからうごかす
                        ChangeImageAngle(cMap, HandType.Type_H7_Date, GetDateWheelAngle(5));// 日車
                        // 0° is the disk's reset pose. GetFuncDiskAngle gives the same value for
                        // 00:00, 06:00, 12:00 and 18:00, since for example 60 × (12 % 6) + 0 = 0.
                        ChangeImageAngle(cMap, HandType.Type_H9_FunctionDisk, 0);// ファンクションディスク
                        break;

                    // The function disk and calendar hand are reset here, but the date wheel is
                    // left untouched.
                    case WatchMode.AdjustHand_Execute_Hand9:
                        ChangeImageAngle(cMap, HandType.Type_H8_Hour12, 42);            // ファンクションディスクベース
                        ChangeImageAngle(cMap, HandType.Type_H9_FunctionDisk, 0);// ファンクションディスク
                        break;

                    // Any other adjustment screen resets all three dials to the same fixed
                    // positions used above: 42°, day 5 and 0°.
                    default:
                        // Select takes this branch along with any sub-mode that has no case of its
                        // own, so the selection screen also shows all three dials at their reset
                        // poses.
                        ChangeImageAngle(cMap, HandType.Type_H8_Hour12, 42);            // ファンクションディスクベース
                        ChangeImageAngle(cMap, HandType.Type_H7_Date, GetDateWheelAngle(5));// 日車
                        ChangeImageAngle(cMap, HandType.Type_H9_FunctionDisk, 0);// ファンクションディスク
                        break;
                }
                // 指定ウィンドウの表示に合わせて、各パーツの表示を制御
                ChangePartsVisiblePropertyWOOpacity(mCurrentWatchDisplayMode);

                // The visibility update above runs last, after every rotation, and so applies to
                // the set whose dials were just reset.
                return;
            }
        }

        /// <summary>
        /// This only acts when the view was built for GuideCategory. World-time angles are set here
        /// on each switch rather than once at init.
        /// </summary>
        internal override void ChangeGuideCategory(WatchMode aWatchMode)
        {
            if (mCurrentWatchMode == WatchMode.GuideCategory)
            {
                // The category is stored before the lookup and before the visibility update at the
                // end, because both of them read the display mode.
                mCurrentWatchDisplayMode = aWatchMode;
                var cBaseDisplayMode = GetWatchDisplayMode(WatchMode.Default);
                // All four category sets share every dial and hand image except the second hand. A
                // rotation made here therefore also changes what the other categories would show
                // until their own switch runs.
                var cTo = GetHandMap(cBaseDisplayMode);

                // ファンクションディスク（透明な板を動かす）
                ChangeImageAngle(cTo, HandType.Type_H7_Date, GetDateWheelAngle(5));             // 日車

                // A category without a case below keeps every angle except the date wheel's, but
                // its visibility is still updated after the switch.
                switch (mCurrentWatchDisplayMode)
                {
                    // WT
                    case WatchMode.GuideCate_WorldTime:
                        // 各針の角度を設定
                        HandAngles cHA_WT = new HandAngles(HandAngles.HWType.WorldTime);
                        // Each category builds its own HandAngles sample and applies it to the
                        // shared world-time hands. The sample type is what makes the poses of the
                        // categories differ.
                        AdjustHandAnglesWorldTime(cTo, cHA_WT);
                        // The world-time guide shows the calendar hand at 42°, the Sunday angle.
                        ChangeImageAngle(cTo, HandType.Type_H8_Hour12, 42);
                        // The disk angle is derived from the same sample's Time, so it agrees with
                        // the world-time hands just set. For instance, a sample time of 10:08
                        // would give 60 × 4 + 8 = 248°.
                        ChangeImageAngle(cTo, HandType.Type_H9_FunctionDisk, GetFuncDiskAngle(cHA_WT.Time));
                        break;

                    // SW
                    case WatchMode.GuideCate_StopWatch:
                        // 各針の角度を設定
                        HandAngles cHA_SW = new HandAngles(HandAngles.HWType.StopWatch);
                        AdjustHandAnglesWorldTime(cTo, cHA_SW);
                        // In the stopwatch and timer guides the second hand is pinned to 0°.
                        ChangeImageAngle(cTo, HandType.Type_H1_Second, 0);
                        // The calendar hand gets 228° for the stopwatch, 270° for the timer and
                        // 312° for the alarm. All three lie outside the 42..186 range that
                        // GetCalendarAngle can return, so no weekday produces them.
                        ChangeImageAngle(cTo, HandType.Type_H8_Hour12, 228);
                        // As in the world-time case, the disk angle comes from the stopwatch
                        // sample's Time and not from the clock.
                        ChangeImageAngle(cTo, HandType.Type_H9_FunctionDisk, GetFuncDiskAngle(cHA_SW.Time));
                        break;

                    // TMR
                    case WatchMode.GuideCate_Timer:
                        // 各針の角度を設定
                        HandAngles cHA_TMR = new HandAngles(HandAngles.HWType.Timer);
                        AdjustHandAnglesWorldTime(cTo, cHA_TMR);
                        ChangeImageAngle(cTo, HandType.Type_H1_Second, 0);
                        ChangeImageAngle(cTo, HandType.Type_H8_Hour12, 270);
                        // The timer's disk angle comes from the timer sample, so it changes only
                        // if that sample's time does.
                        ChangeImageAngle(cTo, HandType.Type_H9_FunctionDisk, GetFuncDiskAngle(cHA_TMR.Time));
                        break;

                    // ALM
                    case WatchMode.GuideCate_Alarm:
                        HandAngles cHA_ALM = new HandAngles(HandAngles.HWType.Alarm);
                        AdjustHandAnglesWorldTime(cTo, cHA_ALM);
                        // The alarm pose puts the second hand at 102°, where the stopwatch and
                        // timer poses use 0°.
                        ChangeImageAngle(cTo, HandType.Type_H1_Second, 102);
                        ChangeImageAngle(cTo, HandType.Type_H8_Hour12, 312);
                        // In the alarm guide the function disk is set to a fixed 60° instead of
                        // being derived from a time.
                        ChangeImageAngle(cTo, HandType.Type_H9_FunctionDisk, 60);
                        break;
                }

                // 指定ウィンドウの表示に合わせて、各パーツの表示を制御
                ChangePartsVisiblePropertyWOOpacity(mCurrentWatchDisplayMode);

                return;
            }
        }

        /// <summary>
        /// This builds one image set for a single mode. Creation order is drawing order: later
        /// parts are drawn on top, so the home-time second hand and the button guides end up above
        /// the face.
        /// </summary>
        protected override void InitWatch(WatchMode aWatchMode)
        {
            // The display mode is set first, so the AdJustHands calls at the end of this method
            // resolve the set built here.
            mCurrentWatchDisplayMode = aWatchMode;

            // Only the images of rotating layers are kept in locals for the hand map. Static
            // layers are created for their drawing position alone and are not referenced again.
            DordarioImage cDateWheel = CreateParts(aWatchMode, mFace_DateWheel);// 日車
            // The dial-plate list draws its rim first and its text second, so the text lies on top
            // of the rim.
            CreatePartsFromList(aWatchMode, mFace_MojibanLayer);
            // The window behind the function disk does not rotate. The part from mHand_FuncDisk,
            // created next, is the one bound to Type_H9_FunctionDisk.
            CreateParts(aWatchMode, mFace_FuncDiskLayer);
            DordarioImage cFuncDisk = CreateParts(aWatchMode, mHand_FuncDisk);// ファンクションレイヤーベース
            CreatePartsFromList(aWatchMode, mFace_FuncBaseLayer);
            // This is named cWTRecess but is created from mHand_Function1, the calendar-hand
            // dictionary, and it is bound to Type_H8_Hour12 in the map below.
            DordarioImage cWTRecess = CreateParts(aWatchMode, mHand_Function1);// ファンクションレイヤーの針
            // The world-time window is created after the calendar parts, so it is drawn above all
            // of them.
            CreateParts(aWatchMode, mFace_WTBaseLayer);
            // The 24-hour hand is created before the 12-hour world hands, so those hands are drawn
            // over it.
            DordarioImage cHourAP = CreateParts(aWatchMode, mHand_WorldTimeAP);// ワールドタイムのAP針
            DordarioImage cWTHour = CreateParts(aWatchMode, mHand_WorldTimeHour12);// ワールドタイムの時針
            DordarioImage cWTMinute = CreateParts(aWatchMode, mHand_WorldTimeMinute);// ワールドタイムの分針
            CreateParts(aWatchMode, mFace_HourMinuteGaugeLayer);
            // The hour markers come after all world-time parts and before the home-time hands, so
            // the home hands pass over them.
            CreateParts(aWatchMode, mFace_TokijiLayer);
            DordarioImage cHTHour = CreateParts(aWatchMode, mHand_HomeTimeHour12);// ホームタイムの時針
            DordarioImage cHTMinute = CreateParts(aWatchMode, mHand_HomeTimeMinute);// ホームタイムの分針
            // The effect layer sits between the home-time minute hand and the second hand, so the
            // second hand stays visible above the guide overlay.
            CreatePartsFromList(aWatchMode, mFace_EffectLayer);
            DordarioImage cHTSecond = CreateParts(aWatchMode, mHand_HomeTimeSecond);// ホームタイムの秒針
            // The button guides are created last, so they are drawn above every hand, including
            // the home-time second hand.
            CreatePartsFromList(aWatchMode, mBody_Buttons);

            // 針の角度を設定
            HandAngles cHA_HT = new HandAngles(HandAngles.HWType.HomeTime);
            // Both samples are built on every call, even though the default branch below ignores
            // them and uses the clock instead.
            HandAngles cHA_WT = new HandAngles(HandAngles.HWType.WorldTime);
            // This map links each HandType to the image just created. Its nine keys match those of
            // the sets built by the other three builders.
            Dictionary<HandType, DordarioImage> cImages = new Dictionary<HandType, DordarioImage>
            {
                {HandType.Type_H7_Date, cDateWheel},
                {HandType.Type_H9_FunctionDisk, cFuncDisk},
                {HandType.Type_H6_24_Hour, cHourAP},
                {HandType.Type_H5_2_Hour, cWTHour},
                {HandType.Type_H5_Minute, cWTMinute},
                {HandType.Type_H8_Hour12, cWTRecess},
                {HandType.Type_H2_Hour12, cHTHour},
                {HandType.Type_H3_Minute, cHTMinute},
                {HandType.Type_H1_Second, cHTSecond}
            };
            // Dictionary.Add throws if this mode already has a set, so InitWatch can run only once
            // per mode on an instance.
            mModeChangeHandSetMap.Add(aWatchMode, cImages);

            // For BtOnGuidance no angles are set at all; the hands keep whatever rotation the
            // images were created with.
            if (aWatchMode != WatchMode.BtOnGuidance)
            {
                // Three named modes get fixed guide poses, and every other mode shows the live
                // clock.
                switch (aWatchMode)
                {
                    case WatchMode.GuideDetail_TimeRecept:
                    case WatchMode.GuideDetail_Connect:
                        // Home angles are applied first and then overridden hand by hand below, so
                        // only the home hands not pinned afterwards keep the HomeTime sample's
                        // angles.
                        AdjustHandAnglesHomeTime(cImages, cHA_HT);
                        // The world hands keep the sample's angles. Only the function disk is
                        // recalculated below, from that same sample.
                        AdjustHandAnglesWorldTime(cImages, cHA_WT);// ワールドタイム AP、HourMinute 
                        // The connect guides pin the second hand to 222° and set the function disk
                        // from the fixed world-time sample, not the current clock.
                        ChangeImageAngle(cImages, HandType.Type_H1_Second, 222);        // ホームタイムの秒針
                        ChangeImageAngle(cImages, HandType.Type_H7_Date, GetDateWheelAngle(5));// 日車
                        ChangeImageAngle(cImages, HandType.Type_H8_Hour12, 42);         // ファンクションレイヤーベース
                        ChangeImageAngle(cImages, HandType.Type_H9_FunctionDisk, GetFuncDiskAngle(cHA_WT.Time));// ファンクションレイヤーベース
                        break;
                    // This uses the same fixed poses as the connect guides, with two differences:
                    // the second hand keeps the HomeTime sample's angle, and the disk is pinned to
                    // a fixed value.
                    case WatchMode.GuideDetail_DispBattery:
                        /* J06Yあわせ */
                        AdjustHandAnglesHomeTime(cImages, cHA_HT);
                        AdjustHandAnglesWorldTime(cImages, cHA_WT);
                        ChangeImageAngle(cImages, HandType.Type_H7_Date, GetDateWheelAngle(5));
                        ChangeImageAngle(cImages, HandType.Type_H8_Hour12, 42);            // ファンクションレイヤーベース
                        // The battery-display guide pins the function disk to 30°.
                        ChangeImageAngle(cImages, HandType.Type_H9_FunctionDisk, 30);      // ファンクションレイヤーベース
                        break;
                    // Live display: the home hands follow local DateTime.Now and the world hands
                    // follow DateTime.UtcNow. Both go through the public setters, which also
                    // record mHomeCityDateTime and mWorldCityDateTime.
                    default:
                        // それ以外は現在時刻を表わす
                        AdJustHandsHomeTime(DateTime.Now);
                        // Example: at 13:20 UTC the disk gets 60 × (13 % 6) + 20 = 80°.
                        AdJustHandsWorldTime(DateTime.UtcNow);
                        break;
                }
            }
        }

        /// <summary>
        /// The date wheel, function disk and calendar hand are created once and shared by all four
        /// menu sets. The world-time and home-time hands are created once per sub-mode, so each set
        /// can carry its own colour.
        /// </summary>
        protected override void InitWatch_forDordarioMenu()
        {
            // A new image-list map is created before the first CreatePartsAndSetModChgLst call
            // below. Each of the three special builders makes its own.
            mModeChangeImageListMap = new Dictionary<WatchMode, List<DordarioImage>>();

            // Layers created with CreateParts under the parent mode are single images. Every one
            // of the four sub-mode sets refers to them.
            DordarioImage cDateWheel = CreateParts(WatchMode.DordarioMenu, mFace_DateWheel);// 日車
            CreatePartsFromList(WatchMode.DordarioMenu, mFace_MojibanLayer);
            CreateParts(WatchMode.DordarioMenu, mFace_FuncDiskLayer);
            DordarioImage cFuncDisk = CreateParts(WatchMode.DordarioMenu, mHand_FuncDisk);// ファンクションレイヤーベース
            CreatePartsFromList(WatchMode.DordarioMenu, mFace_FuncBaseLayer);
            // One calendar-hand image serves all four menu sets, so its angle is the same in every
            // menu sub-mode.
            DordarioImage cWTRecess = CreateParts(WatchMode.DordarioMenu, mHand_Function1);// ファンクションレイヤーの針
            // Each sub-mode gets its own instance of the same layer, registered in the mode-change
            // list so that only the active sub-mode's copy is shown.
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mFace_WTBaseLayer);
            // Four copies of each world-time hand are made, one per sub-mode. The WorldTimeTop
            // copies use the red parts that InitWatchParts adds, and the other three have only the
            // Default entry.
            DordarioImage cHourAP_Pre = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_WorldTimeAP);// ワールドタイムのAP針
            DordarioImage cHourAP_Post = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_WorldTimeAP);// ワールドタイムのAP針
            DordarioImage cHourAP_WT = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_WorldTimeAP);// ワールドタイムのAP針
            DordarioImage cHourAP_Util = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_WorldTimeAP);// ワールドタイムのAP針
            DordarioImage cWTHour_Pre = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_WorldTimeHour12);// ワールドタイムの時針
            DordarioImage cWTHour_Post = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_WorldTimeHour12);// ワールドタイムの時針
            DordarioImage cWTHour_WT = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_WorldTimeHour12);// ワールドタイムの時針
            DordarioImage cWTHour_Util = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_WorldTimeHour12);// ワールドタイムの時針
            DordarioImage cWTMiute_Pre = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_WorldTimeMinute);// ワールドタイムの分針
            DordarioImage cWTMiute_Post = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_WorldTimeMinute);// ワールドタイムの分針
            DordarioImage cWTMinute_WT = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_WorldTimeMinute);// ワールドタイムの分針
            DordarioImage cWTMiute_Util = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_WorldTimeMinute);// ワールドタイムの分針
            // The hour-minute gauge and the hour markers are shared by all four sub-modes rather
            // than copied per sub-mode.
            CreateParts(WatchMode.DordarioMenu, mFace_HourMinuteGaugeLayer);
            CreateParts(WatchMode.DordarioMenu, mFace_TokijiLayer);
            // The home hour and minute hands are white for PreConnect, PostConnect and
            // WorldTimeTop. Utility has only the Default entry for them.
            DordarioImage cHTHour_Pre = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeHour12);// ホームタイムの時針
            DordarioImage cHTHour_Post = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeHour12);// ホームタイムの時針
            DordarioImage cHTHour_WT = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeHour12);// ホームタイムの時針
            DordarioImage cHTHour_Util = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_HomeTimeHour12);// ホームタイムの時針
            DordarioImage cHTMinute_Pre = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeMinute);// ホームタイムの分針
            DordarioImage cHTMinute_Post = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeMinute);// ホームタイムの分針
            DordarioImage cHTMinute_WT = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeMinute);// ホームタイムの分針
            DordarioImage cHTMiute_Util = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_HomeTimeMinute);// ホームタイムの分針
            // The effect overlay is registered only for the pre-connect sub-mode.
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_EffectLayer);
            // The four second-hand copies are created after the PreConnect effect overlay, so
            // every copy lies above it.
            DordarioImage cHTSecond_Pre = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeSecond);// ホームタイムの秒針
            DordarioImage cHSecond_Post = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeSecond);// ホームタイムの秒針
            DordarioImage cHTSecond_WT = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeSecond);// ホームタイムの秒針
            DordarioImage cHTSecond_Util = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_HomeTimeSecond);// ホームタイムの秒針

            /* 画像の組み合わせを作成 */

            // 接続していないとき
            Dictionary<HandType, DordarioImage> cImages_GuideTop_Pre = new Dictionary<HandType, DordarioImage>
            {
                {HandType.Type_H7_Date, cDateWheel},
                {HandType.Type_H9_FunctionDisk, cFuncDisk},
                {HandType.Type_H6_24_Hour, cHourAP_Pre},
                {HandType.Type_H5_2_Hour, cWTHour_Pre},
                {HandType.Type_H5_Minute, cWTMiute_Pre},
                {HandType.Type_H8_Hour12, cWTRecess},
                {HandType.Type_H2_Hour12, cHTHour_Pre},
                {HandType.Type_H3_Minute, cHTMinute_Pre},
                {HandType.Type_H1_Second, cHTSecond_Pre}
            };
            // Every hand set binds the same nine HandType keys; CopyHandsRotation relies on both
            // sides having matching keys.
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, cImages_GuideTop_Pre);

            // 接続しているとき
            Dictionary<HandType, DordarioImage> cImages_GuideTop_Post = new Dictionary<HandType, DordarioImage>
            {
                {HandType.Type_H7_Date, cDateWheel},
                {HandType.Type_H9_FunctionDisk, cFuncDisk},
                {HandType.Type_H6_24_Hour, cHourAP_Post},
                {HandType.Type_H5_2_Hour, cWTHour_Post},
                {HandType.Type_H5_Minute, cWTMiute_Post},
                {HandType.Type_H8_Hour12, cWTRecess},
                {HandType.Type_H2_Hour12, cHTHour_Post},
                {HandType.Type_H3_Minute, cHTMinute_Post},
                {HandType.Type_H1_Second, cHSecond_Post}
            };
            // Each menu sub-mode is added exactly once. A second Add with the same key would
            // throw.
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, cImages_GuideTop_Post);
            
            // ワールドタイム
            Dictionary<HandType, DordarioImage> cImages_WT = new Dictionary<HandType, DordarioImage>
            {
                {HandType.Type_H7_Date, cDateWheel},
                {HandType.Type_H9_FunctionDisk, cFuncDisk},
                {HandType.Type_H6_24_Hour, cHourAP_WT},
                {HandType.Type_H5_2_Hour, cWTHour_WT},
                {HandType.Type_H5_Minute, cWTMinute_WT},
                {HandType.Type_H8_Hour12, cWTRecess},
                {HandType.Type_H2_Hour12, cHTHour_WT},
                {HandType.Type_H3_Minute, cHTMinute_WT},
                {HandType.Type_H1_Second, cHTSecond_WT}
            };
            // WorldTimeTop is the only menu set whose world-time hands come from red parts.
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_WorldTimeTop, cImages_WT);

            // Utility
            Dictionary<HandType, DordarioImage> cImages_Util = new Dictionary<HandType, DordarioImage>
            {
                {HandType.Type_H7_Date, cDateWheel},
                {HandType.Type_H9_FunctionDisk, cFuncDisk},
                {HandType.Type_H6_24_Hour, cHourAP_Util},
                {HandType.Type_H5_2_Hour, cWTHour_Util},
                {HandType.Type_H5_Minute, cWTMiute_Util},
                {HandType.Type_H8_Hour12, cWTRecess},
                {HandType.Type_H2_Hour12, cHTHour_Util},
                {HandType.Type_H3_Minute, cHTMiute_Util},
                {HandType.Type_H1_Second, cHTSecond_Util}
            };
            // Utility uses Default parts for every per-sub-mode layer. No angles are set in this
            // builder; the menu hands move through the time setters and the rotation copy made in
            // ChangeDordarioMenuMode.
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_Utility, cImages_Util);
        }

        /// <summary>
        /// Every dial is duplicated per adjustment sub-mode so that each screen can highlight
        /// different parts.
        /// </summary>
        protected override void InitWatch_forAdjustHand()
        {
            // A new image-list map is created here for the same reason as in the menu builder,
            // before the first per-sub-mode call.
            mModeChangeImageListMap = new Dictionary<WatchMode, List<DordarioImage>>();

            // Seven copies of each dial and hand, one per adjustment sub-mode, let each screen mix
            // its own white, half-opacity and normal parts. For the date wheel, Select and Hand9
            // use the white part and the other five use the half-opacity part.
            DordarioImage cDateWheel_Sel = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mFace_DateWheel);
            DordarioImage cDateWheel_Exe1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1, mFace_DateWheel);
            DordarioImage cDateWheel_Exe2_4 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_4, mFace_DateWheel);
            DordarioImage cDateWheel_Exe3 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mFace_DateWheel);
            DordarioImage cDateWheel_Exe5_7_8 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mFace_DateWheel);
            DordarioImage cDateWheel_Exe6 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6, mFace_DateWheel);
            DordarioImage cDateWheel_Exe9 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mFace_DateWheel);
            // The dial-plate layer is created once for the parent mode and is not switched per
            // sub-mode.
            CreatePartsFromList(WatchMode.AdjustHand, mFace_MojibanLayer);
            // The function-disk window is white for Hand1 only and half opacity for every other
            // sub-mode.
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mFace_FuncDiskLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1, mFace_FuncDiskLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_4, mFace_FuncDiskLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mFace_FuncDiskLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mFace_FuncDiskLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6, mFace_FuncDiskLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mFace_FuncDiskLayer);
            // The rotating disk part is white for Select and Hand1 and normal for the other five
            // sub-modes.
            DordarioImage cFuncDisk_Sel = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_FuncDisk);
            DordarioImage cFuncDisk_Exe1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1, mHand_FuncDisk);
            DordarioImage cFuncDisk_Exe2_4 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_4, mHand_FuncDisk);
            DordarioImage cFuncDisk_Exe3 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mHand_FuncDisk);
            DordarioImage cFuncDisk_Exe5_7_8 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mHand_FuncDisk);
            DordarioImage cFuncDisk_Exe6 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6, mHand_FuncDisk);
            DordarioImage cFuncDisk_Exe9 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mHand_FuncDisk);
            // The calendar window is white for Hand3 and half opacity for every other sub-mode.
            CreatePartsFromListAndSetModChgLst(WatchMode.AdjustHand_Select, mFace_FuncBaseLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1, mFace_FuncBaseLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_4, mFace_FuncBaseLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mFace_FuncBaseLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mFace_FuncBaseLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6, mFace_FuncBaseLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mFace_FuncBaseLayer);
            // The calendar hand is white for Select and Hand3 and half opacity for the rest.
            DordarioImage cWTRecess_Sel = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_Function1);
            DordarioImage cWTRecess_Exe1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1, mHand_Function1);
            DordarioImage cWTRecess_Exe2_4 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_4, mHand_Function1);
            DordarioImage cWTRecess_Exe3 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mHand_Function1);
            DordarioImage cWTRecess_Exe5_7_8 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mHand_Function1);
            DordarioImage cWTRecess_Exe6 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6, mHand_Function1);
            DordarioImage cWTRecess_Exe9 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mHand_Function1);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_4, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mFace_WTBaseLayer);
            // The world-time 24-hour, hour and minute hands are white for Select and Hand5_7_8 and
            // half opacity everywhere else.
            DordarioImage cHourAP_Sel = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_WorldTimeAP);
            DordarioImage cHourAP_Exe1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1, mHand_WorldTimeAP);
            DordarioImage cHourAP_Exe2_4 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_4, mHand_WorldTimeAP);
            DordarioImage cHourAP_Exe3 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mHand_WorldTimeAP);
            DordarioImage cHourAP_Exe5_7_8 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mHand_WorldTimeAP);
            DordarioImage cHourAP_Exe6 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6, mHand_WorldTimeAP);
            DordarioImage cHourAP_Exe9 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mHand_WorldTimeAP);
            DordarioImage cWTHour_Sel = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_WorldTimeHour12);
            DordarioImage cWTHour_Exe1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1, mHand_WorldTimeHour12);
            DordarioImage cWTHour_Exe2_4 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_4, mHand_WorldTimeHour12);
            DordarioImage cWTHour_Exe3 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mHand_WorldTimeHour12);
            DordarioImage cWTHour_Exe5_7_8 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mHand_WorldTimeHour12);
            DordarioImage cWTHour_Exe6 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6, mHand_WorldTimeHour12);
            DordarioImage cWTHour_Exe9 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mHand_WorldTimeHour12);
            DordarioImage cWTMinute_Sel = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_WorldTimeMinute);
            DordarioImage cWTMinute_Exe1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1, mHand_WorldTimeMinute);
            DordarioImage cWTMinute_Exe2_4 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_4, mHand_WorldTimeMinute);
            DordarioImage cWTMinute_Exe3 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mHand_WorldTimeMinute);
            DordarioImage cWTMinute_Exe5_7_8 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mHand_WorldTimeMinute);
            DordarioImage cWTMinute_Exe6 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6, mHand_WorldTimeMinute);
            DordarioImage cWTMinute_Exe9 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mHand_WorldTimeMinute);
            // The hour-minute gauge and the hour markers use the white half-opacity parts for
            // Hand2_4 and Hand6 only, and the plain half-opacity parts otherwise.
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mFace_HourMinuteGaugeLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1, mFace_HourMinuteGaugeLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_4, mFace_HourMinuteGaugeLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mFace_HourMinuteGaugeLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mFace_HourMinuteGaugeLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6, mFace_HourMinuteGaugeLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mFace_HourMinuteGaugeLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_4, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mFace_TokijiLayer);
            // The home hour and minute hands are white for Select and Hand2_4. The home second
            // hand, created below, is white for Select and Hand6.
            DordarioImage cHTHour_Sel = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_HomeTimeHour12);
            DordarioImage cHTHour_Exe1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1, mHand_HomeTimeHour12);
            DordarioImage cHTHour_Exe2_4 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_4, mHand_HomeTimeHour12);
            DordarioImage cHTHour_Exe3 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mHand_HomeTimeHour12);
            DordarioImage cHTHour_Exe5_7_8 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mHand_HomeTimeHour12);
            DordarioImage cHTHour_Exe6 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6, mHand_HomeTimeHour12);
            DordarioImage cHTHour_Exe9 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mHand_HomeTimeHour12);
            DordarioImage cHTMinute_Sel = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_HomeTimeMinute);
            DordarioImage cHTMinute_Exe1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1, mHand_HomeTimeMinute);
            DordarioImage cHTMinute_Exe2_4 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_4, mHand_HomeTimeMinute);
            DordarioImage cHTMinute_Exe3 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mHand_HomeTimeMinute);
            DordarioImage cHTMinute_Exe5_7_8 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mHand_HomeTimeMinute);
            DordarioImage cHTMinute_Exe6 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6, mHand_HomeTimeMinute);
            DordarioImage cHTMinute_Exe9 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mHand_HomeTimeMinute);
            DordarioImage cHTSecond_Sel = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_HomeTimeSecond);
            DordarioImage cHTSecond_Exe1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1, mHand_HomeTimeSecond);
            DordarioImage cHTSecond_Exe2_4 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_4, mHand_HomeTimeSecond);
            DordarioImage cHTSecond_Exe3 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mHand_HomeTimeSecond);
            DordarioImage cHTSecond_Exe5_7_8 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mHand_HomeTimeSecond);
            DordarioImage cHTSecond_Exe6 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6, mHand_HomeTimeSecond);
            DordarioImage cHTSecond_Exe9 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mHand_HomeTimeSecond);

            // Only Select, Hand1, Hand2_4, Hand3, Hand5_7_8, Hand6 and Hand9 get sets. The other
            // adjust sub-modes listed in the constructor have no entry here.
            HandAngles cHA_HT = new HandAngles(HandAngles.HWType.HomeTime);
            // One HomeTime sample and one WorldTime sample are reused for every set, so all seven
            // sets start with the same angles, apart from the world hands of Hand5_7_8.
            HandAngles cHA_WT = new HandAngles(HandAngles.HWType.WorldTime);
            Dictionary<HandType, DordarioImage> cImages_Sel = new Dictionary<HandType, DordarioImage>
            {
                {HandType.Type_H7_Date, cDateWheel_Sel},
                {HandType.Type_H9_FunctionDisk, cFuncDisk_Sel},
                {HandType.Type_H6_24_Hour, cHourAP_Sel},
                {HandType.Type_H5_2_Hour, cWTHour_Sel},
                {HandType.Type_H5_Minute, cWTMinute_Sel},
                {HandType.Type_H8_Hour12, cWTRecess_Sel},
                {HandType.Type_H2_Hour12, cHTHour_Sel},
                {HandType.Type_H3_Minute, cHTMinute_Sel},
                {HandType.Type_H1_Second, cHTSecond_Sel}
            };
            // Angles are applied to each set before it is stored. Later, ChangeAdjustHandMode
            // moves only the calendar hand, the date wheel and the disk.
            AdjustHandAnglesHomeTime(cImages_Sel, cHA_HT);
            AdjustHandAnglesWorldTime(cImages_Sel, cHA_WT);
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Select, cImages_Sel);

            Dictionary<HandType, DordarioImage> cImages_Exe1 = new Dictionary<HandType, DordarioImage>
            {
                {HandType.Type_H7_Date, cDateWheel_Exe1},
                {HandType.Type_H9_FunctionDisk, cFuncDisk_Exe1},
                {HandType.Type_H6_24_Hour, cHourAP_Exe1},
                {HandType.Type_H5_2_Hour, cWTHour_Exe1},
                {HandType.Type_H5_Minute, cWTMinute_Exe1},
                {HandType.Type_H8_Hour12, cWTRecess_Exe1},
                {HandType.Type_H2_Hour12, cHTHour_Exe1},
                {HandType.Type_H3_Minute, cHTMinute_Exe1},
                {HandType.Type_H1_Second, cHTSecond_Exe1}
            };
            AdjustHandAnglesHomeTime(cImages_Exe1, cHA_HT);
            AdjustHandAnglesWorldTime(cImages_Exe1, cHA_WT);
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand1, cImages_Exe1);

            Dictionary<HandType, DordarioImage> cImages_Exe2_4 = new Dictionary<HandType, DordarioImage>
            {
                {HandType.Type_H7_Date, cDateWheel_Exe2_4},
                {HandType.Type_H9_FunctionDisk, cFuncDisk_Exe2_4},
                {HandType.Type_H6_24_Hour, cHourAP_Exe2_4},
                {HandType.Type_H5_2_Hour, cWTHour_Exe2_4},
                {HandType.Type_H5_Minute, cWTMinute_Exe2_4},
                {HandType.Type_H8_Hour12, cWTRecess_Exe2_4},
                {HandType.Type_H2_Hour12, cHTHour_Exe2_4},
                {HandType.Type_H3_Minute, cHTMinute_Exe2_4},
                {HandType.Type_H1_Second, cHTSecond_Exe2_4}
            };
            AdjustHandAnglesHomeTime(cImages_Exe2_4, cHA_HT);
            AdjustHandAnglesWorldTime(cImages_Exe2_4, cHA_WT);
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand2_4, cImages_Exe2_4);

            Dictionary<HandType, DordarioImage> cImages_Exe3 = new Dictionary<HandType, DordarioImage>
            {
                {HandType.Type_H7_Date, cDateWheel_Exe3},
                {HandType.Type_H9_FunctionDisk, cFuncDisk_Exe3},
                {HandType.Type_H6_24_Hour, cHourAP_Exe3},
                {HandType.Type_H5_2_Hour, cWTHour_Exe3},
                {HandType.Type_H5_Minute, cWTMinute_Exe3},
                {HandType.Type_H8_Hour12, cWTRecess_Exe3},
                {HandType.Type_H2_Hour12, cHTHour_Exe3},
                {HandType.Type_H3_Minute, cHTMinute_Exe3},
                {HandType.Type_H1_Second, cHTSecond_Exe3}
            };
            AdjustHandAnglesHomeTime(cImages_Exe3, cHA_HT);
            AdjustHandAnglesWorldTime(cImages_Exe3, cHA_WT);
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand3, cImages_Exe3);

            Dictionary<HandType, DordarioImage> cImages_Exe5_7_8 = new Dictionary<HandType, DordarioImage>
            {
                {HandType.Type_H7_Date, cDateWheel_Exe5_7_8},
                {HandType.Type_H9_FunctionDisk, cFuncDisk_Exe5_7_8},
                {HandType.Type_H6_24_Hour, cHourAP_Exe5_7_8},
                {HandType.Type_H5_2_Hour, cWTHour_Exe5_7_8},
                {HandType.Type_H5_Minute, cWTMinute_Exe5_7_8},
                {HandType.Type_H8_Hour12, cWTRecess_Exe5_7_8},
                {HandType.Type_H2_Hour12, cHTHour_Exe5_7_8},
                {HandType.Type_H3_Minute, cHTMinute_Exe5_7_8},
                {HandType.Type_H1_Second, cHTSecond_Exe5_7_8}
            };
            // For Hand5_7_8 only the home-time angles are applied; the world-time hands keep the
            // rotation they were created with.
            AdjustHandAnglesHomeTime(cImages_Exe5_7_8, cHA_HT);
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, cImages_Exe5_7_8);

            Dictionary<HandType, DordarioImage> cImages_Exe6 = new Dictionary<HandType, DordarioImage>
            {
                {HandType.Type_H7_Date, cDateWheel_Exe6},
                {HandType.Type_H9_FunctionDisk, cFuncDisk_Exe6},
                {HandType.Type_H6_24_Hour, cHourAP_Exe6},
                {HandType.Type_H5_2_Hour, cWTHour_Exe6},
                {HandType.Type_H5_Minute, cWTMinute_Exe6},
                {HandType.Type_H8_Hour12, cWTRecess_Exe6},
                {HandType.Type_H2_Hour12, cHTHour_Exe6},
                {HandType.Type_H3_Minute, cHTMinute_Exe6},
                {HandType.Type_H1_Second, cHTSecond_Exe6}
            };
            AdjustHandAnglesHomeTime(cImages_Exe6, cHA_HT);
            AdjustHandAnglesWorldTime(cImages_Exe6, cHA_WT);
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand6, cImages_Exe6);

            Dictionary<HandType, DordarioImage> cImages_Exe9 = new Dictionary<HandType, DordarioImage>
            {
                {HandType.Type_H7_Date, cDateWheel_Exe9},
                {HandType.Type_H9_FunctionDisk, cFuncDisk_Exe9},
                {HandType.Type_H6_24_Hour, cHourAP_Exe9},
                {HandType.Type_H5_2_Hour, cWTHour_Exe9},
                {HandType.Type_H5_Minute, cWTMinute_Exe9},
                {HandType.Type_H8_Hour12, cWTRecess_Exe9},
                {HandType.Type_H2_Hour12, cHTHour_Exe9},
                {HandType.Type_H3_Minute, cHTMinute_Exe9},
                {HandType.Type_H1_Second, cHTSecond_Exe9}
            };
            AdjustHandAnglesHomeTime(cImages_Exe9, cHA_HT);
            AdjustHandAnglesWorldTime(cImages_Exe9, cHA_WT);
            // Hand9 is the last set. This builder never sets mCurrentWatchDisplayMode, so the
            // first ChangeAdjustHandMode call is what selects a set.
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand9, cImages_Exe9);
        }

        /// <summary>
        /// Everything except the calendar window, the second hand, the effect layer and the button
        /// guides is shared across the four guide categories. World-time angles are applied later,
        /// in ChangeGuideCategory.
        /// </summary>
        protected override void InitWatch_forGuideCategory()
        {
            // A new image-list map is created before the per-category calls below.
            mModeChangeImageListMap = new Dictionary<WatchMode, List<DordarioImage>>();

            DordarioImage cDateWheel = CreateParts(WatchMode.GuideCategory, mFace_DateWheel);// 日車
            CreatePartsFromList(WatchMode.GuideCategory, mFace_MojibanLayer);
            CreateParts(WatchMode.GuideCategory, mFace_FuncDiskLayer);
            DordarioImage cFuncDisk = CreateParts(WatchMode.GuideCategory, mHand_FuncDisk);// ファンクションレイヤーベース
            // The calendar window is the only dial layer copied per category, because each
            // category draws a different red overlay on top of it.
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_WorldTime, mFace_FuncBaseLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_StopWatch, mFace_FuncBaseLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Timer, mFace_FuncBaseLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Alarm, mFace_FuncBaseLayer);
            // The calendar hand is one shared red image, so the angle that ChangeGuideCategory
            // gives it for one category also holds in every other category's set.
            DordarioImage cWTRecess = CreateParts(WatchMode.GuideCategory, mHand_Function1);// ファンクションレイヤーの針
            CreateParts(WatchMode.GuideCategory, mFace_WTBaseLayer);
            // The 24-hour, hour and minute world hands are shared red images, so each category
            // switch moves the same three images.
            DordarioImage cWTAP = CreateParts(WatchMode.GuideCategory, mHand_WorldTimeAP);// ワールドタイムのAP針
            DordarioImage cWTHour = CreateParts(WatchMode.GuideCategory, mHand_WorldTimeHour12);// ワールドタイムの時針
            DordarioImage cWTMinute = CreateParts(WatchMode.GuideCategory, mHand_WorldTimeMinute);// ワールドタイムの分針
            CreateParts(WatchMode.GuideCategory, mFace_HourMinuteGaugeLayer);
            CreateParts(WatchMode.GuideCategory, mFace_TokijiLayer);
            // The home hour and minute hands are shared half-opacity images.
            DordarioImage cHTHour = CreateParts(WatchMode.GuideCategory, mHand_HomeTimeHour12);// ホームタイムの時針
            DordarioImage cHTMinute = CreateParts(WatchMode.GuideCategory, mHand_HomeTimeMinute);// ホームタイムの分針
            // The effect overlay exists only for the alarm guide.
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Alarm, mFace_EffectLayer);
            // The second hand is half opacity for WorldTime and red for the other three
            // categories.
            DordarioImage cHTSecond = CreatePartsAndSetModChgLst(WatchMode.GuideCate_WorldTime, mHand_HomeTimeSecond);// ホームタイムの秒針
            DordarioImage cHTSecond_STW = CreatePartsAndSetModChgLst(WatchMode.GuideCate_StopWatch, mHand_HomeTimeSecond);// ホームタイムの秒針
            DordarioImage cHTSecond_Timer = CreatePartsAndSetModChgLst(WatchMode.GuideCate_Timer, mHand_HomeTimeSecond);// ホームタイムの秒針
            DordarioImage cHTSecond_ALM = CreatePartsAndSetModChgLst(WatchMode.GuideCate_Alarm, mHand_HomeTimeSecond);// ホームタイムの秒針

            // ボタン
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_WorldTime, mBody_Buttons);
            // Each category gets its own copy of the button guides, registered under that
            // category.
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_StopWatch, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Timer, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Alarm, mBody_Buttons);

            // 各針の角度を設定
            HandAngles cHA_HT = new HandAngles(HandAngles.HWType.HomeTime);

            /* WT */
            Dictionary<HandType, DordarioImage> cImages_WT = new Dictionary<HandType, DordarioImage>
            {
                {HandType.Type_H7_Date, cDateWheel},
                {HandType.Type_H9_FunctionDisk, cFuncDisk},
                {HandType.Type_H6_24_Hour, cWTAP},
                {HandType.Type_H5_2_Hour, cWTHour},
                {HandType.Type_H5_Minute, cWTMinute},
                {HandType.Type_H8_Hour12, cWTRecess},
                {HandType.Type_H2_Hour12, cHTHour},
                {HandType.Type_H3_Minute, cHTMinute},
                {HandType.Type_H1_Second, cHTSecond}
            };
            // Only home-time angles are applied here. Every category set shares the same hour and
            // minute images, so applying the sample four times leaves the same result.
            AdjustHandAnglesHomeTime(cImages_WT, cHA_HT);
            mModeChangeHandSetMap.Add(WatchMode.GuideCate_WorldTime, cImages_WT);

            /* STW */
            Dictionary<HandType, DordarioImage> cImages_STW = new Dictionary<HandType, DordarioImage>
            {
                {HandType.Type_H7_Date, cDateWheel},
                {HandType.Type_H9_FunctionDisk, cFuncDisk},
                {HandType.Type_H6_24_Hour, cWTAP},
                {HandType.Type_H5_2_Hour, cWTHour},
                {HandType.Type_H5_Minute, cWTMinute},
                {HandType.Type_H8_Hour12, cWTRecess},
                {HandType.Type_H2_Hour12, cHTHour},
                {HandType.Type_H3_Minute, cHTMinute},
                {HandType.Type_H1_Second, cHTSecond_STW}
            };
            AdjustHandAnglesHomeTime(cImages_STW, cHA_HT);
            mModeChangeHandSetMap.Add(WatchMode.GuideCate_StopWatch, cImages_STW);

            /* TMR */

            Dictionary<HandType, DordarioImage> cImages_Timer = new Dictionary<HandType, DordarioImage>
            {
                {HandType.Type_H7_Date, cDateWheel},
                {HandType.Type_H9_FunctionDisk, cFuncDisk},
                {HandType.Type_H6_24_Hour, cWTAP},
                {HandType.Type_H5_2_Hour, cWTHour},
                {HandType.Type_H5_Minute, cWTMinute},
                {HandType.Type_H8_Hour12, cWTRecess},
                {HandType.Type_H2_Hour12, cHTHour},
                {HandType.Type_H3_Minute, cHTMinute},
                {HandType.Type_H1_Second, cHTSecond_Timer}
            };
            AdjustHandAnglesHomeTime(cImages_Timer, cHA_HT);
            mModeChangeHandSetMap.Add(WatchMode.GuideCate_Timer, cImages_Timer);

            /* ALM */
            Dictionary<HandType, DordarioImage> cImages_ALM = new Dictionary<HandType, DordarioImage>
            {
                {HandType.Type_H7_Date, cDateWheel},
                {HandType.Type_H9_FunctionDisk, cFuncDisk},
                {HandType.Type_H6_24_Hour, cWTAP},
                {HandType.Type_H5_2_Hour, cWTHour},
                {HandType.Type_H5_Minute, cWTMinute},
                {HandType.Type_H8_Hour12, cWTRecess},
                {HandType.Type_H2_Hour12, cHTHour},
                {HandType.Type_H3_Minute, cHTMinute},
                {HandType.Type_H1_Second, cHTSecond_ALM}
            };
            AdjustHandAnglesHomeTime(cImages_ALM, cHA_HT);
            mModeChangeHandSetMap.Add(WatchMode.GuideCate_Alarm, cImages_ALM);
        }

        /// <summary>
        /// Maps the day of week to the calendar hand angle in 24° steps from a 42° origin. Sunday
        /// (0) gives 42°, Wednesday (3) gives 42 + 72 = 114° and Saturday (6) gives 42 + 144 =
        /// 186°. This is why 42 appears elsewhere as the fixed calendar position: it equals the
        /// Sunday angle.
        /// </summary>
        internal override double GetCalendarAngle(DayOfWeek aDayOfWeek)
        {
            // Example: Friday (5) gives 42 + 5 × 24 = 162°. DayOfWeek.Sunday is 0, so subtracting
            // it leaves the index unchanged.
            return 42 + (((int)aDayOfWeek - (int)DayOfWeek.Sunday) * 24);
        }

        /// <summary>
        /// One full turn of the function disk covers six hours, at 60° per hour plus 1° per minute.
        /// 14:30 gives 60 × (14 % 6) + 30 = 150°. The result is always in 0..359, and hours six
        /// apart (for example 3:00 and 9:00) give the same angle.
        /// </summary>
        internal override double GetFuncDiskAngle(DateTime aTime)
        {
            // The angle depends only on hour and minute, so seconds never move the disk.
            return 60d * (aTime.Hour % 6) + aTime.Minute;
        }

        #region 画像ファイルと配置

        /// <summary>
        /// This adds per-mode parts on top of the Default entries given in the field initializers.
        /// Modes without a case keep only the Default parts.
        /// </summary>
        protected override void InitWatchParts(WatchMode aWatchMode)
        {
            // The keys added here are parent-mode or sub-mode values. The Default keys from the
            // field initializers stay in place next to them.
            switch (aWatchMode)
            {
                case WatchMode.DordarioMenu:
                    // In the menu only the world-time screen turns the world-time window and hands
                    // red; the home-time hands turn white on three of the four sub-modes, and
                    // Utility keeps the Default parts.
                    mFace_FuncDiskLayer.Add(WatchMode.DordarioMenu, mParts_Face_FuncDisk);
                    mFace_WTBaseLayer.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Win_WTBase_Red);
                    mHand_WorldTimeAP.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_WorldTimeAP_Red);
                    mHand_WorldTimeHour12.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_WorldTimeHour12_Red);
                    mHand_WorldTimeMinute.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_WorldTimeMinute_Red);

                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_HomeTimeMinute_White);
                    // The PreConnect effect overlay is the white connect illustration, the only
                    // effect part used in the menu.
                    mFace_EffectLayer.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, new List<wParts> { mParts_Face_GuideC });// 左上
                    mHand_HomeTimeSecond.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_HomeTimeSecond_White);
                    break;

                // BtOnGuidance gets white home hands and the same connect illustration as its
                // overlay.
                case WatchMode.BtOnGuidance:
                    mFace_FuncDiskLayer.Add(WatchMode.BtOnGuidance, mParts_Face_FuncDisk);
                    mHand_HomeTimeHour12.Add(WatchMode.BtOnGuidance, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeMinute.Add(WatchMode.BtOnGuidance, mParts_Hand_HomeTimeMinute_White);
                    mFace_EffectLayer.Add(WatchMode.BtOnGuidance, new List<wParts> { mParts_Face_GuideC });// 左上
                    mHand_HomeTimeSecond.Add(WatchMode.BtOnGuidance, mParts_Hand_HomeTimeSecond_White);
                    break;

                // Every one of the seven adjustment sub-modes gets one entry per dial and hand
                // dictionary. The dial plate is keyed by the parent mode instead.
                case WatchMode.AdjustHand:
                    mFace_DateWheel.Add(WatchMode.AdjustHand_Select, mParts_Face_DateWheel_White);
                    mFace_DateWheel.Add(WatchMode.AdjustHand_Execute_Hand1, mParts_Face_DateWheel_Half);
                    mFace_DateWheel.Add(WatchMode.AdjustHand_Execute_Hand2_4, mParts_Face_DateWheel_Half);
                    mFace_DateWheel.Add(WatchMode.AdjustHand_Execute_Hand3, mParts_Face_DateWheel_Half);
                    mFace_DateWheel.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Face_DateWheel_Half);
                    mFace_DateWheel.Add(WatchMode.AdjustHand_Execute_Hand6, mParts_Face_DateWheel_Half);
                    mFace_DateWheel.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Face_DateWheel_White);

                    // This replaces the dial-plate text with its half-opacity version but keeps
                    // the black rim at full opacity.
                    mFace_MojibanLayer.Add(WatchMode.AdjustHand, new List<wParts> { mParts_Face_MojibanBlack, mParts_Face_Mojiban_Half });

                    mFace_FuncDiskLayer.Add(WatchMode.AdjustHand_Select, mParts_Face_FuncDisk_Half);
                    mFace_FuncDiskLayer.Add(WatchMode.AdjustHand_Execute_Hand1, mParts_Face_FuncDisk_White);
                    mFace_FuncDiskLayer.Add(WatchMode.AdjustHand_Execute_Hand2_4, mParts_Face_FuncDisk_Half);
                    mFace_FuncDiskLayer.Add(WatchMode.AdjustHand_Execute_Hand3, mParts_Face_FuncDisk_Half);
                    mFace_FuncDiskLayer.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Face_FuncDisk_Half);
                    mFace_FuncDiskLayer.Add(WatchMode.AdjustHand_Execute_Hand6, mParts_Face_FuncDisk_Half);
                    mFace_FuncDiskLayer.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Face_FuncDisk_Half);

                    mHand_FuncDisk.Add(WatchMode.AdjustHand_Select, mParts_Hand_FuncDisk_White);
                    mHand_FuncDisk.Add(WatchMode.AdjustHand_Execute_Hand1, mParts_Hand_FuncDisk_White);
                    mHand_FuncDisk.Add(WatchMode.AdjustHand_Execute_Hand2_4, mParts_Hand_FuncDisk);
                    mHand_FuncDisk.Add(WatchMode.AdjustHand_Execute_Hand3, mParts_Hand_FuncDisk);
                    mHand_FuncDisk.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Hand_FuncDisk);
                    mHand_FuncDisk.Add(WatchMode.AdjustHand_Execute_Hand6, mParts_Hand_FuncDisk);
                    mHand_FuncDisk.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_FuncDisk);

                    mFace_FuncBaseLayer.Add(WatchMode.AdjustHand_Select, new List<wParts> { mParts_Face_CalWindow_Half });
                    mFace_FuncBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand1, new List<wParts> { mParts_Face_CalWindow_Half });
                    mFace_FuncBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand2_4, new List<wParts> { mParts_Face_CalWindow_Half });
                    mFace_FuncBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand3, new List<wParts> { mParts_Face_CalWindow_White });
                    mFace_FuncBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, new List<wParts> { mParts_Face_CalWindow_Half });
                    mFace_FuncBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand6, new List<wParts> { mParts_Face_CalWindow_Half });
                    mFace_FuncBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand9, new List<wParts> { mParts_Face_CalWindow_Half });

                    mHand_Function1.Add(WatchMode.AdjustHand_Select, mParts_Hand_CalHand_White);
                    mHand_Function1.Add(WatchMode.AdjustHand_Execute_Hand1, mParts_Hand_CalHand_Half);
                    mHand_Function1.Add(WatchMode.AdjustHand_Execute_Hand2_4, mParts_Hand_CalHand_Half);
                    mHand_Function1.Add(WatchMode.AdjustHand_Execute_Hand3, mParts_Hand_CalHand_White);
                    mHand_Function1.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Hand_CalHand_Half);
                    mHand_Function1.Add(WatchMode.AdjustHand_Execute_Hand6, mParts_Hand_CalHand_Half);
                    mHand_Function1.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_CalHand_Half);

                    mFace_WTBaseLayer.Add(WatchMode.AdjustHand_Select, mParts_Win_WTBase_Half);
                    mFace_WTBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand1, mParts_Win_WTBase_Half);
                    mFace_WTBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand2_4, mParts_Win_WTBase_Half);
                    mFace_WTBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand3, mParts_Win_WTBase_Half);
                    // Hand5_7_8 is the only adjustment screen that keeps the world-time window and
                    // hands bright.
                    mFace_WTBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Win_WTBase_White2);
                    mFace_WTBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand6, mParts_Win_WTBase_Half);
                    mFace_WTBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Win_WTBase_Half);

                    mHand_WorldTimeAP.Add(WatchMode.AdjustHand_Select, mParts_Hand_WorldTimeAP_White);
                    mHand_WorldTimeAP.Add(WatchMode.AdjustHand_Execute_Hand1, mParts_Hand_WorldTimeAP_Half);
                    mHand_WorldTimeAP.Add(WatchMode.AdjustHand_Execute_Hand2_4, mParts_Hand_WorldTimeAP_Half);
                    mHand_WorldTimeAP.Add(WatchMode.AdjustHand_Execute_Hand3, mParts_Hand_WorldTimeAP_Half);
                    mHand_WorldTimeAP.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Hand_WorldTimeAP_White);
                    mHand_WorldTimeAP.Add(WatchMode.AdjustHand_Execute_Hand6, mParts_Hand_WorldTimeAP_Half);
                    mHand_WorldTimeAP.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_WorldTimeAP_Half);

                    mHand_WorldTimeHour12.Add(WatchMode.AdjustHand_Select, mParts_Hand_WorldTimeHour12_White);
                    mHand_WorldTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand1, mParts_Hand_WorldTimeHour12_Half);
                    mHand_WorldTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand2_4, mParts_Hand_WorldTimeHour12_Half);
                    mHand_WorldTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand3, mParts_Hand_WorldTimeHour12_Half);
                    mHand_WorldTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Hand_WorldTimeHour12_White);
                    mHand_WorldTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand6, mParts_Hand_WorldTimeHour12_Half);
                    mHand_WorldTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_WorldTimeHour12_Half);

                    mHand_WorldTimeMinute.Add(WatchMode.AdjustHand_Select, mParts_Hand_WorldTimeMinute_White);
                    mHand_WorldTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand1, mParts_Hand_WorldTimeMinute_Half);
                    mHand_WorldTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand2_4, mParts_Hand_WorldTimeMinute_Half);
                    mHand_WorldTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand3, mParts_Hand_WorldTimeMinute_Half);
                    mHand_WorldTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Hand_WorldTimeMinute_White);
                    mHand_WorldTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand6, mParts_Hand_WorldTimeMinute_Half);
                    mHand_WorldTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_WorldTimeMinute_Half);

                    mFace_HourMinuteGaugeLayer.Add(WatchMode.AdjustHand_Select, mParts_Face_Funji_Half);
                    mFace_HourMinuteGaugeLayer.Add(WatchMode.AdjustHand_Execute_Hand1, mParts_Face_Funji_Half);
                    mFace_HourMinuteGaugeLayer.Add(WatchMode.AdjustHand_Execute_Hand2_4, mParts_Face_Funji_White2);
                    mFace_HourMinuteGaugeLayer.Add(WatchMode.AdjustHand_Execute_Hand3, mParts_Face_Funji_Half);
                    mFace_HourMinuteGaugeLayer.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Face_Funji_Half);
                    mFace_HourMinuteGaugeLayer.Add(WatchMode.AdjustHand_Execute_Hand6, mParts_Face_Funji_White2);
                    mFace_HourMinuteGaugeLayer.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Face_Funji_Half);

                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Select, mParts_Face_Tokiji_Half);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand1, mParts_Face_Tokiji_Half);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand2_4, mParts_Face_Tokiji_White2);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand3, mParts_Face_Tokiji_Half);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Face_Tokiji_Half);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand6, mParts_Face_Tokiji_White2);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Face_Tokiji_Half);

                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Select, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand1, mParts_Hand_HomeTimeHour12_Half);
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand2_4, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand3, mParts_Hand_HomeTimeHour12_Half);
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Hand_HomeTimeHour12_Half);
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand6, mParts_Hand_HomeTimeHour12_Half);
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_HomeTimeHour12_Half);

                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Select, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand1, mParts_Hand_HomeTimeMinute_Half);
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand2_4, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand3, mParts_Hand_HomeTimeMinute_Half);
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Hand_HomeTimeMinute_Half);
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand6, mParts_Hand_HomeTimeMinute_Half);
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_HomeTimeMinute_Half);


                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Select, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Execute_Hand1, mParts_Hand_HomeTimeSecond_Half);
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Execute_Hand2_4, mParts_Hand_HomeTimeSecond_Half);
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Execute_Hand3, mParts_Hand_HomeTimeSecond_Half);
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Hand_HomeTimeSecond_Half);
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Execute_Hand6, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_HomeTimeSecond_Half);
                    break;

                // The red parts for the disk window, the disk, the calendar hand and the
                // world-time window and hands are keyed by the parent GuideCategory, matching the
                // shared images that the builder creates under that key.
                case WatchMode.GuideCategory:
                    mFace_FuncDiskLayer.Add(WatchMode.GuideCategory, mParts_Face_FuncDisk_Red);
                    mHand_FuncDisk.Add(WatchMode.GuideCategory, mParts_Hand_FuncDisk_Red);
                    // Each guide category draws the plain calendar window with a red overlay for
                    // that function on top; list order is drawing order.
                    mFace_FuncBaseLayer.Add(WatchMode.GuideCate_WorldTime, new List<wParts> { mParts_Face_CalWindow, mParts_Face_CalWindow_Red_Calendar });
                    mFace_FuncBaseLayer.Add(WatchMode.GuideCate_StopWatch, new List<wParts> { mParts_Face_CalWindow, mParts_Face_CalWindow_Red_STW });
                    mFace_FuncBaseLayer.Add(WatchMode.GuideCate_Timer, new List<wParts> { mParts_Face_CalWindow, mParts_Face_CalWindow_Red_Timer });
                    mFace_FuncBaseLayer.Add(WatchMode.GuideCate_Alarm, new List<wParts> { mParts_Face_CalWindow, mParts_Face_CalWindow_Red_Alarm });
                    mHand_Function1.Add(WatchMode.GuideCategory, mParts_Hand_CalHand_Red);
                    mFace_WTBaseLayer.Add(WatchMode.GuideCategory, mParts_Win_WTBase_Red);
                    mHand_WorldTimeAP.Add(WatchMode.GuideCategory, mParts_Hand_WorldTimeAP_Red);
                    mHand_WorldTimeHour12.Add(WatchMode.GuideCategory, mParts_Hand_WorldTimeHour12_Red);
                    mHand_WorldTimeMinute.Add(WatchMode.GuideCategory, mParts_Hand_WorldTimeMinute_Red);
                    mHand_HomeTimeHour12.Add(WatchMode.GuideCategory, mParts_Hand_HomeTimeHour12_Half);
                    mHand_HomeTimeMinute.Add(WatchMode.GuideCategory, mParts_Hand_HomeTimeMinute_Half);
                    mFace_EffectLayer.Add(WatchMode.GuideCate_Alarm, new List<wParts> { mParts_Face_GuideAlarm });// 左上
                    mHand_HomeTimeSecond.Add(WatchMode.GuideCate_WorldTime, mParts_Hand_HomeTimeSecond_Half);
                    mHand_HomeTimeSecond.Add(WatchMode.GuideCate_StopWatch, mParts_Hand_HomeTimeSecond_Red);
                    mHand_HomeTimeSecond.Add(WatchMode.GuideCate_Timer, mParts_Hand_HomeTimeSecond_Red);
                    mHand_HomeTimeSecond.Add(WatchMode.GuideCate_Alarm, mParts_Hand_HomeTimeSecond_Red);

                    // Each category gets its own List object, even though WorldTime, StopWatch and
                    // Timer hold the same four parts.
                    mBody_Buttons.Add(WatchMode.GuideCate_WorldTime, new List<wParts>
                    {
                            mParts_Body_Button1,
                            mParts_Body_Button2,
                            mParts_Body_Button3,
                            mParts_Body_Button4
                    });

                    mBody_Buttons.Add(WatchMode.GuideCate_StopWatch, new List<wParts>
                    {
                            mParts_Body_Button1,
                            mParts_Body_Button2,
                            mParts_Body_Button3,
                            mParts_Body_Button4
                    });

                    mBody_Buttons.Add(WatchMode.GuideCate_Timer, new List<wParts>
                    {
                            mParts_Body_Button1,
                            mParts_Body_Button2,
                            mParts_Body_Button3,
                            mParts_Body_Button4
                    });

                    // The alarm guide shows only three button guides, with no Button4.
                    mBody_Buttons.Add(WatchMode.GuideCate_Alarm, new List<wParts>
                    {
                            mParts_Body_Button1,
                            mParts_Body_Button2,
                            mParts_Body_Button3
                    });
                    break;

                // TimeRecept and Connect add the same entries, each under its own key.
                case WatchMode.GuideDetail_TimeRecept:
                    mHand_HomeTimeHour12.Add(WatchMode.GuideDetail_TimeRecept, mParts_Hand_HomeTimeHour12_Half);
                    mHand_HomeTimeMinute.Add(WatchMode.GuideDetail_TimeRecept, mParts_Hand_HomeTimeMinute_Half);
                    // The connect guides draw the second-hand image at its fixed 198° rotation
                    // inside the effect layer, on top of the illustration and gradation.
                    mFace_EffectLayer.Add(WatchMode.GuideDetail_TimeRecept, new List<wParts> { mParts_Face_GuideCR, mParts_Face_GuideGradation, mParts_Hand_HomeTimeSecond_GuideConn });
                    mHand_HomeTimeSecond.Add(WatchMode.GuideDetail_TimeRecept, mParts_Hand_HomeTimeSecond_Red);
                    // Only the Button3 guide is shown in these two detail guides.
                    mBody_Buttons.Add(WatchMode.GuideDetail_TimeRecept, new List<wParts>
                    {
                            mParts_Body_Button3
                    });
                    break;

                case WatchMode.GuideDetail_Connect:
                    mHand_HomeTimeHour12.Add(WatchMode.GuideDetail_Connect, mParts_Hand_HomeTimeHour12_Half);
                    mHand_HomeTimeMinute.Add(WatchMode.GuideDetail_Connect, mParts_Hand_HomeTimeMinute_Half);
                    mFace_EffectLayer.Add(WatchMode.GuideDetail_Connect, new List<wParts> { mParts_Face_GuideCR, mParts_Face_GuideGradation, mParts_Hand_HomeTimeSecond_GuideConn });
                    mHand_HomeTimeSecond.Add(WatchMode.GuideDetail_Connect, mParts_Hand_HomeTimeSecond_Red);
                    mBody_Buttons.Add(WatchMode.GuideDetail_Connect, new List<wParts>
                    {
                            mParts_Body_Button3
                    });
                    break;

                // The disk window and disk are red, and the three home hands are half opacity. The
                // other layers use the Default parts.
                case WatchMode.GuideDetail_DispBattery:
                    /* J06Y合わせ */
                    mFace_FuncDiskLayer.Add(WatchMode.GuideDetail_DispBattery, mParts_Face_FuncDisk_Red);
                    mHand_FuncDisk.Add(WatchMode.GuideDetail_DispBattery, mParts_Hand_FuncDisk_Red);
                    mHand_HomeTimeHour12.Add(WatchMode.GuideDetail_DispBattery, mParts_Hand_HomeTimeHour12_Half);
                    mHand_HomeTimeMinute.Add(WatchMode.GuideDetail_DispBattery, mParts_Hand_HomeTimeMinute_Half);
                    mHand_HomeTimeSecond.Add(WatchMode.GuideDetail_DispBattery, mParts_Hand_HomeTimeSecond_Half);
                    break;

                // This mode adds no parts and shows only the Default set.
                case WatchMode.GuideDetail_DispHomeTimePos:
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Each PartsId used by a part must be registered here before GetImageSource resolves it.
        /// Dictionary.Add throws on a duplicate id, so each id appears exactly once.
        /// </summary>
        protected override void InitWatchModelResources()
        {
            // The ids are registered from the top layer down to the body background. Dictionary
            // order does not affect lookup, so this order does not matter.
            mPartsResources.Add(PartsId.L29_w_bg_black, "qx_st8_watch_bg_black");
            mPartsResources.Add(PartsId.L28_w_guide_btns1, "qx_st8_watch_guide_btns1");
            mPartsResources.Add(PartsId.L27_w_guide_btns2, "qx_st8_watch_guide_btns2");
            mPartsResources.Add(PartsId.L26_w_guide_btns3, "qx_st8_watch_guide_btns3");
            mPartsResources.Add(PartsId.L25_w_guide_btns4, "qx_st8_watch_guide_btns4");
            // Two ids share the L25 layer number: the Button4 guide and the separate BT-button
            // guide.
            mPartsResources.Add(PartsId.L25_w_guide_btnsr, "qx_st8_watch_guide_btnsr");//ボタン(BT)
            mPartsResources.Add(PartsId.L24_w_hand_main_s, "qx_st8_watch_hand_main_s");// 秒針
            mPartsResources.Add(PartsId.L24_w_hand_main_s_white, "qx_st8_watch_hand_main_s_white");//秒針白
            mPartsResources.Add(PartsId.L24_w_hand_main_s_red, "qx_st8_watch_hand_main_s_red");//  秒針赤
            mPartsResources.Add(PartsId.L23_w_guide_alarm_onoff, "qx_st8_watch_guide_alarm_onoff");
            mPartsResources.Add(PartsId.L21_w_guide_connect_c, "qx_st8_watch_guide_connect_c");// 接続
            mPartsResources.Add(PartsId.L21_w_guide_connect_cr, "qx_st8_watch_guide_connect_cr");
            mPartsResources.Add(PartsId.L20_w_guide_connect_gradation, "qx_st8_watch_guide_connect_gradation");//グラデーション
            mPartsResources.Add(PartsId.L19_w_hand_main_m, "qx_st8_watch_hand_main_m");// 分針 HT
            mPartsResources.Add(PartsId.L19_w_hand_main_m_white, "qx_st8_watch_hand_main_m_white");// 分針　HT 白
            mPartsResources.Add(PartsId.L19_w_hand_main_m_red, "qx_st8_watch_hand_main_m_red");// 分針 HT 赤
            mPartsResources.Add(PartsId.L18_w_hand_main_h, "qx_st8_watch_hand_main_h");// 時針 HT
            mPartsResources.Add(PartsId.L18_w_hand_main_h_white, "qx_st8_watch_hand_main_h_white");//時針 HT 白
            mPartsResources.Add(PartsId.L18_w_hand_main_h_red, "qx_st8_watch_hand_main_h_red");// 時針 HT 赤
            mPartsResources.Add(PartsId.L17_w_tokiji_white, "qx_st8_watch_tokiji_white");//時字 通常
            mPartsResources.Add(PartsId.L17_w_tokiji, "qx_st8_watch_tokiji");//時字　非アクティブ
            mPartsResources.Add(PartsId.L16_w_gage_hour_minute, "qx_st8_watch_gage_hour_minute");// HT 針の針盤
            mPartsResources.Add(PartsId.L16_w_gage_hour_minute_white, "qx_st8_watch_gage_hour_minute_white");//HT 針の針盤
            mPartsResources.Add(PartsId.L14_w_hand_wt_m, "qx_st8_watch_hand_wt_m");// WT 分針
            mPartsResources.Add(PartsId.L14_w_hand_wt_m_white, "qx_st8_watch_hand_wt_m_white");// WT 分針 白
            mPartsResources.Add(PartsId.L14_w_hand_wt_m_red, "qx_st8_watch_hand_wt_m_red");//　WT 分針 赤
            mPartsResources.Add(PartsId.L13_w_hand_wt_h, "qx_st8_watch_hand_wt_h");// WT 時針
            mPartsResources.Add(PartsId.L13_w_hand_wt_h_white, "qx_st8_watch_hand_wt_h_white");// WT 時針 白
            mPartsResources.Add(PartsId.L13_w_hand_wt_h_red, "qx_st8_watch_hand_wt_h_red");// WT 時針 赤
            mPartsResources.Add(PartsId.L12_w_hand_ap, "qx_st8_watch_hand_ap");// WT 24H針
            mPartsResources.Add(PartsId.L12_w_hand_ap_white, "qx_st8_watch_hand_ap_white");//  WT 24H針 白
            mPartsResources.Add(PartsId.L12_w_hand_ap_red, "qx_st8_watch_hand_ap_red");// WT 24H針 赤
            mPartsResources.Add(PartsId.L11_w_base_wt, "qx_st8_watch_base_wt");//WT窓
            mPartsResources.Add(PartsId.L11_w_base_wt_white, "qx_st8_watch_base_wt_white");// WT窓 白
            mPartsResources.Add(PartsId.L11_w_base_wt_red, "qx_st8_watch_base_wt_red");// WT窓 赤
            mPartsResources.Add(PartsId.L10_w_hand_cal, "qx_st8_watch_hand_cal");// カレンダ針
            mPartsResources.Add(PartsId.L10_w_hand_cal_white, "qx_st8_watch_hand_cal_white");//カレンダ針 白
            mPartsResources.Add(PartsId.L10_w_hand_cal_red, "qx_st8_watch_hand_cal_red");//カレンダ針 赤
            // The calendar-window ids map to resource names containing base_cal rather than
            // calwindow, so an id and its file name do not match word for word.
            mPartsResources.Add(PartsId.L9_w_calwindow, "qx_st8_watch_base_cal");//FD窓
            mPartsResources.Add(PartsId.L9_w_calwindow_white, "qx_st8_watch_base_cal_white");//FD窓　白
            mPartsResources.Add(PartsId.L9_w_calwindow_red_alm, "qx_st8_watch_base_cal_red_alm");// FD窓 赤 アラーム
            mPartsResources.Add(PartsId.L9_w_calwindow_red_tmr, "qx_st8_watch_base_cal_red_tmr");// FD窓 赤 タイマー
            mPartsResources.Add(PartsId.L9_w_calwindow_red_stw, "qx_st8_watch_base_cal_red_stw");// FD窓 赤 ストップウォッチ
            mPartsResources.Add(PartsId.L9_w_calwindow_red_cal, "qx_st8_watch_base_cal_red_cal");// FD窓 赤 カレンダー
            // The L8 disk-hand ids map to names containing hand_bat.
            mPartsResources.Add(PartsId.L8_w_hand_bat, "qx_st8_watch_hand_bat");// FD針
            mPartsResources.Add(PartsId.L8_w_hand_bat_white, "qx_st8_watch_hand_bat_white");// FD針 白
            mPartsResources.Add(PartsId.L8_w_hand_bat_red, "qx_st8_watch_hand_bat_red");// FD針 赤
            mPartsResources.Add(PartsId.L7_w_base_bat, "qx_st8_watch_base_bat");
            mPartsResources.Add(PartsId.L7_w_base_bat_white, "qx_st8_watch_base_bat_white");
            mPartsResources.Add(PartsId.L7_w_base_bat_red, "qx_st8_watch_base_bat_red");
            mPartsResources.Add(PartsId.L6_w_mojiban, "qx_st8_watch_mojiban");//文字板
            mPartsResources.Add(PartsId.L5_w_mojiban_black, "qx_st8_watch_mojiban_black");// 文字板フチ
            mPartsResources.Add(PartsId.L3_w_datewheel, "qx_st8_watch_datewheel");// 日車
            mPartsResources.Add(PartsId.L3_w_datewheel_white, "qx_st8_watch_datewheel_white");
            mPartsResources.Add(PartsId.L3_w_datewheel_red, "qx_st8_watch_datewheel_red");
            mPartsResources.Add(PartsId.L2_w_base, "qx_st8_watch_base");// 金具
            // The body background id, the one resource used by mParts_Body_Bg.
            mPartsResources.Add(PartsId.L1_w_bg, "qx_st8_watch_bg");
        }

        /// <summary>
        /// This part type sets the size and centre offset for each category on the 292×480 body.
        /// </summary>
        private class WPartsQXST8 : wParts
        {
            /// <summary>
            /// The base constructor runs first and receives the category, and the switch below
            /// reads mPartsCategory. The object initializers on the static fields run after this
            /// constructor, so a Width or Height set there, as for the body background, replaces
            /// the value chosen here.
            /// </summary>
            internal WPartsQXST8(PartsCate aPartCategory) : base(aPartCategory)
            {
                // Every branch except default sets OffsetX, OffsetY, Width and Height together.
                // The offsets are measured from the dial centre.
                switch (mPartsCategory)
                {
                    case PartsCate.Face:
                    case PartsCate.HomeTimeHands:
                    case PartsCate.WatchOutSide:
                        // Face, home-time hands and outside illustrations share one 190-unit
                        // square, centred on the dial.
                        mSize = 190;
                        OffsetX = 0;
                        OffsetY = 0;
                        Width = mSize;
                        Height = mSize;
                        break;

                    case PartsCate.WorldTimeWindow:
                    case PartsCate.WorldTimeHands:
                        // The world-time window is 70 units wide, centred 39.5 below the dial
                        // centre.
                        mSize = 70;
                        OffsetX = 0;
                        // Example: the 70-unit window centred 39.5 below the dial centre spans
                        // from 4.5 to 74.5 below it (39.5 − 35 and 39.5 + 35).
                        OffsetY = 39.5;
                        Width = mSize;
                        Height = mSize;
                        break;

                    case PartsCate.CalendarWindow:
                    case PartsCate.CalendarHand:
                        // The calendar window is centred 40 above the dial centre.
                        mSize = 64;
                        OffsetX = 0;
                        // The 64-unit window centred 40 above the dial centre spans from 8 to 72
                        // above it.
                        OffsetY = -40;
                        Width = mSize;
                        Height = mSize;
                        break;

                    case PartsCate.BatteryWindow:
                    case PartsCate.BatteryHand:
                        mSize = 64;
                        // The function-disk window is centred 39.5 left of the dial centre.
                        OffsetX = -39.5;
                        OffsetY = 0;
                        Width = mSize;
                        Height = mSize;
                        break;

                    case PartsCate.WorldTime24hHand:
                        // The 24-hour hand is offset right and down from the dial centre, which
                        // places it inside the world-time window.
                        mSize = 18;
                        // Example: centred at (25, 15), the 18-unit square spans x 16..34 and y
                        // 6..24 from the dial centre. That lies within the world-time window's x
                        // −35..35 and y 4.5..74.5.
                        OffsetX = 25;
                        OffsetY = 15;
                        Width = mSize;
                        Height = mSize;
                        break;

                    // Button guides span the whole body, matching BODY_WIDTH and BODY_HEIGHT, so
                    // each image carries its own button position. mSize is not set for this
                    // category.
                    case PartsCate.GuideButton:
                        OffsetX = 0;
                        OffsetY = 0;
                        Width = 292;
                        Height = 480;
                        break;

                    // Any other category, including Outer, keeps the base values; the body
                    // background sets its size explicitly.
                    default:
                        // The default branch sets nothing, so offset and size keep whatever the
                        // base class gives them unless an object initializer sets them.
                        break;
                }
            }
        }
    }
}
