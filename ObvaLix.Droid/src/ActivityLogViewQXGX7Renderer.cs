/*
 * Registers an Android renderer that draws an activity log. The picture is a gauge with tick marks
 * and a bracket-shaped frame at each side edge, and between them the logged points as square dots
 * with start, goal and memory icons. The renderer creates one custom native view when an element
 * attaches and disposes it when the element goes away. That view reaches the element through its
 * Owner back-reference and redraws everything from the element's properties on each draw, so a
 * change of LastLogChanged only needs to invalidate. All sizes come from the element in
 * density-independent units and are multiplied by the display density.
 */
[assembly: Xamarin.Forms.ExportRenderer(typeof(ObvaLix.ActivityLogViewQXGX7), typeof(ObvaLix.Droid.ActivityLogViewQXGX7Renderer))]

namespace ObvaLix.Droid {
    using System;
    using System.ComponentModel;
    using Android.Content;
    using Android.Graphics;
    using Android.OS;
    using AView = Android.Views.View;
    using AViewGroup = Android.Views.ViewGroup;
    using Android.Views;
    using Android.Widget;
    using Xamarin.Forms.Platform.Android;


    public class ActivityLogViewQXGX7Renderer : Xamarin.Forms.Platform.Android.ViewRenderer {


        /// <summary>
        /// Same object as Control once set; kept with its own type so detaching can dispose it and
        /// property changes can invalidate it.
        /// </summary>
        private ActivityLogViewImpl mNativeView;


        public ActivityLogViewQXGX7Renderer() {
        }


        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Xamarin.Forms.View> e) {
            base.OnElementChanged(e);

            if (this.Element != null) {
                // Control is null only on the first attach; a later element change reuses the
                // existing native view, whose Owner still points at this renderer.
                if(this.Control == null) {
                    mNativeView = new ActivityLogViewImpl(this.Context);
                    mNativeView.Owner = this;
                    this.SetNativeControl(mNativeView);
                }
            }
            else {
                // The element is gone, so the native view is disposed together with the paint and
                // bitmaps it holds.
                if(mNativeView != null) {
                    mNativeView.Dispose();
                    mNativeView = null;
                }
            }
        }


        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) {
            base.OnElementPropertyChanged(sender, e);
            // Only this property triggers a redraw; other element properties read while drawing
            // show up whenever the view next redraws for any reason.
            if(e.PropertyName.Equals(ActivityLogViewQXGX7.LastLogChangedProperty.PropertyName)) {
                this.Invalidate();
                mNativeView?.Invalidate();
            }
        }


        /// <summary>
        /// Each draw of the renderer also schedules a redraw of the native child.
        /// </summary>
        protected override void OnDraw(Canvas canvas) {
            base.OnDraw(canvas);
            if(mNativeView != null) {
                mNativeView.Invalidate();
            }
        }


        /// <summary>
        /// Keeps one Paint and three bitmaps looked up by drawable name in the application package,
        /// and draws everything in OnDraw from the owner's element.
        /// </summary>
        private class ActivityLogViewImpl : AView {

            public ActivityLogViewQXGX7Renderer Owner {
                get; set;
            }

            private Paint mPaint;
            private Bitmap mStartIcon;
            private Bitmap mGoalIcon;
            private Bitmap mMemoryIcon;


            public ActivityLogViewImpl(Context context) : base(context) {
                mPaint = new Paint();
                // Drawables are found by name at run time, so these three names must exist as
                // drawable resources of the application package.
                var resId = context.Resources.GetIdentifier(
                    "qx_gx7_face_start", "drawable", context.PackageName);
                mStartIcon = BitmapFactory.DecodeResource(context.Resources, resId);
                resId = context.Resources.GetIdentifier(
                    "qx_gx7_face_goal", "drawable", context.PackageName);
                mGoalIcon = BitmapFactory.DecodeResource(context.Resources, resId);
                resId = context.Resources.GetIdentifier(
                    "qx_gx7_face_memory", "drawable", context.PackageName);
                mMemoryIcon = BitmapFactory.DecodeResource(context.Resources, resId);
            }


            /// <summary>
            /// Each field is nulled after it is disposed, so a repeated Dispose skips it; clearing
            /// Owner drops the link back to the renderer.
            /// </summary>
            protected override void Dispose(bool disposing) {
                base.Dispose(disposing);
                this.Owner = null;
                if(mPaint != null) {
                    mPaint.Dispose();
                    mPaint = null;
                }
                if(mStartIcon != null) {
                    mStartIcon.Dispose();
                    mStartIcon = null;
                }
                if(mGoalIcon != null) {
                    mGoalIcon.Dispose();
                    mGoalIcon = null;
                }
                if(mMemoryIcon != null) {
                    mMemoryIcon.Dispose();
                    mMemoryIcon = null;
                }
            }


            /// <summary>
            /// The background fill replaces the previous frame; the gauge is drawn every time, the
            /// log only when there is at least one coordinate.
            /// </summary>
            protected override void OnDraw(Canvas canvas) {
                var element = this.Owner.Element as ActivityLogViewQXGX7;

                canvas.DrawColor(element.BackgroundColor.ToAndroid());

                this.DrawGauge(canvas, element);

                if(element.LogCoords.Count > 0) {
                    this.DrawLog(canvas, element);
                }
            }


            private void DrawLog(Canvas canvas, ActivityLogViewQXGX7 element) {
                float density = this.Resources.DisplayMetrics.Density;

                mPaint.Color = element.LineColor.ToAndroid();
                mPaint.SetStyle(Paint.Style.FillAndStroke);

                // The log area starts where the left frame ends plus the inner margin and is
                // mirrored on the right: with mark 4, outer margin 2, frame 6, inner margin 2 and
                // density 2, lefttPos is 28 px, and a 400 px wide view clips to 28..372.
                float lefttPos = (float)(element.GaugeMarkWidth
                                  + element.GaugeFrameOuterMargin
                                  + element.GaugeFrameWidth
                                  + element.GaugeFrameInnerMargin) * density;
                RectF logRect = new RectF(lefttPos, 0, this.Width - lefttPos, this.Height);
                // Save and the Restore at the end keep the clip to this method.
                canvas.Save();
                canvas.ClipRect(logRect);

                float dotSize = ((float)element.LogDotSize) * density;
                int i = 0;
                int count = element.LogCoords.Count;
                PointF start = null;
                PointF goal = null;
                RectF dotRect = new RectF(0, 0, dotSize, dotSize);
                // Each coordinate becomes a dotSize square centred on it; the first point is kept
                // as start and the last as goal, so a single point yields only a start icon.
                foreach(var logCoord in element.LogCoords) {
                    var x = ((float)logCoord.X) * density;
                    var y = ((float)logCoord.Y) * density;
                    dotRect.OffsetTo(x - dotSize / 2, y - dotSize / 2);
                    canvas.DrawRect(dotRect, mPaint);
                    if(i == 0) {
                        start = new PointF(x, y);
                    }
                    else if(i == count - 1) {
                        goal = new PointF(x, y);
                    }
                    ++i;
                }

                // The icon is centred on the point; the source rectangle is the top-left
                // iconSize-pixel square of the bitmap, drawn into a destination of the same size.
                if(start != null) {
                    var iconSize = ((float)element.StartIconSize) * density;
                    start.Offset(-iconSize / 2, -iconSize / 2);
                    var destRect = new RectF(start.X, start.Y, start.X + iconSize, start.Y + iconSize);
                    var srcRect = new Rect(0, 0, (int)iconSize, (int)iconSize);
                    canvas.DrawBitmap(mStartIcon, srcRect, destRect, null);
                }

                if(goal != null) {
                    var iconSize = ((float)element.GoalIconSize) * density;
                    goal.Offset(-iconSize / 2, -iconSize / 2);
                    var destRect = new RectF(goal.X, goal.Y, goal.X + iconSize, goal.Y + iconSize);
                    var srcRect = new Rect(0, 0, (int)iconSize, (int)iconSize);
                    canvas.DrawBitmap(mGoalIcon, srcRect, destRect, null);
                }

                // Memory icons are centred horizontally on each point, with their bottom edge on
                // the dot's bottom edge: with height 40 px, dot 8 px and y 100 px, the icon spans
                // 64..104.
                float iconWidth = ((float)element.MemoryIconWidth) * density;
                float iconHeight = ((float)element.MemoryIconHeight) * density;
                var srcRect2 = new Rect(0, 0, (int)iconWidth, (int)iconHeight);
                var destRect2 = new RectF(0, 0, iconWidth, iconHeight);
                foreach(var memCoord in element.PointMemoryCoords) {
                    var x = ((float)memCoord.X) * density;
                    var y = ((float)memCoord.Y) * density;
                    destRect2.OffsetTo(x - iconWidth / 2, y - iconHeight + dotSize / 2);
                    canvas.DrawBitmap(mMemoryIcon, srcRect2, destRect2, null);
                }
                canvas.Restore();
            }


            /// <summary>
            /// Draws three tick marks on each side edge, centred vertically and one interval apart,
            /// then a bracket-shaped frame inside each column of marks.
            /// </summary>
            private void DrawGauge(Canvas canvas, ActivityLogViewQXGX7 element) {
                float density = this.Resources.DisplayMetrics.Density;

                mPaint.Color = element.LineColor.ToAndroid();
                mPaint.SetStyle(Paint.Style.FillAndStroke);

                float height = (float)this.Height / 2.0f;
                float thick = ((float)element.GaugeThick) * density;
                float markWidth = ((float)element.GaugeMarkWidth) * density;
                float markInterval = ((float)element.GaugeMarkInterval) * density;

                // A mark is markWidth wide and thick high, centred on the view's vertical middle;
                // the right one is the same rectangle shifted so it ends at the right edge.
                float rectTopPos = height - thick / 2.0f;
                RectF topLeftRect = new RectF(0, rectTopPos, markWidth, rectTopPos + thick);
                canvas.DrawRect(topLeftRect, mPaint);

                RectF topRightRect = new RectF(topLeftRect);
                topRightRect.Offset(this.Width - markWidth, 0);
                canvas.DrawRect(topRightRect, mPaint);

                // Moving up one interval and then down two draws the marks above and below the
                // centre one; topLeftRect ends at the lower mark, and its Right is still
                // markWidth.
                topLeftRect.Offset(0, -markInterval);
                canvas.DrawRect(topLeftRect, mPaint);
                topLeftRect.Offset(0, markInterval * 2);
                canvas.DrawRect(topLeftRect, mPaint);

                topRightRect.Offset(0, -markInterval);
                canvas.DrawRect(topRightRect, mPaint);
                topRightRect.Offset(0, markInterval * 2);
                canvas.DrawRect(topRightRect, mPaint);

                // The frame starts GaugeFrameOuterMargin past the marks. The left contour traces a
                // '[' with a full-height bar at leftPos and top and bottom arms frameWidth long,
                // every stroke thick wide.
                float innerMargin = ((float)element.GaugeFrameOuterMargin) * density;
                float frameWidth = ((float)element.GaugeFrameWidth) * density;
                float leftPos = topLeftRect.Right + innerMargin;
                Path path = new Path();
                path.MoveTo(leftPos, 0);
                path.LineTo(leftPos + frameWidth, 0);
                path.LineTo(leftPos + frameWidth, thick);
                path.LineTo(leftPos + thick, thick);
                path.LineTo(leftPos + thick, this.Height - thick);
                path.LineTo(leftPos + frameWidth, this.Height - thick);
                path.LineTo(leftPos + frameWidth, this.Height);
                path.LineTo(leftPos, this.Height);
                path.Close();
                canvas.DrawPath(path, mPaint);

                // The right frame mirrors the left as a ']' that ends the same margin before the
                // right-hand marks.
                leftPos = this.Width - markWidth - innerMargin - frameWidth;
                path.MoveTo(leftPos, 0);
                path.LineTo(leftPos + frameWidth, 0);
                path.LineTo(leftPos + frameWidth, this.Height);
                path.LineTo(leftPos, this.Height);
                path.LineTo(leftPos, this.Height - thick);
                path.LineTo(leftPos + frameWidth - thick, this.Height - thick);
                path.LineTo(leftPos + frameWidth - thick, thick);
                path.LineTo(leftPos, thick);
                path.Close();
                canvas.DrawPath(path, mPaint);
            }
        }
    }
}
