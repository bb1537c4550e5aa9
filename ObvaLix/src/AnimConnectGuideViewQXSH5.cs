/*
 * Draws the QXSH5 connect guidance as a target image and a thin vertical line that start
 * invisible. A single 1000 ms animation then grows, scales and fades them in, and optionally fades
 * in a balloon view as well. Initialize must have created both views before StartAnimation runs,
 * and AbortAnimation stops the animation through the same handle string.
 */
using DORDARIO_Lib;
using System;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// 接続ガイダンス矢印アニメーションビュークラス（QXSH5）
    /// </summary>
    internal sealed class AnimConnectGuideViewQXSH5 : AnimConnectGuideView
    {
        /// <summary>
        /// アニメーションハンドル文字列
        /// </summary>
        private static string ANIMATION_HANDLE = "ANIMATION_CONNECT_VIEW";

        /// <summary>
        /// 接続ボタン指定ビュー
        /// </summary>
        private BraroVex.DordarioImage mConnectImage;

        /// <summary>
        /// 赤線ビュー
        /// </summary>
        private BoxView mLineView;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AnimConnectGuideViewQXSH5() : base(60, 146)
        {
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        protected override void Initialize()
        {
            mConnectImage = new BraroVex.DordarioImage
            {
                Source = "cmn_figure_attention_connect_animetarget",
                Opacity = 0
            };
            // Opacity 0 here, and zero bounds for the line below, keep both views invisible until
            // the first animation frame sets them.
            AbsoluteLayout.SetLayoutFlags(mConnectImage, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mConnectImage, new Rectangle(0, 0, 60, 60));
            Children.Add(mConnectImage);

            mLineView = new BoxView
            {
                BackgroundColor = Color.FromRgb(227, 11, 32),
            };
            AbsoluteLayout.SetLayoutFlags(mLineView, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mLineView, new Rectangle(0, 0, 0, 0));
            Children.Add(mLineView);
        }

        /// <summary>
        /// ガイダンス矢印アニメーションを開始します。
        /// </summary>
        /// <param name="aBalloon">フキダシビュー</param>
        public override void StartAnimation(View aBalloon)
        {
            Animation animation = new Animation();
            Action<double> factory = (v) => {
                AbsoluteLayout.SetLayoutFlags(mLineView, AbsoluteLayoutFlags.None);
                // The 1-wide line sits at WidthRequest / 2 - 1 and starts 30 down, and its height
                // is the remaining height times v. For a 60 by 146 view it sits at x 29 and
                // reaches 116 tall.
                AbsoluteLayout.SetLayoutBounds(mLineView, new Rectangle(WidthRequest / 2 - 1, 30, 1, (HeightRequest - 30) * v));
            };
            AnimUtils.AddAnimation(animation, factory, 1000, 400, 400, 0.1, 1.0, Easing.CubicOut);
            Action<double> opacityFactory = (v) => {
                this.mLineView.Opacity = v;
            };
            // Uses the same timing arguments as the length animation, so the line fades in while
            // it grows.
            AnimUtils.AddAnimation(animation, opacityFactory, 1000, 400, 400, 0, 1.0, Easing.Linear);

            Action<double> scaleFactory = (v) => {
                this.mConnectImage.Scale = v;
            };
            // The image's scale and opacity share timing arguments, so it grows from 0.9 while
            // fading in.
            AnimUtils.AddAnimation(animation, scaleFactory, 1000, 300, 700, 0.9, 1.0, Easing.CubicOut);
            Action<double> opacityFactory2 = (v) => {
                this.mConnectImage.Opacity = v;
            };
            AnimUtils.AddAnimation(animation, opacityFactory2, 1000, 300, 700, 0, 1.0, Easing.Linear);

            if (aBalloon != null) {
                // Set to 0 first, so the balloon is not shown at full opacity before its own
                // segment raises it. A null balloon is simply not animated.
                aBalloon.Opacity = 0;
                Action<double> balloonFactory = (v) => {
                    aBalloon.Opacity = v;
                };
                AnimUtils.AddAnimation(animation, balloonFactory, 1000, 600, 400, 0, 1.0, Easing.Linear);
            }
            // Runs at a 20 ms rate for 1000 ms, and with no repeat callback it plays once.
            animation.Commit(this, ANIMATION_HANDLE, 20, 1000, null, null, null);
        }

        /// <summary>
        /// ガイダンス矢印アニメーションを中止します。
        /// </summary>
        public override void AbortAnimation()
        {
            this.AbortAnimation(ANIMATION_HANDLE);
        }
    }
}
