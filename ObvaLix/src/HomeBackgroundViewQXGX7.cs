/*
 * Shows a layered, non-interactive background made of four images in an absolute layout, and moves
 * them between five preset placements. The constructor scales the two placement lists to the
 * screen and adds the top, under, route and cover images. LayoutBackground snaps the images to the
 * placement chosen by mPosition. AnimateTo and AnimateToImpl then add translation and scale on top
 * of that layout to move toward another placement. The top image is clipped so nothing shows below
 * the view's vertical middle, and the under image so nothing shows above it. The route image
 * follows the top image's offset and scale, so Position should be set before animating.
 */
using System;
using System.Collections.Generic;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    public class HomeBackgroundViewQXGX7 : Xamarin.Forms.AbsoluteLayout
    {
        /// <summary>
        /// SpecRatio halves both the artwork size and every preset offset, so BackImageWidth is
        /// 1280 and BackImageHeight is 480 layout units.
        /// </summary>
        private static readonly double SpecRatio = 0.5;
        private static readonly double BackImageWidth = 2560 * SpecRatio;
        private static readonly double BackImageHeight = 960 * SpecRatio;

        /// <summary>
        /// X and Y give where the route overlay sits in the top image's unscaled coordinates. They
        /// are multiplied by the current placement's Scale when the overlay is positioned. Width
        /// and Height are the overlay's own size, 190 by 100.
        /// </summary>
        private static readonly Rectangle RouteImageBounds = new Rectangle(500, 90, 190, 100);
        private static readonly Point BackImageAnchorOffset = Point.Zero;
        private static readonly Point RouteImageAnchorOffset = Point.Zero;

        /// <summary>
        /// Five placements, one for each Position value from 0 to 4, so Position must stay in that
        /// range or the indexers throw. AdjustPositionInfo mutates these entries in place, so each
        /// instance owns its list and scales it exactly once. For example, entry 0 starts at X =
        /// -507 * 0.5 = -253.5 before screen scaling.
        /// </summary>
        private readonly List<ImagePositionInfo> TopImagePositions = new List<ImagePositionInfo>()
        {
            new ImagePositionInfo() { X = -507  * SpecRatio, Y =  0  * SpecRatio, Scale = 0.79 },
            new ImagePositionInfo() { X = -98   * SpecRatio, Y = -98 * SpecRatio, Scale = 0.83 },
            new ImagePositionInfo() { X = -648  * SpecRatio, Y = -50 * SpecRatio, Scale = 0.9  },
            new ImagePositionInfo() { X = -1482 * SpecRatio, Y = -96 * SpecRatio, Scale = 0.9  },
            new ImagePositionInfo() { X = -1612 * SpecRatio, Y = -244* SpecRatio, Scale = 0.9  },
        };
        /// <summary>
        /// Indexed in step with TopImagePositions. Here Y is an offset from the view's vertical
        /// middle, not from its top, because LayoutBackground adds Height / 2. Entries 0 and 2 hold
        /// the same values.
        /// </summary>
        private readonly List<ImagePositionInfo> UnderImagePositions = new List<ImagePositionInfo>()
        {
            new ImagePositionInfo() { X = -360  * SpecRatio, Y = -80  * SpecRatio, Scale = 0.68 },
            new ImagePositionInfo() { X = -3    * SpecRatio, Y = -18  * SpecRatio, Scale = 0.84 },
            new ImagePositionInfo() { X = -360  * SpecRatio, Y = -80  * SpecRatio, Scale = 0.68 },
            new ImagePositionInfo() { X = -1293 * SpecRatio, Y =  14  * SpecRatio, Scale = 0.91 },
            new ImagePositionInfo() { X = -1557 * SpecRatio, Y = -250 * SpecRatio, Scale = 0.86 },
        };

        public HomeBackgroundViewQXGX7()
        {
            // This must run before the images are built, because their starting Scale is read from
            // the already adjusted lists.
            AdjustPositionInfo();

            BackgroundColor = Color.Black;
            // Touches pass through this layout to whatever lies beneath it.
            InputTransparent = true;

            var initInfo = TopImagePositions[0];
            // With the anchor at the top-left, Scale grows the image right and down from its
            // layout origin. The clipping math relies on this, taking the bottom edge as Y +
            // BackImageHeight * Scale.
            mTopImage = new DordarioAnimatableImage(BackImageWidth, BackImageHeight)
            {
                AnchorX = 0,
                AnchorY = 0,
                Source = "qx_gx7_bg_top",
                Opacity = 0,
                Scale = initInfo.Scale,
            };
            var topImageBounds = new Rectangle(0, 0, BackImageWidth, BackImageHeight);
            Children.Add(mTopImage, topImageBounds, AbsoluteLayoutFlags.None);

            var initUnderInfo = UnderImagePositions[0];
            mUnderImage = new DordarioAnimatableImage(BackImageWidth, BackImageHeight)
            {
                AnchorX = 0,
                AnchorY = 0,
                Source = "qx_gx7_bg_under",
                Opacity = 0,
                Scale = initUnderInfo.Scale,
            };
            var underImageBounds = new Rectangle(0, 0, BackImageWidth, BackImageHeight);
            Children.Add(mUnderImage, underImageBounds, AbsoluteLayoutFlags.None);

            // The route overlay starts fully visible but is clipped away by SetPosition(0). Its
            // gradient radius is 2.5% of its height, which is 2.5 for a height of 100.
            mTopRouteImage = new DordarioAnimatableImage(RouteImageBounds.Width, RouteImageBounds.Height)
            {
                AnchorX = 0,
                AnchorY = 0,
                Source = "qx_gx7_bg_top2",
                Scale = initInfo.Scale,
                ClippingRectGradientRadius = RouteImageBounds.Height * 0.025,
            };
            Children.Add(mTopRouteImage, new Rectangle(0, 0, RouteImageBounds.Width, RouteImageBounds.Height), AbsoluteLayoutFlags.None);

            mCoverImage = new DordarioImage()
            {
                Aspect = Aspect.Fill,
                Source = "qx_gx7_bg_cover",
                Opacity = 0,
            };
            // The cover starts with zero bounds and no opacity. LayoutBackground stretches it over
            // the whole view, and SetPosition makes it opaque.
            Children.Add(mCoverImage, Rectangle.Zero, AbsoluteLayoutFlags.None);
        }

        public void LayoutBackground()
        {
            // Width and Height stay negative until the layout has been measured, so nothing is
            // positioned before then.
            if (Width < 0 || Height < 0)
            {
                return;
            }

            Device.BeginInvokeOnMainThread(() =>
            {
                // Each image gets fresh layout bounds and scale with its translation reset to 0,
                // which discards any offset left by a previous AnimateToImpl call.
                var topInfo = TopImagePositions[mPosition];
                var topImageBounds = new Rectangle(topInfo.X + BackImageAnchorOffset.X, topInfo.Y + BackImageAnchorOffset.Y,
                                           BackImageWidth, BackImageHeight);
                AbsoluteLayout.SetLayoutBounds(mTopImage, topImageBounds);
                mTopImage.TranslationX = 0;
                mTopImage.TranslationY = 0;
                mTopImage.Scale = topInfo.Scale;
                // Clips the top image so it ends at the vertical middle, converting screen units
                // back to image units by dividing by Scale. For example, with Height 600, Y 0 and
                // Scale 1, the bottom is at 480 and the middle at 300. That removes 180 and leaves
                // a clip height of 300.
                double clippingY = Height / 2;
                double clippingX = 0;
                double topImageY = topImageBounds.Y - BackImageAnchorOffset.Y;
                double topImageBottom = topImageY + BackImageHeight * mTopImage.Scale;
                double clippingHeight = Math.Max(0, (topImageBottom - clippingY) / mTopImage.Scale);
                mTopImage.ClippingRect = new Rectangle(clippingX, 0, BackImageWidth, BackImageHeight - clippingHeight);

                // Places the overlay where the route point of the scaled top image lands. With
                // topInfo X -300, Y 0 and Scale 1, it goes to (200, 90).
                var topRouteImageBounds = new Rectangle(topInfo.X + RouteImageBounds.X * topInfo.Scale + RouteImageAnchorOffset.X,
                                                          topInfo.Y + RouteImageBounds.Y * topInfo.Scale + RouteImageAnchorOffset.Y,
                                                          RouteImageBounds.Width, RouteImageBounds.Height);
                AbsoluteLayout.SetLayoutBounds(mTopRouteImage, topRouteImageBounds);
                mTopRouteImage.TranslationX = 0;
                mTopRouteImage.TranslationY = 0;
                mTopRouteImage.Scale = topInfo.Scale;

                var underInfo = UnderImagePositions[mPosition];
                double underClippingY = Height / 2;
                // The under image's top is placed at the middle plus underInfo.Y. A negative Y
                // lets it reach above the middle, and that part is clipped off below.
                var underImageBounds = new Rectangle(underInfo.X + BackImageAnchorOffset.X,
                                           underClippingY + underInfo.Y + BackImageAnchorOffset.Y,
                                           BackImageWidth, BackImageHeight);
                AbsoluteLayout.SetLayoutBounds(mUnderImage, underImageBounds);
                mUnderImage.TranslationX = 0;
                mUnderImage.TranslationY = 0;
                mUnderImage.Scale = underInfo.Scale;
                double underImageY = underImageBounds.Y - BackImageAnchorOffset.Y;
                // Measures how far the image starts above the middle, in image units. With a
                // middle of 300, an image top at 260 and Scale 0.8, it gives 40 / 0.8 = 50, so the
                // clip starts 50 units down. A zero or positive underInfo.Y clips nothing.
                clippingHeight = Math.Max(0, (underClippingY - underImageY) / mUnderImage.Scale);

                mUnderImage.ClippingRect = new Rectangle(clippingX, clippingHeight, BackImageWidth, BackImageHeight - clippingHeight);

                var coverImageBounds = new Rectangle(0, 0, Width, Height);
                AbsoluteLayout.SetLayoutBounds(mCoverImage, coverImageBounds);
            });
        }

        private int mPosition;

        /// <summary>
        /// Setting Position re-lays out all images and resets their visibility immediately, rather
        /// than only storing the value.
        /// </summary>
        public int Position
        {
            get { return mPosition; }
            set
            {
                SetPosition(value);
            }
        }

        private DordarioAnimatableImage mTopImage;
        private DordarioAnimatableImage mUnderImage;
        private DordarioImage mCoverImage;
        private DordarioAnimatableImage mTopRouteImage;

        private void SetPosition(int position)
        {
            // The field must be stored before LayoutBackground, which reads mPosition to pick the
            // placement.
            mPosition = position;

            LayoutBackground();

            mCoverImage.Opacity = 1;
            // Position 0 is the state where only the cover shows. The top and under images fade in
            // later through AnimateTo.
            if (mPosition == 0)
            {
                mTopImage.Opacity = 0;
                mUnderImage.Opacity = 0;

                // Shrinking the clip to an epsilon-sized rectangle at the overlay's bottom-right
                // corner hides the route image. AnimateTo reveals it later by growing the clip
                // leftward and upward from that corner.
                mTopRouteImage.ClippingRect = new Rectangle(RouteImageBounds.Width - double.Epsilon, RouteImageBounds.Height - double.Epsilon,
                                                            double.Epsilon, double.Epsilon);

                return;
            }

            mTopImage.Opacity = 1;
            mUnderImage.Opacity = 1;

            mTopRouteImage.ClippingRect = new Rectangle(0, 0, RouteImageBounds.Width, RouteImageBounds.Height);
        }

        /// <summary>
        /// animPosition runs from 0 to 1. From any position other than 0 it simply interpolates
        /// toward cardPosition. From position 0 it instead plays a fixed intro, moving toward
        /// placement 2 while fading the images in and revealing the route overlay.
        /// </summary>
        public void AnimateTo(int cardPosition, double animPosition)
        {
            if (mPosition == 0)
            {
                // The fade uses the first 400/1550 (about 0.258) of the progress. For example,
                // animPosition 0.129 gives opacity 0.5, and anything past 0.258 is capped at 1.
                double opacityPortion = 400 / 1550f;//short anim
                double opacityAnimate = animPosition / opacityPortion;
                if (opacityAnimate > 1)
                {
                    opacityAnimate = 1;
                }
                // The movement toward placement 2 uses the eased fade value, so it finishes
                // together with the fade.
                AnimateToImpl(2, Easing.CubicOut.Ease(opacityAnimate));

                //for Demo anim
                mTopImage.Opacity = opacityAnimate;
                mUnderImage.Opacity = opacityAnimate;

                // The route reveal waits until 250/1550 (about 0.161) of the progress. It then
                // remaps the rest to 0..1, so animPosition 0.58 gives about 0.5.
                double animPortion = 250 / 1550f;
                if (animPortion <= animPosition)
                {
                    double routeAnimPosition = (animPosition - animPortion) / (1 - animPortion);//long anim
                    double easePosition = Easing.CubicOut.Ease(routeAnimPosition);

                    double targetWidth = RouteImageBounds.Width;
                    double targetHeight = RouteImageBounds.Height;
                    // startRight is the clip's left edge, moving from the right edge toward 0 as
                    // the eased value grows. The vertical reveal is held at 80% until that edge
                    // comes within 6.5% of the width, about 12.35 of 190.
                    double startRight = targetWidth * (1 - (easePosition + double.Epsilon));
                    double end = targetWidth * 0.065f;
                    double scale = 1;
                    if (startRight > end)
                    {
                        scale = 0.8f;
                    }
                    else
                    {
                        // Near the end, the vertical factor grows from 0.8 toward (0.8 + 0.2)^2 =
                        // 1 at animPosition 1, so the overlay ends fully uncovered.
                        scale = Math.Pow(0.8f + (1 - 0.8f) * animPosition, 2);
                    }
                    // The clip's top edge moves up from the bottom by the eased value times the
                    // factor. With eased 0.5 and factor 0.8, it sits at 100 * (1 - 0.4) = 60.
                    double startTop = targetHeight * (1 - (easePosition * scale + double.Epsilon));
                    mTopRouteImage.ClippingRect = new Rectangle(startRight, startTop, targetWidth - startRight, targetHeight - startTop);
                }

                return;
            }

            AnimateToImpl(cardPosition, animPosition);
        }

        /// <summary>
        /// Works as offsets from the layout LayoutBackground set for Position. At animPosition 0
        /// the images stay at the current placement, and at 1 they reach cardPosition's placement.
        /// </summary>
        private void AnimateToImpl(int cardPosition, double animPosition)
        {
            var fromInfo = TopImagePositions[cardPosition];
            var currentInfo = TopImagePositions[Position];
            // DifferenceFrom returns the argument minus the receiver, so fromDiff is
            // cardPosition's values minus the current ones. Scaling it by animPosition moves
            // linearly toward cardPosition.
            var fromDiff = currentInfo.DifferenceFrom(fromInfo);

            mTopImage.TranslationX = fromDiff.X * animPosition;
            double topTransY = fromDiff.Y * animPosition;
            mTopImage.TranslationY = topTransY;
            mTopImage.Scale = currentInfo.Scale + fromDiff.Scale * animPosition;

            double fromRouteX = fromInfo.X + RouteImageBounds.X * fromInfo.Scale + RouteImageAnchorOffset.X;
            double fromRouteY = fromInfo.Y + RouteImageBounds.Y * fromInfo.Scale + RouteImageAnchorOffset.Y;
            // The overlay's target is computed the same way as in LayoutBackground, minus its
            // current laid-out X and Y. This keeps it on the top image's route point throughout
            // the move.
            mTopRouteImage.TranslationX = (fromRouteX - mTopRouteImage.X) * animPosition;
            mTopRouteImage.TranslationY = (fromRouteY - mTopRouteImage.Y) * animPosition;
            mTopRouteImage.Scale = mTopImage.Scale;

            double clippingY = Height / 2;
            double clippingX = 0;
            // The bottom edge combines the laid-out Y with the current translation and scale. This
            // keeps the cut at the vertical middle while the image moves.
            double topImageY = mTopImage.Y - BackImageAnchorOffset.Y;
            double transY = topTransY;
            double topImageBottom = topImageY + transY + BackImageHeight * mTopImage.Scale;
            double clippingHeight = Math.Max(0, (topImageBottom - clippingY) / mTopImage.Scale);
            mTopImage.ClippingRect = new Rectangle(clippingX, 0, BackImageWidth, BackImageHeight - clippingHeight);

            var currentUnderInfo = UnderImagePositions[Position];
            var fromUnderInfo = UnderImagePositions[cardPosition];
            var underDiff = currentUnderInfo.DifferenceFrom(fromUnderInfo);

            mUnderImage.TranslationX = underDiff.X * animPosition;
            double underTransY = underDiff.Y * animPosition;
            mUnderImage.TranslationY = underTransY;
            mUnderImage.Scale = currentUnderInfo.Scale + underDiff.Scale * animPosition;
            // The same as the under clip in LayoutBackground, but with the moving top edge. The
            // clip shrinks as the image slides down past the middle.
            double underY = mUnderImage.Y - BackImageAnchorOffset.Y + underTransY;
            clippingHeight = Math.Max(0, (clippingY - underY) / mUnderImage.Scale);
            mUnderImage.ClippingRect = new Rectangle(clippingX, clippingHeight, BackImageWidth, BackImageHeight - clippingHeight);
        }

        private void AdjustPositionInfo()
        {
            var defaultSize = new Size(320, 568);
            // Scales every preset by the larger of the width and height ratios to a 320 by 568
            // reference. For example, a 375 by 667 content area gives max(1.172, 1.174) = 1.174,
            // so top entry 0 becomes X ≈ -297.7 and Scale ≈ 0.928.
            double scale = Math.Max(App.Model.Navigation.ContentsArea.Width / defaultSize.Width, App.Model.Navigation.ContentsArea.Height / defaultSize.Height);
            foreach (var info in TopImagePositions)
            {
                info.Scale *= scale;
                info.X *= scale;
                info.Y *= scale;
            }
            foreach (var info in UnderImagePositions)
            {
                info.Scale *= scale;
                info.X *= scale;
                info.Y *= scale;
            }
        }

        sealed class ImagePositionInfo
        {
            public double X { get; set; }
            public double Y { get; set; }
            public double Scale { get; set; } = 1.0;

            /// <summary>
            /// Returns the argument minus this instance for each field, which is the change needed
            /// to go from this placement to the other.
            /// </summary>
            public ImagePositionInfo DifferenceFrom(ImagePositionInfo other)
            {
                return new ImagePositionInfo()
                {
                    X = other.X - X,
                    Y = other.Y - Y,
                    Scale = other.Scale - Scale,
                };
            }
        }
    }
}
