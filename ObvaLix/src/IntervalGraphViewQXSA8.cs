/*
 * Holds the items of a graph view and turns their raw values into whole-number percentages, each
 * raised to a minimum share. SetItems copies the items, runs NormalizeValues and stamps
 * LastUpdated, so the bindable property changes with each new set. Animate raises OnAnimate on
 * every assignment, and AnimationPosition is clamped to 0..1. The view itself is transparent and
 * ignores input.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;

namespace ObvaLix
{
    public class IntervalGraphViewQXSA8 : View
    {
        public static readonly Size DesiredSize = new Size(196, 196);
        public static readonly double MinAngle = 30;
        public static readonly double StartMargin = 5;
        public static readonly double EndBorderWidth = 5;
        public static readonly double EndMargin = 2;
        public static readonly double ArcThick = 5.5;
        public static readonly double ArcMargin = 2;
        public static readonly double IndexIconDistance = 70;
        public static readonly Color GraphColor1 = Color.FromHex("#323232");
        public static readonly Color GraphColor2 = Color.FromHex("#b2c728");
        public static readonly Color GraphColor3 = Color.FromHex("#2d808080");
        public static readonly Color GraphColor4 = Color.FromHex("#e31919");
        public static readonly Color GraphColorNoData = Color.FromRgba(173 / 255.0, 173 / 255.0, 173 / 255.0, 0.3);

        /// <summary>
        /// One graph entry: No sets the final order, Value is the raw amount, and NormalizedValue
        /// is the share NormalizeValues computes from it.
        /// </summary>
        public sealed class GraphItem
        {
            public int No { get; set; } = 1;
            public Color Color { get; set; } = Color.Transparent;
            public uint Value { get; set; }
            public uint NormalizedValue { get; set; }
            /// <summary>
            /// Orders ascending by Value, so the normalization loop meets the smallest items first.
            /// </summary>
            public static int CompareByValue(GraphItem obj1, GraphItem obj2)
            {
                return (int)obj1.Value - (int)obj2.Value;
            }
            public static int CompareByNo(GraphItem obj1, GraphItem obj2)
            {
                return obj1.No - obj2.No;
            }
        }

        public delegate void OnAnimateHandler();
        /// <summary>
        /// Starts with an empty handler, so the Animate setter can invoke the event without a null
        /// check even when nobody has subscribed.
        /// </summary>
        public event OnAnimateHandler OnAnimate = new OnAnimateHandler(delegate () { return; });

        private double mAnimate;
        public double Animate
        {
            get { return mAnimate; }
            set
            {
                mAnimate = value;
                OnAnimate();
            }
        }

        public static readonly BindableProperty LastUpdatedProperty = BindableProperty.Create("LastUpdated", typeof(DateTime), typeof(IntervalGraphViewQXSA8), DateTime.MinValue);
        public static readonly BindableProperty AnimationPositionProperty = BindableProperty.Create("AnimationPosition", typeof(double), typeof(IntervalGraphViewQXSA8), 1.0);

        public double AnimationPosition
        {
            get { return (double)GetValue(AnimationPositionProperty); }
            // Values outside the range are clamped, e.g. 1.4 is stored as 1.0 and -0.2 as 0.
            set { SetValue(AnimationPositionProperty, System.Math.Min(1.0, System.Math.Max(0, value)));}
        }
        private List<GraphItem> mItems = new List<GraphItem>();

        public IntervalGraphViewQXSA8()
        {
            base.BackgroundColor = Color.Transparent;
            base.InputTransparent = true;
        }

        public IReadOnlyList<GraphItem> Items
        {
            get { return mItems; }
        }

        /// <summary>
        /// The list receives references to the given GraphItem objects, so the caller's items get
        /// their NormalizedValue overwritten.
        /// </summary>
        public void SetItems(IReadOnlyList<GraphItem> items)
        {
            mItems.Clear();
            mItems.AddRange(items);
            NormalizeValues();
            // A fresh timestamp in the bindable property marks that the items changed.
            LastUpdated = DateTime.Now;
        }

        private DateTime LastUpdated
        {
            set {
                SetValue(LastUpdatedProperty, value);
            }
        }

        private void NormalizeValues()
        {
            // An empty list becomes one grey placeholder, which normalizes to 100.
            if (mItems.Count <= 0)
            {
                var item1 = new GraphItem
                {
                    No = 1,
                    Color = GraphColorNoData,
                    Value = 1,
                    NormalizedValue = 1
                };
                mItems.Add(item1);
            }
            mItems.Sort(GraphItem.CompareByValue);

            uint totalValue = 0;
            foreach (var item in mItems)
            {
                item.NormalizedValue = item.Value;
                totalValue += item.Value;
            }

            // All-zero values are handled the same way, and the real items are dropped.
            if (totalValue == 0)
            {
                mItems.Clear();
                var item1 = new GraphItem
                {
                    No = 1,
                    Color = GraphColorNoData,
                    Value = 1,
                    NormalizedValue = 1
                };
                mItems.Add(item1);
                totalValue = 1;
            }

            // The minimum share is 8, or less when 8 per item would exceed 100; e.g. 20 items give
            // 5.
            uint minValue = System.Math.Min(8u, 100u / (uint)mItems.Count);
            int underValueItemNo = -1;
            // Each pass rescales values to percentages of the current total, raises any item under
            // the minimum, and splits what remains among the items after the last raised one.
            // Passes repeat until none is raised. E.g. values 1, 9, 90: pass one raises 1 to 8,
            // leaving 92, and splits it as 9*92/99 = 8 and 90*92/99 = 83; pass two raises nothing,
            // so the result is 8, 8, 83, summing to 99 through integer division.
            do
            {
                underValueItemNo = -1;
                for (int no = 0; no < mItems.Count; no++)
                {
                    var item = mItems[no];
                    item.NormalizedValue = item.NormalizedValue * 100 / totalValue;
                    if (item.NormalizedValue < minValue)
                    {
                        item.NormalizedValue = minValue;
                        // Ends as the highest index raised in this pass.
                        underValueItemNo = no;
                    }
                }
                if (underValueItemNo != -1)
                {
                    // Share left after giving the minimum to every item up to that index, e.g. 100
                    // - 8 * 1 = 92.
                    var value = 100 - minValue * (uint)(underValueItemNo + 1);
                    uint totalUperValue = 0;
                    for (int no = underValueItemNo + 1; no < mItems.Count; no++)
                    {
                        totalUperValue += mItems[no].NormalizedValue;
                    }
                    for (int no = underValueItemNo + 1; no < mItems.Count; no++)
                    {
                        var item = mItems[no];
                        item.NormalizedValue = item.NormalizedValue * value / totalUperValue;
                    }
                }
                // The new total is the base for the next pass's percentage step.
                totalValue = 0;
                foreach (var item in mItems)
                {
                    totalValue += item.NormalizedValue;
                }
            } while (underValueItemNo != -1);

            // Restores ascending No order for readers of Items.
            mItems.Sort(GraphItem.CompareByNo);
        }
    }
}
