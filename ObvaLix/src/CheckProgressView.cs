/*
 * Draws a progress bar with SkiaSharp on a canvas that fills the view. Each paint clears the
 * canvas and draws a full-width grey track, a blurred translucent outline and a gradient fill,
 * whose right ends are both placed at width times mProgress. updateProgress turns a percentage
 * into that fraction and requests a repaint.
 */
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace ObvaLix
{
    public class CheckProgressView : ContentView
    {

        /// <summary>
        /// Fraction of the bar to fill; assigning it directly does not trigger a repaint, whereas
        /// updateProgress does.
        /// </summary>
        public float mProgress = 0f;
        public Color StartColor
        {
            get => startColor;
        }
        public Color EndColor
        {
            get => endColor;
        }
        public bool Horizontal
        {
            get => horizontal;
        }

        /// <summary>
        /// Both gradient stops use the same colour, so the fill looks solid.
        /// </summary>
        Color startColor = Color.FromHex("#ff0019");
        Color endColor = Color.FromHex("#ff0019");
        /// <summary>
        /// Assigned only here, so the gradient always runs horizontally.
        /// </summary>
        bool horizontal = true;

        readonly SKCanvasView canvasView;

        public CheckProgressView()
        {
            canvasView = new SKCanvasView();
            canvasView.PaintSurface += OnCanvasViewPaintSurface;
            // The canvas is the view's only content, so its surface size follows the view's size.
            Content = canvasView;
        }

        void OnCanvasViewPaintSurface(object sender, SKPaintSurfaceEventArgs args)
        {
            SKImageInfo info = args.Info;
            SKSurface surface = args.Surface;
            SKCanvas canvas = surface.Canvas;

            canvas.Clear();
            SKPaint paintFill = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = Color.FromHex("#a9aaab").ToSKColor()
            };

            // Background track from x = 10 to the full width, covering the middle fifth of the
            // height.
            canvas.DrawRect(new SKRect(10, info.Height * 0.4f, info.Width, info.Height * 0.6f), paintFill);

            SKPaint paintBlur = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                Color = Color.FromHex("#4DFFFFFF").ToSKColor(),
                StrokeWidth = 4f,
                MaskFilter = SKMaskFilter.CreateBlur(SKBlurStyle.Normal, 4.0f, SKBlurMaskFilterFlags.HighQuality)
            };

            // A 10-pixel-tall band centred vertically, stroked with a blur to give a soft outline
            // around the filled part.
            canvas.DrawRect(
                new SKRect(10, info.Height / 2 - 5, info.Width * mProgress, info.Height / 2 + 5),
                paintBlur);


            SKColor[] colors = { StartColor.ToSKColor(), EndColor.ToSKColor() };

            SKPoint start = new SKPoint(0, 0);
            SKPoint end;
            if (Horizontal)
            {
                // The gradient ends at the filled length, so it stretches over the filled part
                // rather than over the whole track.
                end = new SKPoint(info.Width * mProgress, 0);
            }
            else
            {
                end = new SKPoint(0, info.Height);
            }

            var  shader = SKShader.CreateLinearGradient(start, end, colors, null, SKShaderTileMode.Clamp);
              

            SKPaint paintGrad = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Shader = shader
            };

            // Uses the same vertical extent as the track, so the fill covers it from x = 10 up to
            // the progress point.
            canvas.DrawRect(
                new SKRect(10, info.Height * 0.4f, info.Width * mProgress, info.Height * 0.6f),
                paintGrad);
        }

        public void updateProgress(int progress)
        {
            // Percent to fraction; for example, 45 gives 0.45, which on a 300-pixel-wide canvas
            // ends the bar at x = 135.
            mProgress = (float)progress / 100.0f;
            canvasView.InvalidateSurface();
        }

    }
}
