/*
 * Models a slanted progress gauge. It holds the goal, max and current values as bindable
 * properties and derives gauge geometry from Width, Height and a fixed 20° slope. Per-type sizing
 * and text-style constants live in two nested static classes, and the ProgressType given to the
 * constructor picks which goal ratio GoalCoord uses. Animation progress goes out through the
 * Animate setter, which raises OnAnimate for subscribers.
 */
using System;
using Xamarin.Forms;

using BraroVex;
namespace ObvaLix
{
	public class StepProgressViewQXSD9 : View
	{
        

        /// <summary>
        /// Fixed at construction; it selects the goal ratio that GoalCoord uses.
        /// </summary>
        public readonly ProgressType Type;

        /// <summary>
        /// This is the height left after removing the slope's rise across the full width. At Width
        /// 170 and the type A desired height tan(20°)·170 + 58 ≈ 119.88, this gives 58; at the type
        /// B size it gives 21.
        /// </summary>
        public double GaugeHeight
        {
            get
            {
                return (double)(Height - (Math.Tan(GaugeAngleRadian) * Width));
            }
        }
        /// <summary>
        /// x is a fixed fraction of Width, and y is the slope's rise over the distance from x to
        /// the right edge. For type A at Width 170: x = 115, y = tan(20°)·55 ≈ 20.0. A Type outside
        /// the two cases returns (0, 0).
        /// </summary>
        public Point GoalCoord
        {
            get
            {
                double x = 0;
                double y = 0;

                switch (Type)
                {
                    case ProgressType.ProgressTypeA:

                        x = (double)(Width * ProgressTypeAParams.GoalXRatio);
                        y = (double)(Math.Tan(GaugeAngleRadian) * (Width - x));

                        break;
                    case ProgressType.ProgressTypeB:

                        x = (double)(Width * ProgressTypeBParams.GoalXRatio);
                        y = (double)(Math.Tan(GaugeAngleRadian) * (Width - x));

                        break;
                }

                return new Point(x, y);
            }
        }


		/// <summary>
		/// There is no CLR setter, so the value changes only through SetValue or a binding; the
		/// default is 100.
		/// </summary>
		public static readonly BindableProperty GoalValueProperty = BindableProperty.Create ("GoalValue", typeof(int), typeof(StepProgressViewQXSD9), 100, BindingMode.TwoWay);
        public int GoalValue
        {
            get
            {
                return (int)GetValue(GoalValueProperty);
            }
        }

        public static readonly BindableProperty MaxValueProperty = BindableProperty.Create ("MaxValue", typeof(int), typeof(StepProgressViewQXSD9), 150, BindingMode.TwoWay);
        public int MaxValue
        {
            get
            {
                return (int)GetValue(MaxValueProperty);
            }
            set
            {
                // Clamps to GoalValue..LimitValue, and the limit wins if the goal is higher: 50
                // with goal 100 gives 100, and 200000 gives 100000. Only this setter clamps;
                // SetValue or a binding stores the raw value.
                int max = Math.Max(value, GoalValue);
                max = Math.Min(max, LimitValue);
                    
                SetValue(MaxValueProperty, max);
            }
        }

        private static readonly int LimitValue = 100000;

		public static readonly BindableProperty CurrentValueProperty = BindableProperty.Create ("CurrentValue", typeof(int), typeof(StepProgressViewQXSD9), 0, BindingMode.TwoWay);
        public int CurrentValue
        {
            get
            {
                return (int)GetValue(CurrentValueProperty);
            }
            set
            {
                // Keeps the value within 0..100000, so -5 is stored as 0.
                SetValue(CurrentValueProperty, Math.Min(LimitValue, Math.Max(0, value)));
            }
        }

		/// <summary>
		/// The default is read once, when the type's static fields initialize, so every instance
		/// shares that moment until Date is set.
		/// </summary>
		public static readonly BindableProperty DateProperty = BindableProperty.Create ("Date", typeof(DateTime), typeof(StepProgressViewQXSD9), DateTime.Now, BindingMode.TwoWay);
        public DateTime Date
        {
            get
            {
                return (DateTime)GetValue(DateProperty);
            }
            set
            {
                SetValue(DateProperty, value);
            }
        }

        public static readonly Color BaseColor = Color.FromRgba(0, 0, 0, 153);
        public static readonly Color CurrentValueColor = Color.FromRgba(81, 81, 81, 153);
        public static readonly Color ExtraValueColor = Color.FromRgba(183, 19, 19, 153);
        /// <summary>
        /// 20 degrees in radians. Its tangent, about 0.364, is the rise per unit of width in every
        /// geometry calculation here.
        /// </summary>
        public static readonly double GaugeAngleRadian = Math.PI * 20 / 180;
        public static readonly Color ExtraBorderColor = Color.FromRgb(56, 56, 56);
        public static readonly double ExtraBorderThick = 1;

		public static class ProgressTypeAParams
		{
            /// <summary>
            /// Declared above DesiredSize and GoalXRatio because static initializers run in text
            /// order; if it were moved below them, both would read it as 0.
            /// </summary>
            private static readonly double DesiredWidth = 170;
            /// <summary>
            /// The height is the slope's rise across the width plus 58, so GaugeHeight at this size
            /// is exactly 58.
            /// </summary>
            public static readonly Size DesiredSize = new Size(
                DesiredWidth,
                Math.Tan(StepProgressViewQXSD9.GaugeAngleRadian) * DesiredWidth + 58
            );

            /// <summary>
            /// 115 of 170 units, about 0.676 of the width.
            /// </summary>
            public static readonly double GoalXRatio = 115.0 / DesiredWidth;

            public static readonly string CurrentValueTextFont = "Oswald-Medium";
            public static readonly double CurrentValueTextSize = 15.0;
            public static readonly double CurrentPercentTextSize = 9.0;
            public static readonly Color CurrentValueTextColor = Color.White;
            public static readonly double CurrentVlueRightMargin = 10;
            public static readonly double CurrentVlueTopMargin = 15;

			public static readonly double TextFadeInAnimPosition = 1.0 / 3;
		}

		public static class ProgressTypeBParams
		{
            private static readonly double DesiredWidth = 110;
            /// <summary>
            /// The height is tan(20°)·110 + 21 ≈ 61.04, which leaves a GaugeHeight of 21.
            /// </summary>
            public static readonly Size DesiredSize = new Size(
                DesiredWidth,
                Math.Tan(StepProgressViewQXSD9.GaugeAngleRadian) * DesiredWidth + 21
            );

            public static readonly double GoalXRatio = 65.0 / DesiredWidth;

            public static readonly string DateTextFont = "Oswald-DemiBold";
            public static readonly double DateTextSize = 16.0;
            public static readonly Color DateTextColor = Color.White;

            public static readonly string WeekTextFont = "Oswald-Medium";
            public static readonly double WeekTextSize = 8.0;
            public static readonly Color WeekTextColor = Color.White;

            public static readonly Color SundayTextColor = Color.Black;
            public static readonly Color SundayTextBaseColor = Color.White;

            public static readonly double DateOffset = 28 + 10;
            public static readonly double DateRightMargin = 1;
		}

		public delegate void OnAnimateHandler(double position);

		public StepProgressViewQXSD9(ProgressType type)
		{
			Type = type;
			BackgroundColor = Color.Transparent;
		}

        public double Animate
        {
            get
            {
                return mAnimate;
            }
            set
            {
                mAnimate = value;
                // Raises OnAnimate with the stored offset added to AnimationPosition. With the
                // default position of 1.0, setting 0.5 passes 1.5.
                OnAnimate(AnimationPosition + mAnimate);
            }
        }

        private double mAnimate { get; set; }

        public static readonly BindableProperty AnimationPositionProperty = BindableProperty.Create ("AnimationPosition", typeof(double), typeof(StepProgressViewQXSD9), 1.0, BindingMode.TwoWay);
        public double AnimationPosition
        {
            get
            {
                return (double)GetValue(AnimationPositionProperty);
            }
            set
            {
                SetValue(AnimationPositionProperty, value);
            }
        }

        /// <summary>
        /// Starts with an empty handler so the Animate setter can raise it with no subscribers and
        /// no null check.
        /// </summary>
        public event OnAnimateHandler OnAnimate = (double a) => { };


        public enum ProgressType
        {
			ProgressTypeA, ProgressTypeB
		}
	}
}
