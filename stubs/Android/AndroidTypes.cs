// Stands in for Mono.Android's Android.* classes that the bindings name: peer types, with the
// members that the project's code calls.
using System;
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

	public class Intent : Java.Lang.Object
	{
		public Intent ()
		{
		}

		public Intent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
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
	public abstract class Uri : Java.Lang.Object
	{
		protected Uri (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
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
	public sealed class Bitmap : Java.Lang.Object
	{
		public Bitmap (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public class Canvas : Java.Lang.Object
	{
		public Canvas (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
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

		public Rect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public class Typeface : Java.Lang.Object
	{
		public Typeface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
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

		public interface IOnClickListener : IJavaObject
		{
			void OnClick (View v);
		}
	}

	public abstract class ViewGroup : View
	{
		protected ViewGroup (Android.Content.Context context) : base (context)
		{
		}

		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public sealed class MotionEvent : Java.Lang.Object
	{
		public MotionEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public interface IWindowManager : IJavaObject
	{
	}
}

namespace Android.Views.Animations
{
	public abstract class Animation : Java.Lang.Object
	{
		protected Animation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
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
		public static int Verbose (string tag, string msg) { return Write ("V", tag, msg); }

		static int Write (string level, string tag, string msg)
		{
			Console.Error.WriteLine (level + "/" + tag + ": " + msg);
			return 0;
		}
	}
}
