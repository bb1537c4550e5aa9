/*
 * Builds the four-category button guide page for the QXUS9 watch model by subclassing
 * GuideCategoryPage. It supplies the categories, the matching watch graphic modes, the category
 * bar dimensions and the overlay views for each category. InitializeView fills the base
 * mGuideContent table, creates the watch view and creates an empty mDetailLabels dictionary.
 * SetLabels then builds every balloon, label and link button, adds each one to its category's
 * mDetailLayouts container and records it under a LabelId key. LayoutLabels reads those keys back,
 * measures each view and places it at absolute coordinates around a shared watch centre line. That
 * call order is required, because the Set methods Add into the dictionary that InitializeView
 * creates and the Layout methods read what the Set methods stored.
 */
using System;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;
using BraroVex;
using DORDARIO_Lib;

// ReSharper disable once CheckNamespace
namespace ObvaLix
{
	/// <inheritdoc />
	internal sealed class GuideCategoryPageQXUS9 : GuideCategoryPage
	{
		/// <summary>
		/// カテゴリーリスト
		/// </summary>
		private static readonly List<CateId> mCategories = new List<CateId>
		{
			CateId.WorldTime,
			CateId.StopWatch,
			CateId.Timer,
			CateId.Alarm
		};

		/// <summary>
		/// ガイド時計のグラフィック状態
		/// </summary>
		private static readonly WatchView.WatchMode[] mWatchModes =
		{
			WatchView.WatchMode.GuideCate_WorldTime,
			WatchView.WatchMode.GuideCate_StopWatch,
			WatchView.WatchMode.GuideCate_Timer,
			WatchView.WatchMode.GuideCate_Alarm
		};

		/// <summary>
		/// ラベルID
		/// </summary>
		private enum LabelId
		{
			/// <summary>
			/// Keys for mDetailLabels, grouped by category in the same WorldTime, StopWatch, Timer,
			/// Alarm order as mCategories. Numbering starts at 0 and runs on across the groups, but
			/// the shown code uses the members only as dictionary keys, never as numbers. Adding a
			/// view therefore takes three steps: a new member here, an Add in the matching
			/// SetGuideLabels_ method and a lookup in the matching layout method.
			/// </summary>
			WorldTime_BlnWorldTimeMode = 0,
			WorldTime_BlnMode,
			WorldTime_BlnSwapHTWT,
			WorldTime_BlnLight,
			WorldTime_BlnTimeReception,
			WorldTime_BlnTimeReceptionTapArea,
			WorldTime_LblWorldTime,
			WorldTime_LblWeek,
			WorldTime_LblHand24hour,
			WorldTime_LblShiftingHands,
			WorldTime_Detail_Guide,
			StopWatch_BlnWorldTimeMode,
			StopWatch_BlnMode,
			StopWatch_LblMode,
			StopWatch_LblStartStop,
			StopWatch_LblHandSec,
			StopWatch_LblReset,
			StopWatch_LblHandHourMin,
			StopWatch_Detail_Guide,
			Timer_BlnWorldTimeMode,
			Timer_BlnMode,
			Timer_LblMode,
			Timer_LblStartStop,
			Timer_LblHandSec,
			Timer_LblReset,
			Timer_LblHandHourMin,
			Timer_Detail_Guide,
			Alarm_BlnWorldTimeMode,
			Alarm_BlnMode,
			Alarm_LblMode,
			Alarm_LblSwapOn,
			Alarm_LblSwapOnOff,
			Alarm_LblTime,
			Alarm_LblShiftingHands,
			Alarm_Detail_Guide
		}

		/// <summary>
		/// 説明文エリア高さ
		/// </summary>
		private double DETAIL_VIEW_HEIGHT = App.Model.Navigation.ContentsArea.Height - CardNavigationControl.TAB_HEIGHT - 61.5 - 30.0;

		/// <summary>
		///ラベル
		/// </summary>
		private Dictionary<LabelId, View>? mDetailLabels;

		/// <summary>
		/// 端末依存ユーティリティ
		/// </summary>
		private readonly IDependencyUtils mUtil = DependencyService.Get<IDependencyUtils>();

		/// <summary>
		/// Passes the show type straight to the base page; all view construction happens later in
		/// the InitializeView, SetLabels and LayoutLabels overrides. The field initialisers run
		/// before this body. They have already resolved mUtil and computed DETAIL_VIEW_HEIGHT as
		/// the contents area height minus the tab height, the 61.5 category bar height and a
		/// further 30.0.
		/// </summary>
		public GuideCategoryPageQXUS9(ShowType aShowType) : base(aShowType)
		{
		}

		/// <summary>
		/// 時計画像の上端Y座標を算出
		/// </summary>
		/// <param name="aCenterY">中心Y座標</param>
		/// <param name="aHeight">高さ</param>
		private static double CalcWatchTopYpos(double aCenterY, double aHeight = 0.0)
		{
			// Subtracts half the height from the centre Y, then subtracts the status bar height,
			// the navigation bar height and the same 61.5 returned by CategoryBarHeight. For the
			// guide images, 316 - 382/2 = 125 before the bar deductions; for the 425-high watch
			// view, 316 - 212.5 = 103.5. The layout methods call it with the default height 0,
			// which leaves 316 minus the bar offsets, the centre line itself rather than a top
			// edge.
			return aCenterY - aHeight / 2.0 - DordarioViewConstants.STATUS_BAR_HEIGHT - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - 61.5;
		}

		/// <inheritdoc />
		protected override List<CateId> Categories() => mCategories;

		/// <inheritdoc />
		protected override WatchView.WatchMode[] WatchModes() => mWatchModes;

		/// <inheritdoc />
		protected override double DetailViewHeight() => DETAIL_VIEW_HEIGHT;

		/// <inheritdoc />
		protected override double CategoryBarHeight() => 61.5;

		/// <inheritdoc />
		protected override int CategoryBarColumn() => 2;

		/// <inheritdoc />
		protected override int CategoryBarRow() => 2;

		/// <inheritdoc />
		protected override double CategoryFontSize() => 11.0;

		/// <inheritdoc />
		protected override void InitializeView()
		{
			// All four entries share one geometry: a 290 by 382 image whose X of 0.5 is
			// proportional under XProportional and whose Y is the absolute value from
			// CalcWatchTopYpos(316, 382). Only the category name resource and the image source
			// name differ. The keys are the same four CateId values listed in mCategories.
			mGuideContent = new Dictionary<CateId, GuideContent>
			{
				[CateId.WorldTime] = new GuideContent()
				{
					CategoryName   = Resx.AppResources.guide_world_time,
					ImageSourceName= "qx_us9_guide_wt",
					ImagePosX      = 0.5,
					ImagePosY      = CalcWatchTopYpos(316.0, 382.0),
					ImageWidth     = 290.0,
					ImageHeight    = 382.0,
					LayoutFlags    = AbsoluteLayoutFlags.XProportional
				},
				[CateId.StopWatch] = new GuideContent()
				{
					CategoryName   = Resx.AppResources.guide_stopwatch,
					ImageSourceName= "qx_us9_guide_sw",
					ImagePosX      = 0.5,
					ImagePosY      = CalcWatchTopYpos(316.0, 382.0),
					ImageWidth     = 290.0,
					ImageHeight    = 382.0,
					LayoutFlags    = AbsoluteLayoutFlags.XProportional
				},
				[CateId.Timer] = new GuideContent()
				{
					CategoryName   = Resx.AppResources.guide_timer,
					ImageSourceName= "qx_us9_guide_timer",
					ImagePosX      = 0.5,
					ImagePosY      = CalcWatchTopYpos(316.0, 382.0),
					ImageWidth     = 290.0,
					ImageHeight    = 382.0,
					LayoutFlags    = AbsoluteLayoutFlags.XProportional
				},
				[CateId.Alarm] = new GuideContent()
				{
					CategoryName   = Resx.AppResources.guide_alarm,
					ImageSourceName= "qx_us9_guide_alarm",
					ImagePosX      = 0.5,
					ImagePosY      = CalcWatchTopYpos(316.0, 382.0),
					ImageWidth     = 290.0,
					ImageHeight    = 382.0,
					LayoutFlags    = AbsoluteLayoutFlags.XProportional
				}
			};

			// Creates the watch graphic in the GuideCategory mode; the per-category modes in
			// mWatchModes reach the base class separately through WatchModes(), with each index
			// matching the same index in mCategories.
			mWatchView = WatchView.Create(WatchConstants.WatchModel.QXUS9, WatchView.WatchMode.GuideCategory);

			// The watch view is centred on the same 316 line as the guide images, but it is 270 by
			// 425 rather than 290 by 382. Its Y therefore starts from 316 - 212.5 = 103.5, and it
			// reaches 21.5 further above and below the image. X 0.5 is proportional under the flag
			// set on the next line, while Y, width and height stay absolute.
			AbsoluteLayout.SetLayoutBounds(mWatchView, new Rectangle(0.5, CalcWatchTopYpos(316.0, 425.0), 270.0, 425.0));
			AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.XProportional);

			// Fresh, empty lookup from LabelId to overlay views. SetLabels must run after this
			// line, because its Add calls need the dictionary. Dictionary.Add throws on a repeated
			// key, so the four Set methods can fill one instance of it only once.
			mDetailLabels = new Dictionary<LabelId, View>();
		}

		/// <inheritdoc />
		protected override void SetLabels()
		{
			// Each call builds one category's views into that category's own mDetailLayouts
			// container and registers them under that category's own keys. The four calls share no
			// views, so their order only changes the order in which keys are added.
			SetGuideLabels_WorldTime();
			SetGuideLabels_StopWatch();
			SetGuideLabels_Timer();
			SetGuideLabels_Alarm();
		}

		/// <inheritdoc />
		protected override void LayoutLabels()
		{
			//全部の説明文エリアを移動する
			LayoutGuideLabels_WorldTime();
			// Each layout method ends by setting its category's background in mDetailBackground
			// visible. After these four calls, all four backgrounds therefore have IsVisible true
			// before the selector is switched.
			LayoutGuideLabels_StopWatch();
			LayoutGuideLabels_Timer();
			LayoutGuideLabels_Alarm();

			//世界時刻にする
			SwitchCategorySelector(0);

			// Drops the lookup once every view has been placed. The views stay referenced as
			// children of their mDetailLayouts containers, but any later call to a Set or Layout
			// method would find mDetailLabels null.
			mDetailLabels = null;
		}

		/// <summary>
		///World Time のガイドラベル作成
		/// </summary>
		private void SetGuideLabels_WorldTime()
		{
			// First balloon of the category: a hold-one-second title with the world time mode
			// text. The other three Set methods build the same balloon content again as new
			// instances for their own containers.
			GuideBalloonView wvDetail1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title                    = Resx.AppResources.guide_hold_1s,
				TitleAutomationId        = "ATLabel_WorldTimeView1Title",
				TitleHorizontalOptions   = LayoutOptions.Start,
				Detail                   = Resx.AppResources.guide_world_time_mode,
				DetailAutomationId       = "ATLabel_WorldTimeView1Detail",
				DetailHorizontalOptions  = LayoutOptions.Start,
			};
			// The add order fixes each view's position in its container's child list; later views
			// such as the tap area below come after the ones added earlier.
			mDetailLayouts[CateId.WorldTime].Children.Add(wvDetail1);

			GuideBalloonView wvDetail2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title                    = Resx.AppResources.guide_short_press,
				TitleAutomationId        = "ATLabel_WorldTimeView2Title",
				TitleHorizontalOptions   = LayoutOptions.Start,
				Detail                   = Resx.AppResources.guide_mode,
				DetailAutomationId       = "ATLabel_WorldTimeView2Detail",
				DetailHorizontalOptions  = LayoutOptions.Start
			};
			mDetailLayouts[CateId.WorldTime].Children.Add(wvDetail2);

			// Right-aligned balloon whose detail text passes through ReplaceLineCode. It is stored
			// under WorldTime_BlnSwapHTWT, and LayoutGuideLabels_WorldTime reads it back into a
			// local named wvDetail4, so the local numbering differs between the two methods.
			GuideBalloonView wvDetail3 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title                    = Resx.AppResources.guide_hold_3s,
				TitleAutomationId        = "ATLabel_WorldTimeView3Title",
				TitleHorizontalOptions   = LayoutOptions.End,
				Detail                   = GarrezoAppPage.ReplaceLineCode(Resx.AppResources.guide_home_time_world_time_swapping_vertical),
				DetailAutomationId       = "ATLabel_WorldTimeView3Detail",
				DetailHorizontalOptions  = LayoutOptions.End,
				DetailHorizontalAlignment= TextAlignment.End
			};
			mDetailLayouts[CateId.WorldTime].Children.Add(wvDetail3);

			// Uses the H_TitleAndLinkNone window type, unlike the other titled balloons here. It
			// is stored under WorldTime_BlnLight and laid out through the local named wvDetail3.
			GuideBalloonView wvDetail4 = new GuideBalloonView(GuideBalloonView.WinType.H_TitleAndLinkNone)
			{
				Title                    = Resx.AppResources.guide_short_press,
				TitleAutomationId        = "ATLabel_WorldTimeView4Title",
				TitleHorizontalOptions   = LayoutOptions.Start,
				Detail                   = Resx.AppResources.guide_illumination,
				DetailAutomationId       = "ATLabel_WorldTimeView4Detail",
				DetailHorizontalOptions  = LayoutOptions.Start
			};
			mDetailLayouts[CateId.WorldTime].Children.Add(wvDetail4);

			// Title-less balloon whose detail joins two resource strings with a newline before
			// ReplaceLineCode runs over the combined text.
			GuideBalloonView wvDetail5 = new GuideBalloonView(GuideBalloonView.WinType.NoTitleAndLinkAtBottom)
			{
				Detail                   = GarrezoAppPage.ReplaceLineCode(Resx.AppResources.guide_connection + "\n" + Resx.AppResources.guide_phone_finder),
				DetailAutomationId       = "ATLabel_WorldTimeView5Detail",
				DetailHorizontalOptions  = LayoutOptions.End,
				DetailHorizontalAlignment= TextAlignment.End
			};
			mDetailLayouts[CateId.WorldTime].Children.Add(wvDetail5);

			// Separate control that lies over the reception balloon to take clicks. It gets no
			// size here; LayoutGuideLabels_WorldTime gives it the balloon's measured width and
			// height at the balloon's computed position.
			DordarioCompoundControl wvDetail5TapArea = new DordarioCompoundControl {AutomationId = "ATControl_Detail2"};
			// The handler casts the sender back to DordarioCompoundControl and passes it, with a
			// newly created GuideTimeReceptionPageQXUS9, to OnTapAction, so each tap builds a new
			// page instance.
			wvDetail5TapArea.Clicked += View5TapArea_Clicked;
			// Added after wvDetail5, so it follows the balloon in the child list; an
			// AbsoluteLayout draws later children over earlier ones.
			mDetailLayouts[CateId.WorldTime].Children.Add(wvDetail5TapArea);

 			// The plain labels share GuideLabelStyle and differ only in text, automation ID and
 			// alignment. Their sizes are not set here; they are measured during layout.
 			DordarioLabel lblWorldTime= new DordarioLabel
			{
				AutomationId         = "ATLabel_WorldTimeLabel1",
				Style                = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.Start,
				Text                 = GarrezoAppPage.ReplaceLineCode(Resx.AppResources.guide_world_time)
			};
			mDetailLayouts[CateId.WorldTime].Children.Add(lblWorldTime);

			DordarioLabel lblWeek = new DordarioLabel
			{
				AutomationId         = "ATLabel_WorldTimeLabel2",
				Style                = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.Start,
				Text                 = Resx.AppResources.guide_day
			};
			mDetailLayouts[CateId.WorldTime].Children.Add(lblWeek);

			DordarioLabel lblHand24hr = new DordarioLabel
			{
				AutomationId         = "ATLabel_WorldTimeLabel3",
				Style                = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.End,
				Text                 = GarrezoAppPage.ReplaceLineCode(Resx.AppResources.guide_24_hour_hand)
			};
			mDetailLayouts[CateId.WorldTime].Children.Add(lblHand24hr);

			DordarioLabel lblShiftHand = new DordarioLabel
			{
				AutomationId         = "ATLabel_WorldTimeLabel4",
				Style                = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.End,
				Text                 = GarrezoAppPage.ReplaceLineCode(Resx.AppResources.guide_shifting_the_hands)
			};
			mDetailLayouts[CateId.WorldTime].Children.Add(lblShiftHand);

			// Link button for this category, with Model and Module set on it. The click handler
			// later reads the clicked button's own Url, not anything stored on the page.
			OpenWebSiteButton detailGuideBtn = new OpenWebSiteButton
			{
				AutomationId        = "ATButton_TideGraphDetail1",
				CaptionAutomationId = "ATLabel_TideGraphDetail1",
				Model               = WatchConstants.WatchModel.QXUS9,
				Module              = "5636"
			};
			// All four Set methods attach this same handler, which asks for confirmation before
			// opening the clicked button's Url.
			detailGuideBtn.Clicked += ViewDetailGuideButton_Clicked;
			mDetailLayouts[CateId.WorldTime].Children.Add(detailGuideBtn);

			// Registration is the only way the layout method finds these views. A view created
			// above but not registered would be added to the container yet never given bounds; the
			// tap area goes in under its own key.
			mDetailLabels.Add(LabelId.WorldTime_BlnWorldTimeMode     , wvDetail1);
			mDetailLabels.Add(LabelId.WorldTime_BlnMode              , wvDetail2);
			mDetailLabels.Add(LabelId.WorldTime_BlnSwapHTWT          , wvDetail3);
			mDetailLabels.Add(LabelId.WorldTime_BlnLight             , wvDetail4);
			mDetailLabels.Add(LabelId.WorldTime_BlnTimeReception     , wvDetail5);
			mDetailLabels.Add(LabelId.WorldTime_BlnTimeReceptionTapArea, wvDetail5TapArea);
			mDetailLabels.Add(LabelId.WorldTime_LblWorldTime         , lblWorldTime);
			mDetailLabels.Add(LabelId.WorldTime_LblWeek              , lblWeek);
			mDetailLabels.Add(LabelId.WorldTime_LblHand24hour        , lblHand24hr);
			mDetailLabels.Add(LabelId.WorldTime_LblShiftingHands     , lblShiftHand);
			mDetailLabels.Add(LabelId.WorldTime_Detail_Guide         , detailGuideBtn);
		}

		/// <summary>
		///Stop Watch のガイドラベル作成
		/// </summary>
		private void SetGuideLabels_StopWatch()
		{
			// Same hold-one-second and mode balloons as the World Time category, built as new
			// instances for the StopWatch container.
			GuideBalloonView wvDetail1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title                    = Resx.AppResources.guide_hold_1s,
				TitleAutomationId        = "ATLabel_WorldTimeView1Title",
				TitleHorizontalOptions   = LayoutOptions.Start,
				Detail                   = Resx.AppResources.guide_world_time_mode,
				DetailAutomationId       = "ATLabel_WorldTimeView1Detail",
				DetailHorizontalOptions  = LayoutOptions.Start
			};
			mDetailLayouts[CateId.StopWatch].Children.Add(wvDetail1);

			GuideBalloonView wvDetail2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title                    = Resx.AppResources.guide_short_press,
				TitleAutomationId        = "ATLabel_StopWatchView2Title",
				TitleHorizontalOptions   = LayoutOptions.Start,
				Detail                   = Resx.AppResources.guide_mode,
				DetailAutomationId       = "ATLabel_StopWatchView2Detail",
				DetailHorizontalOptions  = LayoutOptions.Start
			};
			mDetailLayouts[CateId.StopWatch].Children.Add(wvDetail2);

			// Labels for the stopwatch category. The mode and hour-minute texts pass through
			// ReplaceLineCode, while the start/stop, seconds and reset texts are used as they are.
			DordarioLabel lblMode = new DordarioLabel
			{
				AutomationId         = "ATLabel_StopWatchLabel1",
				Style                = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.Start,
				Text                 = GarrezoAppPage.ReplaceLineCode(Resx.AppResources.guide_stopwatch_mode_2)
			};
			mDetailLayouts[CateId.StopWatch].Children.Add(lblMode);

			DordarioLabel lblStartStop = new DordarioLabel
			{
				AutomationId         = "ATLabel_StopWatchLabel2",
				Style                = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.End,
				Text                 = Resx.AppResources.guide_start_stop
			};
			mDetailLayouts[CateId.StopWatch].Children.Add(lblStartStop);

			DordarioLabel lblHandSec = new DordarioLabel
			{
				AutomationId         = "ATLabel_StopWatchLabel3",
				Style                = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.End,
				Text                 = Resx.AppResources.guide_stopwatch_seconds
			};
			mDetailLayouts[CateId.StopWatch].Children.Add(lblHandSec);

			DordarioLabel lblReset = new DordarioLabel
			{
				AutomationId         = "ATLabel_StopWatchLabel4",
				Style                = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.End,
				Text                 = Resx.AppResources.guide_reset
			};
			mDetailLayouts[CateId.StopWatch].Children.Add(lblReset);

			DordarioLabel lblHandHHMM = new DordarioLabel
			{
				AutomationId         = "ATLabel_StopWatchLabel5",
				Style                = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.Start,
				Text                 = GarrezoAppPage.ReplaceLineCode(Resx.AppResources.guide_stopwatch_hours_minutes)
			};
			mDetailLayouts[CateId.StopWatch].Children.Add(lblHandHHMM);

			OpenWebSiteButton detailGuideBtn = new OpenWebSiteButton
			{
				AutomationId        = "ATButton_TideGraphDetail1",
				CaptionAutomationId = "ATLabel_TideGraphDetail1",
				Model               = WatchConstants.WatchModel.QXUS9,
				Module              = "5636"
			};
			detailGuideBtn.Clicked += ViewDetailGuideButton_Clicked;
			mDetailLayouts[CateId.StopWatch].Children.Add(detailGuideBtn);

			// Eight entries, one for each StopWatch_ member of LabelId; the Timer and Alarm
			// methods register the same number of entries under their own keys.
			mDetailLabels.Add(LabelId.StopWatch_BlnWorldTimeMode     , wvDetail1);
			mDetailLabels.Add(LabelId.StopWatch_BlnMode              , wvDetail2);
			mDetailLabels.Add(LabelId.StopWatch_LblMode              , lblMode);
			mDetailLabels.Add(LabelId.StopWatch_LblStartStop         , lblStartStop);
			mDetailLabels.Add(LabelId.StopWatch_LblHandSec           , lblHandSec);
			mDetailLabels.Add(LabelId.StopWatch_LblReset             , lblReset);
			mDetailLabels.Add(LabelId.StopWatch_LblHandHourMin       , lblHandHHMM);
			mDetailLabels.Add(LabelId.StopWatch_Detail_Guide         , detailGuideBtn);
		}

		/// <summary>
		///Timer のガイドラベル作成
		/// </summary>
		private void SetGuideLabels_Timer()
		{
			// Builds the Timer views with the same kinds, order and alignments as the StopWatch
			// method. Only the resource texts, some automation IDs and which texts pass through
			// ReplaceLineCode differ.
			GuideBalloonView wvDetail1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title                    = Resx.AppResources.guide_hold_1s,
				TitleAutomationId        = "ATLabel_WorldTimeView1Title",
				TitleHorizontalOptions   = LayoutOptions.Start,
				Detail                   = Resx.AppResources.guide_world_time_mode,
				DetailAutomationId       = "ATLabel_WorldTimeView1Detail",
				DetailHorizontalOptions  = LayoutOptions.Start
			};
			mDetailLayouts[CateId.Timer].Children.Add(wvDetail1);

			GuideBalloonView wvDetail2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title                    = Resx.AppResources.guide_short_press,
				TitleAutomationId        = "ATLabel_TimerView2Title",
				TitleHorizontalOptions   = LayoutOptions.Start,
				Detail                   = Resx.AppResources.guide_mode,
				DetailAutomationId       = "ATLabel_TimerView2Detail",
				DetailHorizontalOptions  = LayoutOptions.Start
			};
			mDetailLayouts[CateId.Timer].Children.Add(wvDetail2);

			DordarioLabel lblMode = new DordarioLabel
			{
				AutomationId         = "ATLabel_TimerLabel1",
				Style                = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.Start,
				Text                 = Resx.AppResources.guide_timer_mode
			};
			mDetailLayouts[CateId.Timer].Children.Add(lblMode);

			DordarioLabel lblStartStop = new DordarioLabel
			{
				AutomationId         = "ATLabel_TimerLabel2",
				Style                = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.End,
				Text                 = Resx.AppResources.guide_start_stop
			};
			mDetailLayouts[CateId.Timer].Children.Add(lblStartStop);

			DordarioLabel lblHandSec = new DordarioLabel
			{
				AutomationId         = "ATLabel_TimerLabel3",
				Style                = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.End,
				Text                 = GarrezoAppPage.ReplaceLineCode(Resx.AppResources.guide_timer_seconds_2)
			};
			mDetailLayouts[CateId.Timer].Children.Add(lblHandSec);

			DordarioLabel lblReset = new DordarioLabel
			{
				AutomationId         = "ATLabel_TimerLabel4",
				Style                = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.End,
				Text                 = Resx.AppResources.guide_reset
			};
			mDetailLayouts[CateId.Timer].Children.Add(lblReset);

			DordarioLabel lblHandHHMM = new DordarioLabel
			{
				AutomationId         = "ATLabel_TimerLabel5",
				Style                = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.Start,
				Text                 = GarrezoAppPage.ReplaceLineCode(Resx.AppResources.guide_timer_hours_minutes)
			};
			mDetailLayouts[CateId.Timer].Children.Add(lblHandHHMM);

			OpenWebSiteButton detailGuideBtn = new OpenWebSiteButton
			{
				AutomationId        = "ATButton_TideGraphDetail1",
				CaptionAutomationId = "ATLabel_TideGraphDetail1",
				Model               = WatchConstants.WatchModel.QXUS9,
				Module              = "5636"
			};
			detailGuideBtn.Clicked += ViewDetailGuideButton_Clicked;
			mDetailLayouts[CateId.Timer].Children.Add(detailGuideBtn);

			mDetailLabels.Add(LabelId.Timer_BlnWorldTimeMode     , wvDetail1);
			mDetailLabels.Add(LabelId.Timer_BlnMode              , wvDetail2);
			mDetailLabels.Add(LabelId.Timer_LblMode              , lblMode);
			mDetailLabels.Add(LabelId.Timer_LblStartStop         , lblStartStop);
			mDetailLabels.Add(LabelId.Timer_LblHandSec           , lblHandSec);
			mDetailLabels.Add(LabelId.Timer_LblReset             , lblReset);
			mDetailLabels.Add(LabelId.Timer_LblHandHourMin       , lblHandHHMM);
			mDetailLabels.Add(LabelId.Timer_Detail_Guide         , detailGuideBtn);
		}

		/// <summary>
		///Alarm のガイドラベル作成
		/// </summary>
		private void SetGuideLabels_Alarm()
		{
			// Alarm views: the same two leading balloons as the other categories, then five labels
			// and the link button.
			GuideBalloonView wvDetail1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title                    = Resx.AppResources.guide_hold_1s,
				TitleAutomationId        = "ATLabel_WorldTimeView1Title",
				TitleHorizontalOptions   = LayoutOptions.Start,
				Detail                   = Resx.AppResources.guide_world_time_mode,
				DetailAutomationId       = "ATLabel_WorldTimeView1Detail",
				DetailHorizontalOptions  = LayoutOptions.Start
			};
			mDetailLayouts[CateId.Alarm].Children.Add(wvDetail1);

			GuideBalloonView wvDetail2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title                    = Resx.AppResources.guide_short_press,
				TitleAutomationId        = "ATLabel_AlarmView2Title",
				TitleHorizontalOptions   = LayoutOptions.Start,
				Detail                   = Resx.AppResources.guide_mode,
				DetailAutomationId       = "ATLabel_AlarmView2Detail",
				DetailHorizontalOptions  = LayoutOptions.Start
			};
			mDetailLayouts[CateId.Alarm].Children.Add(wvDetail2);

			DordarioLabel lblMode = new DordarioLabel
			{
				AutomationId         = "ATLabel_AlarmLabel1",
				Style                = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.Start,
				Text                 = Resx.AppResources.guide_alarm_mode
			};
			mDetailLayouts[CateId.Alarm].Children.Add(lblMode);

			// lblSwapOn and lblSwapOnOff receive the same resource text. They are told apart only
			// by key, automation ID and the position each one gets in LayoutGuideLabels_Alarm.
			DordarioLabel lblSwapOn= new DordarioLabel
			{
				AutomationId         = "ATLabel_AlarmLabel2",
				Style                = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.End,
				Text                 = Resx.AppResources.guide_alarm_on_off
			};
			mDetailLayouts[CateId.Alarm].Children.Add(lblSwapOn);

			DordarioLabel lblSwapOnOff= new DordarioLabel
			{
				AutomationId         = "ATLabel_AlarmLabel3",
				Style                = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.End,
				Text                 = Resx.AppResources.guide_alarm_on_off
			};
			mDetailLayouts[CateId.Alarm].Children.Add(lblSwapOnOff);

			DordarioLabel lblTime= new DordarioLabel
			{
				AutomationId         = "ATLabel_AlarmLabel4",
				Style                = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.Start,
				Text                 = Resx.AppResources.guide_alarm_time
			};
			mDetailLayouts[CateId.Alarm].Children.Add(lblTime);

			// Uses the same shifting-hands text and ReplaceLineCode call as lblShiftHand in the
			// World Time category.
			DordarioLabel lblShiftHand= new DordarioLabel
			{
				AutomationId         = "ATLabel_WorldTimeLabel5",
				Style                = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.End,
				Text                 = GarrezoAppPage.ReplaceLineCode(Resx.AppResources.guide_shifting_the_hands)
			};
			mDetailLayouts[CateId.Alarm].Children.Add(lblShiftHand);

			OpenWebSiteButton detailGuideBtn = new OpenWebSiteButton
			{
				AutomationId        = "ATButton_TideGraphDetail1",
				CaptionAutomationId = "ATLabel_TideGraphDetail1",
				Model               = WatchConstants.WatchModel.QXUS9,
				Module              = "5636"
			};
			detailGuideBtn.Clicked += ViewDetailGuideButton_Clicked;
			mDetailLayouts[CateId.Alarm].Children.Add(detailGuideBtn);

			mDetailLabels.Add(LabelId.Alarm_BlnWorldTimeMode     , wvDetail1);
			mDetailLabels.Add(LabelId.Alarm_BlnMode              , wvDetail2);
			mDetailLabels.Add(LabelId.Alarm_LblMode              , lblMode);
			mDetailLabels.Add(LabelId.Alarm_LblSwapOn          , lblSwapOn);
			mDetailLabels.Add(LabelId.Alarm_LblSwapOnOff     , lblSwapOnOff);
			mDetailLabels.Add(LabelId.Alarm_LblTime             , lblTime);
			mDetailLabels.Add(LabelId.Alarm_LblShiftingHands       , lblShiftHand);
			mDetailLabels.Add(LabelId.Alarm_Detail_Guide         , detailGuideBtn);
		}

		/// <summary>
		///World Time のガイドラベルレイアウト
		/// </summary>
		private void LayoutGuideLabels_WorldTime()
		{
			// Every position in this method starts from this one Y, the 316 centre line minus the
			// bar offsets. Each view passes a fixed offset pair and its measured size to a
			// ToScreenPositon helper. The returned point becomes an absolute origin, while width
			// and height stay AutoSize.
			var watchTop = CalcWatchTopYpos(316.0);

			//詳説（長押し１Ｓ、World Time 選択モード）
			var wvDetail1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnWorldTimeMode);
			// Balloons report their own size through GetWidth and GetHeight. The plain labels
			// further down are measured instead through the base GetWidth(label) and the platform
			// utility's GetHeight2.
			var tmpWidth  = wvDetail1.GetWidth();
			var tmpHeight = wvDetail1.GetHeight();
			// First balloon, anchored by the 140, 190 pair through the bottom-left helper.
			var p         = ToScreenPositonBottomLeft(watchTop, 140, 190, tmpWidth, tmpHeight);
			AbsoluteLayout.SetLayoutFlags(wvDetail1, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(wvDetail1, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//詳説（短押し、モード切替）
			var wvDetail2 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnMode);
			tmpWidth      = wvDetail2.GetWidth();
			tmpHeight     = wvDetail2.GetHeight();
			// The second balloon's offset is the first balloon's 190 reduced by that balloon's
			// height and a 5-unit gap. For example, a 40-high first balloon gives 190 - 40 - 5 =
			// 145, so the two offsets differ by exactly the first height plus 5.
			p             = ToScreenPositonBottomLeft(watchTop, 140, 190 - wvDetail1.GetHeight() - 5, tmpWidth, tmpHeight);
			AbsoluteLayout.SetLayoutFlags(wvDetail2, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(wvDetail2, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//詳説（LIGHT 短押し、バックライト点灯）
			var wvDetail3 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnLight);
			// This local holds the WorldTime_BlnLight balloon, which SetGuideLabels_WorldTime
			// created as wvDetail4. It anchors at 140, 166 through the top-right helper.
			tmpWidth      = wvDetail3.GetWidth();
			tmpHeight     = wvDetail3.GetHeight();
			p             = ToScreenPositonTopRight(watchTop, 140, 166, tmpWidth, tmpHeight);
			AbsoluteLayout.SetLayoutFlags(wvDetail3, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(wvDetail3, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//詳説（長押し３Ｓ、ホームタイム／ワールドタイム入れ替え）
			var wvDetail4 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnSwapHTWT);
			tmpWidth      = wvDetail4.GetWidth();
			tmpHeight     = wvDetail4.GetHeight();
			// Offsets the swap balloon from the light balloon's 166 by that balloon's height plus
			// 5, as for the left pair above. Its width is padded by 3 only in the position call;
			// the bounds keep AutoSize.
			p             = ToScreenPositonTopRight(watchTop, 140, 166 - wvDetail3.GetHeight() - 5, tmpWidth + 3, tmpHeight);
			AbsoluteLayout.SetLayoutFlags(wvDetail4, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(wvDetail4, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//詳説（接続、携帯電話探索）
			var wvDetail5 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnTimeReception);
			tmpWidth      = wvDetail5.GetWidth();
			tmpHeight     = wvDetail5.GetHeight();
			// Uses the same 140, 190 pair as the first balloon but goes through the bottom-right
			// helper, with the width padded by 1 for the position only.
			p             = ToScreenPositonBottomRight(watchTop, 140, 190, tmpWidth + 1, tmpHeight);
			AbsoluteLayout.SetLayoutFlags(wvDetail5, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(wvDetail5, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//タップエリア(クリックできるエリア)
			var wvDetail5TapArea = mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnTimeReceptionTapArea);

			// The tap area takes the reception balloon's point p and its unpadded measured width
			// and height as explicit bounds, so it covers the balloon's measured box. It must stay
			// directly after the balloon's placement, because p, tmpWidth and tmpHeight still hold
			// the balloon's values only until the next label reassigns them.
			AbsoluteLayout.SetLayoutFlags(wvDetail5TapArea, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(wvDetail5TapArea, new Rectangle(p.X, p.Y, tmpWidth, tmpHeight));

			//World Time のラベル
			var lblWorldTime    = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.WorldTime_LblWorldTime);
			// Label width comes from the base GetWidth, padded here by 1. GetHeight2 then measures
			// the height at that padded width, so the pad can change both the measured height and
			// the computed point. The label's own bounds stay AutoSize.
			tmpWidth            = GetWidth(lblWorldTime) + 1;
			// mUtil was resolved through DependencyService at construction. The null-forgiving
			// operator only silences the nullable warning and adds no runtime check.
			tmpHeight           = mUtil!.GetHeight2(lblWorldTime, tmpWidth);
			p                   = ToScreenPositonBottomLeft(watchTop, 37, 124, tmpWidth, tmpHeight);
			AbsoluteLayout.SetLayoutFlags(lblWorldTime, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(lblWorldTime, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//Week のラベル
			var lblWeek = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.WorldTime_LblWeek);
			tmpWidth    = GetWidth(lblWeek) + 1;
			tmpHeight   = mUtil!.GetHeight2(lblWeek, tmpWidth);
			p           = ToScreenPositonTopRight(watchTop, 120, 5, tmpWidth, tmpHeight);
			AbsoluteLayout.SetLayoutFlags(lblWeek, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(lblWeek, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//指針は24h表記のラベル
			var lblHand24hr = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.WorldTime_LblHand24hour);
			tmpWidth        = GetWidth(lblHand24hr);
			tmpHeight       = mUtil!.GetHeight2(lblHand24hr, tmpWidth);
			p               = ToScreenPositonTopLeft(watchTop, 54, 137, tmpWidth, tmpHeight);
			AbsoluteLayout.SetLayoutFlags(lblHand24hr, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(lblHand24hr, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//針退避のラベル
			var lblShiftHand = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.WorldTime_LblShiftingHands);
			tmpWidth         = GetWidth(lblShiftHand);
			tmpHeight        = mUtil!.GetHeight2(lblShiftHand, tmpWidth);
			p                = ToScreenPositonTopLeft(watchTop, 140, 166, tmpWidth, tmpHeight);
			AbsoluteLayout.SetLayoutFlags(lblShiftHand, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(lblShiftHand, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//ガイド詳細リンクボタンテキスト
			OpenWebSiteButton detailGuideBtn = (OpenWebSiteButton)mDetailLabels.GetValueOrDefault(LabelId.WorldTime_Detail_Guide);
			// Puts the link button's bottom edge 12 units above the bottom of the detail area,
			// using its HeightRequest. For example, a detail height of 500 with a HeightRequest of
			// 40 gives Y = 500 - 12 - 40 = 448. Only p.Y is reused; the X left in p by the
			// previous label plays no part.
			p.Y                              = DetailViewHeight() - 12 - detailGuideBtn.HeightRequest;
			// Switches this button to XProportional, so the 0.5 X below centres it horizontally,
			// unlike the absolutely placed balloons and labels.
			AbsoluteLayout.SetLayoutFlags(detailGuideBtn, AbsoluteLayoutFlags.XProportional);
			AbsoluteLayout.SetLayoutBounds(detailGuideBtn, new Rectangle(0.5, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// 説明文エリアを見える
			View detailBack = mDetailBackground.GetValueOrDefault(CateId.WorldTime);
			// Making the category's background visible is the last step, after every view in the
			// category has its bounds.
			detailBack.IsVisible = true;
		}

		/// <summary>
		///Stop Watch のガイドラベルレイアウト
		/// </summary>
		private void LayoutGuideLabels_StopWatch()
		{
			// Same watch centre line as the World Time layout; the two leading balloons below use
			// exactly the World Time coordinates and stacking rule.
			var watchTop = CalcWatchTopYpos(316.0);

			//詳説（長押し１Ｓ、World Time 選択モード）
			var wvDetail1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_BlnWorldTimeMode);
			var tmpWidth  = wvDetail1.GetWidth();
			var tmpHeight = wvDetail1.GetHeight();
			var p         = ToScreenPositonBottomLeft(watchTop, 140, 190, tmpWidth, tmpHeight);
			AbsoluteLayout.SetLayoutFlags(wvDetail1, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(wvDetail1, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//詳説（短押し、モード切替）
			var wvDetail2 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_BlnMode);
			tmpWidth      = wvDetail2.GetWidth();
			tmpHeight     = wvDetail2.GetHeight();
			p             = ToScreenPositonBottomLeft(watchTop, 140, 190 - wvDetail1.GetHeight() - 5, tmpWidth, tmpHeight);
			AbsoluteLayout.SetLayoutFlags(wvDetail2, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(wvDetail2, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//モードのラベル
			var lblMode = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_LblMode);
			tmpWidth    = GetWidth(lblMode);
			tmpHeight   = mUtil!.GetHeight2(lblMode, tmpWidth);
			// The mode label anchors at 140, 166 through the top-right helper; below, start/stop
			// uses 140, 190 bottom-right and reset uses 140, 166 top-left. These reuse anchor
			// pairs the World Time balloons and labels use.
			p           = ToScreenPositonTopRight(watchTop, 140, 166, tmpWidth, tmpHeight);
			AbsoluteLayout.SetLayoutFlags(lblMode, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(lblMode, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//スタート／ストップのラベル
			var lblStartStop = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_LblStartStop);
			tmpWidth         = GetWidth(lblStartStop);
			tmpHeight        = mUtil!.GetHeight2(lblStartStop, tmpWidth);
			p                = ToScreenPositonBottomRight(watchTop, 140, 190, tmpWidth, tmpHeight);
			AbsoluteLayout.SetLayoutFlags(lblStartStop, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(lblStartStop, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//秒針のラベル
			var lblSec = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_LblHandSec);
			tmpWidth   = GetWidth(lblSec);
			tmpHeight  = mUtil!.GetHeight2(lblSec, tmpWidth);
			// The seconds label has its own 23, 138 pair with the top-right helper, and the
			// hour-minute label further down uses 37, 134 with the bottom-left helper.
			p          = ToScreenPositonTopRight(watchTop, 23, 138, tmpWidth, tmpHeight);
			AbsoluteLayout.SetLayoutFlags(lblSec, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(lblSec, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//リセットのラベル
			var lblReset = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_LblReset);
			// In this method only the reset label gets a 1-unit width pad before its height is
			// measured and its point computed.
			tmpWidth     = GetWidth(lblReset) + 1;
			tmpHeight    = mUtil!.GetHeight2(lblReset, tmpWidth);
			p            = ToScreenPositonTopLeft(watchTop, 140, 166, tmpWidth, tmpHeight);
			AbsoluteLayout.SetLayoutFlags(lblReset, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(lblReset, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//時・分のラベル
			var lblHMS = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_LblHandHourMin);
			tmpWidth   = GetWidth(lblHMS);
			tmpHeight  = mUtil!.GetHeight2(lblHMS, tmpWidth);
			p          = ToScreenPositonBottomLeft(watchTop, 37, 134, tmpWidth, tmpHeight);
			AbsoluteLayout.SetLayoutFlags(lblHMS, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(lblHMS, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//ガイド詳細リンクボタンテキスト
			OpenWebSiteButton detailGuideBtn = (OpenWebSiteButton)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_Detail_Guide);
			// Same bottom placement rule as in the World Time layout: the detail height minus 12
			// minus the button's HeightRequest.
			p.Y                              = DetailViewHeight() - 12 - detailGuideBtn.HeightRequest;
			AbsoluteLayout.SetLayoutFlags(detailGuideBtn, AbsoluteLayoutFlags.XProportional);
			AbsoluteLayout.SetLayoutBounds(detailGuideBtn, new Rectangle(0.5, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//説明文エリアを見える
			View detailBack = mDetailBackground.GetValueOrDefault(CateId.StopWatch);
			detailBack.IsVisible = true;
		}

		/// <summary>
		///Timer のガイドラベルレイアウト
		/// </summary>
		private void LayoutGuideLabels_Timer()
		{
			// The Timer layout repeats the StopWatch coordinates, pads and helper choices line for
			// line; only the LabelId keys and the background category differ. A coordinate change
			// made in one of the two methods does not carry over to the other.
			var watchTop = CalcWatchTopYpos(316.0);

			//詳説（長押し１Ｓ、World Time 選択モード）
			var wvDetail1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.Timer_BlnWorldTimeMode);
			var tmpWidth  = wvDetail1.GetWidth();
			var tmpHeight = wvDetail1.GetHeight();
			var p         = ToScreenPositonBottomLeft(watchTop, 140, 190, tmpWidth, tmpHeight);
			AbsoluteLayout.SetLayoutFlags(wvDetail1, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(wvDetail1, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//詳説（短押し、モード切替）
			var wvDetail2 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.Timer_BlnMode);
			tmpWidth      = wvDetail2.GetWidth();
			tmpHeight     = wvDetail2.GetHeight();
			p             = ToScreenPositonBottomLeft(watchTop, 140, 190 - wvDetail1.GetHeight() - 5, tmpWidth, tmpHeight);
			AbsoluteLayout.SetLayoutFlags(wvDetail2, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(wvDetail2, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//モードのラベル
			var lblMode = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Timer_LblMode);
			tmpWidth    = GetWidth(lblMode);
			tmpHeight   = mUtil!.GetHeight2(lblMode, tmpWidth);
			p           = ToScreenPositonTopRight(watchTop, 140, 166, tmpWidth, tmpHeight);
			AbsoluteLayout.SetLayoutFlags(lblMode, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(lblMode, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//スタート／ストップのラベル
			var lblStartStop = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Timer_LblStartStop);
			tmpWidth         = GetWidth(lblStartStop);
			tmpHeight        = mUtil!.GetHeight2(lblStartStop, tmpWidth);
			p                = ToScreenPositonBottomRight(watchTop, 140, 190, tmpWidth, tmpHeight);
			AbsoluteLayout.SetLayoutFlags(lblStartStop, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(lblStartStop, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//秒針のラベル
			var lblSec = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Timer_LblHandSec);
			tmpWidth   = GetWidth(lblSec);
			tmpHeight  = mUtil!.GetHeight2(lblSec, tmpWidth);
			p          = ToScreenPositonTopRight(watchTop, 23, 138, tmpWidth, tmpHeight);
			AbsoluteLayout.SetLayoutFlags(lblSec, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(lblSec, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//リセットのラベル
			var lblReset = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Timer_LblReset);
			tmpWidth     = GetWidth(lblReset) + 1;
			tmpHeight    = mUtil!.GetHeight2(lblReset, tmpWidth);
			p            = ToScreenPositonTopLeft(watchTop, 140, 166, tmpWidth, tmpHeight);
			AbsoluteLayout.SetLayoutFlags(lblReset, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(lblReset, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//6時に分・時間のラベル
			var lblHMS = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Timer_LblHandHourMin);
			tmpWidth   = GetWidth(lblHMS);
			tmpHeight  = mUtil!.GetHeight2(lblHMS, tmpWidth);
			p          = ToScreenPositonBottomLeft(watchTop, 37, 134, tmpWidth, tmpHeight);
			AbsoluteLayout.SetLayoutFlags(lblHMS, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(lblHMS, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//ガイド詳細リンクボタンテキスト
			OpenWebSiteButton detailGuideBtn = (OpenWebSiteButton)mDetailLabels.GetValueOrDefault(LabelId.Timer_Detail_Guide);
			p.Y                              = DetailViewHeight() - 12 - detailGuideBtn.HeightRequest;
			AbsoluteLayout.SetLayoutFlags(detailGuideBtn, AbsoluteLayoutFlags.XProportional);
			AbsoluteLayout.SetLayoutBounds(detailGuideBtn, new Rectangle(0.5, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//説明文エリアを見える
			View detailBack = mDetailBackground.GetValueOrDefault(CateId.Timer);
			detailBack.IsVisible = true;
		}

		/// <summary>
		///Alarm のガイドラベルレイアウト
		/// </summary>
		private void LayoutGuideLabels_Alarm()
		{
			// The Alarm layout keeps the shared balloon, mode, shifting-hands and link-button
			// placements, but its locals are named after other modes. lblStartStop holds
			// Alarm_LblSwapOn, lblSec holds Alarm_LblSwapOnOff and lblMinus holds Alarm_LblTime.
			var watchTop = CalcWatchTopYpos(316.0);

			//詳説（長押し１Ｓ、World Time 選択モード）
			var wvDetail1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.Alarm_BlnWorldTimeMode);
			var tmpWidth  = wvDetail1.GetWidth();
			var tmpHeight = wvDetail1.GetHeight();
			var p         = ToScreenPositonBottomLeft(watchTop, 140, 190, tmpWidth, tmpHeight);
			AbsoluteLayout.SetLayoutFlags(wvDetail1, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(wvDetail1, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//詳説（短押し、モード切替）
			var wvDetail2 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.Alarm_BlnMode);
			tmpWidth      = wvDetail2.GetWidth();
			tmpHeight     = wvDetail2.GetHeight();
			p             = ToScreenPositonBottomLeft(watchTop, 140, 190 - wvDetail1.GetHeight() - 5, tmpWidth, tmpHeight);
			AbsoluteLayout.SetLayoutFlags(wvDetail2, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(wvDetail2, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//モードのラベル
			var lblMode = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Alarm_LblMode);
			tmpWidth    = GetWidth(lblMode);
			tmpHeight   = mUtil!.GetHeight2(lblMode, tmpWidth);
			p           = ToScreenPositonTopRight(watchTop, 140, 166, tmpWidth, tmpHeight);
			AbsoluteLayout.SetLayoutFlags(lblMode, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(lblMode, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//アラームON/OFFのラベル
			var lblStartStop = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Alarm_LblSwapOn);
			// The alarm on/off label takes the 140, 190 bottom-right slot that start/stop uses in
			// the StopWatch and Timer layouts, with a 1-unit width pad.
			tmpWidth         = GetWidth(lblStartStop) + 1;
			tmpHeight        = mUtil!.GetHeight2(lblStartStop, tmpWidth);
			p                = ToScreenPositonBottomRight(watchTop, 140, 190, tmpWidth, tmpHeight);
			AbsoluteLayout.SetLayoutFlags(lblStartStop, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(lblStartStop, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//アラームON/OFF切替のラベル
			var lblSec = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Alarm_LblSwapOnOff);
			tmpWidth   = GetWidth(lblSec) + 1;
			tmpHeight  = mUtil!.GetHeight2(lblSec, tmpWidth);
			// The switching label uses a 47, 138 pair with the top-left helper, where the
			// StopWatch and Timer seconds label uses 23, 138 with the top-right helper.
			p          = ToScreenPositonTopLeft(watchTop, 47, 138, tmpWidth, tmpHeight);
			AbsoluteLayout.SetLayoutFlags(lblSec, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(lblSec, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//アラームのラベル
			var lblMinus = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Alarm_LblTime);
			// The alarm time label is padded by 2 and placed at 37, 134 bottom-left, the
			// hour-minute slot in the other two layouts.
			tmpWidth     = GetWidth(lblMinus)+2;
			tmpHeight    = mUtil!.GetHeight2(lblMinus, tmpWidth);
			p            = ToScreenPositonBottomLeft(watchTop, 37, 134, tmpWidth, tmpHeight);
			AbsoluteLayout.SetLayoutFlags(lblMinus, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(lblMinus, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//針退避のラベル
			var lblShiftHand = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Alarm_LblShiftingHands);
			tmpWidth         = GetWidth(lblShiftHand);
			tmpHeight        = mUtil!.GetHeight2(lblShiftHand, tmpWidth);
			p                = ToScreenPositonTopLeft(watchTop, 140, 166, tmpWidth, tmpHeight);
			AbsoluteLayout.SetLayoutFlags(lblShiftHand, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(lblShiftHand, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//ガイド詳細リンクボタンテキスト
			OpenWebSiteButton detailGuideBtn = (OpenWebSiteButton)mDetailLabels.GetValueOrDefault(LabelId.Alarm_Detail_Guide);
			// Same bottom placement as the other three link buttons, so all four sit at the same Y
			// whenever their HeightRequest values match.
			p.Y                              = DetailViewHeight() - 12 - detailGuideBtn.HeightRequest;
			AbsoluteLayout.SetLayoutFlags(detailGuideBtn, AbsoluteLayoutFlags.XProportional);
			AbsoluteLayout.SetLayoutBounds(detailGuideBtn, new Rectangle(0.5, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// 説明文エリアを見える
			View detailBack = mDetailBackground.GetValueOrDefault(CateId.Alarm);
			// This is the last of the four layout calls, so it completes the set of visible
			// backgrounds before LayoutLabels switches the selector to index 0, which is
			// CateId.WorldTime in mCategories.
			detailBack.IsVisible = true;
		}

		/// <summary>
		/// 「電波時刻受信」タップエリアをクリック
		/// </summary>
		/// <param name="aSender"></param>
		/// <param name="aArg">イベントパラメータ。</param>
		private void View5TapArea_Clicked(object aSender, EventArgs aArg) => OnTapAction((DordarioCompoundControl)aSender, new GuideTimeReceptionPageQXUS9());

		/// <summary>
		/// G-SHOCK公式サイトを開くボタンを押下
		/// </summary>
		/// <param name="aSender">イベントのパブリッシュ元。</param>
		/// <param name="aArg">イベントパラメータ。</param>
		private async void ViewDetailGuideButton_Clicked(object aSender, EventArgs aArg)
		{
			// All four link buttons share this handler. Because it is async void, the click event
			// returns at the first await, and the rest runs after the dialog closes.
			var confirmDialogMessage = Resx.AppResources.display_g_shock_site;

			// DisplayAlert with accept and cancel labels returns true only when the OK button is
			// chosen; the null title leaves just the message in the dialog.
			var answer = await DisplayAlert(null, confirmDialogMessage, Resx.AppResources.ok, Resx.AppResources.cancel);

			// Choosing cancel ends the handler without opening anything.
			if (!answer)
			{
				return;
			}

			// The handler casts the sender rather than reading a field, so each button opens its
			// own Url. The cast relies on the handler being attached only to OpenWebSiteButton
			// instances, as all four Set methods do.
			var btn = (OpenWebSiteButton)aSender;
			// new Uri throws if Url is null or not an absolute URI string; Device.OpenUri hands
			// the address to the platform to open outside the app.
			Device.OpenUri(new Uri(btn.Url));
		}
	}
}
