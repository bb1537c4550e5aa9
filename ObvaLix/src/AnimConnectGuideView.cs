/*
 * Draws a connect-guide figure: a connect image that fades and scales in, then a thin red vertical
 * line that grows downward, then an optional balloon that fades in, all on a single 1.5-second
 * timeline. Create picks a model-specific subclass for a watch model; several models share one
 * subclass, and unlisted models fall back to the QXMZ1 view. The constructor sets the requested
 * size and then calls the virtual Initialize, which builds the image and the line. StartAnimation
 * reads that size to scale the line. AbortAnimation stops the timeline by the same handle name
 * that StartAnimation commits under.
 */
using System;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    abstract class AnimConnectGuideView : AbsoluteLayout
    {
        protected DordarioImage mConnect;
        protected BoxView mLine;
        /// <summary>
        /// The single name used to commit and abort, so starting again replaces a running animation
        /// on this view rather than stacking a second one.
        /// </summary>
        static string ANIMATION_HANDLE = "ANIMATION_CONNECT_VIEW";

        /// <summary>
        /// Default size of 60 wide by 75 high, which the line length in StartAnimation is derived
        /// from.
        /// </summary>
        protected AnimConnectGuideView() : this(60, 75)
        {
        }

        protected AnimConnectGuideView(double aWidth, double aHeight)
        {
            WidthRequest = aWidth;
            HeightRequest = aHeight;
            // Initialize is virtual and is called from the base constructor, so an override runs
            // before the body of any derived constructor has set that class's own fields.
            Initialize();
        }

        public static AnimConnectGuideView Create(WatchConstants.WatchModel aWatchModel)
        {
            switch (aWatchModel) {
                case WatchConstants.WatchModel.QXSB1: return new AnimConnectGuideViewQXSB1();
                case WatchConstants.WatchModel.QXST8:
                    return new AnimConnectGuideViewQXST8();
                case WatchConstants.WatchModel.Eternital00:
                case WatchConstants.WatchModel.QXSA8:
                    return new AnimConnectGuideViewQXSA8();
                case WatchConstants.WatchModel.QXGX7: return new AnimConnectGuideViewQXGX7();
                case WatchConstants.WatchModel.QXGV1: return new AnimConnectGuideViewQXGV1();
                case WatchConstants.WatchModel.QXSV3:
                    return new AnimConnectGuideViewQXSV3();
                case WatchConstants.WatchModel.QXUS9: return new AnimConnectGuideViewQXUS9();
                case WatchConstants.WatchModel.QXSH5:
                    return new AnimConnectGuideViewQXSH5();
                case WatchConstants.WatchModel.Bushido4:
                case WatchConstants.WatchModel.QXGY8:
                    return new AnimConnectGuideViewQXGY8();
                case WatchConstants.WatchModel.QXGV3: return new AnimConnectGuideViewQXGV3();
                case WatchConstants.WatchModel.QXSQ9: return new AnimConnectGuideViewQXSQ9();
                case WatchConstants.WatchModel.QXSL9: return new AnimConnectGuideViewQXSL9();
                case WatchConstants.WatchModel.QXSD9:
                    return new AnimConnectGuideViewQXSD9();
                case WatchConstants.WatchModel.QXMZ1:
                    return new AnimConnectGuideViewQXMZ1();
                case WatchConstants.WatchModel.QXTF6: return new AnimConnectGuideViewQXTF6();
                case WatchConstants.WatchModel.QXTF7: return new AnimConnectGuideViewQXTF7();
                case WatchConstants.WatchModel.QXUN5: return new AnimConnectGuideViewQXUN5();
                // Unlisted models, including any added to the enum later, quietly get the QXMZ1
                // figure.
                default: return new AnimConnectGuideViewQXMZ1();
            }
        }

        protected virtual void Initialize()
        {
            mConnect = new DordarioImage()
            {
                Source = "cmn_figure_attention_connect_animetarget"
            };
            AbsoluteLayout.SetLayoutFlags(mConnect, AbsoluteLayoutFlags.XProportional);
            // Horizontally centred, 60 by 60, at the top. Only X is proportional, so the width and
            // height stay absolute.
            AbsoluteLayout.SetLayoutBounds(mConnect, new Rectangle(0.5, 0, 60, 60));
            Children.Add(mConnect);

            mLine = new BoxView()
            {
                BackgroundColor = Color.FromRgb(227, 11, 32)
            };
            AbsoluteLayout.SetLayoutFlags(mLine, AbsoluteLayoutFlags.None);
            // Starts with zero size, so the line stays invisible until the animation resizes it.
            AbsoluteLayout.SetLayoutBounds(mLine, new Rectangle(0, 0, 0, 0));
            Children.Add(mLine);
        }

        public virtual void StartAnimation(View aBalloon)
        {
            Layout rootView = this;
            Animation animation = new Animation();

            // image animation

            mConnect.Opacity = 0;
            Action<double> setConnectScale = v =>
            {
                mConnect.Scale = v;
            };
            // Runs from 300 to 1000 of 1500 ms, which is 0.2 to about 0.667 of the timeline,
            // scaling from 0.9 up to 1.
            AnimUtils.AddAnimation(animation, setConnectScale, 1500, 300, 700, 0.9, 1, Easing.CubicOut);

            Action<double> setConnectAlpha = v =>
            {
                mConnect.Opacity = v;
            };
            AnimUtils.AddAnimation(animation, setConnectAlpha, 1500, 300, 700, 0, 1.0, Easing.Linear);

            // line
            {
                // With the default 60 by 75 size, the line is 75 - 30 = 45 long at full length.
                double lineHeight = HeightRequest - (WidthRequest / 2);
                Action<double> action = v =>
                {
                    AbsoluteLayout.SetLayoutFlags(mLine, AbsoluteLayoutFlags.None);
                    // Kept 1 wide and centred at x = width/2 - 0.5 (29.5 by default). It starts 30
                    // down, the image's vertical midpoint, and its height grows from 10% to 100%
                    // of lineHeight.
                    AbsoluteLayout.SetLayoutBounds(mLine, new Rectangle(this.WidthRequest / 2 - 0.5, 30, 1, lineHeight * v));
                };
                // Runs from 800 to 1100 ms, which is about 0.533 to 0.733 of the timeline.
                AnimUtils.AddAnimation(animation, action, 1500, 800, 300, 0.1, 1, Easing.CubicOut);
            }

            Action<double> arrowAlpha = v =>
            {
                mLine.Opacity = v;
            };
            AnimUtils.AddAnimation(animation, arrowAlpha, 1500, 800, 300, 0, 1.0, Easing.Linear);

            // balloon
            if (aBalloon != null) {
                aBalloon.Opacity = 0;
                Action<double> onHandleLabel = v =>
                {
                    aBalloon.Opacity = v;
                };
                // Runs from 1100 to 1500 ms, which is about 0.733 to 1.0, so the balloon appears
                // last and finishes with the timeline.
                AnimUtils.AddAnimation(animation, onHandleLabel, 1500, 1100, 400, 0, 1.0, Easing.Linear);
            }

            // Start all
            animation.Commit(this, ANIMATION_HANDLE, 20, 1500, null, null);
        }

        public virtual void AbortAnimation()
        {
            this.AbortAnimation(ANIMATION_HANDLE);
        }
    }
}
