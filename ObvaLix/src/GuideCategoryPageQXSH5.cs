/*
 * Builds a guide screen for one watch model. It has a two-row tab bar of function categories, a
 * watch image for each category, and text balloons, labels and invisible tap areas placed around
 * that image. InitializeView fills the per-category image table, creates the shared watch view and
 * creates the mDetailLabels dictionary. SetLabels then builds every balloon, label and tap area,
 * adds each to its category's detail layout and registers it in mDetailLabels under a LabelId.
 * LayoutLabels then reads each view back from that dictionary, measures it, positions it from a
 * shared watch reference Y, shows the category background, selects the first tab and drops the
 * dictionary. So these three steps must run in that order. Tap areas open a connection help page
 * or a time-reception help page, and the display-switch tap areas cycle WatchMode1, WatchMode2 and
 * WatchMode3 through tabs that are never visible.
 */
using System ;
using System.Collections.Generic ;
using BraroVex ;
using DORDARIO_Lib ;
using Xamarin.Forms ;

namespace ObvaLix
{
    /// <summary>
    /// Guide page for the QXSH5 model. Each function category gets a watch image, explanatory
    /// balloons and labels, and tap areas that open connection or time-setting help pages.
    /// </summary>
    internal sealed class GuideCategoryPageQXSH5 : GuideCategoryPage
    {
        /// <summary>
        /// Resolved once per page instance when the field initializer runs, before the constructor
        /// body. The layout methods use it only through GetHeight2, to measure a label's height for
        /// a given width, so the position helpers get a real height for labels as well as balloons.
        /// </summary>
        private readonly IDependencyUtils mUtil = DependencyService.Get<IDependencyUtils>() ;
        /// <summary>
        /// Holds the balloons, labels and tap areas from SetLabels until LayoutLabels positions
        /// them. It is created in InitializeView and cleared at the end of LayoutLabels, so
        /// SetLabels must run between those two.
        /// </summary>
        Dictionary<LabelId, View>         mDetailLabels = null ;

        /// <summary>
        /// The order matters. CategoryBarLayout places tabs by index: 0–1 go in the upper row, 2–4
        /// in the lower row, and 5 and later are hidden. The tap-area handlers also look categories
        /// up by IndexOf in this list.
        /// </summary>
        private static readonly List<CateId> mCategories =
            new List<CateId>() { CateId.WatchMode1, CateId.WorldTime, CateId.StopWatch, CateId.Timer, CateId.Alarm, CateId.WatchMode2, CateId.WatchMode3 } ;

        /// <summary>
        /// Parallel to mCategories by index, so both must keep the same length and order. The three
        /// time-mode categories share one watch mode and differ only by their guide image.
        /// </summary>
        private static readonly WatchView.WatchMode[] mWatchModes =
        {
            WatchView.WatchMode.GuideCate_WatchMode, WatchView.WatchMode.GuideCate_WorldTime, WatchView.WatchMode.GuideCate_StopWatch,
            WatchView.WatchMode.GuideCate_Timer,     WatchView.WatchMode.GuideCate_Alarm,     WatchView.WatchMode.GuideCate_WatchMode,
            WatchView.WatchMode.GuideCate_WatchMode
        } ;

        /// <summary>
        /// Keys for mDetailLabels. In this file the values are only used as dictionary keys and are
        /// never compared or cast to numbers, so the member order has no effect. A SetGuideLabels_*
        /// method and its LayoutGuideLabels_* partner must use the same member for the same view.
        /// Otherwise the layout lookup gets null, or the wrong view and a failed cast. Members
        /// ending in TapArea key the DordarioCompoundControl overlays, Bln members key balloons and
        /// Lbl members key plain labels.
        /// </summary>
        private enum LabelId
        {
            //-----------------------------------------------
            //  WorldTimeMode 説明ラベル
            //-----------------------------------------------
            WorldTime_BlnCityName,
            WorldTime_BlnMode,
            WorldTime_LblWorldTime,
            WorldTime_LblWorldTimeMode,
            WorldTime_BlnSet,
            WorldTime_BlnSetTapArea,
            WorldTime_BlnTimeAdjustment,
            WorldTime_BlnTimeAdjustmentTapArea,
            WorldTime_BlnCityMinus,
            WorldTime_BlnCityMinusFF,
            WorldTime_BlnCityPlus,
            WorldTime_BlnCityPlusRW,

            //-----------------------------------------------
            //  StopWatch 説明ラベル
            //-----------------------------------------------
            StopWatch_LblStopWatch,
            StopWatch_BlnSplitReset,
            StopWatch_BlnMode,
            StopWatch_LblStopWatchMode,
            StopWatch_BlnSet,
            StopWatch_BlnSetTapArea,
            StopWatch_BlnTimeAdjustment,
            StopWatch_BlnTimeAdjustmentTapArea,
            StopWatch_BlnStartStop,

            //-----------------------------------------------
            //  Timer 説明ラベル
            //-----------------------------------------------
            Timer_LblTimer,
            Timer_BlnReset,
            Timer_BlnMode,
            Timer_LblTimerMode,
            Timer_BlnSet,
            Timer_BlnSetTapArea,
            Timer_BlnTimeAdjustment,
            Timer_BlnTimeAdjustmentTapArea,
            Timer_BlnStartStop,

            //-----------------------------------------------
            //  Alarm 説明ラベル
            //-----------------------------------------------
            Alarm_LblAlarm,
            Alarm_BlnSwapOnOff,
            Alarm_BlnMode,
            Alarm_LblAlarmMode,
            Alarm_BlnSet,
            Alarm_BlnSetTapArea,
            Alarm_BlnTimeAdjustment,
            Alarm_BlnTimeAdjustmentTapArea,
            Alarm_BlnSelect,

            //-----------------------------------------------
            //  DataRecall 説明ラベル
            //-----------------------------------------------
            DataRecall_BlnMode,
            DataRecall_BlnSelectNumber,
            DataRecall_LblDataSearchPlus,
            DataRecall_LblDataSearchMinus,
            DataRecall_LblDataRecallNumber,

            //-----------------------------------------------
            //  WatchMode1 説明ラベル
            //-----------------------------------------------
            WatchMode1_BlnSelectView,
            WatchMode1_BlnSelectViewTapArea,
            WatchMode1_BlnMode,
            WatchMode1_BlnSet,
            WatchMode1_BlnSetTapArea,
            WatchMode1_BlnTimeAdjustment,
            WatchMode1_BlnTimeAdjustmentTapArea,
            WatchMode1_BlnLight,
            WatchMode1_LblAlarmCountdown,
            WatchMode1_BlnAlarmName,
            WatchMode1_BlnPhoneFinder,

            //-----------------------------------------------
            //  WatchMode2 説明ラベル
            //-----------------------------------------------
            WatchMode2_BlnSelectView,
            WatchMode2_BlnSelectViewTapArea,
            WatchMode2_BlnMode,
            WatchMode2_BlnSet,
            WatchMode2_BlnSetTapArea,
            WatchMode2_BlnTimeAdjustment,
            WatchMode2_BlnTimeAdjustmentTapArea,
            WatchMode2_BlnLight,
            WatchMode2_LblDate,
            WatchMode2_BlnAlarmName,
            WatchMode2_BlnPhoneFinder,

            //-----------------------------------------------
            //  WatchMode3 説明ラベル
            //-----------------------------------------------
            WatchMode3_BlnSelectView,
            WatchMode3_BlnSelectViewTapArea,
            WatchMode3_BlnMode,
            WatchMode3_BlnSet,
            WatchMode3_BlnSetTapArea,
            WatchMode3_BlnTimeAdjustment,
            WatchMode3_BlnTimeAdjustmentTapArea,
            WatchMode3_BlnLight,
            WatchMode3_LblTime,
            WatchMode3_BlnAlarmName,
            WatchMode3_BlnPhoneFinder,
        } ;

        /// <summary>
        /// Does nothing beyond passing the show type to the base page. All content is built later
        /// by the InitializeView, SetLabels and LayoutLabels overrides, so constructing the page
        /// does no view work of its own.
        /// </summary>
        public GuideCategoryPageQXSH5
        (
            ShowType aShowType
        )
            : base( aShowType ) { }

        /// <summary>
        /// 画面固有設定
        /// </summary>
        protected override AbsoluteLayout CategoryBarLayout()
        {
            // Builds a two-row tab bar: two tabs on top, three below. The WatchMode2 and
            // WatchMode3 tabs are created but hidden, and are reached only through the
            // display-switch tap areas.
            double categoryBarHeight = CategoryBarHeight() ;
            // The upper row holds 2 tabs and the lower row 3. These counts give the spans below:
            // each upper tab is 1/2 of the bar width, each lower tab is 1/3, and each row takes
            // 1/2 of the bar height because row is 2.
            int    column            = 2 ;
            int    lowerColumn       = 3 ;
            int    row               = 2 ;
            int    itemIdx           = 0 ;
            double colSpan           = 1.0 / ( double )column ;
            double lowerColSpan      = 1.0 / ( double )lowerColumn ;
            double rowSpan           = 1.0 / ( double )row ;
            // Read once from the override, which returns 10, so every tab label in the bar gets
            // the same font size whatever its category.
            double fontSize          = CategoryFontSize() ;

            // The bar's height comes from HeightRequest (61.5 from CategoryBarHeight). This value
            // has to agree with the 61.5 that CalcWatchTopYpos subtracts, or the watch image and
            // balloons would shift against the bar.
            AbsoluteLayout aret = new AbsoluteLayout() ;
            aret.HeightRequest = categoryBarHeight ;
            aret.HorizontalOptions = Xamarin.Forms.LayoutOptions.FillAndExpand ;
            // These flags and bounds take effect only when the bar is placed as a child of an
            // AbsoluteLayout. The tabs inside it are placed by their own proportional bounds,
            // relative to this layout's size.
            AbsoluteLayout.SetLayoutFlags( aret, AbsoluteLayoutFlags.WidthProportional ) ;
            AbsoluteLayout.SetLayoutBounds( aret, new Rectangle( 0, 0, AbsoluteLayout.AutoSize, 1.0 ) ) ;

            //-----------------------------------------------
            //  カテゴリ関連
            //-----------------------------------------------
            foreach( var item in Categories() )
            {
                //タイトルラベル
                {
                    // Reads the category name and font family through the mGuideContent indexer.
                    // InitializeView must therefore have filled that dictionary first. A category
                    // in mCategories with no entry there would make this indexer throw
                    // KeyNotFoundException and stop the bar from being built.
                    DordarioLabel label = new DordarioLabel() ;
                    // The automation id uses the enum's numeric value, not the tab's position. For
                    // example, Alarm keeps the same id even if mCategories is reordered, while the
                    // on-screen slot would change.
                    label.AutomationId = "ATLabel_Cate" + ( int )item ;
                    label.Text = mGuideContent[item].CategoryName ;
                    label.NonJapaneseFontFamily = mGuideContent[item].NonJapaneseFontFamilyForCategory ;
                    label.VerticalTextAlignment = TextAlignment.Center ;
                    label.HorizontalTextAlignment = TextAlignment.Center ;
                    label.FontSize = fontSize ;
                    // SizeProportional with size 1 by 1 at the origin makes the label fill its
                    // checkbox container. The centre alignments above then centre the text within
                    // the whole tab cell.
                    AbsoluteLayout.SetLayoutFlags( label, AbsoluteLayoutFlags.SizeProportional ) ;
                    AbsoluteLayout.SetLayoutBounds( label, new Rectangle( 0, 0, 1, 1 ) ) ;
                    // Each tab label is stored by category so the base page can find it again.
                    // Every CateId in mCategories therefore gets exactly one label, including the
                    // two hidden time-mode tabs.
                    mCategoryLabels.Add( item, label ) ;

                    // Every tab container is put in RadioButton mode with this page as its
                    // RadioGroup, so all seven containers share one group object. The hidden
                    // WatchMode2 and WatchMode3 containers are in that group too.
                    DordarioCheckboxContainer checkBoxContainer = new DordarioCheckboxContainer() ;
                    checkBoxContainer.AutomationId = "ATCheckbox_Cate" + ( int )item ;
                    checkBoxContainer.StateMode = CheckBoxMode.RadioButton ;
                    checkBoxContainer.RadioGroup = this ;
                    // The label becomes the container's only child, so the tap target is the whole
                    // cell computed below, not just the text.
                    checkBoxContainer.Children.Add( label ) ;

                    // Both coordinates are proportional under AbsoluteLayoutFlags.All, so each
                    // lies between 0 and 1. A proportional X of p puts the child's left edge at p
                    // times the spare width, where the spare width is the parent width minus the
                    // child width.
                    double x, y;
                    // The upper row relies on mCategories holding WatchMode1 and WorldTime at
                    // indices 0 and 1.
                    if(itemIdx < 2)
                    {
                        // With column = 2, the x values are 0 for index 0 and 1.0 for index 1.
                        // Under proportional layout these put the tabs flush left and flush right,
                        // each half the bar wide.
                        x = ( double )( itemIdx % column ) / ( double )( column - 1 ) ;
                        // y = 0 with rowSpan 0.5 puts the upper tabs in the top half of the
                        // 61.5-high bar, from 0 to about 30.75.
                        y = 0.0 ;
                        AbsoluteLayout.SetLayoutFlags( checkBoxContainer, AbsoluteLayoutFlags.All ) ;
                        AbsoluteLayout.SetLayoutBounds( checkBoxContainer, new Rectangle( x, y, colSpan, rowSpan ) ) ;
                    }
                    else
                    if(itemIdx < 5)
                    {
                        // The +1 shifts the lower row so that index 2 lands in the first slot. For
                        // example: index 2 gives 3 % 3 / 2 = 0, index 3 gives 0.5, and index 4
                        // gives 1.0 (left, centre, right).
                        x = ( double )( ( itemIdx + 1 ) % lowerColumn ) / ( double )( lowerColumn - 1 );
                        // With YProportional, y = 1.0 puts the child's top at 1.0 × (61.5 − 30.75)
                        // = 30.75. The lower tabs therefore fill exactly the bottom half, under
                        // the upper row.
                        y = 1.0;
                        AbsoluteLayout.SetLayoutFlags( checkBoxContainer, AbsoluteLayoutFlags.All ) ;
                        AbsoluteLayout.SetLayoutBounds( checkBoxContainer, new Rectangle( x, y, lowerColSpan, rowSpan ) ) ;
                    }
                    else
                    {
                        // Indices 5 and above (WatchMode2 and WatchMode3) still get a container so
                        // that mCategoryItems holds every category, but they are invisible and
                        // stacked at the origin.
                        x = 0.0 ;
                        y = 0.0 ;
                        // Hidden tabs keep their bounds. The upper-column span is reused only so
                        // the bounds stay valid. They never take space or show in the bar, but
                        // they still exist for selection by index.
                        checkBoxContainer.IsVisible = false ;
                        AbsoluteLayout.SetLayoutFlags( checkBoxContainer, AbsoluteLayoutFlags.All ) ;
                        AbsoluteLayout.SetLayoutBounds( checkBoxContainer, new Rectangle( x, y, colSpan, rowSpan ) ) ;
                    }


                    // Adding the hidden containers as well means every index in mCategories,
                    // including 5 and 6 that the display-switch handlers pass to SwitchCategory,
                    // has a matching container.
                    mCategoryItems.Add( item, checkBoxContainer ) ;

                    aret.Children.Add( checkBoxContainer ) ;
                }

                // itemIdx counts up alongside the foreach, so it always equals the item's index in
                // mCategories. The row choice above and the IndexOf lookups in the tap handlers
                // rely on this.
                itemIdx++ ;
            }

            //-----------------------------------------------
            //  仕切
            //-----------------------------------------------
            for( int i = 1 ; i < column ; ++i )
            {
                // The loop runs once because column is 2, giving a single upper divider at
                // proportional X 0.5. Its width is 0.5 in absolute units and its height is half
                // the bar, and Y 0 keeps it in the top row.
                DordarioSeparator aseparator = new DordarioSeparator() ;
                double x = ( double )( i ) / ( double )column ;
                AbsoluteLayout.SetLayoutFlags( aseparator, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.HeightProportional ) ;
                AbsoluteLayout.SetLayoutBounds( aseparator, new Rectangle( x, 0.0, 0.5, 0.5 ) ) ;
                aret.Children.Add( aseparator ) ;
            }

            for( int i = 1 ; i < lowerColumn ; ++i )
            {
                // With lowerColumn 3 the loop runs for i = 1 and 2, giving dividers at X 1/3 and
                // 2/3. YProportional with Y 1 pushes each one into the bottom half, so they split
                // the three lower tabs.
                DordarioSeparator aseparator = new DordarioSeparator() ;
                double x = ( double )( i ) / ( double )lowerColumn ;
                AbsoluteLayout.SetLayoutFlags( aseparator, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.YProportional | AbsoluteLayoutFlags.HeightProportional ) ;
                AbsoluteLayout.SetLayoutBounds( aseparator, new Rectangle( x, 1, 0.5, 0.5 ) ) ;
                aret.Children.Add( aseparator ) ;
            }

            // Horizontal lines at y = 0, 0.5 and 1.0: the top edge, the row split and the bottom
            // edge.
            for( int i = 0 ; i <= row ; ++i )
            {
                // The variable named x here actually holds a proportional Y: 0, 0.5 and 1.0 for i
                // = 0, 1 and 2. Each line spans the full width and is 0.5 units tall.
                DordarioSeparator aseparator = new DordarioSeparator() ;
                double x = ( double )( i ) / ( double )row ;
                AbsoluteLayout.SetLayoutFlags( aseparator, AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.YProportional ) ;
                AbsoluteLayout.SetLayoutBounds( aseparator, new Rectangle( 0.0, x, 1.0, 0.5 ) ) ;
                aret.Children.Add( aseparator ) ;
            }
            // The finished bar holds seven tab containers, one upper divider, two lower dividers
            // and three horizontal lines.
            return aret ;
        }

        /// <summary>
        /// タブで表示するカテゴリを定義
        /// </summary>
        protected override List<CateId> Categories()
            => mCategories;

        /// <summary>
        /// 機能ごとの表示を指定
        /// </summary>
        protected override WatchView.WatchMode[] WatchModes()
            => mWatchModes;

        /// <summary>
        /// 詳細表示の高さを定義
        /// </summary>
        protected override double DetailViewHeight()
            => 448 ;

        /// <summary>
        /// カテゴリバーの高さを定義
        /// </summary>
        protected override double CategoryBarHeight()
            => 61.5 ;

        /// <summary>
        /// カテゴリバー列数
        /// </summary>
        protected override int CategoryBarColumn()
            => 3 ;

        /// <summary>
        /// カテゴリバー行数
        /// </summary>
        protected override int CategoryBarRow()
            => 2 ;

        /// <summary>
        /// カテゴリバーフォントサイズ
        /// </summary>
        /// <returns>The category font size.</returns>
        protected override double CategoryFontSize()
        {
            // A single fixed size used for every tab label by CategoryBarLayout. It is not
            // measured against the tab width, so longer category names must fit within a
            // half-width or third-width cell at this size.
            return 10;
        }


        /// <summary>
        /// 初期化 ※画面初期化以外の設定を行わないでください。
        /// </summary>
        protected override void InitializeView()
        {
            // One entry per category in mCategories. All seven share the same image size (290 ×
            // 448), the same horizontal centring and the same top Y, so only the image name and
            // the category name differ. The three time-mode entries also share one category name.
            // With XProportional, ImagePosX 0.5 centres the image while ImagePosY stays absolute.
            // CalcWatchTopYpos(316, 448) starts from 316 − 224 = 92, so the image's centre sits at
            // the same reference Y that the layout methods use.
            mGuideContent = new Dictionary<CateId, GuideContent>()
            {
                //時刻モード
                {
                    CateId.WatchMode1,
                    new GuideContent
                    {
                        CategoryName        = ObvaLix.Resx.AppResources.guide_time_mode,
                        ImageSourceName     = "qx_sh5_guide_cate_time01",
                        ImagePosX           = 0.5,
                        ImagePosY           = CalcWatchTopYpos( 316, 448 ),
                        ImageWidth          = 290,
                        ImageHeight         = 448,
                        LayoutFlags         = AbsoluteLayoutFlags.XProportional,
                    }
                },

                //時刻モード
                {
                    CateId.WatchMode2,
                    new GuideContent
                    {
                        CategoryName        = ObvaLix.Resx.AppResources.guide_time_mode,
                        ImageSourceName     = "qx_sh5_guide_cate_time02",
                        ImagePosX           = 0.5,
                        ImagePosY           = CalcWatchTopYpos( 316, 448 ),
                        ImageWidth          = 290,
                        ImageHeight         = 448,
                        LayoutFlags         = AbsoluteLayoutFlags.XProportional,
                    }
                },

                //時刻モード
                {
                    CateId.WatchMode3,
                    new GuideContent
                    {
                        CategoryName        = ObvaLix.Resx.AppResources.guide_time_mode,
                        ImageSourceName     = "qx_sh5_guide_cate_time03",
                        ImagePosX           = 0.5,
                        ImagePosY           = CalcWatchTopYpos( 316, 448 ),
                        ImageWidth          = 290,
                        ImageHeight         = 448,
                        LayoutFlags         = AbsoluteLayoutFlags.XProportional,
                    }
                },
                //ワールドタイムモード
                {
                    CateId.WorldTime,
                    new GuideContent
                    {
                        CategoryName        = ObvaLix.Resx.AppResources.guide_world_time,
                        ImageSourceName     = "qx_sh5_guide_cate_wt",
                        ImagePosX           = 0.5,
                        ImagePosY           = CalcWatchTopYpos( 316, 448 ),
                        ImageWidth          = 290,
                        ImageHeight         = 448,
                        LayoutFlags         = AbsoluteLayoutFlags.XProportional,
                    }
                },
                //ストップウォッチモード
                {
                    CateId.StopWatch,
                    new GuideContent
                    {
                        CategoryName        = ObvaLix.Resx.AppResources.guide_stopwatch,
                        ImageSourceName     = "qx_sh5_guide_cate_st",
                        ImagePosX           = 0.5,
                        ImagePosY           = CalcWatchTopYpos( 316, 448 ),
                        ImageWidth          = 290,
                        ImageHeight         = 448,
                        LayoutFlags         = AbsoluteLayoutFlags.XProportional,
                    }
                },
                //タイマー
                {
                    CateId.Timer,
                    new GuideContent
                    {
                        CategoryName        = ObvaLix.Resx.AppResources.guide_timer,
                        ImageSourceName     = "qx_sh5_guide_cate_tm",
                        ImagePosX           = 0.5,
                        ImagePosY           = CalcWatchTopYpos( 316, 448 ),
                        ImageWidth          = 290,
                        ImageHeight         = 448,
                        LayoutFlags         = AbsoluteLayoutFlags.XProportional,
                    }
                },

                //アラームモード
                {
                    CateId.Alarm,
                    new GuideContent
                    {
                        CategoryName        = ObvaLix.Resx.AppResources.guide_alarm,
                        ImageSourceName     = "qx_sh5_guide_cate_al",
                        ImagePosX           = 0.5,
                        ImagePosY           = CalcWatchTopYpos( 316, 448 ),
                        ImageWidth          = 290,
                        ImageHeight         = 448,
                        LayoutFlags         = AbsoluteLayoutFlags.XProportional,
                    }
                }
            } ;

            // A single watch view is created for the whole page in the GuideCategory mode. It is
            // shared by every category rather than built per tab, unlike the images in
            // mGuideContent.
            mWatchView = WatchView.Create( WatchConstants.WatchModel.QXSH5, WatchView.WatchMode.GuideCategory ) ;
            // The watch view uses its own height of 490, not the 448 used by the guide images. Its
            // top is derived from the same centre Y of 316.
            AbsoluteLayout.SetLayoutBounds( mWatchView, new Rectangle( 0.50, CalcWatchTopYpos( 316, 490 ), 272, 490 ) ) ;
            // Only X is proportional, so 0.50 centres the 272-wide view horizontally, while the
            // top from CalcWatchTopYpos(316, 490) is absolute. That top is 316 − 245 = 71 minus
            // the status bar, the navigation bar and 61.5, which keeps the 490-high view centred
            // on Y 316 like the 448-high images.
            AbsoluteLayout.SetLayoutFlags( mWatchView, AbsoluteLayoutFlags.XProportional ) ;

            // The dictionary is filled by SetLabels and consumed by LayoutLabels.
            mDetailLabels = new Dictionary<LabelId, View>() ;
        }

        /// <summary>
        /// 腕時計の上端のY座標を求める
        /// </summary>
        /// <param name="aCenterY">腕時計の中心位置</param>
        /// <param name="aHeight">腕時計の高さ</param>
        private static double CalcWatchTopYpos( double aCenterY, double aHeight )
        {
            // Converts a centre Y into a top Y within the detail area by subtracting half the
            // height, the status bar, the navigation bar and the 61.5 category bar height. The
            // 61.5 must match CategoryBarHeight. For example, with centre 316 and height 448, the
            // value is 92 minus both bar heights minus 61.5. Calls that pass height 0 get the
            // offset of the centre line itself.
            return aCenterY - aHeight / 2 - DordarioViewConstants.STATUS_BAR_HEIGHT - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - 61.5;
        }

        /// <summary>
        /// 説明用ラベルを設定
        /// </summary>
        protected override void SetLabels()
        {
            // Every SetGuideLabels_* call uses Dictionary.Add with distinct keys. Running this
            // twice without a fresh dictionary would throw.
            SetGuideLabels_WatchMode1() ;
            // Each SetGuideLabels_* method writes only into its own category's detail layout and
            // adds distinct keys, so the call order changes no positions or results. Every
            // category that LayoutLabels later lays out must be built here, or its lookups return
            // null.
            SetGuideLabels_WatchMode2() ;
            SetGuideLabels_WatchMode3() ;

            // The four function categories are built after the time modes. Each still needs its
            // entry in the base page's detail layouts for this category, because the methods index
            // mDetailLayouts directly and a missing key would throw.
            SetGuideLabels_WorldTime() ;
            SetGuideLabels_StopWatch() ;
            SetGuideLabels_Timer() ;
            SetGuideLabels_Alarm() ;
        }

        /// <summary>
        /// 説明用ラベルを位置決め
        /// </summary>
        protected override void LayoutLabels()
        {
            // Each layout method reads sizes from the views made in SetLabels, so SetLabels must
            // have run first.
            LayoutGuideLabels_WatchMode1() ;
            // The time-mode layout methods run in the same order as their builders. Order does not
            // matter between categories, because each method reads only its own LabelId keys and
            // its own local heights.
            LayoutGuideLabels_WatchMode2() ;
            LayoutGuideLabels_WatchMode3() ;

            // Each function-category layout method also ends by making its own category background
            // visible, so a category whose method is skipped here would keep its background
            // hidden.
            LayoutGuideLabels_WorldTime() ;
            LayoutGuideLabels_StopWatch() ;
            LayoutGuideLabels_Timer() ;
            LayoutGuideLabels_Alarm() ;

            // Starts the page on the first category, WatchMode1.
            SwitchCategorySelector( 0 ) ;

            // Positions are fixed now, so the lookup table is released. A later SetLabels call
            // would need InitializeView to recreate it.
            mDetailLabels = null ;
        }
//----------------------------------------------------------
//
//  説明アイテムの設定
//
//----------------------------------------------------------
        //===========================================================
        //
        //  時刻モード
        //
        //===========================================================
        void SetGuideLabels_WatchMode1()
        {
            //----------------------------------
            //  バルーン吹き出し (MODE切替)
            //----------------------------------
            {
                // The three display names. The last argument of GuideBalloonWithState (0, 1 or 2
                // across the three time modes) picks which one is shown, matching this category's
                // place in the WatchMode1 → 2 → 3 cycle.
                string[] targeetNames = { ObvaLix.Resx.AppResources.guide_alarm_countdown,
                                          ObvaLix.Resx.AppResources.guide_date,
                                          ObvaLix.Resx.AppResources.hours_and_minutes } ;
                // The last argument is 0, which pairs this balloon with the first name in
                // targeetNames, the alarm/countdown entry. This matches the WatchMode1 image and
                // the right-hand label built further down with the same text.
                GuideBalloonWithState balloon= new GuideBalloonWithState( ObvaLix.Resx.AppResources.guide_switch_display, targeetNames, 0 ) ;
                // The title and detail automation ids are set separately because the state balloon
                // exposes two text parts. This gives UI tests a stable name for each part.
                balloon.TitleAutomationId = "ATLabel_WatchMode1View1Title" ;
                balloon.DetailAutomationId = "ATLabel_WatchMode1View1Detail" ;
                // The balloon is added before its tap area, so in the layout's child order the tap
                // area comes later and is drawn above the balloon. Reversing the two adds would
                // put the balloon over the tap area.
                mDetailLayouts[CateId.WatchMode1].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.WatchMode1_BlnSelectView, balloon ) ;

                // The tap area is created empty and sized only in LayoutGuideLabels_WatchMode1.
                // Until then it has no explicit bounds, so it does not cover the balloon.
                DordarioCompoundControl aTapArea = new DordarioCompoundControl() ;
                aTapArea.AutomationId = "ATControl_WatchMode1Title1" ;
                // ctrl is the same object as aTapArea, so subscribing through either name attaches
                // the handler to the control that is added next.
                var ctrl = aTapArea ;
                // Tapping advances to WatchMode2. Together with the other two handlers this forms
                // a cycle through the three time-mode pages.
                ctrl.Clicked += View1TapArea1_Clicked ;
                // It is added to the WatchMode1 layout only, so it exists only on that category's
                // page, while the other two time modes get their own tap areas wired to their own
                // handlers.
                mDetailLayouts[CateId.WatchMode1].Children.Add( aTapArea ) ;
                mDetailLabels.Add( LabelId.WatchMode1_BlnSelectViewTapArea, aTapArea ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (短押し(モード))
            //----------------------------------
            {
                // The default balloon uses the TitleAndLinkNone window and has no tap area,
                // because pressing the mode button leads to no help page.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNone ) ;
                balloon.Title  = ObvaLix.Resx.AppResources.guide_short_press ;
                balloon.TitleAutomationId = "ATLabel_WatchMode1View2Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.Start ;
                balloon.Detail = ObvaLix.Resx.AppResources.guide_mode ;
                balloon.DetailAutomationId = "ATLabel_WatchMode1View2Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.Start ;

                // 日本語時はWinTypeを変更する
                if( GarrezoAppPage.IsJapanese() )
                {
                    // In Japanese, the balloon built just above is discarded and replaced with one
                    // that uses the H_ window type and the same text. Only the replacement reaches
                    // the layout and the dictionary, because the add calls follow this block.
                    balloon = new GuideBalloonView( GuideBalloonView.WinType.H_TitleAndLinkNone ) ;
                    balloon.Title  = ObvaLix.Resx.AppResources.guide_short_press ;
                    balloon.TitleAutomationId = "ATLabel_WatchMode1View2Title" ;
                    balloon.TitleHorizontalOptions = LayoutOptions.Start ;
                    balloon.Detail = ObvaLix.Resx.AppResources.guide_mode ;
                    balloon.DetailAutomationId = "ATLabel_WatchMode1View2Detail" ;
                    balloon.DetailHorizontalOptions = LayoutOptions.Start ;
                }
                // Whichever balloon won the language check is the one added and keyed, so the
                // layout method later measures the window type that is actually shown.
                mDetailLayouts[CateId.WatchMode1].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.WatchMode1_BlnMode, balloon ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (長押し(じかん修正))
            //----------------------------------
            {
                // TitleAndLinkNext is used only for the hold-1.5-s balloons in this file. Each of
                // them gets a tap area wired to View3TapArea_Clicked, which opens the connection
                // guide.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNext ) ;
                balloon.Title = ObvaLix.Resx.AppResources.guide_hold_1_5s ;
                balloon.TitleAutomationId = "ATLabel_WatchMode1View3Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.Start ;
                balloon.Detail = ObvaLix.Resx.AppResources.guide_connection ;
                balloon.DetailAutomationId = "ATLabel_WatchMode1View3Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.Start ;
                mDetailLayouts[CateId.WatchMode1].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.WatchMode1_BlnSet, balloon ) ;

                DordarioCompoundControl aTapArea = new DordarioCompoundControl() ;
                aTapArea.AutomationId = "ATControl_WatchMode1Title3" ;
                var ctrl = aTapArea ;
                // Every "hold 1.5 s" balloon links to the connection guide page through a tap area
                // laid over it.
                ctrl.Clicked += View3TapArea_Clicked ;
                mDetailLayouts[CateId.WatchMode1].Children.Add( aTapArea ) ;
                mDetailLabels.Add( LabelId.WatchMode1_BlnSetTapArea, aTapArea ) ;
            }
            {
                // The detail joins two resource strings with a newline before ReplaceLineCode
                // runs, so that call sees and processes both lines as one string.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkAtBottom ) ;
                balloon.Title  = ObvaLix.Resx.AppResources.guide_short_press ;
                balloon.TitleAutomationId = "ATLabel_WatchMode1View4Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.Start ;
                // Both strings are concatenated inside the call, so a change to either resource
                // changes this balloon's height. The time-adjustment layout reads that height when
                // it places the stacked set balloon.
                balloon.Detail = GarrezoAppPage.ReplaceLineCode( ObvaLix.Resx.AppResources.guide_time_adjustment + "\n" +
                                                                ObvaLix.Resx.AppResources.guide_point_memory ) ;
                balloon.DetailAutomationId = "ATLabel_WatchMode1View4Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.Start ;
                mDetailLayouts[CateId.WatchMode1].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.WatchMode1_BlnTimeAdjustment, balloon ) ;

                DordarioCompoundControl aTapArea = new DordarioCompoundControl() ;
                aTapArea.AutomationId = "ATControl_WatchMode1Title4" ;
                var ctrl = aTapArea ;
                // Every time-adjustment balloon links to the time-reception guide page.
                ctrl.Clicked += View4TapArea_Clicked ;
                mDetailLayouts[CateId.WatchMode1].Children.Add( aTapArea ) ;
                mDetailLabels.Add( LabelId.WatchMode1_BlnTimeAdjustmentTapArea, aTapArea ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (短押し(ライト))
            //----------------------------------
            {
                // The light balloon always uses the H_ window type whatever the language. This
                // differs from the mode balloon, which switches type only for Japanese.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.H_TitleAndLinkNone ) ;
                balloon.Title  = ObvaLix.Resx.AppResources.guide_short_press ;
                balloon.TitleAutomationId = "ATLabel_WatchMode1View5Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.Start ;
                balloon.Detail = ObvaLix.Resx.AppResources.guide_illumination ;
                balloon.DetailAutomationId = "ATLabel_WatchMode1View5Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.Start ;
                mDetailLayouts[CateId.WatchMode1].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.WatchMode1_BlnLight, balloon ) ;
            }

            //----------------------------------
            //  アラーム/カウントダウン時刻ラベル
            //----------------------------------
            {
                // A plain label rather than a balloon. Its text matches the first of the state
                // balloon's three names, and it sits beside the watch image at a fixed 130-unit
                // width set in the layout method.
                DordarioLabel label=new DordarioLabel()
                {
                    Text = ObvaLix.Resx.AppResources.guide_alarm_countdown
                } ;
                label.AutomationId = "ATLabel_WatchMode1Label1" ;
                label.Style = GuideStyle.GuideLabelStyle() ;
                // The text is end-aligned and word-wrapped, because the layout method anchors the
                // label by its top-right corner. Wrapped lines then stay flush against that right
                // edge.
                label.HorizontalTextAlignment = TextAlignment.End ;
                label.LineBreakMode = LineBreakMode.WordWrap ;
                mDetailLayouts[CateId.WatchMode1].Children.Add( label ) ;
                mDetailLabels.Add( LabelId.WatchMode1_LblAlarmCountdown, label ) ;
            }

            //----------------------------------
            //  吹き出し (短押し(アラーム名確認))
            //----------------------------------
            {
                // End options and end alignment put both the title and the detail against the
                // balloon's right side. This matches its bottom-right anchor in the layout method.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNone ) ;
                balloon.Title = ObvaLix.Resx.AppResources.guide_short_press ;
                balloon.TitleAutomationId = "ATLabel_WatchMode1View6Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.End ;
                // ReplaceLineCode runs on the resource text before display, so line codes in the
                // resource become real line breaks. The measured height then counts every line.
                balloon.Detail = GarrezoAppPage.ReplaceLineCode( ObvaLix.Resx.AppResources.guide_alarm_name_confirmation ) ;
                balloon.DetailAutomationId = "ATLabel_WatchMode1View6Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.End ;
                balloon.DetailHorizontalAlignment = TextAlignment.End ;
                mDetailLayouts[CateId.WatchMode1].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.WatchMode1_BlnAlarmName, balloon ) ;
            }

            //----------------------------------
            //  吹き出し (長押し(携帯電話探索))
            //----------------------------------
            {
                // The phone-finder balloon has no tap area. Unlike the set balloon with the same
                // hold title, its window type is TitleAndLinkNone, so it carries no link.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNone ) ;
                balloon.Title = ObvaLix.Resx.AppResources.guide_hold_1_5s ;
                balloon.TitleAutomationId = "ATLabel_WatchMode1View7Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.End ;
                balloon.Detail = ObvaLix.Resx.AppResources.guide_phone_finder ;
                balloon.DetailAutomationId = "ATLabel_WatchMode1View7Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.End ;
                balloon.DetailHorizontalAlignment = TextAlignment.End ;
                mDetailLayouts[CateId.WatchMode1].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.WatchMode1_BlnPhoneFinder, balloon ) ;
            }
        }

        //===========================================================
        //
        //  時刻モード
        //
        //===========================================================
        void SetGuideLabels_WatchMode2()
        {
            //----------------------------------
            //  バルーン吹き出し (MODE切替)
            //----------------------------------
            {
                // The same three names as in WatchMode1. A change to one list must be mirrored in
                // the other two time modes, or the three pages would show different lists.
                string[] targeetNames = { ObvaLix.Resx.AppResources.guide_alarm_countdown,
                                          ObvaLix.Resx.AppResources.guide_date,
                                          ObvaLix.Resx.AppResources.hours_and_minutes } ;
                // Index 1 pairs this balloon with guide_date, the second name. This matches the
                // date label that this category shows on the right.
                GuideBalloonWithState balloon= new GuideBalloonWithState( ObvaLix.Resx.AppResources.guide_switch_display, targeetNames, 1 ) ;
                balloon.TitleAutomationId = "ATLabel_WatchMode2View1Title" ;
                balloon.DetailAutomationId = "ATLabel_WatchMode2View1Detail" ;
                mDetailLayouts[CateId.WatchMode2].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.WatchMode2_BlnSelectView, balloon ) ;

                DordarioCompoundControl aTapArea = new DordarioCompoundControl() ;
                aTapArea.AutomationId = "ATControl_WatchMode2Title1" ;
                var ctrl = aTapArea ;
                // This handler moves on to WatchMode3. With the other two handlers it forms the
                // cycle WatchMode1 → WatchMode2 → WatchMode3 → WatchMode1.
                ctrl.Clicked += View1TapArea2_Clicked ;
                mDetailLayouts[CateId.WatchMode2].Children.Add( aTapArea ) ;
                mDetailLabels.Add( LabelId.WatchMode2_BlnSelectViewTapArea, aTapArea ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (短押し(モード))
            //----------------------------------
            {
                // The same mode-button balloon as in WatchMode1, keyed separately so that
                // WatchMode2's layout method positions its own instance.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNone ) ;
                balloon.Title  = ObvaLix.Resx.AppResources.guide_short_press ;
                balloon.TitleAutomationId = "ATLabel_WatchMode2View2Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.Start ;
                balloon.Detail = ObvaLix.Resx.AppResources.guide_mode ;
                balloon.DetailAutomationId = "ATLabel_WatchMode2View2Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.Start ;
                // 日本語時はWinTypeを変更する
                if( GarrezoAppPage.IsJapanese() )
                {
                    balloon = new GuideBalloonView( GuideBalloonView.WinType.H_TitleAndLinkNone ) ;
                    balloon.Title  = ObvaLix.Resx.AppResources.guide_short_press ;
                    // The Japanese replacement reuses the WatchMode1 automation ids, so those ids
                    // are not unique across categories in Japanese.
                    balloon.TitleAutomationId = "ATLabel_WatchMode1View2Title" ;
                    balloon.TitleHorizontalOptions = LayoutOptions.Start ;
                    balloon.Detail = ObvaLix.Resx.AppResources.guide_mode ;
                    balloon.DetailAutomationId = "ATLabel_WatchMode1View2Detail" ;
                    balloon.DetailHorizontalOptions = LayoutOptions.Start ;
                }
                mDetailLayouts[CateId.WatchMode2].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.WatchMode2_BlnMode, balloon ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (長押し(じかん修正))
            //----------------------------------
            {
                // Each time-mode page needs its own set balloon and tap area, because a view can
                // be the child of only one layout.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNext ) ;
                balloon.Title = ObvaLix.Resx.AppResources.guide_hold_1_5s ;
                balloon.TitleAutomationId = "ATLabel_WatchMode2View3Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.Start ;
                balloon.Detail = ObvaLix.Resx.AppResources.guide_connection ;
                balloon.DetailAutomationId = "ATLabel_WatchMode2View3Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.Start ;
                mDetailLayouts[CateId.WatchMode2].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.WatchMode2_BlnSet, balloon ) ;

                DordarioCompoundControl aTapArea = new DordarioCompoundControl() ;
                aTapArea.AutomationId = "ATControl_WatchMode2Title3" ;
                var ctrl = aTapArea ;
                // The connection handler is shared, so every category's set tap area opens the
                // same connection guide page.
                ctrl.Clicked += View3TapArea_Clicked ;
                mDetailLayouts[CateId.WatchMode2].Children.Add( aTapArea ) ;
                mDetailLabels.Add( LabelId.WatchMode2_BlnSetTapArea, aTapArea ) ;
            }
            {
                // The detail is the same two-line time-adjustment text, so this balloon is as tall
                // as WatchMode1's and stacks the same way above the set balloon.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkAtBottom ) ;
                balloon.Title  = ObvaLix.Resx.AppResources.guide_short_press ;
                balloon.TitleAutomationId = "ATLabel_WatchMode2View4Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.Start ;
                balloon.Detail = GarrezoAppPage.ReplaceLineCode( ObvaLix.Resx.AppResources.guide_time_adjustment + "\n" +
                                                                ObvaLix.Resx.AppResources.guide_point_memory ) ;
                balloon.DetailAutomationId = "ATLabel_WatchMode2View4Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.Start ;
                mDetailLayouts[CateId.WatchMode2].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.WatchMode2_BlnTimeAdjustment, balloon ) ;

                DordarioCompoundControl aTapArea = new DordarioCompoundControl() ;
                aTapArea.AutomationId = "ATControl_WatchMode2Title4" ;
                var ctrl = aTapArea ;
                // The time-reception handler is shared with every category's time-adjustment tap
                // area.
                ctrl.Clicked += View4TapArea_Clicked ;
                mDetailLayouts[CateId.WatchMode2].Children.Add( aTapArea ) ;
                mDetailLabels.Add( LabelId.WatchMode2_BlnTimeAdjustmentTapArea, aTapArea ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (短押し(ライト))
            //----------------------------------
            {
                // Always the H_ window type, as in WatchMode1.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.H_TitleAndLinkNone ) ;
                balloon.Title  = ObvaLix.Resx.AppResources.guide_short_press ;
                balloon.TitleAutomationId = "ATLabel_WatchMode2View5Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.Start ;
                balloon.Detail = ObvaLix.Resx.AppResources.guide_illumination ;
                balloon.DetailAutomationId = "ATLabel_WatchMode2View5Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.Start ;
                mDetailLayouts[CateId.WatchMode2].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.WatchMode2_BlnLight, balloon ) ;
            }

            //----------------------------------
            //  日付ラベル
            //----------------------------------
            {
                // The date label takes the slot that the alarm/countdown label has in WatchMode1,
                // and is laid out with the same 130 width and top-right anchor.
                DordarioLabel label=new DordarioLabel()
                {
                    Text = ObvaLix.Resx.AppResources.guide_date
                } ;
                label.AutomationId = "ATLabel_WatchMode2Label1" ;
                label.Style = GuideStyle.GuideLabelStyle() ;
                label.HorizontalTextAlignment = TextAlignment.End ;
                label.LineBreakMode = LineBreakMode.WordWrap ;
                mDetailLayouts[CateId.WatchMode2].Children.Add( label ) ;
                mDetailLabels.Add( LabelId.WatchMode2_LblDate, label ) ;
            }

            //----------------------------------
            //  吹き出し (短押し(アラーム名確認))
            //----------------------------------
            {
                // Stored under the AlarmName key for layout symmetry with WatchMode1, but the
                // detail text here is the home-time name confirmation resource.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNone ) ;
                balloon.Title = ObvaLix.Resx.AppResources.guide_short_press ;
                balloon.TitleAutomationId = "ATLabel_WatchMode2View6Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.End ;
                balloon.Detail = GarrezoAppPage.ReplaceLineCode( ObvaLix.Resx.AppResources.guide_home_time_name_confirmation ) ;
                balloon.DetailAutomationId = "ATLabel_WatchMode2View6Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.End ;
                balloon.DetailHorizontalAlignment = TextAlignment.End ;
                mDetailLayouts[CateId.WatchMode2].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.WatchMode2_BlnAlarmName, balloon ) ;
            }

            //----------------------------------
            //  吹き出し (長押し(携帯電話探索))
            //----------------------------------
            {
                // The phone-finder balloon again, with its height kept in the layout method for
                // stacking the balloon under the AlarmName key.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNone ) ;
                balloon.Title = ObvaLix.Resx.AppResources.guide_hold_1_5s ;
                balloon.TitleAutomationId = "ATLabel_WatchMode2View7Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.End ;
                balloon.Detail = ObvaLix.Resx.AppResources.guide_phone_finder ;
                balloon.DetailAutomationId = "ATLabel_WatchMode2View7Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.End ;
                balloon.DetailHorizontalAlignment = TextAlignment.End ;
                mDetailLayouts[CateId.WatchMode2].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.WatchMode2_BlnPhoneFinder, balloon ) ;
            }
        }

        //===========================================================
        //
        //  時刻モード
        //
        //===========================================================
        void SetGuideLabels_WatchMode3()
        {
            //----------------------------------
            //  バルーン吹き出し (MODE切替)
            //----------------------------------
            {
                // The third copy of the display-name list. Index 2 below selects
                // hours_and_minutes.
                string[] targeetNames = { ObvaLix.Resx.AppResources.guide_alarm_countdown,
                                          ObvaLix.Resx.AppResources.guide_date,
                                          ObvaLix.Resx.AppResources.hours_and_minutes } ;
                // Index 2 pairs this balloon with hours_and_minutes, which matches the time label
                // that this category shows on the right.
                GuideBalloonWithState balloon= new GuideBalloonWithState( ObvaLix.Resx.AppResources.guide_switch_display, targeetNames, 2 ) ;
                balloon.TitleAutomationId = "ATLabel_WatchMode3View1Title" ;
                balloon.DetailAutomationId = "ATLabel_WatchMode3View1Detail" ;
                mDetailLayouts[CateId.WatchMode3].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.WatchMode3_BlnSelectView, balloon ) ;

                DordarioCompoundControl aTapArea = new DordarioCompoundControl() ;
                aTapArea.AutomationId = "ATControl_WatchMode3Title1" ;
                var ctrl = aTapArea ;
                // This handler returns to WatchMode1 and closes the three-page cycle.
                ctrl.Clicked += View1TapArea3_Clicked ;
                mDetailLayouts[CateId.WatchMode3].Children.Add( aTapArea ) ;
                mDetailLabels.Add( LabelId.WatchMode3_BlnSelectViewTapArea, aTapArea ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (短押し(モード))
            //----------------------------------
            {
                // The mode balloon for WatchMode3, built the same way as in the other time modes.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNone ) ;
                balloon.Title  = ObvaLix.Resx.AppResources.guide_short_press ;
                balloon.TitleAutomationId = "ATLabel_WatchMode3View2Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.Start ;
                balloon.Detail = ObvaLix.Resx.AppResources.guide_mode ;
                balloon.DetailAutomationId = "ATLabel_WatchMode3View2Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.Start ;
                // 日本語時はWinTypeを変更する
                if( GarrezoAppPage.IsJapanese() )
                {
                    balloon = new GuideBalloonView( GuideBalloonView.WinType.H_TitleAndLinkNone ) ;
                    balloon.Title  = ObvaLix.Resx.AppResources.guide_short_press ;
                    balloon.TitleAutomationId = "ATLabel_WatchMode1View2Title" ;
                    balloon.TitleHorizontalOptions = LayoutOptions.Start ;
                    balloon.Detail = ObvaLix.Resx.AppResources.guide_mode ;
                    balloon.DetailAutomationId = "ATLabel_WatchMode1View2Detail" ;
                    balloon.DetailHorizontalOptions = LayoutOptions.Start ;
                }
                mDetailLayouts[CateId.WatchMode3].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.WatchMode3_BlnMode, balloon ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (長押し(じかん修正))
            //----------------------------------
            {
                // The set balloon for WatchMode3, with its connection tap area.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNext ) ;
                balloon.Title = ObvaLix.Resx.AppResources.guide_hold_1_5s ;
                balloon.TitleAutomationId = "ATLabel_WatchMode3View3Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.Start ;
                balloon.Detail = ObvaLix.Resx.AppResources.guide_connection ;
                balloon.DetailAutomationId = "ATLabel_WatchMode3View3Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.Start ;
                mDetailLayouts[CateId.WatchMode3].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.WatchMode3_BlnSet, balloon ) ;

                DordarioCompoundControl aTapArea = new DordarioCompoundControl() ;
                aTapArea.AutomationId = "ATControl_WatchMode3Title3" ;
                var ctrl = aTapArea ;
                ctrl.Clicked += View3TapArea_Clicked ;
                mDetailLayouts[CateId.WatchMode3].Children.Add( aTapArea ) ;
                mDetailLabels.Add( LabelId.WatchMode3_BlnSetTapArea, aTapArea ) ;
            }
            {
                // The two-line time-adjustment balloon for WatchMode3, stacked above the set
                // balloon in the layout method.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkAtBottom ) ;
                balloon.Title  = ObvaLix.Resx.AppResources.guide_short_press ;
                balloon.TitleAutomationId = "ATLabel_WatchMode3View4Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.Start ;
                balloon.Detail = GarrezoAppPage.ReplaceLineCode( ObvaLix.Resx.AppResources.guide_time_adjustment + "\n" +
                                                                ObvaLix.Resx.AppResources.guide_point_memory ) ;
                balloon.DetailAutomationId = "ATLabel_WatchMode3View4Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.Start ;
                mDetailLayouts[CateId.WatchMode3].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.WatchMode3_BlnTimeAdjustment, balloon ) ;

                DordarioCompoundControl aTapArea = new DordarioCompoundControl() ;
                aTapArea.AutomationId = "ATControl_WatchMode3Title4" ;
                var ctrl = aTapArea ;
                ctrl.Clicked += View4TapArea_Clicked ;
                mDetailLayouts[CateId.WatchMode3].Children.Add( aTapArea ) ;
                mDetailLabels.Add( LabelId.WatchMode3_BlnTimeAdjustmentTapArea, aTapArea ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (短押し(ライト))
            //----------------------------------
            {
                // Always the H_ window type, as in the other time modes.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.H_TitleAndLinkNone ) ;
                balloon.Title  = ObvaLix.Resx.AppResources.guide_short_press ;
                balloon.TitleAutomationId = "ATLabel_WatchMode3View5Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.Start ;
                balloon.Detail = ObvaLix.Resx.AppResources.guide_illumination ;
                balloon.DetailAutomationId = "ATLabel_WatchMode3View5Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.Start ;
                mDetailLayouts[CateId.WatchMode3].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.WatchMode3_BlnLight, balloon ) ;
            }

            //----------------------------------
            //  時刻ラベル
            //----------------------------------
            {
                // The time label, in the same slot and with the same 130-unit word-wrapped right
                // anchor as the other time-mode labels.
                DordarioLabel label=new DordarioLabel()
                {
                    Text = ObvaLix.Resx.AppResources.hours_and_minutes
                } ;
                label.AutomationId = "ATLabel_WatchMode3Label1" ;
                label.Style = GuideStyle.GuideLabelStyle() ;
                label.HorizontalTextAlignment = TextAlignment.End ;
                label.LineBreakMode = LineBreakMode.WordWrap ;
                mDetailLayouts[CateId.WatchMode3].Children.Add( label ) ;
                mDetailLabels.Add( LabelId.WatchMode3_LblTime, label ) ;
            }

            //----------------------------------
            //  吹き出し (短押し(アラーム名確認))
            //----------------------------------
            {
                // As in WatchMode2, the balloon under the AlarmName key shows the home-time name
                // confirmation text.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNone ) ;
                balloon.Title = ObvaLix.Resx.AppResources.guide_short_press ;
                balloon.TitleAutomationId = "ATLabel_WatchMode3View6Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.End ;
                balloon.Detail = GarrezoAppPage.ReplaceLineCode( ObvaLix.Resx.AppResources.guide_home_time_name_confirmation ) ;
                balloon.DetailAutomationId = "ATLabel_WatchMode1View6Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.End ;
                balloon.DetailHorizontalAlignment = TextAlignment.End ;
                mDetailLayouts[CateId.WatchMode3].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.WatchMode3_BlnAlarmName, balloon ) ;
            }

            //----------------------------------
            //  吹き出し (長押し(携帯電話探索))
            //----------------------------------
            {
                // The WatchMode3 phone-finder balloon. Its measured height sets where the balloon
                // above it goes.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNone ) ;
                balloon.Title = ObvaLix.Resx.AppResources.guide_hold_1_5s ;
                balloon.TitleAutomationId = "ATLabel_WatchMode3View7Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.End ;
                balloon.Detail = ObvaLix.Resx.AppResources.guide_phone_finder ;
                balloon.DetailAutomationId = "ATLabel_WatchMode3View7Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.End ;
                balloon.DetailHorizontalAlignment = TextAlignment.End ;
                mDetailLayouts[CateId.WatchMode3].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.WatchMode3_BlnPhoneFinder, balloon ) ;
            }
        }

        //===========================================================
        //
        //  World Time モード
        //
        //===========================================================
        void SetGuideLabels_WorldTime()
        {
            //----------------------------------
            //  バルーン吹き出し (短押し(都市名))
            //----------------------------------
            {
                // The city-name balloon is the only one on this page built with Start options at
                // the top. It is placed by its top-left corner at the same 140, 166 anchor used
                // for the display-switch balloon in the time modes.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNone ) ;
                balloon.Title  = ObvaLix.Resx.AppResources.guide_short_press ;
                balloon.TitleAutomationId = "ATLabel_WorldTimeView1Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.Start ;
                balloon.Detail = ObvaLix.Resx.AppResources.guide_city_name ;
                balloon.DetailAutomationId = "ATLabel_WorldTimeView1Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.Start ;
                mDetailLayouts[CateId.WorldTime].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.WorldTime_BlnCityName, balloon ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (短押し(モード))
            //----------------------------------
            {
                // The mode-button balloon for World Time, with the same Japanese replacement as
                // the other categories.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNone ) ;
                balloon.Title  = ObvaLix.Resx.AppResources.guide_short_press ;
                balloon.TitleAutomationId = "ATLabel_WorldTimeView2Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.Start ;
                balloon.Detail = ObvaLix.Resx.AppResources.guide_mode ;
                balloon.DetailAutomationId = "ATLabel_WorldTimeView2Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.Start ;
                // 日本語時はWinTypeを変更する
                if( GarrezoAppPage.IsJapanese() )
                {
                    balloon = new GuideBalloonView( GuideBalloonView.WinType.H_TitleAndLinkNone ) ;
                    balloon.Title  = ObvaLix.Resx.AppResources.guide_short_press ;
                    balloon.TitleAutomationId = "ATLabel_WatchMode1View2Title" ;
                    balloon.TitleHorizontalOptions = LayoutOptions.Start ;
                    balloon.Detail = ObvaLix.Resx.AppResources.guide_mode ;
                    balloon.DetailAutomationId = "ATLabel_WatchMode1View2Detail" ;
                    balloon.DetailHorizontalOptions = LayoutOptions.Start ;
                }
                mDetailLayouts[CateId.WorldTime].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.WorldTime_BlnMode, balloon ) ;
            }

            //----------------------------------
            //  ワールドタイムラベル
            //----------------------------------
            {
                // A start-aligned label with no wrap mode set here. It is laid out at a fixed
                // 75-unit width, narrower than the 130 used by the time-mode labels.
                DordarioLabel label=new DordarioLabel()
                {
                    Text = ObvaLix.Resx.AppResources.guide_world_time
                } ;
                label.AutomationId = "ATLabel_WorldTimeLabel1" ;
                label.Style = GuideStyle.GuideLabelStyle() ;
                label.HorizontalTextAlignment = TextAlignment.Start ;
                mDetailLayouts[CateId.WorldTime].Children.Add( label ) ;
                mDetailLabels.Add( LabelId.WorldTime_LblWorldTime, label ) ;
            }

            //----------------------------------
            //  ワールドタイムモードラベル
            //----------------------------------
            {
                // The second World Time label. Its layout passes −1 as the width and uses AutoSize
                // for both dimensions, so its size follows its text.
                DordarioLabel label=new DordarioLabel()
                {
                    Text = ObvaLix.Resx.AppResources.guide_world_time_mode_2
                } ;
                label.AutomationId = "ATLabel_WorldTimeLabel2" ;
                label.Style = GuideStyle.GuideLabelStyle() ;
                label.HorizontalTextAlignment = TextAlignment.Start ;
                mDetailLayouts[CateId.WorldTime].Children.Add( label ) ;
                mDetailLabels.Add( LabelId.WorldTime_LblWorldTimeMode, label ) ;
            }

            //----------------------------------
            //  長押し(じかん修正)
            //----------------------------------
            {
                // The set balloon and connection tap area for World Time. This block holds the set
                // balloon, so it must be laid out before the time-adjustment balloon that stacks
                // on it.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNext ) ;
                balloon.Title = ObvaLix.Resx.AppResources.guide_hold_1_5s ;
                balloon.TitleAutomationId = "ATLabel_WorldTimeView3Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.Start ;
                balloon.Detail = ObvaLix.Resx.AppResources.guide_connection ;
                balloon.DetailAutomationId = "ATLabel_WorldTimeView3Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.Start ;
                mDetailLayouts[CateId.WorldTime].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.WorldTime_BlnSet, balloon ) ;

                DordarioCompoundControl aTapArea = new DordarioCompoundControl() ;
                aTapArea.AutomationId = "ATControl_WorldTimeTitle3" ;
                var ctrl = aTapArea ;
                ctrl.Clicked += View3TapArea_Clicked ;
                mDetailLayouts[CateId.WorldTime].Children.Add( aTapArea ) ;
                mDetailLabels.Add( LabelId.WorldTime_BlnSetTapArea, aTapArea ) ;
            }
            {
                // The time-adjustment balloon for World Time, with its time-reception tap area.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkAtBottom ) ;
                balloon.Title  = ObvaLix.Resx.AppResources.guide_short_press ;
                balloon.TitleAutomationId = "ATLabel_WorldTimeView4Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.Start ;
                balloon.Detail = GarrezoAppPage.ReplaceLineCode( ObvaLix.Resx.AppResources.guide_time_adjustment + "\n" +
                                                                ObvaLix.Resx.AppResources.guide_point_memory ) ;
                balloon.DetailAutomationId = "ATLabel_WorldTimeView4Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.Start ;
                mDetailLayouts[CateId.WorldTime].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.WorldTime_BlnTimeAdjustment, balloon ) ;

                DordarioCompoundControl aTapArea = new DordarioCompoundControl() ;
                aTapArea.AutomationId = "ATControl_WorldTimeTitle4" ;
                var ctrl = aTapArea ;
                ctrl.Clicked += View4TapArea_Clicked ;
                mDetailLayouts[CateId.WorldTime].Children.Add( aTapArea ) ;
                mDetailLabels.Add( LabelId.WorldTime_BlnTimeAdjustmentTapArea, aTapArea ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (短押し(時差－))
            //----------------------------------
            {
                // The short-press minus balloon. Its height is kept in the layout method so the
                // hold balloon can sit above it.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNone ) ;
                balloon.Title  = ObvaLix.Resx.AppResources.guide_short_press ;
                balloon.TitleAutomationId = "ATLabel_WorldTimeView5Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.End ;
                balloon.Detail = ObvaLix.Resx.AppResources.guide_city_minus ;
                balloon.DetailAutomationId = "ATLabel_WorldTimeView5Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.End ;
                mDetailLayouts[CateId.WorldTime].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.WorldTime_BlnCityMinus, balloon ) ;
            }
            {
                // The hold title with the fast-minus detail. It is stacked above the short-press
                // minus balloon in the layout method.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNone ) ;
                balloon.Title  = ObvaLix.Resx.AppResources.guide_hold ;
                balloon.TitleAutomationId = "ATLabel_WorldTimeView6Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.End ;
                balloon.Detail = ObvaLix.Resx.AppResources.guide_city_minus_fast ;
                balloon.DetailAutomationId = "ATLabel_WorldTimeView6Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.End ;
                mDetailLayouts[CateId.WorldTime].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.WorldTime_BlnCityMinusFF, balloon ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (時差＋)
            //----------------------------------
            {
                // Under the CityPlus key this balloon shows the hold title and the fast-plus
                // detail. It is laid out first at the 210 bottom anchor, and the CityPlusRW
                // balloon is stacked above it.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNone ) ;
                balloon.Title  = ObvaLix.Resx.AppResources.guide_hold ;
                balloon.TitleAutomationId = "ATLabel_WorldTimeView7Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.End ;
                balloon.Detail = ObvaLix.Resx.AppResources.guide_city_plus_fast ;
                balloon.DetailAutomationId = "ATLabel_WorldTimeView7Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.End ;
                mDetailLayouts[CateId.WorldTime].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.WorldTime_BlnCityPlus, balloon ) ;
            }
            {
                // Under the CityPlusRW key this balloon shows the short-press title and the plain
                // plus detail. The layout method places it above the CityPlus balloon using that
                // balloon's height.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNone ) ;
                balloon.Title  = ObvaLix.Resx.AppResources.guide_short_press ;
                balloon.TitleAutomationId = "ATLabel_WorldTimeView8Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.End ;
                balloon.Detail = ObvaLix.Resx.AppResources.guide_city_plus ;
                balloon.DetailAutomationId = "ATLabel_WorldTimeView8Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.End ;
                mDetailLayouts[CateId.WorldTime].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.WorldTime_BlnCityPlusRW, balloon ) ;
            }
        }

        //===========================================================
        //
        //  StopWatch モード
        //
        //===========================================================
        void SetGuideLabels_StopWatch()
        {
            //----------------------------------
            //  ラベル (00'00"00(STP 0~59'59"99)100       PAUSE 6'00")
            //----------------------------------
            {
                // The stopwatch digits label. ReplaceLineCode lets the resource span several
                // lines, and the fixed 130-unit width in the layout method decides how it wraps.
                DordarioLabel label = new DordarioLabel() ;
                label.Text = GarrezoAppPage.ReplaceLineCode( ObvaLix.Resx.AppResources.guide_stopwatch_min_s_1_10_1_1000 ) ;
                label.AutomationId = "ATLabel_StopWatchLabel1" ;
                label.Style = GuideStyle.GuideLabelStyle() ;
                label.HorizontalTextAlignment = TextAlignment.Start ;
                mDetailLayouts[CateId.StopWatch].Children.Add( label ) ;
                mDetailLabels.Add( LabelId.StopWatch_LblStopWatch, label ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (短押し(スプリット・リセット))
            //----------------------------------
            {
                // End-aligned split/reset balloon. It is laid out by its top-right corner at the
                // 140, 166 anchor, beside the digits label that uses the top-left corner of the
                // same point.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNone ) ;
                balloon.Title = ObvaLix.Resx.AppResources.guide_short_press ;
                balloon.TitleAutomationId = "ATLabel_StopWatchView1Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.End ;
                balloon.Detail = GarrezoAppPage.ReplaceLineCode( ObvaLix.Resx.AppResources.guide_split_reset_2 ) ;
                balloon.DetailAutomationId = "ATLabel_StopWatchView1Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.End ;
                balloon.DetailHorizontalAlignment = TextAlignment.End ;
                mDetailLayouts[CateId.StopWatch].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.StopWatch_BlnSplitReset, balloon ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (短押し(モード))
            //----------------------------------
            {
                // The mode balloon for StopWatch, with the same Japanese replacement as the other
                // categories.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNone ) ;
                balloon.Title  = ObvaLix.Resx.AppResources.guide_short_press ;
                balloon.TitleAutomationId = "ATLabel_StopWatchView2Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.Start ;
                balloon.Detail = ObvaLix.Resx.AppResources.guide_mode ;
                balloon.DetailAutomationId = "ATLabel_StopWatchView2Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.Start ;
                // 日本語時はWinTypeを変更する
                if( GarrezoAppPage.IsJapanese() )
                {
                    balloon = new GuideBalloonView( GuideBalloonView.WinType.H_TitleAndLinkNone ) ;
                    balloon.Title  = ObvaLix.Resx.AppResources.guide_short_press ;
                    balloon.TitleAutomationId = "ATLabel_WatchMode1View2Title" ;
                    balloon.TitleHorizontalOptions = LayoutOptions.Start ;
                    balloon.Detail = ObvaLix.Resx.AppResources.guide_mode ;
                    balloon.DetailAutomationId = "ATLabel_WatchMode1View2Detail" ;
                    balloon.DetailHorizontalOptions = LayoutOptions.Start ;
                }
                mDetailLayouts[CateId.StopWatch].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.StopWatch_BlnMode, balloon ) ;
            }

            //----------------------------------
            //  ラベル (STOP WATCH MODE)
            //----------------------------------
            {
                // The mode-name label. ReplaceLineCode is applied to its text, and its layout
                // passes −1 as the width, so its size follows its text.
                DordarioLabel label=new DordarioLabel()
                {
                    Text = GarrezoAppPage.ReplaceLineCode( ObvaLix.Resx.AppResources.guide_stopwatch_mode )
                } ;
                label.AutomationId = "ATLabel_StopWatchLabel2" ;
                label.Style = GuideStyle.GuideLabelStyle() ;
                label.HorizontalTextAlignment = TextAlignment.Start ;
                mDetailLayouts[CateId.StopWatch].Children.Add( label ) ;
                mDetailLabels.Add( LabelId.StopWatch_LblStopWatchMode, label ) ;
            }

            //----------------------------------
            //  長押し(じかん修正)
            //----------------------------------
            {
                // The set balloon and connection tap area for StopWatch.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNext ) ;
                balloon.Title = ObvaLix.Resx.AppResources.guide_hold_1_5s ;
                balloon.TitleAutomationId = "ATLabel_StopWatchView3Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.Start ;
                balloon.Detail = ObvaLix.Resx.AppResources.guide_connection ;
                balloon.DetailAutomationId = "ATLabel_StopWatchView3Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.Start ;
                mDetailLayouts[CateId.StopWatch].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.StopWatch_BlnSet, balloon ) ;

                DordarioCompoundControl aTapArea = new DordarioCompoundControl() ;
                aTapArea.AutomationId = "ATControl_StopWatchTitle3" ;
                var ctrl = aTapArea ;
                ctrl.Clicked += View3TapArea_Clicked ;
                mDetailLayouts[CateId.StopWatch].Children.Add( aTapArea ) ;
                mDetailLabels.Add( LabelId.StopWatch_BlnSetTapArea, aTapArea ) ;
            }
            {
                // The time-adjustment balloon and time-reception tap area for StopWatch.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkAtBottom ) ;
                balloon.Title  = ObvaLix.Resx.AppResources.guide_short_press ;
                balloon.TitleAutomationId = "ATLabel_StopWatchView4Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.Start ;
                balloon.Detail = GarrezoAppPage.ReplaceLineCode( ObvaLix.Resx.AppResources.guide_time_adjustment + "\n" +
                                                                ObvaLix.Resx.AppResources.guide_point_memory ) ;
                balloon.DetailAutomationId = "ATLabel_StopWatchView4Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.Start ;
                mDetailLayouts[CateId.StopWatch].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.StopWatch_BlnTimeAdjustment, balloon ) ;

                DordarioCompoundControl aTapArea = new DordarioCompoundControl() ;
                aTapArea.AutomationId = "ATControl_StopWatchTitle4" ;
                var ctrl = aTapArea ;
                ctrl.Clicked += View4TapArea_Clicked ;
                mDetailLayouts[CateId.StopWatch].Children.Add( aTapArea ) ;
                mDetailLabels.Add( LabelId.StopWatch_BlnTimeAdjustmentTapArea, aTapArea ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (短押し(スタート・ストップ))
            //----------------------------------
            {
                // The start/stop balloon. Its bottom-right corner goes at 140, 210, and nothing is
                // stacked on it here, so its height is not saved.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNone ) ;
                balloon.Title = ObvaLix.Resx.AppResources.guide_short_press ;
                balloon.TitleAutomationId = "ATLabel_StopWatchView5Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.End ;
                balloon.Detail = GarrezoAppPage.ReplaceLineCode( ObvaLix.Resx.AppResources.guide_start_stop_2 ) ;
                balloon.DetailAutomationId = "ATLabel_StopWatchView5Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.End ;
                balloon.DetailHorizontalAlignment = TextAlignment.End ;
                mDetailLayouts[CateId.StopWatch].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.StopWatch_BlnStartStop, balloon ) ;
            }
        }

        //===========================================================
        //
        //  Timer モード
        //
        //===========================================================
        void SetGuideLabels_Timer()
        {
            //----------------------------------
            //  ラベル (H hhh mm ss ss           2 0 0 0)
            //----------------------------------
            {
                // The timer digits label, laid out like the stopwatch digits label with a 130-unit
                // width and a top-left anchor at 140, 166.
                DordarioLabel label = new DordarioLabel() ;
                label.Text = GarrezoAppPage.ReplaceLineCode( ObvaLix.Resx.AppResources.guide_timer_h_min_s_1_10 ) ;
                label.AutomationId = "ATLabel_TimerLabel1" ;
                label.Style = GuideStyle.GuideLabelStyle() ;
                label.HorizontalTextAlignment = TextAlignment.Start ;
                mDetailLayouts[CateId.Timer].Children.Add( label ) ;
                mDetailLabels.Add( LabelId.Timer_LblTimer, label ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (短押し(リセット))
            //----------------------------------
            {
                // The reset balloon has End options but, unlike most right-side balloons, no
                // DetailHorizontalAlignment, so its detail text keeps the balloon's default
                // alignment.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNone ) ;
                balloon.Title  = ObvaLix.Resx.AppResources.guide_short_press ;
                balloon.TitleAutomationId = "ATLabel_TimerView1Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.End ;
                balloon.Detail = ObvaLix.Resx.AppResources.guide_reset ;
                balloon.DetailAutomationId = "ATLabel_TimerView1Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.End ;
                mDetailLayouts[CateId.Timer].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.Timer_BlnReset, balloon ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (短押し(モード))
            //----------------------------------
            {
                // The mode balloon for Timer, with the same Japanese replacement as the other
                // categories.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNone ) ;
                balloon.Title  = ObvaLix.Resx.AppResources.guide_short_press ;
                balloon.TitleAutomationId = "ATLabel_TimerView2Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.Start ;
                balloon.Detail = ObvaLix.Resx.AppResources.guide_mode ;
                balloon.DetailAutomationId = "ATLabel_TimerView2Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.Start ;
                // 日本語時はWinTypeを変更する
                if( GarrezoAppPage.IsJapanese() )
                {
                    balloon = new GuideBalloonView( GuideBalloonView.WinType.H_TitleAndLinkNone ) ;
                    balloon.Title  = ObvaLix.Resx.AppResources.guide_short_press ;
                    balloon.TitleAutomationId = "ATLabel_WatchMode1View2Title" ;
                    balloon.TitleHorizontalOptions = LayoutOptions.Start ;
                    balloon.Detail = ObvaLix.Resx.AppResources.guide_mode ;
                    balloon.DetailAutomationId = "ATLabel_WatchMode1View2Detail" ;
                    balloon.DetailHorizontalOptions = LayoutOptions.Start ;
                }
                mDetailLayouts[CateId.Timer].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.Timer_BlnMode, balloon ) ;
            }

            //----------------------------------
            //  ラベル (TIMER MODE)
            //----------------------------------
            {
                // The Timer mode-name label. Its layout uses X 20, close to the 22 and 15 used by
                // the StopWatch and Alarm labels.
                DordarioLabel label=new DordarioLabel()
                {
                    Text = GarrezoAppPage.ReplaceLineCode( ObvaLix.Resx.AppResources.guide_timer_mode_2 )
                } ;
                label.AutomationId = "ATLabel_TimerLabel2" ;
                label.Style = GuideStyle.GuideLabelStyle() ;
                label.HorizontalTextAlignment = TextAlignment.Start ;
                mDetailLayouts[CateId.Timer].Children.Add( label ) ;
                mDetailLabels.Add( LabelId.Timer_LblTimerMode, label ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (長押し(じかん修正))
            //----------------------------------
            {
                // The set balloon and connection tap area for Timer.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNext ) ;
                balloon.Title = ObvaLix.Resx.AppResources.guide_hold_1_5s ;
                balloon.TitleAutomationId = "ATLabel_TimerView3Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.Start ;
                balloon.Detail = ObvaLix.Resx.AppResources.guide_connection ;
                balloon.DetailAutomationId = "ATLabel_TimerView3Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.Start ;
                mDetailLayouts[CateId.Timer].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.Timer_BlnSet, balloon ) ;

                DordarioCompoundControl aTapArea = new DordarioCompoundControl() ;
                aTapArea.AutomationId = "ATControl_TimerTitle3" ;
                var ctrl = aTapArea ;
                ctrl.Clicked += View3TapArea_Clicked ;
                mDetailLayouts[CateId.Timer].Children.Add( aTapArea ) ;
                mDetailLabels.Add( LabelId.Timer_BlnSetTapArea, aTapArea ) ;
            }
            {
                // The time-adjustment balloon and time-reception tap area for Timer.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkAtBottom ) ;
                balloon.Title = ObvaLix.Resx.AppResources.guide_short_press ;
                balloon.TitleAutomationId = "ATLabel_TimerView4Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.Start ;
                balloon.Detail = GarrezoAppPage.ReplaceLineCode( ObvaLix.Resx.AppResources.guide_time_adjustment + "\n" +
                                                                ObvaLix.Resx.AppResources.guide_point_memory ) ;
                balloon.DetailAutomationId = "ATLabel_TimerView4Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.Start ;
                mDetailLayouts[CateId.Timer].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.Timer_BlnTimeAdjustment, balloon ) ;

                DordarioCompoundControl aTapArea = new DordarioCompoundControl() ;
                aTapArea.AutomationId = "ATControl_TimerTitle4" ;
                var ctrl = aTapArea ;
                ctrl.Clicked += View4TapArea_Clicked ;
                mDetailLayouts[CateId.Timer].Children.Add( aTapArea ) ;
                mDetailLabels.Add( LabelId.Timer_BlnTimeAdjustmentTapArea, aTapArea ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (短押し(スタート・ストップ))
            //----------------------------------
            {
                // The start/stop balloon for Timer, bottom-right anchored at 140, 210.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNone ) ;
                balloon.Title = ObvaLix.Resx.AppResources.guide_short_press ;
                balloon.TitleAutomationId = "ATLabel_TimerView5Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.End ;
                balloon.Detail = GarrezoAppPage.ReplaceLineCode( ObvaLix.Resx.AppResources.guide_start_stop_2 ) ;
                balloon.DetailAutomationId = "ATLabel_TimerView5Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.End ;
                balloon.DetailHorizontalAlignment = TextAlignment.End ;
                mDetailLayouts[CateId.Timer].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.Timer_BlnStartStop, balloon ) ;
            }
        }

        //===========================================================
        //
        //  Alarm モード
        //
        //===========================================================
        void SetGuideLabels_Alarm()
        {
            //----------------------------------
            //  ラベル (ALM 6:00　AM)
            //----------------------------------
            {
                // The alarm-time label. No ReplaceLineCode is applied, so its resource text is
                // shown as stored.
                DordarioLabel label=new DordarioLabel()
                {
                    Text = ObvaLix.Resx.AppResources.guide_alarm_time
                } ;
                label.AutomationId = "ATLabel_AlarmLabel1" ;
                label.Style = GuideStyle.GuideLabelStyle() ;
                label.HorizontalTextAlignment = TextAlignment.Start ;
                mDetailLayouts[CateId.Alarm].Children.Add( label ) ;
                mDetailLabels.Add( LabelId.Alarm_LblAlarm, label ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (短押し(アラーム ON/OFF 切り替え))
            //----------------------------------
            {
                // The ON/OFF balloon, right-aligned and placed by its top-right corner beside the
                // alarm-time label.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNone ) ;
                balloon.Title = ObvaLix.Resx.AppResources.guide_short_press ;
                balloon.TitleAutomationId = "ATLabel_AlarmView1Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.End ;
                balloon.Detail = GarrezoAppPage.ReplaceLineCode( ObvaLix.Resx.AppResources.guide_alarm_on_off_2 ) ;
                balloon.DetailAutomationId = "ATLabel_AlarmView1Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.End ;
                balloon.DetailHorizontalAlignment = TextAlignment.End ;
                mDetailLayouts[CateId.Alarm].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.Alarm_BlnSwapOnOff, balloon ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (短押し(モード))
            //----------------------------------
            {
                // The mode balloon for Alarm, with the same Japanese replacement as the other
                // categories.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNone ) ;
                balloon.Title  = ObvaLix.Resx.AppResources.guide_short_press ;
                balloon.TitleAutomationId = "ATLabel_AlarmView2Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.Start ;
                balloon.Detail = ObvaLix.Resx.AppResources.guide_mode ;
                balloon.DetailAutomationId = "ATLabel_AlarmView2Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.Start ;
                // 日本語時はWinTypeを変更する
                if( GarrezoAppPage.IsJapanese() )
                {
                    balloon = new GuideBalloonView( GuideBalloonView.WinType.H_TitleAndLinkNone ) ;
                    balloon.Title  = ObvaLix.Resx.AppResources.guide_short_press ;
                    balloon.TitleAutomationId = "ATLabel_WatchMode1View2Title" ;
                    balloon.TitleHorizontalOptions = LayoutOptions.Start ;
                    balloon.Detail = ObvaLix.Resx.AppResources.guide_mode ;
                    balloon.DetailAutomationId = "ATLabel_WatchMode1View2Detail" ;
                    balloon.DetailHorizontalOptions = LayoutOptions.Start ;
                }
                mDetailLayouts[CateId.Alarm].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.Alarm_BlnMode, balloon ) ;
            }

            //----------------------------------
            //  ラベル (ALARM MODE)
            //----------------------------------
            {
                // The alarm mode-name label, sized to its text in the layout method and anchored
                // by its bottom-left corner at X 15.
                DordarioLabel label=new DordarioLabel()
                {
                    Text = GarrezoAppPage.ReplaceLineCode( ObvaLix.Resx.AppResources.guide_alarm_mode_2 )
                } ;
                label.AutomationId = "ATLabel_AlarmLabel2" ;
                label.Style = GuideStyle.GuideLabelStyle() ;
                label.HorizontalTextAlignment = TextAlignment.Start ;
                mDetailLayouts[CateId.Alarm].Children.Add( label ) ;
                mDetailLabels.Add( LabelId.Alarm_LblAlarmMode, label ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (長押し(じかん修正))
            //----------------------------------
            {
                // The set balloon and connection tap area for Alarm.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNext ) ;
                balloon.Title = ObvaLix.Resx.AppResources.guide_hold_1_5s ;
                balloon.TitleAutomationId = "ATLabel_AlarmView3Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.Start ;
                balloon.Detail = ObvaLix.Resx.AppResources.guide_connection ;
                balloon.DetailAutomationId = "ATLabel_AlarmView3Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.Start ;
                mDetailLayouts[CateId.Alarm].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.Alarm_BlnSet, balloon ) ;

                DordarioCompoundControl aTapArea = new DordarioCompoundControl() ;
                aTapArea.AutomationId = "ATControl_AlarmTitle3" ;
                var ctrl = aTapArea ;
                ctrl.Clicked += View3TapArea_Clicked ;
                mDetailLayouts[CateId.Alarm].Children.Add( aTapArea ) ;
                mDetailLabels.Add( LabelId.Alarm_BlnSetTapArea, aTapArea ) ;
            }
            {
                // The time-adjustment balloon and time-reception tap area for Alarm.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkAtBottom ) ;
                balloon.Title = ObvaLix.Resx.AppResources.guide_short_press ;
                balloon.TitleAutomationId = "ATLabel_AlarmView4Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.Start ;
                balloon.Detail = GarrezoAppPage.ReplaceLineCode( ObvaLix.Resx.AppResources.guide_time_adjustment + "\n" +
                                                                ObvaLix.Resx.AppResources.guide_point_memory ) ;
                balloon.DetailAutomationId = "ATLabel_AlarmView4Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.Start ;
                mDetailLayouts[CateId.Alarm].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.Alarm_BlnTimeAdjustment, balloon ) ;

                DordarioCompoundControl aTapArea = new DordarioCompoundControl() ;
                aTapArea.AutomationId = "ATControl_AlarmTitle4" ;
                var ctrl = aTapArea ;
                ctrl.Clicked += View4TapArea_Clicked ;
                mDetailLayouts[CateId.Alarm].Children.Add( aTapArea ) ;
                mDetailLabels.Add( LabelId.Alarm_BlnTimeAdjustmentTapArea, aTapArea ) ;
            }

            //----------------------------------
            //  吹き出し (短押し(アラーム選択))
            //----------------------------------
            {
                // The alarm-selection balloon. It has End options but no
                // DetailHorizontalAlignment, and it is laid out at the 140, 210 bottom-right
                // anchor with nothing stacked on it.
                GuideBalloonView balloon = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNone ) ;
                balloon.Title = ObvaLix.Resx.AppResources.guide_short_press ;
                balloon.TitleAutomationId = "ATLabel_AlarmView5Title" ;
                balloon.TitleHorizontalOptions = LayoutOptions.End ;
                balloon.Detail = ObvaLix.Resx.AppResources.guide_alarm_selection ;
                balloon.DetailAutomationId = "ATLabel_AlarmView5Detail" ;
                balloon.DetailHorizontalOptions = LayoutOptions.End ;
                mDetailLayouts[CateId.Alarm].Children.Add( balloon ) ;
                mDetailLabels.Add( LabelId.Alarm_BlnSelect, balloon ) ;
            }
        }

//----------------------------------------------------------
//
//  説明アイテムの位置設定
//
//----------------------------------------------------------
        //-----------------------------------------------
        //
        //  時刻モード
        //
        //-----------------------------------------------
        void LayoutGuideLabels_WatchMode1()
        {
            // Height 0 makes this the Y of the 316 centre line, which is the reference for all the
            // offsets below.
            double watchTopYPos = CalcWatchTopYpos( 316, 0 ) ;
            // Declared without a value. C# definite assignment then makes any read before the set
            // block a compile error, so moving the time-adjustment block above the set block would
            // not build.
            double setHeight ;
            double phoneFinderHeight ;

            //----------------------------------
            //  バルーン吹き出し (MODE切替)
            //----------------------------------
            {
                // GetValueOrDefault returns null for a missing key. The cast of null succeeds, so
                // a missing registration first shows up as a NullReferenceException on GetWidth.
                GuideBalloonWithState balloon = ( GuideBalloonWithState )mDetailLabels.GetValueOrDefault( LabelId.WatchMode1_BlnSelectView ) ;
                // One unit is added to the measured width and written back before the height is
                // read, so the height reflects the widened balloon.
                double width  = balloon.GetWidth() + 1.0 ;
                balloon.SetWidth( width ) ;
                double height = balloon.GetHeight() ;

                // The top-left variant is given the reference Y, the anchor 140, 166 and the
                // widened size. The balloon itself keeps AutoSize bounds, so only its position
                // comes from this calculation.
                var pos = GuideCategoryPage.ToScreenPositonTopLeft( watchTopYPos, 140, 166, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;


                // The width is read back from the balloon after SetWidth, so the tap area matches
                // the width written above rather than the original measurement.
                View aTapArea = mDetailLabels.GetValueOrDefault( LabelId.WatchMode1_BlnSelectViewTapArea ) ;
                width = balloon.GetWidth() ;
                // The tap area covers only the title row of the state balloon. It uses the same
                // top-left anchor, so it lines up with the title.
                height = balloon.GetTitleHeight() ;

                pos = GuideCategoryPage.ToScreenPositonTopLeft( watchTopYPos, 140, 166, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( aTapArea, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( aTapArea, new Rectangle( pos.X, pos.Y, width, height ) ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (短押し(モード))
            //----------------------------------
            {
                // Mode balloon with its bottom-left corner at 117, 102. Every category uses this
                // same anchor for its mode balloon, so the mode button's label appears in the same
                // place on every tab.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.WatchMode1_BlnMode ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;

                var pos = GuideCategoryPage.ToScreenPositonBottomLeft( watchTopYPos, 117, 102, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (長押し(じかん修正))
            //----------------------------------
            {
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.WatchMode1_BlnSet ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;
                // Kept so the time-adjustment balloon can stack above this one. This block must
                // therefore run before that one.
                setHeight = height ;

                // Bottom-left at 140, 224. This is the lowest balloon on the left, and the
                // time-adjustment balloon stacks upward from its top.
                var pos = GuideCategoryPage.ToScreenPositonBottomLeft( watchTopYPos, 140, 224, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;


                // AbsoluteLayoutFlags.None makes these bounds absolute units inside the detail
                // layout. Unlike the balloon, the tap area needs an explicit width and height
                // because it has no content to size it.
                View aTapArea = mDetailLabels.GetValueOrDefault( LabelId.WatchMode1_BlnSetTapArea ) ;
                AbsoluteLayout.SetLayoutFlags( aTapArea, AbsoluteLayoutFlags.None ) ;
                // The tap area takes exactly the balloon's computed box, so a tap anywhere on the
                // balloon opens its page.
                AbsoluteLayout.SetLayoutBounds( aTapArea, new Rectangle( pos.X, pos.Y, width, height ) ) ;
            }
            {
                // Measured before positioning, because the bottom-left variant needs this
                // balloon's own height along with the stacked bottom.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.WatchMode1_BlnTimeAdjustment ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;

                // The bottom edge is placed 3 units above the set balloon's top. For example, if
                // setHeight is 40, the bottom anchor is 224 − 40 − 3 = 181.
                var pos = GuideCategoryPage.ToScreenPositonBottomLeft( watchTopYPos, 140, 224-setHeight-3, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;


                // It reuses the balloon's pos, width and height, so the two rectangles coincide
                // exactly.
                View aTapArea = mDetailLabels.GetValueOrDefault( LabelId.WatchMode1_BlnTimeAdjustmentTapArea ) ;
                AbsoluteLayout.SetLayoutFlags( aTapArea, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( aTapArea, new Rectangle( pos.X, pos.Y, width, height ) ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (短押し(ライト))
            //----------------------------------
            {
                // X −5 places the light balloon's left edge 5 units left of the zero reference.
                // This is the only negative X on the page.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.WatchMode1_BlnLight ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;

                var pos = GuideCategoryPage.ToScreenPositonBottomLeft( watchTopYPos, -5, 102, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;
            }

            //----------------------------------
            //  アラーム/カウントダウン時刻ラベル
            //----------------------------------
            {
                // A label, not a balloon, so its size comes from the fixed width and GetHeight2
                // rather than GetWidth and GetHeight.
                DordarioLabel label = ( DordarioLabel )mDetailLabels.GetValueOrDefault( LabelId.WatchMode1_LblAlarmCountdown ) ;
                // Fixed width of 130. The height is measured at that width so that the right
                // anchor and word wrap agree.
                double width = 130 ;
                // Measuring at 130 gives the wrapped height. For example, text that wraps to two
                // lines reports a height of about two line heights, and the top-right variant uses
                // that height.
                double height = mUtil.GetHeight2( label, width ) ;

                Point pos = GuideCategoryPage.ToScreenPositonTopRight( watchTopYPos, 140, 166, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( label, AbsoluteLayoutFlags.None ) ;
                // The width is fixed at 130 so the wrap matches the measurement, and AutoSize lets
                // the label take whatever height its wrapped text needs.
                AbsoluteLayout.SetLayoutBounds( label, new Rectangle( pos.X, pos.Y, width, AbsoluteLayout.AutoSize ) ) ;
            }

            //----------------------------------
            //  吹き出し (長押し(携帯電話探索))
            //----------------------------------
            {
                // Its height is saved before positioning because the balloon under the AlarmName
                // key is placed relative to this one.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.WatchMode1_BlnPhoneFinder ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;
                // Kept so the alarm-name balloon can stack above it. This block must run before
                // that one.
                phoneFinderHeight = height ;

                // The extra 1.0 enters only the position calculation. The balloon's bounds stay
                // AutoSize, so its drawn size is unchanged.
                var pos = GuideCategoryPage.ToScreenPositonBottomRight( watchTopYPos, 140, 210, width+1.0, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;
            }

            //----------------------------------
            //  吹き出し (短押し(アラーム名確認))
            //----------------------------------
            {
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.WatchMode1_BlnAlarmName ) ;
                // In WatchMode1 only, this balloon gets 2 extra width units, plus the 1 added in
                // the call below.
                double width  = balloon.GetWidth()+2.0 ;
                double height = balloon.GetHeight() ;
                // Leaves a 5-unit gap above the phone-finder balloon. For example, with
                // phoneFinderHeight 40 the bottom anchor is 165.
                double bottomPos = 210-phoneFinderHeight-5 ;

                // width is already 2 more than measured, and the +1 here makes it 3 more. For
                // example, a measured width of 100 is passed as 103.
                var pos = GuideCategoryPage.ToScreenPositonBottomRight( watchTopYPos, 140, bottomPos, width+1, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;
            }

            //  カテゴリ説明リンク
            {
                // The cast only changes the static type. A category with no background entry would
                // return null and throw on the IsVisible assignment.
                View aview = ( View )mDetailBackground.GetValueOrDefault( CateId.WatchMode1 ) ;
                // Shows the background for this category only after its children are positioned.
                aview.IsVisible = true ;
            }
        }

        //-----------------------------------------------
        //
        //  時刻モード
        //
        //-----------------------------------------------
        void LayoutGuideLabels_WatchMode2()
        {
            // The same reference Y as the other categories: 316 minus the status bar, the
            // navigation bar and 61.5, that is, 254.5 minus both bar heights.
            double watchTopYPos = CalcWatchTopYpos( 316, 0 ) ;
            double setHeight ;
            double phoneFinderHeight ;

            //----------------------------------
            //  バルーン吹き出し (MODE切替)
            //----------------------------------
            {
                // The same widening step as in WatchMode1: the measured width plus 1 is written
                // back before the height is read.
                GuideBalloonWithState balloon = ( GuideBalloonWithState )mDetailLabels.GetValueOrDefault( LabelId.WatchMode2_BlnSelectView ) ;
                double width  = balloon.GetWidth() + 1.0 ;
                balloon.SetWidth( width ) ;
                double height = balloon.GetHeight() ;

                var pos = GuideCategoryPage.ToScreenPositonTopLeft( watchTopYPos, 140, 166, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;


                // The tap area again covers only the title row, using the title height of the
                // widened balloon.
                View aTapArea = mDetailLabels.GetValueOrDefault( LabelId.WatchMode2_BlnSelectViewTapArea ) ;
                width = balloon.GetWidth() ;
                height = balloon.GetTitleHeight() ;

                pos = GuideCategoryPage.ToScreenPositonTopLeft( watchTopYPos, 140, 166, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( aTapArea, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( aTapArea, new Rectangle( pos.X, pos.Y, width, height ) ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (短押し(モード))
            //----------------------------------
            {
                // The mode balloon at the shared 117, 102 bottom-left anchor.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.WatchMode2_BlnMode ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;

                var pos = GuideCategoryPage.ToScreenPositonBottomLeft( watchTopYPos, 117, 102, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (長押し(じかん修正))
            //----------------------------------
            {
                // Saved into setHeight so the next block can stack the time-adjustment balloon
                // above it.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.WatchMode2_BlnSet ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;
                setHeight = height ;

                var pos = GuideCategoryPage.ToScreenPositonBottomLeft( watchTopYPos, 140, 224, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;


                View aTapArea = mDetailLabels.GetValueOrDefault( LabelId.WatchMode2_BlnSetTapArea ) ;
                AbsoluteLayout.SetLayoutFlags( aTapArea, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( aTapArea, new Rectangle( pos.X, pos.Y, width, height ) ) ;
            }
            {
                // If the set balloon is 40 high, this balloon's bottom anchor is 224 − 40 − 3 =
                // 181, leaving a 3-unit gap.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.WatchMode2_BlnTimeAdjustment ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;

                var pos = GuideCategoryPage.ToScreenPositonBottomLeft( watchTopYPos, 140, 224-setHeight-3, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;


                View aTapArea = mDetailLabels.GetValueOrDefault( LabelId.WatchMode2_BlnTimeAdjustmentTapArea ) ;
                AbsoluteLayout.SetLayoutFlags( aTapArea, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( aTapArea, new Rectangle( pos.X, pos.Y, width, height ) ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (短押し(ライト))
            //----------------------------------
            {
                // The light balloon at the same −5, 102 bottom-left anchor as in WatchMode1.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.WatchMode2_BlnLight ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;

                var pos = GuideCategoryPage.ToScreenPositonBottomLeft( watchTopYPos, -5, 102, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;
            }

            //----------------------------------
            //  日付ラベル
            //----------------------------------
            {
                // The date label uses the same 130 width and top-right anchor as the WatchMode1
                // label in this slot.
                DordarioLabel label = ( DordarioLabel )mDetailLabels.GetValueOrDefault( LabelId.WatchMode2_LblDate ) ;
                double width = 130 ;
                double height = mUtil.GetHeight2( label, width ) ;

                Point pos = GuideCategoryPage.ToScreenPositonTopRight( watchTopYPos, 140, 166, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( label, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( label, new Rectangle( pos.X, pos.Y, width, AbsoluteLayout.AutoSize ) ) ;
            }

            //----------------------------------
            //  吹き出し (長押し(携帯電話探索))
            //----------------------------------
            {
                // The height is saved for the balloon under the AlarmName key, which sits above
                // this one.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.WatchMode2_BlnPhoneFinder ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;
                phoneFinderHeight = height ;

                var pos = GuideCategoryPage.ToScreenPositonBottomRight( watchTopYPos, 140, 210, width+1.0, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;
            }

            //----------------------------------
            //  吹き出し (短押し(アラーム名確認))
            //----------------------------------
            {
                // Unlike WatchMode1, no extra 2 units are added here, so only the +1 below widens
                // the width passed for positioning.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.WatchMode2_BlnAlarmName ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;
                // For a phone-finder height of 40 this gives 165, 5 units above that balloon's top
                // at 170.
                double bottomPos = 210-phoneFinderHeight-5 ;

                var pos = GuideCategoryPage.ToScreenPositonBottomRight( watchTopYPos, 140, bottomPos, width+1, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;
            }

            //  カテゴリ説明リンク
            {
                // This makes the WatchMode2 background visible even though its tab is hidden, so
                // the page is ready when a tap area switches to it.
                View aview = ( View )mDetailBackground.GetValueOrDefault( CateId.WatchMode2 ) ;
                aview.IsVisible = true ;
            }
        }

        //-----------------------------------------------
        //
        //  時刻モード
        //
        //-----------------------------------------------
        void LayoutGuideLabels_WatchMode3()
        {
            // The same reference Y as in the other layout methods.
            double watchTopYPos = CalcWatchTopYpos( 316, 0 ) ;
            double setHeight ;
            double phoneFinderHeight ;

            //----------------------------------
            //  バルーン吹き出し (MODE切替)
            //----------------------------------
            {
                // The state balloon is widened by 1 unit before its height is read, as in the
                // other two time modes.
                GuideBalloonWithState balloon = ( GuideBalloonWithState )mDetailLabels.GetValueOrDefault( LabelId.WatchMode3_BlnSelectView ) ;
                double width  = balloon.GetWidth() + 1.0 ;
                balloon.SetWidth( width ) ;
                double height = balloon.GetHeight() ;

                var pos = GuideCategoryPage.ToScreenPositonTopLeft( watchTopYPos, 140, 166, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;


                // The title-row tap area that leads back to WatchMode1.
                View aTapArea = mDetailLabels.GetValueOrDefault( LabelId.WatchMode3_BlnSelectViewTapArea ) ;
                width = balloon.GetWidth() ;
                height = balloon.GetTitleHeight() ;

                pos = GuideCategoryPage.ToScreenPositonTopLeft( watchTopYPos, 140, 166, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( aTapArea, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( aTapArea, new Rectangle( pos.X, pos.Y, width, height ) ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (短押し(モード))
            //----------------------------------
            {
                // The mode balloon at 117, 102.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.WatchMode3_BlnMode ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;

                var pos = GuideCategoryPage.ToScreenPositonBottomLeft( watchTopYPos, 117, 102, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (長押し(じかん修正))
            //----------------------------------
            {
                // The set balloon height is saved for the stacking below.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.WatchMode3_BlnSet ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;
                setHeight = height ;

                var pos = GuideCategoryPage.ToScreenPositonBottomLeft( watchTopYPos, 140, 224, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;


                View aTapArea = mDetailLabels.GetValueOrDefault( LabelId.WatchMode3_BlnSetTapArea ) ;
                AbsoluteLayout.SetLayoutFlags( aTapArea, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( aTapArea, new Rectangle( pos.X, pos.Y, width, height ) ) ;
            }
            {
                // Stacked 3 units above the set balloon, using the height saved just before.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.WatchMode3_BlnTimeAdjustment ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;

                var pos = GuideCategoryPage.ToScreenPositonBottomLeft( watchTopYPos, 140, 224-setHeight-3, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;


                View aTapArea = mDetailLabels.GetValueOrDefault( LabelId.WatchMode3_BlnTimeAdjustmentTapArea ) ;
                AbsoluteLayout.SetLayoutFlags( aTapArea, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( aTapArea, new Rectangle( pos.X, pos.Y, width, height ) ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (短押し(ライト))
            //----------------------------------
            {
                // The light balloon at −5, 102.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.WatchMode3_BlnLight ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;

                var pos = GuideCategoryPage.ToScreenPositonBottomLeft( watchTopYPos, -5, 102, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;
            }

            //----------------------------------
            //  時刻ラベル
            //----------------------------------
            {
                // The time label, at width 130 and anchored by its top-right corner at 140, 166.
                DordarioLabel label = ( DordarioLabel )mDetailLabels.GetValueOrDefault( LabelId.WatchMode3_LblTime ) ;
                double width = 130 ;
                double height = mUtil.GetHeight2( label, width ) ;

                Point pos = GuideCategoryPage.ToScreenPositonTopRight( watchTopYPos, 140, 166, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( label, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( label, new Rectangle( pos.X, pos.Y, width, AbsoluteLayout.AutoSize ) ) ;
            }

            //----------------------------------
            //  吹き出し (長押し(携帯電話探索))
            //----------------------------------
            {
                // The phone-finder height is saved for the stacking that follows.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.WatchMode3_BlnPhoneFinder ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;
                phoneFinderHeight = height ;

                var pos = GuideCategoryPage.ToScreenPositonBottomRight( watchTopYPos, 140, 210, width+1.0, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;
            }

            //----------------------------------
            //  吹き出し (短押し(アラーム名確認))
            //----------------------------------
            {
                // Measured width without the WatchMode1 extra. The bottom anchor stays 5 units
                // above the phone-finder balloon.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.WatchMode3_BlnAlarmName ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;
                double bottomPos = 210-phoneFinderHeight-5 ;

                var pos = GuideCategoryPage.ToScreenPositonBottomRight( watchTopYPos, 140, bottomPos, width+1, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;
            }

            //  カテゴリ説明リンク
            {
                // This makes the WatchMode3 background visible before any switch to its hidden
                // tab.
                View aview = ( View )mDetailBackground.GetValueOrDefault( CateId.WatchMode3 ) ;
                aview.IsVisible = true ;
            }
        }

        //-----------------------------------------------
        //
        //  ワールドタイムモード
        //
        //-----------------------------------------------
        void LayoutGuideLabels_WorldTime()
        {
            // Three saved heights are declared because World Time stacks one pair of balloons on
            // the left and two pairs on the right.
            double watchTopYPos = CalcWatchTopYpos( 316, 0 ) ;
            double setHeight ;
            double cityMinusHeight ;
            double cityPlusHeight ;

            //----------------------------------
            //  バルーン吹き出し (短押し(都市名))
            //----------------------------------
            {
                // The top-left corner goes at 140, 166, so the balloon grows downward from that
                // point whatever its height.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.WorldTime_BlnCityName ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;

                var pos = GuideCategoryPage.ToScreenPositonTopLeft( watchTopYPos, 140, 166, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (短押し(モード))
            //----------------------------------
            {
                // The mode balloon at the shared 117, 102 anchor.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.WorldTime_BlnMode ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;

                var pos = GuideCategoryPage.ToScreenPositonBottomLeft( watchTopYPos, 117, 102, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;
            }

            {
                // A 75-unit width makes the label wrap narrower than the 130 used elsewhere. Its
                // top-left corner goes at 85, 102, which is the mode balloon's bottom Y.
                DordarioLabel label = ( DordarioLabel )mDetailLabels.GetValueOrDefault( LabelId.WorldTime_LblWorldTime ) ;
                double width = 75 ;
                double height = mUtil.GetHeight2( label, width ) ;

                Point pos = GuideCategoryPage.ToScreenPositonTopLeft( watchTopYPos, 85, 102, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( label, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( label, new Rectangle( pos.X, pos.Y, width, AbsoluteLayout.AutoSize ) ) ;
            }

            {
                // −1 is passed to GetHeight2 in place of a fixed width. The bounds use AutoSize in
                // both directions, so the label's size follows its text and its bottom-left corner
                // goes at 25, 112.
                DordarioLabel label = ( DordarioLabel )mDetailLabels.GetValueOrDefault( LabelId.WorldTime_LblWorldTimeMode ) ;
                double width = -1 ;
                double height = mUtil.GetHeight2( label, width ) ;

                Point pos = GuideCategoryPage.ToScreenPositonBottomLeft( watchTopYPos, 25, 112, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( label, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( label, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;
            }


            {
                // The set balloon at the 140, 224 bottom-left anchor. Its height goes to the
                // stacked balloon.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.WorldTime_BlnSet ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;
                setHeight = height ;

                var pos = GuideCategoryPage.ToScreenPositonBottomLeft( watchTopYPos, 140, 224, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;


                View aTapArea = mDetailLabels.GetValueOrDefault( LabelId.WorldTime_BlnSetTapArea ) ;
                AbsoluteLayout.SetLayoutFlags( aTapArea, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( aTapArea, new Rectangle( pos.X, pos.Y, width, height ) ) ;
            }
            {
                // This balloon's bottom is 224 − setHeight − 3. For example, with a set height of
                // 36 that is 185.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.WorldTime_BlnTimeAdjustment ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;

                var pos = GuideCategoryPage.ToScreenPositonBottomLeft( watchTopYPos, 140, 224-setHeight-3, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;


                View aTapArea = mDetailLabels.GetValueOrDefault( LabelId.WorldTime_BlnTimeAdjustmentTapArea ) ;
                AbsoluteLayout.SetLayoutFlags( aTapArea, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( aTapArea, new Rectangle( pos.X, pos.Y, width, height ) ) ;
            }

            {
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.WorldTime_BlnCityMinus ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;
                // Kept so the fast-minus balloon can sit below it. A top anchor pushed up by the
                // height plus 5 stacks it above.
                cityMinusHeight = height ;

                var pos = GuideCategoryPage.ToScreenPositonTopRight( watchTopYPos, 140, 166, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;
            }
            {
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.WorldTime_BlnCityMinusFF ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;

                // A top anchor at 166 − cityMinusHeight − 5 places this balloon directly above the
                // single-press minus balloon, with a 5-unit gap.
                var pos = GuideCategoryPage.ToScreenPositonTopRight( watchTopYPos, 140, 166-cityMinusHeight-5, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;
            }

            {
                // The height is saved before positioning, because the CityPlusRW balloon that
                // follows is bottom-anchored 5 units above this one.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.WorldTime_BlnCityPlus ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;
                cityPlusHeight = height ;

                // Bottom-right at 140, 210, the same anchor the time modes use for the
                // phone-finder balloon.
                var pos = GuideCategoryPage.ToScreenPositonBottomRight( watchTopYPos, 140, 210, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;
            }
            {
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.WorldTime_BlnCityPlusRW ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;

                // Bottom anchored 5 units above the hold-plus balloon, using the height saved just
                // before.
                var pos = GuideCategoryPage.ToScreenPositonBottomRight( watchTopYPos, 140, 210-cityPlusHeight-5, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;
            }

            //  カテゴリ説明リンク
            {
                // The World Time background is shown after all eight of its balloons and labels
                // have bounds.
                View aview = ( View )mDetailBackground.GetValueOrDefault( CateId.WorldTime ) ;
                aview.IsVisible = true ;
            }
        }

        //-----------------------------------------------
        //
        //  StopWatch モード
        //
        //-----------------------------------------------
        void LayoutGuideLabels_StopWatch()
        {
            // StopWatch needs only setHeight, because its single stack is the set and
            // time-adjustment pair.
            double watchTopYPos = CalcWatchTopYpos( 316, 0 ) ;
            double setHeight ;

            //----------------------------------
            //  ラベル
            //----------------------------------
            {
                // The digits label at width 130 with its top-left corner at 140, 166, so it sits
                // on the left of the same point the split/reset balloon uses.
                DordarioLabel label = ( DordarioLabel )mDetailLabels.GetValueOrDefault( LabelId.StopWatch_LblStopWatch ) ;
                double width = 130 ;
                double height = mUtil.GetHeight2( label, width ) ;

                Point pos = GuideCategoryPage.ToScreenPositonTopLeft( watchTopYPos, 140, 166, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( label, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( label, new Rectangle( pos.X, pos.Y, width, AbsoluteLayout.AutoSize ) ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (短押し(スプリット・リセット))
            //----------------------------------
            {
                // The top-right variant at 140, 166 puts this balloon on the right side of the
                // shared point.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.StopWatch_BlnSplitReset ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;

                var pos = GuideCategoryPage.ToScreenPositonTopRight( watchTopYPos, 140, 166, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (短押し(モード))
            //----------------------------------
            {
                // The mode balloon at 117, 102.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.StopWatch_BlnMode ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;

                var pos = GuideCategoryPage.ToScreenPositonBottomLeft( watchTopYPos, 117, 102, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;
            }

            {
                // Sized to its text via −1 and AutoSize, with its bottom-left corner at 22, 112.
                DordarioLabel label = ( DordarioLabel )mDetailLabels.GetValueOrDefault( LabelId.StopWatch_LblStopWatchMode ) ;
                double width = -1 ;
                double height = mUtil.GetHeight2( label, width ) ;

                Point pos = GuideCategoryPage.ToScreenPositonBottomLeft( watchTopYPos, 22, 112, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( label, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( label, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;
            }


            {
                // The set balloon. Its height is kept for the time-adjustment balloon.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.StopWatch_BlnSet ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;
                setHeight = height ;

                var pos = GuideCategoryPage.ToScreenPositonBottomLeft( watchTopYPos, 140, 224, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;


                View aTapArea = mDetailLabels.GetValueOrDefault( LabelId.StopWatch_BlnSetTapArea ) ;
                AbsoluteLayout.SetLayoutFlags( aTapArea, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( aTapArea, new Rectangle( pos.X, pos.Y, width, height ) ) ;
            }
            {
                // Stacked above the set balloon with a 3-unit gap.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.StopWatch_BlnTimeAdjustment ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;

                var pos = GuideCategoryPage.ToScreenPositonBottomLeft( watchTopYPos, 140, 224-setHeight-3, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;


                View aTapArea = mDetailLabels.GetValueOrDefault( LabelId.StopWatch_BlnTimeAdjustmentTapArea ) ;
                AbsoluteLayout.SetLayoutFlags( aTapArea, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( aTapArea, new Rectangle( pos.X, pos.Y, width, height ) ) ;
            }
            {
                // The start/stop balloon, bottom-right at 140, 210, with nothing above it.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.StopWatch_BlnStartStop ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;

                var pos = GuideCategoryPage.ToScreenPositonBottomRight( watchTopYPos, 140, 210, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;
            }

            //  カテゴリ説明リンク
            {
                // The StopWatch background is shown once positioning is done.
                View aview = ( View )mDetailBackground.GetValueOrDefault( CateId.StopWatch ) ;
                aview.IsVisible = true ;
            }
        }

        //-----------------------------------------------
        //
        //  Timer モード
        //
        //-----------------------------------------------
        void LayoutGuideLabels_Timer()
        {
            // The same reference Y and single stacked pair as StopWatch.
            double watchTopYPos = CalcWatchTopYpos( 316, 0 ) ;
            double setHeight ;

            //----------------------------------
            //  ラベル
            //----------------------------------
            {
                // The digits label at width 130, top-left at 140, 166.
                DordarioLabel label = ( DordarioLabel )mDetailLabels.GetValueOrDefault( LabelId.Timer_LblTimer ) ;
                double width = 130 ;
                double height = mUtil.GetHeight2( label, width ) ;

                Point pos = GuideCategoryPage.ToScreenPositonTopLeft( watchTopYPos, 140, 166, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( label, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( label, new Rectangle( pos.X, pos.Y, width, AbsoluteLayout.AutoSize ) ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (短押し(リセット))
            //----------------------------------
            {
                // The reset balloon, top-right at the shared 140, 166 point.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.Timer_BlnReset ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;

                var pos = GuideCategoryPage.ToScreenPositonTopRight( watchTopYPos, 140, 166, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (短押し(モード))
            //----------------------------------
            {
                // The mode balloon at 117, 102.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.Timer_BlnMode ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;

                var pos = GuideCategoryPage.ToScreenPositonBottomLeft( watchTopYPos, 117, 102, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;
            }

            {
                // The mode-name label, sized to its text, bottom-left at 20, 112.
                DordarioLabel label = ( DordarioLabel )mDetailLabels.GetValueOrDefault( LabelId.Timer_LblTimerMode ) ;
                double width = -1 ;
                double height = mUtil.GetHeight2( label, width ) ;

                Point pos = GuideCategoryPage.ToScreenPositonBottomLeft( watchTopYPos, 20, 112, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( label, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( label, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;
            }


            {
                // The set balloon. Its height is kept for stacking.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.Timer_BlnSet ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;
                setHeight = height ;

                var pos = GuideCategoryPage.ToScreenPositonBottomLeft( watchTopYPos, 140, 224, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;


                View aTapArea = mDetailLabels.GetValueOrDefault( LabelId.Timer_BlnSetTapArea ) ;
                AbsoluteLayout.SetLayoutFlags( aTapArea, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( aTapArea, new Rectangle( pos.X, pos.Y, width, height ) ) ;
            }
            {
                // The time-adjustment balloon, stacked 3 units above the set balloon.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.Timer_BlnTimeAdjustment ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;

                var pos = GuideCategoryPage.ToScreenPositonBottomLeft( watchTopYPos, 140, 224-setHeight-3, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;


                View aTapArea = mDetailLabels.GetValueOrDefault( LabelId.Timer_BlnTimeAdjustmentTapArea ) ;
                AbsoluteLayout.SetLayoutFlags( aTapArea, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( aTapArea, new Rectangle( pos.X, pos.Y, width, height ) ) ;
            }
            {
                // The start/stop balloon at 140, 210.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.Timer_BlnStartStop ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;

                var pos = GuideCategoryPage.ToScreenPositonBottomRight( watchTopYPos, 140, 210, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;
            }

            //  カテゴリ説明リンク
            {
                // The Timer background is shown once positioning is done.
                View aview = ( View )mDetailBackground.GetValueOrDefault( CateId.Timer ) ;
                aview.IsVisible = true ;
            }
        }

        //-----------------------------------------------
        //
        //  Alarm モード
        //
        //-----------------------------------------------
        void LayoutGuideLabels_Alarm()
        {
            // The same reference Y, with one stacked set and time-adjustment pair.
            double watchTopYPos = CalcWatchTopYpos( 316, 0 ) ;
            double setHeight ;

            //----------------------------------
            //  ラベル
            //----------------------------------
            {
                // The alarm-time label at width 130, top-left at 140, 166.
                DordarioLabel label = ( DordarioLabel )mDetailLabels.GetValueOrDefault( LabelId.Alarm_LblAlarm ) ;
                double width = 130 ;
                double height = mUtil.GetHeight2( label, width ) ;

                Point pos = GuideCategoryPage.ToScreenPositonTopLeft( watchTopYPos, 140, 166, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( label, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( label, new Rectangle( pos.X, pos.Y, width, AbsoluteLayout.AutoSize ) ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (短押し(アラーム ON/OFF 切り替え))
            //----------------------------------
            {
                // The ON/OFF balloon, top-right at 140, 166.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.Alarm_BlnSwapOnOff ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;

                var pos = GuideCategoryPage.ToScreenPositonTopRight( watchTopYPos, 140, 166, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;
            }

            //----------------------------------
            //  バルーン吹き出し (短押し(モード))
            //----------------------------------
            {
                // The mode balloon at 117, 102.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.Alarm_BlnMode ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;

                var pos = GuideCategoryPage.ToScreenPositonBottomLeft( watchTopYPos, 117, 102, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;
            }

            {
                // The mode-name label, sized to its text, bottom-left at 15, 112.
                DordarioLabel label = ( DordarioLabel )mDetailLabels.GetValueOrDefault( LabelId.Alarm_LblAlarmMode ) ;
                double width = -1 ;
                double height = mUtil.GetHeight2( label, width ) ;

                Point pos = GuideCategoryPage.ToScreenPositonBottomLeft( watchTopYPos, 15, 112, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( label, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( label, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;
            }


            {
                // The set balloon. Its height is kept for stacking.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.Alarm_BlnSet ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;
                setHeight = height ;

                var pos = GuideCategoryPage.ToScreenPositonBottomLeft( watchTopYPos, 140, 224, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;


                View aTapArea = mDetailLabels.GetValueOrDefault( LabelId.Alarm_BlnSetTapArea ) ;
                AbsoluteLayout.SetLayoutFlags( aTapArea, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( aTapArea, new Rectangle( pos.X, pos.Y, width, height ) ) ;
            }
            {
                // The time-adjustment balloon, 3 units above the set balloon.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.Alarm_BlnTimeAdjustment ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;

                var pos = GuideCategoryPage.ToScreenPositonBottomLeft( watchTopYPos, 140, 224-setHeight-3, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;


                View aTapArea = mDetailLabels.GetValueOrDefault( LabelId.Alarm_BlnTimeAdjustmentTapArea ) ;
                AbsoluteLayout.SetLayoutFlags( aTapArea, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( aTapArea, new Rectangle( pos.X, pos.Y, width, height ) ) ;
            }
            {
                // The selection balloon, bottom-right at 140, 210.
                GuideBalloonView balloon = ( GuideBalloonView )mDetailLabels.GetValueOrDefault( LabelId.Alarm_BlnSelect ) ;
                double width  = balloon.GetWidth() ;
                double height = balloon.GetHeight() ;

                var pos = GuideCategoryPage.ToScreenPositonBottomRight( watchTopYPos, 140, 210, width, height ) ;
                AbsoluteLayout.SetLayoutFlags( balloon, AbsoluteLayoutFlags.None ) ;
                AbsoluteLayout.SetLayoutBounds( balloon, new Rectangle( pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) ;
            }

            //  カテゴリ説明リンク
            {
                // The Alarm background is the last one shown. LayoutLabels then selects the first
                // tab.
                View aview = ( View )mDetailBackground.GetValueOrDefault( CateId.Alarm ) ;
                aview.IsVisible = true ;
            }
        }

//----------------------------------------------------------
//
//  共通クリックイベント
//
//----------------------------------------------------------
        private void View3TapArea_Clicked( object aSender, EventArgs aArg )
        {
            // Only tap areas subscribe to this handler, so the sender cast always holds. Each tap
            // creates a new help page.
            OnTapAction( ( DordarioCompoundControl )aSender, new GuideBLEConnectionPageQXSH5() ) ;
        }
        /// <summary>
        /// A new time-reception page is built on every tap and handed to OnTapAction with the
        /// tapped control, so no page instance is shared between taps.
        /// </summary>
        private void View4TapArea_Clicked( object aSender, EventArgs aArg )
        {
            OnTapAction( ( DordarioCompoundControl )aSender, new GuideTimeReceptionPageQXSH5() ) ;
        }

        /// <summary>
        /// クリックイベントを処理
        /// </summary>
        /// <param name="aSender">A sender.</param>
        /// <param name="aArg">A argument.</param>
        private void View1TapArea1_Clicked( object aSender, EventArgs aArg )
        {
            // Writes a debug trace that names this handler before the selector and category
            // change.
            Log.Debug( "", "GuideCategoryPageQXSH5.View1TapArea1_Clicked()" ) ;

            // Closes the category selector before switching, so the hidden tabs are never shown as
            // selected.
            HideCategorySelector() ;

            // 時刻モードカテゴリを開く
            int pos =  mCategories.IndexOf( CateId.WatchMode2 ) ;
            // IndexOf gives 5 for WatchMode2 in mCategories. The switch is made by index, so the
            // tab must stay in the list even though its container is hidden.
            SwitchCategory( pos ) ;
        }

        /// <summary>
        /// クリックイベントを処理
        /// </summary>
        /// <param name="aSender">A sender.</param>
        /// <param name="aArg">A argument.</param>
        private void View1TapArea2_Clicked( object aSender, EventArgs aArg )
        {
            // A debug trace for the WatchMode2 → WatchMode3 step.
            Log.Debug( "", "GuideCategoryPageQXSH5.View1TapArea2_Clicked()" ) ;

            HideCategorySelector() ;

            // 時刻モードカテゴリを開く
            int pos =  mCategories.IndexOf( CateId.WatchMode3 ) ;
            // IndexOf gives 6 for WatchMode3, the last entry in mCategories.
            SwitchCategory( pos ) ;
        }

        /// <summary>
        /// Runs from the WatchMode3 display-switch tap area and returns to the first time mode.
        /// </summary>
        private void View1TapArea3_Clicked( object aSender, EventArgs aArg )
        {
            Log.Debug( "", "GuideCategoryPageQXSH5.View1TapArea3_Clicked()" ) ;

            HideCategorySelector() ;

            // 時刻モードカテゴリを開く
            int pos =  mCategories.IndexOf( CateId.WatchMode1 ) ;
            // IndexOf gives 0 for WatchMode1, the visible upper-left tab. The cycle therefore ends
            // on a tab that the bar shows.
            SwitchCategory( pos ) ;
        }
    }
}
