/*
 * Registers an Android renderer that shows a drawable chosen by name. The image is resized to the
 * element's displaying size and drawn by a custom view that can clip it to a rectangle or mask it
 * with a circular hole. Resized bitmaps live in a process-wide, reference-counted cache keyed by
 * drawable name. Each view holds one reference, taken through AddBitmap or RequestBitmap and given
 * back through RemoveBitmap when its source changes or the element detaches. A cache miss decodes
 * and resizes on a worker thread, while clipping and invalidation are posted to the main thread.
 */
[assembly: Xamarin.Forms.ExportRenderer(typeof(BraroVex.DordarioAnimatableImage), typeof(ObvaLix.Droid.DordarioAnimatableImageRenderer))]

namespace ObvaLix.Droid {
    using System;
    using System.Threading.Tasks;
    using System.ComponentModel;
    using System.Collections.Generic;
    using Android.Content;
    using Android.Graphics;
    using Android.OS;
    using AView = Android.Views.View;
    using AViewGroup = Android.Views.ViewGroup;
    using Android.Views;
    using Android.Widget;
    using Xamarin.Forms.Platform.Android;
    using BraroVex;


    /// <summary>
    /// Renderer for a DordarioAnimatableImage: shows a drawable named by Source, scaled to the
    /// displaying size, optionally clipped to a rectangle or a circle.
    /// </summary>
    public class DordarioAnimatableImageRenderer : Xamarin.Forms.Platform.Android.ViewRenderer {


        /// <summary>
        /// Captured when the native view is created; every dimension from the element is multiplied
        /// by it.
        /// </summary>
        private float mDensity = 1.0f;
        /// <summary>
        /// A new instance is made on each attach, but all instances share one static dictionary, so
        /// references and bitmaps are shared across renderers.
        /// </summary>
        private BitmapCacheManager mCacheManager;
        private DordarioAnimatableImageView mNativeView;


        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Xamarin.Forms.View> e) {
            base.OnElementChanged(e);

            if (this.Element != null) {
                mCacheManager = new BitmapCacheManager();
                if(this.Control == null) {
                    mDensity = this.Resources.DisplayMetrics.Density;
                    mNativeView = new DordarioAnimatableImageView(this.Context);
                    this.SetNativeControl(mNativeView);
                    this.ReloadImage();
                }
            }
            else {
                if(mNativeView != null) {
                    // Gives back this view's cache reference before disposing it; the cached
                    // bitmap is recycled only when no other view still holds that name.
                    mCacheManager.RemoveBitmap(mNativeView.BitmapName);
                    mNativeView.Dispose();
                    mNativeView = null;
                }
            }
        }


        /// <summary>
        /// ClippingRect and ClippingRadius changes re-clip the current bitmap without reloading it.
        /// </summary>
        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) {
            base.OnElementPropertyChanged(sender, e);

            if(e.PropertyName.Equals(DordarioAnimatableImage.SourceProperty.PropertyName)) {
                this.ReloadImage();
            }
            else if(e.PropertyName.Equals(DordarioAnimatableImage.ClippingRectProperty.PropertyName)) {
                this.UpdateClippingRect();
            }
            else if(e.PropertyName.Equals(DordarioAnimatableImage.ClippingRadiusProperty.PropertyName)) {
                this.UpdateClippingRadius();
            }
        }


        private void ReloadImage() {
            if(mNativeView.IsDisposed) return;

            // SetClippingMode acts only when the mode changes, so resetting to None lets a later
            // ClipRadius rebuild the mask from the new bitmap instead of being skipped.
            mNativeView.SetClippingMode(DordarioAnimatableImageView.ClippingModes.None);

            var element = this.Element as DordarioAnimatableImage;
            var name = element.Source;
            if(!string.IsNullOrEmpty(name)) {
                element.IsLoading = true;
                // A cache hit bumps the reference count in RequestBitmap, matching the decrement
                // done when the source changes or the element is detached.
                if(mCacheManager.Contains(name)) {
                    // Requesting before releasing matters when the new name equals the old one: a
                    // count of 1 becomes 2 and then returns to 1, whereas the reverse order would
                    // recycle the bitmap about to be shown.
                    var bitmap = mCacheManager.RequestBitmap(name);
                    mCacheManager.RemoveBitmap(mNativeView.BitmapName);
                    mNativeView.SetBitmap(name, bitmap);
                    element.IsLoading = false;
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() => {
                        if (!element.ClippingRect.IsEmpty) {
                            this.UpdateClippingRect();
                        }
                        else if(element.ClippingRadius > 0) {
                            this.UpdateClippingRadius();
                        }
                        if(mNativeView != null && !mNativeView.IsDisposed) {
                            mNativeView.Invalidate();
                        }
                    });
                }
                else {
                    // The resource id is read by reflection from the Resource.Drawable field named
                    // by Source, so the name must match a drawable identifier exactly.
                    var drawableId = (
                        typeof(Resource.Drawable).GetField(element.Source) .GetValue(null));
                    var task = BitmapFactory.DecodeResourceAsync(
                        this.Resources, (int)drawableId);
                    // Decoding and scaling run off the UI thread; only the clipping and the redraw
                    // are posted back. The view is kept here, as detaching clears the field.
                    var nativeView = mNativeView;
                    Task.Run(async () => {
                        await task;
                        var bitmap = task.Result;
                        // The view is disposed once the renderer has been detached, and then the
                        // decoded bitmap is simply dropped.
                        if(this.Control != null) {
                            if(nativeView.IsDisposed) {
                                bitmap.Recycle();
                                return;
                            }
                            // Scales the whole decoded image into a bitmap of the displaying size
                            // in pixels; for example, 50 x 30 at density 2 gives 100 x 60.
                            // Argb4444 keeps transparency at four bits per channel.
                            Bitmap resizedBmp = Bitmap.CreateBitmap(
                                (int)(element.DisplayingWidth * mDensity),
                                (int)(element.DisplayingHeight * mDensity),
                                Bitmap.Config.Argb4444);
                            using(Canvas canvas = new Canvas(resizedBmp)) {
                                canvas.DrawColor(Color.Transparent, PorterDuff.Mode.Clear);
                                canvas.DrawBitmap(bitmap, new Rect(0, 0, bitmap.Width, bitmap.Height),
                                                  new Rect(0, 0, resizedBmp.Width, resizedBmp.Height), null);

                            }
                            // If another load cached the same name in the meantime, AddBitmap
                            // returns false and leaves the count alone. This copy is then recycled
                            // and a reference to the cached one is requested; a successful add
                            // starts the count at 1 for this view.
                            if(!mCacheManager.AddBitmap(name, resizedBmp)) {
                                resizedBmp.Recycle();
                                resizedBmp = mCacheManager.RequestBitmap(name);
                            }
                            // The previous name is released only after the new reference is held,
                            // as on the cache-hit path.
                            mCacheManager.RemoveBitmap(nativeView.BitmapName);
                            nativeView.SetBitmap(name, resizedBmp);
                            element.IsLoading = false;
                            Xamarin.Forms.Device.BeginInvokeOnMainThread(() => {
                                if (!element.ClippingRect.IsEmpty) {
                                    this.UpdateClippingRect();
                                }
                                else if (element.ClippingRadius > 0) {
                                    this.UpdateClippingRadius();
                                }
                                if(!nativeView.IsDisposed) {
                                    nativeView.Invalidate();
                                }
                            });
                        }
                        // The full-size decoded bitmap is recycled on every path; only the resized
                        // copy is kept.
                        bitmap.Recycle();
                    });
                }
            }
            else {
                // With no source, a non-transparent background is moved into a bitmap of the
                // displaying size and the element's own background is cleared, so later calls with
                // an empty source find it transparent and do nothing.
                if(this.Element.BackgroundColor != Xamarin.Forms.Color.Transparent) {
                    var bgColor = this.Element.BackgroundColor;
                    this.Element.BackgroundColor = Xamarin.Forms.Color.Transparent;
                    var bitmap = Bitmap.CreateBitmap(
                        (int)(element.DisplayingWidth * mDensity),
                        (int)(element.DisplayingHeight * mDensity),
                        Bitmap.Config.Argb4444);
                    using(Canvas canvas = new Canvas(bitmap)) {
                        canvas.DrawColor(bgColor.ToAndroid());
                    }
                    mCacheManager.RemoveBitmap(mNativeView.BitmapName);
                    // This name is never added to the cache, so a later RemoveBitmap on it finds
                    // nothing to release.
                    mNativeView.SetBitmap(this.Class.Name + "_tmp_background", bitmap);
                }
            }
        }


        /// <summary>
        /// Converts the element's rectangle to pixels edge by edge; for example, Left 10 at density
        /// 2 becomes 20.
        /// </summary>
        private void UpdateClippingRect() {
            if(mNativeView != null && !mNativeView.IsDisposed) {
                mNativeView.SetClippingMode(DordarioAnimatableImageView.ClippingModes.ClipRect);
                var clippingRect = (this.Element as DordarioAnimatableImage).ClippingRect;
                mNativeView.ClippingRect = new RectF(
                    (float)(clippingRect.Left * mDensity),
                    (float)(clippingRect.Top * mDensity),
                    (float)(clippingRect.Right * mDensity),
                    (float)(clippingRect.Bottom * mDensity));
                mNativeView.Invalidate();
            }
        }


        /// <summary>
        /// The circle is centred on the middle of the displaying area in pixels. SetClippingMode
        /// comes first because it builds the mask, and it is ignored while no bitmap is set.
        /// </summary>
        private void UpdateClippingRadius() {
            if(mNativeView != null && !mNativeView.IsDisposed) {
                mNativeView.SetClippingMode(DordarioAnimatableImageView.ClippingModes.ClipRadius);
                var element = this.Element as DordarioAnimatableImage;
                mNativeView.SetClippingRadius(
                    (float)(element.DisplayingWidth * mDensity / 2.0),
                    (float)(element.DisplayingHeight * mDensity / 2.0),
                    (float)(element.ClippingRadius * mDensity)
                );
                mNativeView.Invalidate();
            }
        }


        /// <summary>
        /// Every operation locks the shared dictionary. AddBitmap, RemoveBitmap and RequestBitmap
        /// call Contains while already holding that lock, which works because C# locks are
        /// reentrant on the same thread.
        /// </summary>
        private class BitmapCacheManager {

            private class BitmapCache {
                public Bitmap Bitmap { get; set; }
                public int Count { get; set; }
            }

            /// <summary>
            /// Static, so it spans all renderer instances in the process.
            /// </summary>
            private static readonly Dictionary<string, BitmapCache> sCache =
                new Dictionary<string, BitmapCache>();


            public bool Contains(string name) {
                bool result = false;
                lock(sCache) {
                    result = sCache.ContainsKey(name);
                }
                return result;
            }

            /// <summary>
            /// Returns false and changes nothing when the name is already present.
            /// </summary>
            public bool AddBitmap(string name, Bitmap bitmap) {
                bool result = false;
                lock (sCache) {
                    if (!Contains(name)) {
                        sCache.Add(name, new BitmapCache {
                            Bitmap = bitmap,
                            Count = 1
                        });
                        result = true;
                    }
                }
                return result;
            }

            /// <summary>
            /// A null name, as for a view with no bitmap yet, is ignored, and so is an unknown
            /// name; the bitmap is recycled and its entry removed once the count drops below 1.
            /// </summary>
            public void RemoveBitmap(string name) {
                lock (sCache) {
                    if (name != null && Contains(name)) {
                        sCache[name].Count -= 1;
                        if (sCache[name].Count < 1) {
                            sCache[name].Bitmap.Recycle();
                            sCache.Remove(name);
                        }
                    }
                }
            }

            /// <summary>
            /// Returns null for an unknown name without adding an entry.
            /// </summary>
            public Bitmap RequestBitmap(string name) {
                Bitmap bitmap = null;
                lock (sCache) {
                    if (Contains(name)) {
                        sCache[name].Count += 1;
                        bitmap = sCache[name].Bitmap;
                    }
                }
                return bitmap;
            }
        }


        /// <summary>
        /// Draws one bitmap stretched over its whole bounds. Cached bitmaps are only borrowed; the
        /// view owns, and so disposes, just the mask bitmap it builds for ClipRadius.
        /// </summary>
        private class DordarioAnimatableImageView : AView {

            internal enum ClippingModes {
                None,
                ClipRect,
                ClipRadius,
            }

            internal ClippingModes ClippingMode {
                get; private set;
            }
            internal RectF ClippingRect {
                get; set;
            }
            internal string BitmapName {
                get; private set;
            }
            public bool IsDisposed {
                get; private set;
            }


            private readonly LayerType mOrgLayerType;
            private Bitmap mBitmap;
            /// <summary>
            /// True only for a mask built in SetClippingMode; decides whether SetBitmap and Dispose
            /// dispose the current bitmap.
            /// </summary>
            private bool mIsOwningBitmap;
            private float mClippingCenterX;
            private float mClippingCenterY;
            private float mClippingRadius;


            public DordarioAnimatableImageView(Context context) : base(context) {
                mOrgLayerType = this.LayerType;
            }


            /// <summary>
            /// IsDisposed is checked by SetBitmap, SetClippingMode, SetClippingRadius, OnDraw and
            /// the renderer's posted callbacks, so work arriving after a detach is dropped.
            /// </summary>
            protected override void Dispose(bool disposing) {
                base.Dispose(disposing);
                IsDisposed = true;
                if(mBitmap != null) {
                    if(mIsOwningBitmap) {
                        mBitmap.Dispose();
                    }
                    mBitmap = null;
                }
            }


            /// <summary>
            /// The new bitmap is borrowed; only a previously built mask is disposed here, because
            /// cached bitmaps are released through the cache.
            /// </summary>
            public void SetBitmap(string name, Bitmap bitmap) {
                if(IsDisposed) return;
                if(mBitmap != null) {
                    if(mIsOwningBitmap) {
                        mBitmap.Dispose();
                    }
                    mBitmap = null;
                }
                this.BitmapName = name;
                mBitmap = bitmap;
                mIsOwningBitmap = false;
            }


            public void SetClippingMode(ClippingModes mode) {
                if(IsDisposed) return;
                // A mask needs a bitmap: while the image still loads the mode stays, and the load's
                // end sets ClipRadius again.
                if(mode == ClippingModes.ClipRadius && mBitmap == null) return;
                if(ClippingMode != mode) {
                    this.ClippingMode = mode;
                    // Copies the bitmap at the same size and paints it black with SrcIn, which
                    // keeps each pixel's alpha but replaces its colour, giving a black silhouette;
                    // the borrowed original stays in the cache.
                    if(ClippingMode == ClippingModes.ClipRadius) {
                        Bitmap resizedBitmap = Bitmap.CreateBitmap(
                                                   mBitmap.Width, mBitmap.Height, Bitmap.Config.Argb4444);
                        Canvas canvas = new Canvas(resizedBitmap);
                        canvas.DrawBitmap(mBitmap, null,
                                          new Rect(0, 0, resizedBitmap.Width, resizedBitmap.Height), null);
                        canvas.DrawColor(Color.Black, PorterDuff.Mode.SrcIn);
                        mBitmap = resizedBitmap;
                        mIsOwningBitmap = true;
                    }
                }
            }


            public void SetClippingRadius(float centerX, float centerY, float radius) {
                if(IsDisposed) return;
                mClippingCenterX = centerX;
                mClippingCenterY = centerY;
                mClippingRadius = radius;
            }


            /// <summary>
            /// Every mode stretches the whole bitmap to the view's size and differs only in the
            /// clip; Save and Restore keep that clip to this draw.
            /// </summary>
            protected override void OnDraw(Canvas canvas) {
                if(IsDisposed) return;

                canvas.Save();
                if(ClippingMode == ClippingModes.ClipRadius) {
                    Path path = new Path();
                    // Difference keeps everything outside the circle, so the silhouette is drawn
                    // with a circular hole at the centre and radius set by SetClippingRadius.
                    path.AddCircle(mClippingCenterX, mClippingCenterY, mClippingRadius, Path.Direction.Ccw);
                    canvas.ClipPath(path, Region.Op.Difference);
                    if(mBitmap != null) {
                        canvas.DrawBitmap(mBitmap,
                                          new Rect(0, 0, mBitmap.Width, mBitmap.Height),
                                          new Rect(0, 0, this.Width, this.Height), null);
                    }
                }
                else if(ClippingMode == ClippingModes.ClipRect) {
                    // ClippingRect is already in the view's pixel coordinates, as converted by the
                    // renderer.
                    canvas.ClipRect(ClippingRect);
                    if(mBitmap != null) {
                        canvas.DrawBitmap(mBitmap,
                                          new Rect(0, 0, mBitmap.Width, mBitmap.Height),
                                          new Rect(0, 0, this.Width, this.Height), null);
                    }
                }
                else {
                    if(mBitmap != null) {
                        canvas.DrawBitmap(mBitmap,
                                          new Rect(0, 0, mBitmap.Width, mBitmap.Height),
                                          new Rect(0, 0, this.Width, this.Height), null);
                    }
                }
                canvas.Restore();
            }
        }
    }
}
