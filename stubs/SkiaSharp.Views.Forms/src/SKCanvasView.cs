// Stand-in for the SkiaSharp.Views.Forms package (not served here): a plain Xamarin.Forms view with
// no renderer behind it, which draws into its own SKSurface of its size.
using System;
using Xamarin.Forms;

namespace SkiaSharp.Views.Forms
{
	/// <summary>
	/// A view that is drawn by its PaintSurface handlers: each time it is laid out at a new size or
	/// InvalidateSurface is called, it makes a surface of its size and raises PaintSurface with it.
	/// </summary>
	public class SKCanvasView : View
	{
		public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;

		public void InvalidateSurface()
		{
			var info = new SKImageInfo((int)Math.Ceiling(Width), (int)Math.Ceiling(Height));
			// A view that has no size yet has nothing to draw on.
			if (info.Width <= 0 || info.Height <= 0) {
				return;
			}
			using (SKSurface surface = SKSurface.Create(info)) {
				PaintSurface?.Invoke(this, new SKPaintSurfaceEventArgs(surface, info));
			}
		}

		protected override void OnSizeAllocated(double width, double height)
		{
			base.OnSizeAllocated(width, height);
			InvalidateSurface();
		}
	}
}
