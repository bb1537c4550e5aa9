/*
 * Builds a four-mode help page for one watch model by filling in the overrides of
 * GuideCategoryPage: a category list with index-matched watch modes, fixed sizes, and per-category
 * image data. InitializeView prepares the images, the watch view and an empty mDetailLabels.
 * SetLabels creates each balloon, tap area and caption hidden at a zero origin, adds it to its
 * category layout and registers it by LabelId. LayoutLabels measures and places every view around
 * a shared anchor Y, forces a layout pass, shows the views, selects category 0 and drops the
 * dictionary. Each step reads what the step before filled in, so the three must run in that order.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using BraroVex;
using ObvaLix.Resx;
using static Xamarin.Forms.AbsoluteLayout;

namespace ObvaLix
{
    /// <summary>
    /// Help page for the QXSB1 watch. It supplies four mode categories and places balloons and
    /// captions around the watch image for each mode.
    /// </summary>
    internal sealed class GuideCategoryPageQXSB1 : GuideCategoryPage
    {
        /// <summary>
        /// Keys for every balloon, caption and tap area on this page. Each SetGuideLabels_ method
        /// adds its own keys, and Dictionary.Add throws if the same key is added twice.
        /// </summary>
        private enum LabelId
        {
            /// <summary>
            /// LabelId values serve only as keys of mDetailLabels in this class, so only their
            /// uniqueness matters, and the explicit 0 on the first member is never read as a
            /// number. There are 36 keys in all: 13 for world time, 8 for stopwatch, 8 for timer
            /// and 7 for alarm. Each count matches the Add calls in the matching SetGuideLabels_
            /// method and the IsVisible assignments in the matching layout method.
            /// </summary>
            WorldTime_BlnConnect = 0,
            WorldTime_BlnWTUTC,
            WorldTime_BlnMode,
            WorldTime_BlnWorldTimeMode,
            WorldTime_BlnAdjustTm,
            WorldTime_BlnSwapHTWT,
            WorldTime_BlnLightOn,
            WorldTime_LblBattLvl,
            WorldTime_Lbl24hHand,
            WorldTime_LblWeek,
            WorldTime_LblWorldTime,
            /// <summary>
            /// The two world time TapArea keys hold DordarioCompoundControl instances, not
            /// balloons. Layout reads them as plain View and sizes each one from the balloon it
            /// covers: BlnConnectTapArea takes the size of BlnConnect, and BlnReceiveTapArea takes
            /// the size of BlnAdjustTm.
            /// </summary>
            WorldTime_BlnConnectTapArea,
            WorldTime_BlnReceiveTapArea,
            
            /// <summary>
            /// Stopwatch keys are one connect balloon with its tap area, one mode balloon and five
            /// captions. Their layout offsets are the same as the timer's.
            /// </summary>
            StopWatch_BlnConnect,
            StopWatch_BlnMode,
            StopWatch_LblHandSec,
            StopWatch_LblHandHourMin,
            StopWatch_LblMode,
            StopWatch_LblStartStop,
            StopWatch_LblReset,
            StopWatch_BlnConnectTapArea,

            /// <summary>
            /// Timer keys mirror the stopwatch set. Timer_LblHandHourMin is listed before
            /// Timer_LblHandSec here, but no code depends on enum order, because every lookup goes
            /// by name.
            /// </summary>
            Timer_BlnConnect,
            Timer_BlnMode,
            Timer_LblHandHourMin,
            Timer_LblHandSec,
            Timer_LblMode,
            Timer_LblStartStop,
            Timer_LblReset,
            Timer_BlnConnectTapArea,

            /// <summary>
            /// Alarm keys are the connect pieces, the mode balloon and four captions.
            /// Alarm_LblHandHourMin holds the alarm time caption and uses the hours and minutes
            /// position of the other pages.
            /// </summary>
            Alarm_BlnConnect,
            Alarm_BlnMode,
            Alarm_LblHandHourMin,
            Alarm_LblMode,
            Alarm_LblOnOff,
            Alarm_LblSwapOnOff,
            Alarm_BlnConnectTapArea,
        }

        /// <summary>
        /// Holds the created views from SetLabels until LayoutLabels has placed them. LayoutLabels
        /// then sets it to null, so no lookup through it works after that point.
        /// </summary>
        private Dictionary<LabelId, View> mDetailLabels;
        /// <summary>
        /// Both this list and mWatchModes list the four modes in the same order: world time,
        /// stopwatch, timer, alarm. Keep the two in step when adding or reordering a mode.
        /// </summary>
        private static readonly List<CateId> mCategories = new List<CateId>
        {
            CateId.WorldTime,
            CateId.StopWatch ,
            CateId.Timer,
            CateId.Alarm,
        };

        /// <summary>
        /// WatchModes returns this array itself. Entry i is the watch mode for mCategories[i], so
        /// index 2 pairs GuideCate_Timer with CateId.Timer, and index 3 pairs GuideCate_Alarm with
        /// CateId.Alarm.
        /// </summary>
        private static readonly WatchView.WatchMode[] mWatchModes = new WatchView.WatchMode[]
        {
            WatchView.WatchMode.GuideCate_WorldTime,
            WatchView.WatchMode.GuideCate_StopWatch,
            WatchView.WatchMode.GuideCate_Timer,
            WatchView.WatchMode.GuideCate_Alarm,
        };

        /// <summary>
        /// Converts a vertical centre and a height into a top Y inside the detail area. It removes
        /// half the height, the navigation bar, a fixed 63 and a platform offset.
        /// </summary>
        private class WatchTopYpos
        {
            /// <summary>
            /// Set once in the constructor and written nowhere else, so each instance is a fixed
            /// value that is read through y.
            /// </summary>
            private double mAbsoluteY;
            /// <summary>
            /// Read-only. Each caller in InitializeView creates an instance inline and reads this
            /// property once.
            /// </summary>
            public double y
            {
                get { return mAbsoluteY; }
            }

            /// <summary>
            /// Every call site passes 316 as the centre, so only the height changes the result. A
            /// larger height moves the top up by half the difference; for example, 480 instead of
            /// 420 gives a top 30 higher.
            /// </summary>
            public WatchTopYpos(double y, double height)
            {
                // Device.OnPlatform takes the iOS value first, so the extra 20 is removed only on
                // iOS. For example, (316, 442) gives 316 - 221 = 95, minus the navigation bar
                // height, minus 63, and minus 20 more on iOS.
                mAbsoluteY = y - height / 2 - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - 63 - Device.OnPlatform<int>(20,0,0);
            }
        }

        /// <summary>
        /// Only hands show_type to the base class. The views are built later by the InitializeView,
        /// SetLabels and LayoutLabels overrides, not here.
        /// </summary>
        public GuideCategoryPageQXSB1(GuideCategoryPage.ShowType show_type) : base(show_type)
        {

        }

        /// <summary>
        /// Returns the shared static list, so every instance of this page sees the same four
        /// categories in the same order. WatchModes returns its modes at the same indices.
        /// </summary>
        protected override List<CateId> Categories()
        {
            return mCategories;
        }

        /// <summary>
        /// The returned array is the static field itself, not a copy built per call.
        /// </summary>
        protected override WatchView.WatchMode[] WatchModes()
        {
            return mWatchModes;
        }



        /// <summary>
        /// The detail area is 480 tall. This matches the height of the watch view placed in
        /// InitializeView.
        /// </summary>
        protected override double DetailViewHeight()
        {
            return 480.0;
        }

        protected override double CategoryBarHeight()
        {
            // 61.5 is also the constant subtracted when each of the four layout methods computes
            // baseY. If the bar height changes here but those formulas stay the same, every
            // balloon and caption moves relative to the bar.
            return 61.5;
        }

        protected override int CategoryBarColumn()
        {
            // With the row count below, this gives 2 × 2 = 4 cells, the same as the number of
            // entries in mCategories.
            return 2;
        }

        protected override int CategoryBarRow()
        {
            return 2;
        }

        protected override double CategoryFontSize()
        {
            // Category captions use size 11, a fixed number that ignores the caption text length.
            return 11;
        }

        /// <summary>
        /// Builds the per-category watch images and the watch view. mDetailLabels is created empty
        /// here because SetLabels fills it next.
        /// </summary>
        protected override void InitializeView()
        {
            // Creates mGuideContent with one GuideContent per category, keyed by the same CateId
            // values as mCategories. Each image is centred horizontally, and its top comes from
            // WatchTopYpos with its own height. The 442-high world time image therefore sits 442/2
            // − 420/2 = 11 higher than the three 420-high images, and all four share the vertical
            // centre 316.
            mGuideContent = new Dictionary<CateId, GuideContent>
            {
                { CateId.WorldTime, new GuideContent
                    {
                        CategoryName     = AppResources.guide_world_time,
                        ImageSourceName  = "qx_sb1_guide_line_cate_wt",
                        ImagePosX        = 0.5,
                        ImagePosY        = new WatchTopYpos(316, 442).y,
                        ImageWidth       = 290,
                        ImageHeight      = 442,
                        LayoutFlags      = AbsoluteLayoutFlags.XProportional,
                    }
                },
    
                { CateId.StopWatch, new GuideContent
                    {
                        CategoryName     = AppResources.guide_stopwatch,
                        ImageSourceName  = "qx_sb1_guide_line_cate_sw",
                        ImagePosX        = 0.5,
                        ImagePosY        = new WatchTopYpos(316, 420).y,
                        ImageWidth       = 290,
                        ImageHeight      = 420,
                        LayoutFlags      = AbsoluteLayoutFlags.XProportional,
                    }
                },
                { CateId.Timer, new GuideContent
                    {
                        CategoryName     = AppResources.guide_timer,
                        ImageSourceName  = "qx_sb1_guide_line_cate_tr",
                        ImagePosX        = 0.5,
                        ImagePosY        = new WatchTopYpos(316, 420).y,
                        ImageWidth       = 290,
                        ImageHeight      = 420,
                        LayoutFlags      = AbsoluteLayoutFlags.XProportional,
                    }
                },
                { CateId.Alarm, new GuideContent
                    {
                        CategoryName     = AppResources.guide_alarm,
                        ImageSourceName  = "qx_sb1_guide_line_cate_al",
                        ImagePosX        = 0.5,
                        ImagePosY        = new WatchTopYpos(316, 420).y,
                        ImageWidth       = 290,
                        ImageHeight      = 420,
                        LayoutFlags      = AbsoluteLayoutFlags.XProportional,
                    }
                },
            };

            // The watch view starts in GuideCategory mode. The per-category watch modes come from
            // WatchModes().
            mWatchView = WatchView.Create( DORDARIO_Lib.WatchConstants.WatchModel.QXSB1, WatchView.WatchMode.GuideCategory );

            // X is 0.5 because XProportional is set, which centres the view horizontally.
            // Y, width and height are absolute. The top Y is derived from a 480 height, so it
            // differs from the 442 and 420 image tops.
            AbsoluteLayout.SetLayoutBounds(mWatchView, new Rectangle(0.5, new WatchTopYpos(316, 480).y, 292, 480));
            // Against the images, 480/2 = 240 versus 221 and 210 puts the watch view's top 19
            // above the world time image and 30 above the other three, at the same centre. The
            // width 292 is two more than the 290 of the images.
            AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.XProportional);

            // Has to exist before SetLabels, because every SetGuideLabels_ method calls Add on it
            // at once. Calling InitializeView a second time would replace it with an empty
            // dictionary and lose all earlier registrations.
            mDetailLabels = new Dictionary<LabelId,View>();
        }

        /// <summary>
        /// Calls all four builders. Each one puts its views into its own category layout and
        /// registers them in mDetailLabels so that LayoutLabels can find them.
        /// </summary>
        protected override void SetLabels()
        {
            // The four builders add disjoint key sets, so their order does not change the
            // dictionary. Each one also adds views to mDetailLayouts for its own category, so that
            // collection must already hold all four category layouts when SetLabels runs.
            SetGuideLabels_WorldTime();
            SetGuideLabels_StopWatch();
            SetGuideLabels_Timer();
            SetGuideLabels_Alarm();
        }

        /// <summary>
        /// Creates the world time balloons, tap areas and captions. Each view starts hidden at a
        /// placeholder origin with auto size. It is shown only after LayoutGuideLabels_WorldTime
        /// has moved it.
        /// </summary>
        private void SetGuideLabels_WorldTime()
        {
            //ホールドの案内
            var label_WorldTime_BlnSwapHTWT = new GuideBalloonView(GuideBalloonView.WinType.H_TitleAndLinkNone)
            {
                Title                 = AppResources.guide_hold_3s,
                TitleAutomationId     = "ATLabel_WorldTimeView1Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail                = GarrezoAppPage.ReplaceLineCode(AppResources.guide_home_time_world_time_swapping_vertical),
                DetailAutomationId    = "ATLabel_WorldTimeView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
            };

            // Absolute flags and a zero origin keep the view out of the way until layout sets its
            // real position.
            AbsoluteLayout.SetLayoutFlags(label_WorldTime_BlnSwapHTWT, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_WorldTime_BlnSwapHTWT, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            // Hidden until placed, so it never appears at the top-left corner during the first
            // layout pass.
            label_WorldTime_BlnSwapHTWT.IsVisible = false;

            // Children of one AbsoluteLayout are drawn in the order they are added, with later
            // ones on top. The order of the Add calls in this method therefore decides which view
            // covers which where they overlap.
            mDetailLayouts[CateId.WorldTime].Children.Add(label_WorldTime_BlnSwapHTWT);

            //モードの案内(ワールドタイム)
            var label_WorldTime_BlnMode = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title                 = AppResources.guide_short_press,
                TitleAutomationId     = "ATLabel_WorldTimeView2Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail                = AppResources.guide_mode,
                DetailAutomationId    = "ATLabel_WorldTimeView2Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
            };

            AbsoluteLayout.SetLayoutFlags(label_WorldTime_BlnMode, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_WorldTime_BlnMode, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_WorldTime_BlnMode.IsVisible = false;

            mDetailLayouts[CateId.WorldTime].Children.Add(label_WorldTime_BlnMode);

            //接続の案内
            var label_WorldTime_BlnConnect = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNext)
            {
                Title                 = AppResources.guide_hold_2_5s,
                TitleAutomationId     = "ATLabel_WorldTimeView3Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail                = AppResources.guide_connection,
                DetailAutomationId    = "ATLabel_WorldTimeView3Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
            };

            AbsoluteLayout.SetLayoutFlags(label_WorldTime_BlnConnect, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_WorldTime_BlnConnect, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_WorldTime_BlnConnect.IsVisible = false;

            mDetailLayouts[CateId.WorldTime].Children.Add(label_WorldTime_BlnConnect);

            //接続の案内 タップ領域
            var label_WorldTime_BlnConnectTapArea = new DordarioCompoundControl{ AutomationId = "ATControl_Detail1" };

            // Each tap builds a new connection guide page and passes it to OnTapAction together
            // with the tapped control.
            label_WorldTime_BlnConnectTapArea.Clicked += (sender, e) =>
            {
                // sender is this control, so the cast returns it. If the event came from another
                // type, the as cast would give null rather than throw.
                OnTapAction(sender as DordarioCompoundControl, new GuideBLEConnectionPageQXSB1());
            };

            AbsoluteLayout.SetLayoutFlags(label_WorldTime_BlnConnectTapArea, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_WorldTime_BlnConnectTapArea, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_WorldTime_BlnConnectTapArea.IsVisible = false;

            // Added after label_WorldTime_BlnConnect, so it is drawn on top of that balloon and is
            // the view that receives taps on it.
            mDetailLayouts[CateId.WorldTime].Children.Add(label_WorldTime_BlnConnectTapArea);

            //ワールドタイムモードの案内
            var label_WorldTime_BlnWorldTimeMode = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title                 = AppResources.guide_hold_1_5s,
                TitleAutomationId     = "ATLabel_WorldTimeView7Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail                = AppResources.guide_world_time_mode,
                DetailAutomationId    = "ATLabel_WorldTimeView7Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
            };

            AbsoluteLayout.SetLayoutFlags(label_WorldTime_BlnWorldTimeMode, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_WorldTime_BlnWorldTimeMode, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_WorldTime_BlnWorldTimeMode.IsVisible = false;

            mDetailLayouts[CateId.WorldTime].Children.Add(label_WorldTime_BlnWorldTimeMode);

            //調整の案内
            var label_WorldTime_BlnAdjustTm = new GuideBalloonView(GuideBalloonView.WinType.NoTitleAndLinkNext)
            {
                Detail                = GarrezoAppPage.ReplaceLineCode(AppResources.guide_time_adjustment + "\n" + AppResources.guide_point_memory),
                DetailAutomationId    = "ATLabel_WorldTimeView4Detail",
                DetailHorizontalOptions = LayoutOptions.End,
                DetailHorizontalAlignment = TextAlignment.End,
            };

            AbsoluteLayout.SetLayoutFlags(label_WorldTime_BlnAdjustTm, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_WorldTime_BlnAdjustTm, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_WorldTime_BlnAdjustTm.IsVisible = false;

            mDetailLayouts[CateId.WorldTime].Children.Add(label_WorldTime_BlnAdjustTm);

            //調整の案内 タップ領域
            var label_WorldTime_BlnReceiveTapArea = new DordarioCompoundControl { AutomationId = "ATControl_Detail2" };

            // Each tap creates a new GuideTimeReceptionPageQXSB1 and hands it to OnTapAction. This
            // follows the same pattern as the connect tap areas but opens a different page.
            label_WorldTime_BlnReceiveTapArea.Clicked += (sender, e) =>
            {
                OnTapAction(sender as DordarioCompoundControl, new GuideTimeReceptionPageQXSB1());
            };

            AbsoluteLayout.SetLayoutFlags(label_WorldTime_BlnReceiveTapArea, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_WorldTime_BlnReceiveTapArea, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_WorldTime_BlnReceiveTapArea.IsVisible = false;

            // Added right after the adjustment balloon, so it lies over that balloon in drawing
            // order.
            mDetailLayouts[CateId.WorldTime].Children.Add(label_WorldTime_BlnReceiveTapArea);

            //WTUTCの案内
            var label_WorldTime_BlnWTUTC = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title                 = AppResources.guide_hold_1s,
                TitleAutomationId     = "ATLabel_WorldTimeView5Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail                = AppResources.guide_set_the_time_of_the_world_time_in_utc,
                DetailAutomationId    = "ATLabel_WorldTimeView5Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
            };

            // Fixes the balloon width at 90 before layout measures it. Layout then reads this
            // width back through GetWidth.
            label_WorldTime_BlnWTUTC.SetWidth(90.0);

            AbsoluteLayout.SetLayoutFlags(label_WorldTime_BlnWTUTC, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_WorldTime_BlnWTUTC, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_WorldTime_BlnWTUTC.IsVisible = false;

            mDetailLayouts[CateId.WorldTime].Children.Add(label_WorldTime_BlnWTUTC);

            //ライトの案内
            var label_WorldTime_BlnLightOn = new GuideBalloonView(GuideBalloonView.WinType.H_TitleAndLinkNone)
            {
                Title                 = AppResources.guide_short_press,
                TitleAutomationId     = "ATLabel_WorldTimeView6Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail                = AppResources.guide_illumination,
                DetailAutomationId    = "ATLabel_WorldTimeView6Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
            };

            AbsoluteLayout.SetLayoutFlags(label_WorldTime_BlnLightOn, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_WorldTime_BlnLightOn, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_WorldTime_BlnLightOn.IsVisible = false;

            mDetailLayouts[CateId.WorldTime].Children.Add(label_WorldTime_BlnLightOn);

            // The world time captions are DordarioLabel, not balloons. Layout measures them with
            // GuideCategoryPage.GetWidth and the GetHeight2 service instead of the balloons' own
            // GetWidth and GetHeight.
            var label_WorldTime_Lbl24hHand = new DordarioLabel
            {
                AutomationId          = "ATLabel_WorldTimeLabel1",
                Text                  = AppResources.guide_24_hour_hand,
                Style                 = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };

            AbsoluteLayout.SetLayoutFlags(label_WorldTime_Lbl24hHand, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_WorldTime_Lbl24hHand, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_WorldTime_Lbl24hHand.IsVisible = false;

            mDetailLayouts[CateId.WorldTime].Children.Add(label_WorldTime_Lbl24hHand);

            // The day caption uses its resource text as is. The world time and battery captions
            // below first pass their text through ReplaceLineCode.
            var label_WorldTime_LblWeek = new DordarioLabel
            {
                AutomationId          = "ATLabel_WorldTimeLabel2",
                Text                  = AppResources.guide_day,
                Style                 = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };

            AbsoluteLayout.SetLayoutFlags(label_WorldTime_LblWeek, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_WorldTime_LblWeek, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_WorldTime_LblWeek.IsVisible = false;

            mDetailLayouts[CateId.WorldTime].Children.Add(label_WorldTime_LblWeek);

            var label_WorldTime_LblWorldTime = new DordarioLabel
            {
                AutomationId          = "ATLabel_WorldTimeLabel3",
                Text                  = GarrezoAppPage.ReplaceLineCode(AppResources.guide_world_time),
                Style                 = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };

            AbsoluteLayout.SetLayoutFlags(label_WorldTime_LblWorldTime, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_WorldTime_LblWorldTime, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_WorldTime_LblWorldTime.IsVisible = false;

            mDetailLayouts[CateId.WorldTime].Children.Add(label_WorldTime_LblWorldTime);

            // Added last in this category, so it is drawn above every earlier child wherever they
            // overlap.
            var label_WorldTime_LblBattLvl = new DordarioLabel
            {
                AutomationId          = "ATLabel_WorldTimeLabel4",
                Text                  = GarrezoAppPage.ReplaceLineCode(AppResources.guide_battery_indictor),
                Style                 = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };

            AbsoluteLayout.SetLayoutFlags(label_WorldTime_LblBattLvl, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_WorldTime_LblBattLvl, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_WorldTime_LblBattLvl.IsVisible = false;

            mDetailLayouts[CateId.WorldTime].Children.Add(label_WorldTime_LblBattLvl);

            // Every view created above must be registered here. The layout step looks each one up
            // by key, and a missing key throws KeyNotFoundException there.
            mDetailLabels.Add(LabelId.WorldTime_BlnSwapHTWT, label_WorldTime_BlnSwapHTWT);

            mDetailLabels.Add(LabelId.WorldTime_BlnMode, label_WorldTime_BlnMode);
            mDetailLabels.Add(LabelId.WorldTime_BlnWorldTimeMode, label_WorldTime_BlnWorldTimeMode);
            mDetailLabels.Add(LabelId.WorldTime_BlnAdjustTm, label_WorldTime_BlnAdjustTm);
            mDetailLabels.Add(LabelId.WorldTime_BlnWTUTC, label_WorldTime_BlnWTUTC);
            mDetailLabels.Add(LabelId.WorldTime_BlnLightOn, label_WorldTime_BlnLightOn);

            // Tap areas are stored and read as plain View, with no cast. Balloon keys are cast to
            // GuideBalloonView and caption keys to DordarioLabel in layout, so each of those keys
            // must hold that exact kind of view, or the as cast gives null.
            mDetailLabels.Add(LabelId.WorldTime_BlnConnect, label_WorldTime_BlnConnect);
            mDetailLabels.Add(LabelId.WorldTime_BlnConnectTapArea, label_WorldTime_BlnConnectTapArea);
            mDetailLabels.Add(LabelId.WorldTime_BlnReceiveTapArea, label_WorldTime_BlnReceiveTapArea);

            mDetailLabels.Add(LabelId.WorldTime_Lbl24hHand, label_WorldTime_Lbl24hHand);
            mDetailLabels.Add(LabelId.WorldTime_LblWeek, label_WorldTime_LblWeek);
            mDetailLabels.Add(LabelId.WorldTime_LblWorldTime, label_WorldTime_LblWorldTime);
            mDetailLabels.Add(LabelId.WorldTime_LblBattLvl, label_WorldTime_LblBattLvl);
        }

        /// <summary>
        /// Creates the stopwatch balloon, tap area and captions, and registers them under the
        /// StopWatch_ keys.
        /// </summary>
        private void SetGuideLabels_StopWatch()
        {
            //モードの案内(ストップウォッチ)
            var label_StopWatch_BlnMode = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title                 = AppResources.guide_short_press,
                TitleAutomationId     = "ATLabel_StopWatchView1Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail                = AppResources.guide_mode,
                DetailAutomationId    = "ATLabel_StopWatchView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
            };

            AbsoluteLayout.SetLayoutFlags(label_StopWatch_BlnMode, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_StopWatch_BlnMode, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_StopWatch_BlnMode.IsVisible = false;

            // Each category adds its views to its own entry of mDetailLayouts, so stopwatch views
            // never share a layout with world time views.
            mDetailLayouts[CateId.StopWatch].Children.Add(label_StopWatch_BlnMode);

            //接続の案内
            var label_StopWatch_BlnConnect = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNext)
            {
                Title                 = AppResources.guide_hold_2_5s,
                TitleAutomationId     = "ATLabel_StopWatchView2Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail                = AppResources.guide_connection,
                DetailAutomationId    = "ATLabel_StopWatchView2Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
            };

            AbsoluteLayout.SetLayoutFlags(label_StopWatch_BlnConnect, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_StopWatch_BlnConnect, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_StopWatch_BlnConnect.IsVisible = false;

            mDetailLayouts[CateId.StopWatch].Children.Add(label_StopWatch_BlnConnect);

            //接続の案内 タップ領域
            var label_StopWatch_BlnConnectTapArea = new DordarioCompoundControl{ AutomationId = "ATControl_Detail3" };

            // Stopwatch tap area. It opens the same connection guide as the world time page.
            label_StopWatch_BlnConnectTapArea.Clicked += (sender, e) =>
            {
                OnTapAction(sender as DordarioCompoundControl, new GuideBLEConnectionPageQXSB1());
            };
            
            AbsoluteLayout.SetLayoutFlags(label_StopWatch_BlnConnectTapArea, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_StopWatch_BlnConnectTapArea, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_StopWatch_BlnConnectTapArea.IsVisible = false;

            // Added after the stopwatch connect balloon, so it covers that balloon, as on the
            // world time page.
            mDetailLayouts[CateId.StopWatch].Children.Add(label_StopWatch_BlnConnectTapArea);

            // The stopwatch captions use the same offsets as the timer captions: seconds at (37,
            // 135), hours and minutes and also start/stop at (140, 166), mode at (26, 143) and
            // reset at (140, 190).
            var label_StopWatch_LblHandSec = new DordarioLabel
            {
                AutomationId          = "ATLabel_StopWatchLabel1",
                Text                  = AppResources.guide_stopwatch_seconds,
                Style                 = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };

            AbsoluteLayout.SetLayoutFlags(label_StopWatch_LblHandSec, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_StopWatch_LblHandSec, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_StopWatch_LblHandSec.IsVisible = false;

            mDetailLayouts[CateId.StopWatch].Children.Add(label_StopWatch_LblHandSec);

            var label_StopWatch_LblHandHourMin = new DordarioLabel
            {
                AutomationId          = "ATLabel_StopWatchLabel2",
                Text                  = GarrezoAppPage.ReplaceLineCode(AppResources.guide_stopwatch_hours_minutes),
                Style                 = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };

            AbsoluteLayout.SetLayoutFlags(label_StopWatch_LblHandHourMin, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_StopWatch_LblHandHourMin, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_StopWatch_LblHandHourMin.IsVisible = false;

            mDetailLayouts[CateId.StopWatch].Children.Add(label_StopWatch_LblHandHourMin);

            // The mode caption's text passes through ReplaceLineCode, like the hours and minutes
            // caption. The seconds, start/stop and reset captions use their resource text
            // directly.
            var label_StopWatch_LblMode = new DordarioLabel
            {
                AutomationId          = "ATLabel_StopWatchLabel3",
                Text                  = GarrezoAppPage.ReplaceLineCode(AppResources.guide_stopwatch_mode),
                Style                 = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };

            AbsoluteLayout.SetLayoutFlags(label_StopWatch_LblMode, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_StopWatch_LblMode, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_StopWatch_LblMode.IsVisible = false;

            mDetailLayouts[CateId.StopWatch].Children.Add(label_StopWatch_LblMode);

            var label_StopWatch_LblStartStop = new DordarioLabel
            {
                AutomationId          = "ATLabel_StopWatchLabel4",
                Text                  = AppResources.guide_start_stop,
                Style                 = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };

            AbsoluteLayout.SetLayoutFlags(label_StopWatch_LblStartStop, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_StopWatch_LblStartStop, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_StopWatch_LblStartStop.IsVisible = false;

            mDetailLayouts[CateId.StopWatch].Children.Add(label_StopWatch_LblStartStop);

            var label_StopWatch_LblReset = new DordarioLabel
            {
                AutomationId          = "ATLabel_StopWatchLabel5",
                Text                  = AppResources.guide_reset,
                Style                 = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };
            // Added with the flags and bounds a new view starts with. LayoutGuideLabels_StopWatch
            // later sets None flags and its final bounds, as for the other captions.
            mDetailLayouts[CateId.StopWatch].Children.Add(label_StopWatch_LblReset);

            // These keys are read by LayoutGuideLabels_StopWatch, which places each view and then
            // makes it visible.
            mDetailLabels.Add(LabelId.StopWatch_BlnMode, label_StopWatch_BlnMode);
            // The Add order here has no effect on any lookup, because each layout read goes by
            // key.
            mDetailLabels.Add(LabelId.StopWatch_BlnConnect, label_StopWatch_BlnConnect);
            mDetailLabels.Add(LabelId.StopWatch_BlnConnectTapArea, label_StopWatch_BlnConnectTapArea);

            mDetailLabels.Add(LabelId.StopWatch_LblHandSec, label_StopWatch_LblHandSec);
            mDetailLabels.Add(LabelId.StopWatch_LblHandHourMin, label_StopWatch_LblHandHourMin);
            mDetailLabels.Add(LabelId.StopWatch_LblMode, label_StopWatch_LblMode);
            mDetailLabels.Add(LabelId.StopWatch_LblStartStop, label_StopWatch_LblStartStop);
            mDetailLabels.Add(LabelId.StopWatch_LblReset, label_StopWatch_LblReset);
        }

        /// <summary>
        /// Creates the timer balloon, tap area and captions, and registers them under the Timer_
        /// keys.
        /// </summary>
        private void SetGuideLabels_Timer()
        {
            //モードの案内(タイマー)
            var label_Timer_BlnMode = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title                 = AppResources.guide_short_press,
                TitleAutomationId     = "ATLabel_TimerView1Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail                = AppResources.guide_mode,
                DetailAutomationId    = "ATLabel_TimerView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
            };

            AbsoluteLayout.SetLayoutFlags(label_Timer_BlnMode, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_Timer_BlnMode, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_Timer_BlnMode.IsVisible = false;

            mDetailLayouts[CateId.Timer].Children.Add(label_Timer_BlnMode);

            //接続の案内
            var label_Timer_BlnConnect = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNext)
            {
                Title                 = AppResources.guide_hold_2_5s,
                TitleAutomationId     = "ATLabel_TimerView2Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail                = AppResources.guide_connection,
                DetailAutomationId    = "ATLabel_TimerView2Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
            };

            AbsoluteLayout.SetLayoutFlags(label_Timer_BlnConnect, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_Timer_BlnConnect, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_Timer_BlnConnect.IsVisible = false;

            mDetailLayouts[CateId.Timer].Children.Add(label_Timer_BlnConnect);

            //接続の案内 タップ領域
            var label_Timer_BlnConnectTapArea = new DordarioCompoundControl{ AutomationId = "ATControl_Detail4" };

            label_Timer_BlnConnectTapArea.Clicked += (sender, e) =>
            {
                OnTapAction(sender as DordarioCompoundControl, new GuideBLEConnectionPageQXSB1());
            };
            
            AbsoluteLayout.SetLayoutFlags(label_Timer_BlnConnectTapArea, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_Timer_BlnConnectTapArea, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_Timer_BlnConnectTapArea.IsVisible = false;

            // Added after the timer connect balloon, so in drawing order it sits over that
            // balloon.
            mDetailLayouts[CateId.Timer].Children.Add(label_Timer_BlnConnectTapArea);

            var label_Timer_LblHandMinSec = new DordarioLabel
            {
                AutomationId          = "ATLabel_TimerLabel1",
                Text                  = GarrezoAppPage.ReplaceLineCode(AppResources.guide_timer_hours_minutes),
                Style                 = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };

            AbsoluteLayout.SetLayoutFlags(label_Timer_LblHandMinSec, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_Timer_LblHandMinSec, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_Timer_LblHandMinSec.IsVisible = false;

            mDetailLayouts[CateId.Timer].Children.Add(label_Timer_LblHandMinSec);

            // Unlike on the stopwatch page, the timer seconds caption goes through ReplaceLineCode
            // and the timer mode caption below does not.
            var label_Timer_LblHandSec = new DordarioLabel
            {
                AutomationId          = "ATLabel_TimerLabel2",
                Text                  = GarrezoAppPage.ReplaceLineCode(AppResources.guide_timer_seconds),
                Style                 = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };

            AbsoluteLayout.SetLayoutFlags(label_Timer_LblHandSec, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_Timer_LblHandSec, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_Timer_LblHandSec.IsVisible = false;

            mDetailLayouts[CateId.Timer].Children.Add(label_Timer_LblHandSec);

            var label_Timer_LblMode = new DordarioLabel
            {
                AutomationId          = "ATLabel_TimerLabel3",
                Text                  = AppResources.guide_timer_mode,
                Style                 = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };

            AbsoluteLayout.SetLayoutFlags(label_Timer_LblMode, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_Timer_LblMode, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_Timer_LblMode.IsVisible = false;

            mDetailLayouts[CateId.Timer].Children.Add(label_Timer_LblMode);

            var label_Timer_LblStartStop = new DordarioLabel
            {
                AutomationId          = "ATLabel_TimerLabel4",
                Text                  = AppResources.guide_start_stop,
                Style                 = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };

            AbsoluteLayout.SetLayoutFlags(label_Timer_LblStartStop, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_Timer_LblStartStop, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_Timer_LblStartStop.IsVisible = false;

            mDetailLayouts[CateId.Timer].Children.Add(label_Timer_LblStartStop);

            var label_Timer_LblReset = new DordarioLabel
            {
                AutomationId          = "ATLabel_TimerLabel5",
                Text                  = AppResources.guide_reset,
                Style                 = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };

            AbsoluteLayout.SetLayoutFlags(label_Timer_LblReset, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_Timer_LblReset, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_Timer_LblReset.IsVisible = false;

            mDetailLayouts[CateId.Timer].Children.Add(label_Timer_LblReset);

            // All eight timer keys are added here. A duplicate key from any builder would make Add
            // throw ArgumentException and stop SetLabels partway.
            mDetailLabels.Add(LabelId.Timer_BlnMode, label_Timer_BlnMode);
            mDetailLabels.Add(LabelId.Timer_BlnConnect, label_Timer_BlnConnect);
            mDetailLabels.Add(LabelId.Timer_BlnConnectTapArea, label_Timer_BlnConnectTapArea);

            // The hour and minute hand caption is stored under Timer_LblHandHourMin. The layout
            // step looks it up by that key.
            mDetailLabels.Add(LabelId.Timer_LblHandHourMin, label_Timer_LblHandMinSec);
            mDetailLabels.Add(LabelId.Timer_LblHandSec, label_Timer_LblHandSec);
            mDetailLabels.Add(LabelId.Timer_LblMode, label_Timer_LblMode);
            mDetailLabels.Add(LabelId.Timer_LblStartStop, label_Timer_LblStartStop);
            mDetailLabels.Add(LabelId.Timer_LblReset, label_Timer_LblReset);
        }

        /// <summary>
        /// Creates the alarm balloon, tap area and captions, and registers them under the Alarm_
        /// keys.
        /// </summary>
        private void SetGuideLabels_Alarm()
        {
            //モードの案内(アラーム)
            var label_Alarm_BlnMode = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title                 = AppResources.guide_short_press,
                TitleAutomationId     = "ATLabel_AlarmView1Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail                = AppResources.guide_mode,
                DetailAutomationId    = "ATLabel_AlarmView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
            };

            AbsoluteLayout.SetLayoutFlags(label_Alarm_BlnMode, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_Alarm_BlnMode, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_Alarm_BlnMode.IsVisible = false;

            mDetailLayouts[CateId.Alarm].Children.Add(label_Alarm_BlnMode);

            //接続の案内
            var label_Alarm_BlnConnect = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNext)
            {
                Title                 = AppResources.guide_hold_2_5s,
                TitleAutomationId     = "ATLabel_AlarmView2Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail                = AppResources.guide_connection,
                DetailAutomationId    = "ATLabel_AlarmView2Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
            };

            AbsoluteLayout.SetLayoutFlags(label_Alarm_BlnConnect, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_Alarm_BlnConnect, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_Alarm_BlnConnect.IsVisible = false;

            mDetailLayouts[CateId.Alarm].Children.Add(label_Alarm_BlnConnect);

            //接続の案内 タップ領域
            var label_Alarm_BlnConnectTapArea = new DordarioCompoundControl{ AutomationId = "ATControl_Detail5" };
            

            label_Alarm_BlnConnectTapArea.Clicked += (sender, e) =>
            {
                OnTapAction(sender as DordarioCompoundControl, new GuideBLEConnectionPageQXSB1());
            };
            AbsoluteLayout.SetLayoutFlags(label_Alarm_BlnConnectTapArea, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_Alarm_BlnConnectTapArea, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_Alarm_BlnConnectTapArea.IsVisible = false;

            // The last tap area. Its AutomationId ATControl_Detail5 completes the set used across
            // the four categories.
            mDetailLayouts[CateId.Alarm].Children.Add(label_Alarm_BlnConnectTapArea);

            // Registered under Alarm_LblHandHourMin, the key the layout step reads.
            var label_Alarm_LblAlarmTime= new DordarioLabel
            {
                AutomationId          = "ATLabel_AlarmLabel1",
                Text                  = AppResources.guide_alarm_time,
                Style                 = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };

            AbsoluteLayout.SetLayoutFlags(label_Alarm_LblAlarmTime, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_Alarm_LblAlarmTime, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_Alarm_LblAlarmTime.IsVisible = false;

            mDetailLayouts[CateId.Alarm].Children.Add(label_Alarm_LblAlarmTime);

            // On/off caption text is aligned to the end. The swap caption below uses the same text
            // and the same alignment.
            var label_Alarm_LblOnOff = new DordarioLabel
            {
                AutomationId          = "ATLabel_AlarmLabel2",
                Text                  = AppResources.guide_alarm_on_off,
                Style                 = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End,
            };

            AbsoluteLayout.SetLayoutFlags(label_Alarm_LblOnOff, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_Alarm_LblOnOff, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_Alarm_LblOnOff.IsVisible = false;

            mDetailLayouts[CateId.Alarm].Children.Add(label_Alarm_LblOnOff);

            var label_Alarm_LblMode = new DordarioLabel
            {
                AutomationId          = "ATLabel_AlarmLabel3",
                Text                  = AppResources.guide_alarm_mode,
                Style                 = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };

            AbsoluteLayout.SetLayoutFlags(label_Alarm_LblMode, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_Alarm_LblMode, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_Alarm_LblMode.IsVisible = false;

            mDetailLayouts[CateId.Alarm].Children.Add(label_Alarm_LblMode);

            var label_Alarm_LblSwapOnOff = new DordarioLabel
            {
                AutomationId          = "ATLabel_AlarmLabel4",
                Text                  = AppResources.guide_alarm_on_off,
                Style                 = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End,
            };

            AbsoluteLayout.SetLayoutFlags(label_Alarm_LblSwapOnOff, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label_Alarm_LblSwapOnOff, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            label_Alarm_LblSwapOnOff.IsVisible = false;

            mDetailLayouts[CateId.Alarm].Children.Add(label_Alarm_LblSwapOnOff);

            // Registers four alarm captions, against five on the stopwatch and timer pages. The
            // two on/off captions share one text but have separate keys and positions.
            mDetailLabels.Add(LabelId.Alarm_BlnMode, label_Alarm_BlnMode);
            mDetailLabels.Add(LabelId.Alarm_BlnConnect, label_Alarm_BlnConnect);
            mDetailLabels.Add(LabelId.Alarm_BlnConnectTapArea, label_Alarm_BlnConnectTapArea);

            mDetailLabels.Add(LabelId.Alarm_LblHandHourMin, label_Alarm_LblAlarmTime);
            mDetailLabels.Add(LabelId.Alarm_LblOnOff, label_Alarm_LblOnOff);
            mDetailLabels.Add(LabelId.Alarm_LblMode, label_Alarm_LblMode);
            mDetailLabels.Add(LabelId.Alarm_LblSwapOnOff, label_Alarm_LblSwapOnOff);
        }

        /// <summary>
        /// Places every category's views, then selects the first category, which is world time by
        /// the order of mCategories. Finally it drops mDetailLabels. It must run after SetLabels,
        /// and only once, because the dictionary is null afterwards.
        /// </summary>
        protected override void LayoutLabels()
        {
            // Each layout method reads mDetailLabels by key, so all four must run before it is set
            // to null below. Their relative order does not matter, because none reads another
            // category's keys.
            LayoutGuideLabels_WorldTime();
            LayoutGuideLabels_StopWatch();
            LayoutGuideLabels_Timer();
            LayoutGuideLabels_Alarm();

            // Runs after all four layout methods have made their backgrounds visible. Index 0
            // refers to the first entry of mCategories.
            SwitchCategorySelector(0);

            // After this, the views are reachable only through the category layouts that own them.
            mDetailLabels = null;
        }

        /// <summary>
        /// Positions the world time views around a watch anchor. Some balloons are stacked above
        /// others, so the lower balloon's height must be measurable before the upper one is placed.
        /// </summary>
        private void LayoutGuideLabels_WorldTime()
        {
            // Obtained from the platform's DependencyService registration. In this method it
            // supplies only GetHeight2 for the four captions, while balloons report their own
            // size.
            var service = Xamarin.Forms.DependencyService.Get<IDependencyUtils>();
            // Anchor Y for all offsets on this page. It is 316 minus the navigation bar and the
            // 61.5 category bar height, and minus 20 more on iOS. The same formula is repeated in
            // each layout method.
            double baseY = 316 - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - 61.5 - Device.OnPlatform<int>(20,0,0);

            //ホールドの案内
            {
                // Width and height are read from the balloon before any layout pass at its new
                // position, so they come from the balloon's own measure rather than its final
                // bounds.
                var label = mDetailLabels[LabelId.WorldTime_BlnSwapHTWT] as GuideBalloonView;

                double width = label.GetWidth();
                double height = label.GetHeight();

                // The balloon's top-right corner goes at offset (140, 166) from the anchor.
                Point screenPos = ToScreenPositonTopRight(baseY, 140, 166, width, height);
                // The None flags repeat what was set at creation, which keeps X and Y absolute.
                // The AutoSize width and height let the balloon size itself, and only its origin
                // changes.
                AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(label, new Rectangle(screenPos.X, screenPos.Y, AutoSize, AutoSize));
            }

            //ライトの案内
            {
                var label = mDetailLabels[LabelId.WorldTime_BlnLightOn] as GuideBalloonView;

                // For example, with a hold balloon 40 high the offset becomes 166 − 40 − 5 = 121.
                // The light balloon's corner then sits 45 above the hold balloon's corner.
                double width = label.GetWidth();
                double height = label.GetHeight();

                // Stacks the light balloon above the hold balloon with a 5-point gap. If the hold
                // balloon grows taller, this one moves up with it.
                Point screenPos = ToScreenPositonTopRight(baseY, 140, 166 - (mDetailLabels[LabelId.WorldTime_BlnSwapHTWT] as GuideBalloonView).GetHeight() - 5, width, height);
                AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(label, new Rectangle(screenPos.X, screenPos.Y, AutoSize, AutoSize));
            }

            //接続の案内
            {
                // The connect balloon anchors the world time stack. The world time mode balloon
                // and the mode balloon above it both take their offsets from 221 minus this
                // balloon's height.
                var label = mDetailLabels[LabelId.WorldTime_BlnConnect] as GuideBalloonView;

                double width = label.GetWidth();
                double height = label.GetHeight();

                // The connect balloon's bottom-left corner goes at (140, 221).
                Point screenPos = ToScreenPositonBottomLeft(baseY, 140, 221, width, height);
                AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(label, new Rectangle(screenPos.X, screenPos.Y, AutoSize, AutoSize));

                //tap area
                var target = mDetailLabels[LabelId.WorldTime_BlnConnectTapArea];
                AbsoluteLayout.SetLayoutFlags(target, AbsoluteLayoutFlags.None);
                // The tap area takes the balloon's measured width and height rather than auto
                // size, so it covers the whole balloon.
                AbsoluteLayout.SetLayoutBounds(target, new Rectangle(screenPos.X,screenPos.Y, width, height));
            }

            {
                //ワールドタイムモードの案内
                var label       = mDetailLabels[LabelId.WorldTime_BlnWorldTimeMode] as GuideBalloonView;

                // For example, with a connect balloon 50 high this balloon's bottom-left lands at
                // 221 − 50 − 5 = 166.
                double width    = label.GetWidth();
                double height   = label.GetHeight();

                // Placed 5 above the connect balloon, so its bottom edge sits just over the
                // connect balloon's top edge.
                Point screenPos = ToScreenPositonBottomLeft(baseY, 140, 221 - (mDetailLabels[LabelId.WorldTime_BlnConnect] as GuideBalloonView).GetHeight() - 5, width, height);
                AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(label, new Rectangle(screenPos.X, screenPos.Y, AutoSize, AutoSize));
            }
            {
                //モードの案内(ワールドタイム)
                var label = mDetailLabels[LabelId.WorldTime_BlnMode] as GuideBalloonView;
                // The mode balloon is positioned using the world time mode balloon's size, because
                // it sits directly above that balloon.
                var upper = mDetailLabels[LabelId.WorldTime_BlnWorldTimeMode] as GuideBalloonView;

                double width = upper.GetWidth();
                double height = upper.GetHeight();

                // The offset is 221 minus the connect height, minus the upper balloon's height,
                // minus 10 for two 5-point gaps. This puts it third in the stack. For example,
                // with heights of 40 each the bottom lands at 221 - 40 - 40 - 10 = 131.
                Point screenPos = ToScreenPositonBottomLeft(baseY, 140, 221 - (mDetailLabels[LabelId.WorldTime_BlnConnect] as GuideBalloonView).GetHeight() - height - 10, width, height);
                AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(label, new Rectangle(screenPos.X, screenPos.Y, AutoSize, AutoSize));
            }

            //調整の案内
            {
                var label = mDetailLabels[LabelId.WorldTime_BlnAdjustTm] as GuideBalloonView;

                // The width and height measured here are also used for the receive tap area below,
                // so the two stay the same size.
                double width = label.GetWidth();
                double height = label.GetHeight();

                // The adjustment balloon's bottom-right corner goes at (140, 166), mirroring the
                // hold balloon's top-right corner on the other side of that point.
                Point screenPos = ToScreenPositonBottomRight(baseY, 140, 166, width, height);
                AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(label, new Rectangle(screenPos.X, screenPos.Y, AutoSize, AutoSize));

                //tap area
                var target = mDetailLabels[LabelId.WorldTime_BlnReceiveTapArea];
                AbsoluteLayout.SetLayoutFlags(target, AbsoluteLayoutFlags.None);
                // Covers the adjustment balloon so that a tap on it opens the reception guide.
                AbsoluteLayout.SetLayoutBounds(target, new Rectangle(screenPos.X,screenPos.Y, width, height));
            }

            //WTUTCの案内
            {
                var label = mDetailLabels[LabelId.WorldTime_BlnWTUTC] as GuideBalloonView;

                // The width read here is the 90 fixed with SetWidth in SetGuideLabels_WorldTime.
                // The height is the balloon's own measure.
                double width = label.GetWidth();
                double height = label.GetHeight();

                // The point (140, 166) is passed to three world time balloons with different
                // corner variants: TopRight for the hold balloon, BottomRight for the adjustment
                // balloon and TopLeft here.
                Point screenPos = ToScreenPositonTopLeft(baseY, 140, 166, width, height);
                // Only the bounds are set here. The None flags given at creation stay in force.
                AbsoluteLayout.SetLayoutBounds(label, new Rectangle(screenPos.X, screenPos.Y, AutoSize, AutoSize));
            }

            {
                {
                    //24時間針
                    var label  = mDetailLabels[LabelId.WorldTime_Lbl24hHand] as DordarioLabel;

                    // Captions are measured with the shared width helper. Their height comes from
                    // the platform GetHeight2 service at that width.
                    double width  = GuideCategoryPage.GetWidth(label);
                    double height = service.GetHeight2(label, width);

                    // Offset (49, 137) uses the TopLeft variant. As with the WTUTC balloon, only
                    // the bounds are set, and the creation flags stay None.
                    Point screenPos = ToScreenPositonTopLeft(baseY, 49, 137, width, height);
                    AbsoluteLayout.SetLayoutBounds(label, new Rectangle(screenPos.X, screenPos.Y, AutoSize, AutoSize));
                }
                {
                    //曜日
                    var label  = mDetailLabels[LabelId.WorldTime_LblWeek] as DordarioLabel;

                    double width  = GuideCategoryPage.GetWidth(label);
                    double height = service.GetHeight2(label, width);

                    // Offset (26, 143) uses the BottomLeft variant, the same offset and variant
                    // used for the mode button captions on the other three pages.
                    Point screenPos = ToScreenPositonBottomLeft(baseY, 26, 143, width, height);
                    AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
                    AbsoluteLayout.SetLayoutBounds(label, new Rectangle(screenPos.X, screenPos.Y, AutoSize, AutoSize));
                }
                {
                    //ワールドタイム
                    var label  = mDetailLabels[LabelId.WorldTime_LblWorldTime] as DordarioLabel;

                    double width = GuideCategoryPage.GetWidth(label) + 1.0;
                    // The width is fixed at 100. The height is measured at that width, and the
                    // same 100 is used in the bounds so the text wraps consistently.
                    width = 100;
                    double height = service.GetHeight2(label, width);

                    // A negative X offset places this caption on the other side of the anchor from
                    // the positive offsets.
                    Point screenPos = ToScreenPositonBottomLeft(baseY, -27, 202, width, height);
                    AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
                    // The bounds use the fixed 100 width with AutoSize height. The GetHeight2
                    // result at that width is used only to compute the position.
                    AbsoluteLayout.SetLayoutBounds(label, new Rectangle(screenPos.X, screenPos.Y, width, AutoSize));
                }
                {
                    //バッテリー
                    var label  = mDetailLabels[LabelId.WorldTime_LblBattLvl] as DordarioLabel;

                    // As with the world time caption, the measured width is replaced by 100, and
                    // that 100 is used both for GetHeight2 and in the bounds.
                    double width  = GuideCategoryPage.GetWidth(label);
                    width = 100;
                    double height = service.GetHeight2(label, width);

                    // Y offset 34 is the smallest on this page. Only the bounds are set, and the
                    // None flags from creation stay.
                    Point screenPos = ToScreenPositonTopLeft(baseY, 140, 34, width, height);
                    AbsoluteLayout.SetLayoutBounds(label, new Rectangle(screenPos.X, screenPos.Y, width, AutoSize));
                }
            }

            // parent is only made visible at the end. child is the category layout that holds the
            // views created in SetGuideLabels_WorldTime.
            var parent = mDetailBackground[CateId.WorldTime];
            var child  = mDetailLayouts[CateId.WorldTime];

            // Forces a layout pass with the new bounds before anything is shown, so each view
            // first appears at its final place.
            child.Layout(child.Bounds);

            // Views are made visible only after positioning. The background is shown last.
            mDetailLabels[LabelId.WorldTime_BlnSwapHTWT].IsVisible = true;

            // Every world time key is read again here, which works only because mDetailLabels is
            // not cleared until all four layout methods return.
            mDetailLabels[LabelId.WorldTime_BlnConnect].IsVisible = true;
            mDetailLabels[LabelId.WorldTime_BlnMode].IsVisible = true;
            mDetailLabels[LabelId.WorldTime_BlnWorldTimeMode].IsVisible = true;
            mDetailLabels[LabelId.WorldTime_BlnAdjustTm].IsVisible = true;
            mDetailLabels[LabelId.WorldTime_BlnWTUTC].IsVisible = true;
            mDetailLabels[LabelId.WorldTime_BlnLightOn].IsVisible = true;

            mDetailLabels[LabelId.WorldTime_BlnConnectTapArea].IsVisible = true;
            mDetailLabels[LabelId.WorldTime_BlnReceiveTapArea].IsVisible = true;

            mDetailLabels[LabelId.WorldTime_Lbl24hHand].IsVisible = true;
            mDetailLabels[LabelId.WorldTime_LblWeek].IsVisible = true;
            mDetailLabels[LabelId.WorldTime_LblWorldTime].IsVisible = true;
            mDetailLabels[LabelId.WorldTime_LblBattLvl].IsVisible = true;

            parent.IsVisible = true;
        }

        /// <summary>
        /// Positions the stopwatch views. The mode balloon sits 5 above the connect balloon, whose
        /// bottom-left corner is at (140, 190).
        /// </summary>
        private void LayoutGuideLabels_StopWatch()
        {
            var service = Xamarin.Forms.DependencyService.Get<IDependencyUtils>();
            // The same formula as on the world time page. Compared with the watch view's top from
            // WatchTopYpos(316, 480), the navigation bar and iOS terms cancel, and baseY − top =
            // 240 + 63 − 61.5 = 241.5. The anchor therefore sits 1.5 below the watch view's
            // vertical centre at 240.
            double baseY = 316 - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - 61.5 - Device.OnPlatform<int>(20,0,0);

            //モードの案内(ストップウォッチ)
            {
                // The mode balloon is placed before the connect balloon here, the opposite order
                // to the timer and alarm methods. The result is the same, because only the connect
                // balloon's height is read.
                var label       = mDetailLabels[LabelId.StopWatch_BlnMode] as GuideBalloonView;

                double width    = label.GetWidth();
                double height   = label.GetHeight();

                // Reads the connect balloon's height even though that balloon is placed later.
                // Measuring needs only the view itself, not its position.
                Point screenPos = ToScreenPositonBottomLeft(baseY, 140, 190 - (mDetailLabels[LabelId.StopWatch_BlnConnect] as GuideBalloonView).GetHeight() - 5, width, height);
                AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(label, new Rectangle(screenPos.X, screenPos.Y, AutoSize, AutoSize));
            }

            //接続の案内
            {
                var label = mDetailLabels[LabelId.StopWatch_BlnConnect] as GuideBalloonView;

                double width = label.GetWidth();
                double height = label.GetHeight();

                // Uses 190 where the world time page uses 221, so the stopwatch connect balloon
                // sits 31 smaller on the Y offset.
                Point screenPos = ToScreenPositonBottomLeft(baseY, 140, 190, width, height);
                AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(label, new Rectangle(screenPos.X, screenPos.Y, AutoSize, AutoSize));

                //tap area
                var target = mDetailLabels[LabelId.StopWatch_BlnConnectTapArea];
                AbsoluteLayout.SetLayoutFlags(target, AbsoluteLayoutFlags.None);
                // The tap area matches the connect balloon's measured size and origin.
                AbsoluteLayout.SetLayoutBounds(target, new Rectangle(screenPos.X,screenPos.Y, width, height));
            }
            {
                //秒針
                var label  = mDetailLabels[LabelId.StopWatch_LblHandSec] as DordarioLabel;

                double width  = GuideCategoryPage.GetWidth(label);
                double height = service.GetHeight2(label, width);

                // The seconds caption uses offset (37, 135), the same as the timer seconds
                // caption.
                Point screenPos = ToScreenPositonTopLeft(baseY, 37, 135, width, height);

                AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(label, new Rectangle(screenPos.X, screenPos.Y, AutoSize, AutoSize));
            }

            {
                //時分針
                var label  = mDetailLabels[LabelId.StopWatch_LblHandHourMin] as DordarioLabel;

                double width  = GuideCategoryPage.GetWidth(label);
                double height = service.GetHeight2(label, width);

                // This caption and the start/stop caption share the point (140, 166), passed to
                // the TopLeft and TopRight variants.
                Point screenPos = ToScreenPositonTopLeft(baseY, 140, 166, width, height);

                AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(label, new Rectangle(screenPos.X, screenPos.Y, AutoSize, AutoSize));
            }

            {
                //モードボタン(ストップウォッチ)
                var label  = mDetailLabels[LabelId.StopWatch_LblMode] as DordarioLabel;

                // One point of extra width is added before measuring the height. This keeps the
                // measured height from being taken at a width too narrow for the text.
                double width  = GuideCategoryPage.GetWidth(label) + 1.0;
                double height = service.GetHeight2(label, width);

                Point screenPos = ToScreenPositonBottomLeft(baseY, 26, 143, width, height);
                AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(label, new Rectangle(screenPos.X, screenPos.Y, AutoSize, AutoSize));
            }

            {
                //スタートストップ
                var label  = mDetailLabels[LabelId.StopWatch_LblStartStop] as DordarioLabel;

                double width  = GuideCategoryPage.GetWidth(label);
                double height = service.GetHeight2(label, width);

                Point screenPos = ToScreenPositonTopRight(baseY, 140, 166, width, height);
                // Only the bounds are set for the start/stop caption. Its None flags come from
                // SetGuideLabels_StopWatch.
                AbsoluteLayout.SetLayoutBounds(label, new Rectangle(screenPos.X, screenPos.Y, AutoSize, AutoSize));
            }
            {
                //リセット
                var label  = mDetailLabels[LabelId.StopWatch_LblReset] as DordarioLabel;

                // The same one-point padding as the mode caption, here applied to the reset
                // caption before its height is measured.
                double width  = GuideCategoryPage.GetWidth(label) + 1.0;
                double height = service.GetHeight2(label, width);

                // The reset caption's bottom-right corner goes at (140, 190), across from the
                // connect balloon's bottom-left corner.
                Point screenPos = ToScreenPositonBottomRight(baseY, 140, 190, width, height);
                AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(label, new Rectangle(screenPos.X, screenPos.Y, AutoSize, AutoSize));
            }


            var parent = mDetailBackground[CateId.StopWatch];
            var child  = mDetailLayouts[CateId.StopWatch];

            // Lays out the stopwatch layout before its views and background are shown.
            child.Layout(child.Bounds);

            // All eight stopwatch keys are shown, including the reset caption, whose bounds were
            // set above.
            mDetailLabels[LabelId.StopWatch_BlnMode].IsVisible = true;
            mDetailLabels[LabelId.StopWatch_BlnConnect].IsVisible = true;
            mDetailLabels[LabelId.StopWatch_BlnConnectTapArea].IsVisible = true;

            mDetailLabels[LabelId.StopWatch_LblHandSec].IsVisible = true;
            mDetailLabels[LabelId.StopWatch_LblHandHourMin].IsVisible = true;
            mDetailLabels[LabelId.StopWatch_LblMode].IsVisible = true;
            mDetailLabels[LabelId.StopWatch_LblStartStop].IsVisible = true;
            mDetailLabels[LabelId.StopWatch_LblReset].IsVisible = true;

            parent.IsVisible = true;
        }

        /// <summary>
        /// Positions the timer views. The offsets match the stopwatch page apart from the padding
        /// added to the mode caption.
        /// </summary>
        private void LayoutGuideLabels_Timer()
        {
            var service = Xamarin.Forms.DependencyService.Get<IDependencyUtils>();
            double baseY = 316 - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - 61.5 - Device.OnPlatform<int>(20,0,0);


            //接続の案内
            {
                // The connect balloon is placed first, then the mode balloon. The order does not
                // matter, because the mode balloon reads only the connect balloon's height.
                var label = mDetailLabels[LabelId.Timer_BlnConnect] as GuideBalloonView;

                double width = label.GetWidth();
                double height = label.GetHeight();

                Point screenPos = ToScreenPositonBottomLeft(baseY, 140, 190, width, height);
                AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(label, new Rectangle(screenPos.X, screenPos.Y, AutoSize, AutoSize));

                //tap area
                var target = mDetailLabels[LabelId.Timer_BlnConnectTapArea];
                AbsoluteLayout.SetLayoutFlags(target, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(target, new Rectangle(screenPos.X,screenPos.Y, width, height));
            }

            {
                //モードの案内(タイマー)
                var label = mDetailLabels[LabelId.Timer_BlnMode] as GuideBalloonView;

                double width = label.GetWidth();
                double height = label.GetHeight();

                // For example, with a connect balloon 36 high the mode balloon's bottom-left lands
                // at 190 − 36 − 5 = 149.
                Point screenPos = ToScreenPositonBottomLeft(baseY, 140, 190 - (mDetailLabels[LabelId.Timer_BlnConnect] as GuideBalloonView).GetHeight() - 5, width, height);

                AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(label, new Rectangle(screenPos.X, screenPos.Y, AutoSize, AutoSize));
            }
            {
                //時分針
                var label  = mDetailLabels[LabelId.Timer_LblHandHourMin] as DordarioLabel;

                // The view stored under Timer_LblHandHourMin carries the hours and minutes text,
                // and the DordarioLabel cast matches its type.
                double width  = GuideCategoryPage.GetWidth(label);
                double height = service.GetHeight2(label, width);

                Point screenPos = ToScreenPositonTopLeft(baseY, 140, 166, width, height);

                AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(label, new Rectangle(screenPos.X, screenPos.Y, AutoSize, AutoSize));
            }

            {
                //秒針
                var label  = mDetailLabels[LabelId.Timer_LblHandSec] as DordarioLabel;

                double width  = GuideCategoryPage.GetWidth(label);
                double height = service.GetHeight2(label, width);

                Point screenPos = ToScreenPositonTopLeft(baseY, 37, 135, width, height);

                AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(label, new Rectangle(screenPos.X, screenPos.Y, AutoSize, AutoSize));
            }

            {
                //モードボタン(タイマー)
                var label  = mDetailLabels[LabelId.Timer_LblMode] as DordarioLabel;

                // Two points of padding here, where the other mode captions add one.
                double width  = GuideCategoryPage.GetWidth(label) + 2.0;
                double height = service.GetHeight2(label, width);

                Point screenPos = ToScreenPositonBottomLeft(baseY, 26, 143, width, height);

                AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(label, new Rectangle(screenPos.X, screenPos.Y, AutoSize, AutoSize));
            }

            {
                //スタートストップ
                var label  = mDetailLabels[LabelId.Timer_LblStartStop] as DordarioLabel;

                double width  = GuideCategoryPage.GetWidth(label);
                double height = service.GetHeight2(label, width);

                Point screenPos = ToScreenPositonTopRight(baseY, 140, 166, width, height);

                AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(label, new Rectangle(screenPos.X, screenPos.Y, AutoSize, AutoSize));
            }
            {
                //リセット
                var label  = mDetailLabels[LabelId.Timer_LblReset] as DordarioLabel;

                // The reset caption gets one point of padding, like the stopwatch reset caption.
                double width  = GuideCategoryPage.GetWidth(label) + 1.0;
                double height = service.GetHeight2(label, width);

                Point screenPos = ToScreenPositonBottomRight(baseY, 140, 190, width, height);

                AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(label, new Rectangle(screenPos.X, screenPos.Y, AutoSize, AutoSize));
            }


            // The background and layout for the timer category, used the same way as on the other
            // pages.
            var parent = mDetailBackground[CateId.Timer];
            var child  = mDetailLayouts[CateId.Timer];

            // Lays out the timer layout before showing it.
            child.Layout(child.Bounds);

            // All eight timer keys are shown before the timer background.
            mDetailLabels[LabelId.Timer_BlnMode].IsVisible = true;
            mDetailLabels[LabelId.Timer_BlnConnect].IsVisible = true;
            mDetailLabels[LabelId.Timer_BlnConnectTapArea].IsVisible = true;

            mDetailLabels[LabelId.Timer_LblHandHourMin].IsVisible = true;
            mDetailLabels[LabelId.Timer_LblHandSec].IsVisible = true;
            mDetailLabels[LabelId.Timer_LblMode].IsVisible = true;
            mDetailLabels[LabelId.Timer_LblStartStop].IsVisible = true;
            mDetailLabels[LabelId.Timer_LblReset].IsVisible = true;

            parent.IsVisible = true;
        }

        /// <summary>
        /// Positions the alarm views. The connect and mode balloons stack the same way as on the
        /// stopwatch and timer pages.
        /// </summary>
        private void LayoutGuideLabels_Alarm()
        {
            var service = Xamarin.Forms.DependencyService.Get<IDependencyUtils>();
            double baseY = 316 - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - 61.5 - Device.OnPlatform<int>(20,0,0);

            //接続の案内
            {
                var label = mDetailLabels[LabelId.Alarm_BlnConnect] as GuideBalloonView;

                double width = label.GetWidth();
                double height = label.GetHeight();

                // The alarm connect balloon uses (140, 190), as on the stopwatch and timer pages.
                Point screenPos = ToScreenPositonBottomLeft(baseY, 140, 190, width, height);
                AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(label, new Rectangle(screenPos.X, screenPos.Y, AutoSize, AutoSize));

                //tap area
                var target = mDetailLabels[LabelId.Alarm_BlnConnectTapArea];
                AbsoluteLayout.SetLayoutFlags(target, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(target, new Rectangle(screenPos.X,screenPos.Y, width, height));
            }

            {
                //モードの案内(アラーム)
                var label = mDetailLabels[LabelId.Alarm_BlnMode] as GuideBalloonView;

                double width = label.GetWidth();
                double height = label.GetHeight();

                // The mode balloon stacks 5 above the connect balloon. For example, with a connect
                // balloon 36 high its bottom-left lands at 190 − 36 − 5 = 149.
                Point screenPos = ToScreenPositonBottomLeft(baseY, 140, 190 - (mDetailLabels[LabelId.Alarm_BlnConnect] as GuideBalloonView).GetHeight() - 5, width, height);
                AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(label, new Rectangle(screenPos.X, screenPos.Y, AutoSize, AutoSize));
            }
            {
                //設定時刻
                var label  = mDetailLabels[LabelId.Alarm_LblHandHourMin] as DordarioLabel;

                // The alarm time caption is measured without padding and placed at the hours and
                // minutes offset (140, 166) of the other pages.
                double width  = GuideCategoryPage.GetWidth(label);
                double height = service.GetHeight2(label, width);

                Point screenPos = ToScreenPositonTopLeft(baseY, 140, 166, width, height);

                AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(label, new Rectangle(screenPos.X, screenPos.Y, AutoSize, AutoSize));
            }

            {
                //ONOFF
                var label  = mDetailLabels[LabelId.Alarm_LblOnOff] as DordarioLabel;

                // Measured at its own width without padding. Its End text alignment was set when
                // it was created.
                double width  = GuideCategoryPage.GetWidth(label);
                double height = service.GetHeight2(label, width);

                // The on/off caption goes at (75, 130), closer to the watch face than the button
                // captions.
                Point screenPos = ToScreenPositonTopLeft(baseY, 75, 130, width, height);

                AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(label, new Rectangle(screenPos.X, screenPos.Y, AutoSize, AutoSize));
            }

            {
                //モードボタン(アラーム)
                var label  = mDetailLabels[LabelId.Alarm_LblMode] as DordarioLabel;

                // One point of padding, as for the stopwatch mode caption. The timer mode caption
                // uses two.
                double width  = GuideCategoryPage.GetWidth(label) + 1.0;
                double height = service.GetHeight2(label, width);

                Point screenPos = ToScreenPositonBottomLeft(baseY, 26, 143, width, height);
                AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(label, new Rectangle(screenPos.X, screenPos.Y, AutoSize, AutoSize));
            }

            {
                //スワップONOFF
                var label  = mDetailLabels[LabelId.Alarm_LblSwapOnOff] as DordarioLabel;

                // One point of padding, as for the reset captions on the stopwatch and timer
                // pages.
                double width  = GuideCategoryPage.GetWidth(label) + 1.0;
                double height = service.GetHeight2(label, width);

                // The swap on/off caption's bottom-right corner goes at (140, 190), where the
                // reset caption sits on the other pages.
                Point screenPos = ToScreenPositonBottomRight(baseY, 140, 190, width, height);

                AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(label, new Rectangle(screenPos.X, screenPos.Y, AutoSize, AutoSize));
            }


            var parent = mDetailBackground[CateId.Alarm];
            var child  = mDetailLayouts[CateId.Alarm];

            // Lays out the alarm layout before its views and background become visible.
            child.Layout(child.Bounds);

            // All seven alarm keys are shown, then the alarm background.
            mDetailLabels[LabelId.Alarm_BlnMode].IsVisible = true;
            mDetailLabels[LabelId.Alarm_BlnConnect].IsVisible = true;
            mDetailLabels[LabelId.Alarm_BlnConnectTapArea].IsVisible = true;

            mDetailLabels[LabelId.Alarm_LblHandHourMin].IsVisible = true;
            mDetailLabels[LabelId.Alarm_LblOnOff].IsVisible = true;
            mDetailLabels[LabelId.Alarm_LblMode].IsVisible = true;
            mDetailLabels[LabelId.Alarm_LblSwapOnOff].IsVisible = true;

            parent.IsVisible = true;
        }
    }
}
