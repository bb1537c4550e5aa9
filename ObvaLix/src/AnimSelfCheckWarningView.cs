/*
 * Draws a small animated warning badge. During the first 70% of a timed run, a Skia canvas strokes
 * the outline of a rounded triangle piece by piece. During the last 30%, a 21×21 attention image
 * is uncovered from left to right by widening its scroll-view wrapper. StartAnimation makes the
 * view visible and attaches a child to an Animation supplied by the caller. Each tick stores the
 * elapsed time in animationTime and invalidates the canvas. The paint handler then rebuilds the
 * whole frame from that single value, so no drawing state carries over between frames.
 */
using System;
using Xamarin.Forms;
using BraroVex;
using SkiaSharp;
using SkiaSharp.Views.Forms;

namespace ObvaLix
{
    public class AnimSelfCheckWarningView : AbsoluteLayout
    {
        private AbsoluteLayout mRoot;
        private SKCanvasView canvasView;
        private DordarioImage innerImage;
        private ScrollView imageWrap;

        /// <summary>
        /// Length of the whole run, in the same units as animationTime. Both start at 1, so a paint
        /// before StartAnimation shows the finished state: the outline is complete and the image is
        /// 21 wide. The view is still at opacity 0 at that point.
        /// </summary>
        private float totalAnimationTime = 1f;
        private float animationTime = 1f;

        /// <summary>
        /// Setting the elapsed time repaints at once. The paint handler clamps its ratios, so a
        /// value at or past totalAnimationTime renders the finished frame.
        /// </summary>
        public float AnimationTime
        {
            set
            {
                animationTime = value;
                canvasView.InvalidateSurface();
            }
        }

        public AnimSelfCheckWarningView()
        {
            this.WidthRequest = 25;
            this.HeightRequest = 25;
            Initialize();
        }

        /// <summary>
        /// Builds the layer stack. The 25×25 canvas goes inside mRoot first, then the image wrapper
        /// is added, so the image is drawn over the outline. The whole view starts fully
        /// transparent until StartAnimation sets its opacity.
        /// </summary>
        public void Initialize()
        {
            canvasView = new SKCanvasView();
            canvasView.PaintSurface += OnCanvasViewPaintSurface;
            SetLayoutFlags(canvasView, AbsoluteLayoutFlags.PositionProportional);
            SetLayoutBounds(canvasView, new Rectangle(0, 0, 25, 25));

            mRoot = new AbsoluteLayout
            {
                BackgroundColor = Color.Transparent,
                Children = { canvasView }
            };
            SetLayoutFlags(mRoot, AbsoluteLayoutFlags.None);
            SetLayoutBounds(mRoot, new Rectangle(0, 0, 25, 25));
            Children.Add(mRoot);

            innerImage = new DordarioImage()
            {
                Source = "qx_us9_selfcheck_attention",
                Aspect = Aspect.Fill,
            };

            SetLayoutFlags(innerImage, AbsoluteLayoutFlags.None);
            SetLayoutBounds(innerImage, new Rectangle(0, 0, 21, 21));

            // A disabled horizontal scroll view that starts 0 wide. The paint handler widens it up
            // to 21, so the image appears progressively from its left edge.
            imageWrap = new NoBarScrollView()
            {
                Orientation = ScrollOrientation.Horizontal,
                IsEnabled = false,
                Content = innerImage
            };
            SetLayoutFlags(imageWrap, AbsoluteLayoutFlags.None);
            SetLayoutBounds(imageWrap, new Rectangle(1, 0, 0, 21));
            Children.Add(imageWrap);

            this.Opacity = 0;

        }

        /// <summary>
        /// Redraws from the elapsed time. progress = animationTime / (0.7 × total), clamped to 1,
        /// is split into seven back-to-back stages. Their durations sum to exactly 1: (1−lt)/6 for
        /// the bottom half-line, lt/3 for each of three corner arcs, (1−lt)/3 for each sloped edge,
        /// and (1−lt)/6 for the closing half-line. Each stage computes its own localProgress in
        /// 0..1. The handler returns as soon as progress has not reached the next stage, so later
        /// pieces and the image reveal are skipped.
        /// </summary>
        void OnCanvasViewPaintSurface(object sender, SKPaintSurfaceEventArgs args)
        {
            var info = args.Info;
            var surface = args.Surface;
            var canvas = surface.Canvas;

            canvas.Clear();

            float progress = animationTime / (0.7f * totalAnimationTime);
            if(progress > 1f)
            {
                progress = 1f;
            }

            float sqrt3 = (float)Math.Sqrt(3);

            // Geometry is in canvas pixels. triH is half the surface width, lt is the corner
            // radius wallS as a fraction of triH, and height is the triangle's horizontal span.
            // For a 50-pixel surface: triH = 25, lt = 0.16, height ≈ 43.3, leftX ≈ 3.35, so the
            // first line runs from x = 25 to about 10.3.
            float triH = info.Width / 2f;
            float wallS = 4;
            float lt = wallS / triH;
            float height = sqrt3 * triH;

            //中心はinfo.Width/ 2, info.Height / 2
            float defX = info.Width / 2f;
            float defY = info.Height / 2f;

            // One stroke style, colour and width is shared by every line and arc in the frame.
            var paint = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                Color = new SKColor(188, 102, 0),
                IsAntialias = true,
                StrokeWidth = 2
            };

            //1本目の線、X進行
            float startX = defX;
            float baseY = triH / 2 + defY;
            float leftX = defX - height / 2;
            float firstLineEndX = leftX + lt * height;
            float nextAnimTime = (1 - lt) / 6;
            float localProgress = progress / ((1 - lt) / 6);
            if (localProgress > 1f) localProgress = 1f;
            // The bottom edge grows leftwards from the centre. The outline therefore opens at the
            // bottom middle, and the last stage closes it at the same point.
            canvas.DrawLine(startX - (startX - firstLineEndX) * localProgress, baseY, startX, baseY, paint);

            if(progress < nextAnimTime)
            {
                return;
            }

            //1つ目の弧
            float firstArcX = firstLineEndX;
            float firstArcY = baseY - wallS;
            float topArcX = defX, topArcY = defY - triH + 2 * wallS;
            using (var path = new SKPath())
            {
                localProgress = (progress - nextAnimTime) / ((1f / 3) * lt);
                if (localProgress > 1f) localProgress = 1f;

                var bounds = new SKRect(firstArcX - wallS, firstArcY - wallS, firstArcX + wallS, firstArcY + wallS);
                // Each corner arc has radius wallS and sweeps 120° scaled by localProgress. Skia
                // measures angles clockwise from the positive x axis, so start angles of 90°, 210°
                // and 330° place the three arcs at the bottom-left, top and bottom-right corners.
                path.AddArc(bounds, 90, 120 * localProgress);
                canvas.DrawPath(path, paint);
            }

            // Moves the stage boundary past this arc's duration. The same pattern follows every
            // piece.
            nextAnimTime += (1f / 3) * lt;
            if(progress < nextAnimTime)
            {
                return;
            }

            //30度線
            localProgress = (progress - nextAnimTime) / ((1f / 3) * (1 - lt));
            if (localProgress > 1f) localProgress = 1f;

            //30度線始点
            float leftLineStartX = leftX + lt * height / 2;
            float leftLineStartY = firstArcY - wallS / 2;

            //30度線終点
            float leftLineEndX = defX - (lt * height / 2), leftLineEndY = defY - triH + 2 * wallS - wallS / 2;
            canvas.DrawLine(leftLineStartX, leftLineStartY, leftLineStartX + (leftLineEndX - leftLineStartX) * localProgress, leftLineStartY + (leftLineEndY - leftLineStartY) * localProgress, paint);

            //弧の開始角度分のタイマーを進める
            nextAnimTime += (1f / 3) * (1 - lt);
            if(progress < nextAnimTime)
            {
                return;
            }

            using (var path = new SKPath())
            {
                localProgress = (progress - nextAnimTime) / ((1f / 3) * lt);
                if (localProgress > 1f) localProgress = 1f;

                SKRect bounds = new SKRect(topArcX - wallS, topArcY - wallS, topArcX + wallS, topArcY + wallS);
                path.AddArc(bounds, 210, 120 * localProgress);
                canvas.DrawPath(path, paint);
            }

            nextAnimTime += (1f / 3) * lt;
            if (progress < nextAnimTime)
            {
                return;
            }

            float rightX = defX + height / 2;
            // Mirrors the left edge with the y values swapped, so this line runs down from the top
            // corner to the bottom-right corner.
            float rightLineStartX = defX + lt * height / 2, rightLineStartY = leftLineEndY, rightLineEndX = rightX - lt * height / 2, rightLineEndY = leftLineStartY;
            localProgress = (progress - nextAnimTime) / ((1f / 3) * (1 - lt));
            if (localProgress > 1f) localProgress = 1f;
            canvas.DrawLine(rightLineStartX, rightLineStartY, rightLineStartX + (rightLineEndX - rightLineStartX) * localProgress, rightLineStartY + (rightLineEndY - rightLineStartY) * localProgress, paint);

            //弧の開始角度分のタイマーを進める
            nextAnimTime += (1f / 3) * (1 - lt);
            if (progress < nextAnimTime)
            {
                return;
            }

            using (var path = new SKPath())
            {
                localProgress = (progress - nextAnimTime) / ((1f / 3) * lt);
                if (localProgress > 1f) localProgress = 1f;

                var start = rightX - lt * height;
                var top = baseY - wallS;
                SKRect bounds = new SKRect(start - wallS, top - wallS, start + wallS, top + wallS);
                path.AddArc(bounds, 330, 120 * localProgress);
                canvas.DrawPath(path, paint);
            }

            nextAnimTime += (1f / 3) * lt;
            if (progress < nextAnimTime)
            {
                return;
            }

            //最後の線、X進行
            localProgress = (progress - nextAnimTime) / ((1f / 6) * (1 - lt));
            if (localProgress > 1f) localProgress = 1f;

            // The closing line starts where the bottom-right arc ends and grows back toward defX,
            // meeting the point where the first line began.
            float lastLineStartX = rightX - lt * height;
            float lastLineEndX = lastLineStartX - (lastLineStartX - defX) * localProgress;
            canvas.DrawLine(lastLineStartX, baseY, lastLineEndX, baseY, paint);

            // The image reveal uses raw time, not progress: rate = (animationTime − 0.7·total) /
            // (0.3·total), clamped to 0..1. This code is reached only once the closing line has
            // started, when rate may still be negative and is clamped to 0. With total = 1 and
            // animationTime = 0.85, rate = 0.5 and the wrapper is 10.5 wide.
            float showTime = 0.3f * totalAnimationTime;
            float animTime = animationTime - 0.7f * totalAnimationTime;
            float rate = animTime / showTime;
            if (rate < 0f)
            {
                rate = 0f;
            }
            else if (rate > 1f)
            {
                rate = 1f;
            }

            float horizontalWidth = 21f * rate;
            SetLayoutBounds(imageWrap, new Rectangle(1, 0, horizontalWidth, 21));
        }

        /// <summary>
        /// Resets the view to its start and registers a linear child on the caller's Animation
        /// between the fractions startTime and finishTime. The child only runs once the caller
        /// commits that parent. Each tick maps 0..1 onto 0..animationLength, and the finished
        /// callback sets the exact end time so the last frame drawn is the complete one.
        /// </summary>
        public void StartAnimation(Animation animation, double startTime, double finishTime, float animationLength)
        {
            this.Opacity = 1;
            animationTime = 0f;
            totalAnimationTime = animationLength;
            animation.Add(startTime, finishTime, new Animation((o) =>
            {
                animationTime = (float)(o * totalAnimationTime);
                canvasView.InvalidateSurface();
            }, 0, 1, Easing.Linear, () =>
            {
                animationTime = totalAnimationTime;
                canvasView.InvalidateSurface();
            }));
        }
    }
}
