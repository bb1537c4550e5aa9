/*
 * Builds an on-screen analog watch face for one watch model and moves its hands. It stacks image
 * parts into one view: body, dial, function window, world time window, 24-hour window, hands,
 * guide marks and buttons. The constructor fills the resource table and registers per-mode part
 * variants through InitWatchParts. It then builds one layer stack through InitWatch or one of the
 * InitWatch_for* methods, chosen by the starting mode. Those methods record, per display sub-mode,
 * a map from hand kind to image and, for the menu, adjust and guide views, a list of images per
 * sub-mode. Later calls look the current display mode up in those maps to turn hands, switch
 * visible sub-modes or cross-fade two sub-modes by progress.
 */
using System;
using System.Collections.Generic;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// Within each init method, layers are created bottom to top. Each image that must turn or fade
    /// is kept in the per-mode maps, and those maps hold the images returned by CreateParts and
    /// CreatePartsAndSetModChgLst. mCurrentWatchMode is set once by the constructor and decides
    /// which mode-change method may act. mCurrentWatchDisplayMode changes with each sub-mode and is
    /// the key used to pick a hand map.
    /// </summary>
    internal class WatchViewQXSV3 : WatchView
    {
        //ブリンク用
        private Dictionary<int, View> mImageFrom;
        /// <summary>
        /// mImageFrom and mImageTo cache the images of the source and target sub-modes of the
        /// current fade, keyed by GetHashCode. Both are null until the first FadeWatchMode call
        /// builds them, and ChangeDordarioMenuMode sets them back to null. FadeWatchMode skips its
        /// opacity pass while either one is null.
        /// </summary>
        private Dictionary<int, View> mImageTo;

        //基準面・ﾌﾚｰﾑｻｲｽﾞ
        internal override double BODY_WIDTH { get { return 266; } }
        /// <summary>
        /// 266 by 500 equals the Width and Height that mParts_Body_Bg sets, so the body image fills
        /// the frame exactly.
        /// </summary>
        internal override double BODY_HEIGHT { get { return 500; } }
        /// <summary>
        /// Maximum opacity per CasioMenu sub-mode during a fade. Modes not listed give 0 from
        /// GetValueOrDefault.
        /// </summary>
        private static readonly Dictionary<WatchMode, double> mMaxOpacities =
            new Dictionary<WatchMode, double>
            {
                {WatchMode.DordarioMenu_GuideTop_Preconnect, 1.0},
                {WatchMode.DordarioMenu_GuideTop_Postconnect, 1.0},
                {WatchMode.DordarioMenu_StatusTop, 1.0},
                {WatchMode.DordarioMenu_WorldTimeTop, 1.0},
                {WatchMode.DordarioMenu_Utility, 1.0}
            };

        // 針回転 ペアレンツ設定用rの配列
        private static readonly List<HandType> mHandTypes = new List<HandType>
        {
            HandType.HomeTimeSecond,
            HandType.HomeTimeMinute,
            HandType.HomeTimeHour12,
            HandType.HomeTimeHour24,
            HandType.WorldTimeMinute,
            HandType.WorldTimeHour12,
            HandType.WorldTimeHour24,
            HandType.Function1
        };
        // 消灯・フラッシュ用
        private static readonly List<HandType> mFlashHandTypes = new List<HandType>
        {
            HandType.HomeTimeSecond,
            HandType.HomeTimeMinute,
            HandType.HomeTimeHour12,
            HandType.HomeTimeHour24,
            HandType.WorldTimeHour24
        };

        // 消灯用 ｶﾞﾗｽ半径
        protected override double FlashGlassSize()
        {
            // Glass radius used for the dim and flash effect.
            return 172;
        }

        // 針回転 ペアレンツ設定用rの配列
        protected override List<HandType> HandTypes()
        {
            // The same static list is returned every time and shared by all instances.
            return mHandTypes;
        }
        // 消灯・フラッシュ用
        protected override List<HandType> FlashHandTypes()
        {
            // Five hands take part in dimming and flashing: the four home time hands and the world
            // time 24-hour hand. HandTypes includes the world time minute and 12-hour hands and
            // Function1, but this list leaves them out. Function2 is in neither list.
            return mFlashHandTypes;
        }

        // 文字板 Dictionary
        private readonly Dictionary<WatchMode, wParts> mFace_DateWheel =
            new Dictionary<WatchMode, wParts>
            {
                {WatchMode.Default, mParts_Face_DateWheel_Normal}
            };
        /// <summary>
        /// These per-instance tables map a mode to the part or parts one layer uses. InitWatchParts
        /// adds sub-mode keys to them before any layer is built. They are not static, so each
        /// instance starts with fresh tables and those Add calls never meet keys left by another
        /// instance; the wParts they point to are static and shared. As instance initializers they
        /// run after every static field of the class is set, so they can name parts declared
        /// further down. This one is the dial: one part by default, and two for the adjust view.
        /// </summary>
        private readonly Dictionary<WatchMode, List<wParts>> mFace_MojibanLayer =
            new Dictionary<WatchMode, List<wParts>>
            {
                {WatchMode.Default, new List<wParts> {mParts_Face_Timepiece}}
            };
        /// <summary>
        /// Default lists the function base and its four mode marks. The adjust view adds a
        /// half-opacity or white list for each step. The guide categories each add a four-part list
        /// that drops one mark.
        /// </summary>
        private readonly Dictionary<WatchMode, List<wParts>> mFace_FuncBaseLayer =
            new Dictionary<WatchMode, List<wParts>>
            {
                {
                    WatchMode.Default,
                    new List<wParts>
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
        /// The function hand. The plain view, the menu and Bluetooth guidance read the Default
        /// entry. The adjust steps add white or half-opacity variants.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts> mHand_Function1 =
            new Dictionary<WatchMode, wParts>
            {
                {WatchMode.Default, mParts_Hand_FuncHand}
            };
        /// <summary>
        /// World time window base. The world time menu sub-mode gets the red base, and the adjust
        /// steps get half-opacity or white bases. Other sub-modes have no entry of their own.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts> mFace_WTBaseLayer =
            new Dictionary<WatchMode, wParts>
            {
                {WatchMode.Default, mParts_Win_WTBase}
            };
        /// <summary>
        /// This part is stored under HandType.WorldTimeHour24 in every hand map, so
        /// AdJustHandsWorldTime turns these images by the 24-hour angle.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts> mHand_WorldTimeAP =
            new Dictionary<WatchMode, wParts>
            {
                {WatchMode.Default, mParts_Hand_WorldTimeAP}
            };
        /// <summary>
        /// The world time hour and minute hands follow the same pattern: a Default part, a red
        /// entry for DordarioMenu_WorldTimeTop, and five adjust step entries.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts> mHand_WorldTimeHour12 =
            new Dictionary<WatchMode, wParts>
            {
                {WatchMode.Default, mParts_Hand_WorldTimeHour12}
            };
        private readonly Dictionary<WatchMode, wParts> mHand_WorldTimeMinute =
            new Dictionary<WatchMode, wParts>
            {
                {WatchMode.Default, mParts_Hand_WorldTimeMinute}
            };
        /// <summary>
        /// Left empty here and filled per mode by InitWatchParts, since no Default entry exists.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts> mFace_24hBaseLayer =
            new Dictionary<WatchMode, wParts>();
        /// <summary>
        /// Home 24-hour hand. In the menu it is created once under DordarioMenu, and the same image
        /// goes into all five sub-mode hand maps. The adjust view gives each step its own copy.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts> mHand_HomeTimeHour24 =
            new Dictionary<WatchMode, wParts>
            {
                {WatchMode.Default, mParts_Hand_HomeTimeHour24}
            };
        /// <summary>
        /// Hour markers. Default is the full-opacity version. The adjust steps use half opacity,
        /// except AdjustHand_Execute_Hand2_3_4_6, which uses the white one.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts> mFace_TokijiLayer =
            new Dictionary<WatchMode, wParts>
            {
                {WatchMode.Default, mParts_Face_Tokiji_Inactive}
            };
        /// <summary>
        /// The home 12-hour, minute and second hand tables each get white versions for four of the
        /// five menu sub-modes, for Bluetooth guidance, and for two adjust steps.
        /// DordarioMenu_Utility has no entry in any of these three tables.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts> mHand_HomeTimeHour12 =
            new Dictionary<WatchMode, wParts>
            {
                {WatchMode.Default, mParts_Hand_HomeTimeHour12}
            };
        private readonly Dictionary<WatchMode, wParts> mHand_HomeTimeMinute =
            new Dictionary<WatchMode, wParts>
            {
                {WatchMode.Default, mParts_Hand_HomeTimeMinute}
            };
        /// <summary>
        /// Guide marks. Default lists four marks. The Alarm category and the two guide detail modes
        /// each add a three-part list.
        /// </summary>
        private readonly Dictionary<WatchMode, List<wParts>> mFace_EffectLayer =
            new Dictionary<WatchMode, List<wParts>>
            {
                {
                    WatchMode.Default,
                    new List<wParts>
                    {
                        mParts_Face_GuideBlutooth,
                        mParts_Face_GuideOnOff,
                        mParts_Face_GuideRC,
                        mParts_Face_GuideYesNo
                    }
                }
            };
        /// <summary>
        /// In the menu, adjust and Bluetooth init methods, the second hand is the last hand
        /// created. Since creation order sets the drawing order, it sits above the other hands.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts> mHand_HomeTimeSecond =
            new Dictionary<WatchMode, wParts>
            {
                {WatchMode.Default, mParts_Hand_HomeTimeSecond}
            };
        /// <summary>
        /// Filled only by InitWatchParts for the guide modes.
        /// </summary>
        private readonly Dictionary<WatchMode, List<wParts>> mBody_Buttons =
            new Dictionary<WatchMode, List<wParts>>();
        /// <summary>
        /// Guide face for each guide mode: one per category and one per guide detail mode, all
        /// added by InitWatchParts. It has no Default entry.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts> mFace_Base =
            new Dictionary<WatchMode, wParts>();

        // 電池残量 角度 Dictionary
        private static readonly Dictionary<WatchConstants.BatteryLevel, double> mBatteryAngles =
            new Dictionary<WatchConstants.BatteryLevel, double>
            {
                {WatchConstants.BatteryLevel.Battery_Lv0, 0},
                {WatchConstants.BatteryLevel.Battery_Lv1, 198},
                {WatchConstants.BatteryLevel.Battery_Lv2, 198},
                {WatchConstants.BatteryLevel.Battery_Lv3, 216},
                {WatchConstants.BatteryLevel.Battery_Lv4, 234},
                {WatchConstants.BatteryLevel.Battery_Lv5, 252},
                {WatchConstants.BatteryLevel.Battery_Lv6, 252},
                {WatchConstants.BatteryLevel.Battery_Lv7, 252}
            };

        // 各外装モデルの実際のパーツ配置を格納するDictionaryをインスタンス化
        public WatchViewQXSV3(WatchMode aWatchMode)
        {
            // 変数に値を代入する
            mPartsResources = new Dictionary<PartsId, string>();
            // The resource table is filled here for every starting mode, including the sub-modes
            // that build nothing else. This way it is ready before GetImageSource is first called
            // below.
            InitWatchModelResources();
            // Sub-modes listed here are handled by the mode-change methods after the view is
            // built. Constructing with one of them sets up nothing beyond the resource table: no
            // body, no parts, no current mode.
            switch (aWatchMode)
            {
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
                // Any other mode builds the whole view: body image, base face, then the
                // mode-specific hands and faces.
                default:
                    // ﾓｰﾄﾞ判定用変数の初期化
                    mCurrentWatchMode = aWatchMode;

                    // モード変更針位置時刻セット位置格納DictionaryをNew
                    mModeChangeHandSetMap =
                        new Dictionary<WatchMode, Dictionary<HandType, DordarioImage>>();

                    // 各モードのパーツ生成
                    InitWatchParts(mCurrentWatchMode);

                    // The outer switch has already stored the starting mode in mCurrentWatchMode,
                    // and this switch picks the layer stack for it. Every branch makes the body
                    // image, creates the base face and then calls one init method, so the body and
                    // base face are always the two lowest layers.
                    switch (mCurrentWatchMode)
                    {
                        case WatchMode.DordarioMenu:
                            // 外装設定
                            mWatchBody = new DordarioImage
                            {
                                Source = GetImageSource(mParts_Body_Bg),
                                Opacity = mParts_Body_Bg.Opacity
                            };
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                            // カシオメニューモードの初期化
                            CreateParts_simple(mParts_Face_BaseLayer);
                            // InitWatch_forDordarioMenu calls Add on mModeChangeHandSetMap, so the
                            // map must be created a few lines above, before this call. Add on a
                            // null dictionary would throw.
                            InitWatch_forDordarioMenu();
                            break;
                        // Only this branch sets the body opacity to a fixed 0.5. The other
                        // branches copy mParts_Body_Bg.Opacity.
                        case WatchMode.AdjustHand:
                            // 外装設定
                            mWatchBody = new DordarioImage
                            {
                                Source = GetImageSource(mParts_Body_Bg),
                                Opacity = 0.5
                            };
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                            // 針ず調整モードの初期化
                            CreateParts_simple(mParts_Face_BaseLayer);
                            // InitWatch_forAdjustHand reads the five step keys that InitWatchParts
                            // has just added to each table for AdjustHand.
                            InitWatch_forAdjustHand();
                            break;
                        case WatchMode.GuideCategory:
                            // 外装設定
                            mWatchBody = new DordarioImage
                            {
                                Source = GetImageSource(mParts_Body_Bg),
                                Opacity = mParts_Body_Bg.Opacity
                            };
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                            // ガイダンスカテゴリ一覧
                            CreateParts_simple(mParts_Face_BaseLayer);
                            // InitWatch_forGuideCategory depends on the GuideCategory branch of
                            // InitWatchParts for the per-category function bases, 24-hour bases,
                            // buttons and guide faces.
                            InitWatch_forGuideCategory();
                            break;
                        // Bluetooth guidance uses a private init method rather than an override.
                        // That method sets the display mode itself.
                        case WatchMode.BtOnGuidance:
                            // 外装設定
                            mWatchBody = new DordarioImage
                            {
                                Source = GetImageSource(mParts_Body_Bg),
                                Opacity = mParts_Body_Bg.Opacity
                            };
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                            CreateParts_simple(mParts_Face_BaseLayer);
                            InitWatch_forBlutoothOn();
                            break;
                        // Every other mode takes this branch, including WatchMode.Default and the
                        // two guide detail modes. It builds a single layer set through InitWatch,
                        // using the starting mode as the lookup key for every table.
                        default:
                            // 外装設定
                            mWatchBody = new DordarioImage
                            {
                                Source = GetImageSource(mParts_Body_Bg),
                                Opacity = mParts_Body_Bg.Opacity
                            };
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                            // 文字板設定
                            CreateParts_simple(mParts_Face_BaseLayer);
                            // 針設定
                            InitWatch(mCurrentWatchMode);
                            break;
                    }

                    // 本体＋フラッシュ画像に対する追加
                    AddChildrenRelativeWatchBodyForFlashLayer();
                    // This runs for each mode that reached the outer default branch. It comes
                    // after the init method, so every layer exists by then.
                    break;
            }
        }

        // 時分秒の針回転
        protected override void AdJustHandsHomeTime(DateTime aDateTime)
        {
            // Uses the map for the current display mode. With no map for that mode, nothing turns
            // and the home time is not stored.
            var tmpImage = GetHandMap(mCurrentWatchDisplayMode);
            if (tmpImage == null) return;
            // The time is stored only after a map was found, so a mode without hands keeps the
            // previous home time.
            mHomeCityDateTime = aDateTime;
            // HandAngles derives all hand angles from the one time value. GetDateWheelAngle uses
            // only the day of month and GetCalendarAngle only the weekday. On a Wednesday the
            // function hand goes to 282 + 12 × 3 = 318.
            var tmpHandAngles = new HandAngles(aDateTime);
            var tmpDateWheelAngle = GetDateWheelAngle(aDateTime.Day);
            var tmpCalenderAngle = GetCalendarAngle(aDateTime.DayOfWeek);

            // All six turns go through one map. In the menu, the shared 24-hour hand, date wheel
            // and function hand turn as single images. The 12-hour, minute and second hands turned
            // here are only the current sub-mode's copies, so the other sub-modes' copies keep
            // their old angles.
            ChangeImageAngle(tmpImage, HandType.HomeTimeHour24, tmpHandAngles.Hour24Angle);
            ChangeImageAngle(tmpImage, HandType.HomeTimeHour12, tmpHandAngles.Hour12Angle);
            ChangeImageAngle(tmpImage, HandType.HomeTimeMinute, tmpHandAngles.MinuteAngle);
            ChangeImageAngle(tmpImage, HandType.HomeTimeSecond, tmpHandAngles.SecondAngle);
            // Function2 carries the date wheel and Function1 the weekday, both taken from the same
            // time.
            ChangeImageAngle(tmpImage, HandType.Function2, tmpDateWheelAngle);
            ChangeImageAngle(tmpImage, HandType.Function1, tmpCalenderAngle);
        }

        // 針リセット 世界時刻用 設定時刻の保持・針回転
        protected override void AdJustHandsWorldTime(DateTime aDateTime)
        {
            // モード間針対応Dictionary作成
            var tmpHandDictionaryItem = GetHandMap(mCurrentWatchDisplayMode);
            // With no map for the display mode, the world time is not stored either.
            if (tmpHandDictionaryItem == null)
                return;
            // 設定時刻を格納
            mWorldCityDateTime = aDateTime;
            //　時刻から取得する角度を格納
            var tmpWorldTimeHandAngles = new HandAngles(aDateTime);
            // 各時針回転
            ChangeImageAngle(tmpHandDictionaryItem, HandType.WorldTimeMinute, tmpWorldTimeHandAngles.MinuteAngle);
            // Only the three world time hands turn; the home time and function hands keep their
            // angles. In the menu these are the current sub-mode's copies, because every sub-mode
            // has its own world time hands.
            ChangeImageAngle(tmpHandDictionaryItem, HandType.WorldTimeHour12, tmpWorldTimeHandAngles.Hour12Angle);
            ChangeImageAngle(tmpHandDictionaryItem, HandType.WorldTimeHour24, tmpWorldTimeHandAngles.Hour24Angle);
        }

        // 電池残量のファンクション針表示調整
        internal override void AdjustBatteryLevel(WatchConstants.BatteryLevel aBatteryLevel)
        {
            // With no map for the current display mode, the call does nothing.
            var tmpWatchHandMap = GetHandMap(mCurrentWatchDisplayMode);
            // The level picks an angle from mBatteryAngles. Lv1 and Lv2 both give 198, each step
            // up to Lv5 adds 18 (216, 234, 252), and Lv6 and Lv7 stay at 252. Function1 also shows
            // the weekday, so the next AdJustHandsHomeTime call turns it back to the weekday
            // angle.
            if (tmpWatchHandMap == null) return;
            // An unknown level turns the hand to 0, not an error.
            ChangeImageAngle(tmpWatchHandMap, HandType.Function1,
                mBatteryAngles.GetValueOrDefault(aBatteryLevel));
        }

        /// <summary>
        /// Turns the function hand to a given angle, bypassing GetCalendarAngle.
        /// </summary>
        internal override void AdjustWeek(double aAngle)
        {
            var tmpWatchHandMap = GetHandMap(mCurrentWatchDisplayMode);
            if (tmpWatchHandMap == null) return;
            // The angle is passed through unchanged. GetCalendarAngle's weekday positions run from
            // 282 to 354, and the battery levels use 0 to 252.
            ChangeImageAngle(tmpWatchHandMap, HandType.Function1, aAngle);
        }

        // カシオメニュー モード変更・フェード
        // モード変更
        internal override void ChangeDordarioMenuMode(WatchMode aWatchMode)
        {
            // 現在のモードがカシオメニューでない場合は処理を抜ける
            if (mCurrentWatchMode != WatchMode.DordarioMenu) return;

            // The old display mode is kept here so CopyHandsRotation can still be given the
            // sub-mode being left after mCurrentWatchDisplayMode already names the new one.
            var tmpOldWatchMode = mCurrentWatchDisplayMode;
            // 表示モードをモード・変更後のモードに変更する。
            mCurrentWatchDisplayMode = aWatchMode;

            // 前のモードの針位置に現在の針位置を更新
            CopyHandsRotation(tmpOldWatchMode, aWatchMode);

            // モード変更
            ChangePartsVisibleProperty(aWatchMode);

            // Resetting the fade pair to Default and dropping both image sets makes the next
            // FadeCasioMenuMode rebuild them for the new source mode, not reuse the old pair.
            mWatchModeFrom = WatchMode.Default;
            mWatchModeTo = WatchMode.Default;
            mImageFrom?.Clear();
            mImageFrom = null;
            mImageTo?.Clear();
            mImageTo = null;
        }

        // フェード
        internal override void FadeDordarioMenuMode(WatchMode aWatchMode, double aProgress)
        {
            // 前のモードの針位置に現在の針位置を更新
            CopyHandsRotation(mCurrentWatchDisplayMode, aWatchMode);
            // フェード処理
            FadeWatchMode(mCurrentWatchDisplayMode, aWatchMode, aProgress);
        }

        // フェードの時、０％と１００％の画像のみを表示するメソッド
        private void FadeWatchMode(WatchMode aDisplayModeFrom, WatchMode aDisplayModeTo, double aProgress)
        {
            // The fields start as Default and are reset to Default by ChangeCasioMenuMode, so the
            // first fade after a mode change always takes this branch.
            if (mWatchModeFrom != aDisplayModeFrom || mWatchModeTo != aDisplayModeTo)
            {
                // Both fields of the pair are set in this branch, so the next call with the same
                // source and target fails the comparison above and goes straight to the opacity
                // pass.
                mWatchModeFrom = aDisplayModeFrom;
                mImageFrom = new Dictionary<int, View>();
                List<DordarioImage> tmpDisplayModeImageListFrom;
                // A source mode with no image list leaves mImageFrom empty. Nothing then fades
                // out, and only the target images fade in.
                if (mModeChangeImageListMap.TryGetValue(aDisplayModeFrom, out tmpDisplayModeImageListFrom))
                {
                    for (int iLoop = 0; iLoop < tmpDisplayModeImageListFrom.Count; iLoop++)
                    {
                        var tmpImage = tmpDisplayModeImageListFrom[iLoop];
                        // Images are keyed by reference hash code, so the same image in both lists
                        // is seen as shared. Dictionary.Add throws if one list holds the same
                        // image twice.
                        mImageFrom.Add(tmpImage.GetHashCode(), tmpImage);
                    }
                }

                mWatchModeTo = aDisplayModeTo;
                // Rebuild the image sets only when the from/to pair changes, so a fade driven
                // frame by frame does not rebuild them on every progress step. Only images of the
                // target mode are made visible here; images of the source mode keep their current
                // visibility.
                mImageTo = new Dictionary<int, View>();
                List<DordarioImage> tmpDisplayModeImageListTo;
                if (mModeChangeImageListMap.TryGetValue(aDisplayModeTo, out tmpDisplayModeImageListTo))
                {
                    for (int iLoop = 0; iLoop < tmpDisplayModeImageListTo.Count; iLoop++)
                    {
                        var tmpImage = tmpDisplayModeImageListTo[iLoop];
                        mImageTo.Add(tmpImage.GetHashCode(), tmpImage);
                        // Target images are made visible before their opacity is set below. At
                        // progress 0 they are therefore visible at opacity 0, not hidden.
                        tmpImage.IsVisible = true;
                    }
                }
            }

            // Both sets are non-null whenever the rebuild branch above ran. They stay null if
            // ChangeDordarioMenuMode cleared them and this call passes Default as both modes,
            // because that pair equals the reset fields and the rebuild is skipped.
            if (mImageFrom != null && mImageTo != null)
            {
                // 表示モードから表示モードの処理
                var tmpOpacityFrom = mMaxOpacities.GetValueOrDefault(aDisplayModeFrom);
                foreach (var tmpKeyValue in mImageFrom)
                {
                    // Images present in both modes are left out of the fade, so shared parts keep
                    // full opacity and do not dip halfway through.
                    if (mImageTo.ContainsKey(tmpKeyValue.Key)) continue;
                    View tmpImageFrom = tmpKeyValue.Value;
                    // Source images fade from their mode's maximum down to zero. With a maximum of
                    // 1.0 and progress 0.25, opacity is 0.75. A mode missing from mMaxOpacities
                    // gets 0, so its images stay invisible for the whole fade.
                    tmpImageFrom.Opacity = tmpOpacityFrom * (1 - aProgress);
                }

                // A target mode missing from mMaxOpacities, such as DordarioMenu_ActivityTop, gets
                // a maximum of 0. Its images stay at opacity 0 for the whole fade, even at
                // progress 1.
                var tmpOpacityTo = mMaxOpacities.GetValueOrDefault(aDisplayModeTo);
                foreach (var tmpKeyValue in mImageTo)
                {
                    // The same shared-image test as in the loop above keeps images found in both
                    // modes out of the fade-in too.
                    if (mImageFrom.ContainsKey(tmpKeyValue.Key)) continue;
                    View tmpImageTo = tmpKeyValue.Value;
                    // Target images fade in. With a maximum of 1.0 and progress 0.25, opacity is
                    // 0.25, so from and to always add up to the maximum.
                    tmpImageTo.Opacity = tmpOpacityTo * aProgress;
                }
            }
        }

        // 針位置調整機能 モード変更
        internal override void ChangeAdjustHandMode(WatchMode aWatchMode)
        {
            // 現在のモードが針位置調整でない場合は処理を抜ける
            if (mCurrentWatchMode != WatchMode.AdjustHand) return;
            // 表示モードをモード・変更後のモードに変更する。
            mCurrentWatchDisplayMode = aWatchMode;

            // The display mode is set first, so the map and the switch below both use the new
            // mode. This method does not check the map for null.
            var tmpImage = GetHandMap(mCurrentWatchDisplayMode);
            // Angles are built from a hand kind, not a time, for the fixed positions shown while
            // adjusting.
            HandAngles tmpHomeHandAngles = new HandAngles(HandAngles.HWType.HomeTime);
            // Both angle sets are fixed positions that do not depend on the clock. They are built
            // once per call and reused by every branch below.
            HandAngles tmpWorldHandAngles = new HandAngles(HandAngles.HWType.WorldTime);

            // The branches differ in what they leave alone. Hand1 sets home time, world time and
            // the date wheel but leaves Function1. Hand2_3_4_6 leaves the home time hands,
            // Hand5_7_8 leaves the world time hands, and Hand9 leaves the date wheel. Every other
            // step, including AdjustHand_Select, sets all of them.
            switch (mCurrentWatchDisplayMode)
            {
                // 針合わせ「秒→分→時」
                case WatchMode.AdjustHand_Execute_Hand1:
                    // The helpers are given this step's own map. The adjust view builds separate
                    // copies per step, so only this step's hand images receive the preset angles.
                    AdjustHandAnglesHomeTime(tmpImage,tmpHomeHandAngles);
                    AdjustHandAnglesWorldTime(tmpImage,tmpWorldHandAngles);
                    // The date wheel is always shown at day 5 while adjusting.
                    ChangeImageAngle(tmpImage, HandType.Function2, GetDateWheelAngle(5));
                    break;
                // 針合わせ「分→24h→12h→世界時」
                case WatchMode.AdjustHand_Execute_Hand2_3_4_6:
                    AdjustHandAnglesWorldTime(tmpImage,tmpWorldHandAngles);
                    // 282 is the same angle GetCalendarAngle gives for Sunday.
                    ChangeImageAngle(tmpImage, HandType.Function1, 282);
                    ChangeImageAngle(tmpImage, HandType.Function2, GetDateWheelAngle(5));
                    break;
                // 日付窓調整
                case WatchMode.AdjustHand_Execute_Hand5_7_8:
                    AdjustHandAnglesHomeTime(tmpImage, tmpHomeHandAngles);
                    ChangeImageAngle(tmpImage, HandType.Function1, 282);
                    ChangeImageAngle(tmpImage, HandType.Function2, GetDateWheelAngle(5));
                    break;
                // In this step the date wheel is left where it is.
                case WatchMode.AdjustHand_Execute_Hand9:
                    AdjustHandAnglesHomeTime(tmpImage, tmpHomeHandAngles);
                    AdjustHandAnglesWorldTime(tmpImage, tmpWorldHandAngles);
                    ChangeImageAngle(tmpImage, HandType.Function1, 282);
                    break;
                default:
                    // デフォルト針回転
                    AdjustHandAnglesHomeTime(tmpImage, tmpHomeHandAngles);
                    AdjustHandAnglesWorldTime(tmpImage, tmpWorldHandAngles);
                    ChangeImageAngle(tmpImage, HandType.Function1, 282);
                    ChangeImageAngle(tmpImage, HandType.Function2, GetDateWheelAngle(5));
                    break;
            }

            // Switches visibility without touching opacity, so the half-opacity parts keep their
            // 0.5.
            ChangePartsVisiblePropertyWOOpacity(mCurrentWatchDisplayMode);
        }

        // 取説のガイダンス カテゴリー一覧画面 モード変更
        internal override void ChangeGuideCategory(WatchMode aWatchMode)
        {
            // 現在のモードがガイダンスカテゴリでない場合は処理を抜ける
            if (mCurrentWatchMode != WatchMode.GuideCategory) return;

            // 表示モードをモード・変更後のモードに変更する。
            mCurrentWatchDisplayMode = aWatchMode;

            // 各時針回転
            var tmpWatchHandMap = GetHandMap(WatchMode.GuideCategory);
            // The map is looked up under GuideCategory, the only key InitWatch_forGuideCategory
            // adds, not under the display mode. Every category therefore shares one date wheel
            // image.
            ChangeImageAngle(tmpWatchHandMap, HandType.Function2, GetDateWheelAngle(5));

            // モード変更
            ChangePartsVisibleProperty(mCurrentWatchDisplayMode);
        }

        // 文字板の各パーツの設定
        protected override void InitWatch(WatchMode aWatchMode)
        {
            // The display mode must be set before anything reads it through GetHandMap.
            mCurrentWatchDisplayMode = aWatchMode;

            // 文字板
            var tmpDatewheelImage =
                CreateParts(aWatchMode, mFace_DateWheel);
            // Layers are created bottom to top, so the order of these calls sets the drawing
            // order.
            CreatePartsFromList(aWatchMode, mFace_MojibanLayer);
            CreatePartsFromList(aWatchMode, mFace_FuncBaseLayer);
            CreateParts(aWatchMode, mFace_WTBaseLayer); //世界時針
            // mFace_24hBaseLayer and mBody_Buttons have no Default entry. Among the modes that
            // reach InitWatch, only the two guide detail modes have keys in them, added by
            // InitWatchParts.
            CreateParts(aWatchMode, mFace_24hBaseLayer);
            CreateParts(aWatchMode, mFace_TokijiLayer);
            CreatePartsFromList(aWatchMode, mFace_EffectLayer);
            // No hand table is read in this method, and nothing is added to mModeChangeHandSetMap.
            // The date wheel is the only image this method turns.
            CreatePartsFromList(aWatchMode, mBody_Buttons);

            //文字板
            CreateParts(aWatchMode, mFace_Base);

            // This temporary map only places the date wheel at day 5; it is not stored in
            // mModeChangeHandSetMap.
            var tmpHandMap = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Function2, tmpDatewheelImage },
            };

            ChangeImageAngle(tmpHandMap, HandType.Function2, GetDateWheelAngle(5));
        }

        // カシオメニュー表示中の針・文字板
        protected override void InitWatch_forDordarioMenu()
        {
            // Holds the images of each CasioMenu sub-mode for the fade. Parts created with plain
            // CreateParts stay out of it and never fade.
            mModeChangeImageListMap = new Dictionary<WatchMode, List<DordarioImage>>();

            // 文字板
            var tmpDateWheelImage =
                CreateParts(WatchMode.DordarioMenu, mFace_DateWheel);
            // Date wheel, dial, function base and function hand are created once and shared by all
            // sub-modes.
            CreatePartsFromList(WatchMode.DordarioMenu, mFace_MojibanLayer);
            CreatePartsFromList(WatchMode.DordarioMenu, mFace_FuncBaseLayer);
            // The returned function hand is kept because all five sub-mode hand maps point at this
            // one image.
            var tmpHandFunc1 =
                CreateParts(WatchMode.DordarioMenu, mHand_Function1);

            // Each sub-mode gets its own copy of the world time layers so they can be faded apart.
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_StatusTop, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mFace_WTBaseLayer);

            // 各モードの適用針をディクショナリに格納
            var tmpHandWorldTimeAPPre =
                CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect,
                    mHand_WorldTimeAP);
            // Each call creates a separate image for the named sub-mode, adds it to that
            // sub-mode's fade list and returns it. The five returned hands end up in five
            // different hand maps. For DordarioMenu_WorldTimeTop the table has a red part; the
            // other four sub-modes have no entry of their own in this table.
            var tmpHandWorldTimeAPPost =
                CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect,
                    mHand_WorldTimeAP);
            var tmpHandWorldTimeAPST =
                CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_StatusTop,
                    mHand_WorldTimeAP);
            var tmpHandWorldTimeAPWT =
                CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop,
                    mHand_WorldTimeAP);
            var tmpHandWorldTimeAPUtil =
                CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility,
                    mHand_WorldTimeAP);
            var tmpHandWorldTimeH12Pre =
                CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect,
                    mHand_WorldTimeHour12);
            var tmpHandWorldTimeH12Post =
                CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect,
                    mHand_WorldTimeHour12);
            var tmpHandWorldTimeH12ST =
                CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_StatusTop,
                    mHand_WorldTimeHour12);
            var tmpHandWorldTimeH12WT =
                CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop,
                    mHand_WorldTimeHour12);
            var tmpHandWorldTimeH12Util =
                CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility,
                    mHand_WorldTimeHour12);
            var tmpHandWorldTimeMPre =
                CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect,
                    mHand_WorldTimeMinute);
            var tmpHandWorldTimeMPost =
                CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect,
                    mHand_WorldTimeMinute);
            var tmpHandWorldTimeMST =
                CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_StatusTop,
                    mHand_WorldTimeMinute);
            var tmpHandWorldTimeMWT =
                CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop,
                    mHand_WorldTimeMinute);
            var tmpHandWorldTimeMUtil =
                CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility,
                    mHand_WorldTimeMinute);

            // The 24-hour base and hand are shared by every sub-mode, so they do not fade.
            CreateParts(WatchMode.DordarioMenu, mFace_24hBaseLayer);
            var tmpHandHomeTimeH24 =
                CreateParts(WatchMode.DordarioMenu, mHand_HomeTimeHour24);

            // The hour markers are shared as well. They are created between the 24-hour hand and
            // the 12-hour hands, so they draw above the former and below the latter.
            CreateParts(WatchMode.DordarioMenu, mFace_TokijiLayer);

            // 各モードの適用針をディクショナリに格納
            var tmpHandHomeTimeH12Pre =
                CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect,
                    mHand_HomeTimeHour12);
            var tmpHandHomeTimeH12Post =
                CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect,
                    mHand_HomeTimeHour12);
            var tmpHandHomeTimeH12ST =
                CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_StatusTop,
                    mHand_HomeTimeHour12);
            var tmpHandHomeTimeH12WT =
                CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop,
                    mHand_HomeTimeHour12);
            var tmpHandHomeTimeH12Util =
                CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility,
                    mHand_HomeTimeHour12);

            // Minute hands are created after the hour hands, so in each sub-mode the minute hand
            // draws above the hour hand.
            var tmpHandHomeTimeMPre =
                CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect,
                    mHand_HomeTimeMinute);
            var tmpHandHomeTimeMPost =
                CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect,
                    mHand_HomeTimeMinute);
            var tmpHandHomeTimeMST =
                CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_StatusTop,
                    mHand_HomeTimeMinute);
            var tmpHandHomeTimeMWT =
                CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop,
                    mHand_HomeTimeMinute);
            var tmpHandHomeTimeMUtil =
                CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility,
                    mHand_HomeTimeMinute);

            // The guide effect layer is created for the pre-connect sub-mode only.
            CreatePartsFromList(WatchMode.DordarioMenu_GuideTop_Preconnect,
                mFace_EffectLayer);

            // 各モードの適用針をディクショナリに格納
            var tmpHandHomeTimeSPre =
                CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect,
                    mHand_HomeTimeSecond);
            // Second hands are created after the guide effect layer, so they draw above the guide
            // marks.
            var tmpHandHomeTimeSPost =
                CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect,
                    mHand_HomeTimeSecond);
            var tmpHandHomeTimeSST =
                CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_StatusTop,
                    mHand_HomeTimeSecond);
            var tmpHandHomeTimeSWT =
                CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop,
                    mHand_HomeTimeSecond);
            var tmpHandHomeTimeSUtil =
                CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility,
                    mHand_HomeTimeSecond);

            // 各ボタンの画像を作る
            // ボタン画像はカシオメニュー表示中のみ用いるため、リストに格納しない。
            CreatePartsFromList(WatchMode.DordarioMenu_StatusTop, mBody_Buttons);

            // One hand map per sub-mode, pointing at that sub-mode's copies and at the shared
            // images. CopyHandsRotation and GetHandMap look hands up through these maps.
            var tmpDordarioMenu_GuideTop_Pre = new Dictionary<HandType, DordarioImage>
            {
                {HandType.HomeTimeHour24, tmpHandHomeTimeH24},
                {HandType.HomeTimeHour12, tmpHandHomeTimeH12Pre},
                {HandType.HomeTimeMinute, tmpHandHomeTimeMPre},
                {HandType.HomeTimeSecond, tmpHandHomeTimeSPre},
                {HandType.Function2, tmpDateWheelImage},
                {HandType.WorldTimeHour24, tmpHandWorldTimeAPPre},
                {HandType.Function1, tmpHandFunc1},
                {HandType.WorldTimeHour12, tmpHandWorldTimeH12Pre},
                {HandType.WorldTimeMinute, tmpHandWorldTimeMPre},
            };
            // The five hand maps differ only in their sub-mode copies. HomeTimeHour24, Function1
            // and Function2 point at the same three images in all of them, so turning one of those
            // in any sub-mode moves it in every sub-mode.
            var tmpDordarioMenu_GuideTop_Post = new Dictionary<HandType, DordarioImage>
            {
                {HandType.HomeTimeHour24, tmpHandHomeTimeH24},
                {HandType.HomeTimeHour12, tmpHandHomeTimeH12Post},
                {HandType.HomeTimeMinute, tmpHandHomeTimeMPost},
                {HandType.HomeTimeSecond, tmpHandHomeTimeSPost},
                {HandType.Function2, tmpDateWheelImage},
                {HandType.WorldTimeHour24, tmpHandWorldTimeAPPost},
                {HandType.Function1, tmpHandFunc1},
                {HandType.WorldTimeHour12, tmpHandWorldTimeH12Post},
                {HandType.WorldTimeMinute, tmpHandWorldTimeMPost}
            };
            var tmpDordarioMenu_WorldTimeTop = new Dictionary<HandType, DordarioImage>
            {
                {HandType.HomeTimeHour24, tmpHandHomeTimeH24},
                {HandType.HomeTimeHour12, tmpHandHomeTimeH12WT},
                {HandType.HomeTimeMinute, tmpHandHomeTimeMWT},
                {HandType.HomeTimeSecond, tmpHandHomeTimeSWT},
                {HandType.Function2, tmpDateWheelImage},
                {HandType.WorldTimeHour24, tmpHandWorldTimeAPWT},
                {HandType.Function1, tmpHandFunc1},
                {HandType.WorldTimeHour12, tmpHandWorldTimeH12WT},
                {HandType.WorldTimeMinute, tmpHandWorldTimeMWT}
            };
            var tmpDordarioMenu_StatusTop = new Dictionary<HandType, DordarioImage>
            {
                {HandType.HomeTimeHour24, tmpHandHomeTimeH24},
                {HandType.HomeTimeHour12, tmpHandHomeTimeH12ST},
                {HandType.HomeTimeMinute, tmpHandHomeTimeMST},
                {HandType.HomeTimeSecond, tmpHandHomeTimeSST},
                {HandType.Function2, tmpDateWheelImage},
                {HandType.WorldTimeHour24, tmpHandWorldTimeAPST},
                {HandType.Function1, tmpHandFunc1},
                {HandType.WorldTimeHour12, tmpHandWorldTimeH12ST},
                {HandType.WorldTimeMinute, tmpHandWorldTimeMST}
            };
            var tmpDordarioMenu_Utility = new Dictionary<HandType, DordarioImage>
            {
                {HandType.HomeTimeHour24, tmpHandHomeTimeH24},
                {HandType.HomeTimeHour12, tmpHandHomeTimeH12Util},
                {HandType.HomeTimeMinute, tmpHandHomeTimeMUtil},
                {HandType.HomeTimeSecond, tmpHandHomeTimeSUtil},
                {HandType.Function2, tmpDateWheelImage},
                {HandType.WorldTimeHour24, tmpHandWorldTimeAPUtil},
                {HandType.Function1, tmpHandFunc1},
                {HandType.WorldTimeHour12, tmpHandWorldTimeH12Util},
                {HandType.WorldTimeMinute, tmpHandWorldTimeMUtil}
            };
            // Add throws if a mode is already present, so this method must run once per instance.
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, tmpDordarioMenu_GuideTop_Pre);
            // The keys are the five menu sub-modes that also have entries in mMaxOpacities. A
            // display mode with no key here has no hand map in the menu.
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, tmpDordarioMenu_GuideTop_Post);
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_WorldTimeTop, tmpDordarioMenu_WorldTimeTop);
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_StatusTop, tmpDordarioMenu_StatusTop);
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_Utility, tmpDordarioMenu_Utility);
        }

        // 針ず調整機能の針と文字板
        protected override void InitWatch_forAdjustHand()
        {
            // Every adjust step gets its own copy of each layer, so visibility can switch per
            // step.
            mModeChangeImageListMap = new Dictionary<WatchMode, List<DordarioImage>>();
            // 文字板
            var tmpDateWheelImage_Select = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select,
                mFace_DateWheel);
            // Five step keys are used throughout: Select, Hand1, Hand2_3_4_6, Hand5_7_8 and Hand9.
            // Each step gets its own date wheel. InitWatchParts gave Select and Hand9 the white
            // wheel and the other three the half-opacity one.
            var tmpDateWheelImage_Hand1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1,
                mFace_DateWheel);
            var tmpDateWheelImage_Hand2_3_4_6 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_3_4_6,
                mFace_DateWheel);
            var tmpDateWheelImage_Hand5_7_8 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8,
                mFace_DateWheel);
            var tmpDateWheelImage_Hand9 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9,
                mFace_DateWheel);
            // The dial is created once and shared by all adjust steps.
            CreatePartsFromList(WatchMode.AdjustHand, mFace_MojibanLayer);
            // Hand1 gets the white function base list and the other four steps get the half list.
            // Three of those steps share one list instance, but each call still creates images for
            // its own step.
            CreatePartsFromListAndSetModChgLst(WatchMode.AdjustHand_Select,
                mFace_FuncBaseLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1,
                mFace_FuncBaseLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_3_4_6,
                mFace_FuncBaseLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8,
                mFace_FuncBaseLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9,
                mFace_FuncBaseLayer);
            // Function hands per step: white for Select and Hand1, half opacity for the rest. Each
            // returned image is kept so the maps below can turn each step's own hand.
            var tmpHandFunc1_Select = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select,
                mHand_Function1);
            var tmpHandFunc1_Hand1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1,
                mHand_Function1);
            var tmpHandFunc1_Hand2_3_4_6 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_3_4_6,
                mHand_Function1);
            var tmpHandFunc1_Hand5_7_8 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8,
                mHand_Function1);
            var tmpHandFunc1_Hand9 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9,
                mHand_Function1);

            // World time bases per step: half opacity everywhere except Hand5_7_8, which uses the
            // white base at 0.5 opacity.
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_3_4_6, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mFace_WTBaseLayer);
            // 各モードの適用針をディクショナリに格納
            var tmpHandWorldTimeAP_Select = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select,
                mHand_WorldTimeAP);
            // World time 24-hour, hour and minute hands per step: white for Select and Hand5_7_8,
            // half opacity for Hand1, Hand2_3_4_6 and Hand9.
            var tmpHandWorldTimeAP_Hand1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1,
                mHand_WorldTimeAP);
            var tmpHandWorldTimeAP_Hand2_3_4_6 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_3_4_6,
                mHand_WorldTimeAP);
            var tmpHandWorldTimeAP_Hand5_7_8 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8,
                mHand_WorldTimeAP);
            var tmpHandWorldTimeAP_Hand9 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9,
                mHand_WorldTimeAP);
            var tmpHandWorldTimeH12_Select = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select,
                mHand_WorldTimeHour12);
            var tmpHandWorldTimeH12_Hand1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1,
                mHand_WorldTimeHour12);
            var tmpHandWorldTimeH12_Hand2_3_4_6 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_3_4_6,
                mHand_WorldTimeHour12);
            var tmpHandWorldTimeH12_Hand5_7_8 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8,
                mHand_WorldTimeHour12);
            var tmpHandWorldTimeH12_Hand9 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9,
                mHand_WorldTimeHour12);
            var tmpHandWorldTimeM_Select = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select,
                mHand_WorldTimeMinute);
            var tmpHandWorldTimeM_Hand1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1,
                mHand_WorldTimeMinute);
            var tmpHandWorldTimeM_Hand2_3_4_6 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_3_4_6,
                mHand_WorldTimeMinute);
            var tmpHandWorldTimeM_Hand5_7_8 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8,
                mHand_WorldTimeMinute);
            var tmpHandWorldTimeM_Hand9 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9,
                mHand_WorldTimeMinute);

            // 24-hour bases per step: half opacity for every step except Hand2_3_4_6, which gets
            // the white base at 0.5 opacity.
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mFace_24hBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1, mFace_24hBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_3_4_6, mFace_24hBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mFace_24hBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mFace_24hBaseLayer);
            // 24-hour hands: white for Select and Hand2_3_4_6, half opacity for the other three
            // steps.
            var tmpHandHomeTimeH24_Select = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select,
                mHand_HomeTimeHour24);
            var tmpHandHomeTimeH24_Hand1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1,
                mHand_HomeTimeHour24);
            var tmpHandHomeTimeH24_Hand2_3_4_6 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_3_4_6,
                mHand_HomeTimeHour24);
            var tmpHandHomeTimeH24_Hand5_7_8 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8,
                mHand_HomeTimeHour24);
            var tmpHandHomeTimeH24_Hand9 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9,
                mHand_HomeTimeHour24);

            // Hour markers: white only for Hand2_3_4_6, half opacity for the rest.
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_3_4_6, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mFace_TokijiLayer);

            // 各モードの適用針をディクショナリに格納
            var tmpHandHomeTimeH12_Select = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select,
                mHand_HomeTimeHour12);
            // Home 12-hour, minute and second hands: white for Select and Hand2_3_4_6, half
            // opacity for Hand1, Hand5_7_8 and Hand9.
            var tmpHandHomeTimeH12_Hand1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1,
                mHand_HomeTimeHour12);
            var tmpHandHomeTimeH12_Hand2_3_4_6 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_3_4_6,
                mHand_HomeTimeHour12);
            var tmpHandHomeTimeH12_Hand5_7_8 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8,
                mHand_HomeTimeHour12);
            var tmpHandHomeTimeH12_Hand9 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9,
                mHand_HomeTimeHour12);
            var tmpHandHomeTimeM_Select = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select,
                mHand_HomeTimeMinute);
            var tmpHandHomeTimeM_Hand1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1,
                mHand_HomeTimeMinute);
            var tmpHandHomeTimeM_Hand2_3_4_6 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_3_4_6,
                mHand_HomeTimeMinute);
            var tmpHandHomeTimeM_Hand5_7_8 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8,
                mHand_HomeTimeMinute);
            var tmpHandHomeTimeM_Hand9 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9,
                mHand_HomeTimeMinute);

            // ガイド表示レイヤーを生成
            CreatePartsFromList(WatchMode.AdjustHand, mFace_EffectLayer);
            // 各モードの適用針をディクショナリに格納
            var tmpHandHomeTimeS_Select = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select,
                mHand_HomeTimeSecond);
            // The guide effect layer just above is created once, under AdjustHand, a key
            // mFace_EffectLayer has no entry for. The second hands are then created per step on
            // top of it.
            var tmpHandHomeTimeS_Hand1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1,
                mHand_HomeTimeSecond);
            var tmpHandHomeTimeS_Hand2_3_4_6 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_3_4_6,
                mHand_HomeTimeSecond);
            var tmpHandHomeTimeS_Hand5_7_8 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8,
                mHand_HomeTimeSecond);
            var tmpHandHomeTimeS_Hand9 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9,
                mHand_HomeTimeSecond);
            // The local names follow the CasioMenu pattern. The step each map belongs to is set by
            // the Add calls below.
            var tmpDordarioMenu_GuideTop_Pre = new Dictionary<HandType, DordarioImage>
            {
                {HandType.Function2, tmpDateWheelImage_Select},
                {HandType.HomeTimeHour24, tmpHandHomeTimeH24_Select},
                {HandType.HomeTimeHour12, tmpHandHomeTimeH12_Select},
                {HandType.HomeTimeMinute, tmpHandHomeTimeM_Select},
                {HandType.HomeTimeSecond, tmpHandHomeTimeS_Select},
                {HandType.Function1, tmpHandFunc1_Select},
                {HandType.WorldTimeHour12, tmpHandWorldTimeH12_Select},
                {HandType.WorldTimeMinute, tmpHandWorldTimeM_Select},
                {HandType.WorldTimeHour24, tmpHandWorldTimeAP_Select}
            };
            var tmpDordarioMenu_GuideTop_Post = new Dictionary<HandType, DordarioImage>
            {
                {HandType.Function2, tmpDateWheelImage_Hand1},
                {HandType.HomeTimeHour24, tmpHandHomeTimeH24_Hand1},
                {HandType.HomeTimeHour12, tmpHandHomeTimeH12_Hand1},
                {HandType.HomeTimeMinute, tmpHandHomeTimeM_Hand1},
                {HandType.HomeTimeSecond, tmpHandHomeTimeS_Hand1},
                {HandType.Function1, tmpHandFunc1_Hand1},
                {HandType.WorldTimeHour12, tmpHandWorldTimeH12_Hand1},
                {HandType.WorldTimeMinute, tmpHandWorldTimeM_Hand1},
                {HandType.WorldTimeHour24, tmpHandWorldTimeAP_Hand1}
            };
            var tmpDordarioMenu_WorldTimeTop = new Dictionary<HandType, DordarioImage>
            {
                {HandType.Function2, tmpDateWheelImage_Hand2_3_4_6},
                {HandType.HomeTimeHour24, tmpHandHomeTimeH24_Hand2_3_4_6},
                {HandType.HomeTimeHour12, tmpHandHomeTimeH12_Hand2_3_4_6},
                {HandType.HomeTimeMinute, tmpHandHomeTimeM_Hand2_3_4_6},
                {HandType.HomeTimeSecond, tmpHandHomeTimeS_Hand2_3_4_6},
                {HandType.Function1, tmpHandFunc1_Hand2_3_4_6},
                {HandType.WorldTimeHour12, tmpHandWorldTimeH12_Hand2_3_4_6},
                {HandType.WorldTimeMinute, tmpHandWorldTimeM_Hand2_3_4_6},
                {HandType.WorldTimeHour24, tmpHandWorldTimeAP_Hand2_3_4_6}
            };
            var tmpDordarioMenu_StatusTop = new Dictionary<HandType, DordarioImage>
            {
                {HandType.Function2, tmpDateWheelImage_Hand5_7_8},
                {HandType.HomeTimeHour24, tmpHandHomeTimeH24_Hand5_7_8},
                {HandType.HomeTimeHour12, tmpHandHomeTimeH12_Hand5_7_8},
                {HandType.HomeTimeMinute, tmpHandHomeTimeM_Hand5_7_8},
                {HandType.HomeTimeSecond, tmpHandHomeTimeS_Hand5_7_8},
                {HandType.Function1, tmpHandFunc1_Hand5_7_8},
                {HandType.WorldTimeHour12, tmpHandWorldTimeH12_Hand5_7_8},
                {HandType.WorldTimeMinute, tmpHandWorldTimeM_Hand5_7_8},
                {HandType.WorldTimeHour24, tmpHandWorldTimeAP_Hand5_7_8}
            };
            var tmpDordarioMenu_Utility = new Dictionary<HandType, DordarioImage>
            {
                {HandType.Function2, tmpDateWheelImage_Hand9},
                {HandType.HomeTimeHour24, tmpHandHomeTimeH24_Hand9},
                {HandType.HomeTimeHour12, tmpHandHomeTimeH12_Hand9},
                {HandType.HomeTimeMinute, tmpHandHomeTimeM_Hand9},
                {HandType.HomeTimeSecond, tmpHandHomeTimeS_Hand9},
                {HandType.Function1, tmpHandFunc1_Hand9},
                {HandType.WorldTimeHour12, tmpHandWorldTimeH12_Hand9},
                {HandType.WorldTimeMinute, tmpHandWorldTimeM_Hand9},
                {HandType.WorldTimeHour24, tmpHandWorldTimeAP_Hand9}
            };

            // Each adjust step maps to its own set of copies. Add throws on a repeated key.
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Select, tmpDordarioMenu_GuideTop_Pre);
            // Select maps to the set named _Pre, Hand1 to _Post, Hand2_3_4_6 to _WorldTimeTop,
            // Hand5_7_8 to _StatusTop, and Hand9 to _Utility.
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand1, tmpDordarioMenu_GuideTop_Post);
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand2_3_4_6, tmpDordarioMenu_WorldTimeTop);
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, tmpDordarioMenu_StatusTop);
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand9, tmpDordarioMenu_Utility);
        }

        // 取説のガイダンス カテゴリーの針と文字板
        protected override void InitWatch_forGuideCategory()
        {
            // Only the sub-mode layers go into the list; the date wheel, dial, hour markers and
            // effect layer are shared.
            mModeChangeImageListMap = new Dictionary<WatchMode, List<DordarioImage>>();

            // 文字板
            var tmpDateWheelImage =
                CreateParts(WatchMode.GuideCategory, mFace_DateWheel);
            // Layers are built for four categories only: WorldTime, StopWatch, Timer and Alarm.
            // GuideCate_DataRecall and GuideCate_WatchMode have no entries in any table.
            CreatePartsFromList(WatchMode.GuideCategory, mFace_MojibanLayer);
            // Each category's function base list leaves out one mark, as set in InitWatchParts.
            // The list is created as that category's images, so the marks switch with the
            // category.
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_WorldTime,
                mFace_FuncBaseLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_StopWatch,
                mFace_FuncBaseLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Timer,
                mFace_FuncBaseLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Alarm,
                mFace_FuncBaseLayer);

            // mFace_24hBaseLayer has entries for StopWatch, Timer and Alarm only.
            // GuideCate_WorldTime has no entry of its own.
            CreatePartsAndSetModChgLst(WatchMode.GuideCate_WorldTime, mFace_24hBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.GuideCate_StopWatch, mFace_24hBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.GuideCate_Timer, mFace_24hBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.GuideCate_Alarm, mFace_24hBaseLayer);

            CreateParts(WatchMode.GuideCategory, mFace_TokijiLayer);

            CreatePartsFromList(WatchMode.GuideCategory, mFace_EffectLayer);
            // Buttons: WorldTime, StopWatch and Timer read one shared list of buttons 1, 3 and 4,
            // while Alarm has its own list of buttons 1 and 3. Each call creates that category's
            // own images.
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_WorldTime, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_StopWatch, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Timer, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Alarm, mBody_Buttons);

            // The guide face is created last, so each category's guide image draws over every
            // layer below it.
            CreatePartsAndSetModChgLst(WatchMode.GuideCate_WorldTime, mFace_Base);
            CreatePartsAndSetModChgLst(WatchMode.GuideCate_StopWatch, mFace_Base);
            CreatePartsAndSetModChgLst(WatchMode.GuideCate_Timer, mFace_Base);
            CreatePartsAndSetModChgLst(WatchMode.GuideCate_Alarm, mFace_Base);

            // Guide views keep only the date wheel as a hand, so no time hand turns here.
            var tmpGuideCategory = new Dictionary<HandType, DordarioImage>
            {
                {HandType.Function2, tmpDateWheelImage}
            };
            mModeChangeHandSetMap.Add(WatchMode.GuideCategory, tmpGuideCategory);
        }

        //ブルートゥースON時
        private void InitWatch_forBlutoothOn()
        {
            // Set first, so GetHandMap finds the map added at the end of this method.
            mCurrentWatchDisplayMode = WatchMode.BtOnGuidance;
            // 文字板
            var tmpDateWheelImage =
                CreateParts(WatchMode.BtOnGuidance, mFace_DateWheel);
            // Unlike the menu, every layer here exists once and nothing is added to
            // mModeChangeImageListMap.
            CreatePartsFromList(WatchMode.BtOnGuidance, mFace_MojibanLayer);
            CreatePartsFromList(WatchMode.BtOnGuidance, mFace_FuncBaseLayer);
            // Each CreateParts call returns the image it made. The hand images are kept for the
            // map below; the face layers are not.
            var tmpHandFunc1_ST =
                CreateParts(WatchMode.BtOnGuidance, mHand_Function1);
            CreateParts(WatchMode.BtOnGuidance, mFace_WTBaseLayer);
            var tmpHandWorldTimeAP_ST =
                CreateParts(WatchMode.BtOnGuidance, mHand_WorldTimeAP);
            var tmpHandWorldTimeH12_ST =
                CreateParts(WatchMode.BtOnGuidance, mHand_WorldTimeHour12);
            var tmpHandWorldTimeM_ST =
                CreateParts(WatchMode.BtOnGuidance, mHand_WorldTimeMinute);
            // The 24-hour base and the white home hands come from the BtOnGuidance entries added
            // by InitWatchParts. mFace_EffectLayer and the world time tables have no BtOnGuidance
            // key.
            CreateParts(WatchMode.BtOnGuidance, mFace_24hBaseLayer);
            var tmpHandHomeTimeH24_ST =
                CreateParts(WatchMode.BtOnGuidance, mHand_HomeTimeHour24);
            CreateParts(WatchMode.BtOnGuidance, mFace_TokijiLayer);
            var tmpHandHomeTimeH12_ST =
                CreateParts(WatchMode.BtOnGuidance, mHand_HomeTimeHour12);
            var tmpHandHomeTimeM_ST =
                CreateParts(WatchMode.BtOnGuidance, mHand_HomeTimeMinute);
            CreatePartsFromList(WatchMode.BtOnGuidance, mFace_EffectLayer);
            var tmpHandHomeTimeS_ST =
                CreateParts(WatchMode.BtOnGuidance, mHand_HomeTimeSecond);

            // All nine hand kinds map to the single set just created, so later time updates turn
            // these images directly.
            var tmpHandMap = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Function2, tmpDateWheelImage },
                { HandType.WorldTimeHour24, tmpHandWorldTimeAP_ST },
                { HandType.WorldTimeHour12, tmpHandWorldTimeH12_ST },
                { HandType.WorldTimeMinute, tmpHandWorldTimeM_ST},
                { HandType.HomeTimeHour24, tmpHandHomeTimeH24_ST },
                { HandType.Function1, tmpHandFunc1_ST },
                { HandType.HomeTimeHour12, tmpHandHomeTimeH12_ST },
                { HandType.HomeTimeMinute, tmpHandHomeTimeM_ST },
                { HandType.HomeTimeSecond, tmpHandHomeTimeS_ST }
            };
            // Stored under BtOnGuidance, matching the display mode set above.
            mModeChangeHandSetMap.Add(WatchMode.BtOnGuidance, tmpHandMap);
            // The function hand starts at 0 in Bluetooth guidance.
            ChangeImageAngle(tmpHandMap, HandType.Function1, 0);
        }

        /// <summary>
        /// Function hand angle for the weekday: 12 degrees per day starting at 282. Sunday (0)
        /// gives 282 and Saturday (6) gives 354.
        /// </summary>
        internal override double GetCalendarAngle(DayOfWeek aDayOfWeek)
        {
            // The result stays below 360 for every DayOfWeek value, so no wrap is needed.
            return 282 + 12 * (int)aDayOfWeek;
        }

        // 各モードのパーツ設定
        protected override void InitWatchParts(WatchMode aWatchMode)
        {
            // Each branch adds entries under the sub-mode keys the matching InitWatch_for* method
            // reads. A key missing from a dictionary leaves that layer to its Default entry or
            // absent, as CreateParts decides.
            switch (aWatchMode)
            {
                // Menu: only DordarioMenu_WorldTimeTop gets red world time parts, and four
                // sub-modes get white home hands. DordarioMenu_Utility gets neither.
                case WatchMode.DordarioMenu:
                    // Only the world time sub-mode shows the red world time parts.
                    mFace_WTBaseLayer.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Win_WTBase_Back_Red);
                    mHand_WorldTimeAP.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_WorldTimeAP_Red);
                    mHand_WorldTimeHour12.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_WorldTimeHour12_Red);
                    mHand_WorldTimeMinute.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_WorldTimeMinute_Red);
                    // The 24-hour base is keyed by CasioMenu itself, because it is created once
                    // for the whole menu.
                    mFace_24hBaseLayer.Add(WatchMode.DordarioMenu, mParts_Face_HomeTimeHour24);
                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_StatusTop, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_StatusTop, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeSecond.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.DordarioMenu_StatusTop, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_HomeTimeSecond_White);
                    break;
                // Bluetooth guidance: one key per table, all under BtOnGuidance, the key
                // InitWatch_forBlutoothOn reads.
                case WatchMode.BtOnGuidance:
                    mFace_24hBaseLayer.Add(WatchMode.BtOnGuidance, mParts_Face_HomeTimeHour24);
                    mHand_HomeTimeHour12.Add(WatchMode.BtOnGuidance, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeMinute.Add(WatchMode.BtOnGuidance, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeSecond.Add(WatchMode.BtOnGuidance, mParts_Hand_HomeTimeSecond_White);
                    break;
                // Adjust view: each table gets the five step keys, except the dial, which gets a
                // single AdjustHand key shared by all steps.
                case WatchMode.AdjustHand:
                    // 文字板
                    mFace_DateWheel.Add(WatchMode.AdjustHand_Select, mParts_Face_DateWheel_White);
                    mFace_DateWheel.Add(WatchMode.AdjustHand_Execute_Hand1, mParts_Face_DateWheel_Half);
                    mFace_DateWheel.Add(WatchMode.AdjustHand_Execute_Hand2_3_4_6, mParts_Face_DateWheel_Half);
                    mFace_DateWheel.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Face_DateWheel_Half);
                    mFace_DateWheel.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Face_DateWheel_White);
                    // The black dial is listed first, so it is created first and sits below the
                    // half-opacity dial.
                    mFace_MojibanLayer.Add(WatchMode.AdjustHand,
                        new List<wParts> {mParts_Face_TimepieceBlack, mParts_Face_Timepiece_Half});
                    // These lists are shared between several step keys, so changing one changes
                    // every step that uses it.
                    var tmpFuncBaseHalf = new List<wParts>
                    {
                        mParts_Face_FuncBase_Half,
                        mParts_Face_FuncBase_Week_Half,
                        mParts_Face_FuncBase_Alarm_Half,
                        mParts_Face_FuncBase_Timer_Half,
                        mParts_Face_FuncBase_STW_Half
                    };
                    var tmpFuncBaseWhite = new List<wParts>
                    {
                        mParts_Face_FuncBase_White2,
                        mParts_Face_FuncBase_Week_White2,
                        mParts_Face_FuncBase_Alarm_White2,
                        mParts_Face_FuncBase_Timer_White2,
                        mParts_Face_FuncBase_STW_White2
                    };
                    // Only Hand1 gets the white list; the other four steps share tmpFuncBaseHalf.
                    mFace_FuncBaseLayer.Add(WatchMode.AdjustHand_Select, tmpFuncBaseHalf);
                    mFace_FuncBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand1, tmpFuncBaseWhite);
                    mFace_FuncBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand2_3_4_6, tmpFuncBaseHalf);
                    mFace_FuncBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, tmpFuncBaseHalf);
                    mFace_FuncBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand9, tmpFuncBaseHalf);
                    mHand_Function1.Add(WatchMode.AdjustHand_Select, mParts_Hand_FuncHand_White);
                    mHand_Function1.Add(WatchMode.AdjustHand_Execute_Hand1, mParts_Hand_FuncHand_White);
                    mHand_Function1.Add(WatchMode.AdjustHand_Execute_Hand2_3_4_6, mParts_Hand_FuncHand_Half);
                    mHand_Function1.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Hand_FuncHand_Half);
                    mHand_Function1.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_FuncHand_Half);
                    // 世界時刻
                    mFace_WTBaseLayer.Add(WatchMode.AdjustHand_Select, mParts_Win_WTBase_Half);
                    mFace_WTBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand1, mParts_Win_WTBase_Half);
                    mFace_WTBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand2_3_4_6, mParts_Win_WTBase_Half);
                    mFace_WTBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Win_WTBase_Back_White2);
                    mFace_WTBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Win_WTBase_Half);
                    mHand_WorldTimeAP.Add(WatchMode.AdjustHand_Select, mParts_Hand_WorldTimeAP_White);
                    mHand_WorldTimeAP.Add(WatchMode.AdjustHand_Execute_Hand1, mParts_Hand_WorldTimeAP_Half);
                    mHand_WorldTimeAP.Add(WatchMode.AdjustHand_Execute_Hand2_3_4_6, mParts_Hand_WorldTimeAP_Half);
                    mHand_WorldTimeAP.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Hand_WorldTimeAP_White);
                    mHand_WorldTimeAP.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_WorldTimeAP_Half);
                    mHand_WorldTimeHour12.Add(WatchMode.AdjustHand_Select, mParts_Hand_WorldTimeHour12_White);
                    mHand_WorldTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand1, mParts_Hand_WorldTimeHour12_Half);
                    mHand_WorldTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand2_3_4_6, mParts_Hand_WorldTimeHour12_Half);
                    mHand_WorldTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Hand_WorldTimeHour12_White);
                    mHand_WorldTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_WorldTimeHour12_Half);
                    mHand_WorldTimeMinute.Add(WatchMode.AdjustHand_Select, mParts_Hand_WorldTimeMinute_White);
                    mHand_WorldTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand1, mParts_Hand_WorldTimeMinute_Half);
                    mHand_WorldTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand2_3_4_6, mParts_Hand_WorldTimeMinute_Half);
                    mHand_WorldTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Hand_WorldTimeMinute_White);
                    mHand_WorldTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_WorldTimeMinute_Half);
                    // 24時間
                    mFace_24hBaseLayer.Add(WatchMode.AdjustHand_Select, mParts_Face_HomeTimeHour24_Half);
                    mFace_24hBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand1, mParts_Face_HomeTimeHour24_Half);
                    mFace_24hBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand2_3_4_6, mParts_Face_HomeTimeHour24_White2);
                    mFace_24hBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Face_HomeTimeHour24_Half);
                    mFace_24hBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Face_HomeTimeHour24_Half);
                    mHand_HomeTimeHour24.Add(WatchMode.AdjustHand_Select, mParts_Hand_HomeTimeHour24_White);
                    mHand_HomeTimeHour24.Add(WatchMode.AdjustHand_Execute_Hand1, mParts_Hand_HomeTimeHour24_Half);
                    mHand_HomeTimeHour24.Add(WatchMode.AdjustHand_Execute_Hand2_3_4_6, mParts_Hand_HomeTimeHour24_White);
                    mHand_HomeTimeHour24.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Hand_HomeTimeHour24_Half);
                    mHand_HomeTimeHour24.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_HomeTimeHour24_Half);
                    // 時字・時分秒針
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Select, mParts_Face_Tokiji_Half);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand1, mParts_Face_Tokiji_Half);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand2_3_4_6, mParts_Face_Tokiji_White);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Face_Tokiji_Half);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Face_Tokiji_Half);
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Select, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand1, mParts_Hand_HomeTimeHour12_Half);
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand2_3_4_6, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Hand_HomeTimeHour12_Half);
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_HomeTimeHour12_Half);
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Select, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand1, mParts_Hand_HomeTimeMinute_Half);
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand2_3_4_6, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Hand_HomeTimeMinute_Half);
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_HomeTimeMinute_Half);
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Select, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Execute_Hand1, mParts_Hand_HomeTimeSecond_Half);
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Execute_Hand2_3_4_6, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Hand_HomeTimeSecond_Half);
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_HomeTimeSecond_Half);
                    break;
                case WatchMode.GuideCategory:
                    // Each guide category leaves out its own function base, so the chosen one
                    // stands out.
                    var tmpFuncBase_WorldTime = new List<wParts>
                    {
                        mParts_Face_FuncBase,
                        mParts_Face_FuncBase_Alarm,
                        mParts_Face_FuncBase_Timer,
                        mParts_Face_FuncBase_STW
                    };
                    // In the WorldTime list the omitted mark is the week part.
                    mFace_FuncBaseLayer.Add(WatchMode.GuideCate_WorldTime, tmpFuncBase_WorldTime);
                    var tmpFuncBase_StopWatch = new List<wParts>
                    {
                        mParts_Face_FuncBase,
                        mParts_Face_FuncBase_Week,
                        mParts_Face_FuncBase_Alarm,
                        mParts_Face_FuncBase_Timer
                    };
                    mFace_FuncBaseLayer.Add(WatchMode.GuideCate_StopWatch, tmpFuncBase_StopWatch);
                    var tmpFuncBase_Timer = new List<wParts>
                    {
                        mParts_Face_FuncBase,
                        mParts_Face_FuncBase_Week,
                        mParts_Face_FuncBase_Alarm,
                        mParts_Face_FuncBase_STW
                    };
                    mFace_FuncBaseLayer.Add(WatchMode.GuideCate_Timer, tmpFuncBase_Timer);
                    var tmpFuncBase_Alarm = new List<wParts>
                    {
                        mParts_Face_FuncBase,
                        mParts_Face_FuncBase_Week,
                        mParts_Face_FuncBase_Timer,
                        mParts_Face_FuncBase_STW
                    };
                    mFace_FuncBaseLayer.Add(WatchMode.GuideCate_Alarm, tmpFuncBase_Alarm);
                    // GuideCate_WorldTime gets no 24-hour base entry here.
                    mFace_24hBaseLayer.Add(WatchMode.GuideCate_StopWatch, mParts_Face_HomeTimeHour24);
                    mFace_24hBaseLayer.Add(WatchMode.GuideCate_Timer, mParts_Face_HomeTimeHour24);
                    mFace_24hBaseLayer.Add(WatchMode.GuideCate_Alarm, mParts_Face_HomeTimeHour24);
                    // Only the Alarm category gets an effect list: the Bluetooth, RC and yes/no
                    // marks, without the on/off mark.
                    mFace_EffectLayer.Add(WatchMode.GuideCate_Alarm,
                        new List<wParts> {mParts_Face_GuideBlutooth, mParts_Face_GuideRC, mParts_Face_GuideYesNo});
                    // The same list is shared by three categories. Alarm gets its own list without
                    // button 4.
                    var tmpButtons = new List<wParts>
                    {
                        mParts_Body_Button1,
                        mParts_Body_Button3,
                        mParts_Body_Button4
                    };
                    mBody_Buttons.Add(WatchMode.GuideCate_WorldTime, tmpButtons);
                    mBody_Buttons.Add(WatchMode.GuideCate_StopWatch, tmpButtons);
                    mBody_Buttons.Add(WatchMode.GuideCate_Timer, tmpButtons);
                    mBody_Buttons.Add(WatchMode.GuideCate_Alarm,
                        new List<wParts> {mParts_Body_Button1, mParts_Body_Button3});
                    // Each category gets its own guide face. InitWatch_forGuideCategory creates
                    // these as per-category images.
                    mFace_Base.Add(WatchMode.GuideCate_WorldTime, mParts_Guide_WorldTime);
                    mFace_Base.Add(WatchMode.GuideCate_Alarm, mParts_Guide_Alarm);
                    mFace_Base.Add(WatchMode.GuideCate_StopWatch, mParts_Guide_StopWatch);
                    mFace_Base.Add(WatchMode.GuideCate_Timer, mParts_Guide_Timer);
                    break;
                // The two guide detail modes reach the constructor's inner default branch and are
                // built by InitWatch, which reads these keys. Each gets a 24-hour base, three
                // guide marks without the Bluetooth mark, one button and a detail guide face.
                case WatchMode.GuideDetail_TimeRecept:
                    mFace_24hBaseLayer.Add(WatchMode.GuideDetail_TimeRecept, mParts_Face_HomeTimeHour24);
                    mFace_EffectLayer.Add(WatchMode.GuideDetail_TimeRecept,
                        new List<wParts> {mParts_Face_GuideOnOff, mParts_Face_GuideRC, mParts_Face_GuideYesNo});
                    mBody_Buttons.Add(WatchMode.GuideDetail_TimeRecept, new List<wParts> {mParts_Body_Button1});
                    mFace_Base.Add(WatchMode.GuideDetail_TimeRecept, mParts_Guide_Adjust);
                    break;
                // Connect differs from TimeRecept only in using button 3 instead of button 1 and
                // in having its own guide face.
                case WatchMode.GuideDetail_Connect:
                    mFace_24hBaseLayer.Add(WatchMode.GuideDetail_Connect, mParts_Face_HomeTimeHour24);
                    mFace_EffectLayer.Add(WatchMode.GuideDetail_Connect,
                        new List<wParts> {mParts_Face_GuideOnOff, mParts_Face_GuideRC, mParts_Face_GuideYesNo});
                    mBody_Buttons.Add(WatchMode.GuideDetail_Connect, new List<wParts> {mParts_Body_Button3});
                    mFace_Base.Add(WatchMode.GuideDetail_Connect, mParts_Guide_Connect);
                    break;
            }
        }

        // パーツ・リソース関連付け
        protected override void InitWatchModelResources()
        {
            // Each PartsId is tied to one resource name. Dictionary.Add throws on a repeated
            // PartsId, so each id may appear only once. The constructor creates a fresh table just
            // before calling this, so one call per instance does not collide.
            mPartsResources.Add(PartsId.L31_w_guide_worldtime, "qx_sv3_guide_face_cate_wt");
            mPartsResources.Add(PartsId.L31_w_guide_alarm, "qx_sv3_guide_face_cate_al");
            mPartsResources.Add(PartsId.L31_w_guide_stopwatch, "qx_sv3_guide_face_cate_sw");
            mPartsResources.Add(PartsId.L31_w_guide_timer, "qx_sv3_guide_face_cate_tr");
            mPartsResources.Add(PartsId.L31_w_guide_adjust, "qx_sv3_guide_face_detail_jikoku");
            mPartsResources.Add(PartsId.L31_w_guide_connect, "qx_sv3_guide_face_detail_connect");
            mPartsResources.Add(PartsId.L28_w_guide_btns1, "qx_sv3_watch_guide_btns1");
            mPartsResources.Add(PartsId.L26_w_guide_btns3, "qx_sv3_watch_guide_btns3");
            mPartsResources.Add(PartsId.L25_w_guide_btns4, "qx_sv3_watch_guide_btns4");
            mPartsResources.Add(PartsId.L25_w_guide_btnsr, "qx_sv3_watch_guide_btnsr");
            mPartsResources.Add(PartsId.L24_w_hand_main_s, "qx_sv3_watch_hand_main_s");
            mPartsResources.Add(PartsId.L24_w_hand_main_s_white, "qx_sv3_watch_hand_main_s_white");
            mPartsResources.Add(PartsId.L24_w_hand_main_s_red, "qx_sv3_watch_hand_main_s_red");
            mPartsResources.Add(PartsId.L21_w_guide_blt, "qx_sv3_watch_base_blt");
            mPartsResources.Add(PartsId.L21_w_guide_blt_white, "qx_sv3_watch_base_blt_white");
            mPartsResources.Add(PartsId.L21_w_guide_blt_red, "qx_sv3_watch_base_blt_red");
            mPartsResources.Add(PartsId.L21_w_guide_onoff, "qx_sv3_watch_base_onoff");
            mPartsResources.Add(PartsId.L21_w_guide_onoff_white, "qx_sv3_watch_base_onoff_white");
            mPartsResources.Add(PartsId.L21_w_guide_onoff_red, "qx_sv3_watch_base_onoff_red");
            mPartsResources.Add(PartsId.L21_w_guide_rc, "qx_sv3_watch_base_rc");
            mPartsResources.Add(PartsId.L21_w_guide_rc_white, "qx_sv3_watch_base_rc_white");
            mPartsResources.Add(PartsId.L21_w_guide_rc_red, "qx_sv3_watch_base_rc_red");
            mPartsResources.Add(PartsId.L21_w_guide_yn, "qx_sv3_watch_base_yn");
            mPartsResources.Add(PartsId.L21_w_guide_yn_white, "qx_sv3_watch_base_yn_white");
            mPartsResources.Add(PartsId.L21_w_guide_ym_red, "qx_sv3_watch_base_yn_red");
            mPartsResources.Add(PartsId.L20_w_guide_connect_gradation, "qx_sv3_watch_guide_connect_gradation");
            mPartsResources.Add(PartsId.L19_w_hand_main_m, "qx_sv3_watch_hand_main_m");
            mPartsResources.Add(PartsId.L19_w_hand_main_m_white, "qx_sv3_watch_hand_main_m_white");
            mPartsResources.Add(PartsId.L19_w_hand_main_m_red, "qx_sv3_watch_hand_main_m_red");
            mPartsResources.Add(PartsId.L18_w_hand_main_h, "qx_sv3_watch_hand_main_h");
            mPartsResources.Add(PartsId.L18_w_hand_main_h_white, "qx_sv3_watch_hand_main_h_white");
            mPartsResources.Add(PartsId.L18_w_hand_main_h_red, "qx_sv3_watch_hand_main_h_red");
            mPartsResources.Add(PartsId.L17_w_tokiji, "qx_sv3_watch_tokiji");
            mPartsResources.Add(PartsId.L17_w_tokiji_white, "qx_sv3_watch_tokiji_white");
            mPartsResources.Add(PartsId.L15_w_hand_24, "qx_sv3_watch_hand_24");
            mPartsResources.Add(PartsId.L15_w_hand_24_white, "qx_sv3_watch_hand_24_white");
            mPartsResources.Add(PartsId.L15_w_hand_24_red, "qx_sv3_watch_hand_24_red");
            mPartsResources.Add(PartsId.L14_w_base_24, "qx_sv3_watch_base_24");
            mPartsResources.Add(PartsId.L14_w_base_24_white, "qx_sv3_watch_base_24_white");
            mPartsResources.Add(PartsId.L14_w_base_24_red, "qx_sv3_watch_base_24_red");
            mPartsResources.Add(PartsId.L13_w_hand_wt_m, "qx_sv3_watch_hand_wt_m");
            mPartsResources.Add(PartsId.L13_w_hand_wt_m_white, "qx_sv3_watch_hand_wt_m_white");
            mPartsResources.Add(PartsId.L13_w_hand_wt_m_red, "qx_sv3_watch_hand_wt_m_red");
            mPartsResources.Add(PartsId.L12_w_hand_wt_h, "qx_sv3_watch_hand_wt_h");
            mPartsResources.Add(PartsId.L12_w_hand_wt_h_white, "qx_sv3_watch_hand_wt_h_white");
            mPartsResources.Add(PartsId.L12_w_hand_wt_h_red, "qx_sv3_watch_hand_wt_h_red");
            mPartsResources.Add(PartsId.L11_w_hand_ap, "qx_sv3_watch_hand_ap");
            mPartsResources.Add(PartsId.L11_w_hand_ap_white, "qx_sv3_watch_hand_ap_white");
            mPartsResources.Add(PartsId.L11_w_hand_ap_red, "qx_sv3_watch_hand_ap_red");
            mPartsResources.Add(PartsId.L10_w_base_wt, "qx_sv3_watch_base_wt");
            mPartsResources.Add(PartsId.L9_w_hand_mode, "qx_sv3_watch_hand_mode");
            mPartsResources.Add(PartsId.L9_w_hand_mode_white, "qx_sv3_watch_hand_mode_white");
            mPartsResources.Add(PartsId.L9_w_hand_mode_red, "qx_sv3_watch_hand_mode_red");
            mPartsResources.Add(PartsId.L8_w_base_mode, "qx_sv3_watch_base_mode");
            mPartsResources.Add(PartsId.L8_w_base_mode_white, "qx_sv3_watch_base_mode_white");
            mPartsResources.Add(PartsId.L8_w_base_mode_al, "qx_sv3_watch_base_mode_al");
            mPartsResources.Add(PartsId.L8_w_base_mode_al_white, "qx_sv3_watch_base_mode_al_white");
            mPartsResources.Add(PartsId.L8_w_base_mode_al_red, "qx_sv3_watch_base_mode_al_red");
            mPartsResources.Add(PartsId.L8_w_base_mode_tr, "qx_sv3_watch_base_mode_tr");
            mPartsResources.Add(PartsId.L8_w_base_mode_tr_white, "qx_sv3_watch_base_mode_tr_white");
            mPartsResources.Add(PartsId.L8_w_base_mode_tr_red, "qx_sv3_watch_base_mode_tr_red");
            mPartsResources.Add(PartsId.L8_w_base_mode_st, "qx_sv3_watch_base_mode_st");
            mPartsResources.Add(PartsId.L8_w_base_mode_st_white, "qx_sv3_watch_base_mode_st_white");
            mPartsResources.Add(PartsId.L8_w_base_mode_st_red, "qx_sv3_watch_base_mode_st_red");
            mPartsResources.Add(PartsId.L8_w_base_mode_week, "qx_sv3_watch_base_mode_week");
            mPartsResources.Add(PartsId.L8_w_base_mode_week_white, "qx_sv3_watch_base_mode_week_white");
            mPartsResources.Add(PartsId.L8_w_base_mode_week_red, "qx_sv3_watch_base_mode_week_red");
            mPartsResources.Add(PartsId.L8_w_base_mode_wt_white, "qx_sv3_watch_base_mode_wt_white");
            mPartsResources.Add(PartsId.L8_w_base_mode_wt_red, "qx_sv3_watch_base_mode_wt_red");
            mPartsResources.Add(PartsId.L6_w_mojiban, "qx_sv3_watch_mojiban");
            mPartsResources.Add(PartsId.L5_w_mojiban_black, "qx_sv3_watch_mojiban_black");
            mPartsResources.Add(PartsId.L3_w_datewheel, "qx_sv3_watch_calwheel");
            mPartsResources.Add(PartsId.L3_w_datewheel_white, "qx_sv3_watch_calwheel_white");
            mPartsResources.Add(PartsId.L3_w_datewheel_red, "qx_sv3_watch_calwheel_red");
            mPartsResources.Add(PartsId.L2_w_base, "qx_sv3_watch_base");
            // The body background is registered last. Order in this table does not affect drawing,
            // which follows the order of the Create calls.
            mPartsResources.Add(PartsId.L1_w_bg, "qx_sv3_watch_bg");
        }

        // 外装
        private static readonly wParts mParts_Body_Bg = new WPartsQXSV3(PartsCate.Outer)
        {
            ResId = PartsId.L1_w_bg,
            Width = 266,
            Height = 500
        };

        // 文字板関連
        private static readonly wParts mParts_Face_BaseLayer = new WPartsQXSV3(PartsCate.Face)
        {
            ResId = PartsId.L2_w_base
        };
        /// <summary>
        /// Static parts are shared by every instance and every table that names them. The object
        /// initializer runs after the WPartsQXSV3 constructor, so a ResId, Opacity, Width or Height
        /// set here overrides what the category switch assigned. mParts_Body_Bg's 266 by 500 is set
        /// this way, since Outer has no case in the switch.
        /// </summary>
        private static readonly wParts mParts_Face_DateWheel_Normal = new WPartsQXSV3(PartsCate.Face)
        {
            ResId = PartsId.L3_w_datewheel
        };
        private static readonly wParts mParts_Face_DateWheel_White = new WPartsQXSV3(PartsCate.Face)
        {
            ResId = PartsId.L3_w_datewheel_white
        };
        /// <summary>
        /// Half-opacity variants reuse the normal resource and add Opacity 0.5. This is the form
        /// most adjust steps use.
        /// </summary>
        private static readonly wParts mParts_Face_DateWheel_Half = new WPartsQXSV3(PartsCate.Face)
        {
            ResId = PartsId.L3_w_datewheel,
            Opacity = 0.5
        };
        /// <summary>
        /// The black dial uses the Face category, 160 square. The two mojiban dials below use
        /// WatchOutSide, 182 square, so in the adjust view the black dial is the smaller of the two
        /// stacked dials.
        /// </summary>
        private static readonly wParts mParts_Face_TimepieceBlack = new WPartsQXSV3(PartsCate.Face)
        {
            ResId = PartsId.L5_w_mojiban_black
        };
        private static readonly wParts mParts_Face_Timepiece = new WPartsQXSV3(PartsCate.WatchOutSide)
        {
            ResId = PartsId.L6_w_mojiban
        };
        private static readonly wParts mParts_Face_Timepiece_Half = new WPartsQXSV3(PartsCate.WatchOutSide)
        {
            ResId = PartsId.L6_w_mojiban,
            Opacity = 0.5
        };

        /// <summary>
        /// Function window parts share the FunctionWindow category: 70 square, shifted 37 left of
        /// the dial centre.
        /// </summary>
        private static readonly wParts mParts_Face_FuncBase = new WPartsQXSV3(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode
        };
        private static readonly wParts mParts_Face_FuncBase_White = new WPartsQXSV3(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_white
        };

        private static readonly wParts mParts_Face_FuncBase_Week = new WPartsQXSV3(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_week
        };

        private static readonly wParts mParts_Face_FuncBase_Week_White = new WPartsQXSV3(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_week_white
        };

        private static readonly wParts mParts_Face_FuncBase_Week_Red = new WPartsQXSV3(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_week_red
        };

        private static readonly wParts mParts_Face_FuncBase_Alarm = new WPartsQXSV3(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_al
        };
        private static readonly wParts mParts_Face_FuncBase_Alarm_White = new WPartsQXSV3(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_al_white
        };
        private static readonly wParts mParts_Face_FuncBase_Alarm_Red = new WPartsQXSV3(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_al_red
        };
        private static readonly wParts mParts_Face_FuncBase_Timer = new WPartsQXSV3(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_tr
        };
        private static readonly wParts mParts_Face_FuncBase_Timer_White = new WPartsQXSV3(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_tr_white
        };
        private static readonly wParts mParts_Face_FuncBase_Timer_Red = new WPartsQXSV3(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_tr_red
        };
        private static readonly wParts mParts_Face_FuncBase_STW = new WPartsQXSV3(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_st
        };
        private static readonly wParts mParts_Face_FuncBase_STW_White = new WPartsQXSV3(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_st_white
        };
        private static readonly wParts mParts_Face_FuncBase_STW_Red = new WPartsQXSV3(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L9_w_calwindow_red_stw
        };
        private static readonly wParts mParts_Face_FuncBase_Half = new WPartsQXSV3(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode,
            Opacity = 0.5
        };
        
        /// <summary>
        /// White2 variants pair the white resource with Opacity 0.5. The White variants set no
        /// opacity of their own.
        /// </summary>
        private static readonly wParts mParts_Face_FuncBase_White2 = new WPartsQXSV3(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_white,
            Opacity = 0.5
        };
        private static readonly wParts mParts_Face_FuncBase_Week_Half = new WPartsQXSV3(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_week,
            Opacity = 0.5
        };
        private static readonly wParts mParts_Face_FuncBase_Alarm_Half = new WPartsQXSV3(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_al,
            Opacity = 0.5
        };
        private static readonly wParts mParts_Face_FuncBase_Timer_Half = new WPartsQXSV3(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_tr,
            Opacity = 0.5
        };
        private static readonly wParts mParts_Face_FuncBase_STW_Half = new WPartsQXSV3(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_st,
            Opacity = 0.5
        };
        private static readonly wParts mParts_Face_FuncBase_Week_White2 = new WPartsQXSV3(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_week_white,
            Opacity = 0.5
        };
        private static readonly wParts mParts_Face_FuncBase_Alarm_White2 = new WPartsQXSV3(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_al_white,
            Opacity = 0.5
        };
        private static readonly wParts mParts_Face_FuncBase_Timer_White2 = new WPartsQXSV3(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_tr_white,
            Opacity = 0.5
        };
        private static readonly wParts mParts_Face_FuncBase_STW_White2 = new WPartsQXSV3(PartsCate.FunctionWindow)
        {
            ResId = PartsId.L8_w_base_mode_st_white,
            Opacity = 0.5
        };

        private static readonly wParts mParts_Win_WTBase_Back_White =
            new WPartsQXSV3(PartsCate.WorldTimeWindow)
            {
                ResId = PartsId.L8_w_base_mode_wt_white
            };

        private static readonly wParts mParts_Win_WTBase_Back_Red = new WPartsQXSV3(PartsCate.WorldTimeWindow)
        {
            ResId = PartsId.L8_w_base_mode_wt_red
        };

        private static readonly wParts mParts_Win_WTBase_Back_White2 = new WPartsQXSV3(PartsCate.WorldTimeWindow)
        {
            ResId = PartsId.L8_w_base_mode_wt_white,
            Opacity = 0.5
        };

        /// <summary>
        /// Function hands are 36 square, at the same -37, 0 offset as the 70-square function
        /// window.
        /// </summary>
        private static readonly wParts mParts_Hand_FuncHand = new WPartsQXSV3(PartsCate.FunctionHand)
        {
            ResId = PartsId.L9_w_hand_mode
        };
        private static readonly wParts mParts_Hand_FuncHand_White = new WPartsQXSV3(PartsCate.FunctionHand)
        {
            ResId = PartsId.L9_w_hand_mode_white
        };
        private static readonly wParts mParts_Hand_FuncHand_Red = new WPartsQXSV3(PartsCate.FunctionHand)
        {
            ResId = PartsId.L9_w_hand_mode_red
        };
        private static readonly wParts mParts_Hand_FuncHand_Half = new WPartsQXSV3(PartsCate.FunctionHand)
        {
            ResId = PartsId.L9_w_hand_mode,
            Opacity = 0.5
        };

        /// <summary>
        /// The world time base is 70 square at offset 0, 36.5. The world time hour and minute hands
        /// use the same offset at 24 and 30 square.
        /// </summary>
        private static readonly wParts mParts_Win_WTBase = new WPartsQXSV3(PartsCate.WorldTimeWindow)
        {
            ResId = PartsId.L10_w_base_wt
        };

        private static readonly wParts mParts_Win_WTBase_Half = new WPartsQXSV3(PartsCate.WorldTimeWindow)
        {
            ResId = PartsId.L10_w_base_wt,
            Opacity = 0.5
        };

        /// <summary>
        /// World time 24-hour hand parts are 16 square at the diagonal offset 25.5, 25.5.
        /// </summary>
        private static readonly wParts mParts_Hand_WorldTimeAP = new WPartsQXSV3(PartsCate.WorldTime24hHand)
        {
            ResId = PartsId.L11_w_hand_ap
        };
        private static readonly wParts mParts_Hand_WorldTimeAP_White = new WPartsQXSV3(PartsCate.WorldTime24hHand)
        {
            ResId = PartsId.L11_w_hand_ap_white
        };
        private static readonly wParts mParts_Hand_WorldTimeAP_Red = new WPartsQXSV3(PartsCate.WorldTime24hHand)
        {
            ResId = PartsId.L11_w_hand_ap_red
        };
        private static readonly wParts mParts_Hand_WorldTimeAP_Half = new WPartsQXSV3(PartsCate.WorldTime24hHand)
        {
            ResId = PartsId.L11_w_hand_ap,
            Opacity = 0.5
        };

        private static readonly wParts mParts_Hand_WorldTimeHour12 = new WPartsQXSV3(PartsCate.WorldTimeHour)
        {
            ResId = PartsId.L12_w_hand_wt_h
        };
        private static readonly wParts mParts_Hand_WorldTimeHour12_White = new WPartsQXSV3(PartsCate.WorldTimeHour)
        {
            ResId = PartsId.L12_w_hand_wt_h_white
        };
        private static readonly wParts mParts_Hand_WorldTimeHour12_Red = new WPartsQXSV3(PartsCate.WorldTimeHour)
        {
            ResId = PartsId.L12_w_hand_wt_h_red
        };
        private static readonly wParts mParts_Hand_WorldTimeHour12_Half = new WPartsQXSV3(PartsCate.WorldTimeHour)
        {
            ResId = PartsId.L12_w_hand_wt_h,
            Opacity = 0.5
        };
        private static readonly wParts mParts_Hand_WorldTimeMinute = new WPartsQXSV3(PartsCate.WorldTimeMinute)
        {
            ResId = PartsId.L13_w_hand_wt_m
        };
        private static readonly wParts mParts_Hand_WorldTimeMinute_White = new WPartsQXSV3(PartsCate.WorldTimeMinute)
        {
            ResId = PartsId.L13_w_hand_wt_m_white
        };
        private static readonly wParts mParts_Hand_WorldTimeMinute_Red = new WPartsQXSV3(PartsCate.WorldTimeMinute)
        {
            ResId = PartsId.L13_w_hand_wt_m_red
        };
        private static readonly wParts mParts_Hand_WorldTimeMinute_Half = new WPartsQXSV3(PartsCate.WorldTimeMinute)
        {
            ResId = PartsId.L13_w_hand_wt_m,
            Opacity = 0.5
        };
        /// <summary>
        /// The 24-hour window is 50 square at offset 0, -36.5. Its hand is 36 square at the same
        /// offset, so the hand centres on the window.
        /// </summary>
        private static readonly wParts mParts_Face_HomeTimeHour24 = new WPartsQXSV3(PartsCate.HomeTime24hWindow)
        {
            ResId = PartsId.L14_w_base_24
        };
        private static readonly wParts mParts_Face_HomeTimeHour24_White = new WPartsQXSV3(PartsCate.HomeTime24hWindow)
        {
            ResId = PartsId.L14_w_base_24_white
        };
        private static readonly wParts mParts_Face_HomeTimeHour24_Red = new WPartsQXSV3(PartsCate.HomeTime24hWindow)
        {
            ResId = PartsId.L14_w_base_24_red
        };
        private static readonly wParts mParts_Face_HomeTimeHour24_Half = new WPartsQXSV3(PartsCate.HomeTime24hWindow)
        {
            ResId = PartsId.L14_w_base_24,
            Opacity = 0.5
        };
        private static readonly wParts mParts_Face_HomeTimeHour24_White2 = new WPartsQXSV3(PartsCate.HomeTime24hWindow)
        {
            ResId = PartsId.L14_w_base_24_white,
            Opacity = 0.5
        };
        private static readonly wParts mParts_Hand_HomeTimeHour24 = new WPartsQXSV3(PartsCate.HomeTime24hHand)
        {
            ResId = PartsId.L15_w_hand_24
        };
        private static readonly wParts mParts_Hand_HomeTimeHour24_White = new WPartsQXSV3(PartsCate.HomeTime24hHand)
        {
            ResId = PartsId.L15_w_hand_24_white
        };
        private static readonly wParts mParts_Hand_HomeTimeHour24_Red = new WPartsQXSV3(PartsCate.HomeTime24hHand)
        {
            ResId = PartsId.L15_w_hand_24_red
        };
        private static readonly wParts mParts_Hand_HomeTimeHour24_Half = new WPartsQXSV3(PartsCate.HomeTime24hHand)
        {
            ResId = PartsId.L15_w_hand_24,
            Opacity = 0.5
        };

        /// <summary>
        /// Hour markers use the Face category: 160 square and centred, like the date wheel and the
        /// guide marks.
        /// </summary>
        private static readonly wParts mParts_Face_Tokiji_Inactive = new WPartsQXSV3(PartsCate.Face)
        {
            ResId = PartsId.L17_w_tokiji
        };
        private static readonly wParts mParts_Face_Tokiji_White = new WPartsQXSV3(PartsCate.Face)
        {
            ResId = PartsId.L17_w_tokiji_white
        };
        private static readonly wParts mParts_Face_Tokiji_Half = new WPartsQXSV3(PartsCate.Face)
        {
            ResId = PartsId.L17_w_tokiji,
            Opacity = 0.5
        };
        /// <summary>
        /// The home hour, minute and second hands all use HomeTimeHands, 130 square and centred, so
        /// they share one pivot.
        /// </summary>
        private static readonly wParts mParts_Hand_HomeTimeHour12 = new WPartsQXSV3(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L18_w_hand_main_h
        };
        private static readonly wParts mParts_Hand_HomeTimeHour12_White = new WPartsQXSV3(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L18_w_hand_main_h_white
        };
        private static readonly wParts mParts_Hand_HomeTimeHour12_Half = new WPartsQXSV3(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L18_w_hand_main_h,
            Opacity = 0.5
        };
        private static readonly wParts mParts_Hand_HomeTimeMinute = new WPartsQXSV3(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L19_w_hand_main_m
        };
        private static readonly wParts mParts_Hand_HomeTimeMinute_White = new WPartsQXSV3(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L19_w_hand_main_m_white
        };
        private static readonly wParts mParts_Hand_HomeTimeMinute_Half = new WPartsQXSV3(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L19_w_hand_main_m,
            Opacity = 0.5
        };
        private static readonly wParts mParts_Face_GuideGradation = new WPartsQXSV3(PartsCate.Face)
        {
            ResId = PartsId.L20_w_guide_connect_gradation
        };
        private static readonly wParts mParts_Face_GuideBlutooth = new WPartsQXSV3(PartsCate.Face)
        {
            ResId = PartsId.L21_w_guide_blt
        };
        private static readonly wParts mParts_Face_GuideBlutooth_White = new WPartsQXSV3(PartsCate.Face)
        {
            ResId = PartsId.L21_w_guide_blt_white
        };
        private static readonly wParts mParts_Face_GuideBlutooth_Red = new WPartsQXSV3(PartsCate.Face)
        {
            ResId = PartsId.L21_w_guide_blt_red
        };
        private static readonly wParts mParts_Face_GuideOnOff = new WPartsQXSV3(PartsCate.Face)
        {
            ResId = PartsId.L21_w_guide_onoff
        };
        private static readonly wParts mParts_Face_GuideOnOff_White = new WPartsQXSV3(PartsCate.Face)
        {
            ResId = PartsId.L21_w_guide_onoff_white
        };
        private static readonly wParts mParts_Face_GuideOnOff_Red = new WPartsQXSV3(PartsCate.Face)
        {
            ResId = PartsId.L21_w_guide_onoff_red
        };
        private static readonly wParts mParts_Face_GuideRC = new WPartsQXSV3(PartsCate.Face)
        {
            ResId = PartsId.L21_w_guide_rc
        };
        private static readonly wParts mParts_Face_GuideRC_White = new WPartsQXSV3(PartsCate.Face)
        {
            ResId = PartsId.L21_w_guide_rc_white
        };
        private static readonly wParts mParts_Face_GuideRC_Red = new WPartsQXSV3(PartsCate.Face)
        {
            ResId = PartsId.L21_w_guide_rc_red
        };
        private static readonly wParts mParts_Face_GuideYesNo = new WPartsQXSV3(PartsCate.Face)
        {
            ResId = PartsId.L21_w_guide_yn
        };
        private static readonly wParts mParts_Face_GuideYesNo_White = new WPartsQXSV3(PartsCate.Face)
        {
            ResId = PartsId.L21_w_guide_yn_white
        };
        private static readonly wParts mParts_Face_GuideYesNo_Red = new WPartsQXSV3(PartsCate.Face)
        {
            ResId = PartsId.L21_w_guide_ym_red
        };
        private static readonly wParts mParts_Hand_HomeTimeSecond = new WPartsQXSV3(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L24_w_hand_main_s
        };
        private static readonly wParts mParts_Hand_HomeTimeSecond_White = new WPartsQXSV3(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L24_w_hand_main_s_white
        };
        private static readonly wParts mParts_Hand_HomeTimeSecond_Red = new WPartsQXSV3(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L24_w_hand_main_s_red
        };
        private static readonly wParts mParts_Hand_HomeTimeSecond_Half = new WPartsQXSV3(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L24_w_hand_main_s,
            Opacity = 0.5
        };

        /// <summary>
        /// Button overlays are 260 by 160 at zero offset, close to the 266 width of the body.
        /// </summary>
        private static readonly wParts mParts_Body_Button1 = new WPartsQXSV3(PartsCate.GuideButton)
        {
            ResId = PartsId.L28_w_guide_btns1
        };
        private static readonly wParts mParts_Body_Button3 = new WPartsQXSV3(PartsCate.GuideButton)
        {
            ResId = PartsId.L26_w_guide_btns3
        };
        private static readonly wParts mParts_Body_Button4 = new WPartsQXSV3(PartsCate.GuideButton)
        {
            ResId = PartsId.L25_w_guide_btns4
        };
        private static readonly wParts mParts_Body_ButtonR = new WPartsQXSV3(PartsCate.GuideButton)
        {
            ResId = PartsId.L25_w_guide_btnsr
        };
        /// <summary>
        /// Guide faces use the Face category, so each is 160 square and centred on the dial.
        /// </summary>
        private static readonly wParts mParts_Guide_WorldTime = new WPartsQXSV3(PartsCate.Face)
        {
            ResId = PartsId.L31_w_guide_worldtime
        };
        private static readonly wParts mParts_Guide_Alarm = new WPartsQXSV3(PartsCate.Face)
        {
            ResId = PartsId.L31_w_guide_alarm
        };
        private static readonly wParts mParts_Guide_StopWatch = new WPartsQXSV3(PartsCate.Face)
        {
            ResId = PartsId.L31_w_guide_stopwatch
        };
        private static readonly wParts mParts_Guide_Timer = new WPartsQXSV3(PartsCate.Face)
        {
            ResId = PartsId.L31_w_guide_timer
        };
        private static readonly wParts mParts_Guide_Adjust = new WPartsQXSV3(PartsCate.Face)
        {
            ResId = PartsId.L31_w_guide_adjust
        };
        private static readonly wParts mParts_Guide_Connect = new WPartsQXSV3(PartsCate.Face)
        {
            ResId = PartsId.L31_w_guide_connect
        };

        /// <summary>
        /// Part type with this model's size and offset per category. Offsets move a part from the
        /// dial centre, for example world time parts sit 36.5 below and the 24-hour parts 36.5
        /// above.
        /// </summary>
        private class WPartsQXSV3 : wParts
        {
            /// <summary>
            /// Each listed case assigns all five geometry values together. A part's size and
            /// position therefore depend only on its category, unless the initializer at the call
            /// site overrides them.
            /// </summary>
            internal WPartsQXSV3(PartsCate aPartCategory) : base(aPartCategory)
            {
                switch (mPartsCategory)
                {
                    case PartsCate.Face:
                        // Width and height follow mSize, so every listed category is square.
                        mSize = 160;
                        OffsetX = 0;
                        OffsetY = 0;
                        Width = mSize;
                        Height = mSize;
                        break;
                    // WatchOutSide is 182 square against Face's 160, so parts in this category
                    // reach 11 units further than Face parts on each side: (182 - 160) / 2 = 11.
                    case PartsCate.WatchOutSide:
                        mSize = 182;
                        OffsetX = 0;
                        OffsetY = 0;
                        Width = mSize;
                        Height = mSize;
                        break;
                    case PartsCate.WorldTimeWindow:
                        mSize = 70;
                        OffsetX = 0;
                        OffsetY = 36.5;
                        Width = mSize;
                        Height = mSize;
                        break;
                    // The 24-hour window mirrors the world time window: the same 36.5 distance on
                    // the other side of the centre, but 50 square instead of 70.
                    case PartsCate.HomeTime24hWindow:
                        mSize = 50;
                        OffsetX = 0;
                        OffsetY = -36.5;
                        Width = mSize;
                        Height = mSize;
                        break;

                    case PartsCate.FunctionWindow:
                        mSize = 70;
                        // The function window and its hand share the offset -37, so the hand turns
                        // about the window's centre.
                        OffsetX = -37;
                        OffsetY = 0;
                        Width = mSize;
                        Height = mSize;
                        break;
                    case PartsCate.FunctionHand:
                        mSize = 36;
                        OffsetX = -37;
                        OffsetY = 0;
                        Width = mSize;
                        Height = mSize;
                        break;
                    // The world time hour and minute hands, 24 and 30 square, share the world time
                    // window's 0, 36.5 offset, so both centre on that 70-square window.
                    case PartsCate.WorldTimeHour:
                        mSize = 24;
                        OffsetX = 0;
                        OffsetY = 36.5;
                        Width = mSize;
                        Height = mSize;
                        break;
                    case PartsCate.WorldTimeMinute:
                        mSize = 30;
                        OffsetX = 0;
                        OffsetY = 36.5;
                        Width = mSize;
                        Height = mSize;
                        break;
                    case PartsCate.HomeTime24hHand:
                        mSize = 36;
                        OffsetX = 0;
                        OffsetY = -36.5;
                        Width = mSize;
                        Height = mSize;
                        break;
                    case PartsCate.WorldTime24hHand:
                        mSize = 16;
                        // The world time 24-hour hand sits diagonally at 25.5, 25.5, away from the
                        // other world time parts at 0, 36.5.
                        OffsetX = 25.5;
                        OffsetY = 25.5;
                        Width = mSize;
                        Height = mSize;
                        break;
                    // At 130 square, the home time hands are the largest turning parts. They are
                    // centred like the Face parts.
                    case PartsCate.HomeTimeHands:
                        mSize = 130;
                        OffsetX = 0;
                        OffsetY = 0;
                        Width = mSize;
                        Height = mSize;
                        break;
                    // Button overlays are 260 by 160 and do not set mSize.
                    case PartsCate.GuideButton:
                        OffsetX = 0;
                        OffsetY = 0;
                        Width = 260;
                        Height = 160;
                        break;
                    // These categories keep the size and offset set by the base constructor.
                    case PartsCate.CalendarWindow:
                        break;
                    case PartsCate.CalendarHand:
                        break;
                    case PartsCate.BatteryWindow:
                        break;
                    case PartsCate.BatteryHand:
                        break;
                    case PartsCate.WorldTimeHands:
                        break;
                    // Any other category, including Outer used by mParts_Body_Bg, also keeps the
                    // base values. mParts_Body_Bg then sets its own size in its initializer.
                    default:
                        break;
                }
            }
        }
    }
}
