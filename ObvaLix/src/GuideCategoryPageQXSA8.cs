/*
 * Builds the guide screen for the QXSA8 watch model by filling the hooks of GuideCategoryPage with
 * nine categories, a matching array of watch display modes, fixed bar and detail sizes, and
 * per-category images, balloons and labels. The steps must run in the order InitializeView,
 * SetLabels, LayoutLabels. InitializeView creates the empty mDetailLabels table, SetLabels fills
 * it while adding each view to the base class's per-category detail layout, and LayoutLabels reads
 * it back and then sets it to null. Layout measures every view and places it with the base
 * ToScreenPositon helpers around a watch centre derived from CalcWatchTopYpos. In the four
 * watch-mode categories, tap controls either open a time-reception guide page or move to the next
 * watch-mode category, in the cycle 1, 2, 3, 4, 1.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

using DORDARIO_Lib;
using BraroVex;


namespace ObvaLix
{
    /// <summary>
    /// Each category has a Set method and a Layout method that must agree on LabelId keys and view
    /// types. The layout side finds views by key and casts them explicitly, so a type that differs
    /// from what the Set side stored throws InvalidCastException.
    /// </summary>
    internal sealed class GuideCategoryPageQXSA8 : GuideCategoryPage
    {
        /// <summary>
        /// Keys for mDetailLabels, one for each view that SetLabels creates; the part before the
        /// underscore names the category whose detail layout holds the view. All 58 keys are added
        /// exactly once, and that matters because Dictionary.Add throws on a key already present.
        /// </summary>
        private enum LabelId
        {
            /// <summary>
            /// Both WorldTime ids hold GuideBalloonView instances: the mode balloon and the
            /// home-time/world-time swap balloon.
            /// </summary>
            WorldTime_BlnMode,
            WorldTime_BlnSwapHTDT,
            StopWatch_BlnMode,
            /// <summary>
            /// StopWatch_BlnLight is the illumination balloon; layout places it at x offset 22
            /// rather than the 140 used by the mode balloon.
            /// </summary>
            StopWatch_BlnLight,
            /// <summary>
            /// The three StopWatch label ids hold DordarioLabel instances, which layout measures
            /// with the base GetWidth and mUtil.GetHeight2, not with balloon methods.
            /// </summary>
            StopWatch_LblSplitLap,
            StopWatch_LblLapReset,
            StopWatch_LblStartStop,
            /// <summary>
            /// Timer has one balloon id (mode) and four label ids; only Timer_LblRemainSets is
            /// start-aligned and placed on a left-hand offset.
            /// </summary>
            Timer_BlnMode,
            Timer_LblResetAutostart,
            Timer_LblStartStop,
            Timer_LblTimerNumber,
            Timer_LblRemainSets,
            /// <summary>
            /// Alarm_LblSwapOnOff holds the label with alarm_on_off text, and Alarm_LblAlarmChime
            /// the label with guide_alarm_signal text. Alarm_LblSelectNumber is the only Alarm
            /// label given a fixed width (80) in layout.
            /// </summary>
            Alarm_BlnMode,
            Alarm_LblSwapOnOff,
            Alarm_LblSelectNumber,
            Alarm_LblAlarmChime,
            Alarm_LblAlarmNumber,
            /// <summary>
            /// DataRecall_BlnSelectNumber is a GuideBalloonView (hold 2 s with recall-number text),
            /// so layout casts it to a balloon and not to a label.
            /// </summary>
            DataRecall_BlnMode,
            DataRecall_BlnSelectNumber,
            /// <summary>
            /// The code decides what each id holds: DataRecall_LblDataSearchPlus holds the label
            /// whose text is lap_data_search_minus, and DataRecall_LblDataSearchMinus holds the one
            /// with lap_data_search_plus. Layout places the first at the top-right offset and the
            /// second at the bottom-right offset.
            /// </summary>
            DataRecall_LblDataSearchPlus,
            DataRecall_LblDataSearchMinus,
            /// <summary>
            /// This label is laid out at a fixed width of 90, and the width goes into its bounds.
            /// </summary>
            DataRecall_LblDataRecallNumber,
            /// <summary>
            /// The WatchMode1 group has ten ids, the most of any category: eight balloon and tap
            /// ids that WatchMode2 to WatchMode4 repeat, plus two labels found only here.
            /// </summary>
            WatchMode1_BlnMode,
            WatchMode1_BlnSet,
            /// <summary>
            /// WatchMode1_BlnSelectView holds a GuideBalloonWithState, not a plain
            /// GuideBalloonView, and layout casts it to that type to set MaximumWidthRequest and
            /// read GetTitleHeight.
            /// </summary>
            WatchMode1_BlnSelectView,
            /// <summary>
            /// TapArea ids hold DordarioCompoundControl hit targets. Layout reads them as plain
            /// View, because it only sets their flags and bounds.
            /// </summary>
            WatchMode1_BlnSelectViewTapArea,
            WatchMode1_BlnTimeAdjustment,
            WatchMode1_BlnTimeAdjustmentTapArea,
            /// <summary>
            /// WatchMode1_BlnLight holds the short-press illumination balloon and
            /// WatchMode1_BlnAutoLight holds the hold-3 s auto-light balloon. Layout reads
            /// auto-light first because the light balloon's vertical offset depends on the
            /// auto-light height.
            /// </summary>
            WatchMode1_BlnLight,
            WatchMode1_BlnAutoLight,
            /// <summary>
            /// The two WatchMode1 label ids use fixed layout widths: 70 for goal achievement and 50
            /// for steps/step graph.
            /// </summary>
            WatchMode1_LblGoalAchievement,
            WatchMode1_LblStepsStepGraph,
            /// <summary>
            /// WatchMode2 has the same eight balloon and tap ids as the other watch modes and no
            /// label ids.
            /// </summary>
            WatchMode2_BlnMode,
            WatchMode2_BlnSet,
            WatchMode2_BlnSelectView,
            WatchMode2_BlnSelectViewTapArea,
            WatchMode2_BlnTimeAdjustment,
            WatchMode2_BlnTimeAdjustmentTapArea,
            WatchMode2_BlnLight,
            WatchMode2_BlnAutoLight,
            /// <summary>
            /// WatchMode3 repeats the shared eight ids and adds one label.
            /// </summary>
            WatchMode3_BlnMode,
            WatchMode3_BlnSet,
            WatchMode3_BlnSelectView,
            WatchMode3_BlnSelectViewTapArea,
            WatchMode3_BlnTimeAdjustment,
            WatchMode3_BlnTimeAdjustmentTapArea,
            WatchMode3_BlnLight,
            WatchMode3_BlnAutoLight,
            /// <summary>
            /// WatchMode3_LblMonthDay holds the label whose text is guide_date, laid out at its
            /// measured width.
            /// </summary>
            WatchMode3_LblMonthDay,
            /// <summary>
            /// WatchMode4 repeats the shared eight ids and adds one label.
            /// </summary>
            WatchMode4_BlnMode,
            WatchMode4_BlnSet,
            WatchMode4_BlnSelectView,
            WatchMode4_BlnSelectViewTapArea,
            WatchMode4_BlnTimeAdjustment,
            WatchMode4_BlnTimeAdjustmentTapArea,
            WatchMode4_BlnLight,
            WatchMode4_BlnAutoLight,
            /// <summary>
            /// WatchMode4_LblHourMinute holds the hours_and_minutes label, laid out at a fixed
            /// width of 80 and an x offset of 88.
            /// </summary>
            WatchMode4_LblHourMinute
        }

        /// <summary>
        /// Lookup table that joins SetLabels and LayoutLabels, typed as View so that balloons,
        /// labels and tap controls share one dictionary. InitializeView creates it empty, SetLabels
        /// fills it, and LayoutLabels sets it to null when it finishes, so any read after layout
        /// dereferences null. The views stay alive through the detail layouts they were added to.
        /// </summary>
        private Dictionary<LabelId, View> mDetailLabels;

        /// <summary>
        /// Its order fixes the category index: WatchMode1 is 0, StopWatch 1, DataRecall 2, Timer 3,
        /// WorldTime 4, Alarm 5, WatchMode2 6, WatchMode3 7, WatchMode4 8. LayoutLabels selects
        /// index 0, and the tap handlers get their indices with IndexOf on this list. It is static,
        /// so every instance of the page shares the same list object.
        /// </summary>
        private static readonly List<CateId> mCategories = new List<CateId>()
        {
            CateId.WatchMode1,
            CateId.StopWatch,
            CateId.DataRecall,
            CateId.Timer,
            CateId.WorldTime,
            CateId.Alarm,
            CateId.WatchMode2,
            CateId.WatchMode3,
            CateId.WatchMode4
        };
        /// <summary>
        /// Lines up with mCategories by position: StopWatch with GuideCate_StopWatch, DataRecall
        /// with GuideCate_DataRecall, and so on. An insertion or reorder in one list needs the same
        /// change in the other. All four watch-mode categories (indices 0, 6, 7 and 8) use
        /// GuideCate_WatchMode, so their images and labels in mGuideContent and SetLabels are what
        /// tell them apart.
        /// </summary>
        private static readonly WatchView.WatchMode[] mWatchModes =
        {
            WatchView.WatchMode.GuideCate_WatchMode,
            WatchView.WatchMode.GuideCate_StopWatch,
            WatchView.WatchMode.GuideCate_DataRecall,
            WatchView.WatchMode.GuideCate_Timer,
            WatchView.WatchMode.GuideCate_WorldTime,
            WatchView.WatchMode.GuideCate_Alarm,
            WatchView.WatchMode.GuideCate_WatchMode,
            WatchView.WatchMode.GuideCate_WatchMode,
            WatchView.WatchMode.GuideCate_WatchMode
        };

        /// <summary>
        /// Turns a centre Y and a height into a top Y. It subtracts half the height, then the
        /// status bar and navigation bar heights, then 61.5, the same number CategoryBarHeight
        /// returns. Example: (316, 432) gives 316 - 216 - 61.5 = 38.5 minus both bar heights; (316,
        /// 0) gives 254.5 minus the bars. The layout methods use the second result as the centre
        /// line. The literals are float, but the expression is computed in double, and 2.0 and 61.5
        /// are exact in float.
        /// </summary>
        private static double CalcWatchTopYpos(double aCenterY, double aHeight)
        {
            return aCenterY - aHeight / 2.0f - DordarioViewConstants.STATUS_BAR_HEIGHT - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - 61.5f;
        }

        /// <summary>
        /// Platform helper resolved through the Xamarin.Forms DependencyService when each page
        /// instance is constructed. Layout calls its GetHeight2(view, width) to get a label's
        /// height at a chosen width. DependencyService.Get returns null when no implementation is
        /// registered, so every platform must register IDependencyUtils before this page is built.
        /// </summary>
        private readonly IDependencyUtils mUtil = DependencyService.Get<IDependencyUtils>();

        /// <summary>
        /// Passes the show type to the base class; no view is built here, since view construction
        /// starts in InitializeView.
        /// </summary>
        public GuideCategoryPageQXSA8(GuideCategoryPage.ShowType aShowType)
            : base(aShowType)
        {
        }

        /// <summary>
        /// Returns the shared static list itself, not a copy, so any change a caller makes to it
        /// reaches every instance and the IndexOf lookups in the tap handlers.
        /// </summary>
        protected override List<CateId> Categories()
        {
            return mCategories;
        }

        /// <summary>
        /// Returns the static array itself; its length and order must match Categories().
        /// </summary>
        protected override WatchView.WatchMode[] WatchModes()
        {
            return mWatchModes;
        }

        /// <summary>
        /// 432 matches the ImageHeight of every mGuideContent entry and the height passed to
        /// CalcWatchTopYpos for those images.
        /// </summary>
        protected override double DetailViewHeight()
        {
            return 432;
        }

        /// <summary>
        /// The same 61.5 appears as a literal inside CalcWatchTopYpos, so the two values are kept
        /// equal by hand.
        /// </summary>
        protected override double CategoryBarHeight()
        {
            return 61.5;
        }

        /// <summary>
        /// Together with CategoryBarRow this gives 3 x 2 = 6 cells, while mCategories holds nine
        /// entries.
        /// </summary>
        protected override int CategoryBarColumn()
        {
            return 3;
        }

        /// <summary>
        /// Two rows; see the column count for the cell total.
        /// </summary>
        protected override int CategoryBarRow()
        {
            return 2;
        }

        /// <summary>
        /// Font size the base class uses for category names in the bar.
        /// </summary>
        protected override double CategoryFontSize()
        {
            return 10;
        }

        /// <summary>
        /// Fills mGuideContent with one entry per category in mCategories, creates the watch view
        /// and starts an empty mDetailLabels. Every image is 290 x 432 with X proportional at 0.5;
        /// in AbsoluteLayout a proportional X of 0.5 centres the child horizontally. Every image
        /// top is CalcWatchTopYpos(316, 432), which centres it vertically on 316 before the bar
        /// offsets. All four watch-mode entries share the guide_time_mode name and differ only in
        /// ImageSourceName. This must run before SetLabels, which adds to mDetailLabels.
        /// </summary>
        protected override void InitializeView()
        {
            // Assigns a new dictionary to the base field, replacing any earlier one. Its nine keys
            // are the nine entries of mCategories, each with identical size and position values.
            mGuideContent = new Dictionary<CateId, GuideContent>()
            {
                { CateId.WorldTime, new GuideContent()
                    {
                        CategoryName = Resx.AppResources.guide_world_time,
                        ImageSourceName = "qx_sa8_guide_cate_wt",
                        ImagePosX = 0.5,
                        ImagePosY = CalcWatchTopYpos(316, 432),
                        ImageWidth = 290,
                        ImageHeight = 432,
                        LayoutFlags = AbsoluteLayoutFlags.XProportional
                    } },
                { CateId.StopWatch, new GuideContent()
                    {
                        CategoryName = Resx.AppResources.guide_stopwatch,
                        ImageSourceName = "qx_sa8_guide_cate_sw",
                        ImagePosX = 0.5,
                        ImagePosY = CalcWatchTopYpos(316, 432),
                        ImageWidth = 290,
                        ImageHeight = 432,
                        LayoutFlags = AbsoluteLayoutFlags.XProportional
                    } },
                { CateId.Timer, new GuideContent()
                    {
                        CategoryName = Resx.AppResources.guide_timer,
                        ImageSourceName = "qx_sa8_guide_cate_tr",
                        ImagePosX = 0.5,
                        ImagePosY = CalcWatchTopYpos(316, 432),
                        ImageWidth = 290,
                        ImageHeight = 432,
                        LayoutFlags = AbsoluteLayoutFlags.XProportional
                    } },
                { CateId.Alarm, new GuideContent()
                    {
                        CategoryName = Resx.AppResources.guide_alarm,
                        ImageSourceName = "qx_sa8_guide_cate_alm",
                        ImagePosX = 0.5,
                        ImagePosY = CalcWatchTopYpos(316, 432),
                        ImageWidth = 290,
                        ImageHeight = 432,
                        LayoutFlags = AbsoluteLayoutFlags.XProportional
                    } },
                { CateId.DataRecall, new GuideContent()
                    {
                        CategoryName = Resx.AppResources.stopwatch_data_recall,
                        ImageSourceName = "qx_sa8_guide_cate_swrec",
                        ImagePosX = 0.5,
                        ImagePosY = CalcWatchTopYpos(316, 432),
                        ImageWidth = 290,
                        ImageHeight = 432,
                        LayoutFlags = AbsoluteLayoutFlags.XProportional
                    } },
                { CateId.WatchMode1, new GuideContent()
                    {
                        CategoryName = Resx.AppResources.guide_time_mode,
                        ImageSourceName = "qx_sa8_guide_cate_time01",
                        ImagePosX = 0.5,
                        ImagePosY = CalcWatchTopYpos(316, 432),
                        ImageWidth = 290,
                        ImageHeight = 432,
                        LayoutFlags = AbsoluteLayoutFlags.XProportional
                    } },
                { CateId.WatchMode2, new GuideContent()
                    {
                        CategoryName = Resx.AppResources.guide_time_mode,
                        ImageSourceName = "qx_sa8_guide_cate_time02",
                        ImagePosX = 0.5,
                        ImagePosY = CalcWatchTopYpos(316, 432),
                        ImageWidth = 290,
                        ImageHeight = 432,
                        LayoutFlags = AbsoluteLayoutFlags.XProportional
                    } },
                { CateId.WatchMode3, new GuideContent()
                    {
                        CategoryName = Resx.AppResources.guide_time_mode,
                        ImageSourceName = "qx_sa8_guide_cate_time03",
                        ImagePosX = 0.5,
                        ImagePosY = CalcWatchTopYpos(316, 432),
                        ImageWidth = 290,
                        ImageHeight = 432,
                        LayoutFlags = AbsoluteLayoutFlags.XProportional
                    } },
                { CateId.WatchMode4, new GuideContent()
                    {
                        CategoryName = Resx.AppResources.guide_time_mode,
                        ImageSourceName = "qx_sa8_guide_cate_time04",
                        ImagePosX = 0.5,
                        ImagePosY = CalcWatchTopYpos(316, 432),
                        ImageWidth = 290,
                        ImageHeight = 432,
                        LayoutFlags = AbsoluteLayoutFlags.XProportional
                    } }
            };

            // mWatchView is a base field; it is created with the QXSA8 model and the GuideCategory
            // mode.
            mWatchView = WatchView.Create(WatchConstants.WatchModel.QXSA8, WatchView.WatchMode.GuideCategory);
            // Bounds are 250 wide and 470 tall, centred horizontally by the proportional X of 0.5.
            // The top is CalcWatchTopYpos(316, 470) = 316 - 235 - 61.5 = 19.5 minus the bar
            // heights, so the watch view has the same vertical centre (316) as the 432-tall images
            // while being taller and narrower.
            AbsoluteLayout.SetLayoutBounds(mWatchView, new Rectangle(0.5, CalcWatchTopYpos(316, 470), 250, 470));
            // Only X is proportional, so the Y position, width and height stay in absolute units.
            AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.XProportional);

            // A fresh table on every InitializeView call. SetLabels needs it non-null and without
            // its keys, since Add throws ArgumentException on a duplicate key.
            mDetailLabels = new Dictionary<LabelId, View>();
        }

        /// <summary>
        /// Calls one builder per category. Each builder adds its views to that category's detail
        /// layout and registers them under its own LabelId keys. Builders touch disjoint categories
        /// and keys, so their call order only changes dictionary insertion order, not layout.
        /// </summary>
        protected override void SetLabels()
        {
            SetGuideLabels_WorldTime();
            SetGuideLabels_StopWatch();
            SetGuideLabels_Timer();
            SetGuideLabels_Alarm();
            SetGuideLabels_DataRecall();
            SetGuideLabels_WatchMode1();
            SetGuideLabels_WatchMode2();
            SetGuideLabels_WatchMode3();
            SetGuideLabels_WatchMode4();
        }

        /// <summary>
        /// Positions every registered view, selects category index 0 and then drops the lookup
        /// table. The layout methods cast and dereference what they find, so SetLabels must have
        /// run first. A second call finds mDetailLabels null and throws on its first lookup, so
        /// layout happens once per page build.
        /// </summary>
        protected override void LayoutLabels()
        {
            LayoutGuideLabels_WorldTime();
            LayoutGuideLabels_StopWatch();
            LayoutGuideLabels_Timer();
            LayoutGuideLabels_Alarm();
            LayoutGuideLabels_DataRecall();
            LayoutGuideLabels_WatchMode1();
            LayoutGuideLabels_WatchMode2();
            LayoutGuideLabels_WatchMode3();
            LayoutGuideLabels_WatchMode4();

            // Index 0 is the first entry of mCategories, WatchMode1.
            SwitchCategorySelector(0);
            // The table is only needed between SetLabels and the layout calls above. The click
            // handlers work through mCategories and base methods, not through this field.
            mDetailLabels = null;
        }

        /// <summary>
        /// Builds two TitleAndLinkNone balloons for WorldTime. The short-press mode balloon is
        /// start-aligned; the hold-2 s home-time/world-time swap balloon has its title and detail
        /// end-aligned, matching its right-hand placement in layout. Each is added to the WorldTime
        /// detail layout before it is registered.
        /// </summary>
        private void SetGuideLabels_WorldTime()
        {
            var view1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = Resx.AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_WorldTimeView1Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_mode,
                DetailAutomationId = "ATLabel_WorldTimeView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.WorldTime].Children.Add(view1);

            var view2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = Resx.AppResources.guide_hold_2s,
                TitleAutomationId = "ATLabel_WorldTimeView2Title",
                TitleHorizontalOptions = LayoutOptions.End,
                Detail = Resx.AppResources.guide_home_time_world_time_swapping,
                DetailAutomationId = "ATLabel_WorldTimeView2Detail",
                DetailHorizontalOptions = LayoutOptions.End
            };
            mDetailLayouts[CateId.WorldTime].Children.Add(view2);

            // Keys registered here must match the GuideBalloonView casts in
            // LayoutGuideLabels_WorldTime.
            mDetailLabels.Add(LabelId.WorldTime_BlnMode, view1);
            mDetailLabels.Add(LabelId.WorldTime_BlnSwapHTDT, view2);
        }

        /// <summary>
        /// Builds two balloons (mode and illumination, both short press and start-aligned) and
        /// three DordarioLabel instances. Label text alignment follows the side each label is
        /// placed on in layout: split/lap is start-aligned at a top-left offset, while lap/reset
        /// and start/stop are end-aligned at right-hand offsets.
        /// </summary>
        private void SetGuideLabels_StopWatch()
        {
            var view1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = Resx.AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_StopWatchView1Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_mode,
                DetailAutomationId = "ATLabel_StopWatchView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.StopWatch].Children.Add(view1);

            var view2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = Resx.AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_StopWatchView2Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_illumination,
                DetailAutomationId = "ATLabel_StopWatchView2Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.StopWatch].Children.Add(view2);

            // Only the split/lap resource passes through ReplaceLineCode here; the other two label
            // texts are used as stored in the resources.
            var view3 = new DordarioLabel()
            {
                Text = ReplaceLineCode(Resx.AppResources.switch_split_lap_display),
                AutomationId = "ATLabel_StopWatchLabel1",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start
            };
            mDetailLayouts[CateId.StopWatch].Children.Add(view3);

            // GuideStyle.GuideLabelStyle() is called once for each label, the same way in every
            // builder in this class.
            var view4 = new DordarioLabel()
            {
                Text = Resx.AppResources.guide_lap_reset,
                AutomationId = "ATLabel_StopWatchLabel2",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End
            };
            mDetailLayouts[CateId.StopWatch].Children.Add(view4);

            var view5 = new DordarioLabel()
            {
                Text = Resx.AppResources.guide_start_stop,
                AutomationId = "ATLabel_StopWatchLabel3",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End
            };
            mDetailLayouts[CateId.StopWatch].Children.Add(view5);

            // View types here set the casts used in LayoutGuideLabels_StopWatch: balloons for the
            // first two keys and DordarioLabel for the last three.
            mDetailLabels.Add(LabelId.StopWatch_BlnMode, view1);
            mDetailLabels.Add(LabelId.StopWatch_BlnLight, view2);
            mDetailLabels.Add(LabelId.StopWatch_LblSplitLap, view3);
            mDetailLabels.Add(LabelId.StopWatch_LblLapReset, view4);
            mDetailLabels.Add(LabelId.StopWatch_LblStartStop, view5);
        }

        /// <summary>
        /// Builds one mode balloon and four labels for Timer. Reset/auto-start, start/stop and
        /// timer number are end-aligned for right-hand placement; remaining sets is start-aligned
        /// and is placed at a left-hand offset.
        /// </summary>
        private void SetGuideLabels_Timer()
        {
            var view1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = Resx.AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_TimerView1Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_mode,
                DetailAutomationId = "ATLabel_TimerView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.Timer].Children.Add(view1);

            // The reset/auto-start text passes through ReplaceLineCode before it is shown.
            var view2 = new DordarioLabel()
            {
                Text = ReplaceLineCode(Resx.AppResources.switch_reset_auto_start),
                AutomationId = "ATLabel_TimerLabel1",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End
            };
            mDetailLayouts[CateId.Timer].Children.Add(view2);

            var view3 = new DordarioLabel()
            {
                Text = Resx.AppResources.guide_start_stop,
                AutomationId = "ATLabel_TimerLabel2",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End
            };
            mDetailLayouts[CateId.Timer].Children.Add(view3);

            var view4 = new DordarioLabel()
            {
                Text = Resx.AppResources.guide_timer_number,
                AutomationId = "ATLabel_TimerLabel3",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End
            };
            mDetailLayouts[CateId.Timer].Children.Add(view4);

            // The only start-aligned Timer label; layout anchors it bottom-left at x offset 58.
            var view5 = new DordarioLabel()
            {
                Text = Resx.AppResources.guide_remaining_sets,
                AutomationId = "ATLabel_TimerLabel4",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start
            };
            mDetailLayouts[CateId.Timer].Children.Add(view5);

            // Keys must line up with the DordarioLabel casts in LayoutGuideLabels_Timer for every
            // entry after the mode balloon.
            mDetailLabels.Add(LabelId.Timer_BlnMode, view1);
            mDetailLabels.Add(LabelId.Timer_LblResetAutostart, view2);
            mDetailLabels.Add(LabelId.Timer_LblStartStop, view3);
            mDetailLabels.Add(LabelId.Timer_LblTimerNumber, view4);
            mDetailLabels.Add(LabelId.Timer_LblRemainSets, view5);
        }

        /// <summary>
        /// Builds one mode balloon and four labels for Alarm, following the Timer pattern. Three
        /// labels are end-aligned for right-hand placement, and the alarm-number label is
        /// start-aligned for the left.
        /// </summary>
        private void SetGuideLabels_Alarm()
        {
            var view1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = Resx.AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_AlarmView1Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_mode,
                DetailAutomationId = "ATLabel_AlarmView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.Alarm].Children.Add(view1);

            // Registered under Alarm_LblSwapOnOff below and placed at the top-right offset.
            var view2 = new DordarioLabel()
            {
                Text = Resx.AppResources.alarm_on_off,
                AutomationId = "ATLabel_AlarmLabel1",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End
            };
            mDetailLayouts[CateId.Alarm].Children.Add(view2);

            // Registered as Alarm_LblSelectNumber; layout gives this label a fixed width of 80.
            var view3 = new DordarioLabel()
            {
                Text = Resx.AppResources.switch_alarm_number,
                AutomationId = "ATLabel_AlarmLabel2",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End
            };
            mDetailLayouts[CateId.Alarm].Children.Add(view3);

            // The alarm-signal text is registered under Alarm_LblAlarmChime.
            var view4 = new DordarioLabel()
            {
                Text = Resx.AppResources.guide_alarm_signal,
                AutomationId = "ATLabel_AlarmLabel3",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End
            };
            mDetailLayouts[CateId.Alarm].Children.Add(view4);

            var view5 = new DordarioLabel()
            {
                Text = Resx.AppResources.guide_alarm_number,
                AutomationId = "ATLabel_AlarmLabel4",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start
            };
            mDetailLayouts[CateId.Alarm].Children.Add(view5);

            mDetailLabels.Add(LabelId.Alarm_BlnMode, view1);
            mDetailLabels.Add(LabelId.Alarm_LblSwapOnOff, view2);
            mDetailLabels.Add(LabelId.Alarm_LblSelectNumber, view3);
            mDetailLabels.Add(LabelId.Alarm_LblAlarmChime, view4);
            mDetailLabels.Add(LabelId.Alarm_LblAlarmNumber, view5);
        }

        /// <summary>
        /// Builds two balloons (short-press mode and hold-2 s recall number, both start-aligned)
        /// and three labels for DataRecall. The two search labels are end-aligned for right-hand
        /// placement, and the recall-number label is start-aligned for the left.
        /// </summary>
        private void SetGuideLabels_DataRecall()
        {
            var view1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = Resx.AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_DataRecallView1Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_mode,
                DetailAutomationId = "ATLabel_DataRecallView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.DataRecall].Children.Add(view1);

            var view2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = Resx.AppResources.guide_hold_2s,
                TitleAutomationId = "ATLabel_DataRecallView2Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.switch_recall_number,
                DetailAutomationId = "ATLabel_DataRecallView2Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.DataRecall].Children.Add(view2);

            // The minus text is registered under DataRecall_LblDataSearchPlus below, so layout
            // places it at the top-right offset.
            var view3 = new DordarioLabel()
            {
                Text = Resx.AppResources.lap_data_search_minus,
                AutomationId = "ATLabel_DataRecallLabel1",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End
            };
            mDetailLayouts[CateId.DataRecall].Children.Add(view3);

            // The plus text is registered under DataRecall_LblDataSearchMinus below and placed at
            // the bottom-right offset.
            var view4 = new DordarioLabel()
            {
                Text = Resx.AppResources.lap_data_search_plus,
                AutomationId = "ATLabel_DataRecallLabel2",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End
            };
            mDetailLayouts[CateId.DataRecall].Children.Add(view4);

            var view5 = new DordarioLabel()
            {
                Text = Resx.AppResources.data_recall_number,
                AutomationId = "ATLabel_DataRecallLabel3",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start
            };
            mDetailLayouts[CateId.DataRecall].Children.Add(view5);

            // The two search keys are crossed relative to their resource names, as noted on each
            // label; layout follows the keys, not the texts.
            mDetailLabels.Add(LabelId.DataRecall_BlnMode, view1);
            mDetailLabels.Add(LabelId.DataRecall_BlnSelectNumber, view2);
            mDetailLabels.Add(LabelId.DataRecall_LblDataSearchPlus, view3);
            mDetailLabels.Add(LabelId.DataRecall_LblDataSearchMinus, view4);
            mDetailLabels.Add(LabelId.DataRecall_LblDataRecallNumber, view5);
        }

        /// <summary>
        /// Builds the largest set: mode and set balloons, a display-switch balloon with state, a
        /// tap control over it, a time-adjustment balloon with its own tap control, light and
        /// auto-light balloons with a title-detail spacing of 3, and two labels. Each tap control
        /// is added directly after the balloon it pairs with. Later children of a Xamarin.Forms
        /// layout are drawn above earlier ones, so each control sits over its balloon.
        /// </summary>
        private void SetGuideLabels_WatchMode1()
        {
            var view1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = Resx.AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_WatchMode1View1Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_mode,
                DetailAutomationId = "ATLabel_WatchMode1View1Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.WatchMode1].Children.Add(view1);

            var view2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = Resx.AppResources.guide_hold_2s,
                TitleAutomationId = "ATLabel_WatchMode1View2Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_set,
                DetailAutomationId = "ATLabel_WatchMode1View2Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.WatchMode1].Children.Add(view2);

            // The order of switchTexts is shared by all four watch modes. The third constructor
            // argument is a position in this array: 0 here (guide_steps), then 1, 2 and 3 in
            // WatchMode2 to WatchMode4 (seconds, date, hours and minutes). The tap handlers step
            // through the categories in that same order.
            var switchTexts = new string[] { Resx.AppResources.guide_steps, Resx.AppResources.guide_seconds, Resx.AppResources.guide_date, Resx.AppResources.hours_and_minutes };
            var view3 = new GuideBalloonWithState(Resx.AppResources.guide_switch_display, switchTexts, 0)
            {
                TitleAutomationId = "ATLabel_WatchMode1View3Title",
                DetailAutomationId = "ATLabel_WatchMode1View3Detail"
            };
            mDetailLayouts[CateId.WatchMode1].Children.Add(view3);

            // An empty compound control used only as a hit target. Layout gives it the
            // switch-display balloon's width and title height.
            var view3TapArea1 = new DordarioCompoundControl
            {
                AutomationId = "ATControl_WatchMode11",
            };
            // A tap here goes to View3TapArea1_Clicked, which switches to the WatchMode2 category.
            view3TapArea1.Clicked += View3TapArea1_Clicked;
            mDetailLayouts[CateId.WatchMode1].Children.Add(view3TapArea1);

            // NoTitleAndLinkAtBottom balloon with no title. Three resource lines are joined with
            // newlines and passed through ReplaceLineCode as one string, and the detail is
            // end-aligned for right-hand placement.
            var view4 = new GuideBalloonView(GuideBalloonView.WinType.NoTitleAndLinkAtBottom)
            {
                Detail = ReplaceLineCode(Resx.AppResources.guide_time_adjustment + "\n" + Resx.AppResources.guide_connection + "\n" + Resx.AppResources.guide_phone_finder),
                DetailAutomationId = "ATLabel_WatchMode1View4Detail",
                DetailHorizontalOptions = LayoutOptions.End,
                DetailHorizontalAlignment = TextAlignment.End
            };
            mDetailLayouts[CateId.WatchMode1].Children.Add(view4);

            // Hit target for the time-adjustment balloon; all four watch modes route it to the
            // same handler.
            var view4TapArea = new DordarioCompoundControl
            {
                AutomationId = "ATControl_WatchMode12",
            };
            view4TapArea.Clicked += View4TapArea_Clicked;
            mDetailLayouts[CateId.WatchMode1].Children.Add(view4TapArea);

            // Illumination balloon; TitleDetailSpacing 3 is set only on this balloon and the
            // auto-light balloon.
            var view5 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                TitleDetailSpacing = 3,
                Title = Resx.AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_WatchMode1View5Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_illumination,
                DetailAutomationId = "ATLabel_WatchMode1View5Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.WatchMode1].Children.Add(view5);

            // Auto-light balloon (hold 3 s). Layout places it before the illumination balloon and
            // uses its height to position that balloon.
            var view6 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                TitleDetailSpacing = 3,
                Title = Resx.AppResources.guide_hold_3s,
                TitleAutomationId = "ATLabel_WatchMode1View6Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = ReplaceLineCode(Resx.AppResources.switch_auto_light_2),
                DetailAutomationId = "ATLabel_WatchMode1View6Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.WatchMode1].Children.Add(view6);

            // WordWrap lets the text wrap, because layout fixes this label's width at 70 and
            // measures its height at that width.
            var view7 = new DordarioLabel()
            {
                Text = Resx.AppResources.goal_achievement_level,
                AutomationId = "ATLabel_WatchMode1Label1",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
                LineBreakMode = LineBreakMode.WordWrap
            };
            mDetailLayouts[CateId.WatchMode1].Children.Add(view7);

            // Two lines joined with a newline and passed through ReplaceLineCode. Layout fixes the
            // width at 50 and measures height after the text is set.
            var view8 = new DordarioLabel()
            {
                Text = ReplaceLineCode(Resx.AppResources.guide_steps + "\n" + Resx.AppResources.guide_steps_graph),
                AutomationId = "ATLabel_WatchMode1Label2",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start
            };
            mDetailLayouts[CateId.WatchMode1].Children.Add(view8);

            // The short-press illumination balloon (view5) is registered as BlnLight and the
            // hold-3 s balloon (view6) as BlnAutoLight; layout reads them by key in the reverse
            // order.
            mDetailLabels.Add(LabelId.WatchMode1_BlnMode, view1);
            mDetailLabels.Add(LabelId.WatchMode1_BlnSet, view2);
            mDetailLabels.Add(LabelId.WatchMode1_BlnSelectView, view3);
            mDetailLabels.Add(LabelId.WatchMode1_BlnSelectViewTapArea, view3TapArea1);
            mDetailLabels.Add(LabelId.WatchMode1_BlnTimeAdjustment, view4);
            mDetailLabels.Add(LabelId.WatchMode1_BlnTimeAdjustmentTapArea, view4TapArea);
            mDetailLabels.Add(LabelId.WatchMode1_BlnLight, view5);
            mDetailLabels.Add(LabelId.WatchMode1_BlnAutoLight, view6);
            mDetailLabels.Add(LabelId.WatchMode1_LblGoalAchievement, view7);
            mDetailLabels.Add(LabelId.WatchMode1_LblStepsStepGraph, view8);
        }

        /// <summary>
        /// Same views as WatchMode1 up to the auto-light balloon, with state position 1 and its tap
        /// control leading to WatchMode3. WatchMode2 adds no label views.
        /// </summary>
        private void SetGuideLabels_WatchMode2()
        {
            var view1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = Resx.AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_WatchMode2View1Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_mode,
                DetailAutomationId = "ATLabel_WatchMode2View1Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.WatchMode2].Children.Add(view1);

            var view2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = Resx.AppResources.guide_hold_2s,
                TitleAutomationId = "ATLabel_WatchMode2View2Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_set,
                DetailAutomationId = "ATLabel_WatchMode2View2Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.WatchMode2].Children.Add(view2);

            var switchTexts = new string[] { Resx.AppResources.guide_steps, Resx.AppResources.guide_seconds, Resx.AppResources.guide_date, Resx.AppResources.hours_and_minutes };
            // Position 1 in switchTexts is guide_seconds.
            var view3 = new GuideBalloonWithState(Resx.AppResources.guide_switch_display, switchTexts, 1)
            {
                TitleAutomationId = "ATLabel_WatchMode2View3Title",
                DetailAutomationId = "ATLabel_WatchMode2View3Detail"
            };
            mDetailLayouts[CateId.WatchMode2].Children.Add(view3);

            var view3TapArea2 = new DordarioCompoundControl
            {
                AutomationId = "ATControl_WatchMode21",
            };
            // A tap moves to WatchMode3 through View3TapArea2_Clicked.
            view3TapArea2.Clicked += View3TapArea2_Clicked;
            mDetailLayouts[CateId.WatchMode2].Children.Add(view3TapArea2);

            var view4 = new GuideBalloonView(GuideBalloonView.WinType.NoTitleAndLinkAtBottom)
            {
                Detail = ReplaceLineCode(Resx.AppResources.guide_time_adjustment + "\n" + Resx.AppResources.guide_connection + "\n" + Resx.AppResources.guide_phone_finder),
                DetailAutomationId = "ATLabel_WatchMode2View4Detail",
                DetailHorizontalOptions = LayoutOptions.End,
                DetailHorizontalAlignment = TextAlignment.End
            };
            mDetailLayouts[CateId.WatchMode2].Children.Add(view4);

            var view4TapArea = new DordarioCompoundControl
            {
                AutomationId = "ATControl_WatchMode22",
            };
            // Same handler as the other watch modes; it opens the time-reception guide page.
            view4TapArea.Clicked += View4TapArea_Clicked;
            mDetailLayouts[CateId.WatchMode2].Children.Add(view4TapArea);

            var view5 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                TitleDetailSpacing = 3,
                Title = Resx.AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_WatchMode2View5Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_illumination,
                DetailAutomationId = "ATLabel_WatchMode2View5Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.WatchMode2].Children.Add(view5);

            var view6 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                TitleDetailSpacing = 3,
                Title = Resx.AppResources.guide_hold_3s,
                TitleAutomationId = "ATLabel_WatchMode2View6Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = ReplaceLineCode(Resx.AppResources.switch_auto_light_2),
                DetailAutomationId = "ATLabel_WatchMode2View6Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.WatchMode2].Children.Add(view6);

            // Eight keys, matching the eight lookups in LayoutGuideLabels_WatchMode2.
            mDetailLabels.Add(LabelId.WatchMode2_BlnMode, view1);
            mDetailLabels.Add(LabelId.WatchMode2_BlnSet, view2);
            mDetailLabels.Add(LabelId.WatchMode2_BlnSelectView, view3);
            mDetailLabels.Add(LabelId.WatchMode2_BlnSelectViewTapArea, view3TapArea2);
            mDetailLabels.Add(LabelId.WatchMode2_BlnTimeAdjustment, view4);
            mDetailLabels.Add(LabelId.WatchMode2_BlnTimeAdjustmentTapArea, view4TapArea);
            mDetailLabels.Add(LabelId.WatchMode2_BlnLight, view5);
            mDetailLabels.Add(LabelId.WatchMode2_BlnAutoLight, view6);
        }

        /// <summary>
        /// Same views as WatchMode2, with state position 2 and a tap leading to WatchMode4, plus
        /// one date label.
        /// </summary>
        private void SetGuideLabels_WatchMode3()
        {
            var view1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = Resx.AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_WatchMode3View1Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_mode,
                DetailAutomationId = "ATLabel_WatchMode3View1Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.WatchMode3].Children.Add(view1);

            var view2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = Resx.AppResources.guide_hold_2s,
                TitleAutomationId = "ATLabel_WatchMode3View2Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_set,
                DetailAutomationId = "ATLabel_WatchMode3View2Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.WatchMode3].Children.Add(view2);

            var switchTexts = new string[] { Resx.AppResources.guide_steps, Resx.AppResources.guide_seconds, Resx.AppResources.guide_date, Resx.AppResources.hours_and_minutes };
            // Position 2 in switchTexts is guide_date.
            var view3 = new GuideBalloonWithState(Resx.AppResources.guide_switch_display, switchTexts, 2)
            {
                TitleAutomationId = "ATLabel_WatchMode3View3Title",
                DetailAutomationId = "ATLabel_WatchMode3View3Detail"
            };
            mDetailLayouts[CateId.WatchMode3].Children.Add(view3);

            var view3TapArea3 = new DordarioCompoundControl
            {
                AutomationId = "ATControl_WatchMode31",
            };
            // A tap moves to WatchMode4 through View3TapArea3_Clicked.
            view3TapArea3.Clicked += View3TapArea3_Clicked;
            mDetailLayouts[CateId.WatchMode3].Children.Add(view3TapArea3);

            var view4 = new GuideBalloonView(GuideBalloonView.WinType.NoTitleAndLinkAtBottom)
            {
                Detail = ReplaceLineCode(Resx.AppResources.guide_time_adjustment + "\n" + Resx.AppResources.guide_connection + "\n" + Resx.AppResources.guide_phone_finder),
                DetailAutomationId = "ATLabel_WatchMode3View4Detail",
                DetailHorizontalOptions = LayoutOptions.End,
                DetailHorizontalAlignment = TextAlignment.End
            };
            mDetailLayouts[CateId.WatchMode3].Children.Add(view4);

            var view4TapArea = new DordarioCompoundControl
            {
                AutomationId = "ATControl_WatchMode32",
            };
            view4TapArea.Clicked += View4TapArea_Clicked;
            mDetailLayouts[CateId.WatchMode3].Children.Add(view4TapArea);

            var view5 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                TitleDetailSpacing = 3,
                Title = Resx.AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_WatchMode3View5Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_illumination,
                DetailAutomationId = "ATLabel_WatchMode3View5Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.WatchMode3].Children.Add(view5);

            var view6 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                TitleDetailSpacing = 3,
                Title = Resx.AppResources.guide_hold_3s,
                TitleAutomationId = "ATLabel_WatchMode3View6Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = ReplaceLineCode(Resx.AppResources.switch_auto_light_2),
                DetailAutomationId = "ATLabel_WatchMode3View6Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.WatchMode3].Children.Add(view6);

            // The guide_date text is registered under WatchMode3_LblMonthDay.
            var view7 = new DordarioLabel()
            {
                Text = Resx.AppResources.guide_date,
                AutomationId = "ATLabel_WatchMode3Label1",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start
            };
            mDetailLayouts[CateId.WatchMode3].Children.Add(view7);

            // Nine keys; the last holds a DordarioLabel, and LayoutGuideLabels_WatchMode3 casts it
            // to that type.
            mDetailLabels.Add(LabelId.WatchMode3_BlnMode, view1);
            mDetailLabels.Add(LabelId.WatchMode3_BlnSet, view2);
            mDetailLabels.Add(LabelId.WatchMode3_BlnSelectView, view3);
            mDetailLabels.Add(LabelId.WatchMode3_BlnSelectViewTapArea, view3TapArea3);
            mDetailLabels.Add(LabelId.WatchMode3_BlnTimeAdjustment, view4);
            mDetailLabels.Add(LabelId.WatchMode3_BlnTimeAdjustmentTapArea, view4TapArea);
            mDetailLabels.Add(LabelId.WatchMode3_BlnLight, view5);
            mDetailLabels.Add(LabelId.WatchMode3_BlnAutoLight, view6);
            mDetailLabels.Add(LabelId.WatchMode3_LblMonthDay, view7);
        }

        /// <summary>
        /// Same views as WatchMode3, with state position 3, a tap that leads back to WatchMode1 to
        /// close the cycle, and an hours-and-minutes label.
        /// </summary>
        private void SetGuideLabels_WatchMode4()
        {
            var view1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = Resx.AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_WatchMode4View1Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_mode,
                DetailAutomationId = "ATLabel_WatchMode4View1Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.WatchMode4].Children.Add(view1);

            var view2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = Resx.AppResources.guide_hold_2s,
                TitleAutomationId = "ATLabel_WatchMode4View2Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_set,
                DetailAutomationId = "ATLabel_WatchMode4View2Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.WatchMode4].Children.Add(view2);

            var switchTexts = new string[] { Resx.AppResources.guide_steps, Resx.AppResources.guide_seconds, Resx.AppResources.guide_date, Resx.AppResources.hours_and_minutes };
            // Position 3 in switchTexts is hours_and_minutes, the last entry.
            var view3 = new GuideBalloonWithState(Resx.AppResources.guide_switch_display, switchTexts, 3)
            {
                TitleAutomationId = "ATLabel_WatchMode4View3Title",
                DetailAutomationId = "ATLabel_WatchMode4View3Detail"
            };
            mDetailLayouts[CateId.WatchMode4].Children.Add(view3);

            var view3TapArea4 = new DordarioCompoundControl
            {
                AutomationId = "ATControl_WatchMode41",
            };
            // A tap wraps around to WatchMode1 through View3TapArea4_Clicked.
            view3TapArea4.Clicked += View3TapArea4_Clicked;
            mDetailLayouts[CateId.WatchMode4].Children.Add(view3TapArea4);

            var view4 = new GuideBalloonView(GuideBalloonView.WinType.NoTitleAndLinkAtBottom)
            {
                Detail = ReplaceLineCode(Resx.AppResources.guide_time_adjustment + "\n" + Resx.AppResources.guide_connection + "\n" + Resx.AppResources.guide_phone_finder),
                DetailAutomationId = "ATLabel_WatchMode4View4Detail",
                DetailHorizontalOptions = LayoutOptions.End,
                DetailHorizontalAlignment = TextAlignment.End
            };
            mDetailLayouts[CateId.WatchMode4].Children.Add(view4);

            var view4TapArea = new DordarioCompoundControl
            {
                AutomationId = "ATControl_WatchMode42",
            };
            view4TapArea.Clicked += View4TapArea_Clicked;
            mDetailLayouts[CateId.WatchMode4].Children.Add(view4TapArea);

            var view5 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                TitleDetailSpacing = 3,
                Title = Resx.AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_WatchMode4View5Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = Resx.AppResources.guide_illumination,
                DetailAutomationId = "ATLabel_WatchMode4View5Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.WatchMode4].Children.Add(view5);

            var view6 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                TitleDetailSpacing = 3,
                Title = Resx.AppResources.guide_hold_3s,
                TitleAutomationId = "ATLabel_WatchMode4View6Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = ReplaceLineCode(Resx.AppResources.switch_auto_light_2),
                DetailAutomationId = "ATLabel_WatchMode4View6Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.WatchMode4].Children.Add(view6);

            // This label reuses the hours_and_minutes resource that also ends switchTexts; layout
            // fixes its width at 80.
            var view7 = new DordarioLabel()
            {
                Text = Resx.AppResources.hours_and_minutes,
                AutomationId = "ATLabel_WatchMode4Label1",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start
            };
            mDetailLayouts[CateId.WatchMode4].Children.Add(view7);

            // Nine keys, matching the nine lookups in LayoutGuideLabels_WatchMode4.
            mDetailLabels.Add(LabelId.WatchMode4_BlnMode, view1);
            mDetailLabels.Add(LabelId.WatchMode4_BlnSet, view2);
            mDetailLabels.Add(LabelId.WatchMode4_BlnSelectView, view3);
            mDetailLabels.Add(LabelId.WatchMode4_BlnSelectViewTapArea, view3TapArea4);
            mDetailLabels.Add(LabelId.WatchMode4_BlnTimeAdjustment, view4);
            mDetailLabels.Add(LabelId.WatchMode4_BlnTimeAdjustmentTapArea, view4TapArea);
            mDetailLabels.Add(LabelId.WatchMode4_BlnLight, view5);
            mDetailLabels.Add(LabelId.WatchMode4_BlnAutoLight, view6);
            mDetailLabels.Add(LabelId.WatchMode4_LblHourMinute, view7);
        }

        /// <summary>
        /// Every layout method follows one pattern: compute the centre line, look up each view,
        /// measure it, get a point from a base ToScreenPositon helper, set flags to None and set
        /// bounds, then show the category background. With None, the layout reads all four
        /// Rectangle values as absolute units, and AutoSize lets it size the view from its own
        /// measurement.
        /// </summary>
        private void LayoutGuideLabels_WorldTime()
        {
            // With height 0 nothing is subtracted for half a view, so the result is 316 - 61.5 =
            // 254.5 minus the bar heights: the vertical centre line of the 432-tall image placed
            // in InitializeView.
            double centerY = CalcWatchTopYpos(316, 0);
            Point pos;

            var view1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnMode);
            double v1w = view1.GetWidth();
            double v1h = view1.GetHeight();
            // The mode balloon uses offsets (140, 180), as in every category. Its measured width
            // and height go to the helper together with the offsets.
            pos = ToScreenPositonBottomLeft(centerY, 140, 180, v1w, v1h);
            AbsoluteLayout.SetLayoutFlags(view1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view1, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view2 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnSwapHTDT);
            double v2w = view2.GetWidth();
            double v2h = view2.GetHeight();
            // The swap balloon uses the top-right helper with offsets (140, 166), the pair used
            // for top-side anchors throughout this class.
            pos = ToScreenPositonTopRight(centerY, 140, 166, v2w, v2h);
            AbsoluteLayout.SetLayoutFlags(view2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view2, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // The category's detail background is made visible only after all of its views have
            // bounds.
            var background = mDetailBackground.GetValueOrDefault(CateId.WorldTime);
            background.IsVisible = true;
        }

        /// <summary>
        /// Balloons report their own size through GetWidth and GetHeight. Labels get their width
        /// from the base GetWidth and their height from mUtil.GetHeight2 at that width, so the
        /// helper receives a height that matches the width it is given.
        /// </summary>
        private void LayoutGuideLabels_StopWatch()
        {
            double centerY = CalcWatchTopYpos(316, 0);
            Point pos;

            var view1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_BlnMode);
            double v1w = view1.GetWidth();
            double v1h = view1.GetHeight();
            pos = ToScreenPositonBottomLeft(centerY, 140, 180, v1w, v1h);
            AbsoluteLayout.SetLayoutFlags(view1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view1, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view2 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_BlnLight);
            double v2w = view2.GetWidth();
            double v2h = view2.GetHeight();
            // The illumination balloon shares the y offset 180 with the mode balloon but uses x
            // offset 22.
            pos = ToScreenPositonBottomLeft(centerY, 22, 180, v2w, v2h);
            AbsoluteLayout.SetLayoutFlags(view2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view2, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view3 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_LblSplitLap);
            double v3w = GetWidth(view3);
            // Height is measured at the width just computed; a different width would change the
            // wrap and therefore the height.
            double v3h = mUtil.GetHeight2(view3, v3w);
            // Split/lap uses the top-left helper with (140, 166), lap/reset uses top-right, and
            // start/stop uses bottom-right with (140, 180). Together they put one label on each
            // corner anchor.
            pos = ToScreenPositonTopLeft(centerY, 140, 166, v3w, v3h);
            AbsoluteLayout.SetLayoutFlags(view3, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view3, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view4 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_LblLapReset);
            double v4w = GetWidth(view4);
            double v4h = mUtil.GetHeight2(view4, v4w);
            pos = ToScreenPositonTopRight(centerY, 140, 166, v4w, v4h);
            AbsoluteLayout.SetLayoutFlags(view4, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view4, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view5 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_LblStartStop);
            double v5w = GetWidth(view5);
            double v5h = mUtil.GetHeight2(view5, v5w);
            pos = ToScreenPositonBottomRight(centerY, 140, 180, v5w, v5h);
            AbsoluteLayout.SetLayoutFlags(view5, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view5, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var background = mDetailBackground.GetValueOrDefault(CateId.StopWatch);
            background.IsVisible = true;
        }

        /// <summary>
        /// Timer places a mode balloon and four labels. Two of them get a few extra units of width
        /// and their own offset pairs, (95, 145) and (58, 180).
        /// </summary>
        private void LayoutGuideLabels_Timer()
        {
            double centerY = CalcWatchTopYpos(316, 0);
            Point pos;

            var view1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.Timer_BlnMode);
            double v1w = view1.GetWidth();
            double v1h = view1.GetHeight();
            pos = ToScreenPositonBottomLeft(centerY, 140, 180, v1w, v1h);
            AbsoluteLayout.SetLayoutFlags(view1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view1, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view2 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Timer_LblResetAutostart);
            double v2w = GetWidth(view2);
            double v2h = mUtil.GetHeight2(view2, v2w);
            // Reset/auto-start uses the top-right anchor at (140, 166).
            pos = ToScreenPositonTopRight(centerY, 140, 166, v2w, v2h);
            AbsoluteLayout.SetLayoutFlags(view2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view2, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view3 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Timer_LblStartStop);
            double v3w = GetWidth(view3);
            double v3h = mUtil.GetHeight2(view3, v3w);
            pos = ToScreenPositonBottomRight(centerY, 140, 180, v3w, v3h);
            AbsoluteLayout.SetLayoutFlags(view3, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view3, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view4 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Timer_LblTimerNumber);
            // Three is added to the measured width. v4w is used only for the height measurement
            // and the helper call, and the bounds stay AutoSize, so the extra 3 changes the
            // computed point and height but not the view's own width.
            double v4w = GetWidth(view4) + 3;
            double v4h = mUtil.GetHeight2(view4, v4w);
            // Offsets (95, 145) are used only for the timer-number label here and the alarm-signal
            // label in Alarm.
            pos = ToScreenPositonBottomRight(centerY, 95, 145, v4w, v4h);
            AbsoluteLayout.SetLayoutFlags(view4, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view4, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view5 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Timer_LblRemainSets);
            // Same +3 padding as the timer-number label, used only for measurement and
            // positioning.
            double v5w = GetWidth(view5) + 3;
            double v5h = mUtil.GetHeight2(view5, v5w);
            // Remaining sets is anchored bottom-left at (58, 180), the left-hand offset also used
            // by the alarm-number and recall-number labels.
            pos = ToScreenPositonBottomLeft(centerY, 58, 180, v5w, v5h);
            AbsoluteLayout.SetLayoutFlags(view5, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view5, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var background = mDetailBackground.GetValueOrDefault(CateId.Timer);
            background.IsVisible = true;
        }

        /// <summary>
        /// Follows the Timer pattern. The select-number label is the one with a fixed width, and
        /// the alarm-signal label gets +2 width padding.
        /// </summary>
        private void LayoutGuideLabels_Alarm()
        {
            double centerY = CalcWatchTopYpos(316, 0);
            Point pos;

            var view1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.Alarm_BlnMode);
            double v1w = view1.GetWidth();
            double v1h = view1.GetHeight();
            pos = ToScreenPositonBottomLeft(centerY, 140, 180, v1w, v1h);
            AbsoluteLayout.SetLayoutFlags(view1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view1, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view2 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Alarm_LblSwapOnOff);
            double v2w = GetWidth(view2);
            double v2h = mUtil.GetHeight2(view2, v2w);
            pos = ToScreenPositonTopRight(centerY, 140, 166, v2w, v2h);
            AbsoluteLayout.SetLayoutFlags(view2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view2, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view3 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Alarm_LblSelectNumber);
            // Fixed width: 80 is used for the height measurement, for the helper and in the
            // bounds. The label therefore wraps at 80 and its height comes from that wrap.
            double v3w = 80;
            double v3h = mUtil.GetHeight2(view3, v3w);
            pos = ToScreenPositonBottomRight(centerY, 140, 180, v3w, v3h);
            AbsoluteLayout.SetLayoutFlags(view3, AbsoluteLayoutFlags.None);
            // Width is 80 here instead of AutoSize; height is still AutoSize.
            AbsoluteLayout.SetLayoutBounds(view3, new Rectangle(pos.X, pos.Y, v3w, AbsoluteLayout.AutoSize));

            var view4 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Alarm_LblAlarmChime);
            // Two units of padding, which, like the +3 in Timer, only reach the measurement and
            // the computed point.
            double v4w = GetWidth(view4) + 2;
            double v4h = mUtil.GetHeight2(view4, v4w);
            pos = ToScreenPositonBottomRight(centerY, 95, 145, v4w, v4h);
            AbsoluteLayout.SetLayoutFlags(view4, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view4, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view5 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Alarm_LblAlarmNumber);
            double v5w = GetWidth(view5) + 3;
            double v5h = mUtil.GetHeight2(view5, v5w);
            // Alarm number uses the same bottom-left (58, 180) anchor as the Timer remaining-sets
            // label.
            pos = ToScreenPositonBottomLeft(centerY, 58, 180, v5w, v5h);
            AbsoluteLayout.SetLayoutFlags(view5, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view5, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var background = mDetailBackground.GetValueOrDefault(CateId.Alarm);
            background.IsVisible = true;
        }

        /// <summary>
        /// DataRecall places two balloons and three labels. The recall-number label has a fixed
        /// width of 90 that also goes into its bounds.
        /// </summary>
        private void LayoutGuideLabels_DataRecall()
        {
            double centerY = CalcWatchTopYpos(316, 0);
            Point pos;

            var view1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.DataRecall_BlnMode);
            double v1w = view1.GetWidth();
            double v1h = view1.GetHeight();
            pos = ToScreenPositonBottomLeft(centerY, 140, 180, v1w, v1h);
            AbsoluteLayout.SetLayoutFlags(view1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view1, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view2 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.DataRecall_BlnSelectNumber);
            double v2w = view2.GetWidth();
            double v2h = view2.GetHeight();
            // The hold-2 s balloon takes the top-left anchor at (140, 166).
            pos = ToScreenPositonTopLeft(centerY, 140, 166, v2w, v2h);
            AbsoluteLayout.SetLayoutFlags(view2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view2, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // This key holds the lap_data_search_minus label, so that text is the one placed
            // top-right.
            var view3 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.DataRecall_LblDataSearchPlus);
            double v3w = GetWidth(view3);
            double v3h = mUtil.GetHeight2(view3, v3w);
            pos = ToScreenPositonTopRight(centerY, 140, 166, v3w, v3h);
            AbsoluteLayout.SetLayoutFlags(view3, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view3, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view4 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.DataRecall_LblDataSearchMinus);
            // One unit of padding, used only for measurement and for the bottom-right point of the
            // plus label stored under this key.
            double v4w = GetWidth(view4) + 1;
            double v4h = mUtil.GetHeight2(view4, v4w);
            pos = ToScreenPositonBottomRight(centerY, 140, 180, v4w, v4h);
            AbsoluteLayout.SetLayoutFlags(view4, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view4, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view5 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.DataRecall_LblDataRecallNumber);
            // Fixed width 90, given to GetHeight2, to the helper and to the bounds, so the text
            // wraps at 90.
            double v5w = 90;
            double v5h = mUtil.GetHeight2(view5, v5w);
            pos = ToScreenPositonBottomLeft(centerY, 58, 180, v5w, v5h);
            AbsoluteLayout.SetLayoutFlags(view5, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view5, new Rectangle(pos.X, pos.Y, v5w, AbsoluteLayout.AutoSize));

            var background = mDetailBackground.GetValueOrDefault(CateId.DataRecall);
            background.IsVisible = true;
        }

        /// <summary>
        /// WatchMode1 lays out the shared watch-mode views and its two labels. The mode balloon is
        /// forced to width 40, and the switch-display balloon is capped at 70 before measuring.
        /// Each tap control takes its position from its balloon. The light balloon is stacked from
        /// the auto-light balloon's height.
        /// </summary>
        private void LayoutGuideLabels_WatchMode1()
        {
            double centerY = CalcWatchTopYpos(316, 0);
            Point pos;

            var view1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode1_BlnMode);
            // The mode balloon's width is set to 40 before its height is read, so GetHeight
            // reflects text laid out at that width; reading the height first would give the
            // unforced height.
            double v1w = 40;
            view1.SetWidth(v1w);
            double v1h = view1.GetHeight();
            pos = ToScreenPositonBottomLeft(centerY, 140, 180, v1w, v1h);
            AbsoluteLayout.SetLayoutFlags(view1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view1, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view2 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode1_BlnSet);
            double v2w = view2.GetWidth();
            double v2h = view2.GetHeight();
            pos = ToScreenPositonTopLeft(centerY, 140, 166, v2w, v2h);
            AbsoluteLayout.SetLayoutFlags(view2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view2, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view3 = (GuideBalloonWithState)mDetailLabels.GetValueOrDefault(LabelId.WatchMode1_BlnSelectView);
            // The cap must be set before GetWidth and GetHeight so that both measurements reflect
            // the 70-unit limit.
            view3.MaximumWidthRequest = 70;
            double v3w = view3.GetWidth();
            double v3h = view3.GetHeight();
            pos = ToScreenPositonTopRight(centerY, 140, 166, v3w, v3h);
            AbsoluteLayout.SetLayoutFlags(view3, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view3, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // The tap control uses the balloon's width but only its title height, and the same
            // top-right anchor at (140, 166). It therefore covers a strip of that height at the
            // balloon's anchor corner, not the whole balloon.
            var view3Back = (View)mDetailLabels.GetValueOrDefault(LabelId.WatchMode1_BlnSelectViewTapArea);
            double v3bw = view3.GetWidth();
            // GetTitleHeight is specific to GuideBalloonWithState, which is why view3 was cast to
            // that type.
            double v3bh = view3.GetTitleHeight();
            pos = ToScreenPositonTopRight(centerY, 140, 166, v3bw, v3bh);
            AbsoluteLayout.SetLayoutFlags(view3Back, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view3Back, new Rectangle(pos.X, pos.Y, v3bw, v3bh));

            var view4 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode1_BlnTimeAdjustment);
            double v4w = view4.GetWidth();
            double v4h = view4.GetHeight();
            // Three is added to the width passed to the helper, so the computed point is three
            // units further from the anchor than the balloon's measured width alone would give.
            pos = ToScreenPositonBottomRight(centerY, 140, 150, v4w + 3, v4h);
            AbsoluteLayout.SetLayoutFlags(view4, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view4, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            var view4Back = (View)mDetailLabels.GetValueOrDefault(LabelId.WatchMode1_BlnTimeAdjustmentTapArea);
            AbsoluteLayout.SetLayoutFlags(view4Back, AbsoluteLayoutFlags.None);
            // The tap control reuses the same point but takes the unpadded v4w and v4h, so its
            // rectangle starts where the balloon starts and has the balloon's measured size.
            AbsoluteLayout.SetLayoutBounds(view4Back, new Rectangle(pos.X, pos.Y, v4w, v4h));

            // The auto-light key is read first because the light balloon's offset below needs this
            // balloon's height.
            var view5 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode1_BlnAutoLight);
            double v5w = view5.GetWidth();
            double v5h = view5.GetHeight();
            // The y offset is 180 + 39 = 219, lower than the 180 used by the other bottom anchors.
            pos = ToScreenPositonBottomLeft(centerY, 22, 180 + 39, v5w, v5h);
            AbsoluteLayout.SetLayoutFlags(view5, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view5, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view6 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode1_BlnLight);
            double v6w = view6.GetWidth();
            double v6h = view6.GetHeight();
            // The light balloon is anchored at 219 - v5h. For example, with an auto-light height
            // of 30 it lands at 189, with its bottom edge on the auto-light balloon's top, both at
            // x offset 22.
            pos = ToScreenPositonBottomLeft(centerY, 22, 180 + 39 - v5h - 0, v6w, v6h);
            AbsoluteLayout.SetLayoutFlags(view6, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view6, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view7 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.WatchMode1_LblGoalAchievement);
            // Fixed width 70 matches the WordWrap set on this label, and the height is measured at
            // 70.
            double v7w = 70;
            double v7h = mUtil.GetHeight2(view7, v7w);
            // Goal achievement is anchored top-left at (11, 140 + 26) = (11, 166), the smallest x
            // offset in the class.
            pos = ToScreenPositonTopLeft(centerY, 11, 140 + 26, v7w, v7h);
            AbsoluteLayout.SetLayoutFlags(view7, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view7, new Rectangle(pos.X, pos.Y, v7w, AbsoluteLayout.AutoSize));

            var view8 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.WatchMode1_LblStepsStepGraph);
            // Fixed width 50 for the two-line steps text; GetHeight2 returns the wrapped height at
            // 50.
            double v8w = 50;
            double v8h = mUtil.GetHeight2(view8, v8w);
            // Anchored bottom-left at (86, 180), a point also used by the WatchMode3 date label.
            pos = ToScreenPositonBottomLeft(centerY, 86, 180, v8w, v8h);
            AbsoluteLayout.SetLayoutFlags(view8, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view8, new Rectangle(pos.X, pos.Y, v8w, AbsoluteLayout.AutoSize));

            var background = mDetailBackground.GetValueOrDefault(CateId.WatchMode1);
            background.IsVisible = true;
        }

        /// <summary>
        /// Same steps as WatchMode1 without the two labels. The mode balloon keeps its own measured
        /// width here instead of being set to 40.
        /// </summary>
        private void LayoutGuideLabels_WatchMode2()
        {
            double centerY = CalcWatchTopYpos(316, 0);
            Point pos;

            var view1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode2_BlnMode);
            // GetWidth is read without SetWidth first, so this balloon's size is whatever it
            // measures on its own.
            double v1w = view1.GetWidth();
            double v1h = view1.GetHeight();
            pos = ToScreenPositonBottomLeft(centerY, 140, 180, v1w, v1h);
            AbsoluteLayout.SetLayoutFlags(view1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view1, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view2 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode2_BlnSet);
            double v2w = view2.GetWidth();
            double v2h = view2.GetHeight();
            pos = ToScreenPositonTopLeft(centerY, 140, 166, v2w, v2h);
            AbsoluteLayout.SetLayoutFlags(view2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view2, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view3 = (GuideBalloonWithState)mDetailLabels.GetValueOrDefault(LabelId.WatchMode2_BlnSelectView);
            // Cap of 70 set before measuring, as in the other watch modes.
            view3.MaximumWidthRequest = 70;
            double v3w = view3.GetWidth();
            double v3h = view3.GetHeight();
            pos = ToScreenPositonTopRight(centerY, 140, 166, v3w, v3h);
            AbsoluteLayout.SetLayoutFlags(view3, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view3, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view3Back = (View)mDetailLabels.GetValueOrDefault(LabelId.WatchMode2_BlnSelectViewTapArea);
            double v3bw = view3.GetWidth();
            // Title height only, so the tap control covers the title strip of the switch-display
            // balloon.
            double v3bh = view3.GetTitleHeight();
            pos = ToScreenPositonTopRight(centerY, 140, 166, v3bw, v3bh);
            AbsoluteLayout.SetLayoutFlags(view3Back, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view3Back, new Rectangle(pos.X, pos.Y, v3bw, v3bh));

            var view4 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode2_BlnTimeAdjustment);
            double v4w = view4.GetWidth();
            double v4h = view4.GetHeight();
            // Padded width for the point; the tap control below uses the unpadded size at the same
            // point.
            pos = ToScreenPositonBottomRight(centerY, 140, 150, v4w + 3, v4h);
            AbsoluteLayout.SetLayoutFlags(view4, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view4, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            var view4Back = (View)mDetailLabels.GetValueOrDefault(LabelId.WatchMode2_BlnTimeAdjustmentTapArea);
            AbsoluteLayout.SetLayoutFlags(view4Back, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view4Back, new Rectangle(pos.X, pos.Y, v4w, v4h));

            var view5 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode2_BlnAutoLight);
            double v5w = view5.GetWidth();
            double v5h = view5.GetHeight();
            // Auto-light at 219; the light balloon below is stacked by subtracting this balloon's
            // height.
            pos = ToScreenPositonBottomLeft(centerY, 22, 180 + 39, v5w, v5h);
            AbsoluteLayout.SetLayoutFlags(view5, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view5, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view6 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode2_BlnLight);
            double v6w = view6.GetWidth();
            double v6h = view6.GetHeight();
            // Same 219 - v5h stacking as WatchMode1.
            pos = ToScreenPositonBottomLeft(centerY, 22, 180 + 39 - v5h - 0, v6w, v6h);
            AbsoluteLayout.SetLayoutFlags(view6, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view6, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var background = mDetailBackground.GetValueOrDefault(CateId.WatchMode2);
            background.IsVisible = true;
        }

        /// <summary>
        /// Same as WatchMode1 except that the only label is the date label, laid out at its
        /// measured width.
        /// </summary>
        private void LayoutGuideLabels_WatchMode3()
        {
            double centerY = CalcWatchTopYpos(316, 0);
            Point pos;

            var view1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode3_BlnMode);
            double v1w = 40;
            // Width forced to 40 before the height is read, as in WatchMode1 and WatchMode4.
            view1.SetWidth(v1w);
            double v1h = view1.GetHeight();
            pos = ToScreenPositonBottomLeft(centerY, 140, 180, v1w, v1h);
            AbsoluteLayout.SetLayoutFlags(view1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view1, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view2 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode3_BlnSet);
            double v2w = view2.GetWidth();
            double v2h = view2.GetHeight();
            pos = ToScreenPositonTopLeft(centerY, 140, 166, v2w, v2h);
            AbsoluteLayout.SetLayoutFlags(view2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view2, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view3 = (GuideBalloonWithState)mDetailLabels.GetValueOrDefault(LabelId.WatchMode3_BlnSelectView);
            view3.MaximumWidthRequest = 70;
            double v3w = view3.GetWidth();
            double v3h = view3.GetHeight();
            pos = ToScreenPositonTopRight(centerY, 140, 166, v3w, v3h);
            AbsoluteLayout.SetLayoutFlags(view3, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view3, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view3Back = (View)mDetailLabels.GetValueOrDefault(LabelId.WatchMode3_BlnSelectViewTapArea);
            double v3bw = view3.GetWidth();
            // Tap strip height comes from the balloon's title only.
            double v3bh = view3.GetTitleHeight();
            pos = ToScreenPositonTopRight(centerY, 140, 166, v3bw, v3bh);
            AbsoluteLayout.SetLayoutFlags(view3Back, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view3Back, new Rectangle(pos.X, pos.Y, v3bw, v3bh));

            var view4 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode3_BlnTimeAdjustment);
            double v4w = view4.GetWidth();
            double v4h = view4.GetHeight();
            // Padded width goes only into the point calculation.
            pos = ToScreenPositonBottomRight(centerY, 140, 150, v4w + 3, v4h);
            AbsoluteLayout.SetLayoutFlags(view4, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view4, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            var view4Back = (View)mDetailLabels.GetValueOrDefault(LabelId.WatchMode3_BlnTimeAdjustmentTapArea);
            AbsoluteLayout.SetLayoutFlags(view4Back, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view4Back, new Rectangle(pos.X, pos.Y, v4w, v4h));

            var view5 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode3_BlnAutoLight);
            double v5w = view5.GetWidth();
            double v5h = view5.GetHeight();
            pos = ToScreenPositonBottomLeft(centerY, 22, 180 + 39, v5w, v5h);
            AbsoluteLayout.SetLayoutFlags(view5, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view5, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view6 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode3_BlnLight);
            double v6w = view6.GetWidth();
            double v6h = view6.GetHeight();
            // Light balloon stacked on the auto-light balloon at 219 - v5h.
            pos = ToScreenPositonBottomLeft(centerY, 22, 180 + 39 - v5h - 0, v6w, v6h);
            AbsoluteLayout.SetLayoutFlags(view6, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view6, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view7 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.WatchMode3_LblMonthDay);
            // Measured width, unlike the fixed widths of the WatchMode1 and WatchMode4 labels;
            // bounds stay AutoSize in both directions.
            double v7w = GetWidth(view7);
            double v7h = mUtil.GetHeight2(view7, v7w);
            pos = ToScreenPositonBottomLeft(centerY, 86, 180, v7w, v7h);
            AbsoluteLayout.SetLayoutFlags(view7, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view7, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var background = mDetailBackground.GetValueOrDefault(CateId.WatchMode3);
            background.IsVisible = true;
        }

        /// <summary>
        /// Same as WatchMode3, but its hours-and-minutes label has a fixed width of 80 at x offset
        /// 88.
        /// </summary>
        private void LayoutGuideLabels_WatchMode4()
        {
            double centerY = CalcWatchTopYpos(316, 0);
            Point pos;

            var view1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode4_BlnMode);
            double v1w = 40;
            // The mode balloon is forced to width 40 before measuring height.
            view1.SetWidth(v1w);
            double v1h = view1.GetHeight();
            pos = ToScreenPositonBottomLeft(centerY, 140, 180, v1w, v1h);
            AbsoluteLayout.SetLayoutFlags(view1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view1, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view2 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode4_BlnSet);
            double v2w = view2.GetWidth();
            double v2h = view2.GetHeight();
            pos = ToScreenPositonTopLeft(centerY, 140, 166, v2w, v2h);
            AbsoluteLayout.SetLayoutFlags(view2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view2, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view3 = (GuideBalloonWithState)mDetailLabels.GetValueOrDefault(LabelId.WatchMode4_BlnSelectView);
            view3.MaximumWidthRequest = 70;
            double v3w = view3.GetWidth();
            double v3h = view3.GetHeight();
            pos = ToScreenPositonTopRight(centerY, 140, 166, v3w, v3h);
            AbsoluteLayout.SetLayoutFlags(view3, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view3, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view3Back = (View)mDetailLabels.GetValueOrDefault(LabelId.WatchMode4_BlnSelectViewTapArea);
            double v3bw = view3.GetWidth();
            // The tap strip covers the title area of the switch-display balloon at the same
            // anchor.
            double v3bh = view3.GetTitleHeight();
            pos = ToScreenPositonTopRight(centerY, 140, 166, v3bw, v3bh);
            AbsoluteLayout.SetLayoutFlags(view3Back, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view3Back, new Rectangle(pos.X, pos.Y, v3bw, v3bh));

            var view4 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode4_BlnTimeAdjustment);
            double v4w = view4.GetWidth();
            double v4h = view4.GetHeight();
            // Padded width affects only the point shared with the tap control.
            pos = ToScreenPositonBottomRight(centerY, 140, 150, v4w + 3, v4h);
            AbsoluteLayout.SetLayoutFlags(view4, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view4, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            var view4Back = (View)mDetailLabels.GetValueOrDefault(LabelId.WatchMode4_BlnTimeAdjustmentTapArea);
            AbsoluteLayout.SetLayoutFlags(view4Back, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view4Back, new Rectangle(pos.X, pos.Y, v4w, v4h));

            var view5 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode4_BlnAutoLight);
            double v5w = view5.GetWidth();
            double v5h = view5.GetHeight();
            pos = ToScreenPositonBottomLeft(centerY, 22, 180 + 39, v5w, v5h);
            AbsoluteLayout.SetLayoutFlags(view5, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view5, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view6 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode4_BlnLight);
            double v6w = view6.GetWidth();
            double v6h = view6.GetHeight();
            // Light balloon stacked by subtracting the auto-light balloon's height from 219.
            pos = ToScreenPositonBottomLeft(centerY, 22, 180 + 39 - v5h - 0, v6w, v6h);
            AbsoluteLayout.SetLayoutFlags(view6, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view6, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view7 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.WatchMode4_LblHourMinute);
            // Fixed width 80 used for measurement, positioning and bounds, so the text wraps at
            // 80.
            double v7w = 80;
            double v7h = mUtil.GetHeight2(view7, v7w);
            // x offset 88 is two units to the right of the 86 used for the WatchMode1 and
            // WatchMode3 labels.
            pos = ToScreenPositonBottomLeft(centerY, 88, 180, v7w, v7h);
            AbsoluteLayout.SetLayoutFlags(view7, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view7, new Rectangle(pos.X, pos.Y, v7w, AbsoluteLayout.AutoSize));

            var background = mDetailBackground.GetValueOrDefault(CateId.WatchMode4);
            background.IsVisible = true;
        }

        /// <summary>
        /// Shared by the time-adjustment tap controls of all four watch modes. The sender is cast
        /// with as, which yields null when the sender is not a DordarioCompoundControl, and a new
        /// GuideTimeReceptionPageQXSA8 is built on every tap.
        /// </summary>
        private void View4TapArea_Clicked(object aSender, EventArgs aArg)
        {
            OnTapAction(aSender as DordarioCompoundControl, new GuideTimeReceptionPageQXSA8());
        }

        /// <summary>
        /// The switch-display tap in WatchMode1 hides the category selector, then switches to
        /// WatchMode2. The selector is hidden first so the switch happens with it closed.
        /// </summary>
        private void View3TapArea1_Clicked(object aSender, EventArgs aArg)
        {
            // Logged with an empty tag; the message names the handler so each tap can be traced.
            Log.Debug("", "GuideCategoryPageQXSA8.View3TapArea1_Clicked()");
            HideCategorySelector();
            // IndexOf on the current list gives 6 for WatchMode2. If the entry were removed from
            // mCategories, IndexOf would return -1 and that value would go to SwitchCategory.
            int index = mCategories.IndexOf(CateId.WatchMode2);
            SwitchCategory(index, false);
        }

        /// <summary>
        /// WatchMode2's switch-display tap moves to WatchMode3, the next step of the cycle.
        /// </summary>
        private void View3TapArea2_Clicked(object aSender, EventArgs aArg)
        {
            Log.Debug("", "GuideCategoryPageQXSA8.View3TapArea2_Clicked()");
            HideCategorySelector();
            // IndexOf(WatchMode3) is 7 with the current mCategories order.
            int index = mCategories.IndexOf(CateId.WatchMode3);
            SwitchCategory(index, false);
        }

        /// <summary>
        /// WatchMode3's switch-display tap moves to WatchMode4.
        /// </summary>
        private void View3TapArea3_Clicked(object aSender, EventArgs aArg)
        {
            Log.Debug("", "GuideCategoryPageQXSA8.View3TapArea3_Clicked()");
            HideCategorySelector();
            // IndexOf(WatchMode4) is 8, the last index in mCategories.
            int index = mCategories.IndexOf(CateId.WatchMode4);
            SwitchCategory(index, false);
        }

        /// <summary>
        /// WatchMode4's switch-display tap wraps back to WatchMode1 and closes the cycle that
        /// follows the switchTexts order.
        /// </summary>
        private void View3TapArea4_Clicked(object aSender, EventArgs aArg)
        {
            Log.Debug("", "GuideCategoryPageQXSA8.View3TapArea4_Clicked()");
            HideCategorySelector();
            // IndexOf(WatchMode1) is 0, the same index LayoutLabels selects when layout finishes.
            int index = mCategories.IndexOf(CateId.WatchMode1);
            SwitchCategory(index, false);
        }
    }
}
