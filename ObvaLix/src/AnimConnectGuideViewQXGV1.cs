/*
 * Draws a connection guide figure, an icon above a thin red vertical line, inside an absolute
 * layout, and animates it into view. Initialize creates the icon fully transparent and the line
 * with zero bounds, so nothing shows until StartAnimation runs. StartAnimation gathers every
 * property change into one Animation and commits it under ANIMATION_HANDLE. AbortAnimation stops
 * it by that same name, so both methods must keep using one handle. The lambdas write to the
 * fields Initialize creates, so Initialize has to run before StartAnimation.
 */
using System;
using Xamarin.Forms;
using BraroVex;

namespace ObvaLix
{
    /// <summary>
    /// 接続ガイド親機アニメーションビュー(QXGC1タイプ)
    /// </summary>
    internal sealed class AnimConnectGuideViewQXGV1 : AnimConnectGuideView
    {
        /// <summary> アニメーションのハンドル名 </summary>
        private static string ANIMATION_HANDLE = "ANIMATION_CONNECT_VIEW";

        #region views
        // control
        private DordarioImage mConnectImage;
        private BoxView mLineView;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AnimConnectGuideViewQXGV1() : base(260, 97) { }

        /// <summary>
        /// Initializes the view
        /// 必要な機器要素を作成する
        /// </summary>
        protected override void Initialize()
        {
            #region control

            mConnectImage = new DordarioImage()
            {
                Source = "cmn_st_figure_attention_connect",
                Opacity = 0,
            };
            // No layout flags are set here, so the bounds are absolute units: the 53 by 53 icon
            // spans x 1 to 54 and is centred near x 27.5, which is where the line is placed.
            AbsoluteLayout.SetLayoutBounds(mConnectImage, new Rectangle(1, -3, 53, 53));
            Children.Add(mConnectImage);

            mLineView = new BoxView()
            {
                BackgroundColor = Color.FromRgb(237, 42, 29),
            };
            AbsoluteLayout.SetLayoutFlags(mLineView, AbsoluteLayoutFlags.None);
            // Zero bounds hide the line until the height callback first sets them.
            AbsoluteLayout.SetLayoutBounds(mLineView, new Rectangle(0, 0, 0, 0));
            Children.Add(mLineView);
            #endregion
        }

        /// <summary>
        /// Starts the animation
        /// 　アニメーション開始
        /// </summary>
        public override void StartAnimation(View aBalloon)
        {
            Animation ani = new Animation();

            Action<double> lineHeight = (v) =>
            {
                AbsoluteLayout.SetLayoutFlags(mLineView, AbsoluteLayoutFlags.None);
                // The line stays one unit wide at x 27 from y 21, and its height is 77 times the
                // callback value, so v = 1 gives 77.
                AbsoluteLayout.SetLayoutBounds(mLineView, new Rectangle(27, 21, 1, 77*v));
            };
            AnimUtils.AddAnimation(ani, lineHeight, 900, 400, 400, 0.1, 1, Easing.CubicOut);

            Action<double> lineOpacity = (v) =>
            {
                mLineView.Opacity = v;
            };
            AnimUtils.AddAnimation(ani, lineOpacity, 900, 400, 400, 0, 1, Easing.Linear);

            Action<double> connectScale = (v) =>
            {
                mConnectImage.Scale = v;
            };
            AnimUtils.AddAnimation(ani, connectScale, 900, 200, 200, 0.5, 1, Easing.CubicOut);

            Action<double> connectOpacity = (v) =>
            {
                mConnectImage.Opacity = v;
            };
            AnimUtils.AddAnimation(ani, connectOpacity, 900, 300, 700, 0, 1, Easing.Linear);

            if (aBalloon != null)
            {
                // The balloon is hidden first so it does not show before its own fade starts.
                aBalloon.Opacity = 0;

                Action<double> balloonOpacity = (v) =>
                {
                    aBalloon.Opacity = v;
                };
                AnimUtils.AddAnimation(ani, balloonOpacity, 900, 600, 400, 0, 1, Easing.Linear);
            }

            // Commit runs at 20 ms per frame for 900 ms, the same total that is passed to each
            // AddAnimation.
            ani.Commit(this, ANIMATION_HANDLE, 20, 900);
        }

        /// <summary>
        /// Aborts the animation
        /// アニメーションの中断
        /// </summary>
        public override void AbortAnimation()
        {
            this.AbortAnimation(ANIMATION_HANDLE);
        }
    }
}
