/*
 * Builds a guide page for one watch model, in which each of seven categories pairs a watch image
 * with callout balloons and labels placed around it. InitializeView sets each category's image and
 * the watch view, and creates mDetailLabels. SetLabels then creates every callout, adds it to its
 * category layout and records it under a LabelId. LayoutLabels measures each recorded callout,
 * positions it from the shared watch centre, shows the category background, selects index 0 and
 * drops mDetailLabels, so the three must run in that order. The two timekeeping categories switch
 * to each other through tap areas, and their time-adjustment tap areas open a reception guide
 * page.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using BraroVex;
using DORDARIO_Lib;

namespace ObvaLix
{

    /// <summary>
    /// Guide page for the Qx_Gy8 watch. It supplies seven categories, with two timekeeping
    /// variants, and builds a callout for each button. Tapping some callouts switches between the
    /// two timekeeping variants or opens the time-reception guide.
    /// </summary>
    internal sealed class GuideCategoryPageQXGY8 : GuideCategoryPage
    {
        #region constants

        /// <summary>
        /// This list is parallel to mWatchModes: the entry at index i must match the watch mode at
        /// the same index. The order here is also the order of the category bar. The view6 tap
        /// handlers find the timekeeping variants with IndexOf, so both WatchMode1 and WatchMode2
        /// must stay in this list. If either is removed, IndexOf returns -1.
        /// </summary>
        private static readonly List<CateId> mCategories = new List<CateId>
        {
            CateId.WatchMode1,
            CateId.StopWatch,
            CateId.DataRecall,
            CateId.Timer,
            CateId.WorldTime,
            CateId.Alarm,
            CateId.WatchMode2
        };

        /// <summary>
        /// Each value keys one view in mDetailLabels. A value must be added exactly once in a
        /// SetGuideLabels_* method before the matching LayoutGuideLabels_* method reads it.
        /// Dictionary.Add throws on a second add of the same key. A missing key makes
        /// GetValueOrDefault return null, and the layout code then fails on that null.
        /// </summary>
        private enum LabelId
        {
            /// <summary>
            /// WorldTime needs only these two keys. Both hold GuideBalloonView values, which
            /// LayoutGuideLabels_WorldTime casts back to that type before measuring them.
            /// </summary>
            WorldTime_BlnMode,          // World Time
            WorldTime_BlnSwapHTWT,      // World Time

            StopWatch_BlnMode,          // Stop Watch
            /// <summary>
            /// The member is spelled with Bin and is read under that exact name in
            /// LayoutGuideLabels_StopWatch, so a rename must change both the Add call and the
            /// GetValueOrDefault call.
            /// </summary>
            StopWatch_BinMeasurementTime,
            StopWatch_BlnLight,
            StopWatch_LblStartStop,
            StopWatch_LblLapReset,
            StopWatch_BlnSplitLap,
            StopWatch_LblLapNumber,

            /// <summary>
            /// Of the six Timer keys, the two Bln keys hold balloons and the four Lbl keys hold
            /// DordarioLabel values.
            /// </summary>
            Timer_BlnMode,              // Timer
            Timer_BlnSkipMeasure,
            Timer_LblTimerNumber,
            Timer_LblStartStop,
            Timer_LblResetAutostart,
            Timer_LblRemainSets,

            Alarm_BlnMode,              // Alarm
            Alarm_LblAlarmNumber,
            Alarm_LblAlarmChime,
            Alarm_LblSelectNumber,
            Alarm_LblSwitchOnOff,

            DataRecall_BlnMode,         // Stop Watch Data Recall
            DataRecall_LblSelectNumber,
            DataRecall_LblStartRecording,
            DataRecall_LblDataSearchPlus,
            DataRecall_LblDataSearchMinus,
            DataRecall_LblDataRecallNumber,

            /// <summary>
            /// Every key whose name contains Lbl holds a DordarioLabel, and the layout methods cast
            /// those entries to DordarioLabel before measuring them with GetWidth and
            /// mUtil.GetHeight2.
            /// </summary>
            WatchMode1_BlnMode,         // Timekeeping Function
            WatchMode1_BlnSet,
            WatchMode1_BlnLight,
            WatchMode1_BlnAutoLight,
            WatchMode1_BlnTimeAdjustment,
            /// <summary>
            /// The TapArea keys hold DordarioCompoundControl tap areas, not balloons. The layout
            /// methods read them only as View, because all they need to do is set their bounds.
            /// </summary>
            WatchMode1_BlnTimeAdjustmentTapArea,
            WatchMode1_BlnSwitchView,
            WatchMode1_BlnSwitchViewTapArea,
            WatchMode1_LblStepCount,
            WatchMode1_LblStepGraph,
            WatchMode1_LblGoalAchievement,

            /// <summary>
            /// WatchMode2 repeats the WatchMode1 keys under a WatchMode2 prefix, but it has a
            /// single date label where WatchMode1 has three step labels.
            /// </summary>
            WatchMode2_BlnMode,         // Timekeeping Function
            WatchMode2_BlnSet,
            WatchMode2_BlnLight,
            WatchMode2_BlnAutoLight,
            WatchMode2_BlnTimeAdjustment,
            WatchMode2_BlnTimeAdjustmentTapArea,
            WatchMode2_BlnSwitchView,
            WatchMode2_BlnSwitchViewTapArea,
            WatchMode2_LblDate,
        }

        /// <summary>
        /// This array is indexed in step with mCategories. WatchMode1 and WatchMode2 both use
        /// GuideCate_WatchMode, so the two timekeeping variants share one watch mode and differ
        /// only in their image and callouts.
        /// </summary>
        private static readonly WatchView.WatchMode[] mWatchModes = new WatchView.WatchMode[]
        {
            WatchView.WatchMode.GuideCate_WatchMode,
            WatchView.WatchMode.GuideCate_StopWatch,
            WatchView.WatchMode.GuideCate_DataRecall,
            WatchView.WatchMode.GuideCate_Timer,
            WatchView.WatchMode.GuideCate_WorldTime,
            WatchView.WatchMode.GuideCate_Alarm,
            WatchView.WatchMode.GuideCate_WatchMode
        };

        #endregion

        #region private members

        /// <summary>
        ///   Get IDependencyUtils
        /// </summary>
        readonly IDependencyUtils mUtil = DependencyService.Get<IDependencyUtils>();

        /// <summary>
        /// This dictionary lives only between SetLabels and the end of LayoutLabels, which sets it
        /// to null. Any later use of it throws.
        /// </summary>
        Dictionary<LabelId, View> mDetailLabels;

        #endregion

        #region constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        public GuideCategoryPageQXGY8(GuideCategoryPage.ShowType aShowType) : base(aShowType)
        {
        }

        #endregion

        #region methods
        /// <summary>
        /// Returns the shared static list, so any change a caller makes to it affects every
        /// instance of this page.
        /// </summary>
        protected override List<CateId> Categories()
        {
            return mCategories;
        }

        /// <summary>
        /// The same static array is returned on every call, so writing an element through it
        /// changes the mode for every instance of this page, not just the caller's.
        /// </summary>
        protected override WatchView.WatchMode[] WatchModes()
        {
            return mWatchModes;
        }
        #endregion


        /// <summary>
        /// Converts a watch-face Y measured on the full screen into the top Y of an element of
        /// height aHeight inside the content area. It subtracts half the height, both bar heights
        /// and the 61.5 category bar, which matches CategoryBarHeight. For example, (316, 390)
        /// gives 316 - 195 - 61.5 = 59.5, minus the status and navigation bar heights. Passing 0
        /// for the height gives the watch centre itself, which the layout methods use as their
        /// anchor.
        /// </summary>
        private static double CalcWatchTopYpos(double aCenterY, double aHeight)
        {
            // With a height of 460, as used for the watch view, the result is 316 - 230 - 61.5 =
            // 24.5 minus the two bar heights. With 390 for the category images it is 59.5 minus
            // them, so each image top sits 35 below the watch view top.
            return aCenterY - aHeight / 2 - DordarioViewConstants.STATUS_BAR_HEIGHT - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - 61.5;
        }
        #region method of GuideCategoryPage

        protected override double DetailViewHeight()
        {
            return 460.0;
        }

        /// <summary>
        /// This value is also hard-coded as the last term of CalcWatchTopYpos. Change both
        /// together.
        /// </summary>
        protected override double CategoryBarHeight()
        {
            return 61.5;
        }

        /// <summary>
        /// 3 columns by 2 rows gives six cells for the seven categories in mCategories.
        /// </summary>
        protected override int CategoryBarColumn()
        {
            return 3;
        }

        protected override int CategoryBarRow()
        {
            return 2;
        }

        protected override double CategoryFontSize()
        {
            return 10;
        }

        /// <summary>
        /// Every category uses the same centre (316) and image size (290x390), so all the watch
        /// images line up with each other. The callout offsets in the layout methods assume that
        /// centre.
        /// </summary>
        protected override void InitializeView()
        {
            // Each of the seven CateId values in mCategories has exactly one entry here. The
            // collection initializer calls Dictionary.Add, so a repeated key would throw while the
            // page initialises. The entries are listed in a different order from mCategories and
            // are found by key. With XProportional, an ImagePosX of 0.5 centres each 290-wide
            // image horizontally, while Y, width and height stay absolute values.
            mGuideContent = new Dictionary<CateId, GuideContent>
                            {
                                    {
                                        CateId.WorldTime, new GuideContent
                                                        {
                                                            CategoryName = Resx.AppResources.guide_world_time,
                                                            ImageSourceName = "qx_gy8_guide_cate_wt",
                                                            ImagePosX = 0.5,
                                                            ImagePosY = CalcWatchTopYpos(316.0, 390.0),
                                                            ImageWidth = 290.0,
                                                            ImageHeight = 390.0,
                                                            LayoutFlags = AbsoluteLayoutFlags.XProportional
                                                        }
                                    },
                                    {
                                        CateId.StopWatch, new GuideContent
                                                          {
                                                              CategoryName = Resx.AppResources.guide_stopwatch,
                                                              ImageSourceName = "qx_gy8_guide_cate_sw",
                                                              ImagePosX = 0.5,
                                                              ImagePosY = CalcWatchTopYpos(316.0, 390.0),
                                                              ImageWidth = 290.0,
                                                              ImageHeight = 390.0,
                                                              LayoutFlags = AbsoluteLayoutFlags.XProportional
                                                          }
                                    },
                                    {
                                        CateId.Timer, new GuideContent
                                                      {
                                                          CategoryName = Resx.AppResources.guide_timer,
                                                          ImageSourceName = "qx_gy8_guide_cate_tr",
                                                          ImagePosX = 0.5,
                                                          ImagePosY = CalcWatchTopYpos(316.0, 390.0),
                                                          ImageWidth = 290.0,
                                                          ImageHeight = 390.0,
                                                          LayoutFlags = AbsoluteLayoutFlags.XProportional
                                                      }
                                    },
                                    {
                                        CateId.Alarm, new GuideContent
                                                      {
                                                          CategoryName = Resx.AppResources.guide_alarm,
                                                          ImageSourceName = "qx_gy8_guide_cate_alm",
                                                          ImagePosX = 0.5,
                                                          ImagePosY = CalcWatchTopYpos(316.0, 390.0),
                                                          ImageWidth = 290.0,
                                                          ImageHeight = 390.0,
                                                          LayoutFlags = AbsoluteLayoutFlags.XProportional
                                                      }
                                    },
                                    {
                                        CateId.DataRecall, new GuideContent
                                                           {
                                                               CategoryName = Resx.AppResources.stopwatch_data_recall,
                                                               ImageSourceName = "qx_gy8_guide_cate_swrec",
                                                               ImagePosX = 0.5,
                                                               ImagePosY = CalcWatchTopYpos(316.0, 390.0),
                                                               ImageWidth = 290.0,
                                                               ImageHeight = 390.0,
                                                               LayoutFlags = AbsoluteLayoutFlags.XProportional
                                                           }
                                    },
                                    {
                                        CateId.WatchMode1, new GuideContent
                                                           {
                                                               CategoryName = Resx.AppResources.guide_time_mode,
                                                               ImageSourceName = "qx_gy8_guide_cate_time01",
                                                               ImagePosX = 0.5,
                                                               ImagePosY = CalcWatchTopYpos(316.0, 390.0),
                                                               ImageWidth = 290.0,
                                                               ImageHeight = 390.0,
                                                               LayoutFlags = AbsoluteLayoutFlags.XProportional
                                                           }
                                    },
                                    {
                                        CateId.WatchMode2, new GuideContent
                                                           {
                                                               CategoryName = Resx.AppResources.guide_time_mode,
                                                               ImageSourceName = "qx_gy8_guide_cate_time02",
                                                               ImagePosX = 0.5,
                                                               ImagePosY = CalcWatchTopYpos(316.0, 390.0),
                                                               ImageWidth = 290.0,
                                                               ImageHeight = 390.0,
                                                               LayoutFlags = AbsoluteLayoutFlags.XProportional
                                                           }
                                    }
                            };

            // The watch view is 460 high, the same as DetailViewHeight, and it is centred on the
            // same Y of 316 as the category images. The callout offsets therefore line up with
            // both.
            mWatchView = WatchView.Create(WatchConstants.WatchModel.QXGY8, WatchView.WatchMode.GuideCategory);
            // The watch view is 244 wide against the 290-wide images, but both use X 0.5 with
            // XProportional, so their horizontal centres line up.
            AbsoluteLayout.SetLayoutBounds(mWatchView,
                new Rectangle(0.5, CalcWatchTopYpos(316.0, 460.0), 244.0, 460.0));
            // Only X is proportional. Y, width and height in the rectangle above stay absolute,
            // which is why the Y comes from CalcWatchTopYpos.
            AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.XProportional);

            // mDetailLabels is created here, not at its declaration. Every SetGuideLabels_* method
            // calls Add on it, so InitializeView must run before SetLabels, or those calls throw
            // NullReferenceException.
            mDetailLabels = new Dictionary<LabelId, View>();
        }

        /// <summary>
        /// The order of these calls does not matter, because each one fills its own category
        /// layout. All of them must run before LayoutLabels.
        /// </summary>
        protected override void SetLabels()
        {
            // Each SetGuideLabels_* method indexes mDetailLayouts with its own CateId, so every
            // category must already have a layout there when this runs.
            SetGuideLabels_WorldTime();
            SetGuideLabels_StopWatch();
            SetGuideLabels_Timer();
            SetGuideLabels_Alarm();
            SetGuideLabels_DataRecall();
            SetGuideLabels_WatchMode1();
            SetGuideLabels_WatchMode2();
        }

        private void SetGuideLabels_WorldTime()
        {
            // Every category builds its mode balloon this way: short-press title, mode detail,
            // Start options on both rows. Each one is later placed with ToScreenPositonBottomLeft
            // at the same 140 and 180 offsets.
            var lblView1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title                    = Resx.AppResources.guide_short_press,
                TitleAutomationId        = "ATLabel_WorldTimeView1Title",
                TitleHorizontalOptions   = LayoutOptions.Start,
                Detail                   = Resx.AppResources.guide_mode,
                DetailAutomationId       = "ATLabel_WorldTimeView1Detail",
                DetailHorizontalOptions  = LayoutOptions.Start,
            };
            // The order in which views are added to a layout sets their z-order. Views added later
            // draw on top.
            mDetailLayouts[CateId.WorldTime].Children.Add(lblView1);

            // This hold-time balloon is later centred with ToScreenPositonBottomCenter at offset
            // 200. That call needs only the width, so the balloon's height does not affect its
            // position.
            var lblView2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title                   = Resx.AppResources.guide_hold_2s,
                TitleAutomationId       = "ATLabel_WorldTimeView2Title",
                TitleHorizontalOptions  = LayoutOptions.Start,
                Detail                  = Resx.AppResources.guide_home_time_world_time_swapping,
                DetailAutomationId      = "ATLabel_WorldTimeView2Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
            };
            mDetailLayouts[CateId.WorldTime].Children.Add(lblView2);

            // These keys are the only link between this method and LayoutGuideLabels_WorldTime.
            // The stored objects are the same instances already added to the layout, so
            // positioning them later moves the visible callouts.
            mDetailLabels.Add(LabelId.WorldTime_BlnMode, lblView1);
            mDetailLabels.Add(LabelId.WorldTime_BlnSwapHTWT, lblView2);
        }

        private void SetGuideLabels_StopWatch()
        {
            var lblView1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title                    = Resx.AppResources.guide_short_press,
                TitleAutomationId        = "ATLabel_StopWatchView1Title",
                TitleHorizontalOptions   = LayoutOptions.Start,
                Detail                   = Resx.AppResources.guide_mode,
                DetailAutomationId       = "ATLabel_StopWatchView1Detail",
                DetailHorizontalOptions  = LayoutOptions.Start,
            };
            mDetailLayouts[CateId.StopWatch].Children.Add(lblView1);

            // The detail text is passed through ReplaceLineCode first, so the balloon receives the
            // returned string and not the raw resource value.
            var lblView2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title                    = Resx.AppResources.guide_short_press,
                TitleAutomationId        = "ATLabel_StopWatchView2Title",
                TitleHorizontalOptions   = LayoutOptions.Start,
                Detail                   = ReplaceLineCode(Resx.AppResources.guide_measurement_value_time),
                DetailAutomationId       = "ATLabel_StopWatchView2Detail",
                DetailHorizontalOptions  = LayoutOptions.Start,
            };
            mDetailLayouts[CateId.StopWatch].Children.Add(lblView2);

            // End options on both the title and the detail go with the ToScreenPositonTopRight
            // placement this balloon gets in the layout method, under the StopWatch_BlnLight key.
            var lblView3 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title                    = Resx.AppResources.guide_short_press,
                TitleAutomationId        = "ATLabel_StopWatchView3Title",
                TitleHorizontalOptions   = LayoutOptions.End,
                Detail                   = Resx.AppResources.guide_illumination,
                DetailAutomationId       = "ATLabel_StopWatchView3Detail",
                DetailHorizontalOptions  = LayoutOptions.End,
            };
            mDetailLayouts[CateId.StopWatch].Children.Add(lblView3);

            // Plain labels use GuideStyle.GuideLabelStyle() and set only their text and alignment.
            // Later they are measured with GetWidth and mUtil.GetHeight2, not with the balloon's
            // own GetWidth and GetHeight.
            var lblLabel4 = new DordarioLabel
            {
                Text                     = Resx.AppResources.guide_start_stop,
                AutomationId             = "ATLabel_StopWatchLabel1",
                Style                    = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment  = TextAlignment.End
            };
            mDetailLayouts[CateId.StopWatch].Children.Add(lblLabel4);

            // The layout measures this label's height at a width one unit larger than GetWidth
            // returns. That height then decides how far below it the split/lap balloon is placed.
            var lblLabel5 = new DordarioLabel
            {
                Text                     = Resx.AppResources.guide_lap_reset,
                AutomationId             = "ATLabel_StopWatchLabel2",
                Style                    = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment  = TextAlignment.Start
            };
            mDetailLayouts[CateId.StopWatch].Children.Add(lblLabel5);

            // The title joins two resources with one space, so the reset-state condition comes
            // before the hold duration in a single title string. The detail goes through
            // ReplaceLineCode like the measurement-time balloon.
            var lblView6 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title                    = Resx.AppResources.guide_during_reset_state + " " + Resx.AppResources.guide_hold_2s,
                TitleAutomationId        = "ATLabel_StopWatchView4Title",
                TitleHorizontalOptions   = LayoutOptions.Start,
                Detail                   = ReplaceLineCode(Resx.AppResources.switch_split_lap_display),
                DetailAutomationId       = "ATLabel_StopWatchView4Detail",
                DetailHorizontalOptions  = LayoutOptions.Start,
            };
            mDetailLayouts[CateId.StopWatch].Children.Add(lblView6);

            // This label has End alignment and is placed later with ToScreenPositonTopLeft at
            // offsets 38 and 130. Five of the seven categories use that spot for one label.
            var lblLabel7 = new DordarioLabel
            {
                Text                     = Resx.AppResources.guide_lap_number,
                AutomationId             = "ATLabel_StopWatchLabel3",
                Style                    = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment  = TextAlignment.End
            };
            mDetailLayouts[CateId.StopWatch].Children.Add(lblLabel7);

            // The three balloon entries are cast back to GuideBalloonView in the layout methods,
            // and the DordarioLabel entries are cast back to DordarioLabel. Keep the stored types in
            // line with those casts.
            mDetailLabels.Add(LabelId.StopWatch_BlnMode, lblView1);
            mDetailLabels.Add(LabelId.StopWatch_BinMeasurementTime, lblView2);
            mDetailLabels.Add(LabelId.StopWatch_BlnLight, lblView3);
            mDetailLabels.Add(LabelId.StopWatch_LblStartStop, lblLabel4);
            mDetailLabels.Add(LabelId.StopWatch_LblLapReset, lblLabel5);
            mDetailLabels.Add(LabelId.StopWatch_BlnSplitLap, lblView6);
            mDetailLabels.Add(LabelId.StopWatch_LblLapNumber, lblLabel7);
        }

        private void SetGuideLabels_Timer()
        {
            var lblView1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title                    = Resx.AppResources.guide_short_press,
                TitleAutomationId        = "ATLabel_TimerView1Title",
                TitleHorizontalOptions   = LayoutOptions.Start,
                Detail                   = Resx.AppResources.guide_mode,
                DetailAutomationId       = "ATLabel_TimerView1Detail",
                DetailHorizontalOptions  = LayoutOptions.Start,
            };
            mDetailLayouts[CateId.Timer].Children.Add(lblView1);

            // The skip-measurement balloon is placed later at the top-left 140 and 166 offsets.
            // Six categories use that pair for their second callout.
            var lblView2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title                    = Resx.AppResources.guide_during_measurement,
                TitleAutomationId        = "ATLabel_TimerView2Title",
                TitleHorizontalOptions   = LayoutOptions.Start,
                Detail                   = Resx.AppResources.guide_measurement_skip,
                DetailAutomationId       = "ATLabel_TimerView2Detail",
                DetailHorizontalOptions  = LayoutOptions.Start,
            };
            mDetailLayouts[CateId.Timer].Children.Add(lblView2);

            // The timer-number label has End alignment to match its later ToScreenPositonTopRight
            // placement. That placement uses 139 as the first offset, where the stopwatch light
            // balloon uses 140.
            var lblLabel3 = new DordarioLabel
            {
                Text                    = Resx.AppResources.guide_timer_number,
                AutomationId            = "ATLabel_TimerLabel1",
                Style                   = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End
            };
            mDetailLayouts[CateId.Timer].Children.Add(lblLabel3);

            var lblLabel4 = new DordarioLabel
            {
                Text                    = Resx.AppResources.guide_start_stop,
                AutomationId            = "ATLabel_TimerLabel2",
                Style                   = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End
            };
            mDetailLayouts[CateId.Timer].Children.Add(lblLabel4);

            // The auto-start text is passed through ReplaceLineCode, and the label is centred
            // later at offset 200 by its own width.
            var lblLabel5 = new DordarioLabel
            {
                Text                    = ReplaceLineCode(Resx.AppResources.switch_reset_auto_start),
                AutomationId            = "ATLabel_TimerLabel3",
                Style                   = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start
            };
            mDetailLayouts[CateId.Timer].Children.Add(lblLabel5);

            // The layout measures this remaining-sets label three units wider than GetWidth
            // reports, and places it at the shared 38 and 130 top-left spot.
            var lblLabel6 = new DordarioLabel
            {
                Text                    = Resx.AppResources.guide_remaining_sets,
                AutomationId            = "ATLabel_TimerLabel4",
                Style                   = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start
            };
            mDetailLayouts[CateId.Timer].Children.Add(lblLabel6);

            // These six keys are each read once by LayoutGuideLabels_Timer, with the two balloons
            // cast to GuideBalloonView and the four labels to DordarioLabel.
            mDetailLabels.Add(LabelId.Timer_BlnMode, lblView1);
            mDetailLabels.Add(LabelId.Timer_BlnSkipMeasure, lblView2);
            mDetailLabels.Add(LabelId.Timer_LblTimerNumber, lblLabel3);
            mDetailLabels.Add(LabelId.Timer_LblStartStop, lblLabel4);
            mDetailLabels.Add(LabelId.Timer_LblResetAutostart, lblLabel5);
            mDetailLabels.Add(LabelId.Timer_LblRemainSets, lblLabel6);
        }

        private void SetGuideLabels_Alarm()
        {
            var lblView1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title                   = Resx.AppResources.guide_short_press,
                TitleAutomationId       = "ATLabel_AlarmView1Title",
                TitleHorizontalOptions  = LayoutOptions.Start,
                Detail                  = Resx.AppResources.guide_mode,
                DetailAutomationId      = "ATLabel_AlarmView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
            };
            mDetailLayouts[CateId.Alarm].Children.Add(lblView1);

            // This alarm-number label is a plain label placed at the top-left 140 and 166 offsets,
            // the spot where most other categories put a balloon.
            var lblLabel2 = new DordarioLabel
            {
                Text                    = Resx.AppResources.guide_alarm_number,
                AutomationId            = "ATLabel_AlarmLabel1",
                Style                   = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start
            };
            mDetailLayouts[CateId.Alarm].Children.Add(lblLabel2);

            // The alarm signal label is placed top-right with 137 as its first offset, the
            // smallest first offset used for any top-right callout on this page.
            var lblLabel3 = new DordarioLabel
            {
                Text                    = Resx.AppResources.guide_alarm_signal,
                AutomationId            = "ATLabel_AlarmLabel2",
                Style                   = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End
            };
            mDetailLayouts[CateId.Alarm].Children.Add(lblLabel3);

            // In the layout this select-number label is measured four units wider than GetWidth
            // before GetHeight2 runs, and it is placed bottom-right at 140 and 180.
            var lblLabel4 = new DordarioLabel
            {
                Text                    = Resx.AppResources.switch_alarm_number,
                AutomationId            = "ATLabel_AlarmLabel3",
                Style                   = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End
            };
            mDetailLayouts[CateId.Alarm].Children.Add(lblLabel4);

            // The on/off label is centred at offset 200, like the world time swap balloon and the
            // timer reset label.
            var lblLabel5 = new DordarioLabel
            {
                Text                    = Resx.AppResources.alarm_on_off,
                AutomationId            = "ATLabel_AlarmLabel4",
                Style                   = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start
            };
            mDetailLayouts[CateId.Alarm].Children.Add(lblLabel5);

            mDetailLabels.Add(LabelId.Alarm_BlnMode, lblView1);
            mDetailLabels.Add(LabelId.Alarm_LblAlarmNumber, lblLabel2);
            mDetailLabels.Add(LabelId.Alarm_LblAlarmChime, lblLabel3);
            mDetailLabels.Add(LabelId.Alarm_LblSelectNumber, lblLabel4);
            mDetailLabels.Add(LabelId.Alarm_LblSwitchOnOff, lblLabel5);
        }

        // Stop Watch Data Recall      
        private void SetGuideLabels_DataRecall()
        {
            var lblView1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title                   = Resx.AppResources.guide_short_press,
                TitleAutomationId       = "ATLabel_DataRecallView1Title",
                TitleHorizontalOptions  = LayoutOptions.Start,
                Detail                  = Resx.AppResources.guide_mode,
                DetailAutomationId      = "ATLabel_DataRecallView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
            };
            mDetailLayouts[CateId.DataRecall].Children.Add(lblView1);

            // The data recall select-number label is placed at the top-left 140 and 166 offsets.
            var lblLabel2 = new DordarioLabel
            {
                Text                    = Resx.AppResources.switch_recall_number,
                AutomationId            = "ATLabel_DataRecallLabel1",
                Style                   = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start
            };
            mDetailLayouts[CateId.DataRecall].Children.Add(lblLabel2);

            // The two resources are joined with a newline before ReplaceLineCode runs, so the call
            // works on the combined two-line text and not on each part separately.
            var lblLabel3 = new DordarioLabel
            {
                Text                    = ReplaceLineCode(Resx.AppResources.guide_recording_start_time + "\n" + Resx.AppResources.guide_recording_start_date),
                AutomationId            = "ATLabel_DataRecallLabel2",
                Style                   = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End
            };
            mDetailLayouts[CateId.DataRecall].Children.Add(lblLabel3);

            // The search-plus label has End alignment and is placed bottom-right at 140 and 180.
            // The layout widens its measured width by one unit.
            var lblLabel4 = new DordarioLabel
            {
                Text                    = Resx.AppResources.lap_data_search_plus,
                AutomationId            = "ATLabel_DataRecallLabel3",
                Style                   = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End
            };
            mDetailLayouts[CateId.DataRecall].Children.Add(lblLabel4);

            // The search-minus label is centred at offset 200 by its own width.
            var lblLabel5 = new DordarioLabel
            {
                Text                    = Resx.AppResources.lap_data_search_minus,
                AutomationId            = "ATLabel_DataRecallLabel4",
                Style                   = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start
            };
            mDetailLayouts[CateId.DataRecall].Children.Add(lblLabel5);

            // The recall-number label goes to the shared 38 and 130 top-left spot.
            var lblLabel6 = new DordarioLabel
            {
                Text                    = Resx.AppResources.data_recall_number,
                AutomationId            = "ATLabel_DataRecallLabel5",
                Style                   = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start
            };
            mDetailLayouts[CateId.DataRecall].Children.Add(lblLabel6);

            mDetailLabels.Add(LabelId.DataRecall_BlnMode, lblView1);
            mDetailLabels.Add(LabelId.DataRecall_LblSelectNumber, lblLabel2);
            mDetailLabels.Add(LabelId.DataRecall_LblStartRecording, lblLabel3);
            mDetailLabels.Add(LabelId.DataRecall_LblDataSearchPlus, lblLabel4);
            mDetailLabels.Add(LabelId.DataRecall_LblDataSearchMinus, lblLabel5);
            mDetailLabels.Add(LabelId.DataRecall_LblDataRecallNumber, lblLabel6);
        }

        // Timekeeping Function
        private void SetGuideLabels_WatchMode1()
        {
            var lblView1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title                   = Resx.AppResources.guide_short_press,
                TitleAutomationId       = "ATLabel_WatchMode1View1Title",
                TitleHorizontalOptions  = LayoutOptions.Start,
                Detail                  = Resx.AppResources.guide_mode,
                DetailAutomationId      = "ATLabel_WatchMode1View1Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
            };
            mDetailLayouts[CateId.WatchMode1].Children.Add(lblView1);

            // This hold-2s set balloon is identical in WatchMode2 except for its automation ids.
            // Both are placed at the top-left 140 and 166 offsets.
            var lblView2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title                   = Resx.AppResources.guide_hold_2s,
                TitleAutomationId       = "ATLabel_WatchMode1View2Title",
                TitleHorizontalOptions  = LayoutOptions.Start,
                Detail                  = Resx.AppResources.guide_set,
                DetailAutomationId      = "ATLabel_WatchMode1View2Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
            };
            mDetailLayouts[CateId.WatchMode1].Children.Add(lblView2);

            // The measured height of this illumination balloon, h3 in the layout, sets where the
            // auto-light balloon above it goes. A longer illumination text therefore moves that
            // balloon too.
            var lblView3 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title                   = Resx.AppResources.guide_short_press,
                TitleAutomationId       = "ATLabel_WatchMode1View3Title",
                TitleHorizontalOptions  = LayoutOptions.End,
                Detail                  = Resx.AppResources.guide_illumination,
                DetailAutomationId      = "ATLabel_WatchMode1View3Detail",
                DetailHorizontalOptions = LayoutOptions.End,
            };
            mDetailLayouts[CateId.WatchMode1].Children.Add(lblView3);

            // DetailHorizontalAlignment End aligns the detail text itself to the end, in addition
            // to the End layout options, so the text lines up with the right-side placement.
            var lblView4 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title                   = Resx.AppResources.guide_hold_3s,
                TitleAutomationId       = "ATLabel_WatchMode1View4Title",
                TitleHorizontalOptions  = LayoutOptions.End,
                Detail                  = ReplaceLineCode(Resx.AppResources.switch_auto_light_2),
                DetailAutomationId      = "ATLabel_WatchMode1View4Detail",
                DetailHorizontalOptions = LayoutOptions.End,
                DetailHorizontalAlignment = TextAlignment.End,
            };
            mDetailLayouts[CateId.WatchMode1].Children.Add(lblView4);

            // This balloon has no title. Its text joins three strings with newlines. A transparent
            // tap area is added after it so that it sits on top of the balloon and catches the
            // tap.
            var lblView5 = new GuideBalloonView(GuideBalloonView.WinType.NoTitleAndLinkAtBottom)
            {
                Detail                    = ReplaceLineCode(Resx.AppResources.guide_time_adjustment + "\n" + Resx.AppResources.guide_connection + "\n" + Resx.AppResources.guide_phone_finder),
                DetailAutomationId        = "ATLabel_WatchMode1View5Detail",
                DetailHorizontalOptions   = LayoutOptions.End,
                DetailHorizontalAlignment = TextAlignment.End
            };
            mDetailLayouts[CateId.WatchMode1].Children.Add(lblView5);

            // This control has no visual content. Its bounds are set to the balloon's bounds in
            // LayoutGuideLabels_WatchMode1.
            var view5TapArea = new DordarioCompoundControl
            {
                AutomationId  = "ATControl_WatchMode11"
            };
            // The handler is attached before the control joins the layout. The sender it receives
            // is this control, which View5TapArea_Clicked casts back to DordarioCompoundControl.
            view5TapArea.Clicked += View5TapArea_Clicked;
            mDetailLayouts[CateId.WatchMode1].Children.Add(view5TapArea);

            // The display names for the switch-display balloon. The index passed to
            // GuideBalloonWithState selects which entry is shown for this variant: 0 (steps) here
            // and 1 (year/date) in WatchMode2.
            var displays = new[]
            {
                Resx.AppResources.guide_steps,
                Resx.AppResources.guide_year_date
            };

            var lblView6 = new GuideBalloonWithState(Resx.AppResources.guide_switch_display, displays, 0)
            {
                TitleAutomationId = "ATLabel_WatchMode1View6Title",
                DetailAutomationId = "ATLabel_WatchMode1View6Detail"
            };
            mDetailLayouts[CateId.WatchMode1].Children.Add(lblView6);

            // Tapping here moves to WatchMode2, the other display variant, rather than changing
            // the state of the balloon in place.
            var view6TapArea = new DordarioCompoundControl
            {
                AutomationId  = "ATControl_WatchMode12"
            };
            // View6TapArea1_Clicked is attached only here, and WatchMode2's tap area uses
            // View6TapArea2_Clicked. Tapping in either variant therefore switches to the other.
            view6TapArea.Clicked += View6TapArea1_Clicked;
            mDetailLayouts[CateId.WatchMode1].Children.Add(view6TapArea);

            // The step-count label is placed later with ToScreenPositonBottomRight at offsets -88
            // and 126.
            var lblLabel1 = new DordarioLabel
            {
                Text                    = Resx.AppResources.guide_steps,
                AutomationId            = "ATLabel_WatchMode1Label1",
                Style                   = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End
            };
            mDetailLayouts[CateId.WatchMode1].Children.Add(lblLabel1);

            // In the layout the step-graph label gets a fixed width of 65, which is used both to
            // measure it and as its bounds width.
            var lblLabel2 = new DordarioLabel
            {
                Text                    = Resx.AppResources.guide_steps_graph,
                AutomationId            = "ATLabel_WatchMode1Label2",
                Style                   = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start
            };
            mDetailLayouts[CateId.WatchMode1].Children.Add(lblLabel2);

            // The layout trims the goal-achievement label's width so that it ends 8 units before
            // the right edge of the content area.
            var lblLabel3 = new DordarioLabel
            {
                Text                    = Resx.AppResources.goal_achievement_level,
                AutomationId            = "ATLabel_WatchMode1Label3",
                Style                   = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start
            };
            mDetailLayouts[CateId.WatchMode1].Children.Add(lblLabel3);

            // Eleven keys are recorded for this variant, including the two tap areas, and
            // LayoutGuideLabels_WatchMode1 reads all eleven.
            mDetailLabels.Add(LabelId.WatchMode1_BlnMode, lblView1);
            mDetailLabels.Add(LabelId.WatchMode1_BlnSet, lblView2);
            mDetailLabels.Add(LabelId.WatchMode1_BlnLight, lblView3);
            mDetailLabels.Add(LabelId.WatchMode1_BlnAutoLight, lblView4);
            mDetailLabels.Add(LabelId.WatchMode1_BlnTimeAdjustment, lblView5);
            mDetailLabels.Add(LabelId.WatchMode1_BlnTimeAdjustmentTapArea, view5TapArea);
            mDetailLabels.Add(LabelId.WatchMode1_BlnSwitchView, lblView6);
            mDetailLabels.Add(LabelId.WatchMode1_BlnSwitchViewTapArea, view6TapArea);
            mDetailLabels.Add(LabelId.WatchMode1_LblStepCount, lblLabel1);
            mDetailLabels.Add(LabelId.WatchMode1_LblStepGraph, lblLabel2);
            mDetailLabels.Add(LabelId.WatchMode1_LblGoalAchievement, lblLabel3);
        }

        // Timekeeping Function
        private void SetGuideLabels_WatchMode2()
        {
            var lblView1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title                   = Resx.AppResources.guide_short_press,
                TitleAutomationId       = "ATLabel_WatchMode2View1Title",
                TitleHorizontalOptions  = LayoutOptions.Start,
                Detail                  = Resx.AppResources.guide_mode,
                DetailAutomationId      = "ATLabel_WatchMode2View1Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
            };
            mDetailLayouts[CateId.WatchMode2].Children.Add(lblView1);

            var lblView2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title                   = Resx.AppResources.guide_hold_2s,
                TitleAutomationId       = "ATLabel_WatchMode2View2Title",
                TitleHorizontalOptions  = LayoutOptions.Start,
                Detail                  = Resx.AppResources.guide_set,
                DetailAutomationId      = "ATLabel_WatchMode2View2Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
            };
            mDetailLayouts[CateId.WatchMode2].Children.Add(lblView2);

            var lblView3 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title                   = Resx.AppResources.guide_short_press,
                TitleAutomationId       = "ATLabel_WatchMode2View3Title",
                TitleHorizontalOptions  = LayoutOptions.End,
                Detail                  = Resx.AppResources.guide_illumination,
                DetailAutomationId      = "ATLabel_WatchMode2View3Detail",
                DetailHorizontalOptions = LayoutOptions.End,
            };
            mDetailLayouts[CateId.WatchMode2].Children.Add(lblView3);

            // This auto-light balloon is built the same way as in WatchMode1. Only the layout
            // differs: WatchMode2 adds no extra width when placing it.
            var lblView4 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title                   = Resx.AppResources.guide_hold_3s,
                TitleAutomationId       = "ATLabel_WatchMode2View4Title",
                TitleHorizontalOptions  = LayoutOptions.End,
                Detail                  = ReplaceLineCode(Resx.AppResources.switch_auto_light_2),
                DetailAutomationId      = "ATLabel_WatchMode2View4Detail",
                DetailHorizontalOptions = LayoutOptions.End,
                DetailHorizontalAlignment = TextAlignment.End,
            };
            mDetailLayouts[CateId.WatchMode2].Children.Add(lblView4);
            
            // The three-part time-adjustment text is the same as in WatchMode1, so both variants
            // show identical text in this balloon and open the same guide on tap.
            var lblView5 = new GuideBalloonView(GuideBalloonView.WinType.NoTitleAndLinkAtBottom)
            {
                Detail                    = ReplaceLineCode(Resx.AppResources.guide_time_adjustment + "\n" + Resx.AppResources.guide_connection + "\n" + Resx.AppResources.guide_phone_finder),
                DetailAutomationId        = "ATLabel_WatchMode2View5Detail",
                DetailHorizontalOptions   = LayoutOptions.End,
                DetailHorizontalAlignment = TextAlignment.End
            };
            mDetailLayouts[CateId.WatchMode2].Children.Add(lblView5);

            // This tap area shares the WatchMode1 handler, so both variants open the same
            // time-reception guide.
            var view5TapArea = new DordarioCompoundControl
            {
                AutomationId = "ATControl_WatchMode21"
            };
            view5TapArea.Clicked += View5TapArea_Clicked;
            mDetailLayouts[CateId.WatchMode2].Children.Add(view5TapArea);

            // This is a separate array with the same two entries in the same order as in
            // WatchMode1. The state index 1 passed below depends on that order.
            var displays = new[]
            {
                Resx.AppResources.guide_steps,
                Resx.AppResources.guide_year_date
            };

            // Index 1 marks year/date as the current display, which matches the
            // qx_gy8_guide_cate_time02 image.
            var lblView6 = new GuideBalloonWithState(Resx.AppResources.guide_switch_display, displays, 1)
            {
                TitleAutomationId = "ATLabel_WatchMode2View6Title",
                DetailAutomationId = "ATLabel_WatchMode2View6Detail",
            };
            mDetailLayouts[CateId.WatchMode2].Children.Add(lblView6);

            var view6TapArea = new DordarioCompoundControl
            {
                AutomationId  = "ATControl_WatchMode22"
            };
            // Tapping here returns to WatchMode1.
            view6TapArea.Clicked += View6TapArea2_Clicked;
            mDetailLayouts[CateId.WatchMode2].Children.Add(view6TapArea);

            // The year/date label takes the top-left 38 and 130 spot that the step graph uses in
            // WatchMode1.
            var lblLabel1 = new DordarioLabel
            {
                Text                    = Resx.AppResources.guide_year_date,
                AutomationId            = "ATLabel_WatchMode2Label1",
                Style                   = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start
            };
            mDetailLayouts[CateId.WatchMode2].Children.Add(lblLabel1);

            // These nine keys are all read by LayoutGuideLabels_WatchMode2.
            mDetailLabels.Add(LabelId.WatchMode2_BlnMode, lblView1);
            mDetailLabels.Add(LabelId.WatchMode2_BlnSet, lblView2);
            mDetailLabels.Add(LabelId.WatchMode2_BlnLight, lblView3);
            mDetailLabels.Add(LabelId.WatchMode2_BlnAutoLight, lblView4);
            mDetailLabels.Add(LabelId.WatchMode2_BlnTimeAdjustment, lblView5);
            mDetailLabels.Add(LabelId.WatchMode2_BlnTimeAdjustmentTapArea, view5TapArea);
            mDetailLabels.Add(LabelId.WatchMode2_BlnSwitchView, lblView6);
            mDetailLabels.Add(LabelId.WatchMode2_BlnSwitchViewTapArea, view6TapArea);
            mDetailLabels.Add(LabelId.WatchMode2_LblDate, lblLabel1);
        }

        /// <summary>
        ///   Layout the layouts of guide labels.
        /// </summary>
        protected override void LayoutLabels()
        {
            // Each call reads its own keys from mDetailLabels, so all of them must finish before
            // mDetailLabels is set to null below. A new category needs a call both here and in
            // SetLabels.
            LayoutGuideLabels_WorldTime();
            LayoutGuideLabels_StopWatch();
            LayoutGuideLabels_Timer();
            LayoutGuideLabels_Alarm();
            LayoutGuideLabels_DataRecall();
            LayoutGuideLabels_WatchMode1();
            LayoutGuideLabels_WatchMode2();

            // Selects the first entry of mCategories, WatchMode1, as the initial category.
            SwitchCategorySelector(0);

            // Set null to mDetailLabels. mDetailLabels is no longer needed after this routine is executed.
            mDetailLabels = null;
        }

        private void LayoutGuideLabels_WorldTime()
        {
            // With a height of 0, this is the watch centre Y in content coordinates. The
            // positioning offsets below are measured from it.
            var watchCenterY = CalcWatchTopYpos(316.0, 0.0);

            // World time, mode button
            Point pt ;
            // The cast is checked at run time. A stored value of another type throws
            // InvalidCastException here, and a missing key gives null, which then fails at
            // GetWidth.
            var view1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnMode);
            // The balloon's own width and height are used only to compute its position. The bounds
            // below keep AutoSize, so the balloon still sizes itself.
            var w1 = view1.GetWidth();
            var h1 = view1.GetHeight();
            // All seven mode balloons use these same 140 and 180 offsets, so the mode callout
            // stays in place when the user changes category.
            pt = ToScreenPositonBottomLeft(watchCenterY, 140.0, 180.0, w1, h1);
            // With None, the X and Y of the bounds are absolute values, unlike the XProportional
            // used for the watch view and the category images.
            AbsoluteLayout.SetLayoutFlags(view1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view1, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // World time, hold time & world time swapping
            var view2 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnSwapHTWT);
            var w2 = view2.GetWidth();
            var h2 = view2.GetHeight();
            // ToScreenPositonBottomCenter takes only the width, so this point does not depend on
            // the balloon's height.
            pt = ToScreenPositonBottomCenter(watchCenterY, 200.0, w2);
            AbsoluteLayout.SetLayoutFlags(view2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view2, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // The category background is made visible only after all its children have been
            // positioned.
            var detailLayout = mDetailBackground.GetValueOrDefault(CateId.WorldTime);
            // Every layout method ends with this same visibility step for its own category.
            detailLayout.IsVisible = true;
        }

        private void LayoutGuideLabels_StopWatch()
        {
            // Each layout method recomputes this value. It depends only on constants and the bar
            // heights, so all seven get the same value: 316 - 0 - 61.5 = 254.5, minus the bar
            // heights.
            var watchCenterY = CalcWatchTopYpos(316.0, 0.0);

            Point pt;

            // Stop watching, mode button
            var view1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_BlnMode);
            var w1 = view1.GetWidth();
            var h1 = view1.GetHeight();
            pt = ToScreenPositonBottomLeft(watchCenterY, 140.0, 180.0, w1, h1);
            AbsoluteLayout.SetLayoutFlags(view1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view1, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Stop watching, measurement time
            var view2 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_BinMeasurementTime);
            var w2 = view2.GetWidth();
            var h2 = view2.GetHeight();
            // The measurement-time balloon goes at the top-left 140 and 166 offsets, and the
            // illumination balloon below uses the same pair on the top right.
            pt = ToScreenPositonTopLeft(watchCenterY, 140.0, 166.0, w2, h2);
            AbsoluteLayout.SetLayoutFlags(view2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view2, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Stop watching, illumination
            var view3 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_BlnLight);
            var w3 = view3.GetWidth();
            var h3 = view3.GetHeight();
            pt = ToScreenPositonTopRight(watchCenterY, 140.0, 166.0, w3, h3);
            AbsoluteLayout.SetLayoutFlags(view3, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view3, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Stop watching, start/stop
            var label4 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_LblStartStop);
            // A label is measured in two steps: GetWidth gives its text width, then
            // mUtil.GetHeight2 gives its height at that width. Both values feed the placement.
            var w4 = GetWidth(label4);
            var h4 = mUtil.GetHeight2(label4, w4);
            // The start/stop label is placed at the bottom-right 140 and 180, the same pair the
            // mode balloon uses at the bottom left.
            pt = ToScreenPositonBottomRight(watchCenterY, 140.0, 180.0, w4, h4);
            AbsoluteLayout.SetLayoutFlags(label4, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label4, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Stop watching, lap/reset
            var label5 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_LblLapReset);
            // The extra 1 is added to the width before the height is measured.
            var w5 = GetWidth(label5) + 1;
            var h5 = mUtil.GetHeight2(label5, w5);
            // The split/lap balloon is read here because its width also centres the lap/reset
            // label. That way the label and the balloon share the same left edge.
            var view6 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_BlnSplitLap);
            var w6 = view6.GetWidth();
            var h6 = view6.GetHeight();
            pt = ToScreenPositonBottomCenter(watchCenterY, 190.0, w6);
            AbsoluteLayout.SetLayoutFlags(label5, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label5, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Stop watching, split/lap
            pt = ToScreenPositonBottomCenter(watchCenterY, 190.0 + h5 + 5, w6);
            AbsoluteLayout.SetLayoutFlags(view6, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view6, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Stop watching, lap number
            var label7 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_LblLapNumber);
            var w7 = GetWidth(label7);
            var h7 = mUtil.GetHeight2(label7, w7);
            // These are the shared 38 and 130 top-left offsets, also used for the remaining-sets,
            // recall-number, step-graph and date labels.
            pt = ToScreenPositonTopLeft(watchCenterY, 38.0, 130.0, w7, h7);
            AbsoluteLayout.SetLayoutFlags(label7, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label7, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            var detailLayout = mDetailBackground.GetValueOrDefault(CateId.StopWatch);
            detailLayout.IsVisible = true;
        }

        private void LayoutGuideLabels_Timer()
        {
            var watchCenterY = CalcWatchTopYpos(316.0, 0.0);

            Point pt;

            // Timer, mode button
            var view1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.Timer_BlnMode);
            var w1 = view1.GetWidth();
            var h1 = view1.GetHeight();
            pt = ToScreenPositonBottomLeft(watchCenterY, 140.0, 180.0, w1, h1);
            AbsoluteLayout.SetLayoutFlags(view1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view1, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Timer, skip measurement
            var view2 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.Timer_BlnSkipMeasure);
            var w2 = view2.GetWidth();
            var h2 = view2.GetHeight();
            // The skip-measurement balloon is placed at the top-left 140 and 166 offsets.
            pt = ToScreenPositonTopLeft(watchCenterY, 140.0, 166.0, w2, h2);
            AbsoluteLayout.SetLayoutFlags(view2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view2, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Timer, timer number
            var label3 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Timer_LblTimerNumber);
            var w3 = GetWidth(label3);
            var h3 = mUtil.GetHeight2(label3, w3);
            // This label uses 139 as its first offset, where the stopwatch light balloon uses 140.
            // Each category keeps its own value.
            pt = ToScreenPositonTopRight(watchCenterY, 139.0, 166.0, w3, h3);
            AbsoluteLayout.SetLayoutFlags(label3, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label3, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Timer, start/stop
            var label4 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Timer_LblStartStop);
            var w4 = GetWidth(label4);
            var h4 = mUtil.GetHeight2(label4, w4);
            pt = ToScreenPositonBottomRight(watchCenterY, 140.0, 180.0, w4, h4);
            AbsoluteLayout.SetLayoutFlags(label4, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label4, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Timer, reset / autostart
            var label5 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Timer_LblResetAutostart);
            var w5 = GetWidth(label5);
            var h5 = mUtil.GetHeight2(label5, w5);
            // The reset/auto-start label is centred at offset 200, as the world time swap balloon
            // is.
            pt = ToScreenPositonBottomCenter(watchCenterY, 200.0, w5);
            AbsoluteLayout.SetLayoutFlags(label5, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label5, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Timer, remaining sets
            var label6 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Timer_LblRemainSets);
            // The extra 3 is added to the width before the height is measured.
            var w6 = GetWidth(label6) + 3;
            var h6 = mUtil.GetHeight2(label6, w6);
            // The padded w6 also feeds the placement, so the label is positioned as if it were
            // three units wider, while its bounds stay AutoSize.
            pt = ToScreenPositonTopLeft(watchCenterY, 38.0, 130.0, w6, h6);
            AbsoluteLayout.SetLayoutFlags(label6, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label6, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var detailLayout = mDetailBackground.GetValueOrDefault(CateId.Timer);
            detailLayout.IsVisible = true;
        }

        private void LayoutGuideLabels_Alarm()
        {
            var watchCenterY = CalcWatchTopYpos(316.0, 0.0);

            Point pt;

            // Alarm, mode button
            var view1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.Alarm_BlnMode);
            var w1 = view1.GetWidth();
            var h1 = view1.GetHeight();
            pt = ToScreenPositonBottomLeft(watchCenterY, 140.0, 180.0, w1, h1);
            AbsoluteLayout.SetLayoutFlags(view1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view1, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Alarm, alarm number
            var label2 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Alarm_LblAlarmNumber);
            var w2 = GetWidth(label2);
            var h2 = mUtil.GetHeight2(label2, w2);
            // A plain label sits at the spot where other categories put a set or measurement
            // balloon. It is measured with GetWidth and GetHeight2, not with the balloon methods.
            pt = ToScreenPositonTopLeft(watchCenterY, 140.0, 166.0, w2, h2);
            AbsoluteLayout.SetLayoutFlags(label2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label2, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Alarm, alarm chime
            var label3 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Alarm_LblAlarmChime);
            var w3 = GetWidth(label3);
            var h3 = mUtil.GetHeight2(label3, w3);
            // 137 is this category's own first offset for its top-right callout.
            pt = ToScreenPositonTopRight(watchCenterY, 137.0, 166.0, w3, h3);
            AbsoluteLayout.SetLayoutFlags(label3, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label3, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Alarm, select number
            var label4 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Alarm_LblSelectNumber);
            // The extra 4 is added to the width before the height is measured.
            var w4 = GetWidth(label4) + 4;
            var h4 = mUtil.GetHeight2(label4, w4);
            // The padded w4 from above is used both for GetHeight2 and for the bottom-right
            // placement.
            pt = ToScreenPositonBottomRight(watchCenterY, 140.0, 180.0, w4, h4);
            AbsoluteLayout.SetLayoutFlags(label4, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label4, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Alarm, switch on/off
            var label5 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Alarm_LblSwitchOnOff);
            var w5 = GetWidth(label5);
            var h5 = mUtil.GetHeight2(label5, w5);
            pt = ToScreenPositonBottomCenter(watchCenterY, 200.0, w5);
            AbsoluteLayout.SetLayoutFlags(label5, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label5, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var detailLayout = mDetailBackground.GetValueOrDefault(CateId.Alarm);
            detailLayout.IsVisible = true;
        }

        private void LayoutGuideLabels_DataRecall()
        {
            var watchCenterY = CalcWatchTopYpos(316.0, 0.0);

            Point pt;

            // Data recall, mode button
            var view1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.DataRecall_BlnMode);
            var w1 = view1.GetWidth();
            var h1 = view1.GetHeight();
            pt = ToScreenPositonBottomLeft(watchCenterY, 140.0, 180.0, w1, h1);
            AbsoluteLayout.SetLayoutFlags(view1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view1, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Data recall, select number
            var label2 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.DataRecall_LblSelectNumber);
            var w2 = GetWidth(label2);
            var h2 = mUtil.GetHeight2(label2, w2);
            pt = ToScreenPositonTopLeft(watchCenterY, 140.0, 166.0, w2, h2);
            AbsoluteLayout.SetLayoutFlags(label2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label2, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Data recall, start recording
            var label3 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.DataRecall_LblStartRecording);
            var w3 = GetWidth(label3);
            var h3 = mUtil.GetHeight2(label3, w3);
            pt = ToScreenPositonTopRight(watchCenterY, 139.0, 166.0, w3, h3);
            AbsoluteLayout.SetLayoutFlags(label3, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label3, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Data recall, search plus
            var label4 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.DataRecall_LblDataSearchPlus);
            // As with the other padded labels, the extra 1 feeds both GetHeight2 and the placement
            // point, and the bounds stay AutoSize.
            var w4 = GetWidth(label4) + 1;
            var h4 = mUtil.GetHeight2(label4, w4);
            pt = ToScreenPositonBottomRight(watchCenterY, 140.0, 180.0, w4, h4);
            AbsoluteLayout.SetLayoutFlags(label4, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label4, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Data recall, search minus
            var label5 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.DataRecall_LblDataSearchMinus);
            var w5 = GetWidth(label5);
            var h5 = mUtil.GetHeight2(label5, w5);
            pt = ToScreenPositonBottomCenter(watchCenterY, 200.0, w5);
            AbsoluteLayout.SetLayoutFlags(label5, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label5, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Data recall, data recall number
            var label6 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.DataRecall_LblDataRecallNumber);
            var w6 = GetWidth(label6);
            var h6 = mUtil.GetHeight2(label6, w6);
            pt = ToScreenPositonTopLeft(watchCenterY, 38.0, 130.0, w6, h6);
            AbsoluteLayout.SetLayoutFlags(label6, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label6, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var detailLayout = mDetailBackground.GetValueOrDefault(CateId.DataRecall);
            detailLayout.IsVisible = true;
        }

        private void LayoutGuideLabels_WatchMode1()
        {
            var watchCenterY = CalcWatchTopYpos(316.0, 0.0);

            Point pt;

            // watch mode1, mode button
            var view1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode1_BlnMode);
            var w1 = view1.GetWidth();
            var h1 = view1.GetHeight();
            pt = ToScreenPositonBottomLeft(watchCenterY, 140.0, 180.0, w1, h1);
            AbsoluteLayout.SetLayoutFlags(view1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view1, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // watch mode1, set
            var view2 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode1_BlnSet);
            var w2 = view2.GetWidth();
            var h2 = view2.GetHeight();
            pt = ToScreenPositonTopLeft(watchCenterY, 140.0, 166.0, w2, h2);
            AbsoluteLayout.SetLayoutFlags(view2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view2, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // watch mode1, illumination
            var view3 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode1_BlnLight);
            var w3 = view3.GetWidth();
            var h3 = view3.GetHeight();
            // These 139 and 166 offsets also serve as the base for the auto-light balloon stacked
            // above this one.
            pt = ToScreenPositonTopRight(watchCenterY, 139.0, 166.0, w3, h3);
            AbsoluteLayout.SetLayoutFlags(view3, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view3, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // watch mode1, auto illumination
            var view4 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode1_BlnAutoLight);
            // The extra 2 is added to the width used to place this balloon. The balloon itself is
            // still auto-sized.
            var w4 = view4.GetWidth() + 2;
            var h4 = view4.GetHeight();
            // This balloon is stacked above the illumination balloon: the offset is 166 minus that
            // balloon's height minus a 5 gap. It moves whenever the illumination text changes
            // height.
            pt = ToScreenPositonTopRight(watchCenterY, 139.0, 166.0 - h3 - 5.0, w4, h4);
            // For example, with h3 = 40 the offset is 166 - 40 - 5 = 121. A taller illumination
            // balloon lowers that number.
            AbsoluteLayout.SetLayoutFlags(view4, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view4, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // watch mode1, time adjustment
            var view5 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode1_BlnTimeAdjustment);
            var w5 = view5.GetWidth();
            var h5 = view5.GetHeight();
            // The balloon is placed as if it were 3 wider than its measured width. The tap area
            // below reuses the same point but keeps the measured width w5.
            pt = ToScreenPositonBottomRight(watchCenterY, 140.0, 150.0, w5 + 3, h5);
            AbsoluteLayout.SetLayoutFlags(view5, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view5, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // watch mode1, tap area on time adjustment
            var view5TapArea = (View)mDetailLabels.GetValueOrDefault(LabelId.WatchMode1_BlnTimeAdjustmentTapArea);
            AbsoluteLayout.SetLayoutFlags(view5TapArea, AbsoluteLayoutFlags.None);
            // The width and height are given explicitly because the control has no visual content
            // to size itself from.
            AbsoluteLayout.SetLayoutBounds(view5TapArea, new Rectangle(pt.X, pt.Y, w5, h5));

            // window mode1, switch view
            // The width of this balloon is changed manually.
            var view6 = (GuideBalloonWithState)mDetailLabels.GetValueOrDefault(LabelId.WatchMode1_BlnSwitchView);
            // The width is set explicitly rather than left to auto-size. GetWidth is read again
            // below, so the tap area matches the widened balloon.
            var w6 = view6.GetWidth() + 1;
            view6.SetWidth(w6); // Increase the width of this balloon by 1 pixel.
            var blnHeight = view6.GetHeight();
            // The balloon is centred at offset 170 with the widened w6. The tap area below
            // computes its point with the same offset.
            pt = ToScreenPositonBottomCenter(watchCenterY, 170.0, w6);
            AbsoluteLayout.SetLayoutFlags(view6, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view6, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view6TapArea = (View)mDetailLabels.GetValueOrDefault(LabelId.WatchMode1_BlnSwitchViewTapArea);
            var viewSwitchViewWidth = view6.GetWidth();
            // The tap area is only as tall as the title row, so only the title part of the balloon
            // responds to taps.
            var viewSwitchViewHeight = view6.GetTitleHeight();
            // The same 170 offset and width as the balloon give the tap area the balloon's
            // top-left corner.
            pt = ToScreenPositonBottomCenter(watchCenterY, 170.0, viewSwitchViewWidth);
            AbsoluteLayout.SetLayoutFlags(view6TapArea, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view6TapArea, new Rectangle(pt.X, pt.Y, viewSwitchViewWidth, viewSwitchViewHeight));

            // watch mode1, step count
            var label1 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.WatchMode1_LblStepCount);
            var w7 = GetWidth(label1);
            var h7 = mUtil.GetHeight2(label1, w7);
            // The first offset here is negative, -88, unlike the 140 and 139 used for the outer
            // callouts. The helper receives it unchanged.
            pt = ToScreenPositonBottomRight(watchCenterY, -88.0, 126.0, w7, h7);
            AbsoluteLayout.SetLayoutFlags(label1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label1, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // watch mode1, step graph
            var label2 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.WatchMode1_LblStepGraph);
            // A fixed width of 65 is used both for measuring the height and for the bounds, so the
            // text wraps inside 65 instead of growing to its natural width.
            var w8 = 65.0;
            var h8 = mUtil.GetHeight2(label2, w8);
            pt = ToScreenPositonTopLeft(watchCenterY, 38.0, 130.0, w8, h8);
            AbsoluteLayout.SetLayoutFlags(label2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label2, new Rectangle(pt.X, pt.Y, w8, AbsoluteLayout.AutoSize));

            // watch mode1, Goal achievement label
            var label3 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.WatchMode1_LblGoalAchievement);
            var w9 = GetWidth(label3) + 1;
            var h9 = mUtil.GetHeight2(label3, w9);
            // -36 and 180 are this label's offsets. The w9 used for the point already includes the
            // extra 1.
            pt = ToScreenPositonTopLeft(watchCenterY, -36.0, 180.0, w9, h9);
            // Keeps an 8 margin from the right edge of the content area. If the label would run
            // past that margin, its width is cut so it ends there, and the text wraps instead.
            if (pt.X + w9 > App.Model.Navigation.ContentsArea.Width - 8.0)
            {
                // For example, with a content width of 375, pt.X of 300 and w9 of 90, 390 is more
                // than 367, so w9 becomes 367 - 300 = 67.
                w9 = App.Model.Navigation.ContentsArea.Width - 8.0 - pt.X;
            }

            AbsoluteLayout.SetLayoutFlags(label3, AbsoluteLayoutFlags.None);
            // The w9 set here, trimmed or not, becomes a fixed width, so the text wraps within it
            // while the height stays AutoSize.
            AbsoluteLayout.SetLayoutBounds(label3, new Rectangle(pt.X, pt.Y, w9, AbsoluteLayout.AutoSize));

            var detailLayout = mDetailBackground.GetValueOrDefault(CateId.WatchMode1);
            detailLayout.IsVisible = true;
        }

        private void LayoutGuideLabels_WatchMode2()
        {
            var watchCenterY = CalcWatchTopYpos(316.0, 0.0);

            Point pt;

            // watch mode2, mode button
            var view1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode2_BlnMode);
            var w1 = view1.GetWidth();
            var h1 = view1.GetHeight();
            pt = ToScreenPositonBottomLeft(watchCenterY, 140.0, 180.0, w1, h1);
            AbsoluteLayout.SetLayoutFlags(view1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view1, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // watch mode2, set
            var view2 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode2_BlnSet);
            var w2 = view2.GetWidth();
            var h2 = view2.GetHeight();
            pt = ToScreenPositonTopLeft(watchCenterY, 140.0, 166.0, w2, h2);
            AbsoluteLayout.SetLayoutFlags(view2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view2, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // watch mode2, illumination
            var view3 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode2_BlnLight);
            var w3 = view3.GetWidth();
            var h3 = view3.GetHeight();
            pt = ToScreenPositonTopRight(watchCenterY, 139.0, 166.0, w3, h3);
            AbsoluteLayout.SetLayoutFlags(view3, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view3, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // watch mode2, auto illumination
            var view4 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode2_BlnAutoLight);
            var w4 = view4.GetWidth();
            var h4 = view4.GetHeight();
            // This balloon is stacked above the illumination balloon, 5 above its top, as in
            // WatchMode1. Unlike WatchMode1, no extra width is added here.
            pt = ToScreenPositonTopRight(watchCenterY, 139.0, 166.0 - h3 - 5.0, w4, h4);
            AbsoluteLayout.SetLayoutFlags(view4, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view4, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // watch mode2, time adjustment
            var view5 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode2_BlnTimeAdjustment);
            var w5 = view5.GetWidth();
            var h5 = view5.GetHeight();
            // The balloon is placed as if it were 3 wider, as in WatchMode1. The tap area below
            // takes this same point with the measured w5 and h5.
            pt = ToScreenPositonBottomRight(watchCenterY, 140.0, 150.0, w5 + 3, h5);
            AbsoluteLayout.SetLayoutFlags(view5, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view5, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // watch mode2, tap area on time adjustment
            var view5TapArea = (View)mDetailLabels.GetValueOrDefault(LabelId.WatchMode2_BlnTimeAdjustmentTapArea);
            AbsoluteLayout.SetLayoutFlags(view5TapArea, AbsoluteLayoutFlags.None);
            // The tap area covers the time adjustment balloon, using the point from the w5 + 3
            // placement with the measured size.
            AbsoluteLayout.SetLayoutBounds(view5TapArea, new Rectangle(pt.X, pt.Y, w5, h5));

            // window mode2, switch view
            // The width of this balloon is changed manually.
            var view6 = (GuideBalloonWithState)mDetailLabels.GetValueOrDefault(LabelId.WatchMode2_BlnSwitchView);
            // The same manual widening as in WatchMode1. The tap area reads the width back after
            // SetWidth.
            var w6 = view6.GetWidth() + 1;
            view6.SetWidth(w6); // Increase the width of this balloon by 1 pixel.
            var blnHeight = view6.GetHeight();
            // The balloon is centred at 170 with the widened w6. The tap area below recomputes its
            // point from GetWidth, read after SetWidth.
            pt = ToScreenPositonBottomCenter(watchCenterY, 170.0, w6);
            AbsoluteLayout.SetLayoutFlags(view6, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view6, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var view6TapArea = (View)mDetailLabels.GetValueOrDefault(LabelId.WatchMode2_BlnSwitchViewTapArea);
            var viewSwitchViewWidth = view6.GetWidth();
            // Only the title row of the switch-display balloon can be tapped, as in WatchMode1.
            var viewSwitchViewHeight = view6.GetTitleHeight();
            pt = ToScreenPositonBottomCenter(watchCenterY, 170.0, viewSwitchViewWidth);
            AbsoluteLayout.SetLayoutFlags(view6TapArea, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(view6TapArea, new Rectangle(pt.X, pt.Y, viewSwitchViewWidth, viewSwitchViewHeight));

            // watch mode2, date
            var label2 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.WatchMode2_LblDate);
            var w2_2 = GetWidth(label2);
            var h2_2 = mUtil.GetHeight2(label2, w2_2);
            // The date label uses the shared 38 and 130 top-left spot.
            pt = ToScreenPositonTopLeft(watchCenterY, 38.0, 130.0, w2_2, h2_2);
            AbsoluteLayout.SetLayoutFlags(label2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label2, new Rectangle(pt.X, pt.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var detailLayout = mDetailBackground.GetValueOrDefault(CateId.WatchMode2);
            detailLayout.IsVisible = true;
        }

        /// <summary>
        /// A new reception guide page is created on every tap and handed to OnTapAction together
        /// with the tapped control.
        /// </summary>
        private void View5TapArea_Clicked(object aSender, EventArgs aArg)
        {
            // The cast holds for every subscriber in this file, because both time-adjustment tap
            // areas are DordarioCompoundControl instances. The same handler serves WatchMode1 and
            // WatchMode2.
            OnTapAction((DordarioCompoundControl)aSender, new GuideTimeReceptionPageQXGY8());
        }

        private void View6TapArea1_Clicked(object aSender, EventArgs aArg)
        {
            // The logged text is built with nameof, so it follows renames of the class or the
            // method.
            Log.Debug("", nameof(GuideCategoryPageQXGY8) + "." + nameof(View6TapArea1_Clicked) + "()");

            // The selector is hidden before the category changes.
            HideCategorySelector();

            // The index is looked up rather than hard-coded, so it stays correct if mCategories is
            // reordered. It still relies on WatchMode2 being in that list.
            var ix = mCategories.IndexOf(CateId.WatchMode2);
            // With the current list, IndexOf gives 6, the last entry.
            SwitchCategory(ix, false);
        }

        private void View6TapArea2_Clicked(object aSender, EventArgs aArg)
        {
            // This handler logs in the same form as View6TapArea1_Clicked.
            Log.Debug("", nameof(GuideCategoryPageQXGY8) + "." + nameof(View6TapArea2_Clicked) + "()");

            HideCategorySelector();

            // This looks up WatchMode1 in mCategories, mirroring View6TapArea1_Clicked, so it also
            // relies on that entry being present.
            var ix = mCategories.IndexOf(CateId.WatchMode1);
            // With the current list, IndexOf gives 0, the same index LayoutLabels selects first.
            SwitchCategory(ix, false);
        }

        #endregion
    }
}
