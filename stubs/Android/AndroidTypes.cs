// Stands in for Mono.Android's Android.* classes that the bindings name: peer types, with the
// members that the project's code calls.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Content
{
	public partial class Context : Java.Lang.Object
	{
		public Context ()
		{
		}

		public Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public class ContextWrapper : Context
	{
		public ContextWrapper ()
		{
		}

		public ContextWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public class Intent : Java.Lang.Object, IParcelable
	{
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionPick = "android.intent.action.PICK";
		public const string ActionScreenOn = "android.intent.action.SCREEN_ON";
		public const string ActionScreenOff = "android.intent.action.SCREEN_OFF";
		public const string ActionBatteryChanged = "android.intent.action.BATTERY_CHANGED";
		public const string ExtraText = "android.intent.extra.TEXT";
		public const string ExtraStream = "android.intent.extra.STREAM";

		readonly Dictionary<string, object> mExtras = new Dictionary<string, object> ();

		public Intent ()
		{
		}

		public Intent (string action)
		{
			Action = action;
		}

		public Intent (string action, Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		public Intent (Context packageContext, Type type)
		{
			Component = type;
		}

		public Intent (Context packageContext, Java.Lang.Class cls)
		{
			Component = cls.Type;
		}

		public Intent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public string Action { get; set; }

		public Android.Net.Uri Data { get; set; }

		public string Type { get; private set; }

		/// <summary>
		/// The activity, service or receiver class that the intent names.
		/// </summary>
		public Type Component { get; }

		ActivityFlags mFlags;

		public Intent AddFlags (ActivityFlags flags) { mFlags |= flags; return this; }
		public Intent SetFlags (ActivityFlags flags) { mFlags = flags; return this; }
		/// <summary>
		/// In this stub SetType only stores the type, unlike Android, where setting the type also
		/// clears any data set before.
		/// </summary>
		public Intent SetType (string type) { Type = type; return this; }
		/// <summary>
		/// In this stub SetData only stores the data, unlike Android, where setting the data also
		/// clears any type set before.
		/// </summary>
		public Intent SetData (Android.Net.Uri data) { Data = data; return this; }

		public ClipData ClipData { get; set; }

		public Intent PutExtra (string name, string value) { mExtras [name] = value; return this; }
		public Intent PutExtra (string name, int value) { mExtras [name] = value; return this; }
		public Intent PutExtra (string name, long value) { mExtras [name] = value; return this; }
		public Intent PutExtra (string name, bool value) { mExtras [name] = value; return this; }
		public Intent PutExtra (string name, IParcelable value) { mExtras [name] = value; return this; }

		public int GetIntExtra (string name, int defaultValue) { return mExtras.TryGetValue (name, out var v) && v is int i ? i : defaultValue; }
		public Java.Lang.Object GetParcelableExtra (string name) { return mExtras.TryGetValue (name, out var v) ? v as Java.Lang.Object : null; }
	}

	public interface IParcelable : IJavaObject
	{
	}

	public partial interface ISharedPreferences : IJavaObject
	{
	}
}

namespace Android.App
{
	public partial class Activity : Android.Content.ContextWrapper
	{
		public Activity ()
		{
		}

		public Activity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public class Fragment : Java.Lang.Object
	{
		public Fragment ()
		{
		}

		public Fragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public class FragmentManager : Java.Lang.Object
	{
		public FragmentManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Android.OS
{
	public sealed class Bundle : Java.Lang.Object
	{
		public Bundle ()
		{
		}

		public Bundle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Android.Net
{
	public abstract class Uri : Java.Lang.Object, Android.Content.IParcelable
	{
		protected Uri ()
		{
		}

		protected Uri (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public static Uri Parse (string uriString)
		{
			return new StringUri (uriString);
		}

		public static Uri FromParts (string scheme, string ssp, string fragment)
		{
			return new StringUri (scheme + ":" + ssp + (fragment != null ? "#" + fragment : ""));
		}

		sealed class StringUri : Uri
		{
			readonly string mValue;

			public StringUri (string value)
			{
				mValue = value;
			}

			public override string ToString () { return mValue; }
		}

		public string Scheme { get { int i = ToString ().IndexOf (':'); return i < 0 ? null : ToString ().Substring (0, i); } }

		public string Host { get { return global::System.Uri.TryCreate (ToString (), UriKind.Absolute, out var u) ? u.Host : null; } }
	}
}

namespace Android.Util
{
	public interface IAttributeSet : IJavaObject
	{
	}
}

namespace Android.Animation
{
	public interface ITimeInterpolator : IJavaObject
	{
		float GetInterpolation (float input);
	}
}

namespace Android.Locations
{
	public class Location : Java.Lang.Object
	{
		public Location (string provider)
		{
			Provider = provider;
		}

		public Location (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public string Provider { get; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }
		public double Altitude { get; set; }
	}

	public enum Availability
	{
		OutOfService = 0,
		TemporarilyUnavailable = 1,
		Available = 2,
	}

	public interface ILocationListener : IJavaObject
	{
		void OnLocationChanged (Location location);
		void OnProviderDisabled (string provider);
		void OnProviderEnabled (string provider);
		void OnStatusChanged (string provider, [GeneratedEnum] Availability status, Android.OS.Bundle extras);
	}
}

namespace Android.Graphics
{
	/// <summary>
	/// A bitmap of a size; nothing is painted into it.
	/// </summary>
	public sealed class Bitmap : Java.Lang.Object
	{
		public Bitmap (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		Bitmap (int width, int height)
		{
			Width = width;
			Height = height;
		}

		public int Width { get; }
		public int Height { get; }

		public static Bitmap CreateBitmap (int width, int height, Config config) { return new Bitmap (width, height); }
		public static Bitmap CreateBitmap (Bitmap source, int x, int y, int width, int height) { return new Bitmap (width, height); }

		/// <summary>
		/// Nothing is written to the stream in this stub, and the result is always false, unlike
		/// Android, which writes the compressed image and returns true on success.
		/// </summary>
		public bool Compress (CompressFormat format, int quality, System.IO.Stream stream) { return false; }

		public void Recycle ()
		{
		}

		public sealed class Config : Java.Lang.Enum
		{
			public static Config Argb8888 { get; } = new Config ();
			public static Config Argb4444 { get; } = new Config ();

			Config () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
			}
		}

		public sealed class CompressFormat : Java.Lang.Enum
		{
			public static CompressFormat Jpeg { get; } = new CompressFormat ();
			public static CompressFormat Png { get; } = new CompressFormat ();

			CompressFormat () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
			}
		}
	}

	public static class BitmapFactory
	{
		/// <summary>
		/// Always null in this stub, unlike Android, which decodes the image of the resource.
		/// </summary>
		public static Bitmap DecodeResource (Android.Content.Res.Resources res, int id) { return null; }
		public static System.Threading.Tasks.Task<Bitmap> DecodeResourceAsync (Android.Content.Res.Resources res, int id) { return System.Threading.Tasks.Task.FromResult<Bitmap> (null); }
	}

	/// <summary>
	/// A canvas that draws nothing: there is no screen.
	/// </summary>
	public class Canvas : Java.Lang.Object
	{
		public Canvas ()
		{
		}

		public Canvas (Bitmap bitmap)
		{
		}

		public Canvas (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public bool ClipPath (Path path) { return true; }
		public bool ClipPath (Path path, Region.Op op) { return true; }
		public bool ClipRect (Rect rect) { return true; }
		public bool ClipRect (RectF rect) { return true; }
		public bool ClipRect (float left, float top, float right, float bottom) { return true; }
		public bool ClipRect (RectF rect, Region.Op op) { return true; }
		public void DrawBitmap (Bitmap bitmap, float left, float top, Paint paint) { }
		public void DrawBitmap (Bitmap bitmap, Rect src, RectF dst, Paint paint) { }
		public void DrawBitmap (Bitmap bitmap, Rect src, Rect dst, Paint paint) { }
		public void DrawColor (Color color) { }
		public void DrawColor (Color color, PorterDuff.Mode mode) { }
		public void DrawPath (Path path, Paint paint) { }
		public void DrawRect (RectF rect, Paint paint) { }
		public void DrawRect (Rect rect, Paint paint) { }
		public void DrawRect (float left, float top, float right, float bottom, Paint paint) { }
		public void Rotate (float degrees) { }
		public void Rotate (float degrees, float px, float py) { }
		/// <summary>
		/// Always 1 in this stub, unlike Android, where each call returns the save count before it
		/// and raises that count by one.
		/// </summary>
		public int Save () { return 1; }
		public void Restore () { }
	}

	public class Path : Java.Lang.Object
	{
		public void MoveTo (float x, float y) { }
		public void LineTo (float x, float y) { }
		public void Close () { }
		public void AddCircle (float x, float y, float radius, Direction dir) { }

		public sealed class Direction : Java.Lang.Enum
		{
			public static Direction Cw { get; } = new Direction ();
			public static Direction Ccw { get; } = new Direction ();

			Direction () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
			}
		}
	}

	public class Region : Java.Lang.Object
	{
		public sealed class Op : Java.Lang.Enum
		{
			public static Op Difference { get; } = new Op ();
			public static Op Intersect { get; } = new Op ();

			Op () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
			}
		}
	}

	public class PorterDuff : Java.Lang.Object
	{
		public sealed class Mode : Java.Lang.Enum
		{
			public static Mode Clear { get; } = new Mode ();
			public static Mode SrcIn { get; } = new Mode ();

			Mode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
			}
		}
	}

	public enum Format
	{
		Transparent = -2,
		Translucent = -3,
		Opaque = -1,
	}

	public class PointF : Java.Lang.Object
	{
		public PointF (float x, float y)
		{
			X = x;
			Y = y;
		}

		public float X { get; set; }
		public float Y { get; set; }

		public void Offset (float dx, float dy)
		{
			X += dx;
			Y += dy;
		}
	}

	public class Point : Java.Lang.Object
	{
		public Point ()
		{
		}

		public Point (int x, int y)
		{
			X = x;
			Y = y;
		}

		public Point (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public int X { get; set; }
		public int Y { get; set; }
	}

	public sealed class Rect : Java.Lang.Object
	{
		public Rect ()
		{
		}

		public Rect (int left, int top, int right, int bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }

		public Rect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public enum TypefaceStyle
	{
		Normal = 0,
		Bold = 1,
		Italic = 2,
		BoldItalic = 3,
	}

	public class Typeface : Java.Lang.Object
	{
		Typeface (string name)
		{
			Name = name;
		}

		public Typeface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal string Name { get; }

		public static Typeface Default { get; } = new Typeface ("sans-serif");
		public static Typeface SansSerif { get; } = new Typeface ("sans-serif");

		/// <summary>
		/// In this stub the family comes back unchanged and the style is ignored, unlike Android,
		/// which returns a typeface in the asked style.
		/// </summary>
		public static Typeface Create (Typeface family, TypefaceStyle style) { return family; }
		public static Typeface Create (string familyName, TypefaceStyle style) { return new Typeface (familyName); }

		/// <summary>
		/// A typeface from a font file that the app ships among its assets.
		/// </summary>
		public static Typeface CreateFromAsset (Android.Content.Res.AssetManager mgr, string path) { return new Typeface (path); }
	}
}

namespace Android.Graphics.Drawables
{
	public abstract class Drawable : Java.Lang.Object
	{
		protected Drawable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Android.Views
{
	public class View : Java.Lang.Object
	{
		public View (Android.Content.Context context)
		{
			Context = context;
		}

		public View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public Android.Content.Context Context { get; }

		public Android.Content.Res.Resources Resources { get { return Context?.Resources ?? Android.Content.Res.Resources.System; } }

		public int Width { get; private set; }

		public int Height { get; private set; }

		public ViewStates Visibility { get; set; }

		public float Alpha { get; set; } = 1;

		public ViewGroup.LayoutParams LayoutParameters { get; set; }

		public string ContentDescription { get; set; }

		/// <summary>
		/// Always the view itself in this stub, unlike Android, which returns the topmost view of
		/// its tree.
		/// </summary>
		public View RootView { get { return this; } }

		public bool HorizontalScrollBarEnabled { get; set; }

		public bool VerticalScrollBarEnabled { get; set; }

		public int MeasuredHeight { get; private set; }

		public float GetX () { return mX; }
		public float GetY () { return mY; }
		public void SetX (float x) { mX = x; }
		public void SetY (float y) { mY = y; }

		float mX, mY;

		public event EventHandler Click;

		/// <summary>
		/// Does nothing in this stub, so OnDraw is never called, unlike Android, where invalidating
		/// schedules a redraw.
		/// </summary>
		public void Invalidate ()
		{
		}

		public void SetPadding (int left, int top, int right, int bottom)
		{
		}

		public void SetBackground (Android.Graphics.Drawables.Drawable background)
		{
		}

		/// <summary>
		/// Measures the view to the size that the specs ask for.
		/// </summary>
		public void Measure (int widthMeasureSpec, int heightMeasureSpec)
		{
			// In this stub the measured height is taken from the spec before OnMeasure runs,
			// unlike Android, where OnMeasure sets the measured size itself.
			MeasuredHeight = MeasureSpec.GetSize (heightMeasureSpec);
			OnMeasure (widthMeasureSpec, heightMeasureSpec);
		}

		public int Id { get; set; } = -1;

		public T FindViewById<T> (int id) where T : View
		{
			return FindViewById (id) as T;
		}

		public View FindViewById (int id)
		{
			return FindViewTraversal (id);
		}

		internal virtual View FindViewTraversal (int id)
		{
			return id == Id ? this : null;
		}

		internal void PerformClick ()
		{
			Click?.Invoke (this, EventArgs.Empty);
		}

		/// <summary>
		/// The host has no touch screen: the listener is never called.
		/// </summary>
		public void SetOnTouchListener (IOnTouchListener l)
		{
		}

		public void SetBackgroundColor (Android.Graphics.Color color)
		{
		}

		public void SetLayerType (LayerType layerType, Android.Graphics.Paint paint)
		{
			LayerType = layerType;
		}

		public LayerType LayerType { get; private set; }

		public bool Enabled { get; set; } = true;

		public Java.Lang.Object Tag { get; set; }

		public bool DrawingCacheEnabled { get; set; }

		/// <summary>
		/// The host draws nothing: the cache is a blank bitmap of the view's size.
		/// </summary>
		public void BuildDrawingCache (bool autoScale)
		{
			DrawingCache = Android.Graphics.Bitmap.CreateBitmap (Math.Max (1, Width), Math.Max (1, Height), Android.Graphics.Bitmap.Config.Argb8888);
		}

		public Android.Graphics.Bitmap DrawingCache { get; private set; }

		public void DestroyDrawingCache ()
		{
			DrawingCache = null;
		}

		public void StartAnimation (Android.Views.Animations.Animation animation)
		{
		}

		public void ClearAnimation ()
		{
		}

		protected virtual void OnDraw (Android.Graphics.Canvas canvas)
		{
		}

		protected virtual void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
		{
		}

		protected virtual void OnSizeChanged (int w, int h, int oldw, int oldh)
		{
		}

		/// <summary>
		/// Places the view, as its parent's layout pass does.
		/// </summary>
		public void Layout (int l, int t, int r, int b)
		{
			int oldWidth = Width, oldHeight = Height;
			Width = r - l;
			Height = b - t;
			if (Width != oldWidth || Height != oldHeight)
				OnSizeChanged (Width, Height, oldWidth, oldHeight);
		}

		public interface IOnClickListener : IJavaObject
		{
			void OnClick (View v);
		}

		public interface IOnTouchListener : IJavaObject
		{
			bool OnTouch (View v, MotionEvent e);
		}

		public static class MeasureSpec
		{
			public static int GetSize (int measureSpec) { return measureSpec & 0x3fffffff; }
			public static int MakeMeasureSpec (int size, MeasureSpecMode mode) { return (size & 0x3fffffff) | (int) mode; }
		}
	}

	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8,
	}

	public enum MeasureSpecMode
	{
		Unspecified = 0,
		Exactly = 1073741824,
		AtMost = -2147483648,
	}

	public enum MotionEventActions
	{
		Down = 0,
		Up = 1,
		Move = 2,
		Cancel = 3,
	}

	public abstract class ViewGroup : View
	{
		protected ViewGroup (Android.Content.Context context) : base (context)
		{
		}

		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		readonly System.Collections.Generic.List<View> mChildren = new System.Collections.Generic.List<View> ();

		public int ChildCount { get { return mChildren.Count; } }

		public View GetChildAt (int index) { return mChildren [index]; }

		public void AddView (View child) { mChildren.Add (child); }

		internal override View FindViewTraversal (int id)
		{
			var found = base.FindViewTraversal (id);
			for (int i = 0; found == null && i < mChildren.Count; i++)
				found = mChildren [i].FindViewTraversal (id);
			return found;
		}

		public void AddView (View child, LayoutParams @params)
		{
			child.LayoutParameters = @params;
			mChildren.Add (child);
		}


		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int WrapContent = -2;

			public LayoutParams (int width, int height)
			{
				Width = width;
				Height = height;
			}

			public int Width { get; set; }
			public int Height { get; set; }
		}

		public class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams (int width, int height) : base (width, height)
			{
			}

			public int LeftMargin { get; set; }
			public int TopMargin { get; set; }
			public int RightMargin { get; set; }
			public int BottomMargin { get; set; }
		}
	}

	public sealed class MotionEvent : Java.Lang.Object
	{
		public MotionEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public MotionEventActions Action { get; set; }
	}

	public interface IWindowManager : IJavaObject
	{
		Display DefaultDisplay { get; }
		void AddView (View view, ViewGroup.LayoutParams @params);
		void RemoveView (View view);
	}

	public class Display : Java.Lang.Object
	{
		/// <summary>
		/// Same as GetSize in this stub, unlike Android, where the real size also counts areas
		/// taken by system decorations.
		/// </summary>
		public void GetRealSize (Android.Graphics.Point outSize) { GetSize (outSize); }

		public void GetRealMetrics (Android.Util.DisplayMetrics outMetrics) { GetMetrics (outMetrics); }

		public void GetSize (Android.Graphics.Point outSize)
		{
			outSize.X = Android.Content.Res.Resources.System.DisplayMetrics.WidthPixels;
			outSize.Y = Android.Content.Res.Resources.System.DisplayMetrics.HeightPixels;
		}

		public void GetMetrics (Android.Util.DisplayMetrics outMetrics)
		{
			var m = Android.Content.Res.Resources.System.DisplayMetrics;
			outMetrics.Density = m.Density;
			outMetrics.ScaledDensity = m.ScaledDensity;
			outMetrics.WidthPixels = m.WidthPixels;
			outMetrics.HeightPixels = m.HeightPixels;
		}
	}

	[Flags]
	public enum GravityFlags
	{
		NoGravity = 0,
		CenterHorizontal = 1,
		Left = 3,
		Right = 5,
		CenterVertical = 16,
		Center = 17,
		Top = 48,
		Bottom = 80,
	}

	public enum WindowManagerTypes
	{
		Phone = 2002,
		ApplicationOverlay = 2038,
	}

	[Flags]
	public enum WindowManagerFlags
	{
		NotFocusable = 8,
		NotTouchModal = 32,
	}

	public class WindowManagerLayoutParams : ViewGroup.LayoutParams
	{
		public WindowManagerLayoutParams (int w, int h, WindowManagerTypes type, WindowManagerFlags flags, Android.Graphics.Format format) : base (w, h)
		{
		}

		public WindowManagerLayoutParams (int w, int h, int xpos, int ypos, WindowManagerTypes type, WindowManagerFlags flags, Android.Graphics.Format format) : base (w, h)
		{
			X = xpos;
			Y = ypos;
		}

		public GravityFlags Gravity { get; set; }
		public int X { get; set; }
		public int Y { get; set; }
	}

	public class LayoutInflater : Java.Lang.Object
	{
		public static LayoutInflater From (Android.Content.Context context) { return new LayoutInflater (); }

		/// <summary>
		/// There are no layout files to inflate: the host has no screen.
		/// </summary>
		public View Inflate (int resource, ViewGroup root) { return null; }
		public View Inflate (int resource, ViewGroup root, bool attachToRoot) { return null; }
	}
}

namespace Android.Views.Animations
{
	public abstract class Animation : Java.Lang.Object
	{
		protected Animation ()
		{
		}

		protected Animation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public long Duration { get; set; }

		public bool FillAfter { get; set; }

		public Android.Animation.ITimeInterpolator Interpolator { get; set; }

		public int RepeatCount { get; set; }

		public void SetAnimationListener (IAnimationListener listener)
		{
		}

		public interface IAnimationListener : IJavaObject
		{
			void OnAnimationEnd (Animation animation);
			void OnAnimationRepeat (Animation animation);
			void OnAnimationStart (Animation animation);
		}
	}
}

namespace Android.Webkit
{
	public class WebView : Android.Widget.AbsoluteLayout
	{
		public WebView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Android.Widget
{
	public class AbsoluteLayout : Android.Views.ViewGroup
	{
		public AbsoluteLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public class FrameLayout : Android.Views.ViewGroup
	{
		public FrameLayout (Android.Content.Context context) : base (context)
		{
		}

		public FrameLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public class LinearLayout : Android.Views.ViewGroup
	{
		public LinearLayout (Android.Content.Context context) : base (context)
		{
		}

		public LinearLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public Orientation Orientation { get; set; }

		public new class LayoutParams : Android.Views.ViewGroup.MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height)
			{
			}

			public Android.Views.GravityFlags Gravity { get; set; }
		}
	}

	public class RadioGroup : LinearLayout
	{
		public RadioGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public class ListView : Android.Views.ViewGroup
	{
		public ListView (Android.Content.Context context) : base (context)
		{
		}

		public Android.Graphics.Color CacheColorHint { get; set; }

		public void SetSelector (int resID)
		{
		}

		public ListView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public class TextView : Android.Views.View
	{
		public TextView (Android.Content.Context context) : base (context)
		{
		}

		public TextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public string Text { get; set; }
		public Android.Graphics.Typeface Typeface { get; set; }
		public float TextSize { get; set; }
		public Android.Views.GravityFlags Gravity { get; set; }
		public bool IncludeFontPadding { get; private set; } = true;
		public float LineSpacingExtra { get; private set; }
		public float LineSpacingMultiplier { get; private set; } = 1;
		public Android.Text.TextUtils.TruncateAt Ellipsize { get; set; }
		public Android.Text.Layout Layout { get { return null; } }
		public Android.Text.TextPaint Paint { get; } = new Android.Text.TextPaint ();

		public void SetTextColor (Android.Graphics.Color color) { }
		public void SetTextSize (Android.Util.ComplexUnitType unit, float size) { TextSize = size; }
		public void SetTypeface (Android.Graphics.Typeface tf) { Typeface = tf; }
		public void SetIncludeFontPadding (bool includepad) { IncludeFontPadding = includepad; }
		public void SetLineSpacing (float add, float mult) { LineSpacingExtra = add; LineSpacingMultiplier = mult; }
		public void SetMaxLines (int maxLines) { }
		public void SetSingleLine (bool singleLine) { }
		public void SetHorizontallyScrolling (bool whether) { }
	}

	public class ImageView : Android.Views.View
	{
		public ImageView (Android.Content.Context context) : base (context)
		{
		}

		public void SetImageResource (int resId) { }
	}

	public enum ToastLength
	{
		Short = 0,
		Long = 1,
	}

	public class Toast : Java.Lang.Object
	{
		public static Toast MakeText (Android.Content.Context context, string text, ToastLength duration)
		{
			return new Toast ();
		}

		public void Show ()
		{
		}

		public void SetGravity (Android.Views.GravityFlags gravity, int xOffset, int yOffset)
		{
		}
	}

	public enum Orientation
	{
		Horizontal = 0,
		Vertical = 1,
	}

	public class DatePicker : FrameLayout
	{
		public DatePicker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public interface IOnDateChangedListener : IJavaObject
		{
			void OnDateChanged (DatePicker view, int year, int monthOfYear, int dayOfMonth);
		}
	}
}

namespace Android.Widget
{
	public class ScrollView : FrameLayout
	{
		public ScrollView (Android.Content.Context context) : base (context)
		{
		}

		public ScrollView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Android.OS
{
	public class ConditionVariable : Java.Lang.Object
	{
		readonly System.Threading.ManualResetEventSlim mEvent;

		public ConditionVariable ()
		{
			mEvent = new System.Threading.ManualResetEventSlim (false);
		}

		public ConditionVariable (bool state)
		{
			mEvent = new System.Threading.ManualResetEventSlim (state);
		}

		public void Open () { mEvent.Set (); }
		public void Close () { mEvent.Reset (); }
		public void Block () { mEvent.Wait (); }
		public bool Block (long timeoutMs) { return mEvent.Wait (TimeSpan.FromMilliseconds (timeoutMs)); }
	}
}

namespace Android.Util
{
	/// <summary>
	/// Writes log lines to the console, as logcat would show them.
	/// </summary>
	public static class Log
	{
		public static int Debug (string tag, string msg) { return Write ("D", tag, msg); }
		public static int Info (string tag, string msg) { return Write ("I", tag, msg); }
		public static int Warn (string tag, string msg) { return Write ("W", tag, msg); }
		public static int Error (string tag, string msg) { return Write ("E", tag, msg); }
		public static int Error (string tag, Java.Lang.Throwable tr, string msg) { return Write ("E", tag, msg + "\n" + tr); }
		public static int Verbose (string tag, string msg) { return Write ("V", tag, msg); }

		/// <summary>
		/// Always returns 0 in this stub, unlike Android, which returns the number of bytes
		/// written.
		/// </summary>
		static int Write (string level, string tag, string msg)
		{
			Console.Error.WriteLine (level + "/" + tag + ": " + msg);
			return 0;
		}
	}
}

namespace Android.Views.Animations
{
	public enum Dimension
	{
		Absolute = 0,
		RelativeToSelf = 1,
		RelativeToParent = 2,
	}

	public class AlphaAnimation : Animation
	{
		public AlphaAnimation (float fromAlpha, float toAlpha) { }
	}

	public class RotateAnimation : Animation
	{
		public RotateAnimation (float fromDegrees, float toDegrees, Dimension pivotXType, float pivotXValue, Dimension pivotYType, float pivotYValue) { }
	}

	public class ScaleAnimation : Animation
	{
		public ScaleAnimation (float fromX, float toX, float fromY, float toY, Dimension pivotXType, float pivotXValue, Dimension pivotYType, float pivotYValue) { }
	}

	public class TranslateAnimation : Animation
	{
		public TranslateAnimation (float fromXDelta, float toXDelta, float fromYDelta, float toYDelta) { }
	}

	public class AnimationSet : Animation
	{
		public AnimationSet (bool shareInterpolator) { }

		public void AddAnimation (Animation a) { }
	}

	public class LinearInterpolator : Java.Lang.Object, Android.Animation.ITimeInterpolator
	{
		public float GetInterpolation (float input) { return input; }
	}

	public class DecelerateInterpolator : Java.Lang.Object, Android.Animation.ITimeInterpolator
	{
		public float GetInterpolation (float input) { return 1 - (1 - input) * (1 - input); }
	}
}

namespace Android.Util
{
	public enum ComplexUnitType
	{
		Px = 0,
		Dip = 1,
		Sp = 2,
	}
}

namespace Android.Graphics.Drawables
{
	public class GradientDrawable : Drawable
	{
		public GradientDrawable () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
		}

		public void SetColor (int argb) { }
		public void SetCornerRadii (float[] radii) { }
		public void SetStroke (int width, int color) { }
	}
}

namespace Android.Views
{
	public class Window : Java.Lang.Object
	{
		public View DecorView { get; } = new FrameLayoutView ();

		sealed class FrameLayoutView : ViewGroup
		{
			public FrameLayoutView () : base (Android.App.Application.Context)
			{
			}
		}
	}

	/// <summary>
	/// The one window manager; views added to it are kept, not shown.
	/// </summary>
	sealed class WindowManager : Java.Lang.Object, IWindowManager
	{
		internal static readonly WindowManager Instance = new WindowManager ();
		readonly System.Collections.Generic.List<View> mViews = new System.Collections.Generic.List<View> ();

		public Display DefaultDisplay { get; } = new Display ();

		public void AddView (View view, ViewGroup.LayoutParams @params) { mViews.Add (view); }

		public void RemoveView (View view) { mViews.Remove (view); }
	}
}

namespace Android
{
	public static class Resource
	{
		public static class Attribute
		{
			public const int StateChecked = 16842912;
		}

		public static class Color
		{
			public const int Transparent = 17170445;
		}
	}
}

namespace Java.Lang
{
	/// <summary>
	/// The memory of this process.
	/// </summary>
	public class Runtime : Object
	{
		public static Runtime GetRuntime () { return new Runtime (); }

		/// <summary>
		/// In this stub this is the memory that the .NET garbage collector reports as available,
		/// not the maximum heap size of a Java virtual machine.
		/// </summary>
		public long MaxMemory () { return global::System.GC.GetGCMemoryInfo ().TotalAvailableMemoryBytes; }
		/// <summary>
		/// In this stub this is the number of bytes the .NET garbage collector counts as allocated,
		/// unlike Java, where it is the whole heap the runtime has taken, free part included.
		/// </summary>
		public long TotalMemory () { return global::System.GC.GetTotalMemory (false); }
		/// <summary>
		/// In this stub this is the maximum less the allocated bytes, never below zero, unlike
		/// Java, where it is the free part of the heap the runtime has already taken.
		/// </summary>
		public long FreeMemory () { return global::System.Math.Max (0, MaxMemory () - TotalMemory ()); }
	}
}
