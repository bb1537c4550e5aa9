using System;
using Xamarin.Forms;
using SkiaSharp;
using SkiaSharp.Views.Forms;

namespace ObvaLix
{
    /// <summary>
    /// Draws the self-check "OK" mark, a circle and then a check inside it, as one animated
    /// stroke; the counterpart of AnimSelfCheckWarningView.
    /// </summary>
    public class AnimSelfCheckOKView : AbsoluteLayout
    {
        private SKCanvasView canvasView;

        private float totalAnimationTime = 1f;
        private float animationTime = 1f;

        public float AnimationTime
        {
            set
            {
                animationTime = value;
                canvasView.InvalidateSurface();
            }
        }

        public AnimSelfCheckOKView()
        {
            this.WidthRequest = 25;
            this.HeightRequest = 25;

            canvasView = new SKCanvasView();
            canvasView.PaintSurface += OnCanvasViewPaintSurface;
            SetLayoutFlags(canvasView, AbsoluteLayoutFlags.None);
            SetLayoutBounds(canvasView, new Rectangle(0, 0, 25, 25));
            Children.Add(canvasView);

            this.Opacity = 0;
        }

        void OnCanvasViewPaintSurface(object sender, SKPaintSurfaceEventArgs args)
        {
            var info = args.Info;
            var canvas = args.Surface.Canvas;

            canvas.Clear();

            // The circle takes the first 70% of the time and the check the rest.
            float progress = totalAnimationTime <= 0 ? 1f : animationTime / totalAnimationTime;
            progress = Math.Max(0f, Math.Min(1f, progress));
            float circle = Math.Min(1f, progress / 0.7f);
            float check = Math.Max(0f, (progress - 0.7f) / 0.3f);

            var paint = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                Color = new SKColor(111, 223, 21),
                IsAntialias = true,
                StrokeWidth = 2
            };

            float size = Math.Min(info.Width, info.Height);
            var rect = new SKRect(2, 2, size - 2, size - 2);
            using (var path = new SKPath())
            {
                path.AddArc(rect, -90, 360 * circle);
                canvas.DrawPath(path, paint);
            }

            if (check > 0)
            {
                // The check goes down to its corner, then up to the right.
                var p1 = new SKPoint(size * 0.28f, size * 0.52f);
                var p2 = new SKPoint(size * 0.44f, size * 0.68f);
                var p3 = new SKPoint(size * 0.74f, size * 0.36f);
                float first = Math.Min(1f, check / 0.4f);
                canvas.DrawLine(p1, new SKPoint(p1.X + (p2.X - p1.X) * first, p1.Y + (p2.Y - p1.Y) * first), paint);
                if (check > 0.4f)
                {
                    float second = (check - 0.4f) / 0.6f;
                    canvas.DrawLine(p2, new SKPoint(p2.X + (p3.X - p2.X) * second, p2.Y + (p3.Y - p2.Y) * second), paint);
                }
            }
        }

        /// <summary>
        /// Adds this view's timing to the caller's parent animation between startTime and
        /// finishTime, given as fractions of that animation.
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
