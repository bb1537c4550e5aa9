/*
 * Stacks an outer and an inner 75-square image as a tappable target marker and spins only the
 * outer image. StartTargetAnimation hands a rotation animation to a page and keeps the returned
 * name as a running flag. It restarts the animation each time it finishes. StopTargetAnimation
 * aborts the animation through the same page.
 */
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// ホームミッション全方位タブ　QXSH5専用
    /// 下マーカーのビュー
    /// </summary>
    internal class HomeMissionTargetButtonQXSH5 : DordarioCompoundControl
    {
        internal DordarioImage OuterImage { get; private set; }
        internal DordarioImage InnerImage { get; private set; }
        /// <summary>
        /// Non-null while an animation is running; StartTargetAnimation does nothing in that state,
        /// so animations cannot stack.
        /// </summary>
        internal string TargetAnimName { get; set; }

        private DordarioContentPage mAnimator;

        public HomeMissionTargetButtonQXSH5()
        {
            //ボタンの外部イメージ
            OuterImage = new DordarioImage()
            {
                InputTransparent = true,
                WidthRequest = 75,
                HeightRequest = 75,
                Source = "qx_sh5_point"
            };
            AbsoluteLayout.SetLayoutFlags(OuterImage, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(OuterImage, new Rectangle(0, 0, 75, 75));

            //ボタンの内部イメージ
            InnerImage = new DordarioImage()
            {
                InputTransparent = true,
                WidthRequest = 75,
                HeightRequest = 75,
                Source = "qx_sh5_point_center"
            };
            AbsoluteLayout.SetLayoutFlags(InnerImage, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(InnerImage, new Rectangle(0, 0, 75, 75));

            WidthRequest = 75;
            HeightRequest = 75;

            Children.Add(OuterImage);
            Children.Add(InnerImage);

            var theme = Application.Current as IBraroVex;
            if (null != theme)
            {
                var themeData = theme.GetTheme();
            }
        }

        internal void StartTargetAnimation(DordarioContentPage animator)
        {
            if (null == TargetAnimName)
            {
                //アニメーション定義
                var anim = new Animation((a) =>
                {
                    // The angle runs from 0 to 360 * 7 + 180 = 2700 degrees, seven and a half
                    // turns per run.
                    OuterImage.Rotation = a;
                }, 0, 360 * 7 + 180, null, null);
                mAnimator = animator;

                TargetAnimName = animator.StartAnimation(anim, 60000,
                    null, () =>
                    {
                        // The name is cleared first, so StopTargetAnimation only releases
                        // mAnimator; the animation then starts again on the same page.
                        TargetAnimName = null;
                        StopTargetAnimation();
                        StartTargetAnimation(animator);
                    }, 16);
            }
        }

        internal void StopTargetAnimation()
        {
            if (null != TargetAnimName)
            {
                // Relies on mAnimator stored by the call that started this animation.
                mAnimator.AbortAnimation(TargetAnimName);
                TargetAnimName = null;
            }
            // Cleared even when nothing was running.
            mAnimator = null;
        }
    }
}
