/*
 * Builds the help page for one watch model. The page has eight categories: a two-row category bar
 * of selectable cells, a centred picture and watch view for each category, and balloons and labels
 * placed at fixed offsets around the watch centre. The work runs in a fixed order. InitializeView
 * fills mGuideContent and creates the mDetailLabels map. SetLabels creates each view, adds it to
 * its category's layout and registers it under a LabelId. LayoutLabels looks each id up, positions
 * the view, shows that category's background, selects the first category and then drops the map.
 * mCategories and mWatchModes are parallel collections, and the tap handlers turn a CateId back
 * into an index in mCategories. Every vertical position comes from WATCH_CENTER_ABSOLUTE_Y through
 * CalcWatchTopYpos.
 */
using System;
using System.Collections.Generic;
using ObvaLix.Resx;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// Guide page for the QX_TF7 model. It shows eight categories: time mode in four display
    /// variants, world time, stopwatch, timer and alarm. Each category has a watch picture with
    /// balloons placed around it.
    /// </summary>
    internal sealed class GuideCategoryPageQXTF7 : GuideCategoryPage
    {
        /// <summary>
        /// Category order. The category bar and the tap handlers use this index order, and
        /// mWatchModes must line up with it entry for entry. Only the first five are shown in the
        /// bar. WatchMode2 to WatchMode4 are reached by tapping the display-switch balloon.
        /// </summary>
        private static readonly List<CateId> mCategories
            = new List<CateId>{
                CateId.WatchMode1
                , CateId.WorldTime
                , CateId.StopWatch
                , CateId.Timer
                , CateId.Alarm
                , CateId.WatchMode2
                , CateId.WatchMode3
                , CateId.WatchMode4};
        /// <summary>
        /// Parallel to mCategories: entry i is the watch mode for category i. Cate6 to Cate8 are
        /// the extra time-mode variants, so they reuse GuideCate_WatchMode. Adding a category means
        /// adding an entry here at the same index.
        /// </summary>
        private static readonly WatchView.WatchMode[] mWatchModes
            = new WatchView.WatchMode[]{
                // Cate1
                WatchView.WatchMode.GuideCate_WatchMode
                  // Cate2
                , WatchView.WatchMode.GuideCate_WorldTime
                  // Cate3
                , WatchView.WatchMode.GuideCate_StopWatch
                  // Cate4
                , WatchView.WatchMode.GuideCate_Timer
                  // Cate5
                , WatchView.WatchMode.GuideCate_Alarm
                  // Cate6
                , WatchView.WatchMode.GuideCate_WatchMode
                  // Cate7
                , WatchView.WatchMode.GuideCate_WatchMode
                  // Cate8
                , WatchView.WatchMode.GuideCate_WatchMode};

        /// <summary>
        /// Used only by the layout methods, through GetHeight2, to measure label height for a given
        /// width.
        /// </summary>
        private readonly IDependencyUtils mUtil = DependencyService.Get<IDependencyUtils>(DependencyFetchTarget.GlobalInstance);

        /// <summary>
        /// Builds nothing itself. The base class calls the overrides below to build the page.
        /// </summary>
        public GuideCategoryPageQXTF7(GuideCategoryPage.ShowType aShowType) : base(aShowType) {}

        /// <summary>
        /// Builds a two-row bar: two cells on the top row, three on the bottom row. Categories past
        /// visibleCount are added but hidden so that every id still has an item and a label.
        /// </summary>
        protected override AbsoluteLayout CategoryBarLayout() {
            // The bar height is the only absolute size in the bar. It becomes the layout's
            // HeightRequest, and every cell and most separators are sized as fractions of it.
            var height            = this.CategoryBarHeight();
            var firstRowColumn    = 2;
            var secondRowColumn   = 3;
            var row               = 2;
            // The value 5 is the 2 + 3 cells of the two rows. Indices 0 to 4 get grid positions.
            // Indices 5 to 7, which are WatchMode2 to WatchMode4 in mCategories, take the hidden
            // branch below.
            var visibleCount      = 5;
            // Proportional widths: 0.5 for the top-row cells, about 0.333 for the bottom-row
            // cells, and 0.5 of the bar height for each row.
            var firstWidthRate    = 1.0/(double)firstRowColumn;
            // Each bottom cell gets a third of the bar width. On a 360-wide bar that is 120 per
            // cell, compared with 180 per top cell.
            var secondWidthRate   = 1.0/(double)secondRowColumn;
            // Each row gets half the bar height, which is 30.75 for the 61.5 bar.
            var heightRate        = 1.0/(double)row;
            // Read once and shared by every label, so all category names in the bar use the same
            // size of 10.
            var fontSize          = CategoryFontSize();
            // HeightRequest fixes the bar at the category bar height. FillAndExpand lets it take
            // the width its parent offers, and the proportional cell widths below divide that
            // width.
            var layout            = new AbsoluteLayout{
                                           HeightRequest    = height
                                         , HorizontalOptions= LayoutOptions.FillAndExpand
                                      };
            // Only the width is proportional, so the bar fills the parent's width while its height
            // stays at the absolute 61.5.
            AbsoluteLayout.SetLayoutFlags(layout, AbsoluteLayoutFlags.WidthProportional);
            // These attached bounds are read only when the bar is placed inside an AbsoluteLayout.
            // X and Y are absolute 0, so the bar sits at the parent's top-left corner.
            AbsoluteLayout.SetLayoutBounds(layout, new Rectangle(0, 0, AbsoluteLayout.AutoSize, 1));

            // Counts categories in visiting order and goes up once at the end of each pass, so it
            // picks each cell's row and column. The separator loops below reuse it as their loop
            // variable.
            var idx = 0;
            // Categories() returns mCategories, so idx is the category's index in that list. The
            // placement below depends on that order.
            foreach (var id in Categories()) {
                // mGuideContent must already hold an entry for every category, or the indexer
                // throws KeyNotFoundException. InitializeView fills it, so it has to run before
                // this method.
                var label = new DordarioLabel{
                    AutomationId                = "ATLabel_Cate" + ((int)id).ToString()
                    , Text                      = mGuideContent[id].CategoryName 
                    , NonJapaneseFontFamily     = mGuideContent[id].NonJapaneseFontFamilyForCategory
                    , VerticalTextAlignment     = TextAlignment.Center
                    , HorizontalTextAlignment   = TextAlignment.Center
                    , FontSize                  = fontSize
                };
                // SizeProportional with width and height 1 makes the label fill its item
                // container, and the absolute 0,0 puts it at the container's corner. Together with
                // centre alignment, the text sits in the middle of the cell.
                AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.SizeProportional);
                AbsoluteLayout.SetLayoutBounds(label, new Rectangle(0,0, 1, 1));
                // Dictionary.Add throws on a duplicate key, so each category id may appear only
                // once in mCategories.
                this.mCategoryLabels.Add(id, label);

                // Every item starts with StateMode Off, hidden ones included, and the page passes
                // itself as RadioGroup. Nothing is selected until LayoutLabels calls
                // SwitchCategorySelector(0).
                var itemView = new DordarioCheckboxContainer{
                    AutomationId = "ATCheckbox_Cate" + ((int)id).ToString()
                    , StateMode = CheckBoxMode.Off
                    , RadioGroup = this
                };
                // The label is the container's only child, so the container's size is the tappable
                // cell.
                itemView.Children.Add(label);

                // Top row, indices 0 and 1. The proportional X is (idx % 2) / 1, giving 0
                // (left-aligned) and 1 (right-aligned). Each cell is half the width, so the two
                // cells meet in the middle.
                if (idx < 2) {
                    var left = (double)(idx % firstRowColumn)/(double)(firstRowColumn - 1); 
                    var top  = 0;
                    AbsoluteLayout.SetLayoutFlags(itemView, AbsoluteLayoutFlags.All);
                    // Worked for idx 1: with AbsoluteLayoutFlags.All, the left edge is X times
                    // (bar width minus cell width), so 1 × (W − 0.5W) = 0.5W. The second cell
                    // therefore covers the right half exactly.
                    AbsoluteLayout.SetLayoutBounds(itemView, new Rectangle(left, top, firstWidthRate, heightRate));
                }
                else if (idx < visibleCount) {
                    // The +1 shifts the bottom row so its first index lands in column 0. idx 2
                    // gives (3 % 3) / 2 = 0, idx 3 gives (4 % 3) / 2 = 0.5 and idx 4 gives (5 % 3)
                    // / 2 = 1. With proportional X, idx 3 starts at 0.5 × (W − W/3) = W/3, which
                    // is exactly the middle third.
                    var left = (double)((idx+1) % secondRowColumn)/(double)(secondRowColumn - 1); 
                    // With AbsoluteLayoutFlags.All, a Y of 1 aligns the cell to the bottom. A
                    // height of 0.5 then makes that the lower half.
                    var top  = 1;
                    AbsoluteLayout.SetLayoutFlags(itemView, AbsoluteLayoutFlags.All);
                    // Each bottom cell is a third of the bar wide and half of it high, so the
                    // three cells tile the lower row with no gap or overlap.
                    AbsoluteLayout.SetLayoutBounds(itemView, new Rectangle(left, top, secondWidthRate, heightRate));
                } else {
                    // Hidden categories still get bounds so they have a valid layout if they are
                    // ever made visible. In this method they always stay hidden.
                    itemView.IsVisible = false;
                    AbsoluteLayout.SetLayoutFlags(itemView, AbsoluteLayoutFlags.All);
                    // Reuses the top-row cell size at the top-left corner. Because IsVisible is
                    // false, the cell draws nothing there and takes no taps.
                    AbsoluteLayout.SetLayoutBounds(itemView, new Rectangle(0, 0, firstWidthRate, heightRate));
                }
                // mCategoryItems and mCategoryLabels each get one entry per category, hidden ones
                // included. Code that later switches to WatchMode2 to WatchMode4 can therefore
                // still find a bar item for them.
                this.mCategoryItems.Add(id, itemView);
                // Every item is added before any separator, so the separators are drawn on top of
                // the cells.
                layout.Children.Add(itemView);
                ++idx;
            }

            // Vertical divider for the top row. It sits at the proportional X 1/2 with Y at
            // absolute 0. Its height is 0.5 of the bar and its width is an absolute 0.5.
            for (idx = 1; idx < firstRowColumn; ++idx) {
                var separator = new DordarioSeparator{};
                // For the single top-row divider, left is 1 / 2 = 0.5.
                var left = (double)idx/((double)firstRowColumn);
                AbsoluteLayout.SetLayoutFlags(separator, AbsoluteLayoutFlags.XProportional
                    | AbsoluteLayoutFlags.HeightProportional);
                AbsoluteLayout.SetLayoutBounds(separator, new Rectangle(left,0,0.5,0.5));
                layout.Children.Add(separator);
            }
            // Vertical dividers for the bottom row at X 1/3 and 2/3. Y is proportional 1, so they
            // align to the bottom half.
            for (idx = 1; idx < secondRowColumn; ++idx) {
                var separator = new DordarioSeparator{};
                var left = (double)idx/((double)secondRowColumn);
                AbsoluteLayout.SetLayoutFlags(separator, AbsoluteLayoutFlags.XProportional 
                    | AbsoluteLayoutFlags.YProportional
                    | AbsoluteLayoutFlags.HeightProportional);
                // Proportional Y 1 with proportional height 0.5 puts the top of each line at 1 ×
                // (H − 0.5H) = 0.5H. Each line therefore spans only the lower half, from 30.75 to
                // 61.5 in the 61.5 bar.
                AbsoluteLayout.SetLayoutBounds(separator, new Rectangle(left,1,0.5,0.5));
                layout.Children.Add(separator);
            }
            // Horizontal lines at the top, middle and bottom (Y 0, 0.5 and 1). Each is full width
            // and an absolute 0.5 high. The loop uses <= so the bottom edge gets a line too.
            for (idx = 0; idx <= row; ++idx) {
                var separator = new DordarioSeparator{};
                var top = (double)idx/((double)row);
                AbsoluteLayout.SetLayoutFlags(separator, AbsoluteLayoutFlags.WidthProportional
                    | AbsoluteLayoutFlags.YProportional);
                // Proportional Y places each 0.5-high line at top × (H − 0.5). For H 61.5 that
                // gives 0, 30.5 and 61, so the bottom line still lies fully inside the bar.
                AbsoluteLayout.SetLayoutBounds(separator, new Rectangle(0,top,1,0.5));
                layout.Children.Add(separator);
            }

            // The returned bar has every item Off. Selection is applied only after the balloons
            // are laid out.
            return layout;
        }

        /// <summary>
        /// Returns the shared static list, so callers should not modify it.
        /// </summary>
        protected override List<CateId> Categories()
        {
            // CategoryBarLayout visits the categories through this method, while the tap handlers
            // call IndexOf on mCategories directly. Both see the same list instance, so the bar
            // positions and the switch indices agree.
            return mCategories;
        }

        protected override WatchView.WatchMode [] WatchModes() {
            // Returns the shared static array itself. Entry i belongs to category i of
            // Categories(), so the two collections must keep the same length and order. With eight
            // categories there are eight entries, indices 0 to 7.
            return mWatchModes;
        }

        protected override double DetailViewHeight() {
            // DETAIL_VIEW_HEIGHT is an instance field initialiser, and C# runs those before the
            // base constructor body. This override therefore already returns the computed value
            // even when it is called during base construction. Each layout method uses it to
            // anchor the link button near the bottom of the detail area.
            return DETAIL_VIEW_HEIGHT;
        }
        /// <summary>
        /// This is an instance field initialiser, so its value is fixed when the page is
        /// constructed. It reads App.Model.Navigation.ContentsArea at that moment. The 61.5 repeats
        /// CategoryBarHeight and the 30 is a fixed margin. For example, a content height of 600
        /// with a tab height of 50 gives 600 - 50 - 61.5 - 30 = 458.5.
        /// </summary>
        private double DETAIL_VIEW_HEIGHT 
            = App.Model.Navigation.ContentsArea.Height
                - CardNavigationControl.TAB_HEIGHT - 61.5 - 30;

        /// <summary>
        /// Must stay equal to the 61.5 subtracted in DETAIL_VIEW_HEIGHT and in CalcWatchTopYpos, or
        /// the detail area and the watch position will drift.
        /// </summary>
        protected override double CategoryBarHeight() {
            return 61.5;
        }
        /// <summary>
        /// The bar layout above hard-codes its own 2 and 3 columns and 2 rows. Changing these
        /// returns alone does not change the drawn grid.
        /// </summary>
        protected override int CategoryBarColumn() {
            // This is the bottom row's column count, and CategoryBarRow gives the row count. Both
            // equal the literal counts that CategoryBarLayout uses for its grid.
            return 3;
        }
        protected override int CategoryBarRow() {
            return 2;
        }
        protected override double CategoryFontSize() {
            // Read once per bar build into fontSize and applied to all eight category labels.
            return 10;
        }

        /// <summary>
        /// Absolute Y of the watch centre: 55% of the content height below the status bar. For
        /// example, (700 - 20) * 0.55 = 374. It is recomputed on every read, so it follows the
        /// current ContentsArea size.
        /// </summary>
        private double WATCH_CENTER_ABSOLUTE_Y {
            get {
                return ( App.Model.Navigation.ContentsArea.Height
                    - DordarioViewConstants.STATUS_BAR_HEIGHT ) * 0.55;
            }
        }

        // 見出し画像に表示される時計のY基準位置を計算します。
        // aHeight : 見出し画像の縦サイズを設定。
        private static double CalcWatchTopYpos(double aCenterY, double aHeight) {
            // Converts the screen-level centre Y into a Y inside the detail layout. It moves up by
            // half the image height, then removes the status bar, navigation bar and the 61.5
            // category bar above the layout. For example, with centre 374, height 470, a status
            // bar of 20 and a navigation bar of 44: 374 - 235 - 20 - 44 - 61.5 = 13.5. Called with
            // a height of 0, it gives the watch centre in layout coordinates, which the balloon
            // offsets use as their reference.
            return aCenterY 
                - aHeight/2
                - DordarioViewConstants.STATUS_BAR_HEIGHT
                - DordarioViewConstants.NAVIGATION_BAR_HEIGHT
                - 61.5;
        }

        /// <summary>
        /// Builds the per-category picture data and the watch view, and creates mDetailLabels.
        /// SetLabels writes into mDetailLabels, so this method must run before it.
        /// </summary>
        protected override void InitializeView()
        {
            // Every category in mCategories needs an entry here. All pictures are 290 x 470 and
            // centred horizontally (X 0.5 proportional). They share one vertical centre, so
            // switching categories keeps the watch in place.
            mGuideContent
                = new Dictionary<CateId, GuideContent>{
                    {CateId.WatchMode1
                        , new GuideContent{
                              CategoryName = AppResources.guide_time_mode
                            , ImageSourceName = "qx_tf7_guide_jikoku_1"
                            , ImagePosX      = 0.5F
                            , ImagePosY      = CalcWatchTopYpos(WATCH_CENTER_ABSOLUTE_Y, 470)
                            , ImageWidth     = 290
                            , ImageHeight    = 470
                            , LayoutFlags   = AbsoluteLayoutFlags.XProportional
                        } 
                    },
                    {CateId.WatchMode2
                        , new GuideContent{
                              CategoryName = AppResources.guide_time_mode
                            , ImageSourceName = "qx_tf7_guide_jikoku_2"
                            , ImagePosX      = 0.5F
                            , ImagePosY      = CalcWatchTopYpos(WATCH_CENTER_ABSOLUTE_Y, 470)
                            , ImageWidth     = 290
                            , ImageHeight    = 470
                            , LayoutFlags   = AbsoluteLayoutFlags.XProportional
                        } 
                    },
                    {CateId.WatchMode3
                        , new GuideContent{
                              CategoryName = AppResources.guide_time_mode
                            , ImageSourceName = "qx_tf7_guide_jikoku_3"
                            , ImagePosX      = 0.5F
                            , ImagePosY      = CalcWatchTopYpos(WATCH_CENTER_ABSOLUTE_Y, 470)
                            , ImageWidth     = 290
                            , ImageHeight    = 470
                            , LayoutFlags   = AbsoluteLayoutFlags.XProportional
                        } 
                    },
                    {CateId.WatchMode4
                        , new GuideContent{
                              CategoryName = AppResources.guide_time_mode
                            , ImageSourceName = "qx_tf7_guide_jikoku_4"
                            , ImagePosX      = 0.5F
                            , ImagePosY      = CalcWatchTopYpos(WATCH_CENTER_ABSOLUTE_Y, 470)
                            , ImageWidth     = 290
                            , ImageHeight    = 470
                            , LayoutFlags   = AbsoluteLayoutFlags.XProportional
                        } 
                    },
                    {CateId.WorldTime
                        , new GuideContent{
                              CategoryName = AppResources.guide_world_time
                            , ImageSourceName = "qx_tf7_guide_wt"
                            , ImagePosX      = 0.5F
                            , ImagePosY      = CalcWatchTopYpos(WATCH_CENTER_ABSOLUTE_Y, 470)
                            , ImageWidth     = 290
                            , ImageHeight    = 470
                            , LayoutFlags   = AbsoluteLayoutFlags.XProportional
                        }
                    },
                    {CateId.StopWatch
                        , new GuideContent{
                              CategoryName = AppResources.guide_stopwatch
                            , ImageSourceName = "qx_tf7_guide_sw"
                            , ImagePosX      = 0.5F
                            , ImagePosY      = CalcWatchTopYpos(WATCH_CENTER_ABSOLUTE_Y, 470)
                            , ImageWidth     = 290
                            , ImageHeight    = 470
                            , LayoutFlags   = AbsoluteLayoutFlags.XProportional
                        }
                    },
                    {CateId.Timer
                        , new GuideContent{
                              CategoryName = AppResources.guide_timer
                            , ImageSourceName = "qx_tf7_guide_tm"
                            , ImagePosX      = 0.5F
                            , ImagePosY      = CalcWatchTopYpos(WATCH_CENTER_ABSOLUTE_Y, 470)
                            , ImageWidth     = 290
                            , ImageHeight    = 470
                            , LayoutFlags   = AbsoluteLayoutFlags.XProportional
                        }
                    },
                    {CateId.Alarm
                        , new GuideContent{
                              CategoryName = AppResources.guide_alarm
                            , ImageSourceName = "qx_tf7_guide_al"
                            , ImagePosX      = 0.5F
                            , ImagePosY      = CalcWatchTopYpos(WATCH_CENTER_ABSOLUTE_Y, 470)
                            , ImageWidth     = 290
                            , ImageHeight    = 470
                            , LayoutFlags   = AbsoluteLayoutFlags.XProportional
                        } 
                    },
                };
            // The watch view is 270 x 490, not the 290 x 470 used for the pictures. Passing 490 to
            // CalcWatchTopYpos keeps it on the same centre line as the pictures.
            mWatchView = WatchView.Create(WatchConstants.WatchModel.QXTF7, WatchView.WatchMode.GuideCategory);
            // Using the example values from CalcWatchTopYpos (centre 374, status bar 20,
            // navigation bar 44), Y is 374 − 245 − 20 − 44 − 61.5 = 3.5. That is 10 above the
            // pictures' 13.5, so the 20-taller view and the pictures share a centre. X 0.5 centres
            // the 270-wide view horizontally.
            AbsoluteLayout.SetLayoutBounds(mWatchView, new Rectangle(0.5, CalcWatchTopYpos(WATCH_CENTER_ABSOLUTE_Y, 490), 270, 490));
            // Only X is proportional, so Y, the 270 width and the 490 height in the bounds above
            // are all absolute values.
            AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.XProportional);
            // Scratch map from balloon id to view. SetLabels fills it, the LayoutGuideLabels
            // methods read it, and LayoutLabels clears it afterwards.
            mDetailLabels 
                = new Dictionary<LabelId, View>();
        }

        /// <summary>
        /// Has no initialiser. It is null before InitializeView runs and again after LayoutLabels,
        /// and it holds views only between those two points.
        /// </summary>
        private Dictionary<LabelId, View> mDetailLabels;

        /// <summary>
        /// Creates every balloon and label and adds it to its category layout. It relies on
        /// mDetailLayouts having an entry for each category id and on mDetailLabels being non-null,
        /// so it must run after InitializeView and before LayoutLabels.
        /// </summary>
        protected override void SetLabels()
        {
            // Each SetGuideLabels method writes only to its own category's layout and its own
            // LabelId keys, so the call order does not change the result. Any one of them throws
            // KeyNotFoundException if mDetailLayouts has no entry for its category.
            SetGuideLabels_WatchMode1();
            SetGuideLabels_WatchMode2();
            SetGuideLabels_WatchMode3();
            SetGuideLabels_WatchMode4();
            SetGuideLabels_WorldTime();
            SetGuideLabels_StopWatch();
            SetGuideLabels_Timer();
            SetGuideLabels_Alarm();
        }

        /// <summary>
        /// Keys for mDetailLabels. A TapArea entry is an invisible control laid over the balloon
        /// with the matching name. It receives the taps for that balloon.
        /// </summary>
        private enum LabelId {
             /// <summary>
             /// These values are used only as dictionary keys, and nothing here depends on their
             /// numeric values or their order. An id that a layout method reads but that was never
             /// added makes that layout method fail.
             /// </summary>
             WatchMode1_BlnSelectView
            ,WatchMode1_BlnSelectViewTapArea
            ,WatchMode1_LblBatteryIndicator
            ,WatchMode1_BlnMode
            ,WatchMode1_BlnConnect
            ,WatchMode1_BlnConnectTapArea
            ,WatchMode1_LblDate
            ,WatchMode1_BlnLight
            ,WatchMode1_BlnTimeAdjustment
            ,WatchMode1_BlnTimeAdjustmentTapArea
            ,WatchMode1_Detail_Guide

            ,WatchMode2_BlnSelectView
            ,WatchMode2_BlnSelectViewTapArea
            ,WatchMode2_LblBatteryIndicator
            ,WatchMode2_BlnMode
            ,WatchMode2_BlnConnect
            ,WatchMode2_BlnConnectTapArea
            ,WatchMode2_LblDay
            ,WatchMode2_BlnLight
            ,WatchMode2_BlnTimeAdjustment
            ,WatchMode2_BlnTimeAdjustmentTapArea
            ,WatchMode2_Detail_Guide

            ,WatchMode3_BlnSelectView
            ,WatchMode3_BlnSelectViewTapArea
            ,WatchMode3_LblBatteryIndicator
            ,WatchMode3_BlnMode
            ,WatchMode3_BlnConnect
            ,WatchMode3_BlnConnectTapArea
            ,WatchMode3_LblTime
            ,WatchMode3_BlnLight
            ,WatchMode3_BlnTimeAdjustment
            ,WatchMode3_BlnTimeAdjustmentTapArea
            ,WatchMode3_Detail_Guide

            ,WatchMode4_BlnSelectView
            ,WatchMode4_BlnSelectViewTapArea
            ,WatchMode4_LblBatteryIndicator
            ,WatchMode4_BlnMode
            ,WatchMode4_BlnConnect
            ,WatchMode4_BlnConnectTapArea
            ,WatchMode4_LblReminder
            ,WatchMode4_BlnLight
            ,WatchMode4_BlnTimeAdjustment
            ,WatchMode4_BlnTimeAdjustmentTapArea
            ,WatchMode4_Detail_Guide

            ,WorldTime_BlnMode
            ,WorldTime_BlnCityName
            ,WorldTime_BlnCityPlusFF
            ,WorldTime_BlnCityPlus
            ,WorldTime_LblWorldTimeMode
            ,WorldTime_LblWorldTime
            ,WorldTime_Detail_Guide

            ,StopWatch_BlnLapReset
            ,StopWatch_BlnSplitLap
            ,StopWatch_LblMode
            ,StopWatch_BlnMode
            ,StopWatch_BlnStartStop
            ,StopWatch_LblStopWatch
            ,StopWatch_Detail_Guide
            
            ,Timer_BlnMode
            ,Timer_BlnReset
            ,Timer_BlnStartStop
            ,Timer_LblTimerMode
            ,Timer_LblTimer
            ,Timer_Detail_Guide

            ,Alarm_BlnMode
            ,Alarm_BlnSwapOnOff
            ,Alarm_BlnSelect
            ,Alarm_LblAlarmMode
            ,Alarm_LblAlarm
            ,Alarm_Detail_Guide
        };
        /// <summary>
        /// All positions are offsets from the watch centre: CalcWatchTopYpos with height 0. A
        /// GetValueOrDefault miss returns null and the next member access throws, so every id read
        /// here must have been added in SetGuideLabels_WatchMode1.
        /// </summary>
        private void LayoutGuideLabels_WatchMode1() {
            // With a height of 0 the result is the watch centre in the detail layout's
            // coordinates. With the example numbers from CalcWatchTopYpos this is 374 − 20 − 44 −
            // 61.5 = 248.5. Each position below is passed to a helper as offsets from this one
            // value.
            var watchTopAbsolutePos = CalcWatchTopYpos(WATCH_CENTER_ABSOLUTE_Y,0);

            // The cast requires the entry to be a GuideBalloonWithState. If a plain
            // GuideBalloonView or a label were registered under this id, the cast throws
            // InvalidCastException.
            var label = (GuideBalloonWithState)mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode1_BlnSelectView);
            // The balloon is widened by 1 and the new width is stored on it. The overlay below
            // reads the stored width back, so the overlay matches the widened balloon.
            var width = label.GetWidth() + 1.0;
            label.SetWidth(width);
            // Read after SetWidth, so the height and the corner point below belong to the widened
            // balloon.
            var height = label.GetHeight();
            // The X offset 140 is used by every side balloon, while the Y offsets differ by
            // corner: 166 for the top corners and 190 for the bottom corners.
            var point = ToScreenPositonTopLeft(watchTopAbsolutePos, 140, 166, width, height);
            // AbsoluteLayoutFlags.None makes every bounds value absolute. The size is AutoSize, so
            // the balloon sizes itself, and the measured width and height are used only to work
            // out the corner point.
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // The tap area covers only the title strip, because h is the title height, not the
            // full balloon height. Taps on the detail text do not switch views.
            var overlay = mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode1_BlnSelectViewTapArea);
            // Reads back the width stored by SetWidth above, so w equals the width used for the
            // balloon's own position call.
            var w = label.GetWidth();
            var h = label.GetTitleHeight();
            // Uses the same reference and the same 140/166 offsets as the balloon, with the title
            // height in place of the full height. The helper therefore computes the overlay's
            // corner from the size of the title strip alone.
            point = ToScreenPositonTopLeft(watchTopAbsolutePos, 140, 166, w, h);
            AbsoluteLayout.SetLayoutFlags(overlay, AbsoluteLayoutFlags.None);
            // Unlike the balloons, the overlay gets an explicit width and height. Its size is
            // exactly the measured title strip, whatever its own content is.
            AbsoluteLayout.SetLayoutBounds(overlay
                , new Rectangle(point.X, point.Y, w, h));

            label = (GuideBalloonWithState)mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode1_BlnMode);
            width = label.GetWidth();
            height = label.GetHeight();
            // The mode balloon uses a Y offset of 140, not 190, so it sits above the connect
            // balloon, which also goes at the bottom left.
            point = ToScreenPositonBottomLeft(watchTopAbsolutePos, 140, 140, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            label = (GuideBalloonWithState)mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode1_BlnConnect);
            // The +1 is used both for positioning here and for the tap area below. The balloon's
            // own width is not changed.
            width = label.GetWidth() + 1.0;
            height = label.GetHeight();
            // The 190 Y offset puts the connect balloon further down than the mode balloon at 140
            // on the same side. Both use the 140 X offset.
            point = ToScreenPositonBottomLeft(watchTopAbsolutePos, 140, 190, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // The tap area reuses the point and size just computed for the connect balloon, so it
            // covers the whole balloon. This depends on point, width and height not being
            // reassigned in between.
            overlay = mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode1_BlnConnectTapArea);
            AbsoluteLayout.SetLayoutFlags(overlay, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(overlay
                , new Rectangle(point.X, point.Y, width, height));

            label = (GuideBalloonWithState)mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode1_BlnLight);
            // Light uses its measured width as is: there is no +1 and no SetWidth call.
            width = label.GetWidth();
            height = label.GetHeight();
            // Top right, mirroring the display-switch balloon at top left with the same 140 and
            // 166 offsets.
            point = ToScreenPositonTopRight(watchTopAbsolutePos, 140, 166, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            label = (GuideBalloonWithState)mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode1_BlnTimeAdjustment);
            width = label.GetWidth();
            height = label.GetHeight();
            // Bottom right with 140 and 190, mirroring the connect balloon on the left. No +1 is
            // added here, so the overlay below gets the balloon's size exactly as measured.
            point = ToScreenPositonBottomRight(watchTopAbsolutePos, 140, 190, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            overlay = mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode1_BlnTimeAdjustmentTapArea);
            // point, width and height still hold the time-adjustment balloon's values here, so
            // this overlay covers the whole balloon, as the connect overlay does.
            AbsoluteLayout.SetLayoutFlags(overlay, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(overlay
                , new Rectangle(point.X, point.Y, width, height));

            // Plain labels are registered as DordarioLabel. The cast throws InvalidCastException
            // if a balloon is stored under this id instead.
            var text = (DordarioLabel)mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode1_LblBatteryIndicator);
            // Plain labels are measured with GetWidth, then with GetHeight2 at that width. A
            // wrapped battery label therefore gets its real multi-line height before it is
            // positioned.
            width = GetWidth(text);
            height = mUtil.GetHeight2(text, width);
            // The Y offset 35 keeps the battery label on the top-left side but much nearer the
            // watch centre than the 166 balloon above it.
            point = ToScreenPositonTopLeft(watchTopAbsolutePos, 140, 35, width, height);
            AbsoluteLayout.SetLayoutFlags(text, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(text
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            text = (DordarioLabel)mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode1_LblDate);
            width = GetWidth(text);
            height = mUtil.GetHeight2(text, width);
            // The negative X offset places the label at the left of the watch centre line rather
            // than at the outer edge.
            point = ToScreenPositonBottomLeft(watchTopAbsolutePos, -16, 108, width, height);
            AbsoluteLayout.SetLayoutFlags(text, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(text
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // The cast matches the OpenWebSiteButton registered in SetGuideLabels_WatchMode1. Any
            // other type under this id throws InvalidCastException.
            var linkButton = (OpenWebSiteButton)mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode1_Detail_Guide);
            // Places the link button 5 above the bottom of the detail view. This relies on
            // HeightRequest being set. At the Xamarin.Forms default of -1, the button would sit 4
            // above the bottom rather than 5 + its height.
            point.Y = DetailViewHeight() - 5 - linkButton.HeightRequest;
            // Worked example: with DetailViewHeight 458.5 and a HeightRequest of 40, Y is 458.5 −
            // 5 − 40 = 413.5. Proportional X 0.5 centres the button horizontally, while AutoSize
            // lets it keep its own size.
            AbsoluteLayout.SetLayoutFlags(linkButton, AbsoluteLayoutFlags.XProportional);
            AbsoluteLayout.SetLayoutBounds(linkButton
                , new Rectangle(0.5, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // The background is made visible only after its balloons are positioned. It throws if
            // mDetailBackground has no entry for this category.
            var profile = mDetailBackground.GetValueOrDefault(CateId.WatchMode1);
            profile.IsVisible = true;
        }
        /// <summary>
        /// Tapping the display-switch title cycles through the time-mode variants: 1 goes to 2, 2
        /// to 3, 3 to 4 and 4 back to 1. IndexOf returns -1 if the target id is missing from
        /// mCategories.
        /// </summary>
        private void View1TapArea1_Clicked(object aSender, EventArgs aArg) {
            // Logs the handler name with an empty tag before acting.
            Log.Debug("", "GuideCategoryPageQXTF7.View1TapArea1_Clicked()");
            // The category selector is hidden before the switch.
            HideCategorySelector();
            // The index comes from mCategories, so SwitchCategory receives the same index order
            // used for mWatchModes.
            var idx = mCategories.IndexOf(CateId.WatchMode2);
            // mCategories holds WatchMode2 at index 5, after WatchMode1, WorldTime, StopWatch,
            // Timer and Alarm, so idx is 5 here.
            SwitchCategory(idx, false);
        }
        private void View1TapArea2_Clicked(object aSender, EventArgs aArg) {
            Log.Debug("", "GuideCategoryPageQXTF7.View1TapArea2_Clicked()");
            HideCategorySelector();
            // WatchMode3 is at index 6 of mCategories.
            var idx = mCategories.IndexOf(CateId.WatchMode3);
            SwitchCategory(idx, false);
        }
        private void View1TapArea3_Clicked(object aSender, EventArgs aArg) {
            Log.Debug("", "GuideCategoryPageQXTF7.View1TapArea3_Clicked()");
            HideCategorySelector();
            // WatchMode4 is at index 7, the last entry of mCategories.
            var idx = mCategories.IndexOf(CateId.WatchMode4);
            SwitchCategory(idx, false);
        }
        private void View1TapArea4_Clicked(object aSender, EventArgs aArg) {
            Log.Debug("", "GuideCategoryPageQXTF7.View1TapArea4_Clicked()");
            HideCategorySelector();
            // WatchMode1 is at index 0, so tapping on the fourth variant returns to the category
            // the page opens on.
            var idx = mCategories.IndexOf(CateId.WatchMode1);
            SwitchCategory(idx, false);
        }
        /// <summary>
        /// The sender must be a CasioCompoundControl. This handler is attached only to the connect
        /// tap-area overlays.
        /// </summary>
        private void View3TapArea_Clicked(object aSender, EventArgs aArg) {
            // A new connection guide page is created on every tap and passed to OnTapAction
            // together with the tapped overlay. The cast throws InvalidCastException if this
            // handler is ever attached to a sender of another type.
            OnTapAction((DordarioCompoundControl)aSender
                , new GuideBLEConnectionPageQXTF7());
        }
        /// <summary>
        /// Attached only to the time-adjustment tap-area overlays. It opens the time reception
        /// guide.
        /// </summary>
        private void View5TapArea_Clicked(object aSender, EventArgs aArg) {
            // Works like View3TapArea_Clicked: each tap creates a new time reception guide page
            // and passes it to OnTapAction along with the tapped overlay.
            OnTapAction((DordarioCompoundControl)aSender
                , new GuideTimeReceptionPageQXTF7());
        }
        /// <summary>
        /// Asks for confirmation before leaving the app. On cancel it returns without opening
        /// anything. This is async void, so an exception thrown here is not seen by the caller. new
        /// Uri throws on a null or malformed Url.
        /// </summary>
        private async void ViewDetailGuideButton_Clicked(object aSender, EventArgs aArg) {
            string displayMessage
                = AppResources.display_g_shock_site; 
            // DisplayAlert returns true only when the accept button, here labelled with the ok
            // text, is pressed. Cancel gives false, and the method returns without opening
            // anything.
            if (!await DisplayAlert(null, displayMessage, AppResources.ok, AppResources.cancel)) {
                return;
            }
            // The sender is the button whose Clicked event fired. Every link button on this page
            // is wired to this handler in its SetGuideLabels method.
            var linkBtn = (OpenWebSiteButton)aSender;
            // The address comes from the button's Url property and is opened only after the user
            // confirms above.
            Device.OpenUri(new Uri(linkBtn.Url));
        }

        /// <summary>
        /// Same placement as LayoutGuideLabels_WatchMode1, reading the WatchMode2 ids. The
        /// bottom-left label is the day label.
        /// </summary>
        private void LayoutGuideLabels_WatchMode2() {
            // Reads WATCH_CENTER_ABSOLUTE_Y again, so this method uses the ContentsArea height at
            // the moment it runs, not the value WatchMode1 saw.
            var watchTopAbsolutePos = CalcWatchTopYpos(WATCH_CENTER_ABSOLUTE_Y,0);

            var label = (GuideBalloonWithState)mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode2_BlnSelectView);
            var width = label.GetWidth() + 1.0;
            // Every call grows the stored width by 1 again. LayoutLabels calls this method once
            // and then clears mDetailLabels, so the balloon is widened only once per page.
            label.SetWidth(width);
            var height = label.GetHeight();
            var point = ToScreenPositonTopLeft(watchTopAbsolutePos, 140, 166, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var overlay = mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode2_BlnSelectViewTapArea);
            var w = label.GetWidth();
            var h = label.GetTitleHeight();
            // Only taps on this title strip reach View1TapArea2_Clicked, which switches the page
            // to WatchMode3.
            point = ToScreenPositonTopLeft(watchTopAbsolutePos, 140, 166, w, h);
            AbsoluteLayout.SetLayoutFlags(overlay, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(overlay
                , new Rectangle(point.X, point.Y, w, h));

            label = (GuideBalloonWithState)mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode2_BlnMode);
            width = label.GetWidth();
            height = label.GetHeight();
            // The mode balloon at 140 and the connect balloon at 190 share the bottom-left side,
            // as in WatchMode1.
            point = ToScreenPositonBottomLeft(watchTopAbsolutePos, 140, 140, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            label = (GuideBalloonWithState)mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode2_BlnConnect);
            width = label.GetWidth() + 1.0;
            height = label.GetHeight();
            point = ToScreenPositonBottomLeft(watchTopAbsolutePos, 140, 190, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            overlay = mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode2_BlnConnectTapArea);
            AbsoluteLayout.SetLayoutFlags(overlay, AbsoluteLayoutFlags.None);
            // Taps on this overlay call View3TapArea_Clicked, which opens the connection guide.
            AbsoluteLayout.SetLayoutBounds(overlay
                , new Rectangle(point.X, point.Y, width, height));

            label = (GuideBalloonWithState)mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode2_BlnLight);
            width = label.GetWidth();
            height = label.GetHeight();
            point = ToScreenPositonTopRight(watchTopAbsolutePos, 140, 166, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            label = (GuideBalloonWithState)mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode2_BlnTimeAdjustment);
            width = label.GetWidth();
            height = label.GetHeight();
            point = ToScreenPositonBottomRight(watchTopAbsolutePos, 140, 190, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            overlay = mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode2_BlnTimeAdjustmentTapArea);
            AbsoluteLayout.SetLayoutFlags(overlay, AbsoluteLayoutFlags.None);
            // Taps on this overlay call View5TapArea_Clicked, which opens the time reception
            // guide.
            AbsoluteLayout.SetLayoutBounds(overlay
                , new Rectangle(point.X, point.Y, width, height));

            var text = (DordarioLabel)mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode2_LblBatteryIndicator);
            width = GetWidth(text);
            height = mUtil.GetHeight2(text, width);
            point = ToScreenPositonTopLeft(watchTopAbsolutePos, 140, 35, width, height);
            AbsoluteLayout.SetLayoutFlags(text, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(text
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            text = (DordarioLabel)mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode2_LblDay);
            width = GetWidth(text);
            height = mUtil.GetHeight2(text, width);
            // The day label takes the same −16, 108 position as the date label in WatchMode1, so
            // it stays in place when the variants switch.
            point = ToScreenPositonBottomLeft(watchTopAbsolutePos, -16, 108, width, height);
            AbsoluteLayout.SetLayoutFlags(text, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(text
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var linkButton = (OpenWebSiteButton)mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode2_Detail_Guide);
            // Same bottom anchor as WatchMode1. Every category places its link button at
            // DetailViewHeight − 5 − HeightRequest.
            point.Y = DetailViewHeight() - 5 - linkButton.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(linkButton, AbsoluteLayoutFlags.XProportional);
            AbsoluteLayout.SetLayoutBounds(linkButton
                , new Rectangle(0.5, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Shows the WatchMode2 background once all its views are placed.
            var profile = mDetailBackground.GetValueOrDefault(CateId.WatchMode2);
            profile.IsVisible = true;
        }
        /// <summary>
        /// Same placement as LayoutGuideLabels_WatchMode1, reading the WatchMode3 ids. The
        /// bottom-left label is the hours-and-minutes label.
        /// </summary>
        private void LayoutGuideLabels_WatchMode3() {
            // Same reference point as the other time-mode variants, so the balloons line up when
            // the display-switch balloon cycles between pages.
            var watchTopAbsolutePos = CalcWatchTopYpos(WATCH_CENTER_ABSOLUTE_Y,0);

            var label = (GuideBalloonWithState)mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode3_BlnSelectView);
            var width = label.GetWidth() + 1.0;
            label.SetWidth(width);
            var height = label.GetHeight();
            var point = ToScreenPositonTopLeft(watchTopAbsolutePos, 140, 166, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var overlay = mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode3_BlnSelectViewTapArea);
            var w = label.GetWidth();
            var h = label.GetTitleHeight();
            // Only taps on this title strip reach View1TapArea3_Clicked, which switches the page
            // to WatchMode4.
            point = ToScreenPositonTopLeft(watchTopAbsolutePos, 140, 166, w, h);
            AbsoluteLayout.SetLayoutFlags(overlay, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(overlay
                , new Rectangle(point.X, point.Y, w, h));

            label = (GuideBalloonWithState)mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode3_BlnMode);
            width = label.GetWidth();
            height = label.GetHeight();
            point = ToScreenPositonBottomLeft(watchTopAbsolutePos, 140, 140, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            label = (GuideBalloonWithState)mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode3_BlnConnect);
            // Here too the +1 on the connect balloon affects only the position and the overlay
            // size. The balloon itself is not widened.
            width = label.GetWidth() + 1.0;
            height = label.GetHeight();
            point = ToScreenPositonBottomLeft(watchTopAbsolutePos, 140, 190, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            overlay = mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode3_BlnConnectTapArea);
            AbsoluteLayout.SetLayoutFlags(overlay, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(overlay
                , new Rectangle(point.X, point.Y, width, height));

            label = (GuideBalloonWithState)mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode3_BlnLight);
            width = label.GetWidth();
            height = label.GetHeight();
            point = ToScreenPositonTopRight(watchTopAbsolutePos, 140, 166, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            label = (GuideBalloonWithState)mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode3_BlnTimeAdjustment);
            width = label.GetWidth();
            height = label.GetHeight();
            point = ToScreenPositonBottomRight(watchTopAbsolutePos, 140, 190, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            overlay = mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode3_BlnTimeAdjustmentTapArea);
            AbsoluteLayout.SetLayoutFlags(overlay, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(overlay
                , new Rectangle(point.X, point.Y, width, height));

            var text = (DordarioLabel)mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode3_LblBatteryIndicator);
            width = GetWidth(text);
            height = mUtil.GetHeight2(text, width);
            point = ToScreenPositonTopLeft(watchTopAbsolutePos, 140, 35, width, height);
            AbsoluteLayout.SetLayoutFlags(text, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(text
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            text = (DordarioLabel)mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode3_LblTime);
            width = GetWidth(text);
            height = mUtil.GetHeight2(text, width);
            // The hours-and-minutes label uses the shared −16, 108 slot of the time-mode bottom
            // labels.
            point = ToScreenPositonBottomLeft(watchTopAbsolutePos, -16, 108, width, height);
            AbsoluteLayout.SetLayoutFlags(text, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(text
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var linkButton = (OpenWebSiteButton)mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode3_Detail_Guide);
            point.Y = DetailViewHeight() - 5 - linkButton.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(linkButton, AbsoluteLayoutFlags.XProportional);
            AbsoluteLayout.SetLayoutBounds(linkButton
                , new Rectangle(0.5, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Shows the WatchMode3 background once all its views are placed.
            var profile = mDetailBackground.GetValueOrDefault(CateId.WatchMode3);
            profile.IsVisible = true;
        }
        /// <summary>
        /// Same placement as LayoutGuideLabels_WatchMode1, reading the WatchMode4 ids. The
        /// bottom-left label is the reminder label.
        /// </summary>
        private void LayoutGuideLabels_WatchMode4() {
            var watchTopAbsolutePos = CalcWatchTopYpos(WATCH_CENTER_ABSOLUTE_Y,0);

            var label = (GuideBalloonWithState)mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode4_BlnSelectView);
            var width = label.GetWidth() + 1.0;
            label.SetWidth(width);
            var height = label.GetHeight();
            var point = ToScreenPositonTopLeft(watchTopAbsolutePos, 140, 166, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var overlay = mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode4_BlnSelectViewTapArea);
            var w = label.GetWidth();
            var h = label.GetTitleHeight();
            // Only taps on this title strip reach View1TapArea4_Clicked, which returns to
            // WatchMode1 and closes the four-step cycle.
            point = ToScreenPositonTopLeft(watchTopAbsolutePos, 140, 166, w, h);
            AbsoluteLayout.SetLayoutFlags(overlay, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(overlay
                , new Rectangle(point.X, point.Y, w, h));

            label = (GuideBalloonWithState)mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode4_BlnMode);
            width = label.GetWidth();
            height = label.GetHeight();
            point = ToScreenPositonBottomLeft(watchTopAbsolutePos, 140, 140, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            label = (GuideBalloonWithState)mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode4_BlnConnect);
            width = label.GetWidth() + 1.0;
            height = label.GetHeight();
            point = ToScreenPositonBottomLeft(watchTopAbsolutePos, 140, 190, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            overlay = mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode4_BlnConnectTapArea);
            AbsoluteLayout.SetLayoutFlags(overlay, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(overlay
                , new Rectangle(point.X, point.Y, width, height));

            label = (GuideBalloonWithState)mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode4_BlnLight);
            width = label.GetWidth();
            height = label.GetHeight();
            point = ToScreenPositonTopRight(watchTopAbsolutePos, 140, 166, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            label = (GuideBalloonWithState)mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode4_BlnTimeAdjustment);
            width = label.GetWidth();
            height = label.GetHeight();
            point = ToScreenPositonBottomRight(watchTopAbsolutePos, 140, 190, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            overlay = mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode4_BlnTimeAdjustmentTapArea);
            AbsoluteLayout.SetLayoutFlags(overlay, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(overlay
                , new Rectangle(point.X, point.Y, width, height));

            var text = (DordarioLabel)mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode4_LblBatteryIndicator);
            width = GetWidth(text);
            height = mUtil.GetHeight2(text, width);
            point = ToScreenPositonTopLeft(watchTopAbsolutePos, 140, 35, width, height);
            AbsoluteLayout.SetLayoutFlags(text, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(text
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            text = (DordarioLabel)mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode4_LblReminder);
            width = GetWidth(text);
            height = mUtil.GetHeight2(text, width);
            // The reminder label takes the same −16, 108 slot as the bottom labels of the other
            // three variants.
            point = ToScreenPositonBottomLeft(watchTopAbsolutePos, -16, 108, width, height);
            AbsoluteLayout.SetLayoutFlags(text, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(text
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var linkButton = (OpenWebSiteButton)mDetailLabels.GetValueOrDefault(
                LabelId.WatchMode4_Detail_Guide);
            point.Y = DetailViewHeight() - 5 - linkButton.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(linkButton, AbsoluteLayoutFlags.XProportional);
            AbsoluteLayout.SetLayoutBounds(linkButton
                , new Rectangle(0.5, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Shows the WatchMode4 background once all its views are placed.
            var profile = mDetailBackground.GetValueOrDefault(CateId.WatchMode4);
            profile.IsVisible = true;
        }
        /// <summary>
        /// World time has no tap areas. All balloons are GuideBalloonView, and a
        /// GuideBalloonWithState entry would fail the cast.
        /// </summary>
        private void LayoutGuideLabels_WorldTime() {
            // World time has no display-switch balloon, so no SetWidth call and no title-strip
            // overlay follow in this method.
            var watchTopAbsolutePos = CalcWatchTopYpos(WATCH_CENTER_ABSOLUTE_Y,0);

            var label = (GuideBalloonView)mDetailLabels.GetValueOrDefault(
                LabelId.WorldTime_BlnMode);
            var width = label.GetWidth();
            var height = label.GetHeight();
            // With no connect balloon on this page, the mode balloon takes the 190 bottom-left
            // slot instead of the 140 it uses in the time modes.
            var point = ToScreenPositonBottomLeft(watchTopAbsolutePos, 140, 190, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            label = (GuideBalloonView)mDetailLabels.GetValueOrDefault(
                LabelId.WorldTime_BlnCityName);
            width = label.GetWidth();
            height = label.GetHeight();
            // The city name balloon takes the top-left 166 slot that the display-switch balloon
            // uses in the time modes.
            point = ToScreenPositonTopLeft(watchTopAbsolutePos, 140, 166, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            label = (GuideBalloonView)mDetailLabels.GetValueOrDefault(
                LabelId.WorldTime_BlnCityPlusFF);
            width = label.GetWidth();
            height = label.GetHeight();
            // CityPlusFF takes the bottom-right 190 slot. Its height stays in height for the
            // stacking calculation that follows.
            point = ToScreenPositonBottomRight(watchTopAbsolutePos, 140, 190, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            label = (GuideBalloonView)mDetailLabels.GetValueOrDefault(
                LabelId.WorldTime_BlnCityPlus);
            // height still holds the CityPlusFF balloon's height at this point. That places
            // CityPlus above it with a 5 gap. For example, a height of 40 gives 190 - 45 = 145.
            // This line must stay before height is reassigned.
            var offsetY = 190-(height+5);
            width = label.GetWidth();
            height = label.GetHeight();
            // offsetY takes the place of a fixed offset, so CityPlus moves with the height of the
            // balloon below it. A taller CityPlusFF pushes CityPlus further up.
            point = ToScreenPositonBottomRight(watchTopAbsolutePos, 140, offsetY, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var text = (DordarioLabel)mDetailLabels.GetValueOrDefault(
                LabelId.WorldTime_LblWorldTimeMode);
            // The +1 width is also passed to GetHeight2, so the measured height matches the
            // widened label.
            width = GetWidth(text) + 1;
            // Example: if GetWidth returns 120, the label is measured at 121 wide and the same 121
            // goes to the position helper.
            height = mUtil.GetHeight2(text, width);
            // The label goes to the top-left 35 slot that holds the battery label in the time
            // modes.
            point = ToScreenPositonTopLeft(watchTopAbsolutePos, 140, 35, width, height);
            AbsoluteLayout.SetLayoutFlags(text, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(text
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            text = (DordarioLabel)mDetailLabels.GetValueOrDefault(
                LabelId.WorldTime_LblWorldTime);
            width = GetWidth(text);
            height = mUtil.GetHeight2(text, width);
            // World time reuses the −16, 108 slot of the time-mode bottom labels.
            point = ToScreenPositonBottomLeft(watchTopAbsolutePos, -16, 108, width, height);
            AbsoluteLayout.SetLayoutFlags(text, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(text
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var linkButton = (OpenWebSiteButton)mDetailLabels.GetValueOrDefault(
                LabelId.WorldTime_Detail_Guide);
            point.Y = DetailViewHeight() - 5 - linkButton.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(linkButton, AbsoluteLayoutFlags.XProportional);
            AbsoluteLayout.SetLayoutBounds(linkButton
                , new Rectangle(0.5, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var profile = mDetailBackground.GetValueOrDefault(CateId.WorldTime);
            // Shows the world time background once all its views are placed.
            profile.IsVisible = true;
        }
        /// <summary>
        /// Start/stop goes at the bottom right, lap/reset at the top left, and split/lap is stacked
        /// directly above lap/reset.
        /// </summary>
        private void LayoutGuideLabels_StopWatch() {
            var watchTopAbsolutePos = CalcWatchTopYpos(WATCH_CENTER_ABSOLUTE_Y,0);

            var label = (GuideBalloonView)mDetailLabels.GetValueOrDefault(
                LabelId.StopWatch_BlnMode);
            var width = label.GetWidth();
            var height = label.GetHeight();
            // The mode balloon sits at bottom left with 190, as on the world time page.
            var point = ToScreenPositonBottomLeft(watchTopAbsolutePos, 140, 190, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            label = (GuideBalloonView)mDetailLabels.GetValueOrDefault(
                LabelId.StopWatch_BlnLapReset);
            width = label.GetWidth();
            height = label.GetHeight();
            // Lap/reset goes at top left. Its height is kept for the split/lap offset below.
            point = ToScreenPositonTopLeft(watchTopAbsolutePos, 140, 166, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            label = (GuideBalloonView)mDetailLabels.GetValueOrDefault(
                LabelId.StopWatch_BlnSplitLap);
            // height is still the lap/reset balloon's height here. That stacks split/lap 5 above
            // it. For example, 166 - (30 + 5) = 131. Keep this line before height is reassigned.
            var offsetY = 166-(height+5);
            // The +1 goes only into the width passed to the position helper. There is no SetWidth
            // call, so the balloon keeps its measured width.
            width = label.GetWidth() + 1.0;
            height = label.GetHeight();
            point = ToScreenPositonTopLeft(watchTopAbsolutePos, 140, offsetY, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            label = (GuideBalloonView)mDetailLabels.GetValueOrDefault(
                LabelId.StopWatch_BlnStartStop);
            width = label.GetWidth();
            height = label.GetHeight();
            // Start/stop goes at bottom right with the 190 offset.
            point = ToScreenPositonBottomRight(watchTopAbsolutePos, 140, 190, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var text = (DordarioLabel)mDetailLabels.GetValueOrDefault(
                LabelId.StopWatch_LblMode);
            width = GetWidth(text);
            height = mUtil.GetHeight2(text, width);
            // Uses a Y offset of 36 and, for the label below, 123. These differ from the 35/108
            // used by the other modes, which may be because these labels are taller.
            point = ToScreenPositonTopLeft(watchTopAbsolutePos, 140, 36, width, height);
            AbsoluteLayout.SetLayoutFlags(text, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(text
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            text = (DordarioLabel)mDetailLabels.GetValueOrDefault(
                LabelId.StopWatch_LblStopWatch);
            width = GetWidth(text);
            height = mUtil.GetHeight2(text, width);
            // The Y offset 123 is 15 more than the 108 used by the time-mode and world time bottom
            // labels. The timer page uses 123 as well.
            point = ToScreenPositonBottomLeft(watchTopAbsolutePos, -16, 123, width, height);
            AbsoluteLayout.SetLayoutFlags(text, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(text
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var linkButton = (OpenWebSiteButton)mDetailLabels.GetValueOrDefault(
                LabelId.StopWatch_Detail_Guide);
            point.Y = DetailViewHeight() - 5 - linkButton.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(linkButton, AbsoluteLayoutFlags.XProportional);
            AbsoluteLayout.SetLayoutBounds(linkButton
                , new Rectangle(0.5, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Shows the stopwatch background once all its views are placed.
            var profile = mDetailBackground.GetValueOrDefault(CateId.StopWatch);
            profile.IsVisible = true;
        }
        /// <summary>
        /// Uses the stopwatch anchoring without the stacked split/lap balloon. Mode goes at bottom
        /// left with 190, reset at top left with 166 and start/stop at bottom right with 190. The
        /// labels use the 35 and 123 offsets.
        /// </summary>
        private void LayoutGuideLabels_Timer() {
            var watchTopAbsolutePos = CalcWatchTopYpos(WATCH_CENTER_ABSOLUTE_Y,0);

            var label = (GuideBalloonView)mDetailLabels.GetValueOrDefault(
                LabelId.Timer_BlnMode);
            var width = label.GetWidth();
            var height = label.GetHeight();
            var point = ToScreenPositonBottomLeft(watchTopAbsolutePos, 140, 190, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            label = (GuideBalloonView)mDetailLabels.GetValueOrDefault(
                LabelId.Timer_BlnReset);
            width = label.GetWidth();
            height = label.GetHeight();
            point = ToScreenPositonTopLeft(watchTopAbsolutePos, 140, 166, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            label = (GuideBalloonView)mDetailLabels.GetValueOrDefault(
                LabelId.Timer_BlnStartStop);
            width = label.GetWidth();
            height = label.GetHeight();
            point = ToScreenPositonBottomRight(watchTopAbsolutePos, 140, 190, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var text = (DordarioLabel)mDetailLabels.GetValueOrDefault(
                LabelId.Timer_LblTimerMode);
            // The +2 width also feeds the height measurement, which can keep the timer label from
            // wrapping one step early.
            width = GetWidth(text) + 2;
            // Example: a measured width of 100 becomes 102, and GetHeight2 measures the height at
            // 102.
            height = mUtil.GetHeight2(text, width);
            point = ToScreenPositonTopLeft(watchTopAbsolutePos, 140, 35, width, height);
            AbsoluteLayout.SetLayoutFlags(text, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(text
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            text = (DordarioLabel)mDetailLabels.GetValueOrDefault(
                LabelId.Timer_LblTimer);
            width = GetWidth(text);
            height = mUtil.GetHeight2(text, width);
            // Same −16, 123 slot as the stopwatch bottom label.
            point = ToScreenPositonBottomLeft(watchTopAbsolutePos, -16, 123, width, height);
            AbsoluteLayout.SetLayoutFlags(text, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(text
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var linkButton = (OpenWebSiteButton)mDetailLabels.GetValueOrDefault(
                LabelId.Timer_Detail_Guide);
            point.Y = DetailViewHeight() - 5 - linkButton.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(linkButton, AbsoluteLayoutFlags.XProportional);
            AbsoluteLayout.SetLayoutBounds(linkButton
                , new Rectangle(0.5, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Shows the timer background once all its views are placed.
            var profile = mDetailBackground.GetValueOrDefault(CateId.Timer);
            profile.IsVisible = true;
        }
        /// <summary>
        /// Same corner scheme as the timer page: mode at the bottom left, on/off at the top left
        /// and select at the bottom right.
        /// </summary>
        private void LayoutGuideLabels_Alarm() {
            var watchTopAbsolutePos = CalcWatchTopYpos(WATCH_CENTER_ABSOLUTE_Y,0);

            var label = (GuideBalloonView)mDetailLabels.GetValueOrDefault(
                LabelId.Alarm_BlnMode);
            var width = label.GetWidth();
            var height = label.GetHeight();
            var point = ToScreenPositonBottomLeft(watchTopAbsolutePos, 140, 190, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            label = (GuideBalloonView)mDetailLabels.GetValueOrDefault(
                LabelId.Alarm_BlnSwapOnOff);
            width = label.GetWidth();
            height = label.GetHeight();
            point = ToScreenPositonTopLeft(watchTopAbsolutePos, 140, 166, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            label = (GuideBalloonView)mDetailLabels.GetValueOrDefault(
                LabelId.Alarm_BlnSelect);
            width = label.GetWidth();
            height = label.GetHeight();
            point = ToScreenPositonBottomRight(watchTopAbsolutePos, 140, 190, width, height);
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(label
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var text = (DordarioLabel)mDetailLabels.GetValueOrDefault(
                LabelId.Alarm_LblAlarmMode);
            // The +1 also goes into GetHeight2, as with the world time mode label, so the height
            // matches the width used for positioning.
            width = GetWidth(text) + 1;
            height = mUtil.GetHeight2(text, width);
            point = ToScreenPositonTopLeft(watchTopAbsolutePos, 140, 35, width, height);
            AbsoluteLayout.SetLayoutFlags(text, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(text
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            text = (DordarioLabel)mDetailLabels.GetValueOrDefault(
                LabelId.Alarm_LblAlarm);
            // Both alarm labels use the +1 width. This one uses a Y offset of 124.
            width = GetWidth(text) + 1;
            height = mUtil.GetHeight2(text, width);
            // The offset 124 is one more than the stopwatch and timer offset of 123, and 16 more
            // than the 108 slot.
            point = ToScreenPositonBottomLeft(watchTopAbsolutePos, -16, 124, width, height);
            AbsoluteLayout.SetLayoutFlags(text, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(text
                , new Rectangle(point.X, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var linkButton = (OpenWebSiteButton)mDetailLabels.GetValueOrDefault(
                LabelId.Alarm_Detail_Guide);
            point.Y = DetailViewHeight() - 5 - linkButton.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(linkButton, AbsoluteLayoutFlags.XProportional);
            AbsoluteLayout.SetLayoutBounds(linkButton
                , new Rectangle(0.5, point.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Shows the alarm background once all its views are placed.
            var profile = mDetailBackground.GetValueOrDefault(CateId.Alarm);
            profile.IsVisible = true;
        }

        /// <summary>
        /// Positions every balloon, selects the first category, then drops mDetailLabels. After
        /// this runs, any call to SetLabels or a LayoutGuideLabels method throws, so the pair runs
        /// only once per page instance.
        /// </summary>
        protected override void LayoutLabels()
        {
            // The eight layout calls read disjoint ids, so their order does not change any
            // position. All of them must finish before the map is dropped below.
            LayoutGuideLabels_WatchMode1();
            LayoutGuideLabels_WatchMode2();
            LayoutGuideLabels_WatchMode3();
            LayoutGuideLabels_WatchMode4();
            LayoutGuideLabels_WorldTime();
            LayoutGuideLabels_StopWatch();
            LayoutGuideLabels_Timer();
            // By this point each of the eight layout methods has made its own category background
            // visible.
            LayoutGuideLabels_Alarm();

            // Index 0 of mCategories is WatchMode1, so the page opens on the first time-mode
            // variant.
            SwitchCategorySelector(0);
            // Only the id map is dropped. The views stay alive as children of their category
            // layouts, and the overlays and link buttons keep their event handlers.
            mDetailLabels = null;
        }

        /// <summary>
        /// The balloon views here must all be added to mDetailLabels under the ids that
        /// LayoutGuideLabels_WatchMode1 reads. Dictionary.Add throws if an id is added twice.
        /// </summary>
        private void SetGuideLabels_WatchMode1()
        {
            // The display names of the four time-mode variants, in the same order as WatchMode1 to
            // WatchMode4. The index passed to GuideBalloonWithState picks the current one.
            var formats = new string[]{                         
                AppResources.guide_date,
                AppResources.guide_day,
                AppResources.hours_and_minutes,
                AppResources.reminder_2
            }; 
            // The index 0 matches WatchMode1. Each variant page passes its own position in
            // formats.
            var view1 = new GuideBalloonWithState(AppResources.guide_switch_display, formats, 0){
                  TitleAutomationId = "ATLabel_WatchMode1View1Title"
                , DetailAutomationId = "ATLabel_WatchMode1View1Detail"};
            // mDetailLayouts[CateId.WatchMode1] uses the indexer, so a missing category throws
            // KeyNotFoundException. Children are drawn in the order they are added.
            mDetailLayouts[CateId.WatchMode1].Children.Add(view1);
            // The overlay is added after the balloon, so it is drawn above the balloon and
            // receives its taps.
            var overlay1 = new DordarioCompoundControl{
                  AutomationId = "ATControl_WatchMode1Title1"
            };
            // This overlay's handler switches to WatchMode2. Each variant wires its overlay to the
            // handler that leads to the next variant.
            overlay1.Clicked += View1TapArea1_Clicked;
            mDetailLayouts[CateId.WatchMode1].Children.Add(overlay1);

            // The mode balloon has its title and detail start-aligned, and its text goes through
            // ReplaceLineCode before display.
            var view2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone){
                  Title = AppResources.guide_short_press
                , TitleAutomationId = "ATLabel_WatchMode1View2Title"
                , TitleHorizontalOptions = LayoutOptions.Start
                , Detail = GarrezoAppPage.ReplaceLineCode(AppResources.mode)
                , DetailAutomationId = "ATLabel_WatchMode1View2Detail"
                , DetailHorizontalOptions = LayoutOptions.Start};
            mDetailLayouts[CateId.WatchMode1].Children.Add(view2);

            // This balloon type has a link at the bottom. Taps on it reach View3TapArea_Clicked
            // through overlay3, which is sized over the whole balloon.
            var view3 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkAtBottom){
                  Title = AppResources.guide_hold_3s
                , TitleAutomationId = "ATLabel_WatchMode1View3Title"
                , TitleHorizontalOptions = LayoutOptions.Start
                , Detail = GarrezoAppPage.ReplaceLineCode(AppResources.guide_connection)
                , DetailAutomationId = "ATLabel_WatchMode1View3Detail"
                , DetailHorizontalOptions = LayoutOptions.End
                , DetailHorizontalAlignment = TextAlignment.Start};
            mDetailLayouts[CateId.WatchMode1].Children.Add(view3);
            // All four time-mode variants give their connect overlay this same AutomationId.
            var overlay3 = new DordarioCompoundControl{AutomationId = "ATControl_Detail1"};
            // Taps open the connection guide through View3TapArea_Clicked, which casts the sender
            // to this control type.
            overlay3.Clicked += View3TapArea_Clicked;
            mDetailLayouts[CateId.WatchMode1].Children.Add(overlay3);

            // The light balloon has its title, detail and text alignment all end-aligned, matching
            // its top-right position.
            var view4 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone){
                  Title = AppResources.guide_short_press
                , TitleAutomationId = "ATLabel_WatchMode1View4Title"
                , TitleHorizontalOptions = LayoutOptions.End
                , Detail = AppResources.guide_illumination
                , DetailAutomationId = "ATLabel_WatchMode1View4Detail"
                , DetailHorizontalOptions = LayoutOptions.End
                , DetailHorizontalAlignment = TextAlignment.End};
            mDetailLayouts[CateId.WatchMode1].Children.Add(view4);

            // No title. Three resource lines are joined with newlines. In WatchMode1 and
            // WatchMode4 the joined text is not passed through ReplaceLineCode, while WatchMode2
            // and WatchMode3 do pass it through.
            var view5 = new GuideBalloonView(GuideBalloonView.WinType.NoTitleAndLinkAtBottom){
                  Detail = AppResources.guide_time_adjustment + "\n" + 
                      AppResources.guide_time_and_place + "\n" + 
                      AppResources.guide_phone_finder
                , DetailAutomationId = "ATLabel_WatchMode1View5Detail"
                , DetailHorizontalOptions = LayoutOptions.End
                , DetailHorizontalAlignment = TextAlignment.End};
            mDetailLayouts[CateId.WatchMode1].Children.Add(view5);
            var overlay5 = new DordarioCompoundControl{AutomationId = "ATControl_Detail5"};
            // Taps open the time reception guide through View5TapArea_Clicked.
            overlay5.Clicked += View5TapArea_Clicked;
            mDetailLayouts[CateId.WatchMode1].Children.Add(overlay5);

            // Of the two labels, only this one sets WordWrap. The layout measures its height with
            // GetHeight2 at its measured width, so wrapped lines are counted.
            var label1 = new DordarioLabel{Text = AppResources.guide_battery_indictor
                , AutomationId = "ATLabel_WatchMode1Label1"
                , Style = GuideStyle.GuideLabelStyle()
                , HorizontalTextAlignment = TextAlignment.Start
                , LineBreakMode = LineBreakMode.WordWrap
            };
            mDetailLayouts[CateId.WatchMode1].Children.Add(label1);

            // Shows guide_date, the first entry of formats, which matches the index 0 given to
            // view1.
            var label2 = new DordarioLabel{ Text = AppResources.guide_date
                , AutomationId = "ATLabel_WatchMode1Label2"
                , Style = GuideStyle.GuideLabelStyle()
                , HorizontalTextAlignment = TextAlignment.Start
            };
            mDetailLayouts[CateId.WatchMode1].Children.Add(label2);

            // Every category reuses the same AutomationId and module value, so automation ids on
            // these buttons are not unique across categories.
            var linkButton = new OpenWebSiteButton{AutomationId = "ATButton_TideGraphDetail1"
                , CaptionAutomationId = "ATLabel_TideGraphDetail1"
                , Module = "5657"
                , Model = WatchConstants.WatchModel.QXTF7};
            // Every link button on this page is wired to the same confirmation handler.
            linkButton.Clicked += ViewDetailGuideButton_Clicked;
            mDetailLayouts[CateId.WatchMode1].Children.Add(linkButton);

            // Registration order does not matter. Only the id to view pairing matters, because the
            // layout looks the views up by id.
            mDetailLabels.Add(LabelId.WatchMode1_BlnSelectView, view1);
            mDetailLabels.Add(LabelId.WatchMode1_BlnSelectViewTapArea, overlay1);
            mDetailLabels.Add(LabelId.WatchMode1_BlnMode, view2);
            mDetailLabels.Add(LabelId.WatchMode1_BlnConnect, view3);
            mDetailLabels.Add(LabelId.WatchMode1_BlnConnectTapArea, overlay3);
            mDetailLabels.Add(LabelId.WatchMode1_BlnLight, view4);
            // view5 is the time-adjustment balloon and overlay5 is its tap area. The layout sizes
            // overlay5 from view5's measured size.
            mDetailLabels.Add(LabelId.WatchMode1_BlnTimeAdjustment, view5); 
            mDetailLabels.Add(LabelId.WatchMode1_BlnTimeAdjustmentTapArea, overlay5); 
            mDetailLabels.Add(LabelId.WatchMode1_LblBatteryIndicator, label1);
            mDetailLabels.Add(LabelId.WatchMode1_LblDate, label2);
            // WatchMode1 has eleven entries in total, one for each WatchMode1_ value of LabelId.
            mDetailLabels.Add(LabelId.WatchMode1_Detail_Guide, linkButton);
        }

        /// <summary>
        /// Same balloons as WatchMode1. The switch index is 1 and the bottom label shows the day.
        /// </summary>
        private void SetGuideLabels_WatchMode2()
        {
            // Each variant builds its own copy of formats with the same four entries in the same
            // order. The index passed below stays valid only while that order is identical in all
            // four methods.
            var formats = new string[]{                         
                AppResources.guide_date,
                AppResources.guide_day,
                AppResources.hours_and_minutes,
                AppResources.reminder_2
            };  

            // The index 1 matches WatchMode2's position in formats.
            var view1 = new GuideBalloonWithState(AppResources.guide_switch_display, formats, 1){
                  TitleAutomationId = "ATLabel_WatchMode2View1Title"
                , DetailAutomationId = "ATLabel_WatchMode2View1Detail"};
            mDetailLayouts[CateId.WatchMode2].Children.Add(view1);
            var overlay1 = new DordarioCompoundControl{
                  AutomationId = "ATControl_WatchMode2Title1"
            };
            // Wired to View1TapArea2_Clicked, which moves on to WatchMode3.
            overlay1.Clicked += View1TapArea2_Clicked;
            mDetailLayouts[CateId.WatchMode2].Children.Add(overlay1);

            var view2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone){
                  Title = AppResources.guide_short_press
                , TitleAutomationId = "ATLabel_WatchMode2View2Title"
                , TitleHorizontalOptions = LayoutOptions.Start
                , Detail = GarrezoAppPage.ReplaceLineCode(AppResources.mode)
                , DetailAutomationId = "ATLabel_WatchMode2View2Detail"
                , DetailHorizontalOptions = LayoutOptions.Start};
            mDetailLayouts[CateId.WatchMode2].Children.Add(view2);

            var view3 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkAtBottom){
                  Title = AppResources.guide_hold_3s
                , TitleAutomationId = "ATLabel_WatchMode2View3Title"
                , TitleHorizontalOptions = LayoutOptions.Start
                , Detail = GarrezoAppPage.ReplaceLineCode(AppResources.guide_connection)
                , DetailAutomationId = "ATLabel_WatchMode2View3Detail"
                , DetailHorizontalOptions = LayoutOptions.End
                , DetailHorizontalAlignment = TextAlignment.Start};
            mDetailLayouts[CateId.WatchMode2].Children.Add(view3);
            var overlay3 = new DordarioCompoundControl{AutomationId = "ATControl_Detail1"};
            overlay3.Clicked += View3TapArea_Clicked;
            mDetailLayouts[CateId.WatchMode2].Children.Add(overlay3);

            var view4 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone){
                  Title = AppResources.guide_short_press
                , TitleAutomationId = "ATLabel_WatchMode2View4Title"
                , TitleHorizontalOptions = LayoutOptions.End
                , Detail = AppResources.guide_illumination
                , DetailAutomationId = "ATLabel_WatchMode2View4Detail"
                , DetailHorizontalOptions = LayoutOptions.End};
            mDetailLayouts[CateId.WatchMode2].Children.Add(view4);

            var view5 = new GuideBalloonView(GuideBalloonView.WinType.NoTitleAndLinkAtBottom){
                  Detail = GarrezoAppPage.ReplaceLineCode(AppResources.guide_time_adjustment + "\n" + 
                      AppResources.guide_time_and_place + "\n" + 
                      AppResources.guide_phone_finder)
                , DetailAutomationId = "ATLabel_WatchMode2View5Detail"
                , DetailHorizontalOptions = LayoutOptions.End
                , DetailHorizontalAlignment = TextAlignment.End};
            mDetailLayouts[CateId.WatchMode2].Children.Add(view5);
            var overlay5 = new DordarioCompoundControl{AutomationId = "ATControl_Detail5"};
            overlay5.Clicked += View5TapArea_Clicked;
            mDetailLayouts[CateId.WatchMode2].Children.Add(overlay5);

            var label1 = new DordarioLabel{Text = AppResources.guide_battery_indictor
                , AutomationId = "ATLabel_WatchMode2Label1"
                , Style = GuideStyle.GuideLabelStyle()
                , HorizontalTextAlignment = TextAlignment.Start
                , LineBreakMode = LineBreakMode.WordWrap};
            mDetailLayouts[CateId.WatchMode2].Children.Add(label1);

            // guide_day is formats[1], which matches the index 1 given to view1.
            var label2 = new DordarioLabel{ Text = AppResources.guide_day
                , AutomationId ="ATLabel_WatchMode2Label2"
                , Style = GuideStyle.GuideLabelStyle()
                , HorizontalTextAlignment = TextAlignment.Start
            };
            mDetailLayouts[CateId.WatchMode2].Children.Add(label2);

            var linkButton = new OpenWebSiteButton{AutomationId = "ATButton_TideGraphDetail1"
                , CaptionAutomationId = "ATLabel_TideGraphDetail1"
                , Module = "5657"
                , Model = WatchConstants.WatchModel.QXTF7};
            linkButton.Clicked += ViewDetailGuideButton_Clicked;
            mDetailLayouts[CateId.WatchMode2].Children.Add(linkButton);

            mDetailLabels.Add(LabelId.WatchMode2_BlnSelectView, view1);
            mDetailLabels.Add(LabelId.WatchMode2_BlnSelectViewTapArea, overlay1);
            mDetailLabels.Add(LabelId.WatchMode2_BlnMode, view2);
            mDetailLabels.Add(LabelId.WatchMode2_BlnConnect, view3);
            mDetailLabels.Add(LabelId.WatchMode2_BlnConnectTapArea, overlay3);
            mDetailLabels.Add(LabelId.WatchMode2_BlnLight, view4);
            mDetailLabels.Add(LabelId.WatchMode2_BlnTimeAdjustment, view5);
            mDetailLabels.Add(LabelId.WatchMode2_BlnTimeAdjustmentTapArea, overlay5);
            mDetailLabels.Add(LabelId.WatchMode2_LblBatteryIndicator, label1);
            mDetailLabels.Add(LabelId.WatchMode2_LblDay, label2);
            // Uses the same eleven ids as WatchMode1, with LblDay in place of LblDate.
            mDetailLabels.Add(LabelId.WatchMode2_Detail_Guide, linkButton);
        }

        /// <summary>
        /// Same balloons as WatchMode1. The switch index is 2 and the bottom label shows hours and
        /// minutes.
        /// </summary>
        private void SetGuideLabels_WatchMode3()
        {
            var formats = new string[]{                         
                AppResources.guide_date,
                AppResources.guide_day,
                AppResources.hours_and_minutes,
                AppResources.reminder_2
            };  

            // Index 2 selects hours_and_minutes in formats.
            var view1 = new GuideBalloonWithState(AppResources.guide_switch_display, formats, 2){
                  TitleAutomationId = "ATLabel_WatchMode3View1Title"
                , DetailAutomationId = "ATLabel_WatchMode3View1Detail"};
            mDetailLayouts[CateId.WatchMode3].Children.Add(view1);
            var overlay1 = new DordarioCompoundControl{
                  AutomationId = "ATControl_WatchMode3Title1"
            };
            // Wired to View1TapArea3_Clicked, which moves on to WatchMode4.
            overlay1.Clicked += View1TapArea3_Clicked;
            mDetailLayouts[CateId.WatchMode3].Children.Add(overlay1);

            var view2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone){
                  Title = AppResources.guide_short_press
                , TitleAutomationId = "ATLabel_WatchMode3View2Title"
                , TitleHorizontalOptions = LayoutOptions.Start
                , Detail = GarrezoAppPage.ReplaceLineCode(AppResources.mode)
                , DetailAutomationId = "ATLabel_WatchMode3View2Detail"
                , DetailHorizontalOptions = LayoutOptions.Start};
            mDetailLayouts[CateId.WatchMode3].Children.Add(view2);

            var view3 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkAtBottom){
                  Title = AppResources.guide_hold_3s
                , TitleAutomationId = "ATLabel_WatchMode3View3Title"
                , TitleHorizontalOptions = LayoutOptions.Start
                , Detail = GarrezoAppPage.ReplaceLineCode(AppResources.guide_connection)
                , DetailAutomationId = "ATLabel_WatchMode3View3Detail"
                , DetailHorizontalOptions = LayoutOptions.End
                , DetailHorizontalAlignment = TextAlignment.Start};
            mDetailLayouts[CateId.WatchMode3].Children.Add(view3);
            var overlay3 = new DordarioCompoundControl{AutomationId = "ATControl_Detail1"};
            overlay3.Clicked += View3TapArea_Clicked;
            mDetailLayouts[CateId.WatchMode3].Children.Add(overlay3);

            var view4 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone){
                  Title = AppResources.guide_short_press
                , TitleAutomationId = "ATLabel_WatchMode3View4Title"
                , TitleHorizontalOptions = LayoutOptions.End
                , Detail = AppResources.guide_illumination
                , DetailAutomationId = "ATLabel_WatchMode3View4Detail"
                , DetailHorizontalOptions = LayoutOptions.End
                , DetailHorizontalAlignment = TextAlignment.End};
            mDetailLayouts[CateId.WatchMode3].Children.Add(view4);

            var view5 = new GuideBalloonView(GuideBalloonView.WinType.NoTitleAndLinkAtBottom){
                  Detail = GarrezoAppPage.ReplaceLineCode(AppResources.guide_time_adjustment + "\n" + 
                      AppResources.guide_time_and_place + "\n" + 
                      AppResources.guide_phone_finder)
                , DetailAutomationId = "ATLabel_WatchMode3View5Detail"
                , DetailHorizontalOptions = LayoutOptions.End
                , DetailHorizontalAlignment = TextAlignment.End};
            mDetailLayouts[CateId.WatchMode3].Children.Add(view5);
            var overlay5 = new DordarioCompoundControl{AutomationId = "ATControl_Detail5"};
            overlay5.Clicked += View5TapArea_Clicked;
            mDetailLayouts[CateId.WatchMode3].Children.Add(overlay5);

            var label1 = new DordarioLabel{Text = AppResources.guide_battery_indictor
                , AutomationId = "ATLabel_WatchMode3Label1"
                , Style = GuideStyle.GuideLabelStyle()
                , HorizontalTextAlignment = TextAlignment.Start
                , LineBreakMode = LineBreakMode.WordWrap
            };
            mDetailLayouts[CateId.WatchMode3].Children.Add(label1);

            // hours_and_minutes is formats[2], which matches the index 2 given to view1.
            var label2 = new DordarioLabel{ Text = AppResources.hours_and_minutes
                , AutomationId = "ATLabel_WatchMode3Label2"
                , Style = GuideStyle.GuideLabelStyle()
                , HorizontalTextAlignment = TextAlignment.Start
            };
            mDetailLayouts[CateId.WatchMode3].Children.Add(label2);

            var linkButton = new OpenWebSiteButton{AutomationId = "ATButton_TideGraphDetail1"
                , CaptionAutomationId = "ATLabel_TideGraphDetail1"
                , Module = "5657"
                , Model = WatchConstants.WatchModel.QXTF7};
            linkButton.Clicked += ViewDetailGuideButton_Clicked;
            mDetailLayouts[CateId.WatchMode3].Children.Add(linkButton);

            mDetailLabels.Add(LabelId.WatchMode3_BlnSelectView, view1);
            mDetailLabels.Add(LabelId.WatchMode3_BlnSelectViewTapArea, overlay1);
            mDetailLabels.Add(LabelId.WatchMode3_BlnMode, view2);
            mDetailLabels.Add(LabelId.WatchMode3_BlnConnect, view3);
            mDetailLabels.Add(LabelId.WatchMode3_BlnConnectTapArea, overlay3);
            mDetailLabels.Add(LabelId.WatchMode3_BlnLight, view4);
            mDetailLabels.Add(LabelId.WatchMode3_BlnTimeAdjustment, view5);
            mDetailLabels.Add(LabelId.WatchMode3_BlnTimeAdjustmentTapArea, overlay5);
            mDetailLabels.Add(LabelId.WatchMode3_LblBatteryIndicator, label1);
            // LblTime takes the place of LblDate for this variant.
            mDetailLabels.Add(LabelId.WatchMode3_LblTime, label2);
            mDetailLabels.Add(LabelId.WatchMode3_Detail_Guide, linkButton);
        }

        /// <summary>
        /// Same balloons as WatchMode1. The switch index is 3 and the bottom label shows the
        /// reminder.
        /// </summary>
        private void SetGuideLabels_WatchMode4()
        {
            var formats = new string[]{                         
                AppResources.guide_date,
                AppResources.guide_day,
                AppResources.hours_and_minutes,
                AppResources.reminder_2
            };  

            // Index 3 is the last entry of formats, reminder_2.
            var view1 = new GuideBalloonWithState(AppResources.guide_switch_display, formats, 3){
                  TitleAutomationId = "ATLabel_WatchMode4View1Title"
                , DetailAutomationId = "ATLabel_WatchMode4View1Detail"};
            mDetailLayouts[CateId.WatchMode4].Children.Add(view1);
            var overlay1 = new DordarioCompoundControl{
                  AutomationId = "ATControl_WatchMode4Title1"
            };
            // Wired to View1TapArea4_Clicked, which wraps around to WatchMode1.
            overlay1.Clicked += View1TapArea4_Clicked;
            mDetailLayouts[CateId.WatchMode4].Children.Add(overlay1);

            var view2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone){
                  Title = AppResources.guide_short_press
                , TitleAutomationId = "ATLabel_WatchMode4View2Title"
                , TitleHorizontalOptions = LayoutOptions.Start
                , Detail = GarrezoAppPage.ReplaceLineCode(AppResources.mode)
                , DetailAutomationId = "ATLabel_WatchMode4View2Detail"
                , DetailHorizontalOptions = LayoutOptions.Start};
            mDetailLayouts[CateId.WatchMode4].Children.Add(view2);

            var view3 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkAtBottom){
                  Title = AppResources.guide_hold_3s
                , TitleAutomationId = "ATLabel_WatchMode4View3Title"
                , TitleHorizontalOptions = LayoutOptions.Start
                , Detail = GarrezoAppPage.ReplaceLineCode(AppResources.guide_connection)
                , DetailAutomationId = "ATLabel_WatchMode4View3Detail"
                , DetailHorizontalOptions = LayoutOptions.End
                , DetailHorizontalAlignment = TextAlignment.Start};
            mDetailLayouts[CateId.WatchMode4].Children.Add(view3);
            var overlay3 = new DordarioCompoundControl{AutomationId = "ATControl_Detail1"};
            overlay3.Clicked += View3TapArea_Clicked;
            mDetailLayouts[CateId.WatchMode4].Children.Add(overlay3);

            var view4 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone){
                  Title = AppResources.guide_short_press
                , TitleAutomationId = "ATLabel_WatchMode4View4Title"
                , TitleHorizontalOptions = LayoutOptions.End
                , Detail = AppResources.guide_illumination
                , DetailAutomationId = "ATLabel_WatchMode4View4Detail"
                , DetailHorizontalOptions = LayoutOptions.End};
            mDetailLayouts[CateId.WatchMode4].Children.Add(view4);

            var view5 = new GuideBalloonView(GuideBalloonView.WinType.NoTitleAndLinkAtBottom){
                  Detail = AppResources.guide_time_adjustment + "\n" + 
                      AppResources.guide_time_and_place + "\n" + 
                      AppResources.guide_phone_finder
                , DetailAutomationId = "ATLabel_WatchMode4View5Detail"
                , DetailHorizontalOptions = LayoutOptions.End
                , DetailHorizontalAlignment = TextAlignment.End};
            mDetailLayouts[CateId.WatchMode4].Children.Add(view5);
            var overlay5 = new DordarioCompoundControl{AutomationId = "ATControl_Detail5"};
            overlay5.Clicked += View5TapArea_Clicked;
            mDetailLayouts[CateId.WatchMode4].Children.Add(overlay5);

            var label1 = new DordarioLabel{Text = AppResources.guide_battery_indictor
                , AutomationId = "ATLabel_WatchMode4Label1"
                , Style = GuideStyle.GuideLabelStyle()
                , HorizontalTextAlignment = TextAlignment.Start
                , LineBreakMode = LineBreakMode.WordWrap
            };
            mDetailLayouts[CateId.WatchMode4].Children.Add(label1);

            // reminder_2 is formats[3], which matches the index 3 given to view1.
            var label2 = new DordarioLabel{ Text = AppResources.reminder_2
                , AutomationId = "ATLabel_WatchMode4Label2"
                , Style = GuideStyle.GuideLabelStyle()
                , HorizontalTextAlignment = TextAlignment.Start
            };
            mDetailLayouts[CateId.WatchMode4].Children.Add(label2);

            var linkButton = new OpenWebSiteButton{AutomationId = "ATButton_TideGraphDetail1"
                , CaptionAutomationId = "ATLabel_TideGraphDetail1"
                , Module = "5657"
                , Model = WatchConstants.WatchModel.QXTF7};
            linkButton.Clicked += ViewDetailGuideButton_Clicked;
            mDetailLayouts[CateId.WatchMode4].Children.Add(linkButton);

            mDetailLabels.Add(LabelId.WatchMode4_BlnSelectView, view1);
            mDetailLabels.Add(LabelId.WatchMode4_BlnSelectViewTapArea, overlay1);
            mDetailLabels.Add(LabelId.WatchMode4_BlnMode, view2);
            mDetailLabels.Add(LabelId.WatchMode4_BlnConnect, view3);
            mDetailLabels.Add(LabelId.WatchMode4_BlnConnectTapArea, overlay3);
            mDetailLabels.Add(LabelId.WatchMode4_BlnLight, view4);
            mDetailLabels.Add(LabelId.WatchMode4_BlnTimeAdjustment, view5);
            mDetailLabels.Add(LabelId.WatchMode4_BlnTimeAdjustmentTapArea, overlay5);
            mDetailLabels.Add(LabelId.WatchMode4_LblBatteryIndicator, label1);
            // LblReminder takes the place of LblDate for this variant.
            mDetailLabels.Add(LabelId.WatchMode4_LblReminder, label2);
            mDetailLabels.Add(LabelId.WatchMode4_Detail_Guide, linkButton);
        }

        /// <summary>
        /// Four balloons and no tap areas. The views are named view1, view2, view4 and view5. Only
        /// the LabelId keys link them to the layout.
        /// </summary>
        private void SetGuideLabels_WorldTime()
        {
            // The mode balloon for the bottom-left 190 slot. Its detail is guide_mode, shown as
            // is, while the time modes show the mode text through ReplaceLineCode.
            var view1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone){
                  Title = AppResources.guide_short_press
                , TitleAutomationId = "ATLabel_WorldTimeView1Title"
                , TitleHorizontalOptions = LayoutOptions.Start
                , Detail = AppResources.guide_mode
                , DetailAutomationId = "ATLabel_WorldTimeView1Detail"
                , DetailHorizontalOptions = LayoutOptions.Start};
            mDetailLayouts[CateId.WorldTime].Children.Add(view1);

            var view2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone){
                  Title = AppResources.guide_short_press
                , TitleAutomationId = "ATLabel_WorldTimeView2Title"
                , TitleHorizontalOptions = LayoutOptions.Start
                , Detail = AppResources.guide_city_name
                , DetailAutomationId = "ATLabel_WorldTimeView2Detail"
                , DetailHorizontalOptions = LayoutOptions.Start};
            mDetailLayouts[CateId.WorldTime].Children.Add(view2);

            // This balloon's title is guide_hold rather than guide_short_press. It is registered
            // as CityPlusFF, the lower of the two stacked bottom-right balloons.
            var view4 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone){
                  Title = AppResources.guide_hold
                , TitleAutomationId = "ATLabel_WorldTimeView4Title"
                , TitleHorizontalOptions = LayoutOptions.End
                , Detail = AppResources.guide_city_plus_fast
                , DetailAutomationId = "ATLabel_WorldTimeView4Detail"
                , DetailHorizontalOptions = LayoutOptions.End};
            mDetailLayouts[CateId.WorldTime].Children.Add(view4);

            // This becomes CityPlus, which the layout places above view4 using view4's height.
            var view5 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone){
                  Title = AppResources.guide_short_press
                , TitleAutomationId = "ATLabel_WorldTimeView5Title"
                , TitleHorizontalOptions = LayoutOptions.End
                , Detail = AppResources.guide_city_plus
                , DetailAutomationId = "ATLabel_WorldTimeView5Detail"
                , DetailHorizontalOptions = LayoutOptions.End};
            mDetailLayouts[CateId.WorldTime].Children.Add(view5);

            // ReplaceLineCode runs on the resource text before display, and WordWrap lets it wrap.
            // The layout measures it with one extra unit of width.
            var label1 = new DordarioLabel{Text = GarrezoAppPage.ReplaceLineCode(AppResources.guide_world_time_mode_2) 
                , AutomationId = "ATLabel_WorldTimeLabel1"
                , Style = GuideStyle.GuideLabelStyle()
                , HorizontalTextAlignment = TextAlignment.Start
                , LineBreakMode = LineBreakMode.WordWrap
            };
            mDetailLayouts[CateId.WorldTime].Children.Add(label1);

            // This label's text is end-aligned, while the other bottom labels on the page are
            // start-aligned.
            var label2 = new DordarioLabel{ Text = AppResources.guide_world_time
                , AutomationId = "ATLabel_WorldTimeLabel2"
                , Style = GuideStyle.GuideLabelStyle()
                , HorizontalTextAlignment = TextAlignment.End
            };
            mDetailLayouts[CateId.WorldTime].Children.Add(label2);

            var linkButton = new OpenWebSiteButton{AutomationId = "ATButton_TideGraphDetail1"
                , CaptionAutomationId = "ATLabel_TideGraphDetail1"
                , Module = "5657"
                , Model = WatchConstants.WatchModel.QXTF7};
            linkButton.Clicked += ViewDetailGuideButton_Clicked;
            mDetailLayouts[CateId.WorldTime].Children.Add(linkButton);

            // view4 and view5 map to CityPlusFF and CityPlus. CityPlusFF must be registered
            // because its height sets the offset of CityPlus.
            mDetailLabels.Add(LabelId.WorldTime_BlnMode, view1);
            mDetailLabels.Add(LabelId.WorldTime_BlnCityName, view2);
            mDetailLabels.Add(LabelId.WorldTime_BlnCityPlusFF, view4);
            mDetailLabels.Add(LabelId.WorldTime_BlnCityPlus, view5);
            mDetailLabels.Add(LabelId.WorldTime_LblWorldTimeMode, label1);
            mDetailLabels.Add(LabelId.WorldTime_LblWorldTime, label2);
            mDetailLabels.Add(LabelId.WorldTime_Detail_Guide, linkButton);
        }

        /// <summary>
        /// view3 is created before view2, but the layout finds them by LabelId, so creation order
        /// only affects drawing order. view3 reuses view1's title AutomationId.
        /// </summary>
        private void SetGuideLabels_StopWatch()
        {
            // The mode balloon for the bottom-left 190 slot.
            var view1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone){
                  Title = AppResources.guide_short_press
                , TitleAutomationId = "ATLabel_StopWatchView1Title"
                , TitleHorizontalOptions = LayoutOptions.Start
                , Detail = AppResources.guide_mode
                , DetailAutomationId = "ATLabel_StopWatchView1Detail"
                , DetailHorizontalOptions = LayoutOptions.Start};
            mDetailLayouts[CateId.StopWatch].Children.Add(view1);

            // The lap/reset balloon for the top-left slot. It is added to the layout before view2,
            // so view2 is drawn over it wherever the two overlap.
            var view3 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone){
                  Title = AppResources.guide_short_press
                , TitleAutomationId = "ATLabel_StopWatchView1Title"
                , TitleHorizontalOptions = LayoutOptions.Start
                , Detail = GarrezoAppPage.ReplaceLineCode(AppResources.guide_lap_reset)
                , DetailAutomationId = "ATLabel_StopWatchView3Detail"
                , DetailHorizontalOptions = LayoutOptions.Start
                , DetailHorizontalAlignment = TextAlignment.Start};
            mDetailLayouts[CateId.StopWatch].Children.Add(view3);

            // The split/lap balloon, with its own title. The layout stacks it 5 above view3.
            var view2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone){
                  Title = AppResources.guide_during_reset_state
                , TitleAutomationId = "ATLabel_StopWatchView2Title"
                , TitleHorizontalOptions = LayoutOptions.Start
                , Detail = AppResources.switch_split_lap_display
                , DetailAutomationId ="ATLabel_StopWatchView2Detail"
                , DetailHorizontalOptions = LayoutOptions.Start};
            mDetailLayouts[CateId.StopWatch].Children.Add(view2);

            var view4 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone){
                  Title = AppResources.guide_short_press
                , TitleAutomationId = "ATLabel_StopWatchView4Title"
                , TitleHorizontalOptions = LayoutOptions.End
                , Detail = AppResources.guide_start_stop
                , DetailAutomationId = "ATLabel_StopWatchView4Detail"
                , DetailHorizontalOptions = LayoutOptions.End};
            mDetailLayouts[CateId.StopWatch].Children.Add(view4);

            // Both labels pass their text through ReplaceLineCode and set no LineBreakMode. The
            // layout still measures their height with GetHeight2.
            var label1 = new DordarioLabel{Text = GarrezoAppPage.ReplaceLineCode(AppResources.guide_stopwatch_mode)
                , AutomationId = "ATLabel_StopWatchLabel1"
                , Style = GuideStyle.GuideLabelStyle()
                , HorizontalTextAlignment = TextAlignment.Start
            };
            mDetailLayouts[CateId.StopWatch].Children.Add(label1);

            var label2 = new DordarioLabel{ Text = GarrezoAppPage.ReplaceLineCode(AppResources.guide_stopwatch_min_s_1_10_1_100)
                , AutomationId = "ATLabel_StopWatchLabel2"
                , Style = GuideStyle.GuideLabelStyle()
                , HorizontalTextAlignment = TextAlignment.Start
            };
            mDetailLayouts[CateId.StopWatch].Children.Add(label2);

            var linkButton = new OpenWebSiteButton{AutomationId = "ATButton_TideGraphDetail1"
                , CaptionAutomationId = "ATLabel_TideGraphDetail1"
                , Module = "5657"
                , Model = WatchConstants.WatchModel.QXTF7};
            linkButton.Clicked += ViewDetailGuideButton_Clicked;
            mDetailLayouts[CateId.StopWatch].Children.Add(linkButton);
            // The mapping, not the variable names, decides where each balloon goes: view3 is
            // LapReset and view2 is SplitLap.
            mDetailLabels.Add(LabelId.StopWatch_BlnMode, view1);
            mDetailLabels.Add(LabelId.StopWatch_BlnLapReset, view3);
            mDetailLabels.Add(LabelId.StopWatch_BlnSplitLap, view2);
            mDetailLabels.Add(LabelId.StopWatch_BlnStartStop, view4);
            mDetailLabels.Add(LabelId.StopWatch_LblMode, label1);
            mDetailLabels.Add(LabelId.StopWatch_LblStopWatch, label2);
            mDetailLabels.Add(LabelId.StopWatch_Detail_Guide, linkButton);
        }

        /// <summary>
        /// Three balloons and two labels with no tap areas. The timer page has no top-right
        /// balloon.
        /// </summary>
        private void SetGuideLabels_Timer()
        {
            // The mode balloon for the bottom-left 190 slot.
            var view1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone){
                  Title = AppResources.guide_short_press
                , TitleAutomationId = "ATLabel_TimerView1Title"
                , TitleHorizontalOptions = LayoutOptions.Start
                , Detail = AppResources.guide_mode
                , DetailAutomationId = "ATLabel_TimerView1Detail"
                , DetailHorizontalOptions = LayoutOptions.Start};
            mDetailLayouts[CateId.Timer].Children.Add(view1);

            // The reset balloon for the top-left 166 slot.
            var view2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone){
                  Title = AppResources.guide_short_press
                , TitleAutomationId = "ATLabel_TimerView2Title"
                , TitleHorizontalOptions = LayoutOptions.Start
                , Detail = AppResources.guide_reset
                , DetailAutomationId = "ATLabel_TimerView2Detail"
                , DetailHorizontalOptions = LayoutOptions.Start};
            mDetailLayouts[CateId.Timer].Children.Add(view2);

            // The start/stop balloon for the bottom right, with end alignment.
            var view4 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone){
                  Title = AppResources.guide_short_press
                , TitleAutomationId = "ATLabel_TimerView4Title"
                , TitleHorizontalOptions = LayoutOptions.End
                , Detail = AppResources.guide_start_stop
                , DetailAutomationId = "ATLabel_TimerView4Detail"
                , DetailHorizontalOptions = LayoutOptions.End
                , DetailHorizontalAlignment = TextAlignment.End};
            mDetailLayouts[CateId.Timer].Children.Add(view4);

            // The timer mode label. The layout adds 2 to its measured width.
            var label1 = new DordarioLabel{Text = AppResources.guide_timer_mode
                , AutomationId = "ATLabel_TimerLabel1"
                , Style = GuideStyle.GuideLabelStyle()
                , HorizontalTextAlignment = TextAlignment.Start};
            mDetailLayouts[CateId.Timer].Children.Add(label1);

            // The bottom label, placed at −16, 123.
            var label2 = new DordarioLabel{ Text = AppResources.timer_min_s
                , AutomationId = "ATLabel_TimerLabel2"
                , Style = GuideStyle.GuideLabelStyle()
                , HorizontalTextAlignment = TextAlignment.Start};
            mDetailLayouts[CateId.Timer].Children.Add(label2);

            var linkButton = new OpenWebSiteButton{AutomationId = "ATButton_TideGraphDetail1"
                , CaptionAutomationId = "ATLabel_TideGraphDetail1"
                , Module = "5657"
                , Model = WatchConstants.WatchModel.QXTF7};
            linkButton.Clicked += ViewDetailGuideButton_Clicked;
            mDetailLayouts[CateId.Timer].Children.Add(linkButton);

            // Six ids, one for each Timer_ value of LabelId.
            mDetailLabels.Add(LabelId.Timer_BlnMode, view1);
            mDetailLabels.Add(LabelId.Timer_BlnReset, view2);
            mDetailLabels.Add(LabelId.Timer_BlnStartStop, view4);
            mDetailLabels.Add(LabelId.Timer_LblTimerMode, label1);
            mDetailLabels.Add(LabelId.Timer_LblTimer, label2);
            mDetailLabels.Add(LabelId.Timer_Detail_Guide, linkButton);
        }

        /// <summary>
        /// Three balloons and two labels with no tap areas, laid out with the same corner scheme as
        /// the timer page.
        /// </summary>
        private void SetGuideLabels_Alarm()
        {
            // The mode balloon for the bottom-left 190 slot.
            var view1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone){
                  Title = AppResources.guide_short_press
                , TitleAutomationId = "ATLabel_AlarmView1Title"
                , TitleHorizontalOptions = LayoutOptions.Start
                , Detail = AppResources.guide_mode
                , DetailAutomationId = "ATLabel_AlarmView1Detail"
                , DetailHorizontalOptions = LayoutOptions.Start};
            mDetailLayouts[CateId.Alarm].Children.Add(view1);

            // The on/off balloon for the top-left 166 slot.
            var view2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone){
                  Title = AppResources.guide_short_press
                , TitleAutomationId = "ATLabel_AlarmView2Title"
                , TitleHorizontalOptions = LayoutOptions.Start
                , Detail = AppResources.guide_alarm_on_off
                , DetailAutomationId = "ATLabel_AlarmView2Detail"
                , DetailHorizontalOptions = LayoutOptions.Start};
            mDetailLayouts[CateId.Alarm].Children.Add(view2);

            // The selection balloon for the bottom right.
            var view4 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone){
                  Title = AppResources.guide_short_press
                , TitleAutomationId = "ATLabel_AlarmView4Title"
                , TitleHorizontalOptions = LayoutOptions.End
                , Detail = AppResources.guide_alarm_selection
                , DetailAutomationId = "ATLabel_AlarmView4Detail"
                , DetailHorizontalOptions = LayoutOptions.End};
            mDetailLayouts[CateId.Alarm].Children.Add(view4);

            // The alarm mode label, laid out with one extra unit of width.
            var label1 = new DordarioLabel{ Text = AppResources.guide_alarm_mode
                , AutomationId = "ATLabel_AlarmLabel1"
                , Style = GuideStyle.GuideLabelStyle()
                , HorizontalTextAlignment = TextAlignment.Start};
            mDetailLayouts[CateId.Alarm].Children.Add(label1);

            // The alarm time label, placed at −16, 124 with one extra unit of width.
            var label2 = new DordarioLabel{ Text = AppResources.guide_alarm_time
                , AutomationId = "ATLabel_AlarmLabel2"
                , Style = GuideStyle.GuideLabelStyle()
                , HorizontalTextAlignment = TextAlignment.Start
            };
            mDetailLayouts[CateId.Alarm].Children.Add(label2);

            var linkButton = new OpenWebSiteButton{
                AutomationId = "ATButton_TideGraphDetail1"
                , CaptionAutomationId = "ATLabel_TideGraphDetail1"
                , Module = "5657"
                , Model = WatchConstants.WatchModel.QXTF7};
            linkButton.Clicked += ViewDetailGuideButton_Clicked;
            mDetailLayouts[CateId.Alarm].Children.Add(linkButton);

            // Six ids, one for each Alarm_ value of LabelId. Every id that LayoutGuideLabels_Alarm
            // reads is added here.
            mDetailLabels.Add(LabelId.Alarm_BlnMode, view1);
            mDetailLabels.Add(LabelId.Alarm_BlnSwapOnOff, view2);
            mDetailLabels.Add(LabelId.Alarm_BlnSelect, view4);
            mDetailLabels.Add(LabelId.Alarm_LblAlarmMode, label1);
            mDetailLabels.Add(LabelId.Alarm_LblAlarm, label2);
            mDetailLabels.Add(LabelId.Alarm_Detail_Guide, linkButton);
        }
    }
}
