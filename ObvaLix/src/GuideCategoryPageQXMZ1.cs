/*
 * Builds the six-tab help screen for one watch model as a GuideCategoryPage subclass, supplying
 * the tab order, image modes, bar sizes and the three build steps the base declares.
 * InitializeView describes each tab's image and the watch view and creates the mDetailLabels
 * lookup. SetLabels then creates balloons, dial labels, tap areas and manual buttons, adds each to
 * its tab's layout and files it under a LabelId. LayoutLabels reads every view back, measures it
 * and places it around one shared watch centre, shows each tab's background, selects the default
 * tab and finally drops the lookup, so the three steps must run in that order. Two tap areas open
 * step-by-step guide pages, and every manual button asks for confirmation before opening its
 * address.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;

using ObvaLix.Resx;

using DORDARIO_Lib;

namespace ObvaLix
{
    /// <summary>
    /// Help page for the MZ1 watch: six tabs, each showing the watch image with callout balloons,
    /// dial labels and a button that opens the online manual. Some callouts have a tap area that
    /// opens a step-by-step guide.
    /// </summary>
    internal class GuideCategoryPageQXMZ1 : GuideCategoryPage
    {
        /// <summary>
        /// Keys for the views built in the SetGuideLabels_* methods and placed again in the
        /// LayoutGuideLabels_* methods. Each value is used once, because Dictionary.Add throws on a
        /// duplicate key.
        /// </summary>
        private enum LabelId
        {
            /// <summary>
            /// The enum is private, so every use is inside this class, and its numeric values are
            /// never compared or stored; the order of members only groups them by tab prefix. Keys
            /// are consumed in pairs: a SetGuideLabels_ method adds each one once, and the matching
            /// LayoutGuideLabels_ method reads it back once.
            /// </summary>
            WorldTime_BlnDiveMode,
            WorldTime_BlnWorldTimeMode,
            WorldTime_BlnMode,
            WorldTime_BlnLight,
            WorldTime_BlnSwapHTWT,
            WorldTime_BlnTimeAdjustment,
            /// <summary>
            /// Unlike its neighbours this key holds an invisible control rather than a balloon, so
            /// the layout code reads it back as a plain View without any cast.
            /// </summary>
            WorldTime_BlnTimeAdjustmentTapArea,
            WorldTime_LblHandEvacuate,
            WorldTime_Lbl24HourHand,
            WorldTime_LblWeek,
            WorldTime_LblWorldTime,
            WorldTime_BtnDetail,
            TideGraph_BlnDiveMode,
            TideGraph_BlnWorldTimeMode,
            TideGraph_BlnMode,
            TideGraph_LblHandEvacuate,
            TideGraph_LblTideGraph,
            TideGraph_LblHarborTime,
            TideGraph_BtnDetail,
            StopWatch_BlnDiveMode,
            StopWatch_BlnWorldTimeMode,
            StopWatch_BlnMode,
            StopWatch_LblReset,
            StopWatch_LblHandSec,
            StopWatch_LblMode,
            StopWatch_LblStartStop,
            StopWatch_LblHandHourMin,
            StopWatch_BtnDetail,
            Timer_BlnDiveMode,
            Timer_BlnWorldTimeMode,
            Timer_BlnMode,
            Timer_LblReset,
            Timer_LblHandSec,
            Timer_LblMode,
            Timer_LblStartStop,
            Timer_LblHandHourMin,
            Timer_BtnDetail,
            Alarm_BlnDiveMode,
            Alarm_BlnWorldTimeMode,
            Alarm_BlnMode,
            Alarm_LblHandEvacuate,
            Alarm_LblOnOff,
            Alarm_LblMode,
            /// <summary>
            /// Second key for the alarm on/off text. It points at a separate label from
            /// Alarm_LblOnOff, so both labels can be placed at their own spots.
            /// </summary>
            Alarm_LblSwapOnOff,
            Alarm_LblAlarm,
            Alarm_BtnDetail,
            Dive_BlnWorldTimeMode,
            Dive_BlnLight,
            Dive_BlnDivingTime,
            /// <summary>
            /// Holds the dive tab's invisible tap control. The same member is used by the Add call
            /// and by the lookup, so the spelling only has to stay consistent through this one
            /// member.
            /// </summary>
            Dive_BlnDivingTimetTapArea,
            Dive_LblDiveMode,
            Dive_LblHomeTime,
            Dive_BtnDetail
        }

        /// <summary>
        /// Tab order. The entries match mWatchModes by index, so any reorder, insert or removal
        /// must be made in both arrays together.
        /// </summary>
        private static readonly List<CateId> mCategories =
                new List<CateId>{
                    CateId.WorldTime,
                    CateId.TideGraph,
                    CateId.StopWatch,
                    CateId.Timer,
                    CateId.Alarm,
                    CateId.Dive};

        /// <summary>
        /// Watch image mode for each tab, in the same order as mCategories. Index i here has to
        /// describe the tab at index i there.
        /// </summary>
        private static readonly WatchView.WatchMode[] mWatchModes = {
                WatchView.WatchMode.GuideCate_WorldTime,
                WatchView.WatchMode.GuideCate_TideGraph,
                WatchView.WatchMode.GuideCate_StopWatch,
                WatchView.WatchMode.GuideCate_Timer,
                WatchView.WatchMode.GuideCate_Alarm,
                WatchView.WatchMode.GuideCate_Dive };

        /// <summary>
        /// Exists only between InitializeView and the end of LayoutLabels, where it is set to null.
        /// SetLabels has to run after InitializeView, and layout after SetLabels, or the lookups
        /// hit a null dictionary.
        /// </summary>
        private Dictionary<LabelId, View> mDetailLabels;

        /// <summary>
        /// Resolved once, when the page is constructed. It is used to measure label heights for a
        /// given width.
        /// </summary>
        private readonly IDependencyUtils
                mUtil = DependencyService.Get<IDependencyUtils>();

        /// <summary>
        /// Passes both arguments unchanged to GuideCategoryPage and does no work of its own.
        /// mDefaultTab, read later in LayoutLabels, is not declared in this class.
        /// </summary>
        public GuideCategoryPageQXMZ1(ShowType aShowType, int defaultTab)
                : base(aShowType, defaultTab)
        {
        }

        protected override List<CateId> Categories()
        {
            // Returns the static list itself, not a copy, so any caller that edits it changes the
            // tab order for every instance of this page and breaks the index match with
            // mWatchModes.
            return mCategories;
        }

        protected override WatchView.WatchMode[] WatchModes()
        {
            // Returns the same static array instance on every call. A caller writing into it would
            // change the image mode for that tab on every page built afterwards.
            return mWatchModes;
        }

        /// <summary>
        /// Read by each of the six LayoutGuideLabels_ methods to put the manual button near the
        /// bottom, so any change here moves all six buttons together.
        /// </summary>
        protected override double DetailViewHeight()
        {
            // The detail area is the content area minus the status bar, the navigation bar and the
            // 61.5-unit category bar. 61.5 has to stay equal to CategoryBarHeight and to the
            // constant in CalcWatchTopYpos. Example: 812 - 20 - 44 - 61.5 = 686.5.
            return App.Model.Navigation.ContentsArea.Height
                            - BraroVex.DordarioViewConstants.STATUS_BAR_HEIGHT
                            - BraroVex.DordarioViewConstants.NAVIGATION_BAR_HEIGHT
                            - 61.5;
        }

        /// <summary>
        /// Also subtracted by hand in DetailViewHeight and CalcWatchTopYpos, so change all three
        /// together.
        /// </summary>
        protected override double CategoryBarHeight()
        {
            return 61.5;
        }

        protected override int CategoryBarColumn()
        {
            // The six tabs fit in 3 columns by 2 rows, so Column x Row must stay at least the
            // number of entries in mCategories.
            return 3;
        }

        /// <summary>
        /// Paired with CategoryBarColumn: 3 columns times 2 rows gives 6 slots, exactly the six
        /// entries of mCategories. A seventh tab would need a larger product here or there.
        /// </summary>
        protected override int CategoryBarRow()
        {
            return 2;
        }

        /// <summary>
        /// Returned as a fixed number, so the tab captions keep the same size on every screen
        /// height, while the watch and callouts scale with the content area.
        /// </summary>
        protected override double CategoryFontSize()
        {
            return 10;
        }

        /// <summary>
        /// A computed property with no cache: each read goes back to the current content area, so a
        /// caller that needs one consistent centre for several placements stores it in a local
        /// first, as every method below does.
        /// </summary>
        private double WatchCenterY
        {
            get
            {
                // Vertical centre of the watch is placed at 54% of the height below the status
                // bar, in full content-area coordinates. Example: (812 - 20) x 0.54 = 427.68.
                return (App.Model.Navigation.ContentsArea.Height
                            - BraroVex.DordarioViewConstants.STATUS_BAR_HEIGHT)
                            * 0.54;
            }
        }

        /// <summary>
        /// Converts a centre Y in content-area coordinates into the top Y of a view of height
        /// aHeight inside the detail layout. It removes half the height, then the navigation bar
        /// and the 61.5 category bar. Example: 427.68 - 235 - 44 - 61.5 = 87.18 for a 470-high
        /// image. With aHeight 0 the result is the watch centre in detail-layout coordinates, which
        /// is how the layout methods use it.
        /// </summary>
        private static double CalcWatchTopYpos(double aCenterY, double aHeight)
        {
            // Pure and static, so equal inputs give equal tops. For a content height of 800 with
            // bars of 20 and 44, WatchCenterY is 780 x 0.54 = 421.2, the centre in detail
            // coordinates is 421.2 - 44 - 61.5 = 315.7, and a 470-high image starts at 315.7 - 235
            // = 80.7.
            return aCenterY - (aHeight / 2) - BraroVex.DordarioViewConstants.NAVIGATION_BAR_HEIGHT - 61.5;
        }

        /// <summary>
        /// Must run before SetLabels and LayoutLabels, because the dictionary both of them use is
        /// created at its end. It assigns the inherited mGuideContent and mWatchView and otherwise
        /// keeps no state.
        /// </summary>
        protected override void InitializeView()
        {
            // Read once, so the six images and the watch view all share the same centre.
            var wat = WatchCenterY;
            // All six tab images have the same 290 x 470 size and centre. They are centred
            // horizontally (X 0.5 proportional) with an absolute Y, so each image lines up with
            // mWatchView placed below.
            mGuideContent = new Dictionary<CateId,GuideContent> { 
                { CateId.WorldTime, new GuideContent {
                    CategoryName = AppResources.guide_world_time,
                    ImageSourceName = "qx_mz1_guide_wt",
                    ImagePosX = 0.5, ImagePosY = CalcWatchTopYpos(wat, 470),
                    ImageWidth = 290, ImageHeight = 470,
                    LayoutFlags = AbsoluteLayoutFlags.XProportional } }
                ,
                { CateId.TideGraph, new GuideContent {
                    CategoryName = AppResources.guide_tide_graph,
                    ImageSourceName = "qx_mz1_guide_tide",
                    ImagePosX = 0.5, ImagePosY = CalcWatchTopYpos(wat, 470),
                    ImageWidth = 290, ImageHeight = 470,
                    LayoutFlags = AbsoluteLayoutFlags.XProportional } }
                ,
                { CateId.StopWatch, new GuideContent {
                    CategoryName = AppResources.guide_stopwatch,
                    ImageSourceName = "qx_mz1_guide_sw",
                    ImagePosX = 0.5, ImagePosY = CalcWatchTopYpos(wat, 470),
                    ImageWidth = 290, ImageHeight = 470,
                    LayoutFlags = AbsoluteLayoutFlags.XProportional } }
                ,
                { CateId.Timer, new GuideContent {
                    CategoryName = AppResources.guide_timer,
                    ImageSourceName = "qx_mz1_guide_tm",
                    ImagePosX = 0.5, ImagePosY = CalcWatchTopYpos(wat, 470),
                    ImageWidth = 290, ImageHeight = 470,
                    LayoutFlags = AbsoluteLayoutFlags.XProportional } }
                ,
                { CateId.Alarm, new GuideContent {
                    CategoryName = AppResources.guide_alarm,
                    ImageSourceName = "qx_mz1_guide_al",
                    ImagePosX = 0.5, ImagePosY = CalcWatchTopYpos(wat, 470),
                    ImageWidth = 290, ImageHeight = 470,
                    LayoutFlags = AbsoluteLayoutFlags.XProportional } }
                ,
                { CateId.Dive, new GuideContent {
                    CategoryName = AppResources.guide_dive,
                    ImageSourceName = "qx_mz1_guide_dive",
                    ImagePosX = 0.5, ImagePosY = CalcWatchTopYpos(wat, 470),
                    ImageWidth = 290, ImageHeight = 470,
                    LayoutFlags = AbsoluteLayoutFlags.XProportional } } };
            // The watch body is positioned from its own size, so its centre matches the tab images
            // even if BODY_HEIGHT is not 470.
            mWatchView = WatchView.Create(WatchConstants.WatchModel.QXMZ1, WatchView.WatchMode.GuideCategory);
            // Width and height come from the created view, so the watch view has to exist before
            // its bounds can be computed; nothing in this class sets these sizes.
            var w = mWatchView.BODY_WIDTH;
            var h = mWatchView.BODY_HEIGHT;
            // With XProportional only X is proportional: 0.5 centres the view across the layout,
            // while Y, width and height stay absolute units, which is why the top Y from
            // CalcWatchTopYpos can be used as is.
            AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.XProportional);
            // For a body 400 high and a centre of 315.7 in detail coordinates, the top becomes
            // 315.7 - 200 = 115.7, while a 470-high image under the same centre starts at 80.7;
            // both still share the same middle.
            AbsoluteLayout.SetLayoutBounds(mWatchView, new Rectangle(/*X Y Width Height*/0.5, CalcWatchTopYpos(wat, h), w, h));
            // Recreated here so that a fresh SetLabels pass does not fail on keys that already
            // exist.
            mDetailLabels = new Dictionary<LabelId,View>();
        }

        /// <summary>
        /// Depends on mDetailLayouts already holding a layout for every tab in mCategories, because
        /// each SetGuideLabels_ method indexes it by its own CateId before adding children.
        /// </summary>
        protected override void SetLabels()
        {
            // Each method adds its views to mDetailLayouts and registers them in mDetailLabels.
            // The matching Layout method later finds them by LabelId.
            SetGuideLabels_WorldTime();
            // The call order has no effect on the result: each method writes only to its own tab's
            // layout and only adds keys with its own tab prefix, so no call reads what another one
            // wrote.
            SetGuideLabels_TideGraph();
            SetGuideLabels_StopWatch();
            SetGuideLabels_Timer();
            SetGuideLabels_Alarm();
            SetGuideLabels_Dive();
        }

        /// <summary>
        /// Precondition: SetLabels has filled mDetailLabels. Each layout method casts what it reads
        /// back to the type that SetLabels stored under that key, so a key holding a different view
        /// type fails with an invalid cast.
        /// </summary>
        protected override void LayoutLabels()
        {
            // Every layout method reads WatchCenterY again on its own, so all six tabs share one
            // centre only while the content area keeps its height during this pass.
            LayoutGuideLabels_WorldTime();
            LayoutGuideLabels_TideGraph();
            LayoutGuideLabels_StopWatch();
            LayoutGuideLabels_Timer();
            LayoutGuideLabels_Alarm();
            LayoutGuideLabels_Dive();
            // Runs after every tab is laid out, so the first tab shown already has final
            // positions.
            SwitchCategorySelector(mDefaultTab);
            // Positions are now fixed, so the lookup is released. Calling LayoutLabels again
            // without a new InitializeView would fail on the null dictionary.
            mDetailLabels = null;
        }


        /// <summary>
        /// Builds twelve views for the world-time tab: five title-and-detail balloons, one link
        /// balloon with its tap area, four dial labels and the manual button. The twelve keys added
        /// at the end match these one to one.
        /// </summary>
        private void SetGuideLabels_WorldTime()
        {
            // holding BALoon
            GuideBalloonView lwBalloon1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = AppResources.guide_hold_2s,
                TitleAutomationId = "ATLabel_WorldTimeView1Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = AppResources.guide_dive_mode,
                DetailAutomationId = "ATLabel_WorldTimeView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            // Start alignment for both title and detail keeps the text of balloons 1 to 3 on the
            // leading edge; in layout the same three are placed with the BottomLeft helper.
            mDetailLayouts[CateId.WorldTime].Children.Add(lwBalloon1);
            // Only the title and detail texts differ from balloon 1. This three-balloon set, with
            // the same texts and alignment, recurs on the tide, stopwatch, timer and alarm tabs.
            GuideBalloonView lwBalloon2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = AppResources.guide_hold_1s,
                TitleAutomationId = "ATLabel_WorldTimeView2Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = AppResources.guide_world_time_mode,
                DetailAutomationId = "ATLabel_WorldTimeView2Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.WorldTime].Children.Add(lwBalloon2);
            GuideBalloonView lwBalloon3 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_WorldTimeView3Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = AppResources.guide_mode,
                DetailAutomationId = "ATLabel_WorldTimeView3Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.WorldTime].Children.Add(lwBalloon3);

            // Balloons 4 and 5 switch both title and detail to End alignment, matching the
            // TopRight helper that places them in layout.
            GuideBalloonView lwBalloon4 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_WorldTimeView4Title",
                TitleHorizontalOptions = LayoutOptions.End,
                Detail = AppResources.guide_illumination,
                DetailAutomationId = "ATLabel_WorldTimeView4Detail",
                DetailHorizontalOptions = LayoutOptions.End
            };
            mDetailLayouts[CateId.WorldTime].Children.Add(lwBalloon4);
            // The longest hold in this set; like balloon 4 its texts align to End, and in layout
            // it is stacked against balloon 4 by that balloon's measured height.
            GuideBalloonView lwBalloon5 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = AppResources.guide_hold_3s,
                TitleAutomationId = "ATLabel_WorldTimeView5Title",
                TitleHorizontalOptions = LayoutOptions.End,
                Detail = AppResources.guide_home_time_world_time_swapping,
                DetailAutomationId = "ATLabel_WorldTimeView5Detail",
                DetailHorizontalOptions = LayoutOptions.End
            };
            mDetailLayouts[CateId.WorldTime].Children.Add(lwBalloon5);
            // Connection and phone-finder text are joined with a newline before ReplaceLineCode,
            // so both parts get the same line-code handling. Only this balloon type has the link
            // at the bottom, and the tap area placed over it opens the connection guide.
            GuideBalloonView lwBalloon6 = new GuideBalloonView(GuideBalloonView.WinType.NoTitleAndLinkAtBottom)
            {
                Detail = GarrezoAppPage.ReplaceLineCode(AppResources.guide_connection + "\n" + AppResources.guide_phone_finder),
                DetailAutomationId = "ATLabel_WorldTimeView6Detail",
                DetailHorizontalOptions = LayoutOptions.End,
                DetailHorizontalAlignment = TextAlignment.End
            };
            // Balloon 6 carries no title; its detail also sets DetailHorizontalAlignment to End,
            // so each wrapped line of the joined two-part text is right-aligned as well as the
            // block itself.
            mDetailLayouts[CateId.WorldTime].Children.Add(lwBalloon6);

            // Invisible tap target. It gets exactly the bounds of lwBalloon6 during layout, so a
            // tap anywhere on the balloon opens the guide.
            BraroVex.DordarioCompoundControl lwImageTapArea = new BraroVex.DordarioCompoundControl
            {
                AutomationId = "ATControl_Detail1",
            };
            // The handler casts the sender to CasioCompoundControl, so attach it only to controls
            // of that type.
            lwImageTapArea.Clicked += View6TapArea_Clicked;
            // Added after lwBalloon6, so it comes later among the layout's children; an
            // AbsoluteLayout draws later children above earlier ones, which keeps this invisible
            // control over the balloon where it can receive taps.
            mDetailLayouts[CateId.WorldTime].Children.Add(lwImageTapArea);

            // detail label
            BraroVex.DordarioLabel lwLabel1 = new BraroVex.DordarioLabel
            {
                Text = AppResources.guide_shifting_the_hands,
                AutomationId = "ATLabel_WorldTimeLabel1",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };
            // Each dial label gets its style by its own call to GuideStyle.GuideLabelStyle(), and
            // only the text, automation id and text alignment differ between the four labels.
            mDetailLayouts[CateId.WorldTime].Children.Add(lwLabel1);
            BraroVex.DordarioLabel lwLabel2 = new BraroVex.DordarioLabel
            {
                Text = AppResources.guide_24_hour_hand,
                AutomationId = "ATLabel_WorldTimeLabel2",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };
            // Text alignment stays Start; this label is later measured at its own width and
            // anchored with the TopLeft helper.
            mDetailLayouts[CateId.WorldTime].Children.Add(lwLabel2);
            BraroVex.DordarioLabel lwLabel3 = new BraroVex.DordarioLabel
            {
                Text = AppResources.guide_day,
                AutomationId = "ATLabel_WorldTimeLabel3",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };
            // Start-aligned like the others; in layout it is the only label on this tab given a
            // negative X offset.
            mDetailLayouts[CateId.WorldTime].Children.Add(lwLabel3);
            BraroVex.DordarioLabel lwLabel4 = new BraroVex.DordarioLabel
            {
                Text = AppResources.guide_world_time,
                AutomationId = "ATLabel_WorldTimeLabel4",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };
            // Shares the guide_world_time resource with the tab caption set in InitializeView, so
            // changing that resource changes both the caption and this dial label.
            mDetailLayouts[CateId.WorldTime].Children.Add(lwLabel4);

            // web link
            OpenWebSiteButton lwBtn = new OpenWebSiteButton()
            {
                AutomationId = "ATButton_WorldTimeDetail1",
                CaptionAutomationId = "ATLabel_WorldTimeDetail1",
                Module = "5623",
                Model = WatchConstants.WatchModel.QXMZ1
            };
            // All six manual buttons are wired to this same handler, which reads the address from
            // the sender. Module and Model are set here; how they turn into the button's Url is
            // left to OpenWebSiteButton.
            lwBtn.Clicked += OpenSite_Clicked;
            // Added last, after all callouts; its position is set only in layout, from
            // DetailViewHeight and its own HeightRequest.
            mDetailLayouts[CateId.WorldTime].Children.Add(lwBtn);


            // Every key added here is read back with a cast in LayoutGuideLabels_WorldTime. A
            // missing key gives null there and fails on first use.
            mDetailLabels.Add(LabelId.WorldTime_BlnDiveMode, lwBalloon1);
            mDetailLabels.Add(LabelId.WorldTime_BlnWorldTimeMode, lwBalloon2);
            mDetailLabels.Add(LabelId.WorldTime_BlnMode, lwBalloon3);
            mDetailLabels.Add(LabelId.WorldTime_BlnLight, lwBalloon4);
            mDetailLabels.Add(LabelId.WorldTime_BlnSwapHTWT, lwBalloon5);
            // The balloon and its tap area are filed under separate keys because layout reads both
            // and gives the tap area the rectangle computed for the balloon.
            mDetailLabels.Add(LabelId.WorldTime_BlnTimeAdjustment, lwBalloon6);
            mDetailLabels.Add(LabelId.WorldTime_BlnTimeAdjustmentTapArea, lwImageTapArea);
            mDetailLabels.Add(LabelId.WorldTime_LblHandEvacuate, lwLabel1);
            mDetailLabels.Add(LabelId.WorldTime_Lbl24HourHand, lwLabel2);
            mDetailLabels.Add(LabelId.WorldTime_LblWeek, lwLabel3);
            mDetailLabels.Add(LabelId.WorldTime_LblWorldTime, lwLabel4);
            mDetailLabels.Add(LabelId.WorldTime_BtnDetail, lwBtn);
        }


        /// <summary>
        /// Builds seven views for the tide tab: the shared three-balloon set, three dial labels and
        /// the manual button. This tab has no tap area, and its seven keys match these views one to
        /// one.
        /// </summary>
        private void SetGuideLabels_TideGraph()
        {
            // holding BALoon
            GuideBalloonView tgBalloon1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = AppResources.guide_hold_2s,
                TitleAutomationId = "ATLabel_TideGraphView1Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = AppResources.guide_dive_mode,
                DetailAutomationId = "ATLabel_TideGraphView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.TideGraph].Children.Add(tgBalloon1);
            GuideBalloonView tgBalloon2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = AppResources.guide_hold_1s,
                TitleAutomationId = "ATLabel_TideGraphView2Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = AppResources.guide_world_time_mode,
                DetailAutomationId = "ATLabel_TideGraphView2Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.TideGraph].Children.Add(tgBalloon2);
            GuideBalloonView tgBalloon3 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_TideGraphView3Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = AppResources.guide_mode,
                DetailAutomationId = "ATLabel_TideGraphView3Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.TideGraph].Children.Add(tgBalloon3);

            // detail label
            BraroVex.DordarioLabel tgLabel1 = new BraroVex.DordarioLabel
            {
                Text = AppResources.guide_shifting_the_hands,
                AutomationId = "ATLabel_TideGraphLabel1",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };
            // The key this label is filed under names a hand action while the text is the
            // shifting-the-hands resource; the same pairing of key and text appears on the
            // world-time and alarm tabs.
            mDetailLayouts[CateId.TideGraph].Children.Add(tgLabel1);
            // The only end-aligned label on this tab. Layout pairs it with a fixed 150 width and
            // the TopRight helper, so its wrapped lines line up on the right edge.
            BraroVex.DordarioLabel tgLabel2 = new BraroVex.DordarioLabel
            {
                Text = AppResources.guide_harbor_tide_tide_graph,
                AutomationId = "ATLabel_TideGraphLabel2",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End,
            };
            mDetailLayouts[CateId.TideGraph].Children.Add(tgLabel2);
            // Start-aligned and measured at its own width in layout, then anchored with the
            // BottomLeft helper at the same offsets as the world-time label for the world time
            // text.
            BraroVex.DordarioLabel tgLabel3 = new BraroVex.DordarioLabel
            {
                Text = AppResources.guide_current_time_of_harbor,
                AutomationId = "ATLabel_TideGraphLabel3",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };
            mDetailLayouts[CateId.TideGraph].Children.Add(tgLabel3);

            // web link
            OpenWebSiteButton tgBtn = new OpenWebSiteButton()
            {
                AutomationId = "ATButton_TideGraphDetail1",
                CaptionAutomationId = "ATLabel_TideGraphDetail1",
                Module = "5623",
                Model = WatchConstants.WatchModel.QXMZ1
            };
            // Shares OpenSite_Clicked with every other tab; only the automation ids distinguish
            // this button from the rest.
            tgBtn.Clicked += OpenSite_Clicked;
            mDetailLayouts[CateId.TideGraph].Children.Add(tgBtn);

            // The keys end in the same suffixes as on the world-time tab where the views match, so
            // the layout code for the shared balloons reads the same way on both tabs.
            mDetailLabels.Add(LabelId.TideGraph_BlnDiveMode, tgBalloon1);
            mDetailLabels.Add(LabelId.TideGraph_BlnWorldTimeMode, tgBalloon2);
            mDetailLabels.Add(LabelId.TideGraph_BlnMode, tgBalloon3);
            mDetailLabels.Add(LabelId.TideGraph_LblHandEvacuate, tgLabel1);
            mDetailLabels.Add(LabelId.TideGraph_LblTideGraph, tgLabel2);
            mDetailLabels.Add(LabelId.TideGraph_LblHarborTime, tgLabel3);
            mDetailLabels.Add(LabelId.TideGraph_BtnDetail, tgBtn);
        }

        /// <summary>
        /// Builds nine views for the stopwatch tab: the shared three-balloon set, five dial labels
        /// and the manual button, with nine keys added at the end to match.
        /// </summary>
        private void SetGuideLabels_StopWatch()
        {
            // holding BALoon
            GuideBalloonView swBalloon1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = AppResources.guide_hold_2s,
                TitleAutomationId = "ATLabel_StopWatchView1Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = AppResources.guide_dive_mode,
                DetailAutomationId = "ATLabel_StopWatchView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.StopWatch].Children.Add(swBalloon1);
            GuideBalloonView swBalloon2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = AppResources.guide_hold_1s,
                TitleAutomationId = "ATLabel_StopWatchView2Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = AppResources.guide_world_time_mode,
                DetailAutomationId = "ATLabel_StopWatchView2Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.StopWatch].Children.Add(swBalloon2);
            GuideBalloonView swBalloon3 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_StopWatchView3Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = AppResources.guide_mode,
                DetailAutomationId = "ATLabel_StopWatchView3Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.StopWatch].Children.Add(swBalloon3);

            // detail label
            BraroVex.DordarioLabel swLabel1 = new BraroVex.DordarioLabel
            {
                Text = AppResources.guide_reset,
                AutomationId = "ATLabel_StopWatchLabel1",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };
            // Reset and start/stop texts sit on opposite sides in layout: this one goes to the
            // TopLeft helper, while swLabel4 uses BottomRight.
            mDetailLayouts[CateId.StopWatch].Children.Add(swLabel1);
            BraroVex.DordarioLabel swLabel2 = new BraroVex.DordarioLabel
            {
                Text = AppResources.guide_stopwatch_seconds,
                AutomationId = "ATLabel_StopWatchLabel2",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };
            mDetailLayouts[CateId.StopWatch].Children.Add(swLabel2);
            // Start-aligned even though layout anchors it with the TopRight helper; the label is
            // measured at its own width, so the text fills its box and alignment within it has no
            // visible effect on one line.
            BraroVex.DordarioLabel swLabel3 = new BraroVex.DordarioLabel
            {
                Text = AppResources.guide_stopwatch_mode_2,
                AutomationId = "ATLabel_StopWatchLabel3",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };
            mDetailLayouts[CateId.StopWatch].Children.Add(swLabel3);
            // The only end-aligned label on this tab, placed in layout by its bottom-right corner
            // at the anchor the balloon stack uses.
            BraroVex.DordarioLabel swLabel4 = new BraroVex.DordarioLabel
            {
                Text = AppResources.guide_start_stop,
                AutomationId = "ATLabel_StopWatchLabel4",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End,
            };
            mDetailLayouts[CateId.StopWatch].Children.Add(swLabel4);
            // ReplaceLineCode is applied only to the texts that may carry line codes, here the
            // hours/minutes hand text.
            BraroVex.DordarioLabel swLabel5 = new BraroVex.DordarioLabel
            {
                Text = GarrezoAppPage.ReplaceLineCode(AppResources.guide_stopwatch_hours_minutes),
                AutomationId = "ATLabel_StopWatchLabel5",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };
            mDetailLayouts[CateId.StopWatch].Children.Add(swLabel5);

            // web link
            OpenWebSiteButton swBtn = new OpenWebSiteButton()
            {
                AutomationId = "ATButton_StopWatchDetail1",
                CaptionAutomationId = "ATLabel_StopWatchDetail1",
                Module = "5623",
                Model = WatchConstants.WatchModel.QXMZ1
            };
            // Same shared handler as the other tabs; the button is placed in layout by
            // LayoutGuideLabels_StopWatch like all other buttons.
            swBtn.Clicked += OpenSite_Clicked;
            mDetailLayouts[CateId.StopWatch].Children.Add(swBtn);

            // Nine keys for nine views; adding a view to this tab means adding a LabelId member,
            // an Add call here and a matching lookup in the layout method.
            mDetailLabels.Add(LabelId.StopWatch_BlnDiveMode, swBalloon1);
            mDetailLabels.Add(LabelId.StopWatch_BlnWorldTimeMode, swBalloon2);
            mDetailLabels.Add(LabelId.StopWatch_BlnMode, swBalloon3);
            mDetailLabels.Add(LabelId.StopWatch_LblReset, swLabel1);
            mDetailLabels.Add(LabelId.StopWatch_LblHandSec, swLabel2);
            mDetailLabels.Add(LabelId.StopWatch_LblMode, swLabel3);
            mDetailLabels.Add(LabelId.StopWatch_LblStartStop, swLabel4);
            mDetailLabels.Add(LabelId.StopWatch_LblHandHourMin, swLabel5);
            mDetailLabels.Add(LabelId.StopWatch_BtnDetail, swBtn);
        }

        /// <summary>
        /// Same nine-view shape as the stopwatch tab with timer texts. Reset and start/stop reuse
        /// the stopwatch resources, while the seconds, mode and hours/minutes texts differ.
        /// </summary>
        private void SetGuideLabels_Timer()
        {
            // holding BALoon
            GuideBalloonView tmBalloon1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = AppResources.guide_hold_2s,
                TitleAutomationId = "ATLabel_TimerView1Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = AppResources.guide_dive_mode,
                DetailAutomationId = "ATLabel_TimerView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.Timer].Children.Add(tmBalloon1);
            GuideBalloonView tmBalloon2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = AppResources.guide_hold_1s,
                TitleAutomationId = "ATLabel_TimerView2Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = AppResources.guide_world_time_mode,
                DetailAutomationId = "ATLabel_TimerView2Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.Timer].Children.Add(tmBalloon2);
            GuideBalloonView tmBalloon3 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_TimerView3Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = AppResources.guide_mode,
                DetailAutomationId = "ATLabel_TimerView3Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.Timer].Children.Add(tmBalloon3);

            // detail label
            BraroVex.DordarioLabel tmLabel1 = new BraroVex.DordarioLabel
            {
                Text = AppResources.guide_reset,
                AutomationId = "ATLabel_TimerLabel1",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };
            mDetailLayouts[CateId.Timer].Children.Add(tmLabel1);
            // Measured at its own width in layout and anchored at the same offsets as the
            // stopwatch seconds label, so both tabs put this callout in the same spot.
            BraroVex.DordarioLabel tmLabel2 = new BraroVex.DordarioLabel
            {
                Text = AppResources.guide_timer_seconds_2,
                AutomationId = "ATLabel_TimerLabel2",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };
            mDetailLayouts[CateId.Timer].Children.Add(tmLabel2);
            // Unlike swLabel3 on the stopwatch tab, this mode label is end-aligned; both are
            // anchored in layout with the TopRight helper at the same offsets.
            BraroVex.DordarioLabel tmLabel3 = new BraroVex.DordarioLabel
            {
                Text = AppResources.guide_timer_mode,
                AutomationId = "ATLabel_TimerLabel3",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End,
            };
            mDetailLayouts[CateId.Timer].Children.Add(tmLabel3);
            BraroVex.DordarioLabel tmLabel4 = new BraroVex.DordarioLabel
            {
                Text = AppResources.guide_start_stop,
                AutomationId = "ATLabel_TimerLabel4",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End,
            };
            mDetailLayouts[CateId.Timer].Children.Add(tmLabel4);
            // As on the stopwatch tab, only the hours/minutes text goes through ReplaceLineCode;
            // the other timer texts are used exactly as the resources give them.
            BraroVex.DordarioLabel tmLabel5 = new BraroVex.DordarioLabel
            {
                Text = GarrezoAppPage.ReplaceLineCode(AppResources.guide_timer_hours_minutes),
                AutomationId = "ATLabel_TimerLabel5",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };
            mDetailLayouts[CateId.Timer].Children.Add(tmLabel5);

            // web link
            OpenWebSiteButton tmBtn = new OpenWebSiteButton()
            {
                AutomationId = "ATButton_TimerDetail1",
                CaptionAutomationId = "ATLabel_TimerDetail1",
                Module = "5623",
                Model = WatchConstants.WatchModel.QXMZ1
            };
            // Shares OpenSite_Clicked; the Module and Model values are the same as on every other
            // tab of this page.
            tmBtn.Clicked += OpenSite_Clicked;
            mDetailLayouts[CateId.Timer].Children.Add(tmBtn);

            // The timer keys mirror the stopwatch keys suffix for suffix, which lets
            // LayoutGuideLabels_Timer follow the stopwatch layout line for line.
            mDetailLabels.Add(LabelId.Timer_BlnDiveMode, tmBalloon1);
            mDetailLabels.Add(LabelId.Timer_BlnWorldTimeMode, tmBalloon2);
            mDetailLabels.Add(LabelId.Timer_BlnMode, tmBalloon3);
            mDetailLabels.Add(LabelId.Timer_LblReset, tmLabel1);
            mDetailLabels.Add(LabelId.Timer_LblHandSec, tmLabel2);
            mDetailLabels.Add(LabelId.Timer_LblMode, tmLabel3);
            mDetailLabels.Add(LabelId.Timer_LblStartStop, tmLabel4);
            mDetailLabels.Add(LabelId.Timer_LblHandHourMin, tmLabel5);
            mDetailLabels.Add(LabelId.Timer_BtnDetail, tmBtn);
        }

        /// <summary>
        /// Builds nine views for the alarm tab: the shared three balloons, five dial labels and the
        /// manual button. alLabel2 and alLabel4 carry the same on/off text.
        /// </summary>
        private void SetGuideLabels_Alarm()
        {
            // holding BALoon
            GuideBalloonView alBalloon1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = AppResources.guide_hold_2s,
                TitleAutomationId = "ATLabel_AlarmView1Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = AppResources.guide_dive_mode,
                DetailAutomationId = "ATLabel_AlarmView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.Alarm].Children.Add(alBalloon1);
            GuideBalloonView alBalloon2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = AppResources.guide_hold_1s,
                TitleAutomationId = "ATLabel_AlarmView2Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = AppResources.guide_world_time_mode,
                DetailAutomationId = "ATLabel_AlarmView2Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.Alarm].Children.Add(alBalloon2);
            GuideBalloonView alBalloon3 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_AlarmView3Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = AppResources.guide_mode,
                DetailAutomationId = "ATLabel_AlarmView3Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.Alarm].Children.Add(alBalloon3);

            // detail label
            BraroVex.DordarioLabel alLabel1 = new BraroVex.DordarioLabel
            {
                Text = AppResources.guide_shifting_the_hands,
                AutomationId = "ATLabel_AlarmLabel1",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };
            mDetailLayouts[CateId.Alarm].Children.Add(alLabel1);
            // Start-aligned copy of the on/off text, laid out with the TopLeft helper; its twin
            // alLabel4 is end-aligned and uses BottomRight.
            BraroVex.DordarioLabel alLabel2 = new BraroVex.DordarioLabel
            {
                Text = AppResources.guide_alarm_on_off,
                AutomationId = "ATLabel_AlarmLabel2",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };
            mDetailLayouts[CateId.Alarm].Children.Add(alLabel2);
            // End-aligned mode label, anchored in layout with the TopRight helper at the same
            // offsets as the mode labels on the stopwatch and timer tabs.
            BraroVex.DordarioLabel alLabel3 = new BraroVex.DordarioLabel
            {
                Text = AppResources.guide_alarm_mode,
                AutomationId = "ATLabel_AlarmLabel3",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End,
            };
            mDetailLayouts[CateId.Alarm].Children.Add(alLabel3);
            // Uses the same text as alLabel2 but a separate key and placement, so the callout
            // appears at both spots on the dial.
            BraroVex.DordarioLabel alLabel4 = new BraroVex.DordarioLabel
            {
                Text = AppResources.guide_alarm_on_off,
                AutomationId = "ATLabel_AlarmLabel4",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.End,
            };
            mDetailLayouts[CateId.Alarm].Children.Add(alLabel4);
            // The alarm time label is start-aligned and, in layout, shares its offsets with the
            // world-time label for the world time text.
            BraroVex.DordarioLabel alLabel5 = new BraroVex.DordarioLabel
            {
                Text = AppResources.guide_alarm_time,
                AutomationId = "ATLabel_AlarmLabel5",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };
            mDetailLayouts[CateId.Alarm].Children.Add(alLabel5);

            // web link
            OpenWebSiteButton alBtn = new OpenWebSiteButton()
            {
                AutomationId = "ATButton_AlarmDetail1",
                CaptionAutomationId = "ATLabel_AlarmDetail1",
                Module = "5623",
                Model = WatchConstants.WatchModel.QXMZ1
            };
            // Shares the handler used by every manual button on this page.
            alBtn.Clicked += OpenSite_Clicked;
            mDetailLayouts[CateId.Alarm].Children.Add(alBtn);

            // Two different keys point at the two on/off labels; because Dictionary.Add rejects
            // duplicates, each text position needs its own LabelId.
            mDetailLabels.Add(LabelId.Alarm_BlnDiveMode, alBalloon1);
            mDetailLabels.Add(LabelId.Alarm_BlnWorldTimeMode, alBalloon2);
            mDetailLabels.Add(LabelId.Alarm_BlnMode, alBalloon3);
            mDetailLabels.Add(LabelId.Alarm_LblHandEvacuate, alLabel1);
            mDetailLabels.Add(LabelId.Alarm_LblOnOff, alLabel2);
            mDetailLabels.Add(LabelId.Alarm_LblMode, alLabel3);
            mDetailLabels.Add(LabelId.Alarm_LblSwapOnOff, alLabel4);
            mDetailLabels.Add(LabelId.Alarm_LblAlarm, alLabel5);
            mDetailLabels.Add(LabelId.Alarm_BtnDetail, alBtn);
        }

        /// <summary>
        /// Builds seven views for the dive tab: its own balloon set, one tap area, two dial labels
        /// and the manual button. Unlike the other five tabs, the 2-second balloon here carries the
        /// world-time-mode text, and no balloon holds the dive-mode text.
        /// </summary>
        private void SetGuideLabels_Dive()
        {
            // holding BALoon
            GuideBalloonView dvBalloon1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = AppResources.guide_hold_2s,
                TitleAutomationId = "ATLabel_DiveView1Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = AppResources.guide_world_time_mode,
                DetailAutomationId = "ATLabel_DiveView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };
            mDetailLayouts[CateId.Dive].Children.Add(dvBalloon1);
            // Both title and detail align to End, matching the TopRight helper used for this
            // balloon in layout.
            GuideBalloonView dvBalloon2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_DiveView2Title",
                TitleHorizontalOptions = LayoutOptions.End,
                Detail = AppResources.guide_light_lit_for_3_seconds,
                DetailAutomationId = "ATLabel_DiveView2Detail",
                DetailHorizontalOptions = LayoutOptions.End
            };
            mDetailLayouts[CateId.Dive].Children.Add(dvBalloon2);
            // The only balloon of type TitleAndLinkNext. The tap area laid over it opens the
            // dive-time guide.
            GuideBalloonView dvBalloon3 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNext)
            {
                Title = AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_DiveView3Title",
                TitleHorizontalOptions = LayoutOptions.End,
                Detail = AppResources.guide_dive_time_measurement,
                DetailAutomationId = "ATLabel_DiveView3Detail",
                DetailHorizontalOptions = LayoutOptions.End
            };
            mDetailLayouts[CateId.Dive].Children.Add(dvBalloon3);

            // detail label
            BraroVex.DordarioCompoundControl dvImageTapArea = new BraroVex.DordarioCompoundControl
            {
                AutomationId = "ATControl_Detail2",
            };
            // View3TapArea_Clicked casts its sender to DordarioCompoundControl, and this control
            // is of that type.
            dvImageTapArea.Clicked += View3TapArea_Clicked;
            // Added right after dvBalloon3, so it comes later in the child order and is drawn
            // above that balloon.
            mDetailLayouts[CateId.Dive].Children.Add(dvImageTapArea);

            // The dive-mode text appears here as a dial label rather than as a balloon as on the
            // other tabs.
            BraroVex.DordarioLabel dvLabel1 = new BraroVex.DordarioLabel
            {
                Text = AppResources.guide_dive_mode,
                AutomationId = "ATLabel_DiveLabel1",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };
            mDetailLayouts[CateId.Dive].Children.Add(dvLabel1);
            BraroVex.DordarioLabel dvLabel2 = new BraroVex.DordarioLabel
            {
                Text = AppResources.guide_home_time,
                AutomationId = "ATLabel_DiveLabel2",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };
            mDetailLayouts[CateId.Dive].Children.Add(dvLabel2);

            // web link
            OpenWebSiteButton dvBtn = new OpenWebSiteButton()
            {
                AutomationId = "ATButton_DiveDetail1",
                CaptionAutomationId = "ATLabel_DiveDetail1",
                Module = "5623",
                Model = WatchConstants.WatchModel.QXMZ1
            };
            dvBtn.Clicked += OpenSite_Clicked;
            mDetailLayouts[CateId.Dive].Children.Add(dvBtn);

            // Seven keys for seven views; the tap area key is read back in layout as a plain View.
            mDetailLabels.Add(LabelId.Dive_BlnWorldTimeMode, dvBalloon1);
            mDetailLabels.Add(LabelId.Dive_BlnLight, dvBalloon2);
            mDetailLabels.Add(LabelId.Dive_BlnDivingTime, dvBalloon3);
            mDetailLabels.Add(LabelId.Dive_BlnDivingTimetTapArea, dvImageTapArea);
            mDetailLabels.Add(LabelId.Dive_LblDiveMode, dvLabel1);
            mDetailLabels.Add(LabelId.Dive_LblHomeTime, dvLabel2);
            mDetailLabels.Add(LabelId.Dive_BtnDetail, dvBtn);
        }

        /// <summary>
        /// Places the twelve world-time views. Every callout position comes from the watch centre
        /// wit, fixed offsets and the view's measured size, passed together to one of the inherited
        /// ToScreenPositon helpers.
        /// </summary>
        private void LayoutGuideLabels_WorldTime()
        {
            // Read once per method; the six layout methods each take their own reading rather than
            // sharing one.
            var wat = WatchCenterY;
            // Watch centre in detail-layout coordinates (height 0). The callout offsets below are
            // measured from this point.
            var wit = CalcWatchTopYpos(wat, 0);

            // holding BALoon
            GuideBalloonView lwBalloon1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnDiveMode);
            // Balloons are sized from their own content, so their size has to be known before the
            // anchored position can be computed.
            double lw1_w = lwBalloon1.GetWidth();
            // Balloon sizes come from the balloon's own GetWidth and GetHeight, while labels are
            // measured through GetWidth(label) and mUtil.GetHeight2.
            double lw1_h = lwBalloon1.GetHeight();
            // Anchor for the left balloon stack, offset (190 - 50, 200 - 10) from the watch
            // centre. Balloons 2 and 3 use the same anchor and the same arithmetic.
            Point lw1_p = ToScreenPositonBottomLeft(wit, (190 - 50), (200 - 10),
                                                    lw1_w, lw1_h);
            // Flags None makes all four bounds values absolute, unlike the manual button later,
            // which centres horizontally with XProportional.
            AbsoluteLayout.SetLayoutFlags(lwBalloon1, AbsoluteLayoutFlags.None);
            // AutoSize lets the balloon size itself; the measured width and height above feed only
            // the anchor helper and are not written into the bounds.
            AbsoluteLayout.SetLayoutBounds(lwBalloon1, new Rectangle(lw1_p.X, lw1_p.Y,
                                                              AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            GuideBalloonView lwBalloon2 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnWorldTimeMode);
            double lw2_w = lwBalloon2.GetWidth();
            double lw2_h = lwBalloon2.GetHeight();
            // Shifted by the height of balloon 1 plus a 2-unit gap so the two do not overlap.
            // Example: 190 - 30 - 2 = 158 for a 30-high first balloon.
            Point lw2_p = ToScreenPositonBottomLeft(wit, (190 - 50), (200 - 10) - lw1_h - 2,
                                                    lw2_w, lw2_h);
            AbsoluteLayout.SetLayoutFlags(lwBalloon2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lwBalloon2, new Rectangle(lw2_p.X, lw2_p.Y,
                                                              AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            GuideBalloonView lwBalloon3 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnMode);
            double lw3_w = lwBalloon3.GetWidth();
            double lw3_h = lwBalloon3.GetHeight();
            // Shifted by both earlier heights plus two 2-unit gaps, hence the 4. A taller balloon
            // 1 or 2 pushes this one further along.
            Point lw3_p = ToScreenPositonBottomLeft(wit, (190 - 50), (200 - 10) - lw1_h - lw2_h - 4,
                                                    lw3_w, lw3_h);
            AbsoluteLayout.SetLayoutFlags(lwBalloon3, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lwBalloon3, new Rectangle(lw3_p.X, lw3_p.Y,
                                                              AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            GuideBalloonView lwBalloon4 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnLight);
            double lw4_w = lwBalloon4.GetWidth();
            double lw4_h = lwBalloon4.GetHeight();
            // The right-hand stack anchors at Y offset 180 - 10 = 170, twenty less than the left
            // stack's 190, with the same X offset of 140.
            Point lw4_p = ToScreenPositonTopRight(wit, (190 - 50), (180 - 10),
                                                  lw4_w, lw4_h);
            AbsoluteLayout.SetLayoutFlags(lwBalloon4, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lwBalloon4, new Rectangle(lw4_p.X, lw4_p.Y,
                                                              AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            GuideBalloonView lwBalloon5 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnSwapHTWT);
            double lw5_w = lwBalloon5.GetWidth();
            double lw5_h = lwBalloon5.GetHeight();
            // Same stacking on the right: shifted by lwBalloon4's height plus a 2-unit gap from
            // the (180 - 10) anchor.
            Point lw5_p = ToScreenPositonTopRight(wit, (190 - 50), (180-10) - lw4_h - 2,
                                                  lw5_w, lw5_h);
            AbsoluteLayout.SetLayoutFlags(lwBalloon5, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lwBalloon5, new Rectangle(lw5_p.X, lw5_p.Y,
                                                              AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            GuideBalloonView lwBalloon6 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnTimeAdjustment);
            // 3 is added to the measured width. The same widened value positions the balloon and
            // sizes its tap area, so the tap area covers it fully.
            double lw6_w = lwBalloon6.GetWidth() + 3;
            double lw6_h = lwBalloon6.GetHeight();
            // Same offsets (140, 190) as the left balloon stack, but with the BottomRight helper
            // and the widened lw6_w.
            Point lw6_p = ToScreenPositonBottomRight(wit, (190 - 50), (200 - 10),
                                                     lw6_w, lw6_h);
            AbsoluteLayout.SetLayoutFlags(lwBalloon6, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lwBalloon6, new Rectangle(lw6_p.X, lw6_p.Y,
                                                              AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            // Only attached layout properties are set on this view, so no cast to its concrete
            // type is needed.
            View lwImageTapArea = mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnTimeAdjustmentTapArea);
            AbsoluteLayout.SetLayoutFlags(lwImageTapArea, AbsoluteLayoutFlags.None);
            // Uses the balloon's own position and size. Moving or resizing lwBalloon6 without this
            // line leaves the tap area off target.
            AbsoluteLayout.SetLayoutBounds(lwImageTapArea, new Rectangle(lw6_p.X, lw6_p.Y,
                                                             lw6_w, lw6_h));

            // detail label
            BraroVex.DordarioLabel lwLabel1 = (BraroVex.DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.WorldTime_LblHandEvacuate);
            // A fixed 70-unit width forces this text to wrap. Its height is measured at the same
            // width, and the bounds keep that width so the anchored position matches the wrapped
            // height.
            double lwl1_w = 70;
            // Height is measured through the platform service for the given width; the result
            // feeds only the anchor helper, while the bounds take the fixed width and an AutoSize
            // height.
            var lwl1_h = mUtil.GetHeight2(lwLabel1, lwl1_w);
            Point lwl1_p = ToScreenPositonTopLeft(wit, (190 - 50), (180 - 10),
                                                  lwl1_w, lwl1_h);
            AbsoluteLayout.SetLayoutFlags(lwLabel1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lwLabel1, new Rectangle(lwl1_p.X, lwl1_p.Y,
                                                             lwl1_w, AbsoluteLayout.AutoSize));

            BraroVex.DordarioLabel lwLabel2 = (BraroVex.DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.WorldTime_Lbl24HourHand);
            // GetWidth here is an inherited helper taking the label, unlike the balloons' own
            // GetWidth; the measured width is then passed to GetHeight2 so both numbers describe
            // the same box.
            double lwl2_w = GetWidth(lwLabel2);
            double lwl2_h = mUtil.GetHeight2(lwLabel2, lwl2_w);
            // Offsets evaluate to (78, 170): the same Y as lwLabel1 but a smaller X offset.
            Point lwl2_p = ToScreenPositonTopLeft(wit, 190 - 112, (180 - 10),
                                                  lwl2_w, lwl2_h);
            AbsoluteLayout.SetLayoutFlags(lwLabel2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lwLabel2, new Rectangle(lwl2_p.X, lwl2_p.Y,
                                                             AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            BraroVex.DordarioLabel lwLabel3 = (BraroVex.DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.WorldTime_LblWeek);
            double lwl3_w = GetWidth(lwLabel3);
            double lwl3_h = mUtil.GetHeight2(lwLabel3, lwl3_w);
            // The negative X offset places this label on the opposite side from the other
            // callouts. The (180 - 182) Y offset is -2.
            Point lwl3_p = ToScreenPositonBottomLeft(wit, -190 + 70, (180 - 182),
                                                  lwl3_w, lwl3_h);
            AbsoluteLayout.SetLayoutFlags(lwLabel3, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lwLabel3, new Rectangle(lwl3_p.X, lwl3_p.Y,
                                                             AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            BraroVex.DordarioLabel lwLabel4 = (BraroVex.DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.WorldTime_LblWorldTime);
            double lwl4_w = GetWidth(lwLabel4);
            double lwl4_h = mUtil.GetHeight2(lwLabel4, lwl4_w);
            // Offsets evaluate to (25, 122). The tide, alarm and dive tabs reuse these exact
            // offsets with the BottomLeft helper for one of their labels.
            Point lwl4_p = ToScreenPositonBottomLeft(wit, (190 - 165), (180 - 58),
                                                  lwl4_w, lwl4_h);
            AbsoluteLayout.SetLayoutFlags(lwLabel4, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lwLabel4, new Rectangle(lwl4_p.X, lwl4_p.Y,
                                                             AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            OpenWebSiteButton lwBtn = (OpenWebSiteButton)mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BtnDetail);
            // Keeps the manual button 12 units above the bottom of the detail area. Example: 686.5
            // - 12 - 40 = 634.5.
            double lwBtn_y = DetailViewHeight() - 12 - lwBtn.HeightRequest;
            // The button ignores the watch centre: it depends only on DetailViewHeight and its own
            // HeightRequest, so it stays at the bottom wherever the watch sits.
            AbsoluteLayout.SetLayoutFlags(lwBtn, AbsoluteLayoutFlags.XProportional);
            AbsoluteLayout.SetLayoutBounds(lwBtn, new Rectangle(/*X Y Width Height*/0.5, lwBtn_y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // mDetailBackground must hold an entry for this tab; GetValueOrDefault returns null
            // for a missing key, and setting IsVisible on it would then throw.
            View lwBackground = mDetailBackground.GetValueOrDefault(CateId.WorldTime);
            // The tab background is shown only after its callouts have final bounds.
            lwBackground.IsVisible = true;
        }

        /// <summary>
        /// Places the seven tide views. The balloon stack and the manual button use the same
        /// arithmetic as the world-time tab; only the dial labels differ.
        /// </summary>
        private void LayoutGuideLabels_TideGraph()
        {
            var wat = WatchCenterY;
            var wit = CalcWatchTopYpos(wat, 0);

            // holding BALoon
            GuideBalloonView tgBalloon1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.TideGraph_BlnDiveMode);
            double tg1_w = tgBalloon1.GetWidth();
            double tg1_h = tgBalloon1.GetHeight();
            Point tg1_p = ToScreenPositonBottomLeft(wit, (190 - 50), (200 - 10),
                                                    tg1_w, tg1_h);
            AbsoluteLayout.SetLayoutFlags(tgBalloon1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(tgBalloon1, new Rectangle(tg1_p.X, tg1_p.Y,
                                                              AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            GuideBalloonView tgBalloon2 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.TideGraph_BlnWorldTimeMode);
            double tg2_w = tgBalloon2.GetWidth();
            double tg2_h = tgBalloon2.GetHeight();
            Point tg2_p = ToScreenPositonBottomLeft(wit, (190 - 50), (200 - 10) - tg1_h - 2,
                                                    tg2_w, tg2_h);
            AbsoluteLayout.SetLayoutFlags(tgBalloon2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(tgBalloon2, new Rectangle(tg2_p.X, tg2_p.Y,
                                                              AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            GuideBalloonView tgBalloon3 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.TideGraph_BlnMode);
            double tg3_w = tgBalloon3.GetWidth();
            double tg3_h = tgBalloon3.GetHeight();
            // Same stacking as the other tabs: with first and second balloons of 30 and 40, the Y
            // offset becomes 190 - 30 - 40 - 4 = 116.
            Point tg3_p = ToScreenPositonBottomLeft(wit, (190 - 50), (200 - 10) - tg1_h - tg2_h - 4,
                                                    tg3_w, tg3_h);
            AbsoluteLayout.SetLayoutFlags(tgBalloon3, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(tgBalloon3, new Rectangle(tg3_p.X, tg3_p.Y,
                                                              AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // detail label
            BraroVex.DordarioLabel tgLabel1 = (BraroVex.DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.TideGraph_LblHandEvacuate);
            // Unlike the world-time tab's fixed 70, this label uses its measured width, so its
            // text is not forced to wrap.
            double tgl1_w = GetWidth(tgLabel1);
            double tgl1_h = mUtil.GetHeight2(tgLabel1, tgl1_w);
            Point tgl1_p = ToScreenPositonTopLeft(wit, (190 - 50), (180 - 10),
                                                  tgl1_w, tgl1_h);
            AbsoluteLayout.SetLayoutFlags(tgLabel1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(tgLabel1, new Rectangle(tgl1_p.X, tgl1_p.Y,
                                                             AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            BraroVex.DordarioLabel tgLabel2 = (BraroVex.DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.TideGraph_LblTideGraph);
            // A fixed 150-unit width sets the wrap width for this right-aligned text. Height is
            // measured at 150, and the bounds keep 150 to match.
            double tgl2_w = 150;
            double tgl2_h = mUtil.GetHeight2(tgLabel2, tgl2_w);
            Point tgl2_p = ToScreenPositonTopRight(wit, (190 - 50), (180 - 10),
                                                    tgl2_w, tgl2_h);
            AbsoluteLayout.SetLayoutFlags(tgLabel2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(tgLabel2, new Rectangle(tgl2_p.X, tgl2_p.Y,
                                                             tgl2_w, AbsoluteLayout.AutoSize));

            BraroVex.DordarioLabel tgLabel3 = (BraroVex.DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.TideGraph_LblHarborTime);
            double tgl3_w = GetWidth(tgLabel3);
            double tgl3_h = mUtil.GetHeight2(tgLabel3, tgl3_w);
            // Offsets (25, 122) with the BottomLeft helper, the same as world-time lwLabel4.
            Point tgl3_p = ToScreenPositonBottomLeft(wit, (190 - 165), (180 - 58),
                                                  tgl3_w, tgl3_h);
            AbsoluteLayout.SetLayoutFlags(tgLabel3, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(tgLabel3, new Rectangle(tgl3_p.X, tgl3_p.Y,
                                                             AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            OpenWebSiteButton tgBtn = (OpenWebSiteButton)mDetailLabels.GetValueOrDefault(LabelId.TideGraph_BtnDetail);
            // Same bottom placement as every tab: DetailViewHeight minus a 12-unit margin minus
            // the button's HeightRequest.
            double tgBtn_y = DetailViewHeight() - 12 - tgBtn.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(tgBtn, AbsoluteLayoutFlags.XProportional);
            AbsoluteLayout.SetLayoutBounds(tgBtn, new Rectangle(/*X Y Width Height*/0.5, tgBtn_y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            View tgBackground = mDetailBackground.GetValueOrDefault(CateId.TideGraph);
            // Made visible only after all tide views have bounds, as on every tab.
            tgBackground.IsVisible = true;
        }

        /// <summary>
        /// Places the nine stopwatch views: the shared balloon stack, five labels at four different
        /// anchor helpers, and the bottom button.
        /// </summary>
        private void LayoutGuideLabels_StopWatch()
        {
            var wat = WatchCenterY;
            var wit = CalcWatchTopYpos(wat, 0);

            // holding BALoon
            GuideBalloonView swBalloon1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_BlnDiveMode);
            double sw1_w = swBalloon1.GetWidth();
            double sw1_h = swBalloon1.GetHeight();
            Point sw1_p = ToScreenPositonBottomLeft(wit, (190 - 50), (200 - 10),
                                                    sw1_w, sw1_h);
            AbsoluteLayout.SetLayoutFlags(swBalloon1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(swBalloon1, new Rectangle(sw1_p.X, sw1_p.Y,
                                                              AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            GuideBalloonView swBalloon2 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_BlnWorldTimeMode);
            double sw2_w = swBalloon2.GetWidth();
            double sw2_h = swBalloon2.GetHeight();
            Point sw2_p = ToScreenPositonBottomLeft(wit, (190 - 50), (200 - 10) - sw1_h - 2,
                                                    sw2_w, sw2_h);
            AbsoluteLayout.SetLayoutFlags(swBalloon2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(swBalloon2, new Rectangle(sw2_p.X, sw2_p.Y,
                                                              AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            GuideBalloonView swBalloon3 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_BlnMode);
            double sw3_w = swBalloon3.GetWidth();
            double sw3_h = swBalloon3.GetHeight();
            Point sw3_p = ToScreenPositonBottomLeft(wit, (190 - 50), (200 - 10) - sw1_h - sw2_h - 4,
                                                    sw3_w, sw3_h);
            AbsoluteLayout.SetLayoutFlags(swBalloon3, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(swBalloon3, new Rectangle(sw3_p.X, sw3_p.Y,
                                                              AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // detail label
            BraroVex.DordarioLabel swLabel1 = (BraroVex.DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_LblReset);
            double swl1_w = GetWidth(swLabel1);
            double swl1_h = mUtil.GetHeight2(swLabel1, swl1_w);
            Point swl1_p = ToScreenPositonTopLeft(wit, (190 - 50), (180 - 10),
                                                  swl1_w, swl1_h);
            AbsoluteLayout.SetLayoutFlags(swLabel1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(swLabel1, new Rectangle(swl1_p.X, swl1_p.Y,
                                                             AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            BraroVex.DordarioLabel swLabel2 = (BraroVex.DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_LblHandSec);
            double swl2_w = GetWidth(swLabel2);
            double swl2_h = mUtil.GetHeight2(swLabel2, swl2_w);
            // Offsets evaluate to (24, 141); the timer and alarm tabs use these same offsets for
            // their second label.
            Point swl2_p = ToScreenPositonTopLeft(wit, (190 - 166), (180 - 39),
                                                  swl2_w, swl2_h);
            AbsoluteLayout.SetLayoutFlags(swLabel2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(swLabel2, new Rectangle(swl2_p.X, swl2_p.Y,
                                                             AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            BraroVex.DordarioLabel swLabel3 = (BraroVex.DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_LblMode);
            double swl3_w = GetWidth(swLabel3);
            double swl3_h = mUtil.GetHeight2(swLabel3, swl3_w);
            // Anchored with the TopRight helper at (140, 170), the same point the world-time light
            // balloon uses.
            Point swl3_p = ToScreenPositonTopRight(wit, (190 - 50), (180 - 10),
                                                  swl3_w, swl3_h);
            AbsoluteLayout.SetLayoutFlags(swLabel3, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(swLabel3, new Rectangle(swl3_p.X, swl3_p.Y,
                                                             AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            BraroVex.DordarioLabel swLabel4 = (BraroVex.DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_LblStartStop);
            double swl4_w = GetWidth(swLabel4);
            double swl4_h = mUtil.GetHeight2(swLabel4, swl4_w);
            // Anchored on its bottom-right corner at the same point where the left balloon stack
            // is anchored by its bottom-left corner.
            Point swl4_p = ToScreenPositonBottomRight(wit, (190 - 50), (200 - 10),
                                                      swl4_w, swl4_h);
            AbsoluteLayout.SetLayoutFlags(swLabel4, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(swLabel4, new Rectangle(swl4_p.X, swl4_p.Y,
                                                             AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            BraroVex.DordarioLabel swLabel5 = (BraroVex.DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_LblHandHourMin);
            double swl5_w = GetWidth(swLabel5);
            double swl5_h = mUtil.GetHeight2(swLabel5, swl5_w);
            // Offsets (24, 137) with the BottomLeft helper; the timer tab repeats them for its
            // hours/minutes label.
            Point swl5_p = ToScreenPositonBottomLeft(wit, (190 - 166), (200 - 63),
                                                  swl5_w, swl5_h);
            AbsoluteLayout.SetLayoutFlags(swLabel5, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(swLabel5, new Rectangle(swl5_p.X, swl5_p.Y,
                                                             AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            OpenWebSiteButton swBtn = (OpenWebSiteButton)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_BtnDetail);
            // With DetailViewHeight 674.5 and a HeightRequest of 40, the button's top is 674.5 -
            // 12 - 40 = 622.5.
            double swBtn_y = DetailViewHeight() - 12 - swBtn.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(swBtn, AbsoluteLayoutFlags.XProportional);
            AbsoluteLayout.SetLayoutBounds(swBtn, new Rectangle(/*X Y Width Height*/0.5, swBtn_y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            View swBackground = mDetailBackground.GetValueOrDefault(CateId.StopWatch);
            swBackground.IsVisible = true;
        }

        /// <summary>
        /// Places the nine timer views with the same helper and offsets as the stopwatch tab for
        /// every view, so the two tabs show their callouts in the same spots.
        /// </summary>
        private void LayoutGuideLabels_Timer()
        {
            var wat = WatchCenterY;
            var wit = CalcWatchTopYpos(wat, 0);

            // holding BALoon
            GuideBalloonView tmBalloon1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.Timer_BlnDiveMode);
            double tm1_w = tmBalloon1.GetWidth();
            double tm1_h = tmBalloon1.GetHeight();
            Point tm1_p = ToScreenPositonBottomLeft(wit, (190 - 50), (200 - 10),
                                                    tm1_w, tm1_h);
            AbsoluteLayout.SetLayoutFlags(tmBalloon1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(tmBalloon1, new Rectangle(tm1_p.X, tm1_p.Y,
                                                              AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            GuideBalloonView tmBalloon2 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.Timer_BlnWorldTimeMode);
            double tm2_w = tmBalloon2.GetWidth();
            double tm2_h = tmBalloon2.GetHeight();
            Point tm2_p = ToScreenPositonBottomLeft(wit, (190 - 50), (200 - 10) - tm1_h - 2,
                                                    tm2_w, tm2_h);
            AbsoluteLayout.SetLayoutFlags(tmBalloon2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(tmBalloon2, new Rectangle(tm2_p.X, tm2_p.Y,
                                                              AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            GuideBalloonView tmBalloon3 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.Timer_BlnMode);
            double tm3_w = tmBalloon3.GetWidth();
            double tm3_h = tmBalloon3.GetHeight();
            Point tm3_p = ToScreenPositonBottomLeft(wit, (190 - 50), (200 - 10) - tm1_h - tm2_h - 4,
                                                    tm3_w, tm3_h);
            AbsoluteLayout.SetLayoutFlags(tmBalloon3, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(tmBalloon3, new Rectangle(tm3_p.X, tm3_p.Y,
                                                              AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // detail label
            BraroVex.DordarioLabel tmLabel1 = (BraroVex.DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Timer_LblReset);
            double tmll1_w = GetWidth(tmLabel1);
            double tmll1_h = mUtil.GetHeight2(tmLabel1, tmll1_w);
            // Reset label at (140, 170) with the TopLeft helper, as on the stopwatch tab.
            Point tmll1_p = ToScreenPositonTopLeft(wit, (190 - 50), (180 - 10),
                                                  tmll1_w, tmll1_h);
            AbsoluteLayout.SetLayoutFlags(tmLabel1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(tmLabel1, new Rectangle(tmll1_p.X, tmll1_p.Y,
                                                             AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            BraroVex.DordarioLabel tmLabel2 = (BraroVex.DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Timer_LblHandSec);
            double tmll2_w = GetWidth(tmLabel2);
            double tmll2_h = mUtil.GetHeight2(tmLabel2, tmll2_w);
            Point tmll2_p = ToScreenPositonTopLeft(wit, (190 - 166), (180 - 39),
                                                  tmll2_w, tmll2_h);
            AbsoluteLayout.SetLayoutFlags(tmLabel2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(tmLabel2, new Rectangle(tmll2_p.X, tmll2_p.Y,
                                                             AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            BraroVex.DordarioLabel tmLabel3 = (BraroVex.DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Timer_LblMode);
            double tmll3_w = GetWidth(tmLabel3);
            double tmll3_h = mUtil.GetHeight2(tmLabel3, tmll3_w);
            Point tmll3_p = ToScreenPositonTopRight(wit, (190 - 50), (180 - 10),
                                                   tmll3_w, tmll3_h);
            AbsoluteLayout.SetLayoutFlags(tmLabel3, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(tmLabel3, new Rectangle(tmll3_p.X, tmll3_p.Y,
                                                             AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            BraroVex.DordarioLabel tmLabel4 = (BraroVex.DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Timer_LblStartStop);
            double tmll4_w = GetWidth(tmLabel4);
            double tmll4_h = mUtil.GetHeight2(tmLabel4, tmll4_w);
            // Start/stop label by the BottomRight helper at (140, 190), matching swLabel4.
            Point tmll4_p = ToScreenPositonBottomRight(wit, (190 - 50), (200 - 10),
                                                      tmll4_w, tmll4_h);
            AbsoluteLayout.SetLayoutFlags(tmLabel4, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(tmLabel4, new Rectangle(tmll4_p.X, tmll4_p.Y,
                                                             AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            BraroVex.DordarioLabel tmLabel5 = (BraroVex.DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Timer_LblHandHourMin);
            double tmll5_w = GetWidth(tmLabel5);
            double tmll5_h = mUtil.GetHeight2(tmLabel5, tmll5_w);
            Point tmll5_p = ToScreenPositonBottomLeft(wit, (190 - 166), (200 - 63),
                                                  tmll5_w, tmll5_h);
            AbsoluteLayout.SetLayoutFlags(tmLabel5, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(tmLabel5, new Rectangle(tmll5_p.X, tmll5_p.Y,
                                                             AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            OpenWebSiteButton tmBtn = (OpenWebSiteButton)mDetailLabels.GetValueOrDefault(LabelId.Timer_BtnDetail);
            double tmBtn_y = DetailViewHeight() - 12 - tmBtn.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(tmBtn, AbsoluteLayoutFlags.XProportional);
            AbsoluteLayout.SetLayoutBounds(tmBtn, new Rectangle(/*X Y Width Height*/0.5, tmBtn_y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            View tmBackground = mDetailBackground.GetValueOrDefault(CateId.Timer);
            // Visibility is switched on only after the timer views have final bounds.
            tmBackground.IsVisible = true;
        }

        /// <summary>
        /// Places the nine alarm views; the first four labels use the stopwatch offsets and the
        /// fifth uses the (25, 122) offsets of the world-time tab.
        /// </summary>
        private void LayoutGuideLabels_Alarm()
        {
            var wat = WatchCenterY;
            var wit = CalcWatchTopYpos(wat, 0);

            // holding BALoon
            GuideBalloonView alBalloon1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.Alarm_BlnDiveMode);
            double al1_w = alBalloon1.GetWidth();
            double al1_h = alBalloon1.GetHeight();
            Point al1_p = ToScreenPositonBottomLeft(wit, (190 - 50), (200 - 10),
                                                    al1_w, al1_h);
            AbsoluteLayout.SetLayoutFlags(alBalloon1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(alBalloon1, new Rectangle(al1_p.X, al1_p.Y,
                                                              AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            GuideBalloonView alBalloon2 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.Alarm_BlnWorldTimeMode);
            double al2_w = alBalloon2.GetWidth();
            double al2_h = alBalloon2.GetHeight();
            Point al2_p = ToScreenPositonBottomLeft(wit, (190 - 50), (200 - 10) - al1_h - 2,
                                                    al2_w, al2_h);
            AbsoluteLayout.SetLayoutFlags(alBalloon2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(alBalloon2, new Rectangle(al2_p.X, al2_p.Y,
                                                              AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            GuideBalloonView alBalloon3 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.Alarm_BlnMode);
            double al3_w = alBalloon3.GetWidth();
            double al3_h = alBalloon3.GetHeight();
            Point al3_p = ToScreenPositonBottomLeft(wit, (190 - 50), (200 - 10) - al1_h - al2_h - 4,
                                                    al3_w, al3_h);
            AbsoluteLayout.SetLayoutFlags(alBalloon3, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(alBalloon3, new Rectangle(al3_p.X, al3_p.Y,
                                                              AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // detail label
            BraroVex.DordarioLabel alLabel1 = (BraroVex.DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Alarm_LblHandEvacuate);
            double alll1_w = GetWidth(alLabel1);
            double alll1_h = mUtil.GetHeight2(alLabel1, alll1_w);
            Point alll1_p = ToScreenPositonTopLeft(wit, (190 - 50), (180 - 10),
                                                  alll1_w, alll1_h);
            AbsoluteLayout.SetLayoutFlags(alLabel1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(alLabel1, new Rectangle(alll1_p.X, alll1_p.Y,
                                                             AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            BraroVex.DordarioLabel alLabel2 = (BraroVex.DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Alarm_LblOnOff);
            double alll2_w = GetWidth(alLabel2);
            double alll2_h = mUtil.GetHeight2(alLabel2, alll2_w);
            // First on/off label, at (24, 141) with the TopLeft helper.
            Point alll2_p = ToScreenPositonTopLeft(wit, (190 - 166), (180 - 39),
                                                  alll2_w, alll2_h);
            AbsoluteLayout.SetLayoutFlags(alLabel2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(alLabel2, new Rectangle(alll2_p.X, alll2_p.Y,
                                                             AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            BraroVex.DordarioLabel alLabel3 = (BraroVex.DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Alarm_LblMode);
            double alll3_w = GetWidth(alLabel3);
            double alll3_h = mUtil.GetHeight2(alLabel3, alll3_w);
            Point alll3_p = ToScreenPositonTopRight(wit, (190 - 50), (180 - 10),
                                                   alll3_w, alll3_h);
            AbsoluteLayout.SetLayoutFlags(alLabel3, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(alLabel3, new Rectangle(alll3_p.X, alll3_p.Y,
                                                             AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            BraroVex.DordarioLabel alLabel4 = (BraroVex.DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Alarm_LblSwapOnOff);
            double alll4_w = GetWidth(alLabel4);
            double alll4_h = mUtil.GetHeight2(alLabel4, alll4_w);
            // Second on/off label, anchored by the BottomRight helper at (140, 190), so the same
            // text shows at two separate points.
            Point alll4_p = ToScreenPositonBottomRight(wit, (190 - 50), (200 - 10),
                                                      alll4_w, alll4_h);
            AbsoluteLayout.SetLayoutFlags(alLabel4, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(alLabel4, new Rectangle(alll4_p.X, alll4_p.Y,
                                                             AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            BraroVex.DordarioLabel alLabel5 = (BraroVex.DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Alarm_LblAlarm);
            double alll5_w = GetWidth(alLabel5);
            double alll5_h = mUtil.GetHeight2(alLabel5, alll5_w);
            // Alarm time label at (25, 122) with the BottomLeft helper.
            Point alll5_p = ToScreenPositonBottomLeft(wit, (190 - 165), (180 - 58),
                                                  alll5_w, alll5_h);
            AbsoluteLayout.SetLayoutFlags(alLabel5, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(alLabel5, new Rectangle(alll5_p.X, alll5_p.Y,
                                                             AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            OpenWebSiteButton alBtn = (OpenWebSiteButton)mDetailLabels.GetValueOrDefault(LabelId.Alarm_BtnDetail);
            double alBtn_y = DetailViewHeight() - 12 - alBtn.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(alBtn, AbsoluteLayoutFlags.XProportional);
            AbsoluteLayout.SetLayoutBounds(alBtn, new Rectangle(/*X Y Width Height*/0.5, alBtn_y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            View alBackground = mDetailBackground.GetValueOrDefault(CateId.Alarm);
            // Shown last, once every alarm view has its bounds.
            alBackground.IsVisible = true;
        }

        /// <summary>
        /// Places the seven dive views: three balloons at three different helpers, one tap area
        /// over the third balloon, two labels and the bottom button.
        /// </summary>
        private void LayoutGuideLabels_Dive()
        {
            var wat = WatchCenterY;
            var wit = CalcWatchTopYpos(wat, 0);

            // holding BALoon
            GuideBalloonView dvBalloon1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.Dive_BlnWorldTimeMode);
            double dv1_w = dvBalloon1.GetWidth();
            double dv1_h = dvBalloon1.GetHeight();
            Point dv1_p = ToScreenPositonBottomLeft(wit, (190 - 50), (200 - 10),
                                                    dv1_w, dv1_h);
            AbsoluteLayout.SetLayoutFlags(dvBalloon1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(dvBalloon1, new Rectangle(dv1_p.X, dv1_p.Y,
                                                              AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            GuideBalloonView dvBalloon2 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.Dive_BlnLight);
            double dv2_w = dvBalloon2.GetWidth();
            double dv2_h = dvBalloon2.GetHeight();
            // Single right-hand balloon at (140, 170) with the TopRight helper; no stacking offset
            // is needed since no other balloon shares this anchor.
            Point dv2_p = ToScreenPositonTopRight(wit, (190 - 50), (180 - 10),
                                                  dv2_w, dv2_h);
            AbsoluteLayout.SetLayoutFlags(dvBalloon2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(dvBalloon2, new Rectangle(dv2_p.X, dv2_p.Y,
                                                              AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            GuideBalloonView dvBalloon3 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.Dive_BlnDivingTime);
            double dv3_w = dvBalloon3.GetWidth();
            // No 3 is added to the width here, unlike lwBalloon6, so this tap area is exactly the
            // measured balloon width.
            double dv3_h = dvBalloon3.GetHeight();
            // This balloon uses the bottom-right anchor, and its tap area below reuses the same
            // point and size.
            Point dv3_p = ToScreenPositonBottomRight(wit, (190 - 50), (200 - 10),
                                                     dv3_w, dv3_h);
            AbsoluteLayout.SetLayoutFlags(dvBalloon3, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(dvBalloon3, new Rectangle(dv3_p.X, dv3_p.Y,
                                                              AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            // Gets the same rectangle as dvBalloon3 so the whole balloon can be tapped.
            var dvImageTapArea = mDetailLabels.GetValueOrDefault(LabelId.Dive_BlnDivingTimetTapArea);
            AbsoluteLayout.SetLayoutFlags(dvImageTapArea, AbsoluteLayoutFlags.None);
            // Tap area width and height are the balloon's measured size; if the balloon's text
            // grows, the measured size and so the tap area grow with it on the next layout pass.
            AbsoluteLayout.SetLayoutBounds(dvImageTapArea, new Rectangle(dv3_p.X, dv3_p.Y,
                                                             dv3_w, dv3_h));

            // detail label
            BraroVex.DordarioLabel dvLabel1 = (BraroVex.DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Dive_LblDiveMode);
            double dvl1_w = GetWidth(dvLabel1);
            double dvl1_h = mUtil.GetHeight2(dvLabel1, dvl1_w);
            Point dvl1_p = ToScreenPositonTopLeft(wit, (190 - 50), (180 - 10),
                                                  dvl1_w, dvl1_h);
            AbsoluteLayout.SetLayoutFlags(dvLabel1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(dvLabel1, new Rectangle(dvl1_p.X, dvl1_p.Y,
                                                             AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            BraroVex.DordarioLabel dvLabel2 = (BraroVex.DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Dive_LblHomeTime);
            double dvl2_w = GetWidth(dvLabel2);
            double dvl2_h = mUtil.GetHeight2(dvLabel2, dvl2_w);
            // Home time label at (25, 122) with the BottomLeft helper, matching the other tabs
            // that use these offsets.
            Point dvl2_p = ToScreenPositonBottomLeft(wit, (190 - 165), (180 - 58),
                                                  dvl2_w, dvl2_h);
            AbsoluteLayout.SetLayoutFlags(dvLabel2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(dvLabel2, new Rectangle(dvl2_p.X, dvl2_p.Y,
                                                             AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            OpenWebSiteButton dvBtn = (OpenWebSiteButton)mDetailLabels.GetValueOrDefault(LabelId.Dive_BtnDetail);
            // Same bottom placement rule as the other five buttons.
            double dvBtn_y = DetailViewHeight() - 12 - dvBtn.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(dvBtn, AbsoluteLayoutFlags.XProportional);
            AbsoluteLayout.SetLayoutBounds(dvBtn, new Rectangle(/*X Y Width Height*/0.5, dvBtn_y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            View dvBackground = mDetailBackground.GetValueOrDefault(CateId.Dive);
            // The dive background is the last one made visible; LayoutLabels then selects the
            // default tab.
            dvBackground.IsVisible = true;
        }

        /// <summary>
        /// Handles the world-time tap area. The sender cast throws InvalidCastException if this
        /// handler is attached to a control of another type.
        /// </summary>
        private void View6TapArea_Clicked(object aSender, EventArgs aArg)
        {
            // analytics
            AdobeAnalytics.AdobeMobileAnalytics an = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            // The analytics state is recorded before navigation, so it is logged on every tap.
            an.TrackState(AdobeAnalytics.AdobeTrackState.showTimeSetting1Wizard, null);

            // Each tap creates a new guide page instance.
            OnTapAction((BraroVex.DordarioCompoundControl)aSender, new GuideBLEConnectionPageQXMZ1());
        }

        /// <summary>
        /// Handles the dive tab's tap area: records the dive wizard state, then hands the control
        /// and a newly built dive-time page to the inherited OnTapAction. Each tap builds a new
        /// page instance.
        /// </summary>
        private void View3TapArea_Clicked(object aSender, EventArgs aArg)
        {
            // analytics
            AdobeAnalytics.AdobeMobileAnalytics an = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            an.TrackState(AdobeAnalytics.AdobeTrackState.showDiveWizardPage, null);

            // The page object is created before OnTapAction runs, whatever that method then does
            // with it.
            OnTapAction((BraroVex.DordarioCompoundControl)aSender, new GuideMeasureDivingTimePageQXMZ1());
        }


        /// <summary>
        /// An async void event handler: the await below returns control to the UI while the dialog
        /// is open, and the rest of the method runs after the user answers.
        /// </summary>
        private async void OpenSite_Clicked(object aSender, EventArgs aArg)
        {
            // analytics
            AdobeAnalytics.AdobeMobileAnalytics an = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            // The analytics action is logged before the confirmation dialog, so it also counts
            // taps the user then cancels.
            an.ActionShowWebGuide();

            // The prompt text comes from resources, and the dialog below is given no title (null).
            string msg = AppResources.display_dordario_site;

            // DisplayAlert returns true for the accept button (ok) and false for cancel. Only ok
            // opens the site.
            bool res = await DisplayAlert(null, msg, AppResources.ok, AppResources.cancel);
            if (res == false)
            {
                // Cancel ends the handler with nothing opened; the analytics action above has
                // already been recorded.
                return;
            }

            // The URL comes from the tapped button itself, so one handler serves all six tabs.
            var lwTapped = (OpenWebSiteButton)aSender;
            // The Uri constructor throws for a null or non-absolute string, so each button's Url
            // must hold a full address.
            Device.OpenUri(new Uri(lwTapped.Url));
        }

        /// <summary>
        /// Public entry for changing the shown tab from outside the page. It forwards the index to
        /// the inherited SwitchCategory with false as the second argument, whose meaning is defined
        /// there.
        /// </summary>
        public void ChangeTab(int tab)
        {
            // Uses SwitchCategory, whereas LayoutLabels selects the first tab through
            // SwitchCategorySelector.
            SwitchCategory(tab, false);
        }
    }
}
