/*
 * Draws the QXSA8 connect hint: a connect image that fades and scales in, and a thin red line that
 * grows downward, with an optional balloon view faded in alongside. Initialize creates both views
 * so that neither shows yet. StartAnimation gathers every effect into one Animation committed
 * under a single name, and AbortAnimation cancels it by that same name.
 */
using System;
using Xamarin.Forms;
using BraroVex;

namespace ObvaLix
{
    sealed class AnimConnectGuideViewQXSA8 : AnimConnectGuideView
    {
        /// <summary>
        /// Shared by Commit and AbortAnimation; the two must match for cancellation to find the
        /// running animation.
        /// </summary>
        private static string ANIMATION_HANDLE = "ANIMATION_CONNECT_VIEW";

        private DordarioImage mConnectImage;
        private BoxView mLineView;
        
        public AnimConnectGuideViewQXSA8() : base(260.0, 97.0)
        {
        }

        protected override void Initialize()
        {
            /*
             * コネクト画像
             */
            mConnectImage = new DordarioImage()
            {
                Source = "cmn_st_figure_attention_connect",
                Opacity = 0,
            };
            AbsoluteLayout.SetLayoutFlags(mConnectImage, AbsoluteLayoutFlags.XProportional);
            // X 1 with XProportional aligns the 53-point image to the right edge, while Y stays
            // absolute at 4.
            AbsoluteLayout.SetLayoutBounds(mConnectImage, new Rectangle(1, 4, 53, 53));
            Children.Add(mConnectImage);

            /*
             * 丸～ボタン間の線
             */
            mLineView = new BoxView()
            {
                BackgroundColor = Color.FromRgb(237, 42, 29),
            };
            AbsoluteLayout.SetLayoutFlags(mLineView, AbsoluteLayoutFlags.None);
            // Zero-size bounds keep the line invisible until StartAnimation's callback resizes it.
            AbsoluteLayout.SetLayoutBounds(mLineView, new Rectangle(0, 0, 0, 0));
            Children.Add(mLineView);
        }

        public override void StartAnimation(View aBalloon)
        {
            /*
             * 丸～ボタン間の線 (上から下へ)
             */
            var aAnimation = new Animation();
            {
                Action<double> callback = (v) =>
                {
                    AbsoluteLayout.SetLayoutFlags(mLineView, AbsoluteLayoutFlags.None);
                    // The line is 1 point wide at a fixed x and grows down from y 30; its height
                    // is 68·v, e.g. 34 at v 0.5 and 68 at v 1.
                    AbsoluteLayout.SetLayoutBounds(mLineView, new Rectangle(WidthRequest / 2 + 103, 30, 1, 68 * v));
                };
                AnimUtils.AddAnimation(aAnimation, callback, 1000, 400, 400, 0.1, 1.0, Easing.CubicOut);
            }

            /*
             * 0-100/400-800(ms)
             */
            {
                Action<double> callback = (v) =>
                {
                    mLineView.Opacity = v;
                };
                // Uses the same timing arguments as the height callback, so the fade and the
                // growth run together.
                AnimUtils.AddAnimation(aAnimation, callback, 1000, 400, 400, 0, 1.0, Easing.Linear);
            }

            /*
             * コネクトが現れた時のアニメーション
             */
            {
                Action<double> callback = (v) =>
                {
                    mConnectImage.Scale = v;
                };
                AnimUtils.AddAnimation(aAnimation, callback, 1000, 200, 200, 0.5, 1.0, Easing.CubicOut);
            }

            {
                Action<double> callback = (v) =>
                {
                    mConnectImage.Opacity = v;
                };
                AnimUtils.AddAnimation(aAnimation, callback, 1000, 300, 700, 0, 1.0, Easing.Linear);
            }

            /*
             * 吹き出し
             */
            if (aBalloon != null)
            {
                // Zeroed before the commit so the balloon stays hidden until its fade reaches it.
                aBalloon.Opacity = 0;
                Action<double> callback = (v) =>
                {
                    aBalloon.Opacity = v;
                };
                AnimUtils.AddAnimation(aAnimation, callback, 1000, 600, 400, 0, 1.0, Easing.Linear);
            }

            // Runs every sub-animation together for 1000 ms, stepping every 20 ms, with no finish
            // callback and no repeat.
            aAnimation.Commit(this, ANIMATION_HANDLE, 20, 1000, null, null, null);
        }

        public override void AbortAnimation()
        {
            this.AbortAnimation(ANIMATION_HANDLE);
        }
    }
}
