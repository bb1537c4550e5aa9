using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// Battery gauge of three images: the left end, the middle stretched to BatteryLevel percent
    /// of its full width, and the right end. At LOW_LEVEL percent or less the left end turns to
    /// LeftGageImageLow. StartAnimation fills the gauge from empty.
    /// </summary>
    public class DordarioBatteryMeter : StackLayout
    {
        public enum MetterState
        {
            Charged,
        }

        private static readonly string ANIMATION_HANDLE = "DordarioBatteryMeter";
        private static readonly double CENTER_MAX_WIDTH = 60;
        private static readonly int LOW_LEVEL = 20;
        private static readonly uint ANIMATION_LENGTH = 600;

        private readonly DordarioImage mLeft = new DordarioImage { Aspect = Aspect.Fill };
        private readonly DordarioImage mCenter = new DordarioImage { Aspect = Aspect.Fill, WidthRequest = 0 };
        private readonly DordarioImage mRight = new DordarioImage { Aspect = Aspect.Fill };
        private ImageSource mLeftGageImage;
        private ImageSource mLeftGageImageLow;
        private int mBatteryLevel;

        public MetterState State { get; set; }

        public ImageSource LeftGageImage {
            set {
                mLeftGageImage = value;
                UpdateLeft();
            }
        }

        public ImageSource LeftGageImageLow {
            set {
                mLeftGageImageLow = value;
                UpdateLeft();
            }
        }

        public ImageSource CenterGageImage {
            set { mCenter.Source = value; }
        }

        public ImageSource RightGageImage {
            set { mRight.Source = value; }
        }

        /// <summary>
        /// Remaining charge in percent, 0 to 100.
        /// </summary>
        public int BatteryLevel {
            get { return mBatteryLevel; }
            set {
                mBatteryLevel = System.Math.Max(0, System.Math.Min(100, value));
                UpdateLeft();
                ResetAnimation();
            }
        }

        public DordarioBatteryMeter()
        {
            Orientation = StackOrientation.Horizontal;
            Spacing = 0;
            Children.Add(mLeft);
            Children.Add(mCenter);
            Children.Add(mRight);
        }

        /// <summary>
        /// Width of the middle part for the current level.
        /// </summary>
        private double GageWidth {
            get { return CENTER_MAX_WIDTH * mBatteryLevel / 100; }
        }

        public void StartAnimation()
        {
            this.AbortAnimation(ANIMATION_HANDLE);
            var target = GageWidth;
            new Animation(v => mCenter.WidthRequest = v, 0, target).Commit(this, ANIMATION_HANDLE, 16, ANIMATION_LENGTH, Easing.CubicOut);
        }

        /// <summary>
        /// Stops the filling and shows the gauge at its level.
        /// </summary>
        public void ResetAnimation()
        {
            this.AbortAnimation(ANIMATION_HANDLE);
            mCenter.WidthRequest = GageWidth;
        }

        private void UpdateLeft()
        {
            mLeft.Source = (mBatteryLevel <= LOW_LEVEL && mLeftGageImageLow != null) ? mLeftGageImageLow : mLeftGageImage;
        }
    }
}
