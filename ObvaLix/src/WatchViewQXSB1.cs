/*
 * Draws one watch model as a stack of image parts and turns its hands for live home and world
 * time, battery level and weekday, and for several guide and hand-adjust screens that use constant
 * angles. Static part definitions give each image its resource id, size, offset from the dial
 * centre and opacity. Per-instance dictionaries keyed by WatchMode choose which definition each
 * layer uses, with a Default entry as fallback. The constructor loads resource names, fills those
 * dictionaries for the requested screen through InitWatchParts, then builds images back to front
 * and registers one hand map per display mode. Updates and the Change methods then set angles in
 * the map of the current display mode and switch which part set is visible.
 */
using System;
using System.Collections.Generic;
using BraroVex;
using DORDARIO_Lib;
using SyvoVik;

namespace ObvaLix
{
    /// <summary>
    /// Model-specific view on top of WatchView. It supplies the body and flash sizes, the hand type
    /// lists, part geometry, resource names, and the per-screen rules for which image each layer
    /// uses and the angle each hand starts at. Part definitions are static and shared by every
    /// instance. The per-mode dictionaries, hand maps and image lists belong to one instance.
    /// </summary>
    internal class WatchViewQXSB1 : WatchView
    {
        /// <summary>
        /// Body width, in the same units as every part size in this class. mParts_Body_Bg and the
        /// GuideButton case in WPartsQXSB1 repeat 292 as a literal rather than reading this
        /// property, so changing the value here alone would leave the background and the buttons at
        /// the old width.
        /// </summary>
        internal override double BODY_WIDTH { get => 292.0; }

        /// <summary>
        /// Body height, 480, also repeated as a literal in mParts_Body_Bg and the GuideButton case.
        /// The three values have to move together or the full-body images stop matching the body.
        /// </summary>
        internal override double BODY_HEIGHT { get => 480.0; }

        /// <summary>
        /// Returns the static list itself, not a copy. Anything that adds to or removes from the
        /// result changes it for every instance of this view.
        /// </summary>
        protected override List<HandType> HandTypes()
        {
            return mHandTypes;
        }

        /// <summary>
        /// Returns the static flash list by reference, with the same sharing as HandTypes.
        /// </summary>
        protected override List<HandType> FlashHandTypes()
        {
            return mFlashHandTypes;
        }

        /// <summary>
        /// A constant 172, two less than the 174 square used for Face and WatchOutSide parts.
        /// </summary>
        protected override double FlashGlassSize()
        {
            return 172.0;
        }

        #region WatchParts

        /// <summary>
        /// Battery level is shown by turning the function hand (HandType.MinuteLatitude) to a fixed
        /// angle. Some levels share an angle: the two Five variants sit at 252, the two Four
        /// variants at 222, and Three, Two and Low all sit at 192. Full sits at 0.
        /// </summary>
        private static readonly Dictionary<WatchConstants.BatteryLevel, double> mBatteryAngles = new Dictionary<WatchConstants.BatteryLevel, double>
        {
            { WatchConstants.BatteryLevel.Full  , 0.0   },
            { WatchConstants.BatteryLevel.Five_b, 252.0 },
            { WatchConstants.BatteryLevel.Five_r, 252.0 },
            { WatchConstants.BatteryLevel.Four_b, 222.0 },
            { WatchConstants.BatteryLevel.Four_r, 222.0 },
            { WatchConstants.BatteryLevel.Three , 192.0 },
            { WatchConstants.BatteryLevel.Two   , 192.0 },
            { WatchConstants.BatteryLevel.Low   , 192.0 },
        };

        #region WPartsQXSB1

        /// <summary>
        /// Gives each part category its square size and its offset from the dial centre. The
        /// sub-dials are arranged as follows: world time sits 36 below the centre, the home 24h
        /// dial sits 37 above it, the function dial sits 37 to the left, and the small world AM/PM
        /// hand sits at (-23.5, 26).
        /// </summary>
        private class WPartsQXSB1 : wParts
        {
            /// <summary>
            /// The switch reads mPartsCategory, which this constructor never assigns, so it depends
            /// on the base constructor having stored the category first. C# runs object
            /// initializers after the constructor body. Any Width, Height, Opacity or Rotation
            /// written in a field initializer below therefore overrides what this switch sets, and
            /// Outer parts get their whole size that way.
            /// </summary>
            internal WPartsQXSB1(PartsCate aPartCategory) : base(aPartCategory)
            {
                // PartsCate.Outer has no case here, so Width and Height stay as the base class
                // leaves them. Every Outer part therefore sets its size in its object initializer.
                switch (mPartsCategory)
                {
                    // Face is the full dial: 174 square with no offset, so it shares its centre
                    // with the home-time hands. mSize is kept alongside Width and Height, and both
                    // are copied from it.
                    case PartsCate.Face:
                        mSize = 174.0;
                        OffsetX = 0.0;
                        OffsetY = 0.0;
                        Width = mSize;
                        Height = mSize;
                        break;
                    // The window and its hands get identical size and offset, so each world-time
                    // hand image is centred on its window image. If these two cases are split, the
                    // numbers must stay equal or the hands move off their dial.
                    case PartsCate.WorldTimeWindow:
                    case PartsCate.WorldTimeHands:
                        mSize = 66.0;
                        OffsetX = 0.0;
                        OffsetY = 36.0;
                        Width = mSize;
                        Height = mSize;
                        break;
                    // Home 24h window and hand are 46 square and shifted 37 up. Like the
                    // world-time pair, window and hand share one geometry, so the hand turns about
                    // the window centre.
                    case PartsCate.HomeTime24hWindow:
                    case PartsCate.HomeTime24hHand:
                        mSize = 46.0;
                        OffsetX = 0.0;
                        OffsetY = -37.0;
                        Width = mSize;
                        Height = mSize;
                        break;
                    // Function window and hand are 80 square, the largest sub-dial, and are offset
                    // only along X. Battery angles from mBatteryAngles and guide angles such as
                    // 252 turn the hand image within this frame.
                    case PartsCate.FunctionWindow:
                    case PartsCate.FunctionHand:
                        mSize = 80.0;
                        OffsetX = -37.0;
                        OffsetY = 0.0;
                        Width = mSize;
                        Height = mSize;
                        break;
                    // This small hand has no window category of its own. Its 14-square image sits
                    // at (-23.5, 26), the only offset in this class that moves along both axes.
                    case PartsCate.WorldTime24hHand:
                        mSize = 14.0;
                        OffsetX = -23.5;
                        OffsetY = 26.0;
                        Width = mSize;
                        Height = mSize;
                        break;
                    // The main home-time hands are 140 square, which is smaller than the 174 face.
                    // They are still drawn at the dial centre.
                    case PartsCate.HomeTimeHands:
                        // Every part in this category takes this 140 size. That includes the
                        // second hand variants and mParts_Hand_HomeTimeSecond_GuideConn.
                        mSize = 140.0;
                        OffsetX = 0.0;
                        OffsetY = 0.0;
                        Width = mSize;
                        Height = mSize;
                        break;
                    // Guide button images cover the whole body, 292 by 480, matching BODY_WIDTH
                    // and BODY_HEIGHT, so no offset is needed to line them up with the case.
                    case PartsCate.GuideButton:
                        // This case leaves mSize untouched, so only Width and Height describe a
                        // button part. Reading mSize on a GuideButton part gives whatever the base
                        // class set.
                        OffsetX = 0.0;
                        OffsetY = 0.0;
                        Width = 292.0;
                        Height = 480.0;
                        break;
                    // WatchOutSide gives the same 174-square centred frame as Face. The gradation,
                    // connect mark and alarm overlays use it, so they cover the dial area exactly.
                    case PartsCate.WatchOutSide:
                        mSize = 174.0;
                        OffsetX = 0.0;
                        OffsetY = 0.0;
                        Width = mSize;
                        Height = mSize;
                        break;
                }
            
            }
        }

        #endregion

        /// <summary>
        /// These parts are static and shared by every instance of this view. Changing a property on
        /// one, such as Opacity or Rotation, changes it for all instances.
        /// </summary>
        private static readonly wParts mParts_Body_Bg                           = new WPartsQXSB1(PartsCate.Outer)             { ResId = PartsId.L1_w_bg                            , Width = 292.0, Height = 480.0 };
        /// <summary>
        /// Parts whose initializer gives no Opacity keep the default that wParts provides. The
        /// constructor reads mParts_Body_Bg.Opacity back for the body image on every screen except
        /// AdjustHand.
        /// </summary>
        private static readonly wParts mParts_Face_BaseLayer                    = new WPartsQXSB1(PartsCate.Face)              { ResId = PartsId.L2_w_base                          };
        /// <summary>
        /// Date wheel images. Whichever one a mode selects is mapped to HandType.DataCounter and
        /// turned by GetDateWheelAngle, so the variant changes only the look, not the angle.
        /// </summary>
        private static readonly wParts mParts_Face_DateWheel_Normal             = new WPartsQXSB1(PartsCate.Face)              { ResId = PartsId.L3_w_datewheel                     };
        private static readonly wParts mParts_Face_DateWheel_White              = new WPartsQXSB1(PartsCate.Face)              { ResId = PartsId.L3_w_datewheel_white               };
        /// <summary>
        /// "_Half" parts reuse the normal image at 0.5 opacity. "_White2" parts reuse the white
        /// image at 0.5 opacity. No separate resource is needed for either.
        /// </summary>
        private static readonly wParts mParts_Face_DateWheel_Half               = new WPartsQXSB1(PartsCate.Face)              { ResId = PartsId.L3_w_datewheel       , Opacity = 0.5 };
        /// <summary>
        /// Weekday wheel variants. The chosen image is mapped to HandType.Date, so GetCalendarAngle
        /// results, AdjustWeek and the constant guide angles turn whichever variant is showing.
        /// </summary>
        private static readonly wParts mParts_Face_CalWheel                     = new WPartsQXSB1(PartsCate.Face)              { ResId = PartsId.L4_w_calwheel                      };
        private static readonly wParts mParts_Face_CalWheel_White               = new WPartsQXSB1(PartsCate.Face)              { ResId = PartsId.L4_w_calwheel_white                };
        private static readonly wParts mParts_Face_CalWheel_Red                 = new WPartsQXSB1(PartsCate.Face)              { ResId = PartsId.L4_w_calwheel_red                  };
        private static readonly wParts mParts_Face_CalWheel_Half                = new WPartsQXSB1(PartsCate.Face)              { ResId = PartsId.L4_w_calwheel        , Opacity = 0.5 };
        /// <summary>
        /// The black dial and the printing are never picked singly by a mode. They are placed
        /// together through the two-element lists in mFace_MojibanLayer, black first.
        /// </summary>
        private static readonly wParts mParts_Face_MojibanBlack                 = new WPartsQXSB1(PartsCate.Face)              { ResId = PartsId.L5_w_mojiban_black                 };
        private static readonly wParts mParts_Face_Mojiban                      = new WPartsQXSB1(PartsCate.Face)              { ResId = PartsId.L6_w_mojiban                       };
        private static readonly wParts mParts_Face_Mojiban_Half                 = new WPartsQXSB1(PartsCate.Face)              { ResId = PartsId.L6_w_mojiban         , Opacity = 0.5 };
        private static readonly wParts mParts_Face_CalWindow                    = new WPartsQXSB1(PartsCate.Face)              { ResId = PartsId.L7_w_calwindow                     };
        /// <summary>
        /// The red calendar window is placed only as the first item of a two-part list in
        /// mFace_CalWTBaseLayer, for GuideCategory and GuideDetail_DispHomeTimePos. It is therefore
        /// drawn just below the world-time window that follows it in the list.
        /// </summary>
        private static readonly wParts mParts_Face_CalWindow_Red                = new WPartsQXSB1(PartsCate.Face)              { ResId = PartsId.L7_w_calwindow_red                 };
        /// <summary>
        /// World-time window variants, all with WorldTimeWindow geometry. A mode picks one through
        /// mFace_CalWTBaseLayer. The Default list holds the plain image, and White2 appears only in
        /// the Hand6_8_10 adjust step.
        /// </summary>
        private static readonly wParts mParts_Win_WTBase                        = new WPartsQXSB1(PartsCate.WorldTimeWindow)   { ResId = PartsId.L8_w_base_wt                       };
        private static readonly wParts mParts_Win_WTBase_White                  = new WPartsQXSB1(PartsCate.WorldTimeWindow)   { ResId = PartsId.L8_w_base_wt_white                 };
        private static readonly wParts mParts_Win_WTBase_Red                    = new WPartsQXSB1(PartsCate.WorldTimeWindow)   { ResId = PartsId.L8_w_base_wt_red                   };
        private static readonly wParts mParts_Win_WTBase_Half                   = new WPartsQXSB1(PartsCate.WorldTimeWindow)   { ResId = PartsId.L8_w_base_wt          , Opacity = 0.5 };
        private static readonly wParts mParts_Win_WTBase_White2                 = new WPartsQXSB1(PartsCate.WorldTimeWindow)   { ResId = PartsId.L8_w_base_wt_white    , Opacity = 0.5 };
        /// <summary>
        /// AM/PM hand variants with WorldTime24hHand geometry. The chosen image is keyed as
        /// HandType.Hour24World in the hand maps, so it receives the Hour24Angle of the world time.
        /// </summary>
        private static readonly wParts mParts_Hand_WorldTimeAP                  = new WPartsQXSB1(PartsCate.WorldTime24hHand)  { ResId = PartsId.L9_w_hand_ap                       };
        private static readonly wParts mParts_Hand_WorldTimeAP_White            = new WPartsQXSB1(PartsCate.WorldTime24hHand)  { ResId = PartsId.L9_w_hand_ap_white                 };
        private static readonly wParts mParts_Hand_WorldTimeAP_Red              = new WPartsQXSB1(PartsCate.WorldTime24hHand)  { ResId = PartsId.L9_w_hand_ap_red                   };
        private static readonly wParts mParts_Hand_WorldTimeAP_Half             = new WPartsQXSB1(PartsCate.WorldTime24hHand)  { ResId = PartsId.L9_w_hand_ap         , Opacity = 0.5 };
        /// <summary>
        /// World-time hour and minute hands share the window geometry. They are keyed as
        /// HandType.Hour and HandType.Minute and take the Hour12Angle and MinuteAngle of the world
        /// time.
        /// </summary>
        private static readonly wParts mParts_Hand_WorldTimeHour12              = new WPartsQXSB1(PartsCate.WorldTimeHands)    { ResId = PartsId.L10_w_hand_wt_h                    };
        private static readonly wParts mParts_Hand_WorldTimeHour12_White        = new WPartsQXSB1(PartsCate.WorldTimeHands)    { ResId = PartsId.L10_w_hand_wt_h_white              };
        private static readonly wParts mParts_Hand_WorldTimeHour12_Red          = new WPartsQXSB1(PartsCate.WorldTimeHands)    { ResId = PartsId.L10_w_hand_wt_h_red                };
        private static readonly wParts mParts_Hand_WorldTimeHour12_Half         = new WPartsQXSB1(PartsCate.WorldTimeHands)    { ResId = PartsId.L10_w_hand_wt_h      , Opacity = 0.5 };
        private static readonly wParts mParts_Hand_WorldTimeMinute              = new WPartsQXSB1(PartsCate.WorldTimeHands)    { ResId = PartsId.L11_w_hand_wt_m                    };
        private static readonly wParts mParts_Hand_WorldTimeMinute_White        = new WPartsQXSB1(PartsCate.WorldTimeHands)    { ResId = PartsId.L11_w_hand_wt_m_white              };
        private static readonly wParts mParts_Hand_WorldTimeMinute_Red          = new WPartsQXSB1(PartsCate.WorldTimeHands)    { ResId = PartsId.L11_w_hand_wt_m_red                };
        private static readonly wParts mParts_Hand_WorldTimeMinute_Half         = new WPartsQXSB1(PartsCate.WorldTimeHands)    { ResId = PartsId.L11_w_hand_wt_m      , Opacity = 0.5 };
        /// <summary>
        /// Function window variants. _WT uses the red3 resource and is chosen only for
        /// GuideCate_WorldTime. _Red is chosen only for GuideDetail_DispHomeTimePos, and White2
        /// only for the Hand1 adjust step.
        /// </summary>
        private static readonly wParts mParts_Face_Latitude                     = new WPartsQXSB1(PartsCate.FunctionWindow)    { ResId = PartsId.L12_w_base_lat                     };
        private static readonly wParts mParts_Face_Latitude_White               = new WPartsQXSB1(PartsCate.FunctionWindow)    { ResId = PartsId.L12_w_base_lat_white               };
        private static readonly wParts mParts_Face_Latitude_Red                 = new WPartsQXSB1(PartsCate.FunctionWindow)    { ResId = PartsId.L12_w_base_lat_red                 };
        private static readonly wParts mParts_Face_Latitude_WT                  = new WPartsQXSB1(PartsCate.FunctionWindow)    { ResId = PartsId.L12_w_base_lat_red3                };
        private static readonly wParts mParts_Face_Latitude_Half                = new WPartsQXSB1(PartsCate.FunctionWindow)    { ResId = PartsId.L12_w_base_lat       , Opacity = 0.5 };
        private static readonly wParts mParts_Face_Latitude_White2              = new WPartsQXSB1(PartsCate.FunctionWindow)    { ResId = PartsId.L12_w_base_lat_white , Opacity = 0.5 };
        /// <summary>
        /// Function hand variants, keyed as HandType.MinuteLatitude. The angle comes from
        /// mBatteryAngles in AdjustBatteryLevel or from constants on the guide and adjust screens.
        /// AdJustHandsHomeTime and AdJustHandsWorldTime do not set it.
        /// </summary>
        private static readonly wParts mParts_Hand_Latitude                     = new WPartsQXSB1(PartsCate.FunctionHand)      { ResId = PartsId.L13_w_hand_func                    };
        private static readonly wParts mParts_Hand_Latitude_White               = new WPartsQXSB1(PartsCate.FunctionHand)      { ResId = PartsId.L13_w_hand_func_white              };
        private static readonly wParts mParts_Hand_Latitude_Red                 = new WPartsQXSB1(PartsCate.FunctionHand)      { ResId = PartsId.L13_w_hand_func_red                };
        private static readonly wParts mParts_Hand_Latitude_Half                = new WPartsQXSB1(PartsCate.FunctionHand)      { ResId = PartsId.L13_w_hand_func      , Opacity = 0.5 };
        /// <summary>
        /// Home 24h window variants. White2 is chosen only for the Hand2_3_4_7 adjust step, and Red
        /// only for GuideCate_WorldTime.
        /// </summary>
        private static readonly wParts mParts_Face_HomeTimeHour24               = new WPartsQXSB1(PartsCate.HomeTime24hWindow) { ResId = PartsId.L14_w_base_24                      };
        private static readonly wParts mParts_Face_HomeTimeHour24_White         = new WPartsQXSB1(PartsCate.HomeTime24hWindow) { ResId = PartsId.L14_w_base_24_white                };
        private static readonly wParts mParts_Face_HomeTimeHour24_Red           = new WPartsQXSB1(PartsCate.HomeTime24hWindow) { ResId = PartsId.L14_w_base_24_red                  };
        private static readonly wParts mParts_Face_HomeTimeHour24_Half          = new WPartsQXSB1(PartsCate.HomeTime24hWindow) { ResId = PartsId.L14_w_base_24        , Opacity = 0.5 };
        private static readonly wParts mParts_Face_HomeTimeHour24_White2        = new WPartsQXSB1(PartsCate.HomeTime24hWindow) { ResId = PartsId.L14_w_base_24_white  , Opacity = 0.5 };
        /// <summary>
        /// Home 24h hand variants, keyed as HandType.Hour24 and turned by the Hour24Angle of the
        /// home time.
        /// </summary>
        private static readonly wParts mParts_Hand_HomeTimeHour24               = new WPartsQXSB1(PartsCate.HomeTime24hHand)   { ResId = PartsId.L15_w_hand_24                      };
        private static readonly wParts mParts_Hand_HomeTimeHour24_White         = new WPartsQXSB1(PartsCate.HomeTime24hHand)   { ResId = PartsId.L15_w_hand_24_white                };
        private static readonly wParts mParts_Hand_HomeTimeHour24_Red           = new WPartsQXSB1(PartsCate.HomeTime24hHand)   { ResId = PartsId.L15_w_hand_24_red                  };
        private static readonly wParts mParts_Hand_HomeTimeHour24_Half          = new WPartsQXSB1(PartsCate.HomeTime24hHand)   { ResId = PartsId.L15_w_hand_24        , Opacity = 0.5 };
        /// <summary>
        /// Gauge variants drawn with the full Face geometry. The Default is the plain image. Only
        /// the adjust steps replace it, with White2 for Hand2_3_4_7 and Half for the rest.
        /// </summary>
        private static readonly wParts mParts_Face_Funji                        = new WPartsQXSB1(PartsCate.Face)              { ResId = PartsId.L16_w_gage_hour_minute             };
        private static readonly wParts mParts_Face_Funji_White                  = new WPartsQXSB1(PartsCate.Face)              { ResId = PartsId.L16_w_gage_hour_minute_white       };
        private static readonly wParts mParts_Face_Funji_Half                   = new WPartsQXSB1(PartsCate.Face)              { ResId = PartsId.L16_w_gage_hour_minute, Opacity = 0.5              };
        private static readonly wParts mParts_Face_Funji_White2                 = new WPartsQXSB1(PartsCate.Face)              { ResId = PartsId.L16_w_gage_hour_minute_white, Opacity = 0.5        };
        /// <summary>
        /// The naming runs opposite to the resources. _Inactive uses the plain tokiji image and is
        /// the Default. _Normal uses the white image and is chosen for BtOnGuidance and for four
        /// menu sub-modes.
        /// </summary>
        private static readonly wParts mParts_Face_Tokiji_Inactive              = new WPartsQXSB1(PartsCate.Face)              { ResId = PartsId.L17_w_tokiji                       };
        private static readonly wParts mParts_Face_Tokiji_Normal                = new WPartsQXSB1(PartsCate.Face)              { ResId = PartsId.L17_w_tokiji_white                 };
        private static readonly wParts mParts_Face_Tokiji_Half                  = new WPartsQXSB1(PartsCate.Face)              { ResId = PartsId.L17_w_tokiji , Opacity = 0.5       };
        private static readonly wParts mParts_Face_Tokiji_White2                = new WPartsQXSB1(PartsCate.Face)              { ResId = PartsId.L17_w_tokiji_white      , Opacity = 0.5    };
        /// <summary>
        /// Main hour and minute hands, 140 square at the centre, keyed as HandType.Hour12 and
        /// HandType.MinuteIndepend. Only normal, white and half parts are defined for these two.
        /// </summary>
        private static readonly wParts mParts_Hand_HomeTimeHour12               = new WPartsQXSB1(PartsCate.HomeTimeHands)     { ResId = PartsId.L18_w_hand_main_h                  };
        private static readonly wParts mParts_Hand_HomeTimeHour12_White         = new WPartsQXSB1(PartsCate.HomeTimeHands)     { ResId = PartsId.L18_w_hand_main_h_white            };
        private static readonly wParts mParts_Hand_HomeTimeHour12_Half          = new WPartsQXSB1(PartsCate.HomeTimeHands)     { ResId = PartsId.L18_w_hand_main_h    , Opacity = 0.5 };
        private static readonly wParts mParts_Hand_HomeTimeMinute               = new WPartsQXSB1(PartsCate.HomeTimeHands)     { ResId = PartsId.L19_w_hand_main_m                  };
        private static readonly wParts mParts_Hand_HomeTimeMinute_White         = new WPartsQXSB1(PartsCate.HomeTimeHands)     { ResId = PartsId.L19_w_hand_main_m_white            };
        private static readonly wParts mParts_Hand_HomeTimeMinute_Half          = new WPartsQXSB1(PartsCate.HomeTimeHands)     { ResId = PartsId.L19_w_hand_main_m    , Opacity = 0.5 };
        /// <summary>
        /// Guide overlays. They are placed only through mFace_EffectLayer, which InitWatch creates
        /// after the minute hand and before the second hand.
        /// </summary>
        private static readonly wParts mParts_Face_GuideGradation               = new WPartsQXSB1(PartsCate.WatchOutSide)      { ResId = PartsId.L20_w_guide_connect_gradation      };
        private static readonly wParts mParts_Face_GuideCMark                   = new WPartsQXSB1(PartsCate.WatchOutSide)      { ResId = PartsId.L21_w_guide_connect_cmark          };
        /// <summary>
        /// This is an Outer part, so it keeps the explicit 200 by 200 size instead of the 174 face
        /// size.
        /// </summary>
        private static readonly wParts mParts_Face_GuideLatitude                = new WPartsQXSB1(PartsCate.Outer)             { ResId = PartsId.L22_w_guide_lat_tyo , Width = 200.0, Height = 200.0 };
        /// <summary>
        /// The alarm overlay, listed in the effect layer for GuideCate_Alarm alone.
        /// </summary>
        private static readonly wParts mParts_Face_GuideAlarm                   = new WPartsQXSB1(PartsCate.WatchOutSide)      { ResId = PartsId.L23_w_guide_alarm_onoff            };
        /// <summary>
        /// Main second hand variants, keyed as HandType.Second. White is chosen for the menu
        /// sub-modes and BtOnGuidance. Red is chosen for the stopwatch, timer and alarm categories
        /// and for all three GuideDetail screens.
        /// </summary>
        private static readonly wParts mParts_Hand_HomeTimeSecond               = new WPartsQXSB1(PartsCate.HomeTimeHands)     { ResId = PartsId.L24_w_hand_main_s                  };
        private static readonly wParts mParts_Hand_HomeTimeSecond_White         = new WPartsQXSB1(PartsCate.HomeTimeHands)     { ResId = PartsId.L24_w_hand_main_s_white            };
        private static readonly wParts mParts_Hand_HomeTimeSecond_Red           = new WPartsQXSB1(PartsCate.HomeTimeHands)     { ResId = PartsId.L24_w_hand_main_s_red              };
        private static readonly wParts mParts_Hand_HomeTimeSecond_Half          = new WPartsQXSB1(PartsCate.HomeTimeHands)     { ResId = PartsId.L24_w_hand_main_s    , Opacity = 0.5 };
        
        /// <summary>
        /// This red second hand is fixed at 54 degrees through Rotation and is drawn in the effect
        /// layer. It is not put in any hand map, so time updates never turn it.
        /// </summary>
        private static readonly wParts mParts_Hand_HomeTimeSecond_GuideConn     = new WPartsQXSB1(PartsCate.HomeTimeHands)     { ResId = PartsId.L24_w_hand_main_s_red, Opacity = 0.5, Rotation = 54.0 };
        /// <summary>
        /// Four full-body button overlays with GuideButton geometry. The resource numbers run
        /// opposite to the field numbers: Button1 uses L28 and Button4 uses L25.
        /// </summary>
        private static readonly wParts mParts_Body_Button1  = new WPartsQXSB1(PartsCate.GuideButton) { ResId = PartsId.L28_w_guide_btns1 };
        private static readonly wParts mParts_Body_Button2  = new WPartsQXSB1(PartsCate.GuideButton) { ResId = PartsId.L27_w_guide_btns2 };
        private static readonly wParts mParts_Body_Button3  = new WPartsQXSB1(PartsCate.GuideButton) { ResId = PartsId.L26_w_guide_btns3 };
        private static readonly wParts mParts_Body_Button4  = new WPartsQXSB1(PartsCate.GuideButton) { ResId = PartsId.L25_w_guide_btns4 };

        /// <summary>
        /// Hands this view turns. DataCounter (the date wheel) is driven here too, but it is not in
        /// this list.
        /// </summary>
        private static readonly List<HandType> mHandTypes = new List<HandType>
        {
            HandType.Second,
            HandType.MinuteIndepend,
            HandType.Hour12,
            HandType.Hour24,
            HandType.Minute,
            HandType.Hour,
            HandType.Hour24World,
            HandType.MinuteLatitude,
            HandType.Date,
        };

        /// <summary>
        /// This is the same list minus MinuteLatitude and Date, so the function hand and the
        /// weekday wheel are left out of the flash hands.
        /// </summary>
        private static readonly List<HandType> mFlashHandTypes = new List<HandType>
        {
            HandType.Second,
            HandType.MinuteIndepend,
            HandType.Hour12,
            HandType.Hour24,
            HandType.Minute,
            HandType.Hour,
            HandType.Hour24World,
        };

        #endregion

        #region WatchModeParts

        /// <summary>
        /// Each dictionary maps a display mode to the part image for one layer. The Default entry
        /// is the fallback set here, and InitWatchParts adds the mode-specific entries. These are
        /// instance fields, so every view starts again from the Default entry.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts>                         mFace_DateWheel                = new Dictionary<WatchMode, wParts>                         { { WatchMode.Default, mParts_Face_DateWheel_Normal } };
        /// <summary>
        /// Weekday wheel image per mode. GuideCategory and GuideDetail_DispHomeTimePos switch it to
        /// red, and the adjust steps switch it to white or half.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts>                         mFace_CalendarWheel            = new Dictionary<WatchMode, wParts>                         { { WatchMode.Default, mParts_Face_CalWheel        } };
        /// <summary>
        /// Two images are stacked for the dial face: the black dial first, then the dial printing
        /// on top.
        /// </summary>
        private readonly Dictionary<WatchMode, List<wParts>>                   mFace_MojibanLayer             = new Dictionary<WatchMode, List<wParts>>                   { { WatchMode.Default, new List<wParts>() { mParts_Face_MojibanBlack, mParts_Face_Mojiban } } };
        /// <summary>
        /// A list value lets one mode stack two images in this slot. The Default holds just the
        /// plain world-time window. For GuideCategory and GuideDetail_DispHomeTimePos, the red
        /// calendar window is put ahead of the world-time window in the list.
        /// </summary>
        private readonly Dictionary<WatchMode, List<wParts>>                   mFace_CalWTBaseLayer           = new Dictionary<WatchMode, List<wParts>>                   { { WatchMode.Default, new List<wParts>() { mParts_Win_WTBase                            } } };
        /// <summary>
        /// InitWatchParts changes the three world-time hand dictionaries together. A mode that
        /// reddens or dims one of them does the same to the other two.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts>                         mHand_WorldTimeAP              = new Dictionary<WatchMode, wParts>                         { { WatchMode.Default, mParts_Hand_WorldTimeAP     } };
        private readonly Dictionary<WatchMode, wParts>                         mHand_WorldTimeHour12          = new Dictionary<WatchMode, wParts>                         { { WatchMode.Default, mParts_Hand_WorldTimeHour12 } };
        private readonly Dictionary<WatchMode, wParts>                         mHand_WorldTimeMinute          = new Dictionary<WatchMode, wParts>                         { { WatchMode.Default, mParts_Hand_WorldTimeMinute } };
        /// <summary>
        /// Function window per mode. The function hand in mHand_Function1 is not always switched
        /// with it. For example, GuideCate_StopWatch dims the hand but keeps the Default window.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts>                         mFace_FuncBaseLayer            = new Dictionary<WatchMode, wParts>                         { { WatchMode.Default, mParts_Face_Latitude        } };
        private readonly Dictionary<WatchMode, wParts>                         mHand_Function1                = new Dictionary<WatchMode, wParts>                         { { WatchMode.Default, mParts_Hand_Latitude        } };
        private readonly Dictionary<WatchMode, wParts>                         mFace_24hBaseLayer             = new Dictionary<WatchMode, wParts>                         { { WatchMode.Default, mParts_Face_HomeTimeHour24  } };
        private readonly Dictionary<WatchMode, wParts>                         mHand_HomeTimeHour24           = new Dictionary<WatchMode, wParts>                         { { WatchMode.Default, mParts_Hand_HomeTimeHour24  } };
        /// <summary>
        /// Gauge image per mode. Only the AdjustHand case of InitWatchParts adds to it.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts>                         mFace_HourMinuteGaugeLayer     = new Dictionary<WatchMode, wParts>                         { { WatchMode.Default, mParts_Face_Funji           } };
        private readonly Dictionary<WatchMode, wParts>                         mFace_TokijiLayer              = new Dictionary<WatchMode, wParts>                         { { WatchMode.Default, mParts_Face_Tokiji_Inactive } };
        /// <summary>
        /// Main hour hand per mode. InitWatchParts adds entries for four menu sub-modes,
        /// BtOnGuidance, each adjust step, GuideCategory as a whole and the three GuideDetail
        /// screens.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts>                         mHand_HomeTimeHour12           = new Dictionary<WatchMode, wParts>                         { { WatchMode.Default, mParts_Hand_HomeTimeHour12  } };
        private readonly Dictionary<WatchMode, wParts>                         mHand_HomeTimeMinute           = new Dictionary<WatchMode, wParts>                         { { WatchMode.Default, mParts_Hand_HomeTimeMinute  } };
        /// <summary>
        /// The effect and button layers have no Default entry, so only modes registered in
        /// InitWatchParts draw anything in them.
        /// </summary>
        private readonly Dictionary<WatchMode, List<wParts>>                   mFace_EffectLayer              = new Dictionary<WatchMode, List<wParts>>                   ();
        private readonly Dictionary<WatchMode, wParts>                         mHand_HomeTimeSecond           = new Dictionary<WatchMode, wParts>                         { { WatchMode.Default, mParts_Hand_HomeTimeSecond  } };
        private readonly Dictionary<WatchMode, List<wParts>>                   mBody_Buttons                  = new Dictionary<WatchMode, List<wParts>>                   ();

        #endregion

        #region Initialize

        /// <summary>
        /// Modes listed in the first switch are display sub-modes, not screens. For them the
        /// constructor only loads the resource names and returns: no body, parts or hand maps are
        /// built, and mCurrentWatchMode is left unset. Such an instance is not drawable. Sub-modes
        /// are applied to a view built for their parent screen through ChangeCasioMenuMode,
        /// ChangeAdjustHandMode or ChangeGuideCategory.
        /// </summary>
        public WatchViewQXSB1(WatchMode aWatchMode)
        {
            // The resource map has to exist before InitWatchModelResources runs, because that
            // method only adds to it. Add throws on a duplicate key, so it must run exactly once
            // per map.
            mPartsResources = new Dictionary<PartsId, string>();
            // Resources load before the mode switch, so even the sub-mode instances that build
            // nothing get the full id-to-name map.
            InitWatchModelResources();
            // The listed cases are children of the menu, adjust-hand and guide-category screens.
            // GuideDetail screens and BtOnGuidance are not among them and are built as screens of
            // their own.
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
                    // On this path neither mWatchBody nor mModeChangeHandSetMap is assigned.
                    break;
                default:
                    // The requested mode becomes mCurrentWatchMode. The three Change methods later
                    // compare it with DordarioMenu, AdjustHand or GuideCategory and return early
                    // on any other value.
                    mCurrentWatchMode = aWatchMode;
                    // One hand map per display mode, each from HandType to the image turned for
                    // that type. It starts empty here and is filled by whichever init method the
                    // switch below picks.
                    mModeChangeHandSetMap = new Dictionary<WatchMode, Dictionary<HandType, DordarioImage>>();
                    // InitWatchParts has to run before any CreateParts call below. It fills the
                    // per-mode dictionaries that CreateParts reads, and until it runs they hold
                    // only the Default entry.
                    InitWatchParts(mCurrentWatchMode);
                    // The three parent screens get dedicated builders that create several part
                    // sets. Any other mode is built as a single set by InitWatch.
                    switch (mCurrentWatchMode)
                    {
                        case WatchMode.DordarioMenu:
                            // Each branch first builds and attaches the body image and then the
                            // face base layer. These two therefore sit under every part that the
                            // screen-specific init adds afterwards.
                            mWatchBody = new DordarioImage { Source = GetImageSource(mParts_Body_Bg), Opacity = mParts_Body_Bg.Opacity };
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                            CreateParts_simple(mParts_Face_BaseLayer);
                            InitWatch_forDordarioMenu();
                            break;
                        case WatchMode.AdjustHand:
                            // The hand-adjust screen dims the whole body to half opacity. The
                            // other screens take the opacity from mParts_Body_Bg.
                            mWatchBody = new DordarioImage { Source = GetImageSource(mParts_Body_Bg), Opacity = 0.5 };
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                            CreateParts_simple(mParts_Face_BaseLayer);
                            InitWatch_forAdjustHand();
                            break;
                        case WatchMode.GuideCategory:
                            mWatchBody = new DordarioImage { Source = GetImageSource(mParts_Body_Bg), Opacity = mParts_Body_Bg.Opacity };
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                            CreateParts_simple(mParts_Face_BaseLayer);
                            InitWatch_forGuideCategory();
                            break;
                        default:
                            mWatchBody = new DordarioImage { Source = GetImageSource(mParts_Body_Bg), Opacity = mParts_Body_Bg.Opacity };
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                            CreateParts_simple(mParts_Face_BaseLayer);
                            // InitWatch receives the same mode that was stored in
                            // mCurrentWatchMode and also stores it as the display mode. The hand
                            // map it registers is keyed by that same mode.
                            InitWatch(mCurrentWatchMode);
                            break;
                    }
                    // This runs after every screen-specific init, so the flash layer is added on
                    // top of all parts already placed.
                    AddChildrenRelativeWatchBodyForFlashLayer();
                    break;
            }
        }

        /// <summary>
        /// Builds one complete part set for a single display mode and registers its hand map. It
        /// then sets the angles either from constant reference values for the static screens or
        /// from the device clock.
        /// </summary>
        protected override void InitWatch(WatchMode aWatchMode)
        {
            // The display mode is set first because the live branch at the end calls
            // AdJustHandsHomeTime and AdJustHandsWorldTime. Those find their map through
            // GetWatchDisplayMode. They also have to run after the Add below, since for an
            // unregistered mode they return without turning anything.
            mCurrentWatchDisplayMode = aWatchMode;
            // Parts are created back to front, and each call adds an image above the ones before
            // it. The windows come before their hands, and the body buttons come last. Keep this
            // order, or hands end up hidden under window images.
            DordarioImage lDateWheel           = CreateParts(aWatchMode, mFace_DateWheel);
            DordarioImage lCalendarWheel       = CreateParts(aWatchMode, mFace_CalendarWheel);
                       // Layers that never turn discard the returned image. Only the ten images
                       // named in the hand map below are kept.
                       CreatePartsFromList(aWatchMode, mFace_MojibanLayer);
                       CreatePartsFromList(aWatchMode, mFace_CalWTBaseLayer);
            DordarioImage lWorldTimeAP         = CreateParts(aWatchMode, mHand_WorldTimeAP);
            DordarioImage lWorldTimeHour12     = CreateParts(aWatchMode, mHand_WorldTimeHour12);
            DordarioImage lWorldTimeMinute     = CreateParts(aWatchMode, mHand_WorldTimeMinute);
                       CreateParts(aWatchMode, mFace_FuncBaseLayer);
            // The function window is drawn just before the function hand. This is the same
            // window-then-hand order used for the world-time and 24h sub-dials.
            DordarioImage lFunction            = CreateParts(aWatchMode, mHand_Function1);
                       CreateParts(aWatchMode, mFace_24hBaseLayer);
            DordarioImage lHomeTimeHour24      = CreateParts(aWatchMode, mHand_HomeTimeHour24);
                       CreateParts(aWatchMode, mFace_HourMinuteGaugeLayer);
                       CreateParts(aWatchMode, mFace_TokijiLayer);
            DordarioImage lHomeTimeHour12      = CreateParts(aWatchMode, mHand_HomeTimeHour12);
            DordarioImage lHomeTimeMinute      = CreateParts(aWatchMode, mHand_HomeTimeMinute);
                       // The effect layer goes between the minute hand and the second hand, so
                       // guide marks cover the hour and minute hands but not the second hand.
                       CreatePartsFromList(aWatchMode, mFace_EffectLayer);
            DordarioImage lHomeTimeSecond      = CreateParts(aWatchMode, mHand_HomeTimeSecond);
                       // Buttons come last, over the second hand, so a full-body button image
                       // draws above every dial part.
                       CreatePartsFromList(aWatchMode, mBody_Buttons);

            // Reference angle sets from HandAngles. Only the static-screen branch of the switch
            // below uses them.
            HandAngles lThisHandAngle           = new HandAngles(HandAngles.HWType.HomeTime);
            HandAngles lWorldHandAngle          = new HandAngles(HandAngles.HWType.WorldTime);
            // This is how hand types map to images. The world-time hands use the generic Hour,
            // Minute and Hour24World keys, and the home-time hands use Hour12, MinuteIndepend and
            // Hour24. DataCounter is the date wheel and Date is the weekday wheel.
            Dictionary<HandType, DordarioImage> lw = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Second        , lHomeTimeSecond        },
                { HandType.MinuteIndepend, lHomeTimeMinute        },
                { HandType.Hour12        , lHomeTimeHour12        },
                { HandType.Hour24        , lHomeTimeHour24        },
                { HandType.MinuteLatitude, lFunction              },
                { HandType.Hour24World   , lWorldTimeAP           },
                { HandType.Hour          , lWorldTimeHour12       },
                { HandType.Minute        , lWorldTimeMinute       },
                { HandType.DataCounter   , lDateWheel             },
                { HandType.Date          , lCalendarWheel         },
            };

            // The map is registered under this display mode. Add throws if InitWatch is called
            // twice for the same mode on one view.
            mModeChangeHandSetMap.Add(aWatchMode, lw);
            switch (aWatchMode)
            {
                case WatchMode.BtOnGuidance:
                    // For BtOnGuidance, only the function hand is set, to 0. The other hands keep
                    // whatever angle the images were created with.
                    ChangeImageAngle(lw, HandType.MinuteLatitude, 0);
                    break;
                // These three screens take constant reference angles rather than the clock at
                // construction. Their hands therefore show the same picture every time the screen
                // is built.
                case WatchMode.AdjustHand_Select:
                case WatchMode.GuideCate_WorldTime:
                case WatchMode.GuideDetail_DispHomeTimePos:
                    // Both helpers receive the map directly, so they do not depend on the
                    // display-mode lookup that the live updates use.
                    AdjustHandAnglesHomeTime(lw, lThisHandAngle);
                    AdjustHandAnglesWorldTime(lw, lWorldHandAngle);
                    // Static screens show the date wheel at day 5, not at the real date.
                    ChangeImageAngle(lw, HandType.DataCounter, GetDateWheelAngle(5));
                    switch (aWatchMode)
                    {
                        case WatchMode.AdjustHand_Select:
                        case WatchMode.GuideCate_WorldTime:
                            // -276 is the Sunday position of the weekday wheel.
                            ChangeImageAngle(lw, HandType.Date          , -276 );
                            ChangeImageAngle(lw, HandType.MinuteLatitude, 0    );
                            // The second hand is put at 108 on these two screens.
                            ChangeImageAngle(lw, HandType.Second        , 108.0);
                            break;
                        case WatchMode.GuideDetail_DispHomeTimePos:
                            // GuideDetail_DispHomeTimePos uses its own constants: function hand
                            // 306, weekday wheel 46.5 and second hand 168.
                            ChangeImageAngle(lw, HandType.MinuteLatitude, 306);
                            ChangeImageAngle(lw, HandType.Date          , 46.5);
                            ChangeImageAngle(lw, HandType.Second        , 168);
                            break;
                    }
                    break;
                default:
                    // Live modes take home time from the device's local clock and world time from
                    // UTC.
                    AdJustHandsHomeTime(DateTime.Now);
                    AdJustHandsWorldTime(DateTime.UtcNow);
                    break;
            }
        }

        /// <summary>
        /// Layers that look the same in every menu sub-mode are created once under CasioMenu and
        /// shared. Layers that differ get one image per sub-mode, and ChangeCasioMenuMode toggles
        /// which set is visible.
        /// </summary>
        protected override void InitWatch_forDordarioMenu()
        {
            // The image-list map is created fresh before any of the SetModChgLst calls below. Each
            // of those calls receives the sub-mode that its image belongs to.
            mModeChangeImageListMap = new Dictionary<WatchMode, List<DordarioImage>>();
            // Shared layers are created under DordarioMenu, a key InitWatchParts never adds, so
            // they get the Default images. They are not passed to any sub-mode list.
            DordarioImage lDateWheel             = CreateParts(WatchMode.DordarioMenu, mFace_DateWheel);
            DordarioImage lCalendarWheel         = CreateParts(WatchMode.DordarioMenu, mFace_CalendarWheel);
                       CreatePartsFromList(WatchMode.DordarioMenu, mFace_MojibanLayer);
                       // For the world-time window, only DordarioMenu_WorldTimeTop has an entry of
                       // its own, the red window. The other four sub-modes fall back to the
                       // Default list but still get separate image instances.
                       CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_CalWTBaseLayer);
                       CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_CalWTBaseLayer);
                       CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mFace_CalWTBaseLayer);
                       CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mFace_CalWTBaseLayer);
                       // CasioMenu_Utility has no parts of its own registered in InitWatchParts,
                       // so it gets its own image instances built from the non-mode-specific
                       // entries.
                       CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_Utility, mFace_CalWTBaseLayer);
            // Five instances of each world-time hand are built, one per sub-mode. Only the
            // WorldTimeTop instances use the red parts, and the rest use the Default images.
            DordarioImage lWorldTimeAP_G         = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_WorldTimeAP);
            DordarioImage lWorldTimeAP_S         = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_WorldTimeAP);
            DordarioImage lWorldTimeAP_M         = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mHand_WorldTimeAP);
            DordarioImage lWorldTimeAP_W         = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_WorldTimeAP);
            DordarioImage lWorldTimeAP_C         = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_WorldTimeAP);
            DordarioImage lWorldTimeHour12_G     = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_WorldTimeHour12);
            DordarioImage lWorldTimeHour12_S     = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_WorldTimeHour12);
            DordarioImage lWorldTimeHour12_M     = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mHand_WorldTimeHour12);
            DordarioImage lWorldTimeHour12_W     = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_WorldTimeHour12);
            DordarioImage lWorldTimeHour12_C     = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_WorldTimeHour12);
            DordarioImage lWorldTimeMinute_G     = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_WorldTimeMinute);
            DordarioImage lWorldTimeMinute_S     = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_WorldTimeMinute);
            DordarioImage lWorldTimeMinute_M     = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mHand_WorldTimeMinute);
            DordarioImage lWorldTimeMinute_W     = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_WorldTimeMinute);
            DordarioImage lWorldTimeMinute_C     = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_WorldTimeMinute);
                       // The function window and hand are built once under DordarioMenu.
                       // AdjustBatteryLevel turning lFunction through any of the five maps
                       // therefore moves the one image shown in every menu sub-mode.
                       CreateParts(WatchMode.DordarioMenu, mFace_FuncBaseLayer);
            DordarioImage lFunction              = CreateParts(WatchMode.DordarioMenu, mHand_Function1);
                       // The 24h window, the 24h hand and the gauge are also built once and shared
                       // across the sub-modes.
                       CreateParts(WatchMode.DordarioMenu, mFace_24hBaseLayer);
            DordarioImage lHomeTimeHour24        = CreateParts(WatchMode.DordarioMenu, mHand_HomeTimeHour24);
                       CreateParts(WatchMode.DordarioMenu, mFace_HourMinuteGaugeLayer);
                       // Tokiji per sub-mode. Four sub-modes resolve to the white-resource _Normal
                       // part, and Utility has no entry, so it gets the Default.
                       CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_TokijiLayer);
                       CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_TokijiLayer);
                       CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mFace_TokijiLayer);
                       CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mFace_TokijiLayer);
                       CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mFace_TokijiLayer);
            // Home hour hand per sub-mode: white in four sub-modes and the Default image in
            // Utility. The minute and second hands below follow the same pattern.
            DordarioImage lHomeTimeHour12_G      = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeHour12);
            DordarioImage lHomeTimeHour12_S      = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeHour12);
            DordarioImage lHomeTimeHour12_M      = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mHand_HomeTimeHour12);
            DordarioImage lHomeTimeHour12_W      = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeHour12);
            DordarioImage lHomeTimeHour12_C      = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_HomeTimeHour12);
            DordarioImage lHomeTimeMinute_G      = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeMinute);
            DordarioImage lHomeTimeMinute_S      = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeMinute);
            DordarioImage lHomeTimeMinute_M      = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mHand_HomeTimeMinute);
            DordarioImage lHomeTimeMinute_W      = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeMinute);
            DordarioImage lHomeTimeMinute_C      = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_HomeTimeMinute);
                       // Only the pre-connect guide top has an effect image, the connect mark.
                       CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_EffectLayer);
            DordarioImage lHomeTimeSecond_G      = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeSecond);
            DordarioImage lHomeTimeSecond_S      = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeSecond);
            DordarioImage lHomeTimeSecond_M      = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mHand_HomeTimeSecond);
            DordarioImage lHomeTimeSecond_W      = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeSecond);
            DordarioImage lHomeTimeSecond_C      = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_HomeTimeSecond);
                       // Only the mission-stamp menu shows a guide button.
                       CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mBody_Buttons);

            // Each menu map shares the single 24h hand, the function hand and both wheels, but has
            // its own home and world time hands. Turning a shared hand in one map therefore turns
            // it in all five.
            Dictionary<HandType, DordarioImage> lw1 = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Second        , lHomeTimeSecond_G    },
                { HandType.MinuteIndepend, lHomeTimeMinute_G    },
                { HandType.Hour12        , lHomeTimeHour12_G    },
                { HandType.Hour24        , lHomeTimeHour24      },
                { HandType.MinuteLatitude, lFunction            },
                { HandType.Hour24World   , lWorldTimeAP_G       },
                { HandType.Hour          , lWorldTimeHour12_G   },
                { HandType.Minute        , lWorldTimeMinute_G   },
                { HandType.DataCounter   , lDateWheel           },
                { HandType.Date          , lCalendarWheel       },
            };
            // The sub-mode keys used here are the same ones passed to the SetModChgLst calls
            // above. That pairs each hand map with the image set created for that sub-mode.
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, lw1);
            Dictionary<HandType, DordarioImage> lw2 = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Second        , lHomeTimeSecond_S    },
                { HandType.MinuteIndepend, lHomeTimeMinute_S    },
                { HandType.Hour12        , lHomeTimeHour12_S    },
                { HandType.Hour24        , lHomeTimeHour24      },
                { HandType.MinuteLatitude, lFunction            },
                { HandType.Hour24World   , lWorldTimeAP_S       },
                { HandType.Hour          , lWorldTimeHour12_S   },
                { HandType.Minute        , lWorldTimeMinute_S   },
                { HandType.DataCounter   , lDateWheel           },
                { HandType.Date          , lCalendarWheel       },
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, lw2);
            // The variable number does not follow the sub-mode: lw3 is for WorldTimeTop and lw4
            // for MissionStamp. Only the key given to Add ties a map to its sub-mode.
            Dictionary<HandType, DordarioImage> lw3 = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Second        , lHomeTimeSecond_W    },
                { HandType.MinuteIndepend, lHomeTimeMinute_W    },
                { HandType.Hour12        , lHomeTimeHour12_W    },
                { HandType.Hour24        , lHomeTimeHour24      },
                { HandType.MinuteLatitude, lFunction            },
                { HandType.Hour24World   , lWorldTimeAP_W       },
                { HandType.Hour          , lWorldTimeHour12_W   },
                { HandType.Minute        , lWorldTimeMinute_W   },
                { HandType.DataCounter   , lDateWheel           },
                { HandType.Date          , lCalendarWheel       },
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_WorldTimeTop, lw3);
            Dictionary<HandType, DordarioImage> lw4 = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Second        , lHomeTimeSecond_M    },
                { HandType.MinuteIndepend, lHomeTimeMinute_M    },
                { HandType.Hour12        , lHomeTimeHour12_M    },
                { HandType.Hour24        , lHomeTimeHour24      },
                { HandType.MinuteLatitude, lFunction            },
                { HandType.Hour24World   , lWorldTimeAP_M       },
                { HandType.Hour          , lWorldTimeHour12_M   },
                { HandType.Minute        , lWorldTimeMinute_M   },
                { HandType.DataCounter   , lDateWheel           },
                { HandType.Date          , lCalendarWheel       },
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_MissionStamp, lw4);
            Dictionary<HandType, DordarioImage> lw5 = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Second        , lHomeTimeSecond_C    },
                { HandType.MinuteIndepend, lHomeTimeMinute_C    },
                { HandType.Hour12        , lHomeTimeHour12_C    },
                { HandType.Hour24        , lHomeTimeHour24      },
                { HandType.MinuteLatitude, lFunction            },
                { HandType.Hour24World   , lWorldTimeAP_C       },
                { HandType.Hour          , lWorldTimeHour12_C   },
                { HandType.Minute        , lWorldTimeMinute_C   },
                { HandType.DataCounter   , lDateWheel           },
                { HandType.Date          , lCalendarWheel       },
            };
            // No map is added under DordarioMenu itself. Only the five sub-mode keys receive one.
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_Utility, lw5);
        }

        /// <summary>
        /// Builds six part sets, one for AdjustHand_Select and one for each of five execute steps.
        /// Every set is stacked in the same back-to-front order as InitWatch, and then a hand map
        /// is registered per step with its starting angles.
        /// </summary>
        protected override void InitWatch_forAdjustHand()
        {
            // Each execute step gets its own copy of every layer so that it can dim or highlight
            // parts independently. Shared steps, such as Hand2_3_4_7 and Hand6_8_10, stand for
            // several physical hands at once.
            mModeChangeImageListMap                                = new Dictionary<WatchMode, List<DordarioImage>>();
            // Local names describe an intended look, but the part comes from InitWatchParts. For
            // example, lDateWheel_Normal receives mParts_Face_DateWheel_White, the
            // AdjustHand_Select entry, and lDateWheel_5_White receives the same white part for
            // Hand5.
            DordarioImage lDateWheel_Normal                           = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select                , mFace_DateWheel);
            DordarioImage lDateWheel_1_Half                           = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1         , mFace_DateWheel);
            DordarioImage lDateWheel_2347_Half                        = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_3_4_7   , mFace_DateWheel);
            DordarioImage lDateWheel_5_White                          = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5         , mFace_DateWheel);
            DordarioImage lDateWheel_6810_Half                        = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6_8_10    , mFace_DateWheel);
            DordarioImage lDateWheel_9_Half                           = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9         , mFace_DateWheel);
            DordarioImage lCalendarWheel_Normal                       = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select                , mFace_CalendarWheel);
            DordarioImage lCalendarWheel_1_Half                       = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1         , mFace_CalendarWheel);
            DordarioImage lCalendarWheel_2347_Half                    = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_3_4_7   , mFace_CalendarWheel);
            DordarioImage lCalendarWheel_5_Half                       = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5         , mFace_CalendarWheel);
            DordarioImage lCalendarWheel_6810_Half                    = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6_8_10    , mFace_CalendarWheel);
            DordarioImage lCalendarWheel_9_Half                       = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9         , mFace_CalendarWheel);
                       // The dial face is the same in every adjust step, so it is built once.
                       CreatePartsFromList(WatchMode.AdjustHand            , mFace_MojibanLayer);
                       CreatePartsFromListAndSetModChgLst(WatchMode.AdjustHand_Select                , mFace_CalWTBaseLayer);
                       CreatePartsFromListAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1         , mFace_CalWTBaseLayer);
                       CreatePartsFromListAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_3_4_7   , mFace_CalWTBaseLayer);
                       CreatePartsFromListAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5         , mFace_CalWTBaseLayer);
                       CreatePartsFromListAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6_8_10    , mFace_CalWTBaseLayer);
                       CreatePartsFromListAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9         , mFace_CalWTBaseLayer);
            // World-time hands per step. These are white in Select and Hand6_8_10 and half opacity
            // in the other four steps.
            DordarioImage lWorldTimeAP_Normal                         = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select                , mHand_WorldTimeAP);
            DordarioImage lWorldTimeAP_1_Half                         = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1         , mHand_WorldTimeAP);
            DordarioImage lWorldTimeAP_2347_Half                      = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_3_4_7   , mHand_WorldTimeAP);
            DordarioImage lWorldTimeAP_5_Half                         = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5         , mHand_WorldTimeAP);
            DordarioImage lWorldTimeAP_6810_White                     = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6_8_10    , mHand_WorldTimeAP);
            DordarioImage lWorldTimeAP_9_Half                         = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9         , mHand_WorldTimeAP);
            
            DordarioImage lWorldTimeHour12_Normal                     = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select                , mHand_WorldTimeHour12);
            DordarioImage lWorldTimeHour12_1_Half                     = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1         , mHand_WorldTimeHour12);
            DordarioImage lWorldTimeHour12_2347_Half                  = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_3_4_7   , mHand_WorldTimeHour12);
            DordarioImage lWorldTimeHour12_5_Half                     = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5         , mHand_WorldTimeHour12);
            DordarioImage lWorldTimeHour12_6810_White                 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6_8_10    , mHand_WorldTimeHour12);
            DordarioImage lWorldTimeHour12_9_Half                     = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9         , mHand_WorldTimeHour12);
            
            DordarioImage lWorldTimeMinute_Normal                     = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select                , mHand_WorldTimeMinute);
            DordarioImage lWorldTimeMinute_1_Half                     = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1         , mHand_WorldTimeMinute);
            DordarioImage lWorldTimeMinute_2347_Half                  = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_3_4_7   , mHand_WorldTimeMinute);
            DordarioImage lWorldTimeMinute_5_Half                     = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5         , mHand_WorldTimeMinute);
            DordarioImage lWorldTimeMinute_6810_White                 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6_8_10    , mHand_WorldTimeMinute);
            DordarioImage lWorldTimeMinute_9_Half                     = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9         , mHand_WorldTimeMinute);
                       // Function window per step: White2 for Hand1 and Half in the other five
                       // steps.
                       CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select                , mFace_FuncBaseLayer);
                       CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1         , mFace_FuncBaseLayer);
                       CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_3_4_7   , mFace_FuncBaseLayer);
                       CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5         , mFace_FuncBaseLayer);
                       CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6_8_10    , mFace_FuncBaseLayer);
                       CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9         , mFace_FuncBaseLayer);
                       // Function hand per step: white in Select and Hand1, half in the other
                       // four.
                       DordarioImage lFunction_Normal                     = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select                , mHand_Function1);
                       DordarioImage lFunction_1_Wh                       = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1         , mHand_Function1);
                       DordarioImage lFunction_2347_Half                  = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_3_4_7   , mHand_Function1);
                       DordarioImage lFunction_5_Half                     = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5         , mHand_Function1);
                       DordarioImage lFunction_6810_Half                  = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6_8_10    , mHand_Function1);
                       DordarioImage lFunction_9_Half                     = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9         , mHand_Function1);
                       // 24h window per step: White2 for Hand2_3_4_7 and Half elsewhere.
                       CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select                , mFace_24hBaseLayer);
                       CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1         , mFace_24hBaseLayer);
                       CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_3_4_7   , mFace_24hBaseLayer);
                       CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5         , mFace_24hBaseLayer);
                       CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6_8_10    , mFace_24hBaseLayer);
                       CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9         , mFace_24hBaseLayer);
                       // 24h hand per step: white in Select and Hand2_3_4_7, half elsewhere.
                       DordarioImage lHomeTimeHour24_Normal               = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select                , mHand_HomeTimeHour24);
                       DordarioImage lHomeTimeHour24_1_Half               = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1         , mHand_HomeTimeHour24);
                       DordarioImage lHomeTimeHour24_2347_Normal          = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_3_4_7   , mHand_HomeTimeHour24);
                       DordarioImage lHomeTimeHour24_5_Half               = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5         , mHand_HomeTimeHour24);
                       DordarioImage lHomeTimeHour24_6810_Half            = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6_8_10    , mHand_HomeTimeHour24);
                       DordarioImage lHomeTimeHour24_9_Half               = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9         , mHand_HomeTimeHour24);
                       CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select                , mFace_HourMinuteGaugeLayer);
                       CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1         , mFace_HourMinuteGaugeLayer);
                       CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_3_4_7   , mFace_HourMinuteGaugeLayer);
                       CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5         , mFace_HourMinuteGaugeLayer);
                       CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6_8_10    , mFace_HourMinuteGaugeLayer);
                       CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9         , mFace_HourMinuteGaugeLayer);
                       CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select                , mFace_TokijiLayer);
                       CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1         , mFace_TokijiLayer);
                       CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_3_4_7   , mFace_TokijiLayer);
                       CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5         , mFace_TokijiLayer);
                       CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6_8_10    , mFace_TokijiLayer);
                       CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9         , mFace_TokijiLayer);
            // Hour hand per step: white in Select and Hand2_3_4_7, half elsewhere.
            DordarioImage lHomeTimeHour12_Normal                      = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select                , mHand_HomeTimeHour12);
            DordarioImage lHomeTimeHour12_1_White                     = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1         , mHand_HomeTimeHour12);
            DordarioImage lHomeTimeHour12_2347_Normal                 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_3_4_7   , mHand_HomeTimeHour12);
            DordarioImage lHomeTimeHour12_5_Half                      = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5         , mHand_HomeTimeHour12);
            DordarioImage lHomeTimeHour12_6810_Half                   = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6_8_10    , mHand_HomeTimeHour12);
            DordarioImage lHomeTimeHour12_9_Half                      = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9         , mHand_HomeTimeHour12);
            // In Hand1 the minute local is named _Red, but the entry for that step is the half
            // part. The minute hand is white in Select and Hand2_3_4_7 and half in the rest.
            DordarioImage lHomeTimeMinute_Normal                      = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select                , mHand_HomeTimeMinute);
            DordarioImage lHomeTimeMinute_1_Red                       = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1         , mHand_HomeTimeMinute);
            DordarioImage lHomeTimeMinute_2347_White                  = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_3_4_7   , mHand_HomeTimeMinute);
            DordarioImage lHomeTimeMinute_5_Half                      = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5         , mHand_HomeTimeMinute);
            DordarioImage lHomeTimeMinute_6810_Half                   = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6_8_10    , mHand_HomeTimeMinute);
            DordarioImage lHomeTimeMinute_9_Half                      = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9         , mHand_HomeTimeMinute);
            DordarioImage lHomeTimeSecond_Normal                      = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select                , mHand_HomeTimeSecond);
            DordarioImage lHomeTimeSecond_1_Half                      = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1         , mHand_HomeTimeSecond);
            DordarioImage lHomeTimeSecond_2347_White                  = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_3_4_7   , mHand_HomeTimeSecond);
            DordarioImage lHomeTimeSecond_5_Half                      = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5         , mHand_HomeTimeSecond);
            DordarioImage lHomeTimeSecond_6810_Half                   = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand6_8_10    , mHand_HomeTimeSecond);
            DordarioImage lHomeTimeSecond_9_Half                      = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9         , mHand_HomeTimeSecond);

            // The same two reference sets are passed to every step map that is given starting
            // angles below.
            HandAngles lThisHandAngle                              = new HandAngles(HandAngles.HWType.HomeTime);
            HandAngles lWorldHandAngle                             = new HandAngles(HandAngles.HWType.WorldTime);

            Dictionary<HandType, DordarioImage> lw1_1 = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Second        , lHomeTimeSecond_Normal    },
                { HandType.MinuteIndepend, lHomeTimeMinute_Normal    },
                { HandType.Hour12        , lHomeTimeHour12_Normal    },
                { HandType.Hour24        , lHomeTimeHour24_Normal    },
                { HandType.MinuteLatitude, lFunction_Normal          },
                { HandType.Hour24World   , lWorldTimeAP_Normal       },
                { HandType.Hour          , lWorldTimeHour12_Normal   },
                { HandType.Minute        , lWorldTimeMinute_Normal   },
                { HandType.DataCounter   , lDateWheel_Normal         },
                { HandType.Date          , lCalendarWheel_Normal     },
            };
            // The select and execute maps start at the fixed reference angles from HandAngles, not
            // at the current time.
            AdjustHandAnglesHomeTime(lw1_1, lThisHandAngle);
            AdjustHandAnglesWorldTime(lw1_1, lWorldHandAngle);
            // Add throws on a repeated key. Each step key is added once in this method.
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Select, lw1_1);

            Dictionary<HandType, DordarioImage> lw1_2 = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Second        , lHomeTimeSecond_1_Half    },
                { HandType.MinuteIndepend, lHomeTimeMinute_1_Red     },
                { HandType.Hour12        , lHomeTimeHour12_1_White   },
                { HandType.Hour24        , lHomeTimeHour24_1_Half    },
                { HandType.MinuteLatitude, lFunction_1_Wh            },
                { HandType.Hour24World   , lWorldTimeAP_1_Half       },
                { HandType.Hour          , lWorldTimeHour12_1_Half   },
                { HandType.Minute        , lWorldTimeMinute_1_Half   },
                { HandType.DataCounter   , lDateWheel_1_Half         },
                { HandType.Date          , lCalendarWheel_1_Half     },
            };
            // Hand1 gets both reference sets, the same as Select.
            AdjustHandAnglesHomeTime(lw1_2, lThisHandAngle);
            AdjustHandAnglesWorldTime(lw1_2, lWorldHandAngle);
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand1, lw1_2);

            // Despite its name, lw23457_2 is registered only under AdjustHand_Execute_Hand2_3_4_7.
            // The other lw23457_ maps are likewise registered only under Hand5 and Hand6_8_10.
            Dictionary<HandType, DordarioImage> lw23457_2 = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Second        , lHomeTimeSecond_2347_White },
                { HandType.MinuteIndepend, lHomeTimeMinute_2347_White },
                { HandType.Hour12        , lHomeTimeHour12_2347_Normal},
                { HandType.Hour24        , lHomeTimeHour24_2347_Normal},
                { HandType.MinuteLatitude, lFunction_2347_Half       },
                { HandType.Hour24World   , lWorldTimeAP_2347_Half    },
                { HandType.Hour          , lWorldTimeHour12_2347_Half},
                { HandType.Minute        , lWorldTimeMinute_2347_Half},
                { HandType.DataCounter   , lDateWheel_2347_Half      },
                { HandType.Date          , lCalendarWheel_2347_Half  },
            };
            // Only the world-time hands are set to reference angles for this step. The home-time
            // hands keep the angles they were created with.
            AdjustHandAnglesWorldTime(lw23457_2, lWorldHandAngle);
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand2_3_4_7, lw23457_2);

            Dictionary<HandType, DordarioImage> lw23457_5 = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Second        , lHomeTimeSecond_5_Half    },
                { HandType.MinuteIndepend, lHomeTimeMinute_5_Half    },
                { HandType.Hour12        , lHomeTimeHour12_5_Half    },
                { HandType.Hour24        , lHomeTimeHour24_5_Half    },
                { HandType.MinuteLatitude, lFunction_5_Half          },
                { HandType.Hour24World   , lWorldTimeAP_5_Half       },
                { HandType.Hour          , lWorldTimeHour12_5_Half   },
                { HandType.Minute        , lWorldTimeMinute_5_Half   },
                { HandType.DataCounter   , lDateWheel_5_White        },
                { HandType.Date          , lCalendarWheel_5_Half     },
            };
            AdjustHandAnglesHomeTime(lw23457_5, lThisHandAngle);
            AdjustHandAnglesWorldTime(lw23457_5, lWorldHandAngle);
            // Hand5 gets both reference sets.
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand5, lw23457_5);

            Dictionary<HandType, DordarioImage> lw23457_6810 = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Second        , lHomeTimeSecond_6810_Half },
                { HandType.MinuteIndepend, lHomeTimeMinute_6810_Half },
                { HandType.Hour12        , lHomeTimeHour12_6810_Half },
                { HandType.Hour24        , lHomeTimeHour24_6810_Half },
                { HandType.MinuteLatitude, lFunction_6810_Half       },
                { HandType.Hour24World   , lWorldTimeAP_6810_White   },
                { HandType.Hour          , lWorldTimeHour12_6810_White },
                { HandType.Minute        , lWorldTimeMinute_6810_White },
                { HandType.DataCounter   , lDateWheel_6810_Half      },
                { HandType.Date          , lCalendarWheel_6810_Half  },
            };
            // Only the home-time hands are set to reference angles for this step. The world-time
            // hands keep the angles they were created with.
            AdjustHandAnglesHomeTime(lw23457_6810, lThisHandAngle);
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand6_8_10, lw23457_6810);

            Dictionary<HandType, DordarioImage> lw8910_9 = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Second        , lHomeTimeSecond_9_Half    },
                { HandType.MinuteIndepend, lHomeTimeMinute_9_Half    },
                { HandType.Hour12        , lHomeTimeHour12_9_Half    },
                { HandType.Hour24        , lHomeTimeHour24_9_Half    },
                { HandType.MinuteLatitude, lFunction_9_Half          },
                { HandType.Hour24World   , lWorldTimeAP_9_Half       },
                { HandType.Hour          , lWorldTimeHour12_9_Half   },
                { HandType.Minute        , lWorldTimeMinute_9_Half   },
                { HandType.DataCounter   , lDateWheel_9_Half         },
                { HandType.Date          , lCalendarWheel_9_Half     },
            };
            AdjustHandAnglesHomeTime(lw8910_9, lThisHandAngle);
            AdjustHandAnglesWorldTime(lw8910_9, lWorldHandAngle);
            // Hand9 gets both reference sets. The further angle changes made on entering a step
            // are done in ChangeAdjustHandMode.
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand9, lw8910_9);
        }

        /// <summary>
        /// Builds the guide-category screen with four sub-mode part sets: world time, stopwatch,
        /// timer and alarm. Parts that look alike in every category are built once under
        /// GuideCategory. The function window and hand, the 24h window and hand, the effect layer,
        /// the second hand and the buttons are built per category.
        /// </summary>
        protected override void InitWatch_forGuideCategory()
        {
            // The wheels, the world-time hands and the home 12h hour and minute hands look the
            // same in every guide category, so each is built once and shared by all four maps.
            mModeChangeImageListMap = new Dictionary<WatchMode, List<DordarioImage>>();
            // The shared weekday wheel gets mParts_Face_CalWheel_Red because InitWatchParts keyed
            // it under GuideCategory. The date wheel has no such entry and uses the Default.
            DordarioImage lDateWheel_Normal              = CreateParts(WatchMode.GuideCategory, mFace_DateWheel);
            DordarioImage lCalendarWheel_Red             = CreateParts(WatchMode.GuideCategory, mFace_CalendarWheel);
                       CreatePartsFromList(WatchMode.GuideCategory, mFace_MojibanLayer);
                       // Under GuideCategory this layer draws two images, the red calendar window
                       // and then the red world-time window.
                       CreatePartsFromList(WatchMode.GuideCategory, mFace_CalWTBaseLayer);
            DordarioImage lWorldTimeAP_Red               = CreateParts(WatchMode.GuideCategory, mHand_WorldTimeAP);
            DordarioImage lWorldTimeHour12_Red           = CreateParts(WatchMode.GuideCategory, mHand_WorldTimeHour12);
            DordarioImage lWorldTimeMinute_Red           = CreateParts(WatchMode.GuideCategory, mHand_WorldTimeMinute);
                       // Only GuideCate_WorldTime has a function window of its own, the _WT part.
                       // The other three categories fall back to the Default window, each still as
                       // a separate instance.
                       CreatePartsAndSetModChgLst(WatchMode.GuideCate_WorldTime, mFace_FuncBaseLayer);
                       CreatePartsAndSetModChgLst(WatchMode.GuideCate_StopWatch, mFace_FuncBaseLayer);
                       CreatePartsAndSetModChgLst(WatchMode.GuideCate_Timer, mFace_FuncBaseLayer);
                       CreatePartsAndSetModChgLst(WatchMode.GuideCate_Alarm, mFace_FuncBaseLayer);
            // Function hand per category: red for world time and half opacity for the other three.
            DordarioImage lFunction_Red_W                = CreatePartsAndSetModChgLst(WatchMode.GuideCate_WorldTime, mHand_Function1);
            DordarioImage lFunction_W_T                  = CreatePartsAndSetModChgLst(WatchMode.GuideCate_StopWatch, mHand_Function1);
            DordarioImage lFunction_W_Ti                 = CreatePartsAndSetModChgLst(WatchMode.GuideCate_Timer, mHand_Function1);
            DordarioImage lFunction_W_A                  = CreatePartsAndSetModChgLst(WatchMode.GuideCate_Alarm, mHand_Function1);
                       // 24h window per category: red for world time and Default for the rest.
                       CreatePartsAndSetModChgLst(WatchMode.GuideCate_WorldTime, mFace_24hBaseLayer);
                       CreatePartsAndSetModChgLst(WatchMode.GuideCate_StopWatch, mFace_24hBaseLayer);
                       CreatePartsAndSetModChgLst(WatchMode.GuideCate_Timer, mFace_24hBaseLayer);
                       CreatePartsAndSetModChgLst(WatchMode.GuideCate_Alarm, mFace_24hBaseLayer);
            // 24h hand per category: red for world time and half for the rest.
            DordarioImage lHomeTimeHour24_Red_W          = CreatePartsAndSetModChgLst(WatchMode.GuideCate_WorldTime, mHand_HomeTimeHour24);
            DordarioImage lHomeTimeHour24_Half_S         = CreatePartsAndSetModChgLst(WatchMode.GuideCate_StopWatch, mHand_HomeTimeHour24);
            DordarioImage lHomeTimeHour24_Half_Ti        = CreatePartsAndSetModChgLst(WatchMode.GuideCate_Timer, mHand_HomeTimeHour24);
            DordarioImage lHomeTimeHour24_Half_A         = CreatePartsAndSetModChgLst(WatchMode.GuideCate_Alarm, mHand_HomeTimeHour24);
                       // The gauge and tokiji have no guide entries, so they are shared Default
                       // images.
                       CreateParts(WatchMode.GuideCategory, mFace_HourMinuteGaugeLayer);
                       CreateParts(WatchMode.GuideCategory, mFace_TokijiLayer);
            // The home 12h hour and minute hands get the GuideCategory entry from InitWatchParts,
            // which is the half-opacity image, so they are shown dimmed in every category.
            DordarioImage lHomeTimeHour12_Half           = CreateParts(WatchMode.GuideCategory, mHand_HomeTimeHour12);
            DordarioImage lHomeTimeMinute_Half           = CreateParts(WatchMode.GuideCategory, mHand_HomeTimeMinute);
                       // Only GuideCate_Alarm has an effect entry, the alarm overlay. The other
                       // three categories add nothing in this layer.
                       CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Alarm, mFace_EffectLayer);
            // Second hand per category: half for world time and red for the other three.
            DordarioImage lHomeTimeSecond_Half_W         = CreatePartsAndSetModChgLst(WatchMode.GuideCate_WorldTime, mHand_HomeTimeSecond);
            DordarioImage lHomeTimeSecond_Red_S          = CreatePartsAndSetModChgLst(WatchMode.GuideCate_StopWatch, mHand_HomeTimeSecond);
            DordarioImage lHomeTimeSecond_Red_Ti         = CreatePartsAndSetModChgLst(WatchMode.GuideCate_Timer, mHand_HomeTimeSecond);
            DordarioImage lHomeTimeSecond_Red_A          = CreatePartsAndSetModChgLst(WatchMode.GuideCate_Alarm, mHand_HomeTimeSecond);
                       // The world-time category shows all four guide buttons, stopwatch and timer
                       // show buttons 1, 3 and 4, and alarm shows buttons 1 and 3.
                       CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_WorldTime, mBody_Buttons);
                       CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_StopWatch, mBody_Buttons);
                       CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Timer, mBody_Buttons);
                       CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Alarm, mBody_Buttons);

            // Only home-time reference angles are applied at init. ChangeGuideCategory sets the
            // world-time hands for each category when it is shown.
            HandAngles lThisHandAngle                 = new HandAngles(HandAngles.HWType.HomeTime);
            // All four maps share the two wheels, the three world-time hands and the main hour and
            // minute hands. Angles set on those through one category's map therefore show in the
            // others too.
            Dictionary<HandType, DordarioImage> lw_W = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Second        , lHomeTimeSecond_Half_W    },
                { HandType.MinuteIndepend, lHomeTimeMinute_Half      },
                { HandType.Hour12        , lHomeTimeHour12_Half      },
                { HandType.Hour24        , lHomeTimeHour24_Red_W     },
                { HandType.MinuteLatitude, lFunction_Red_W           },
                { HandType.Hour24World   , lWorldTimeAP_Red          },
                { HandType.Hour          , lWorldTimeHour12_Red      },
                { HandType.Minute        , lWorldTimeMinute_Red      },
                { HandType.DataCounter   , lDateWheel_Normal         },
                { HandType.Date          , lCalendarWheel_Red        },
            };
            AdjustHandAnglesHomeTime(lw_W, lThisHandAngle);
            mModeChangeHandSetMap.Add(WatchMode.GuideCate_WorldTime, lw_W);

            Dictionary<HandType, DordarioImage> lw_S = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Second        , lHomeTimeSecond_Red_S     },
                { HandType.MinuteIndepend, lHomeTimeMinute_Half      },
                { HandType.Hour12        , lHomeTimeHour12_Half      },
                { HandType.Hour24        , lHomeTimeHour24_Half_S    },
                { HandType.MinuteLatitude, lFunction_W_T             },
                { HandType.Hour24World   , lWorldTimeAP_Red          },
                { HandType.Hour          , lWorldTimeHour12_Red      },
                { HandType.Minute        , lWorldTimeMinute_Red      },
                { HandType.DataCounter   , lDateWheel_Normal         },
                { HandType.Date          , lCalendarWheel_Red        },
            };
            AdjustHandAnglesHomeTime(lw_S, lThisHandAngle);
            mModeChangeHandSetMap.Add(WatchMode.GuideCate_StopWatch, lw_S);

            Dictionary<HandType, DordarioImage> lw_Ti = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Second        , lHomeTimeSecond_Red_Ti    },
                { HandType.MinuteIndepend, lHomeTimeMinute_Half      },
                { HandType.Hour12        , lHomeTimeHour12_Half      },
                { HandType.Hour24        , lHomeTimeHour24_Half_Ti   },
                { HandType.MinuteLatitude, lFunction_W_Ti            },
                { HandType.Hour24World   , lWorldTimeAP_Red          },
                { HandType.Hour          , lWorldTimeHour12_Red      },
                { HandType.Minute        , lWorldTimeMinute_Red      },
                { HandType.DataCounter   , lDateWheel_Normal         },
                { HandType.Date          , lCalendarWheel_Red        },
            };
            AdjustHandAnglesHomeTime(lw_Ti, lThisHandAngle);
            mModeChangeHandSetMap.Add(WatchMode.GuideCate_Timer, lw_Ti);

            Dictionary<HandType, DordarioImage> lw_A = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Second        , lHomeTimeSecond_Red_A     },
                { HandType.MinuteIndepend, lHomeTimeMinute_Half      },
                { HandType.Hour12        , lHomeTimeHour12_Half      },
                { HandType.Hour24        , lHomeTimeHour24_Half_A    },
                { HandType.MinuteLatitude, lFunction_W_A             },
                { HandType.Hour24World   , lWorldTimeAP_Red          },
                { HandType.Hour          , lWorldTimeHour12_Red      },
                { HandType.Minute        , lWorldTimeMinute_Red      },
                { HandType.DataCounter   , lDateWheel_Normal         },
                { HandType.Date          , lCalendarWheel_Red        },
            };
            AdjustHandAnglesHomeTime(lw_A, lThisHandAngle);
            mModeChangeHandSetMap.Add(WatchMode.GuideCate_Alarm, lw_A);
        }
        #endregion

        /// <summary>
        /// Sunday is 0 in the .NET DayOfWeek enum, so subtracting it leaves the day number
        /// unchanged. The result runs from -276 for Sunday to -186 for Saturday and never leaves
        /// that range.
        /// </summary>
        internal override double GetCalendarAngle(DayOfWeek aDayOfWeek)
        {
            // The weekday wheel starts at -276 degrees for Sunday and steps 15 degrees per day.
            // For example, Monday gives -261, Wednesday gives -231 and Saturday gives -186. The
            // -276 used elsewhere in this class is therefore the Sunday position.
            return -276.0 + (15.0 * ((int)aDayOfWeek - (int)DayOfWeek.Sunday));
        }

        #region HandsRotateProcesses

        /// <summary>
        /// Turns the home-time hands and both wheels, in the map that GetHandMap returns for the
        /// current display mode, to aDateTime. InitWatch calls it with DateTime.Now on live
        /// screens.
        /// </summary>
        protected override void AdJustHandsHomeTime(DateTime aDateTime)
        {
            // Hands are turned in the map of the current display mode only. Maps for other
            // sub-modes keep their old angles until CopyHandsRotation or a mode change sets them.
            Dictionary<HandType, DordarioImage> lWatchHands = GetHandMap(GetWatchDisplayMode(WatchMode.Default));
            // No map is registered for the current mode in views built for a sub-mode. In that
            // case the time update is skipped without recording the time.
            if (lWatchHands != null)
            {
                // The time is stored only when a map exists to draw it.
                mHomeCityDateTime       = aDateTime;
                // HandAngles converts the time into 24h, hour, minute and second angles. The
                // function hand is not touched here, so the battery angle set by
                // AdjustBatteryLevel survives a time update.
                HandAngles lHandAngles  = new HandAngles(aDateTime);
                // The date wheel angle comes from the day of the month, and the weekday wheel
                // angle comes from GetCalendarAngle.
                double     lDate        = GetDateWheelAngle(aDateTime.Day);
                double     lDayOfWeek   = GetCalendarAngle(aDateTime.DayOfWeek);

                ChangeImageAngle(lWatchHands, HandType.Hour24              , lHandAngles.Hour24Angle);
                ChangeImageAngle(lWatchHands, HandType.Hour12              , lHandAngles.Hour12Angle);
                ChangeImageAngle(lWatchHands, HandType.MinuteIndepend      , lHandAngles.MinuteAngle);
                ChangeImageAngle(lWatchHands, HandType.Second              , lHandAngles.SecondAngle);
                ChangeImageAngle(lWatchHands, HandType.DataCounter         , lDate);
                ChangeImageAngle(lWatchHands, HandType.Date                , lDayOfWeek);
            }
        }

        /// <summary>
        /// Turns the three world-time hands of the current map to aDateTime. InitWatch passes
        /// DateTime.UtcNow on live screens.
        /// </summary>
        protected override void AdJustHandsWorldTime(DateTime aDateTime)
        {
            Dictionary<HandType, DordarioImage> lWatchHands = GetHandMap(GetWatchDisplayMode(WatchMode.Default));
            if (lWatchHands != null)
            {
                // World time turns only the three world-time hands. The date and weekday wheels
                // always follow home time.
                mWorldCityDateTime     = aDateTime;
                // The same HandAngles conversion as home time is used. The 24h angle goes to
                // Hour24World and the 12h angle to Hour, the keys bound to the world-time images.
                HandAngles lHandAngles = new HandAngles(aDateTime);

                ChangeImageAngle(lWatchHands, HandType.Hour24World  , lHandAngles.Hour24Angle);
                ChangeImageAngle(lWatchHands, HandType.Hour         , lHandAngles.Hour12Angle);
                ChangeImageAngle(lWatchHands, HandType.Minute       , lHandAngles.MinuteAngle);
            }
        }

        /// <summary>
        /// Sets the function hand to the angle for a battery level in the current map. For example,
        /// Four_r gives 222, and Two gives 192, the same as Three and Low.
        /// </summary>
        internal override void AdjustBatteryLevel(WatchConstants.BatteryLevel aBatteryLevel)
        {
            Dictionary<HandType, DordarioImage> lWatchHands = GetHandMap(GetWatchDisplayMode(WatchMode.Default));
            if (lWatchHands != null)
            {
                // A level missing from mBatteryAngles yields 0.0 from GetValueOrDefault. That is
                // the same angle as Full, so an unmapped level reads as a full battery.
                ChangeImageAngle(lWatchHands, HandType.MinuteLatitude, mBatteryAngles.GetValueOrDefault(aBatteryLevel));
            }
        }

        /// <summary>
        /// Sets the weekday wheel of the current map to a caller-supplied angle without converting
        /// from a DayOfWeek.
        /// </summary>
        internal override void AdjustWeek(double aAngle)
        {
            Dictionary<HandType, DordarioImage> lWatchHands = GetHandMap(GetWatchDisplayMode(WatchMode.Default));
            if (lWatchHands != null)
            {
                // The angle is used as given. Callers are expected to pass values on the
                // GetCalendarAngle scale, -276 for Sunday plus 15 per day.
                ChangeImageAngle(lWatchHands, HandType.Date, aAngle);
            }
        }

        /// <summary>
        /// Switches the menu screen to another sub-mode. It carries the hand angles over, shows
        /// that sub-mode's part set and clears any pending transition state.
        /// </summary>
        internal override void ChangeDordarioMenuMode(WatchMode aWatchMode)
        {
            // Menu sub-modes only have part sets in a view built for WatchMode.CasioMenu, so calls
            // on any other view are ignored.
            if (mCurrentWatchMode != WatchMode.DordarioMenu)
            {
                return;
            }

            Log.Debug("", "WatchViewQXSB1.ChangeCasioMenuMode({0})", aWatchMode);
            // The source display mode must be read before mCurrentWatchDisplayMode is overwritten
            // on the next line. Otherwise both modes would resolve to the target, and
            // CopyHandsRotation would copy a map onto itself.
            WatchMode                        lWatchModeFrom = GetWatchDisplayMode(WatchMode.Default);
            mCurrentWatchDisplayMode                        = aWatchMode;
            WatchMode                        lWatchModeTo   = GetWatchDisplayMode(WatchMode.Default);

            // Rotations are copied before visibility is switched, so the newly shown part set
            // already shows the time the old set was showing.
            CopyHandsRotation(lWatchModeFrom, lWatchModeTo);
            // This uses ChangePartsVisibleProperty, while the adjust and guide switches use the
            // WOOpacity variant.
            ChangePartsVisibleProperty(lWatchModeTo);
            // Any pending from/to transition state is cleared, because the switch above is applied
            // immediately.
            mWatchModeFrom = WatchMode.Default;
            mWatchModeTo   = WatchMode.Default;
            mImageMapFrom?.Clear();
            mImageMapFrom  = null;
            mImageMapTo?.Clear();
            mImageMapTo    = null;
        }

        /// <summary>
        /// Switches the adjust-hand screen to a step. It sets the display mode, gives constant
        /// angles to the parts the step does not adjust, and shows that step's part set.
        /// </summary>
        internal override void ChangeAdjustHandMode(WatchMode aWatchMode)
        {
            // Adjust-hand sub-modes only have hand maps in a view built for WatchMode.AdjustHand,
            // so calls on any other view are ignored.
            if (mCurrentWatchMode != WatchMode.AdjustHand)
            {
                return;
            }
            // Unlike ChangeDordarioMenuMode, no rotations are copied from the previous step. Each
            // step map keeps the angles given in InitWatch_forAdjustHand plus the ones set below.
            mCurrentWatchDisplayMode = aWatchMode;

            // This lookup uses the new display mode. A mode with no map registered in
            // InitWatch_forAdjustHand would pass a null map to ChangeImageAngle.
            Dictionary<HandType, DordarioImage> lWatchHands = GetHandMap(mCurrentWatchDisplayMode);
            // Each execute step leaves one part at its current angle and sets the others to fixed
            // positions. Hand1 skips the function hand, Hand5 skips the date wheel, and Hand9
            // skips the weekday wheel. In InitWatchParts, those are the parts drawn highlighted
            // (white) in that step.
            switch (mCurrentWatchDisplayMode)
            {
                // Example for Hand1: the weekday wheel goes to -276, the Sunday position, and the
                // date wheel to GetDateWheelAngle(5). The function hand keeps its current angle.
                case WatchMode.AdjustHand_Execute_Hand1:
                    ChangeImageAngle(lWatchHands, HandType.Date       , -276);
                    ChangeImageAngle(lWatchHands, HandType.DataCounter, GetDateWheelAngle(5));
                    break;
                // Hand5 leaves the date wheel alone and puts the function hand at 252, the same
                // angle mBatteryAngles gives the two Five levels.
                case WatchMode.AdjustHand_Execute_Hand5:
                    ChangeImageAngle(lWatchHands, HandType.Date       , -276);
                    ChangeImageAngle(lWatchHands, HandType.MinuteLatitude, 252);
                    break;
                case WatchMode.AdjustHand_Execute_Hand9:
                    ChangeImageAngle(lWatchHands, HandType.DataCounter, GetDateWheelAngle(5));
                    ChangeImageAngle(lWatchHands, HandType.MinuteLatitude, 252);
                    break;
                // Select, Hand2_3_4_7, Hand6_8_10 and any other mode set all three parts.
                default:
                    ChangeImageAngle(lWatchHands, HandType.Date       , -276);
                    ChangeImageAngle(lWatchHands, HandType.DataCounter, GetDateWheelAngle(5));
                    ChangeImageAngle(lWatchHands, HandType.MinuteLatitude, 252);
                    break;
            }
            // Only visibility is switched here; opacities stay as the part definitions set them.
            // Dimmed parts keep their 0.5 and highlighted parts stay opaque.
            ChangePartsVisiblePropertyWOOpacity(mCurrentWatchDisplayMode);
        }

        /// <summary>
        /// Switches the guide-category screen to another category. It sets constant angles in that
        /// category's map and shows its part set.
        /// </summary>
        internal override void ChangeGuideCategory(WatchMode aWatchMode)
        {
            // Guide-category sub-modes only have hand maps in a view built for
            // WatchMode.GuideCategory, so calls on any other view are ignored.
            if (mCurrentWatchMode != WatchMode.GuideCategory)
            {
                return;
            }
            // mCurrentWatchDisplayMode is set before the lookup. As a result, lWatchModeFrom and
            // lWatchHands refer to the map of the new category, and the angles below are applied
            // to that map.
            mCurrentWatchDisplayMode = aWatchMode;

            WatchMode                        lWatchModeFrom = GetWatchDisplayMode(WatchMode.Default);
            Dictionary<HandType, DordarioImage> lWatchHands    = GetHandMap(lWatchModeFrom);

            // Every guide category shows the date wheel at day 5 and the function hand at 252,
            // whatever today's date or the real battery level is.
            ChangeImageAngle(lWatchHands, HandType.DataCounter   , GetDateWheelAngle(5));
            ChangeImageAngle(lWatchHands, HandType.MinuteLatitude, 252);
            switch (mCurrentWatchDisplayMode)
            {
                case WatchMode.GuideCate_WorldTime:
                    // For world time, the world-time hands take the WorldTime reference set and
                    // the weekday wheel takes the Sunday position.
                    AdjustHandAnglesWorldTime(lWatchHands, new HandAngles(HandAngles.HWType.WorldTime));
                    ChangeImageAngle(lWatchHands, HandType.Date        , -276);
                    break;
                case WatchMode.GuideCate_StopWatch:
                    // Stopwatch, timer and alarm each pass their own HandAngles reference type.
                    // Because the world-time hand images are shared by all four maps, they move to
                    // the picture of the category just entered.
                    AdjustHandAnglesWorldTime(lWatchHands, new HandAngles(HandAngles.HWType.StopWatch));
                    ChangeImageAngle(lWatchHands, HandType.Second        , 0);
                    // Each category turns the weekday wheel to its own fixed angle: stopwatch
                    // -125.1, timer -144, alarm -163.05. World time uses -276, which is the Sunday
                    // position from GetCalendarAngle.
                    ChangeImageAngle(lWatchHands, HandType.Date          , -125.1);
                    break;
                case WatchMode.GuideCate_Timer:
                    AdjustHandAnglesWorldTime(lWatchHands, new HandAngles(HandAngles.HWType.Timer));
                    ChangeImageAngle(lWatchHands, HandType.Second        , 0);
                    ChangeImageAngle(lWatchHands, HandType.Date          , -144);
                    break;
                case WatchMode.GuideCate_Alarm:
                    AdjustHandAnglesWorldTime(lWatchHands, new HandAngles(HandAngles.HWType.Alarm));
                    // Alarm puts the second hand at 324, where stopwatch and timer use 0.
                    ChangeImageAngle(lWatchHands, HandType.Second        , 324);
                    ChangeImageAngle(lWatchHands, HandType.Date          , -163.05);
                    break;
            }
            // Visibility switches after the angles are set, so the part set it shows already
            // carries its new angles.
            ChangePartsVisiblePropertyWOOpacity(mCurrentWatchDisplayMode);
        }

        #endregion

        #region Subroutines

        /// <summary>
        /// Registers, for the screen being built, which part each layer dictionary returns in its
        /// sub-modes. Only DordarioMenu, BtOnGuidance, AdjustHand, GuideCategory and the three
        /// GuideDetail screens have cases. Any other mode leaves every dictionary at its Default
        /// entry.
        /// </summary>
        protected override void InitWatchParts(WatchMode aWatchMode)
        {
            // Each case adds the mode-specific entries for one screen on top of the Default
            // entries. Add throws on a duplicate key, so this must run only once per view, and one
            // case must not add a key twice.
            switch (aWatchMode)
            {
                // Menu entries cover four sub-modes. DordarioMenu_Utility gets none, so it draws
                // Default images in every layer.
                case WatchMode.DordarioMenu:
                    // Only the world-time menu highlights the world-time window and hands in red.
                    // Other menu sub-modes keep the Default images.
                    mFace_CalWTBaseLayer.Add(
                        WatchMode.DordarioMenu_WorldTimeTop,
                        new List<wParts>() { mParts_Win_WTBase_Red });
                    mHand_WorldTimeAP       .Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_WorldTimeAP_Red       );
                    mHand_WorldTimeHour12   .Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_WorldTimeHour12_Red   );
                    mHand_WorldTimeMinute   .Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_WorldTimeMinute_Red   );
                    mFace_TokijiLayer       .Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Face_Tokiji_Normal  );
                    mFace_TokijiLayer       .Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Face_Tokiji_Normal  );
                    mFace_TokijiLayer       .Add(WatchMode.DordarioMenu_MissionStamp, mParts_Face_Tokiji_Normal  );
                    mFace_TokijiLayer       .Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Face_Tokiji_Normal  );
                    mHand_HomeTimeHour12    .Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_HomeTimeHour12_White       );
                    mHand_HomeTimeHour12    .Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_HomeTimeHour12_White       );
                    mHand_HomeTimeHour12    .Add(WatchMode.DordarioMenu_MissionStamp, mParts_Hand_HomeTimeHour12_White       );
                    mHand_HomeTimeHour12    .Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_HomeTimeHour12_White       );
                    mHand_HomeTimeMinute    .Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_HomeTimeMinute_White       );
                    mHand_HomeTimeMinute    .Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_HomeTimeMinute_White       );
                    mHand_HomeTimeMinute    .Add(WatchMode.DordarioMenu_MissionStamp, mParts_Hand_HomeTimeMinute_White       );
                    mHand_HomeTimeMinute    .Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_HomeTimeMinute_White       );
                    // The connect mark is shown only on the pre-connect guide top.
                    mFace_EffectLayer       .Add(
                        WatchMode.DordarioMenu_GuideTop_Preconnect,
                        new List<wParts> { mParts_Face_GuideCMark });
                    mHand_HomeTimeSecond    .Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_HomeTimeSecond_White       );
                    mHand_HomeTimeSecond    .Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_HomeTimeSecond_White       );
                    mHand_HomeTimeSecond    .Add(WatchMode.DordarioMenu_MissionStamp, mParts_Hand_HomeTimeSecond_White       );
                    mHand_HomeTimeSecond    .Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_HomeTimeSecond_White       );
                    // The mission-stamp sub-mode shows Button1 only.
                    mBody_Buttons           .Add(WatchMode.DordarioMenu_MissionStamp, new List<wParts>() { mParts_Body_Button1 } );
                    break;
                // BtOnGuidance whitens the tokiji and the main hands and adds the connect mark.
                // Its function hand is set to 0 in InitWatch.
                case WatchMode.BtOnGuidance:
                    mFace_TokijiLayer       .Add(WatchMode.BtOnGuidance                   , mParts_Face_Tokiji_Normal         );
                    mHand_HomeTimeHour12    .Add(WatchMode.BtOnGuidance                   , mParts_Hand_HomeTimeHour12_White  );
                    mHand_HomeTimeMinute    .Add(WatchMode.BtOnGuidance                   , mParts_Hand_HomeTimeMinute_White  );
                    mFace_EffectLayer       .Add(WatchMode.BtOnGuidance                   , new List<wParts>() { mParts_Face_GuideCMark } );
                    mHand_HomeTimeSecond    .Add(WatchMode.BtOnGuidance                   , mParts_Hand_HomeTimeSecond_White   );
                    break;
                // Each dictionary that InitWatch_forAdjustHand reads per step gets all six step
                // keys, so no step falls back to Default there. The mojiban layer is the one
                // exception: it uses a single AdjustHand key shared by every step.
                case WatchMode.AdjustHand:
                    mFace_DateWheel         .Add(WatchMode.AdjustHand_Select              , mParts_Face_DateWheel_White );
                    mFace_DateWheel         .Add(WatchMode.AdjustHand_Execute_Hand1       , mParts_Face_DateWheel_Half  );
                    mFace_DateWheel         .Add(WatchMode.AdjustHand_Execute_Hand2_3_4_7 , mParts_Face_DateWheel_Half  );
                    mFace_DateWheel         .Add(WatchMode.AdjustHand_Execute_Hand5       , mParts_Face_DateWheel_White );
                    mFace_DateWheel         .Add(WatchMode.AdjustHand_Execute_Hand6_8_10  , mParts_Face_DateWheel_Half  );
                    mFace_DateWheel         .Add(WatchMode.AdjustHand_Execute_Hand9       , mParts_Face_DateWheel_Half  );
                    mFace_CalendarWheel     .Add(WatchMode.AdjustHand_Select              , mParts_Face_CalWheel_White );
                    mFace_CalendarWheel     .Add(WatchMode.AdjustHand_Execute_Hand1       , mParts_Face_CalWheel_Half  );
                    mFace_CalendarWheel     .Add(WatchMode.AdjustHand_Execute_Hand2_3_4_7 , mParts_Face_CalWheel_Half  );
                    mFace_CalendarWheel     .Add(WatchMode.AdjustHand_Execute_Hand5       , mParts_Face_CalWheel_Half  );
                    mFace_CalendarWheel     .Add(WatchMode.AdjustHand_Execute_Hand6_8_10  , mParts_Face_CalWheel_Half  );
                    mFace_CalendarWheel     .Add(WatchMode.AdjustHand_Execute_Hand9       , mParts_Face_CalWheel_White );
                    // The adjust screen shows the dial printing at half opacity under the black
                    // dial, so the hands and sub-dials being adjusted stand out.
                    mFace_MojibanLayer      .Add(WatchMode.AdjustHand                     , new List<wParts>() { mParts_Face_MojibanBlack , mParts_Face_Mojiban_Half  }                          );
                    mFace_CalWTBaseLayer    .Add(WatchMode.AdjustHand_Select              , new List<wParts>() { mParts_Win_WTBase_Half                               }                          );
                    mFace_CalWTBaseLayer    .Add(WatchMode.AdjustHand_Execute_Hand1       , new List<wParts>() { mParts_Win_WTBase_Half                               }                          );
                    mFace_CalWTBaseLayer    .Add(WatchMode.AdjustHand_Execute_Hand2_3_4_7 , new List<wParts>() { mParts_Win_WTBase_Half                               }                          );
                    mFace_CalWTBaseLayer    .Add(WatchMode.AdjustHand_Execute_Hand5       , new List<wParts>() { mParts_Win_WTBase_Half                               }                          );
                    // Step Hand6_8_10 highlights the world-time window and all three world-time
                    // hands in white. All the other steps dim them.
                    mFace_CalWTBaseLayer    .Add(WatchMode.AdjustHand_Execute_Hand6_8_10  , new List<wParts>() { mParts_Win_WTBase_White2                            }                          );
                    mFace_CalWTBaseLayer    .Add(WatchMode.AdjustHand_Execute_Hand9       , new List<wParts>() { mParts_Win_WTBase_Half                               }                          );
                    mHand_WorldTimeAP       .Add(WatchMode.AdjustHand_Select              , mParts_Hand_WorldTimeAP_White      );
                    mHand_WorldTimeAP       .Add(WatchMode.AdjustHand_Execute_Hand1       , mParts_Hand_WorldTimeAP_Half       );
                    mHand_WorldTimeAP       .Add(WatchMode.AdjustHand_Execute_Hand2_3_4_7 , mParts_Hand_WorldTimeAP_Half       );
                    mHand_WorldTimeAP       .Add(WatchMode.AdjustHand_Execute_Hand5       , mParts_Hand_WorldTimeAP_Half       );
                    mHand_WorldTimeAP       .Add(WatchMode.AdjustHand_Execute_Hand6_8_10  , mParts_Hand_WorldTimeAP_White      );
                    mHand_WorldTimeAP       .Add(WatchMode.AdjustHand_Execute_Hand9       , mParts_Hand_WorldTimeAP_Half       );
                    mHand_WorldTimeHour12   .Add(WatchMode.AdjustHand_Select              , mParts_Hand_WorldTimeHour12_White  );
                    mHand_WorldTimeHour12   .Add(WatchMode.AdjustHand_Execute_Hand1       , mParts_Hand_WorldTimeHour12_Half   );
                    mHand_WorldTimeHour12   .Add(WatchMode.AdjustHand_Execute_Hand2_3_4_7 , mParts_Hand_WorldTimeHour12_Half   );
                    mHand_WorldTimeHour12   .Add(WatchMode.AdjustHand_Execute_Hand5       , mParts_Hand_WorldTimeHour12_Half   );
                    mHand_WorldTimeHour12   .Add(WatchMode.AdjustHand_Execute_Hand6_8_10  , mParts_Hand_WorldTimeHour12_White  );
                    mHand_WorldTimeHour12   .Add(WatchMode.AdjustHand_Execute_Hand9       , mParts_Hand_WorldTimeHour12_Half   );
                    mHand_WorldTimeMinute   .Add(WatchMode.AdjustHand_Select              , mParts_Hand_WorldTimeMinute_White  );
                    mHand_WorldTimeMinute   .Add(WatchMode.AdjustHand_Execute_Hand1       , mParts_Hand_WorldTimeMinute_Half   );
                    mHand_WorldTimeMinute   .Add(WatchMode.AdjustHand_Execute_Hand2_3_4_7 , mParts_Hand_WorldTimeMinute_Half   );
                    mHand_WorldTimeMinute   .Add(WatchMode.AdjustHand_Execute_Hand5       , mParts_Hand_WorldTimeMinute_Half   );
                    mHand_WorldTimeMinute   .Add(WatchMode.AdjustHand_Execute_Hand6_8_10  , mParts_Hand_WorldTimeMinute_White  );
                    mHand_WorldTimeMinute   .Add(WatchMode.AdjustHand_Execute_Hand9       , mParts_Hand_WorldTimeMinute_Half   );
                    // Hand1 is the only step that highlights the function window, in step with the
                    // white function hand it also gets.
                    mFace_FuncBaseLayer     .Add(WatchMode.AdjustHand_Select              , mParts_Face_Latitude_Half  );
                    mFace_FuncBaseLayer     .Add(WatchMode.AdjustHand_Execute_Hand1       , mParts_Face_Latitude_White2);
                    mFace_FuncBaseLayer     .Add(WatchMode.AdjustHand_Execute_Hand2_3_4_7 , mParts_Face_Latitude_Half  );
                    mFace_FuncBaseLayer     .Add(WatchMode.AdjustHand_Execute_Hand5       , mParts_Face_Latitude_Half  );
                    mFace_FuncBaseLayer     .Add(WatchMode.AdjustHand_Execute_Hand6_8_10  , mParts_Face_Latitude_Half  );
                    mFace_FuncBaseLayer     .Add(WatchMode.AdjustHand_Execute_Hand9       , mParts_Face_Latitude_Half  );
                    mHand_Function1         .Add(WatchMode.AdjustHand_Select              , mParts_Hand_Latitude_White );
                    mHand_Function1         .Add(WatchMode.AdjustHand_Execute_Hand1       , mParts_Hand_Latitude_White );
                    mHand_Function1         .Add(WatchMode.AdjustHand_Execute_Hand2_3_4_7 , mParts_Hand_Latitude_Half  );
                    mHand_Function1         .Add(WatchMode.AdjustHand_Execute_Hand5       , mParts_Hand_Latitude_Half  );
                    mHand_Function1         .Add(WatchMode.AdjustHand_Execute_Hand6_8_10  , mParts_Hand_Latitude_Half  );
                    mHand_Function1         .Add(WatchMode.AdjustHand_Execute_Hand9       , mParts_Hand_Latitude_Half  );
                    mFace_24hBaseLayer      .Add(WatchMode.AdjustHand_Select              , mParts_Face_HomeTimeHour24_Half  );
                    mFace_24hBaseLayer      .Add(WatchMode.AdjustHand_Execute_Hand1       , mParts_Face_HomeTimeHour24_Half  );
                    // Step Hand2_3_4_7 highlights the home 24h dial and the minute gauge.
                    mFace_24hBaseLayer      .Add(WatchMode.AdjustHand_Execute_Hand2_3_4_7 , mParts_Face_HomeTimeHour24_White2);
                    mFace_24hBaseLayer      .Add(WatchMode.AdjustHand_Execute_Hand5       , mParts_Face_HomeTimeHour24_Half  );
                    mFace_24hBaseLayer      .Add(WatchMode.AdjustHand_Execute_Hand6_8_10  , mParts_Face_HomeTimeHour24_Half  );
                    mFace_24hBaseLayer      .Add(WatchMode.AdjustHand_Execute_Hand9       , mParts_Face_HomeTimeHour24_Half  );
                    mHand_HomeTimeHour24    .Add(WatchMode.AdjustHand_Select              , mParts_Hand_HomeTimeHour24_White     );
                    mHand_HomeTimeHour24    .Add(WatchMode.AdjustHand_Execute_Hand1       , mParts_Hand_HomeTimeHour24_Half      );
                    mHand_HomeTimeHour24    .Add(WatchMode.AdjustHand_Execute_Hand2_3_4_7 , mParts_Hand_HomeTimeHour24_White     );
                    mHand_HomeTimeHour24    .Add(WatchMode.AdjustHand_Execute_Hand5       , mParts_Hand_HomeTimeHour24_Half      );
                    mHand_HomeTimeHour24    .Add(WatchMode.AdjustHand_Execute_Hand6_8_10  , mParts_Hand_HomeTimeHour24_Half      );
                    mHand_HomeTimeHour24    .Add(WatchMode.AdjustHand_Execute_Hand9       , mParts_Hand_HomeTimeHour24_Half      );
                    mFace_HourMinuteGaugeLayer.Add(WatchMode.AdjustHand_Select            , mParts_Face_Funji_Half    );
                    mFace_HourMinuteGaugeLayer.Add(WatchMode.AdjustHand_Execute_Hand1     , mParts_Face_Funji_Half    );
                    mFace_HourMinuteGaugeLayer.Add(WatchMode.AdjustHand_Execute_Hand2_3_4_7, mParts_Face_Funji_White2 );
                    mFace_HourMinuteGaugeLayer.Add(WatchMode.AdjustHand_Execute_Hand5     , mParts_Face_Funji_Half    );
                    mFace_HourMinuteGaugeLayer.Add(WatchMode.AdjustHand_Execute_Hand6_8_10, mParts_Face_Funji_Half    );
                    mFace_HourMinuteGaugeLayer.Add(WatchMode.AdjustHand_Execute_Hand9     , mParts_Face_Funji_Half    );
                    mFace_TokijiLayer       .Add(WatchMode.AdjustHand_Select               , mParts_Face_Tokiji_Half);
                    mFace_TokijiLayer       .Add(WatchMode.AdjustHand_Execute_Hand1        , mParts_Face_Tokiji_Half);
                    mFace_TokijiLayer       .Add(WatchMode.AdjustHand_Execute_Hand2_3_4_7  , mParts_Face_Tokiji_White2);
                    mFace_TokijiLayer       .Add(WatchMode.AdjustHand_Execute_Hand5        , mParts_Face_Tokiji_Half);
                    mFace_TokijiLayer       .Add(WatchMode.AdjustHand_Execute_Hand6_8_10   , mParts_Face_Tokiji_Half);
                    mFace_TokijiLayer       .Add(WatchMode.AdjustHand_Execute_Hand9        , mParts_Face_Tokiji_Half);
                    mHand_HomeTimeHour12    .Add(WatchMode.AdjustHand_Select              , mParts_Hand_HomeTimeHour12_White );
                    mHand_HomeTimeHour12    .Add(WatchMode.AdjustHand_Execute_Hand1       , mParts_Hand_HomeTimeHour12_Half  );
                    mHand_HomeTimeHour12    .Add(WatchMode.AdjustHand_Execute_Hand2_3_4_7 , mParts_Hand_HomeTimeHour12_White );
                    mHand_HomeTimeHour12    .Add(WatchMode.AdjustHand_Execute_Hand5       , mParts_Hand_HomeTimeHour12_Half  );
                    mHand_HomeTimeHour12    .Add(WatchMode.AdjustHand_Execute_Hand6_8_10  , mParts_Hand_HomeTimeHour12_Half  );
                    mHand_HomeTimeHour12    .Add(WatchMode.AdjustHand_Execute_Hand9       , mParts_Hand_HomeTimeHour12_Half  );
                    mHand_HomeTimeMinute    .Add(WatchMode.AdjustHand_Select              , mParts_Hand_HomeTimeMinute_White );
                    mHand_HomeTimeMinute    .Add(WatchMode.AdjustHand_Execute_Hand1       , mParts_Hand_HomeTimeMinute_Half  );
                    mHand_HomeTimeMinute    .Add(WatchMode.AdjustHand_Execute_Hand2_3_4_7 , mParts_Hand_HomeTimeMinute_White );
                    mHand_HomeTimeMinute    .Add(WatchMode.AdjustHand_Execute_Hand5       , mParts_Hand_HomeTimeMinute_Half  );
                    mHand_HomeTimeMinute    .Add(WatchMode.AdjustHand_Execute_Hand6_8_10  , mParts_Hand_HomeTimeMinute_Half  );
                    mHand_HomeTimeMinute    .Add(WatchMode.AdjustHand_Execute_Hand9       , mParts_Hand_HomeTimeMinute_Half  );
                    mHand_HomeTimeSecond    .Add(WatchMode.AdjustHand_Select              , mParts_Hand_HomeTimeSecond_White );
                    mHand_HomeTimeSecond    .Add(WatchMode.AdjustHand_Execute_Hand1       , mParts_Hand_HomeTimeSecond_Half  );
                    mHand_HomeTimeSecond    .Add(WatchMode.AdjustHand_Execute_Hand2_3_4_7 , mParts_Hand_HomeTimeSecond_White );
                    mHand_HomeTimeSecond    .Add(WatchMode.AdjustHand_Execute_Hand5       , mParts_Hand_HomeTimeSecond_Half  );
                    mHand_HomeTimeSecond    .Add(WatchMode.AdjustHand_Execute_Hand6_8_10  , mParts_Hand_HomeTimeSecond_Half  );
                    mHand_HomeTimeSecond    .Add(WatchMode.AdjustHand_Execute_Hand9       , mParts_Hand_HomeTimeSecond_Half  );
                    break;
                case WatchMode.GuideCategory:
                    // Guide-category entries that are the same in every category are keyed by
                    // GuideCategory. Entries that differ are keyed by the individual GuideCate_
                    // mode.
                    mFace_CalendarWheel     .Add(WatchMode.GuideCategory                  , mParts_Face_CalWheel_Red      );
                    // Two images are stacked for this layer, the red calendar window and the red
                    // world-time window. Both are drawn in the same layer.
                    mFace_CalWTBaseLayer    .Add(WatchMode.GuideCategory                  , new List<wParts>() { mParts_Face_CalWindow_Red, mParts_Win_WTBase_Red  } );
                    mHand_WorldTimeAP       .Add(WatchMode.GuideCategory                  , mParts_Hand_WorldTimeAP_Red   );
                    mHand_WorldTimeHour12   .Add(WatchMode.GuideCategory                  , mParts_Hand_WorldTimeHour12_Red   );
                    mHand_WorldTimeMinute   .Add(WatchMode.GuideCategory                  , mParts_Hand_WorldTimeMinute_Red   );
                    // GuideCate_WorldTime is the only category with its own function window and
                    // 24h window. The other categories use the Default for both.
                    mFace_FuncBaseLayer     .Add(WatchMode.GuideCate_WorldTime            , mParts_Face_Latitude_WT      );
                    mHand_Function1         .Add(WatchMode.GuideCate_WorldTime            , mParts_Hand_Latitude_Red   );
                    mHand_Function1         .Add(WatchMode.GuideCate_StopWatch            , mParts_Hand_Latitude_Half   );
                    mHand_Function1         .Add(WatchMode.GuideCate_Timer                , mParts_Hand_Latitude_Half   );
                    mHand_Function1         .Add(WatchMode.GuideCate_Alarm                , mParts_Hand_Latitude_Half   );
                    mFace_24hBaseLayer      .Add(WatchMode.GuideCate_WorldTime            , mParts_Face_HomeTimeHour24_Red);
                    mHand_HomeTimeHour24    .Add(WatchMode.GuideCate_WorldTime            , mParts_Hand_HomeTimeHour24_Red );
                    mHand_HomeTimeHour24    .Add(WatchMode.GuideCate_StopWatch            , mParts_Hand_HomeTimeHour24_Half);
                    mHand_HomeTimeHour24    .Add(WatchMode.GuideCate_Timer                , mParts_Hand_HomeTimeHour24_Half);
                    mHand_HomeTimeHour24    .Add(WatchMode.GuideCate_Alarm                , mParts_Hand_HomeTimeHour24_Half);
                    mHand_HomeTimeHour12    .Add(WatchMode.GuideCategory                  , mParts_Hand_HomeTimeHour12_Half   );
                    mHand_HomeTimeMinute    .Add(WatchMode.GuideCategory                  , mParts_Hand_HomeTimeMinute_Half   );
                    // The alarm overlay goes in the effect layer, which sits between the minute
                    // and second hands.
                    mFace_EffectLayer       .Add(WatchMode.GuideCate_Alarm                , new List<wParts> { mParts_Face_GuideAlarm }   );
                    mHand_HomeTimeSecond    .Add(WatchMode.GuideCate_WorldTime            , mParts_Hand_HomeTimeSecond_Half   );
                    mHand_HomeTimeSecond    .Add(WatchMode.GuideCate_StopWatch            , mParts_Hand_HomeTimeSecond_Red    );
                    mHand_HomeTimeSecond    .Add(WatchMode.GuideCate_Timer                , mParts_Hand_HomeTimeSecond_Red    );
                    mHand_HomeTimeSecond    .Add(WatchMode.GuideCate_Alarm                , mParts_Hand_HomeTimeSecond_Red    );
                    mBody_Buttons           .Add(WatchMode.GuideCate_WorldTime            , new List<wParts>() { mParts_Body_Button1, mParts_Body_Button2
                        , mParts_Body_Button3, mParts_Body_Button4                                                                                          });
                    mBody_Buttons           .Add(WatchMode.GuideCate_StopWatch            , new List<wParts>() { mParts_Body_Button1, mParts_Body_Button3
                        , mParts_Body_Button4                                                                                                               });
                    mBody_Buttons           .Add(WatchMode.GuideCate_Timer                , new List<wParts>() { mParts_Body_Button1, mParts_Body_Button3
                        , mParts_Body_Button4                                                                                                               });
                    mBody_Buttons           .Add(WatchMode.GuideCate_Alarm                , new List<wParts>() { mParts_Body_Button1, mParts_Body_Button3 });
                    break;
                // GuideDetail_TimeRecept is built by InitWatch's live branch, so its dimmed hands
                // still follow the clock. It adds the connect mark and Button1.
                case WatchMode.GuideDetail_TimeRecept:
                    mHand_HomeTimeHour12    .Add(WatchMode.GuideDetail_TimeRecept         , mParts_Hand_HomeTimeHour12_Half );
                    mHand_HomeTimeMinute    .Add(WatchMode.GuideDetail_TimeRecept         , mParts_Hand_HomeTimeMinute_Half );
                    mFace_EffectLayer       .Add(
                        WatchMode.GuideDetail_TimeRecept,
                        new List<wParts>() { mParts_Face_GuideCMark });
                    mHand_HomeTimeSecond    .Add(WatchMode.GuideDetail_TimeRecept         , mParts_Hand_HomeTimeSecond_Red );
                    mBody_Buttons           .Add(
                        WatchMode.GuideDetail_TimeRecept,
                        new List<wParts>() { mParts_Body_Button1 });
                    break;
                // The effect list draws in order: the red second hand held at 54 degrees, then the
                // connect mark, then the gradation on top. The live red second hand is created
                // after this layer and stays above all three.
                case WatchMode.GuideDetail_Connect:
                    mHand_HomeTimeHour12    .Add(WatchMode.GuideDetail_Connect            , mParts_Hand_HomeTimeHour12_Half );
                    mHand_HomeTimeMinute    .Add(WatchMode.GuideDetail_Connect            , mParts_Hand_HomeTimeMinute_Half );
                    mFace_EffectLayer       .Add(
                        WatchMode.GuideDetail_Connect,
                        new List<wParts>() { mParts_Hand_HomeTimeSecond_GuideConn, mParts_Face_GuideCMark, mParts_Face_GuideGradation });
                    mHand_HomeTimeSecond    .Add(WatchMode.GuideDetail_Connect            , mParts_Hand_HomeTimeSecond_Red );
                    mBody_Buttons           .Add(WatchMode.GuideDetail_Connect, new List<wParts>() { mParts_Body_Button3 });
                    break;
                // This screen pairs the red calendar window with the plain world-time window,
                // whereas GuideCategory reddens both.
                case WatchMode.GuideDetail_DispHomeTimePos:
                    mFace_CalendarWheel     .Add(WatchMode.GuideDetail_DispHomeTimePos    , mParts_Face_CalWheel_Red  );
                    mFace_CalWTBaseLayer    .Add(
                        WatchMode.GuideDetail_DispHomeTimePos,
                        new List<wParts>() { mParts_Face_CalWindow_Red, mParts_Win_WTBase });
                    mFace_FuncBaseLayer     .Add(WatchMode.GuideDetail_DispHomeTimePos    , mParts_Face_Latitude_Red  );
                    mHand_Function1         .Add(WatchMode.GuideDetail_DispHomeTimePos    , mParts_Hand_Latitude_Red  );
                    mHand_HomeTimeHour12    .Add(WatchMode.GuideDetail_DispHomeTimePos    , mParts_Hand_HomeTimeHour12_Half  );
                    mHand_HomeTimeMinute    .Add(WatchMode.GuideDetail_DispHomeTimePos    , mParts_Hand_HomeTimeMinute_Half  );
                    mFace_EffectLayer       .Add(
                        WatchMode.GuideDetail_DispHomeTimePos,
                        new List<wParts>() { mParts_Face_GuideLatitude });
                    mHand_HomeTimeSecond    .Add(WatchMode.GuideDetail_DispHomeTimePos    , mParts_Hand_HomeTimeSecond_Red );
                    break;
            }
        }

        /// <summary>
        /// This maps each part id to its image resource name. Ids that are used but missing here
        /// would have no image. Entries that are listed but never referenced by a part are
        /// harmless.
        /// </summary>
        protected override void InitWatchModelResources()
        {
            // Ids are added in groups by layer number, with the guide ids first even though their
            // numbers are the highest. Order does not matter for a dictionary. What matters is
            // that no id appears twice.
            mPartsResources.Add(PartsId.L28_w_guide_btns1             , "qx_sb1_watch_guide_btns1"           );
            mPartsResources.Add(PartsId.L27_w_guide_btns2             , "qx_sb1_watch_guide_btns2"           );
            mPartsResources.Add(PartsId.L26_w_guide_btns3             , "qx_sb1_watch_guide_btns3"           );
            mPartsResources.Add(PartsId.L25_w_guide_btns4             , "qx_sb1_watch_guide_btns4"           );
            mPartsResources.Add(PartsId.L22_w_guide_lat_tyo           , "qx_sb1_watch_guide_lat_tyo"         );
            mPartsResources.Add(PartsId.L23_w_guide_alarm_onoff       , "qx_sb1_watch_guide_alarm_onoff"     );
            mPartsResources.Add(PartsId.L21_w_guide_connect_cmark     , "qx_sb1_watch_guide_connect_cmark"   );
            mPartsResources.Add(PartsId.L20_w_guide_connect_gradation , "qx_sb1_watch_guide_connect_gradation");
            // Body and face base images, used by mParts_Body_Bg and mParts_Face_BaseLayer in the
            // constructor.
            mPartsResources.Add(PartsId.L1_w_bg                       , "qx_sb1_watch_bg"                    );
            mPartsResources.Add(PartsId.L2_w_base                     , "qx_sb1_watch_base"                  );
            mPartsResources.Add(PartsId.L3_w_datewheel                , "qx_sb1_watch_datewheel"             );
            mPartsResources.Add(PartsId.L3_w_datewheel_white          , "qx_sb1_watch_datewheel_white"       );
            mPartsResources.Add(PartsId.L3_w_datewheel_red            , "qx_sb1_watch_datewheel_red"         );
            mPartsResources.Add(PartsId.L4_w_calwheel                 , "qx_sb1_watch_calwheel"              );
            mPartsResources.Add(PartsId.L4_w_calwheel_white           , "qx_sb1_watch_calwheel_white"        );
            mPartsResources.Add(PartsId.L4_w_calwheel_red             , "qx_sb1_watch_calwheel_red"          );
            mPartsResources.Add(PartsId.L5_w_mojiban_black            , "qx_sb1_watch_mojiban_black"         );
            mPartsResources.Add(PartsId.L6_w_mojiban                  , "qx_sb1_watch_mojiban"               );
            mPartsResources.Add(PartsId.L7_w_calwindow                , "qx_sb1_watch_calwindow"             );
            mPartsResources.Add(PartsId.L7_w_calwindow_red            , "qx_sb1_watch_calwindow_red"         );
            mPartsResources.Add(PartsId.L8_w_base_wt                  , "qx_sb1_watch_base_wt"               );
            mPartsResources.Add(PartsId.L8_w_base_wt_white            , "qx_sb1_watch_base_wt_white"         );
            mPartsResources.Add(PartsId.L8_w_base_wt_red              , "qx_sb1_watch_base_wt_red"           );
            mPartsResources.Add(PartsId.L9_w_hand_ap                  , "qx_sb1_watch_hand_ap"               );
            mPartsResources.Add(PartsId.L9_w_hand_ap_white            , "qx_sb1_watch_hand_ap_white"         );
            mPartsResources.Add(PartsId.L9_w_hand_ap_red              , "qx_sb1_watch_hand_ap_red"           );
            mPartsResources.Add(PartsId.L10_w_hand_wt_h               , "qx_sb1_watch_hand_wt_h"             );
            mPartsResources.Add(PartsId.L10_w_hand_wt_h_white         , "qx_sb1_watch_hand_wt_h_white"       );
            mPartsResources.Add(PartsId.L10_w_hand_wt_h_red           , "qx_sb1_watch_hand_wt_h_red"         );
            mPartsResources.Add(PartsId.L11_w_hand_wt_m               , "qx_sb1_watch_hand_wt_m"             );
            mPartsResources.Add(PartsId.L11_w_hand_wt_m_white         , "qx_sb1_watch_hand_wt_m_white"       );
            mPartsResources.Add(PartsId.L11_w_hand_wt_m_red           , "qx_sb1_watch_hand_wt_m_red"         );
            mPartsResources.Add(PartsId.L12_w_base_lat                , "qx_sb1_watch_base_lat"              );
            mPartsResources.Add(PartsId.L12_w_base_lat_white          , "qx_sb1_watch_base_lat_white"        );
            mPartsResources.Add(PartsId.L12_w_base_lat_red            , "qx_sb1_watch_base_lat_red"          );
            mPartsResources.Add(PartsId.L12_w_base_lat_red2           , "qx_sb1_watch_base_lat_red2"         );
            mPartsResources.Add(PartsId.L12_w_base_lat_red3           , "qx_sb1_watch_base_lat_red3"         );
            // The L13 func hand ids map to resource names containing hand_lat. Parts refer only to
            // the id, so the id and the name do not have to match.
            mPartsResources.Add(PartsId.L13_w_hand_func               , "qx_sb1_watch_hand_lat"             );
            mPartsResources.Add(PartsId.L13_w_hand_func_white         , "qx_sb1_watch_hand_lat_white"       );
            mPartsResources.Add(PartsId.L13_w_hand_func_red           , "qx_sb1_watch_hand_lat_red"         );
            mPartsResources.Add(PartsId.L14_w_base_24                 , "qx_sb1_watch_base_24"               );
            mPartsResources.Add(PartsId.L14_w_base_24_white           , "qx_sb1_watch_base_24_white"         );
            mPartsResources.Add(PartsId.L14_w_base_24_red             , "qx_sb1_watch_base_24_red"           );
            mPartsResources.Add(PartsId.L15_w_hand_24                 , "qx_sb1_watch_hand_24"               );
            mPartsResources.Add(PartsId.L15_w_hand_24_white           , "qx_sb1_watch_hand_24_white"         );
            mPartsResources.Add(PartsId.L15_w_hand_24_red             , "qx_sb1_watch_hand_24_red"           );
            mPartsResources.Add(PartsId.L16_w_gage_hour_minute        , "qx_sb1_watch_gage_hour_minute"      );
            mPartsResources.Add(PartsId.L16_w_gage_hour_minute_white  , "qx_sb1_watch_gage_hour_minute_white");
            mPartsResources.Add(PartsId.L17_w_tokiji                  , "qx_sb1_watch_tokiji"                );
            mPartsResources.Add(PartsId.L17_w_tokiji_white            , "qx_sb1_watch_tokiji_white"          );
            mPartsResources.Add(PartsId.L18_w_hand_main_h             , "qx_sb1_watch_hand_main_h"           );
            mPartsResources.Add(PartsId.L18_w_hand_main_h_white       , "qx_sb1_watch_hand_main_h_white"     );
            mPartsResources.Add(PartsId.L18_w_hand_main_h_red         , "qx_sb1_watch_hand_main_h_red"       );
            mPartsResources.Add(PartsId.L19_w_hand_main_m             , "qx_sb1_watch_hand_main_m"           );
            mPartsResources.Add(PartsId.L19_w_hand_main_m_white       , "qx_sb1_watch_hand_main_m_white"     );
            mPartsResources.Add(PartsId.L19_w_hand_main_m_red         , "qx_sb1_watch_hand_main_m_red"       );
            // The second hand ids carry layer number 24 but are listed after the L19 minute hand.
            mPartsResources.Add(PartsId.L24_w_hand_main_s             , "qx_sb1_watch_hand_main_s"           );
            mPartsResources.Add(PartsId.L24_w_hand_main_s_white       , "qx_sb1_watch_hand_main_s_white"     );
            mPartsResources.Add(PartsId.L24_w_hand_main_s_red         , "qx_sb1_watch_hand_main_s_red"       );
        }

        #endregion
    }
}
