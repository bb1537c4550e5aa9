/*
 * Stacks two 75×75 images at the same origin. Only the outer one is rotated. StartTargetAnimation
 * runs the rotation through a page's StartAnimation. When that run finishes, it clears state and
 * starts itself again, so the spin loops until StopTargetAnimation aborts it. TargetAnimName being
 * non-null marks a running loop and blocks a second start.
 */
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    internal class HomeMissionTargetButtonQXSQ9 : DordarioCompoundControl
    {
        internal DordarioImage OuterImage { get; private set; }
        internal DordarioImage InnerImage { get; private set; }

        /// <summary>
        /// A null value means no rotation is running. Setting it from outside changes whether Start
        /// and Stop act.
        /// </summary>
        public string TargetAnimName { get; set; }

        public HomeMissionTargetButtonQXSQ9()
        {
            this.OuterImage = new DordarioImage()
            {
                InputTransparent = true,
                WidthRequest = 75,
                HeightRequest = 75,
                Source = "qx_sb1_ms_point",
            };
            AbsoluteLayout.SetLayoutFlags(this.OuterImage, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(this.OuterImage, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            this.InnerImage = new DordarioImage()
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

            this.Children.Add(this.OuterImage);
            this.Children.Add(this.InnerImage);
            IBraroVex uiKit = Application.Current as IBraroVex;
            if (uiKit != null)
            {
                IDordarioTheme theme = uiKit.GetTheme();
            }
        }

        /// <summary>
        /// The page is kept so that StopTargetAnimation aborts the animation on the same page that
        /// started it.
        /// </summary>
        DordarioContentPage mAnimator;
        internal void StartTargetAnimation(DordarioContentPage animator)
        {
            if (this.TargetAnimName == null)
            {
                Animation anim = new Animation((aVal) =>
                {
                    // The value runs from 0 to 2700 degrees, which is seven and a half full turns
                    // of the outer image.
                    OuterImage.Rotation = aVal;
                }, 0, 360 * 7.5, null, null);
                this.mAnimator = animator;
                this.TargetAnimName = animator.StartAnimation(anim, 60000, null, () =>
                {
                    // The name is cleared before Stop is called, so Stop skips the abort and only
                    // drops mAnimator. The null check in Start then passes, and a new cycle begins
                    // on the same page.
                    this.TargetAnimName = null;
                    this.StopTargetAnimation();
                    this.StartTargetAnimation(animator);
                }, 16);
            }
        }

        internal void StopTargetAnimation()
        {
            // When no animation is running, this only clears mAnimator.
            if (this.TargetAnimName != null)
            {
                this.mAnimator.AbortAnimation(this.TargetAnimName);
                this.TargetAnimName = null;
            }
            this.mAnimator = null;
        }
    }
}
