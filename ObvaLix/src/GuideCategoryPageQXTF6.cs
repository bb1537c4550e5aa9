/*
 * Builds the QXTF6 guide page: a two-line bar of five radio cards, one watch view centred at Y
 * 316, a guide image per category, and for each category a set of balloon callouts, plain labels,
 * invisible tap areas and a "learn more" button. InitializeView fills mGuideContent, creates
 * mWatchView and opens an empty mDetailLabels. SetLabels creates every callout, adds it to its
 * category's detail layout and registers it under a LabelId. LayoutLabels reads each one back,
 * places it from its measured size and a fixed coordinate pair, shows the category background and
 * selects the first card. mDetailLabels lives only from InitializeView to the end of LayoutLabels,
 * so those three run once, in that order.
 */
using BraroVex;
using DORDARIO_Lib;
using SyvoVik;
using ObvaLix.Resx;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace ObvaLix
{
	/// <summary>
	/// ガイドカテゴリページ [QXTF6].
	/// </summary>
	internal sealed class GuideCategoryPageQXTF6 : GuideCategoryPage
	{
        /// <summary>
        /// カテゴリID
        /// </summary>
        private static readonly List<CateId> mCategories = new List<CateId>()
        {
            CateId.WatchMode,
            CateId.WorldTime,
            CateId.StopWatch,
            CateId.Timer,
            CateId.Alarm
        };

        /// <summary>
        /// 時計表示
        /// </summary>
        private static readonly WatchView.WatchMode[] mWatchModes = new WatchView.WatchMode[]
        {
            WatchView.WatchMode.GuideCate_WatchMode,
            WatchView.WatchMode.GuideCate_WorldTime,
            WatchView.WatchMode.GuideCate_StopWatch,
            WatchView.WatchMode.GuideCate_Timer,
            WatchView.WatchMode.GuideCate_Alarm
        };

        /// <summary>
        /// ラベルID.
        /// </summary>
        enum LabelId
        {
            /// <summary>
            /// LabelId values serve only as keys into mDetailLabels, so their numbers matter
            /// nowhere in this class. Each SetGuideLabels method adds one key per view and the
            /// matching LayoutGuideLabels method reads the same key back, so renaming or removing a
            /// member means changing both methods.
            /// </summary>
            WatchMode_BlnMode = 0,
            WatchMode_BlnSelectView,
            WatchMode_BlnTimeAdjustment,
            WatchMode_BlnTimeAdjustmentTapArea,
            WatchMode_BlnPhoneFinder,
            WatchMode_BlnConfirmName,
            WatchMode_BlnLight,
            WatchMode_LblBatteryIndicator,
            WatchMode_BlnBatteryIndicatorTapArea,
            WatchMode_LblDate,
            /// <summary>
            /// Every mode group ends with a Detail_Guide key for the "learn more" button, and each
            /// layout method places that button the same way, 12 points above the bottom of the
            /// detail area.
            /// </summary>
            WatchMode_Detail_Guide,

            /// <summary>
            /// WorldTime has eleven keys, matching the eleven Add calls at the end of
            /// SetGuideLabels_WorldTime. The four city keys form two pairs, and the layout stacks
            /// each pair using the height of whichever member it places first.
            /// </summary>
            WorldTime_BlnMode,
            WorldTime_BlnCityName,
            WorldTime_BlnTimeAdjustment,
            WorldTime_BlnTimeAdjustmentTapArea,
            WorldTime_BlnCityPlusFF,
            WorldTime_BlnCityPlus,
            WorldTime_BlnCityMinusFF,
            WorldTime_BlnCityMinus,
            WorldTime_LblWorldTimeMode,
            WorldTime_LblWorldTime,
            WorldTime_Detail_Guide,

            /// <summary>
            /// StopWatch has eight keys: a mode balloon, split/reset, time adjustment with its tap
            /// area, start/stop, two plain labels and the button.
            /// </summary>
            StopWatch_BlnMode,
            StopWatch_BlnSplitReset,
            StopWatch_BlnTimeAdjustment,
            StopWatch_BlnTimeAdjustmentTapArea,
            StopWatch_BlnStartStop,
            StopWatch_LblMode,
            StopWatch_LblStopWatch,
            StopWatch_Detail_Guide,

            /// <summary>
            /// Timer has the same eight-key shape as StopWatch, with reset in place of split/reset.
            /// The layout uses the same coordinate pairs for the balloons.
            /// </summary>
            Timer_BlnMode,
            Timer_BlnReset,
            Timer_BlnTimeAdjustment,
            Timer_BlnTimeAdjustmentTapArea,
            Timer_BlnStartStop,
            Timer_LblTimerMode,
            Timer_LblTimer,
            Timer_Detail_Guide,

            /// <summary>
            /// Alarm has the same eight-key shape. BlnSwapOnOff holds the on/off balloon, which the
            /// layout anchors at the (98, 111) pair that reset and split/reset also use.
            /// </summary>
            Alarm_BlnMode,
            Alarm_BlnSwapOnOff,
            Alarm_BlnTimeAdjustment,
            Alarm_BlnTimeAdjustmentTapArea,
            Alarm_BlnSelect,
            Alarm_LblAlarmMode,
            Alarm_LblAlarm,
            Alarm_Detail_Guide,

            DataRecall_BlnMode,
            DataRecall_BlnSelectNumber,
            DataRecall_LblDataSearchPlus,
            DataRecall_LblDataSearchMinus,
            DataRecall_LblDataRecallNumber,
            DataRecall_Detail_Guide,
        }

		/// <summary>
		/// Dependency utilities.
		/// </summary>
		private readonly IDependencyUtils mUtil = DependencyService.Get<IDependencyUtils>();

		/// <summary>
		/// Detail view height.
		/// </summary>
		private double DETAIL_VIEW_HEIGHT = App.Model.Navigation.ContentsArea.Height - CardNavigationControl.TAB_HEIGHT - 61.5 - 30;
		/// <summary>
		/// 詳細説明エリアラベル.
		/// </summary>
		private Dictionary<LabelId, View> mDetailLabels;

		/// <summary>
		/// 時計文字盤から時計高さ中央位置 ＜QXTF6説明カテゴリ＞
		/// </summary>
		/// <param name="aCenterY"></param>
		private static double CalcWatchTopYpos(double aCenterY, double aHeight)
		{
			// Converts a watch-face centre Y into a top Y inside the content area. The status bar,
			// the navigation bar and the 61.5 category bar height are all subtracted. With aHeight
			// 0 the result is the centre itself in content coordinates. With aHeight 504 it is the
			// top of the 504-high watch view: the centre minus 252 minus the same offsets.
			return aCenterY - (aHeight / 2) - DordarioViewConstants.STATUS_BAR_HEIGHT - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - 61.5;
		}


		#region コンストラクタ(コンストラクタ)
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public GuideCategoryPageQXTF6( GuideCategoryPage.ShowType aShowType )
            : base(aShowType)
        {
        }
        #endregion


        #region 実装しているメソッド
        /// <summary>
        /// カテゴリ下部にあるカテゴリ窓部分のレイアウトを作成して返却.
        /// </summary>
        /// <returns></returns>
        protected override AbsoluteLayout CategoryBarLayout()
        {
            // The bar height is 61.5. The same number is written as a literal in
            // DETAIL_VIEW_HEIGHT and in CalcWatchTopYpos, so changing the override alone puts the
            // bar and the offsets below it out of step.
            var workHeight = CategoryBarHeight();
            // CategoryBarRow() is read three times: as workRow here, as workLineRow and inside the
            // card count. All three uses depend on it being 2, because card placement divides by
            // workRow - 1 and the horizontal rules come from workLineRow.
            var workRow = CategoryBarRow();
            // CategoryBarColumn() is 3. It sets the width fraction, the x steps and the number of
            // dividers on the bottom line.
            var workColumn = CategoryBarColumn();
            // workLineRow is the number of lines the bar is split into. The card height fraction
            // and the horizontal rules both come from it.
            var workLineRow = CategoryBarRow();
            // 2 + 3 gives 5, the size of mCategories. A sixth category would reach the hidden
            // branch in the loop.
            var workCardCount = CategoryBarRow() + CategoryBarColumn();
            // Rows and columns are read crosswise here: with 2 rows and 3 columns, workColumnWidth
            // is 1/2 (two cards on the top line) and workRowHeight is 1/3 (three cards on the
            // bottom line). workCardCount is 2 + 3 = 5, so exactly the five categories get a cell.
            var workColumnWidth = 1.0 / workRow;
            var workRowHeight = 1.0 / workColumn;
            // workLineHeight is 1/2, so every card, top or bottom, takes half of the 61.5 bar,
            // about 30.75 points.
            var workLineHeight = 1.0 / workLineRow;
            // One font size, 10.0, is applied to every category label, and it is not overridden
            // per category.
            var workFontSize = CategoryFontSize();

            // The height request and the AbsoluteLayout bounds set just below both give 61.5.
            // Change them together so the bar's measured and laid-out heights match.
            var workBarLayout = new AbsoluteLayout()
            {
                HeightRequest = workHeight,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            // Width is proportional and height is the bar height (61.5), so the bar spans
            // the page width at a fixed height.
            AbsoluteLayout.SetLayoutFlags(workBarLayout, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(workBarLayout, new Rectangle(0, 0, 1, workHeight));

            // workCardNum is the zero-based position of the current category in Categories(). It
            // alone decides the line: 0 and 1 go on top, 2 to 4 go on the bottom, and anything
            // higher is hidden.
            var workCardNum = 0;
            // Categories() returns the static mCategories, so the order is WatchMode, WorldTime,
            // StopWatch, Timer, Alarm. WatchMode and WorldTime therefore form the top line.
            foreach (var cateId in Categories())
            {
                // mGuideContent must already hold an entry for every category, so InitializeView
                // must have run before this method. The AutomationId uses the CateId's integer
                // value, not the card position, so reordering mCategories does not change the test
                // ids.
                var workCateLabel = new DordarioLabel()
                {
                    AutomationId = "ATLabel_Cate" + (int)cateId,
                    Text = mGuideContent[cateId].CategoryName,
                    NonJapaneseFontFamily = mGuideContent[cateId].NonJapaneseFontFamilyForCategory,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontSize = workFontSize
                };
                // AbsoluteLayout attached properties act only when the parent is an
                // AbsoluteLayout. These fill-the-parent bounds take effect only if the checkbox
                // container lays its children out that way.
                AbsoluteLayout.SetLayoutFlags(workCateLabel, AbsoluteLayoutFlags.SizeProportional);
                AbsoluteLayout.SetLayoutBounds(workCateLabel, new Rectangle(0, 0, 1, 1));

                // Dictionary.Add throws on a duplicate key. This means Categories() must not list
                // a CateId twice, and the layout must be built only once per page.
                mCategoryLabels.Add(cateId, workCateLabel);

				// RadioButton mode with RadioGroup = this puts all five cards in one group held by
				// the page. Only the AutomationId is keyed by cateId, with the same
				// "ATCheckbox_Cate" plus integer scheme as the label.
				var workCategory = new DordarioCheckboxContainer()
				{
					AutomationId = "ATCheckbox_Cate" + (int)cateId,
					StateMode = CheckBoxMode.RadioButton,
					RadioGroup = this
				};
				// The label becomes the card's content. The same label object is also stored in
				// mCategoryLabels, so text set through either reference changes the one visible
				// view.
				workCategory.Children.Add(workCateLabel);

                // Cards 0 and 1 go on the top line. workPosX is card % 2 / (2 - 1), so x is 0 for
                // the first card and 1 for the second. Each card is half wide and half high.
                if (workCardNum < workRow)
                {
                    // The divisor is workRow - 1, so it needs at least two cells per line. A
                    // single-cell line would divide by zero and yield NaN or infinity, not an
                    // exception.
                    var workPosX = (workCardNum % workRow) / (double)(workRow - 1);
                    // With AbsoluteLayoutFlags.All, x, y, width and height are all fractions. A
                    // proportional x of 1 aligns the card's right edge with the bar's right edge
                    // instead of starting it past the edge.
                    AbsoluteLayout.SetLayoutFlags(workCategory, AbsoluteLayoutFlags.All);
                    // Card 0 gets Rectangle(0, 0, 0.5, 0.5) and card 1 gets Rectangle(1, 0, 0.5,
                    // 0.5), so the two halves meet at the middle of the top line.
                    AbsoluteLayout.SetLayoutBounds(workCategory, new Rectangle(workPosX, 0, workColumnWidth, workLineHeight));
                }
                else if (workCardNum < workCardCount)
                {
                    // Cards 2, 3 and 4 go on the bottom line at y = 1. (n + 1) % 3 gives 0, 1 and
                    // 2, and dividing by 2 gives x = 0, 0.5 and 1, each a third wide. The +1 shift
                    // is what makes the third card start at x = 0.
                    var workPosY = ((workCardNum + 1) % workColumn) / (double)(workColumn - 1);
                    // Same proportional flags as the top line. A y of 1 with a height of 0.5
                    // aligns the card to the bar's bottom edge.
                    AbsoluteLayout.SetLayoutFlags(workCategory, AbsoluteLayoutFlags.All);
                    // Card 3, for example, gives (4 % 3) / 2 = 0.5, so Rectangle(0.5, 1, 1/3, 0.5)
                    // centres it on the bottom line between cards 2 and 4.
                    AbsoluteLayout.SetLayoutBounds(workCategory, new Rectangle(workPosY, 1, workRowHeight, workLineHeight));
                }
                else
                {
                    // Only a category beyond the five cells reaches here. It is still added and
                    // registered, so lookups by CateId keep working, but it stays hidden at the
                    // origin.
                    var workPosX = 0.0;
                    var workPosY = 0.0;
                    workCategory.IsVisible = false;
                    AbsoluteLayout.SetLayoutFlags(workCategory, AbsoluteLayoutFlags.All);
                    AbsoluteLayout.SetLayoutBounds(workCategory, new Rectangle(workPosX, workPosY, workColumnWidth, workLineHeight));
                }

                // mCategoryItems and mCategoryLabels are both filled in Categories() order, which
                // the base page can rely on for switching by index.
                mCategoryItems.Add(cateId, workCategory);
                // Cards go into the bar in the same order they are registered. The first five
                // children are the cards, and the separators added by the loops below follow them.
                workBarLayout.Children.Add(workCategory);

                // The counter is raised only after the card is placed, so it always equals the
                // zero-based index of the card being handled.
                workCardNum++;
            }

            // Vertical divider for the top line. With two cells, the loop runs once and places it
            // at x = 0.5.
            for (var i = 1; i < workRow; i++)
            {
                // Each pass creates a new separator, because one view can have only one parent and
                // cannot be added to the layout twice.
                var workSeparator = new DordarioSeparator();
                // i runs from 1 to workRow - 1, so with workRow = 2 the only value is 1/2, the
                // seam between the two top cards.
                var workPosX = i / (double)workRow;
                // Only x and height are proportional. y stays an absolute 0 and the width an
                // absolute 0.5 points, so the line is half a point wide and spans the top half of
                // the bar.
                AbsoluteLayout.SetLayoutFlags(workSeparator, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.HeightProportional);
                AbsoluteLayout.SetLayoutBounds(workSeparator, new Rectangle(workPosX, 0, 0.5, 0.5));
                workBarLayout.Children.Add(workSeparator);
            }

            // Vertical dividers for the bottom line. With three cells they sit at x = 1/3 and 2/3,
            // and y = 1 pins them to the lower half.
            for (var i = 1; i < workColumn; i++)
            {
                var workSeparator = new DordarioSeparator();
                // i / 3 gives 1/3 and 2/3. With a proportional x, the line lands at (barWidth -
                // 0.5) × i / 3, within half a point of the card borders.
                var workPosY = i / (double)workColumn;
                // PositionProportional makes both x and y fractions. y = 1 with a 0.5 proportional
                // height puts the line in the lower half, and the width stays an absolute 0.5
                // points.
                AbsoluteLayout.SetLayoutFlags(workSeparator, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.HeightProportional);
                AbsoluteLayout.SetLayoutBounds(workSeparator, new Rectangle(workPosY, 1, 0.5, 0.5));
                workBarLayout.Children.Add(workSeparator);
            }

            // Horizontal lines, inclusive of both ends. With workLineRow = 2 they sit at y = 0,
            // 0.5 and 1, giving a top edge, a middle line and a bottom edge.
            for (var i = 0; i <= workLineRow; i++)
            {
                // Unlike the divider loops, this one starts at 0 and includes workLineRow, so
                // three lines are made.
                var workSeparator = new DordarioSeparator();
                // The fraction here is a y position, i / 2: 0, 0.5 and 1.
                var workPosX = i / (double)workLineRow;
                // The width is proportional, so the line spans the bar, and the height is an
                // absolute 0.5 points. With a proportional y of 1, the last line sits flush on the
                // bottom edge.
                AbsoluteLayout.SetLayoutFlags(workSeparator, AbsoluteLayoutFlags.YProportional | AbsoluteLayoutFlags.WidthProportional);
                AbsoluteLayout.SetLayoutBounds(workSeparator, new Rectangle(0, workPosX, 1, 0.5));
                workBarLayout.Children.Add(workSeparator);
            }

            // The finished bar holds five cards and six separators: one top divider, two bottom
            // dividers and three horizontal rules.
            return workBarLayout;
        }

        /// <summary>
        /// カテゴリ.
        /// </summary>
        /// <returns></returns>
        protected override List<CateId> Categories()
        {
            // The static list is returned by reference. Any change made through the returned list
            // would affect every instance of this page.
            return mCategories;
        }

		/// <summary>
		/// 時計表示モード.
		/// </summary>
		/// <returns></returns>
		protected override WatchView.WatchMode[] WatchModes()
        {
            // The array is static and returned by reference like mCategories. Its entries follow
            // the same order as mCategories, from GuideCate_WatchMode to GuideCate_Alarm.
            return mWatchModes;
        }

        /// <summary>
        /// 詳細説明高さ.
        /// </summary>
		protected override double DetailViewHeight()
		{
			// The field is computed once, when the instance is built, from ContentsArea.Height at
			// that moment minus the tab height, 61.5 and 30. With a content height of 600 and a
			// tab height of 50, it gives 458.5. A later change to the contents area does not
			// update it.
			return DETAIL_VIEW_HEIGHT;
		}

		/// <summary>
		/// カテゴリ窓高さ.
		/// </summary>
		protected override double CategoryBarHeight() { return 61.5; }

		/// <summary>
		/// カテゴリ窓列数.
		/// </summary>
		protected override int CategoryBarColumn() { return 3; }

		/// <summary>
		/// カテゴリ窓行数.
		/// </summary>
		protected override int CategoryBarRow() { return 2; }

		/// <summary>
		/// カテゴリ文字の文字サイズ.
		/// </summary>
		protected override double CategoryFontSize() { return 10.0; }

		/// <summary>
		/// ビュー初期化処理.
		/// </summary>
		protected override void InitializeView()
		{
			// The five entries share one image geometry (290 by 356, horizontally centred). Their
			// Y is the watch centre raised by a further 72 + 94, so each guide image lines up with
			// the watch view below.
			mGuideContent = new Dictionary<CateId, GuideContent>()
			{
				{ CateId.WatchMode, new GuideContent()
					{
						CategoryName = AppResources.guide_time_mode,
						ImageSourceName = "qx_tf6_guide_tm",
						ImagePosX = 0.5,
						ImagePosY = CalcWatchTopYpos(316, 0) - 72 - 94,
						ImageWidth = 290,
						ImageHeight = 356,
						LayoutFlags = AbsoluteLayoutFlags.XProportional,
					}},
				{ CateId.WorldTime, new GuideContent
					{
						CategoryName = AppResources.guide_world_time,
						ImageSourceName = "qx_tf6_guide_wt",
						ImagePosX = 0.5,
						ImagePosY = CalcWatchTopYpos(316, 0) - 72 - 94,
						ImageWidth = 290,
						ImageHeight = 356,
						LayoutFlags = AbsoluteLayoutFlags.XProportional,
					}},
				{ CateId.StopWatch, new GuideContent
					{
						CategoryName = AppResources.guide_stopwatch,
						ImageSourceName = "qx_tf6_guide_sw",
						ImagePosX = 0.5,
						ImagePosY = CalcWatchTopYpos(316, 0) - 72 - 94,
						ImageWidth = 290,
						ImageHeight = 356,
						LayoutFlags = AbsoluteLayoutFlags.XProportional,
					}},
				{ CateId.Timer, new GuideContent
					{
						CategoryName = AppResources.guide_timer,
						ImageSourceName = "qx_tf6_guide_timer",
						ImagePosX = 0.5,
						ImagePosY = CalcWatchTopYpos(316, 0) - 72 - 94,
						ImageWidth = 290,
						ImageHeight = 356,
						LayoutFlags = AbsoluteLayoutFlags.XProportional,
					}},
				{ CateId.Alarm, new GuideContent
					{
						CategoryName = AppResources.guide_alarm,
						ImageSourceName = "qx_tf6_guide_al",
						ImagePosX = 0.5,
						ImagePosY = CalcWatchTopYpos(316, 0) - 72 - 94,
						ImageWidth = 290,
						ImageHeight = 356,
						LayoutFlags = AbsoluteLayoutFlags.XProportional,
					}},
			};

			// The watch view is created with the QXTF6 model and the general GuideCategory mode.
			// The per-category modes are listed separately in mWatchModes.
			mWatchView = WatchView.Create(WatchConstants.WatchModel.QXTF6, WatchView.WatchMode.GuideCategory);
			// The watch view is 290 wide and 504 high, centred horizontally (x = 0.5 with
			// XProportional) and vertically around Y = 316. Every callout below is placed against
			// that same centre via CalcWatchTopYpos(316, 0). If this centre changes, all of them
			// must change with it.
			AbsoluteLayout.SetLayoutBounds(mWatchView, new Rectangle(0.5, CalcWatchTopYpos(316, 504), 290, 504));
			// Only x is proportional, so 0.5 centres the 290-wide view. The y from
			// CalcWatchTopYpos(316, 504) is absolute: 252 above the centre, after the status bar,
			// navigation bar and 61.5 offsets.
			AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.XProportional);

			// SetLabels adds into this dictionary and LayoutLabels reads from it, so
			// InitializeView must run before both.
			mDetailLabels = new Dictionary<LabelId, View>();
        }

        /// <summary>
        /// ラベル名の設定.
        /// </summary>
		protected override void SetLabels()
		{
			// Each method adds under its own LabelId keys. Calling any of them twice would throw
			// on the duplicate key.
			SetGuideLabels_WatchMode();
			// Each call fills a different mDetailLayouts entry, so swapping them changes only the
			// order of keys in mDetailLabels, not what any detail layout contains.
			SetGuideLabels_WorldTime();
			SetGuideLabels_StopWatch();
			SetGuideLabels_Timer();
			// After this call mDetailLabels holds 45 entries: 11 for WatchMode, 11 for WorldTime
			// and 8 each for StopWatch, Timer and Alarm.
			SetGuideLabels_Alarm();
		}

		/// <summary>
		/// ラベルのレイアウト.
		/// </summary>
		protected override void LayoutLabels()
		{
			// Each call reads the views that SetLabels registered, so SetLabels must run first.
			// The order among the five calls does not matter, since each touches only its own
			// LabelId range and CateId.
			LayoutGuideLabels_WatchMode();
			// LayoutGuideLabels_WorldTime indexes all eleven WorldTime keys directly, so a key
			// missing from SetGuideLabels_WorldTime would throw KeyNotFoundException here.
			LayoutGuideLabels_WorldTime();
			LayoutGuideLabels_StopWatch();
			LayoutGuideLabels_Timer();
			// The Alarm layout is the last of the five. Every category background is made visible
			// before the selector switches.
			LayoutGuideLabels_Alarm();
			// Selects the first category, which is WatchMode by the order of mCategories. This
			// happens after all five layouts, so the first screen shows with its callouts already
			// placed.
			SwitchCategorySelector(0);

			// The label map is dropped once placement is done. After this, SetLabels or
			// LayoutLabels would fail on a null dictionary, so the sequence InitializeView,
			// SetLabels, LayoutLabels runs once per page.
			mDetailLabels = null;
		}

		/// <summary>
		/// [TIME MODE]のGUIDE用ﾗﾍﾞﾙの設定.
		/// </summary>
		private void SetGuideLabels_WatchMode()
		{
            // モード
			var workDetailCapMode = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_WatchModeView1Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_mode,
				DetailAutomationId = "ATLabel_WatchModeView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start
			};
			// Each callout goes into its category's detail layout. The view is also registered in
			// mDetailLabels at the end of the method, so the layout pass can find it by LabelId.
			mDetailLayouts[CateId.WatchMode].Children.Add(workDetailCapMode);

            // タイマ選択表示
			var workDetailCapSelectView = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_WatchModeView2Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = GarrezoAppPage.ReplaceLineCode( AppResources.guide_switch_display + "\n" + AppResources.guide_date_time ),
				DetailAutomationId = "ATLabel_WatchModeView2Detail",
				DetailHorizontalOptions = LayoutOptions.Start
			};
			// Children are drawn in the order they are added, so a later callout in this method
			// paints over an earlier one where they overlap.
			mDetailLayouts[CateId.WatchMode].Children.Add(workDetailCapSelectView);

            // 時刻修正・接続
			var workDetailCapTimeAdjustment = new GuideBalloonView(GuideBalloonView.WinType.NoTitleAndLinkAtBottom)
			{
				Detail = GarrezoAppPage.ReplaceLineCode( AppResources.guide_time_adjustment + "\n" + AppResources.guide_connection ),
				DetailAutomationId = "ATLabel_WatchModeView3Detail",
                DetailHorizontalOptions = LayoutOptions.End,
                DetailHorizontalAlignment = TextAlignment.End
			};
			// NoTitleAndLinkAtBottom has no title. The detail is end-aligned both as a view and as
			// text, so the balloon reads from its right edge.
			mDetailLayouts[CateId.WatchMode].Children.Add(workDetailCapTimeAdjustment);

			// 時刻修正窓タップ/接続
			var workDetailCapTimeAdjustmentTapArea = new DordarioCompoundControl()
			{
                AutomationId = "ATControl_Detail1"
			};
			// The tap area is a separate invisible control laid over the balloon. It gets its
			// bounds in the layout pass, not here.
			workDetailCapTimeAdjustmentTapArea.Clicked += View3TapArea_Clicked;
			// The tap area is added right after the balloon it covers, so it sits above that
			// balloon in drawing order. The balloon itself has no handler.
			mDetailLayouts[CateId.WatchMode].Children.Add(workDetailCapTimeAdjustmentTapArea);

            // フォンファインダ計測
			var workDetailCapPhoneFinder = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_hold_1_5s,
				TitleAutomationId = "ATLabel_WatchModeView4Title",
				TitleHorizontalOptions = LayoutOptions.End,
				Detail = AppResources.guide_phone_finder,
				DetailAutomationId = "ATLabel_WatchModeView4Detail",
                DetailHorizontalOptions = LayoutOptions.End
			};
			// The title uses the hold resource rather than short press. Title and detail are both
			// end-aligned as views.
			mDetailLayouts[CateId.WatchMode].Children.Add(workDetailCapPhoneFinder);

			// 都市名確認
			var workDetailCapConfirmName = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_WatchModeView5Title",
				TitleHorizontalOptions = LayoutOptions.End,
				Detail = AppResources.guide_home_time_name_confirmation,
				DetailAutomationId = "ATLabel_WatchModeView5Detail",
                DetailHorizontalOptions = LayoutOptions.End,
                DetailHorizontalAlignment = TextAlignment.End
			};
			// This balloon's Y in the layout pass depends on the phone-finder balloon's height, so
			// both must be registered before LayoutGuideLabels_WatchMode runs.
			mDetailLayouts[CateId.WatchMode].Children.Add(workDetailCapConfirmName);

			// 照明
			var workDetailCapLight = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_WatchModeView6Title",
				TitleHorizontalOptions = LayoutOptions.End,
				Detail = AppResources.guide_illumination,
				DetailAutomationId = "ATLabel_WatchModeView6Detail",
                DetailHorizontalOptions = LayoutOptions.End
			};
			// The light balloon has the same title and alignment pattern as the phone-finder
			// balloon and is placed through the same bottom-right helper.
			mDetailLayouts[CateId.WatchMode].Children.Add(workDetailCapLight);

            // 電池残量インジケータ
			var workDetailCapBatteryIndicator = new GuideBalloonView(GuideBalloonView.WinType.NoTitleAndLinkAtBottom)
			{
				Detail = GarrezoAppPage.ReplaceLineCode( AppResources.guide_battery_indictor ),
				DetailAutomationId = "ATLabel_WatchModeView7Detail",
                DetailHorizontalOptions = LayoutOptions.End,
                DetailHorizontalAlignment = TextAlignment.Start
			};
			// The battery balloon is end-aligned as a view but start-aligned as text, unlike the
			// time-adjustment balloon, which is end-aligned in both.
			mDetailLayouts[CateId.WatchMode].Children.Add(workDetailCapBatteryIndicator);

			// バッテリータップ確認
			var workDetailCapBatteryIndicatorTapArea = new DordarioCompoundControl()
			{
                AutomationId = "ATControl_Detail7"
			};
			// Only this tap area uses View7TapArea_Clicked. Every time-adjustment tap area uses
			// View3TapArea_Clicked.
			workDetailCapBatteryIndicatorTapArea.Clicked += View7TapArea_Clicked;
			// The battery tap area is added directly after its balloon, so it is drawn above the
			// balloon it covers.
			mDetailLayouts[CateId.WatchMode].Children.Add(workDetailCapBatteryIndicatorTapArea);

            // 日付
			var workDetailCapDate = new DordarioLabel()
			{
                AutomationId = "ATLabel_WatchModeLabel2",
				Text = AppResources.guide_date,
                Style = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.Start
			};
			// The date is a plain styled label, not a balloon. The layout pass therefore measures
			// it with GetWidth and GetHeight2 instead of the balloon's own GetWidth and GetHeight.
			mDetailLayouts[CateId.WatchMode].Children.Add(workDetailCapDate);

			// もっと知る
			var workDetailGuideButton = new OpenWebSiteButton()
			{
                AutomationId = "ATButton_TideGraphDetail1",
				CaptionAutomationId = "ATLabel_TideGraphDetail1",
				Module = "5631",
				Model = WatchConstants.WatchModel.QXTF6
			};
			// Every mode's button uses this same handler. The handler reads the address from the
			// sender, so each button carries its own Url.
			workDetailGuideButton.Clicked += ViewDetailGuideButton_Clicked;
			// The button is the last child, so it is drawn above everything else in the WatchMode
			// detail layout.
			mDetailLayouts[CateId.WatchMode].Children.Add(workDetailGuideButton);

            // メモリ
            mDetailLabels.Add(LabelId.WatchMode_BlnMode, workDetailCapMode);
			// The views are already in their layouts. Registering them here only lets
			// LayoutGuideLabels_WatchMode find them by key and cast them back to their concrete
			// types.
			mDetailLabels.Add(LabelId.WatchMode_BlnSelectView, workDetailCapSelectView);
			mDetailLabels.Add(LabelId.WatchMode_BlnTimeAdjustment, workDetailCapTimeAdjustment);
			mDetailLabels.Add(LabelId.WatchMode_BlnTimeAdjustmentTapArea, workDetailCapTimeAdjustmentTapArea);
			mDetailLabels.Add(LabelId.WatchMode_BlnPhoneFinder, workDetailCapPhoneFinder);
			mDetailLabels.Add(LabelId.WatchMode_BlnConfirmName, workDetailCapConfirmName);
			mDetailLabels.Add(LabelId.WatchMode_BlnLight, workDetailCapLight);
			mDetailLabels.Add(LabelId.WatchMode_LblBatteryIndicator, workDetailCapBatteryIndicator);
			mDetailLabels.Add(LabelId.WatchMode_BlnBatteryIndicatorTapArea, workDetailCapBatteryIndicatorTapArea);
			mDetailLabels.Add(LabelId.WatchMode_LblDate, workDetailCapDate);
			// The layout pass casts this entry to OpenWebSiteButton, so the value stored under
			// each Detail_Guide key must stay that type.
			mDetailLabels.Add(LabelId.WatchMode_Detail_Guide, workDetailGuideButton);
		}


		/// <summary>
		/// [WORLD TIME]のGUIDE用ﾗﾍﾞﾙの設定.
		/// </summary>
		private void SetGuideLabels_WorldTime()
		{
            // モード
			var workDetailCapMode = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_WorldTimeView1Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_mode,
				DetailAutomationId = "ATLabel_WorldTimeView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start
			};
			// Mode balloon for WorldTime. Its content is the same as the WatchMode one; only the
			// AutomationIds and the target layout differ.
			mDetailLayouts[CateId.WorldTime].Children.Add(workDetailCapMode);

			// 都市名
			var workDetailCapHomeName = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_WorldTimeView2Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_city_name,
				DetailAutomationId = "ATLabel_WorldTimeView2Detail",
                DetailHorizontalOptions = LayoutOptions.Start
			};
			// The variable is named workDetailCapHomeName, but it is registered under
			// WorldTime_BlnCityName. The layout method reads it back by that key.
			mDetailLayouts[CateId.WorldTime].Children.Add(workDetailCapHomeName);

            // 時刻修正・接続
			var workDetailCapTimeAdjustment = new GuideBalloonView(GuideBalloonView.WinType.NoTitleAndLinkAtBottom)
			{
				Detail = GarrezoAppPage.ReplaceLineCode( AppResources.guide_time_adjustment + "・" + AppResources.guide_connection ),
				DetailAutomationId = "ATLabel_WorldTimeView3Detail",
                DetailHorizontalOptions = LayoutOptions.End,
                DetailHorizontalAlignment = TextAlignment.End
			};
			// Here the time-adjustment and connection texts are joined with "・", while the other
			// four modes join them with "\n". Any line break must therefore come from
			// ReplaceLineCode or from wrapping.
			mDetailLayouts[CateId.WorldTime].Children.Add(workDetailCapTimeAdjustment);

			// 時刻修正窓タップ/接続
			var workDetailCapTimeAdjustmentTapArea = new DordarioCompoundControl()
			{
				AutomationId = "ATControl_Detail3"
			};
			// This shares the handler with the other modes' time-adjustment tap areas, so it opens
			// the same reception guide.
			workDetailCapTimeAdjustmentTapArea.Clicked += View3TapArea_Clicked;
			// Added after its balloon, so the tap area is drawn above it. The bounds are copied
			// from the balloon in the layout pass.
			mDetailLayouts[CateId.WorldTime].Children.Add(workDetailCapTimeAdjustmentTapArea);

			// もっと早く送る
			var workDetailCapCityPlysFF = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_hold,
				TitleAutomationId = "ATLabel_WorldTimeView4Title",
				TitleHorizontalOptions = LayoutOptions.End,
				Detail = AppResources.guide_city_plus_fast,
				DetailAutomationId = "ATLabel_WorldTimeView4Detail",
                DetailHorizontalOptions = LayoutOptions.End
			};
			// The fast-forward balloon uses the hold title. In the layout pass its height sets how
			// far the "+" balloon is offset.
			mDetailLayouts[CateId.WorldTime].Children.Add(workDetailCapCityPlysFF);

            // +
			var workDetailCapCityPlus = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_WorldTimeView5Title",
				TitleHorizontalOptions = LayoutOptions.End,
				Detail = AppResources.guide_city_plus,
				DetailAutomationId = "ATLabel_WorldTimeView5Detail",
                DetailHorizontalOptions = LayoutOptions.End
			};
			// The "+" balloon shares its coordinate pair with the fast-forward balloon and is
			// separated from it only by that height plus 5.
			mDetailLayouts[CateId.WorldTime].Children.Add(workDetailCapCityPlus);

			// もっと早く戻す
			var workDetailCapCityMinusFF = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_hold,
				TitleAutomationId = "ATLabel_WorldTimeView6Title",
				TitleHorizontalOptions = LayoutOptions.End,
				Detail = AppResources.guide_city_minus_fast,
				DetailAutomationId = "ATLabel_WorldTimeView6Detail",
                DetailHorizontalOptions = LayoutOptions.End
			};
			// The fast-back balloon is created before "-" but placed after it, because its
			// position depends on the "-" balloon's measured height.
			mDetailLayouts[CateId.WorldTime].Children.Add(workDetailCapCityMinusFF);

            // -
			var workDetailCapCityMinus = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_WorldTimeView7Title",
				TitleHorizontalOptions = LayoutOptions.End,
				Detail = AppResources.guide_city_minus,
				DetailAutomationId = "ATLabel_WorldTimeView7Detail",
                DetailHorizontalOptions = LayoutOptions.End
			};
			// The "-" balloon has the short-press title. In the layout pass it is placed through
			// the top-right helper, like its fast variant.
			mDetailLayouts[CateId.WorldTime].Children.Add(workDetailCapCityMinus);

            // ワールドタイムモード表示
			var workDetailCapWorldTimeModeLabel = new DordarioLabel()
			{
                AutomationId = "ATLabel_WorldTimeLabel1",
				Text = GarrezoAppPage.ReplaceLineCode( AppResources.guide_world_time_mode_2 ),
                Style = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.End
			};
			// This label is end-aligned as text and is widened by one point in the layout, with
			// its height measured at that width.
			mDetailLayouts[CateId.WorldTime].Children.Add(workDetailCapWorldTimeModeLabel);

            // ワールドタイム
			var workDetailCapWorldTimeLabel = new DordarioLabel()
			{
                AutomationId = "ATLabel_WorldTimeLabel2",
				Text = AppResources.guide_world_time,
                Style = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.Start
			};
			// Start-aligned text and placed through the top-left helper, in contrast to the mode
			// label above it.
			mDetailLayouts[CateId.WorldTime].Children.Add(workDetailCapWorldTimeLabel);

			// もっと知る
			var workDetailGuideButton = new OpenWebSiteButton()
			{
                AutomationId = "ATButton_TideGraphDetail1",
				CaptionAutomationId = "ATLabel_TideGraphDetail1",
				Module = "5631",
				Model = WatchConstants.WatchModel.QXTF6
			};
			// Same handler and same Module and Model as in every other mode, so all five buttons
			// lead through the same confirmation.
			workDetailGuideButton.Clicked += ViewDetailGuideButton_Clicked;
			// Same AutomationIds as the other four modes' buttons, so these five buttons differ
			// only in which detail layout holds them.
			mDetailLayouts[CateId.WorldTime].Children.Add(workDetailGuideButton);

            // メモリ
            mDetailLabels.Add(LabelId.WorldTime_BlnMode, workDetailCapMode);
			// The eleven WorldTime keys are all added here, after every view is already in
			// mDetailLayouts[CateId.WorldTime].
			mDetailLabels.Add(LabelId.WorldTime_BlnCityName, workDetailCapHomeName);
			mDetailLabels.Add(LabelId.WorldTime_BlnTimeAdjustment, workDetailCapTimeAdjustment);
			mDetailLabels.Add(LabelId.WorldTime_BlnTimeAdjustmentTapArea, workDetailCapTimeAdjustmentTapArea);
			mDetailLabels.Add(LabelId.WorldTime_BlnCityPlusFF, workDetailCapCityPlysFF);
			mDetailLabels.Add(LabelId.WorldTime_BlnCityPlus, workDetailCapCityPlus);
			mDetailLabels.Add(LabelId.WorldTime_BlnCityMinusFF, workDetailCapCityMinusFF);
			mDetailLabels.Add(LabelId.WorldTime_BlnCityMinus, workDetailCapCityMinus);
			mDetailLabels.Add(LabelId.WorldTime_LblWorldTimeMode, workDetailCapWorldTimeModeLabel);
			mDetailLabels.Add(LabelId.WorldTime_LblWorldTime, workDetailCapWorldTimeLabel);
			// This is the last Add for WorldTime. A second call to this method would throw on the
			// first duplicate key.
			mDetailLabels.Add(LabelId.WorldTime_Detail_Guide, workDetailGuideButton);
		}


		/// <summary>
		/// [STOP WATCH]のGUIDE用ﾗﾍﾞﾙの設定.
		/// </summary>
		private void SetGuideLabels_StopWatch()
		{
            // モード
			var workDetailCapMode = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_StopWatchView1Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_mode,
				DetailAutomationId = "ATLabel_StopWatchView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start
			};
			// Mode balloon for StopWatch, with the same title, detail and start alignment as the
			// other modes.
			mDetailLayouts[CateId.StopWatch].Children.Add(workDetailCapMode);

            // スプリット/リセット
			var workDetailCapSplitReset = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_StopWatchView2Title",
				TitleHorizontalOptions = LayoutOptions.End,
				Detail = AppResources.guide_split_reset,
				DetailAutomationId = "ATLabel_StopWatchView2Detail",
                DetailHorizontalOptions = LayoutOptions.End
			};
			// The split/reset balloon is end-aligned. In the layout pass it is anchored at (98,
			// 111) through the top-right helper.
			mDetailLayouts[CateId.StopWatch].Children.Add(workDetailCapSplitReset);

            // 時刻修正・接続
			var workDetailCapTimeAdjustment = new GuideBalloonView(GuideBalloonView.WinType.NoTitleAndLinkAtBottom)
			{
				Detail = GarrezoAppPage.ReplaceLineCode( AppResources.guide_time_adjustment + "\n" + AppResources.guide_connection ),
				DetailAutomationId = "ATLabel_StopWatchView3Detail",
                DetailHorizontalOptions = LayoutOptions.End,
                DetailHorizontalAlignment = TextAlignment.End
			};
			// Text is joined with "\n", as in WatchMode, Timer and Alarm.
			mDetailLayouts[CateId.StopWatch].Children.Add(workDetailCapTimeAdjustment);

			// 時刻修正窓タップ/接続
			var workDetailCapTimeAdjustmentTapArea = new DordarioCompoundControl()
			{
				AutomationId = "ATControl_Detail4"
			};
			// Shares View3TapArea_Clicked with the other time-adjustment tap areas. The
			// AutomationId number is 4 here.
			workDetailCapTimeAdjustmentTapArea.Clicked += View3TapArea_Clicked;
			// Drawn above its balloon because it is added right after it.
			mDetailLayouts[CateId.StopWatch].Children.Add(workDetailCapTimeAdjustmentTapArea);

			// スタート・ストップ
			var workDetailCapToggle = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_StopWatchView4Title",
				TitleHorizontalOptions = LayoutOptions.End,
				Detail = AppResources.guide_start_stop,
				DetailAutomationId = "ATLabel_StopWatchView4Detail",
                DetailHorizontalOptions = LayoutOptions.End
			};
			// Start/stop balloon, placed through the bottom-right helper at (137, 190), the pair
			// Timer uses as well.
			mDetailLayouts[CateId.StopWatch].Children.Add(workDetailCapToggle);

            // ストップウォッチ表示
			var workDetailCapStopWatchModeLabel = new DordarioLabel()
			{
                AutomationId = "ATLabel_StopWatchLabel1",
				Text = GarrezoAppPage.ReplaceLineCode( AppResources.guide_stopwatch_mode ),
                Style = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.End
			};
			// End-aligned mode label. In the layout pass it is measured at its natural width,
			// without the extra point some other labels get.
			mDetailLayouts[CateId.StopWatch].Children.Add(workDetailCapStopWatchModeLabel);

            // ストップウォッチ
			var workDetailCapStopWatchLabel = new DordarioLabel()
			{
                AutomationId = "ATLabel_StopWatchLabel2",
				Text = GarrezoAppPage.ReplaceLineCode( AppResources.guide_stopwatch_min_s_1_10_1_1000 ),
                Style = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.Start
			};
			// Start-aligned label placed through the top-left helper at (66, 166), the same pair
			// as the Timer and Alarm value labels.
			mDetailLayouts[CateId.StopWatch].Children.Add(workDetailCapStopWatchLabel);


			// もっと知る
			var workDetailGuideButton = new OpenWebSiteButton()
			{
                AutomationId = "ATButton_TideGraphDetail1",
				CaptionAutomationId = "ATLabel_TideGraphDetail1",
				Module = "5631",
				Model = WatchConstants.WatchModel.QXTF6
			};
			// Same shared "learn more" handler.
			workDetailGuideButton.Clicked += ViewDetailGuideButton_Clicked;
			// The button is added last, above the other StopWatch children.
			mDetailLayouts[CateId.StopWatch].Children.Add(workDetailGuideButton);

            // メモリ
            mDetailLabels.Add(LabelId.StopWatch_BlnMode, workDetailCapMode);
			// Eight StopWatch keys, matching the eight StopWatch_ LabelId members.
			mDetailLabels.Add(LabelId.StopWatch_BlnSplitReset, workDetailCapSplitReset);
			mDetailLabels.Add(LabelId.StopWatch_BlnTimeAdjustment, workDetailCapTimeAdjustment);
			mDetailLabels.Add(LabelId.StopWatch_BlnTimeAdjustmentTapArea, workDetailCapTimeAdjustmentTapArea);
			mDetailLabels.Add(LabelId.StopWatch_BlnStartStop, workDetailCapToggle);
			mDetailLabels.Add(LabelId.StopWatch_LblMode, workDetailCapStopWatchModeLabel);
			mDetailLabels.Add(LabelId.StopWatch_LblStopWatch, workDetailCapStopWatchLabel);
			// The layout pass casts this entry back to OpenWebSiteButton.
			mDetailLabels.Add(LabelId.StopWatch_Detail_Guide, workDetailGuideButton);
		}

		/// <summary>
		/// [TIMER]のGUIDE用ﾗﾍﾞﾙの設定.
		/// </summary>
		private void SetGuideLabels_Timer()
		{
            // モード
			var workDetailCapMode = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_TimerView1Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_mode,
				DetailAutomationId = "ATLabel_TimerView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start
			};
			// Mode balloon for Timer. Only the AutomationIds and the target layout differ from the
			// other modes.
			mDetailLayouts[CateId.Timer].Children.Add(workDetailCapMode);

            // リセット
			var workDetailCapReset = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_TimerView2Title",
				TitleHorizontalOptions = LayoutOptions.End,
				Detail = AppResources.guide_reset,
				DetailAutomationId = "ATLabel_TimerView2Detail",
                DetailHorizontalOptions = LayoutOptions.End
			};
			// The reset balloon is end-aligned and, in the layout pass, anchored at the same (98,
			// 111) pair as split/reset.
			mDetailLayouts[CateId.Timer].Children.Add(workDetailCapReset);

            // 時刻修正・接続
			var workDetailCapTimeAdjustment = new GuideBalloonView(GuideBalloonView.WinType.NoTitleAndLinkAtBottom)
			{
				Detail = GarrezoAppPage.ReplaceLineCode( AppResources.guide_time_adjustment + "\n" + AppResources.guide_connection ),
				DetailAutomationId = "ATLabel_TimerView3Detail",
                DetailHorizontalOptions = LayoutOptions.End,
                DetailHorizontalAlignment = TextAlignment.End
			};
			// Same "\n" join as most modes.
			mDetailLayouts[CateId.Timer].Children.Add(workDetailCapTimeAdjustment);

			// 時刻修正窓タップ/接続
			var workDetailCapTimeAdjustmentTapArea = new DordarioCompoundControl()
			{
				AutomationId = "ATControl_Detail5"
			};
			// Time-adjustment tap area number 5, handled by the shared View3TapArea_Clicked.
			workDetailCapTimeAdjustmentTapArea.Clicked += View3TapArea_Clicked;
			// Added right after its balloon, so it is drawn above it.
			mDetailLayouts[CateId.Timer].Children.Add(workDetailCapTimeAdjustmentTapArea);

			// スタート・ストップ
			var workDetailCapToggle = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_TimerView4Title",
				TitleHorizontalOptions = LayoutOptions.End,
				Detail = AppResources.guide_start_stop,
				DetailAutomationId = "ATLabel_TimerView4Detail",
                DetailHorizontalOptions = LayoutOptions.End
			};
			// Start/stop balloon, created and placed in the same way as the StopWatch one.
			mDetailLayouts[CateId.Timer].Children.Add(workDetailCapToggle);

            // タイマ表示
			var workDetailCapTimerModeLabel = new DordarioLabel()
			{
                AutomationId = "ATLabel_TimerLabel1",
				Text = AppResources.guide_timer_mode,
                Style = GuideStyle.GuideLabelStyle()
			};
			// No HorizontalTextAlignment is set, so the label keeps whatever GuideLabelStyle or
			// the Label default gives. In the layout pass it gets two extra points of width.
			mDetailLayouts[CateId.Timer].Children.Add(workDetailCapTimerModeLabel);

            // タイマ
			var workDetailCapTimerLabel = new DordarioLabel()
			{
                AutomationId = "ATLabel_TimerLabel2",
				Text = GarrezoAppPage.ReplaceLineCode( AppResources.guide_timer_h_min_s_1_10 ),
                Style = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.Start
			};
			// Start-aligned timer value label, placed through the top-left helper.
			mDetailLayouts[CateId.Timer].Children.Add(workDetailCapTimerLabel);


			// もっと知る
			var workDetailGuideButton = new OpenWebSiteButton()
			{
                AutomationId = "ATButton_TideGraphDetail1",
				CaptionAutomationId = "ATLabel_TideGraphDetail1",
				Module = "5631",
				Model = WatchConstants.WatchModel.QXTF6
			};
			// Same shared "learn more" handler.
			workDetailGuideButton.Clicked += ViewDetailGuideButton_Clicked;
			// The last child of the Timer detail layout.
			mDetailLayouts[CateId.Timer].Children.Add(workDetailGuideButton);

            // メモリ
            mDetailLabels.Add(LabelId.Timer_BlnMode, workDetailCapMode);
			// Eight Timer keys, matching the Timer_ LabelId members.
			mDetailLabels.Add(LabelId.Timer_BlnReset, workDetailCapReset);
			mDetailLabels.Add(LabelId.Timer_BlnTimeAdjustment, workDetailCapTimeAdjustment);
			mDetailLabels.Add(LabelId.Timer_BlnTimeAdjustmentTapArea, workDetailCapTimeAdjustmentTapArea);
			mDetailLabels.Add(LabelId.Timer_BlnStartStop, workDetailCapToggle);
			mDetailLabels.Add(LabelId.Timer_LblTimerMode, workDetailCapTimerModeLabel);
			mDetailLabels.Add(LabelId.Timer_LblTimer, workDetailCapTimerLabel);
			// The layout pass reads this back as OpenWebSiteButton.
			mDetailLabels.Add(LabelId.Timer_Detail_Guide, workDetailGuideButton);
		}


		/// <summary>
		/// [ALARM]のGUIDE用ﾗﾍﾞﾙの設定.
		/// </summary>
		private void SetGuideLabels_Alarm()
		{
            // モード
			var workDetailCapMode = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_AlarmView1Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_mode,
				DetailAutomationId = "ATLabel_AlarmView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start
			};
			// Mode balloon for Alarm, with the same content as the other modes.
			mDetailLayouts[CateId.Alarm].Children.Add(workDetailCapMode);

            // オンオフ
			var workDetailCapOnOff = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_AlarmView2Title",
				TitleHorizontalOptions = LayoutOptions.End,
				Detail = AppResources.guide_alarm_on_off_2,
				DetailAutomationId = "ATLabel_AlarmView2Detail",
                DetailHorizontalOptions = LayoutOptions.End
			};
			// The on/off balloon is end-aligned and registered under Alarm_BlnSwapOnOff.
			mDetailLayouts[CateId.Alarm].Children.Add(workDetailCapOnOff);

            // 時刻修正・接続
			var workDetailCapTimeAdjustment = new GuideBalloonView(GuideBalloonView.WinType.NoTitleAndLinkAtBottom)
			{
				Detail = GarrezoAppPage.ReplaceLineCode( AppResources.guide_time_adjustment + "\n" + AppResources.guide_connection ),
				DetailAutomationId = "ATLabel_AlarmView3Detail",
                DetailHorizontalOptions = LayoutOptions.End,
                DetailHorizontalAlignment = TextAlignment.End
			};
			// Same "\n" join as WatchMode, StopWatch and Timer.
			mDetailLayouts[CateId.Alarm].Children.Add(workDetailCapTimeAdjustment);

			// 時刻修正窓タップ/接続
			var workDetailCapTimeAdjustmentTapArea = new DordarioCompoundControl()
			{
				AutomationId = "ATControl_Detail6"
			};
			// Time-adjustment tap area number 6, using the shared View3TapArea_Clicked.
			workDetailCapTimeAdjustmentTapArea.Clicked += View3TapArea_Clicked;
			// Drawn above its balloon because it is added right after it.
			mDetailLayouts[CateId.Alarm].Children.Add(workDetailCapTimeAdjustmentTapArea);

			// セレクト
			var workDetailCapSelect = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_AlarmView4Title",
				TitleHorizontalOptions = LayoutOptions.End,
				Detail = AppResources.guide_alarm_selection,
				DetailAutomationId = "ATLabel_AlarmView4Detail",
                DetailHorizontalOptions = LayoutOptions.End
			};
			// The select balloon is placed through the bottom-right helper at (137, 190), where
			// the other modes put start/stop.
			mDetailLayouts[CateId.Alarm].Children.Add(workDetailCapSelect);

            // アラームモード
			var workDetailCapAlarmModeLabel = new DordarioLabel()
			{
                AutomationId = "ATLabel_AlarmLabel1",
				Text = AppResources.guide_alarm_mode,
                Style = GuideStyle.GuideLabelStyle()
			};
			// Like the Timer mode label, no text alignment is set here. In the layout pass it gets
			// one extra point of width.
			mDetailLayouts[CateId.Alarm].Children.Add(workDetailCapAlarmModeLabel);

            // アラーム
			var workDetailCapAlarmLabel = new DordarioLabel()
			{
                AutomationId = "ATLabel_AlarmLabel2",
				Text = AppResources.guide_alarm_time,
                Style = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.Start
			};
			// Start-aligned alarm time label.
			mDetailLayouts[CateId.Alarm].Children.Add(workDetailCapAlarmLabel);


			// もっと知る
			var workDetailGuideButton = new OpenWebSiteButton()
			{
                AutomationId = "ATButton_TideGraphDetail1",
				CaptionAutomationId = "ATLabel_TideGraphDetail1",
				Module = "5631",
				Model = WatchConstants.WatchModel.QXTF6
			};
			// Same shared "learn more" handler.
			workDetailGuideButton.Clicked += ViewDetailGuideButton_Clicked;
			// The button is the last Alarm child.
			mDetailLayouts[CateId.Alarm].Children.Add(workDetailGuideButton);

            // メモリ
            mDetailLabels.Add(LabelId.Alarm_BlnMode, workDetailCapMode);
			// The on/off balloon goes under Alarm_BlnSwapOnOff, the name the layout method reads.
			mDetailLabels.Add(LabelId.Alarm_BlnSwapOnOff, workDetailCapOnOff);
			mDetailLabels.Add(LabelId.Alarm_BlnTimeAdjustment, workDetailCapTimeAdjustment);
			mDetailLabels.Add(LabelId.Alarm_BlnTimeAdjustmentTapArea, workDetailCapTimeAdjustmentTapArea);
			mDetailLabels.Add(LabelId.Alarm_BlnSelect, workDetailCapSelect);
			mDetailLabels.Add(LabelId.Alarm_LblAlarmMode, workDetailCapAlarmModeLabel);
			mDetailLabels.Add(LabelId.Alarm_LblAlarm, workDetailCapAlarmLabel);
			// Once this runs, every key that LayoutLabels reads exists.
			mDetailLabels.Add(LabelId.Alarm_Detail_Guide, workDetailGuideButton);
		}


        /// <summary>
        /// [TIMEMODE]のGUIDE用ﾗﾍﾞﾙのレイアウト.
        /// </summary>
        private void LayoutGuideLabels_WatchMode()
		{
			// (触る位置), (吹き出しの終わり位置)
			var bln_mode_pos = new KeyValuePair<double, double>(140, 115);      // 吹き出し左横付け
			// This shares Key 140 with the mode pair but ends at 166 instead of 115, and it goes
			// through the top-left helper rather than the bottom-left one.
			var bln_selectview_pos = new KeyValuePair<double, double>(140, 166);    // 吹き出し左横付け
			var bln_timeadjustment_pos = new KeyValuePair<double, double>(137, 166);    // 吹き出し右横付け
			// The phone-finder and name-confirmation pairs are identical. The confirmation balloon
			// is offset from this one in code, by the phone-finder height plus 5.
			var bln_phonefinder_pos = new KeyValuePair<double, double>(137, 190);     // 吹き出し右横付け位置調整
			var bln_confirmname_pos = new KeyValuePair<double, double>(137, 190);       // 吹き出し右横付け位置調整
			// Light shares Value 190 with the phone-finder pair but uses Key 50.
			var bln_light_pos = new KeyValuePair<double, double>(50, 190);              // 吹き出し右下縦付け
			var lbl_batteryindicator_pos = new KeyValuePair<double, double>(99, 190);    // 吹き出し左下縦付け
			// The date label's pair is passed to the top-left helper, measured with GetWidth and
			// GetHeight2 rather than the balloon size methods.
			var lbl_date_pos = new KeyValuePair<double, double>(20, 100);              // 吹き出し左下横付け位置調整

			// モード
			var workDetailCapMode = (GuideBalloonView)mDetailLabels[LabelId.WatchMode_BlnMode];
			// x and y are reused for every view in this method. Each tap area copies whatever they
			// hold at the moment it is placed.
			double x;
			double y;
			// The balloon's own size drives the anchor calculation, so the corner helper receives
			// the size the balloon has before layout.
			var width = workDetailCapMode.GetWidth();
			var height = workDetailCapMode.GetHeight();

			// Key is the touched position on the face and Value is where the balloon ends. The
			// corner-specific helper turns the pair and the balloon size into a top-left point,
			// here anchoring the bottom-left corner.
			var workPoint = GuideCategoryPage.ToScreenPositonBottomLeft(CalcWatchTopYpos(316, 0), bln_mode_pos.Key, bln_mode_pos.Value, width, height);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapMode, AbsoluteLayoutFlags.None);
			// Flags None makes every value absolute. The measured width and height feed only the
			// anchor point, and AutoSize lets the balloon size itself when drawn.
			AbsoluteLayout.SetLayoutBounds(workDetailCapMode, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// タイマ/ストップウォッチ表示選択
			var workDetailCapSelectView = (GuideBalloonView)mDetailLabels[LabelId.WatchMode_BlnSelectView];
			width = workDetailCapSelectView.GetWidth();
			height = workDetailCapSelectView.GetHeight();
			// The top-left helper anchors a different corner of the same kind of balloon, with the
			// size measured just above.
			workPoint = GuideCategoryPage.ToScreenPositonTopLeft(CalcWatchTopYpos(316, 0), bln_selectview_pos.Key, bln_selectview_pos.Value, width, height);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapSelectView, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(workDetailCapSelectView, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// 時刻修正・接続
			var workDetailCapTimeAdjustment = (GuideBalloonView)mDetailLabels[LabelId.WatchMode_BlnTimeAdjustment];
			// One extra point of width, used both for placement and for the tap area below, so the
			// wrapped text fits the same way in both.
			width = workDetailCapTimeAdjustment.GetWidth() + 1;
			// Height is not padded; only the width gets the extra point.
			height = workDetailCapTimeAdjustment.GetHeight();
			// The top-right helper takes the padded width, so the anchor accounts for the extra
			// point.
			workPoint = GuideCategoryPage.ToScreenPositonTopRight(CalcWatchTopYpos(316, 0), bln_timeadjustment_pos.Key, bln_timeadjustment_pos.Value, width, height);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapTimeAdjustment, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(workDetailCapTimeAdjustment, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// 時刻修正窓タップ/接続
			var workDetailCapTimeAdjustmentTapArea = mDetailLabels[LabelId.WatchMode_BlnTimeAdjustmentTapArea];
			// The tap area reuses x, y, width and height from the balloon just placed, so it
			// covers the balloon exactly. It must stay directly after that balloon; moving it
			// would inherit another callout's bounds.
			AbsoluteLayout.SetLayoutFlags(workDetailCapTimeAdjustmentTapArea, AbsoluteLayoutFlags.None);
			// Unlike the balloons, the tap area gets explicit width and height, because it has no
			// content to size itself by.
			AbsoluteLayout.SetLayoutBounds(workDetailCapTimeAdjustmentTapArea, new Rectangle(x, y, width, height));

            // フォンファインダ計測
			var workDetailCapPhoneFinder = (GuideBalloonView)mDetailLabels[LabelId.WatchMode_BlnPhoneFinder];
			// The phone-finder balloon is placed with its natural width.
			width = workDetailCapPhoneFinder.GetWidth();
			height = workDetailCapPhoneFinder.GetHeight();
			// Saved so the next balloon can stack above this one.
			var workPhoneFinderHeight = height;
			// This balloon is placed before the name-confirmation balloon, which needs
			// workPhoneFinderHeight.
			workPoint = GuideCategoryPage.ToScreenPositonBottomRight(CalcWatchTopYpos(316, 0), bln_phonefinder_pos.Key, bln_phonefinder_pos.Value, width, height);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapPhoneFinder, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(workDetailCapPhoneFinder, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// 都市名確認
			var workDetailCapConfirmName = (GuideBalloonView)mDetailLabels[LabelId.WatchMode_BlnConfirmName];
			width = workDetailCapConfirmName.GetWidth() + 1;
			// Only the phone-finder height enters the offset, not this balloon's own height. With
			// a phone-finder height of 40, the end value becomes 190 - 40 - 5 = 145.
			height = workDetailCapConfirmName.GetHeight();
			// ※フォンファインダと同じ右位置で5マージンとる
			workPoint = GuideCategoryPage.ToScreenPositonBottomRight(CalcWatchTopYpos(316, 0), bln_confirmname_pos.Key, bln_confirmname_pos.Value - workPhoneFinderHeight - 5, width, height);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapConfirmName, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(workDetailCapConfirmName, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// 照明
			var workDetailCapLight = (GuideBalloonView)mDetailLabels[LabelId.WatchMode_BlnLight];
			// Light keeps its natural width and needs no stacking offset.
			width = workDetailCapLight.GetWidth();
			height = workDetailCapLight.GetHeight();
			// Bottom-right helper with Key 50, which puts this balloon toward the other side from
			// the 137-key balloons.
			workPoint = GuideCategoryPage.ToScreenPositonBottomRight(CalcWatchTopYpos(316, 0), bln_light_pos.Key, bln_light_pos.Value, width, height);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapLight, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(workDetailCapLight, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// 電池残量インジケータ
			var workDetailCapBatteryIndicator = (GuideBalloonView)mDetailLabels[LabelId.WatchMode_LblBatteryIndicator];
			// Padded by one point. The tap area below reuses this padded width.
			width = workDetailCapBatteryIndicator.GetWidth() + 1;
			height = workDetailCapBatteryIndicator.GetHeight();
			// The battery balloon uses the bottom-left helper, unlike the other right-aligned
			// callouts in this method.
			workPoint = GuideCategoryPage.ToScreenPositonBottomLeft(CalcWatchTopYpos(316, 0), lbl_batteryindicator_pos.Key, lbl_batteryindicator_pos.Value, width, height);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapBatteryIndicator, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(workDetailCapBatteryIndicator, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// バッテリータップ確認
			var workDetailCapBatteryIndicatorTapArea = mDetailLabels[LabelId.WatchMode_BlnBatteryIndicatorTapArea];
			// Again takes the bounds of the battery balloon just before it, including its +1
			// width.
			AbsoluteLayout.SetLayoutFlags(workDetailCapBatteryIndicatorTapArea, AbsoluteLayoutFlags.None);
			// The last tap area in this method. Its bounds equal the battery balloon's x, y,
			// padded width and height.
			AbsoluteLayout.SetLayoutBounds(workDetailCapBatteryIndicatorTapArea, new Rectangle(x, y, width, height));
			
			// 日付
			var workDetailCapDate = (DordarioLabel)mDetailLabels[LabelId.WatchMode_LblDate];
			// Plain labels are measured differently from balloons: the width comes first, then the
			// height at that width, so that multi-line text gets its wrapped height.
			var labelWidth = GetWidth(workDetailCapDate);
			// GetHeight2 runs through the dependency-service utility, so the height comes from
			// platform text measurement at labelWidth.
			var labelHeight = mUtil.GetHeight2(workDetailCapDate, labelWidth);
			// The measured label size goes to the top-left helper, just as a balloon's size does.
			workPoint = GuideCategoryPage.ToScreenPositonTopLeft(CalcWatchTopYpos(316, 0), lbl_date_pos.Key, lbl_date_pos.Value, labelWidth, labelHeight);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapDate, AbsoluteLayoutFlags.None);
			// AutoSize again, so the label's drawn size comes from its own measure, which should
			// match the width used above.
			AbsoluteLayout.SetLayoutBounds(workDetailCapDate, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// もっと知る
			var workDetailGuideButton = (OpenWebSiteButton)mDetailLabels[LabelId.WatchMode_Detail_Guide];
			// The button is pinned 12 points above the bottom of the detail area and horizontally
			// centred. Example: with a detail height of 400 and a button height of 44, y is 344.
			y = DetailViewHeight() - 12 - workDetailGuideButton.HeightRequest;
			// Only x is proportional, so 0.5 centres the button, and y is the absolute offset
			// computed above.
			AbsoluteLayout.SetLayoutFlags(workDetailGuideButton, AbsoluteLayoutFlags.XProportional);
			// HeightRequest is read before layout, so the button's requested height, not its
			// laid-out height, sets the position.
			AbsoluteLayout.SetLayoutBounds(workDetailGuideButton, new Rectangle(0.5, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));


			// view背景
			var workBackground = mDetailBackground[CateId.WatchMode];
			// The background is shown only after its callouts are placed.
			workBackground.IsVisible = true;
		}

		/// <summary>
		/// [WORLD TIME]のGUIDE用ﾗﾍﾞﾙのレイアウト.
		/// </summary>
		private void LayoutGuideLabels_WorldTime()
		{
			// (触る位置), (吹き出しの終わり位置)
			var bln_mode_pos = new KeyValuePair<double, double>(140, 190);      // 吹き出し左横付け
			// The mode pair here ends at 190, while WatchMode uses 115. Both go through the
			// bottom-left helper.
			var bln_cityname_pos = new KeyValuePair<double, double>(140, 166);      // 吹き出し左横付け
			var bln_timeadjustment_pos = new KeyValuePair<double, double>(137, 166);    // 吹き出し右横付け
			// The fast-forward and "+" pairs are identical. The "+" balloon is set apart in code
			// by this balloon's height plus 5.
			var bln_cityplusff_pos = new KeyValuePair<double, double>(137, 190);
			var bln_cityplus_pos = new KeyValuePair<double, double>(137, 190);
			// The "-" and fast-back pairs are identical. This time the fast-back balloon takes the
			// offset.
			var bln_cityminusff_pos = new KeyValuePair<double, double>(122, 127);
			var bln_cityminus_pos = new KeyValuePair<double, double>(122, 127);
			// The pair for the end-aligned mode label, passed to the bottom-right helper.
			var lbl_worldtimemode_pos = new KeyValuePair<double, double>(24, 156);           // 吹き出し右横付け位置調整
			var lbl_worldltime_pos = new KeyValuePair<double, double>(66, 127);             // 吹き出し左横付け位置調整

			// モード
			var workDetailCapMode = (GuideBalloonView)mDetailLabels[LabelId.WorldTime_BlnMode];
			// As in each layout method, x and y are shared, and the tap area copies the values
			// left by the balloon placed just before it.
			double x;
			double y;
			var width = workDetailCapMode.GetWidth();
			var height = workDetailCapMode.GetHeight();
			// Mode balloon placed the same way as in the other four layouts, but from this mode's
			// own pair.
			var workPoint = GuideCategoryPage.ToScreenPositonBottomLeft(CalcWatchTopYpos(316, 0), bln_mode_pos.Key, bln_mode_pos.Value, width, height);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapMode, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(workDetailCapMode, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// 都市名
			var workDetailCapHomeName = (GuideBalloonView)mDetailLabels[LabelId.WorldTime_BlnCityName];
			width = workDetailCapHomeName.GetWidth();
			height = workDetailCapHomeName.GetHeight();
			// The city-name balloon goes through the top-left helper with the same (140, 166) pair
			// that WatchMode uses for its view-select balloon.
			workPoint = GuideCategoryPage.ToScreenPositonTopLeft(CalcWatchTopYpos(316, 0), bln_cityname_pos.Key, bln_cityname_pos.Value, width, height);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapHomeName, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(workDetailCapHomeName, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// 時刻修正
			var workDetailCapTimeAdjustment = (GuideBalloonView)mDetailLabels[LabelId.WorldTime_BlnTimeAdjustment];
			// One point of padding, carried into the tap area below.
			width = workDetailCapTimeAdjustment.GetWidth() + 1;
			height = workDetailCapTimeAdjustment.GetHeight();
			workPoint = GuideCategoryPage.ToScreenPositonTopRight(CalcWatchTopYpos(316, 0), bln_timeadjustment_pos.Key, bln_timeadjustment_pos.Value, width, height);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapTimeAdjustment, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(workDetailCapTimeAdjustment, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// 時刻修正窓タップ/接続
			var workDetailCapTimeAdjustmentTapArea = mDetailLabels[LabelId.WorldTime_BlnTimeAdjustmentTapArea];
			// The tap area's bounds copy the time-adjustment balloon's x, y, padded width and
			// height.
			AbsoluteLayout.SetLayoutFlags(workDetailCapTimeAdjustmentTapArea, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(workDetailCapTimeAdjustmentTapArea, new Rectangle(x, y, width, height));

			// もっと早く送る
			var workDetailCapCityPlysFF = (GuideBalloonView)mDetailLabels[LabelId.WorldTime_BlnCityPlusFF];
			// The fast-forward balloon's natural size is used both for its own anchor and for the
			// "+" offset.
			width = workDetailCapCityPlysFF.GetWidth();
			height = workDetailCapCityPlysFF.GetHeight();
			// Saved so the "+" balloon can sit above the fast-forward balloon at the same right
			// edge.
			var workCityPlusFFHeight = height;
			// Placed first of the "+" pair so workCityPlusFFHeight is set before the "+" balloon
			// needs it.
			workPoint = GuideCategoryPage.ToScreenPositonBottomRight(CalcWatchTopYpos(316, 0), bln_cityplusff_pos.Key, bln_cityplusff_pos.Value, width, height);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapCityPlysFF, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(workDetailCapCityPlysFF, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// +
			var workDetailCapCityPlus = (GuideBalloonView)mDetailLabels[LabelId.WorldTime_BlnCityPlus];
			// The "+" balloon's own height is passed to the helper but plays no part in the
			// offset.
			width = workDetailCapCityPlus.GetWidth();
			height = workDetailCapCityPlus.GetHeight();
			// ※もっと早く送る+と同じ右位置で5マージンとる
			workPoint = GuideCategoryPage.ToScreenPositonBottomRight(CalcWatchTopYpos(316, 0), bln_cityplus_pos.Key, bln_cityplus_pos.Value - workCityPlusFFHeight - 5, width, height);
			// With a fast-forward height of 40, the "+" end value is 190 - 40 - 5 = 145.
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapCityPlus, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(workDetailCapCityPlus, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// -
			var workDetailCapCityMinus = (GuideBalloonView)mDetailLabels[LabelId.WorldTime_BlnCityMinus];
			// The "-" height is kept in workCityMinusHeight for the fast-back offset below.
			width = workDetailCapCityMinus.GetWidth();
			height = workDetailCapCityMinus.GetHeight();
			// "-" is placed before its fast variant, the reverse of the "+" pair, because the
			// fast-back balloon takes its offset from this height.
			var workCityMinusHeight = height;
			// Top-right helper for "-", while the "+" pair uses bottom-right.
			workPoint = GuideCategoryPage.ToScreenPositonTopRight(CalcWatchTopYpos(316, 0), bln_cityminus_pos.Key, bln_cityminus_pos.Value, width, height);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapCityMinus, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(workDetailCapCityMinus, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// もっと早く戻す
			var workDetailCapCityMinusFF = (GuideBalloonView)mDetailLabels[LabelId.WorldTime_BlnCityMinusFF];
			// The fast-back balloon is measured after "-" is placed and needs only its own size
			// plus the saved "-" height.
			width = workDetailCapCityMinusFF.GetWidth();
			height = workDetailCapCityMinusFF.GetHeight();
			// ※-と同じ右位置で5マージンとる
			workPoint = GuideCategoryPage.ToScreenPositonTopRight(CalcWatchTopYpos(316, 0), bln_cityminusff_pos.Key, bln_cityminusff_pos.Value - workCityMinusHeight - 5, width, height);
			// With a "-" height of 36, the end value is 127 - 36 - 5 = 86.
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapCityMinusFF, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(workDetailCapCityMinusFF, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// ワールドタイムモード表示
			var workDetailCapWorldTimeMode = (DordarioLabel)mDetailLabels[LabelId.WorldTime_LblWorldTimeMode];
			// One extra point, like the balloons with +1. The same width is passed to GetHeight2,
			// so the wrap computed for the height matches the width the label is given.
			var labelWidth = GetWidth(workDetailCapWorldTimeMode) + 1;	
			// The height is measured at the padded width, so the wrapped line count matches the
			// width the anchor assumes.
			var labelHeight = mUtil.GetHeight2(workDetailCapWorldTimeMode, labelWidth);	
			// The padded width goes to the bottom-right helper, so the label's right side is
			// anchored with the extra point included.
			workPoint = GuideCategoryPage.ToScreenPositonBottomRight(CalcWatchTopYpos(316, 0), lbl_worldtimemode_pos.Key, lbl_worldtimemode_pos.Value, labelWidth, labelHeight);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapWorldTimeMode, AbsoluteLayoutFlags.None);	
			AbsoluteLayout.SetLayoutBounds(workDetailCapWorldTimeMode, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// ワールドタイム
			var workDetailCapWorldTime = (DordarioLabel)mDetailLabels[LabelId.WorldTime_LblWorldTime];
			// No padding for this label. Its natural width and the height at that width are used.
			labelWidth = GetWidth(workDetailCapWorldTime);
			labelHeight = mUtil.GetHeight2(workDetailCapWorldTime, labelWidth);
			// The top-left helper with (66, 127), the only value label whose pair differs from
			// 166.
			workPoint = GuideCategoryPage.ToScreenPositonTopLeft(CalcWatchTopYpos(316, 0), lbl_worldltime_pos.Key, lbl_worldltime_pos.Value, labelWidth, labelHeight);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapWorldTime, AbsoluteLayoutFlags.None);    
			AbsoluteLayout.SetLayoutBounds(workDetailCapWorldTime, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// もっと知る
			var workDetailGuideButton = (OpenWebSiteButton)mDetailLabels[LabelId.WorldTime_Detail_Guide];
			// Same bottom-anchored placement as every mode's button. A detail height of 458.5 and
			// a button height of 44 give y = 402.5.
			y = DetailViewHeight() - 12 - workDetailGuideButton.HeightRequest;
			AbsoluteLayout.SetLayoutFlags(workDetailGuideButton, AbsoluteLayoutFlags.XProportional);
			AbsoluteLayout.SetLayoutBounds(workDetailGuideButton, new Rectangle(0.5, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));


			// view背景
			var workBackground = mDetailBackground[CateId.WorldTime];
			// The WorldTime background is shown once its callouts are placed, whichever card is
			// selected.
			workBackground.IsVisible = true;
		}

		/// <summary>
		/// [STOP WATCH]のGUIDE用ﾗﾍﾞﾙのレイアウト.
		/// </summary>
		private void LayoutGuideLabels_StopWatch()
		{
			// (触る位置), (吹き出しの終わり位置)
			var bln_mode_pos = new KeyValuePair<double, double>(140, 190);      // 吹き出し左横付け
			var bln_splitreset_pos = new KeyValuePair<double, double>(98, 111);         // 吹き出し右横付け
			var bln_timeadjustment_pos = new KeyValuePair<double, double>(137, 166);    // 吹き出し右横付け
			// The start/stop pair matches the time-adjustment Key 137 but ends at 190.
			var bln_toggle_pos = new KeyValuePair<double, double>(137, 190);
			// The mode label ends at 156 here, while the Timer and Alarm mode labels end at 142.
			var lbl_stopwatchmode_pos = new KeyValuePair<double, double>(30, 156);           // 吹き出し右横付け位置調整
			// The same (66, 166) pair is used by the Timer and Alarm value labels.
			var lbl_stopwatch_pos = new KeyValuePair<double, double>(66, 166);              // 吹き出し左横付け位置調整

			// モード
			var workDetailCapMode = (GuideBalloonView)mDetailLabels[LabelId.StopWatch_BlnMode];
			double x;
			double y;
			var width = workDetailCapMode.GetWidth();
			var height = workDetailCapMode.GetHeight();
			// StopWatch's mode balloon uses (140, 190) through bottom-left, like the WorldTime,
			// Timer and Alarm ones.
			var workPoint = GuideCategoryPage.ToScreenPositonBottomLeft(CalcWatchTopYpos(316, 0), bln_mode_pos.Key, bln_mode_pos.Value, width, height);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapMode, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(workDetailCapMode, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// スプリット/リセット
			var workDetailCapSplitReset = (GuideBalloonView)mDetailLabels[LabelId.StopWatch_BlnSplitReset];
			width = workDetailCapSplitReset.GetWidth();
			height = workDetailCapSplitReset.GetHeight();
			// Anchored top-right at (98, 111). The same pair is used for the timer reset and alarm
			// on/off balloons, so all three buttons share one callout spot.
			workPoint = GuideCategoryPage.ToScreenPositonTopRight(CalcWatchTopYpos(316, 0), bln_splitreset_pos.Key, bln_splitreset_pos.Value, width, height);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapSplitReset, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(workDetailCapSplitReset, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// 時刻修正
			var workDetailCapTimeAdjustment = (GuideBalloonView)mDetailLabels[LabelId.StopWatch_BlnTimeAdjustment];
			// One point of padding, which the tap area copies.
			width = workDetailCapTimeAdjustment.GetWidth() + 1;
			height = workDetailCapTimeAdjustment.GetHeight();
			workPoint = GuideCategoryPage.ToScreenPositonTopRight(CalcWatchTopYpos(316, 0), bln_timeadjustment_pos.Key, bln_timeadjustment_pos.Value, width, height);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapTimeAdjustment, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(workDetailCapTimeAdjustment, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// 時刻修正窓タップ/接続
			var workDetailCapTimeAdjustmentTapArea = mDetailLabels[LabelId.StopWatch_BlnTimeAdjustmentTapArea];
			// Copies the time-adjustment balloon's bounds set just above.
			AbsoluteLayout.SetLayoutFlags(workDetailCapTimeAdjustmentTapArea, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(workDetailCapTimeAdjustmentTapArea, new Rectangle(x, y, width, height));

			// スタート・ストップ
			var workDetailCapToggle = (GuideBalloonView)mDetailLabels[LabelId.StopWatch_BlnStartStop];
			width = workDetailCapToggle.GetWidth();
			height = workDetailCapToggle.GetHeight();
			// The start/stop balloon has no stacking partner here, so its pair is used unchanged.
			workPoint = GuideCategoryPage.ToScreenPositonBottomRight(CalcWatchTopYpos(316, 0), bln_toggle_pos.Key, bln_toggle_pos.Value, width, height);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapToggle, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(workDetailCapToggle, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// ストップウォッチ表示
			var workDetailCapStopWatchMode = (DordarioLabel)mDetailLabels[LabelId.StopWatch_LblMode];
			// No padding for the StopWatch mode label, unlike the WorldTime, Timer and Alarm mode
			// labels.
			var labelWidth = GetWidth(workDetailCapStopWatchMode);
			var labelHeight = mUtil.GetHeight2(workDetailCapStopWatchMode, labelWidth);
			// The bottom-right helper anchors the label's right side at the (30, 156) pair.
			workPoint = GuideCategoryPage.ToScreenPositonBottomRight(CalcWatchTopYpos(316, 0), lbl_stopwatchmode_pos.Key, lbl_stopwatchmode_pos.Value, labelWidth, labelHeight);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapStopWatchMode, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(workDetailCapStopWatchMode, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// ストップウォッチ
			var workDetailCapStopWatch = (DordarioLabel)mDetailLabels[LabelId.StopWatch_LblStopWatch];
			// The value label is measured at its natural width.
			labelWidth = GetWidth(workDetailCapStopWatch);
			labelHeight = mUtil.GetHeight2(workDetailCapStopWatch, labelWidth);    
			workPoint = GuideCategoryPage.ToScreenPositonTopLeft(CalcWatchTopYpos(316, 0), lbl_stopwatch_pos.Key, lbl_stopwatch_pos.Value, labelWidth, labelHeight);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapStopWatch, AbsoluteLayoutFlags.None);    
			AbsoluteLayout.SetLayoutBounds(workDetailCapStopWatch, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// もっと知る
			var workDetailGuideButton = (OpenWebSiteButton)mDetailLabels[LabelId.StopWatch_Detail_Guide];
			// Same button placement as in the other modes.
			y = DetailViewHeight() - 12 - workDetailGuideButton.HeightRequest;
			AbsoluteLayout.SetLayoutFlags(workDetailGuideButton, AbsoluteLayoutFlags.XProportional);
			AbsoluteLayout.SetLayoutBounds(workDetailGuideButton, new Rectangle(0.5, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));


            // mDetailBackground must hold a StopWatch entry, or the indexer throws
            // KeyNotFoundException.
            var workBackground = mDetailBackground[CateId.StopWatch];
            workBackground.IsVisible = true;
        }


		/// <summary>
		/// [TIMER]のGUIDE用ﾗﾍﾞﾙのレイアウト.
		/// </summary>
		private void LayoutGuideLabels_Timer()
		{
			// (触る位置), (吹き出しの終わり位置)
			var bln_mode_pos = new KeyValuePair<double, double>(140, 190);      // 吹き出し左横付け
			var bln_reset_pos = new KeyValuePair<double, double>(98, 111);              // 吹き出し右横付け
			var bln_timeadjustment_pos = new KeyValuePair<double, double>(137, 166);    // 吹き出し右横付け
			// Identical to the StopWatch start/stop pair.
			var bln_toggle_pos = new KeyValuePair<double, double>(137, 190);            // 吹き出し右横付け位置調整
			// Ends at 142, not the 156 the StopWatch mode label uses.
			var lbl_timermode_pos = new KeyValuePair<double, double>(30, 142);              // 吹き出し右横付け位置調整
			// The value label pair, shared with StopWatch and Alarm.
			var lbl_timer_pos = new KeyValuePair<double, double>(66, 166);

			// モード
			var workDetailCapMode = (GuideBalloonView)mDetailLabels[LabelId.Timer_BlnMode];
			double x;
			double y;
			var width = workDetailCapMode.GetWidth();
			var height = workDetailCapMode.GetHeight();

			// Mode balloon placed from (140, 190) through the bottom-left helper.
			var workPoint = GuideCategoryPage.ToScreenPositonBottomLeft(CalcWatchTopYpos(316, 0), bln_mode_pos.Key, bln_mode_pos.Value, width, height);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapMode, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(workDetailCapMode, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// リセット
			var workDetailCapReset = (GuideBalloonView)mDetailLabels[LabelId.Timer_BlnReset];
			width = workDetailCapReset.GetWidth();
			height = workDetailCapReset.GetHeight();
			// The reset balloon goes through the top-right helper at (98, 111), the same spot as
			// split/reset.
			workPoint = GuideCategoryPage.ToScreenPositonTopRight(CalcWatchTopYpos(316, 0), bln_reset_pos.Key, bln_reset_pos.Value, width, height);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapReset, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(workDetailCapReset, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// 時刻修正
			var workDetailCapTimeAdjustment = (GuideBalloonView)mDetailLabels[LabelId.Timer_BlnTimeAdjustment];
			// One point of padding, reused by the tap area.
			width = workDetailCapTimeAdjustment.GetWidth() + 1;
			height = workDetailCapTimeAdjustment.GetHeight();
			workPoint = GuideCategoryPage.ToScreenPositonTopRight(CalcWatchTopYpos(316, 0), bln_timeadjustment_pos.Key, bln_timeadjustment_pos.Value, width, height);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapTimeAdjustment, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(workDetailCapTimeAdjustment, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// 時刻修正窓タップ/接続
			var workDetailCapTimeAdjustmentTapArea = mDetailLabels[LabelId.Timer_BlnTimeAdjustmentTapArea];
			// Copies the time-adjustment balloon's bounds, including the padded width.
			AbsoluteLayout.SetLayoutFlags(workDetailCapTimeAdjustmentTapArea, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(workDetailCapTimeAdjustmentTapArea, new Rectangle(x, y, width, height));

			// スタート・ストップ
			var workDetailCapToggle = (GuideBalloonView)mDetailLabels[LabelId.Timer_BlnStartStop];
			width = workDetailCapToggle.GetWidth();
			height = workDetailCapToggle.GetHeight();
			// Placed with its natural size; nothing else depends on its height.
			workPoint = GuideCategoryPage.ToScreenPositonBottomRight(CalcWatchTopYpos(316, 0), bln_toggle_pos.Key, bln_toggle_pos.Value, width, height);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapToggle, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(workDetailCapToggle, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// タイマ表示
			var workDetailCapTimerMode = (DordarioLabel)mDetailLabels[LabelId.Timer_LblTimerMode];
			// Two extra points for this label. The height is measured at the widened value, so
			// both stay consistent.
			var labelWidth = GetWidth(workDetailCapTimerMode) + 2;
			var labelHeight = mUtil.GetHeight2(workDetailCapTimerMode, labelWidth);
			// The width here includes the two-point padding, so the anchor accounts for it.
			workPoint = GuideCategoryPage.ToScreenPositonBottomRight(CalcWatchTopYpos(316, 0), lbl_timermode_pos.Key, lbl_timermode_pos.Value, labelWidth, labelHeight);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapTimerMode, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(workDetailCapTimerMode, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));


			// タイマ
			var workDetailCapTimer = (DordarioLabel)mDetailLabels[LabelId.Timer_LblTimer];
			// No padding for the timer value label.
			labelWidth = GetWidth(workDetailCapTimer);
			labelHeight = mUtil.GetHeight2(workDetailCapTimer, labelWidth);    
			workPoint = GuideCategoryPage.ToScreenPositonTopLeft(CalcWatchTopYpos(316, 0), lbl_timer_pos.Key, lbl_timer_pos.Value, labelWidth, labelHeight);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapTimer, AbsoluteLayoutFlags.None);    
			AbsoluteLayout.SetLayoutBounds(workDetailCapTimer, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// もっと知る
			var workDetailGuideButton = (OpenWebSiteButton)mDetailLabels[LabelId.Timer_Detail_Guide];
			// Same button placement as in the other modes.
			y = DetailViewHeight() - 12 - workDetailGuideButton.HeightRequest;
			AbsoluteLayout.SetLayoutFlags(workDetailGuideButton, AbsoluteLayoutFlags.XProportional);
			AbsoluteLayout.SetLayoutBounds(workDetailGuideButton, new Rectangle(0.5, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));


            var workBackground = mDetailBackground[CateId.Timer];
			// Makes the Timer background visible.
			workBackground.IsVisible = true;
		}


		/// <summary>
		/// [ALARM]のGUIDE用ﾗﾍﾞﾙのレイアウト.
		/// </summary>
		private void LayoutGuideLabels_Alarm()
		{
			// (触る位置), (吹き出しの終わり位置)
			var bln_mode_pos = new KeyValuePair<double, double>(140, 190);      // 吹き出し左横付け
			var bln_onoff_pos = new KeyValuePair<double, double>(98, 111);              // 吹き出し右横付け
			var bln_timeadjustment_pos = new KeyValuePair<double, double>(137, 166);    // 吹き出し右横付け
			// The select balloon takes the (137, 190) pair that start/stop uses in StopWatch and
			// Timer.
			var bln_select_pos = new KeyValuePair<double, double>(137, 190);            // 吹き出し右横付け位置調整
			// Identical to the Timer mode label pair.
			var lbl_alarmmode_pos = new KeyValuePair<double, double>(30, 142);              // 吹き出し右横付け位置調整
			// Identical to the StopWatch and Timer value label pairs.
			var lbl_alarm_pos = new KeyValuePair<double, double>(66, 166);                  // 吹き出し左横付け位置調整

			// モード
			var workDetailCapMode = (GuideBalloonView)mDetailLabels[LabelId.Alarm_BlnMode];
			double x;
			double y;
			var width = workDetailCapMode.GetWidth();
			var height = workDetailCapMode.GetHeight();
			// Mode balloon placed as in the other modes.
			var workPoint = GuideCategoryPage.ToScreenPositonBottomLeft(CalcWatchTopYpos(316, 0), bln_mode_pos.Key, bln_mode_pos.Value, width, height);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapMode, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(workDetailCapMode, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// オンオフ
			var workDetailCapOnOff = (GuideBalloonView)mDetailLabels[LabelId.Alarm_BlnSwapOnOff];
			width = workDetailCapOnOff.GetWidth();
			height = workDetailCapOnOff.GetHeight();
			// The on/off balloon is anchored top-right at (98, 111).
			workPoint = GuideCategoryPage.ToScreenPositonTopRight(CalcWatchTopYpos(316, 0), bln_onoff_pos.Key, bln_onoff_pos.Value, width, height);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapOnOff, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(workDetailCapOnOff, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// 時刻修正
			var workDetailCapTimeAdjustment = (GuideBalloonView)mDetailLabels[LabelId.Alarm_BlnTimeAdjustment];
			// One point of padding, reused by the tap area.
			width = workDetailCapTimeAdjustment.GetWidth() + 1;
			height = workDetailCapTimeAdjustment.GetHeight();
			workPoint = GuideCategoryPage.ToScreenPositonTopRight(CalcWatchTopYpos(316, 0), bln_timeadjustment_pos.Key, bln_timeadjustment_pos.Value, width, height);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapTimeAdjustment, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(workDetailCapTimeAdjustment, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// 時刻修正窓タップ/接続
			var workDetailCapTimeAdjustmentTapArea = mDetailLabels[LabelId.Alarm_BlnTimeAdjustmentTapArea];
			// Copies the time-adjustment balloon's bounds.
			AbsoluteLayout.SetLayoutFlags(workDetailCapTimeAdjustmentTapArea, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(workDetailCapTimeAdjustmentTapArea, new Rectangle(x, y, width, height));

			// セレクト
			var workDetailCapSelect = (GuideBalloonView)mDetailLabels[LabelId.Alarm_BlnSelect];
			width = workDetailCapSelect.GetWidth();
			height = workDetailCapSelect.GetHeight();
			// The select balloon keeps its natural size.
			workPoint = GuideCategoryPage.ToScreenPositonBottomRight(CalcWatchTopYpos(316, 0), bln_select_pos.Key, bln_select_pos.Value, width, height);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapSelect, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(workDetailCapSelect, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// アラームモード
			var workDetailCapAlarmMode = (DordarioLabel)mDetailLabels[LabelId.Alarm_LblAlarmMode];
			// One extra point, which is then used for measuring the height as well.
			var labelWidth = GetWidth(workDetailCapAlarmMode) + 1;
			var labelHeight = mUtil.GetHeight2(workDetailCapAlarmMode, labelWidth);
			// The padded width goes to the bottom-right helper, as for the other end-side mode
			// labels.
			workPoint = GuideCategoryPage.ToScreenPositonBottomRight(CalcWatchTopYpos(316, 0), lbl_alarmmode_pos.Key, lbl_alarmmode_pos.Value, labelWidth, labelHeight);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapAlarmMode, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(workDetailCapAlarmMode, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// アラーム
			var workDetailCapAlarm = (DordarioLabel)mDetailLabels[LabelId.Alarm_LblAlarm];
			// No padding for the alarm time label.
			labelWidth = GetWidth(workDetailCapAlarm);
			labelHeight = mUtil.GetHeight2(workDetailCapAlarm, labelWidth);    
			workPoint = GuideCategoryPage.ToScreenPositonTopLeft(CalcWatchTopYpos(316, 0), lbl_alarm_pos.Key, lbl_alarm_pos.Value, labelWidth, labelHeight);
			x = workPoint.X;
			y = workPoint.Y;
			AbsoluteLayout.SetLayoutFlags(workDetailCapAlarm, AbsoluteLayoutFlags.None);    
			AbsoluteLayout.SetLayoutBounds(workDetailCapAlarm, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// もっと知る
			var workDetailGuideButton = (OpenWebSiteButton)mDetailLabels[LabelId.Alarm_Detail_Guide];
			// Same button placement as in the other modes.
			y = DetailViewHeight() - 12 - workDetailGuideButton.HeightRequest;
			AbsoluteLayout.SetLayoutFlags(workDetailGuideButton, AbsoluteLayoutFlags.XProportional);
			AbsoluteLayout.SetLayoutBounds(workDetailGuideButton, new Rectangle(0.5, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));


            var workBackground = mDetailBackground[CateId.Alarm];
            // Makes the Alarm background visible, the last background shown before
            // SwitchCategorySelector(0).
            workBackground.IsVisible = true;
        }

        #endregion


        #region イベントハンドラ
		/// <summary>
		/// 時刻受信窓タップ処理.
		/// </summary>
		private void View3TapArea_Clicked(object aSender, EventArgs aArg)
		{
			// Every time-adjustment tap area in the five modes shares this handler, so each opens
			// the same reception guide page. The sender is the tapped CasioCompoundControl,
			// matching how it was subscribed.
			OnTapAction((DordarioCompoundControl)aSender, new GuideTimeReceptionPageQXTF6());
		}

		/// <summary>
		/// バッテリータップ.
		/// </summary>
		private void View7TapArea_Clicked(object aSender, EventArgs aArg)
		{
			// Only the watch-mode battery tap area is wired to this handler.
			OnTapAction((DordarioCompoundControl)aSender, new GuideBatteryPageQXTF6());
		}


		/// <summary>
		/// もっと知るを押下 .
		/// </summary>
		private async void ViewDetailGuideButton_Clicked(object aSender, EventArgs aArg)
		{
			// The confirmation message comes from resources. A null title gives a dialog with no
			// heading.
			var workMsg = AppResources.display_g_shock_site;

			// DisplayAlert returns true only for OK. Cancel or dismissal ends here without opening
			// anything.
			var workResutl = await DisplayAlert(null, workMsg, AppResources.ok, AppResources.cancel);
			// The await resumes only once the user closes the dialog, so nothing below runs while
			// it is open.
			if (!workResutl)
			{
				// Returning leaves the page as it was. The cast and the call that opens the
				// address run only after OK.
				return;
			}
			// The sender is always the OpenWebSiteButton that subscribed, and the address comes
			// from its Url as set by Module and Model.
			var workDordarioControl = (OpenWebSiteButton)aSender;
			// Hands the address to the system, so the manual opens outside the app.
			Device.OpenUri(new Uri(workDordarioControl.Url));
		}
        #endregion
    }
}
