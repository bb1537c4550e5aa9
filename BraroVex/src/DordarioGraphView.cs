/*
 * Draws an animated graph as a Xamarin.Forms AbsoluteLayout: a framed curve image, horizontal and
 * vertical grid lines, axis labels, one vertical bar per bottom label with a small point marker,
 * and a "today" marker that travels along the curve. The property setters and the State setter
 * call Initialize, which clears the view and rebuilds its children. GraphData converts raw values
 * into pixel heights for the current state. Each layout pass (LayoutChildren, then
 * LayoutGraphFrame) places the children and fills mGraphLineHeight and mMappedGraphPoint.
 * StartAnimation turns those into timed Animation objects committed under named handles, and
 * ResetAnimation aborts them and returns everything to its hidden start values, so the order of
 * use is: set State, set GraphData, let layout run, then animate.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace BraroVex
{
    public class DordarioGraphView : AbsoluteLayout, IControlProperty
    {
        /// <summary>
        /// Selects the grid line counts in Initialize, the value mapping in MappingDataToGraphSize,
        /// the layout branch in LayoutGraphFrame and the timeline in StartAnimation. adjust and
        /// charge build the full grid; adjust_home builds only a fixed-size frame with a single
        /// today bar.
        /// </summary>
        public enum GraphState
        {
            adjust,
            charge,
            adjust_home,
            AdjustAndTemp
        };

        /// <summary>
        /// Pixel height of the plot area in adjust and charge. Mapped values are heights above the
        /// plot bottom on this scale, and 30.0 + GRAPH_HEIGHT = 162 is used as the baseline y in
        /// the animation actions. adjust_home maps onto 166 instead.
        /// </summary>
        readonly double GRAPH_HEIGHT = 132;

        readonly Color HORIZONTAL_LINE_COLOR =Color.White;
        readonly Color VERTICAL_LINE_COLOR = Color.White;
        readonly double HORIAONTAL_LINE_ALPHA = 0.2;
        readonly double VERTICAL_LINE_ALPHA = 0.2;

        /// <summary>
        /// Horizontal grid line counts. MappingDataToGraphSize also uses them as scale units:
        /// adjust and adjust_home divide the range into 9 - 1 = 8 bands, and charge uses 8 - 1 = 7
        /// grid bands.
        /// </summary>
        readonly int HORIAONTAL_LINE_COUNT_ADJUST = 9;
        readonly int HORIAONTAL_LINE_COUNT_ADJUST_HOME = 9;
        readonly int HORIAONTAL_LINE_COUNT_CHARGE = 8;  
        readonly int VERTICAL_LINE_COUNT_ADJUST_HOME;

        readonly double HORIZONTAL_LINE_LABEL_FONT_SIZE = 8;
        readonly double VERTICAL_LINE_LABEL_FONT_SIZE = 8;
        readonly double TITLE_LABEL_FONT_SIZE = 12;
        readonly double ECOCHARGE_LABEL_FONT_SIZE = 7;

        /// <summary>
        /// The plot spans from x = 62 to width - 27 and starts at y = 30. The animation actions and
        /// ResetAnimation hard-code 30.0 as the top margin, which matches GRAPH_TOP_MARGINE.
        /// </summary>
        readonly int GRAPH_RIGHT_MARGINE = 27;
        readonly int GRAPH_LEFT_MARGINE = 62;
        readonly int GRAPH_TOP_MARGINE = 30;
        /// <summary>
        /// In charge, StartStatusChargeAnimation keeps only this many of the latest mapped points
        /// for the today-marker path.
        /// </summary>
        readonly int GRAPH_MAX_POINT_CHARGE = 20;
        /// <summary>
        /// The today handle gets a segment index appended, one committed animation per path
        /// segment; ResetAnimation aborts the handles under the same names.
        /// </summary>
        readonly string TODAY_ANIMATION_HANDLE = "TodayLineAnimation";
        readonly string GRAPH_ANIMATION_HANDLE = "GraphAnimation";
        readonly string GRAPH_MASK_ANIMATION_HANDLE = "GraphMaskAnimation";

        /// <summary>
        /// Keys looked up in the IDordarioTheme; SetTheme reads the Line and Current keys for bar
        /// and point colors.
        /// </summary>
        public static readonly string ThemeKey = "DordarioGraphView";
        public static readonly string ThemeKeyLine = "DordarioGraphViewLine";
        public static readonly string ThemeKeyCurrent = "DordarioGraphViewCurrent";

        GraphState mState;
        /// <summary>
        /// Setting State rebuilds every child through Initialize. Data already passed to GraphData
        /// stays mapped with the previous state's scale, so set State before GraphData.
        /// </summary>
        public GraphState State
        {
            set {
                mState = value;
                Initialize();
            }
            get { return mState; }
        }
        /// <summary>
        /// Has no setter; it colors both dotted level lines and the level label, which are shown
        /// only in charge.
        /// </summary>
        Color mLevelIndicatorColor = Color.FromHex("6fdf15");
        public Color LevelIndicatorColor
        {
            get{
                return mLevelIndicatorColor;
            }
        }
        /// <summary>
        /// The default color is replaced by the theme color when Initialize finds an IBraroVex
        /// application. It marks the last bottom label and the today bar.
        /// </summary>
        public Color CurrentPointColor
        {
            get;set;
        }=Color.FromHex("f09c0b");
        public Color PointColor
        {
            get;
            set;
        }=Color.FromHex("f09c0b");
        /// <summary>
        /// Created once and kept across Initialize calls, unlike mGraph, which is replaced on every
        /// Initialize; it is added after mGraph so it draws on top of the curve.
        /// </summary>
        DordarioGraphImage mGraphFrame = new DordarioGraphImage();
        DordarioGraphImage mGraph;
        /// <summary>
        /// Raw values as given to GraphData. The layout methods use them only for a null check and
        /// the count; every drawing step uses mMappedGraphData.
        /// </summary>
        List<double> mGraphData;
        int mHorizontalLineCount;
        int mVerticalLineCount;
        /// <summary>
        /// One oval per vertical line except the last, because the last position is shown by
        /// mGraphTodayPoint. After Initialize its count is mVerticalLineCount - 1, and index j sits
        /// on grid line j.
        /// </summary>
        List<DordarioShapeView> mGraphLinePoints;
        /// <summary>
        /// Index 0 is the short dotted segment left of the level label, and index 1 runs from just
        /// after the label to the right margin.
        /// </summary>
        List<DordarioShapeView> mGraphEcoChargeLine;
        /// <summary>
        /// Bar heights sampled from mMappedGraphData by LayoutAdjustGraphFrame or
        /// LayoutChargeGraphFrame. Index 0 is the latest value and belongs to the rightmost bar;
        /// length is at most 4 in adjust and 5 in charge.
        /// </summary>
        double[] mGraphLineHeight;
        /// <summary>
        /// Set to true by GraphData and cleared at the end of StartAnimation.
        /// </summary>
        bool mIsNeedAnimation;
        DordarioLabel mTitleLabel = new DordarioLabel();
        DordarioLabel mPeriodLabel = new DordarioLabel();
        List<BoxView> mHorizontalLines = new List<BoxView>();
        List<BoxView> mVerticalLines = new List<BoxView>();
        List<DordarioLabel> mVerticalPeriodLabels = new List<DordarioLabel>();
        List<DordarioLabel> mHorizontalPeriodLabels = new List<DordarioLabel>();
        /// <summary>
        /// One gradation bar per vertical line. The last element is the today bar, which
        /// CreateTodayLineMoveAction moves along the curve; in adjust_home the list holds only that
        /// bar.
        /// </summary>
        List<DordarioGradationShapeView> mVerticalGraphLine = new List<DordarioGradationShapeView>();
        DordarioLabel mGraphEcoChargeLabel = new DordarioLabel();
        /// <summary>
        /// Pixel heights produced by MappingDataToGraphSize, in stream order with index 0 as the
        /// latest sample.
        /// </summary>
        List<double> mMappedGraphData = new List<double>();
        /// <summary>
        /// (x, height) pairs built by LayoutGraphFrame. After its Reverse they run from oldest to
        /// latest with x increasing, and consecutive pairs are the segments the today marker
        /// animates along.
        /// </summary>
        List<Tuple<double, double>> mMappedGraphPoint = new List<Tuple<double, double>>();
        /// <summary>
        /// Write-only from outside; in adjust and adjust_home it picks the time span
        /// (mGraph.Period) and the sampling step.
        /// </summary>
        public int TotalDataCount{
            private get;
            set;
        }
        /// <summary>
        /// Maps the values right away with the current mState and hands the mapped list to the
        /// existing mGraph. mGraph exists from the constructor on, so this can be set at any time.
        /// A null list throws in the charge, adjust and adjust_home mappings, because they
        /// enumerate it or read its Count.
        /// </summary>
        public List<double> GraphData{
            set
            {
                mGraphData = value;
                mMappedGraphData = MappingDataToGraphSize(value);
                mGraph.GraphData = mMappedGraphData;
                mIsNeedAnimation = true;
            }
        }
        ImageSource mGraphMask;
        /// <summary>
        /// Only the image source is replaced; the same DordarioImage stays in the children list
        /// across rebuilds.
        /// </summary>
        public ImageSource GraphTodayPoint { set { mGraphTodayPoint.Source = value; } }
        DordarioImage mGraphTodayPoint = new DordarioImage();
        /// <summary>
        /// A new label object replaces the old one, and Initialize then adds it again after
        /// clearing the children. LayoutGraphFrame pins it at (15, 0) with auto size.
        /// </summary>
        public string TitleLabelText
        {
            set {
                mTitleLabel = new DordarioLabel {
                    TextColor = Color.White,
                    Text = value,
                    FontSize = TITLE_LABEL_FONT_SIZE,
                    VerticalTextAlignment = TextAlignment.Center
                };
                mTitleLabel.HorizontalTextAlignment = TextAlignment.Start;
                Initialize();
            }
        }
        /// <summary>
        /// Right-aligned; LayoutGraphFrame places it at the bottom right, 15 units in from the
        /// right edge and below the bottom labels.
        /// </summary>
        public string PeriodLabelText
        {
            set {
                mPeriodLabel = new DordarioLabel
                {
                    TextColor = Color.White,
                    Text = value,
                    FontSize = TITLE_LABEL_FONT_SIZE,
                    VerticalTextAlignment = TextAlignment.Center
                };
                mPeriodLabel.HorizontalTextAlignment = TextAlignment.End;
                Initialize();
            }
        }
        /// <summary>
        /// Labels for the left axis, one per horizontal grid line. LayoutGraphFrame centers label i
        /// vertically on grid line i from the top. Their count replaces the blank defaults
        /// Initialize would otherwise create.
        /// </summary>
        public List<string> VerticalPeriodLabelText
        {
            set{
                mVerticalPeriodLabels.Clear();
                for (int i = 0; i < value.Count; i++)
                {
                    var element =new DordarioLabel
                    {
                        TextColor = Color.White,
                        FontSize = HORIZONTAL_LINE_LABEL_FONT_SIZE,
                        HorizontalTextAlignment = TextAlignment.Start,
                        VerticalTextAlignment = TextAlignment.Center,
                        Text = value[i]
                    };
                    mVerticalPeriodLabels.Add(element);
                }
                Initialize();
            }
        }
        /// <summary>
        /// Bottom axis labels. In adjust and charge their count becomes mVerticalLineCount, so it
        /// decides how many grid lines, bars and points Initialize builds. The animation timing
        /// tables have 4 rows in adjust and 5 in charge, and StartAnimation indexes one row per
        /// label.
        /// </summary>
        public List<string> HorizontalPeriodLabelText
        {
            set
            {
                mHorizontalPeriodLabels.Clear();
                for (int i = 0; i < value.Count; i++)
                {
                    var element = new DordarioLabel
                    {
                        TextColor = Color.White,
                        FontSize = VERTICAL_LINE_LABEL_FONT_SIZE,
                        HorizontalTextAlignment = TextAlignment.Start,
                        VerticalTextAlignment = TextAlignment.Center,
                        Text = value[i]
                    };
                    mHorizontalPeriodLabels.Add(element);
                }
                Initialize();
            }
        }
        /// <summary>
        /// The label drawn in the gap between the two dotted level lines; LayoutGraphFrame hides it
        /// outside charge.
        /// </summary>
        public string LevelLabelText
        {
            set {
                mGraphEcoChargeLabel = new DordarioLabel()
                {
                    Text = value,
                    TextColor = LevelIndicatorColor,
                    FontSize = ECOCHARGE_LABEL_FONT_SIZE
                };
                Initialize();
            }
        }
        public Color ColorFilter
        {
            set{}
        }

        /// <summary>
        /// Created only in the adjust_home branch of Initialize and laid out over the whole view,
        /// extended 5 units upward; it takes no input.
        /// </summary>
        BoxView GradiationView
        {
            get; set;
        }


        /// <summary>
        /// mState starts at its default, the first enum value adjust, so the first build is an
        /// adjust grid with no bottom labels yet.
        /// </summary>
        public DordarioGraphView()
        {
            Initialize();
        }

        /// <summary>
        /// Rebuilds the whole visual tree. Children are added in drawing order: curve, frame, left
        /// labels, horizontal lines, title labels, bottom labels, vertical lines, level lines, bars
        /// with points, and today point last. The two label lists survive a rebuild; the line, bar
        /// and point lists are recreated.
        /// </summary>
        public void Initialize()
        {
            Children.Clear();
            // The theme is applied before any bar or point is created, so the new children already
            // use the theme colors.
            IBraroVex kit = Application.Current as IBraroVex;
            if (kit != null)
            {
                SetTheme(kit.GetTheme());
            }

			// adjust and charge take their vertical line count from the bottom labels; adjust_home
			// takes a fixed field value instead.
			if (State == GraphState.adjust)
			{
                mHorizontalLineCount = HORIAONTAL_LINE_COUNT_ADJUST;
                mVerticalLineCount = mHorizontalPeriodLabels.Count;
			}
            else if (mState == GraphState.adjust_home){
                mHorizontalLineCount = HORIAONTAL_LINE_COUNT_ADJUST_HOME;
                mVerticalLineCount = VERTICAL_LINE_COUNT_ADJUST_HOME;
            }
			else
			{
				mHorizontalLineCount = HORIAONTAL_LINE_COUNT_CHARGE;
				mVerticalLineCount = mHorizontalPeriodLabels.Count;
			}
            double offset = 0;
            DordarioImage.MaskAnimationMode mode = DordarioImage.MaskAnimationMode.appearLeftToRight;
            double masked = 1.0;
            // Only charge shifts the curve image: 132 / 7 * 2.5 ≈ 47.1. This is the same height
            // above the plot bottom as the dotted level line placed in LayoutGraphFrame.
            switch (mState){
                case GraphState.charge:
                    offset = GRAPH_HEIGHT / 7 * 2.5;
                    break;
                case GraphState.adjust:
                    break;
                case GraphState.adjust_home:
                    break;
            }
            // A fresh graph image each time, given the already mapped data and the state; Period
            // and LeftMargin are filled in later by the layout methods.
            mGraph = new DordarioGraphImage
            {
                FitSize = DordarioImage.FitSizeFlags.FitWidth,
                Aspect = Aspect.AspectFill,
                Masked = masked,
                MaskedAnimationMode = mode,
                Offset = offset,
                GraphData = mMappedGraphData,
                GraphState = mState
            };
            Children.Add(mGraph);
            Children.Add(mGraphFrame);
            // create vertical labels if not exist.
            if (mVerticalPeriodLabels.Count == 0)
            {
                // The default left labels are blank, and their count follows the grid line count
                // at the time they are first made. They stay in the list, so a later state with a
                // different count keeps this many until VerticalPeriodLabelText replaces them.
                for (int i = 0; i < mHorizontalLineCount; i++)
                {
                    var element = new DordarioLabel
                    {
                        TextColor = Color.White,
                        FontSize = HORIZONTAL_LINE_LABEL_FONT_SIZE,
                        HorizontalTextAlignment = TextAlignment.Start,
                        VerticalTextAlignment = TextAlignment.Center
                    };
                    mVerticalPeriodLabels.Add(element);
                }
            }
            for (int i = 0; i < mVerticalPeriodLabels.Count; i++)
            {
                Children.Add(mVerticalPeriodLabels[i]);
            }

            // Bars and points are rebuilt on every Initialize, so actions created by an earlier
            // StartAnimation refer to views no longer in the tree.
            mGraphLinePoints = new List<DordarioShapeView>();
            mVerticalGraphLine = new List<DordarioGradationShapeView>();
            // adjust and charge get the full grid, titles, level lines, bars and points.
            // adjust_home gets only one bar, the today point and the overlay box.
            if (State != GraphState.adjust_home)
            {
                // horizontal lines.
                mHorizontalLines = new List<BoxView>();
                for (int i = 0; i < mHorizontalLineCount; i++)
                {
                    var line = new BoxView
                    {
                        Color = HORIZONTAL_LINE_COLOR,
                        Opacity = HORIAONTAL_LINE_ALPHA,
                        InputTransparent = true
                    };
                    mHorizontalLines.Add(line);
                    Children.Add(line);
                }
                Children.Add(mTitleLabel);
                Children.Add(mPeriodLabel);
                // vertical lines.
                mVerticalLines = new List<BoxView>();
                // create horizontal labels if not exist.
                if (mHorizontalPeriodLabels.Count == 0)
                {
                    for (int i = 0; i < mVerticalLineCount; i++)
                    {
                        var element = new DordarioLabel
                        {
                            TextColor = Color.White,
                            FontSize = VERTICAL_LINE_LABEL_FONT_SIZE,
                            HorizontalTextAlignment = TextAlignment.Start,
                            VerticalTextAlignment = TextAlignment.Center,
                            Opacity = 0
                        };
                        mHorizontalPeriodLabels.Add(element);
                    }
                }
                // The last bottom label belongs to the latest period and takes the same color as
                // the today bar.
                int labelCnt = mHorizontalPeriodLabels.Count;
                if (labelCnt > 0)
                {
                    mHorizontalPeriodLabels[labelCnt - 1].TextColor = CurrentPointColor;
                }
                for (int i = 0; i < mHorizontalPeriodLabels.Count; i++)
                {
                    Children.Add(mHorizontalPeriodLabels[i]);
                }
                for (int i = 0; i < mVerticalLineCount; i++)
                {
                    var line = new BoxView
                    {
                        Color = VERTICAL_LINE_COLOR,
                        Opacity = VERTICAL_LINE_ALPHA,
                        InputTransparent = true
                    };
                    mVerticalLines.Add(line);
                    Children.Add(line);
                }
                mGraphEcoChargeLine = new List<DordarioShapeView>();
                // Both level lines are created in adjust as well; LayoutGraphFrame hides them
                // there.
                for (int i = 0; i < 2; i++)
                {
                    var line = new DordarioShapeView()
                    {
                        Shape = DordarioShapeView.ShapeType.DotLine,
                        BorderWidth = 0,
                        Color = LevelIndicatorColor
                    };
                    mGraphEcoChargeLine.Add(line);
                    Children.Add(line);
                }
                Children.Add(mGraphEcoChargeLabel);
                // Every bar starts invisible and is revealed by the expand animation; the last bar
                // is the today bar and uses CurrentPointColor.
                for (int i = 0; i < mVerticalLineCount; i++)
                {
                    var line = new DordarioGradationShapeView();
                    line.BackgroundColor = PointColor;
                    line.Opacity = 0;
                    if (i == (mVerticalLineCount - 1))
                    {
                        line.BackgroundColor = CurrentPointColor;
                    }
                    mVerticalGraphLine.Add(line);
                    Children.Add(line);

                    var point =new DordarioShapeView()
                    {
                        Shape = DordarioShapeView.ShapeType.Oval,
                        BorderWidth = 0,
                        BackgroundColor = PointColor,
                        Opacity = 0
                    };
                    // The point for the last position is created but never added, which keeps
                    // mGraphLinePoints one shorter than mVerticalGraphLine and lets point index j
                    // match bar index j.
                    if (i != (mVerticalLineCount - 1))
                    {
                        mGraphLinePoints.Add(point);
                        Children.Add(point);
                    }
                }
                // Added last so the today point draws above bars and lines.
                Children.Add(mGraphTodayPoint);
            }
            else
            {
                // The single white bar is both index 0 and the last element, so
                // CreateTodayLineMoveAction and LayoutAdjustHomeGraphFrame address the same view.
                var line = new DordarioGradationShapeView();
                line.BackgroundColor = VERTICAL_LINE_COLOR;
                line.Opacity = 0;

                mVerticalGraphLine.Add(line);
                Children.Add(line);
                Children.Add(mGraphTodayPoint);
                GradiationView = new BoxView
                {
                    InputTransparent = true
                };
                Children.Add(GradiationView);
            }
        }

        /// <summary>
        /// Bounds are recomputed on every layout pass from the current width and the fixed
        /// GRAPH_HEIGHT; the height passed in is not used for the plot.
        /// </summary>
        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            base.LayoutChildren(x, y, width, height);

            LayoutGraphFrame(width, GRAPH_HEIGHT);
        }

        /// <summary>
        /// Places the grid, labels, bars and points, and rebuilds mMappedGraphPoint. The adjust and
        /// charge helpers called here must run before the point mapping below, because it divides
        /// by mGraph.Period, which those helpers set.
        /// </summary>
        void LayoutGraphFrame(double width, double height)
        {
            int offsetY = GRAPH_TOP_MARGINE;
            // Spacing between vertical grid lines across the plot width. For example, width 360
            // with 5 lines gives (360 - 62 - 27) / 4 = 67.75. The division is in double, so a line
            // count below 2 gives a non-finite or negative spacing rather than an exception.
            double verticalEdge = (width - GRAPH_LEFT_MARGINE - GRAPH_RIGHT_MARGINE) / (mVerticalLineCount - 1);
            AbsoluteLayout.SetLayoutBounds(mTitleLabel, new Rectangle(15, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            int labelDelta = 2;
            int labelLength = 7;
            for (int i = 0; i < mVerticalLines.Count; i++)
            {
                AbsoluteLayout.SetLayoutBounds(mVerticalLines[i], new Rectangle(GRAPH_LEFT_MARGINE + verticalEdge * i, offsetY,  0.5, height));
                var label = mHorizontalPeriodLabels[i];
                label.HorizontalTextAlignment = TextAlignment.Center;
                // Each bottom label is centered on its grid line using its current rendered Width,
                // and placed at y = 30 + 132 + 5 - 1 = 166 with a fixed box of 56 × 10.
                AbsoluteLayout.SetLayoutBounds(label, new Rectangle(	GRAPH_LEFT_MARGINE + verticalEdge * i - label.Width / 2, 
                                                                        offsetY + height + 5.0 - labelDelta / 2, 
                                                                        VERTICAL_LINE_LABEL_FONT_SIZE * labelLength, 
                                                                        VERTICAL_LINE_LABEL_FONT_SIZE + labelDelta));
            }

            // adjust_home uses its own fixed 210 × 166 frame; the other states compute
            // mGraphLineHeight and then place one bar per sampled height.
            if (State == GraphState.adjust_home)
            {
                LayoutAdjustHomeGraphFrame(width, height);
            }
            else
            {
                if(mState == GraphState.adjust)
                {
                    LayoutAdjustGraphFrame(width, height); // make mGraphLineHeight.
                }else{
                    LayoutChargeGraphFrame(width, height); // make mGraphLineHeight.
                }
                // i counts back from the latest sample, so height i goes to bar Count - 1 - i, the
                // i-th grid line from the right. The length of mGraphLineHeight must not exceed
                // the number of bars, or the index turns negative.
                for (int i = 0; mGraphLineHeight != null && i < mGraphLineHeight.Length;i++){
                    double h = mGraphLineHeight[i];
                    var line = mVerticalGraphLine[mVerticalGraphLine.Count - 1 - i];

                    // The today bar (i = 0) is 1.5 wide and shifted 0.25 left; the other bars are
                    // 0.5 wide.
                    double lineWidth = i == 0 ? 1.5 : 0.5;
                    double left = i == 0 ? 0.25 : 0;

                    // The today point is only hidden and parked here; CreateTodayPointMoveAction
                    // makes it visible and moves it during the animation.
                    if (i == 0)
                    {
                        mGraphTodayPoint.Opacity = 0;
                        AbsoluteLayout.SetLayoutBounds(mGraphTodayPoint, new Rectangle(GRAPH_LEFT_MARGINE + verticalEdge * (mVerticalLineCount - i) - 6, offsetY + GRAPH_HEIGHT - h - 6, 12, 12));
                    }
                    else
                    {
                        // Point index Count - 1 - (i - 1) equals mVerticalLineCount - 1 - i, the
                        // same grid position as the bar. Each point is a 4 × 4 oval centered on
                        // the top of its bar.
                        var point = mGraphLinePoints[mGraphLinePoints.Count - 1 - (i - 1)];
                        int pointWidth = 4;
                        int pointHeight = 4;
                        AbsoluteLayout.SetLayoutBounds(point, new Rectangle(GRAPH_LEFT_MARGINE + verticalEdge * (mVerticalLineCount - 1 - i) - pointWidth / 2, offsetY + GRAPH_HEIGHT - h - pointHeight / 2, pointWidth, pointHeight));
                    }
                    line.Opacity = 1;
                    // Bars get zero height at their top position. CreateGraphLineExpandAction
                    // grows them from the baseline, and a later layout pass puts them back to zero
                    // height.
                    AbsoluteLayout.SetLayoutBounds(line, new Rectangle(GRAPH_LEFT_MARGINE + verticalEdge * (mVerticalLineCount - 1 - i) - left, offsetY + GRAPH_HEIGHT - h, lineWidth, 0));
                }
            }

            // period is pixels per data sample. For example, in charge with 5 labels, Period is
            // 12, so width 360 gives (360 - 27 - 62) / 12 ≈ 22.6, and the latest sample sits at x
            // = 333.
            double graphViewWidth;
            double period;
            if (mState == GraphState.adjust_home)
            {
                graphViewWidth = mGraphFrame.Width;
                period = mGraphFrame.Width / mGraph.Period;
            }
            else
            {
                graphViewWidth = width - GRAPH_RIGHT_MARGINE;
                period = (width - GRAPH_RIGHT_MARGINE - GRAPH_LEFT_MARGINE) / mGraph.Period;
            }
            mMappedGraphPoint.Clear();

            // In charge, negative values mark gaps. For [5, -1, -1, 8] with x starting at 333 and
            // period 20: 5 goes to (333, 5); the two gaps are counted; then 8 emits (313, 8),
            // (313, 0), moves x to 273, emits (273, 0), and adds (273, 8). The path drops to zero
            // across the gap. Other states clamp negatives to 0, and trailing gaps add nothing.
            int dummyCount = 0;
            foreach (double data in mMappedGraphData)
            {
                double value = data;
                if (value < 0)
                {
                    if (State == GraphState.charge)
                    {
                        dummyCount++;
                        continue;
                    }
                    else
                    {
                        value = 0;
                    }
                }
                else
                {
                    if (dummyCount > 0)
                    {
                        var dummyPoint = new Tuple<double, double>(graphViewWidth, value);
                        mMappedGraphPoint.Add(dummyPoint);
                        dummyPoint = new Tuple<double, double>(graphViewWidth, 0);
                        mMappedGraphPoint.Add(dummyPoint);
                        graphViewWidth -= period * dummyCount;
                        dummyPoint = new Tuple<double, double>(graphViewWidth, 0);
                        mMappedGraphPoint.Add(dummyPoint);
                        dummyCount = 0;
                    }
                }
                var vPoint = new Tuple<double, double>(graphViewWidth, value);
                mMappedGraphPoint.Add(vPoint);
                graphViewWidth -= period;
            }
            mMappedGraphPoint.Reverse(); // stream order is [latest -> old]. So we must reverse.

            // The level line sits 132 / 7 * 4.5 ≈ 84.9 below the plot top. The label starts at x =
            // 25 and is vertically centered on that line. The long dotted line starts 10 units
            // after the label's current width and ends at the right margin.
            if (State == GraphState.charge)
            {
                double labelWidth = mGraphEcoChargeLabel.Width;
                double labelHeight = mGraphEcoChargeLabel.Height;
                double lineOffsetFromContents = 25 + labelWidth + 10;
                double lineY = GRAPH_HEIGHT / 7 * 4.5;
                AbsoluteLayout.SetLayoutBounds(mGraphEcoChargeLine[0], new Rectangle(0, offsetY + lineY, 15, 1));
                AbsoluteLayout.SetLayoutBounds(mGraphEcoChargeLine[1], new Rectangle(lineOffsetFromContents, offsetY + lineY, width - lineOffsetFromContents - GRAPH_RIGHT_MARGINE, 1));
                AbsoluteLayout.SetLayoutBounds(mGraphEcoChargeLabel, new Rectangle(25, offsetY + lineY - labelHeight / 2, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            }
            else
            {
                // Outside charge the level lines and label stay in the tree but are hidden.
                mGraphEcoChargeLine[0].IsVisible = false;
                mGraphEcoChargeLine[1].IsVisible = false;
                mGraphEcoChargeLabel.IsVisible = false;
            }

            // make horizontal line setting.
            double horizontalEdge = (height) / (mHorizontalLineCount - 1);
            // Grid spacing is 132 / 8 = 16.5 in adjust and 132 / 7 ≈ 18.9 in charge. The charge
            // mapping uses the same 18.9 band height, so its value bands line up with these lines.
            for (int i = 0; i < mHorizontalLines.Count; i++)
            {
                AbsoluteLayout.SetLayoutBounds(mHorizontalLines[i], new Rectangle(0, offsetY + horizontalEdge * i, width, 0.5));
            }

            double labelOffsetX = 15.0;

            // In adjust_home the left labels move to the right of the frame (frame width + 10),
            // start at y = 4, and are spread over the frame's rendered height instead of
            // GRAPH_HEIGHT.
            if (State == GraphState.adjust_home)
            {
                offsetY = (int)(HORIZONTAL_LINE_LABEL_FONT_SIZE / 2);
                if (mGraphFrame != null)
                {
                    labelOffsetX = mGraphFrame.Width + 10;
                    horizontalEdge = mGraphFrame.Height / (mHorizontalLineCount - 1);
                }
            }

            int labelDelta2 = 2;
            int labelLength2 = 6;
            // Left label i is centered on horizontal line i from the top, using its current
            // rendered Height, in a fixed 48 × 10 box.
            for (int i = 0; i < mVerticalPeriodLabels.Count; i++)
            {
                var label = mVerticalPeriodLabels[i];
                AbsoluteLayout.SetLayoutBounds(label, new Rectangle(labelOffsetX, offsetY + horizontalEdge * i - label.Height / 2, 
                                                                    HORIZONTAL_LINE_LABEL_FONT_SIZE * labelLength2, 
                                                                    HORIZONTAL_LINE_LABEL_FONT_SIZE + labelDelta2));
            }
            // y = 30 + 132 + 5 + 8 + 15 = 190 below the top in adjust and charge, with its right
            // edge 15 units in from the view's right edge.
            AbsoluteLayout.SetLayoutBounds(mPeriodLabel, new Rectangle(width - 15 - mPeriodLabel.Width, offsetY + height + 5 + 8 + 15, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
        }
        /// <summary>
        /// Lays out the fixed 210 × 166 frame and places the single today bar and point at the
        /// latest value. Nothing happens until mGraphFrame exists.
        /// </summary>
        void LayoutAdjustHomeGraphFrame(double width, double height)
        {
            if (mGraphFrame != null)
            {
                // The frame is pushed down by half the today point's height so a point at the
                // frame top is not cut off.
                double offsetY = mGraphTodayPoint.Height / 2.0;
                int frameWidth = 210;
                int frameHeight = 166;
                int todayPointWidth = 12;
                double todayLineWidth = 1.5;
                double todayPointOpacity0 = mGraphFrame.Height * 0.4;
                double todayPointOpacity1 = mGraphFrame.Height * 0.35;
                double todayPointOpacity2 = mGraphFrame.Height * 0.3;
                double todayPointOpacity3 = mGraphFrame.Height * 0.25;

                // period
                if (TotalDataCount <= 4)
                {
                    // The time span shown grows with TotalDataCount: up to 4 gives 3, up to 7
                    // gives 6, up to 22 gives 10.5, and anything more gives 18. The same brackets
                    // are used in LayoutAdjustGraphFrame.
                    mGraph.Period = 3;
                }else if (TotalDataCount <= 7)
                {
                    mGraph.Period = 6;
                }else if(TotalDataCount <= 22)
                {
                    mGraph.Period = 10.5;
                }else{
                    mGraph.Period = 18;
                }

                // base
                mGraph.GraphMaskSource = mGraphMask;
                mGraphTodayPoint.Opacity = 0;
                double toDayValue = mMappedGraphData.Count > 0 ? mMappedGraphData[0] : 0;
                AbsoluteLayout.SetLayoutBounds(mGraphFrame, new Rectangle(0, offsetY, frameWidth, frameHeight));
                mGraph.Masked = 0; // first, graph is hide.
                AbsoluteLayout.SetLayoutBounds(mGraph, new Rectangle(0, offsetY, frameWidth, frameHeight));
                int pointCnt = mVerticalGraphLine.Count;
                int graphPointIndex = pointCnt - 1;
                foreach (var graphPoint in mVerticalGraphLine)
                {
                    graphPoint.Opacity = 0;
                }

                // On Android the left labels get a fixed opacity ramp, and the today point fades
                // out as the latest value nears the frame bottom. Other platforms show the point
                // fully with a plain bar.
                if (Device.OS == TargetPlatform.Android)
                {
                    // One opacity per left label. The loop runs over
                    // HORIAONTAL_LINE_COUNT_ADJUST_HOME (9) labels, so mVerticalPeriodLabels needs
                    // at least 9 entries here.
                    double[] adjustBoldVerticalLabelOpacity = new double[] { 0.50, 1.0, 1.0, 1.0, 1.0, 0.50, 0.20, 0, 0 };
                    for (int i = 0; i < HORIAONTAL_LINE_COUNT_ADJUST_HOME; i++)
                    {
                        mVerticalPeriodLabels[i].Opacity = adjustBoldVerticalLabelOpacity[i];
                    }
                    // y is the value's distance from the frame top. Thresholds come from the
                    // frame's rendered Height. With Height 166 and a value of 60, y = 106, which
                    // is above 166 - 0.4 × 166 = 99.6 but not above 107.9, so opacity is 0.8. A
                    // value below 41.5 gives y > 124.5 and hides the point.
                    double y = frameHeight - toDayValue;
                    if (y > mGraphFrame.Height - todayPointOpacity3)
                    {
                        mGraphTodayPoint.Opacity = 0;
                    }
                    else if (y > mGraphFrame.Height - todayPointOpacity2)
                    {
                        mGraphTodayPoint.Opacity = 0.4;
                    }
                    else if (y > mGraphFrame.Height - todayPointOpacity1)
                    {
                        mGraphTodayPoint.Opacity = 0.6;
                    }
                    else if (y > mGraphFrame.Height - todayPointOpacity0)
                    {
                        mGraphTodayPoint.Opacity = 0.8;
                    }
                    else
                    {
                        mGraphTodayPoint.Opacity = 1;
                    }
                    // The Android today bar fades from white to transparent and ends a quarter of
                    // the frame height above the frame bottom, because its height is the value
                    // minus that quarter.
                    mVerticalGraphLine[graphPointIndex].Opacity = 1;
                    mVerticalGraphLine[graphPointIndex].IsGradation = true;
                    var formColor = new Color(VERTICAL_LINE_COLOR.R, VERTICAL_LINE_COLOR.G, VERTICAL_LINE_COLOR.B, 0);
                    mVerticalGraphLine[graphPointIndex].GradiateColors = new Color[] { VERTICAL_LINE_COLOR, VERTICAL_LINE_COLOR, formColor };
                    LayoutAdjustHomeTodayGraphLine(mVerticalGraphLine[graphPointIndex], 1.0, frameWidth - todayLineWidth / 2, offsetY + y, 1.5, toDayValue - todayPointOpacity3);
                }
                else
                {
                    // Off Android the today bar runs from the value down to the frame bottom at
                    // full opacity.
                    mGraphTodayPoint.Opacity = 1.0;
                    mVerticalGraphLine[graphPointIndex].Opacity = 1;
                    AbsoluteLayout.SetLayoutBounds(mVerticalGraphLine[graphPointIndex], new Rectangle(frameWidth - todayLineWidth / 2, offsetY + frameHeight - toDayValue, todayLineWidth, toDayValue));
                }
                // The 12 × 12 today point is centered on the frame's right edge, at the top of the
                // latest value.
                AbsoluteLayout.SetLayoutBounds(mGraphTodayPoint, new Rectangle(frameWidth - todayPointWidth / 2, offsetY + frameHeight - toDayValue - todayPointWidth / 2, todayPointWidth, todayPointWidth));
                // Uses this view's own current Width and Height.
                AbsoluteLayout.SetLayoutBounds(GradiationView, new Rectangle(0, -5, Width, Height + 5));
            }
        }

        /// <summary>
        /// Sets opacity and layout bounds together so the Android today bar is placed and shown in
        /// one step.
        /// </summary>
        void LayoutAdjustHomeTodayGraphLine(BoxView line, double opacity, double left, double top, double width, double height)
        {
            line.Opacity = opacity;
            AbsoluteLayout.SetLayoutBounds(line, new Rectangle(left, top, width, height));
        }

        /// <summary>
        /// Samples up to 4 bar heights from the mapped data, one for each bottom label counted from
        /// the right. Without data or a graph it returns early and leaves mGraphLineHeight as it
        /// was.
        /// </summary>
        void LayoutAdjustGraphFrame(double width, double height)
        {
            if (mGraphData == null)
            {
                return;
            }
            if (mGraph == null){
                return;
            }
            int offsetIndex = 0;
            int totalCount = mGraphData.Count;
            List<double> lineData = new List<double>();
            double period = 1;
            // Integer steps pick every n-th sample. The 3.5 step instead lands between samples and
            // averages the two neighbours.
            bool isDownSampling = true;

            int offsetY = GRAPH_TOP_MARGINE;
            offsetIndex = GRAPH_LEFT_MARGINE;
            // In every bracket Period / step is 3 (3/1, 6/2, 10.5/3.5, 18/6), so samples 0, step,
            // 2·step and 3·step are spread over the shown time span, one per grid line.
            if (TotalDataCount <= 4)
            {
                period = 1;
                mGraph.Period = 3;
            }
            else if (TotalDataCount <= 7)
            {
                period = 2;
                mGraph.Period = 6;
            }
            else if (TotalDataCount <= 22)
            {
                period = 3.5;
                isDownSampling = false;
                mGraph.Period = 10.5;
            }
            else
            {
                period = 6;
                mGraph.Period = 18;
            }
            lineData.Clear();
            if (isDownSampling)
            {
                // The cast is exact here because the down-sampling steps are all whole numbers.
                for (int i = 0; i < totalCount; i += (int)period)
                {
                    lineData.Add(mMappedGraphData[i]);
                }
            }
            else
            {
                // With step 3.5 and 22 samples, i takes 0, 3.5, 7, 10.5, 14, 17.5 and 21.
                // Fractional positions that lack a right neighbour are skipped.
                for (double i = 0; i < totalCount; i += period)
                {
                    if (i % 1 > 0)
                    {
                        int indexA = (int)i;
                        int indexB = indexA + 1;
                        if (indexB < totalCount)
                        {
                            double firstData = mMappedGraphData[indexA];
                            double secondData = mMappedGraphData[indexB];
                            // secondData + (firstData - secondData) / 2 is the mean of the two
                            // samples. For example, 40 and 30 give 35.
                            double diff = (firstData - secondData) / 2;
                            lineData.Add(secondData + diff);
                        }
                    }
                    else
                    {
                        lineData.Add(mMappedGraphData[(int)i]);
                    }
                }
            }
            // Empty data yields a single zero height, so a non-null mGraphData always leaves at
            // least one bar height.
            if (lineData.Count == 0)
            {
                lineData.Add(0);
            }
            mGraphLineHeight = lineData.ToArray();
            // Only the latest 4 heights are kept, one per bar the adjust layout has room for.
            if (lineData.Count > 4)
            {
                mGraphLineHeight = lineData.GetRange(0, 4).ToArray();
            }
            // In adjust the curve image starts at the left margin itself, so it needs no internal
            // margin.
            mGraph.LeftMargin = 0;
            AbsoluteLayout.SetLayoutBounds(mGraph, new Rectangle(offsetIndex, offsetY, width - GRAPH_RIGHT_MARGINE - offsetIndex, GRAPH_HEIGHT));
        }

        /// <summary>
        /// Samples up to 5 bar heights for charge. The curve image spans from x = 0, with the left
        /// margin passed in as LeftMargin.
        /// </summary>
        void LayoutChargeGraphFrame(double width, double height)
        {
            if (mGraphData == null)
            {
                return;
            }
            if (mGraph == null)
            {
                return;
            }
            int totalCount = mGraphData.Count;
            List<double> lineData = new List<double>();
            double period = 1;
            int offsetY = GRAPH_TOP_MARGINE;

            // More than 4 bottom labels selects a 12-sample span with step 3 (5 bars); otherwise a
            // 6-sample span with step 2 (4 bars).
            if (mHorizontalPeriodLabels.Count > 4)
            {
                mGraph.Period = 12;
                period = 3;
            }
            else
            {
                mGraph.Period = 6;
                period = 2;
            }
            mGraph.LeftMargin = GRAPH_LEFT_MARGINE;
            lineData.Clear();
            // Stops once Period / step + 1 samples are taken: 12 / 3 + 1 = 5, or 6 / 2 + 1 = 4.
            for (int i = 0; i < totalCount; i += (int)period)
            {
                lineData.Add(mMappedGraphData[i]);
                if (lineData.Count >= (mGraph.Period / period) + 1){
                    break;
                }
            }
            if (lineData.Count == 0)
            {
                lineData.Add(0);
            }
            mGraphLineHeight = lineData.ToArray();
            // Keeps at most 5 heights, one per bar in the widest charge layout.
            if (lineData.Count > 5)
            {
                mGraphLineHeight = lineData.GetRange(0, 5).ToArray();
            }
            // The image width ends at the right margin, matching the x range used for
            // mMappedGraphPoint.
            AbsoluteLayout.SetLayoutBounds(mGraph, new Rectangle(0, offsetY, width - GRAPH_RIGHT_MARGINE, GRAPH_HEIGHT));
        }

        #region ANIMATIONS
        /// <summary>
        /// Builds and commits the animations for the current state from values computed in the last
        /// layout pass. Bar X and Width are captured when the actions are created, so a layout pass
        /// must come first. In adjust and charge, mGraphLineHeight must not be null.
        /// </summary>
        public void StartAnimation()
        {
            List<System.Action<double>> labelOpacityActions = new List<System.Action<double>>();
            List<System.Action<double>> labelTransrateActions = new List<System.Action<double>>();
            List<System.Action<double>> graphLineExpandActions = new List<System.Action<double>>();
            List<System.Action<double>> graphPointOpacityActions = new List<System.Action<double>>();

            var animations = new Animation();

            // CREATE ANIMATION ACTION LISTS
            for (int i = 0; i < mHorizontalPeriodLabels.Count; i++)
            {
                labelOpacityActions.Add(CreateLabelOpacityAction(i));
                labelTransrateActions.Add(CreateLabelTransrateAction(i));
            }
            // Bar and point actions exist only where Initialize created points, that is, outside
            // adjust_home.
            if (State != GraphState.adjust_home)
            {
                
                for (int i = 0; i < mGraphLinePoints.Count; i++)
                {
                    graphLineExpandActions.Add(CreateGraphLineExpandAction(i));
                    graphPointOpacityActions.Add(CreateGraphPointOpacityAction(i));
                }
            }
            // Drives the curve image's mask; every state runs it from 1 down to 0.
            var GraphMaskAction = new System.Action<double>(v => {
                mGraph.Masked = v;
            });

            //// Add animation data, cpecified start/end time of animations.
            switch (State)
            {
                // State values without a case here commit no animation.
                case GraphState.adjust_home:
                    StartStatusAdjustHomeAnimation(animations, GraphMaskAction);
                    break;
                case GraphState.adjust:
                    StartStatusAdjustAnimation(animations, GraphMaskAction, labelOpacityActions, labelTransrateActions, graphLineExpandActions, graphPointOpacityActions);
                    break;
                case GraphState.charge:
                    StartStatusChargeAnimation(animations, GraphMaskAction, labelOpacityActions, labelTransrateActions, graphLineExpandActions, graphPointOpacityActions);
                    break;
            }
            // Cleared even when no case matched the state.
            mIsNeedAnimation = false;
        }

        /// <summary>
        /// Charge timeline of 2900 ms: the mask reveal, staggered label fade-ins, the today marker
        /// moving segment by segment, then bars growing from left to right of the latest one.
        /// </summary>
        void StartStatusChargeAnimation(Animation animations, System.Action<double> aGraphMaskAction
                                        , List<System.Action<double>> aLabelOpacityActions
                                        , List<System.Action<double>> aLabelTransrateActions
                                        , List<System.Action<double>> aLineExpandActions
                                        , List<System.Action<double>> aGraphPointOpacityActions)
        {
            // frameChunk is the 20 ms frame rate passed to every Commit.
            double animationTotalTime = 2900;
            uint frameChunk = 20;
            double labelAnimationTime = 2000; // 500 is mask_a ppear
            double labelTransrateAnimationTime = 300;
            int labelDelayStock = 100; // arrangement space between the points of axis.
            var graphMaskChange = new Animation();
            // The fractions are computed against 2300 ms (300 start + 2000 run), but the animation
            // is committed over 2900 ms. The reveal therefore runs from 300/2300 ≈ 0.13 of 2900,
            // about 378 ms, to the end.
            AddAnimation(graphMaskChange, aGraphMaskAction, labelAnimationTime + labelTransrateAnimationTime, labelTransrateAnimationTime, labelAnimationTime, 1, 0, Easing.Linear);


            // Each row is {total, offset} for one bottom label, with a 700 ms run and total =
            // offset + 700. Every label therefore ends at the finish, and they start at fractions
            // 0.30, 0.46, 0.59, 0.67 and 0.76 of 2900 ms.
            int[,] opacityTextPoints = new int[,] { { 1000, 300 }, { 1300, 600 }, { 1700, 1000 }, { 2100, 1400 }, { 2900, 2200 } };

            for (int i = 0; i < mHorizontalPeriodLabels.Count; i++)
            {
                AddAnimation(animations, aLabelOpacityActions[i], opacityTextPoints[i, 0], opacityTextPoints[i, 1], 700, 0, 1, Easing.Linear);
                AddAnimation(animations, aLabelTransrateActions[i], opacityTextPoints[i, 0], opacityTextPoints[i, 1], 700, 5, 0, Easing.CubicOut);
            }
            graphMaskChange.Commit(this, GRAPH_MASK_ANIMATION_HANDLE, frameChunk, (uint)animationTotalTime, null, null);

            // The two reversals keep the 20 points with the largest x (the latest ones), still
            // ordered oldest to latest.
            if (mMappedGraphPoint.Count > GRAPH_MAX_POINT_CHARGE)
            {
                mMappedGraphPoint.Reverse();
                mMappedGraphPoint = mMappedGraphPoint.GetRange(0, GRAPH_MAX_POINT_CHARGE); // It seems disappear after GRAPH_MAX_POINT_CHARGE
                mMappedGraphPoint.Reverse();
            }
            double labelAnimationHardTime = animationTotalTime - labelTransrateAnimationTime;
            var totalGraphPointCount = mMappedGraphPoint.Count;
            var graphHorizonItemWidth = (totalGraphPointCount > 1) ? (mMappedGraphPoint[totalGraphPointCount - 1].Item1 - mMappedGraphPoint[0].Item1) : 1;
            var graphHorizonLength = this.Width - GRAPH_RIGHT_MARGINE;
            // The marker waits longer when the path is short. For example, width 360 gives a
            // length of 333; a 300-wide path gives 300 + 2600 × (1 - 300/333) + 100 ≈ 658 ms.
            var graphAnimationHardTime = labelTransrateAnimationTime + (labelAnimationHardTime) * (1 - (graphHorizonItemWidth / graphHorizonLength)) + labelDelayStock;
            double addAnimationOffsetTime = 0;
            double addAnimationPeriodTime = 0;
            // Today line animation.
            for (int gIndex = 0; gIndex < mMappedGraphPoint.Count - 1; gIndex++)
            {
                var start = mMappedGraphPoint[gIndex];
                var end = mMappedGraphPoint[gIndex + 1];
                // Each segment gets a share of 2500 ms in proportion to its horizontal width
                // relative to the last point's x.
                addAnimationPeriodTime = (animationTotalTime - 400) * ((end.Item1 - start.Item1) / mMappedGraphPoint[mMappedGraphPoint.Count - 1].Item1);
                // Zero-width segments, such as the vertical drops around a gap, are skipped and
                // add no time, so the marker jumps over them.
                if (System.Math.Abs(start.Item1 - end.Item1) < 0.01)
                {
                    continue; // line is not move.
                }
                // Segments run back to back: each starts where the running total of earlier
                // segment times ends.
                var offsetTime = graphAnimationHardTime + addAnimationOffsetTime;
                var hardTime = offsetTime + addAnimationPeriodTime;
                addAnimationOffsetTime += addAnimationPeriodTime;
                var todayChange = StartTodayLineAnimation(start, end, offsetTime, addAnimationPeriodTime);
                todayChange.Commit(this, TODAY_ANIMATION_HANDLE + gIndex.ToString(), frameChunk, (uint)hardTime, null, null);
            }
            // With one point or none there is no path, so the marker rises at the right margin
            // from 0 to the value between 2600 and 2900 ms.
            if (mMappedGraphPoint.Count <= 1)
            {
                double value = this.Width - GRAPH_RIGHT_MARGINE;
                double value2 = (totalGraphPointCount == 0) ? 0 : mMappedGraphPoint[0].Item2;
                var start2 = new Tuple<double, double>(value, 0);
                var end2 = new Tuple<double, double>(value, value2);
                var todayChange = StartTodayLineAnimation(start2, end2, 2600, 300);
                todayChange.Commit(this, TODAY_ANIMATION_HANDLE + "0", frameChunk, (uint)animationTotalTime, null, null);
            }
            // With 5 labels, action index 3 is the bar just left of today and index 0 the oldest.
            // Each bar needs a sampled height, which is why each step checks a larger
            // mGraphLineHeight length.
            if (mHorizontalPeriodLabels.Count > 4)
            {
                if (mGraphLineHeight.Length >= 2)
                {
                    // The start/offset pairs are fractions of the committed 2900 ms. For example,
                    // total 2200, offset 1700 and run 500 give 0.77 to 1.0, about 2241 ms to the
                    // end.
                    AddAnimation(animations, aLineExpandActions[3], 2200, 1700, 500, 0, 1, Easing.CubicOut);
                    AddAnimation(animations, aGraphPointOpacityActions[3], 1800, 1600, 200, 0, 1, Easing.Linear);
                }
                if (mGraphLineHeight.Length >= 3)
                {
                    AddAnimation(animations, aLineExpandActions[2], 1800, 1300, 500, 0, 1, Easing.CubicOut);
                    AddAnimation(animations, aGraphPointOpacityActions[2], 1400, 1200, 200, 0, 1, Easing.Linear);
                }
                if (mGraphLineHeight.Length >= 4)
                {
                    AddAnimation(animations, aLineExpandActions[1], 1400, 900, 500, 0, 1, Easing.CubicOut);
                    AddAnimation(animations, aGraphPointOpacityActions[1], 1000, 800, 200, 0, 1, Easing.Linear);
                }
                if (mGraphLineHeight.Length >= 5)
                {
                    AddAnimation(animations, aLineExpandActions[0], 1100, 600, 500, 0, 1, Easing.CubicOut);
                    AddAnimation(animations, aGraphPointOpacityActions[0], 700, 500, 200, 0, 1, Easing.Linear);
                }
            }
            else
            {
                if (mGraphLineHeight.Length >= 2)
                {
                    AddAnimation(animations, aLineExpandActions[2], 1800, 1300, 500, 0, 1, Easing.CubicOut);
                    AddAnimation(animations, aGraphPointOpacityActions[2], 1400, 1200, 200, 0, 1, Easing.Linear);
                }
                if (mGraphLineHeight.Length >= 3)
                {
                    AddAnimation(animations, aLineExpandActions[1], 1400, 900, 500, 0, 1, Easing.CubicOut);
                    AddAnimation(animations, aGraphPointOpacityActions[1], 1000, 800, 200, 0, 1, Easing.Linear);
                }
                if (mGraphLineHeight.Length >= 4)
                {
                    AddAnimation(animations, aLineExpandActions[0], 1100, 600, 500, 0, 1, Easing.CubicOut);
                    AddAnimation(animations, aGraphPointOpacityActions[0], 700, 500, 200, 0, 1, Easing.Linear);
                }
            }
            // Labels, bars and points share one 2900 ms animation under GRAPH_ANIMATION_HANDLE,
            // while the mask and each marker segment have their own handles.
            animations.Commit(this, GRAPH_ANIMATION_HANDLE, frameChunk, (uint)animationTotalTime, null, null);
        }

        /// <summary>
        /// Adjust timeline of 2600 ms: the mask reveal, label fade-ins, equal-length marker
        /// segments, then up to three bars left of the today bar.
        /// </summary>
        void StartStatusAdjustAnimation(Animation animations, System.Action<double> aGraphMaskAction
                                        , List<System.Action<double>> aLabelOpacityActions
                                        , List<System.Action<double>> aLabelTransrateActions
                                        , List<System.Action<double>> aLineExpandActions
                                        , List<System.Action<double>> aGraphPointOpacityActions)
        {
            double graphFrameAppearTime = 2000;// 500 is mask_appear.
            double graphFrameAppearDelayTime = 300;
            double animationTotalTime = 2600;
            uint frameChunk = 20;
            // The fractions are computed against 2300 ms but run within the 2600 ms commit, so the
            // reveal starts at about 339 ms.
            AddAnimation(animations, aGraphMaskAction, graphFrameAppearDelayTime + graphFrameAppearTime, graphFrameAppearDelayTime, graphFrameAppearTime, 1, 0, Easing.Linear);

            // Four rows for at most four bottom labels, each {total, offset} with a 700 ms run.
            int[,] opacityTextPoints = new int[,] { { 1000, 300 }, { 1400, 700 }, { 2000, 1300 }, { 2600, 1900 } };

            for (int i = 0; i < mHorizontalPeriodLabels.Count; i++)
            {
                AddAnimation(animations, aLabelOpacityActions[i], opacityTextPoints[i, 0], opacityTextPoints[i, 1], 700, 0, 1, Easing.Linear);
                AddAnimation(animations, aLabelTransrateActions[i], opacityTextPoints[i, 0], opacityTextPoints[i, 1], 700, 5, 0, Easing.CubicOut);

            }
            double graphLineAnimationTime = animationTotalTime - graphFrameAppearDelayTime;
            var passPointCount = mMappedGraphPoint.Count;
            var pointAnimationHorizonWidth = (passPointCount > 1) ? (mMappedGraphPoint[passPointCount - 1].Item1 - mMappedGraphPoint[0].Item1) : 1;
            var graphHorizonLength = this.Width - GRAPH_LEFT_MARGINE - GRAPH_RIGHT_MARGINE;
            // The marker start is delayed by the share of the plot the path does not cover. A path
            // spanning the full plot (width - 89) starts at 300 ms.
            graphFrameAppearDelayTime = graphFrameAppearDelayTime + (graphLineAnimationTime) * (1 - (pointAnimationHorizonWidth / graphHorizonLength));
            // The time left is split evenly over the data count minus one. For example, a 300 ms
            // delay with 7 samples gives 2300 / 6 ≈ 383 ms per segment.
            var lineAnimationTime = (animationTotalTime - graphFrameAppearDelayTime) / (mMappedGraphData.Count - 1);

            // Segment k runs from delay + k × length to delay + (k + 1) × length, each on its own
            // handle.
            for (int gIndex = 0; gIndex < mMappedGraphPoint.Count - 1; gIndex++)
            {
                Tuple<double, double> start = mMappedGraphPoint[gIndex];
                Tuple<double, double> end = mMappedGraphPoint[gIndex + 1];
                double offsetTime = graphFrameAppearDelayTime + lineAnimationTime * gIndex;
                double hardTime = offsetTime + lineAnimationTime;
                var todayChange = StartTodayLineAnimation(start, end, offsetTime, lineAnimationTime);
                todayChange.Commit(this, TODAY_ANIMATION_HANDLE + gIndex.ToString(), frameChunk, (uint)hardTime, null, null);
            }
            // With a single point or none, the marker rises at the right margin over the last 300
            // ms.
            if (mMappedGraphPoint.Count <= 1)
            {
                double value = this.Width - GRAPH_RIGHT_MARGINE;
                double value2 = (passPointCount == 0) ? 0 : mMappedGraphPoint[0].Item2;
                var start2 = new Tuple<double, double>(value, 0);
                var end2 = new Tuple<double, double>(value, value2);
                var todayChange = StartTodayLineAnimation(start2, end2, animationTotalTime - 300, 300);
                todayChange.Commit(this, TODAY_ANIMATION_HANDLE + "0", frameChunk, (uint)animationTotalTime, null, null);
            }
            // With 4 labels, action index 2 is the bar next to today; it grows and gets its point
            // last.
            if (mGraphLineHeight.Length >= 2)
            {
                AddAnimation(animations, aLineExpandActions[2], 2000, 1500, 500, 0, 1, Easing.CubicOut);
                AddAnimation(animations, aGraphPointOpacityActions[2], 1500, 1300, 200, 0, 1, Easing.Linear);
            }
            if (mGraphLineHeight.Length >= 3)
            {
                AddAnimation(animations, aLineExpandActions[1], 1400, 900, 500, 0, 1, Easing.CubicOut);
                AddAnimation(animations, aGraphPointOpacityActions[1], 1000, 800, 200, 0, 1, Easing.Linear);
            }
            if (mGraphLineHeight.Length >= 4)
            {
                AddAnimation(animations, aLineExpandActions[0], 1000, 500, 500, 0, 1, Easing.CubicOut);
                AddAnimation(animations, aGraphPointOpacityActions[0], 600, 400, 200, 0, 1, Easing.Linear);
            }
            animations.Commit(this, GRAPH_ANIMATION_HANDLE, frameChunk, (uint)animationTotalTime, null, null);
        }

        /// <summary>
        /// adjust_home timeline of 2600 ms: only the mask reveal and the today bar and point moving
        /// along the path; there are no labels or bar animations.
        /// </summary>
        void StartStatusAdjustHomeAnimation(Animation animations, System.Action<double> aGraphMaskAction)
        {
            double graphFrameAppearTime = 2000; // 500 is mask appear
            double graphFrameAppearDelayTime = 300;
            double animationTotalTime = 2600;
            uint frameChunk = 20;

            AddAnimation(animations, aGraphMaskAction, graphFrameAppearDelayTime + graphFrameAppearTime, graphFrameAppearDelayTime, graphFrameAppearTime, 1, 0, Easing.Linear);

            double graphLineAnimationTime = animationTotalTime - graphFrameAppearDelayTime;
            int passPointCount = mMappedGraphPoint.Count;
            var pointAnimationHorizonWidth = (passPointCount > 1) ? (mMappedGraphPoint[passPointCount - 1].Item1 - mMappedGraphPoint[0].Item1) : 1;
            // The horizontal reference is the graph image's rendered width, not the plot width
            // used by the other states.
            var graphHorizonLength = mGraph.Width;
            graphFrameAppearDelayTime = graphFrameAppearDelayTime + (graphLineAnimationTime) * (1 - (pointAnimationHorizonWidth / graphHorizonLength));
            // Unlike adjust, the time is divided by the point count minus one.
            var lineAnimationTime = (animationTotalTime - graphFrameAppearDelayTime) / (mMappedGraphPoint.Count - 1);
            for (int gIndex = 0; gIndex < mMappedGraphPoint.Count - 1; gIndex++)
            {
                Tuple<double, double> start = mMappedGraphPoint[gIndex];
                Tuple<double, double> end = mMappedGraphPoint[gIndex + 1];
                double offsetTime = graphFrameAppearDelayTime + lineAnimationTime * gIndex;
                double hardTime = offsetTime + lineAnimationTime;
                var todayChange = StartTodayLineAnimation(start, end, offsetTime, lineAnimationTime);
                todayChange.Commit(this, TODAY_ANIMATION_HANDLE + gIndex.ToString(), frameChunk, (uint)hardTime, null, null);
            }
            // With one point or none, the marker rises at the frame's right edge between 2300 and
            // 2600 ms.
            if (mMappedGraphPoint.Count <= 1)
            {
                var end = mGraphFrame.Width;
                var value = (passPointCount == 0) ? 0 : mMappedGraphPoint[0].Item2;
                var start2 = new Tuple<double, double>(end, 0);
                var end2 = new Tuple<double, double>(end, value);
                var todayChange = StartTodayLineAnimation(start2, end2, 2300, 300);
                todayChange.Commit(this, TODAY_ANIMATION_HANDLE + "0", frameChunk, (uint)animationTotalTime, null, null);
            }
            animations.Commit(this, GRAPH_ANIMATION_HANDLE, frameChunk, (uint)animationTotalTime, null, null);
        }

        /// <summary>
        /// Builds one Animation that moves the today bar and the today point together along one
        /// segment. Its total is offset + run, so once committed with that length it runs exactly
        /// from aOffsetTime to aOffsetTime + aPeriodAnimTime ms.
        /// </summary>
        Animation StartTodayLineAnimation(Tuple<double, double> aStart, Tuple<double, double> aEnd, double aOffsetTime, double aPeriodAnimTime)
        {
            var todayAnimation = new Animation();
            double offsetTime = aOffsetTime + aPeriodAnimTime;
            AddAnimation(todayAnimation, CreateTodayLineMoveAction(aStart, aEnd), offsetTime, aOffsetTime, aPeriodAnimTime, 0, 1, Easing.Linear);
            AddAnimation(todayAnimation, CreateTodayPointMoveAction(aStart, aEnd), offsetTime, aOffsetTime, aPeriodAnimTime, 0, 1, Easing.Linear);
            return todayAnimation;
        }
        /// <summary>
        /// Stops all running animations and puts labels, bars and points back at the values the
        /// animations start from, so StartAnimation can replay them.
        /// </summary>
        public void ResetAnimation()
        {
            this.AbortAnimation(GRAPH_ANIMATION_HANDLE);
            this.AbortAnimation(GRAPH_MASK_ANIMATION_HANDLE);
            // Marker handles are aborted for indices up to the current point count, matching the
            // names the start methods used.
            for (int i = 0; i < mMappedGraphPoint.Count; i++)
            {
                this.AbortAnimation(TODAY_ANIMATION_HANDLE + i.ToString());
            }

            // Opacity 0 and offset 5 are the start values of the label fade and slide.
            foreach (var label in mHorizontalPeriodLabels)
            {
                label.Opacity = 0;
                label.TranslationY = 5;
            }
            foreach (var line in mVerticalGraphLine)
            {
                // Bars collapse to zero height on the baseline at 30 + 132.
                line.Layout(new Rectangle(line.X, 30.0 + GRAPH_HEIGHT, line.Width, 0));
            }
            foreach (var point in mGraphLinePoints)
            {
                point.Opacity = 0;
            }

            // In adjust_home the today point and mask are left as they are.
            if (mState != GraphState.adjust_home)
            {
                mGraphTodayPoint.Opacity = 0;
                mGraph.Masked = 1; // first, graph is hide.
            }
        }

        /// <summary>
        /// Adds aAnimCallback to aAnimation over a window given in milliseconds, converted to
        /// fractions of aTotalTime.
        /// </summary>
        void AddAnimation(Animation aAnimation, System.Action<double> aAnimCallback
                          , double aTotalTime, double aOffset, double aAnimTime
                          , double aStartVal, double aEndVal, Easing aEasing)
        {
            // For example, total 2300, offset 300 and run 2000 give begin 0.13 and end 1.0. Both
            // are capped at 1.
            double conv = (aAnimTime / aTotalTime);
            double begin = System.Math.Min(aOffset / aTotalTime, 1.0);
            double end = System.Math.Min(begin + conv, 1);
            Animation t = new Animation(aAnimCallback, aStartVal, aEndVal, aEasing);
            // An empty window, as when the offset is at or beyond the total or the run is zero,
            // adds nothing.
            if (begin < end && begin >= 0 && end >= 0)
            {
                aAnimation.Add(begin, end, t);
            }
        }

        /// <summary>
        /// Looks the label up by index on every tick, whereas the slide action captures the label
        /// object once.
        /// </summary>
        System.Action<double> CreateLabelOpacityAction(int aIndex)
        {
            return new System.Action<double>(v =>
            {
                mHorizontalPeriodLabels[aIndex].Opacity = v;
            });
        }

        /// <summary>
        /// Slides the captured label vertically; the start methods run it from 5 to 0.
        /// </summary>
        System.Action<double> CreateLabelTransrateAction(int aIndex)
        {
            var label = mHorizontalPeriodLabels[aIndex];
            return new System.Action<double>(v =>
            {
                label.TranslationY = v;
            });
        }

        /// <summary>
        /// Grows bar aIndex from the baseline to its sampled height as v goes from 0 to 1. X, Width
        /// and the height are captured when the action is created.
        /// </summary>
        System.Action<double> CreateGraphLineExpandAction(int aIndex)
        {
            var line = mVerticalGraphLine[aIndex];
            int heightIndex;
            // Both branches map bar aIndex to sample Count - 1 - aIndex when there are more bars
            // than heights. For example, with 5 bars and 3 heights, bar 3 gets sample 1 and bar 1
            // gets sample 3, which is out of range and stays at 0.
            if (mVerticalGraphLine.Count > mGraphLineHeight.Length)
            {
                heightIndex = mGraphLineHeight.Length - 1 - aIndex + (mVerticalGraphLine.Count - mGraphLineHeight.Length);
            }
            else
            {
                heightIndex = mGraphLineHeight.Length - 1 - aIndex;
            }
            double lineHeight = 0;
            if (heightIndex >= 0 && heightIndex < mGraphLineHeight.Length){
                lineHeight = mGraphLineHeight[heightIndex];
            }
            var originX = line.X;
            var width = line.Width;
            return new System.Action<double>(v =>
            {
                // A negative height leaves the bar at zero height.
                if (lineHeight >= 0)
                {
                    line.Layout(new Rectangle(originX, (30.0 + GRAPH_HEIGHT) - (lineHeight * v), width, lineHeight * v));
                }else{
                    line.Layout(new Rectangle(originX, (30.0 + GRAPH_HEIGHT) - (lineHeight * v), width, 0));
                }
            });
        }

        /// <summary>
        /// Uses the same bar-to-sample mapping as CreateGraphLineExpandAction, so a point appears
        /// only when its bar has a non-negative height.
        /// </summary>
        System.Action<double> CreateGraphPointOpacityAction(int aIndex)
        {
            // NOTICE: mVerticalGraphLine.Count is bigger one than mGraphLineHeight.Length.
            int heightIndex;
            if (mVerticalGraphLine.Count > mGraphLineHeight.Length)
            {
                heightIndex = mGraphLineHeight.Length - 1 - aIndex + (mVerticalGraphLine.Count - mGraphLineHeight.Length);
            }
            else
            {
                heightIndex = mGraphLineHeight.Length - 1 - aIndex;
            }
            double lineHeight = 0;
            if (heightIndex >= 0 && heightIndex < mGraphLineHeight.Length)
            {
                lineHeight = mGraphLineHeight[heightIndex];
            }
            return new System.Action<double>(v =>
                                             {
                                                 if (lineHeight >= 0){
                                                     mGraphLinePoints[aIndex].Opacity = v;
                                                 }else{
                                                     mGraphLinePoints[aIndex].Opacity = 0;
                                                 }
            });
        }

        /// <summary>
        /// Moves the last bar in the list, the today bar, along one segment, interpolating x and
        /// height linearly with v.
        /// </summary>
        System.Action<double> CreateTodayLineMoveAction(Tuple<double, double> start, Tuple<double, double> end)
        {
            var graphIndex = (mVerticalGraphLine.Count - 1);
            var line = mVerticalGraphLine[graphIndex];
            // On Android in adjust_home the bar is shortened by this quarter of the frame height,
            // as in LayoutAdjustHomeGraphFrame.
            double height0Opacity = mGraphFrame.Height * 0.25;

            return new System.Action<double>(v =>
            {
                var heightDifference = end.Item2 - start.Item2;
                var difference = (end.Item1 - start.Item1);
                var offsetHeight = mGraphTodayPoint.Height / 2.0; // NOTICE. MUST Square of width / height.
                // The baseline is the frame bottom plus the frame's downward shift in adjust_home,
                // and 30 + 132 = 162 otherwise.
                var graphHeight = (mState == GraphState.adjust_home) ? mGraphFrame.Height + offsetHeight : 30.0 + GRAPH_HEIGHT;
                if (mState == GraphState.adjust_home)
                {
                   // Only the bar height differs between the platforms; both set full opacity and
                   // a 1.5 width.
                   if (Device.OS == TargetPlatform.Android)
                    {
                        line.Opacity = 1;
                        line.Layout(new Rectangle(start.Item1 + difference * v - line.Width / 2, graphHeight - (start.Item2 + heightDifference * v), 1.5, (start.Item2 + heightDifference * v) - height0Opacity));
                    }
                    else
                    {
                        line.Opacity = 1;
                        line.Layout(new Rectangle(start.Item1 + difference * v - line.Width / 2, graphHeight - (start.Item2 + heightDifference * v), 1.5, (start.Item2 + heightDifference * v)));
                    }
                }else{
                    line.Opacity = 1;
                    line.Layout(new Rectangle(start.Item1 + difference * v - line.Width / 2, graphHeight - (start.Item2 + heightDifference * v), 1.5, (start.Item2 + heightDifference * v)));
                }
            });
        }

        /// <summary>
        /// Moves the today point along one segment, centered on the interpolated position. It fades
        /// by height only on Android in adjust_home.
        /// </summary>
        System.Action<double> CreateTodayPointMoveAction(Tuple<double, double> start, Tuple<double, double> end)
        {
            // The size is captured when the action is created, so the point needs its layout size
            // before StartAnimation.
            var width = mGraphTodayPoint.Width;
            var height = mGraphTodayPoint.Height;
            var offsetHeight = height / 2.0; // NOTICE. MUST Square of width / height.
            var graphHeight = (mState == GraphState.adjust_home) ? mGraphFrame.Height + offsetHeight : 30.0 + GRAPH_HEIGHT;
            return new System.Action<double>(v =>
            {
                var heightDifference = end.Item2 - start.Item2;
                var difference = (end.Item1 - start.Item1);
                mGraphTodayPoint.Opacity = 1;
                // The same thresholds as LayoutAdjustHomeGraphFrame: above a quarter of the frame
                // height the point fades in steps of 0.4, 0.6 and 0.8, and it is fully visible
                // above 40%.
                if (Device.OS == TargetPlatform.Android && mState == GraphState.adjust_home)
                {
                    double todayPointOpacity0 = mGraphFrame.Height * 0.4;
                    double todayPointOpacity1 = mGraphFrame.Height * 0.35;
                    double todayPointOpacity2 = mGraphFrame.Height * 0.3;
                    double todayPointOpacity3 = mGraphFrame.Height * 0.25;
                    double y = (graphHeight - (start.Item2 + heightDifference * v));
                    if (y > mGraphFrame.Height - todayPointOpacity3)
                    {
                        mGraphTodayPoint.Opacity = 0;
                    }
                    else if (y > mGraphFrame.Height - todayPointOpacity2)
                    {
                        mGraphTodayPoint.Opacity = 0.4;
                    }
                    else if (y > mGraphFrame.Height - todayPointOpacity1)
                    {
                        mGraphTodayPoint.Opacity = 0.6;
                    }
                    else if (y > mGraphFrame.Height - todayPointOpacity0)
                    {
                        mGraphTodayPoint.Opacity = 0.8;
                    }
                    else{
                        mGraphTodayPoint.Opacity = 1;
                    }
                }
                // Positioned with Layout directly, not through layout bounds, so the next layout
                // pass moves it back to where LayoutGraphFrame puts it.
                mGraphTodayPoint.Layout(new Rectangle(start.Item1 + difference * v - width / 2, 
                            graphHeight - (start.Item2 + heightDifference * v) - height / 2, 
                            width, height));
            });
        }
        #endregion ANIMATIONS

        #region GRAPH DATA MAPPING
        /// <summary>
        /// Converts raw values into pixel heights above the plot bottom for the current mState.
        /// States without a case return the input list itself.
        /// </summary>
        List<double> MappingDataToGraphSize(List<double> data)
        {
            List<double> result = data;
            switch (mState)
            {
                case GraphState.charge:
                    {
                        // Charge uses three scales: below 10 a linear 132/15 = 8.8 per unit, 10 to
                        // 100 one grid band of 132/7 ≈ 18.9 starting at band 5, and above 100 one
                        // band per 900 units starting at band 6.
                        int lineCount = HORIAONTAL_LINE_COUNT_CHARGE;
                        double graphUsedLines = 2 * lineCount - 1;
                        result = new List<double>();
                        foreach (var x in data)
                        {
                            var target = x;
                            // For example, 4 becomes 35.2.
                            double mappedX = x * (GRAPH_HEIGHT / graphUsedLines);
                            if (target > 10 && target <= 100)
                            {
                                // For example, 55 becomes (55 - 10) × (18.86 / 90) + 94.29 ≈
                                // 103.7.
                                mappedX = ((target - 10) * ((GRAPH_HEIGHT / (lineCount - 1)) / 90)) + (GRAPH_HEIGHT / (lineCount - 1)) * 5;
                            }
                            else if (target > 100)
                            {
                                // For example, 500 becomes (500 - 100) × (18.86 / 900) + 113.14 ≈
                                // 121.5.
                                mappedX = ((target - 100) * ((GRAPH_HEIGHT / (lineCount - 1)) / 900)) + (GRAPH_HEIGHT / (lineCount - 1)) * 6;
                            }
                            result.Add(mappedX);
                        }
                        break;
                    }
                case GraphState.adjust_home:
                case GraphState.adjust:
                    // An empty list is returned unchanged, so layout treats it as no samples.
                    if (data.Count > 0)
                    {
                        // The scale is chosen from the first, latest value only, so older values
                        // larger than 8 × pitch map above the plot height.
                        int vPitch = GetVerticalPitch(data[0]);
                        // Example: a latest value of 30 gives pitch 5 and a maximum of 40. In
                        // adjust each unit is then 132 / 40 = 3.3 pixels, so 30 maps to 99; in
                        // adjust_home 30 maps to 124.5.
                        double fullHeight = mState == GraphState.adjust ? GRAPH_HEIGHT : 166;
                        double maximum = vPitch * (HORIAONTAL_LINE_COUNT_ADJUST - 1);
                        result = new List<double>();
                        foreach (var x in data)
                        {
                            result.Add(x * (fullHeight / maximum));
                        }
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// Returns the value per grid band so that 8 bands cover the given count. For example, 12
        /// gives 2 (range 16) and 100 gives 20 (range 160).
        /// </summary>
        int GetVerticalPitch(double count)
        {
            switch (mState)
            {
                case GraphState.charge:
                    return 2;
                case GraphState.adjust:
                case GraphState.adjust_home:
                    // Brackets double at each step (8, 16, 40, 80, 160, 320), and counts above 320
                    // use 80. A zero or negative count falls in the first bracket.
                    if (count <= 8)
                    {
                        return 1;
                    }
                    else if (count > 8 && count <= 16)
                    {
                        return 2;
                    }
                    else if (count > 16 && count <= 40)
                    {
                        return 5;
                    }
                    else if (count > 40 && count <= 80)
                    {
                        return 10;
                    }
                    else if (count > 80 && count <= 160)
                    {
                        return 20;
                    }
                    else if (count > 160 && count <= 320)
                    {
                        return 40;
                    }
                    else
                    {
                        return 80;
                    }
                default:
                    return 0;
            }
        }

        #endregion GRAPH DATA MAPPING

        #region theme
        /// <summary>
        /// Colors come from the app's theme through the IBraroVex application; without it the
        /// defaults stay.
        /// </summary>
        public void SetTheme(IDordarioTheme aTheme)
        {
            // Changes only the stored colors; bars and points already created keep their colors
            // until the next Initialize.
            PointColor = aTheme.GetBackgroundColor(ThemeKeyLine);
            CurrentPointColor = aTheme.GetBackgroundColor(ThemeKeyCurrent);
        }
        #endregion theme
    }
}
