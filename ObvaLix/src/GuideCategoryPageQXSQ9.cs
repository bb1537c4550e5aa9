/*
 * Builds a guide screen with four categories (world time, stopwatch, timer and alarm), each
 * showing a guide image with balloons and text labels placed around it. InitializeView fills the
 * base class's guide content and watch view and creates the mDetailLabels map. SetLabels creates
 * every balloon and label, adds it to its category's detail layout and registers it in the map
 * under a LabelId. LayoutLabels reads each view back from that map, measures it, sets its absolute
 * position, selects index 0 and then discards the map. Because that map is the only state the
 * steps share, they must run in that order and LayoutLabels can run only once.
 */
using System;
using System.Collections.Generic;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;


namespace ObvaLix
{
    internal sealed class GuideCategoryPageQXSQ9 : GuideCategoryPage
    {
        /// <summary>
        /// Working map from LabelId to the views created in SetLabels, read back by the
        /// LayoutGuideLabels methods. It exists only from InitializeView until the end of
        /// LayoutLabels, which sets it to null. Any access after that throws a
        /// NullReferenceException.
        /// </summary>
        Dictionary<LabelId, View> mDetailLabels;

        /// <summary>
        /// Resolved once per page instance from the Xamarin.Forms DependencyService. It is used
        /// only through GetHeight2, which returns a label's height for a given width.
        /// </summary>
        readonly IDependencyUtils mUtil = DependencyService.Get<IDependencyUtils>();


        /// <summary>
        /// The constructor only forwards the show type to the base class. All view setup happens in
        /// the overridden hooks below.
        /// </summary>
        public GuideCategoryPageQXSQ9(ShowType aShowType)
        : base(aShowType) { }


        /// <summary>
        /// Returns the shared static list, so every instance reports the same four categories in
        /// the same order.
        /// </summary>
        protected override List<CateId> Categories() { return mCategories; }

        /// <summary>
        /// Returns the shared static array, whose entries follow the same order as mCategories.
        /// </summary>
        protected override WatchView.WatchMode[] WatchModes() { return mWatchModes; }

        /// <summary>
        /// 390 is also the ImageHeight given to each guide image in InitializeView.
        /// </summary>
        protected override double DetailViewHeight()   { return 390; }

        /// <summary>
        /// 61.5 is the same constant that CalcWatchTopYpos subtracts. If the two values disagree,
        /// every computed y position shifts by the difference.
        /// </summary>
        protected override double CategoryBarHeight()  { return  61.5; }

        protected override int    CategoryBarColumn()  { return 2;   }

        protected override int    CategoryBarRow()     { return 2;   }

        protected override double CategoryFontSize()   { return 10;  }


        /// <summary>
        /// Sets up the per-category guide images and the watch view, and creates the empty label
        /// map that SetLabels fills. It must run before SetLabels, because the SetGuideLabels
        /// methods add to mDetailLabels without creating it.
        /// </summary>
        protected override void InitializeView()
        {
            // The four entries differ only in category name and image resource. Each image is 290
            // by 390, and XProportional makes ImagePosX 0.5 centre it horizontally. ImagePosY
            // stays in absolute units: CalcWatchTopYpos(316, 390) subtracts 195, half the image
            // height, so the image's vertical centre sits at 316 before the bar offsets.
            base.mGuideContent = new Dictionary<GuideCategoryPage.CateId, GuideContent>
            {
                { GuideCategoryPage.CateId.WorldTime,  new GuideContent{ CategoryName = ObvaLix.Resx.AppResources.guide_world_time,  ImageSourceName = "qx_sq9_guide_wt", ImagePosX = 0.5, ImagePosY = CalcWatchTopYpos(316, 390), ImageWidth = 290, ImageHeight = 390, LayoutFlags = AbsoluteLayoutFlags.XProportional } },
                { GuideCategoryPage.CateId.StopWatch,  new GuideContent{ CategoryName = ObvaLix.Resx.AppResources.guide_stopwatch,   ImageSourceName = "qx_sq9_guide_sw", ImagePosX = 0.5, ImagePosY = CalcWatchTopYpos(316, 390), ImageWidth = 290, ImageHeight = 390, LayoutFlags = AbsoluteLayoutFlags.XProportional } },
                { GuideCategoryPage.CateId.Timer,      new GuideContent{ CategoryName = ObvaLix.Resx.AppResources.guide_timer,       ImageSourceName = "qx_sq9_guide_tm", ImagePosX = 0.5, ImagePosY = CalcWatchTopYpos(316, 390), ImageWidth = 290, ImageHeight = 390, LayoutFlags = AbsoluteLayoutFlags.XProportional } },
                { GuideCategoryPage.CateId.Alarm,      new GuideContent{ CategoryName = ObvaLix.Resx.AppResources.guide_alarm,       ImageSourceName = "qx_sq9_guide_al", ImagePosX = 0.5, ImagePosY = CalcWatchTopYpos(316, 390), ImageWidth = 290, ImageHeight = 390, LayoutFlags = AbsoluteLayoutFlags.XProportional } }
            };

            // The watch view is created for the QXSQ9 model in the GuideCategory mode. Its bounds
            // are set separately on the next two lines.
            base.mWatchView = WatchView.Create(WatchConstants.WatchModel.QXSQ9, WatchView.WatchMode.GuideCategory);
            // The bounds are 270 wide and 450 high. The y value CalcWatchTopYpos(316, 450)
            // subtracts 225, half of 450, so this view shares the vertical centre line at 316 with
            // the 390-high guide images.
            AbsoluteLayout.SetLayoutBounds(base.mWatchView, new Rectangle(0.5, CalcWatchTopYpos(316, 450), 270, 450));
            // Only X is proportional, so the 0.5 above centres the view horizontally. The y value,
            // width and height stay in absolute units.
            AbsoluteLayout.SetLayoutFlags(base.mWatchView, AbsoluteLayoutFlags.XProportional);

            // The map starts empty. Dictionary.Add in the SetGuideLabels methods throws on a
            // repeated LabelId, so SetLabels can run only once per instance.
            mDetailLabels = new Dictionary<LabelId, View>();
        }


        /// <summary>
        /// Each category's views are created and added to mDetailLayouts for that category. The
        /// methods share nothing but the label map, so their order among themselves does not change
        /// the result.
        /// </summary>
        protected override void SetLabels()
        {
            SetGuideLabels_WorldTime();
            SetGuideLabels_StopWatch();
            SetGuideLabels_Timer();
            SetGuideLabels_Alarm();
        }

        /// <summary>
        /// This step needs the map filled by SetLabels. Each LayoutGuideLabels method also makes
        /// its category's background visible.
        /// </summary>
        protected override void LayoutLabels()
        {
            LayoutGuideLabels_WorldTime();
            LayoutGuideLabels_StopWatch();
            LayoutGuideLabels_Timer();
            LayoutGuideLabels_Alarm();

            // Index 0 is the first position of the lists returned by Categories and WatchModes.
            SwitchCategorySelector(0);

            // Drops the map once every view has its bounds. The views stay alive as children of
            // mDetailLayouts, but a second LayoutLabels call would fail on the null map.
            mDetailLabels = null;
        }


        /// <summary>
        /// Keys for mDetailLabels, one for each view created by the SetGuideLabels methods. The
        /// prefix names the category. Bln keys hold GuideBalloonView or tap-area views, and Lbl
        /// keys hold DordarioLabel views; the layout methods rely on this when they cast.
        /// </summary>
        private enum LabelId
        {
            WorldTime_BlnMode = 0,
            WorldTime_BlnSwapHTWT,
            WorldTime_BlnSWDirestStart,
            WorldTime_BlnTimeAdjustment,
            WorldTime_BlnTimeAdjustmentTapArea,
            WorldTime_LblWorldTime,
            WorldTime_LblLight,
            WorldTime_LblWeek,

            StopWatch_BlnMode,
            StopWatch_LblHandSec,
            StopWatch_LblMode,
            StopWatch_LblStartStop,
            StopWatch_LblResetFlyback,
            StopWatch_LblHandHourMin,

            Timer_BlnMode,
            Timer_LblHandSec,
            Timer_LblMode,
            Timer_LblStartStop,
            Timer_LblReset,
            Timer_LblHandHourMin,

            Alarm_BlnMode,
            Alarm_LblOnOff,
            Alarm_LblMode,
            Alarm_LblSwapOnOff,
            Alarm_LblAlarm,
        }



        /// <summary>
        /// Converts a y coordinate into the detail layout's absolute space. It subtracts half the
        /// element height to get its top, then the status bar, the navigation bar and the 61.5
        /// category bar. For example, with aCenterY 316 and aHeight 390, the result is 316 − 195 −
        /// 61.5 = 59.5, minus both bar heights. With aHeight 0, the result is the centre line
        /// itself: 254.5 minus the bars.
        /// </summary>
        static double CalcWatchTopYpos(double aCenterY, double aHeight)
        {
            return aCenterY
                    - (aHeight / 2)
                    - DordarioViewConstants.STATUS_BAR_HEIGHT
                    - DordarioViewConstants.NAVIGATION_BAR_HEIGHT
                    - 61.5;
        }


        /// <summary>
        /// Creates the world-time views: three titled balloons, one multi-line balloon with a
        /// tappable area laid over it, and three plain labels. Each is added to the WorldTime
        /// detail layout and then registered under its LabelId.
        /// </summary>
        void SetGuideLabels_WorldTime()
        {
            CateId category = CateId.WorldTime;
            // A local alias of the shared map. Adds through it land in mDetailLabels.
            Dictionary<LabelId, View> labelDict = mDetailLabels;

            var labelBlnMode = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title                   = ObvaLix.Resx.AppResources.guide_short_press,
                TitleAutomationId        = "ATLabel_WorldTimeView1Title",
                TitleHorizontalOptions  = LayoutOptions.Start,
                Detail                  = ObvaLix.Resx.AppResources.guide_mode,
                DetailAutomationId      = "ATLabel_WorldTimeView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[category].Children.Add(labelBlnMode);

            // End-aligned title and detail, unlike the Start-aligned mode balloon above.
            var labelBlnSwapHTWT = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title                   = ObvaLix.Resx.AppResources.guide_hold_3s,
                TitleAutomationId        = "ATLabel_WorldTimeView2Title",
                TitleHorizontalOptions  = LayoutOptions.End,
                Detail                  = ObvaLix.Resx.AppResources.guide_home_time_world_time_swapping,
                DetailAutomationId      = "ATLabel_WorldTimeView2Detail",
                DetailHorizontalOptions = LayoutOptions.End,
            };
            mDetailLayouts[category].Children.Add(labelBlnSwapHTWT);

            var labelBlnSWDirestStart = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title                   = ObvaLix.Resx.AppResources.guide_double_click,
                TitleAutomationId        = "ATLabel_WorldTimeView3Title",
                TitleHorizontalOptions  =  LayoutOptions.End,
                Detail                  = ObvaLix.Resx.AppResources.guide_stopwatch_direct_start,
                DetailAutomationId      = "ATLabel_WorldTimeView3Detail",
                DetailHorizontalOptions = LayoutOptions.End,
            };
            mDetailLayouts[category].Children.Add(labelBlnSWDirestStart);

            // This balloon type takes no title. Its detail is four resource strings joined with
            // "\n" and passed through ReplaceLineCode as one text. Its text is also end-aligned
            // inside the balloon.
            var labelBlnTimeAdjustment = new GuideBalloonView(GuideBalloonView.WinType.NoTitleAndLinkAtBottom)
            {
                Detail                   = ReplaceLineCode(ObvaLix.Resx.AppResources.guide_time_adjustment
                                                       + "\n" + ObvaLix.Resx.AppResources.guide_point_memory
                                                       + "\n" + ObvaLix.Resx.AppResources.guide_connection
                                                       + "\n" + ObvaLix.Resx.AppResources.guide_phone_finder),
                DetailAutomationId = "ATLabel_WorldTimeView4Detail",
                DetailHorizontalOptions  = LayoutOptions.End,
                DetailHorizontalAlignment= TextAlignment.End
            };
            mDetailLayouts[category].Children.Add(labelBlnTimeAdjustment);

            // An empty compound control that serves only as a tap target.
            // LayoutGuideLabels_WorldTime gives it the same point and the measured size of the
            // time-adjustment balloon. Because it is added after that balloon, it comes later in
            // Children and so sits above it.
            var labelBlnTimeAdjustmentTapArea = new DordarioCompoundControl {
                AutomationId = "ATControl_Detail2"
            };
            // Tapping the area runs View4TapArea_Clicked.
            labelBlnTimeAdjustmentTapArea.Clicked += View4TapArea_Clicked;
            mDetailLayouts[category].Children.Add(labelBlnTimeAdjustmentTapArea);

            // The three plain labels share GuideLabelStyle and differ only in text, automation id
            // and horizontal text alignment.
            var labelWorldTime = new DordarioLabel { Text = ObvaLix.Resx.AppResources.guide_world_time, AutomationId = "ATLabel_WorldTimeLabel1", Style = GuideStyle.GuideLabelStyle(), HorizontalTextAlignment = TextAlignment.Start };
            mDetailLayouts[category].Children.Add(labelWorldTime);
            var labelLight     = new DordarioLabel { Text = ObvaLix.Resx.AppResources.guide_illumination,         AutomationId = "ATLabel_WorldTimeLabel2", Style = GuideStyle.GuideLabelStyle(), HorizontalTextAlignment = TextAlignment.End };
            mDetailLayouts[category].Children.Add(labelLight);
            var labelWeek      = new DordarioLabel { Text = ObvaLix.Resx.AppResources.guide_day,                   AutomationId = "ATLabel_WorldTimeLabel3", Style = GuideStyle.GuideLabelStyle(), HorizontalTextAlignment = TextAlignment.Start };
            mDetailLayouts[category].Children.Add(labelWeek);

            // Every view is registered after all have been added to the layout. A LabelId already
            // present in the map makes Add throw.
            labelDict.Add(LabelId.WorldTime_BlnMode,                  labelBlnMode);
            labelDict.Add(LabelId.WorldTime_BlnSwapHTWT,              labelBlnSwapHTWT);
            labelDict.Add(LabelId.WorldTime_BlnSWDirestStart,         labelBlnSWDirestStart);
            labelDict.Add(LabelId.WorldTime_BlnTimeAdjustment,        labelBlnTimeAdjustment);
            labelDict.Add(LabelId.WorldTime_BlnTimeAdjustmentTapArea, labelBlnTimeAdjustmentTapArea);
            labelDict.Add(LabelId.WorldTime_LblWorldTime,             labelWorldTime);
            labelDict.Add(LabelId.WorldTime_LblLight,                 labelLight);
            labelDict.Add(LabelId.WorldTime_LblWeek,                  labelWeek);
        }


        /// <summary>
        /// Creates the stopwatch views: one titled mode balloon and five styled labels, all added
        /// to the StopWatch detail layout and registered in the map.
        /// </summary>
        void SetGuideLabels_StopWatch()
        {
            CateId category = CateId.StopWatch;
            Dictionary<LabelId, View> labelDict = mDetailLabels;

            var labelBlnMode = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title                   = ObvaLix.Resx.AppResources.guide_short_press,
                TitleAutomationId       = "ATLabel_StopWatchView1Title",
                TitleHorizontalOptions  = LayoutOptions.Start,
                Detail                  = ObvaLix.Resx.AppResources.guide_mode,
                DetailAutomationId      = "ATLabel_StopWatchView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[category].Children.Add(labelBlnMode);

            // Only the seconds, mode and hours-minutes texts pass through ReplaceLineCode. The
            // start/stop and reset texts are used as they are.
            var labelLblHandSec   = new DordarioLabel        { Text = ReplaceLineCode(ObvaLix.Resx.AppResources.guide_stopwatch_seconds), AutomationId = "ATLabel_StopWatchLabel1", Style = GuideStyle.GuideLabelStyle(), HorizontalTextAlignment = TextAlignment.Start };
            mDetailLayouts[category].Children.Add(labelLblHandSec);
            var labelLblMode      = new DordarioLabel        { Text = ReplaceLineCode(ObvaLix.Resx.AppResources.guide_stopwatch_mode),    AutomationId = "ATLabel_StopWatchLabel2", Style = GuideStyle.GuideLabelStyle(), HorizontalTextAlignment = TextAlignment.Start };
            mDetailLayouts[category].Children.Add(labelLblMode);
            var labelLblStartStop = new DordarioLabel        { Text = ObvaLix.Resx.AppResources.guide_start_stop,                               AutomationId = "ATLabel_StopWatchLabel3", Style = GuideStyle.GuideLabelStyle(), HorizontalTextAlignment = TextAlignment.End };
            mDetailLayouts[category].Children.Add(labelLblStartStop);
            var labelLblResetFlyback = new DordarioLabel     { Text = ObvaLix.Resx.AppResources.guide_reset_fly_back,                           AutomationId = "ATLabel_StopWatchLabel4", Style = GuideStyle.GuideLabelStyle(), HorizontalTextAlignment = TextAlignment.End };
            mDetailLayouts[category].Children.Add(labelLblResetFlyback);
            var labelLblHandHourMin = new DordarioLabel   { Text = ReplaceLineCode(ObvaLix.Resx.AppResources.guide_stopwatch_hours_minutes), AutomationId = "ATLabel_StopWatchLabel5", Style = GuideStyle.GuideLabelStyle(), HorizontalTextAlignment = TextAlignment.Start };
            mDetailLayouts[category].Children.Add(labelLblHandHourMin);


            labelDict.Add(LabelId.StopWatch_BlnMode,         labelBlnMode);
            labelDict.Add(LabelId.StopWatch_LblHandSec,      labelLblHandSec);
            labelDict.Add(LabelId.StopWatch_LblMode,         labelLblMode);
            labelDict.Add(LabelId.StopWatch_LblStartStop,    labelLblStartStop);
            labelDict.Add(LabelId.StopWatch_LblResetFlyback, labelLblResetFlyback);
            labelDict.Add(LabelId.StopWatch_LblHandHourMin,  labelLblHandHourMin);
        }


        /// <summary>
        /// Same structure as the stopwatch set, with timer texts and a plain reset label in place
        /// of the reset/fly-back text.
        /// </summary>
        void SetGuideLabels_Timer()
        {
            CateId category = CateId.Timer;
            Dictionary<LabelId, View> labelDict = mDetailLabels;

            var labelBlnMode = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone) {
                Title                   = ObvaLix.Resx.AppResources.guide_short_press,
                TitleAutomationId        = "ATLabel_TimerView1Title",
                TitleHorizontalOptions  = LayoutOptions.Start,
                Detail                  = ObvaLix.Resx.AppResources.guide_mode,
                DetailAutomationId      = "ATLabel_TimerView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
            };
            mDetailLayouts[category].Children.Add(labelBlnMode);

            var labelLblHandSec   = new DordarioLabel        { Text = ReplaceLineCode(ObvaLix.Resx.AppResources.guide_timer_seconds),  AutomationId = "ATLabel_TimerLabel1", Style = GuideStyle.GuideLabelStyle(), HorizontalTextAlignment = TextAlignment.Start };
            mDetailLayouts[category].Children.Add(labelLblHandSec);
            // Unlike the stopwatch mode text, this mode text is not passed through
            // ReplaceLineCode.
            var labelLblMode      = new DordarioLabel        { Text = ObvaLix.Resx.AppResources.guide_timer_mode, AutomationId = "ATLabel_TimerLabel2", Style = GuideStyle.GuideLabelStyle(),  HorizontalTextAlignment = TextAlignment.Start };
            mDetailLayouts[category].Children.Add(labelLblMode);
            var labelLblStartStop = new DordarioLabel        { Text = ObvaLix.Resx.AppResources.guide_start_stop,                      AutomationId = "ATLabel_TimerLabel3", Style = GuideStyle.GuideLabelStyle(),  HorizontalTextAlignment = TextAlignment.End };
            mDetailLayouts[category].Children.Add(labelLblStartStop);
            var labelLblReset     = new DordarioLabel        { Text = ObvaLix.Resx.AppResources.guide_reset,                           AutomationId = "ATLabel_TimerLabel4", Style = GuideStyle.GuideLabelStyle(),  HorizontalTextAlignment = TextAlignment.End };
            mDetailLayouts[category].Children.Add(labelLblReset);
            var labelLblHandHourMin = new DordarioLabel   { Text = ReplaceLineCode(ObvaLix.Resx.AppResources.guide_timer_hours_minutes), AutomationId = "ATLabel_TimerLabel5", Style = GuideStyle.GuideLabelStyle(), HorizontalTextAlignment = TextAlignment.Start };
            mDetailLayouts[category].Children.Add(labelLblHandHourMin);


            labelDict.Add(LabelId.Timer_BlnMode,         labelBlnMode);
            labelDict.Add(LabelId.Timer_LblHandSec,      labelLblHandSec);
            labelDict.Add(LabelId.Timer_LblMode,         labelLblMode);
            labelDict.Add(LabelId.Timer_LblStartStop,    labelLblStartStop);
            labelDict.Add(LabelId.Timer_LblReset,        labelLblReset);
            labelDict.Add(LabelId.Timer_LblHandHourMin,  labelLblHandHourMin);
        }


        /// <summary>
        /// Creates the alarm views: the mode balloon and four labels. None of the alarm texts pass
        /// through ReplaceLineCode.
        /// </summary>
        void SetGuideLabels_Alarm()
        {
            CateId category = CateId.Alarm;
            Dictionary<LabelId, View> labelDict = mDetailLabels;

            var labelBlnMode = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone) {
                Title                   = ObvaLix.Resx.AppResources.guide_short_press,
                TitleAutomationId       = "ATLabel_AlarmView1Title",
                TitleHorizontalOptions  = LayoutOptions.Start,
                Detail                  = ObvaLix.Resx.AppResources.guide_mode,
                DetailAutomationId      = "ATLabel_AlarmView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
            };
            mDetailLayouts[category].Children.Add(labelBlnMode);

            var labelLblOnOff    = new DordarioLabel { Text = ObvaLix.Resx.AppResources.guide_alarm_on_off, AutomationId = "ATLabel_AlarmLabel1", Style = GuideStyle.GuideLabelStyle(), HorizontalTextAlignment = TextAlignment.Start };
            mDetailLayouts[category].Children.Add(labelLblOnOff);
            var labelLblMode     = new DordarioLabel { Text = ObvaLix.Resx.AppResources.guide_alarm_mode,    AutomationId = "ATLabel_AlarmLabel2", Style = GuideStyle.GuideLabelStyle(), HorizontalTextAlignment = TextAlignment.Start };
            mDetailLayouts[category].Children.Add(labelLblMode);
            var labelLblSwapOnOff= new DordarioLabel { Text = ObvaLix.Resx.AppResources.guide_alarm_on_off, AutomationId = "ATLabel_AlarmLabel3", Style = GuideStyle.GuideLabelStyle(), HorizontalTextAlignment = TextAlignment.End };
            mDetailLayouts[category].Children.Add(labelLblSwapOnOff);
            var labelLblAlarm    = new DordarioLabel { Text = ObvaLix.Resx.AppResources.guide_alarm_time,   AutomationId = "ATLabel_AlarmLabel4", Style = GuideStyle.GuideLabelStyle(), HorizontalTextAlignment = TextAlignment.Start };
            mDetailLayouts[category].Children.Add(labelLblAlarm);


            labelDict.Add(LabelId.Alarm_BlnMode,    labelBlnMode);
            labelDict.Add(LabelId.Alarm_LblOnOff,   labelLblOnOff);
            labelDict.Add(LabelId.Alarm_LblMode,    labelLblMode);
            labelDict.Add(LabelId.Alarm_LblSwapOnOff,labelLblSwapOnOff);
            labelDict.Add(LabelId.Alarm_LblAlarm,   labelLblAlarm);
        }


        /// <summary>
        /// Positions every world-time view. For each one it reads the view back by LabelId, casts
        /// it to its concrete type, measures width and height, and asks a ToScreenPositon helper
        /// for a point from y0 and two offsets. It then switches the view to absolute flags and
        /// sets its bounds. A view registered under the wrong key fails here with an
        /// InvalidCastException or a KeyNotFoundException.
        /// </summary>
        void LayoutGuideLabels_WorldTime()
        {
            // An element height of 0 makes y0 the watch centre line, 316 minus the bars and 61.5,
            // with no half-height removed. The offsets below are relative to this point.
            double y0 = CalcWatchTopYpos(316, 0);

            // BlnMode
            GuideBalloonView label = (GuideBalloonView)mDetailLabels[LabelId.WorldTime_BlnMode];
            double width  = label.GetWidth();
            double height = label.GetHeight();
            Point point   = ToScreenPositonBottomLeft(y0, 140, 190, width, height);
            // AbsoluteLayoutFlags.None makes the point's x and y absolute units instead of the
            // proportional X used for the watch view.
            AbsoluteLayout.SetLayoutFlags(label,   AbsoluteLayoutFlags.None);
            // With AutoSize, the view keeps its own measured size. The measured width and height
            // only feed the position helper.
            AbsoluteLayout.SetLayoutBounds(label,  new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // BlnSwapHTWT
            label = (GuideBalloonView)mDetailLabels[LabelId.WorldTime_BlnSwapHTWT];
            // The extra unit of width reaches only the position helper. The bounds still use
            // AutoSize, so the padding moves the balloon without resizing it.
            width = label.GetWidth() + 1;
            height= label.GetHeight();
            point = ToScreenPositonTopRight(y0, 140, 166, width, height);
            AbsoluteLayout.SetLayoutFlags(label,   AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label,  new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // BlnSWDirectStart
            label = (GuideBalloonView)mDetailLabels[LabelId.WorldTime_BlnSWDirestStart];
            // Stacks the direct-start balloon above the swap balloon using the swap balloon's
            // height plus a 5-unit gap. For example, if the swap balloon measures 40 high, the
            // offset becomes 166 − 40 − 5 = 121 instead of 166.
            double swapHeight = height;
            width = label.GetWidth() + 1;
            height= label.GetHeight();
            point = ToScreenPositonTopRight(y0, 140, 166 - swapHeight - 5, width, height);
            AbsoluteLayout.SetLayoutFlags(label,   AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label,  new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // BlnTimeAdjustment
            label = (GuideBalloonView)mDetailLabels[LabelId.WorldTime_BlnTimeAdjustment];
            // Width and height are kept after this block, because the tap area below reuses them.
            width = label.GetWidth()  + 3;
            height= label.GetHeight();
            point = ToScreenPositonBottomRight(y0, 140, 190, width, height);
            AbsoluteLayout.SetLayoutFlags(label,  AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label, new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // BlnTimeAdjustmentTapArea
            var tapArea = mDetailLabels[LabelId.WorldTime_BlnTimeAdjustmentTapArea];
            AbsoluteLayout.SetLayoutFlags(tapArea,  AbsoluteLayoutFlags.None);
            // The tap area gets the balloon's point and an explicit size of the balloon's measured
            // width plus 3 and its height. This makes it cover the balloon's area, unlike the
            // other views, which use AutoSize.
            AbsoluteLayout.SetLayoutBounds(tapArea, new Rectangle(point.X, point.Y, width, height));

            // Lbl-WorldTime
            var label2 = (DordarioLabel)mDetailLabels[LabelId.WorldTime_LblWorldTime];
            // Labels are measured differently from balloons. GetWidth gives the width, and
            // GetHeight2 then gives the height at that padded width, so both feed the position
            // helper.
            width = GetWidth(label2) + 1;
            height= mUtil.GetHeight2(label2, width);
            point = ToScreenPositonBottomLeft(y0, 8, 104, width, height);
            AbsoluteLayout.SetLayoutFlags(label2,   AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label2,  new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Lbl-Light
            var label6 = (DordarioLabel)mDetailLabels[LabelId.WorldTime_LblLight];
            width = GetWidth(label6) + 1;
            height= mUtil.GetHeight2(label6, width);
            // A negative first offset is passed as it stands. The helper receives it like any
            // other offset.
            point = ToScreenPositonBottomRight(y0, -39, 135, width, height);
            AbsoluteLayout.SetLayoutFlags(label6,   AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label6,  new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Lbl-Week
            var label7 = (DordarioLabel)mDetailLabels[LabelId.WorldTime_LblWeek];
            width = GetWidth(label7) + 1;
            height= mUtil.GetHeight2(label7, width);
            point = ToScreenPositonTopLeft(y0, 140, 166, width, height);
            AbsoluteLayout.SetLayoutFlags(label7,   AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label7,  new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Background
            var background = mDetailBackground[CateId.WorldTime];
            // The category background is only made visible here, after all the views in the
            // category have bounds.
            background.IsVisible = true;
        }


        /// <summary>
        /// Lays out the stopwatch views with the same measure, place and set-bounds sequence as the
        /// world-time method. The start/stop and reset labels mirror the left-side positions at
        /// offsets (140, 166) and (140, 190) through the Right helpers.
        /// </summary>
        void LayoutGuideLabels_StopWatch()
        {
            double y0 = CalcWatchTopYpos(316, 0);

            // BlnMode
            GuideBalloonView label = (GuideBalloonView)mDetailLabels[LabelId.StopWatch_BlnMode];
            double width  = label.GetWidth();
            double height = label.GetHeight();
            Point point   = ToScreenPositonBottomLeft(y0, 140, 190, width, height);
            AbsoluteLayout.SetLayoutFlags(label,   AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label,  new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // label2
            var label2 = (DordarioLabel)mDetailLabels[LabelId.StopWatch_LblHandSec];
            // These labels pass their unpadded width to GetHeight2. Only the reset/fly-back label
            // adds 1 below.
            width = GetWidth(label2);
            height= mUtil.GetHeight2(label2, width);
            point = ToScreenPositonTopLeft(y0, 140, 166, width, height);
            AbsoluteLayout.SetLayoutFlags(label2,   AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label2,  new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // label
            var label3 = (DordarioLabel)mDetailLabels[LabelId.StopWatch_LblMode];
            width = GetWidth(label3);
            height= mUtil.GetHeight2(label3, width);
            point = ToScreenPositonTopLeft(y0, -31, 130, width, height);
            AbsoluteLayout.SetLayoutFlags(label3,   AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label3,  new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // label
            var label4 = (DordarioLabel)mDetailLabels[LabelId.StopWatch_LblStartStop];
            width = GetWidth(label4);
            height= mUtil.GetHeight2(label4, width);
            point = ToScreenPositonTopRight(y0, 140, 166, width, height);
            AbsoluteLayout.SetLayoutFlags(label4,   AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label4,  new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // label
            var label5 = (DordarioLabel)mDetailLabels[LabelId.StopWatch_LblResetFlyback];
            width = GetWidth(label5) + 1;
            height= mUtil.GetHeight2(label5, width);
            point = ToScreenPositonBottomRight(y0, 140, 190, width, height);
            AbsoluteLayout.SetLayoutFlags(label5,   AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label5,  new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // label
            var label6 = (DordarioLabel)mDetailLabels[LabelId.StopWatch_LblHandHourMin];
            width = GetWidth(label6);
            height= mUtil.GetHeight2(label6, width);
            // The offsets (8, 139) differ from the world-time label's (8, 104) at the same helper.
            point = ToScreenPositonBottomLeft(y0, 8, 139, width, height);
            AbsoluteLayout.SetLayoutFlags(label6,   AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label6,  new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // background
            var background = mDetailBackground[CateId.StopWatch];
            background.IsVisible = true;
        }


        /// <summary>
        /// Lays out the timer views with the stopwatch offsets, except that the mode label uses −36
        /// instead of −31.
        /// </summary>
        void LayoutGuideLabels_Timer()
        {
            double y0 = CalcWatchTopYpos(316, 0);

            // BlnMode
            GuideBalloonView label = (GuideBalloonView)mDetailLabels[LabelId.Timer_BlnMode];
            double width  = label.GetWidth();
            double height = label.GetHeight();
            Point point   = ToScreenPositonBottomLeft(y0, 140, 190, width, height);
            AbsoluteLayout.SetLayoutFlags(label,   AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label,  new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Label
            var label2 = (DordarioLabel)mDetailLabels[LabelId.Timer_LblHandSec];
            width = GetWidth(label2);
            height= mUtil.GetHeight2(label2, width);
            point = ToScreenPositonTopLeft(y0, 140, 166, width, height);
            AbsoluteLayout.SetLayoutFlags(label2,   AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label2,  new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Label
            var label3 = (DordarioLabel)mDetailLabels[LabelId.Timer_LblMode];
            width = GetWidth(label3);
            height= mUtil.GetHeight2(label3, width);
            point = ToScreenPositonTopLeft(y0, -36, 130, width, height);
            AbsoluteLayout.SetLayoutFlags(label3,   AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label3,  new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Label
            var label4 = (DordarioLabel)mDetailLabels[LabelId.Timer_LblStartStop];
            width = GetWidth(label4);
            height= mUtil.GetHeight2(label4, width);
            point = ToScreenPositonTopRight(y0, 140, 166, width, height);
            AbsoluteLayout.SetLayoutFlags(label4,   AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label4,  new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Label
            var label5 = (DordarioLabel)mDetailLabels[LabelId.Timer_LblReset];
            // The reset label's width is padded by 1 before measuring. This matches the
            // stopwatch's reset/fly-back label.
            width = GetWidth(label5) + 1;
            height= mUtil.GetHeight2(label5, width);
            point = ToScreenPositonBottomRight(y0, 140, 190, width, height);
            AbsoluteLayout.SetLayoutFlags(label4,   AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label5,  new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Label
            var label6 = (DordarioLabel)mDetailLabels[LabelId.Timer_LblHandHourMin];
            width = GetWidth(label6);
            height= mUtil.GetHeight2(label6, width);
            point = ToScreenPositonBottomLeft(y0, 8, 139, width, height);
            AbsoluteLayout.SetLayoutFlags(label6,   AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label6,  new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // background
            var background = mDetailBackground[CateId.Timer];
            background.IsVisible = true;
        }


        /// <summary>
        /// Lays out the alarm views. The offsets follow the timer method, but with one right-side
        /// label and different width padding of +1 or +2.
        /// </summary>
        void LayoutGuideLabels_Alarm()
        {
            double y0 = CalcWatchTopYpos(316, 0);

            // BlnMode
            GuideBalloonView label = (GuideBalloonView)mDetailLabels[LabelId.Alarm_BlnMode];
            double width  = label.GetWidth();
            double height = label.GetHeight();
            Point point   = ToScreenPositonBottomLeft(y0, 140, 190, width, height);
            AbsoluteLayout.SetLayoutFlags(label,   AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label,  new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Label OnOff
            var label2 = (DordarioLabel)mDetailLabels[LabelId.Alarm_LblOnOff];
            width = GetWidth(label2) + 1;
            height= mUtil.GetHeight2(label2, width);
            point = ToScreenPositonTopLeft(y0, 140, 166, width, height);
            AbsoluteLayout.SetLayoutFlags(label2,   AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label2,  new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Label Mode
            var label3 = (DordarioLabel)mDetailLabels[LabelId.Alarm_LblMode];
            width = GetWidth(label3);
            height= mUtil.GetHeight2(label3, width);
            point = ToScreenPositonTopLeft(y0, -36, 130, width, height);
            AbsoluteLayout.SetLayoutFlags(label3,   AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label3,  new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Label Swap OnOff
            var label4 = (DordarioLabel)mDetailLabels[LabelId.Alarm_LblSwapOnOff];
            width = GetWidth(label4) + 1;
            height= mUtil.GetHeight2(label4, width);
            point = ToScreenPositonBottomRight(y0, 140, 190, width, height);
            AbsoluteLayout.SetLayoutFlags(label4,   AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label4,  new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Label Alarm
            var label5 = (DordarioLabel)mDetailLabels[LabelId.Alarm_LblAlarm];
            // Padding of 2 is the largest label padding in this file. As elsewhere, it changes
            // only the height measurement and the position, not the AutoSize bounds.
            width = GetWidth(label5) + 2;
            height= mUtil.GetHeight2(label5, width);
            point = ToScreenPositonBottomLeft(y0, 8, 139, width, height);
            AbsoluteLayout.SetLayoutFlags(label5,   AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label5,  new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // background
            var background = mDetailBackground[CateId.Alarm];
            // Completes the alarm category; LayoutLabels calls no further layout method after
            // this.
            background.IsVisible = true;
        }



        /// <summary>
        /// Handler for the world-time tap area. It passes the tapped control and a new
        /// GuideTimeReceptionPageQXSQ9 to the base OnTapAction, so each tap builds a fresh page
        /// instance.
        /// </summary>
        void View4TapArea_Clicked(object aSender, EventArgs aArg)
        {
            // The cast assumes the handler is attached only to DordarioCompoundControl instances,
            // as in SetGuideLabels_WorldTime. Any other sender would throw an
            // InvalidCastException.
            OnTapAction((DordarioCompoundControl)aSender, new GuideTimeReceptionPageQXSQ9());
        }



        /// <summary>
        /// The category order used by Categories. SwitchCategorySelector(0) refers to the first
        /// entry, WorldTime.
        /// </summary>
        static readonly List<CateId> mCategories = new List<CateId> {
            CateId.WorldTime, CateId.StopWatch, CateId.Timer, CateId.Alarm
        };


        /// <summary>
        /// One watch mode per category, listed in the same order as mCategories. Reordering one
        /// list without the other leaves their positions mismatched.
        /// </summary>
        static readonly WatchView.WatchMode[] mWatchModes = {
            WatchView.WatchMode.GuideCate_WorldTime, WatchView.WatchMode.GuideCate_StopWatch,
            WatchView.WatchMode.GuideCate_Timer,     WatchView.WatchMode.GuideCate_Alarm
        };
    }
}
