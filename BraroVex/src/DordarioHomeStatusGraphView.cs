/*
 * Stacks a graph image, a frame image over it, a point marker and a row of period labels in one
 * absolute layout. The graph image's Masked value is set to 0 by Clear and 1 by DrawGraphFrame,
 * and StartAnimation animates it from 0 to 1. Every public drawing call first aborts the running
 * animation, so two calls never drive Masked at once. The point is placed only when the graph is
 * complete, using the last data value and TotalDataCount.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// Status graph of the home screen: a frame image, the graph drawn from GraphData by
    /// DordarioHomeStatusGraphImage, a point on the latest value and the period labels under it.
    /// StartAnimation draws the graph from left to right; DrawGraphFrame shows it at once.
    /// </summary>
    public class DordarioHomeStatusGraphView : AbsoluteLayout
    {
        public static readonly string ThemeKey_Label = "DordarioHomeStatusGraphViewLabel";
        public static readonly string ThemeKey_CurrentLine = "DordarioHomeStatusGraphViewCurrentLine";

        private static readonly string ANIMATION_HANDLE = "DordarioHomeStatusGraphView";
        private static readonly uint ANIMATION_LENGTH = 1000;
        private static readonly double LABEL_FONT_SIZE = 8;
        private static readonly double LABEL_HEIGHT = 12;
        private static readonly double POINT_SIZE = 8;

        private readonly DordarioImage mFrame = new DordarioImage { Aspect = Aspect.Fill };
        private readonly DordarioHomeStatusGraphImage mGraph = new DordarioHomeStatusGraphImage { Aspect = Aspect.Fill };
        /// <summary>
        /// Starts invisible; only ShowTodayPoint makes it opaque.
        /// </summary>
        private readonly DordarioImage mTodayPoint = new DordarioImage { Opacity = 0 };
        private readonly StackLayout mLabels = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 0 };
        /// <summary>
        /// Never null, because the GraphData setter replaces null with an empty list.
        /// </summary>
        private List<double> mGraphData = new List<double>();
        private Color mLabelColor = Color.Default;

        public DordarioGraphView.GraphState State { get; set; }

        /// <summary>
        /// Number of periods across the graph.
        /// </summary>
        public int TotalDataCount {
            // Period is a double on the graph image, and the cast truncates it, so 7.9 reads back
            // as 7.
            get { return (int)mGraph.Period; }
            set { mGraph.Period = value; }
        }

        public List<double> GraphData {
            get { return mGraphData; }
            set {
                mGraphData = value ?? new List<double>();
                // The graph image receives the same list instance, so both read the same data.
                mGraph.GraphData = mGraphData;
            }
        }

        public ImageSource GraphFrame {
            set { mFrame.Source = value; }
        }

        public ImageSource GraphMask {
            set { mGraph.GraphMaskSource = value; }
        }

        public ImageSource GraphTodayPoint {
            set { mTodayPoint.Source = value; }
        }

        /// <summary>
        /// Labels use the color read at construction, so a later theme change does not recolor
        /// them. Old labels are removed before new ones are added. A null list throws in the
        /// foreach.
        /// </summary>
        public List<string> VerticalPeriodLabelText {
            set {
                mLabels.Children.Clear();
                foreach (var text in value) {
                    mLabels.Children.Add(new DordarioLabel {
                        Text = text,
                        FontSize = LABEL_FONT_SIZE,
                        TextColor = mLabelColor,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                    });
                }
            }
        }

        public DordarioHomeStatusGraphView()
        {
            SetLayoutFlags(mFrame, AbsoluteLayoutFlags.All);
            SetLayoutBounds(mFrame, new Rectangle(0, 0, 1, 1));
            SetLayoutFlags(mGraph, AbsoluteLayoutFlags.All);
            SetLayoutBounds(mGraph, new Rectangle(0, 0, 1, 1));
            // Width and Y are proportional, so the row spans the full width and, with Y of 1, sits
            // at the bottom. X and height are absolute, giving a 12-unit-tall row starting at x 0.
            SetLayoutFlags(mLabels, AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.YProportional);
            SetLayoutBounds(mLabels, new Rectangle(0, 1, 1, LABEL_HEIGHT));
            // Children draw in the order they are added: the graph goes under the frame, and the
            // point and labels go over both.
            Children.Add(mGraph);
            Children.Add(mFrame);
            Children.Add(mTodayPoint);
            Children.Add(mLabels);

            var current = Application.Current as IBraroVex;
            if (current != null) {
                mLabelColor = current.GetTheme().GetTextColor(ThemeKey_Label);
            }
        }

        /// <summary>
        /// Hides the graph and the point until it is drawn again.
        /// </summary>
        public void Clear()
        {
            this.AbortAnimation(ANIMATION_HANDLE);
            mGraph.Masked = 0;
            mTodayPoint.Opacity = 0;
        }

        public void DrawGraphFrame()
        {
            this.AbortAnimation(ANIMATION_HANDLE);
            mGraph.Masked = 1;
            ShowTodayPoint();
        }

        public void StartAnimation()
        {
            this.AbortAnimation(ANIMATION_HANDLE);
            mGraph.MaskedAnimationMode = DordarioImage.MaskAnimationMode.appearLeftToRight;
            mTodayPoint.Opacity = 0;
            // The completion callback does not check the aborted flag before it shows the point.
            new Animation(v => mGraph.Masked = v, 0, 1).Commit(this, ANIMATION_HANDLE, 16, ANIMATION_LENGTH, Easing.Linear,
                (v, aborted) => ShowTodayPoint());
        }

        /// <summary>
        /// Stops the drawing and shows the graph as it ends.
        /// </summary>
        public void ResetAnimation()
        {
            DrawGraphFrame();
        }

        /// <summary>
        /// Puts the point on the latest value; values run from 0 at the bottom to 1 at the top.
        /// </summary>
        private void ShowTodayPoint()
        {
            // Without data or a positive period there is nowhere to place the point. This check
            // also keeps the division below from dividing by zero.
            if (mGraphData.Count == 0 || TotalDataCount <= 0) {
                mTodayPoint.Opacity = 0;
                return;
            }
            // x is the last index over the period count: 5 values and a TotalDataCount of 10 give
            // a proportional position of 4 / 10 = 0.4.
            double x = (double)(mGraphData.Count - 1) / TotalDataCount;
            // Values are flipped because layout Y grows downward: a last value of 0.75 gives y
            // 0.25.
            double y = 1 - mGraphData[mGraphData.Count - 1];
            SetLayoutFlags(mTodayPoint, AbsoluteLayoutFlags.PositionProportional);
            // x and y are clamped to the range 0 to 1, so the 8 by 8 point stays inside the view
            // even when there are more values than periods or a value falls outside 0 to 1.
            SetLayoutBounds(mTodayPoint, new Rectangle(System.Math.Min(1, x), System.Math.Max(0, System.Math.Min(1, y)), POINT_SIZE, POINT_SIZE));
            mTodayPoint.Opacity = 1;
        }
    }
}
