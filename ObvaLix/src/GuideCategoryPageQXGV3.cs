/*
 * Builds the guide category screen for the QX GV3 watch: a two-row bar of five radio-style
 * category cells, a centered watch view, and for each category an overlay of help balloons, labels
 * and tap areas. InitializeView fills mGuideContent with one image entry per category, creates the
 * watch view and starts an empty mDetailLabels table. SetLabels then creates every overlay view,
 * adds it to its category's detail layout and registers it under a LabelId. LayoutLabels measures
 * those views, places them from two fixed anchor points, reveals each category background and
 * drops the table, so these three steps must run in that order. Taps on the connection balloons
 * and on the time-adjustment balloon each open a separate guide page.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using BraroVex;
using static DORDARIO_Lib.WatchConstants;

namespace ObvaLix
{
  /// <summary>
  /// ガイドカテゴリー画面：QX GV三代目用
  /// </summary>
  sealed class GuideCategoryPageQXGV3 : GuideCategoryPage
  {
    /// <summary>
    /// The category order here sets the bar slot of each entry: the first two go in the top row and
    /// the next three in the bottom row.
    /// </summary>
    private static readonly List<CateId> mCategories = new List<CateId>
    {
      CateId.WatchMode,
      CateId.WorldTime,
      CateId.Alarm,
      CateId.StopWatch,
      CateId.Timer,
    };

    /// <summary>
    /// Entries line up index by index with mCategories, so both lists must be reordered together.
    /// </summary>
    private static readonly WatchView.WatchMode[] mWatchModes =
    {
      WatchView.WatchMode.GuideCate_WatchMode,
      WatchView.WatchMode.GuideCate_WorldTime,
      WatchView.WatchMode.GuideCate_Alarm,
      WatchView.WatchMode.GuideCate_StopWatch,
      WatchView.WatchMode.GuideCate_Timer,
    };

    //ウォッチビューの中心Y座標
    private const double VIEWER_CENTER_Y = 316.0;
    //ウォッチビューの高さ
    private const double VIEWER_HEIGHT = 424.0;

    /// <summary>
    /// Connect-side anchor in watch-image coordinates; balloons are placed above or beside this
    /// point by the ToScreenPositon helpers.
    /// </summary>
    private static readonly Point BALN_CONNECT_POS = new Point(140.0, 171.0);
    /// <summary>
    /// Reminder-side anchor, 14 units above the connect anchor; the reminder, light, city-name and
    /// reset labels hang from it.
    /// </summary>
    private static readonly Point BALN_REMINDER_POS = new Point(140.0, 157.0);

    /// <summary>
    /// レイアウトの起点Y座標取得
    /// </summary>
    /// <param name="aCenterY">ウォッチ中心座標Y</param>
    /// <param name="aHeight">ウォッチ高さ</param>
    /// <returns>レイアウトの起点Y座標</returns>
    private static double CalcWatchTopYpos(double aCenterY, double aHeight)
    {
      // Worked example with a 432 height: 316 - 216 = 100, then minus both bar heights and the
      // 61.5 category bar height. Passing a height of 0 gives the watch center minus the same
      // offsets, which the layout methods use as their base.
      return aCenterY
             - (aHeight / 2.0)
             - DordarioViewConstants.STATUS_BAR_HEIGHT
             - DordarioViewConstants.NAVIGATION_BAR_HEIGHT
             - 61.5;
    }

    /// <summary>
    /// Keys for mDetailLabels, one for each overlay view that the layout pass has to find again.
    /// Each of the 31 members is added once by a SetGuideLabels helper and read once by the
    /// matching LayoutGuideLabels helper. The prefix names the category whose detail layout holds
    /// the view. Bln members are GuideBalloonView balloons or their tap areas, and Lbl members are
    /// plain DordarioLabel views, so the casts in the layout pass must follow this split.
    /// </summary>
    private enum LabelId
    {
      //ガイドラベル
      WatchMode_BlnMode,
      WatchMode_BlnConnect,
      /// <summary>
      /// Tap-area keys map to DordarioCompoundControl views, which the layout pass reads as plain
      /// View without a cast.
      /// </summary>
      WatchMode_BlnConnectTapArea,
      WatchMode_BlnReminder,
      WatchMode_BlnSet,
      WatchMode_BlnLight,
      WatchMode_BlnAutoLight,
      WatchMode_BlnTimeAdjustment,
      WatchMode_BlnTimeAdjustmentTapArea,
      WorldTime_BlnMode,
      WorldTime_BlnConnect,
      WorldTime_BlnConnectTapArea,
      WorldTime_BlnCityName,
      WorldTime_BlnLight,
      /// <summary>
      /// WorldTime's page entry is a plain label, while Alarm's page entry below is a balloon; the
      /// layout code casts each one to its own type.
      /// </summary>
      WorldTime_LblPagePlus,
      Alarm_BlnMode,
      Alarm_BlnConnect,
      Alarm_BlnConnectTapArea,
      Alarm_BlnOnOff,
      Alarm_BlnPagePlus,
      Alarm_BlnSelectAlarm,
      StopWatch_BlnMode,
      StopWatch_BlnConnect,
      StopWatch_BlnConnectTapArea,
      /// <summary>
      /// The StopWatch and Timer Lbl entries are measured with GetHeight2 at a given width rather
      /// than with the balloon GetHeight.
      /// </summary>
      StopWatch_LblSplitReset,
      StopWatch_LblStartStop,
      Timer_BlnMode,
      Timer_BlnConnect,
      Timer_BlnConnectTapArea,
      Timer_LblReset,
      Timer_LblStartStop,
    }

    /// <summary>
    /// Filled by SetLabels and read by LayoutLabels, then set to null, so SetLabels must run first
    /// and no lookup may happen after layout.
    /// </summary>
    private Dictionary<LabelId, View> mDetailLabels;

    /// <summary>
    /// Resolved once per page instance, when the object is created. In this class it is only used
    /// to measure plain labels at a given width, so the layout pass needs an IDependencyUtils
    /// implementation to be registered. Instance field initializers run before the base
    /// constructor, so the field is already set while that constructor runs.
    /// </summary>
    private readonly IDependencyUtils mUtil = DependencyService.Get<IDependencyUtils>();

    /// <summary>
    /// Hands the show type straight to the base page and adds no construction work here. The static
    /// category tables are filled before the first instance exists.
    /// </summary>
    public GuideCategoryPageQXGV3(ShowType aShowType) : base(aShowType)
    {
    }

    /// <summary>
    /// Builds the category selector. It makes one radio-mode checkbox cell per category, each
    /// holding a centered label, then adds separator lines that draw the grid. Every label and cell
    /// is also stored in mCategoryLabels and mCategoryItems under its category. Names and fonts are
    /// read from mGuideContent, so that table needs an entry for every category that Categories()
    /// returns.
    /// </summary>
    protected override AbsoluteLayout CategoryBarLayout()
    {
      // Must match CategoryBarHeight, which returns the same 61.5.
      const double kBAR_HEIGHT = 61.5;
      // Two cells in the top row and three in the bottom row. These counts set both the cell
      // widths and the divider loops below.
      const int kCOL_TOP = 2;
      const int kCOL_BOTTOM = 3;
      const int kROW = 2;

      // Any cell with an index of five or more goes to the hidden branch. With the five categories
      // listed in mCategories, that branch is never reached.
      const int kCATEGORY_ITEM_COUNT = 5;
      // Proportional sizes: top cells are 0.5 wide, bottom cells 1/3 wide, and each row is 0.5
      // high.
      double topColWidth = 1.0 / kCOL_TOP;
      // One third, so the three bottom cells together span the full bar width.
      double bottomColWidth = 1.0 / kCOL_BOTTOM;
      // Each row takes half of the bar: 61.5 / 2 = 30.75 units high.
      double rowHeight = 1.0 / kROW;
      // Takes 10 from CategoryFontSize, the same size for every category label.
      double fontSize = CategoryFontSize();

      // The fixed height request keeps the bar at 61.5, the value that CategoryBarHeight reports.
      AbsoluteLayout fCategoryBar = new AbsoluteLayout
      {
        HeightRequest = kBAR_HEIGHT,
        HorizontalOptions = LayoutOptions.FillAndExpand,
      };
      // These attached values are only read if the bar is placed directly in an AbsoluteLayout.
      AbsoluteLayout.SetLayoutFlags(fCategoryBar, AbsoluteLayoutFlags.WidthProportional);
      AbsoluteLayout.SetLayoutBounds(fCategoryBar, new Rectangle(0, 0, AbsoluteLayout.AutoSize, 1));

      // i counts cells in category order and chooses the row and column below. The separator loops
      // after this one reuse it.
      int i = 0;
      // mGuideContent[cate] in the label initializer throws KeyNotFoundException for any category
      // that InitializeView did not add.
      foreach (CateId cate in Categories())
      {
        //ラベル
        DordarioLabel fLabel = new DordarioLabel
        {
          AutomationId = "ATLabel_Cate" + (int)cate,
          Text = mGuideContent[cate].CategoryName,
          NonJapaneseFontFamily = mGuideContent[cate].NonJapaneseFontFamilyForCategory,
          VerticalTextAlignment = TextAlignment.Center,
          HorizontalTextAlignment = TextAlignment.Center,
          FontSize = fontSize,
        };
        // The label covers its checkbox cell completely, so its centered text sits in the middle
        // of the cell.
        AbsoluteLayout.SetLayoutFlags(fLabel, AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.HeightProportional);
        AbsoluteLayout.SetLayoutBounds(fLabel, new Rectangle(0.0, 0.0, 1.0, 1.0));
        // Both the label map and the item map are keyed by category, so a category listed twice in
        // Categories() would throw here.
        mCategoryLabels.Add(cate, fLabel);

        //カテゴリー表示と選択肢枠
        DordarioCheckboxContainer fCheckBox = new DordarioCheckboxContainer
        {
          AutomationId = "ATCheckbox_Cate" + (int)cate,
          StateMode = CheckBoxMode.RadioButton,
          RadioGroup = this,
        };
        // The label becomes the cell's only child here. The cell itself is added to the bar
        // further down.
        fCheckBox.Children.Add(fLabel);
        // The first two categories fill the top row and the next three fill the bottom row.
        if (i < 2)
        {
          // With proportional X the value is a position within the free space: i = 0 gives 0.0
          // (left edge), and i = 1 gives 1.0 (right edge).
          double xpos = (double)(i % kCOL_TOP) / (kCOL_TOP - 1);
          // An absolute value would also work for 0, but with the All flag it is read as a
          // proportion and pins the cell to the top.
          double ypos = 0.0;
          // With All flags every bound is proportional, so a top cell is half the bar wide and
          // half its height high, about 30.75 units.
          AbsoluteLayout.SetLayoutFlags(fCheckBox, AbsoluteLayoutFlags.All);
          AbsoluteLayout.SetLayoutBounds(fCheckBox, new Rectangle(xpos, ypos, topColWidth, rowHeight));
        }
        else if (i < kCATEGORY_ITEM_COUNT)
        {
          // The +1 shift maps i = 2, 3, 4 to 0/2, 1/2, 2/2, so the cells sit at 0.0, 0.5 and 1.0,
          // which is left, center and right.
          double xpos = (double)((i + 1) % kCOL_BOTTOM) / (kCOL_BOTTOM - 1);
          // A proportional Y of 1.0 pins the cell to the bottom of the bar.
          double ypos = 1.0;
          // Each bottom cell is one third of the bar wide and half its height high, so the three
          // cells fill the row without gaps or overlap.
          AbsoluteLayout.SetLayoutFlags(fCheckBox, AbsoluteLayoutFlags.All);
          AbsoluteLayout.SetLayoutBounds(fCheckBox, new Rectangle(xpos, ypos, bottomColWidth, rowHeight));
        }
        else
        {
          //ダミー（5カテゴリーにするため）
          double xpos = 0.0;
          double ypos = 0.0;
          // Hidden, yet still stored in both maps and added to the bar, so lookups by category
          // still find it.
          fCheckBox.IsVisible = false;
          AbsoluteLayout.SetLayoutFlags(fCheckBox, AbsoluteLayoutFlags.All);
          AbsoluteLayout.SetLayoutBounds(fCheckBox, new Rectangle(xpos, ypos, topColWidth, rowHeight));
        }
        // Cells are keyed by category in the same pass that stores the label, so both maps end up
        // with identical key sets.
        mCategoryItems.Add(cate, fCheckBox);

        // Cells are added before any separator. AbsoluteLayout draws later children on top, so the
        // lines stay visible over the cells.
        fCategoryBar.Children.Add(fCheckBox);

        ++i;
      }

      // Vertical dividers for the top row, sitting between its two cells at X = 0.5.
      for (i = 1; i < kCOL_TOP; ++i)
      {
        // kCOL_TOP is 2, so this loop runs once and makes a single divider.
        DordarioSeparator fSep = new DordarioSeparator();
        double fX_Sep = (double)i / kCOL_TOP;

        // Only X and height are proportional. The line is 0.5 units wide and half the bar high,
        // and its absolute Y of 0 keeps it in the top row.
        AbsoluteLayout.SetLayoutFlags(fSep, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.HeightProportional);
        AbsoluteLayout.SetLayoutBounds(fSep, new Rectangle(fX_Sep, 0.0, 0.5, 0.5));
        fCategoryBar.Children.Add(fSep);
      }

      // Vertical dividers for the bottom row, placed at 1/3 and 2/3 and pinned to the bottom half.
      for (i = 1; i < kCOL_BOTTOM; ++i)
      {
        // Runs for i = 1 and i = 2, giving the two dividers of the bottom row.
        DordarioSeparator fSep = new DordarioSeparator();
        double fX_Sep = (double)i / kCOL_BOTTOM;

        // A proportional Y of 1.0 with half the bar height places each divider in the lower half,
        // beside the three bottom cells.
        AbsoluteLayout.SetLayoutFlags(fSep, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.YProportional | AbsoluteLayoutFlags.HeightProportional);
        AbsoluteLayout.SetLayoutBounds(fSep, new Rectangle(fX_Sep, 1.0, 0.5, 0.5));
        fCategoryBar.Children.Add(fSep);
      }

      // Runs with i = 0, 1 and 2 so horizontal rules are drawn at the top, the middle and the
      // bottom of the bar.
      for (i = 0; i <= kROW; ++i)
      {
        // Three rules in total. kROW is 2 and the test is inclusive, so both outer edges get a
        // line.
        DordarioSeparator fSep = new DordarioSeparator();
        double fY_Sep = (double)i / kROW;

        // The width is proportional at 1.0 and the 0.5 height is absolute, so each rule is a thin
        // line across the full bar.
        AbsoluteLayout.SetLayoutFlags(fSep, AbsoluteLayoutFlags.YProportional | AbsoluteLayoutFlags.WidthProportional);
        AbsoluteLayout.SetLayoutBounds(fSep, new Rectangle(0.0, fY_Sep, 1.0, 0.5));
        fCategoryBar.Children.Add(fSep);
      }

      // Returned without a parent; nothing here attaches it to the page.
      return fCategoryBar;
    }

    /// <summary>
    /// Returns the static list itself, not a copy. Every instance shares it, so any change made
    /// through this reference affects all pages of this type.
    /// </summary>
    protected override List<CateId> Categories()
    {
      return mCategories;
    }

    /// <summary>
    /// Returned by reference like the category list. It holds five entries, one for each category.
    /// </summary>
    protected override WatchView.WatchMode[] WatchModes()
    {
      return mWatchModes;
    }

    /// <summary>
    /// Matches the 432 image height used for every category in InitializeView.
    /// </summary>
    protected override double DetailViewHeight()
    {
      // Both InitializeView and this override must change together if the image height changes.
      return 432.0;
    }

    /// <summary>
    /// Must stay equal to kBAR_HEIGHT in CategoryBarLayout and to the 61.5 subtracted in
    /// CalcWatchTopYpos.
    /// </summary>
    protected override double CategoryBarHeight()
    {
      // A single literal, repeated in two other places in this class.
      return 61.5;
    }

    /// <summary>
    /// The widest row has three cells and there are two rows, matching the 2 + 3 split in
    /// CategoryBarLayout.
    /// </summary>
    protected override int CategoryBarColumn()
    {
      // Three is the cell count of the wider bottom row.
      return 3;
    }

    protected override int CategoryBarRow()
    {
      // Two rows: two cells on top and three below.
      return 2;
    }

    protected override double CategoryFontSize()
    {
      // CategoryBarLayout applies this size to every category label.
      return 10;
    }

    /// <summary>
    /// Must run before SetLabels, because it creates the mDetailLabels table that the
    /// SetGuideLabels helpers add to. It also fills mGuideContent, which CategoryBarLayout reads
    /// for each category. Each call replaces both tables and the watch view with new objects.
    /// </summary>
    protected override void InitializeView()
    {
      // The timekeeping category uses the base line image, while the other categories use their
      // own images.
      const string LIGHT_ON_IMAGE = "qx_gv1_guide_line_cate_base";

      // Every category image is 290 wide and 432 high and is centered horizontally; only its Y
      // position is absolute.
      mGuideContent = new Dictionary<CateId, GuideContent>
      {
        { CateId.WatchMode, new GuideContent { CategoryName = ObvaLix.Resx.AppResources.guide_time_mode, NonJapaneseFontFamilyForCategory = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold, ImageSourceName = LIGHT_ON_IMAGE,
                                            ImagePosX = 0.5, ImagePosY = CalcWatchTopYpos(VIEWER_CENTER_Y, 432.0), ImageWidth = 290.0, ImageHeight = 432.0, LayoutFlags = AbsoluteLayoutFlags.XProportional } },
        { CateId.WorldTime, new GuideContent { CategoryName = ObvaLix.Resx.AppResources.guide_world_time, NonJapaneseFontFamilyForCategory = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold, ImageSourceName = "qx_gv1_guide_line_cate_wt",
                                               ImagePosX = 0.5, ImagePosY = CalcWatchTopYpos(VIEWER_CENTER_Y, 432.0), ImageWidth = 290.0, ImageHeight = 432.0, LayoutFlags = AbsoluteLayoutFlags.XProportional } },
        { CateId.Alarm, new GuideContent { CategoryName = ObvaLix.Resx.AppResources.guide_alarm, NonJapaneseFontFamilyForCategory = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold, ImageSourceName = "qx_gv1_guide_line_cate_al",
                                           ImagePosX = 0.5, ImagePosY = CalcWatchTopYpos(VIEWER_CENTER_Y, 432.0), ImageWidth = 290.0, ImageHeight = 432.0, LayoutFlags = AbsoluteLayoutFlags.XProportional } },
        { CateId.StopWatch, new GuideContent { CategoryName = ObvaLix.Resx.AppResources.guide_stopwatch, NonJapaneseFontFamilyForCategory = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold, ImageSourceName = "qx_gv1_guide_line_cate_sw",
                                           ImagePosX = 0.5, ImagePosY = CalcWatchTopYpos(VIEWER_CENTER_Y, 432.0), ImageWidth = 290.0, ImageHeight = 432.0, LayoutFlags = AbsoluteLayoutFlags.XProportional } },
        { CateId.Timer, new GuideContent { CategoryName = ObvaLix.Resx.AppResources.guide_timer, NonJapaneseFontFamilyForCategory = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold, ImageSourceName = "qx_gv1_guide_line_cate_tr",
                                           ImagePosX = 0.5, ImagePosY = CalcWatchTopYpos(VIEWER_CENTER_Y, 432.0), ImageWidth = 290.0, ImageHeight = 432.0, LayoutFlags = AbsoluteLayoutFlags.XProportional } },
      };

      //ウォッチビュー
      mWatchView = WatchView.Create(WatchModel.QXGV3, WatchView.WatchMode.GuideCategory);
      // The watch view is 224 wide and 424 high and is centered by its proportional X, so its top
      // uses the 424 height instead of the image's 432.
      AbsoluteLayout.SetLayoutBounds(mWatchView, new Rectangle(0.5, CalcWatchTopYpos(VIEWER_CENTER_Y, VIEWER_HEIGHT), 224.0, VIEWER_HEIGHT));
      // Worked example: the watch view top is CalcWatchTopYpos(316, 424) and the image top is
      // CalcWatchTopYpos(316, 432). Half of 424 is 212 and half of 432 is 216, so the view starts
      // 4 units lower and both share the center 316. XProportional with X 0.5 centers the 224-wide
      // view, while Y, width and height stay absolute.
      AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.XProportional);

      //ガイドラベルを初期化
      mDetailLabels = new Dictionary<LabelId, View>();
    }

    /// <summary>
    /// Each helper adds its views to the detail layout of its own category and registers them in
    /// mDetailLabels. Running this twice would throw on duplicate keys.
    /// </summary>
    protected override void SetLabels()
    {
      // Every helper adds to mDetailLayouts under its own category, so that table needs all five
      // categories. Within each helper the add order sets drawing order, with tap areas added
      // after the balloon they cover.
      SetGuideLabels_WatchMode1();
      SetGuideLabels_WorldTime();
      SetGuideLabels_Alarm();
      SetGuideLabels_StopWatch();
      SetGuideLabels_Timer();
    }

    /// <summary>
    /// Measures and places the views created by SetLabels, so it must run after SetLabels.
    /// </summary>
    protected override void LayoutLabels()
    {
      // Each helper reads only its own category's entries from mDetailLabels and shows that
      // category's background once its views have positions.
      LayoutGuideLabels_WatchMode1();
      LayoutGuideLabels_WorldTime();
      LayoutGuideLabels_Alarm();
      LayoutGuideLabels_StopWatch();
      LayoutGuideLabels_Timer();

      //表示する中身を選ぶ
      SwitchCategorySelector(0);

      // The views stay alive through their parent layouts; only the lookup table is dropped.
      mDetailLabels = null;
    }

    /// <summary>
    /// Creates the nine WatchMode views. Balloons later placed with the Left anchoring helpers use
    /// Start options for title and detail, and those placed with the Right helpers use End. Keeping
    /// this pairing keeps text on the side that faces away from the anchor.
    /// </summary>
    private void SetGuideLabels_WatchMode1()
    {
      //時刻モード
      var fBlnMode = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
      {
        Title = ObvaLix.Resx.AppResources.guide_short_press,
        TitleAutomationId = "ATLabel_WatchModeView1Title",
        TitleHorizontalOptions = LayoutOptions.Start,
        Detail = ObvaLix.Resx.AppResources.guide_mode,
        DetailAutomationId = "ATLabel_WatchModeView1Detail",
        DetailHorizontalOptions = LayoutOptions.Start,
        NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
        NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
      };
      // Children are added right after creation, and their order sets drawing order, later ones on
      // top.
      mDetailLayouts[CateId.WatchMode].Children.Add(fBlnMode);

      //接続
      var fBlnConnect = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNext)
      {
        Title = ObvaLix.Resx.AppResources.guide_hold_3s,
        TitleAutomationId = "ATLabel_WatchModeView2Title",
        TitleHorizontalOptions = LayoutOptions.Start,
        Detail = ObvaLix.Resx.AppResources.guide_connection,
        DetailAutomationId = "ATLabel_WatchModeView2Detail",
        DetailHorizontalOptions = LayoutOptions.Start,
        NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
        NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
      };

      // Placed at 0,0 with absolute flags and auto size until LayoutGuideLabels moves it to its
      // anchored position.
      AbsoluteLayout.SetLayoutFlags(fBlnConnect, AbsoluteLayoutFlags.None);
      AbsoluteLayout.SetLayoutBounds(fBlnConnect, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
      // The connect balloon is the only WatchMode balloon built as TitleAndLinkNext, and it is the
      // one a tap area is laid over.
      mDetailLayouts[CateId.WatchMode].Children.Add(fBlnConnect);

      //接続タップ領域
      var fBlnConnectTapArea = new DordarioCompoundControl
      {
        AutomationId = "ATControl_WatchMode1",
      };
      // The transparent tap area is laid over the connect balloon, so a tap there opens the
      // connection guide.
      fBlnConnectTapArea.Clicked += View2TapArea_Clicked;
      // Added directly after the connect balloon, so it is drawn above it and receives the taps.
      mDetailLayouts[CateId.WatchMode].Children.Add(fBlnConnectTapArea);

      //レミンダー
      var fBlnReminder = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
      {
        Title = ObvaLix.Resx.AppResources.guide_short_press,
        TitleAutomationId = "ATLabel_WatchModeView3Title",
        TitleHorizontalOptions = LayoutOptions.Start,
        Detail = ObvaLix.Resx.AppResources.guide_reminder_display,
        DetailAutomationId = "ATLabel_WatchModeView3Detail",
        DetailHorizontalOptions = LayoutOptions.Start,
        NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
        NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
      };
      // Placed later from the reminder anchor, as is the Set balloon below.
      mDetailLayouts[CateId.WatchMode].Children.Add(fBlnReminder);

      //SET
      var fBlnSet = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
      {
        Title = ObvaLix.Resx.AppResources.guide_hold_2s,
        TitleAutomationId = "ATLabel_WatchModeView4Title",
        TitleHorizontalOptions = LayoutOptions.Start,
        Detail = ObvaLix.Resx.AppResources.guide_set,
        DetailAutomationId = "ATLabel_WatchModeView4Detail",
        DetailHorizontalOptions = LayoutOptions.Start,
        NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
        NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
      };
      // The Set balloon's position depends on the reminder's measured height, so the layout pass
      // must measure the reminder first.
      mDetailLayouts[CateId.WatchMode].Children.Add(fBlnSet);

      //発光
      var fBlnLight = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
      {
        Title = ObvaLix.Resx.AppResources.guide_short_press,
        TitleAutomationId = "ATLabel_WatchModeView5Title",
        TitleHorizontalOptions = LayoutOptions.End,
        Detail = ObvaLix.Resx.AppResources.guide_illumination,
        DetailAutomationId = "ATLabel_WatchModeView5Detail",
        DetailHorizontalOptions = LayoutOptions.End,
        NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
        NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
      };
      // Uses End alignment for title and detail because the layout pass places it with top-right
      // anchoring.
      mDetailLayouts[CateId.WatchMode].Children.Add(fBlnLight);

      //オート発光
      var fBlnAutoLight = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
      {
        Title = ObvaLix.Resx.AppResources.guide_hold_3s,
        TitleAutomationId = "ATLabel_WatchModeView6Title",
        TitleHorizontalOptions = LayoutOptions.End,
        Detail = ObvaLix.Resx.AppResources.switch_auto_light_2,
        DetailAutomationId = "ATLabel_WatchModeView6Detail",
        DetailHorizontalOptions = LayoutOptions.End,
        DetailHorizontalAlignment = TextAlignment.End,
        NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
        NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
      };
      // Besides End options, this balloon sets DetailHorizontalAlignment so that wrapped detail
      // lines are right-aligned inside the balloon too.
      mDetailLayouts[CateId.WatchMode].Children.Add(fBlnAutoLight);

      //時刻合わせ
      var fBlnTimeAdjustment = new GuideBalloonView(GuideBalloonView.WinType.NoTitleAndLinkAtBottom)
      {
        Detail = ObvaLix.Resx.AppResources.guide_time_adjustment +
                 "\n" +
                 ObvaLix.Resx.AppResources.guide_time_and_place +
                 "\n" +
                 ObvaLix.Resx.AppResources.guide_phone_finder,
        DetailAutomationId = "ATLabel_WatchModeView7Detail",
        DetailHorizontalOptions = LayoutOptions.End,
        DetailHorizontalAlignment = TextAlignment.End,
        NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
      };

      // The detail is one string built from three resource entries joined by newline characters,
      // and the NoTitleAndLinkAtBottom type gives this balloon no title.
      mDetailLayouts[CateId.WatchMode].Children.Add(fBlnTimeAdjustment);

      //時刻合わせタップ領域
      var fBlnTimeAdjustmentTapArea = new DordarioCompoundControl
      {
        AutomationId = "ATControl_WatchMode2",
      };
      // This tap area is laid over the time-adjustment balloon and opens the time-sync guide.
      fBlnTimeAdjustmentTapArea.Clicked += View7TapArea_Clicked;
      // Added last of all WatchMode views, so it is drawn over the time-adjustment balloon it
      // covers.
      mDetailLayouts[CateId.WatchMode].Children.Add(fBlnTimeAdjustmentTapArea);

      // All nine keys are registered only after every view is in the layout. Dictionary.Add throws
      // ArgumentException on a repeated key, and InitializeView is what supplies a fresh empty
      // table.
      mDetailLabels.Add(LabelId.WatchMode_BlnMode, fBlnMode);
      mDetailLabels.Add(LabelId.WatchMode_BlnConnect, fBlnConnect);
      mDetailLabels.Add(LabelId.WatchMode_BlnConnectTapArea, fBlnConnectTapArea);
      mDetailLabels.Add(LabelId.WatchMode_BlnReminder, fBlnReminder);
      mDetailLabels.Add(LabelId.WatchMode_BlnSet, fBlnSet);
      mDetailLabels.Add(LabelId.WatchMode_BlnLight, fBlnLight);
      mDetailLabels.Add(LabelId.WatchMode_BlnAutoLight, fBlnAutoLight);
      mDetailLabels.Add(LabelId.WatchMode_BlnTimeAdjustment, fBlnTimeAdjustment);
      mDetailLabels.Add(LabelId.WatchMode_BlnTimeAdjustmentTapArea, fBlnTimeAdjustmentTapArea);
    }

    /// <summary>
    /// Creates the six WorldTime views. The page entry is a plain DordarioLabel with the guide
    /// label style rather than a balloon, so it has no title or tap area and is later cast to
    /// DordarioLabel.
    /// </summary>
    private void SetGuideLabels_WorldTime()
    {
      //表示形式
      var fBlnMode = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
      {
        Title = ObvaLix.Resx.AppResources.guide_short_press,
        TitleAutomationId = "ATLabel_WorldTimeView1Title",
        TitleHorizontalOptions = LayoutOptions.Start,
        Detail = ObvaLix.Resx.AppResources.guide_mode,
        DetailAutomationId = "ATLabel_WorldTimeView1Detail",
        DetailHorizontalOptions = LayoutOptions.Start,
        NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
        NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
      };
      // Same mode balloon content as the other categories; only the automation IDs and the target
      // layout differ.
      mDetailLayouts[CateId.WorldTime].Children.Add(fBlnMode);

      //接続
      var fBlnConnect = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNext)
      {
        Title = ObvaLix.Resx.AppResources.guide_hold_3s,
        TitleAutomationId = "ATLabel_WorldTimeView2Title",
        TitleHorizontalOptions = LayoutOptions.Start,
        Detail = ObvaLix.Resx.AppResources.guide_connection,
        DetailAutomationId = "ATLabel_WorldTimeView2Detail",
        DetailHorizontalOptions = LayoutOptions.Start,
        NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
        NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
      };

      // Only the connect balloons get these initial absolute auto-size bounds before being added.
      // The other views keep their default bounds until the layout pass.
      AbsoluteLayout.SetLayoutFlags(fBlnConnect, AbsoluteLayoutFlags.None);
      AbsoluteLayout.SetLayoutBounds(fBlnConnect, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
      mDetailLayouts[CateId.WorldTime].Children.Add(fBlnConnect);

      //接続タップ領域
      var fBlnConnectTapArea = new DordarioCompoundControl
      {
        AutomationId = "ATControl_WorldTimeDetail1",
      };
      // All five connect tap areas share this handler, so a tap in any category opens the same
      // connection guide.
      fBlnConnectTapArea.Clicked += View2TapArea_Clicked;
      mDetailLayouts[CateId.WorldTime].Children.Add(fBlnConnectTapArea);

      //都市名
      var fBlnCityName = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
      {
        Title = ObvaLix.Resx.AppResources.guide_short_press,
        TitleAutomationId = "ATLabel_WorldTimeView3Title",
        TitleHorizontalOptions = LayoutOptions.Start,
        Detail = ObvaLix.Resx.AppResources.guide_city_name,
        DetailAutomationId = "ATLabel_WorldTimeView3Detail",
        DetailHorizontalOptions = LayoutOptions.Start,
        NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
        NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
      };
      // Its width is later forced to 80 before measuring, so long city-name text wraps inside that
      // width.
      mDetailLayouts[CateId.WorldTime].Children.Add(fBlnCityName);

      //発光
      var fBlnLight = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
      {
        Title = ObvaLix.Resx.AppResources.guide_short_press,
        TitleAutomationId = "ATLabel_WorldTimeView4Title",
        TitleHorizontalOptions = LayoutOptions.End,
        Detail = ObvaLix.Resx.AppResources.guide_illumination,
        DetailAutomationId = "ATLabel_WorldTimeView4Detail",
        DetailHorizontalOptions = LayoutOptions.End,
        NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
        NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
      };
      // Placed with top-right anchoring from the reminder point, which is the mirror of the
      // city-name balloon.
      mDetailLayouts[CateId.WorldTime].Children.Add(fBlnLight);

      //ボタン操作 ＋
      var fLblPagePlus = new DordarioLabel
      {
        Text = ObvaLix.Resx.AppResources.guide_page,
        AutomationId = "ATLabel_WorldTimeLabel1",
        Style = GuideStyle.GuideLabelStyle(),
        HorizontalTextAlignment = TextAlignment.End,
        NonJapaneseFontFamily = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
      };
      // Its text is right-aligned to fit its bottom-right placement from the connect anchor.
      mDetailLayouts[CateId.WorldTime].Children.Add(fLblPagePlus);

      // These six keys must match the six lookups in LayoutGuideLabels_WorldTime, including the
      // DordarioLabel type of the page entry.
      mDetailLabels.Add(LabelId.WorldTime_BlnMode, fBlnMode);
      mDetailLabels.Add(LabelId.WorldTime_BlnConnect, fBlnConnect);
      mDetailLabels.Add(LabelId.WorldTime_BlnConnectTapArea, fBlnConnectTapArea);
      mDetailLabels.Add(LabelId.WorldTime_BlnCityName, fBlnCityName);
      mDetailLabels.Add(LabelId.WorldTime_BlnLight, fBlnLight);
      mDetailLabels.Add(LabelId.WorldTime_LblPagePlus, fLblPagePlus);
    }

    /// <summary>
    /// Creates the six Alarm views. Unlike in WorldTime, the page entry here is a titled
    /// GuideBalloonView, and it is stacked with the alarm-selection balloon during layout.
    /// </summary>
    private void SetGuideLabels_Alarm()
    {
      //表示形式
      var fBlnMode = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
      {
        Title = ObvaLix.Resx.AppResources.guide_short_press,
        TitleAutomationId = "ATLabel_AlarmView1Title",
        TitleHorizontalOptions = LayoutOptions.Start,
        Detail = ObvaLix.Resx.AppResources.guide_mode,
        DetailAutomationId = "ATLabel_AlarmView1Detail",
        DetailHorizontalOptions = LayoutOptions.Start,
        NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
        NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
      };
      // The mode balloon ends up stacked over the connect balloon in layout, as it does in every
      // category.
      mDetailLayouts[CateId.Alarm].Children.Add(fBlnMode);

      //接続
      var fBlnConnect = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNext)
      {
        Title = ObvaLix.Resx.AppResources.guide_hold_3s,
        TitleAutomationId = "ATLabel_AlarmView2Title",
        TitleHorizontalOptions = LayoutOptions.Start,
        Detail = ObvaLix.Resx.AppResources.guide_connection,
        DetailAutomationId = "ATLabel_AlarmView2Detail",
        DetailHorizontalOptions = LayoutOptions.Start,
        NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
        NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
      };

      // Same initial absolute auto-size placement as the connect balloons of the other categories.
      AbsoluteLayout.SetLayoutFlags(fBlnConnect, AbsoluteLayoutFlags.None);
      AbsoluteLayout.SetLayoutBounds(fBlnConnect, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
      mDetailLayouts[CateId.Alarm].Children.Add(fBlnConnect);

      //接続タップ領域
      var fBlnConnectTapArea = new DordarioCompoundControl
      {
        AutomationId = "ATControl_AlarmDetail1",
      };
      // Subscribes the shared connection handler; the handler tells the categories apart only
      // through its sender.
      fBlnConnectTapArea.Clicked += View2TapArea_Clicked;
      mDetailLayouts[CateId.Alarm].Children.Add(fBlnConnectTapArea);

      //オンオフ
      var fBlnOnOff = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
      {
        Title = ObvaLix.Resx.AppResources.guide_short_press,
        TitleAutomationId = "ATLabel_AlarmView3Title",
        TitleHorizontalOptions = LayoutOptions.Start,
        Detail = ObvaLix.Resx.AppResources.alarm_on_off,
        DetailAutomationId = "ATLabel_AlarmView3Detail",
        DetailHorizontalOptions = LayoutOptions.Start,
        NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
        NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
      };
      // Left-side balloon hung from the reminder anchor, so it uses Start options.
      mDetailLayouts[CateId.Alarm].Children.Add(fBlnOnOff);

      //ボタン操作 ＋
      var fBlnPagePlus = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
      {
        Title = ObvaLix.Resx.AppResources.guide_short_press,
        TitleAutomationId = "ATLabel_AlarmView4Title",
        TitleHorizontalOptions = LayoutOptions.End,
        Detail = ObvaLix.Resx.AppResources.guide_page,
        DetailAutomationId = "ATLabel_AlarmView4Detail",
        DetailHorizontalOptions = LayoutOptions.End,
        NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
        NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
      };
      // End options match its place in the bottom-right stack above the alarm-selection balloon.
      mDetailLayouts[CateId.Alarm].Children.Add(fBlnPagePlus);

      //アラーム選択
      var fBlnSelectAlarm = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
      {
        Title = ObvaLix.Resx.AppResources.guide_hold_2s,
        TitleAutomationId = "ATLabel_AlarmView5Title",
        TitleHorizontalOptions = LayoutOptions.End,
        Detail = ObvaLix.Resx.AppResources.guide_alarm_selection,
        DetailAutomationId = "ATLabel_AlarmView5Detail",
        DetailHorizontalOptions = LayoutOptions.End,
        NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
        NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
      };
      // The page balloon's anchor depends on this balloon's height, so the layout pass measures
      // this one first.
      mDetailLayouts[CateId.Alarm].Children.Add(fBlnSelectAlarm);

      // Keys for the Alarm category. Alarm_BlnPagePlus holds a balloon, and the layout pass casts
      // it as one.
      mDetailLabels.Add(LabelId.Alarm_BlnMode, fBlnMode);
      mDetailLabels.Add(LabelId.Alarm_BlnConnect, fBlnConnect);
      mDetailLabels.Add(LabelId.Alarm_BlnConnectTapArea, fBlnConnectTapArea);
      mDetailLabels.Add(LabelId.Alarm_BlnOnOff, fBlnOnOff);
      mDetailLabels.Add(LabelId.Alarm_BlnPagePlus, fBlnPagePlus);
      mDetailLabels.Add(LabelId.Alarm_BlnSelectAlarm, fBlnSelectAlarm);
    }

    /// <summary>
    /// Creates the five StopWatch views: the shared mode, connect and tap-area trio, then two plain
    /// labels, one start-aligned and one end-aligned, with no balloon chrome.
    /// </summary>
    private void SetGuideLabels_StopWatch()
    {
      //機能モード
      var fBlnMode = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
      {
        Title = ObvaLix.Resx.AppResources.guide_short_press,
        TitleAutomationId = "ATLabel_StopWatchView1Title",
        TitleHorizontalOptions = LayoutOptions.Start,
        Detail = ObvaLix.Resx.AppResources.guide_mode,
        DetailAutomationId = "ATLabel_StopWatchView1Detail",
        DetailHorizontalOptions = LayoutOptions.Start,
        NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
        NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
      };
      // Stacked above the connect balloon in layout by the connect height plus 3.
      mDetailLayouts[CateId.StopWatch].Children.Add(fBlnMode);

      //接続
      var fBlnConnect = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNext)
      {
        Title = ObvaLix.Resx.AppResources.guide_hold_3s,
        TitleAutomationId = "ATLabel_StopWatchView2Title",
        TitleHorizontalOptions = LayoutOptions.Start,
        Detail = ObvaLix.Resx.AppResources.guide_connection,
        DetailAutomationId = "ATLabel_StopWatchView2Detail",
        DetailHorizontalOptions = LayoutOptions.Start,
        NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
        NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
      };

      // Same initial absolute auto-size placement as the other connect balloons.
      AbsoluteLayout.SetLayoutFlags(fBlnConnect, AbsoluteLayoutFlags.None);
      AbsoluteLayout.SetLayoutBounds(fBlnConnect, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
      mDetailLayouts[CateId.StopWatch].Children.Add(fBlnConnect);

      //接続タップ領域
      var fBlnConnectTapArea = new DordarioCompoundControl
      {
        AutomationId = "ATControl_StopWatchDetail1",
      };
      // Shares the connection handler with the other four categories.
      fBlnConnectTapArea.Clicked += View2TapArea_Clicked;
      mDetailLayouts[CateId.StopWatch].Children.Add(fBlnConnectTapArea);

      //スプリット/リセットボタン
      var fLblSplitReset = new DordarioLabel
      {
        Text = ObvaLix.Resx.AppResources.guide_split_reset,
        AutomationId = "ATLabel_StopWatchLabel1",
        Style = GuideStyle.GuideLabelStyle(),
        HorizontalTextAlignment = TextAlignment.Start,
        NonJapaneseFontFamily = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
      };
      // Start-aligned because layout hangs it from the reminder anchor with top-left placement.
      mDetailLayouts[CateId.StopWatch].Children.Add(fLblSplitReset);

      //スタート/ストップボタン
      var fLblStartStop = new DordarioLabel
      {
        Text = ObvaLix.Resx.AppResources.guide_start_stop_2,
        AutomationId = "ATLabel_StopWatchLabel3",
        Style = GuideStyle.GuideLabelStyle(),
        HorizontalTextAlignment = TextAlignment.End,
        NonJapaneseFontFamily = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
      };
      // End-aligned because layout places it bottom-right from the connect anchor.
      mDetailLayouts[CateId.StopWatch].Children.Add(fLblStartStop);

      // Two of these five entries are DordarioLabel views, so their casts in layout must stay
      // DordarioLabel.
      mDetailLabels.Add(LabelId.StopWatch_BlnMode, fBlnMode);
      mDetailLabels.Add(LabelId.StopWatch_BlnConnect, fBlnConnect);
      mDetailLabels.Add(LabelId.StopWatch_BlnConnectTapArea, fBlnConnectTapArea);
      mDetailLabels.Add(LabelId.StopWatch_LblSplitReset, fLblSplitReset);
      mDetailLabels.Add(LabelId.StopWatch_LblStartStop, fLblStartStop);
    }

    /// <summary>
    /// Same shape as the StopWatch set. Only the reset label text, the automation IDs and the
    /// target layout differ.
    /// </summary>
    private void SetGuideLabels_Timer()
    {
      //機能モード
      var fBlnMode = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
      {
        Title = ObvaLix.Resx.AppResources.guide_short_press,
        TitleAutomationId = "ATLabel_TimerView1Title",
        TitleHorizontalOptions = LayoutOptions.Start,
        Detail = ObvaLix.Resx.AppResources.guide_mode,
        DetailAutomationId = "ATLabel_TimerView1Detail",
        DetailHorizontalOptions = LayoutOptions.Start,
        NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
        NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
      };
      // Mode balloon for the Timer category, placed over the connect balloon in layout.
      mDetailLayouts[CateId.Timer].Children.Add(fBlnMode);

      //接続
      var fBlnConnect = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNext)
      {
        Title = ObvaLix.Resx.AppResources.guide_hold_3s,
        TitleAutomationId = "ATLabel_TimerView2Title",
        TitleHorizontalOptions = LayoutOptions.Start,
        Detail = ObvaLix.Resx.AppResources.guide_connection,
        DetailAutomationId = "ATLabel_TimerView2Detail",
        DetailHorizontalOptions = LayoutOptions.Start,
        NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
        NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
      };

      // Same initial absolute auto-size placement as the other connect balloons.
      AbsoluteLayout.SetLayoutFlags(fBlnConnect, AbsoluteLayoutFlags.None);
      AbsoluteLayout.SetLayoutBounds(fBlnConnect, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
      mDetailLayouts[CateId.Timer].Children.Add(fBlnConnect);

      //接続タップ領域
      var fBlnConnectTapArea = new DordarioCompoundControl
      {
        AutomationId = "ATControl_TimerDetail1",
      };
      // Shares the connection handler; the sender is this tap area.
      fBlnConnectTapArea.Clicked += View2TapArea_Clicked;
      mDetailLayouts[CateId.Timer].Children.Add(fBlnConnectTapArea);

      //リセットボタン
      var fLblReset = new DordarioLabel
      {
        Text = ObvaLix.Resx.AppResources.guide_reset,
        AutomationId = "ATLabel_TimerLabel1",
        Style = GuideStyle.GuideLabelStyle(),
        HorizontalTextAlignment = TextAlignment.Start,
        NonJapaneseFontFamily = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
      };
      // Start-aligned plain label that is later hung from the reminder anchor.
      mDetailLayouts[CateId.Timer].Children.Add(fLblReset);

      //スタート/ストップボタン
      var fLblStartStop = new DordarioLabel
      {
        Text = ObvaLix.Resx.AppResources.guide_start_stop_2,
        AutomationId = "ATLabel_TimerLabel3",
        Style = GuideStyle.GuideLabelStyle(),
        HorizontalTextAlignment = TextAlignment.End,
        NonJapaneseFontFamily = DordarioLabel.DordarioLabelFontFamily.ArialRoundedMTBold,
      };
      // Uses the same start/stop resource text as the StopWatch label.
      mDetailLayouts[CateId.Timer].Children.Add(fLblStartStop);

      // Keys for the Timer category, read back by LayoutGuideLabels_Timer.
      mDetailLabels.Add(LabelId.Timer_BlnMode, fBlnMode);
      mDetailLabels.Add(LabelId.Timer_BlnConnect, fBlnConnect);
      mDetailLabels.Add(LabelId.Timer_BlnConnectTapArea, fBlnConnectTapArea);
      mDetailLabels.Add(LabelId.Timer_LblReset, fLblReset);
      mDetailLabels.Add(LabelId.Timer_LblStartStop, fLblStartStop);
    }

    /// <summary>
    /// Places the nine WatchMode views around the two anchors. The connect, mode and
    /// time-adjustment views use BALN_CONNECT_POS; the reminder, Set, light and auto-light balloons
    /// use BALN_REMINDER_POS. Any stacked balloon is offset by the measured height of the balloon
    /// it follows, so that balloon is always measured first.
    /// </summary>
    private void LayoutGuideLabels_WatchMode1()
    {
      // Computed once and shared by every position conversion in this method. The other layout
      // methods use the same value.
      double baseXpos = CalcWatchTopYpos(VIEWER_CENTER_Y, 0);

      //接続
      var fBlnConnect = (GuideBalloonView)DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.WatchMode_BlnConnect);
      // Width and height are measured before placement because the bottom-left anchoring needs the
      // size.
      double fConnectWidth = fBlnConnect.GetWidth();
      // The connect height feeds the mode balloon's offset below and sets the tap area's height.
      double fConnectHeight = fBlnConnect.GetHeight();
      // p is reused for every later placement in this method, so each view is placed before p is
      // overwritten.
      var p = ToScreenPositonBottomLeft(baseXpos, BALN_CONNECT_POS.X, BALN_CONNECT_POS.Y, fConnectWidth, fConnectHeight);
      // Only the position is fixed here; width and height stay AutoSize, so the balloon sizes
      // itself.
      AbsoluteLayout.SetLayoutFlags(fBlnConnect, AbsoluteLayoutFlags.None);
      AbsoluteLayout.SetLayoutBounds(fBlnConnect, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

      //接続タップ領域
      View fBlnConnectTapArea = DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.WatchMode_BlnConnectTapArea);
      // Read as plain View without a cast, because only layout properties are set on it.
      AbsoluteLayout.SetLayoutFlags(fBlnConnectTapArea, AbsoluteLayoutFlags.None);
      // The tap area gets the balloon's measured size as fixed bounds, so it covers exactly the
      // balloon's rectangle.
      AbsoluteLayout.SetLayoutBounds(fBlnConnectTapArea, new Rectangle(p.X, p.Y, fConnectWidth, fConnectHeight));

      //時刻モード
      var fBlnMode = (GuideBalloonView)DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.WatchMode_BlnMode);
      // Measured for the anchoring helper only; the balloon itself stays at AutoSize.
      double fModeWidth = fBlnMode.GetWidth();
      double fModeHeight = fBlnMode.GetHeight();
      // Stacks the mode balloon over the connect balloon: the anchor is raised by the connect
      // height plus a gap of 3.
      p = ToScreenPositonBottomLeft(baseXpos, BALN_CONNECT_POS.X, BALN_CONNECT_POS.Y - fConnectHeight - 3, fModeWidth, fModeHeight);
      // Worked example: with a connect height of 40, the mode anchor Y is 171 - 40 - 3 = 128.
      AbsoluteLayout.SetLayoutFlags(fBlnMode, AbsoluteLayoutFlags.None);
      AbsoluteLayout.SetLayoutBounds(fBlnMode, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

      //リマインダー
      var fBlnReminder = (GuideBalloonView)DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.WatchMode_BlnReminder);
      // The reminder height is kept because the Set balloon's offset below uses it.
      double fReminderWidth = fBlnReminder.GetWidth();
      double fReminderHeight = fBlnReminder.GetHeight();
      // Top-left anchoring hangs the reminder balloon down from the reminder point, on the
      // opposite side from the connect balloons.
      p = ToScreenPositonTopLeft(baseXpos, BALN_REMINDER_POS.X, BALN_REMINDER_POS.Y, fReminderWidth, fReminderHeight);
      // The resulting position depends on the balloon's own measured size as well as on the
      // anchor.
      AbsoluteLayout.SetLayoutFlags(fBlnReminder, AbsoluteLayoutFlags.None);
      AbsoluteLayout.SetLayoutBounds(fBlnReminder, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

      //Set
      var fBlnSet = (GuideBalloonView)DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.WatchMode_BlnSet);
      // Worked example: with a reminder height of 30, the Set anchor Y is 157 - 30 - 5 = 122.
      double fSetWidth = fBlnSet.GetWidth();
      double fSetHeight = fBlnSet.GetHeight();
      // The Set balloon is shifted from the reminder anchor by the reminder height plus a gap of
      // 5.
      p = ToScreenPositonTopLeft(baseXpos, BALN_REMINDER_POS.X, BALN_REMINDER_POS.Y - fReminderHeight - 5, fSetWidth, fSetHeight);
      // Same absolute position with auto size as the other balloons.
      AbsoluteLayout.SetLayoutFlags(fBlnSet, AbsoluteLayoutFlags.None);
      AbsoluteLayout.SetLayoutBounds(fBlnSet, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

      //発光
      var fBlnLight = (GuideBalloonView)DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.WatchMode_BlnLight);
      // The light height sets the auto-light offset below, so the light balloon is measured first.
      double fLightWidth = fBlnLight.GetWidth();
      double fLightHeight = fBlnLight.GetHeight();
      // Top-right anchoring puts the light balloon on the other side of the same anchor used by
      // the reminder.
      p = ToScreenPositonTopRight(baseXpos, BALN_REMINDER_POS.X, BALN_REMINDER_POS.Y, fLightWidth, fLightHeight);
      // Light and reminder share one anchor point and differ only in the anchoring side.
      AbsoluteLayout.SetLayoutFlags(fBlnLight, AbsoluteLayoutFlags.None);
      AbsoluteLayout.SetLayoutBounds(fBlnLight, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

      //オート発光
      var fBlnAutoLight = (GuideBalloonView)DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.WatchMode_BlnAutoLight);
      // The extra 2 widens only the size passed to the anchoring helper; the balloon still lays
      // out at AutoSize.
      double fAutoLightWidth = fBlnAutoLight.GetWidth() + 2;
      double fAutoLightHeight = fBlnAutoLight.GetHeight();
      // Worked example: with a light height of 30, the anchor Y is 157 - 30 - 5 = 122.
      p = ToScreenPositonTopRight(baseXpos, BALN_REMINDER_POS.X, BALN_REMINDER_POS.Y - fLightHeight - 5, fAutoLightWidth, fAutoLightWidth);
      AbsoluteLayout.SetLayoutFlags(fBlnAutoLight, AbsoluteLayoutFlags.None);
      AbsoluteLayout.SetLayoutBounds(fBlnAutoLight, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

      //時計合わせ
      var fBlnTimeAdjustment = (GuideBalloonView)DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.WatchMode_BlnTimeAdjustment);
      // These unpadded measurements size the tap area below.
      double fTimeAdjustmentWidth = fBlnTimeAdjustment.GetWidth();
      double fTimeAdjustmentHeight = fBlnTimeAdjustment.GetHeight();
      // The 3 extra units of width only shift the anchored position; the tap area below still uses
      // the unpadded width.
      p = ToScreenPositonBottomRight(baseXpos, BALN_CONNECT_POS.X, BALN_CONNECT_POS.Y, fTimeAdjustmentWidth + 3, fTimeAdjustmentHeight);
      // Anchored bottom-right on the connect point, on the opposite side from the connect and mode
      // stack.
      AbsoluteLayout.SetLayoutFlags(fBlnTimeAdjustment, AbsoluteLayoutFlags.None);
      AbsoluteLayout.SetLayoutBounds(fBlnTimeAdjustment, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

      //時計合わせタップ領域
      View fBlnTimeAdjustmentTapArea = DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.WatchMode_BlnTimeAdjustmentTapArea);
      // The tap area gets fixed size bounds rather than AutoSize, so its hit area matches the
      // measured balloon size.
      AbsoluteLayout.SetLayoutFlags(fBlnTimeAdjustmentTapArea, AbsoluteLayoutFlags.None);
      // The tap area uses the same origin as the time-adjustment balloon.
      AbsoluteLayout.SetLayoutBounds(fBlnTimeAdjustmentTapArea, new Rectangle(p.X, p.Y, fTimeAdjustmentWidth, fTimeAdjustmentHeight));

      //表示部背景を表示
      View background = DictionaryExtensions.GetValueOrDefault(mDetailBackground, CateId.WatchMode);
      // The detail background for this category is shown only after its labels have been placed.
      background.IsVisible = true;
    }

    /// <summary>
    /// The connect, tap-area and mode views are placed as in the WatchMode pass. The city name,
    /// light and page entries take the reminder-left, reminder-right and connect-right positions.
    /// </summary>
    private void LayoutGuideLabels_WorldTime()
    {
      double baseXpos = CalcWatchTopYpos(VIEWER_CENTER_Y, 0);

      //接続
      var fBlnConnect = (GuideBalloonView)DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.WorldTime_BlnConnect);
      double fConnectWidth = fBlnConnect.GetWidth();
      double fConnectHeight = fBlnConnect.GetHeight();
      // Bottom-left placement from the connect point, shared by all five categories.
      var p = ToScreenPositonBottomLeft(baseXpos, BALN_CONNECT_POS.X, BALN_CONNECT_POS.Y, fConnectWidth, fConnectHeight);
      AbsoluteLayout.SetLayoutFlags(fBlnConnect, AbsoluteLayoutFlags.None);
      AbsoluteLayout.SetLayoutBounds(fBlnConnect, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

      //接続タップ領域
      View fBlnConnectTapArea = DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.WorldTime_BlnConnectTapArea);
      AbsoluteLayout.SetLayoutFlags(fBlnConnectTapArea, AbsoluteLayoutFlags.None);
      // The tap area covers the connect balloon's measured rectangle at the same origin.
      AbsoluteLayout.SetLayoutBounds(fBlnConnectTapArea, new Rectangle(p.X, p.Y, fConnectWidth, fConnectHeight));

      //表示形式
      var fBlnMode = (GuideBalloonView)DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.WorldTime_BlnMode);
      double fModeWidth = fBlnMode.GetWidth();
      double fModeHeight = fBlnMode.GetHeight();
      // Worked example: with a connect height of 40, the mode anchor Y is 171 - 40 - 3 = 128.
      p = ToScreenPositonBottomLeft(baseXpos, BALN_CONNECT_POS.X, BALN_CONNECT_POS.Y - fConnectHeight - 3, fModeWidth, fModeHeight);
      AbsoluteLayout.SetLayoutFlags(fBlnMode, AbsoluteLayoutFlags.None);
      AbsoluteLayout.SetLayoutBounds(fBlnMode, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

      //都市名
      var fBlnCityName = (GuideBalloonView)DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.WorldTime_BlnCityName);
      // The width is fixed at 80 before the height is measured, so the height reflects the text
      // wrapped at that width.
      double fCityNameWidth = 80;
      // Forced before measuring, so the balloon lays out at this width and the height comes from
      // that layout.
      fBlnCityName.SetWidth(fCityNameWidth);
      // Read after SetWidth, so the value reflects the 80-unit width.
      double fCityNameHeight = fBlnCityName.GetHeight();
      // The anchoring uses the fixed 80 rather than a measured width, matching the width set on
      // the balloon.
      p = ToScreenPositonTopLeft(baseXpos, BALN_REMINDER_POS.X, BALN_REMINDER_POS.Y, fCityNameWidth, fCityNameHeight);
      AbsoluteLayout.SetLayoutFlags(fBlnCityName, AbsoluteLayoutFlags.None);
      AbsoluteLayout.SetLayoutBounds(fBlnCityName, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

      //発光
      var fBlnLight = (GuideBalloonView)DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.WorldTime_BlnLight);
      // Measured like the WatchMode light balloon, with no padding.
      double fLightWidth = fBlnLight.GetWidth();
      double fLightHeight = fBlnLight.GetHeight();
      p = ToScreenPositonTopRight(baseXpos, BALN_REMINDER_POS.X, BALN_REMINDER_POS.Y, fLightWidth, fLightHeight);
      AbsoluteLayout.SetLayoutFlags(fBlnLight, AbsoluteLayoutFlags.None);
      AbsoluteLayout.SetLayoutBounds(fBlnLight, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

      //ボタン操作 ＋
      var fLblPagePlus = (DordarioLabel)DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.WorldTime_LblPagePlus);
      // One extra unit of width is added before measuring the height, which keeps the measured
      // text on the lines used for placement.
      double fPagePlusWidth = GuideCategoryPage.GetWidth(fLblPagePlus) + 1;
      // The height comes from the platform service at the padded width, and that same width is
      // passed to the anchoring helper.
      double fPagePlusHeight = mUtil.GetHeight2(fLblPagePlus, fPagePlusWidth);
      p = ToScreenPositonBottomRight(baseXpos, BALN_CONNECT_POS.X, BALN_CONNECT_POS.Y, fPagePlusWidth, fPagePlusHeight);
      AbsoluteLayout.SetLayoutFlags(fLblPagePlus, AbsoluteLayoutFlags.None);
      // Bottom-right from the connect point; no other WorldTime view uses this corner.
      AbsoluteLayout.SetLayoutBounds(fLblPagePlus, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

      //表示部背景を表示
      View background = DictionaryExtensions.GetValueOrDefault(mDetailBackground, CateId.WorldTime);
      // Turned on last, after all six views have positions.
      background.IsVisible = true;
    }

    /// <summary>
    /// Places two stacks for Alarm: mode over connect with bottom-left anchoring, and page over
    /// alarm selection with bottom-right anchoring. The on/off balloon hangs top-left from the
    /// reminder point.
    /// </summary>
    private void LayoutGuideLabels_Alarm()
    {
      double baseXpos = CalcWatchTopYpos(VIEWER_CENTER_Y, 0);

      //接続
      var fBlnConnect = (GuideBalloonView)DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.Alarm_BlnConnect);
      double fConnectWidth = fBlnConnect.GetWidth();
      double fConnectHeight = fBlnConnect.GetHeight();
      // Same connect placement as in the other categories.
      var p = ToScreenPositonBottomLeft(baseXpos, BALN_CONNECT_POS.X, BALN_CONNECT_POS.Y, fConnectWidth, fConnectHeight);
      AbsoluteLayout.SetLayoutFlags(fBlnConnect, AbsoluteLayoutFlags.None);
      AbsoluteLayout.SetLayoutBounds(fBlnConnect, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

      //接続タップ領域
      View fBlnConnectTapArea = DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.Alarm_BlnConnectTapArea);
      AbsoluteLayout.SetLayoutFlags(fBlnConnectTapArea, AbsoluteLayoutFlags.None);
      // Tap-area bounds match the connect balloon's measured size.
      AbsoluteLayout.SetLayoutBounds(fBlnConnectTapArea, new Rectangle(p.X, p.Y, fConnectWidth, fConnectHeight));

      //表示形式
      var fBlnMode = (GuideBalloonView)DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.Alarm_BlnMode);
      double fModeWidth = fBlnMode.GetWidth();
      double fModeHeight = fBlnMode.GetHeight();
      // The mode stack offset uses the connect height plus 3, as in every category.
      p = ToScreenPositonBottomLeft(baseXpos, BALN_CONNECT_POS.X, BALN_CONNECT_POS.Y - fConnectHeight - 3, fModeWidth, fModeHeight);
      AbsoluteLayout.SetLayoutFlags(fBlnMode, AbsoluteLayoutFlags.None);
      AbsoluteLayout.SetLayoutBounds(fBlnMode, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

      //オンオフ
      var fBlnOnOff = (GuideBalloonView)DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.Alarm_BlnOnOff);
      double fOnOffWidth = fBlnOnOff.GetWidth();
      double fOnOffHeight = fBlnOnOff.GetHeight();
      // The only Alarm view anchored on the reminder point.
      p = ToScreenPositonTopLeft(baseXpos, BALN_REMINDER_POS.X, BALN_REMINDER_POS.Y, fOnOffWidth, fOnOffHeight);
      AbsoluteLayout.SetLayoutFlags(fBlnOnOff, AbsoluteLayoutFlags.None);
      AbsoluteLayout.SetLayoutBounds(fBlnOnOff, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

      //アラームセレクト
      var fBlnSelectAlarm = (GuideBalloonView)DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.Alarm_BlnSelectAlarm);
      double fSelectAlarmWidth = fBlnSelectAlarm.GetWidth();
      double fSelectAlarmHeight = fBlnSelectAlarm.GetHeight();
      // Placed before the page balloon, because the page anchor depends on fSelectAlarmHeight.
      p = ToScreenPositonBottomRight(baseXpos, BALN_CONNECT_POS.X, BALN_CONNECT_POS.Y, fSelectAlarmWidth, fSelectAlarmHeight);
      AbsoluteLayout.SetLayoutFlags(fBlnSelectAlarm, AbsoluteLayoutFlags.None);
      AbsoluteLayout.SetLayoutBounds(fBlnSelectAlarm, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

      //ページ＋
      var fBlnPagePlus = (GuideBalloonView)DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.Alarm_BlnPagePlus);
      double fPagePlusWidth = fBlnPagePlus.GetWidth();
      double fPagePlusHeight = fBlnPagePlus.GetHeight();
      // The page balloon is stacked next to the alarm-selection balloon: the anchor is moved by
      // the selection height plus a gap of 5.
      p = ToScreenPositonBottomRight(baseXpos, BALN_CONNECT_POS.X, BALN_CONNECT_POS.Y - fSelectAlarmHeight - 5, fPagePlusWidth, fPagePlusHeight);
      // Worked example: with a selection height of 36, the page anchor Y is 171 - 36 - 5 = 130.
      AbsoluteLayout.SetLayoutFlags(fBlnPagePlus, AbsoluteLayoutFlags.None);
      AbsoluteLayout.SetLayoutBounds(fBlnPagePlus, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

      //表示部背景を表示
      View background = DictionaryExtensions.GetValueOrDefault(mDetailBackground, CateId.Alarm);
      // Shown once all six Alarm views have positions.
      background.IsVisible = true;
    }

    /// <summary>
    /// Places the five StopWatch views. The connect, tap-area and mode trio follow the shared
    /// pattern; the split/reset label hangs from the reminder point and the start/stop label sits
    /// bottom-right on the connect point.
    /// </summary>
    private void LayoutGuideLabels_StopWatch()
    {
      double baseXpos = CalcWatchTopYpos(VIEWER_CENTER_Y, 0);

      //接続
      var fBlnConnect = (GuideBalloonView)DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.StopWatch_BlnConnect);
      double fConnectWidth = fBlnConnect.GetWidth();
      double fConnectHeight = fBlnConnect.GetHeight();
      // Same connect placement as in the other categories.
      var p = ToScreenPositonBottomLeft(baseXpos, BALN_CONNECT_POS.X, BALN_CONNECT_POS.Y, fConnectWidth, fConnectHeight);
      AbsoluteLayout.SetLayoutFlags(fBlnConnect, AbsoluteLayoutFlags.None);
      AbsoluteLayout.SetLayoutBounds(fBlnConnect, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

      //接続タップ領域
      View fBlnConnectTapArea = DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.StopWatch_BlnConnectTapArea);
      AbsoluteLayout.SetLayoutFlags(fBlnConnectTapArea, AbsoluteLayoutFlags.None);
      // Tap-area bounds match the connect balloon's measured size.
      AbsoluteLayout.SetLayoutBounds(fBlnConnectTapArea, new Rectangle(p.X, p.Y, fConnectWidth, fConnectHeight));

      //表示形式
      var fBlnMode = (GuideBalloonView)DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.StopWatch_BlnMode);
      double fModeWidth = fBlnMode.GetWidth();
      double fModeHeight = fBlnMode.GetHeight();
      // Mode balloon stacked over the connect balloon by its height plus 3.
      p = ToScreenPositonBottomLeft(baseXpos, BALN_CONNECT_POS.X, BALN_CONNECT_POS.Y - fConnectHeight - 3, fModeWidth, fModeHeight);
      AbsoluteLayout.SetLayoutFlags(fBlnMode, AbsoluteLayoutFlags.None);
      AbsoluteLayout.SetLayoutBounds(fBlnMode, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

      //スプリットリセット
      var fLblSplitReset = (DordarioLabel)DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.StopWatch_LblSplitReset);
      // Plain labels are measured through the base width helper and the platform height service
      // instead of GetWidth and GetHeight.
      double fSplitResetWidth = GuideCategoryPage.GetWidth(fLblSplitReset);
      // The label's own width is passed in, so the height is measured at that width.
      double fSplitResetHeight = mUtil.GetHeight2(fLblSplitReset, fSplitResetWidth);
      // Top-left from the reminder point, with Start text alignment to match.
      p = ToScreenPositonTopLeft(baseXpos, BALN_REMINDER_POS.X, BALN_REMINDER_POS.Y, fSplitResetWidth, fSplitResetHeight);
      AbsoluteLayout.SetLayoutFlags(fLblSplitReset, AbsoluteLayoutFlags.None);
      AbsoluteLayout.SetLayoutBounds(fLblSplitReset, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

      //スタートストップ
      var fLblStartStop = (DordarioLabel)DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.StopWatch_LblStartStop);
      double fStartStopWidth = GuideCategoryPage.GetWidth(fLblStartStop);
      double fStartStopHeight = mUtil.GetHeight2(fLblStartStop, fStartStopWidth);
      // Bottom-right from the connect point, with End text alignment to match.
      p = ToScreenPositonBottomRight(baseXpos, BALN_CONNECT_POS.X, BALN_CONNECT_POS.Y, fStartStopWidth, fStartStopHeight);
      AbsoluteLayout.SetLayoutFlags(fLblStartStop, AbsoluteLayoutFlags.None);
      AbsoluteLayout.SetLayoutBounds(fLblStartStop, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

      //表示部背景を表示
      View background = DictionaryExtensions.GetValueOrDefault(mDetailBackground, CateId.StopWatch);
      // Shown once all five StopWatch views have positions.
      background.IsVisible = true;
    }

    /// <summary>
    /// Same placement scheme as StopWatch, applied to the Timer reset and start/stop labels.
    /// </summary>
    private void LayoutGuideLabels_Timer()
    {
      double baseXpos = CalcWatchTopYpos(VIEWER_CENTER_Y, 0);

      //接続
      var fBlnConnect = (GuideBalloonView)DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.Timer_BlnConnect);
      double fConnectWidth = fBlnConnect.GetWidth();
      double fConnectHeight = fBlnConnect.GetHeight();
      // Same connect placement as in the other categories.
      var p = ToScreenPositonBottomLeft(baseXpos, BALN_CONNECT_POS.X, BALN_CONNECT_POS.Y, fConnectWidth, fConnectHeight);
      AbsoluteLayout.SetLayoutFlags(fBlnConnect, AbsoluteLayoutFlags.None);
      AbsoluteLayout.SetLayoutBounds(fBlnConnect, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

      //接続タップ領域
      View fBlnConnectTapArea = DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.Timer_BlnConnectTapArea);
      AbsoluteLayout.SetLayoutFlags(fBlnConnectTapArea, AbsoluteLayoutFlags.None);
      // Tap-area bounds match the connect balloon's measured size.
      AbsoluteLayout.SetLayoutBounds(fBlnConnectTapArea, new Rectangle(p.X, p.Y, fConnectWidth, fConnectHeight));

      //表示形式
      var fBlnMode = (GuideBalloonView)DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.Timer_BlnMode);
      double fModeWidth = fBlnMode.GetWidth();
      double fModeHeight = fBlnMode.GetHeight();
      // Mode balloon stacked over the connect balloon by its height plus 3.
      p = ToScreenPositonBottomLeft(baseXpos, BALN_CONNECT_POS.X, BALN_CONNECT_POS.Y - fConnectHeight - 3, fModeWidth, fModeHeight);
      AbsoluteLayout.SetLayoutFlags(fBlnMode, AbsoluteLayoutFlags.None);
      AbsoluteLayout.SetLayoutBounds(fBlnMode, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

      //リセット
      var fLblReset = (DordarioLabel)DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.Timer_LblReset);
      double fResetWidth = GuideCategoryPage.GetWidth(fLblReset);
      // Measured at the label's own width through the platform service.
      double fResetHeight = mUtil.GetHeight2(fLblReset, fResetWidth);
      // The reset label takes the reminder-side slot that split/reset uses in StopWatch.
      p = ToScreenPositonTopLeft(baseXpos, BALN_REMINDER_POS.X, BALN_REMINDER_POS.Y, fResetWidth, fResetHeight);
      AbsoluteLayout.SetLayoutFlags(fLblReset, AbsoluteLayoutFlags.None);
      AbsoluteLayout.SetLayoutBounds(fLblReset, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

      //スタートストップ
      var fLblStartStop = (DordarioLabel)DictionaryExtensions.GetValueOrDefault(mDetailLabels, LabelId.Timer_LblStartStop);
      double fStartStopWidth = GuideCategoryPage.GetWidth(fLblStartStop);
      double fStartStopHeight = mUtil.GetHeight2(fLblStartStop, fStartStopWidth);
      // Bottom-right from the connect point, like the StopWatch start/stop label.
      p = ToScreenPositonBottomRight(baseXpos, BALN_CONNECT_POS.X, BALN_CONNECT_POS.Y, fStartStopWidth, fStartStopHeight);
      AbsoluteLayout.SetLayoutFlags(fLblStartStop, AbsoluteLayoutFlags.None);
      AbsoluteLayout.SetLayoutBounds(fLblStartStop, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

      //表示部背景を表示
      View background = DictionaryExtensions.GetValueOrDefault(mDetailBackground, CateId.Timer);
      // Shown once all five Timer views have positions.
      background.IsVisible = true;
    }

    /// <summary>
    /// Handles the connect tap areas of all five categories. The as cast gives null if the sender
    /// is not a DordarioCompoundControl.
    /// </summary>
    private void View2TapArea_Clicked(object aSender, System.EventArgs aArg)
    {
      // The sender is the tap area that was clicked, and a new connection guide page is created on
      // each tap.
      OnTapAction(aSender as DordarioCompoundControl, new GuideBLEConnectionPageQXGV3());
    }

    /// <summary>
    /// Subscribed only by the WatchMode time-adjustment tap area.
    /// </summary>
    private void View7TapArea_Clicked(object aSender, System.EventArgs aArg)
    {
      // A new time-sync guide page is created on each tap.
      OnTapAction(aSender as DordarioCompoundControl, new GuideTimeReceptionPageQXGV3());
    }
  }
}
