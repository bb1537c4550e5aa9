/*
 * A 75×75 tap target built from two stacked images, the outer of which can be spun in a repeating
 * loop. StartTargetAnimation keeps the animation name and the host page, so StopTargetAnimation
 * can abort it through the same page. A non-null TargetAnimName marks a running animation and
 * blocks a second start.
 */
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// ホームの地点登録ボタン。
    /// </summary>
    internal class HomeMissionTargetButtonQXSB1 : DordarioCompoundControl
    {
        private DordarioContentPage mAnimator;

        /// <summary>
        /// 外側の画像。
        /// </summary>
        internal DordarioImage OuterImage
        {
            get;
            private set;
        }

        /// <summary>
        /// 中心部分の画像。
        /// </summary>
        internal DordarioImage InnerImage
        {
            get;
            private set;
        }

        public string TargetAnimName { get; set; }

        public HomeMissionTargetButtonQXSB1()
        {
            this.OuterImage = new DordarioImage
            {
                InputTransparent = true,
                WidthRequest = 75,
                HeightRequest = 75,
                Source = "qx_sb1_ms_point",
            };
            // Both images are input-transparent and placed at the origin with automatic size, so
            // they overlap exactly and taps reach this control.
            AbsoluteLayout.SetLayoutFlags(this.OuterImage, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(this.OuterImage, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            this.InnerImage = new DordarioImage
            {
                InputTransparent = true,
                WidthRequest = 75,
                HeightRequest = 75,
                Source = "qx_sb1_ms_point_center",
            };
            AbsoluteLayout.SetLayoutFlags(this.InnerImage, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(this.InnerImage, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            this.WidthRequest = 75;
            this.HeightRequest = 75;
            // The inner image is added last, so it draws over the outer image that rotates beneath
            // it.
            this.Children.Add(this.OuterImage);
            this.Children.Add(this.InnerImage);
            if (Application.Current is IBraroVex icasio)
            {
                var theme = icasio.GetTheme();
            }
        }

        internal void StartTargetAnimation(DordarioContentPage animator)
        {
            // Only one rotation runs at a time: a call made while a name is stored does nothing.
            if (this.TargetAnimName == null)
            {
                // Only the outer image turns, from 0 to 2700 degrees, which is 7.5 turns per
                // cycle.
                var animation = new Animation(a =>
                {
                    this.OuterImage.Rotation = a;
                }, 0, 360 * 7.5);
                mAnimator = animator;
                // The completion callback clears the name before calling StopTargetAnimation, so
                // that call only drops mAnimator and aborts nothing. The StartTargetAnimation call
                // after it then passes its null check and begins a new cycle with the same page.
                this.TargetAnimName = animator.StartAnimation(animation, 1000 * 60, null, () =>
                {
                    this.TargetAnimName = null;
                    StopTargetAnimation();
                    StartTargetAnimation(animator);
                }, 16);
            }
        }

        internal void StopTargetAnimation()
        {
            if (this.TargetAnimName != null)
            {
                // The animation is aborted by its stored name through the page that started it;
                // clearing the name afterwards lets a later start run.
                this.mAnimator.AbortAnimation(this.TargetAnimName);
                this.TargetAnimName = null;
            }

            // The page reference is dropped even when no animation was running.
            mAnimator = null;
        }
    }
}
