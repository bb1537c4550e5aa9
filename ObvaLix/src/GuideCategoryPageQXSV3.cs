/*
 * Builds the QXSV3 guide page for four categories: World Time, Stopwatch, Timer and Alarm. For
 * each category it fills in per-model values (images, watch modes, sizes) and hangs guide balloons
 * and labels around a drawing of the watch. The setup runs in three steps that share the
 * mDetailLabels map. InitializeView creates the map, together with the image settings and the
 * watch view. SetLabels adds each category's views to its detail layout and registers them under
 * LabelId keys. LayoutLabels then looks them up, places each one relative to a vertical reference
 * from CalcWatchTopYpos, shows each category background and discards the map. Tap areas placed
 * over some balloons open the BLE connection guide page or the time reception guide page.
 */
using System;
using System.Collections.Generic;
using BraroVex;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ObvaLix
{

	/// <summary>
	/// Subclass of GuideCategoryPage whose overrides supply the QXSV3 values: category list, watch
	/// modes, sizes, images, label texts and coordinates. The class is sealed, so these values
	/// cannot be overridden again further down.
	/// </summary>
	internal sealed class GuideCategoryPageQXSV3 : GuideCategoryPage
	{
		/// <summary>
		/// The four categories in display order. mWatchModes lists the matching modes in the same
		/// order, so any reorder or addition here needs the same change there. Categories() returns
		/// this one static instance, so a change to it affects every instance of this page.
		/// </summary>
		private static readonly List<GuideCategoryPage.CateId> mCategories = new List<GuideCategoryPage.CateId>(){
			GuideCategoryPage.CateId.WorldTime,
			GuideCategoryPage.CateId.StopWatch,
			GuideCategoryPage.CateId.Timer,
			GuideCategoryPage.CateId.Alarm
		};

		/// <summary>
		/// One watch mode per category, in the same order as mCategories. Each entry's name ends
		/// with the category it sits beside.
		/// </summary>
		private static readonly WatchView.WatchMode[] mWatchModes = new WatchView.WatchMode[]{
			WatchView.WatchMode.GuideCate_WorldTime,
			WatchView.WatchMode.GuideCate_StopWatch,
			WatchView.WatchMode.GuideCate_Timer,
			WatchView.WatchMode.GuideCate_Alarm
		};

		/// <summary>
		/// Maps each LabelId to the view created for it. InitializeView creates it empty, SetLabels
		/// fills it and LayoutLabels reads it and then sets it to null. It therefore exists only
		/// during that setup sequence.
		/// </summary>
		private Dictionary<LabelId, View> mDetailLabels;

		/// <summary>
		/// Keys for mDetailLabels, grouped by a category prefix. The casts in the layout methods
		/// decide the types. Keys ending in TapArea hold a DordarioCompoundControl, other Bln keys
		/// hold a GuideBalloonView, and Lbl keys hold a DordarioLabel.
		/// </summary>
		private enum LabelId
		{
			/// <summary>
			/// The ten WorldTime keys match, one for one and in the same order, the ten children
			/// that SetGuideLabels_WorldTime adds.
			/// </summary>
			WorldTime_BlnConnect,
			WorldTime_BlnConnectTapArea,
			WorldTime_BlnMode,
			WorldTime_BlnSwapHTWT,
			WorldTime_BlnLight,
			WorldTime_BlnTimeReception,
			WorldTime_BlnTimeReceptionTapArea,
			WorldTime_LblWorldTime,
			WorldTime_LblWeek,
			WorldTime_LblHand24hour,
			/// <summary>
			/// The eight StopWatch keys match the eight children that SetGuideLabels_StopWatch
			/// adds, in that order.
			/// </summary>
			StopWatch_BlnConnect,
			StopWatch_BlnConnectTapArea,
			StopWatch_BlnMode,
			StopWatch_LblMode,
			StopWatch_LblStartStop,
			StopWatch_LblHandSec,
			StopWatch_LblReset,
			StopWatch_LblHandHourMin,
			/// <summary>
			/// The eight Timer keys match the eight children that SetGuideLabels_Timer adds, in
			/// that order.
			/// </summary>
			Timer_BlnConnect,
			Timer_BlnConnectTapArea,
			Timer_BlnMode,
			Timer_LblMode,
			Timer_LblStartStop,
			Timer_LblHandSec,
			Timer_LblReset,
			Timer_LblHandHourMin,
			/// <summary>
			/// The seven Alarm keys match the seven children that SetGuideLabels_Alarm adds, in
			/// that order.
			/// </summary>
			Alarm_BlnConnect,
			Alarm_BlnConnectTapArea,
			Alarm_BlnMode,
			Alarm_LblMode,
			Alarm_LblSwapOn,
			Alarm_LblSwapOnOff,
			Alarm_LblTime
		};

		/// <summary>
		/// Resolved once per instance when the page is constructed. Its GetHeight2 measures a
		/// label's height for a given width, and every label in the layout methods uses that
		/// height.
		/// </summary>
		private readonly IDependencyUtils mUtil = DependencyService.Get<IDependencyUtils>();

		/// <summary>
		/// Turns a vertical watch coordinate and a height into a top Y. It subtracts half the
		/// height to reach the top edge, then the status bar height, the navigation bar height and
		/// 61.5, which is the value CategoryBarHeight returns. Example: center 316 and height 380
		/// give 316 − 190 − 61.5 = 64.5, minus the two bar heights.
		/// </summary>
		private static double CalcWatchTopYpos(double aCenterY, double aHeight)
		{
			// With aHeight 0 the half-height term drops out. The layout methods use this to get
			// the reference Y of the 316 center itself: 316 − 61.5 = 254.5, minus the two bar
			// heights.
			return (
			    aCenterY
			  - aHeight / 2.0
			  - DordarioViewConstants.STATUS_BAR_HEIGHT
			  - DordarioViewConstants.NAVIGATION_BAR_HEIGHT
			  - 61.5
			);
		}

		/// <summary>
		/// Only forwards aShowType to the base constructor. All views are built later by the
		/// InitializeView, SetLabels and LayoutLabels overrides, not here.
		/// </summary>
		public GuideCategoryPageQXSV3(ShowType aShowType)
			: base(aShowType)
		{
		}

		protected override List<CateId> Categories()
		{
			// Returns the shared static list itself, not a copy.
			return mCategories;
		}

		protected override WatchView.WatchMode[] WatchModes()
		{
			// Returns the shared static array, in the same order as Categories().
			return mWatchModes;
		}

		protected override double DetailViewHeight()
		{
			// 500 is also the height given to mWatchView's layout bounds in InitializeView.
			return 500;
		}

		protected override double CategoryBarHeight()
		{
			// 61.5 is also the constant that CalcWatchTopYpos subtracts, so changing one without
			// the other shifts every computed Y.
			return 61.5;
		}

		protected override int CategoryBarColumn()
		{
			// 2 columns here and 2 rows from CategoryBarRow give 2 × 2 = 4, the same as the number
			// of entries in mCategories.
			return 2;
		}

		protected override int CategoryBarRow()
		{
			return 2;
		}

		protected override double CategoryFontSize()
		{
			return 11;
		}

		/// <summary>
		/// Creates the per-category image settings, the watch view and an empty mDetailLabels. It
		/// must run before SetLabels, whose helpers call Add on that map.
		/// </summary>
		protected override void InitializeView()
		{
			// All four entries share the same position and size; they differ only in category name
			// text and image resource. ImagePosX 0.5 under XProportional centers the image
			// horizontally, while Y, width and height stay absolute. ImagePosY =
			// CalcWatchTopYpos(316, 380) puts the top edge so that the 380-high image is centered
			// on 316.
			mGuideContent = new Dictionary<CateId, GuideContent>(){
				{ CateId.WorldTime, new GuideContent {
					CategoryName = Resx.AppResources.guide_world_time,
					ImageSourceName = "qx_sv3_guide_line_cate_wt",
					ImagePosX = 0.5,
					ImagePosY = CalcWatchTopYpos( 316, 380 ),
					ImageWidth = 290,
					ImageHeight = 380,
					LayoutFlags = AbsoluteLayoutFlags.XProportional,
				}},
				{ CateId.StopWatch, new GuideContent {
					CategoryName = Resx.AppResources.guide_stopwatch,
					ImageSourceName = "qx_sv3_guide_line_cate_sw",
					ImagePosX = 0.5,
					ImagePosY = CalcWatchTopYpos( 316, 380 ),
					ImageWidth = 290,
					ImageHeight = 380,
					LayoutFlags = AbsoluteLayoutFlags.XProportional,
				}},
				{ CateId.Timer, new GuideContent {
					CategoryName = Resx.AppResources.guide_timer,
					ImageSourceName = "qx_sv3_guide_line_cate_tr",
					ImagePosX = 0.5,
					ImagePosY = CalcWatchTopYpos( 316, 380 ),
					ImageWidth = 290,
					ImageHeight = 380,
					LayoutFlags = AbsoluteLayoutFlags.XProportional,
				}},
				{ CateId.Alarm, new GuideContent {
					CategoryName = Resx.AppResources.guide_alarm,
					ImageSourceName = "qx_sv3_guide_line_cate_al",
					ImagePosX = 0.5,
					ImagePosY = CalcWatchTopYpos( 316, 380 ),
					ImageWidth = 290,
					ImageHeight = 380,
					LayoutFlags = AbsoluteLayoutFlags.XProportional,
				}},
			};

			// Created in the general GuideCategory mode. The per-category modes are the ones held
			// in mWatchModes.
			mWatchView = WatchView.Create(DORDARIO_Lib.WatchConstants.WatchModel.QXSV3, WatchView.WatchMode.GuideCategory);
			// Places the watch view centered horizontally (proportional X 0.5), 266 wide and 500
			// high. Its top is CalcWatchTopYpos(316, 500), so its center also falls on 316, the
			// same as the category images. Example: 316 − 250 − 61.5 = 4.5, minus the two bar
			// heights.
			AbsoluteLayout.SetLayoutBounds(mWatchView, new Rectangle(0.5, CalcWatchTopYpos(316, 500), 266, 500));
			AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.XProportional);

			// A fresh map each time. LayoutLabels nulls it at the end, so another round of
			// SetLabels needs this line to run first.
			mDetailLabels = new Dictionary<LabelId, View>();
		}

		/// <summary>
		/// Each helper adds its category's views to that category's detail layout and registers
		/// them in mDetailLabels. Dictionary.Add throws ArgumentException on a duplicate key, so a
		/// second call on the same map fails.
		/// </summary>
		protected override void SetLabels()
		{
			SetGuideLabels_WorldTime();
			SetGuideLabels_StopWatch();
			SetGuideLabels_Timer();
			SetGuideLabels_Alarm();
		}

		/// <summary>
		/// Each helper looks up views that SetLabels registered, positions them and then makes its
		/// category background visible. Running this before SetLabels would find no views to
		/// position.
		/// </summary>
		protected override void LayoutLabels()
		{
			LayoutGuideLabels_WorldTime();
			LayoutGuideLabels_StopWatch();
			LayoutGuideLabels_Timer();
			LayoutGuideLabels_Alarm();
			// Called only after all four categories have been positioned, with index 0.
			SwitchCategorySelector(0);

			// Releases the lookup map once positioning is done; the views remain children of their
			// detail layouts. Both SetLabels and LayoutLabels would need InitializeView again
			// before they could run a second time.
			mDetailLabels = null;
		}

		/// <summary>
		/// Adds ten children to the WorldTime detail layout: five balloons, a tap area after the
		/// first and the fifth, and three plain labels.
		/// </summary>
		private void SetGuideLabels_WorldTime()
		{
			// The child count is captured before anything is added, so the registration at the end
			// can address the new children by offset even if the layout already holds some. For
			// example, with 2 existing children the connect balloon lands at index 2 and the
			// 24-hour label at 11.
			int firstIndex = mDetailLayouts[CateId.WorldTime].Children.Count;
			{ // #1
				// The two balloons created with a LinkNext type (#1 and #5) are the ones followed
				// by a tap area; the LinkNone balloons get none.
				var balloon = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNext) {
					Title = Resx.AppResources.guide_hold_3_5s,
					TitleAutomationId = "ATLabel_WorldTimeView1Title",
					TitleHorizontalOptions = LayoutOptions.Start,
					Detail = Resx.AppResources.guide_connection,
					DetailAutomationId = "ATLabel_WorldTimeView1Detail",
					DetailHorizontalOptions = LayoutOptions.Start,
				};
				mDetailLayouts[CateId.WorldTime].Children.Add(balloon);
			}
			{
				// Added directly after its balloon so that it lands at offset 1.
				// View1TapArea_Clicked is the same handler used for the connect tap areas in the
				// other three categories.
				var tapArea = new DordarioCompoundControl() { AutomationId = "ATControl_Detail1", };    // Tap Area
				tapArea.Clicked += View1TapArea_Clicked;
				mDetailLayouts[CateId.WorldTime].Children.Add(tapArea);
			}
			{ // #2
				var balloon = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone) {
					Title = Resx.AppResources.guide_short_press,
					TitleAutomationId = "ATLabel_WorldTimeView2Title",
					TitleHorizontalOptions = LayoutOptions.Start,
					Detail = Resx.AppResources.guide_mode,
					DetailAutomationId = "ATLabel_WorldTimeView2Detail",
					DetailHorizontalOptions = LayoutOptions.Start,
				};
				mDetailLayouts[CateId.WorldTime].Children.Add(balloon);
			}
			{ // #3
				// This balloon and #4 use the H_ variant of the title-and-no-link window type,
				// unlike #2.
				var balloon = new GuideBalloonView(GuideBalloonView.WinType.H_TitleAndLinkNone) {
					Title = Resx.AppResources.guide_hold_3s,
					TitleAutomationId = "ATLabel_WorldTimeView3Title",
					TitleHorizontalOptions = LayoutOptions.Start,
					Detail = GarrezoAppPage.ReplaceLineCode( Resx.AppResources.guide_home_time_world_time_swapping_vertical ),
					DetailAutomationId = "ATLabel_WorldTimeView3Detail",
					DetailHorizontalOptions = LayoutOptions.Start,
				};
				mDetailLayouts[CateId.WorldTime].Children.Add(balloon);
			}
			{ // #4
				var balloon = new GuideBalloonView(GuideBalloonView.WinType.H_TitleAndLinkNone) {
					Title = Resx.AppResources.guide_short_press,
					TitleAutomationId = "ATLabel_WorldTimeView4Title",
					TitleHorizontalOptions = LayoutOptions.Start,
					Detail = Resx.AppResources.guide_illumination,
					DetailAutomationId = "ATLabel_WorldTimeView4Detail",
					DetailHorizontalOptions = LayoutOptions.Start,
				};
				mDetailLayouts[CateId.WorldTime].Children.Add(balloon);
			}
			{ // #5
				// The only WorldTime balloon with no title. Its detail text is aligned to the end,
				// while the other balloons align to the start.
				var balloon = new GuideBalloonView(GuideBalloonView.WinType.NoTitleAndLinkNext) {
					Detail = Resx.AppResources.guide_time_adjustment,
					DetailAutomationId = "ATLabel_WorldTimeView5Detail",
					DetailHorizontalOptions = LayoutOptions.End,
				};
				mDetailLayouts[CateId.WorldTime].Children.Add(balloon);
			}
			{
				var tapArea = new DordarioCompoundControl() { AutomationId = "ATControl_Detail2", };    // Tap Area
				// Uses View5TapArea_Clicked, which only this tap area uses; the handler opens the
				// time reception guide.
				tapArea.Clicked += View5TapArea_Clicked;
				mDetailLayouts[CateId.WorldTime].Children.Add(tapArea);
			}
			{ // #6
				var title = new DordarioLabel() {
					AutomationId = "ATLabel_WorldTimeLabel1",
					Text = GarrezoAppPage.ReplaceLineCode( Resx.AppResources.guide_world_time ),
					Style = GuideStyle.GuideLabelStyle(),
					HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Start,
				};
				mDetailLayouts[CateId.WorldTime].Children.Add(title);
			}
			{ // #7
				var title = new DordarioLabel() {
					AutomationId = "ATLabel_WorldTimeLabel2",
					Text = Resx.AppResources.guide_day,
					Style = GuideStyle.GuideLabelStyle(),
					HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Start,
				};
				mDetailLayouts[CateId.WorldTime].Children.Add(title);
			}
			{ // #8
				// The only WorldTime label aligned to the end; the two above align to the start.
				var title = new DordarioLabel() {
					AutomationId = "ATLabel_WorldTimeLabel3",
					Text = GarrezoAppPage.ReplaceLineCode( Resx.AppResources.guide_24_hour_hand ),
					Style = GuideStyle.GuideLabelStyle(),
					HorizontalTextAlignment = TextAlignment.End,
				};
				mDetailLayouts[CateId.WorldTime].Children.Add(title);
			}

			// These offsets must follow the exact order of the Children.Add calls above. Inserting
			// a view shifts every later offset and binds keys to the wrong views, and the casts in
			// LayoutGuideLabels_WorldTime then throw InvalidCastException wherever the type no
			// longer matches.
			mDetailLabels.Add( LabelId.WorldTime_BlnConnect,		mDetailLayouts[CateId.WorldTime].Children[firstIndex + 0] );
			mDetailLabels.Add( LabelId.WorldTime_BlnConnectTapArea,	mDetailLayouts[CateId.WorldTime].Children[firstIndex + 1] );
			mDetailLabels.Add( LabelId.WorldTime_BlnMode,			mDetailLayouts[CateId.WorldTime].Children[firstIndex + 2] );
			mDetailLabels.Add( LabelId.WorldTime_BlnSwapHTWT,		mDetailLayouts[CateId.WorldTime].Children[firstIndex + 3] );
			mDetailLabels.Add( LabelId.WorldTime_BlnLight,			mDetailLayouts[CateId.WorldTime].Children[firstIndex + 4] );
			mDetailLabels.Add( LabelId.WorldTime_BlnTimeReception,	mDetailLayouts[CateId.WorldTime].Children[firstIndex + 5] );
			mDetailLabels.Add( LabelId.WorldTime_BlnTimeReceptionTapArea, mDetailLayouts[CateId.WorldTime].Children[firstIndex + 6] );
			mDetailLabels.Add( LabelId.WorldTime_LblWorldTime,		mDetailLayouts[CateId.WorldTime].Children[firstIndex + 7] );
			mDetailLabels.Add( LabelId.WorldTime_LblWeek,			mDetailLayouts[CateId.WorldTime].Children[firstIndex + 8] );
			mDetailLabels.Add( LabelId.WorldTime_LblHand24hour,		mDetailLayouts[CateId.WorldTime].Children[firstIndex + 9] );
		}

		/// <summary>
		/// Adds eight children to the StopWatch detail layout: the connect balloon and its tap
		/// area, the mode balloon, then five labels.
		/// </summary>
		private void SetGuideLabels_StopWatch()
		{
			// Same offset scheme as the WorldTime helper: the count taken before adding is the
			// index of the first new child.
			int firstIndex = mDetailLayouts[CateId.StopWatch].Children.Count;
			{ // #1
				var balloon = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNext) {
					Title = Resx.AppResources.guide_hold_3_5s,
					TitleAutomationId = "ATLabel_StopWatchView1Title",
					TitleHorizontalOptions = LayoutOptions.Start,
					Detail = Resx.AppResources.guide_connection,
					DetailAutomationId = "ATLabel_StopWatchView1Detail",
					DetailHorizontalOptions = LayoutOptions.Start,
				};
				mDetailLayouts[CateId.StopWatch].Children.Add(balloon);
			}
			{
				// Shares View1TapArea_Clicked with the other connect tap areas, so tapping here
				// opens the same BLE connection guide.
				var tapArea = new DordarioCompoundControl() { AutomationId = "ATControl_Detail3", };    // Tap Area
				tapArea.Clicked += View1TapArea_Clicked;
				mDetailLayouts[CateId.StopWatch].Children.Add(tapArea);
			}
			{ // #2
				var balloon = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone) {
					Title = Resx.AppResources.guide_short_press,
					TitleAutomationId = "ATLabel_StopWatchView2Title",
					TitleHorizontalOptions = LayoutOptions.Start,
					Detail = Resx.AppResources.guide_mode,
					DetailAutomationId = "ATLabel_StopWatchView2Detail",
					DetailHorizontalOptions = LayoutOptions.Start,
				};
				mDetailLayouts[CateId.StopWatch].Children.Add(balloon);
			}
			{ // #3
				var title = new DordarioLabel() {
					AutomationId = "ATLabel_StopWatchLabel1",
					Text = GarrezoAppPage.ReplaceLineCode( Resx.AppResources.guide_stopwatch_mode ),
					Style = GuideStyle.GuideLabelStyle(),
					HorizontalTextAlignment = TextAlignment.Start,
				};
				mDetailLayouts[CateId.StopWatch].Children.Add(title);
			}
			{ // #4
				var title = new DordarioLabel() {
					AutomationId = "ATLabel_StopWatchLabel2",
					Text = Resx.AppResources.guide_start_stop,
					Style = GuideStyle.GuideLabelStyle(),
					HorizontalTextAlignment = Xamarin.Forms.TextAlignment.End,
				};
				mDetailLayouts[CateId.StopWatch].Children.Add(title);
			}
			{ // #5
				var title = new DordarioLabel() {
					AutomationId = "ATLabel_StopWatchLabel3",
					Text = Resx.AppResources.guide_stopwatch_seconds,
					Style = GuideStyle.GuideLabelStyle(),
					HorizontalTextAlignment = Xamarin.Forms.TextAlignment.End,
				};
				mDetailLayouts[CateId.StopWatch].Children.Add(title);
			}
			{ // #6
				var title = new DordarioLabel() {
					AutomationId = "ATLabel_StopWatchLabel4",
					Text = Resx.AppResources.guide_reset,
					Style = GuideStyle.GuideLabelStyle(),
					HorizontalTextAlignment = Xamarin.Forms.TextAlignment.End,
				};
				mDetailLayouts[CateId.StopWatch].Children.Add(title);
			}
			{ // #7
				var title = new DordarioLabel() {
					AutomationId = "ATLabel_StopWatchLabel5",
					Text = GarrezoAppPage.ReplaceLineCode( Resx.AppResources.guide_stopwatch_hours_minutes ),
					Style = GuideStyle.GuideLabelStyle(),
					HorizontalTextAlignment = TextAlignment.Start,
				};
				mDetailLayouts[CateId.StopWatch].Children.Add(title);
			}

			// Offsets 0 to 7 follow the order of the eight Add calls above.
			mDetailLabels.Add( LabelId.StopWatch_BlnConnect,		mDetailLayouts[CateId.StopWatch].Children[firstIndex + 0] );
			mDetailLabels.Add( LabelId.StopWatch_BlnConnectTapArea,	mDetailLayouts[CateId.StopWatch].Children[firstIndex + 1] );
			mDetailLabels.Add( LabelId.StopWatch_BlnMode,			mDetailLayouts[CateId.StopWatch].Children[firstIndex + 2] );
			mDetailLabels.Add( LabelId.StopWatch_LblMode,			mDetailLayouts[CateId.StopWatch].Children[firstIndex + 3] );
			mDetailLabels.Add( LabelId.StopWatch_LblStartStop,		mDetailLayouts[CateId.StopWatch].Children[firstIndex + 4] );
			mDetailLabels.Add( LabelId.StopWatch_LblHandSec,		mDetailLayouts[CateId.StopWatch].Children[firstIndex + 5] );
			mDetailLabels.Add( LabelId.StopWatch_LblReset,			mDetailLayouts[CateId.StopWatch].Children[firstIndex + 6] );
			mDetailLabels.Add( LabelId.StopWatch_LblHandHourMin,	mDetailLayouts[CateId.StopWatch].Children[firstIndex + 7] );
		}

		/// <summary>
		/// Same structure as the StopWatch helper, with Timer texts and automation ids.
		/// </summary>
		private void SetGuideLabels_Timer()
		{
			int firstIndex = mDetailLayouts[CateId.Timer].Children.Count;
			{ // #1
				var balloon = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNext) {
					Title = Resx.AppResources.guide_hold_3_5s,
					TitleAutomationId = "ATLabel_TimerView1Title",
					TitleHorizontalOptions = LayoutOptions.Start,
					Detail = Resx.AppResources.guide_connection,
					DetailAutomationId = "ATLabel_TimerView1Detail",
					DetailHorizontalOptions = LayoutOptions.Start,
				};
				mDetailLayouts[CateId.Timer].Children.Add(balloon);
			}
			{
				// Also wired to View1TapArea_Clicked.
				var tapArea = new DordarioCompoundControl() { AutomationId = "ATControl_Detail4", };    // Tap Area
				tapArea.Clicked += View1TapArea_Clicked;
				mDetailLayouts[CateId.Timer].Children.Add(tapArea);
			}
			{ // #2
				var balloon = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone) {
					Title = Resx.AppResources.guide_short_press,
					TitleAutomationId = "ATLabel_TimerView2Title",
					TitleHorizontalOptions = LayoutOptions.Start,
					Detail = Resx.AppResources.guide_mode,
					DetailAutomationId = "ATLabel_TimerView2Detail",
					DetailHorizontalOptions = LayoutOptions.Start,
				};
				mDetailLayouts[CateId.Timer].Children.Add(balloon);
			}
			{ // #3
				var title = new DordarioLabel() {
					AutomationId = "ATLabel_TimerLabel1",
					Text = Resx.AppResources.guide_timer_mode,
					Style = GuideStyle.GuideLabelStyle(),
					HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Start,
				};
				mDetailLayouts[CateId.Timer].Children.Add(title);
			}
			{ // #4
				var title = new DordarioLabel() {
					AutomationId = "ATLabel_TimerLabel2",
					Text = Resx.AppResources.guide_start_stop,
					Style = GuideStyle.GuideLabelStyle(),
					HorizontalTextAlignment = Xamarin.Forms.TextAlignment.End,
				};
				mDetailLayouts[CateId.Timer].Children.Add(title);
			}
			{ // #5
				var title = new DordarioLabel() {
					AutomationId = "ATLabel_TimerLabel3",
					Text = GarrezoAppPage.ReplaceLineCode( Resx.AppResources.guide_timer_seconds ),
					Style = GuideStyle.GuideLabelStyle(),
					HorizontalTextAlignment = Xamarin.Forms.TextAlignment.End,
				};
				mDetailLayouts[CateId.Timer].Children.Add(title);
			}
			{ // #6
				var title = new DordarioLabel() {
					AutomationId = "ATLabel_TimerLabel4",
					Text = Resx.AppResources.guide_reset,
					Style = GuideStyle.GuideLabelStyle(),
					HorizontalTextAlignment = Xamarin.Forms.TextAlignment.End,
				};
				mDetailLayouts[CateId.Timer].Children.Add(title);
			}
			{ // #7
				var title = new DordarioLabel() {
					AutomationId = "ATLabel_TimerLabel5",
					Text = GarrezoAppPage.ReplaceLineCode( Resx.AppResources.guide_timer_hours_minutes ),
					Style = GuideStyle.GuideLabelStyle(),
					HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Start,
				};
				mDetailLayouts[CateId.Timer].Children.Add(title);
			}

			// Offsets 0 to 7 follow the Add order above.
			mDetailLabels.Add( LabelId.Timer_BlnConnect,		mDetailLayouts[CateId.Timer].Children[firstIndex + 0] );
			mDetailLabels.Add( LabelId.Timer_BlnConnectTapArea,	mDetailLayouts[CateId.Timer].Children[firstIndex + 1] );
			mDetailLabels.Add( LabelId.Timer_BlnMode,			mDetailLayouts[CateId.Timer].Children[firstIndex + 2] );
			mDetailLabels.Add( LabelId.Timer_LblMode,			mDetailLayouts[CateId.Timer].Children[firstIndex + 3] );
			mDetailLabels.Add( LabelId.Timer_LblStartStop,		mDetailLayouts[CateId.Timer].Children[firstIndex + 4] );
			mDetailLabels.Add( LabelId.Timer_LblHandSec,		mDetailLayouts[CateId.Timer].Children[firstIndex + 5] );
			mDetailLabels.Add( LabelId.Timer_LblReset,			mDetailLayouts[CateId.Timer].Children[firstIndex + 6] );
			mDetailLabels.Add( LabelId.Timer_LblHandHourMin,	mDetailLayouts[CateId.Timer].Children[firstIndex + 7] );
		}

		/// <summary>
		/// Adds seven children to the Alarm detail layout. Labels #4 and #5 display the same
		/// resource text but are stored under separate keys, so they are positioned separately.
		/// </summary>
		private void SetGuideLabels_Alarm()
		{
			int firstIndex = mDetailLayouts[CateId.Alarm].Children.Count;
			{ // #1
				var balloon = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNext) {
					Title = Resx.AppResources.guide_hold_3_5s,
					TitleAutomationId = "ATLabel_AlarmView1Title",
					TitleHorizontalOptions = LayoutOptions.Start,
					Detail = Resx.AppResources.guide_connection,
					DetailAutomationId = "ATLabel_AlarmView1Detail",
					DetailHorizontalOptions = LayoutOptions.Start,
				};

				mDetailLayouts[CateId.Alarm].Children.Add(balloon);
			}
			{
				// Also wired to View1TapArea_Clicked.
				var tapArea = new DordarioCompoundControl() { AutomationId = "ATControl_Detail5", };    // Tap Area
				tapArea.Clicked += View1TapArea_Clicked;
				mDetailLayouts[CateId.Alarm].Children.Add(tapArea);
			}
			{ // #2
				var balloon = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone) {
					Title = Resx.AppResources.guide_short_press,
					TitleAutomationId = "ATLabel_AlarmView2Title",
					TitleHorizontalOptions = LayoutOptions.Start,
					Detail = Resx.AppResources.guide_mode,
					DetailAutomationId = "ATLabel_AlarmView2Detail",
					DetailHorizontalOptions = LayoutOptions.Start,
				};

				mDetailLayouts[CateId.Alarm].Children.Add(balloon);
			}
			{ // #3
				var title = new DordarioLabel() {
					AutomationId = "ATLabel_AlarmLabel1",
					Text = Resx.AppResources.guide_alarm_mode,
					Style = GuideStyle.GuideLabelStyle(),
					HorizontalTextAlignment = TextAlignment.Start,
				};
				mDetailLayouts[CateId.Alarm].Children.Add(title);
			}
			{ // #4
				var title = new DordarioLabel() {
					AutomationId = "ATLabel_AlarmLabel2",
					Text = Resx.AppResources.guide_alarm_on_off,
					Style = GuideStyle.GuideLabelStyle(),
					HorizontalTextAlignment = TextAlignment.End,
				};
				mDetailLayouts[CateId.Alarm].Children.Add(title);
			}
			{ // #5
				var title = new DordarioLabel() {
					AutomationId = "ATLabel_AlarmLabel3",
					Text = Resx.AppResources.guide_alarm_on_off,
					Style = GuideStyle.GuideLabelStyle(),
					HorizontalTextAlignment = TextAlignment.End,
				};
				mDetailLayouts[CateId.Alarm].Children.Add(title);
			}
			{ // #6
				var title = new DordarioLabel() {
					AutomationId = "ATLabel_AlarmLabel4",
					Text = Resx.AppResources.guide_alarm_time,
					Style = GuideStyle.GuideLabelStyle(),
					HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Start,
				};
				mDetailLayouts[CateId.Alarm].Children.Add(title);
			}

			// Offsets 0 to 6 follow the Add order above.
			mDetailLabels.Add( LabelId.Alarm_BlnConnect,		mDetailLayouts[CateId.Alarm].Children[firstIndex + 0] );
			mDetailLabels.Add( LabelId.Alarm_BlnConnectTapArea,	mDetailLayouts[CateId.Alarm].Children[firstIndex + 1] );
			mDetailLabels.Add( LabelId.Alarm_BlnMode,			mDetailLayouts[CateId.Alarm].Children[firstIndex + 2] );
			mDetailLabels.Add( LabelId.Alarm_LblMode,			mDetailLayouts[CateId.Alarm].Children[firstIndex + 3] );
			mDetailLabels.Add( LabelId.Alarm_LblSwapOn,			mDetailLayouts[CateId.Alarm].Children[firstIndex + 4] );
			mDetailLabels.Add( LabelId.Alarm_LblSwapOnOff,		mDetailLayouts[CateId.Alarm].Children[firstIndex + 5] );
			mDetailLabels.Add( LabelId.Alarm_LblTime,			mDetailLayouts[CateId.Alarm].Children[firstIndex + 6] );
		}
		
		/// <summary>
		/// Positions every WorldTime view. Each view gets a reference Y, two offsets and its
		/// measured size, which go to a ToScreenPositon helper named for the corner it anchors.
		/// Flags are set to None so X and Y are absolute, and balloons and labels keep AutoSize so
		/// they size themselves.
		/// </summary>
		private void LayoutGuideLabels_WorldTime()
		{
			{
				// Reference Y of the watch center at 316: 254.5 minus the status bar and
				// navigation bar heights, as traced in CalcWatchTopYpos.
				double xxpos = CalcWatchTopYpos( 316, 0 );
				Point pos;
				
				// #1
				var balloon = (GuideBalloonView) DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.WorldTime_BlnConnect);
				// Balloons report their own size. Labels further down are measured with the base
				// GetWidth and mUtil.GetHeight2 instead.
				double width = balloon.GetWidth();
				double height = balloon.GetHeight();
				
				pos = ToScreenPositonBottomLeft(
					xxpos,
					140,
					190,
					width,
					height);
				// None makes the computed X and Y absolute; with a proportional flag the X would
				// be read as a fraction of the layout width.
				AbsoluteLayout.SetLayoutFlags(balloon, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(balloon, new Rectangle(
					pos.X,
					pos.Y,
					AbsoluteLayout.AutoSize,
					AbsoluteLayout.AutoSize));
				
				var tapArea = DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.WorldTime_BlnConnectTapArea);
				AbsoluteLayout.SetLayoutFlags(tapArea, AbsoluteLayoutFlags.None);
				// The tap area uses the balloon's measured width and height instead of AutoSize,
				// and the same origin, so it covers the balloon's rectangle.
				AbsoluteLayout.SetLayoutBounds(tapArea, new Rectangle(
					pos.X,
					pos.Y,
					width,
					height));
				
				// #2
				double connectHeight = height;
				// connectHeight holds the connect balloon's height. The mode balloon's third
				// argument is 190 − connectHeight − 5; for example, a 40-high connect balloon
				// gives 145.
				balloon = (GuideBalloonView) DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.WorldTime_BlnMode);
				width = balloon.GetWidth();
				height = balloon.GetHeight();
				
				pos = ToScreenPositonBottomLeft(
					xxpos,
					140,
					190 - connectHeight - 5,
					width,
					height);
				AbsoluteLayout.SetLayoutFlags(balloon, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(balloon, new Rectangle(
					pos.X,
					pos.Y,
					AbsoluteLayout.AutoSize,
					AbsoluteLayout.AutoSize));
				
				// #3
				balloon = (GuideBalloonView) DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.WorldTime_BlnSwapHTWT);
				width = balloon.GetWidth();
				height = balloon.GetHeight();
				
				// The extra 3 goes only to the position helper; the width variable itself is
				// unchanged.
				pos = ToScreenPositonTopRight(
					xxpos,
					140,
					166,
					width+3,
					height);
				AbsoluteLayout.SetLayoutFlags(balloon, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(balloon, new Rectangle(
					pos.X,
					pos.Y,
					AbsoluteLayout.AutoSize,
					AbsoluteLayout.AutoSize));
				
				// #4
				double swapHeight = height;
				// Stacks against the swap balloon the same way: 166 − swapHeight − 5, so a 30-high
				// swap balloon gives 131.
				balloon = (GuideBalloonView) DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.WorldTime_BlnLight);
				width = balloon.GetWidth();
				height = balloon.GetHeight();
				
				pos = ToScreenPositonTopRight(
					xxpos,
					140,
					166 - swapHeight - 5,
					width,
					height);
				AbsoluteLayout.SetLayoutFlags(balloon, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(balloon, new Rectangle(
					pos.X,
					pos.Y,
					AbsoluteLayout.AutoSize,
					AbsoluteLayout.AutoSize));
				
				// #5
				balloon = (GuideBalloonView) DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.WorldTime_BlnTimeReception);
				width = balloon.GetWidth();
				height = balloon.GetHeight();
				
				// The padded width + 1 is used only to compute the position. The tap area below is
				// sized with the unpadded width, so it is 1 narrower than the width the position
				// was computed from.
				pos = ToScreenPositonBottomRight(
					xxpos,
					140,
					190,
					width+1,
					height);
				AbsoluteLayout.SetLayoutFlags(balloon, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(balloon, new Rectangle(
					pos.X,
					pos.Y,
					AbsoluteLayout.AutoSize,
					AbsoluteLayout.AutoSize));
				
				// The second tap area takes the time reception balloon's origin and measured size.
				tapArea = DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.WorldTime_BlnTimeReceptionTapArea);
				AbsoluteLayout.SetLayoutFlags(tapArea, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(tapArea, new Rectangle(
					pos.X,
					pos.Y,
					width,
					height));
				
				// #6
				var title = (DordarioLabel) DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.WorldTime_LblWorldTime);
				// The + 1 padding feeds both the height measurement and the position; the label
				// itself is still AutoSize.
				width = GetWidth(title) + 1;
				height = mUtil.GetHeight2( title, width );
				
				pos = ToScreenPositonBottomLeft(
					xxpos,
					-16,
					104,
					width,
					height);
				AbsoluteLayout.SetLayoutFlags(title, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(title, new Rectangle(
					pos.X,
					pos.Y,
					AbsoluteLayout.AutoSize,
					AbsoluteLayout.AutoSize));

				// #7
				title = (DordarioLabel) DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.WorldTime_LblWeek);
				// Same + 1 padding as the label above, here anchored top-left.
				width = GetWidth(title) + 1;
				height = mUtil.GetHeight2( title, width );
				
				pos = ToScreenPositonTopLeft(
					xxpos,
					140,
					42,
					width,
					height);
				AbsoluteLayout.SetLayoutFlags(title, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(title, new Rectangle(
					pos.X,
					pos.Y,
					AbsoluteLayout.AutoSize,
					AbsoluteLayout.AutoSize));

				// #8
				title = (DordarioLabel) DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.WorldTime_LblHand24hour);
				// No padding for this label; its measured width is used unchanged.
				width = GetWidth(title);
				height = mUtil.GetHeight2( title, width );
				
				pos = ToScreenPositonTopRight(
					xxpos,
					-52,
					166,
					width,
					height);
				AbsoluteLayout.SetLayoutFlags(title, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(title, new Rectangle(
					pos.X,
					pos.Y,
					AbsoluteLayout.AutoSize,
					AbsoluteLayout.AutoSize));
			}
			
			{
				// The category background becomes visible only after all of its views have bounds.
				var layout = DictionaryExtensions.GetValueOrDefault(mDetailBackground, CateId.WorldTime);
				layout.IsVisible = true;
			}
		}

		/// <summary>
		/// Positions the StopWatch views. The first two balloons and the tap area use the same
		/// numbers as WorldTime, then five labels follow.
		/// </summary>
		private void LayoutGuideLabels_StopWatch()
		{
			{
				double xxpos = CalcWatchTopYpos( 316, 0 );
				Point pos;
				
				// #1
				var balloon = (GuideBalloonView) DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.StopWatch_BlnConnect);
				// Same corner and offsets as the WorldTime connect balloon, so the connect
				// balloons line up across categories.
				double width = balloon.GetWidth();
				double height = balloon.GetHeight();
				
				pos = ToScreenPositonBottomLeft(
					xxpos,
					140,
					190,
					width,
					height);
				AbsoluteLayout.SetLayoutFlags(balloon, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(balloon, new Rectangle(
					pos.X,
					pos.Y,
					AbsoluteLayout.AutoSize,
					AbsoluteLayout.AutoSize));
				
				var tapArea = DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.StopWatch_BlnConnectTapArea);
				AbsoluteLayout.SetLayoutFlags(tapArea, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(tapArea, new Rectangle(
					pos.X,
					pos.Y,
					width,
					height));
				
				// #2
				double connectHeight = height;
				// Mode balloon stacked by 190 − connectHeight − 5, as in WorldTime.
				balloon = (GuideBalloonView) DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.StopWatch_BlnMode);
				width = balloon.GetWidth();
				height = balloon.GetHeight();
				
				pos = ToScreenPositonBottomLeft(
					xxpos,
					140,
					190 - connectHeight - 5,
					width,
					height);
				AbsoluteLayout.SetLayoutFlags(balloon, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(balloon, new Rectangle(
					pos.X,
					pos.Y,
					AbsoluteLayout.AutoSize,
					AbsoluteLayout.AutoSize));
				
				// #3
				var label = (DordarioLabel) DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.StopWatch_LblMode);
				// Labels here are measured with the base GetWidth and mUtil.GetHeight2 rather than
				// a balloon's own size methods.
				width = GetWidth(label);
				height = mUtil.GetHeight2( label, width );
				
				pos = ToScreenPositonTopLeft(
					xxpos,
					140,
					166,
					width,
					height);
				AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(label, new Rectangle(
					pos.X,
					pos.Y,
					AbsoluteLayout.AutoSize,
					AbsoluteLayout.AutoSize));
				
				// #4
				label = (DordarioLabel) DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.StopWatch_LblStartStop);
				width = GetWidth(label);
				height = mUtil.GetHeight2( label, width );
				
				pos = ToScreenPositonTopRight(
					xxpos,
					140,
					166,
					width,
					height);
				AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(label, new Rectangle(
					pos.X,
					pos.Y,
					AbsoluteLayout.AutoSize,
					AbsoluteLayout.AutoSize));
				
				// #5
				label = (DordarioLabel) DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.StopWatch_LblHandSec);
				width = GetWidth(label);
				height = mUtil.GetHeight2( label, width );
				
				pos = ToScreenPositonTopRight(
					xxpos,
					140,
					33,
					width,
					height);
				AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(label, new Rectangle(
					pos.X,
					pos.Y,
					AbsoluteLayout.AutoSize,
					AbsoluteLayout.AutoSize));
				
				// #6
				label = (DordarioLabel) DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.StopWatch_LblReset);
				// Reset label padded by 1, with the padded width used for both height and
				// position.
				width = GetWidth(label) + 1;
				height = mUtil.GetHeight2( label, width );
				
				pos = ToScreenPositonBottomRight(
					xxpos,
					140,
					190,
					width,
					height);
				AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(label, new Rectangle(
					pos.X,
					pos.Y,
					AbsoluteLayout.AutoSize,
					AbsoluteLayout.AutoSize));

				// #7
				label = (DordarioLabel) DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.StopWatch_LblHandHourMin);
				// Unpadded, anchored bottom-left with a second offset of −16, the same as the
				// WorldTime title label but with 119 instead of 104.
				width = GetWidth(label);
				height = mUtil.GetHeight2( label, width );
				
				pos = ToScreenPositonBottomLeft(
					xxpos,
					-16,
					119,
					width,
					height);
				AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(label, new Rectangle(
					pos.X,
					pos.Y,
					AbsoluteLayout.AutoSize,
					AbsoluteLayout.AutoSize));
			}
			
			{
				// Shows the StopWatch background after positioning.
				var layout = DictionaryExtensions.GetValueOrDefault(mDetailBackground, CateId.StopWatch);
				layout.IsVisible = true;
			}
		}

		/// <summary>
		/// Positions the Timer views with exactly the same numbers and paddings as
		/// LayoutGuideLabels_StopWatch.
		/// </summary>
		private void LayoutGuideLabels_Timer()
		{
			{
				double xxpos = CalcWatchTopYpos( 316, 0 );
				Point pos;
				
				// #1
				var balloon = (GuideBalloonView) DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.Timer_BlnConnect);
				double width = balloon.GetWidth();
				double height = balloon.GetHeight();
				
				pos = ToScreenPositonBottomLeft(
					xxpos,
					140,
					190,
					width,
					height);
				AbsoluteLayout.SetLayoutFlags(balloon, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(balloon, new Rectangle(
					pos.X,
					pos.Y,
					AbsoluteLayout.AutoSize,
					AbsoluteLayout.AutoSize));
				
				var tapArea = DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.Timer_BlnConnectTapArea);
				AbsoluteLayout.SetLayoutFlags(tapArea, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(tapArea, new Rectangle(
					pos.X,
					pos.Y,
					width,
					height));
				
				// #2
				double connectHeight = height;
				// Same stacking rule: 190 − connectHeight − 5.
				balloon = (GuideBalloonView) DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.Timer_BlnMode);
				width = balloon.GetWidth();
				height = balloon.GetHeight();
				
				pos = ToScreenPositonBottomLeft(
					xxpos,
					140,
					190 - connectHeight - 5,
					width,
					height);
				AbsoluteLayout.SetLayoutFlags(balloon, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(balloon, new Rectangle(
					pos.X,
					pos.Y,
					AbsoluteLayout.AutoSize,
					AbsoluteLayout.AutoSize));
				
				// #3
				var label = (DordarioLabel) DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.Timer_LblMode);
				width = GetWidth(label);
				height = mUtil.GetHeight2( label, width );
				
				pos = ToScreenPositonTopLeft(
					xxpos,
					140,
					166,
					width,
					height);
				AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(label, new Rectangle(
					pos.X,
					pos.Y,
					AbsoluteLayout.AutoSize,
					AbsoluteLayout.AutoSize));
				
				// #4
				label = (DordarioLabel) DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.Timer_LblStartStop);
				width = GetWidth(label);
				height = mUtil.GetHeight2( label, width );
				
				pos = ToScreenPositonTopRight(
					xxpos,
					140,
					166,
					width,
					height);
				AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(label, new Rectangle(
					pos.X,
					pos.Y,
					AbsoluteLayout.AutoSize,
					AbsoluteLayout.AutoSize));
				
				// #5
				label = (DordarioLabel) DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.Timer_LblHandSec);
				width = GetWidth(label);
				height = mUtil.GetHeight2( label, width );
				
				pos = ToScreenPositonTopRight(
					xxpos,
					140,
					33,
					width,
					height);
				AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(label, new Rectangle(
					pos.X,
					pos.Y,
					AbsoluteLayout.AutoSize,
					AbsoluteLayout.AutoSize));
				
				// #6
				label = (DordarioLabel) DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.Timer_LblReset);
				// Padded by 1, as in the StopWatch reset label.
				width = GetWidth(label) + 1;
				height = mUtil.GetHeight2( label, width );
				
				pos = ToScreenPositonBottomRight(
					xxpos,
					140,
					190,
					width,
					height);
				AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(label, new Rectangle(
					pos.X,
					pos.Y,
					AbsoluteLayout.AutoSize,
					AbsoluteLayout.AutoSize));

				// #7
				label = (DordarioLabel) DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.Timer_LblHandHourMin);
				width = GetWidth(label);
				height = mUtil.GetHeight2( label, width );
				
				pos = ToScreenPositonBottomLeft(
					xxpos,
					-16,
					119,
					width,
					height);
				AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(label, new Rectangle(
					pos.X,
					pos.Y,
					AbsoluteLayout.AutoSize,
					AbsoluteLayout.AutoSize));
			}
			
			{
				// Shows the Timer background after positioning.
				var layout = DictionaryExtensions.GetValueOrDefault(mDetailBackground, CateId.Timer);
				layout.IsVisible = true;
			}
		}

		/// <summary>
		/// Positions the Alarm views. The first three use the same anchors as StopWatch, then two
		/// end-aligned labels and one start-aligned label follow.
		/// </summary>
		private void LayoutGuideLabels_Alarm()
		{
			{
				double xxpos = CalcWatchTopYpos( 316, 0 );
				Point pos;
				
				// #1
				var balloon = (GuideBalloonView) DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.Alarm_BlnConnect);
				double width = balloon.GetWidth();
				double height = balloon.GetHeight();
				
				pos = ToScreenPositonBottomLeft(
					xxpos,
					140,
					190,
					width,
					height);
				AbsoluteLayout.SetLayoutFlags(balloon, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(balloon, new Rectangle(
					pos.X,
					pos.Y,
					AbsoluteLayout.AutoSize,
					AbsoluteLayout.AutoSize));
				
				var tapArea = DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.Alarm_BlnConnectTapArea);
				AbsoluteLayout.SetLayoutFlags(tapArea, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(tapArea, new Rectangle(
					pos.X,
					pos.Y,
					width,
					height));
				
				// #2
				double connectHeight = height;
				// Same stacking rule: 190 − connectHeight − 5.
				balloon = (GuideBalloonView) DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.Alarm_BlnMode);
				width = balloon.GetWidth();
				height = balloon.GetHeight();
				
				pos = ToScreenPositonBottomLeft(
					xxpos,
					140,
					190 - connectHeight - 5,
					width,
					height);
				AbsoluteLayout.SetLayoutFlags(balloon, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(balloon, new Rectangle(
					pos.X,
					pos.Y,
					AbsoluteLayout.AutoSize,
					AbsoluteLayout.AutoSize));
				
				// #3
				var label = (DordarioLabel) DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.Alarm_LblMode);
				width = GetWidth(label);
				height = mUtil.GetHeight2( label, width );
				
				pos = ToScreenPositonTopLeft(
					xxpos,
					140,
					166,
					width,
					height);
				AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(label, new Rectangle(
					pos.X,
					pos.Y,
					AbsoluteLayout.AutoSize,
					AbsoluteLayout.AutoSize));
				
				// #4
				label = (DordarioLabel) DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.Alarm_LblSwapOn);
				// Padded by 1 and anchored top-right at 140, 166, the same spot as the start/stop
				// label in the other categories.
				width = GetWidth(label)+1;
				height = mUtil.GetHeight2( label, width );
				
				pos = ToScreenPositonTopRight(
					xxpos,
					140,
					166,
					width,
					height);
				AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(label, new Rectangle(
					pos.X,
					pos.Y,
					AbsoluteLayout.AutoSize,
					AbsoluteLayout.AutoSize));
				
				// #5
				label = (DordarioLabel) DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.Alarm_LblSwapOnOff);
				// Padded by 1 and anchored bottom-right at 140, 190, the same spot as the reset
				// label in StopWatch and Timer.
				width = GetWidth(label) + 1;
				height = mUtil.GetHeight2( label, width );
				
				pos = ToScreenPositonBottomRight(
					xxpos,
					140,
					190,
					width,
					height);
				AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(label, new Rectangle(
					pos.X,
					pos.Y,
					AbsoluteLayout.AutoSize,
					AbsoluteLayout.AutoSize));

				// #6
				label = (DordarioLabel) DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.Alarm_LblTime);
				// Padded by 2, the largest label padding in this class, with the padded width used
				// for both height and position.
				width = GetWidth(label) + 2;
				height = mUtil.GetHeight2( label, width );
				
				pos = ToScreenPositonBottomLeft(
					xxpos,
					-16,
					119,
					width,
					height);
				AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(label, new Rectangle(
					pos.X,
					pos.Y,
					AbsoluteLayout.AutoSize,
					AbsoluteLayout.AutoSize));
			}
			
			{
				// Shows the Alarm background after positioning.
				var layout = DictionaryExtensions.GetValueOrDefault(mDetailBackground, CateId.Alarm);
				layout.IsVisible = true;
			}
		}

		/// <summary>
		/// Shared by the four connect tap areas. It casts the sender, so wiring it to a control of
		/// another type throws InvalidCastException. A new BLE connection guide page is created on
		/// every click.
		/// </summary>
		private void View1TapArea_Clicked(object aSender, EventArgs aArg)
		{
			OnTapAction((DordarioCompoundControl) aSender, new GuideBLEConnectionPageQXSV3());
		}
		
		/// <summary>
		/// Wired only to the WorldTime time reception tap area. It creates a new time reception
		/// guide page on every click.
		/// </summary>
		private void View5TapArea_Clicked(object aSender, EventArgs aArg)
		{
			OnTapAction((DordarioCompoundControl) aSender, new GuideTimeReceptionPageQXSV3());
		}
	}
}
