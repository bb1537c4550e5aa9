// Stand-in for the SkiaSharp.Views.Forms package: see SKCanvasView.cs.
using System;

namespace SkiaSharp.Views.Forms
{
	public class SKPaintSurfaceEventArgs : EventArgs
	{
		public SKSurface Surface { get; }

		public SKImageInfo Info { get; }

		public SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info)
		{
			Surface = surface;
			Info = info;
		}
	}
}
