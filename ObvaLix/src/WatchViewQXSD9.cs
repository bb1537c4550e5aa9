/*
 * Builds and drives an on-screen watch face made of stacked image views: a dial, hour markers,
 * three home-time hands, an LCD row of digit images, guide effects and button overlays. Static
 * part definitions give each layer's image id and placement. Per-mode dictionaries say which
 * definition each display mode uses. The constructor fills those dictionaries, creates one view
 * per part and mode, and indexes the views by mode for visibility, hand rotation, digit slots and
 * the DST mark. At run time, Update and the Adjust methods rotate hands and swap digit images
 * through a cached alternative index, while the Change and Fade methods show one sub-mode's views
 * or cross-fade between two.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Xamarin.Forms;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix;

namespace ObvaLix
{
    class WatchViewQXSD9 : WatchView
    {
        //-----------------------------------------------------------------------------
        // 定数とクラス
        //-----------------------------------------------------------------------------
        private static readonly Dictionary<WatchMode, double> mMaxOpacities = new Dictionary<WatchMode, double>(){
            {WatchMode.DordarioMenu_GuideTop_Preconnect,1},
            {WatchMode.DordarioMenu_GuideTop_Postconnect,1},
            {WatchMode.DordarioMenu_MissionStamp,1},
            {WatchMode.DordarioMenu_WorldTimeTop,1},
            {WatchMode.DordarioMenu_Utility,1}
        };

        /// <summary>
        /// Alternative image tables are read by index at run time. For the DST tables, index 0 is
        /// the blank image and index 1 the mark, so ChangeAlternativeImage with false selects the
        /// first entry and with true the second.
        /// </summary>
        private static readonly PartsId[] DSTParts = new PartsId[]{
            PartsId.L0_w_blank, PartsId.L31_w_lcd_dst
        };
        /// <summary>
        /// Red copy of the DST table. It is used only by the red DST part that InitWatchParts puts
        /// in the DordarioMenu_WorldTimeTop LCD list.
        /// </summary>
        private static readonly PartsId[] DSTParts_Red = new PartsId[]{
            PartsId.L0_w_blank, PartsId.L31_w_lcd_dst_red
        };

        /// <summary>
        /// Indexed by "AP".IndexOf of the AM/PM letter. 'A' gives 0, the blank image, and 'P' gives
        /// 1, the p mark, so only afternoon times show a symbol.
        /// </summary>
        private static readonly PartsId[] Time_AMPM = new PartsId[]{
            PartsId.L0_w_blank, PartsId.L31_w_num_p
        };
        private static readonly PartsId[] Time_AMPM_Red = new PartsId[]{
            PartsId.L0_w_blank, PartsId.L31_w_num_p_red
        };

        /// <summary>
        /// Sunday comes first, the same order as InvariantCulture's AbbreviatedDayNames. So
        /// Array.IndexOf on that array, and the 0..6 value from AdjustWeek, can index this table
        /// directly.
        /// </summary>
        private static readonly PartsId[] WeekDays = new PartsId[]{
            PartsId.L31_w_sunday, PartsId.L31_w_monday, PartsId.L31_w_tuesday, PartsId.L31_w_wednesday, PartsId.L31_w_thursday, PartsId.L31_w_friday, PartsId.L31_w_saturday
        };
        private static readonly PartsId[] WeekDays_Red = new PartsId[]{
            PartsId.L31_w_sunday_red, PartsId.L31_w_monday_red, PartsId.L31_w_tuesday_red, PartsId.L31_w_wednesday_red, PartsId.L31_w_thursday_red, PartsId.L31_w_friday_red, PartsId.L31_w_saturday_red
        };
        /// <summary>
        /// Digit table with leading-zero suppression: slot 0 is blank instead of a zero. It is used
        /// for the tens place of month, day and hour, so "09" is drawn as a blank followed by 9.
        /// </summary>
        private static readonly PartsId[] Digits_0Suppress = new PartsId[]{
            PartsId.L0_w_blank, PartsId.L31_w_num_01, PartsId.L31_w_num_02, PartsId.L31_w_num_03, PartsId.L31_w_num_04, PartsId.L31_w_num_05, PartsId.L31_w_num_06, PartsId.L31_w_num_07, PartsId.L31_w_num_08, PartsId.L31_w_num_09
        };
        /// <summary>
        /// Full digit table with a real zero in slot 0. It is used for units places, where a 0 must
        /// stay visible.
        /// </summary>
        private static readonly PartsId[] Digits = new PartsId[]{
            PartsId.L31_w_num_00, PartsId.L31_w_num_01, PartsId.L31_w_num_02, PartsId.L31_w_num_03, PartsId.L31_w_num_04, PartsId.L31_w_num_05, PartsId.L31_w_num_06, PartsId.L31_w_num_07, PartsId.L31_w_num_08, PartsId.L31_w_num_09
        };
        /// <summary>
        /// Red hour-tens table, blank at 0 like Digits_0Suppress. The world-time display suppresses
        /// the leading zero of the hour only; minutes and seconds use Digits_Time_Red.
        /// </summary>
        private static readonly PartsId[] Digits_Time_0Suppress_Red = new PartsId[]{
            PartsId.L0_w_blank, PartsId.L31_w_num_01_red, PartsId.L31_w_num_02_red, PartsId.L31_w_num_03_red, PartsId.L31_w_num_04_red, PartsId.L31_w_num_05_red, PartsId.L31_w_num_06_red, PartsId.L31_w_num_07_red, PartsId.L31_w_num_08_red, PartsId.L31_w_num_09_red
        };
        private static readonly PartsId[] Digits_Time_Red = new PartsId[]{
            PartsId.L31_w_num_00_red, PartsId.L31_w_num_01_red, PartsId.L31_w_num_02_red, PartsId.L31_w_num_03_red, PartsId.L31_w_num_04_red, PartsId.L31_w_num_05_red, PartsId.L31_w_num_06_red, PartsId.L31_w_num_07_red, PartsId.L31_w_num_08_red, PartsId.L31_w_num_09_red
        };

        //-----------------------------------------------------------------------------
        // 時計パーツイメージデータ
        //-----------------------------------------------------------------------------
        //ボディ背景
        static readonly wParts mParts_Body_Bg = new WPartsQXSD9(PartsCate.Outer)
        {
            ResId = PartsId.L1_w_bg, Width = 268, Height = 462
        };

        //★フロント面設定
        //------ベースレイヤー
        static readonly wParts mParts_Face_BaseLayer = new WPartsQXSD9(PartsCate.FaceBaseLayer)
        {
            ResId = PartsId.L2_w_base
        };

        //------文字盤
        static readonly wParts mParts_Face_Timepiece = new WPartsQXSD9(PartsCate.Face)
        {
            ResId = PartsId.L6_w_mojiban
        };
        //半透明
        static readonly wParts mParts_Face_Timepiece_Half = new WPartsQXSD9(PartsCate.Face)
        {
            ResId = PartsId.L6_w_mojiban, Opacity = 0.5,
        };
        
        //------時刻目盛
        static readonly wParts mParts_Face_Tokiji_Inactive = new WPartsQXSD9(PartsCate.Face)
        {
            ResId = PartsId.L17_w_tokiji
        };
        //灰色
        static readonly wParts mParts_Face_Tokiji_White = new WPartsQXSD9(PartsCate.Face)
        {
            ResId = PartsId.L17_w_tokiji_white
        };
        //半透明
        static readonly wParts mParts_Face_Tokiji_Half = new WPartsQXSD9(PartsCate.Face)
        {
            ResId = PartsId.L17_w_tokiji, Opacity = 0.5,
        };

        //------LCD
        static readonly wParts mParts_Face_LCD_Red = new WPartsQXSD9(PartsCate.LCDWindow)
        {
            ResId = PartsId.L30_w_lcd_base_red
        };
        
        //********DST
        static readonly wParts mParts_Face_DST = new WPartsQXSD9(PartsCate.TimeDST)
        {
            ResId = PartsId.L0_w_blank, AltImages = DSTParts
        };
        //赤
        static readonly wParts mParts_Face_DST_Red = new WPartsQXSD9(PartsCate.TimeDST)
        {
            ResId = PartsId.L0_w_blank, AltImages = DSTParts_Red
        };

        //********時刻・ｐ
        static readonly wParts mParts_Face_TimeP = new WPartsQXSD9(PartsCate.TimeP)
        {
            ResId = PartsId.L0_w_blank, AltImages = Time_AMPM, DigitPos = 0
        };
        //赤
        static readonly wParts mParts_Face_TimeP_Red = new WPartsQXSD9(PartsCate.TimeP)
        {
            ResId = PartsId.L0_w_blank, AltImages = Time_AMPM_Red, DigitPos = 0
        };
        
        //********日付
        //月１
        static readonly wParts mParts_FaceM1 = new WPartsQXSD9(PartsCate.FaceDate)
        {
            ResId = PartsId.L0_w_blank, AltImages = Digits_0Suppress, DigitPos = 7, OffsetX = -1,
        };
        //月０
        static readonly wParts mParts_FaceM0 = new WPartsQXSD9(PartsCate.FaceDate)
        {
            ResId = PartsId.L0_w_blank, AltImages = Digits, DigitPos = 8, OffsetX = 8
        };
        //ハイフン
        static readonly wParts mParts_FaceDot = new WPartsQXSD9(PartsCate.DateHyphen)
        {
            ResId = PartsId.L31_w_num_dot
        };
        
        //日１
        static readonly wParts mParts_FaceD1 = new WPartsQXSD9(PartsCate.FaceDate)
        {
            ResId = PartsId.L0_w_blank, AltImages = Digits_0Suppress, DigitPos = 9, OffsetX = 22
        };
        //日０
        static readonly wParts mParts_FaceD0 = new WPartsQXSD9(PartsCate.FaceDate)
        {
            ResId = PartsId.L0_w_blank, AltImages = Digits, DigitPos = 10, OffsetX = 31
        };

        //********現在地時刻
        //時１
        static readonly wParts mParts_Face_TimeH1_Red = new WPartsQXSD9(PartsCate.FaceTime)
        {
            ResId = PartsId.L0_w_blank, AltImages = Digits_Time_0Suppress_Red, DigitPos = 1, OffsetX = -25,
        };
        //時０
        static readonly wParts mParts_Face_TimeH0_Red = new WPartsQXSD9(PartsCate.FaceTime)
        {
            ResId = PartsId.L0_w_blank, AltImages = Digits_Time_Red, DigitPos = 2, OffsetX = -16,
        };
        //コロン
        static readonly wParts mParts_Face_TimeColon_Red = new WPartsQXSD9(PartsCate.TimeColon)
        {
            ResId = PartsId.L31_w_num_colon_red
        };
        
        //分１
        static readonly wParts mParts_Face_TimeM1_Red = new WPartsQXSD9(PartsCate.FaceTime)
        {
            ResId = PartsId.L0_w_blank, AltImages = Digits_Time_Red, DigitPos = 3, OffsetX = -2,
        };
        //分０
        static readonly wParts mParts_Face_TimeM0_Red = new WPartsQXSD9(PartsCate.FaceTime)
        {
            ResId = PartsId.L0_w_blank, AltImages = Digits_Time_Red, DigitPos = 4, OffsetX = 7,
        };
        //秒１
        static readonly wParts mParts_Face_TimeS1_Red = new WPartsQXSD9(PartsCate.FaceTime)
        {
            ResId = PartsId.L0_w_blank, AltImages = Digits_Time_Red, DigitPos = 5, OffsetX = 20,
        };
        //秒０
        static readonly wParts mParts_Face_TimeS0_Red = new WPartsQXSD9(PartsCate.FaceTime)
        {
            ResId = PartsId.L0_w_blank, AltImages = Digits_Time_Red, DigitPos = 6, OffsetX = 29,
        };
        
        //週
        static readonly wParts mParts_Face_Week = new WPartsQXSD9(PartsCate.FaceWeek)
        {
            ResId = PartsId.L0_w_blank, AltImages = WeekDays, DigitPos = 11,
        };
        //赤
        static readonly wParts mParts_Face_Week_Red = new WPartsQXSD9(PartsCate.FaceWeek)
        {
            ResId = PartsId.L0_w_blank, AltImages = WeekDays_Red, DigitPos = 11,
        };

        //★Ｈ.T.針設定
        static readonly wParts mParts_Hand_HomeTimeHour12 = new WPartsQXSD9(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L18_w_hand_main_h
        };
        //灰色
        static readonly wParts mParts_Hand_HomeTimeHour12_White = new WPartsQXSD9(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L18_w_hand_main_h_white
        };
        //半透明
        static readonly wParts mParts_Hand_HomeTimeHour12_Half = new WPartsQXSD9(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L18_w_hand_main_h, Opacity = 0.5,
        };
        
        /// <summary>
        /// Each hand has plain, white and half-opacity variants. All share category HomeTimeHands,
        /// so the category constructor gives every variant the same 134-square box, and only ResId
        /// or Opacity differ. The per-mode hand dictionaries decide which variant each sub-mode
        /// draws.
        /// </summary>
        static readonly wParts mParts_Hand_HomeTimeMinute = new WPartsQXSD9(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L19_w_hand_main_m
        };
        //灰色
        static readonly wParts mParts_Hand_HomeTimeMinute_White = new WPartsQXSD9(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L19_w_hand_main_m_white
        };
        //半透明
        static readonly wParts mParts_Hand_HomeTimeMinute_Half = new WPartsQXSD9(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L19_w_hand_main_m, Opacity = 0.5,
        };
        
        /// <summary>
        /// The second hand follows the same pattern. In InitWatchParts, AdjustHand_Execute_Hand1_2
        /// dims only this hand, while AdjustHand_Execute_Hand3 dims the hour and minute hands and
        /// keeps this one white.
        /// </summary>
        static readonly wParts mParts_Hand_HomeTimeSecond = new WPartsQXSD9(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L20_w_hand_main_s
        };
        //灰色
        static readonly wParts mParts_Hand_HomeTimeSecond_White = new WPartsQXSD9(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L20_w_hand_main_s_white
        };
        //半透明
        static readonly wParts mParts_Hand_HomeTimeSecond_Half = new WPartsQXSD9(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L20_w_hand_main_s, Opacity = 0.5,
        };

        //★背景エフェクト設定
        // 赤文字(Ｒ)
        static readonly wParts mParts_Face_GuideR_Red = new WPartsQXSD9(PartsCate.Face)
        {
            ResId = PartsId.L21_w_guide_connect_r
        };

        // 赤文字(Ｃ)
        static readonly wParts mParts_Face_GuideC_Red = new WPartsQXSD9(PartsCate.Face)
        {
            ResId = PartsId.L21_w_guide_connect_c
        };

        //★ボディボタン設定
        //左上ボタン
        static readonly wParts mParts_Body_Button1 = new WPartsQXSD9(PartsCate.GuideButton)
        {
            ResId = PartsId.L28_w_guide_btns1
        };
        //左中ボタン
        static readonly wParts mParts_Body_Button2 = new WPartsQXSD9(PartsCate.GuideButton)
        {
            ResId = PartsId.L27_w_guide_btns2
        };
        //左下ボタン
        static readonly wParts mParts_Body_Button3 = new WPartsQXSD9(PartsCate.GuideButton)
        {
            ResId = PartsId.L26_w_guide_btns3
        };
        //右下ボタン
        static readonly wParts mParts_Body_Button4 = new WPartsQXSD9(PartsCate.GuideButton)
        {
            ResId = PartsId.L25_w_guide_btns4
        };
        //BTボタン
        static readonly wParts mParts_Body_Button5 = new WPartsQXSD9(PartsCate.WatchOutSide)
        {
            ResId = PartsId.L25_w_guide_btns5
        };

        //針タイプ
        private static readonly List<HandType> mHandTypes = new List<HandType>(){ HandType.HomeTimeSecond, HandType.HomeTimeMinute, HandType.HomeTimeHour12 };
        /// <summary>
        /// HandTypes, FlashHandTypes and the copy list below hold the same three entries but are
        /// separate instances. HandTypes and FlashHandTypes return the first two to the base class.
        /// The copy list drives the loop in CopyHandsRotationWOFunction.
        /// </summary>
        private static readonly List<HandType> mFlashHandTypes = new List<HandType>(){ HandType.HomeTimeSecond, HandType.HomeTimeMinute, HandType.HomeTimeHour12 };

        // 針回転数コピー
        private static readonly List<HandType> mHandTypes4Copy = new List<HandType>(){ HandType.HomeTimeSecond, HandType.HomeTimeMinute, HandType.HomeTimeHour12 };

        //=============================================================================
        // 
        //=============================================================================
        // インナクラス定義：パーツカテゴリ
        private class WPartsQXSD9 : wParts
        {
            /// <summary>
            /// Only hand parts report as flash hands. Every dial, digit and button part returns
            /// false.
            /// </summary>
            internal override bool IsFlashHands
            {
                get {
                    return mPartsCategory == PartsCate.HomeTimeHands;
                }
            }

            /// <summary>
            /// The range test depends on the declaration order of PartsCate, so reordering that
            /// enum changes which categories count here. A part that passes is still stored in the
            /// digit array only when its DigitPos is 0 or more. The hyphen keeps the default -1, so
            /// it is never stored.
            /// </summary>
            internal bool IsDigitalDigit
            {
                get {
                    return mPartsCategory == PartsCate.TimeP || (mPartsCategory >= PartsCate.DateHyphen && mPartsCategory <= PartsCate.FaceWeek);
                }
            }

            /// <summary>
            /// DST parts are kept apart from the digit array, one per mode in mDSTImageMap.
            /// AppendModeChangeDigitList checks this before IsDigitalDigit.
            /// </summary>
            internal bool IsDSTPart
            {
                get {
                    return mPartsCategory == PartsCate.TimeDST;
                }
            }

            /// <summary>
            /// Table of images this part can switch to. Parts whose image never changes leave it
            /// null and only ever show ResId.
            /// </summary>
            internal PartsId[] AltImages { get; set; }
            
            /// <summary>
            /// Cache of the alternative index last applied; -1 means none. ChangeAlternativeImage
            /// skips the update when the requested index equals this value. The value lives on the
            /// static part, so every view built from the same part shares one cache. That is why
            /// InitDigitArrayIndex resets it before a mode's views are refreshed.
            /// </summary>
            internal int AltIndex { get; set; } = -1;
            
            /// <summary>
            /// Slot in the 12-element per-mode digit array. 0 is AM/PM, 1-2 hour, 3-4 minute, 5-6
            /// second, 7-8 month, 9-10 day and 11 weekday. A value of 12 or more would overflow
            /// that array.
            /// </summary>
            internal int DigitPos { get; set; } = -1;

            /// <summary>
            /// Sets the default box and anchor for the category. The object initializers on the
            /// static fields run after this constructor, so their OffsetX, Width, Height or Opacity
            /// override these defaults. For example, mParts_FaceD0 starts at OffsetX 0 from
            /// FaceDate and ends at 31.
            /// </summary>
            internal WPartsQXSD9( PartsCate aPartCategory ) : base( aPartCategory )
            {
                switch (mPartsCategory)
                {
                // The dial and marker layers get a 178-square box. The base layer gets 160, and
                // the hands, case PartsCate.HomeTimeHands below, get 134.
                case PartsCate.Face :    // 文字板（背景を含まない）
                    mSize = 178;
                    OffsetX = 0;
                    OffsetY = 0;
                    Width = mSize;
                    Height = mSize;
                    break;
                case PartsCate.HomeTimeHands :
                    mSize = 134;
                    OffsetX = 0;
                    OffsetY = 0;
                    Width = mSize;
                    Height = mSize;
                    break;
                // Button overlays have no square size and use a fixed 266 by 180 box anchored at
                // the centre offsets.
                case PartsCate.GuideButton :
                    OffsetX = 0;
                    OffsetY = 0;
                    Width = 266;
                    Height = 180;
                    break;
                // The outside button image is anchored by its top edge, 118 below the reference
                // point.
                case PartsCate.WatchOutSide :
                    OffsetX = 0;
                    OffsetY = 118;
                    Width = 42;
                    Height = 21;
                    IsTopOrigin = true;
                    break;
                case PartsCate.FaceBaseLayer :    // ベースレイヤー
                    mSize = 160;
                    OffsetX = 0;
                    OffsetY = 0;
                    Width = mSize;
                    Height = mSize;
                    break;
                // The LCD background is 86 by 40, top-anchored 20 below the reference point. Its
                // top edge is above the digit row at 33, so the digits sit inside it.
                case PartsCate.LCDWindow :
                    OffsetX = 0;
                    OffsetY = 20;
                    Width = 86;
                    Height = 40;
                    IsTopOrigin = true;
                    break;
                // The p mark and the DST mark share the left-anchored column at OffsetX -37. The
                // DST mark sits at Y 25 above the p, and the p sits on the digit row at Y 33.
                case PartsCate.TimeP :
                    OffsetX = -37;
                    OffsetY = 33;
                    Width = 4;
                    Height = 5;
                    IsLeftOrigin = true;
                    IsTopOrigin = true;
                    break;
                case PartsCate.TimeDST :
                    OffsetX = -37;
                    OffsetY = 25;
                    Width = 10;
                    Height = 5;
                    IsLeftOrigin = true;
                    IsTopOrigin = true;
                    break;
                // Every LCD glyph on the digit row is 7 by 15, right-anchored at Y 33. The
                // hyphen's default OffsetX of 15 places it between month units at 8 and day tens
                // at 22, which keeps the 9-pixel digit pitch used in each pair.
                case PartsCate.DateHyphen :
                    OffsetX = 15;                    
                    OffsetY = 33;
                    Width =  7;
                    Height = 15;
                    IsRightOrigin = true;
                    IsTopOrigin = true;
                    break;
                // The colon at -9 sits between hour units at -16 and minute tens at -2. Each digit
                // pair keeps a 9-pixel step, as in -25 and -16 for the hour.
                case PartsCate.TimeColon :
                    OffsetX = -9;
                    OffsetY = 33;
                    Width =  7;
                    Height = 15;
                    IsRightOrigin = true;
                    IsTopOrigin = true;
                    break;
                // FaceDate and FaceTime share the same defaults. Each digit's horizontal place
                // comes only from the OffsetX in its field initializer.
                case PartsCate.FaceDate :
                    OffsetX = 0;
                    OffsetY = 33;
                    Width =  7;
                    Height = 15;
                    IsRightOrigin = true;
                    IsTopOrigin = true;
                    break;
                case PartsCate.FaceTime :
                    OffsetX = 0;
                    OffsetY = 33;
                    Width =  7;
                    Height = 15;
                    IsRightOrigin = true;
                    IsTopOrigin = true;
                    break;
                // The weekday image is 24 wide and left-anchored at -31. It is drawn on the same
                // row at Y 33 as the digits.
                case PartsCate.FaceWeek :
                    OffsetX = -31;
                    OffsetY = 33;
                    Width =  24;
                    Height = 15;
                    IsLeftOrigin = true;
                    IsTopOrigin = true;
                    break;
                // These categories, and any not listed, keep whatever geometry the base class
                // sets.
                case PartsCate.FaceSecond :
                case PartsCate.FaceTimeRight :
                case PartsCate.TokijiLayer :
                case PartsCate.BlutoothWindow :
                case PartsCate.BlutoothDisplay :
                default :
                    break;
                }
            }

            /// <summary>
            /// Category goes in the high bits, ResId is shifted left by 8, and DigitPos and the
            /// OffsetX hash are XORed into the low bits. Opacity, size and AltImages are not
            /// included. Parts that differ only in Opacity, such as the tokiji and its half
            /// variant, therefore hash alike.
            /// </summary>
            public override int GetHashCode()
            {
                int aType = (int)mPartsCategory<<24;
                int aPartsId = (int)ResId<<8;
                int aDigitPos = DigitPos;
                int aOffsetX = OffsetX.GetHashCode();
                return aType ^ aPartsId ^ aDigitPos ^ aOffsetX; 
            }
        }

        // インナクラス定義：２つのパーツからCasioImageの参照を取得するためのクラス
        private class PartAndView
        {
            /// <summary>
            /// Pairs a part definition with the view created for it. Part is typed WPartsQXSD9 so
            /// that AltIndex, AltImages and DigitPos can be reached from the view lists.
            /// </summary>
            internal WPartsQXSD9 Part { get; private set; }

            internal View View { get; private set; }
            
            internal PartAndView( WPartsQXSD9 aPart=null, View aView=null )
            {
                Part = aPart;
                View = aView;
            }
        }

        // インナークラス定義：デジタル表示パーツ
        private enum DigitalPart
        {
            /// <summary>
            /// Names the digit group to change in ChangeDigitalPartImage. Each member other than
            /// AmPm and Week maps to two adjacent slots of the 12-element digit array.
            /// </summary>
            AmPm, Hour, Minute, Second, Month, Day, Week
        };

        //-----------------------------------------------------------------------------
        // 着せ替え用の背景
        //-----------------------------------------------------------------------------
        // 1:文字板
        private readonly Dictionary<WatchMode, wParts> mFace_MojibanLayer = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Face_Timepiece }
        };

        // 2:時刻目盛
        private readonly Dictionary<WatchMode, wParts> mFace_TokijiLayer = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Face_Tokiji_Inactive }
        };

        // 3-1:LCD背景
        private readonly Dictionary<WatchMode, wParts> mFace_LCD_Base = new Dictionary<WatchMode, wParts>();
        // 3-2:デジタル表示
        private readonly Dictionary<WatchMode, List<wParts>> mFace_LCD_Digital = new Dictionary<WatchMode, List<wParts>>()
        {
            { WatchMode.Default, new List<wParts>(){ mParts_Face_DST, mParts_Face_TimeP, mParts_Face_Week, mParts_FaceM1, mParts_FaceM0, mParts_FaceDot, mParts_FaceD1, mParts_FaceD0} }
        };

        // 4-1:時針
        private readonly Dictionary<WatchMode, wParts> mHand_HomeTimeHour12 = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Hand_HomeTimeHour12 }
        };
        // 4-2:分針
        private readonly Dictionary<WatchMode, wParts> mHand_HomeTimeMinute = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Hand_HomeTimeMinute }
        };
        // 4-3:秒針
        private readonly Dictionary<WatchMode, wParts> mHand_HomeTimeSecond = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Hand_HomeTimeSecond }
        };

        // 5:背景エフェクト
        private readonly Dictionary<WatchMode, wParts> mFace_EffectLayer = new Dictionary<WatchMode, wParts>();
        
        // 6:ボディボタン
        private readonly Dictionary<WatchMode, List<wParts>> mBody_Buttons = new Dictionary<WatchMode, List<wParts>>();

        //-----------------------------------------------------------------------------
        // モード遷移管理
        //-----------------------------------------------------------------------------
        // フェード元・フェード先のビュー
        private Dictionary<int, View> mImageFrom;
        /// <summary>
        /// Fade target and source sets, keyed by view hash code. Both are null until the first
        /// FadeWatchMode, and ChangeDordarioMenuMode clears them so the next fade rebuilds them.
        /// </summary>
        private Dictionary<int, View> mImageTo;

        // モード毎の表示パーツ
        private Dictionary<WatchMode, List<PartAndView>> mModeChangeListMap;

        // モード毎のデジタル桁パーツ
        private Dictionary<WatchMode, PartAndView[]> mModeChangeDigitArrayMap;

        // モード毎のＤＳＴパーツ
        private Dictionary<WatchMode, PartAndView> mDSTImageMap;

        //-----------------------------------------------------------------------------
        // 各種プロパティ
        //-----------------------------------------------------------------------------
        /// <summary>ボディの幅</summary>
        override internal double BODY_WIDTH
        {
            // Matches the 268 by 462 size of mParts_Body_Bg, the image every branch of the
            // constructor uses for the body.
            get { return 268; }
        }

        /// <summary>ボディの高さ</summary>
        override internal double BODY_HEIGHT
        {
            get { return 462; }
        }

        //-----------------------------------------------------------------------------
        // 針情報
        //-----------------------------------------------------------------------------
        override protected List<HandType> HandTypes()
        {
            // Returns the shared static list. Callers that change it would change it for every
            // instance.
            return mHandTypes;
        }

        override protected List<HandType> FlashHandTypes()
        {
            return mFlashHandTypes;
        }

        override protected double FlashGlassSize()
        {
            // Fixed size reported to the base class for the flash glass layer. It is not derived
            // from any part box in this class.
            return 171;
        }

        //-----------------------------------------------------------------------------
        // コンストラクション
        //-----------------------------------------------------------------------------
        /**
         *
         *  @param[in]  aWatchMode 時計表示モード
         */
        public WatchViewQXSD9( WatchMode aWatchMode )
        {
            // The resource table must exist before any view is created or switched, because every
            // image swap in ChangeAlternativeImage looks up its file name here.
            mPartsResources = new Dictionary<PartsId, string>();
            InitWatchModelResources();

            // Sub-modes that a parent view handles return early. Only top-level modes such as
            // DordarioMenu, AdjustHand and BtOnGuidance build a body.
            switch (aWatchMode)
            {
            case WatchMode.DordarioMenu_GuideTop_Preconnect :
            case WatchMode.DordarioMenu_GuideTop_Postconnect :
            case WatchMode.DordarioMenu_MissionStamp :
            case WatchMode.DordarioMenu_ActivityTop :
            case WatchMode.DordarioMenu_StatusTop :
            case WatchMode.DordarioMenu_WorldTimeTop :
            case WatchMode.DordarioMenu_TimeAndPlace :
            case WatchMode.DordarioMenu_CountdownAlarm :
            case WatchMode.DordarioMenu_Utility :
            case WatchMode.AdjustHand_Select :
            case WatchMode.AdjustHand_Execute_Hand1 :
            case WatchMode.AdjustHand_Execute_Hand1_2 :
            case WatchMode.AdjustHand_Execute_Hand2_3_4_6 :
            case WatchMode.AdjustHand_Execute_Hand2_3_4_7 :
            case WatchMode.AdjustHand_Execute_Hand2_4 :
            case WatchMode.AdjustHand_Execute_Hand3 :
            case WatchMode.AdjustHand_Execute_Hand4 :
            case WatchMode.AdjustHand_Execute_Hand5 :
            case WatchMode.AdjustHand_Execute_Hand5_7_8 :
            case WatchMode.AdjustHand_Execute_Hand6 :
            case WatchMode.AdjustHand_Execute_Hand6_8_10 :
            case WatchMode.AdjustHand_Execute_Hand9 :
            case WatchMode.GuideCate_WorldTime:
            case WatchMode.GuideCate_StopWatch:
            case WatchMode.GuideCate_Timer:
            case WatchMode.GuideCate_Alarm:
            case WatchMode.GuideCate_DataRecall:
            case WatchMode.GuideCate_WatchMode:
                // For these modes nothing is built beyond the resource table. mCurrentWatchMode,
                // the body and the mode maps are left unset, so the DST and digit maps stay null.
                return;

            default:
                // Order matters on this path. The digit and DST maps must exist before any
                // CreateParts call, because AppendModeChangeDigitList writes into them.
                // InitWatchParts must run before the InitWatch_for methods, because it adds the
                // per-mode entries those methods read.
                mCurrentWatchMode = aWatchMode;

                // 針の回転角度を保存する辞書を生成
                mModeChangeHandSetMap = new Dictionary<WatchMode, Dictionary<HandType, DordarioImage>>();
                
                // デジタル桁数配列を保存する辞書を生成
                mModeChangeDigitArrayMap = new Dictionary<WatchMode, PartAndView[]>();

                // ＤＳＴを保存する辞書を生成
                mDSTImageMap = new Dictionary<WatchMode, PartAndView>();

                // 使用する時計パーツの情報を初期化
                InitWatchParts( mCurrentWatchMode );

                // 時計ボディを生成
                switch (mCurrentWatchMode)
                {
                //------------------------------------------------------------
                // カシオメニュー
                case WatchMode.DordarioMenu:
                    // The body takes the opacity from the background part. The base layer is
                    // registered with CreateParts_simple before the body is attached, and the
                    // menu's sub-mode views are created after it.
                    mWatchBody = new DordarioImage(){ Source = GetImageSource( mParts_Body_Bg ), Opacity = mParts_Body_Bg.Opacity };
                    // ベースレイヤーをコンテキストに登録
                    CreateParts_simple( mParts_Face_BaseLayer );
                    AddChildrenOrigin( mParts_Body_Bg, mWatchBody );
                    // カシオメニュー用に表示要素を構成
                    InitWatch_forDordarioMenu();
                    break;
                
                //------------------------------------------------------------
                // 針調整
                case WatchMode.AdjustHand:
                    // In hand adjustment the body is drawn at a fixed 0.5 opacity, whatever the
                    // background part says. This matches the half-opacity dial added for
                    // AdjustHand in InitWatchParts.
                    mWatchBody = new DordarioImage(){ Source = GetImageSource( mParts_Body_Bg ), Opacity = 0.5 };
                    // ベースレイヤーをコンテキストに登録
                    CreateParts_simple( mParts_Face_BaseLayer );
                    AddChildrenOrigin( mParts_Body_Bg, mWatchBody );
                    // 針位置調整用に表示要素を構成
                    InitWatch_forAdjustHand();
                    break;

                //------------------------------------------------------------
                // Bluetooth接続案内
                case WatchMode.BtOnGuidance:
                    // The Bluetooth guidance screen builds the body like the menu does. It then
                    // creates one fixed set of views with no sub-mode switching.
                    mWatchBody = new DordarioImage(){ Source = GetImageSource( mParts_Body_Bg ), Opacity = mParts_Body_Bg.Opacity };
                    // ベースレイヤーをコンテキストに登録
                    CreateParts_simple( mParts_Face_BaseLayer );
                    AddChildrenOrigin( mParts_Body_Bg, mWatchBody );
                    // Bluetooth接続案内用に表示要素を構成
                    InitWatch_forBlutoothOn();
                    break;
                
                //------------------------------------------------------------
                // 標準の場合
                default:
                    // Any other mode gets only the body. InitWatch just records the display mode,
                    // so no base layer, dial, hands or mode-change list are created on this path.
                    mWatchBody = new DordarioImage(){ Source = GetImageSource( mParts_Body_Bg ), Opacity = mParts_Body_Bg.Opacity };
                    AddChildrenOrigin( mParts_Body_Bg, mWatchBody );
                    // モード依存の時計表示を初期化
                    InitWatch( mCurrentWatchMode );
                    break;
                }
                
                // The flash layer is attached after every part view, once the mode-specific build
                // has finished.
                AddChildrenRelativeWatchBodyForFlashLayer();
                break;
            }
        }
        
        //=============================================================================
        // オーバーライドする処理
        //=============================================================================
        // 時刻の更新
        override public void Update( DateTime aHomeTime, DateTime aWorldTime )
        {
            // The times are stored so that Prepare4Transition can redraw a target mode's digits
            // between Update calls.
            mHomeCityDateTime = aHomeTime;
            mWorldCityDateTime = aWorldTime;
            // Hands always follow home time. The digits use world time only when the display mode
            // is DordarioMenu_WorldTimeTop; otherwise they show the home date.
            AdJustHandsHomeTime( mCurrentWatchDisplayMode, aHomeTime );
            ChangeDigitArrayImage( mCurrentWatchDisplayMode, aHomeTime, aWorldTime );
        }

        // 針・デジタル表示の調整
        override internal void AdjustHand( HandType aHandType, double aValue )
        {
            switch (aHandType)
            {
            // Converts a 0-24 hour into the 12-hour LCD form and sets the p mark. Example: 13
            // gives aAmPm 1 and hour (13-1)%12+1 = 1. 0 is kept as 0 and shown as blank then 0. 12
            // gives p and 12. 24 counts as AM and shows 12.
            case HandType.WorldTimeHour12 :
                int aHour = (int)aValue;
                int aAmPm = (aHour<12 || aHour==24) ? 0 : 1;
                ChangeDigitalPartImage( mCurrentWatchDisplayMode, DigitalPart.AmPm, aAmPm );
                aHour = (aHour==0) ? aHour : (aHour-1)%12+1;
                ChangeDigitalPartImage( mCurrentWatchDisplayMode, DigitalPart.Hour, aHour );
                break;
            case HandType.WorldTimeHour24 :
                // The 24-hour form needs no p mark, so slot 0 is left as it is. 25 would be shown
                // as 01, drawn as blank then 1 because the hour tens uses the suppressing table.
                ChangeDigitalPartImage( mCurrentWatchDisplayMode, DigitalPart.Hour, (int)aValue%24 );
                break;
            case HandType.WorldTimeMinute :
                // Minutes and seconds are wrapped at 60 before drawing. For example, 61 is drawn
                // as 01.
                ChangeDigitalPartImage( mCurrentWatchDisplayMode, DigitalPart.Minute, (int)aValue%60 );
                break;
            case HandType.WorldTimeSecond :
                ChangeDigitalPartImage( mCurrentWatchDisplayMode, DigitalPart.Second, (int)aValue%60 );
                break;
            default:
                // Every other hand type rotates a real hand image of the current display mode.
                // When that mode has no hand map, the call does nothing.
                Dictionary<HandType, DordarioImage> aHandMap = GetHandMap( mCurrentWatchDisplayMode );
                if (aHandMap!=null)
                {
                    ChangeImageAngle( aHandMap, aHandType, aValue );
                }
                break;
            }
        }

        // ワールドタイム都市のDST表示
        override internal void AdjustWorldCity( City aCity )
        {
            // A null city leaves the DST marks unchanged.
            if (aCity==null)
            {
                return;
            }
            Log.Debug( "", "WatchViewQXSD9.AdjustWorldCity() : Dst={0}", aCity.CityTimeInfo.Dst );

            PartAndView aPartAndView;
            // Only the world-time sub-mode's DST part follows the world city. The home-city DST
            // for all other modes is set in AdjustHomeCity.
            if (mDSTImageMap.TryGetValue( WatchMode.DordarioMenu_WorldTimeTop, out aPartAndView ))
            {
                ChangeAlternativeImage( aPartAndView, aCity.CityTimeInfo.Dst );
            }
        }

        // ホーム都市のDST表示
        override internal void AdjustHomeCity( City aCity )
        {
            if (aCity==null)
            {
                return;
            }
            Log.Debug( "", "WatchViewQXSD9.AdjustHomeCity() : Dst={0}", aCity.CityTimeInfo.Dst );

            bool aDst = aCity.CityTimeInfo.Dst;
            // Applies the home city's DST flag to every mode's DST part except
            // DordarioMenu_WorldTimeTop, which belongs to the world city.
            foreach (KeyValuePair<WatchMode, PartAndView> aKV in mDSTImageMap)
            {
                if (aKV.Key!=WatchMode.DordarioMenu_WorldTimeTop)
                {
                    ChangeAlternativeImage( aKV.Value, aDst );
                }
            }
        }

        // 曜日表示
        override internal void AdjustWeek( double aValue )
        {
            // Rounds to the nearest whole day, then wraps into 0..6 with Sunday as 0. For example,
            // 6.6 becomes (int)7.1 = 7 and then 0, which is Sunday.
            ChangeDigitalPartImage( mCurrentWatchDisplayMode, DigitalPart.Week, (int)(aValue+0.5)%7 );
        }

        // 遷移前の準備
        override internal void Prepare4Transition( WatchMode aWatchMode )
        {
            // The cache reset must come first. The target mode's views share part objects with the
            // current mode, so a matching AltIndex would otherwise skip images the target views
            // have never shown. The digits are then drawn from the last times stored by Update.
            InitDigitArrayIndex( aWatchMode );
            ChangeDigitArrayImage( aWatchMode, mHomeCityDateTime, mWorldCityDateTime );
        }

        // カシオメニューの表示モード切替
        override internal void ChangeDordarioMenuMode( WatchMode aWatchMode )
        {
            // Ignored unless this view was built for DordarioMenu, because only that path builds
            // the menu's per-mode view lists.
            if (mCurrentWatchMode!=WatchMode.DordarioMenu)
            {
                return;
            }
            Log.Debug( "", "WatchViewQXSD9.ChangeCasioMenuMode({0})", aWatchMode );

            mCurrentWatchDisplayMode = aWatchMode;
            // Shows only the new sub-mode's views at full opacity and hides the rest. Any partial
            // fade left by FadeWatchMode ends here.
            ChangePartsVisibleProperty( aWatchMode );

            // Default acts as the "no pair yet" marker. Any later fade between two real modes
            // differs from it, so FadeWatchMode rebuilds its view sets.
            mWatchModeFrom = WatchMode.Default;
            mWatchModeTo = WatchMode.Default;
            mImageFrom?.Clear();
            mImageFrom = null;
            mImageTo?.Clear();
            mImageTo = null;

            // Resets the digit caches for the new mode, so the next Update redraws every digit
            // even when the shared part already holds the same index.
            InitDigitArrayIndex( aWatchMode );
        }

        // カシオメニューの表示モードをフェード
        override internal void FadeDordarioMenuMode( WatchMode aWatchMode, double aProgress )
        {
            // Hands are copied before fading, so the incoming mode's hands start at the angle of
            // the outgoing ones rather than their own last angle.
            CopyHandsRotationWOFunction( mCurrentWatchDisplayMode, aWatchMode );
            FadeWatchMode( mCurrentWatchDisplayMode, aWatchMode, aProgress );
        }

        /// <summary>
        /// Cross-fades two display modes at a progress from 0 to 1. The view sets are rebuilt only
        /// when the mode pair changes, so repeated calls during one fade only reassign opacities.
        /// Views present in both sets are never touched.
        /// </summary>
        private void FadeWatchMode( WatchMode aDisplayModeFrom, WatchMode aDisplayModeTo, double aProgress )
        {
            // A new pair discards the old sets. Calls during the same fade reuse them.
            if (mWatchModeFrom!=aDisplayModeFrom || mWatchModeTo!=aDisplayModeTo)
            {
                // フェード元のビューを収集
                mWatchModeFrom = aDisplayModeFrom;
                mImageFrom = new Dictionary<int, View>();
                List<PartAndView> aPartAndViewsFrom;
                // When fading out of DordarioMenu itself, the from set stays empty, so nothing
                // fades out and every target view fades in.
                if (aDisplayModeFrom!=WatchMode.DordarioMenu && mModeChangeListMap.TryGetValue( aDisplayModeFrom, out aPartAndViewsFrom ))
                {
                    for (int aIndex=0; aIndex<aPartAndViewsFrom.Count; aIndex++)
                    {
                        PartAndView aPAndV = aPartAndViewsFrom[aIndex];
                        // Keys are the views' hash codes. Dictionary.Add throws when two views of
                        // one mode share a key.
                        mImageFrom.Add( aPAndV.View.GetHashCode(), aPAndV.View );
                    }
                }

                // フェード先のビューを収集
                mWatchModeTo = aDisplayModeTo;
                mImageTo = new Dictionary<int, View>();
                List<PartAndView> aPartAndViewsTo;
                if (mModeChangeListMap.TryGetValue( aDisplayModeTo, out aPartAndViewsTo ))
                {
                    for (int aIndex=0; aIndex<aPartAndViewsTo.Count; aIndex++)
                    {
                        PartAndView aPAndV = aPartAndViewsTo[aIndex];
                        int aKey = aPAndV.View.GetHashCode();
                        mImageTo.Add( aKey, aPAndV.View );
                        // Only views that are new to the screen are made visible here. Their
                        // opacity is set in the loop below, so at progress 0 they appear at
                        // opacity 0.
                        if (!mImageFrom.ContainsKey( aKey ))
                        {
                            aPAndV.View.IsVisible = true;
                        }
                    }
                }
            }

            // Skips the opacity pass when the sets have not been built, for example right after
            // ChangeDordarioMenuMode when the pair has not changed since.
            if (mImageFrom!=null && mImageTo!=null)
            {
                // Ceiling opacity comes from mMaxOpacities. Its five sub-modes map to 1, and any
                // mode not listed gets 0 from GetValueOrDefault, so its views stay invisible
                // through the fade.
                double aMaxOpacityFrom = mMaxOpacities.GetValueOrDefault( aDisplayModeFrom );
                foreach (KeyValuePair<int, View> aKV in mImageFrom)
                {
                    if (!mImageTo.ContainsKey( aKV.Key ))
                    {
                        // Outgoing views fall linearly. At progress 0.25 with ceiling 1, they are
                        // set to 0.75.
                        aKV.Value.Opacity = aMaxOpacityFrom * (1 - aProgress);
                    }
                }

                double aMaxOpacityTo = mMaxOpacities.GetValueOrDefault( aDisplayModeTo );
                foreach (KeyValuePair<int, View> aKV in mImageTo)
                {
                    if (!mImageFrom.ContainsKey( aKV.Key ))
                    {
                        // Incoming views rise linearly. At progress 0.25 with ceiling 1, they are
                        // set to 0.25.
                        aKV.Value.Opacity = aMaxOpacityTo * aProgress;
                    }
                }
            }
        }

        // 針調整の表示モード切替
        override internal void ChangeAdjustHandMode( WatchMode aWatchMode )
        {
            // Ignored unless this view was built for AdjustHand.
            if (mCurrentWatchMode!=WatchMode.AdjustHand)
            {
                return;
            }
            Log.Debug( "", "WatchViewQXSD9.ChangeAdjustHandMode({0})", aWatchMode );

            mCurrentWatchDisplayMode = aWatchMode;
            Dictionary<HandType, DordarioImage> aHandMap = GetHandMap( mCurrentWatchDisplayMode );
            // The hands are set from a HandAngles built for home time rather than from the clock,
            // then the mode's views are shown.
            HandAngles aHandAngles = new HandAngles( HandAngles.HWType.HomeTime );
            AdjustHandAnglesHomeTime( aHandMap, aHandAngles );
            // Uses the variant that keeps opacity, so views built from the half-opacity parts are
            // not forced back to full opacity.
            ChangePartsVisiblePropertyWOOpacity( mCurrentWatchDisplayMode );
            InitDigitArrayIndex( aWatchMode );
        }

        // ガイドカテゴリの表示モード切替
        override internal void ChangeGuideCategory( WatchMode aWatchMode )
        {
            // Ignored unless this view was built for GuideCategory. Only visibility changes,
            // without a digit cache reset.
            if (mCurrentWatchMode!=WatchMode.GuideCategory)
            {
                return;
            }
            Log.Debug( "", "WatchViewQXSD9.ChangeGuideCategory({0})", aWatchMode );

            mCurrentWatchDisplayMode = aWatchMode;
            ChangePartsVisibleProperty( mCurrentWatchDisplayMode );
        }

        // プロパティの初期化（表示中の状態）
        override protected void InitWatch( WatchMode aWatchMode )
        {
            // Only records the display mode. No views are created here.
            mCurrentWatchDisplayMode = aWatchMode;
        }
        
        // モード依存の時計表示を初期化
        override protected void InitWatch_forDordarioMenu()
        {
            // カシオメニュー遷移変化用辞書
            mModeChangeListMap = new Dictionary<WatchMode, List<PartAndView>>();
            
            //------------------------------------
            // ベースレイヤー
            CreateParts( WatchMode.DordarioMenu, mFace_MojibanLayer );

            //------------------------------------
            // アナログ部
            CreatePartsAndSetModChgLst( WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_TokijiLayer );
            // The dial was created through CreateParts, so it is not in any mode list and stays
            // visible whichever sub-mode is shown. The markers and everything below are created
            // once per sub-mode, giving each sub-mode its own views to show, hide and fade.
            CreatePartsAndSetModChgLst( WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_TokijiLayer );
            CreatePartsAndSetModChgLst( WatchMode.DordarioMenu_MissionStamp, mFace_TokijiLayer );
            CreatePartsAndSetModChgLst( WatchMode.DordarioMenu_WorldTimeTop, mFace_TokijiLayer );
            CreatePartsAndSetModChgLst( WatchMode.DordarioMenu_Utility, mFace_TokijiLayer );
            
            //------------------------------------
            // デジタル部
            {
                // Only the world-time sub-mode has an LCD background entry. The other modes get no
                // image from this call.
                CreatePartsAndSetModChgLst( WatchMode.DordarioMenu_WorldTimeTop, mFace_LCD_Base );
                // Each call builds a separate set of LCD views for one sub-mode and registers them
                // in its digit and DST maps. The part objects are shared, so the AltIndex caches
                // are shared too.
                CreatePartsFromListAndSetModChgLst( WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_LCD_Digital );
                CreatePartsFromListAndSetModChgLst( WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_LCD_Digital );
                CreatePartsFromListAndSetModChgLst( WatchMode.DordarioMenu_MissionStamp, mFace_LCD_Digital );
                CreatePartsFromListAndSetModChgLst( WatchMode.DordarioMenu_WorldTimeTop, mFace_LCD_Digital );
                CreatePartsFromListAndSetModChgLst( WatchMode.DordarioMenu_Utility, mFace_LCD_Digital );
            }
            
            //------------------------------------
            // 針
            {
                // Each call returns a new image, so every sub-mode has its own three hands.
                // GetParts may return no part, in which case the call returns null.
                DordarioImage aHandHour12_gp_pre = CreatePartsAndSetModChgLst( WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeHour12 );
                DordarioImage aHandHour12_gp_post = CreatePartsAndSetModChgLst( WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeHour12 );
                DordarioImage aHandHour12_ms = CreatePartsAndSetModChgLst( WatchMode.DordarioMenu_MissionStamp, mHand_HomeTimeHour12 );
                DordarioImage aHandHour12_wt = CreatePartsAndSetModChgLst( WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeHour12 );
                DordarioImage aHandHour12_u = CreatePartsAndSetModChgLst( WatchMode.DordarioMenu_Utility, mHand_HomeTimeHour12 );

                DordarioImage aHandMin_gp_pre = CreatePartsAndSetModChgLst( WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeMinute );
                DordarioImage aHandMin_gp_post = CreatePartsAndSetModChgLst( WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeMinute );
                DordarioImage aHandMin_ms = CreatePartsAndSetModChgLst( WatchMode.DordarioMenu_MissionStamp, mHand_HomeTimeMinute );
                DordarioImage aHandMin_wt = CreatePartsAndSetModChgLst( WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeMinute );
                DordarioImage aHandMin_u = CreatePartsAndSetModChgLst( WatchMode.DordarioMenu_Utility, mHand_HomeTimeMinute );

                DordarioImage aHandSec_gp_pre = CreatePartsAndSetModChgLst( WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeSecond );
                DordarioImage aHandSec_gp_post = CreatePartsAndSetModChgLst( WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeSecond );
                DordarioImage aHandSec_ms = CreatePartsAndSetModChgLst( WatchMode.DordarioMenu_MissionStamp, mHand_HomeTimeSecond );
                DordarioImage aHandSec_wt = CreatePartsAndSetModChgLst( WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeSecond );
                DordarioImage aHandSec_u = CreatePartsAndSetModChgLst( WatchMode.DordarioMenu_Utility, mHand_HomeTimeSecond );

                // Registers each sub-mode's hands under their hand types. GetHandMap then lets
                // Update, AdjustHand and the rotation copy find the hands of the mode being drawn.
                Dictionary<HandType, DordarioImage> aHandsMap_gp_pre = new Dictionary<HandType, DordarioImage>(){ { HandType.HomeTimeHour12, aHandHour12_gp_pre }, { HandType.HomeTimeMinute, aHandMin_gp_pre }, { HandType.HomeTimeSecond, aHandSec_gp_pre } };
                mModeChangeHandSetMap.Add( WatchMode.DordarioMenu_GuideTop_Preconnect, aHandsMap_gp_pre );
                
                Dictionary<HandType, DordarioImage> aHandsMap_gp_post = new Dictionary<HandType, DordarioImage>(){ { HandType.HomeTimeHour12, aHandHour12_gp_post }, { HandType.HomeTimeMinute, aHandMin_gp_post }, { HandType.HomeTimeSecond, aHandSec_gp_post } };
                mModeChangeHandSetMap.Add( WatchMode.DordarioMenu_GuideTop_Postconnect, aHandsMap_gp_post );
                
                Dictionary<HandType, DordarioImage> aHandsMap_wt = new Dictionary<HandType, DordarioImage>(){ { HandType.HomeTimeHour12, aHandHour12_wt }, { HandType.HomeTimeMinute, aHandMin_wt }, { HandType.HomeTimeSecond, aHandSec_wt } };
                mModeChangeHandSetMap.Add( WatchMode.DordarioMenu_WorldTimeTop, aHandsMap_wt );
                
                Dictionary<HandType, DordarioImage> aHandsMap_ms = new Dictionary<HandType, DordarioImage>(){ { HandType.HomeTimeHour12, aHandHour12_ms }, { HandType.HomeTimeMinute, aHandMin_ms }, { HandType.HomeTimeSecond, aHandSec_ms } };
                mModeChangeHandSetMap.Add( WatchMode.DordarioMenu_MissionStamp, aHandsMap_ms );

                Dictionary<HandType, DordarioImage> aHandsMap_u = new Dictionary<HandType, DordarioImage>(){ { HandType.HomeTimeHour12, aHandHour12_u }, { HandType.HomeTimeMinute, aHandMin_u }, { HandType.HomeTimeSecond, aHandSec_u } };
                mModeChangeHandSetMap.Add( WatchMode.DordarioMenu_Utility, aHandsMap_u );
            }

            //------------------------------------
            // 背景エフェクト
            CreatePartsAndSetModChgLst( WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_EffectLayer );
            // Only modes with an entry in mFace_EffectLayer get an effect view. InitWatchParts
            // adds one only for GuideTop_Preconnect.
            CreatePartsAndSetModChgLst( WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_EffectLayer );
            CreatePartsAndSetModChgLst( WatchMode.DordarioMenu_MissionStamp, mFace_EffectLayer );
            CreatePartsAndSetModChgLst( WatchMode.DordarioMenu_WorldTimeTop, mFace_EffectLayer );
            CreatePartsAndSetModChgLst( WatchMode.DordarioMenu_Utility, mFace_EffectLayer );

            // ボディボタン設定
            CreatePartsFromListAndSetModChgLst( WatchMode.DordarioMenu_GuideTop_Preconnect, mBody_Buttons );
            CreatePartsFromListAndSetModChgLst( WatchMode.DordarioMenu_GuideTop_Postconnect, mBody_Buttons );
            CreatePartsFromListAndSetModChgLst( WatchMode.DordarioMenu_MissionStamp, mBody_Buttons );
            CreatePartsFromListAndSetModChgLst( WatchMode.DordarioMenu_WorldTimeTop, mBody_Buttons );
            // Buttons are the last views created. Afterwards every DST part is switched to index 0
            // of its table, its blank image, until a city sets the DST flag.
            CreatePartsFromListAndSetModChgLst( WatchMode.DordarioMenu_Utility, mBody_Buttons );

            // DSTマップを初期化（非表示状態）
            ChangeAlternativeImage( mDSTImageMap, false );
            
        }

        /// <summary>
        /// Builds the hand-adjustment screen. The half-opacity dial is created once through
        /// CreateParts, and each of the three adjustment sub-modes gets its own markers and hands,
        /// shown by ChangeAdjustHandMode.
        /// </summary>
        override protected void InitWatch_forAdjustHand()
        {
            // カシオメニュー遷移用辞書
            mModeChangeListMap = new Dictionary<WatchMode, List<PartAndView>>();
            
            //------------------------------------
            // 背面レベル
            CreateParts( WatchMode.AdjustHand, mFace_MojibanLayer );
            // Markers exist only for the three sub-modes given entries in InitWatchParts. The
            // select mode uses the half-opacity marker image, and the execute modes use the white
            // one.
            CreatePartsAndSetModChgLst( WatchMode.AdjustHand_Select, mFace_TokijiLayer );
            CreatePartsAndSetModChgLst( WatchMode.AdjustHand_Execute_Hand1_2, mFace_TokijiLayer );
            CreatePartsAndSetModChgLst( WatchMode.AdjustHand_Execute_Hand3, mFace_TokijiLayer );
            
            //------------------------------------
            // 時針分針秒針
            DordarioImage aHandHour12_sel = CreatePartsAndSetModChgLst( WatchMode.AdjustHand_Select, mHand_HomeTimeHour12 );
            // As in the menu build, each sub-mode gets separate hand images, and the dimmed
            // variants are chosen per mode by InitWatchParts.
            DordarioImage aHandHour12_hd12 = CreatePartsAndSetModChgLst( WatchMode.AdjustHand_Execute_Hand1_2, mHand_HomeTimeHour12 );
            DordarioImage aHandHour12_hd3 = CreatePartsAndSetModChgLst( WatchMode.AdjustHand_Execute_Hand3, mHand_HomeTimeHour12 );
        
            DordarioImage aHandMin_sel = CreatePartsAndSetModChgLst( WatchMode.AdjustHand_Select, mHand_HomeTimeMinute );
            DordarioImage aHandMin_hd12 = CreatePartsAndSetModChgLst( WatchMode.AdjustHand_Execute_Hand1_2, mHand_HomeTimeMinute );
            DordarioImage aHandMin_hd3 = CreatePartsAndSetModChgLst( WatchMode.AdjustHand_Execute_Hand3, mHand_HomeTimeMinute );

            DordarioImage aHandSec_sel = CreatePartsAndSetModChgLst( WatchMode.AdjustHand_Select, mHand_HomeTimeSecond );
            DordarioImage aHandSec_hd12 = CreatePartsAndSetModChgLst( WatchMode.AdjustHand_Execute_Hand1_2, mHand_HomeTimeSecond );
            DordarioImage aHandSec_hd3 = CreatePartsAndSetModChgLst( WatchMode.AdjustHand_Execute_Hand3, mHand_HomeTimeSecond );

            // These maps must be registered before ChangeAdjustHandMode is called, because it
            // reads the display mode's hand map to set the angles.
            Dictionary<HandType, DordarioImage> aHandsMap_sel = new Dictionary<HandType, DordarioImage>(){ { HandType.HomeTimeHour12, aHandHour12_sel }, { HandType.HomeTimeMinute, aHandMin_sel }, { HandType.HomeTimeSecond, aHandSec_sel } };
            mModeChangeHandSetMap.Add( WatchMode.AdjustHand_Select, aHandsMap_sel );
            
            Dictionary<HandType, DordarioImage> aHandsMap_hd12 = new Dictionary<HandType, DordarioImage>(){ { HandType.HomeTimeHour12, aHandHour12_hd12 }, { HandType.HomeTimeMinute, aHandMin_hd12 }, { HandType.HomeTimeSecond, aHandSec_hd12 } };
            mModeChangeHandSetMap.Add( WatchMode.AdjustHand_Execute_Hand1_2, aHandsMap_hd12 );
            
            Dictionary<HandType, DordarioImage> aHandsMap_hd3 = new Dictionary<HandType, DordarioImage>(){ { HandType.HomeTimeHour12, aHandHour12_hd3 }, { HandType.HomeTimeMinute, aHandMin_hd3 }, { HandType.HomeTimeSecond, aHandSec_hd3 } };
            mModeChangeHandSetMap.Add( WatchMode.AdjustHand_Execute_Hand3, aHandsMap_hd3 );
        }

        // Bluetooth待ち画面専用
        private void InitWatch_forBlutoothOn()
        {
            // Sets the display mode first, so Update finds this screen's hand map and digit array.
            mCurrentWatchDisplayMode = WatchMode.BtOnGuidance;
            
            // ベースレイヤー
            CreateParts( WatchMode.BtOnGuidance, mFace_MojibanLayer );

            // アナログ部
            CreateParts( WatchMode.BtOnGuidance, mFace_TokijiLayer );
            
            // デジタル部
            CreatePartsFromList( WatchMode.BtOnGuidance, mFace_LCD_Digital );
            // Everything here uses CreateParts, so nothing is registered in a mode list.
            // mModeChangeListMap is not created on this path, and the views stay as they were
            // built.
            DordarioImage aHandHour12_gp_pre = CreateParts( WatchMode.BtOnGuidance, mHand_HomeTimeHour12 );
            DordarioImage aHandMin_gp_pre = CreateParts( WatchMode.BtOnGuidance, mHand_HomeTimeMinute );
            DordarioImage aHandSec_gp_pre = CreateParts( WatchMode.BtOnGuidance, mHand_HomeTimeSecond );

            // 背景エフェクト
            CreateParts( WatchMode.BtOnGuidance, mFace_EffectLayer );

            Dictionary<HandType, DordarioImage> aHandsMap_gp_pre = new Dictionary<HandType, DordarioImage>(){ { HandType.HomeTimeHour12, aHandHour12_gp_pre }, { HandType.HomeTimeMinute, aHandMin_gp_pre }, { HandType.HomeTimeSecond, aHandSec_gp_pre } };
            // One hand map under BtOnGuidance lets Update move these hands.
            mModeChangeHandSetMap.Add( WatchMode.BtOnGuidance, aHandsMap_gp_pre );
            
            // Clears the cached indexes, so the first Update draws every digit of this screen.
            InitDigitArrayIndex( WatchMode.BtOnGuidance );
        }

        //★針の位置
        private void AdJustHandsHomeTime( WatchMode aWatchMode, DateTime aDateTime )
        {
            // Gets the hand angles from HandAngles for the given time and applies them to the
            // mode's three hands. A mode with no hand map is left alone.
            Dictionary<HandType, DordarioImage> aHandMap = GetHandMap( aWatchMode );
            if (aHandMap != null)
            {
                HandAngles aHandAngles = new HandAngles( aDateTime );
                ChangeImageAngle( aHandMap, HandType.HomeTimeHour12, aHandAngles.Hour12Angle );
                ChangeImageAngle( aHandMap, HandType.HomeTimeMinute, aHandAngles.MinuteAngle );
                ChangeImageAngle( aHandMap, HandType.HomeTimeSecond, aHandAngles.SecondAngle );
            }
        }

        //-----------------------------------------------------------------------------
        //【仮想画面】パーツの表示状態を変更する。
        //-----------------------------------------------------------------------------
        override protected void ChangePartsVisibleProperty( WatchMode aWatchMode )
        {
            // Shows the views of one mode and hides all the others. Each visible view is forced to
            // opacity 1, which also ends any partial fade. Views not in any mode list are not
            // touched.
            List<WatchMode> aWatchModes = new List<WatchMode>( mModeChangeListMap.Keys );
            for (int aIndex=0; aIndex<aWatchModes.Count; aIndex++)
            {
                WatchMode aMode = aWatchModes[aIndex];
                List<PartAndView> aPartAndViews;
                if (mModeChangeListMap.TryGetValue( aMode, out aPartAndViews ))
                {
                    foreach (PartAndView aPAndV in aPartAndViews)
                    {
                        aPAndV.View.IsVisible = (aMode==aWatchMode);
                        if (aMode==aWatchMode)
                        {
                            aPAndV.View.Opacity = 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same show and hide as ChangePartsVisibleProperty, but opacity is left as it is. Partly
        /// faded or half-opacity views keep their value.
        /// </summary>
        override protected void ChangePartsVisiblePropertyWOOpacity( WatchMode aWatchMode )
        {
            List<WatchMode> aWatchModes = new List<WatchMode>( mModeChangeListMap.Keys );
            for (int aIndex=0; aIndex<aWatchModes.Count; aIndex++)
            {
                WatchMode aMode = aWatchModes[aIndex];
                List<PartAndView> aPartAndViews;
                if (mModeChangeListMap.TryGetValue( aMode, out aPartAndViews ))
                {
                    foreach (PartAndView aPAndV in aPartAndViews)
                    {
                        aPAndV.View.IsVisible = (aMode==aWatchMode);
                    }
                }
            }
        }

        // 針回転数コピー
        private void CopyHandsRotationWOFunction( WatchMode aModeFrom, WatchMode aModeTo )
        {
            // マップの取得
            if (aModeFrom==aModeTo)
            {
                // Same mode: the images are the same, so there is nothing to copy.
                return;
            }

            Dictionary<HandType, DordarioImage> aHandMapFrom = GetHandMap( aModeFrom );
            Dictionary<HandType, DordarioImage> aHandMapTo = GetHandMap( aModeTo );
            // Either mode may have no hands, for example DordarioMenu itself, and then nothing is
            // copied.
            if (aHandMapFrom==null || aHandMapTo==null)
            {
                return;
            }

            // 針の角度情報を取得
            foreach (HandType aHandType in mHandTypes4Copy)
            {
                DordarioImage aHandFrom = aHandMapFrom.GetValueOrDefault( aHandType );
                DordarioImage aHandTo = aHandMapTo.GetValueOrDefault( aHandType );
                // Copies Rotation only when both modes have this hand and they are different
                // images.
                if (aHandFrom!=null && aHandTo!=null && (!aHandFrom.Equals( aHandTo )))
                {
                    // 回転の設定
                    aHandTo.Rotation = aHandFrom.Rotation;
                }
            }
        }

        /// <summary>
        /// Sets AltIndex to -1 on every part in the mode's digit array, so the next
        /// ChangeAlternativeImage applies its image even when the index matches. Empty slots are
        /// skipped, and a mode with no array is ignored.
        /// </summary>
        private void InitDigitArrayIndex( WatchMode aWatchMode )
        {
            PartAndView[] aDigitParts;
            if (mModeChangeDigitArrayMap.TryGetValue( aWatchMode, out aDigitParts ))
            {
                foreach (PartAndView aView in aDigitParts)
                {
                    if (aView!=null)
                    {
                        aView.Part.AltIndex = -1;
                    }
                }
            }
        }

        //-----------------------------------------------------------------------------
        // 各パーツの状態を更新
        //-----------------------------------------------------------------------------
        private void ChangeDigitArrayImage( WatchMode aWatchMode, DateTime aHomeTime, DateTime aWorldTim )
        {
            // Fills a 12-slot index array from the formatted time or date, then applies it to the
            // mode's digit parts. The world-time sub-mode fills slots 0-6, and every other mode
            // fills 0 and 7-11.
            string[] aDayNames = CultureInfo.InvariantCulture.DateTimeFormat.AbbreviatedDayNames;
            // Unfilled slots stay 0. This is harmless only where the mode's digit array has no
            // part in that slot; otherwise slot 0 selects the first image of that part's table.
            int[] aPartIndexes = new int[12];
            switch (aWatchMode)
            {
            case WatchMode.DordarioMenu_WorldTimeTop : // ワールドタイム表示
                string aWorldTime = null;
                if (Is24HourClock)
                {
                    // In a custom format "t" writes the first letter of the AM/PM designator. For
                    // 14:05:09 the string is "P 14 05 09", with digits at 2-3, 5-6 and 8-9. Slot 0
                    // is forced to 0 so the 24-hour display never shows the p mark.
                    aWorldTime = aWorldTim.ToString( "t HH mm ss", CultureInfo.InvariantCulture );
                    aPartIndexes[0] = 0;
                }
                else
                {
                    // For 14:05:09 the string is "P 02 05 09". "AP".IndexOf('P') gives 1, the p
                    // mark, and the hour tens '0' gives index 0, which the suppressing table draws
                    // as blank.
                    aWorldTime = aWorldTim.ToString( "t hh mm ss", CultureInfo.InvariantCulture );
                    aPartIndexes[0] = "AP".IndexOf( aWorldTime[0] );
                }
                // Each digit character becomes its own value through its position in "0123456789",
                // which is then used as an index into the part's table.
                aPartIndexes[1] = "0123456789".IndexOf( aWorldTime[2] );
                aPartIndexes[2] = "0123456789".IndexOf( aWorldTime[3] );
                aPartIndexes[3] = "0123456789".IndexOf( aWorldTime[5] );
                aPartIndexes[4] = "0123456789".IndexOf( aWorldTime[6] );
                aPartIndexes[5] = "0123456789".IndexOf( aWorldTime[8] );
                aPartIndexes[6] = "0123456789".IndexOf( aWorldTime[9] );
                break;

            default:  // ホーム都市の日付表示
                {
                    // For 7 March, a Sunday, the string is "A 03 07 Sun" or "P 03 07 Sun". The
                    // month digits are at 2-3, the day at 5-6 and the day name from 8. The leading
                    // "t" only keeps the same layout and is not read.
                    string aHomeCityDate = aHomeTime.ToString( "t MM dd ddd", CultureInfo.InvariantCulture );
                    aPartIndexes[0] = 0;
                    aPartIndexes[7] = "0123456789".IndexOf( aHomeCityDate[2] );
                    aPartIndexes[8] = "0123456789".IndexOf( aHomeCityDate[3] );
                    aPartIndexes[9] = "0123456789".IndexOf( aHomeCityDate[5] );
                    aPartIndexes[10] = "0123456789".IndexOf( aHomeCityDate[6] );
                    // "Sun" is at index 0 of the invariant abbreviations, which lines up with the
                    // WeekDays tables.
                    aPartIndexes[11] = Array.IndexOf( aDayNames, aHomeCityDate.Substring(8) );
                }
                break;
            }

            PartAndView[] aDigitParts;
            // A mode with no digit parts gets no update.
            if (mModeChangeDigitArrayMap.TryGetValue( aWatchMode, out aDigitParts ))
            {
                ChangeAlternativeImage( aDigitParts, aPartIndexes );
            }
        }

        /// <summary>
        /// Sets one two-digit group, or the AM/PM or weekday slot, of the given mode. The value is
        /// first split into two digit indexes.
        /// </summary>
        private void ChangeDigitalPartImage( WatchMode aWatchMode, DigitalPart aPart, int aValue )
        {
            // 7 becomes "07", giving indexes 0 and 7. A value above 99 keeps only its first two
            // digits, and a negative value turns '-' into -1, which selects the part's ResId.
            string aValueString = aValue.ToString("00");
            int[] aPartIndexes = new int[2];
            aPartIndexes[0] = "0123456789".IndexOf( aValueString[0] );
            aPartIndexes[1] = "0123456789".IndexOf( aValueString[1] );

            PartAndView[] aDigitParts;
            if (mModeChangeDigitArrayMap.TryGetValue( aWatchMode, out aDigitParts ))
            {
                PartAndView[] aTargetDigitParts = new PartAndView[2];
                switch (aPart)
                {
                // AM/PM and weekday use one slot each, so the value itself is the index and the
                // second target is null, which ChangeAlternativeImage skips.
                case DigitalPart.AmPm :
                    aPartIndexes[0] = aValue;
                    aPartIndexes[1] = 0;
                    aTargetDigitParts[0] = aDigitParts[0];
                    aTargetDigitParts[1] = null;
                    break;
                case DigitalPart.Hour :
                    aTargetDigitParts[0] = aDigitParts[1];
                    aTargetDigitParts[1] = aDigitParts[2];
                    break;
                case DigitalPart.Minute :
                    aTargetDigitParts[0] = aDigitParts[3];
                    aTargetDigitParts[1] = aDigitParts[4];
                    break;
                case DigitalPart.Second :
                    aTargetDigitParts[0] = aDigitParts[5];
                    aTargetDigitParts[1] = aDigitParts[6];
                    break;
                case DigitalPart.Month :
                    aTargetDigitParts[0] = aDigitParts[7];
                    aTargetDigitParts[1] = aDigitParts[8];
                    break;
                case DigitalPart.Day :
                    aTargetDigitParts[0] = aDigitParts[9];
                    aTargetDigitParts[1] = aDigitParts[10];
                    break;
                case DigitalPart.Week :
                    aPartIndexes[0] = aValue;
                    aPartIndexes[1] = 0;
                    aTargetDigitParts[0] = aDigitParts[11];
                    aTargetDigitParts[1] = null;
                    break;
                }
                // Slots the mode does not have are null in aDigitParts and are skipped by the
                // single-part overload.
                ChangeAlternativeImage( aTargetDigitParts, aPartIndexes );
            }
        }

        // DSTの状態
        // Dictionaryに登録された文字盤番目を切り替える
        private void ChangeAlternativeImage( Dictionary<WatchMode, PartAndView> aPartMap, bool aValue )
        {
            // Applies one DST flag to every mode's DST part. InitWatch_forDordarioMenu uses it to
            // start them all at the blank image.
            foreach (KeyValuePair<WatchMode, PartAndView> aKV in aPartMap)
            {
                ChangeAlternativeImage( aKV.Value, aValue );
            }
        }

        private void ChangeAlternativeImage( PartAndView[] aParts, int[] aIndexes )
        {
            // Stops at the shorter of the two arrays. Each pair goes through the cached
            // single-part overload.
            for (int aIndex=0; aIndex<aParts.Length && aIndex<aIndexes.Length; aIndex++)
            {
                ChangeAlternativeImage( aParts[aIndex], aIndexes[aIndex] );
            }
        }

        private void ChangeAlternativeImage( PartAndView aPart, bool aValue )
        {
            if (aPart!=null)
            {
                // false selects index 0 and true index 1, the two entries of a DST table.
                int aSwitch = aValue ? 1 : 0;
                ChangeAlternativeImage( aPart, aSwitch );
                // Resetting the cache right after the swap makes the next DST call reapply its
                // image. The DST part objects are shared between modes, so a cached index from one
                // mode's view must not block another's.
                aPart.Part.AltIndex = -1;
            }
        }

        /// <summary>
        /// Swaps a view's image to alternative aIndex, or to the part's ResId when aIndex is
        /// negative, and records the index. A null pair is ignored.
        /// </summary>
        private void ChangeAlternativeImage( PartAndView aPart, int aIndex )
        {
            if (aPart!=null)
            {
                WPartsQXSD9 aPartQXSD9 = aPart.Part;
                // Skipping an unchanged index avoids resetting Source on every tick. A new mode's
                // views need InitDigitArrayIndex first, because of this check.
                if (aPartQXSD9.AltIndex!=aIndex)
                {
                    PartsId aPartsId;
                    // A negative index, including the -1 that IndexOf returns for an unexpected
                    // character, falls back to the part's own ResId image.
                    if (aIndex<0)
                    {
                        aPartsId = aPartQXSD9.ResId;
                    }
                    else
                    {
                        // An index of AltImages.Length or more would throw here. Parts with no
                        // table would fail for any index of 0 or more.
                        aPartsId = aPartQXSD9.AltImages[aIndex];
                    }

                    string aImageName;
                    // The cache is updated only after a successful swap. When an id has no
                    // resource name or the view is not a DordarioImage, the next call tries again.
                    if (mPartsResources.TryGetValue( aPartsId, out aImageName ))
                    {
                        DordarioImage aImage = aPart.View as DordarioImage;
                        if (aImage!=null)
                        {
                            aImage.Source = aImageName;
                            aPartQXSD9.AltIndex = aIndex;
                        }
                    }
                }
            }
        }

        //★★画像生成
        // モード依存しないパーツ構成
        override protected DordarioImage CreateParts( WatchMode aWatchMode, Dictionary<WatchMode, wParts> aPartMap )
        {
            // Creates and attaches the view for the mode's part without adding it to a mode list.
            // It still registers digit and DST slots. It returns null when the mode has no part.
            DordarioImage aImage = null;
            WPartsQXSD9 aPart = GetParts( aWatchMode, aPartMap ) as WPartsQXSD9;
            if (aPart!=null)
            {
                aImage = CreatePartsImage( aPart );
                AddChildrenRelativeWatchBody( aPart, aImage );
                // Registered even though it is not in a mode list, so that LCD parts built here
                // can still be driven by Update.
                AppendModeChangeDigitList( aWatchMode, aPart, aImage );
            }
            return aImage;
        }

        // モード依存しないパーツ構成
        override protected void CreatePartsFromList( WatchMode aWatchMode, Dictionary<WatchMode, List<wParts>> aPartMap )
        {
            // List version of CreateParts. Each entry that is a WPartsQXSD9 gets its own view;
            // other entries are skipped.
            List<wParts> aPartList = GetPartsList( aWatchMode, aPartMap );
            if (aPartList!=null)
            {
                for (int aIndex=0; aIndex<aPartList.Count; aIndex++)
                {
                    WPartsQXSD9 aPart = aPartList[aIndex] as WPartsQXSD9;
                    if (aPart!=null)
                    {
                        DordarioImage aImage = CreatePartsImage( aPart );
                        AddChildrenRelativeWatchBody( aPart, aImage );
                        AppendModeChangeDigitList( aWatchMode, aPart, aImage );
                    }
                }
            }
        }

        // モード依存のパーツ構成
        override protected DordarioImage CreatePartsAndSetModChgLst( WatchMode aWatchMode, Dictionary<WatchMode, wParts> aPartMap )
        {
            // Same as CreateParts, and also records the view under aWatchMode so the Change and
            // Fade methods can show, hide or fade it. The returned image is what the hand maps are
            // built from.
            DordarioImage aImage = null;
            WPartsQXSD9 aPart = GetParts( aWatchMode, aPartMap ) as WPartsQXSD9;
            if (aPart!=null)
            {
                aImage = CreatePartsImage( aPart );
                AddChildrenRelativeWatchBody( aPart, aImage );
                // The mode-list entry is added before the digit or DST entry. Both refer to the
                // same view.
                AppendModeChangeImageList( aWatchMode, aPart, aImage );
                AppendModeChangeDigitList( aWatchMode, aPart, aImage );
            }
            return aImage;
        }

        /// <summary>
        /// List version of CreatePartsAndSetModChgLst. It is used for LCD digit lists and button
        /// lists, where one mode has several parts.
        /// </summary>
        override protected void CreatePartsFromListAndSetModChgLst( WatchMode aWatchMode, Dictionary<WatchMode, List<wParts>> aPartMap )
        {
            List<wParts> aPartList = GetPartsList( aWatchMode, aPartMap );
            if (aPartList!=null)
            {
                for (int aIndex=0; aIndex<aPartList.Count; aIndex++)
                {
                    WPartsQXSD9 aPart = aPartList[aIndex] as WPartsQXSD9;
                    if (aPart!=null)
                    {
                        DordarioImage aImage = CreatePartsImage( aPart );
                        AddChildrenRelativeWatchBody( aPart, aImage );
                        AppendModeChangeImageList( aWatchMode, aPart, aImage );
                        AppendModeChangeDigitList( aWatchMode, aPart, aImage );
                    }
                }
            }
        }

        // モード遷移管理にパーツを追加
        private void AppendModeChangeImageList( WatchMode aWatchMode, WPartsQXSD9 aPart, View aView )
        {
            // Creates a mode's list on its first part. Parts keep their creation order, which is
            // also the order in which they are shown or hidden.
            List<PartAndView> aPartAndViews;
            if (!mModeChangeListMap.TryGetValue( aWatchMode, out aPartAndViews ))
            {
                aPartAndViews = new List<PartAndView>();
                mModeChangeListMap.Add( aWatchMode, aPartAndViews );
            }

            PartAndView aAddPartAndView = new PartAndView( aPart, aView );
            aPartAndViews.Add( aAddPartAndView );
        }

        // モード遷移管理にデジタル桁パーツを追加
        private void AppendModeChangeDigitList( WatchMode aWatchMode, WPartsQXSD9 aPart, DordarioImage aImage )
        {
            // Each mode can hold only one DST part. A second one would make Dictionary.Add throw.
            if (aPart.IsDSTPart)
            {
                PartAndView aAddPartAndView = new PartAndView( aPart, aImage );
                mDSTImageMap.Add( aWatchMode, aAddPartAndView );
            }
            else if (aPart.IsDigitalDigit)
            {
                // Only parts with a slot are stored. The colon, hyphen and other fixed glyphs keep
                // DigitPos -1 and are never switched.
                if (aPart.DigitPos>=0)
                {
                    PartAndView[] aPartAndViews;
                    if (!mModeChangeDigitArrayMap.TryGetValue( aWatchMode, out aPartAndViews ))
                    {
                        // Twelve slots match DigitPos 0..11, and slots a mode never fills stay
                        // null.
                        aPartAndViews = new PartAndView[12];
                        mModeChangeDigitArrayMap.Add( aWatchMode, aPartAndViews );
                    }

                    PartAndView aAddPartAndView = new PartAndView( aPart, aImage );
                    // A later part with the same DigitPos in the same mode replaces the earlier
                    // one.
                    aPartAndViews[aPart.DigitPos] = aAddPartAndView;
                }
            }
        }

        /**
        * 時計モードを設定する（モード依存の設定定義）
        */
        // ＷＴ設定
        override protected void InitWatchParts( WatchMode aWatchMode )
        {
            // Adds the per-mode entries that the build methods read, on top of the Default entries
            // set in the field initializers. It is meant to run once per instance, because
            // Dictionary.Add throws on a key that is already present.
            switch (aWatchMode)
            {
            //--- カシオメニュー
            case WatchMode.DordarioMenu :
                //------時刻目盛
                mFace_TokijiLayer.Add( WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Face_Tokiji_White );
                // Sub-modes listed here use the white marker image. DordarioMenu_Utility gets no
                // entry of its own here.
                mFace_TokijiLayer.Add( WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Face_Tokiji_White );
                mFace_TokijiLayer.Add( WatchMode.DordarioMenu_MissionStamp, mParts_Face_Tokiji_White );
                mFace_TokijiLayer.Add( WatchMode.DordarioMenu_WorldTimeTop, mParts_Face_Tokiji_White );

                //------LCD
                //赤
                mFace_LCD_Base.Add( WatchMode.DordarioMenu_WorldTimeTop, mParts_Face_LCD_Red );

                // The world-time LCD shows the time in red: DST, p, two hour digits, colon, and
                // two digits each for minutes and seconds. Their DigitPos values 0-6 fill the
                // first seven slots that ChangeDigitArrayImage writes for this mode.
                List<wParts> aDigList1 = new List<wParts>(){
                    mParts_Face_DST_Red, mParts_Face_TimeP_Red, mParts_Face_TimeH1_Red, mParts_Face_TimeH0_Red,
                    mParts_Face_TimeColon_Red, mParts_Face_TimeM1_Red, mParts_Face_TimeM0_Red, mParts_Face_TimeS1_Red, mParts_Face_TimeS0_Red
                };
                // Keyed by DordarioMenu_WorldTimeTop, so this list and not the date list is the
                // one that mode's LCD is built from.
                mFace_LCD_Digital.Add( WatchMode.DordarioMenu_WorldTimeTop, aDigList1 );

                //★Ｈ.T.針設定
                mHand_HomeTimeHour12.Add( WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_HomeTimeHour12_White );
                // As with the markers, these sub-modes get the white hands. Utility is not listed.
                mHand_HomeTimeHour12.Add( WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_HomeTimeHour12_White );
                mHand_HomeTimeHour12.Add( WatchMode.DordarioMenu_MissionStamp, mParts_Hand_HomeTimeHour12_White );
                mHand_HomeTimeHour12.Add( WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_HomeTimeHour12_White );

                mHand_HomeTimeMinute.Add( WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_HomeTimeMinute_White );
                mHand_HomeTimeMinute.Add( WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_HomeTimeMinute_White );
                mHand_HomeTimeMinute.Add( WatchMode.DordarioMenu_MissionStamp, mParts_Hand_HomeTimeMinute_White );
                mHand_HomeTimeMinute.Add( WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_HomeTimeMinute_White );

                mHand_HomeTimeSecond.Add( WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_HomeTimeSecond_White );
                mHand_HomeTimeSecond.Add( WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_HomeTimeSecond_White );
                mHand_HomeTimeSecond.Add( WatchMode.DordarioMenu_MissionStamp, mParts_Hand_HomeTimeSecond_White );
                mHand_HomeTimeSecond.Add( WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_HomeTimeSecond_White );

                //★背景エフェクト設定
                // 赤文字(Ｒ)
                mFace_EffectLayer.Add( WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Face_GuideR_Red );

                //★ボディボタン設定
                // 左下ボタン
                mBody_Buttons.Add( WatchMode.DordarioMenu_MissionStamp, new List<wParts>(){mParts_Body_Button3} );
                break;

            //--- Bluetooth接続案内画面
            case WatchMode.BtOnGuidance:
                // The Bluetooth guidance screen reuses the white markers and hands and the red R
                // effect.
                mFace_TokijiLayer.Add( WatchMode.BtOnGuidance, mParts_Face_Tokiji_White );

                mHand_HomeTimeHour12.Add( WatchMode.BtOnGuidance, mParts_Hand_HomeTimeHour12_White );
                mHand_HomeTimeMinute.Add( WatchMode.BtOnGuidance, mParts_Hand_HomeTimeMinute_White );
                mHand_HomeTimeSecond.Add( WatchMode.BtOnGuidance, mParts_Hand_HomeTimeSecond_White );

                mFace_EffectLayer.Add( WatchMode.BtOnGuidance, mParts_Face_GuideR_Red );
                break;
            
            //--- 針調整画面
            case WatchMode.AdjustHand:
                // The half-opacity dial is keyed by AdjustHand itself, the mode
                // InitWatch_forAdjustHand passes to CreateParts.
                mFace_MojibanLayer.Add( WatchMode.AdjustHand, mParts_Face_Timepiece_Half );
                mFace_TokijiLayer.Add( WatchMode.AdjustHand_Select, mParts_Face_Tokiji_Half );
                mFace_TokijiLayer.Add( WatchMode.AdjustHand_Execute_Hand1_2, mParts_Face_Tokiji_White );
                mFace_TokijiLayer.Add( WatchMode.AdjustHand_Execute_Hand3, mParts_Face_Tokiji_White );

                mHand_HomeTimeHour12.Add( WatchMode.AdjustHand_Select, mParts_Hand_HomeTimeHour12_White );
                mHand_HomeTimeHour12.Add( WatchMode.AdjustHand_Execute_Hand1_2, mParts_Hand_HomeTimeHour12_White );
                mHand_HomeTimeHour12.Add( WatchMode.AdjustHand_Execute_Hand3, mParts_Hand_HomeTimeHour12_Half );

                mHand_HomeTimeMinute.Add( WatchMode.AdjustHand_Select, mParts_Hand_HomeTimeMinute_White );
                mHand_HomeTimeMinute.Add( WatchMode.AdjustHand_Execute_Hand1_2, mParts_Hand_HomeTimeMinute_White );
                mHand_HomeTimeMinute.Add( WatchMode.AdjustHand_Execute_Hand3, mParts_Hand_HomeTimeMinute_Half );

                mHand_HomeTimeSecond.Add( WatchMode.AdjustHand_Select, mParts_Hand_HomeTimeSecond_White );
                // Hand1_2 dims only the second hand, the reverse of Hand3, which dims hour and
                // minute.
                mHand_HomeTimeSecond.Add( WatchMode.AdjustHand_Execute_Hand1_2, mParts_Hand_HomeTimeSecond_Half );
                mHand_HomeTimeSecond.Add( WatchMode.AdjustHand_Execute_Hand3, mParts_Hand_HomeTimeSecond_White );
                break;
        
            //-------------------------------
            default:
                break;
            }
        }

        // ケース依存リソース
        override protected void InitWatchModelResources()
        {
            // 曜日 "月火水木金土日"
            mPartsResources.Add(PartsId.L31_w_sunday, "qx_sd9_face_su");
            // Maps each part id to the image resource name that ChangeAlternativeImage and view
            // creation assign as Source. Any id that a part or its AltImages uses needs an entry
            // here, or its image swap is skipped. Adding the same id twice would throw.
            mPartsResources.Add(PartsId.L31_w_monday, "qx_sd9_face_mo");
            mPartsResources.Add(PartsId.L31_w_tuesday, "qx_sd9_face_tu");
            mPartsResources.Add(PartsId.L31_w_wednesday, "qx_sd9_face_we");
            mPartsResources.Add(PartsId.L31_w_thursday, "qx_sd9_face_th");
            mPartsResources.Add(PartsId.L31_w_friday, "qx_sd9_face_fr");
            mPartsResources.Add(PartsId.L31_w_saturday, "qx_sd9_face_sa");
            
            mPartsResources.Add(PartsId.L31_w_sunday_red, "qx_sd9_face_su_red");
            mPartsResources.Add(PartsId.L31_w_monday_red, "qx_sd9_face_mo_red");
            mPartsResources.Add(PartsId.L31_w_tuesday_red, "qx_sd9_face_tu_red");
            mPartsResources.Add(PartsId.L31_w_wednesday_red, "qx_sd9_face_we_red");
            mPartsResources.Add(PartsId.L31_w_thursday_red, "qx_sd9_face_th_red");
            mPartsResources.Add(PartsId.L31_w_friday_red, "qx_sd9_face_fr_red");
            mPartsResources.Add(PartsId.L31_w_saturday_red, "qx_sd9_face_sa_red");

            // 数字0-9
            mPartsResources.Add(PartsId.L31_w_num_00, "qx_sd9_face_00");
            // Ten plain and ten red digit images. Their ids are the entries of the Digits tables,
            // indexed by the digit value.
            mPartsResources.Add(PartsId.L31_w_num_01, "qx_sd9_face_01");
            mPartsResources.Add(PartsId.L31_w_num_02, "qx_sd9_face_02");
            mPartsResources.Add(PartsId.L31_w_num_03, "qx_sd9_face_03");
            mPartsResources.Add(PartsId.L31_w_num_04, "qx_sd9_face_04");
            mPartsResources.Add(PartsId.L31_w_num_05, "qx_sd9_face_05");
            mPartsResources.Add(PartsId.L31_w_num_06, "qx_sd9_face_06");
            mPartsResources.Add(PartsId.L31_w_num_07, "qx_sd9_face_07");
            mPartsResources.Add(PartsId.L31_w_num_08, "qx_sd9_face_08");
            mPartsResources.Add(PartsId.L31_w_num_09, "qx_sd9_face_09");
            
            mPartsResources.Add(PartsId.L31_w_num_00_red, "qx_sd9_face_00_red");
            mPartsResources.Add(PartsId.L31_w_num_01_red, "qx_sd9_face_01_red");
            mPartsResources.Add(PartsId.L31_w_num_02_red, "qx_sd9_face_02_red");
            mPartsResources.Add(PartsId.L31_w_num_03_red, "qx_sd9_face_03_red");
            mPartsResources.Add(PartsId.L31_w_num_04_red, "qx_sd9_face_04_red");
            mPartsResources.Add(PartsId.L31_w_num_05_red, "qx_sd9_face_05_red");
            mPartsResources.Add(PartsId.L31_w_num_06_red, "qx_sd9_face_06_red");
            mPartsResources.Add(PartsId.L31_w_num_07_red, "qx_sd9_face_07_red");
            mPartsResources.Add(PartsId.L31_w_num_08_red, "qx_sd9_face_08_red");
            mPartsResources.Add(PartsId.L31_w_num_09_red, "qx_sd9_face_09_red");

            // コロン
            mPartsResources.Add(PartsId.L31_w_num_colon, "qx_sd9_face_colon");
            mPartsResources.Add(PartsId.L31_w_num_colon_red, "qx_sd9_face_colon_red");

            // AM,PM 記号
            mPartsResources.Add(PartsId.L31_w_num_p, "qx_sd9_face_p");
            mPartsResources.Add(PartsId.L31_w_num_p_red, "qx_sd9_face_p_red");

            // ハイフン
            mPartsResources.Add(PartsId.L31_w_num_dot, "qx_sd9_face_dot");
            mPartsResources.Add(PartsId.L31_w_num_dot_red, "qx_sd9_face_dot_red");

            // DST
            mPartsResources.Add(PartsId.L31_w_lcd_dst, "qx_sd9_face_dst");
            mPartsResources.Add(PartsId.L31_w_lcd_dst_red, "qx_sd9_face_dst_red");

            // LCD背景
            mPartsResources.Add(PartsId.L30_w_lcd_base_red, "qx_sd9_watch_base_lcd_red");

            // ボタン案内背景
            mPartsResources.Add(PartsId.L28_w_guide_btns1, "qx_sd9_watch_guide_btns1");
            mPartsResources.Add(PartsId.L27_w_guide_btns2, "qx_sd9_watch_guide_btns2");
            mPartsResources.Add(PartsId.L26_w_guide_btns3, "qx_sd9_watch_guide_btns3");
            mPartsResources.Add(PartsId.L25_w_guide_btns4, "qx_sd9_watch_guide_btns4");
            mPartsResources.Add(PartsId.L25_w_guide_btns5, "qx_sd9_watch_guide_btns5");
            // This entry is registered with the other button overlays although no part defined
            // above refers to it.
            mPartsResources.Add(PartsId.L25_w_guide_btnsr, "qx_sd9_watch_guide_btnsr");
            
            // 背景エフェクト背景
            mPartsResources.Add(PartsId.L21_w_guide_connect_r, "qx_sd9_watch_r_red");
            mPartsResources.Add(PartsId.L21_w_guide_connect_c, "qx_sd9_watch_c_red");
            
            // 針 変更/グレー
            mPartsResources.Add(PartsId.L20_w_hand_main_s, "qx_sd9_watch_hand_main_s");
            mPartsResources.Add(PartsId.L20_w_hand_main_s_white, "qx_sd9_watch_hand_main_s_white");
            
            mPartsResources.Add(PartsId.L19_w_hand_main_m, "qx_sd9_watch_hand_main_m");
            mPartsResources.Add(PartsId.L19_w_hand_main_m_white, "qx_sd9_watch_hand_main_m_white");
            
            mPartsResources.Add(PartsId.L18_w_hand_main_h, "qx_sd9_watch_hand_main_h");
            mPartsResources.Add(PartsId.L18_w_hand_main_h_white, "qx_sd9_watch_hand_main_h_white");

            // 目盛 変更/グレー
            mPartsResources.Add(PartsId.L17_w_tokiji, "qx_sd9_watch_tokiji");
            mPartsResources.Add(PartsId.L17_w_tokiji_white, "qx_sd9_watch_tokiji_white");

            // 文字盤
            mPartsResources.Add(PartsId.L6_w_mojiban, "qx_sd9_watch_mojiban");

            // ベースレイヤー
            mPartsResources.Add(PartsId.L2_w_base, "qx_sd9_watch_base");
            
            // ボディー
            mPartsResources.Add(PartsId.L1_w_bg, "qx_sd9_watch_bg");

            // ガイド用ベースレイヤー
            mPartsResources.Add(PartsId.L1_w_guide_base, "qx_sd9_guide_watch_base");

            // ブランク
            mPartsResources.Add(PartsId.L0_w_blank, "");
        }
    }
}
