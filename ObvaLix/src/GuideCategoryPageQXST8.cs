//
//  GuideCategoryPageQXST8.cs
//

using System.Collections.Generic;

using Xamarin.Forms;
using BraroVex;
using DORDARIO_Lib;

namespace ObvaLix
{
    /// <summary>
    /// ガイドカテゴリ選択画面(GW-B5600)
    /// </summary>
    internal sealed class GuideCategoryPageQXST8 : GuideCategoryPage
    {

        #region enum

        /// <summary>
        /// ラベルタグ格納用初期化列挙子
        /// </summary>
        enum LabelId
        {
            // 国際時刻
            WorldTime_BlnConnect = 0,           ///< 国際時刻：Botton NoImage
            /// <summary>
            /// Every LabelId below is used only as a key into mDetailLabels. Only the first member
            /// has an explicit value and the rest count up from it in declaration order. The
            /// numbers themselves are never read, so reordering or inserting members changes
            /// nothing on screen, as long as each key stays unique.
            /// </summary>
            WorldTime_BlnMode,                  ///< 国際時刻：Botton NoImage
            WorldTime_BlnPhoneFinder,           ///< 国際時刻：Botton NoImage
            WorldTime_BlnBatteryState,          ///< 国際時刻：Botton NoImage
            WorldTime_BlnSwapHTWT,              ///< 国際時刻：Botton NoImage
            WorldTime_BlnLightOn,               ///< 国際時刻：Botton NoImage
            WorldTime_LblMinuteSynchronization, ///< 国際時刻：Label
            WorldTime_LblWeek,                  ///< 国際時刻：Label
            WorldTime_LblWorldTime,             ///< 国際時刻：Label

            /// <summary>
            /// Each TapArea key pairs with the balloon key of the same stem. The layout method
            /// reads both keys in turn and gives the tap area the exact point and measured width
            /// and height it computed for that balloon, so renaming one of the pair means renaming
            /// the other.
            /// </summary>
            WorldTime_BlnTimeReception,         ///< 国際時刻：Botton NoImage
            WorldTime_BlnConnectTapArea,        ///< 国際時刻：Botton NoImage スワイプ用タップ領域
            WorldTime_BlnBatteryStateTapArea,   ///< 国際時刻：Botton NoImage スワイプ用タップ領域
            WorldTime_BlnTimeReceptionTapArea,  ///< 国際時刻：Botton NoImage スワイプ用タップ領域

            // ストップウォッチ
            StopWatch_BlnConnect,               ///< ストップウォッチ：Botton NoImage
            /// <summary>
            /// The stopwatch group has eleven keys. SetGuideLabels_StopWatch adds all of them and
            /// LayoutGuideLabels_StopWatch reads each once. Unlike the thirteen world time keys, it
            /// has no swap, light, battery or phone finder entries.
            /// </summary>
            StopWatch_BlnMode,                  ///< ストップウォッチ：Botton NoImage
            StopWatch_BlnTimeReception,         ///< ストップウォッチ：Botton NoImage
            StopWatch_LblHandSec,               ///< ストップウォッチ：Label
            StopWatch_LblHandHourMin,           ///< ストップウォッチ：Label
            StopWatch_LblMode,                  ///< ストップウォッチ：Label
            StopWatch_LblStartStop,             ///< ストップウォッチ：Label
            StopWatch_LblReset,                 ///< ストップウォッチ：Label
            StopWatch_LblMinuteSynchronization, ///< ストップウォッチ：Label
            StopWatch_BlnConnectTapArea,        ///< ストップウォッチ：Botton NoImage スワイプ用タップ領域
            StopWatch_BlnTimeReceptionTapArea,  ///< ストップウォッチ：Botton NoImage スワイプ用タップ領域
            
            // タイマー
            Timer_BlnConnect,
            /// <summary>
            /// The timer group matches the stopwatch group key for key, eleven in all, but declares
            /// LblHandHourMin before LblHandSec. Lookups go by key, so that order does not matter.
            /// </summary>
            Timer_BlnMode,
            Timer_BlnTimeReception,
            Timer_LblHandHourMin,
            Timer_LblHandSec,
            Timer_LblMode,
            Timer_LblStartStop,
            Timer_LblReset,
            Timer_LblMinuteSynchronization,
            Timer_BlnConnectTapArea,
            Timer_BlnTimeReceptionTapArea,

            // アラーム
            Alarm_BlnConnect,
            /// <summary>
            /// The alarm group has ten keys. In place of start/stop and reset labels it has
            /// LblSwapOnOff and two minute-synchronization entries, and each key is added exactly
            /// once by SetGuideLabels_Alarm.
            /// </summary>
            Alarm_BlnMode,
            Alarm_BlnTimeReception,
            Alarm_LblHandHourMin,
            Alarm_LblMode,
            Alarm_LblSwapOnOff,
            Alarm_LblMinuteSynchronization1,
            Alarm_LblMinuteSynchronization2,
            Alarm_BlnConnectTapArea,
            Alarm_BlnTimeReceptionTapArea,


        }


        #endregion  // end of enum

        #region class

        /// <summary>
        /// 表示する針の縦方向の位置のオブジェクト
        /// </summary>
        private class WatchTopYpos
        {
            /// <summary>
            /// 座標をプロパティとして持っておく内部変数
            /// </summary>
            private double mAbsoluteY;

            /// <summary>
            /// 表示する針の縦方向の位置
            /// </summary>
            public double y
            {
                // Only the constructor writes mAbsoluteY, so the value is fixed for the object's
                // lifetime. Every use in this class constructs the object, reads y once and drops
                // it, so no instance is kept or shared.
                get { return this.mAbsoluteY; }
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name='y'>
            /// 縦の位置
            /// </param>
            /// <param name='height'>
            /// 高さ
            /// </param>
            public WatchTopYpos(double y, double height)
            {
                // Turns a centre y into the top edge relative to the content area: half the height
                // is removed, then the navigation bar, a fixed 63 and, on iOS only, 20 more
                // (Device.OnPlatform takes the iOS, Android and Windows Phone values in that
                // order). For y 316 and height 442 on Android this gives 316 - 221 - 63 = 32 minus
                // the navigation bar height; on iOS it is 20 lower.
                this.mAbsoluteY = y - height / 2 -
                    DordarioViewConstants.NAVIGATION_BAR_HEIGHT - 63f - Device.OnPlatform<float>(20f, 0f, 0f);
            }

        }

        #endregion  // end of class

        #region constants

        /// <summary>
        /// ラベルタグの初期化配列
        /// </summary>
        private static readonly List<CateId> mCategories = new List<CateId>(){
            CateId.WorldTime,
            CateId.StopWatch,
            CateId.Timer,
            CateId.Alarm
        };

        /// <summary>
        /// ラベルタグの初期化配列
        /// </summary>
        private static readonly WatchView.WatchMode[] mWatchModes = new WatchView.WatchMode[]{
            WatchView.WatchMode.GuideCate_WorldTime,
            WatchView.WatchMode.GuideCate_StopWatch,
            WatchView.WatchMode.GuideCate_Timer,
            WatchView.WatchMode.GuideCate_Alarm
        };

        #endregion  // end of constants

        #region readonly and fields

        /// <summary>
        /// Holds each callout and tap area by LabelId between SetLabels and LayoutLabels only;
        /// every key is added once, so Dictionary.Add throws if a set method runs twice without the
        /// dictionary being recreated.
        /// </summary>
        private Dictionary<LabelId, View> mDetailLabels;

        #endregion  // end of readonly and fields

        #region constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name='show_type'>
        /// 前画面が判定できる種別情報
        /// </param>
        public GuideCategoryPageQXST8(ShowType show_type) : base(show_type)
        {

        }

        #endregion  // end of constructor

        #region protected methods

        /// <summary>
        /// カテゴリの定義
        /// </summary>
        protected override List<CateId> Categories()
        {
            // The order here has to match mWatchModes and CategoryBarColumn times CategoryBarRow
            // (2 x 2 = 4 cells); index 0 is the category shown first by SwitchCategorySelector(0).
            return mCategories;
        }

        /// <summary>
        /// 針の定義
        /// </summary>
        protected override WatchView.WatchMode[] WatchModes()
        {
            // Parallel to mCategories by index: entry i is the watch mode drawn while category i
            // is selected, so adding or moving a category means changing both lists together.
            return mWatchModes;
        }

        /// <summary>
        /// 詳細ビューの高さを取得する
        /// </summary>
        protected override double DetailViewHeight()
        {
            // Matches the 480 height given to the watch view bounds and to WatchTopYpos for it.
            return 480f;
        }

        /// <summary>
        /// カテゴリー部分の高さを取得する
        /// </summary>
        protected override double CategoryBarHeight()
        {
            // The same 61.5 is subtracted when the callout reference height h is computed in each
            // layout method; keep them equal.
            return 61.5f;
        }

        /// <summary>
        /// カテゴリー部分のカラム数を取得する
        /// </summary>
        protected override int CategoryBarColumn()
        {
            // Two columns by two rows gives the four cells needed for the four categories.
            return 2;
        }

        /// <summary>
        /// カテゴリー部分の行数を取得する
        /// </summary>
        protected override int CategoryBarRow()
        {
            // Together with the column count this must hold at least as many cells as mCategories
            // has entries.
            return 2;
        }

        /// <summary>
        /// カテゴリー部分に配置する文字の大きさ
        /// </summary>
        protected override double CategoryFontSize()
        {
            // Font size for the category buttons in the 61.5 high bar.
            return 11;
        }

        /// <summary>
        /// VIEW初期化
        /// </summary>
        protected override void InitializeView()
        {
            // カテゴリ共通情報初期化 //
            Dictionary<CateId, GuideContent> guideContent = new Dictionary<CateId, GuideContent>
            {
                // 国際時計
                {
                    CateId.WorldTime, new GuideContent()
                    {
                        CategoryName = Resx.AppResources.guide_world_time,
                        ImageSourceName = "qx_st8_guide_line_cate_wt",
                        ImagePosX = 0.5,
                        ImagePosY = new WatchTopYpos(316, 442).y,
                        ImageWidth = 290,
                        ImageHeight = 442,
                        LayoutFlags = AbsoluteLayoutFlags.XProportional
                    }
                },
                // ストップウォッチ
                {
                    CateId.StopWatch, new GuideContent()
                    {
                        CategoryName = Resx.AppResources.guide_stopwatch,
                        ImageSourceName = "qx_st8_guide_line_cate_sw",
                        ImagePosX = 0.5,
                        ImagePosY = new WatchTopYpos(316, 420).y,
                        ImageWidth = 290,
                        ImageHeight = 420,
                        LayoutFlags = AbsoluteLayoutFlags.XProportional
                    }
                },
                // タイマー
                {
                    CateId.Timer, new GuideContent()
                    {
                        CategoryName = Resx.AppResources.guide_timer,
                        ImageSourceName = "qx_st8_guide_line_cate_tr",
                        ImagePosX = 0.5,
                        ImagePosY = new WatchTopYpos(316, 420).y,
                        ImageWidth = 290,
                        ImageHeight = 420,
                        LayoutFlags = AbsoluteLayoutFlags.XProportional
                    }
                },
                // アラーム
                {
                    CateId.Alarm, new GuideContent()
                    {
                        CategoryName = Resx.AppResources.guide_alarm,
                        ImageSourceName = "qx_st8_guide_line_cate_al",
                        ImagePosX = 0.5,
                        ImagePosY = new WatchTopYpos(316, 420).y,
                        ImageWidth = 290,
                        ImageHeight = 420,
                        LayoutFlags = AbsoluteLayoutFlags.XProportional
                    }
                }
            };
            // The base class reads mGuideContent, so it must be assigned before the category
            // images are built; the keys must cover every entry in mCategories.
            mGuideContent = guideContent;

            // 時計表示情報初期化 //
            WatchView watch = WatchView.Create(
                WatchConstants.WatchModel.QXST8, 
                WatchView.WatchMode.GuideCategory);
            // The watch view is 480 high and centred on 316, so its top is 316 - 240 - 63 = 13
            // minus the navigation bar height on Android, and 20 lower again on iOS; x is
            // proportional, so 0.5 centres it horizontally.
            AbsoluteLayout.SetLayoutBounds(watch, 
                new Rectangle(
                    0.5, 
                    new WatchTopYpos(316, 480).y, 
                    292f, 480f));
            // Only X is proportional; y, width and height stay absolute points, which the callout
            // offsets below rely on.
            AbsoluteLayout.SetLayoutFlags(watch, AbsoluteLayoutFlags.XProportional);

            // Assigned for the base class to place; the bounds set above are the only layout the
            // watch view receives here.
            mWatchView = watch;


            // 詳細内容情報初期化 //
            this.mDetailLabels = new Dictionary<LabelId, View>();

        }

        /// <summary>
        /// Label設定
        /// </summary>
        protected override void SetLabels()
        {

            // The four calls fill mDetailLabels, which the layout methods then read; each adds its
            // views to its own category layout, so the order between categories does not matter
            // but all must finish before LayoutLabels.
            SetGuideLabels_WorldTime();
            // Each of these calls needs mDetailLabels, created at the end of InitializeView. It
            // also needs mDetailLayouts to hold an entry for its own category, because every view
            // it builds is added to mDetailLayouts for that CateId before its key is stored.
            SetGuideLabels_StopWatch();
            SetGuideLabels_Timer();
            SetGuideLabels_Alarm();

        }

        /// <summary>
        /// Labelレイアウト
        /// </summary>
        protected override void LayoutLabels()
        {
            // 全カテゴリのGuide文言をレイアウトする //
            LayoutGuideLabels_WorldTime();
            // Every category is positioned now, not when it is selected, so switching categories
            // later only changes which layout is visible.
            LayoutGuideLabels_StopWatch();
            // Each layout method looks up only the keys its matching set method added. It casts
            // balloons to GuideBalloonView and labels to DordarioLabel, so a view stored under the
            // wrong kind of key would fail at the cast when the layout runs.
            LayoutGuideLabels_Timer();
            LayoutGuideLabels_Alarm();

            // 初期表示はカテゴリ1に合わせる //
            SwitchCategorySelector(0);

            // After every category is laid out the dictionary is released, so SetLabels must run
            // before LayoutLabels and neither may use mDetailLabels again afterwards; any later
            // lookup would hit a null reference.
            this.mDetailLabels = null;

        }

        #endregion  // end of protected methods

        #region private methods

        /// <summary>
        /// 国際時刻GuideLabelを設定する
        /// </summary>
        void SetGuideLabels_WorldTime()
        {
            //
            //  国際時刻
            //

            GuideBalloonView guide_wt_view1 = new GuideBalloonView(GuideBalloonView.WinType.H_TitleAndLinkNone)
            {
                Title = Resx.AppResources.guide_hold_3s,
                TitleAutomationId = "ATLabel_WorldTimeView1Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = GarrezoAppPage.ReplaceLineCode(Resx.AppResources.guide_home_time_world_time_swapping_vertical),
                DetailAutomationId = "ATLabel_WorldTimeView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            // Children are added in this order, so later entries are drawn over earlier ones where
            // they overlap; the transparent tap areas are added after their balloons so they
            // receive the touch.
            this.mDetailLayouts[CateId.WorldTime].Children.Add(guide_wt_view1);

            // World time mode balloon. It is TitleAndLinkNone, so no tap area is built for it.
            // LayoutGuideLabels_WorldTime anchors it with the top-left helper at 140, 166, the
            // same offsets the swap balloon uses with the top-right helper.
            GuideBalloonView guide_wt_view2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = Resx.AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_WorldTimeView2Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_mode,
                DetailAutomationId = "ATLabel_WorldTimeView2Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            // The mode balloon is added to the world time layout only. Each category builds its
            // own mode balloon from the same guide_mode text, so this child is never shared with
            // another category's layout.
            this.mDetailLayouts[CateId.WorldTime].Children.Add(guide_wt_view2);

            // TitleAndLinkNext balloons are the ones given a tap area; TitleAndLinkNone balloons
            // only describe a button and open nothing.
            GuideBalloonView guide_wt_view3 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNext)
            {
                Title = Resx.AppResources.guide_hold_2s,
                TitleAutomationId = "ATLabel_WorldTimeView3Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_connection,
                DetailAutomationId = "ATLabel_WorldTimeView3Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            this.mDetailLayouts[CateId.WorldTime].Children.Add(guide_wt_view3);

            // Invisible control placed exactly over the connection balloon by the layout method,
            // giving the balloon a tap target that opens the connection guide.
            DordarioCompoundControl i_quickGuide_BlnConnect = new DordarioCompoundControl()
            {
                AutomationId = "ATControl_Detail1"
            };
            // The target page is created only when the tap happens, not while the guide is built.
            i_quickGuide_BlnConnect.Clicked += (sender, e) => OnTapAction(
                (DordarioCompoundControl)sender, new GuideBLEConnectionPageQXST8());
            this.mDetailLayouts[CateId.WorldTime].Children.Add(i_quickGuide_BlnConnect);

            // Phone finder balloon. Its title and detail are End-aligned because it is anchored
            // with the bottom-right helper. Its vertical offset there is computed from the battery
            // balloon's measured height, so the battery balloon must be measured first.
            GuideBalloonView guide_wt_view7 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = Resx.AppResources.guide_hold_1_5s,
                TitleAutomationId = "ATLabel_WorldTimeView7Title",
                TitleHorizontalOptions = LayoutOptions.End,
                Detail = Resx.AppResources.guide_phone_finder,
                DetailAutomationId = "ATLabel_WorldTimeView7Detail",
                DetailHorizontalOptions = LayoutOptions.End
            };
            this.mDetailLayouts[CateId.WorldTime].Children.Add(guide_wt_view7);

            // Battery balloon. This is the third TitleAndLinkNext balloon in the world time
            // category and, like the connection and time reception balloons, it gets its own tap
            // area. Its End alignment matches its bottom-right anchor.
            GuideBalloonView guide_wt_view4 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNext)
            {
                Title = Resx.AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_WorldTimeView4Title",
                TitleHorizontalOptions = LayoutOptions.End,
                Detail = Resx.AppResources.guide_display_battery_level_a,
                DetailAutomationId = "ATLabel_WorldTimeView4Detail",
                DetailHorizontalOptions = LayoutOptions.End
            };
            this.mDetailLayouts[CateId.WorldTime].Children.Add(guide_wt_view4);

            // Tap area later given the same bounds as the battery balloon; opens the battery state
            // guide.
            DordarioCompoundControl i_quickGuide_BlnBatteryState = new DordarioCompoundControl()
            {
                AutomationId = "ATControl_Detail2"
            };
            // The handler casts sender back to DordarioCompoundControl, which holds because it is
            // attached only to that control. Each tap builds a new GuideBatteryStateQXST8 and
            // passes it, together with the control, to OnTapAction.
            i_quickGuide_BlnBatteryState.Clicked += (sender, e) => OnTapAction(
                (DordarioCompoundControl)sender, new GuideBatteryStateQXST8());
            this.mDetailLayouts[CateId.WorldTime].Children.Add(i_quickGuide_BlnBatteryState);

            // Time reception balloon, stored as WorldTime_BlnTimeReception. The layout method
            // anchors it with the bottom-left helper and offsets it from the connection balloon by
            // that balloon's measured height plus 2.
            GuideBalloonView guide_wt_view5 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNext)
            {
                Title = Resx.AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_WorldTimeView5Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_time_adjustment,
                DetailAutomationId = "ATLabel_WorldTimeView5Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            this.mDetailLayouts[CateId.WorldTime].Children.Add(guide_wt_view5);

            // Tap area later given the same bounds as the time reception balloon; opens the time
            // reception guide.
            DordarioCompoundControl i_quickGuide_BlnTimeReception = new DordarioCompoundControl()
            {
                AutomationId = "ATControl_Detail3"
            };
            // Follows the same pattern as the connection tap area, but the page built on each tap
            // is a new GuideTimeReceptionPageQXST8.
            i_quickGuide_BlnTimeReception.Clicked += (sender, e) => OnTapAction(
                (DordarioCompoundControl)sender, new GuideTimeReceptionPageQXST8());
            this.mDetailLayouts[CateId.WorldTime].Children.Add(i_quickGuide_BlnTimeReception);

            // Light balloon. It shares the H_TitleAndLinkNone window type with the swap balloon,
            // and in the layout its vertical offset is derived from that balloon's measured height
            // plus a 5 point gap.
            GuideBalloonView guide_wt_view6 = new GuideBalloonView(GuideBalloonView.WinType.H_TitleAndLinkNone)
            {
                Title = Resx.AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_WorldTimeView6Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_illumination,
                DetailAutomationId = "ATLabel_WorldTimeView6Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            this.mDetailLayouts[CateId.WorldTime].Children.Add(guide_wt_view6);

            // Day label. Its text is End-aligned and it is anchored with the top-right helper at
            // -23, 117. Every End-aligned label in this file is placed with a right-hand corner
            // helper, so its text lines up against the anchored edge.
            DordarioLabel i_quickGuide_LblWeek = new DordarioLabel
            {
                Text = Resx.AppResources.guide_day,
                AutomationId = "ATLabel_WorldTimeLabel2",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End
            };
            this.mDetailLayouts[CateId.WorldTime].Children.Add(i_quickGuide_LblWeek);

            // This text is the same resource InitializeView uses as the world time CategoryName.
            // Here it goes through ReplaceLineCode first, while CategoryName receives it
            // unchanged.
            DordarioLabel i_quickGuide_LblWorldTime = new DordarioLabel
            {
                Text = GarrezoAppPage.ReplaceLineCode(Resx.AppResources.guide_world_time),
                AutomationId = "ATLabel_WorldTimeLabel3",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start
            };
            this.mDetailLayouts[CateId.WorldTime].Children.Add(i_quickGuide_LblWorldTime);

            // Minute synchronization label. Its text also passes through ReplaceLineCode, and the
            // layout method anchors it with the top-left helper at 140, 33.
            DordarioLabel i_quickGuide_LblMinuteSynchronization = new DordarioLabel
            {
                Text = GarrezoAppPage.ReplaceLineCode(Resx.AppResources.world_time_synchronization),
                AutomationId = "ATLabel_WorldTimeLabel4",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start
            };
            this.mDetailLayouts[CateId.WorldTime].Children.Add(i_quickGuide_LblMinuteSynchronization);


            // The LabelId key decides where each view is placed, not the variable number: view1 is
            // the HT/WT swap balloon, view5 the time reception balloon and view6 the light
            // balloon.
            this.mDetailLabels.Add(LabelId.WorldTime_BlnSwapHTWT, guide_wt_view1);
            this.mDetailLabels.Add(LabelId.WorldTime_BlnMode, guide_wt_view2);
            this.mDetailLabels.Add(LabelId.WorldTime_BlnConnect, guide_wt_view3);
            // Tap areas are stored under their own keys and read back as plain View. The layout
            // method therefore needs no cast for them and only sets their flags and bounds.
            this.mDetailLabels.Add(LabelId.WorldTime_BlnConnectTapArea, i_quickGuide_BlnConnect);
            this.mDetailLabels.Add(LabelId.WorldTime_BlnBatteryState, guide_wt_view4);
            this.mDetailLabels.Add(LabelId.WorldTime_BlnBatteryStateTapArea, i_quickGuide_BlnBatteryState);
            this.mDetailLabels.Add(LabelId.WorldTime_BlnTimeReception, guide_wt_view5);
            this.mDetailLabels.Add(LabelId.WorldTime_BlnTimeReceptionTapArea, i_quickGuide_BlnTimeReception);
            this.mDetailLabels.Add(LabelId.WorldTime_BlnLightOn, guide_wt_view6);
            // The phone finder balloon is the local guide_wt_view7 here but is read back as view_6
            // in the layout. Only the key WorldTime_BlnPhoneFinder links the two, so follow the
            // key, not the number.
            this.mDetailLabels.Add(LabelId.WorldTime_BlnPhoneFinder, guide_wt_view7);
            this.mDetailLabels.Add(LabelId.WorldTime_LblWeek, i_quickGuide_LblWeek);
            this.mDetailLabels.Add(LabelId.WorldTime_LblWorldTime, i_quickGuide_LblWorldTime);
            this.mDetailLabels.Add(LabelId.WorldTime_LblMinuteSynchronization, i_quickGuide_LblMinuteSynchronization);
        }

        /// <summary>
        /// ストップウォッチGuideLabelを設定する
        /// </summary>
        void SetGuideLabels_StopWatch()
        {
            //
            //  ストップウォッチ
            //

            GuideBalloonView guide_sw_view1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = Resx.AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_StopWatchView1Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_mode,
                DetailAutomationId = "ATLabel_StopWatchView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            // Stopwatch mode balloon, TitleAndLinkNone with no tap area. This category has no
            // swap, light, battery or phone finder balloons, so only three balloons are built
            // here, against seven for world time.
            this.mDetailLayouts[CateId.StopWatch].Children.Add(guide_sw_view1);

            // Connection balloon with the same texts and window type as the world time one. Its
            // tap area opens the same connection page type, so the stopwatch guide links to the
            // same connection guide.
            GuideBalloonView guide_sw_view2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNext)
            {
                Title = Resx.AppResources.guide_hold_2s,
                TitleAutomationId = "ATLabel_StopWatchView2Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_connection,
                DetailAutomationId = "ATLabel_StopWatchView2Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            this.mDetailLayouts[CateId.StopWatch].Children.Add(guide_sw_view2);

            // The automation IDs on tap areas are numbered across the whole page rather than per
            // category, so the same ID can appear in two categories.
            DordarioCompoundControl i_quickGuide_BlnConnect = new DordarioCompoundControl()
            {
                AutomationId = "ATControl_Detail3"
            };
            // Each tap constructs a new GuideBLEConnectionPageQXST8, the same page type the world
            // time connection tap area opens.
            i_quickGuide_BlnConnect.Clicked += (sender, e) => OnTapAction(
                (DordarioCompoundControl)sender, new GuideBLEConnectionPageQXST8());
            this.mDetailLayouts[CateId.StopWatch].Children.Add(i_quickGuide_BlnConnect);

            // Time reception balloon. The layout offsets it from the connection balloon at the
            // bottom left by the connection balloon's height plus 2, the same rule as in world
            // time.
            GuideBalloonView guide_sw_view3 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNext)
            {
                Title = Resx.AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_StopWatchView3Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_time_adjustment,
                DetailAutomationId = "ATLabel_StopWatchView3Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            this.mDetailLayouts[CateId.StopWatch].Children.Add(guide_sw_view3);

            // Nothing here gives this tap area a size. Its bounds come only from the time
            // reception balloon measured in LayoutGuideLabels_StopWatch, so it has no useful size
            // until that method has run.
            DordarioCompoundControl i_quickGuide_BlnTimeReception = new DordarioCompoundControl()
            {
                AutomationId = "ATControl_Detail4"
            };
            i_quickGuide_BlnTimeReception.Clicked += (sender, e) => OnTapAction(
                (DordarioCompoundControl)sender, new GuideTimeReceptionPageQXST8());
            this.mDetailLayouts[CateId.StopWatch].Children.Add(i_quickGuide_BlnTimeReception);

            // Seconds-hand label. It is End-aligned and anchored with the top-right helper at 140,
            // 33, mirroring the minute synchronization label, which the top-left helper anchors at
            // the same 140, 33.
            DordarioLabel i_quickGuide_LblHandSec = new DordarioLabel
            {
                Text = Resx.AppResources.guide_stopwatch_seconds,
                AutomationId = "ATLabel_StopWatchLabel1",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End
            };
            this.mDetailLayouts[CateId.StopWatch].Children.Add(i_quickGuide_LblHandSec);

            // Hours-and-minutes label. Its text passes through ReplaceLineCode and it is placed
            // with the bottom-left helper at -16, 119.
            DordarioLabel i_quickGuide_LblHandHourMin = new DordarioLabel
            {
                Text = GarrezoAppPage.ReplaceLineCode(Resx.AppResources.guide_stopwatch_hours_minutes),
                AutomationId = "ATLabel_StopWatchLabel2",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start
            };
            this.mDetailLayouts[CateId.StopWatch].Children.Add(i_quickGuide_LblHandHourMin);

            // Mode label, separate from the mode balloon. The top-left helper places it at 58,
            // 114, while the mode balloon uses 140, 166 with the same helper.
            DordarioLabel i_quickGuide_LblMode = new DordarioLabel
            {
                Text = GarrezoAppPage.ReplaceLineCode(Resx.AppResources.guide_stopwatch_mode),
                AutomationId = "ATLabel_StopWatchLabel3",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start
            };
            this.mDetailLayouts[CateId.StopWatch].Children.Add(i_quickGuide_LblMode);

            // Start/stop label. It is anchored top right at 140, 166, the same offsets the mode
            // balloon uses top left, so the two sit in mirrored positions.
            DordarioLabel i_quickGuide_LblStartStop = new DordarioLabel
            {
                Text = Resx.AppResources.guide_start_stop,
                AutomationId = "ATLabel_StopWatchLabel4",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start
            };
            this.mDetailLayouts[CateId.StopWatch].Children.Add(i_quickGuide_LblStartStop);

            // Split/reset label. Its width is padded by one point before measuring, and it is
            // anchored bottom right at 140, 190, the corner the world time battery balloon
            // occupies.
            DordarioLabel i_quickGuide_LblReset = new DordarioLabel
            {
                Text = Resx.AppResources.guide_split_reset,
                AutomationId = "ATLabel_StopWatchLabel5",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start
            };
            this.mDetailLayouts[CateId.StopWatch].Children.Add(i_quickGuide_LblReset);

            // Minute synchronization label with its own stopwatch resource. Unlike the world time
            // one, its text is used as is, without ReplaceLineCode.
            DordarioLabel i_quickGuide_LblMinuteSynchronization = new DordarioLabel
            {
                Text = Resx.AppResources.stopwatch_synchronization,
                AutomationId = "ATLabel_StopWatchLabel6",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start
            };
            this.mDetailLayouts[CateId.StopWatch].Children.Add(i_quickGuide_LblMinuteSynchronization);


            // Keys must be unique in the shared dictionary, which is why each category uses its
            // own LabelId prefix.
            this.mDetailLabels.Add(LabelId.StopWatch_BlnMode, guide_sw_view1);
            this.mDetailLabels.Add(LabelId.StopWatch_BlnConnect, guide_sw_view2);
            this.mDetailLabels.Add(LabelId.StopWatch_BlnConnectTapArea, i_quickGuide_BlnConnect);
            this.mDetailLabels.Add(LabelId.StopWatch_BlnTimeReception, guide_sw_view3);
            this.mDetailLabels.Add(LabelId.StopWatch_BlnTimeReceptionTapArea, i_quickGuide_BlnTimeReception);
            // Label keys are read back with a DordarioLabel cast. Storing a balloon under an Lbl
            // key, or a label under a Bln key, would throw an invalid cast exception when the
            // layout runs.
            this.mDetailLabels.Add(LabelId.StopWatch_LblHandSec, i_quickGuide_LblHandSec);
            this.mDetailLabels.Add(LabelId.StopWatch_LblHandHourMin, i_quickGuide_LblHandHourMin);
            this.mDetailLabels.Add(LabelId.StopWatch_LblMode, i_quickGuide_LblMode);
            this.mDetailLabels.Add(LabelId.StopWatch_LblStartStop, i_quickGuide_LblStartStop);
            this.mDetailLabels.Add(LabelId.StopWatch_LblReset, i_quickGuide_LblReset);
            this.mDetailLabels.Add(LabelId.StopWatch_LblMinuteSynchronization, i_quickGuide_LblMinuteSynchronization);
        }

        /// <summary>
        /// タイマーGuideLabelを設定する
        /// </summary>
        void SetGuideLabels_Timer()
        {
            //
            //  タイマー
            //

            GuideBalloonView guide_timr_view1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = Resx.AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_TimerView1Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_mode,
                DetailAutomationId = "ATLabel_TimerView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            // Timer mode balloon with the same texts and window type as the stopwatch one. The
            // timer guide differs from the stopwatch guide mainly in its label texts and in one
            // offset of the seconds label.
            this.mDetailLayouts[CateId.Timer].Children.Add(guide_timr_view1);

            // Timer connection balloon. Its tap area is built next and opens the same connection
            // page type as in the other categories.
            GuideBalloonView guide_timr_view2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNext)
            {
                Title = Resx.AppResources.guide_hold_2s,
                TitleAutomationId = "ATLabel_TimerView2Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_connection,
                DetailAutomationId = "ATLabel_TimerView2Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            this.mDetailLayouts[CateId.Timer].Children.Add(guide_timr_view2);

            DordarioCompoundControl i_quickGuide_BlnConnect = new DordarioCompoundControl()
            {
                AutomationId = "ATControl_Detail4"
            };
            // Each tap builds a new connection page and hands it to OnTapAction with the tapped
            // control, as in the other three connection tap areas.
            i_quickGuide_BlnConnect.Clicked += (sender, e) => OnTapAction(
                (DordarioCompoundControl)sender, new GuideBLEConnectionPageQXST8());
            this.mDetailLayouts[CateId.Timer].Children.Add(i_quickGuide_BlnConnect);

            // Timer time reception balloon. The layout places it with the bottom-left helper,
            // offset by the connection balloon's height plus 2.
            GuideBalloonView guide_timr_view3 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNext)
            {
                Title = Resx.AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_TimerView3Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_time_adjustment,
                DetailAutomationId = "ATLabel_TimerView3Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            this.mDetailLayouts[CateId.Timer].Children.Add(guide_timr_view3);

            DordarioCompoundControl i_quickGuide_BlnTimeReception = new DordarioCompoundControl()
            {
                AutomationId = "ATControl_Detail5"
            };
            i_quickGuide_BlnTimeReception.Clicked += (sender, e) => OnTapAction(
                (DordarioCompoundControl)sender, new GuideTimeReceptionPageQXST8());
            this.mDetailLayouts[CateId.Timer].Children.Add(i_quickGuide_BlnTimeReception);

            // Hours-and-minutes label with the timer resource. Like the stopwatch one, it goes
            // through ReplaceLineCode and is anchored bottom left at -16, 119.
            DordarioLabel i_quickGuide_LblHandHourMin = new DordarioLabel
            {
                Text = GarrezoAppPage.ReplaceLineCode(Resx.AppResources.guide_timer_hours_minutes),
                AutomationId = "ATLabel_TimerLabel1",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start
            };
            this.mDetailLayouts[CateId.Timer].Children.Add(i_quickGuide_LblHandHourMin);

            // Timer seconds label. It is End-aligned and run through ReplaceLineCode, which the
            // stopwatch seconds text is not, and it is anchored top right at 137, 33 rather than
            // 140, 33.
            DordarioLabel i_quickGuide_LblHandSec = new DordarioLabel
            {
                Text = GarrezoAppPage.ReplaceLineCode(Resx.AppResources.guide_timer_seconds),
                AutomationId = "ATLabel_TimerLabel2",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End
            };
            this.mDetailLayouts[CateId.Timer].Children.Add(i_quickGuide_LblHandSec);

            // Timer mode label. Its text is used without ReplaceLineCode, unlike the stopwatch
            // mode label, and it is placed top left at 58, 114.
            DordarioLabel i_quickGuide_LblMode = new DordarioLabel
            {
                Text = Resx.AppResources.guide_timer_mode,
                AutomationId = "ATLabel_TimerLabel3",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start
            };
            this.mDetailLayouts[CateId.Timer].Children.Add(i_quickGuide_LblMode);

            // The start/stop label uses the same guide_start_stop resource as the stopwatch and
            // the same top-right 140, 166 anchor.
            DordarioLabel i_quickGuide_LblStartStop = new DordarioLabel
            {
                Text = Resx.AppResources.guide_start_stop,
                AutomationId = "ATLabel_TimerLabel4",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start
            };
            this.mDetailLayouts[CateId.Timer].Children.Add(i_quickGuide_LblStartStop);

            // The reset label uses guide_reset rather than the stopwatch's guide_split_reset. Like
            // the stopwatch reset label, it is padded by one point in the layout and anchored
            // bottom right at 140, 190.
            DordarioLabel i_quickGuide_LblReset = new DordarioLabel
            {
                Text = Resx.AppResources.guide_reset,
                AutomationId = "ATLabel_TimerLabel5",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start
            };
            this.mDetailLayouts[CateId.Timer].Children.Add(i_quickGuide_LblReset);

            // Minute synchronization label with its own timer resource, anchored top left at 140,
            // 33 like the other categories' minute synchronization labels.
            DordarioLabel i_quickGuide_LblMinuteSynchronization = new DordarioLabel
            {
                Text = Resx.AppResources.timer_synchronization,
                AutomationId = "ATLabel_TimerLabel6",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start
            };
            this.mDetailLayouts[CateId.Timer].Children.Add(i_quickGuide_LblMinuteSynchronization);


            // The timer keys are added in the same order as the stopwatch keys. The order of Add
            // calls has no effect, as long as each key appears exactly once.
            this.mDetailLabels.Add(LabelId.Timer_BlnMode, guide_timr_view1);
            this.mDetailLabels.Add(LabelId.Timer_BlnConnect, guide_timr_view2);
            this.mDetailLabels.Add(LabelId.Timer_BlnConnectTapArea, i_quickGuide_BlnConnect);
            this.mDetailLabels.Add(LabelId.Timer_BlnTimeReception, guide_timr_view3);
            this.mDetailLabels.Add(LabelId.Timer_BlnTimeReceptionTapArea, i_quickGuide_BlnTimeReception);
            this.mDetailLabels.Add(LabelId.Timer_LblHandHourMin, i_quickGuide_LblHandHourMin);
            this.mDetailLabels.Add(LabelId.Timer_LblHandSec, i_quickGuide_LblHandSec);
            this.mDetailLabels.Add(LabelId.Timer_LblMode, i_quickGuide_LblMode);
            this.mDetailLabels.Add(LabelId.Timer_LblStartStop, i_quickGuide_LblStartStop);
            this.mDetailLabels.Add(LabelId.Timer_LblReset, i_quickGuide_LblReset);
            this.mDetailLabels.Add(LabelId.Timer_LblMinuteSynchronization, i_quickGuide_LblMinuteSynchronization);
        }

        /// <summary>
        /// アラームGuideLabelを設定する
        /// </summary>
        void SetGuideLabels_Alarm()
        {
            //
            //  アラーム
            //

            GuideBalloonView guide_al_view1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = Resx.AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_AlarmView1Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_mode,
                DetailAutomationId = "ATLabel_AlarmView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            // Alarm mode balloon with the same texts and window type as in the stopwatch and timer
            // categories, anchored top left at 140, 166.
            this.mDetailLayouts[CateId.Alarm].Children.Add(guide_al_view1);

            // Alarm connection balloon. Like the others, it is TitleAndLinkNext and gets a tap
            // area that opens the connection page.
            GuideBalloonView guide_al_view2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNext)
            {
                Title = Resx.AppResources.guide_hold_2s,
                TitleAutomationId = "ATLabel_AlarmView2Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_connection,
                DetailAutomationId = "ATLabel_AlarmView2Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            this.mDetailLayouts[CateId.Alarm].Children.Add(guide_al_view2);

            DordarioCompoundControl i_quickGuide_BlnConnect = new DordarioCompoundControl()
            {
                AutomationId = "ATControl_Detail5"
            };
            // Each tap creates a new GuideBLEConnectionPageQXST8. The cast of sender holds because
            // the handler is attached only to this control.
            i_quickGuide_BlnConnect.Clicked += (sender, e) => OnTapAction(
                (DordarioCompoundControl)sender, new GuideBLEConnectionPageQXST8());
            this.mDetailLayouts[CateId.Alarm].Children.Add(i_quickGuide_BlnConnect);

            // Alarm time reception balloon. The layout offsets it from the connection balloon by
            // that balloon's height plus 2 at the bottom left.
            GuideBalloonView guide_al_view3 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNext)
            {
                Title = Resx.AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_AlarmView3Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_time_adjustment,
                DetailAutomationId = "ATLabel_AlarmView3Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            this.mDetailLayouts[CateId.Alarm].Children.Add(guide_al_view3);

            DordarioCompoundControl i_quickGuide_BlnTimeReception = new DordarioCompoundControl()
            {
                AutomationId = "ATControl_Detail6"
            };
            // Each tap creates a new GuideTimeReceptionPageQXST8 for OnTapAction, as in the other
            // categories.
            i_quickGuide_BlnTimeReception.Clicked += (sender, e) => OnTapAction(
                (DordarioCompoundControl)sender, new GuideTimeReceptionPageQXST8());
            this.mDetailLayouts[CateId.Alarm].Children.Add(i_quickGuide_BlnTimeReception);

            // Alarm time label, stored under Alarm_LblHandHourMin. It is anchored bottom left at
            // -16, 119, like the hour-minute labels of the stopwatch and timer categories.
            DordarioLabel i_quickGuide_LblHandHourMin = new DordarioLabel
            {
                Text = Resx.AppResources.guide_alarm_time,
                AutomationId = "ATLabel_AlarmLabel1",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start
            };
            this.mDetailLayouts[CateId.Alarm].Children.Add(i_quickGuide_LblHandHourMin);

            // On/off label. It is End-aligned and anchored bottom right at 140, 190, the corner
            // where the stopwatch and timer categories put their reset label.
            DordarioLabel i_quickGuide_LblSwapOnOff = new DordarioLabel
            {
                Text = Resx.AppResources.guide_alarm_on_off,
                AutomationId = "ATLabel_AlarmLabel2",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End
            };
            this.mDetailLayouts[CateId.Alarm].Children.Add(i_quickGuide_LblSwapOnOff);

            // Alarm mode label, placed top left at 58, 114 like the mode labels of the stopwatch
            // and timer categories.
            DordarioLabel i_quickGuide_LblMode = new DordarioLabel
            {
                Text = Resx.AppResources.guide_alarm_mode,
                AutomationId = "ATLabel_AlarmLabel3",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start
            };
            this.mDetailLayouts[CateId.Alarm].Children.Add(i_quickGuide_LblMode);

            // First minute-synchronization label with the alarm resource, anchored top left at
            // 140, 33.
            DordarioLabel i_quickGuide_LblMinuteSynchronization1 = new DordarioLabel
            {
                Text = Resx.AppResources.alarm_synchronization,
                AutomationId = "ATLabel_AlarmLabel4",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start
            };
            this.mDetailLayouts[CateId.Alarm].Children.Add(i_quickGuide_LblMinuteSynchronization1);

            // This label shares the guide_alarm_on_off text and End alignment with the on/off
            // label. The two differ only in key, automation ID and anchor corner.
            DordarioLabel i_quickGuide_LblMinuteSynchronization2 = new DordarioLabel
            {
                Text = Resx.AppResources.guide_alarm_on_off,
                AutomationId = "ATLabel_AlarmLabel5",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End
            };
            this.mDetailLayouts[CateId.Alarm].Children.Add(i_quickGuide_LblMinuteSynchronization2);


            // LblMinuteSynchronization2 holds the second on/off label; the layout method places it
            // at the top right of the watch.
            this.mDetailLabels.Add(LabelId.Alarm_BlnMode, guide_al_view1);
            this.mDetailLabels.Add(LabelId.Alarm_BlnConnect, guide_al_view2);
            this.mDetailLabels.Add(LabelId.Alarm_BlnConnectTapArea, i_quickGuide_BlnConnect);
            this.mDetailLabels.Add(LabelId.Alarm_BlnTimeReception, guide_al_view3);
            this.mDetailLabels.Add(LabelId.Alarm_BlnTimeReceptionTapArea, i_quickGuide_BlnTimeReception);
            // Of the alarm label keys, only LblSwapOnOff and LblMinuteSynchronization2 hold
            // End-aligned text, and both are placed with right-hand corner helpers.
            this.mDetailLabels.Add(LabelId.Alarm_LblHandHourMin, i_quickGuide_LblHandHourMin);
            this.mDetailLabels.Add(LabelId.Alarm_LblSwapOnOff, i_quickGuide_LblSwapOnOff);
            this.mDetailLabels.Add(LabelId.Alarm_LblMode, i_quickGuide_LblMode);
            this.mDetailLabels.Add(LabelId.Alarm_LblMinuteSynchronization1, i_quickGuide_LblMinuteSynchronization1);
            this.mDetailLabels.Add(LabelId.Alarm_LblMinuteSynchronization2, i_quickGuide_LblMinuteSynchronization2);
        }

        /// <summary>
        /// 国際時刻カテゴリ下のGuideLabelをレイアウトする
        /// </summary>
        void LayoutGuideLabels_WorldTime()
        {
            // Platform service used to measure the wrapped height of plain labels; it is fetched
            // once per method and shared by all labels here.
            IDependencyUtils depen_ = DependencyService.Get<IDependencyUtils>();

            // Vertical reference for every callout in this category: the same 316 centre used for
            // the watch images, less the navigation bar, the 61.5 category bar height returned by
            // CategoryBarHeight, and 20 more on iOS. The other three layout methods repeat this
            // formula, so a change to the bar height or the 316 centre must be made in all four
            // places and in InitializeView.
            double h = 316d - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - 61.5
                - Device.OnPlatform<float>(20f, 0f, 0f);

            //
            //  国際時刻
            //
            {
                // A single Point is reused for every view in turn. Each tap area is placed
                // directly after its balloon, before the next helper call overwrites workPoint;
                // moving a tap area further down would give it another view's position.
                Point workPoint;

                // 日時合わせ画像取得
                GuideBalloonView view_1 = (GuideBalloonView)
                    this.mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnSwapHTWT);
                // Balloon size is read before placement because the corner helpers need it to turn
                // the anchor point into a top-left position.
                double w1 = view_1.GetWidth();
                // h1 is used twice: for this balloon's own position and, below, to offset the
                // light balloon. Measuring the light balloon first would therefore not be enough
                // to place it.
                double h1 = view_1.GetHeight();

                // 日時合わせ配置
                workPoint = GuideCategoryPage.ToScreenPositonTopRight(h, 140d, 166d, w1, h1);

                // Flags None makes the bounds absolute points; the AutoSize width and height let
                // the balloon keep its own measured size.
                AbsoluteLayout.SetLayoutFlags(view_1, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_1, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));


                // ライト点灯 //
                GuideBalloonView view_2 = (GuideBalloonView)
                    this.mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnLightOn);
                // With h1 = 40, the light balloon gets the offset 166 - 40 - 5 = 121 from the same
                // top-right helper. Its position therefore depends on the swap balloon's measured
                // height and shifts if that text wraps onto more lines.
                double w2 = view_2.GetWidth();
                double h2 = view_2.GetHeight();

                // ライト点灯 //
                workPoint = GuideCategoryPage.ToScreenPositonTopRight(h, 140d, 166d - h1 - 5, w2, h2);

                AbsoluteLayout.SetLayoutFlags(view_2, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_2, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));


                // BLE接続 //
                GuideBalloonView view_3 = (GuideBalloonView)
                    this.mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnConnect);
                // h3 also sets the time reception offset below, so the connection balloon must be
                // measured before the time reception balloon is positioned.
                double w3 = view_3.GetWidth();
                double h3 = view_3.GetHeight();

                // BLE接続 //
                workPoint = GuideCategoryPage.ToScreenPositonBottomLeft(h, 140d, 190d, w3, h3);

                AbsoluteLayout.SetLayoutFlags(view_3, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_3, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));

                // BLE接続(スワイプ用タップ領域) //
                View view_3_tapArea = this.mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnConnectTapArea);
                AbsoluteLayout.SetLayoutFlags(view_3_tapArea, AbsoluteLayoutFlags.None);
                // The tap area reuses the balloon's corner point and its measured width and
                // height, so it covers the balloon exactly; it needs explicit size because an
                // empty control would auto-size to nothing.
                AbsoluteLayout.SetLayoutBounds(view_3_tapArea, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    w3,
                    h3));



                // 時刻受信 //
                GuideBalloonView view_4 = (GuideBalloonView)
                    this.mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnTimeReception);
                // With h3 = 38, the time reception balloon gets 190 - 38 - 2 = 150 from the same
                // bottom-left helper. The left-hand stack uses a 2 point gap, while the top-right
                // and bottom-right stacks use 5.
                double w4 = view_4.GetWidth();
                double h4 = view_4.GetHeight();

                // 時刻受信配置
                // 1つ上へ //
                workPoint = GuideCategoryPage.ToScreenPositonBottomLeft(h, 140d, 190d - h3 - 2f, w4, h4);

                AbsoluteLayout.SetLayoutFlags(view_4, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_4, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));

                // 電波受信(スワイプ用タップ領域) //
                View view_4_tapArea = this.mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnTimeReceptionTapArea);
                AbsoluteLayout.SetLayoutFlags(view_4_tapArea, AbsoluteLayoutFlags.None);
                // Same point and size as the time reception balloon so the whole balloon is
                // tappable.
                AbsoluteLayout.SetLayoutBounds(view_4_tapArea, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    w4,
                    h4));



                // 電池状態 //
                GuideBalloonView view_5 = (GuideBalloonView)
                    this.mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnBatteryState);
                // h5 feeds the phone finder offset below. Both right-hand bottom balloons pass
                // their width plus one to the helper, while their balloons keep auto size.
                double w5 = view_5.GetWidth();
                double h5 = view_5.GetHeight();

                // 電池状態配置
                workPoint = GuideCategoryPage.ToScreenPositonBottomRight(h, 140d, 190d, w5 + 1, h5);

                AbsoluteLayout.SetLayoutFlags(view_5, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_5, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));

                // バッテリ状態(スワイプ用タップ領域) //
                View view_5_tapArea = this.mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnBatteryStateTapArea);
                AbsoluteLayout.SetLayoutFlags(view_5_tapArea, AbsoluteLayoutFlags.None);
                // Uses the unpadded width w5, so the tap area is one point narrower than the value
                // used for positioning.
                AbsoluteLayout.SetLayoutBounds(view_5_tapArea, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    w5,
                    h5));


                // 携帯電話ファインダ //
                GuideBalloonView view_6 = (GuideBalloonView)
                    this.mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnPhoneFinder);
                // With h5 = 40, the phone finder offset is 190 - 40 - 5 = 145, and its width is
                // passed as w6 + 1. Unlike the battery balloon, it has no tap area to place.
                double w6 = view_6.GetWidth();
                double h6 = view_6.GetHeight();

                // 携帯電話ファインダ
                workPoint = GuideCategoryPage.ToScreenPositonBottomRight(h, 140d, 190d - h5 - 5f, w6 + 1, h6);

                AbsoluteLayout.SetLayoutFlags(view_6, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_6, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));



                // モード//
                GuideBalloonView view_7 = (GuideBalloonView)
                    this.mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnMode);
                // The four corner anchors use two offset pairs: 140, 166 for the top helpers (swap
                // top right, mode top left) and 140, 190 for the bottom helpers (connection bottom
                // left, battery bottom right), so the balloons mirror one another.
                double w7 = view_7.GetWidth();
                double h7 = view_7.GetHeight();

                // モード
                workPoint = GuideCategoryPage.ToScreenPositonTopLeft(h, 140d, 166d, w7, h7);

                AbsoluteLayout.SetLayoutFlags(view_7, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_7, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));










                //
                //  Label
                //


                // 曜日 //
                DordarioLabel view_8 = (DordarioLabel)
                    this.mDetailLabels.GetValueOrDefault(LabelId.WorldTime_LblWeek);
                // Plain labels are measured differently from balloons: the width comes from the
                // base class and the platform service returns the wrapped height for that width.
                double w8 = GetWidth(view_8);
                // depen_ comes from DependencyService.Get, which gives null when no implementation
                // is registered for the running platform. In that case this first GetHeight2 call
                // would fail before any label is placed.
                double h8 = depen_.GetHeight2(view_8, w8);

                // 曜日
                workPoint = GuideCategoryPage.ToScreenPositonTopRight(h, -23d, 117d, w8, h8);

                // The day label uses -23, 117, much smaller offsets than the balloons' 140 and
                // 190. The negative first value is passed to the helper unchanged.
                AbsoluteLayout.SetLayoutFlags(view_8, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_8, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));

                // 国際時刻 //
                DordarioLabel view_9 = (DordarioLabel)
                    this.mDetailLabels.GetValueOrDefault(LabelId.WorldTime_LblWorldTime);
                // One point added before measuring so the text is not wrapped earlier than the
                // width used for placement; the height is computed for that same padded width.
                double w9 = GetWidth(view_9) + 1;
                double h9 = depen_.GetHeight2(view_9, w9);

                // 国際時刻
                workPoint = GuideCategoryPage.ToScreenPositonBottomLeft(h, -16d, 104d, w9, h9);

                AbsoluteLayout.SetLayoutFlags(view_9, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_9, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));

                // 分合わせ //
                DordarioLabel view_10 = (DordarioLabel)
                    this.mDetailLabels.GetValueOrDefault(LabelId.WorldTime_LblMinuteSynchronization);
                // The minute synchronization label is placed at 140, 33 with the top-left helper.
                // The stopwatch and timer layouts reuse this anchor for their own minute
                // synchronization labels.
                double w10 = GetWidth(view_10);
                double h10 = depen_.GetHeight2(view_10, w10);

                // 分合わせ
                workPoint = GuideCategoryPage.ToScreenPositonTopLeft(h, 140d, 33d, w10, h10);

                AbsoluteLayout.SetLayoutFlags(view_10, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_10, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));

                // Each category has a background from the base class; it is shown only once its
                // callouts are placed. A category missing from mDetailBackground would give null
                // here.
                View view_background =
                    this.mDetailBackground.GetValueOrDefault(CateId.WorldTime);

                // Setting IsVisible here only reveals this category's background. It does not
                // select the category; LayoutLabels does that afterwards by calling
                // SwitchCategorySelector(0).
                view_background.IsVisible = true;

            }
        }

        /// <summary>
        /// ストップウォッチカテゴリ下のGuideLabelをレイアウトする
        /// </summary>
        void LayoutGuideLabels_StopWatch()
        {
            // The service is fetched again in each layout method rather than shared between them,
            // so each method works no matter which others have run.
            IDependencyUtils depen_ = DependencyService.Get<IDependencyUtils>();

            // This is the same formula as in LayoutGuideLabels_WorldTime. On Android h is 254.5
            // minus the navigation bar height, and on iOS it is 234.5 minus it.
            double h = 316d - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - 61.5
                - Device.OnPlatform<float>(20f, 0f, 0f);

            //
            //  ストップウォッチ
            //

            {
                // The view_ numbering starts at 2 here because this category has no swap balloon.
                // The numbers do not follow the LabelId order, so follow the keys.
                Point workPoint;

                // BLE接続 //
                GuideBalloonView view_2 = (GuideBalloonView)
                    this.mDetailLabels.GetValueOrDefault(LabelId.StopWatch_BlnConnect);
                // The connection balloon is measured before the time reception balloon because h2
                // sets that balloon's offset.
                double w2 = view_2.GetWidth();
                double h2 = view_2.GetHeight();

                // BLE接続 //
                workPoint = GuideCategoryPage.ToScreenPositonBottomLeft(h, 140d, 190d, w2, h2);

                AbsoluteLayout.SetLayoutFlags(view_2, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_2, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));

                // BLE接続(スワイプ用タップ領域) //
                View view_2_tapArea = this.mDetailLabels.GetValueOrDefault(LabelId.StopWatch_BlnConnectTapArea);
                AbsoluteLayout.SetLayoutFlags(view_2_tapArea, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_2_tapArea, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    w2,
                    h2));



                // 時刻受信 //
                GuideBalloonView view_3 = (GuideBalloonView)
                    this.mDetailLabels.GetValueOrDefault(LabelId.StopWatch_BlnTimeReception);
                // The time reception balloon follows the same 190 - h2 - 2 rule as world time. For
                // h2 = 38 the offset is 150.
                double w3 = view_3.GetWidth();
                double h3 = view_3.GetHeight();

                // 時刻受信配置
                // 1つ上へ //
                workPoint = GuideCategoryPage.ToScreenPositonBottomLeft(h, 140d, 190d - h2 - 2f, w3, h3);

                AbsoluteLayout.SetLayoutFlags(view_3, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_3, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));

                // 電波受信(スワイプ用タップ領域) //
                View view_3_tapArea = this.mDetailLabels.GetValueOrDefault(LabelId.StopWatch_BlnTimeReceptionTapArea);
                AbsoluteLayout.SetLayoutFlags(view_3_tapArea, AbsoluteLayoutFlags.None);
                // Covers the time reception balloon exactly, using the same point and measured
                // size.
                AbsoluteLayout.SetLayoutBounds(view_3_tapArea, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    w3,
                    h3));


                // モード //
                GuideBalloonView view_4 = (GuideBalloonView)
                    this.mDetailLabels.GetValueOrDefault(LabelId.StopWatch_BlnMode);
                // The mode balloon is placed top left at 140, 166. This page has no swap or light
                // balloons, so the only other view at the top-right 140, 166 anchor is the
                // start/stop label placed below.
                double w4 = view_4.GetWidth();
                double h4 = view_4.GetHeight();

                // モード
                workPoint = GuideCategoryPage.ToScreenPositonTopLeft(h, 140d, 166d, w4, h4);

                AbsoluteLayout.SetLayoutFlags(view_4, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_4, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));







                //
                //  Label
                //


                // 秒針 //
                DordarioLabel view_0 = (DordarioLabel)
                    this.mDetailLabels.GetValueOrDefault(LabelId.StopWatch_LblHandSec);
                // The seconds label at top right 140, 33 mirrors the minute synchronization label
                // at top left 140, 33, which is placed at the end of this method.
                double w0 = GetWidth(view_0);
                double h0 = depen_.GetHeight2(view_0, w0);

                // 秒針
                workPoint = GuideCategoryPage.ToScreenPositonTopRight(h, 140d, 33d, w0, h0);

                AbsoluteLayout.SetLayoutFlags(view_0, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_0, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));

                // 時分針 //
                DordarioLabel view_1 = (DordarioLabel)
                    this.mDetailLabels.GetValueOrDefault(LabelId.StopWatch_LblHandHourMin);
                // The hour-minute label is placed bottom left at -16, 119. Its second offset is 15
                // larger than the world time label's 104, with the same bottom-left helper.
                double w1 = GetWidth(view_1);
                double h1 = depen_.GetHeight2(view_1, w1);

                // 時分針
                workPoint = GuideCategoryPage.ToScreenPositonBottomLeft(h, -16d, 119d, w1, h1);

                AbsoluteLayout.SetLayoutFlags(view_1, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_1, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));

                // モード //
                DordarioLabel view_5 = (DordarioLabel)
                    this.mDetailLabels.GetValueOrDefault(LabelId.StopWatch_LblMode);
                // The offsets here are written as integer literals, which C# converts to double
                // for the helper, so 58 and 114 behave exactly like 58d and 114d.
                double w5 = GetWidth(view_5);
                double h5 = depen_.GetHeight2(view_5, w5);

                // モード
                workPoint = GuideCategoryPage.ToScreenPositonTopLeft(h, 58, 114, w5, h5);

                AbsoluteLayout.SetLayoutFlags(view_5, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_5, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));

                // スタート／ストップ //
                DordarioLabel view_6 = (DordarioLabel)
                    this.mDetailLabels.GetValueOrDefault(LabelId.StopWatch_LblStartStop);
                // The start/stop label uses the top-right helper with 140, 166, the same offsets
                // the mode balloon passes to the top-left helper.
                double w6 = GetWidth(view_6);
                double h6 = depen_.GetHeight2(view_6, w6);

                // スタート／ストップ
                workPoint = GuideCategoryPage.ToScreenPositonTopRight(h, 140d, 166d, w6, h6);

                AbsoluteLayout.SetLayoutFlags(view_6, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_6, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));

                // スプリット／リセット //
                DordarioLabel view_7 = (DordarioLabel)
                    this.mDetailLabels.GetValueOrDefault(LabelId.StopWatch_LblReset);
                // One extra point keeps the measured height and the placement consistent with the
                // width actually given to the label.
                double w7 = GetWidth(view_7) + 1;
                double h7 = depen_.GetHeight2(view_7, w7);

                // スプリット／リセット
                workPoint = GuideCategoryPage.ToScreenPositonBottomRight(h, 140d, 190d, w7, h7);

                AbsoluteLayout.SetLayoutFlags(view_7, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_7, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));

                // 分合わせ //
                DordarioLabel view_8 = (DordarioLabel)
                    this.mDetailLabels.GetValueOrDefault(LabelId.StopWatch_LblMinuteSynchronization);
                double w8 = GetWidth(view_8);
                double h8 = depen_.GetHeight2(view_8, w8);

                // 分合わせ
                workPoint = GuideCategoryPage.ToScreenPositonTopLeft(h, 140d, 33d, w8, h8);

                AbsoluteLayout.SetLayoutFlags(view_8, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_8, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));




                // Made visible only after every stopwatch callout has its bounds.
                View view_background =
                    this.mDetailBackground.GetValueOrDefault(CateId.StopWatch);

                view_background.IsVisible = true;

            }
        }

        /// <summary>
        /// タイマーカテゴリ下のGuideLabelをレイアウトする
        /// </summary>
        void LayoutGuideLabels_Timer()
        {
            IDependencyUtils depen_ = DependencyService.Get<IDependencyUtils>();

            double h = 316d - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - 61.5
                - Device.OnPlatform<float>(20f, 0f, 0f);

            //
            //  タイマー
            //

            {
                Point workPoint;

                // BLE接続 //
                GuideBalloonView view_2 = (GuideBalloonView)
                    this.mDetailLabels.GetValueOrDefault(LabelId.Timer_BlnConnect);
                // The timer layout places its connection balloon and tap area exactly as the
                // stopwatch layout does, at bottom left 140, 190.
                double w2 = view_2.GetWidth();
                double h2 = view_2.GetHeight();

                // BLE接続 //
                workPoint = GuideCategoryPage.ToScreenPositonBottomLeft(h, 140d, 190d, w2, h2);

                AbsoluteLayout.SetLayoutFlags(view_2, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_2, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));

                // BLE接続(スワイプ用タップ領域) //
                View view_2_tapArea = this.mDetailLabels.GetValueOrDefault(LabelId.Timer_BlnConnectTapArea);
                AbsoluteLayout.SetLayoutFlags(view_2_tapArea, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_2_tapArea, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    w2,
                    h2));



                // 時刻受信 //
                GuideBalloonView view_3 = (GuideBalloonView)
                    this.mDetailLabels.GetValueOrDefault(LabelId.Timer_BlnTimeReception);
                // Same stacking rule as the other categories: offset 190 - h2 - 2, with the tap
                // area copying this point and the measured size.
                double w3 = view_3.GetWidth();
                double h3 = view_3.GetHeight();

                // 時刻受信配置 //
                // 1つ上へ //
                workPoint = GuideCategoryPage.ToScreenPositonBottomLeft(h, 140d, 190d - h2 - 2f, w3, h3);

                AbsoluteLayout.SetLayoutFlags(view_3, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_3, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));

                // 電波受信(スワイプ用タップ領域) //
                View view_3_tapArea = this.mDetailLabels.GetValueOrDefault(LabelId.Timer_BlnTimeReceptionTapArea);
                AbsoluteLayout.SetLayoutFlags(view_3_tapArea, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_3_tapArea, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    w3,
                    h3));


                // モード //
                GuideBalloonView view_4 = (GuideBalloonView)
                    this.mDetailLabels.GetValueOrDefault(LabelId.Timer_BlnMode);
                // The mode balloon is placed top left at 140, 166. From here on, the timer layout
                // differs from the stopwatch layout only in the seconds label's first offset, not
                // in any helper choice.
                double w4 = view_4.GetWidth();
                double h4 = view_4.GetHeight();

                // モード
                workPoint = GuideCategoryPage.ToScreenPositonTopLeft(h, 140d, 166d, w4, h4);

                AbsoluteLayout.SetLayoutFlags(view_4, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_4, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));






                //
                //  Label
                //


                // 時分針 //
                DordarioLabel view_1 = (DordarioLabel)
                    this.mDetailLabels.GetValueOrDefault(LabelId.Timer_LblHandHourMin);
                // The hour-minute label is placed here before the seconds label, the reverse of
                // the stopwatch method. Each view is placed on its own, so the order has no
                // effect.
                double w1 = GetWidth(view_1);
                double h1 = depen_.GetHeight2(view_1, w1);

                // 時分針
                workPoint = GuideCategoryPage.ToScreenPositonBottomLeft(h, -16d, 119d, w1, h1);

                AbsoluteLayout.SetLayoutFlags(view_1, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_1, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));

                // 秒針 //
                DordarioLabel view_0 = (DordarioLabel)
                    this.mDetailLabels.GetValueOrDefault(LabelId.Timer_LblHandSec);
                // 137 instead of the stopwatch's 140 moves this label's anchor by 3 points, while
                // the timer minute synchronization label still uses 140, 33.
                double w0 = GetWidth(view_0);
                double h0 = depen_.GetHeight2(view_0, w0);

                // 秒針
                workPoint = GuideCategoryPage.ToScreenPositonTopRight(h, 137, 33, w0, h0);

                AbsoluteLayout.SetLayoutFlags(view_0, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_0, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));

                // モード //
                DordarioLabel view_5 = (DordarioLabel)
                    this.mDetailLabels.GetValueOrDefault(LabelId.Timer_LblMode);
                double w5 = GetWidth(view_5);
                double h5 = depen_.GetHeight2(view_5, w5);

                // モード
                workPoint = GuideCategoryPage.ToScreenPositonTopLeft(h, 58, 114, w5, h5);

                AbsoluteLayout.SetLayoutFlags(view_5, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_5, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));

                // スタート／ストップ //
                DordarioLabel view_6 = (DordarioLabel)
                    this.mDetailLabels.GetValueOrDefault(LabelId.Timer_LblStartStop);
                // The start/stop label is anchored at top right 140, 166, the same as in the
                // stopwatch layout.
                double w6 = GetWidth(view_6);
                double h6 = depen_.GetHeight2(view_6, w6);

                // スタート／ストップ
                workPoint = GuideCategoryPage.ToScreenPositonTopRight(h, 140d, 166d, w6, h6);

                AbsoluteLayout.SetLayoutFlags(view_6, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_6, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));

                // リセット //
                DordarioLabel view_7 = (DordarioLabel)
                    this.mDetailLabels.GetValueOrDefault(LabelId.Timer_LblReset);
                // Padded by one point before measuring, as for the stopwatch reset label.
                double w7 = GetWidth(view_7) + 1;
                double h7 = depen_.GetHeight2(view_7, w7);

                // リセット
                workPoint = GuideCategoryPage.ToScreenPositonBottomRight(h, 140d, 190d, w7, h7);

                AbsoluteLayout.SetLayoutFlags(view_7, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_7, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));

                // 分合わせ //
                DordarioLabel view_8 = (DordarioLabel)
                    this.mDetailLabels.GetValueOrDefault(LabelId.Timer_LblMinuteSynchronization);
                // The minute synchronization label uses the same top-left 140, 33 anchor as in
                // every other category.
                double w8 = GetWidth(view_8);
                double h8 = depen_.GetHeight2(view_8, w8);

                // 分合わせ
                workPoint = GuideCategoryPage.ToScreenPositonTopLeft(h, 140d, 33d, w8, h8);

                AbsoluteLayout.SetLayoutFlags(view_8, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_8, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));






                // Made visible only after every timer callout has its bounds.
                View view_background =
                    this.mDetailBackground.GetValueOrDefault(CateId.Timer);

                view_background.IsVisible = true;
            }
        }

        /// <summary>
        /// アラームカテゴリ下のGuideLabelをレイアウトする
        /// </summary>
        void LayoutGuideLabels_Alarm()
        {
            IDependencyUtils depen_ = DependencyService.Get<IDependencyUtils>();

            double h = 316d - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - 61.5
                - Device.OnPlatform<float>(20f, 0f, 0f);

            //
            //  アラーム
            //

            {
                Point workPoint;

                // BLE接続 //
                GuideBalloonView view_2 = (GuideBalloonView)
                    this.mDetailLabels.GetValueOrDefault(LabelId.Alarm_BlnConnect);
                // The alarm connection balloon is placed at bottom left 140, 190, and h2 is
                // measured here for the time reception offset that follows.
                double w2 = view_2.GetWidth();
                double h2 = view_2.GetHeight();

                // BLE接続 //
                workPoint = GuideCategoryPage.ToScreenPositonBottomLeft(h, 140d, 190d, w2, h2);

                AbsoluteLayout.SetLayoutFlags(view_2, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_2, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));

                // BLE接続(スワイプ用タップ領域) //
                View view_2_tapArea = this.mDetailLabels.GetValueOrDefault(LabelId.Alarm_BlnConnectTapArea);
                AbsoluteLayout.SetLayoutFlags(view_2_tapArea, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_2_tapArea, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    w2,
                    h2));



                // 時刻受信 //
                GuideBalloonView view_3 = (GuideBalloonView)
                    this.mDetailLabels.GetValueOrDefault(LabelId.Alarm_BlnTimeReception);
                // The time reception balloon is offset by 190 - h2 - 2 from the same bottom-left
                // helper, and its tap area follows with the same point.
                double w3 = view_3.GetWidth();
                double h3 = view_3.GetHeight();

                // 時刻受信配置
                // 1つ上へ //
                workPoint = GuideCategoryPage.ToScreenPositonBottomLeft(h, 140d, 190d - h2 - 2f, w3, h3);

                AbsoluteLayout.SetLayoutFlags(view_3, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_3, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));

                // 電波受信(スワイプ用タップ領域) //
                View view_3_tapArea = this.mDetailLabels.GetValueOrDefault(LabelId.Alarm_BlnTimeReceptionTapArea);
                AbsoluteLayout.SetLayoutFlags(view_3_tapArea, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_3_tapArea, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    w3,
                    h3));


                // モード //
                GuideBalloonView view_4 = (GuideBalloonView)
                    this.mDetailLabels.GetValueOrDefault(LabelId.Alarm_BlnMode);
                // The alarm mode balloon is placed top left at 140, 166, the same as in the
                // stopwatch and timer layouts.
                double w4 = view_4.GetWidth();
                double h4 = view_4.GetHeight();

                // モード
                workPoint = GuideCategoryPage.ToScreenPositonTopLeft(h, 140d, 166d, w4, h4);

                AbsoluteLayout.SetLayoutFlags(view_4, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_4, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));








                //
                //  Label
                //



                // 時分針 //
                DordarioLabel view_1 = (DordarioLabel)
                    this.mDetailLabels.GetValueOrDefault(LabelId.Alarm_LblHandHourMin);
                // Two points of padding here, one more than the other padded labels, before the
                // wrapped height is measured.
                double w1 = GetWidth(view_1) + 2;
                double h1 = depen_.GetHeight2(view_1, w1);

                // 時分針
                workPoint = GuideCategoryPage.ToScreenPositonBottomLeft(h, -16d, 119d, w1, h1);

                AbsoluteLayout.SetLayoutFlags(view_1, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_1, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));

                // ススワップ点灯／時報点灯  //
                DordarioLabel view_21 = (DordarioLabel)
                    this.mDetailLabels.GetValueOrDefault(LabelId.Alarm_LblSwapOnOff);
                // One point of padding, then anchored at the bottom right 140, 190.
                double w21 = GetWidth(view_21) + 1;
                double h21 = depen_.GetHeight2(view_21, w21);

                // ススワップ点灯／時報点灯
                workPoint = GuideCategoryPage.ToScreenPositonBottomRight(h, 140d, 190d, w21, h21);

                AbsoluteLayout.SetLayoutFlags(view_21, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_21, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));


                // モード //
                DordarioLabel view_5 = (DordarioLabel)
                    this.mDetailLabels.GetValueOrDefault(LabelId.Alarm_LblMode);
                // The alarm mode label is placed top left at 58, 114 without padding, as in the
                // stopwatch and timer layouts.
                double w5 = GetWidth(view_5);
                double h5 = depen_.GetHeight2(view_5, w5);

                // モード
                workPoint = GuideCategoryPage.ToScreenPositonTopLeft(h, 58, 114, w5, h5);

                AbsoluteLayout.SetLayoutFlags(view_5, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_5, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));

                // 時分合わせ //
                DordarioLabel view_8 = (DordarioLabel)
                    this.mDetailLabels.GetValueOrDefault(LabelId.Alarm_LblMinuteSynchronization1);
                // The first minute-synchronization label is anchored top left at 140, 33, matching
                // the other categories.
                double w8 = GetWidth(view_8);
                double h8 = depen_.GetHeight2(view_8, w8);

                // 時分合わせ
                workPoint = GuideCategoryPage.ToScreenPositonTopLeft(h, 140d, 33d, w8, h8);

                AbsoluteLayout.SetLayoutFlags(view_8, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_8, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));

                // スワップ点灯／時報点灯 //
                DordarioLabel view_9 = (DordarioLabel)
                    this.mDetailLabels.GetValueOrDefault(LabelId.Alarm_LblMinuteSynchronization2);
                // The second on/off label is measured without padding and anchored top right at
                // 140, 33. The bottom-right copy of the same text was padded by one point, so the
                // two can wrap at different widths.
                double w9 = GetWidth(view_9);
                double h9 = depen_.GetHeight2(view_9, w9);

                // スワップ点灯／時報点灯
                workPoint = GuideCategoryPage.ToScreenPositonTopRight(h, 140d, 33d, w9, h9);

                AbsoluteLayout.SetLayoutFlags(view_9, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(view_9, new Rectangle(
                    workPoint.X,
                    workPoint.Y,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));



                // Made visible only after every alarm callout has its bounds.
                View view_background =
                    this.mDetailBackground.GetValueOrDefault(CateId.Alarm);

                view_background.IsVisible = true;
            }
        }

        #endregion  // end of private methods

    }

}
